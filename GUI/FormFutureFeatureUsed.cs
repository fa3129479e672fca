using System;
using System.Drawing;
using System.Windows.Forms;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.GUI
{
	/// <summary>
	/// Warns that a file uses features this edition lacks; LoadFile tells whether the user goes
	/// on loading it (Success) or not (Cancel).
	/// </summary>
	public class FormFutureFeatureUsed : Form, IFormFutureFeatureUsed
	{
		private OnLoadMessage loadFile = OnLoadMessage.Success;
		private readonly Label message = new Label();
		private readonly Button open = new Button();
		private readonly Button cancel = new Button();

		public FormFutureFeatureUsed()
		{
			message.Text = "This map uses features that this edition of " + Constants.PRODUCTNAME
				+ " does not have. Those parts of the map are left out.\n\nOpen the map anyway?";
			message.SetBounds(12, 12, 356, 70);
			open.Text = "Open";
			open.DialogResult = DialogResult.OK;
			open.SetBounds(212, 92, 75, 26);
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(293, 92, 75, 26);
			Controls.AddRange(new Control[] { message, open, cancel });
			AcceptButton = open;
			CancelButton = cancel;
			Text = Constants.PRODUCTNAME;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(380, 130);
		}

		public OnLoadMessage LoadFile
		{
			get { return loadFile; }
			set { loadFile = value; }
		}

		/// <summary>
		/// The report on the features the file named; the form grows to show it whole.
		/// </summary>
		public string Report
		{
			set
			{
				message.Text = value + "\n\nOpen the map anyway?";
				message.Height = message.GetPreferredSize(new Size(message.Width, 0)).Height;
				open.Top = cancel.Top = message.Bottom + 10;
				ClientSize = new Size(ClientSize.Width, cancel.Bottom + 12);
			}
		}

		public void ShowFutureFeatureForm()
		{
			loadFile = ShowDialog() == DialogResult.OK ? OnLoadMessage.Success : OnLoadMessage.Cancel;
		}
	}
}
