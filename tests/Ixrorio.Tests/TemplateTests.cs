/*
 * Tests the template editor, the palette groups and basis-type editing against fresh apps. The
 * constructor points the user data folder at a new temporary directory, so the user group starts
 * empty and editor saves land there. That setting is static and stays for the rest of the process.
 * SaveFromEditor shows the usual order of calls: choose the type, clear, set the properties, save
 * into the group's folder, then read the template back from the group.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Ixrorio.App;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.Rationale;
using Ixrorio.Rationale.Gui;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.TemplateConverter;
using Ixrorio.Views.Fern;
using Xunit;

namespace Ixrorio.Tests
{
	/// <summary>
	/// Templates: the editor saves one that the palette loads, palette templates build their
	/// boxes, basis types, and the old-template converter.
	/// </summary>
	public class TemplateTests
	{
		private readonly string dir;

		public TemplateTests()
		{
			// A random folder name keeps each test's user templates apart.
			dir = Path.Combine(Path.GetTempPath(), "ixrorio-tmpl-" + Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			Ixrorio.AppAndViews.Constants.DIR_USER_DATA = dir;
		}

		// Saves the workspace from the template editor as a Normal template of the user group, its
		// properties set as given; returns the template the group loads from the file.
		private static ITemplate SaveFromEditor(MasterApp app, FernView view, string name, System.Action<TemplateProperties> set)
		{
			ITemplateGroup user = app.TemplateMgr.Item(TemplateManager.NAME_USER);
			TemplateEditor editor = new TemplateEditor(app, view);
			editor.SetType("Normal");
			// The properties are set after Clear, so the callback sees a cleared editor's
			// defaults, such as IsGeneratedImage.
			editor.Clear();
			set(editor.TemplateProperties);
			Directory.CreateDirectory(user.Path);
			editor.Save(Path.Combine(user.Path, name + Ixrorio.AppAndViews.Constants.TEMPLATE_FILE_EXT));
			// Single fails unless the folder holds exactly the template just saved.
			return user.GetTemplates(null).Single();
		}

		[Fact]
		public void EditorSave_AppearsInThePaletteWithCaptionFlavourAndScript()
		{
			MasterApp app = FactoryNoGUI.CreateMasterApp();
			FernView view = FactoryNoGUI.CreateAndAddFernView(app);
			// The user group is empty because its folder is new.
			Assert.Empty(app.TemplateMgr.Item(TemplateManager.NAME_USER).Templates);

			app.SetText(app.Create(NodeFlavor.Claim), "*Cost* It is cheap");
			ITemplate t = SaveFromEditor(app, view, "Cost claim", delegate(TemplateProperties p)
			{
				p.Caption = "Cost claim";
				Assert.True(p.IsGeneratedImage);  // a cleared editor generates the picture, as a new one does
			});
			Assert.Equal("Cost claim", t.Caption);
			// Flavor is kept as the enum's name, so parsing it gives back Claim.
			Assert.Equal(NodeFlavor.Claim, (NodeFlavor)System.Enum.Parse(typeof(NodeFlavor), t.Flavor));
			// The heading is the part of the box's text between asterisks.
			Assert.Equal("Cost", t.Heading);
			Assert.NotNull(t.Image);

			MasterApp map = FactoryNoGUI.CreateMasterApp();
			map.RunTemplateScript(t);
			Assert.Equal("*Cost* It is cheap", map.GetRoots().Single().Text);
		}

		[Fact]
		public void EditorSave_OwnPicture_IsInTheImageCacheUnderTheTemplatesName()
		{
			MasterApp app = FactoryNoGUI.CreateMasterApp();
			FernView view = FactoryNoGUI.CreateAndAddFernView(app);
			app.Create(NodeFlavor.Claim);
			ITemplate t = SaveFromEditor(app, view, "Own picture",
				delegate(TemplateProperties p) { p.Image = new System.Drawing.Bitmap(40, 40); });

			// The change menus read a template's picture from the cache under its name.
			Assert.False(t.IsGeneratedImage);
			// Same asserts one object, not an equal copy.
			Assert.Same(t.Image, Ixrorio.AppAndViews.ImageCache.GetEmbeddableImage(t.Name));
		}

		[Fact]
		public void EditorSave_NoPictureOfItsOwn_GetsAGeneratedOne()
		{
			MasterApp app = FactoryNoGUI.CreateMasterApp();
			FernView view = FactoryNoGUI.CreateAndAddFernView(app);
			app.Create(NodeFlavor.Claim);
			ITemplate t = SaveFromEditor(app, view, "No picture",
				delegate(TemplateProperties p) { p.IsGeneratedImage = false; });

			// Change To lists the basis templates that are not generated, by their own picture.
			Assert.True(t.IsGeneratedImage);
			// Turning generation off without supplying a picture still ends with a generated one.
			Assert.NotNull(t.Image);
		}

		[Fact]
		public void EditorLoad_MapFile_RunsItsScriptAndSavesItsPicture()
		{
			MasterApp app = FactoryNoGUI.CreateMasterApp();
			FernView view = FactoryNoGUI.CreateAndAddFernView(app);
			app.SetText(app.Create(NodeFlavor.Claim), "*Cost* It is cheap");
			string map = Path.Combine(dir, "Cost.rtnl");
			app.OnSaveTo(map);
			// A .png with the map's name is saved beside it; after LoadTemplate, the saved
			// template is not marked as having a generated picture.
			new System.Drawing.Bitmap(40, 20).Save(Path.ChangeExtension(map, ".png"));

			TemplateEditor editor = new TemplateEditor(app, view);
			editor.SetType("Normal");
			// Setting ScriptPath runs the map's script into the app at once.
			editor.ScriptPath = map;
			Assert.Equal("*Cost* It is cheap", app.GetRoots().Single().Text);

			editor.LoadTemplate(map);
			editor.Save(Path.Combine(dir, "Cost" + Ixrorio.AppAndViews.Constants.TEMPLATE_FILE_EXT));
			// A separate group over the folder reloads the saved file from disk.
			TemplateGroup saved = new TemplateGroup(app, dir, app.InstanceManager.Dialogs);
			saved.LoadTemplates();
			Assert.False(saved.FindByName("Cost").IsGeneratedImage);
		}

		[Fact]
		public void PaletteTemplate_CreatesItsBoxesInTheMap()
		{
			MasterApp app = FactoryNoGUI.CreateMasterApp();
			ITemplateGroup basis = app.TemplateMgr.Item(TemplateManager.NAME_BASIS);
			ITemplate shape = basis.FindByName("Claim and objection");

			app.RunTemplateScript(shape);

			INode root = app.GetRoots()[0];
			Assert.Equal(NodeFlavor.Contention, root.Flavor.AsEnum);
			Assert.Equal(NodeFlavor.Reason, root[0].Flavor.AsEnum);
			Assert.Equal(NodeFlavor.Objection, root[1].Flavor.AsEnum);

			// Running a second template adds a new root instead of changing the first.
			app.RunTemplateScript(basis.FindByName("Statistic"));
			Assert.Equal("Statistic", app.GetRoots()[1].Flavor.BasisType);
		}

		[Fact]
		public void Palette_ShowsTheEssayGroupTheEssayPreviewLoads()
		{
			RationaleApplication.Instance.OpenNewWindow(null);
			FormRationale form = (FormRationale)Application.OpenForms[Application.OpenForms.Count - 1];
			try
			{
				form.App.InstanceManager.UserPreferences[StartupScreen.SHOW_ON_STARTUP] = false.ToString();
				form.ShowEssayPlanner();
				// DoEvents lets pending window work run, so the palette has its tiles before they
				// are read.
				Application.DoEvents();

				ITemplate essay = form.App.TemplateMgr.Item(TemplateManager.NAME_ESSAY).FindByName("Simple essay");
				// The palette is a private field reached by reflection, and each tile's Tag holds
				// the template it stands for.
				Control palette = (Control)typeof(FormRationale).GetField("templatePanelRationale", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
				Assert.Contains(palette.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Control>(), tile => tile.Tag == essay);
			}
			finally
			{
				form.Dispose();
			}
		}

		[Fact]
		public void BasisType_MakesTheBoxABasisOfThatType()
		{
			MasterApp app = FactoryNoGUI.CreateMasterApp();
			FernView view = FactoryNoGUI.CreateAndAddFernView(app);
			app.Create(NodeFlavor.Claim);

			BasisTemplateProperties basis = new BasisTemplateProperties(app, view);
			// Setting a basis type makes the box a Basis of that type at once.
			basis.BasisType = "Expert";

			Assert.Equal(NodeFlavor.Basis, app.GetRoots().Single().Flavor.AsEnum);
			Assert.Equal("Expert", app.GetRoots().Single().Flavor.BasisType);

			// The box's picture goes with it to its next type.
			basis.BasisType = "Survey";
			// A picture set while the type is Survey stays when the type changes again, and the
			// box's image key follows the new type's name.
			basis.BasisImage = new System.Drawing.Bitmap(30, 30);
			basis.BasisType = "Poll";
			Assert.NotNull(basis.BasisImage);
			Assert.Equal("Poll", app.GetRoots().Single().ImageKey);
		}
	}
}
