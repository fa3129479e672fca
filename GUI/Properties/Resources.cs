using System.Drawing;

namespace Ixrorio.GUI.Properties
{
	/// <summary>
	/// The images of the shared window parts. The picture is not part of the sources: it is a
	/// blank placeholder of its size.
	/// </summary>
	internal static class Resources
	{
		internal static Bitmap wizard_wand { get { return new Bitmap(48, 48); } }
	}
}
