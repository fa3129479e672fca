using System;
using System.Diagnostics;

namespace Ixrorio.AppAndViews
{
	public static class ProcessStarter
	{
		/// <summary>
		/// Opens the link with the system's handler (xdg-open on Unix, where Mono has no shell to
		/// open links with); a failure to start one is ignored.
		/// </summary>
		public static void OpenURL(string url)
		{
			try
			{
				if (Environment.OSVersion.Platform == PlatformID.Unix)
				{
					ProcessStartInfo start = new ProcessStartInfo("xdg-open", "\"" + url.Replace("\"", "\\\"") + "\"");
					start.UseShellExecute = false;
					Process.Start(start);
				}
				else
				{
					Process.Start(url);
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
