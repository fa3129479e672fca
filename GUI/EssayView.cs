using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Ixrorio.App;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Views.Fern;

namespace Ixrorio.GUI
{
	/// <summary>
	/// The essay planner: the map of the selected box, laid into the preview page of its essay
	/// type, with the guidance for the selected box. The page is built as text and shown in the
	/// browser; where the browser has a document, the template then highlights the selected box.
	/// </summary>
	public class EssayView : IEssayView
	{
		private IMasterApp app;
		private WebBrowser wb;
		private bool visible;
		private TemplateEssay initialisedTemplate;
		private INode shownNode;
		private string shownGuidance;

		public EssayView(IMasterApp app, WebBrowser wb)
		{
			this.app = app;
			this.wb = wb;
			wb.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(WB_DocumentCompleted);
			if (app is IAppGui)
				((IAppGui)app).SelectionChanged += delegate { Refresh(); };
		}

		public IMasterApp App
		{
			get
			{
				return app;
			}
		}

		/// <summary>
		/// Only a visible planner follows the map.
		/// </summary>
		public bool Visible
		{
			get
			{
				return visible;
			}
			set
			{
				visible = value;
			}
		}

		/// <summary>
		/// The selected box, else the first map's root.
		/// </summary>
		private INode CurrentNode()
		{
			if (app.CurrentView != null && app.CurrentView.SelectedAbstraction != null)
				return app.CurrentView.SelectedAbstraction;
			INode[] roots = app.GetRoots();
			return roots.Length > 0 ? roots[0] : null;
		}

		private ITemplateEssay FindTemplate(INode node)
		{
			string type = node.EssayType != string.Empty ? node.EssayType : node.MyRoot.EssayType;
			if (type == string.Empty)
				return null;
			return ((IAppGui)app).TemplateMgr.Item(TemplateManager.NAME_ESSAY).FindByName(type) as ITemplateEssay;
		}

		/// <summary>
		/// The essay template of the selected box's map; null when the map has no essay type.
		/// </summary>
		public ITemplateEssay CurrentTemplate
		{
			get
			{
				INode node = CurrentNode();
				return node == null ? null : FindTemplate(node);
			}
		}

		/// <summary>
		/// The maps in the workspace that have an essay type.
		/// </summary>
		public int CountEssaysPresent
		{
			get
			{
				int count = 0;
				foreach (INode root in app.GetRoots())
					if (root.EssayType != string.Empty)
						count++;
				return count;
			}
		}

		public void Refresh()
		{
			Refresh(false);
		}

		public void Refresh(bool invalidateOnly)
		{
			if (!visible || invalidateOnly)
				return;
			INode node = CurrentNode();
			TemplateEssay template = node == null ? null : FindTemplate(node) as TemplateEssay;
			shownNode = template == null ? null : node;
			wb.DocumentText = template == null ? NoEssayPage() : GetPreviewHtml(template, node);
		}

		/// <summary>
		/// The template's own map is built once, in an app of its own, to match the user's
		/// boxes against and to check its guidance files.
		/// </summary>
		private void Initialise(TemplateEssay template)
		{
			if (initialisedTemplate == template)
				return;
			template.InitialiseEssay(FactoryNoGUI.CreateAndAddFernView(FactoryNoGUI.CreateMasterApp()));
			template.ForceRegenerate();
			initialisedTemplate = template;
		}

		/// <summary>
		/// The guidance for a box: its guidance file, a heading and a body parted by '|'. A box
		/// of a kind the essay type has no file for is headed by its kind alone.
		/// </summary>
		private static string GetGuidanceText(ITemplateEssay template, INode node)
		{
			string path = template.GetGuidance(node).LocalPath;
			return File.Exists(path) ? File.ReadAllText(path).Trim() : node.Flavor.Name + "|";
		}

		/// <summary>
		/// The preview page for the map of the node: each box of the map whose place the template
		/// has goes into the page's element of that name (its text, or the template's prompt when
		/// empty), and the node's guidance into guidanceHeading and guidanceBody.
		/// </summary>
		public string GetPreviewHtml(TemplateEssay template, INode node)
		{
			Initialise(template);
			string html = File.ReadAllText(template.TemplateUri.LocalPath);

			shownGuidance = GetGuidanceText(template, node);
			string[] parts = shownGuidance.Split('|');
			html = FillElement(html, "id", "guidanceHeading", "<b>" + parts[0] + "</b>");
			html = FillElement(html, "id", "guidanceBody", parts.Length > 1 ? parts[1] : string.Empty);

			foreach (INode box in template.GetBreadthFirst(node.MyRoot))
			{
				INode match = template.GetPathMatch(box);
				if (match == null)
					continue;
				string text = box.BodyText.Trim().Length != 0 ? box.BodyText.Trim() : (string)match.GetTag("MouseOverText");
				html = FillElement(html, "name", box.PathSignature, WebUtility.HtmlEncode(text));
			}
			return html;
		}

		private static string FillElement(string html, string attribute, string value, string content)
		{
			Regex element = new Regex("(<(\\w+)[^>]*\\b" + attribute + "\\s*=\\s*\"" + Regex.Escape(value) + "\"[^>]*>)(.*?)(</\\2>)",
				RegexOptions.Singleline | RegexOptions.IgnoreCase);
			return element.Replace(html, delegate(Match m) { return m.Groups[1].Value + content + m.Groups[4].Value; });
		}

		private static string NoEssayPage()
		{
			return "<html><body><p>The selected map has no essay type.</p></body></html>";
		}

		/// <summary>
		/// With a document to work on, the template highlights the selected box in the page.
		/// </summary>
		private void WB_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			if (wb.Document == null || shownNode == null)
				return;
			initialisedTemplate.UpdatePreview(wb, shownNode, shownNode.BodyText, shownGuidance);
		}

		/// <summary>
		/// Writes the essay of the selected box's map as a web page, to the file the user names,
		/// and opens it when asked.
		/// </summary>
		public void Export(IView view, bool openFileAfterExport)
		{
			INode node = CurrentNode();
			TemplateEssay template = node == null ? null : FindTemplate(node) as TemplateEssay;
			if (template == null)
				return;
			IFileDialogMgmt dialogs = ((MasterApp)app).InstanceManager.Dialogs;
			dialogs.ShowFileSaveAsDialog(((MasterApp)app).InstanceManager.UserPreferences.DefaultFileDir, template.Name + ".html", "Web page (*.html)|*.html");
			if (dialogs.LastDialogResult != IxrorioDialogResult.OK)
				return;
			File.WriteAllText(dialogs.LastPath, GetPreviewHtml(template, node), Encoding.UTF8);
			if (openFileAfterExport)
				ProcessStarter.OpenURL(dialogs.LastPath);
		}
	}
}
