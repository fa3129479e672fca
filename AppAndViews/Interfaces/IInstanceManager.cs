/*
 * Declares the owner of all open instances. It adds, removes, lists and closes them and opens new
 * ones. It also holds what they share: preferences, templates, dialogs and license managers,
 * including one looked up per Assembly.
 */
using Ixrorio.Licensing;
using System.Reflection;

namespace Ixrorio.AppAndViews.Interfaces
{
	public interface IInstanceManager
	{
		void OpenNewInstance();
		IInstance[] GetOpenInstances();
		void CloseAllInstances();

		IUserPreferences UserPreferences{ get; }

		bool Contains(IInstance instance);
		void Add(IInstance instance);
		void Remove(IInstance instance); 
		void InteractiveOpen(IInstance sender, bool inNewWindow);
		void InteractiveOpen(IInstance sender, string path, bool inNewWindow);
		ITemplateManager TemplateManager { get; }
		IFileDialogMgmt Dialogs { get; }

		IxrorioLicenseManager LicenseManager { get; }
		IxrorioLicenseManager GetLicenseManager(Assembly assembly);

	}
}
