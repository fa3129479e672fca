// Stand-in for DotNetBar, a commercial Windows Forms control suite that no package registry serves.
// A wizard: a header, one page at a time, and Back / Next / Finish / Cancel buttons.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	/// <summary>A page of a wizard.</summary>
	public class WizardPage : Panel
	{
		public WizardPage()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		public bool AntiAlias { get; set; }
		public eDotNetBarStyle ColorSchemeStyle { get; set; }
		/// <summary>True enables Finish on this page; otherwise only the last page has it.</summary>
		public eWizardButtonState FinishButtonEnabled { get; set; }
		/// <summary>True enables Next on this page; otherwise it is enabled while a later page exists.</summary>
		public eWizardButtonState NextButtonEnabled { get; set; }
	}

	public class WizardPageCollection : Collection<WizardPage>
	{
		private readonly Wizard wizard;

		internal WizardPageCollection(Wizard wizard)
		{
			this.wizard = wizard;
		}

		public void AddRange(WizardPage[] pages)
		{
			foreach (WizardPage page in pages)
				Add(page);
		}

		protected override void InsertItem(int index, WizardPage page)
		{
			base.InsertItem(index, page);
			wizard.PageAdded(page);
		}

		protected override void RemoveItem(int index)
		{
			WizardPage page = this[index];
			base.RemoveItem(index);
			wizard.PageRemoved(page);
		}
	}

	public delegate void WizardCancelPageChangeEventHandler(object sender, WizardCancelPageChangeEventArgs e);

	public class WizardCancelPageChangeEventArgs : CancelEventArgs
	{
		public WizardCancelPageChangeEventArgs(WizardPage newPage, WizardPage oldPage, eWizardPageChangeSource source)
		{
			NewPage = newPage;
			OldPage = oldPage;
			PageChangeSource = source;
		}

		public WizardPage NewPage { get; private set; }
		public WizardPage OldPage { get; private set; }
		public eWizardPageChangeSource PageChangeSource { get; private set; }
	}

	/// <summary>
	/// Shows one of its pages at a time. Controls[0] holds the pages, Controls[1] is the footer with
	/// the buttons, Controls[2] the header, whose first control is the caption label.
	/// </summary>
	public class Wizard : UserControl
	{
		private readonly Panel body = new Panel(), footer = new Panel(), header = new Panel();
		private readonly Label caption = new Label();
		private readonly PictureBox picture = new PictureBox();
		private readonly Button back = new Button(), next = new Button(), finish = new Button(), cancel = new Button();
		private readonly ElementStyle headerStyle = new ElementStyle(), footerStyle = new ElementStyle();
		private readonly WizardPageCollection pages;
		private WizardPage selected;
		private eWizardFormAcceptButton formAcceptButton;
		private int headerTitleIndent = 62;

		public Wizard()
		{
			pages = new WizardPageCollection(this);
			Dock = DockStyle.Fill;
			body.Dock = DockStyle.Fill;
			footer.Dock = DockStyle.Bottom;
			header.Dock = DockStyle.Top;
			footer.Height = 40;
			header.Height = 60;
			caption.BackColor = Color.Transparent;
			caption.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			picture.SizeMode = PictureBoxSizeMode.CenterImage;
			picture.BackColor = Color.Transparent;
			header.Controls.Add(caption);
			header.Controls.Add(picture);
			back.Text = "< Back";
			next.Text = "Next >";
			finish.Text = "Finish";
			cancel.Text = "Cancel";
			foreach (Button b in new Button[] { cancel, finish, next, back })
			{
				b.Anchor = AnchorStyles.Top | AnchorStyles.Right;
				footer.Controls.Add(b);
			}
			Controls.Add(body);
			Controls.Add(footer);
			Controls.Add(header);
			back.Click += delegate { Go(-1, eWizardPageChangeSource.BackButton); };
			next.Click += delegate { Go(1, eWizardPageChangeSource.NextButton); };
			finish.Click += delegate { Raise(FinishButtonClick); };
			cancel.Click += delegate { Raise(CancelButtonClick); };
			header.Paint += delegate(object sender, PaintEventArgs e) { headerStyle.Paint(e.Graphics, header.ClientRectangle, null, Font); };
			footer.Paint += delegate(object sender, PaintEventArgs e) { footerStyle.Paint(e.Graphics, footer.ClientRectangle, null, Font); };
			PlaceHeader();
			PlaceFooter();
			UpdateButtons();
		}

		public event CancelEventHandler CancelButtonClick;
		public event CancelEventHandler FinishButtonClick;
		public event WizardCancelPageChangeEventHandler WizardPageChanging;

		public WizardPageCollection WizardPages { get { return pages; } }
		public ElementStyle HeaderStyle { get { return headerStyle; } }
		public ElementStyle FooterStyle { get { return footerStyle; } }
		public eWizardStyle ButtonStyle { get; set; }
		public int HeaderDescriptionIndent { get; set; }
		public bool HeaderDescriptionVisible { get; set; }
		public eWizardTitleImageAlignment HeaderImageAlignment { get; set; }
		public bool HelpButtonVisible { get; set; }
		public int HelpButtonWidth { get; set; }
		public string LicenseKey { get; set; }
		public bool FinishButtonAutoSize { get { return finish.AutoSize; } set { finish.AutoSize = value; } }
		public int FinishButtonTabIndex { get { return finish.TabIndex; } set { finish.TabIndex = value; } }
		public Font HeaderCaptionFont { get { return caption.Font; } set { caption.Font = value; } }
		public Image HeaderImage { get { return picture.Image; } set { picture.Image = value; } }
		public int FooterHeight { get { return footer.Height; } set { footer.Height = value; PlaceFooter(); } }
		public int HeaderHeight { get { return header.Height; } set { header.Height = value; PlaceHeader(); } }
		public int HeaderTitleIndent { get { return headerTitleIndent; } set { headerTitleIndent = value; PlaceHeader(); } }

		public eWizardFormAcceptButton FormAcceptButton
		{
			get { return formAcceptButton; }
			set
			{
				formAcceptButton = value;
				SetAcceptButton();
			}
		}

		/// <summary>The page shown; setting it shows that page without raising WizardPageChanging.</summary>
		public WizardPage SelectedPage
		{
			get { return selected; }
			set
			{
				selected = value;
				foreach (WizardPage page in pages)
					page.Visible = page == value;
				caption.Text = value == null ? string.Empty : value.Text;
				if (!headerStyle.TextValue.IsEmpty)
					caption.ForeColor = headerStyle.TextValue;
				UpdateButtons();
			}
		}

		internal void PageAdded(WizardPage page)
		{
			page.Dock = DockStyle.Fill;
			page.Visible = false;
			// The page's text may be set after it is added and selected.
			page.TextChanged += delegate { if (page == selected) caption.Text = page.Text; };
			body.Controls.Add(page);
			if (selected == null)
				SelectedPage = page;
			UpdateButtons();
		}

		internal void PageRemoved(WizardPage page)
		{
			body.Controls.Remove(page);
			if (page == selected)
				SelectedPage = pages.Count > 0 ? pages[0] : null;
			UpdateButtons();
		}

		private void Go(int step, eWizardPageChangeSource source)
		{
			int index = pages.IndexOf(selected) + step;
			if (index < 0 || index >= pages.Count)
				return;
			WizardCancelPageChangeEventArgs e = new WizardCancelPageChangeEventArgs(pages[index], selected, source);
			if (WizardPageChanging != null)
				WizardPageChanging(this, e);
			if (!e.Cancel)
				SelectedPage = pages[index];
		}

		private void Raise(CancelEventHandler handler)
		{
			if (handler != null)
				handler(this, new CancelEventArgs());
		}

		private void UpdateButtons()
		{
			int index = pages.IndexOf(selected), last = pages.Count - 1;
			back.Enabled = index > 0;
			next.Enabled = index >= 0 && index < last || selected != null && selected.NextButtonEnabled == eWizardButtonState.True && index < last;
			finish.Enabled = index >= 0 && index == last || selected != null && selected.FinishButtonEnabled == eWizardButtonState.True;
		}

		private void PlaceHeader()
		{
			int h = header.Height;
			picture.Bounds = new Rectangle(4, 4, Math.Max(0, headerTitleIndent - 8), Math.Max(0, h - 8));
			caption.Bounds = new Rectangle(headerTitleIndent, 4, Math.Max(0, header.Width - headerTitleIndent - 4), Math.Max(0, h - 8));
		}

		private void PlaceFooter()
		{
			int x = footer.Width - 6, h = Math.Max(23, footer.Height - 4);
			foreach (Button b in new Button[] { cancel, finish, next, back })
			{
				b.Bounds = new Rectangle(x - 75, (footer.Height - h) / 2, 75, h);
				x -= b == finish ? 87 : 79;
			}
		}

		private void SetAcceptButton()
		{
			Form form = FindForm();
			if (form != null && formAcceptButton == eWizardFormAcceptButton.Next)
				form.AcceptButton = next;
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			SetAcceptButton();
		}
	}
}
