using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Ixrorio.AppAndViews
{
	/// <summary>
	/// An image that can be written into a script as text (AsString) and read back with its
	/// format (the ImageFormat guid and the text).
	/// </summary>
	public class EmbeddableImage
	{
		private Image image;
		private ImageFormat format;

		public EmbeddableImage(string path)
			: this(Image.FromStream(new MemoryStream(File.ReadAllBytes(path))))
		{
		}

		public EmbeddableImage(Image image)
		{
			this.image = image;
			this.format = image.RawFormat.Guid == ImageFormat.MemoryBmp.Guid ? ImageFormat.Png : image.RawFormat;
		}

		public EmbeddableImage(Stream stream)
			: this(Image.FromStream(stream))
		{
		}

		public EmbeddableImage(ImageFormat format, string data)
		{
			this.format = format;
			this.image = Image.FromStream(new MemoryStream(Convert.FromBase64String(data)));
		}

		public Image Image
		{
			get { return image; }
		}

		public ImageFormat ImageFormat
		{
			get { return format; }
		}

		public string AsString()
		{
			using (MemoryStream stream = new MemoryStream())
			{
				try
				{
					image.Save(stream, format);
				}
				catch (Exception)
				{
					// Formats without an encoder (metafiles, icons) are kept as PNG.
					stream.SetLength(0);
					format = ImageFormat.Png;
					image.Save(stream, format);
				}
				return Convert.ToBase64String(stream.ToArray());
			}
		}
	}
}
