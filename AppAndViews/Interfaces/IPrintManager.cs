/*
 * Declares page setup and print entry points plus a CanPrint query.
 */
namespace Ixrorio.AppAndViews.Interfaces
{
	public interface IPrintManager
	{
		IPageSettingsWrapper PageSettingsWrapper { get; }

		void ShowPageSetup();
		void ShowPrint();
		bool CanPrint { get; }
	}
}
