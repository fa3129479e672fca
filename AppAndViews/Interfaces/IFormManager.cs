/*
 * Declares opening a new window, either empty or with a path to open in it.
 */
namespace Ixrorio.AppAndViews.Interfaces
{
	public interface IFormManager
	{
		void OpenNewWindow();
		void OpenNewWindow(string path);
	}
}
