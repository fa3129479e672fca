/*
 * A dialog that asks for a folder and a page name, then on Export writes a PNG of the current view
 * and an HTML page that shows it above every node's text as nested lists. It can also open the
 * page afterwards. Export casts app.View to FernView, so it needs that kind of view to be current.
 * Message is set only after the page file is written, so the caller reads it once the dialog has
 * closed with OK.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using Ixrorio.App;
using Ixrorio.AppAndViews;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Views.Fern;

namespace Ixrorio.Rationale.Gui
{
	/// <summary>
	/// Exports the workspace as a web page: an HTML file with a picture of the maps and their
	/// text as nested lists, both written to a folder the user picks. Message tells the caller
	/// what was written; it stays null when nothing was.
	/// </summary>
	public class FormRationaleBundleWizard : Form
	{
		private readonly MasterApp app;
		private string message;

		internal TextBox TB_Folder;
		internal TextBox TB_Name;
		internal CheckBox CB_Open;
		private Button BX_Browse;
		private Button BX_Export;
		private Button BX_Cancel;

		public FormRationaleBundleWizard(MasterApp app)
		{
			this.app = app;
			InitializeComponent();
			TB_Folder.Text = app.CurrentDirectory != string.Empty ? app.CurrentDirectory
				: Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
			TB_Name.Text = Path.GetFileNameWithoutExtension(app.CurrentFilename);
			BX_Browse.Click += delegate
			{
				using (FolderBrowserDialog dialog = new FolderBrowserDialog())
				{
					dialog.SelectedPath = TB_Folder.Text;
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						TB_Folder.Text = dialog.SelectedPath;
					}
				}
			};
			BX_Export.Click += delegate
			{
				try
				{
					// The name is trimmed here, and Export turns an empty result into "map". Any
					// failure while writing goes to the catch, which shows it and leaves the
					// dialog open for another try.
					string page = Export(TB_Folder.Text, TB_Name.Text.Trim());
					if (CB_Open.Checked)
					{
						ProcessStarter.OpenURL(page);
					}
					DialogResult = DialogResult.OK;
				}
				catch (Exception exception)
				{
					app.InstanceManager.Dialogs.ShowException(exception);
				}
			};
		}

		public string Message
		{
			get { return message; }
		}

		/// <summary>
		/// Writes name.htm and its picture name.png into the folder and returns the page's path.
		/// </summary>
		internal string Export(string folder, string name)
		{
			// An empty name would give the files ".png" and ".htm", so a blank or all-space entry
			// yields map.png and map.htm instead.
			if (name == string.Empty)
			{
				name = "map";
			}
			Directory.CreateDirectory(folder);
			string image = name + ".png";
			((FernView)app.View).ExportAsImage(Path.Combine(folder, image), ImageFormat.Png, 0, 0);

			StringBuilder html = new StringBuilder();
			html.AppendLine("<!DOCTYPE html>");
			html.AppendLine("<html><head><meta charset=\"utf-8\"><title>" + WebUtility.HtmlEncode(name) + "</title></head><body>");
			html.AppendLine("<h1>" + WebUtility.HtmlEncode(name) + "</h1>");
			// The src is escaped as a URI data string, so "my map" becomes my%20map.png, while the
			// title, heading and alt text are HTML-encoded instead.
			html.AppendLine("<p><img src=\"" + Uri.EscapeDataString(image) + "\" alt=\"" + WebUtility.HtmlEncode(name) + "\"></p>");
			AppendList(html, app.RootNodes);
			html.AppendLine("</body></html>");
			string page = Path.Combine(folder, name + ".htm");
			File.WriteAllText(page, html.ToString(), Encoding.UTF8);
			message = "The map was exported as a web page to " + page;
			return page;
		}

		/// <summary>
		/// Recurses one level per call, writing a &lt;ul&gt; with a &lt;li&gt; per node and nesting
		/// each node's children inside its own &lt;li&gt;. A level with no nodes writes no
		/// &lt;ul&gt;, so leaves get no empty list: a root A with one child B gives
		/// &lt;ul&gt;&lt;li&gt;A&lt;ul&gt;&lt;li&gt;B&lt;/li&gt;&lt;/ul&gt;&lt;/li&gt;&lt;/ul&gt;,
		/// with line breaks after the tags written by AppendLine.
		/// </summary>
		private static void AppendList(StringBuilder html, System.Collections.Generic.IEnumerable<INode> nodes)
		{
			bool any = false;
			foreach (INode node in nodes)
			{
				if (!any)
				{
					html.AppendLine("<ul>");
					any = true;
				}
				html.Append("<li>" + WebUtility.HtmlEncode(node.Text));
				AppendList(html, node.GetChildren());
				html.AppendLine("</li>");
			}
			if (any)
			{
				html.AppendLine("</ul>");
			}
		}

		private void InitializeComponent()
		{
			Label folder = new Label();
			folder.Text = "Folder to write the web page to:";
			folder.SetBounds(12, 12, 300, 18);
			TB_Folder = new TextBox();
			TB_Folder.SetBounds(12, 32, 300, 22);
			BX_Browse = new Button();
			BX_Browse.Text = "Browse...";
			BX_Browse.SetBounds(318, 31, 80, 25);
			Label name = new Label();
			name.Text = "Name of the page:";
			name.SetBounds(12, 64, 300, 18);
			TB_Name = new TextBox();
			TB_Name.SetBounds(12, 84, 300, 22);
			CB_Open = new CheckBox();
			CB_Open.Text = "Open the page in the web browser when done";
			CB_Open.Checked = true;
			CB_Open.SetBounds(12, 116, 386, 22);
			BX_Export = new Button();
			BX_Export.Text = "Export";
			BX_Export.SetBounds(242, 152, 75, 26);
			BX_Cancel = new Button();
			BX_Cancel.Text = "Cancel";
			BX_Cancel.DialogResult = DialogResult.Cancel;
			BX_Cancel.SetBounds(323, 152, 75, 26);
			Controls.AddRange(new Control[] { folder, TB_Folder, BX_Browse, name, TB_Name, CB_Open, BX_Export, BX_Cancel });
			AcceptButton = BX_Export;
			CancelButton = BX_Cancel;
			Text = "Export as Web Page";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(410, 190);
		}
	}
}
