/*
 * Exercises the application's dialogs and panels without showing them, against a MasterApp from
 * FactoryNoGUI with a fern view added so that selection, copy and cut have a current view. Every
 * test starts from the same three-box map and from user and all-users data folders under one
 * random temp folder. Controls are set through their public fields, then the form's own save,
 * export, find or link method is called as its button would. File dialogs are answered by the
 * MockFileDialogMgmt behind the app's instance manager, and the intro wizard test opens a real
 * window and types into private text boxes by reflection.
 */
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using DevComponents.DotNetBar;
using Ixrorio.App;
using Ixrorio.GUI;
using Ixrorio.Rationale;
using Ixrorio.Rationale.Gui;
using Ixrorio.SimpleModel.Interfaces;
using Xunit;

namespace Ixrorio.Tests
{
	public class DialogTests
	{
		/// <summary>
		/// Field initializers run before the constructor body, so dir already exists as a path when
		/// the data folders are derived from it.
		/// </summary>
		private readonly string dir = Path.Combine(Path.GetTempPath(), "ixrorio-dialogs-" + Path.GetRandomFileName());
		private readonly MasterApp app = FactoryNoGUI.CreateMasterApp();
		private readonly INode root, reason, objection;

		public DialogTests()
		{
			// Both statics are assigned before any form or profile is made, so profile files land
			// under this test's temp folder.
			Ixrorio.AppAndViews.Constants.DIR_USER_DATA = Path.Combine(dir, "user");
			Ixrorio.AppAndViews.Constants.DIR_ALL_USERS_DATA = Path.Combine(dir, "all");
			// Adds the current view that SetSelection and the action manager's commands work
			// through.
			FactoryNoGUI.CreateAndAddFernView(app);
			root = app.Create(NodeFlavor.Contention);
			// The ampersand checks HTML escaping in the bundle. The capital R in "Rain" and the
			// lower-case "walk" check case handling in find and replace.
			app.SetText(root, "We should walk & talk");
			reason = app.CreateChild(root, NodeFlavor.Reason);
			app.SetText(reason, "Walking in the Rain is fun");
			objection = app.CreateChild(root, NodeFlavor.Objection);
			app.SetText(objection, "It rains");
		}

		[Fact]
		public void ProfileIsSavedAndReadBack_TheSharedOneOnlyWithItsPassword()
		{
			// The first save goes to all users with a password. Reading back under both
			// constructor flags gives the link and picture size from one and the password from the
			// other.
			FormPersonalise form = new FormPersonalise(app);
			form.TB_Link.Text = "http://example.org/me";
			form.PB_Image.Image = new Bitmap(20, 10);
			form.CB_AllUsers.Checked = true;
			form.TB_Password.Text = "secret";
			Assert.True(form.Save());

			ProfileInfo mine = new ProfileInfo(true);
			Assert.Equal("http://example.org/me", mine.Link);
			Assert.Equal(new Size(20, 10), mine.Image.Size);
			Assert.Equal("secret", new ProfileInfo(false).Password);

			// An all-users save under a different password returns false and leaves the shared
			// link unchanged.
			FormPersonalise other = new FormPersonalise(app);
			other.TB_Link.Text = "http://example.org/other";
			other.CB_AllUsers.Checked = true;
			other.TB_Password.Text = "guess";
			Assert.False(other.Save());
			Assert.Equal("http://example.org/me", new ProfileInfo(false).Link);

			// A save that is not for all users, with an empty link, succeeds and reads back an
			// empty link.
			FormPersonalise blank = new FormPersonalise(app);
			blank.TB_Link.Text = string.Empty;
			Assert.True(blank.Save());
			Assert.Equal(string.Empty, new ProfileInfo(true).Link);

			// A plain file named "walk" sits where the all-users folder's parent must go. The
			// folder can't be created, so Save returns false.
			Ixrorio.AppAndViews.Constants.DIR_ALL_USERS_DATA = Path.Combine(dir, "walk", "all");
			File.WriteAllText(Path.Combine(dir, "walk"), "a file where the folder would go");
			FormPersonalise unwritable = new FormPersonalise(app);
			unwritable.CB_AllUsers.Checked = true;
			Assert.False(unwritable.Save());
		}

