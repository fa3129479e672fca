// Stand-in for DotNetBar, a commercial Windows Forms control suite that no package registry serves.
// The controls that show items: the ribbon with its tabs and panels, ribbon bars, the status bar
// and the drop-down a button opens.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
	/// <summary>A control that lays out, draws and clicks items, showing their tooltips.</summary>
	public abstract class ItemHost : Control
	{
		private readonly SubItemsCollection items;
		private readonly ToolTip tip = new ToolTip();
		private readonly Timer tipTimer = new Timer();
		internal BaseItem HotItem, PressedItem;

		protected ItemHost()
		{
			items = new SubItemsCollection(this);
			tipTimer.Interval = 600;
			tipTimer.Tick += ShowTip;
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
				| ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
			// Clicking an item leaves the keyboard where it was, as a ribbon does.
			SetStyle(ControlStyles.Selectable, false);
		}

		public SubItemsCollection Items { get { return items; } }

		/// <summary>Measures and places the items again, then redraws.</summary>
		public void RecalcLayout()
		{
			LayoutItems();
			Invalidate();
		}

		internal virtual IList<BaseItem> ShownItems { get { return items; } }

		internal virtual bool VerticalItems { get { return false; } }

		/// <summary>Places the items in one row, vertically centred.</summary>
		internal virtual void LayoutItems()
		{
			int x = 2;
			foreach (BaseItem item in ShownItems)
			{
				if (!item.Visible)
					continue;
				if (item.BeginGroup && x > 2)
					x += 6;
				Size s = item.Measure(Font);
				item.Arrange(new Rectangle(x, (ClientSize.Height - s.Height) / 2, s.Width, s.Height));
				x += s.Width + 2;
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			RecalcLayout();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			RecalcLayout();
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			bool first = true;
			foreach (BaseItem item in ShownItems)
			{
				if (!item.Visible)
					continue;
				if (item.BeginGroup && !first)
				{
					Rectangle b = item.Bounds;
					if (VerticalItems)
						e.Graphics.DrawLine(SystemPens.ControlDark, b.Left + 2, b.Top - 2, b.Right - 2, b.Top - 2);
					else
						e.Graphics.DrawLine(SystemPens.ControlDark, b.Left - 4, b.Top + 2, b.Left - 4, b.Bottom - 2);
				}
				item.Paint(e.Graphics, this);
				first = false;
			}
		}

		internal BaseItem ItemAt(Point p)
		{
			foreach (BaseItem item in ShownItems)
			{
				BaseItem hit = item.Visible ? item.HitTest(p) : null;
				if (hit != null)
					return hit;
			}
			return null;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			BaseItem hit = ItemAt(e.Location);
			if (hit == HotItem)
				return;
			HotItem = hit;
			tip.Hide(this);
			tipTimer.Stop();
			if (hit != null && !string.IsNullOrEmpty(hit.TooltipText))
				tipTimer.Start();
			Invalidate();
		}

		private void ShowTip(object sender, EventArgs e)
		{
			tipTimer.Stop();
			// Mono shows a tooltip only over a form, so the items of a drop-down show none.
			if (HotItem != null && !IsDisposed && TopLevelControl is Form)
				tip.Show(HotItem.TooltipText, this, HotItem.Bounds.Left, HotItem.Bounds.Bottom + 2, 5000);
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			HotItem = PressedItem = null;
			tipTimer.Stop();
			tip.Hide(this);
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left)
				PressedItem = ItemAt(e.Location);
			Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			BaseItem pressed = PressedItem;
			PressedItem = null;
			Invalidate();
			if (pressed != null && pressed == ItemAt(e.Location) && pressed.IsEnabled && pressed.OnItemClick(this, e.Location))
				ItemClicked();
			// A dialog the click opened may have taken the mouse away, with no MouseLeave here.
			if (!IsDisposed && !ClientRectangle.Contains(PointToClient(MousePosition)))
				OnMouseLeave(EventArgs.Empty);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				tipTimer.Dispose();
				tip.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>Called when a click on an item has finished its work.</summary>
		internal virtual void ItemClicked()
		{
		}
	}

	/// <summary>The drop-down that shows a button's sub-items in a column.</summary>
	internal class ItemPopup : ItemHost
	{
		private readonly ButtonItem owner;
		private ItemHost host;
		private readonly ToolStripDropDown dropDown = new ToolStripDropDown();
		private ToolStripControlHost holder;

		private ItemPopup(ButtonItem owner, ItemHost host)
		{
			this.owner = owner;
			// Not double-buffered: Mono frees a back buffer of a hosted control only after the display has gone.
			SetStyle(ControlStyles.OptimizedDoubleBuffer, false);
			Font = host.Font;
			ForeColor = host.ForeColor;
			BackColor = Color.White;
		}

		/// <summary>Opens the button's drop-down below it; each button keeps one drop-down and shows it again.</summary>
		internal static void Open(ButtonItem item, ItemHost host)
		{
			ItemPopup popup = item.Popup;
			if (popup == null)
			{
				popup = item.Popup = new ItemPopup(item, host);
				popup.holder = new ToolStripControlHost(popup);
				popup.holder.AutoSize = false;
				popup.holder.Margin = Padding.Empty;
				popup.holder.Padding = Padding.Empty;
				popup.dropDown.Padding = Padding.Empty;
				popup.dropDown.Items.Add(popup.holder);
			}
			popup.host = host;
			popup.LayoutItems();
			popup.holder.Size = popup.Size;
			popup.dropDown.Show(host, new Point(item.Bounds.Left, item.Bounds.Bottom));
		}

		internal override IList<BaseItem> ShownItems { get { return owner.DropDownItems; } }

		internal override bool VerticalItems { get { return true; } }

		internal override void LayoutItems()
		{
			int w = 40, y = 2;
			foreach (BaseItem item in ShownItems)
				if (item.Visible)
					w = Math.Max(w, item.Measure(Font).Width);
			foreach (BaseItem item in ShownItems)
			{
				if (!item.Visible)
					continue;
				if (item.BeginGroup && y > 2)
					y += 4;
				item.Arrange(new Rectangle(2, y, w, item.MeasuredSize.Height));
				y += item.MeasuredSize.Height + 1;
			}
			Size = new Size(w + 4, y + 1);
		}

		protected override void OnResize(EventArgs e)
		{
			Invalidate();
		}

		/// <summary>Closes this drop-down and the one it was opened from, if any.</summary>
		internal override void ItemClicked()
		{
			CloseDropDown();
			host.ItemClicked();
		}

		/// <summary>Closes the drop-down; Mono keeps one closed from code as the keyboard's target, so the keys are handed back.</summary>
		private void CloseDropDown()
		{
			dropDown.Close();
			PropertyInfo keyboardActive = typeof(ToolStrip).GetProperty("KeyboardActive", BindingFlags.Instance | BindingFlags.NonPublic);
			if (keyboardActive != null)
				keyboardActive.SetValue(dropDown, false, null);
		}

		/// <summary>An item that opens no drop-down of its own closes this one (and the one it was opened from) before its work, which may open a dialog.</summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			ButtonItem button = PressedItem as ButtonItem;
			if (PressedItem != null && PressedItem == ItemAt(e.Location) && (button == null || button.SubItems.Count == 0))
				ItemClicked();
			base.OnMouseUp(e);
		}
	}

	/// <summary>
	/// A ribbon group: its items side by side above its caption; it sizes its width to them. Collapsed,
	/// it shows instead one button with its caption, which drops its items down.
	/// </summary>
	public class RibbonBar : ItemHost
	{
		private const int CaptionHeight = 17;
		private readonly BaseItem[] collapsedItems;
		private bool collapsed;

		/// <summary>The width the bar takes with its items shown.</summary>
		internal int FullWidth;

		public RibbonBar()
		{
			Dock = DockStyle.Left;
			Size = new Size(60, 90);
			collapsedItems = new BaseItem[] { new CollapsedButton(this) };
		}

		/// <summary>The button of a collapsed bar; its drop-down shows the bar's items.</summary>
		private class CollapsedButton : ButtonItem
		{
			private readonly RibbonBar bar;

			internal CollapsedButton(RibbonBar bar)
			{
				this.bar = bar;
				AutoExpandOnClick = true;
				ImagePosition = eImagePosition.Top;
			}

			internal override IList<BaseItem> DropDownItems { get { return bar.Items; } }
		}

		internal bool Collapsed
		{
			get { return collapsed; }
			set
			{
				if (collapsed == value)
					return;
				collapsed = value;
				RecalcLayout();
			}
		}

		internal override IList<BaseItem> ShownItems { get { return collapsed ? collapsedItems : (IList<BaseItem>)Items; } }

		public bool AutoOverflowEnabled { get; set; }
		public string LicenseKey { get; set; }
		public eDotNetBarStyle Style { get; set; }

		internal override void LayoutItems()
		{
			int x = 3, h = Math.Max(0, ClientSize.Height - CaptionHeight - 5);
			foreach (BaseItem item in Items)
			{
				if (!item.Visible)
					continue;
				if (item.BeginGroup && x > 3)
					x += 6;
				Size s = item.Measure(Font);
				ButtonItem button = item as ButtonItem;
				// The items of a collapsed bar keep the places its drop-down gives them.
				if (!collapsed && (item is ItemContainer || button != null && button.ImagePosition == eImagePosition.Top))
					item.Arrange(new Rectangle(x, 3, s.Width, h));
				else if (!collapsed)
					item.Arrange(new Rectangle(x, 3 + Math.Max(0, (h - s.Height) / 2), s.Width, Math.Min(h, s.Height)));
				x += s.Width + 2;
			}
			int width = Math.Max(x + 1, TextRenderer.MeasureText(Text, Font).Width + 12);
			if (FullWidth != width)
			{
				FullWidth = width;
				if (Parent != null)
					Parent.PerformLayout();
			}
			if (collapsed)
			{
				collapsedItems[0].Text = Text;
				width = collapsedItems[0].Measure(Font).Width + 6;
				collapsedItems[0].Arrange(new Rectangle(3, 3, width - 6, Math.Max(0, ClientSize.Height - 6)));
			}
			if ((Dock == DockStyle.Left || Dock == DockStyle.Right || Dock == DockStyle.None) && Width != width)
				Width = width;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			RecalcLayout();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);
			Rectangle r = ClientRectangle;
			Rectangle caption = new Rectangle(r.X, r.Bottom - CaptionHeight, r.Width, CaptionHeight);
			Scheme.Fill(e.Graphics, r, Scheme.Get(eColorSchemePart.PanelBackground), Scheme.Get(eColorSchemePart.PanelBackground2), 90);
			// A collapsed bar's button shows its caption, so its own falls below the bar, out of sight.
			if (collapsed)
				caption.Offset(0, CaptionHeight);
			Scheme.Fill(e.Graphics, caption, Scheme.Get(eColorSchemePart.BarBackground2), Scheme.Get(eColorSchemePart.PanelBackground2), 90);
			using (Pen p = new Pen(Scheme.Get(eColorSchemePart.PanelBorder)))
				e.Graphics.DrawRectangle(p, r.X, r.Y, r.Width - 1, r.Height - 1);
			BaseItem.DrawText(e.Graphics, Text, Font, caption, Enabled, Scheme.Get(eColorSchemePart.PanelText),
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
		}
	}

	/// <summary>The page of ribbon bars a tab shows.</summary>
	public class RibbonPanel : Panel
	{
		public RibbonPanel()
		{
			DoubleBuffered = true;
			Padding = new Padding(3, 2, 3, 3);
		}

		public eDotNetBarStyle ColorSchemeStyle { get; set; }

		/// <summary>Bars wider together than the page collapse from the right (the first control docks rightmost) until the rest fit.</summary>
		protected override void OnLayout(LayoutEventArgs levent)
		{
			int room = ClientSize.Width - Padding.Horizontal;
			foreach (Control c in Controls)
				if (c is RibbonBar)
					room -= ((RibbonBar)c).FullWidth;
			foreach (Control c in Controls)
			{
				RibbonBar bar = c as RibbonBar;
				if (bar == null)
					continue;
				bar.Collapsed = room < 0;
				if (bar.Collapsed)
					room += bar.FullWidth - bar.Width;
			}
			base.OnLayout(levent);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			Scheme.Fill(e.Graphics, ClientRectangle, Scheme.Get(eColorSchemePart.BarBackground), Scheme.Get(eColorSchemePart.BarBackground2), 90);
		}
	}

	/// <summary>A ribbon tab: clicking it selects it and shows its panel.</summary>
	public class RibbonTabItem : ButtonItem
	{
		private RibbonPanel panel;

		public RibbonPanel Panel
		{
			get { return panel; }
			set
			{
				panel = value;
				RibbonControl ribbon = Owner as RibbonControl;
				if (ribbon != null)
					ribbon.UpdatePanels();
			}
		}

		internal override void SetChecked(bool value)
		{
			base.SetChecked(value);
			RibbonControl ribbon = Owner as RibbonControl;
			if (value && ribbon != null)
				ribbon.SelectedRibbonTabItem = this;
		}

		internal override Size MeasureCore(Font font)
		{
			return new Size(TextRenderer.MeasureText(Text, font).Width + 2 * ImagePaddingHorizontal, RibbonControl.StripHeight - 3);
		}

		internal override void Paint(Graphics g, ItemHost host)
		{
			Rectangle r = Bounds;
			RibbonControl ribbon = host as RibbonControl;
			bool selected = ribbon != null && ribbon.SelectedRibbonTabItem == this;
			if (selected || host.HotItem == this)
			{
				Color top = selected ? Color.White : Color.FromArgb(240, 247, 255);
				Scheme.Fill(g, new Rectangle(r.X, r.Y, r.Width, r.Height + 1), top, Scheme.Get(eColorSchemePart.BarBackground), 90);
				using (Pen p = new Pen(Scheme.Get(eColorSchemePart.PanelBorder)))
					g.DrawLines(p, new Point[] { new Point(r.Left, r.Bottom), new Point(r.Left, r.Top), new Point(r.Right - 1, r.Top), new Point(r.Right - 1, r.Bottom) });
			}
			DrawText(g, Text, host.Font, r, IsEnabled && host.Enabled, Scheme.Get(eColorSchemePart.PanelText), TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
		}

		internal override bool OnItemClick(ItemHost host, Point p)
		{
			RibbonControl ribbon = Owner as RibbonControl;
			if (ribbon != null)
				ribbon.SelectedRibbonTabItem = this;
			OnClick();
			return true;
		}
	}

	/// <summary>A named, coloured group of ribbon tabs.</summary>
	public class RibbonTabItemGroup : Component
	{
		private readonly ElementStyle style = new ElementStyle();

		public eRibbonTabGroupColor Color { get; set; }
		public string Name { get; set; }
		public ElementStyle Style { get { return style; } }
	}

	public class RibbonTabItemGroupCollection : Collection<RibbonTabItemGroup>
	{
		public void AddRange(RibbonTabItemGroup[] groups)
		{
			foreach (RibbonTabItemGroup group in groups)
				Add(group);
		}
	}

	/// <summary>
	/// The ribbon: a strip of tabs (and any other items) across the top; below it the panel of
	/// the selected tab. Panels are added to Controls and tied to tabs by RibbonTabItem.Panel.
	/// </summary>
	public class RibbonControl : ItemHost
	{
		internal const int StripHeight = 26;
		private readonly RibbonTabItemGroupCollection tabGroups = new RibbonTabItemGroupCollection();
		private RibbonTabItem selected;

		public RibbonControl()
		{
			Dock = DockStyle.Top;
			Height = 126;
		}

		public RibbonTabItemGroupCollection TabGroups { get { return tabGroups; } }

		public event EventHandler SelectedRibbonTabChanged;

		/// <summary>The tab whose panel shows: the one chosen last, else the first checked, else the first visible tab.</summary>
		public RibbonTabItem SelectedRibbonTabItem
		{
			get
			{
				if (selected != null && selected.Visible && Items.Contains(selected))
					return selected;
				RibbonTabItem first = null;
				foreach (BaseItem item in Items)
				{
					RibbonTabItem tab = item as RibbonTabItem;
					if (tab == null || !tab.Visible)
						continue;
					if (tab.Checked)
						return tab;
					if (first == null)
						first = tab;
				}
				return first;
			}
			set
			{
				RibbonTabItem old = SelectedRibbonTabItem;
				selected = value;
				foreach (BaseItem item in Items)
				{
					RibbonTabItem tab = item as RibbonTabItem;
					if (tab != null && tab.Checked != (tab == value))
						tab.Checked = tab == value;
				}
				UpdatePanels();
				Invalidate();
				if (old != value && SelectedRibbonTabChanged != null)
					SelectedRibbonTabChanged(this, EventArgs.Empty);
			}
		}

		internal override void LayoutItems()
		{
			int x = 4, total = 4;
			foreach (BaseItem item in Items)
				if (item.Visible)
					total += item.Measure(Font).Width + 2;
			// Tabs wider together than the strip are narrowed alike, so each can still be clicked.
			float fit = total > ClientSize.Width && ClientSize.Width > 8 ? (ClientSize.Width - 4f) / (total - 4) : 1f;
			foreach (BaseItem item in Items)
			{
				if (!item.Visible)
					continue;
				int w = (int)((item.MeasuredSize.Width + 2) * fit) - 2;
				item.Arrange(new Rectangle(x, 3, w, StripHeight - 3));
				x += w + 2;
			}
			UpdatePanels();
		}

		/// <summary>Shows the selected tab's panel below the strip and hides the others.</summary>
		internal void UpdatePanels()
		{
			RibbonTabItem tab = SelectedRibbonTabItem;
			foreach (Control c in Controls)
				if (c is RibbonPanel)
				{
					c.Bounds = PanelBounds;
					c.Visible = tab != null && tab.Panel == c;
				}
		}

		private Rectangle PanelBounds { get { return new Rectangle(0, StripHeight, Width, Math.Max(0, Height - StripHeight)); } }

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			UpdatePanels();
		}

		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			foreach (Control c in Controls)
				if (c is RibbonPanel)
					c.Bounds = PanelBounds;
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			Scheme.Fill(e.Graphics, ClientRectangle, Scheme.Get(eColorSchemePart.BarBackground), Scheme.Get(eColorSchemePart.BarBackground2), 90);
			using (Pen p = new Pen(Scheme.Get(eColorSchemePart.PanelBorder)))
				e.Graphics.DrawLine(p, 0, StripHeight - 1, Width, StripHeight - 1);
		}
	}

	/// <summary>A bar of items, docked at the bottom as a status bar.</summary>
	public class Bar : ItemHost, ISupportInitialize
	{
		public Bar()
		{
			Dock = DockStyle.Bottom;
			Height = 24;
		}

		public void BeginInit()
		{
			SuspendLayout();
		}

		public void EndInit()
		{
			ResumeLayout(false);
			RecalcLayout();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			Scheme.Fill(e.Graphics, ClientRectangle, Scheme.Get(eColorSchemePart.BarBackground), Scheme.Get(eColorSchemePart.BarBackground2), 90);
		}
	}
}
