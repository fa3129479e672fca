using System.Collections.Generic;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.App
{
	/// <summary>
	/// Opens no windows; it lists the paths it was asked to open (null for an empty window).
	/// </summary>
	public class MockFormMaster : IFormManager
	{
		public List<string> Opened = new List<string>();

		public void OpenNewWindow()
		{
			Opened.Add(null);
		}

		public void OpenNewWindow(string path)
		{
			Opened.Add(path);
		}
	}
}
