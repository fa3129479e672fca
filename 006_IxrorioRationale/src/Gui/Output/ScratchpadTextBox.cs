using System.Windows.Forms;

namespace Ixrorio.GUI.Forms
{
	/// <summary>
	/// The scratchpad: rich text kept beside the map; RTF is its content with formatting.
	/// </summary>
	public class ScratchpadTextBox : RichTextBox
	{
		public string RTF
		{
			get
			{
				return Rtf;
			}
			set
			{
				Rtf = value;
			}
		}
	}
}
