/*
 * Shows the box's current link, description and external flag when opened. OK passes the trimmed
 * values to app.SetHyperlink, and Remove passes empty values. Both buttons carry DialogResult.OK,
 * so the form closes once their Click handlers have run. Cancel closes without any change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ixrorio.App;
using Ixrorio.AppAndViews;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.GUI
{
	/// <summary>
	/// Sets or removes the link of a box: a web address or a file, a description, and whether it
	/// opens outside the program. Open tries the link in the system's browser.
	/// </summary>
	public class FormHyperlinkEditor : Form
	{
		private readonly MasterApp app;
		private readonly INode node;

		internal TextBox TB_Link;
		internal TextBox TB_Description;
		internal CheckBox CB_External;
		private Button BX_Browse;
		private Button BX_Open;
		private Button BX_Remove;
		private Button BX_OK;
		private Button BX_Cancel;

		public FormHyperlinkEditor(MasterApp app, INode node)
		{
			this.app = app;
			this.node = node;
			InitializeComponent();
			TB_Link.Text = node.Hyperlink;
			TB_Description.Text = node.HyperlinkDescription;
			CB_External.Checked = node.OpenHyperlinkExternally;
			// Remove is offered only when the box already has a link.
			BX_Remove.Enabled = node.Hyperlink != string.Empty;
			BX_Browse.Click += delegate
			{
				using (OpenFileDialog dialog = new OpenFileDialog())
				{
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						TB_Link.Text = dialog.FileName;
					}
				}
			};
			BX_Open.Click += delegate { ProcessStarter.OpenURL(TB_Link.Text.Trim()); };
			BX_OK.Click += delegate { SetLink(); };
			BX_Remove.Click += delegate { RemoveLink(); };
		}

		/// <summary>
		/// The link is kept as given; saving the map makes links to local files relative to it.
		/// </summary>
		internal void SetLink()
		{
			string link = TB_Link.Text.Trim();
			// An empty or all-blank link is handled as Remove, which also clears the description
			// and the external flag.
			if (link == string.Empty)
			{
				RemoveLink();
				return;
			}
			// The same trimmed link goes in as both link arguments of SetHyperlink.
			app.SetHyperlink(node, link, link, TB_Description.Text.Trim(), CB_External.Checked);
		}

		internal void RemoveLink()
		{
			app.SetHyperlink(node, string.Empty, string.Empty, string.Empty, false);
		}

		private void InitializeComponent()
		{
			Label link = new Label();
			link.Text = "Web address or file:";
			link.SetBounds(12, 12, 300, 18);
			TB_Link = new TextBox();
			TB_Link.SetBounds(12, 32, 300, 22);
			BX_Browse = new Button();
			BX_Browse.Text = "File...";
			BX_Browse.SetBounds(318, 31, 80, 25);
			Label description = new Label();
			description.Text = "Description:";
			description.SetBounds(12, 64, 300, 18);
			TB_Description = new TextBox();
			TB_Description.SetBounds(12, 84, 386, 22);
			CB_External = new CheckBox();
			CB_External.Text = "Open outside the program";
			CB_External.SetBounds(12, 114, 300, 22);
			BX_Open = new Button();
			BX_Open.Text = "Open";
			BX_Open.SetBounds(12, 152, 75, 26);
			BX_Remove = new Button();
			BX_Remove.Text = "Remove";
			BX_Remove.DialogResult = DialogResult.OK;
			BX_Remove.SetBounds(93, 152, 75, 26);
			BX_OK = new Button();
			BX_OK.Text = "OK";
			BX_OK.DialogResult = DialogResult.OK;
			BX_OK.SetBounds(242, 152, 75, 26);
			BX_Cancel = new Button();
			BX_Cancel.Text = "Cancel";
			BX_Cancel.DialogResult = DialogResult.Cancel;
			BX_Cancel.SetBounds(323, 152, 75, 26);
			Controls.AddRange(new Control[] { link, TB_Link, BX_Browse, description, TB_Description, CB_External, BX_Open, BX_Remove, BX_OK, BX_Cancel });
			AcceptButton = BX_OK;
			CancelButton = BX_Cancel;
			Text = "Hyperlink";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(410, 190);
		}
	}
}
