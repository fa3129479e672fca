using System;
using System.Diagnostics;

namespace Ixrorio.AppAndViews
{
	public static class ProcessStarter
	{
		/// <summary>
		/// Opens the link with the system's handler; a failure to start one is ignored.
		/// </summary>
		public static void OpenURL(string url)
		{
			try
			{
				Process.Start(url);
			}
			catch (Exception)
			{
			}
		}
	}
}
