// Stand-in for DotNetBar, a commercial Windows Forms control suite that no package registry serves.
// Items: the buttons, check boxes, labels, containers and combo boxes that ribbon bars, ribbon
// tab strips, status bars and drop-downs lay out, draw and click.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	/// <summary>The items of a control or of an item; adding, inserting or removing one lays the owner out again.</summary>
	public class SubItemsCollection : Collection<BaseItem>
	{
		private readonly object owner;

		internal SubItemsCollection(object owner)
		{
			this.owner = owner;
		}

		public void AddRange(BaseItem[] items)
		{
			foreach (BaseItem item in items)
				Add(item);
		}

		protected override void InsertItem(int index, BaseItem item)
		{
			base.InsertItem(index, item);
			item.Owner = owner;
			Changed();
		}

		protected override void SetItem(int index, BaseItem item)
		{
			this[index].Owner = null;
			base.SetItem(index, item);
			item.Owner = owner;
			Changed();
		}

		protected override void RemoveItem(int index)
		{
			BaseItem item = this[index];
			base.RemoveItem(index);
			if (item.Owner == owner)
				item.Owner = null;
			Changed();
		}

		protected override void ClearItems()
		{
			foreach (BaseItem item in this)
				item.Owner = null;
			base.ClearItems();
			Changed();
		}

		private void Changed()
		{
			BaseItem item = owner as BaseItem;
			if (item != null)
				item.Relayout();
			else
				((ItemHost)owner).RecalcLayout();
		}
	}

	/// <summary>Base of all items: text, visibility, enabled state, tooltip, sub-items and Click.</summary>
	public class BaseItem : Component
	{
		private string text = string.Empty;
		private bool visible = true, enabled = true, beginGroup;
		private readonly SubItemsCollection subItems;

		internal object Owner;
		internal Rectangle Bounds { get; set; }
		internal Size MeasuredSize { get; set; }
		internal SuperTooltipInfo SuperTooltip;

		public BaseItem()
		{
			subItems = new SubItemsCollection(this);
		}

		public string Name { get; set; }
		public object Tag { get; set; }
		public string Tooltip { get; set; }
		public string KeyTips { get; set; }
		public SubItemsCollection SubItems { get { return subItems; } }
		public string Text { get { return text; } set { text = value ?? string.Empty; Relayout(); } }
		public bool Visible { get { return visible; } set { visible = value; Relayout(); } }
		public bool Enabled { get { return enabled; } set { enabled = value; Refresh(); } }
		public bool BeginGroup { get { return beginGroup; } set { beginGroup = value; Relayout(); } }

		public event EventHandler Click;

		/// <summary>The control that shows this item, through its owning items.</summary>
		internal ItemHost Host
		{
			get
			{
				BaseItem parent = Owner as BaseItem;
				return parent != null ? parent.Host : Owner as ItemHost;
			}
		}

		internal bool IsEnabled
		{
			get
			{
				BaseItem parent = Owner as BaseItem;
				return enabled && (parent == null || parent.IsEnabled);
			}
		}

		internal string TooltipText { get { return SuperTooltip != null ? SuperTooltip.ToString() : Tooltip; } }

		internal void Relayout()
		{
			ItemHost host = Host;
			if (host != null)
				host.RecalcLayout();
		}

		internal void Refresh()
		{
			ItemHost host = Host;
			if (host != null)
				host.Invalidate();
		}

		internal Size Measure(Font font)
		{
			return MeasuredSize = MeasureCore(font);
		}

		internal virtual Size MeasureCore(Font font)
		{
			return Size.Empty;
		}

		internal virtual void Arrange(Rectangle r)
		{
			Bounds = r;
		}

		internal virtual void Paint(Graphics g, ItemHost host)
		{
		}

		internal virtual BaseItem HitTest(Point p)
		{
			return Bounds.Contains(p) ? this : null;
		}

		/// <summary>Handles a click on the item; false while a drop-down it opened stays up.</summary>
		internal virtual bool OnItemClick(ItemHost host, Point p)
		{
			OnClick();
			return true;
		}

		protected void OnClick()
		{
			if (Click != null)
				Click(this, EventArgs.Empty);
		}

		internal static void DrawImage(Graphics g, Image image, Rectangle r, bool enabled)
		{
			if (enabled)
			{
				g.DrawImage(image, r);
				return;
			}
			ColorMatrix faded = new ColorMatrix();
			faded.Matrix33 = 0.35f;
			using (ImageAttributes a = new ImageAttributes())
			{
				a.SetColorMatrix(faded);
				g.DrawImage(image, r, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, a);
			}
		}

		internal static void DrawText(Graphics g, string text, Font font, Rectangle r, bool enabled, Color color, TextFormatFlags flags)
		{
			TextRenderer.DrawText(g, text, font, r, enabled ? color : SystemColors.GrayText, flags | TextFormatFlags.NoPrefix);
		}
	}

	/// <summary>A button: image and text, checked state, Click, and its sub-items as a drop-down.</summary>
	public class ButtonItem : BaseItem
	{
		private bool isChecked;
		private Image image;
		private Size fixedSize, imageFixedSize;
		private eImagePosition imagePosition;
		internal ItemPopup Popup;

		public ButtonItem()
		{
			ImageListSizeSelection = eButtonImageListSelection.NotSet;
			ImagePaddingHorizontal = 8;
			SubItemsExpandWidth = 12;
		}

		public ButtonItem(string name, string text) : this()
		{
			Name = name;
			Text = text;
		}

		public bool AutoExpandOnClick { get; set; }
		public eButtonStyle ButtonStyle { get; set; }
		public Image HoverImage { get; set; }
		public Image PressedImage { get; set; }
		public eButtonImageListSelection ImageListSizeSelection { get; set; }
		public int ImagePaddingHorizontal { get; set; }
		public int SubItemsExpandWidth { get; set; }
		public bool Checked { get { return isChecked; } set { SetChecked(value); } }
		public Size FixedSize { get { return fixedSize; } set { fixedSize = value; Relayout(); } }
		public Image Image { get { return image; } set { image = value; Relayout(); } }
		public Size ImageFixedSize { get { return imageFixedSize; } set { imageFixedSize = value; Relayout(); } }
		public eImagePosition ImagePosition { get { return imagePosition; } set { imagePosition = value; Relayout(); } }

		internal virtual void SetChecked(bool value)
		{
			isChecked = value;
			Refresh();
		}

		/// <summary>The items its drop-down shows: its sub-items.</summary>
		internal virtual IList<BaseItem> DropDownItems { get { return SubItems; } }

		private bool HasDropDown
		{
			get
			{
				foreach (BaseItem item in DropDownItems)
					if (item.Visible)
						return true;
				return false;
			}
		}

		private Size ImageSize
		{
			get { return image == null ? Size.Empty : !imageFixedSize.IsEmpty ? imageFixedSize : image.Size; }
		}

		internal override Size MeasureCore(Font font)
		{
			if (!fixedSize.IsEmpty)
				return fixedSize;
			Size img = ImageSize;
			Size txt = Text.Length == 0 ? Size.Empty : TextRenderer.MeasureText(Text, font);
			int arrow = HasDropDown ? SubItemsExpandWidth : 0;
			if (imagePosition == eImagePosition.Top)
				return new Size(Math.Max(img.Width, txt.Width) + ImagePaddingHorizontal + arrow, img.Height + txt.Height + 8);
			return new Size(img.Width + txt.Width + ImagePaddingHorizontal + 4 + arrow, Math.Max(Math.Max(img.Height, txt.Height) + 6, 22));
		}

		/// <summary>
		/// This stub always draws whatever image and text the button has and ignores ButtonStyle.
		/// In DotNetBar, ButtonStyle decides whether a button shows its image, its text or both.
		/// </summary>
		internal override void Paint(Graphics g, ItemHost host)
		{
			Rectangle r = Bounds;
			bool hot = host.HotItem == this, down = hot && host.PressedItem == this, on = IsEnabled && host.Enabled;
			if (isChecked || (on && hot))
			{
				Color back = down ? Color.FromArgb(251, 170, 90) : isChecked ? Color.FromArgb(255, 206, 120) : Color.FromArgb(255, 236, 181);
				using (SolidBrush b = new SolidBrush(back))
					g.FillRectangle(b, r);
				using (Pen p = new Pen(Color.FromArgb(194, 155, 80)))
					g.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
			}
			int arrow = HasDropDown ? SubItemsExpandWidth : 0;
			Rectangle c = new Rectangle(r.X, r.Y, r.Width - arrow, r.Height);
			Size isz = ImageSize;
			Size tsz = Text.Length == 0 ? Size.Empty : TextRenderer.MeasureText(Text, host.Font);
			Rectangle ir, tr;
			TextFormatFlags flags;
			if (imagePosition == eImagePosition.Top)
			{
				int top = c.Y + Math.Max(2, (c.Height - isz.Height - tsz.Height - 2) / 2);
				ir = new Rectangle(c.X + (c.Width - isz.Width) / 2, top, isz.Width, isz.Height);
				tr = new Rectangle(c.X, ir.Bottom + 2, c.Width, tsz.Height);
				flags = TextFormatFlags.HorizontalCenter | TextFormatFlags.Top;
			}
			else
			{
				ir = new Rectangle(c.X + 4, c.Y + (c.Height - isz.Height) / 2, isz.Width, isz.Height);
				tr = Rectangle.FromLTRB(ir.Right + (isz.Width > 0 ? 4 : 0), c.Y, c.Right, c.Bottom);
				flags = TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
			}
			Image shown = down && PressedImage != null ? PressedImage : hot && HoverImage != null ? HoverImage : image;
			if (shown != null)
				DrawImage(g, shown, ir, on);
			if (Text.Length > 0)
				DrawText(g, Text, host.Font, tr, on, host.ForeColor, flags);
			if (arrow > 0)
			{
				int x = r.Right - arrow / 2, y = r.Y + r.Height / 2;
				using (SolidBrush b = new SolidBrush(on ? host.ForeColor : SystemColors.GrayText))
					g.FillPolygon(b, new Point[] { new Point(x - 3, y - 1), new Point(x + 4, y - 1), new Point(x, y + 3) });
			}
		}

		internal override bool OnItemClick(ItemHost host, Point p)
		{
			if (HasDropDown && (AutoExpandOnClick || p.X >= Bounds.Right - SubItemsExpandWidth))
			{
				ItemPopup.Open(this, host);
				return false;
			}
			OnClick();
			return true;
		}
	}

	/// <summary>A check box that toggles when clicked, then raises Click.</summary>
	public class CheckBoxItem : BaseItem
	{
		private bool isChecked;

		public bool Checked { get { return isChecked; } set { isChecked = value; Refresh(); } }

		internal override Size MeasureCore(Font font)
		{
			return new Size(TextRenderer.MeasureText(Text, font).Width + 24, 20);
		}

		internal override void Paint(Graphics g, ItemHost host)
		{
			Rectangle r = Bounds;
			bool on = IsEnabled && host.Enabled;
			ButtonState state = (isChecked ? ButtonState.Checked : ButtonState.Normal) | (on ? 0 : ButtonState.Inactive);
			ControlPaint.DrawCheckBox(g, new Rectangle(r.X + 3, r.Y + (r.Height - 13) / 2, 13, 13), state | ButtonState.Flat);
			DrawText(g, Text, host.Font, Rectangle.FromLTRB(r.X + 20, r.Y, r.Right, r.Bottom), on, host.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
		}

		internal override bool OnItemClick(ItemHost host, Point p)
		{
			Checked = !isChecked;
			OnClick();
			return true;
		}
	}

	/// <summary>A text label with colours, padding and an optional bottom line.</summary>
	public class LabelItem : BaseItem
	{
		public LabelItem()
		{
			BackColor = ForeColor = SingleLineColor = Color.Empty;
			TextAlignment = StringAlignment.Near;
		}

		public Color BackColor { get; set; }
		public Color ForeColor { get; set; }
		public eBorderSide BorderSide { get; set; }
		public eBorderType BorderType { get; set; }
		public int PaddingBottom { get; set; }
		public int PaddingLeft { get; set; }
		public int PaddingTop { get; set; }
		public Color SingleLineColor { get; set; }
		public StringAlignment TextAlignment { get; set; }
		public int Width { get; set; }

		internal override Size MeasureCore(Font font)
		{
			Size t = Text.Length == 0 ? new Size(0, font.Height) : TextRenderer.MeasureText(Text, font);
			return new Size(Width > 0 ? Width : t.Width + PaddingLeft + 4, t.Height + PaddingTop + PaddingBottom + 2);
		}

		internal override void Paint(Graphics g, ItemHost host)
		{
			Rectangle r = Bounds;
			if (!BackColor.IsEmpty)
				using (SolidBrush b = new SolidBrush(BackColor))
					g.FillRectangle(b, r);
			if (BorderType == eBorderType.SingleLine && (BorderSide & eBorderSide.Bottom) != 0)
				using (Pen p = new Pen(SingleLineColor.IsEmpty ? SystemColors.ControlDark : SingleLineColor))
					g.DrawLine(p, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
			TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis
				| (TextAlignment == StringAlignment.Center ? TextFormatFlags.HorizontalCenter : TextAlignment == StringAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.Left);
			Rectangle tr = Rectangle.FromLTRB(r.Left + PaddingLeft, r.Top + PaddingTop, r.Right, r.Bottom - PaddingBottom);
			DrawText(g, Text, host.Font, tr, IsEnabled && host.Enabled, ForeColor.IsEmpty ? host.ForeColor : ForeColor, flags);
		}

		internal override BaseItem HitTest(Point p)
		{
			return null;
		}
	}

	/// <summary>Groups its sub-items in a row or a column.</summary>
	public class ItemContainer : BaseItem
	{
		public ItemContainer()
		{
			ResizeItemsToFit = true;
		}

		public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }
		public eVerticalItemsAlignment VerticalItemAlignment { get; set; }
		public int ItemSpacing { get; set; }
		public eOrientation LayoutOrientation { get; set; }
		public bool ResizeItemsToFit { get; set; }

		private bool Vertical { get { return LayoutOrientation == eOrientation.Vertical; } }

		internal override Size MeasureCore(Font font)
		{
			int w = 0, h = 0, n = 0;
			foreach (BaseItem item in SubItems)
			{
				if (!item.Visible)
					continue;
				Size s = item.Measure(font);
				if (Vertical)
				{
					w = Math.Max(w, s.Width);
					h += s.Height;
				}
				else
				{
					w += s.Width;
					h = Math.Max(h, s.Height);
				}
				n++;
			}
			int gaps = Math.Max(0, n - 1) * ItemSpacing;
			return Vertical ? new Size(w, h + gaps) : new Size(w + gaps, h);
		}

		internal override void Arrange(Rectangle r)
		{
			base.Arrange(r);
			bool middle = VerticalItemAlignment == eVerticalItemsAlignment.Middle, center = HorizontalItemAlignment == eHorizontalItemsAlignment.Center;
			int x = r.X + (!Vertical && center ? Math.Max(0, (r.Width - MeasuredSize.Width) / 2) : 0);
			int y = r.Y + (Vertical && middle ? Math.Max(0, (r.Height - MeasuredSize.Height) / 2) : 0);
			foreach (BaseItem item in SubItems)
			{
				if (!item.Visible)
					continue;
				Size s = item.MeasuredSize;
				if (Vertical)
				{
					int w = ResizeItemsToFit ? r.Width : s.Width;
					item.Arrange(new Rectangle(center ? r.X + (r.Width - w) / 2 : r.X, y, w, s.Height));
					y += s.Height + ItemSpacing;
				}
				else
				{
					int h = ResizeItemsToFit ? r.Height : s.Height;
					item.Arrange(new Rectangle(x, middle ? r.Y + (r.Height - h) / 2 : r.Y, s.Width, h));
					x += s.Width + ItemSpacing;
				}
			}
		}

		internal override void Paint(Graphics g, ItemHost host)
		{
			foreach (BaseItem item in SubItems)
				if (item.Visible)
					item.Paint(g, host);
		}

		internal override BaseItem HitTest(Point p)
		{
			foreach (BaseItem item in SubItems)
			{
				BaseItem hit = item.Visible ? item.HitTest(p) : null;
				if (hit != null)
					return hit;
			}
			return null;
		}
	}

	/// <summary>A drop-down list of choices; picking one sets SelectedItem and raises Click.</summary>
	public class ComboBoxItem : BaseItem
	{
		private readonly ArrayList items = new ArrayList();
		private int selectedIndex = -1;
		private ContextMenuStrip menu;

		public ArrayList Items { get { return items; } }
		public int SelectedIndex { get { return selectedIndex; } set { selectedIndex = value; Refresh(); } }

		public object SelectedItem
		{
			get { return selectedIndex >= 0 && selectedIndex < items.Count ? items[selectedIndex] : null; }
			set { SelectedIndex = items.IndexOf(value); }
		}

		internal override Size MeasureCore(Font font)
		{
			int w = 60;
			foreach (object o in items)
				w = Math.Max(w, TextRenderer.MeasureText(Convert.ToString(o), font).Width + 24);
			return new Size(w, 22);
		}

		internal override void Paint(Graphics g, ItemHost host)
		{
			Rectangle r = Rectangle.Inflate(Bounds, -1, -1);
			g.FillRectangle(Brushes.White, r);
			g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
			bool on = IsEnabled && host.Enabled;
			DrawText(g, Convert.ToString(SelectedItem), host.Font, Rectangle.FromLTRB(r.X + 3, r.Y, r.Right - 16, r.Bottom), on, SystemColors.WindowText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
			ControlPaint.DrawComboButton(g, r.Right - 16, r.Y + 1, 15, r.Height - 2, on ? ButtonState.Flat : ButtonState.Inactive);
		}

		/// <summary>
		/// In this stub the choices open as a ContextMenuStrip below the item. DotNetBar's
		/// ComboBoxItem hosts a real combo box control instead.
		/// </summary>
		internal override bool OnItemClick(ItemHost host, Point p)
		{
			if (menu == null)
				menu = new ContextMenuStrip();
			menu.Items.Clear();
			for (int i = 0; i < items.Count; i++)
			{
				int index = i;
				ToolStripMenuItem choice = new ToolStripMenuItem(Convert.ToString(items[i]));
				choice.Checked = i == selectedIndex;
				choice.Click += delegate
				{
					SelectedIndex = index;
					OnClick();
				};
				menu.Items.Add(choice);
			}
			menu.Show(host, new Point(Bounds.Left, Bounds.Bottom));
			return false;
		}
	}

	/// <summary>A slider with its text on the left; a click on the track sets Value there, then raises ValueChanged and Click.</summary>
	public class SliderItem : BaseItem
	{
		private int minimum, maximum = 100, value;

		public SliderItem()
		{
			Width = 100;
		}

		public int Minimum { get { return minimum; } set { minimum = value; Refresh(); } }
		public int Maximum { get { return maximum; } set { maximum = value; Refresh(); } }
		public int Value { get { return value; } set { this.value = Math.Max(minimum, Math.Min(maximum, value)); Refresh(); } }
		public int Width { get; set; }

		public event EventHandler ValueChanged;

		private int TextWidth(Font font)
		{
			return Text.Length == 0 ? 0 : TextRenderer.MeasureText(Text, font).Width + 4;
		}

		private Rectangle Track(ItemHost host)
		{
			Rectangle r = Bounds;
			int left = r.X + TextWidth(host.Font) + 6;
			return new Rectangle(left, r.Y + r.Height / 2 - 2, Math.Max(1, r.Right - 6 - left), 4);
		}

		internal override Size MeasureCore(Font font)
		{
			return new Size(TextWidth(font) + Width, 22);
		}

		internal override void Paint(Graphics g, ItemHost host)
		{
			Rectangle r = Bounds, track = Track(host);
			bool on = IsEnabled && host.Enabled;
			if (Text.Length > 0)
				DrawText(g, Text, host.Font, new Rectangle(r.X, r.Y, TextWidth(host.Font), r.Height), on, host.ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
			ControlPaint.DrawBorder3D(g, track, Border3DStyle.SunkenOuter);
			int x = track.X + (maximum > minimum ? (value - minimum) * track.Width / (maximum - minimum) : 0);
			Rectangle thumb = new Rectangle(x - 4, r.Y + r.Height / 2 - 7, 9, 14);
			g.FillRectangle(on ? SystemBrushes.ControlLight : SystemBrushes.Control, thumb);
			g.DrawRectangle(on ? SystemPens.ControlDarkDark : SystemPens.ControlDark, thumb);
		}

		/// <summary>
		/// Here only a click on the track sets the value, and the thumb cannot be dragged, unlike
		/// DotNetBar's slider.
		/// </summary>
		internal override bool OnItemClick(ItemHost host, Point p)
		{
			Rectangle track = Track(host);
			Value = minimum + (int)Math.Round((double)(p.X - track.X) * (maximum - minimum) / track.Width);
			if (ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
			OnClick();
			return true;
		}
	}
}
