/*
 * Deletes any template files already in the old basis folder, runs the converter over it, and
 * checks that the converted Testimony template loads with a picture and builds a single Basis box.
 * Deleting first makes sure the files read are ones this run wrote.
 */
using System.IO;
using System.Linq;
using Ixrorio.App;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.TemplateConverter;
using Xunit;

namespace Ixrorio.Tests
{
	/// <summary>
	/// The old-template converter turns an old template folder into template files.
	/// </summary>
	public class TemplateConverterTests
	{
		[Fact]
		public void ConvertTemplates_WritesTheOldBasisFolderAsTemplateFiles()
		{
			string oldBasis = TemplateGenerator.BASE_TEMPLATE_DIR + "Basis Templates/";
			foreach (string file in Directory.GetFiles(oldBasis, "*" + Ixrorio.AppAndViews.Constants.TEMPLATE_FILE_EXT))
				File.Delete(file);

			TemplateGenerator.ConvertTemplates();

			MasterApp app = FactoryNoGUI.CreateMasterApp();
			TemplateGroup converted = new TemplateGroup(app, oldBasis, app.InstanceManager.Dialogs);
			converted.LoadTemplates();
			ITemplate t = converted.FindByName("Testimony");
			Assert.NotNull(t.Image);
			app.RunTemplateScript(t);
			Assert.Equal(NodeFlavor.Basis, app.GetRoots().Single().Flavor.AsEnum);
		}
	}
}
