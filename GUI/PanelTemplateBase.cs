/*
 * Fills a scrolling flow layout with one bold heading per template group followed by a 72-pixel
 * tile per template, rebuilding it on load and whenever the template manager reports a reloaded
 * group. Headings show or hide the tiles that follow them up to the next heading. Tiles run the
 * template's script on click or start a copy drag carrying the ITemplate. Init must run first,
 * since Rebuild does nothing while app is unset.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Ixrorio.App;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.GUI
{
	/// <summary>
	/// The template palette: one heading per loaded template group, which folds its templates
	/// away, and one tile per template. Clicking a tile adds the template to the workspace;
	/// dragging it drops it on the map view.
	/// </summary>
	public class PanelTemplateBase : UserControl
	{
		private MasterApp app;
		private FlowLayoutPanel tiles;
		private ToolTip tooltip;
		/// <summary>
		/// Mouse-down point of the most recent tile press; every tile's drag test measures from it.
		/// </summary>
		private Point dragStart;

		public PanelTemplateBase()
		{
			tiles = new FlowLayoutPanel();
			tiles.Dock = DockStyle.Fill;
			tiles.AutoScroll = true;
			tiles.BackColor = Color.Transparent;
			tooltip = new ToolTip();
			Controls.Add(tiles);
			BackgroundColor1 = SystemColors.Control;
			BackgroundColor2 = SystemColors.Control;
			HighlightColor = SystemColors.Highlight;
			DefaultWidth = 246;
		}

		public MasterApp App
		{
			get
			{
				return app;
			}
		}

		public Color BackgroundColor1 { get; set; }
		public Color BackgroundColor2 { get; set; }
		public Color HighlightColor { get; set; }
		public Image ExpandedIcon { get; set; }
		public Image CollapsedIcon { get; set; }
		public int DefaultWidth { get; set; }

		/// <summary>
		/// Ties the panel to the window's workspace; the tiles follow its template groups.
		/// </summary>
		public virtual void Init(FormMainRibbon gui)
		{
			app = gui.App;
			if (Parent != null)
			{
				Parent.Width = DefaultWidth;
			}
			// Reloads go through BeginInvokeRebuild, which queues the rebuild on the control's
			// thread and drops it while no handle exists; OnLoad builds the tiles in that case.
			app.TemplateMgr.GroupReloaded += delegate { BeginInvokeRebuild(); };
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			Rebuild();
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			// LinearGradientBrush rejects an empty rectangle, so a 1×1 one is used while the
			// control has no size.
			using (LinearGradientBrush brush = new LinearGradientBrush(ClientRectangle.IsEmpty ? new Rectangle(0, 0, 1, 1) : ClientRectangle,
				BackgroundColor1, BackgroundColor2, LinearGradientMode.Vertical))
			{
				e.Graphics.FillRectangle(brush, ClientRectangle);
			}
		}

		private void BeginInvokeRebuild()
		{
			if (IsHandleCreated)
			{
				BeginInvoke(new MethodInvoker(Rebuild));
			}
		}

		/// <summary>
		/// Lays out a heading and the tiles of every loaded template group.
		/// </summary>
		public void Rebuild()
		{
			if (app == null)
			{
				return;
			}
			tiles.SuspendLayout();
			tiles.Controls.Clear();
			foreach (ITemplateGroup group in app.TemplateMgr.Groups)
			{
				Label heading = new Label();
				heading.Text = group.Name;
				heading.Image = group.Expanded ? ExpandedIcon : CollapsedIcon;
				heading.ImageAlign = ContentAlignment.MiddleRight;
				heading.Font = new Font(Font, FontStyle.Bold);
				heading.Width = tiles.ClientSize.Width - 8;
				heading.Height = 22;
				heading.TextAlign = ContentAlignment.MiddleLeft;
				tiles.Controls.Add(heading);
				// Breaking after the heading starts its tiles on a new row.
				tiles.SetFlowBreak(heading, true);

				Control last = heading;
				foreach (ITemplate t in group.GetTemplates(delegate (ITemplate template) { return true; }))
				{
					last = NewTile(t, group.Expanded);
					tiles.Controls.Add(last);
				}
				// last is still the heading when the group has no templates, so the next heading
				// still starts a new row.
				tiles.SetFlowBreak(last, true);
				heading.Click += delegate
				{
					// The icon shown is the fold state: anything but ExpandedIcon means folded, so
					// the click expands.
					bool show = heading.Image != ExpandedIcon;
					heading.Image = show ? ExpandedIcon : CollapsedIcon;
					bool inGroup = false;
					// Walks controls in layout order, and each Label switches inGroup to whether
					// it is this heading, so only the tiles up to the next heading change; tiles
					// are Buttons, so headings must be the only Labels.
					foreach (Control c in tiles.Controls)
					{
						if (c is Label)
						{
							inGroup = c == heading;
						}
						else if (inGroup)
						{
							c.Visible = show;
						}
					}
				};
			}
			tiles.ResumeLayout();
		}

		private Control NewTile(ITemplate t, bool visible)
		{
			Button tile = new Button();
			tile.FlatStyle = FlatStyle.Flat;
			tile.FlatAppearance.BorderSize = 0;
			tile.FlatAppearance.MouseOverBackColor = HighlightColor;
			tile.BackColor = Color.Transparent;
			tile.Size = new Size(72, 72);
			tile.Text = t.Caption;
			tile.TextImageRelation = TextImageRelation.ImageAboveText;
			// Prefers the template's own image, then the image cache by template name, otherwise
			// no image; either is scaled to 32×32.
			if (t.Image != null && t.Image.Image != null)
				tile.Image = new Bitmap(t.Image.Image, new Size(32, 32));
			else if (ImageCache.ContainsImage(t.Name))
				tile.Image = new Bitmap(ImageCache.GetImage(t.Name), new Size(32, 32));
			tile.Visible = visible;
			tile.Tag = t;
			// With no tooltip header, the caption alone; otherwise header and body on two lines.
			tooltip.SetToolTip(tile, string.IsNullOrEmpty(t.TooltipHeader) ? t.Caption : t.TooltipHeader + Environment.NewLine + t.TooltipBody);
			tile.Click += delegate { app.RunTemplateScript(t); };
			tile.MouseDown += delegate (object sender, MouseEventArgs e) { dragStart = e.Location; };
			tile.MouseMove += delegate (object sender, MouseEventArgs e)
			{
				Size drag = SystemInformation.DragSize;
				// Starts a drag only with the left button held and the pointer past the system
				// drag size on either axis, e.g. a drag width of 4 needs a horizontal move of 5
				// pixels.
				if (e.Button == MouseButtons.Left
					&& (Math.Abs(e.X - dragStart.X) > drag.Width || Math.Abs(e.Y - dragStart.Y) > drag.Height))
				{
					tile.DoDragDrop(t, DragDropEffects.Copy);
				}
			};
			return tile;
		}
	}
}
