using System;
using System.Collections.Generic;
using System.IO;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.App
{
	/// <summary>
	/// The templates of one folder. Each template file is a script that, run with Group bound
	/// to this group, adds its template through Create.
	/// </summary>
	public class TemplateGroup : ITemplateGroup
	{
		private MasterApp app;
		private string path;
		private IFileDialogMgmt dialogs;
		private List<IBaseTemplate> templates = new List<IBaseTemplate>();

		public TemplateGroup(MasterApp app, string path, IFileDialogMgmt dialogs)
		{
			this.app = app;
			this.path = path;
			this.dialogs = dialogs;
		}

		public List<IBaseTemplate> Templates
		{
			get { return templates; }
			set { templates = value; }
		}

		/// <summary>
		/// Files in name order; one that fails is reported and the rest still load.
		/// </summary>
		public void LoadTemplates()
		{
			if (!Directory.Exists(path))
				return;
			string[] files = Directory.GetFiles(path, "*" + Ixrorio.AppAndViews.Constants.TEMPLATE_FILE_EXT);
			Array.Sort(files, StringComparer.OrdinalIgnoreCase);
			foreach (string file in files)
			{
				try
				{
					int loaded = templates.Count;
					app.ScriptManager.SetVariable("Group", this);
					app.ScriptManager.SetVariable("View", app.CurrentView);
					app.ScriptManager.RunScript(File.ReadAllText(file));
					// A template with its own picture has it under its name (its file's name where
					// its script gave it none), where the change menus read it; a basis template's
					// script has registered its picture there already, and that one stays.
					foreach (Template t in templates.GetRange(loaded, templates.Count - loaded))
						if (t.Image != null && !t.IsGeneratedImage)
							t.RegisterImage(string.IsNullOrEmpty(t.Name) ? System.IO.Path.GetFileNameWithoutExtension(file) : t.Name, t.Image);
				}
				catch (Exception ex)
				{
					dialogs.ShowException(ex, file);
				}
			}
		}

		public string Path
		{
			get { return path; }
		}

		public void Clear()
		{
			templates.Clear();
		}

		public ITemplate Create(string caption)
		{
			Template template = new Template();
			template.Caption = caption;
			templates.Add(template);
			return template;
		}

		public ITemplate FindByName(string name)
		{
			foreach (ITemplate template in GetTemplates(null))
				if (template.Name == name || template.Caption == name)
					return template;
			return null;
		}

		public List<ITemplate> GetTemplates(Predicate<ITemplate> filter)
		{
			List<ITemplate> result = new List<ITemplate>();
			foreach (IBaseTemplate t in templates)
			{
				ITemplate template = t as ITemplate;
				if (template != null && (filter == null || filter(template)))
					result.Add(template);
			}
			return result;
		}

		public string Name
		{
			get { return System.IO.Path.GetFileName(path.TrimEnd('/', '\\')); }
		}

		public bool Expanded
		{
			get { return true; }
		}
	}

	/// <summary>
	/// The template groups the panels list: the basis and essay groups shipped in the program's
	/// resources, and the user's own group in the user's data folder.
	/// </summary>
	public class TemplateManager : ITemplateManager
	{
		public static string NAME_BASIS = "Basis";
		public static string NAME_ESSAY = "Essay";
		public static string NAME_USER = "User";

		private InstanceManager manager;
		private MasterApp app;
		private Dictionary<string, TemplateGroup> groups = new Dictionary<string, TemplateGroup>();

		public event GroupReloadedEventHandler GroupReloaded;

		public TemplateManager(InstanceManager manager)
		{
			this.manager = manager;
		}

		/// <summary>
		/// Templates run their scripts in an app of their own, with no window.
		/// </summary>
		private MasterApp App
		{
			get
			{
				if (app == null)
					app = new MasterApp(manager);
				return app;
			}
		}

		public static string GetGroupPath(string name)
		{
			if (name == NAME_USER)
				return System.IO.Path.Combine(Ixrorio.AppAndViews.Constants.DIR_USER_DATA, Constants.DIR_USER_TEMPLATES);
			return Ixrorio.AppAndViews.Constants.GetLocalizedResourcePath(System.IO.Path.Combine(Constants.DIR_TEMPLATES, name));
		}

		/// <summary>
		/// Loads the group on first use.
		/// </summary>
		public ITemplateGroup Item(string name)
		{
			if (!groups.ContainsKey(name))
				LoadGroup(name);
			return groups[name];
		}

		public void LoadGroup(string name)
		{
			TemplateGroup group = new TemplateGroup(App, GetGroupPath(name), manager.Dialogs);
			groups[name] = group;
			group.LoadTemplates();
			if (GroupReloaded != null)
				GroupReloaded();
		}

		/// <summary>
		/// The user's templates register their custom types as they load.
		/// </summary>
		public void LoadCustomGroups()
		{
			LoadGroup(NAME_USER);
		}

		public IEnumerable<ITemplateGroup> Groups
		{
			get
			{
				foreach (TemplateGroup group in groups.Values)
					yield return group;
			}
		}

		public void ReloadGroups()
		{
			foreach (TemplateGroup group in groups.Values)
			{
				group.Clear();
				group.LoadTemplates();
			}
			if (GroupReloaded != null)
				GroupReloaded();
		}

		public void ReloadGroup(string path)
		{
			foreach (TemplateGroup group in groups.Values)
			{
				if (group.Path == path)
				{
					group.Clear();
					group.LoadTemplates();
				}
			}
			if (GroupReloaded != null)
				GroupReloaded();
		}
	}
}
