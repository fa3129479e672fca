using System.Drawing;

using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.AppAndViews
{
	/// <summary>
	/// Sizes of the menu and ribbon images.
	/// </summary>
	public enum ImageSize
	{
		sixteen = 16,
		twofour = 24,
		Medium = 32
	}

	/// <summary>
	/// Images for the tint and box-type menus.
	/// </summary>
	public static class ImageResourceManager
	{
		/// <summary>
		/// A swatch in the colour a box of the given tint takes.
		/// </summary>
		public static Image GetTintImages(int tint, ImageSize size)
		{
			int side = (int)size;
			Bitmap image = new Bitmap(side, side);
			using (Graphics g = Graphics.FromImage(image))
			using (Brush brush = new SolidBrush(Services.GetNeutralNodeColor(tint)))
			{
				g.FillRectangle(brush, 1, 1, side - 2, side - 2);
				g.DrawRectangle(Pens.Gray, 1, 1, side - 3, side - 3);
			}
			return image;
		}

		/// <summary>
		/// The picture of a box flavour. The pictures are not part of the sources: each is a blank
		/// placeholder of the size.
		/// </summary>
		public static Image GetNodeImages(NodeFlavor flavor, ImageSize size)
		{
			return new Bitmap((int)size, (int)size);
		}
	}
}
