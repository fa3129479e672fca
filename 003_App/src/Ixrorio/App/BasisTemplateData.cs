using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace Ixrorio.App
{
	/// <summary>
	/// The basis types shipped in BasisTemplateData.resx: for a name, its Caption, Tooltip
	/// ("header\r\nbody"), Heading and Text, its Image, and the HTML format that dresses it in
	/// the essay preview (name + DynamicLinkConverter.BASIS_DECORATOR).
	/// </summary>
	public static class BasisTemplateData
	{
		private static ResourceManager resourceManager =
			new ResourceManager("Ixrorio.App.BasisTemplateData", typeof(BasisTemplateData).Assembly);

		public static string GetString(string name)
		{
			return resourceManager.GetString(name);
		}

		public static string GetString(string name, CultureInfo culture)
		{
			return resourceManager.GetString(name, culture);
		}

		/// <summary>
		/// The resource holds text only, so the image of a basis type it names is a blank
		/// placeholder.
		/// </summary>
		public static object GetObject(string name, CultureInfo culture)
		{
			object value = resourceManager.GetObject(name, culture);
			if (value == null && name.EndsWith(".Image")
				&& GetString(name.Substring(0, name.Length - ".Image".Length) + ".Caption", culture) != null)
			{
				value = new Bitmap(90, 34);
			}
			return value;
		}

		public static IDictionaryEnumerator GetEnumerator()
		{
			return resourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, true).GetEnumerator();
		}
	}
}
