using System.Drawing;

namespace Ixrorio.Actions
{
	/// <summary>
	/// The images the actions show. The artwork is not in the project: each is a blank placeholder
	/// of toolbar size.
	/// </summary>
	internal static class Images
	{
		public static readonly Image Copy = Blank();
		public static readonly Image Cut = Blank();
		public static readonly Image Paste = Blank();
		public static readonly Image Print = Blank();
		public static readonly Image link_break = Blank();
		public static readonly Image zoom_in = Blank();
		public static readonly Image zoom_out = Blank();

		static Image Blank()
		{
			return new Bitmap(16, 16);
		}
	}
}
