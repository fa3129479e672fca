/*
 * Lets the user pick Full size or a fitted width and height. On Export it shows the image save
 * dialog, starting in the remembered image folder with the current file's name. It then passes the
 * chosen path, format and size to the map view. Only a finished export closes the form with OK;
 * cancelling the save dialog leaves the form open for another try.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Ixrorio.App;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.Views.Fern;

namespace Ixrorio.GUI
{
	/// <summary>
	/// Exports the workspace as a picture: at its full size or fitted into a size the user gives,
	/// to a file and format picked in the save dialog, starting in the last folder used.
	/// </summary>
	public class FormImageExportWizard : Form
	{
		private readonly MasterApp app;

		internal RadioButton RB_FullSize;
		internal RadioButton RB_Fit;
		internal NumericUpDown NUD_Width;
		internal NumericUpDown NUD_Height;
		private Button BX_Export;
		private Button BX_Cancel;

		public FormImageExportWizard(MasterApp app)
		{
			this.app = app;
			InitializeComponent();
			// The size boxes are enabled only while Fit is chosen. Setting Full size on the next
			// line raises this handler, so the boxes start disabled.
			RB_FullSize.CheckedChanged += delegate { NUD_Width.Enabled = NUD_Height.Enabled = RB_Fit.Checked; };
			RB_FullSize.Checked = true;
			BX_Export.Click += delegate
			{
				if (Export())
				{
					DialogResult = DialogResult.OK;
				}
			};
		}

		/// <summary>
		/// Asks for the file and writes the picture; false when the user cancels.
		/// </summary>
		internal bool Export()
		{
			IUserPreferences preferences = app.InstanceManager.UserPreferences;
			IFileDialogMgmt dialogs = app.InstanceManager.Dialogs;
			dialogs.ShowFileSaveImageDialog(preferences.DefaultImageDir, Path.GetFileNameWithoutExtension(app.CurrentFilename));
			if (dialogs.LastDialogResult != IxrorioDialogResult.OK)
			{
				return false;
			}
			// Full size is passed as 0 for both width and height.
			int width = RB_Fit.Checked ? (int)NUD_Width.Value : 0;
			int height = RB_Fit.Checked ? (int)NUD_Height.Value : 0;
			((FernView)app.View).ExportAsImage(dialogs.LastPath, dialogs.LastImageFilterSelected, width, height);
			// The folder is remembered only after a completed dialog, so the next export starts
			// where this one saved.
			preferences.DefaultImageDir = Path.GetDirectoryName(dialogs.LastPath);
			return true;
		}

		private static NumericUpDown NewSize(int left, int value)
		{
			NumericUpDown size = new NumericUpDown();
			// Sizes stay between 16 and 10000 pixels; the starting values are 800 by 600.
			size.Minimum = 16;
			size.Maximum = 10000;
			size.Value = value;
			size.SetBounds(left, 62, 70, 22);
			return size;
		}

		private void InitializeComponent()
		{
			RB_FullSize = new RadioButton();
			RB_FullSize.Text = "Full size";
			RB_FullSize.SetBounds(12, 12, 300, 22);
			RB_Fit = new RadioButton();
			RB_Fit.Text = "Fit within (width x height, pixels):";
			RB_Fit.SetBounds(12, 36, 300, 22);
			NUD_Width = NewSize(30, 800);
			NUD_Height = NewSize(110, 600);
			BX_Export = new Button();
			BX_Export.Text = "Export...";
			BX_Export.SetBounds(154, 100, 75, 26);
			BX_Cancel = new Button();
			BX_Cancel.Text = "Cancel";
			BX_Cancel.DialogResult = DialogResult.Cancel;
			BX_Cancel.SetBounds(235, 100, 75, 26);
			Controls.AddRange(new Control[] { RB_FullSize, RB_Fit, NUD_Width, NUD_Height, BX_Export, BX_Cancel });
			AcceptButton = BX_Export;
			CancelButton = BX_Cancel;
			Text = "Export as Image";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(322, 138);
		}
	}
}