		[Fact]
		public void BundleWritesThePageWithItsPicture()
		{
			FormRationaleBundleWizard wizard = new FormRationaleBundleWizard(app);
			// Export returns the page path and writes walk.png beside it. In the page, & becomes
			// &amp;, each box is a list item, and the wizard's Message names the page.
			string page = wizard.Export(dir, "walk");

			Assert.True(File.Exists(Path.Combine(dir, "walk.png")));
			string html = File.ReadAllText(page);
			Assert.Contains("<img src=\"walk.png\"", html);
			Assert.Contains("<li>We should walk &amp; talk", html);
			Assert.Contains("<li>It rains", html);
			Assert.Contains(page, wizard.Message);
		}

		[Fact]
		public void ImageExportWritesTheFileTheDialogGives()
		{
			string path = Path.Combine(dir, "map.png");
			// The dialog's path must lie in an existing folder for the export to write there.
			Directory.CreateDirectory(dir);
			((MockFileDialogMgmt)app.InstanceManager.Dialogs).NextPath = path;
			FormImageExportWizard wizard = new FormImageExportWizard(app);
			// With the fit option the picture is scaled within 800 by 600. A successful export
			// also records the folder as DefaultImageDir.
			wizard.RB_Fit.Checked = true;
			Assert.True(wizard.Export());

			using (Image image = Image.FromFile(path))
			{
				Assert.True(image.Width <= 800 && image.Height <= 600);
			}
			Assert.Equal(dir, app.InstanceManager.UserPreferences.DefaultImageDir);
		}

		[Fact]
		public void InsertImage_OfAFileThatIsNoPicture_LeavesTheBoxWithoutOne()
		{
			// A file with a .png name but text content; inserting it leaves the selected reason
			// without an image key.
			string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
			File.WriteAllText(path, "not a picture");
			((MockFileDialogMgmt)app.InstanceManager.Dialogs).NextPath = path;
			app.CurrentView.SetSelection(reason);

			new ActionManagerRationale(app, null).InsertImage.Execute(null);

			Assert.Equal(string.Empty, reason.ImageKey);
			File.Delete(path);
		}

		[Fact]
		public void Cut_PutsTheBoxsTextOnTheSystemClipboardAsCopyDoes()
		{
			// No tooltip is given to the action manager. The reason is copied first so the cut has
			// to replace what is on the clipboard.
			ActionManagerRationale actions = new ActionManagerRationale(app, null);
			app.CurrentView.SetSelection(reason);
			actions.Copy.Execute(null);
			app.CurrentView.SetSelection(objection);

			actions.Cut.Execute(null);

			Assert.StartsWith("It rains", Clipboard.GetText());
			Assert.Equal(1, root.ChildCount);
		}

		[Fact]
		public void FindAndReplace_OneBoxThenAll_MatchingCaseWhenAsked()
		{
			// Find(true) matches "Rain" in the reason because case is ignored by default. Replace
			// changes the selected box and moves on to the next match, "It rains".
			FindPanel panel = new FindPanel();
			panel.Init(app);
			panel.TB_Find.Text = "rain";
			panel.TB_Replace.Text = "snow";
			panel.Find(true);
			Assert.Same(reason, app.CurrentAbstraction);

			panel.Replace();
			Assert.Equal("Walking in the snow is fun", reason.Text);
			Assert.Same(objection, app.CurrentAbstraction);

			panel.TB_Find.Text = "walk";
			// With case matched, only the root's "walk" is replaced, so the count is 1; "Walking"
			// in the reason has a capital W and stays.
			panel.CB_MatchCase.Checked = true;
			Assert.Equal(1, panel.ReplaceAll());
			Assert.Equal("We should snow & talk", root.Text);
			Assert.Equal("Walking in the snow is fun", reason.Text);
		}

