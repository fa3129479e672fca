using System.Windows.Forms;

using Ixrorio.App;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.GUI
{
	/// <summary>
	/// An application with one top-level window per document. It owns the InstanceManager that
	/// every window shares, opens the windows through CreateTopLevelForm and ends when the last
	/// one closes.
	/// </summary>
	public abstract class IxrorioMultiSDIApplication : IFormManager
	{
		private IInstanceManager instanceManager;
		private int openForms;

		public IInstanceManager InstanceManager
		{
			get
			{
				if (instanceManager == null)
				{
					instanceManager = new InstanceManager(this, new FileDialogMgmt());
				}
				return instanceManager;
			}
		}

		/// <summary>
		/// Creates the window for the document at path (a new document when path is null).
		/// </summary>
		protected abstract Form CreateTopLevelForm(string path);

		/// <summary>
		/// Opens the first window and runs the message loop until the last window closes.
		/// </summary>
		public void Run(string path)
		{
			Application.EnableVisualStyles();
			OpenNewWindow(path);
			if (openForms > 0)
			{
				Application.Run();
			}
		}

		public void OpenNewWindow()
		{
			OpenNewWindow(null);
		}

		public void OpenNewWindow(string path)
		{
			Form form = CreateTopLevelForm(path);
			openForms++;
			form.FormClosed += delegate
			{
				if (--openForms == 0)
				{
					Application.ExitThread();
				}
			};
			form.Show();
		}
	}
}
