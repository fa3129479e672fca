/*
 * Serves each image of the rationale window, template panel, profile and intro wizard as a new
 * bitmap of a fixed size. The sizes are 32 by 32 for most, 48 by 48 for the two profile images, 16
 * by 16 for the panel arrows and wizard_other, and 240 by 160 for the wizard pictures. Nothing is
 * cached: every property read calls Blank again, so two reads return two distinct Bitmap objects.
 * Whoever reads a property owns the bitmap it gets and must dispose it.
 */
using System.Drawing;

namespace Ixrorio.Rationale.Gui.Properties
{
	/// <summary>
	/// The images of the rationale window, the template panel, the profile and the intro wizard.
	/// The pictures themselves are not part of the sources: each is a blank placeholder of its
	/// size.
	/// </summary>
	internal static class Resources
	{
		/// <summary>
		/// new Bitmap(width, height) makes a 32-bit ARGB image whose pixels are all zero, so it is
		/// fully transparent. Both sizes must be positive or the constructor throws.
		/// </summary>
		private static Bitmap Blank(int width, int height)
		{
			return new Bitmap(width, height);
		}

		internal static Bitmap BasisNil { get { return Blank(32, 32); } }
		internal static Bitmap BasisShaky { get { return Blank(32, 32); } }
		internal static Bitmap BasisSolid { get { return Blank(32, 32); } }
		internal static Bitmap ChangeBox { get { return Blank(32, 32); } }
		internal static Bitmap ChangeMapOrientation { get { return Blank(32, 32); } }
		internal static Bitmap ClearEvalsMap { get { return Blank(32, 32); } }
		internal static Bitmap ClearEvalsWorkspace { get { return Blank(32, 32); } }
		internal static Bitmap ClearEvaluation { get { return Blank(32, 32); } }
		internal static Bitmap Cube { get { return Blank(32, 32); } }
		internal static Bitmap CubeHover { get { return Blank(32, 32); } }
		internal static Bitmap CubePressed { get { return Blank(32, 32); } }
		internal static Bitmap ExportBundle { get { return Blank(32, 32); } }
		internal static Bitmap FontSize { get { return Blank(32, 32); } }
		internal static Bitmap Guide { get { return Blank(32, 32); } }
		internal static Bitmap Help { get { return Blank(32, 32); } }
		internal static Bitmap InsertImage { get { return Blank(32, 32); } }
		internal static Bitmap Jumble { get { return Blank(32, 32); } }
		internal static Bitmap JumbleSave { get { return Blank(32, 32); } }
		internal static Bitmap LastTintSet { get { return Blank(32, 32); } }
		internal static Bitmap PremiseAccept { get { return Blank(32, 32); } }
		internal static Bitmap PremiseReject { get { return Blank(32, 32); } }
		internal static Bitmap PremiseTakeNoStand { get { return Blank(32, 32); } }
		internal static Bitmap ShowReferences { get { return Blank(32, 32); } }
		internal static Bitmap UnJumble { get { return Blank(32, 32); } }
		internal static Bitmap WebsiteHome { get { return Blank(32, 32); } }
		internal static Bitmap ProfileImage { get { return Blank(48, 48); } }
		internal static Bitmap Default_Vue_RationaleProfile { get { return Blank(48, 48); } }
		internal static Bitmap Expand_Panel { get { return Blank(16, 16); } }
		internal static Bitmap Collapse_Panel { get { return Blank(16, 16); } }
		/// <summary>
		/// All wizard step pictures share the 240 by 160 size, so code placing one can rely on
		/// those bounds; only wizard_other differs.
		/// </summary>
		internal static Bitmap wizard_examples { get { return Blank(240, 160); } }
		internal static Bitmap wizard_node_text { get { return Blank(240, 160); } }
		internal static Bitmap wizard_other { get { return Blank(16, 16); } }
		internal static Bitmap wizard_step12 { get { return Blank(240, 160); } }
		internal static Bitmap wizard_step14a { get { return Blank(240, 160); } }
		internal static Bitmap wizard_step14b { get { return Blank(240, 160); } }
		internal static Bitmap wizard_step14c { get { return Blank(240, 160); } }
		internal static Bitmap wizard_step16 { get { return Blank(240, 160); } }
		internal static Bitmap wizard_step17 { get { return Blank(240, 160); } }
		internal static Bitmap wizard_step19a { get { return Blank(240, 160); } }
		internal static Bitmap wizard_step19b { get { return Blank(240, 160); } }
		internal static Bitmap wizard_step20 { get { return Blank(240, 160); } }
		internal static Bitmap wizard_step22 { get { return Blank(240, 160); } }
		internal static Bitmap wizard_step23a { get { return Blank(240, 160); } }
		internal static Bitmap wizard_step23b { get { return Blank(240, 160); } }
		internal static Bitmap wizard_step24 { get { return Blank(240, 160); } }
		internal static Bitmap wizard_step8 { get { return Blank(240, 160); } }
		internal static Bitmap wizard_welcome { get { return Blank(240, 160); } }
	}
}
