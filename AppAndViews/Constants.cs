using System;
using System.Drawing;
using System.IO;

namespace Ixrorio.AppAndViews
{
	/// <summary>
	/// Names, folders and colours shared by the app and its views.
	/// </summary>
	public static class Constants
	{
		public static string PRODUCTNAME = "Ixrorio";
		public static string WATERMARK = string.Empty;
		public static string TEMPLATE_FILE_EXT = ".rat";
		public static string SEARCH_USER_TEMPLATES = "*.rtnl";
		public static string vendorURL = "Documents/vendor.htm";

		/// <summary>
		/// The program's folder; the development tools look for their sources below it.
		/// </summary>
		public static string DIR_DEVEL = AppDomain.CurrentDomain.BaseDirectory;

		/// <summary>
		/// Where the per-user files (preferences, profile) live.
		/// </summary>
		public static string DIR_USER_DATA = Path.Combine(
			Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), PRODUCTNAME);

		public static string DIR_ALL_USERS_DATA = Path.Combine(
			Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), PRODUCTNAME);

		public static Color COLOR_NOTE = Color.FromArgb(255, 255, 153);
		public static Color COLOR_REASON_STRONG = Color.FromArgb(102, 204, 51);
		public static Color COLOR_REASON_WEAK = Color.FromArgb(179, 230, 140);
		public static Color COLOR_REASON_MAKESNODIFF = Color.FromArgb(225, 240, 215);
		public static Color COLOR_REASON_OUTLINE = Color.FromArgb(51, 153, 0);
		public static Color COLOR_REASON_OUTLINE_STRONG = Color.FromArgb(0, 102, 0);
		public static Color COLOR_REASON_OUTLINE_WEAK = Color.FromArgb(102, 179, 77);
		public static Color COLOR_REASON_OUTLINE_MAKESNODIFF = Color.FromArgb(160, 160, 160);
		public static Color COLOR_OBJECTION_STRONG = Color.FromArgb(255, 80, 80);
		public static Color COLOR_OBJECTION_WEAK = Color.FromArgb(255, 160, 160);
		public static Color COLOR_OBJECTION_MAKESNODIFF = Color.FromArgb(250, 225, 225);
		public static Color COLOR_OBJECTION_OUTLINE = Color.FromArgb(204, 0, 0);
		public static Color COLOR_OBJECTION_OUTLINE_STRONG = Color.FromArgb(153, 0, 0);
		public static Color COLOR_OBJECTION_OUTLINE_WEAK = Color.FromArgb(230, 102, 102);
		public static Color COLOR_OBJECTION_OUTLINE_MAKESNODIFF = Color.FromArgb(160, 160, 160);

		/// <summary>
		/// The resource folder for the user's language, falling back to "default".
		/// </summary>
		public static string GetLocalizedResourcePath(string path)
		{
			string resources = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources");
			string culture = System.Globalization.CultureInfo.CurrentUICulture.Name;
			string localized = Path.Combine(resources, culture);
			if (culture == string.Empty || !Directory.Exists(localized))
				localized = Path.Combine(resources, "default");
			return Path.Combine(localized, path);
		}

		public static string GetLocalizedResourceFilePath(string file)
		{
			return GetLocalizedResourcePath(file);
		}

		/// <summary>
		/// The user's own profile, or the one every user of the machine shares.
		/// </summary>
		public static string GetProfilePath(bool currentUser)
		{
			return Path.Combine(currentUser ? DIR_USER_DATA : DIR_ALL_USERS_DATA, "profile.txt");
		}
	}
}