		[Fact]
		public void HyperlinkIsSetAndRemoved()
		{
			FormHyperlinkEditor editor = new FormHyperlinkEditor(app, reason);
			// The surrounding spaces are trimmed from the stored link. RemoveLink clears the link
			// to an empty string.
			editor.TB_Link.Text = " http://example.org/rain ";
			editor.TB_Description.Text = "Rain";
			editor.CB_External.Checked = true;
			editor.SetLink();
			Assert.Equal("http://example.org/rain", reason.Hyperlink);
			Assert.Equal("Rain", reason.HyperlinkDescription);
			Assert.True(reason.OpenHyperlinkExternally);

			new FormHyperlinkEditor(app, reason).RemoveLink();
			Assert.Equal(string.Empty, reason.Hyperlink);
		}

		[Fact]
		public void StartupScreenKeepsShowOnStartupInThePreferences()
		{
			// Disposed, its actions stop updating on idle, where this window-less app has no gui.
			using (ActionManagerRationale actions = new ActionManagerRationale(app, new SuperTooltip()))
			{
				// Unchecking the box writes to the shared preferences object, so a second screen
				// built over it starts unchecked.
				StartupScreen screen = new StartupScreen(actions, app.InstanceManager.UserPreferences);
				Assert.True(screen.ShowOnStartup);
				screen.CB_ShowOnStartup.Checked = false;
				Assert.False(new StartupScreen(actions, app.InstanceManager.UserPreferences).ShowOnStartup);
			}
		}

		/// <summary>
		/// Searches depth-first and returns the first Button with the given text, or null. Children
		/// of a Button whose text does not match are not searched.
		/// </summary>
		private static Button FindButton(Control parent, string text)
		{
			foreach (Control control in parent.Controls)
			{
				Button button = control as Button ?? FindButton(control, text);
				if (button != null && button.Text == text)
				{
					return button;
				}
			}
			return null;
		}

		/// <summary>
		/// Sets a private TextBox of the wizard by field name; a wrong name makes GetField return
		/// null and the cast throw.
		/// </summary>
		private static void Type(FormWizardIntro wizard, string box, string text)
		{
			((TextBox)typeof(FormWizardIntro).GetField(box, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(wizard)).Text = text;
		}

		[Fact]
		public void IntroWizardPagesBuildTheDilemmaMap()
		{
			// The newest entry in Application.OpenForms is taken as the window just opened.
			RationaleApplication.Instance.OpenNewWindow(null);
			FormRationale window = (FormRationale)Application.OpenForms[Application.OpenForms.Count - 1];
			try
			{
				// The wizard is the window's first owned form. The first Next leaves the intro
				// page, each later Next follows the page's typed text, and the fifth builds the
				// map.
				window.ShowIntroWizard();
				FormWizardIntro wizard = (FormWizardIntro)window.OwnedForms[0];
				Button next = FindButton(wizard, "Next >");
				next.PerformClick();
				Type(wizard, "txtDilemma", "  Should I move?  ");
				next.PerformClick();
				Type(wizard, "txtExisting", "I stay here");
				next.PerformClick();
				Type(wizard, "txtPole1", "I move to town");
				next.PerformClick();
				Type(wizard, "txtPole2", "I move abroad");
				next.PerformClick();

				INode[] roots = window.App.GetRoots();
				Assert.Single(roots);
				// The dilemma's spaces are trimmed. The existing choice becomes a Pole under the
				// root, and the two alternatives become its children, the second of them an
				// Option.
				Assert.Equal("Should I move?", roots[0].Text);
				INode existing = roots[0][0];
				Assert.Equal(NodeFlavor.Pole, existing.Flavor.AsEnum);
				Assert.Equal("I stay here", existing.Text);
				Assert.Equal(new[] { "I move to town", "I move abroad" }, new[] { existing[0].Text, existing[1].Text });
				Assert.Equal(NodeFlavor.Option, existing[1].Flavor.AsEnum);
			}
			finally
			{
				// Disposing in finally closes the window even when an assertion fails, so later
				// lookups through OpenForms find their own window.
				window.Dispose();
			}
		}
	}
}
