/*
 * Round-trips maps and templates through their text script and saved files. A map is written with
 * ToScript or OnSaveTo, then read into a second, fresh app. The result is compared by its script
 * again or by the view settings it restores. Other tests check that a file naming features this
 * version lacks still opens and lists them in a modal dialog. They also check that a script error
 * reports its line and leaves no map.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Ixrorio.App;
using Ixrorio.AppAndViews;
using Ixrorio.GUI;
using Ixrorio.Rationale;
using Ixrorio.Rationale.Gui;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Views.Fern;
using Xunit;

namespace Ixrorio.Tests
{
	public class ScriptTests
	{
		[Fact]
		public void AMapSavedAndOpenedAgainIsTheSameMap()
		{
			MasterApp app = FactoryNoGUI.CreateMasterApp();
			INode claim = app.Create(NodeFlavor.Contention, false);
			// The text mixes quotes, a line break and a backslash, so each escape the script
			// writer uses must be read back.
			app.SetText(claim, "*Claim* says \"so\",\r\nand C:\\dir");
			INode reason = app.CreateChild(claim, NodeFlavor.Reason);
			app.SetEvaluation(reason, Rating.Strong);
			app.SetNodeNotes(reason, "a note");
			app.SetHyperlink(reason, "", "http://example.org/", "site", false);
			app.CreateChild(reason, NodeFlavor.Objection);
			app.CreateChild(claim, NodeFlavor.Case);
			app.MorphMap(claim, 3);
			INode box = app.Create(NodeFlavor.Custom, false);
			app.SetTint(box, 2);
			app.SetCustomType(box, "Nodes", "Thing");
			app.SetEditPrompt(box, "Say it");
			app.SetFontSizeDelta(box, 2);
			app.SetEdgeStyle(box, "Curved", "Arrow", "Blank", false);
			app.SetBoxOutline(box, "Dash", 2, 0x112233, true);
			app.SetBoxFill(box, 0x336699, true);
			// A small bitmap is registered under a key that the box then refers to.
			ImageCache.RegisterImage("script-test", new EmbeddableImage(new Bitmap(4, 3)));
			app.SetImageKey(box, "script-test", false);
			string script = app.ToScript();

			MasterApp opened = FactoryNoGUI.CreateMasterApp();
			opened.RunScript(script);

			// Comparing the reopened map's script with the saved one covers every property set
			// above in one assertion.
			Assert.Equal(script, opened.ToScript());
			Assert.Equal(app.Nodes.Count(), opened.Nodes.Count());
			Assert.Equal("*Claim* says \"so\",\r\nand C:\\dir", opened.GetRoots()[0].Text);
		}

		[Fact]
		public void ASavedMapOpensWithItsViewAsItWas()
		{
			MasterApp app = FactoryNoGUI.CreateMasterApp();
			FernView view = FactoryNoGUI.CreateAndAddFernView(app);
			INode root = app.Create(NodeFlavor.Contention);
			app.CreateChild(app.CreateChild(root, NodeFlavor.Reason), NodeFlavor.Reason);
			app.SetText(root[0], "*Claws*They scratch");
			view.SetLockHeading(root[0], true);
			view.ChangeMapOrientation(view.GetControllerNode(root), NodeOrientation.Right);
			view.FoldChildren(view.GetControllerNode(root[0]));
			view.SetLocation(root, 300, 200);
			view.SetVerticalSeparation(root, 90);
			view.SetBackgroundImage(new EmbeddableImage(new Bitmap(4, 3)), false);
			view.SetOpacity(0.4f);
			string path = Path.GetTempFileName();
			app.OnSaveTo(path);

			MasterApp opened = FactoryNoGUI.CreateMasterApp();
			// The view is added before loading, so the orientation, fold, lock, position, spacing,
			// background and opacity read from the file are checked on it.
			FernView shown = FactoryNoGUI.CreateAndAddFernView(opened);
			opened.OnLoad(path);
			ControllerNode map = shown.GetControllerNode(opened.GetRoots()[0]);
			Assert.Equal(NodeOrientation.Right, map.Orientation);
			Assert.False(shown.GetControllerNode(map.Abstraction[0]).VisibleChildren);
			Assert.True(shown.GetControllerNode(map.Abstraction[0]).HeadingLocked);
			Assert.Equal(new Point(300, 200), map.Presentation.Location);
			Assert.Equal(90, map.MyMap.LayoutInfo.LevelSpacing.Value);
			Assert.NotNull(shown.PrintPage.BackgroundImage);
			Assert.Equal(0.4f, shown.PrintPage.Opacity);
		}

		[Fact]
		public void AFileFromANewerVersionOpensItsMapsThenWarnsOfItsFeatures()
		{
			string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + "." + Ixrorio.App.Constants.EXTENSION_RATIONALE);
			// The file is plain script: one map, then two AddMissingFeature lines.
			File.WriteAllText(path, "n0 = Create(\"Claim\");\r\nSetText(\"Cats purr\");\r\n"
				+ "AddMissingFeature(\"Timeline\");\r\nAddMissingFeature(\"Voice notes\");\r\n");
			string warning = null;
			// OpenNewWindow shows the warning as a modal dialog and blocks. This timer runs on the
			// same message loop, finds the top modal form, reads its first control's text and
			// closes it with OK, so the call returns.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				Form dialog = Application.OpenForms.OfType<Form>().LastOrDefault(f => f.Modal);
				if (dialog != null)
				{
					// Any other modal form is closed too, with an empty warning, so the test fails
					// on its assertions instead of hanging.
					warning = dialog is FormFutureFeatureUsed ? dialog.Controls[0].Text : string.Empty;
					dialog.DialogResult = DialogResult.OK;
					timer.Stop();
				}
			};
			timer.Start();
			RationaleApplication.Instance.OpenNewWindow(path);
			FormRationale form = (FormRationale)Application.OpenForms[Application.OpenForms.Count - 1];
			try
			{
				Assert.Equal("Cats purr", form.App.GetRoots()[0].Text);
				Assert.Contains("Timeline", warning);
				Assert.Contains("Voice notes", warning);
			}
			finally
			{
				form.Dispose();
				File.Delete(path);
			}
		}

		[Fact]
		public void ATemplateFileLoadsIntoATemplate()
		{
			MasterApp app = FactoryNoGUI.CreateMasterApp();
			// The box's text has a heading and quotes, which the template must keep and read back.
			app.SetText(app.Create(NodeFlavor.Reason, false), "*Why* \"because\"");
			Template t = new Template();
			t.Caption = "A \"quoted\" one";
			t.TooltipHeader = "Head";
			t.TooltipBody = "Body\r\nmore";
			t.TooltipFooter = "C:\\foot";
			// A comment line with quotes is added to check that the script is kept word for word.
			t.Script = app.ToScript() + "# the \"why\"";
			t.RegisterOnLoad = true;
			string file = Path.GetTempFileName();
			File.WriteAllText(file, t.ToScript());

			MasterApp other = FactoryNoGUI.CreateMasterApp();
			// Loading into another app shows that nothing is read from the first one.
			Template loaded = Template.LoadFromFile(file, other);

			Assert.Equal(new[] { t.Caption, t.TooltipHeader, t.TooltipBody, t.TooltipFooter },
				new[] { loaded.Caption, loaded.TooltipHeader, loaded.TooltipBody, loaded.TooltipFooter });
			Assert.True(loaded.RegisterOnLoad);
			Assert.Equal(t.Script, loaded.Script);
			other.RunTemplateScript(loaded);
			Assert.Equal(app.ToScript(), other.ToScript());
			// The prelude reads the box the script makes into the template.
			Assert.Equal("Reason", loaded.Flavor);
			Assert.Equal("Why", loaded.Heading);
		}

		[Fact]
		public void AScriptErrorIsReportedWithItsLine()
		{
			MasterApp app = FactoryNoGUI.CreateMasterApp();
			// SetTxt is not a known method, so the message names it and its line, counted from 1.
			ScriptException e = Assert.Throws<ScriptException>(() => app.RunScript("n0 = Create(\"Reason\");\r\nSetTxt(\"x\");\r\n"));
			Assert.Contains("line 2", e.Message);
			Assert.Contains("SetTxt", e.Message);

			string file = Path.GetTempFileName();
			File.WriteAllText(file, "n0 = Create(\"Reason\");\r\nif True:\r\nSetText(\"x\");\r\n");
			Assert.Contains("line 3", app.OnLoad(file).ErrorMessage);
			Assert.Equal(0, app.RootNodeCount);
		}
	}
}
