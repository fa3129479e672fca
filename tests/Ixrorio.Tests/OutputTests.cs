/*
 * Drives the essay planner and the text outline on an app built without a main window, except
 * where a test opens a real window through the application instance. The essay tests run the
 * shipped Simple essay template to build a map, then render its preview or export it. Export asks
 * the dialog manager for a path, which the mock gives through NextPath. Each export goes to its
 * own random temporary file, deleted afterwards.
 */
using System.IO;
using System.Windows.Forms;
using Ixrorio.App;
using Ixrorio.GUI;
using Ixrorio.Rationale;
using Ixrorio.Rationale.Gui;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Views.Fern;
using Xunit;

namespace Ixrorio.Tests
{
	/// <summary>
	/// The right-hand panel: the essay planner's page and export, and the text outline.
	/// </summary>
	public class OutputTests
	{
		private MasterApp app;
		private FernView view;

		public OutputTests()
		{
			app = FactoryNoGUI.CreateMasterApp();
			view = FactoryNoGUI.CreateAndAddFernView(app);
		}

		// The shipped essay type builds its map; the user writes the reason.
		private EssayView EssayMap(out INode reason)
		{
			// The template is looked up by its caption in the essay group, so these tests depend
			// on that shipped name.
			app.RunTemplateScript(app.TemplateMgr.Item(TemplateManager.NAME_ESSAY).FindByName("Simple essay"));
			INode root = app.GetRoots()[0];
			// root[0] is the box whose text fills paragraph N_0 of the page.
			reason = root[0];
			// The ampersand checks that the page escapes it as &amp;.
			app.SetText(reason, "Cycling keeps us fit & well");
			EssayView essay = new EssayView(app, new WebBrowser());
			essay.Visible = true;
			return essay;
		}

		[Fact]
		public void Preview_PutsTheMapIntoItsEssayTypesPageWithTheSelectedBoxsGuidance()
		{
			INode reason;
			EssayView essay = EssayMap(out reason);
			Assert.Equal("Simple essay", app.GetRoots()[0].EssayType);
			Assert.True(essay.CurrentTemplate.Matches(app.GetRoots()[0]));

			// The reason is passed as the selected node, so the guidance is headed with its kind;
			// a box with no text shows its kind between double underscores.
			string html = essay.GetPreviewHtml((TemplateEssay)essay.CurrentTemplate, reason);

			Assert.Contains("<p name=\"N_0\">Cycling keeps us fit &amp; well</p>", html);
			Assert.Contains("<p name=\"N_1\">__Objection__</p>", html);
			Assert.Contains("<div id=\"guidanceHeading\"><b>Reason</b></div>", html);
		}

		[Fact]
		public void EssayPlanner_InTheWindowFollowsTheMapOfItsEssayType()
		{
			RationaleApplication.Instance.OpenNewWindow(null);
			// The new window is taken as the last open form, and finally disposes it so later
			// window tests find their own.
			FormRationale form = (FormRationale)Application.OpenForms[Application.OpenForms.Count - 1];
			try
			{
				form.App.RunTemplateScript(form.App.TemplateMgr.Item(TemplateManager.NAME_ESSAY).FindByName("Simple essay"));
				form.ShowEssayPlanner();

				Assert.True(((EssayView)form.App.EssayView).Visible);
				Assert.Equal("Simple essay", form.App.EssayView.CurrentTemplate.Name);
				Assert.Equal(1, form.App.EssayView.CountEssaysPresent);
			}
			finally
			{
				form.Dispose();
			}
		}

		[Fact]
		public void Export_WritesTheEssayToTheFileChosen()
		{
			INode reason;
			EssayView essay = EssayMap(out reason);
			string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".html");
			((MockFileDialogMgmt)app.InstanceManager.Dialogs).NextPath = path;

			// Export writes the page of the essay view set here to the path the mock dialog
			// returns.
			app.EssayView = essay;
			app.Export(null, false);

			Assert.Contains("Cycling keeps us fit &amp; well", File.ReadAllText(path));
			File.Delete(path);
		}

		[Fact]
		public void Export_OfASimpleArgument_HeadsTheGuidanceWithTheBoxsKind()
		{
			string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".html");
			((MockFileDialogMgmt)app.InstanceManager.Dialogs).NextPath = path;
			app.RunTemplateScript(app.TemplateMgr.Item(TemplateManager.NAME_ESSAY).FindByName("Simple argument"));
			// The selected root decides the guidance written on the page, headed with its kind,
			// Claim.
			view.SetSelection(app.GetRoots()[0]);
			app.EssayView = new EssayView(app, new WebBrowser());

			app.Export(null, false);

			Assert.Contains("<span id=\"guidanceHeading\"><b>Claim</b></span><br><span id=\"guidanceBody\">State the claim", File.ReadAllText(path));
			File.Delete(path);
		}

		[Fact]
		public void TextOutline_IndentsNumbersAndLabelsTheBoxesOfTheMap()
		{
			INode root = app.Create(NodeFlavor.Contention);
			app.SetText(root, "*Plan* Cycle to work");
			app.SetText(app.CreateChild(root, NodeFlavor.Reason), "It is cheap");
			app.SetText(app.CreateChild(root, NodeFlavor.Objection), "It rains");
			TextView outline = new TextView();
			outline.Init(app);

			// Each level indents four spaces and extends its number with the box's position. A
			// heading is written before the body with a dash, and every line ends in CRLF.
			Assert.Equal("1. Contention: Plan - Cycle to work\r\n    1.1. Reason: It is cheap\r\n    1.2. Objection: It rains\r\n",
				outline.GetBranchText(root, false));
			// With colour off, Text holds the outline as plain text.
			outline.ShowColor = false;
			Assert.True(outline.MapShown);
			Assert.Contains("1.2. Objection: It rains", outline.Text);

			app.SetText(app.Create(NodeFlavor.Contention), "Walk");  // another map, selected
			Assert.StartsWith("1. Contention: Walk", outline.Text);
			view.SetSelection(root);  // the outline follows the selection to its map
			Assert.Contains("1.2. Objection: It rains", outline.Text);
		}
	}
}
