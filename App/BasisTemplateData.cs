using System.Collections;
using System.Globalization;
using System.Resources;

namespace Ixrorio.App
{
	/// <summary>
	/// The basis types' resources: for a type T, "T.Html" is the HTML an essay shows a basis of
	/// that type in, with {0} for the basis text.
	/// </summary>
	public static class BasisTemplateData
	{
		private static ResourceManager resources = new ResourceManager("Ixrorio.App.BasisTemplateData", typeof(BasisTemplateData).Assembly);

		public static string GetString(string name)
		{
			return resources.GetString(name);
		}

		public static string GetString(string name, CultureInfo culture)
		{
			return resources.GetString(name, culture);
		}

		public static object GetObject(string name, CultureInfo culture)
		{
			return resources.GetObject(name, culture);
		}

		public static IDictionaryEnumerator GetEnumerator()
		{
			return resources.GetResourceSet(CultureInfo.InvariantCulture, true, true).GetEnumerator();
		}
	}
}
