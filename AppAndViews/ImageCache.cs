/*
 * Holds one program-wide dictionary from key to image. Registering under an existing key replaces
 * the image. The getters return null for a null or unknown key instead of throwing.
 */
using System.Collections.Generic;
using System.Drawing;

namespace Ixrorio.AppAndViews
{
	/// <summary>
	/// The images registered by name (custom types, templates, scripts), shared by the whole
	/// program.
	/// </summary>
	public static class ImageCache
	{
		private static Dictionary<string, EmbeddableImage> images = new Dictionary<string, EmbeddableImage>();

		public static void RegisterImage(string key, EmbeddableImage image)
		{
			images[key] = image;
		}

		public static void RegisterImage(string key, Image image)
		{
			// A plain Image is wrapped so that the dictionary holds a single type.
			images[key] = new EmbeddableImage(image);
		}

		public static void DeregisterImage(string key)
		{
			images.Remove(key);
		}

		public static bool ContainsImage(string key)
		{
			// The null test comes first, because Dictionary.ContainsKey throws on a null key.
			return key != null && images.ContainsKey(key);
		}

		public static EmbeddableImage GetEmbeddableImage(string key)
		{
			return ContainsImage(key) ? images[key] : null;
		}

		public static Image GetImage(string key)
		{
			return ContainsImage(key) ? images[key].Image : null;
		}
	}
}
