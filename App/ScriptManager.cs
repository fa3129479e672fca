using System;
using System.Collections.Generic;
using System.Reflection;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.SimpleModel;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.App
{
	/// <summary>
	/// Runs an app's scripts, where the Template.PRELUDE names build nodes in the app. Template
	/// files run through RunScript, where Create(caption) and SetEssayType(caption) make
	/// templates instead; map scripts run through RunMapScript.
	/// </summary>
	public class ScriptManager
	{
		private readonly MasterApp _app;
		private readonly ScriptEngine _engine = new ScriptEngine();
		private readonly MapFunctions _map;
		private readonly List<Template> _loaded = new List<Template>();

		public ScriptManager(MasterApp app)
		{
			_app = app;
			_map = new MapFunctions(app);
			_engine.SetVariable("app", app);
			_engine.SetVariable("coreModel", this);
			foreach (MethodInfo m in typeof(MapFunctions).GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				_engine.Bind(_map, m.Name);
		}

		public ScriptEngine Engine
		{
			get { return _engine; }
		}

		internal MapFunctions Map
		{
			get { return _map; }
		}

		public void SetVariable(string name, object value)
		{
			_engine.SetVariable(name, value);
		}

		#region Template files

		/// <summary>
		/// Runs a template file. Each template it makes then runs its map script under
		/// Template.PRELUDE, which reads the flavour, text, prompt and custom type into it.
		/// </summary>
		public void RunScript(string script)
		{
			_engine.SetVariable("Create", new Func<string, ITemplate>(CreateTemplate));
			_engine.SetVariable("SetEssayType", new Func<string, ITemplate>(CreateEssayTemplate));
			_loaded.Clear();
			_engine.Execute(script);
			foreach (Template t in _loaded)
			{
				if (string.IsNullOrEmpty(t.Script))
					continue;
				var scope = _engine.CreateScope();
				scope.SetVariable("template", t);
				scope.SetVariable("app", _app);
				_engine.Execute(Template.PRELUDE + "\r\n" + Convert(MasterApp.ScriptFileGovernor.FromScript(t.Script)).Script, scope);
			}
		}

		private ITemplate CreateTemplate(string caption)
		{
			object group;
			Template t = _engine.TryGetVariable("Group", out group) && group is ITemplateGroup
				? (Template)((ITemplateGroup)group).Create(caption)
				: new Template { Caption = caption };
			_loaded.Add(t);
			return t;
		}

		private ITemplate CreateEssayTemplate(string caption)
		{
			object group;
			TemplateEssay t;
			if (_engine.TryGetVariable("Group", out group) && group is ITemplateGroup)
			{
				t = new TemplateEssay(((ITemplateGroup)group).Path);
				((ITemplateGroup)group).Templates.Add(t);
			}
			else
				t = new TemplateEssay();
			t.Caption = caption;
			_loaded.Add(t);
			return t;
		}

		// coreModel.IsRationale() and coreModel.IsDigger() open every template file.
		public bool IsRationale()
		{
			return EditionManager.IsRationale;
		}

		public bool IsDigger()
		{
			return !EditionManager.IsRationale;
		}

		#endregion

		#region Map scripts

		/// <summary>
		/// Runs a map script in the app: MasterApp.RunScript comes here.
		/// </summary>
		public void RunMapScript(string script)
		{
			_engine.Bind(_map, "Create", "SetEssayType");
			_engine.Execute(Convert(MasterApp.ScriptFileGovernor.FromScript(script)).Script);
		}

		/// <summary>
		/// The styles write their lines as edge_style(...), box_style(...) and
		/// fill_style(ARGB: rrggbb,...); they become the script calls of the same arguments,
		/// the colour a hex number.
		/// </summary>
		public ScriptFile Convert(ScriptFile file)
		{
			foreach (ContentLine line in file.Lines)
			{
				line.RenameMethod("edge_style", "SetEdgeStyle");
				line.RenameMethod("box_style", "SetBoxOutline");
				line.RenameMethod("fill_style", "SetBoxFill");
				line.RenameParameter("ARGB: ", "0x");
			}
			return file;
		}

		#endregion
	}
}
