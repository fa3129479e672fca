/*
 * Declares a dialog whose owner window can be read and set.
 */
using System.Windows.Forms;

namespace Ixrorio.AppAndViews.Interfaces
{
	public interface IIxrorioDialog
	{
		IWin32Window Owner { get; set; }
	}
}
