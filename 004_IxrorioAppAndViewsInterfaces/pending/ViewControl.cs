using System.Windows.Forms;

namespace Ixrorio.AppAndViews
{
	/// <summary>
	/// Until the views land: IFactoryForView names this control, which the views branch defines
	/// (009 BasicView.cs). Drop this file and its Compile line when that comes in.
	/// </summary>
	public class ViewControl : UserControl
	{
	}
}
