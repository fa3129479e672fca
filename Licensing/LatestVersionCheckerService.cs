using System;
using System.Configuration;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace Ixrorio.Licensing
{
	/// <summary>
	/// Asks the update server (setting UpdateCheckUrl) for the latest version number and tells
	/// the user when a newer one is out.
	/// </summary>
	public static class LatestVersionCheckerService
	{
		/// <summary>
		/// Also tell the user when this version is already the latest.
		/// </summary>
		public static int SHOW_IF_LATEST = 0;

		public static string Url = ConfigurationManager.AppSettings["UpdateCheckUrl"] ?? "http://localhost:8731/latest-version";

		/// <summary>
		/// silent keeps a failed check from being reported.
		/// </summary>
		public static void Check(int mode, bool silent)
		{
			Version current = Assembly.GetExecutingAssembly().GetName().Version;
			Version latest;
			try
			{
				latest = GetLatestVersion();
			}
			catch (Exception e)
			{
				if (!silent)
				{
					MessageBox.Show("The latest version could not be found: " + e.Message, Application.ProductName);
				}
				return;
			}
			if (latest > current)
			{
				MessageBox.Show("Version " + latest + " is available; this is version " + current + ".", Application.ProductName);
			}
			else if (mode == SHOW_IF_LATEST)
			{
				MessageBox.Show("Version " + current + " is the latest version.", Application.ProductName);
			}
		}

		internal static Version GetLatestVersion()
		{
			using (WebClient client = new WebClient())
			{
				return new Version(client.DownloadString(Url).Trim());
			}
		}
	}
}
