using System.ComponentModel;
using System.Windows.Forms;

namespace Ixrorio.Actions {
	public partial class ActionManager : System.ComponentModel.Component {

		// A delegate type for void methods with no arguments.
		public delegate void Block();

	}

} // namespace
