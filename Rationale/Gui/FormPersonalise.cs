using System;
using System.Drawing;
using System.Windows.Forms;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.Rationale.Gui
{
	/// <summary>
	/// Edits the profile shown on the ribbon: the link it opens and its picture. Saved for all
	/// users of the computer, it is guarded by a password: once set, the same password must be
	/// given to change the shared profile again.
	/// </summary>
	public class FormPersonalise : Form
	{
		private ProfileInfo profile = new ProfileInfo(true);

		internal TextBox TB_Link;
		internal PictureBox PB_Image;
		internal CheckBox CB_AllUsers;
		internal TextBox TB_Password;
		private Button BX_Picture;
		private Button BX_DefaultPicture;
		private Button BX_OK;
		private Button BX_Cancel;
		private Label L_Message;

		public FormPersonalise(IMasterApp app)
		{
			InitializeComponent();
			TB_Link.Text = profile.Link;
			PB_Image.Image = profile.Image;
			TB_Password.Enabled = false;
			CB_AllUsers.CheckedChanged += delegate { TB_Password.Enabled = CB_AllUsers.Checked; };
			BX_Picture.Click += delegate { ChoosePicture(); };
			BX_DefaultPicture.Click += delegate { PB_Image.Image = Properties.Resources.Default_Vue_RationaleProfile; };
			BX_OK.Click += delegate
			{
				if (Save())
				{
					DialogResult = DialogResult.OK;
				}
			};
		}

		/// <summary>
		/// The picture of the user's profile as it stands when the form closes.
		/// </summary>
		public Image ProfileImage
		{
			get { return profile.Image; }
		}

		private void ChoosePicture()
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif";
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					try
					{
						PB_Image.Image = Image.FromFile(dialog.FileName);
					}
					catch (OutOfMemoryException)
					{
						// Image.FromFile's answer to a file that is not a picture: the picture stays.
					}
				}
			}
		}

		/// <summary>
		/// Writes the user's profile and, when asked, the shared one; false when the shared
		/// profile's password does not match or a profile could not be written.
		/// </summary>
		internal bool Save()
		{
			if (CB_AllUsers.Checked)
			{
				ProfileInfo shared = new ProfileInfo(false);
				if (shared.Password != string.Empty && shared.Password != TB_Password.Text)
				{
					L_Message.Text = "The password does not match the one set for all users.";
					return false;
				}
				shared.Link = TB_Link.Text.Trim();
				shared.Image = PB_Image.Image;
				shared.SetPassword(TB_Password.Text);
				if (!shared.Save())
				{
					L_Message.Text = "The profile for all users could not be saved.";
					return false;
				}
			}
			profile.Link = TB_Link.Text.Trim();
			profile.Image = PB_Image.Image;
			if (!profile.Save())
			{
				L_Message.Text = "Your profile could not be saved.";
				return false;
			}
			return true;
		}

		private void InitializeComponent()
		{
			Label link = new Label();
			link.Text = "Web page your profile picture opens:";
			link.SetBounds(12, 12, 300, 18);
			TB_Link = new TextBox();
			TB_Link.SetBounds(12, 32, 380, 22);
			PB_Image = new PictureBox();
			PB_Image.SizeMode = PictureBoxSizeMode.Zoom;
			PB_Image.BorderStyle = BorderStyle.FixedSingle;
			PB_Image.SetBounds(12, 66, 64, 64);
			BX_Picture = new Button();
			BX_Picture.Text = "Choose picture...";
			BX_Picture.SetBounds(88, 66, 130, 26);
			BX_DefaultPicture = new Button();
			BX_DefaultPicture.Text = "Default picture";
			BX_DefaultPicture.SetBounds(88, 100, 130, 26);
			CB_AllUsers = new CheckBox();
			CB_AllUsers.Text = "Also save for all users of this computer, with password:";
			CB_AllUsers.SetBounds(12, 144, 380, 22);
			TB_Password = new TextBox();
			TB_Password.UseSystemPasswordChar = true;
			TB_Password.SetBounds(30, 168, 200, 22);
			L_Message = new Label();
			L_Message.ForeColor = Color.Red;
			L_Message.SetBounds(12, 194, 380, 18);
			BX_OK = new Button();
			BX_OK.Text = "OK";
			BX_OK.SetBounds(236, 218, 75, 26);
			BX_Cancel = new Button();
			BX_Cancel.Text = "Cancel";
			BX_Cancel.DialogResult = DialogResult.Cancel;
			BX_Cancel.SetBounds(317, 218, 75, 26);
			Controls.AddRange(new Control[] { link, TB_Link, PB_Image, BX_Picture, BX_DefaultPicture, CB_AllUsers, TB_Password, L_Message, BX_OK, BX_Cancel });
			AcceptButton = BX_OK;
			CancelButton = BX_Cancel;
			Text = "Personalise";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(404, 256);
		}
	}
}
