using System.Collections.Generic;
using System.Reflection;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.Licensing;

namespace Ixrorio.App
{
	/// <summary>
	/// The open windows (instances) of one run of the program and what they share: the user's
	/// preferences, the templates, the dialogs and the licence managers.
	/// </summary>
	public class InstanceManager : IInstanceManager
	{
		private IFormManager formManager;
		private IFileDialogMgmt dialogs;
		private List<IInstance> instances = new List<IInstance>();
		private UserPreferences userPreferences = new UserPreferences();
		private TemplateManager templateManager;
		private Dictionary<Assembly, IxrorioLicenseManager> licenseManagers = new Dictionary<Assembly, IxrorioLicenseManager>();

		public InstanceManager(IFormManager formManager, IFileDialogMgmt dialogs)
		{
			this.formManager = formManager;
			this.dialogs = dialogs;
			userPreferences.Load();
		}

		public void OpenNewInstance()
		{
			formManager.OpenNewWindow();
		}

		public IInstance[] GetOpenInstances()
		{
			return instances.ToArray();
		}

		/// <summary>
		/// Each window closes as its Exit does, asking to save its changes.
		/// </summary>
		public void CloseAllInstances()
		{
			foreach (IInstance instance in GetOpenInstances())
			{
				IInstanceServices services = instance as IInstanceServices;
				if (services != null)
					services.InteractiveExit();
			}
			userPreferences.Save();
		}

		public IUserPreferences UserPreferences
		{
			get { return userPreferences; }
		}

		public bool Contains(IInstance instance)
		{
			return instances.Contains(instance);
		}

		public void Add(IInstance instance)
		{
			if (!instances.Contains(instance))
				instances.Add(instance);
		}

		/// <summary>
		/// The preferences are saved when the last window goes.
		/// </summary>
		public void Remove(IInstance instance)
		{
			instances.Remove(instance);
			if (instances.Count == 0)
				userPreferences.Save();
		}

		public void InteractiveOpen(IInstance sender, bool inNewWindow)
		{
			dialogs.ShowFileOpenDialog(userPreferences.DefaultFileDir, string.Empty, MasterApp.FILE_FILTER);
			if (dialogs.LastDialogResult != Ixrorio.AppAndViews.IxrorioDialogResult.OK)
				return;
			userPreferences.DefaultFileDir = dialogs.LastDirectory;
			InteractiveOpen(sender, dialogs.LastPath, inNewWindow);
		}

		public void InteractiveOpen(IInstance sender, string path, bool inNewWindow)
		{
			if (inNewWindow || sender == null)
				formManager.OpenNewWindow(path);
			else
				sender.CloseAndOpen(path);
		}

		/// <summary>
		/// Made on first use, as it runs template scripts.
		/// </summary>
		public ITemplateManager TemplateManager
		{
			get
			{
				if (templateManager == null)
					templateManager = new TemplateManager(this);
				return templateManager;
			}
		}

		public IFileDialogMgmt Dialogs
		{
			get { return dialogs; }
		}

		public IxrorioLicenseManager LicenseManager
		{
			get { return GetLicenseManager(typeof(InstanceManager).Assembly); }
		}

		public IxrorioLicenseManager GetLicenseManager(Assembly assembly)
		{
			IxrorioLicenseManager manager;
			if (!licenseManagers.TryGetValue(assembly, out manager))
			{
				manager = new IxrorioLicenseManager(assembly);
				licenseManagers[assembly] = manager;
			}
			return manager;
		}
	}
}
