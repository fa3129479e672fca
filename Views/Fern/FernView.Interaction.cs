using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.Fern;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.Views.Fern {
	/// <summary>
	/// FernView: in-place editing, keyboard, mouse, zoom and painting.
	/// </summary>
	public partial class FernView {
		private const int DRAG_THRESHOLD = 4;
		// The text the edit box had when the edit began.
		private string editText;

		#region In-place editing

		public override bool InEditMode {
			get { return editNode != null; }
		}

		public override bool CanEditSelection () {
			return selection != null && selection.FernFlavor.IsEditable;
		}

		public override void EditSelection () {
			EditSelection(-1);
		}

		/// <summary>
		/// Opens a text box over the selected box; caretPosition -1 puts the caret at the end.
		/// A box whose heading is locked offers its body only.
		/// </summary>
		public override void EditSelection (int caretPosition) {
			if (!CanEditSelection())
				return;
			ExitEditMode();
			StartEdit(selection, selection.HeadingLocked ? selection.Abstraction.BodyText
					: selection.Abstraction.Text ?? string.Empty, caretPosition);
		}

		private void StartEdit (ControllerNode node, string text, int caret) {
			if (editBox == null) {
				editBox = new TextBox();
				editBox.Multiline = true;
				editBox.WordWrap = true;
				editBox.BorderStyle = BorderStyle.None;
				editBox.KeyDown += delegate(object sender, KeyEventArgs e) { KeyDown(e); };
				// Typing over a selection replaces it here: Mono's text box leaves the caret at the
				// selection's old end when taking the selection out re-wraps the line.
				editBox.KeyPress += delegate(object sender, KeyPressEventArgs e) {
					if (editBox.SelectionLength > 0 && !char.IsControl(e.KeyChar)) {
						int start = editBox.SelectionStart;
						editBox.SelectedText = e.KeyChar.ToString();
						editBox.Select(start + 1, 0);
						e.Handled = true;
					}
				};
				control.Controls.Add(editBox);
			}
			editNode = node;
			editBox.Font = new Font(node.FernFlavor.Font.FontFamily, node.FernFlavor.Font.Size * canvas.Zoom);
			editBox.Bounds = Rectangle.Inflate(canvas.ToScreen(node.Presentation.Rectangle), -2, -2);
			editBox.Text = editText = text;
			// Undo in the edit goes back to the box's text, not to the last edit's.
			editBox.ClearUndo();
			editBox.SelectionStart = caret < 0 || caret > text.Length ? text.Length : caret;
			editBox.Visible = true;
			editBox.Focus();
			App.OnRefreshAllActions();
		}

		/// <summary>
		/// Ends an edit, keeping its text; returns 1 if an edit was open.
		/// </summary>
		public override int ExitEditMode () {
			if (editNode == null)
				return 0;
			ControllerNode node = editNode;
			string text = editBox.Text;
			// A locked heading stays in front of the edited body.
			if (node.HeadingLocked && node.Abstraction.HeadingText.Length > 0)
				text = "*" + node.Abstraction.HeadingText + "*" + text;
			CloseEdit();
			if (Contains(node.Abstraction) && text != (node.Abstraction.Text ?? string.Empty))
				App.SetText(node.Abstraction, text);
			return 1;
		}

		private void CancelEdit () {
			CloseEdit();
		}

		private void CloseEdit () {
			editNode = null;
			editBox.Visible = false;
			control.Focus();
			App.OnRefreshAllActions();
		}

		public override void ReenterEditMode () {
			EditSelection();
		}

		public override void OnExit () {
			ExitEditMode();
		}

		public override string SelectedText {
			get { return InEditMode ? editBox.SelectedText : string.Empty; }
		}

		public override void DeleteSelectionInEdit () {
			if (InEditMode)
				editBox.SelectedText = string.Empty;
		}

		public override void UndoInEdit () {
			// The box's own undo, under Mono, loses its place once the typing rewraps the text.
			if (InEditMode) {
				editBox.Text = editText;
				editBox.ClearUndo();
			}
		}

		public override bool CanUndoInEdit {
			get { return InEditMode && editBox.CanUndo; }
		}

		#endregion

		#region Keyboard

		public override void KeyDown (KeyEventArgs e) {
			if (InEditMode) {
				if (e.KeyCode == Keys.Escape) {
					CancelEdit();
					e.Handled = e.SuppressKeyPress = true;
				} else if (e.KeyCode == Keys.Enter && !e.Shift) {
					ExitEditMode();
					e.Handled = e.SuppressKeyPress = true;
				}
				return;
			}
			e.Handled = true;
			switch (e.KeyCode) {
			case Keys.Left: if (e.Control) PanLeft(); else MoveSelectionLeft(); break;
			case Keys.Right: if (e.Control) PanRight(); else MoveSelectionRight(); break;
			// Shift+Up and Shift+Down are Navigate Up and Down: where those are disabled, nothing.
			case Keys.Up: if (e.Control) PanUp(); else if (!e.Shift) MoveSelectionUp(); break;
			case Keys.Down: if (e.Control) PanDown(); else if (!e.Shift) MoveSelectionDown(); break;
			case Keys.F2: EditSelection(); break;
			default: e.Handled = false; break;
			}
		}

		public override void KeyUp (object sender, KeyEventArgs e) {
		}

		/// <summary>
		/// Typing on a selected box starts editing it, the typed character replacing its text.
		/// </summary>
		public override void KeyPress (object sender, KeyPressEventArgs e) {
			if (!InEditMode && CanEditSelection() && !char.IsControl(e.KeyChar)) {
				ExitEditMode();
				StartEdit(selection, e.KeyChar.ToString(), 1);
				e.Handled = true;
			}
		}

		#endregion

		#region Mouse

		private ControllerNode BoxAt (Point world) {
			FernBox box = canvas.HitTest(world) as FernBox;
			return box == null ? null : box.Controller;
		}

		public override bool PerformingInvolvedAction {
			get { return dragging || panning; }
		}

		public override void MouseDown (object sender, MouseEventArgs e) {
			Point world = canvas.ToWorld(e.Location);
			ControllerNode hit = BoxAt(world);
			if (InEditMode && hit != editNode)
				ExitEditMode();
			if (hit == null) {
				foreach (ControllerNode c in controllers.Values)
					if (c.Presentation.Visible && !c.VisibleChildren && c.Presentation.FoldMark.Contains(world)) {
						ShowHideChildren(c, true);
						return;
					}
				SetSelection(null);
				panning = e.Button == MouseButtons.Left;
				panStart = e.Location;
				panOffset = canvas.Offset;
				return;
			}
			SetSelection(hit.Abstraction);
			if (e.Button == MouseButtons.Left && e.Clicks >= 2)
				EditSelection();
			else if (e.Button == MouseButtons.Left) {
				dragNode = hit;
				dragStart = world;
				dragDelta = Point.Empty;
			}
		}

		public override void MouseMove (object sender, MouseEventArgs e) {
			if (panning) {
				canvas.Offset = new PointF(panOffset.X - (e.X - panStart.X) / canvas.Zoom,
						panOffset.Y - (e.Y - panStart.Y) / canvas.Zoom);
				return;
			}
			if (dragNode == null)
				return;
			Point world = canvas.ToWorld(e.Location);
			dragDelta = new Point(world.X - dragStart.X, world.Y - dragStart.Y);
			if (!dragging && Math.Abs(dragDelta.X) + Math.Abs(dragDelta.Y) < DRAG_THRESHOLD)
				return;
			dragging = true;
			dropTarget = BoxAt(world);
			if (dropTarget != null && IsInBranch(dropTarget, dragNode))
				dropTarget = null;
			canvas.Invalidate();
		}

		private static bool IsInBranch (ControllerNode c, ControllerNode branch) {
			for (INode n = c.Abstraction; n != null; n = n.Parent)
				if (n == branch.Abstraction)
					return true;
			return false;
		}

		/// <summary>
		/// Dropping a box on another attaches it there; dropping it on the background moves a
		/// map, or detaches a branch into a map of its own.
		/// </summary>
		public override void MouseUp (object sender, MouseEventArgs e) {
			ControllerNode node = dragNode, target = dropTarget;
			bool dropped = dragging;
			dragNode = dropTarget = null;
			dragging = panning = false;
			if (!dropped) {
				canvas.Invalidate();
				return;
			}
			if (target != null) {
				if (target != node.Parent)
					App.AttachToNewParent(node.Abstraction, target.Abstraction);
			} else {
				Point to = new Point(node.Presentation.Location.X + dragDelta.X, node.Presentation.Location.Y + dragDelta.Y);
				if (node.IsRoot)
					SetLocation(node.Abstraction, to.X, to.Y);
				else {
					node.Presentation.Location = to;
					App.DetachFromParent(node.Abstraction);
				}
			}
			LayoutAll();
		}

		#region Dropping templates

		private static ITemplate DraggedTemplate (DragEventArgs e) {
			foreach (string format in e.Data.GetFormats()) {
				ITemplate t = e.Data.GetData(format) as ITemplate;
				if (t != null)
					return t;
			}
			return null;
		}

		private ControllerNode BoxAt (DragEventArgs e) {
			return BoxAt(canvas.ToWorld(control.PointToClient(new Point(e.X, e.Y))));
		}

		public override void DragEnter (object sender, DragEventArgs e) {
			DragOver(sender, e);
		}

		/// <summary>
		/// A template dragged from the template panel: the box under it is marked as the one
		/// the template will go on.
		/// </summary>
		public override void DragOver (object sender, DragEventArgs e) {
			e.Effect = DraggedTemplate(e) != null ? DragDropEffects.Copy : DragDropEffects.None;
			ControllerNode target = e.Effect == DragDropEffects.Copy ? BoxAt(e) : null;
			if (target != dropTarget) {
				dropTarget = target;
				canvas.Invalidate();
			}
		}

		public override void DragLeave (object sender, EventArgs e) {
			dropTarget = null;
			canvas.Invalidate();
		}

		/// <summary>
		/// Runs a dropped template on the box it was dropped on, or as a new map on the background.
		/// </summary>
		public override void DragDrop (object sender, DragEventArgs e) {
			ITemplate t = DraggedTemplate(e);
			ControllerNode target = BoxAt(e);
			dropTarget = null;
			if (t == null)
				return;
			SetSelection(target == null ? null : target.Abstraction);
			App.RunTemplateScript(t);
		}

		#endregion

		public override void MouseWheel (object sender, MouseEventArgs e) {
			if ((System.Windows.Forms.Control.ModifierKeys & Keys.Control) != 0)
				RelativeZoom(e.Delta > 0 ? 1f : -1f);
			else if ((System.Windows.Forms.Control.ModifierKeys & Keys.Shift) != 0)
				Pan(-e.Delta / 2, 0);
			else
				Pan(0, -e.Delta / 2);
		}

		#endregion

		#region Zoom

		public override bool CanZoom () {
			return true;
		}

		public float Zoom {
			get { return canvas.Zoom; }
		}

		/// <summary>
		/// Zooms keeping the centre of the window in place.
		/// </summary>
		public override void SetZoom (float z) {
			Size client = ClientSize;
			PointF centre = new PointF(canvas.Offset.X + client.Width / 2f / canvas.Zoom,
					canvas.Offset.Y + client.Height / 2f / canvas.Zoom);
			canvas.Zoom = z;
			canvas.Offset = new PointF(centre.X - client.Width / 2f / canvas.Zoom, centre.Y - client.Height / 2f / canvas.Zoom);
			ExitEditMode();
		}

		public override void RelativeZoom (float zoomStep) {
			SetZoom(canvas.Zoom * (float)Math.Pow(1.25, zoomStep));
		}

		/// <summary>
		/// Zooms and scrolls so a world rectangle fills the window, never above full size.
		/// </summary>
		private void ZoomToFit (Rectangle r) {
			if (r.IsEmpty)
				return;
			r.Inflate(20, 20);
			Size client = ClientSize;
			canvas.Zoom = Math.Min(1f, Math.Min((float)client.Width / r.Width, (float)client.Height / r.Height));
			canvas.Offset = new PointF(r.X + r.Width / 2f - client.Width / 2f / canvas.Zoom,
					r.Y + r.Height / 2f - client.Height / 2f / canvas.Zoom);
		}

		public override void ZoomToFitWorkspace (bool animate) {
			ZoomToFit(canvas.Bounds);
		}

		public void ZoomToFitMap (bool animate) {
			FernMap map = selection != null ? selection.MyMap : maps.Count > 0 ? maps[0] : null;
			if (map != null)
				ZoomToFit(map.Bounds);
		}

		public void ZoomToFitPage () {
			ZoomToFit(printPage.Bounds);
		}

		#endregion

		#region Painting

		/// <summary>
		/// Draws the view; onScreen adds the selection, dragging and page guides.
		/// </summary>
		private void Paint (Graphics g, bool onScreen) {
			GraphicsState state = g.Save();
			canvas.ApplyTransform(g);
			printPage.PaintBackground(g);
			canvas.Paint(g);
			PaintMapReferences(g);
			if (onScreen) {
				PaintSelection(g);
				if (printPage.IsVisible)
					printPage.Paint(g);
			}
			g.Restore(state);
			PaintWatermark(g, onScreen ? control.ClientRectangle : Rectangle.Round(g.VisibleClipBounds));
			if (onScreen)
				PaintOverview(g);
		}

		/// <summary>
		/// The whole workspace in small in the bottom right corner, with the part in the window
		/// framed: always (On), never (Off), or while the workspace overflows the window (Auto).
		/// </summary>
		private void PaintOverview (Graphics g) {
			Rectangle world = canvas.Bounds;
			Size client = ClientSize;
			Rectangle visible = new Rectangle(canvas.ToWorld(Point.Empty), new Size((int)(client.Width / canvas.Zoom), (int)(client.Height / canvas.Zoom)));
			if (world.IsEmpty || MapOverview == DisplayOption.Off || (MapOverview == DisplayOption.Auto && visible.Contains(world)))
				return;
			world.Inflate(EXPORT_MARGIN, EXPORT_MARGIN);
			float scale = FitScale(world, new Size(client.Width / 5, client.Height / 5));
			if (scale <= 0)
				return;
			Rectangle frame = new Rectangle(client.Width - (int)(world.Width * scale) - 10, client.Height - (int)(world.Height * scale) - 10,
					(int)(world.Width * scale), (int)(world.Height * scale));
			g.FillRectangle(Brushes.White, frame);
			Render(g, world, frame, null, true, scale);
			g.DrawRectangle(Pens.Gray, frame);
			RectangleF seen = RectangleF.Intersect(frame, new RectangleF(frame.X + (visible.X - world.X) * scale,
					frame.Y + (visible.Y - world.Y) * scale, visible.Width * scale, visible.Height * scale));
			g.DrawRectangle(Pens.RoyalBlue, seen.X, seen.Y, seen.Width, seen.Height);
		}

		private void PaintSelection (Graphics g) {
			if (selection != null && selection.Presentation.Visible) {
				Rectangle r = Rectangle.Inflate(selection.Presentation.Rectangle, 3, 3);
				using (Pen pen = new Pen(Color.RoyalBlue, 2))
					SafeDraw.Path(g, pen, selection.FernFlavor.SelectionPath(r));
				if (evaluationMode.ShowContextHull) {
					Rectangle hull = selection.Presentation.Rectangle;
					foreach (ControllerNode c in selection.Children)
						if (c.Presentation.Visible)
							hull = Rectangle.Union(hull, c.Presentation.Rectangle);
					hull.Inflate(10, 10);
					using (Pen pen = new Pen(Color.LightSteelBlue, 1))
						g.DrawRectangle(pen, hull);
				}
			}
			if (dragging) {
				GraphicsState state = g.Save();
				g.TranslateTransform(dragDelta.X, dragDelta.Y);
				foreach (ControllerNode c in dragNode.DepthFirst)
					if (c.Presentation.Visible) {
						c.Presentation.IsGhost = true;
						c.Presentation.Paint(g);
						c.Presentation.IsGhost = false;
					}
				g.Restore(state);
			}
			if (dropTarget != null)
				using (Pen pen = new Pen(Color.ForestGreen, 3))
					SafeDraw.Path(g, pen, dropTarget.FernFlavor.SelectionPath(Rectangle.Inflate(dropTarget.Presentation.Rectangle, 4, 4)));
		}

		private void PaintMapReferences (Graphics g) {
			for (int i = 0; i < maps.Count; i++)
				if (maps[i].LayoutInfo.ShowMapReferences) {
					Rectangle r = maps[i].Bounds;
					g.DrawString("Map " + (i + 1), SystemFonts.DefaultFont, Brushes.SteelBlue, r.X, r.Y - 16);
				}
		}

		/// <summary>
		/// The licence watermark, across the middle of the area.
		/// </summary>
		private static void PaintWatermark (Graphics g, Rectangle area) {
			string watermark = Ixrorio.AppAndViews.Constants.WATERMARK;
			if (string.IsNullOrEmpty(watermark))
				return;
			using (Font font = new Font(FontFamily.GenericSansSerif, Math.Max(8, area.Height / 12f), GraphicsUnit.Pixel))
			using (Brush brush = new SolidBrush(Color.FromArgb(60, Color.Gray))) {
				StringFormat format = new StringFormat();
				format.Alignment = format.LineAlignment = StringAlignment.Center;
				g.DrawString(watermark, font, brush, area, format);
			}
		}

		public override void RefreshForLogging (Graphics g) {
			Paint(g, false);
		}

		#endregion
	}
}
