// Stand-in for DotNetBar, a commercial Windows Forms control suite that no package registry serves.
// Forms, labels, buttons, panels, the splitter, combo box and tooltips, built on the plain
// Windows Forms controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	/// <summary>The form the program's dialogs derive from.</summary>
	public class Office2007Form : Form
	{
	}

	/// <summary>A push button coloured by its colour table.</summary>
	public class ButtonX : Button
	{
		private eButtonColor colorTable;

		public ButtonX()
		{
			ColorTable = eButtonColor.Office2007WithBackground;
		}

		public eButtonColor ColorTable
		{
			get { return colorTable; }
			set
			{
				colorTable = value;
				BackColor = value == eButtonColor.OrangeWithBackground ? Color.FromArgb(255, 213, 140) : Color.FromArgb(221, 236, 254);
			}
		}
	}

	public delegate void MarkupLinkClickEventHandler(object sender, MarkupLinkClickEventArgs e);

	public class MarkupLinkClickEventArgs : EventArgs
	{
		public MarkupLinkClickEventArgs(string href)
		{
			HRef = href;
		}

		public string HRef { get; private set; }
	}

	/// <summary>
	/// A label that draws an image and its text with the given alignment. Text may hold simple
	/// markup; tags are not shown, and a click on a label holding &lt;a href="..."&gt; raises MarkupLinkClick.
	/// </summary>
	public class LabelX : Control
	{
		private static readonly Regex Markup = new Regex("<[^>]*>"), Break = new Regex("<br\\s*/?>", RegexOptions.IgnoreCase),
			Link = new Regex("<a\\s+href\\s*=\\s*[\"']?([^\"'>\\s]*)", RegexOptions.IgnoreCase);
		private Image image;
		private eImagePosition imagePosition;
		private StringAlignment textAlignment = StringAlignment.Near, textLineAlignment = StringAlignment.Center;
		private bool wordWrap;

		public LabelX()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
		}

		public Image Image { get { return image; } set { image = value; Invalidate(); } }
		public eImagePosition ImagePosition { get { return imagePosition; } set { imagePosition = value; Invalidate(); } }
		public StringAlignment TextAlignment { get { return textAlignment; } set { textAlignment = value; Invalidate(); } }
		public StringAlignment TextLineAlignment { get { return textLineAlignment; } set { textLineAlignment = value; Invalidate(); } }
		public bool WordWrap { get { return wordWrap; } set { wordWrap = value; Invalidate(); } }

		public event MarkupLinkClickEventHandler MarkupLinkClick;

		protected override Size DefaultSize { get { return new Size(75, 23); } }

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle r = ClientRectangle;
			if (image != null)
			{
				if (imagePosition == eImagePosition.Top)
				{
					e.Graphics.DrawImage(image, r.X + (r.Width - image.Width) / 2, r.Y, image.Width, image.Height);
					r = Rectangle.FromLTRB(r.Left, r.Top + image.Height + 2, r.Right, r.Bottom);
				}
				else
				{
					e.Graphics.DrawImage(image, r.X, r.Y + (r.Height - image.Height) / 2, image.Width, image.Height);
					r = Rectangle.FromLTRB(r.Left + image.Width + 4, r.Top, r.Right, r.Bottom);
				}
			}
			using (StringFormat f = new StringFormat())
			using (SolidBrush b = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
			{
				f.Alignment = textAlignment;
				f.LineAlignment = textLineAlignment;
				if (!wordWrap)
					f.FormatFlags |= StringFormatFlags.NoWrap;
				e.Graphics.DrawString(Markup.Replace(Break.Replace(Text, "\n"), string.Empty), Font, b, r, f);
			}
		}

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			Match link = Link.Match(Text);
			if (link.Success && MarkupLinkClick != null)
				MarkupLinkClick(this, new MarkupLinkClickEventArgs(link.Groups[1].Value));
		}
	}

	/// <summary>A panel painted by its style: gradient, border and text.</summary>
	public class PanelEx : Panel
	{
		private readonly ItemStyle style = new ItemStyle();

		public PanelEx()
		{
			DoubleBuffered = true;
			ResizeRedraw = true;
		}

		public ItemStyle Style { get { return style; } }

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			style.Paint(e.Graphics, ClientRectangle, Text, Font);
		}
	}

	/// <summary>The splitter beside the side panels.</summary>
	public class ExpandableSplitter : Splitter
	{
	}

	/// <summary>The text a SuperTooltip shows: header, body and footer.</summary>
	public class SuperTooltipInfo
	{
		private readonly string text;

		public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage,
			eTooltipColor color, bool showHeader, bool showFooter, Size customSize)
		{
			List<string> parts = new List<string>();
			if (showHeader && !string.IsNullOrEmpty(headerText))
				parts.Add(headerText);
			if (!string.IsNullOrEmpty(bodyText))
				parts.Add(bodyText);
			if (showFooter && !string.IsNullOrEmpty(footerText))
				parts.Add(footerText);
			text = string.Join(Environment.NewLine, parts.ToArray());
		}

		public override string ToString()
		{
			return text;
		}
	}

	/// <summary>Gives items and controls a tooltip from a SuperTooltipInfo.</summary>
	public class SuperTooltip : Component
	{
		private readonly ToolTip tip = new ToolTip();

		public void SetSuperTooltip(object component, SuperTooltipInfo info)
		{
			BaseItem item = component as BaseItem;
			if (item != null)
				item.SuperTooltip = info;
			Control control = component as Control;
			if (control != null)
				tip.SetToolTip(control, info == null ? null : info.ToString());
		}
	}
}

namespace DevComponents.DotNetBar.Controls
{
	/// <summary>A panel painted by its element style, with an optional shadow.</summary>
	public class GroupPanel : Panel
	{
		private readonly ElementStyle style = new ElementStyle();

		public GroupPanel()
		{
			DoubleBuffered = true;
			ResizeRedraw = true;
			CanvasColor = SystemColors.Control;
		}

		public Color CanvasColor { get; set; }
		public eDotNetBarStyle ColorSchemeStyle { get; set; }
		public bool IsShadowEnabled { get; set; }
		public ElementStyle Style { get { return style; } }

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			using (SolidBrush b = new SolidBrush(CanvasColor))
				e.Graphics.FillRectangle(b, ClientRectangle);
			Rectangle r = ClientRectangle;
			if (IsShadowEnabled)
			{
				r = new Rectangle(r.X, r.Y, r.Width - 2, r.Height - 2);
				using (SolidBrush s = new SolidBrush(Color.FromArgb(60, Color.Black)))
					e.Graphics.FillRectangle(s, r.X + 2, r.Y + 2, r.Width, r.Height);
			}
			style.Paint(e.Graphics, r, Text, Font);
		}
	}

	/// <summary>A combo box that draws its items' text itself and can swallow the Enter key.</summary>
	public class ComboBoxEx : ComboBox
	{
		public bool PreventEnterBeep { get; set; }

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (PreventEnterBeep && e.KeyChar == '\r')
				e.Handled = true;
			base.OnKeyPress(e);
		}

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index >= 0)
				TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor,
					TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
			e.DrawFocusRectangle();
			base.OnDrawItem(e);
		}
	}
}

namespace DevComponents.Editors
{
	/// <summary>A choice in a combo box: its text and a value in Tag.</summary>
	public class ComboItem
	{
		public string Text { get; set; }
		public object Tag { get; set; }

		public override string ToString()
		{
			return Text ?? string.Empty;
		}
	}
}
