using System;
using System.Windows.Forms;

using Ixrorio.AppAndViews;

namespace Ixrorio.GUI
{
	/// <summary>
	/// A web page with, as chosen, a title, back and forward buttons, an address bar, a field to
	/// find text in the page, and a button to open the page in the system's browser.
	/// </summary>
	public class Browser : UserControl
	{
		private WebBrowser webBrowser;
		private ToolStrip toolStrip;
		private ToolStripLabel titleLabel;
		private ToolStripButton backButton;
		private ToolStripButton forwardButton;
		private ToolStripTextBox addressBox;
		private ToolStripTextBox searchBox;
		private ToolStripButton moreButton;

		public Browser()
		{
			InitializeComponent();
		}

		public event WebBrowserNavigatingEventHandler Navigating
		{
			add
			{
				webBrowser.Navigating += value;
			}
			remove
			{
				webBrowser.Navigating -= value;
			}
		}

		public string PageTitle
		{
			get
			{
				return titleLabel.Text;
			}
			set
			{
				titleLabel.Text = value;
			}
		}

		public bool ShowAddressBar
		{
			get
			{
				return addressBox.Available;
			}
			set
			{
				addressBox.Available = value;
			}
		}

		public bool ShowNavigationBar
		{
			get
			{
				return backButton.Available;
			}
			set
			{
				backButton.Available = value;
				forwardButton.Available = value;
			}
		}

		public bool ShowSearchField
		{
			get
			{
				return searchBox.Available;
			}
			set
			{
				searchBox.Available = value;
			}
		}

		public bool ShowMoreOptions
		{
			get
			{
				return moreButton.Available;
			}
			set
			{
				moreButton.Available = value;
			}
		}

		public void NavigateTo(string url)
		{
			addressBox.Text = url;
			webBrowser.Navigate(url);
		}

		/// <summary>
		/// Scrolls to the first element of the page whose own text holds the words.
		/// </summary>
		private void Find(string words)
		{
			if (webBrowser.Document == null || words == string.Empty)
				return;
			foreach (HtmlElement element in webBrowser.Document.All)
			{
				if (element.Children.Count == 0 && element.InnerText != null
					&& element.InnerText.IndexOf(words, StringComparison.CurrentCultureIgnoreCase) >= 0)
				{
					element.ScrollIntoView(true);
					return;
				}
			}
		}

		private void WebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			PageTitle = webBrowser.DocumentTitle;
			addressBox.Text = e.Url.ToString();
		}

		private void FitAddressBox()
		{
			int width = toolStrip.DisplayRectangle.Width - addressBox.Margin.Horizontal;
			foreach (ToolStripItem item in toolStrip.Items)
				if (item != addressBox && item != titleLabel && item.Available)
					width -= item.Width + item.Margin.Horizontal;
			// The title is left out where the address box would be narrower than 100 px beside it.
			width = width - titleLabel.Width >= 100 ? width - titleLabel.Width : Math.Max(40, width);
			if (addressBox.Width != width)
			{
				// Under Mono a text box on a tool strip is 1 px wide unless given a minimum width,
				// and grows with its text, past the other items, unless given a maximum one.
				addressBox.TextBox.MinimumSize = addressBox.TextBox.MaximumSize = new System.Drawing.Size(width, 0);
				addressBox.Size = new System.Drawing.Size(width, addressBox.Height);
			}
		}

		private void InitializeComponent()
		{
			webBrowser = new WebBrowser();
			webBrowser.Dock = DockStyle.Fill;
			webBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(WebBrowser_DocumentCompleted);
			webBrowser.PreviewKeyDown += delegate(object sender, PreviewKeyDownEventArgs e) { OnPreviewKeyDown(e); };

			titleLabel = new ToolStripLabel();
			backButton = new ToolStripButton("<", null, delegate { webBrowser.GoBack(); });
			forwardButton = new ToolStripButton(">", null, delegate { webBrowser.GoForward(); });
			addressBox = new ToolStripTextBox();
			addressBox.KeyDown += delegate(object sender, KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter)
					NavigateTo(addressBox.Text);
			};
			searchBox = new ToolStripTextBox();
			searchBox.TextBox.MinimumSize = new System.Drawing.Size(60, 0);
			searchBox.KeyDown += delegate(object sender, KeyEventArgs e)
			{
				if (e.KeyCode == Keys.Enter)
					Find(searchBox.Text);
			};
			moreButton = new ToolStripButton("Open outside", null, delegate { ProcessStarter.OpenURL(addressBox.Text); });

			// Items given to the ToolStrip constructor are not drawn under Mono; added ones are.
			toolStrip = new ToolStrip();
			toolStrip.Items.AddRange(new ToolStripItem[] { backButton, forwardButton, addressBox, searchBox, moreButton, titleLabel });
			toolStrip.GripStyle = ToolStripGripStyle.Hidden;
			// Mono shows no text box in the overflow menu: the address box takes what the other items
			// leave of the bar's width, so that they show; the title comes last.
			toolStrip.CanOverflow = false;
			toolStrip.Layout += delegate { FitAddressBox(); };
			toolStrip.Dock = DockStyle.Top;
			Controls.Add(webBrowser);
			Controls.Add(toolStrip);
		}
	}
}
