namespace Ixrorio.App
{
	/// <summary>
	/// The app's document extension and the names of its folders.
	/// </summary>
	public static class Constants
	{
		/// <summary>
		/// Without the dot, as the file dialog filters write it.
		/// </summary>
		public static string EXTENSION_RATIONALE = "rtnl";
		public static string PREFERENCES_FILE = "preferences.txt";
		public static string DIR_TEMPLATES = "Templates";
		public static string DIR_USER_TEMPLATES = "User Templates";
	}
}
