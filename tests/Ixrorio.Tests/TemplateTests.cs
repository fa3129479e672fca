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
			dir = Path.Combine(Path.GetTempPath(), "ixrorio-tmpl-" + Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			Ixrorio.AppAndViews.Constants.DIR_USER_DATA = dir;
		}

		[Fact]
		public void EditorSave_AppearsInThePaletteWithCaptionFlavourAndScript()
		{
			MasterApp app = FactoryNoGUI.CreateMasterApp();
			FernView view = FactoryNoGUI.CreateAndAddFernView(app);
			ITemplateGroup user = app.TemplateMgr.Item(TemplateManager.NAME_USER);
			Assert.Empty(user.Templates);

			app.SetText(app.Create(NodeFlavor.Claim), "*Cost* It is cheap");
			TemplateEditor editor = new TemplateEditor(app, view);
			editor.SetType("Normal");
			editor.Clear();
			editor.TemplateProperties.Caption = "Cost claim";
			editor.TemplateProperties.IsGeneratedImage = true;
			Directory.CreateDirectory(user.Path);
			editor.Save(Path.Combine(user.Path, "Cost claim" + Ixrorio.AppAndViews.Constants.TEMPLATE_FILE_EXT));

			ITemplate t = user.GetTemplates(null).Single();
			Assert.Equal("Cost claim", t.Caption);
			Assert.Equal(NodeFlavor.Claim, (NodeFlavor)System.Enum.Parse(typeof(NodeFlavor), t.Flavor));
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
			ITemplateGroup user = app.TemplateMgr.Item(TemplateManager.NAME_USER);

			app.Create(NodeFlavor.Claim);
			TemplateEditor editor = new TemplateEditor(app, view);
			editor.SetType("Normal");
			editor.Clear();
			editor.TemplateProperties.Image = new System.Drawing.Bitmap(40, 40);
			Directory.CreateDirectory(user.Path);
			editor.Save(Path.Combine(user.Path, "Own picture" + Ixrorio.AppAndViews.Constants.TEMPLATE_FILE_EXT));

			// The change menus read a template's picture from the cache under its name.
			ITemplate t = user.GetTemplates(null).Single();
			Assert.False(t.IsGeneratedImage);
			Assert.Same(t.Image, Ixrorio.AppAndViews.ImageCache.GetEmbeddableImage(t.Name));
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
				Application.DoEvents();

				ITemplate essay = form.App.TemplateMgr.Item(TemplateManager.NAME_ESSAY).FindByName("Simple essay");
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

			new BasisTemplateProperties(app, view).BasisType = "Expert";

			Assert.Equal(NodeFlavor.Basis, app.GetRoots().Single().Flavor.AsEnum);
			Assert.Equal("Expert", app.GetRoots().Single().Flavor.BasisType);
		}
	}
}
