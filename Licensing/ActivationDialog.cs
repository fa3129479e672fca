/*
 * Lays out a fixed-size activation form by hand through Add, which sets each control's text and
 * bounds and adds it. Activation goes to the licence manager either with the trimmed e-mail and
 * code or with the text of a chosen licence file. Both routes end in ShowResult, which shows the
 * outcome and, on success, sets DialogResult to OK so a modal showing closes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.Licensing.localhost;

namespace Ixrorio.Licensing
{
	/// <summary>
	/// Activates the product: the user enters the e-mail address and code from the purchase (or
	/// picks a licence file) and sees the licence server's answer. It is made once per manager and
	/// shown again each time; it reports OK once the product is licensed.
	/// </summary>
	public class ActivationDialog : Form
	{
		private IxrorioLicenseManager lm;
		private IFileDialogMgmt dialogs;
		private string purchaseLinkAddress;
		private TextBox emailBox = new TextBox();
		private TextBox codeBox = new TextBox();
		private Label resultLabel = new Label();

		public ActivationDialog(IxrorioLicenseManager lm, string purchaseLinkText, string purchaseLinkAddress, IFileDialogMgmt dialogs)
		{
			this.lm = lm;
			this.dialogs = dialogs;
			this.purchaseLinkAddress = purchaseLinkAddress;

			Text = lm.ProductName;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(420, 260);

			Add(new Label(), lm.Messages.Title, 10, 10, 400, 36);
			Add(new Label(), "E-mail", 10, 52, 80, 20);
			Add(emailBox, String.Empty, 95, 50, 315, 20);
			Add(new Label(), "Code", 10, 80, 80, 20);
			Add(codeBox, String.Empty, 95, 78, 315, 20);
			Button activate = (Button)Add(new Button(), lm.Messages.ActivateButton, 95, 108, 100, 26);
			activate.Click += new EventHandler(Activate_Click);
			Button file = (Button)Add(new Button(), "Licence file...", 205, 108, 100, 26);
			file.Click += new EventHandler(LicenseFile_Click);
			Add(resultLabel, String.Empty, 10, 142, 400, 40);
			Add(new Label(), lm.Messages.Instruction, 10, 184, 400, 36);
			LinkLabel purchase = (LinkLabel)Add(new LinkLabel(), purchaseLinkText, 10, 228, 280, 20);
			purchase.LinkClicked += new LinkLabelLinkClickedEventHandler(Purchase_LinkClicked);
			Button close = (Button)Add(new Button(), "Close", 330, 224, 80, 26);
			close.DialogResult = DialogResult.Cancel;

			// Enter activates, and Escape closes with Cancel, which is the result the dialog gives
			// unless activation succeeds.
			AcceptButton = activate;
			CancelButton = close;
		}

		private Control Add(Control control, string text, int x, int y, int width, int height)
		{
			control.Text = text;
			control.Bounds = new Rectangle(x, y, width, height);
			Controls.Add(control);
			return control;
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Clears the previous outcome each time the reused dialog is shown.
			resultLabel.Text = String.Empty;
		}

		private void Activate_Click(object sender, EventArgs e)
		{
			ActivationStatus status = lm.Activate(emailBox.Text.Trim(), codeBox.Text.Trim());
			// On refusal the label reads ActivationError, a space and the server's message.
			ShowResult(status.IsActivated, lm.Messages.ActivationError + " " + status.Message);
		}

		private void LicenseFile_Click(object sender, EventArgs e)
		{
			dialogs.ShowFileOpenDialog(Environment.GetFolderPath(Environment.SpecialFolder.Personal), String.Empty, "Licence (*.lic;*.xml)|*.lic;*.xml|All files (*.*)|*.*");
			// Returns without a message when LastPath is empty or names no existing file.
			if (String.IsNullOrEmpty(dialogs.LastPath) || !File.Exists(dialogs.LastPath))
			{
				return;
			}
			ShowResult(lm.Install(File.ReadAllText(dialogs.LastPath)), lm.Messages.InvalidLicense);
		}

		private void ShowResult(bool activated, string refusal)
		{
			// Trim drops the joining space when the server's message is empty, so with
			// ActivationError X the label shows "X" rather than "X ".
			resultLabel.Text = activated ? lm.Messages.Activated : refusal.Trim();
			if (activated)
			{
				// Setting DialogResult closes a form shown with ShowDialog; a failed attempt
				// leaves it open for another try.
				DialogResult = DialogResult.OK;
			}
		}

		private void Purchase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			ProcessStarter.OpenURL(purchaseLinkAddress);
		}
	}

	public partial class IxrorioLicenseManager
	{
		/// <summary>
		/// The dialog the product window attaches; it shows activation for this manager.
		/// </summary>
		public ActivationDialog LicenseDialog { get; set; }
	}
}
