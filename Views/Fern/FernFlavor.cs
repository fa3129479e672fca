/*
 * Abstract base for the drawing style of a fern box: its shape paths, font, fill and outline
 * colours, pen tweaks and an optional cached image. Subclasses supply Path and SelectionPath and
 * override virtual properties. The public colour properties switch to the rated or evaluated
 * variants whenever the box's evaluation mode shows evaluations. PaintBackground fills the box's
 * path, in gold when highlighted and otherwise with a gradient or the box's brush, then adds
 * horizontal gradient edge lines. The path helpers draw their detailed shape only when the canvas
 * depicts details, and fall back to a rectangle otherwise.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using DesignByContract;
using Ixrorio.AppAndViews;
using Ixrorio.Fern;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.Views.Fern {

	/// <summary>
	/// A template providing the visual style for a fern box.
	/// </summary>
	public abstract class FernFlavor {

		/// <summary>
		/// Together with _imageKey this caches the last image lookup, so Image queries ImageCache
		/// only when the box's key changes.
		/// </summary>
		private Image displayImage;
		public readonly FernBox FernBox;
		/// <summary>
		/// ClearImageKey sets this to null, which differs from any non-null key, so the next Image
		/// read repeats the lookup.
		/// </summary>
		protected string _imageKey = string.Empty;

		public FernFlavor (FernBox box) {
			// Required because almost every member reads through FernBox.
			DBC.Require(box != null);
			FernBox = box;
		}

		public abstract NodeFlavor MyFlavor { get; }

		public abstract GraphicsPath Path (Rectangle r);

		public abstract GraphicsPath SelectionPath (Rectangle r);

		/// <summary>
		/// Static, so it is shared by every flavor; when false, Image returns null without touching
		/// the cache.
		/// </summary>
		public static bool ShowImages = true;

		public Rating Rating {
			get { return FernBox.Rating; }
		}

		public virtual bool IsResizable {
			get { return true; }
		}

		public virtual bool IsEditable {
			get { return true; }
		}

		public virtual bool SnugFit {
			get { return false; }
		}

		//indicates if the fern box should get more contrasting
		public virtual bool IncreaseOpacity {
			get { return false; }
		}

		//indicates if other boxes read from this box should be dimmed as well
		public virtual bool DimAsParent {
			get { return false; }
		}

		protected virtual string FontFace {
			get { return "Arial"; }
		}

		protected virtual int FontSize {
			get { return 12; }
		}

		public Font Font {
			get {
				// The controller's FontSizeDelta is added only while connected; for example, base
				// 12 with a delta of 2 gives 14.
				int fontSize = FontSize;
				if (FernBox.Controller.Connected) {
					fontSize += FernBox.Controller.Abstraction.FontSizeDelta;
				}
				return FactoryFonts.GetFont(FontFace, fontSize);
			}
		}

		public virtual string EditPrompt {
			get { return null; }
		}

		//returns the rated or the default outline color
		public Color OutlineColor {
			get {
				Color color;
				// The base RatedOutlineColor returns the default, so a subclass can override just
				// one of the two colours.
				if (FernBox.EvaluationMode.ShowEvaluations)
					color = RatedOutlineColor;
				else color = DefaultOutlineColor;

				return color;
			}
		}

		protected virtual Color DefaultOutlineColor {
			get { return Color.Black; }
		}

		protected virtual Color RatedOutlineColor {
			get {
				return DefaultOutlineColor;
			}
		}

		public virtual bool IsRebuttal {
			get { return false; }
		}

		protected virtual bool IsOddRepetition {
			get {
				// True for odd repetitions such as 1 or 3, false for 0 or 2; subclasses use it to
				// mark rebuttals.
				return FernBox.Controller.Abstraction.Flavor.Repetition % 2 == 1;
			}
		}

		public virtual bool ShowOutline {
			get { return FernBox.Controller.ShowOutline; }
		}

		//returns the evaluated or the default fill color
		public Color BackColor {
			get {
				return FernBox.EvaluationMode.ShowEvaluations ?
					 EvaluatedBackColor :
					 DefaultBackColor;
			}
		}

		protected virtual Color DefaultBackColor {
			get { return Color.White; }
		}

		protected virtual Color EvaluatedBackColor {
			get {
				return DefaultBackColor;
			}
		}

		//indicates if the box being shaded should be drawn with a gradient
		public virtual bool UseGradientShading {
			get {
				return false;
			}
		}

		//indicates if the top of the box should be rounded off
		//or straight horizontal
		public virtual bool HasRoundedTop {
			get { return false; }
		}

		//fine tunes the pen to be passed to the PaintBackground function
		public virtual Pen AdjustPen (Pen pen) {
			// Mutates and returns the same pen, and only while evaluations are shown: Weak thins
			// it by 1, Strong thickens it by 1, MakesNoDiff dashes it, and any other rating leaves
			// it unchanged.
			if (FernBox.EvaluationMode.ShowEvaluations) {
				if (FernBox.Rating == Rating.Weak)
					pen.Width -= 1;
				else if (FernBox.Rating == Rating.Strong)
					pen.Width += 1;
				else if (FernBox.Rating == Rating.MakesNoDiff)
					pen.DashStyle = DashStyle.Dash;
			}
			return pen;
		}

		public void ClearImageKey() {
			_imageKey = null;
		}

		//an image displayed along with the shape
		public Image Image {
			get {
				Image image = null;
				if (ShowImages) {
					string key = FernBox.ImageKey;
					// A lookup runs only when the key differs from the one cached.
					if (key != _imageKey) {
						if (ImageCache.ContainsImage(key)) {
							displayImage = ImageCache.GetImage(key);
							_imageKey = key;
						} else {
							// The missing key is not remembered, so a later read tries the cache
							// again and can pick up an image added since.
							displayImage = null;
							_imageKey = string.Empty;
						}
					}

					image = displayImage;
				}
				return image;
			}
		}

		public virtual bool CanToggleImageSize {
			get { return true; }
		}

		public virtual bool UseSmallFont {
			get { return false; }
		}

		public virtual bool CanSetLockHeading {
			get { return true; }
		}

		public virtual void PaintBackground (
				Graphics g,
				Rectangle r,
				Pen pen) {
			// Highlighting takes precedence: the box gets a gold fill and no gradient edge lines.
			if (FernBox.Highlight) {
				using (GraphicsPath path = Path(r))
					g.FillPath(
						Brushes.Gold,
						path
					);
			} else {
				// A transparent back colour skips both the fill and the edge lines, which is how
				// boxes with a transparent default stay unfilled.
				if (BackColor != Color.Transparent) {
					if (UseGradientShading)
						DrawGradientFilled(g, r);
					else using (GraphicsPath path = Path(r))
						g.FillPath(FernBox.Brush, path);

					// DrawGradientOutline checks UseGradientShading itself, so in the plain-fill
					// case it draws nothing.
					DrawGradientOutline(g, r);
				}
			}
		}

		private void DrawGradientFilled (Graphics g, Rectangle r) {
			// The path and brush are built at the origin and the graphics is translated back, so
			// the vertical gradient runs from the rectangle's own top to its bottom; Save and
			// Restore undo the translation.
			Point location = r.Location;
			r.Location = Point.Empty;

			GraphicsState state = g.Save();
			Brush drawingBrush = new LinearGradientBrush(
					r, FernBox.BackColor, FernBox.BlendColor,
					LinearGradientMode.Vertical
			);
			g.TranslateTransform(location.X, location.Y);
			using (GraphicsPath path = Path(r))
				g.FillPath(drawingBrush, path);
			drawingBrush.Dispose();
			g.Restore(state);
		}

		private void DrawGradientOutline (Graphics g, Rectangle r) {
			if (UseGradientShading) {
				// Edge lines are drawn without smoothing, and afterwards the mode is set to
				// AntiAlias whatever it was before.
				g.SmoothingMode = SmoothingMode.None;
				Pen drawingPen = new Pen(FernBox.BackColor, -1);
				drawingPen.EndCap = LineCap.NoAnchor;

				int left = r.Left;
				int right = r.Right;
				// With a rounded top the top line is inset 10 on each side to clear the corner
				// arcs; for example, Left 0 and Right 100 give a line from 10 to 90.
				if (HasRoundedTop) {
					left += 10;
					right -= 10;
				}

				// Ghost boxes get no top line, but the bottom line in the blend colour is always
				// drawn.
				if (!FernBox.IsGhost)
					SafeDraw.Line(g, drawingPen, left, r.Top, right, r.Top);
				drawingPen.Color = FernBox.BlendColor;
				SafeDraw.Line(g, drawingPen, r.Left, r.Bottom, r.Right, r.Bottom);
				drawingPen.Dispose();

				g.SmoothingMode = SmoothingMode.AntiAlias;
			}
		}

		protected GraphicsPath RoundedPath (Rectangle border, int r) {
			DBC.Require(r >= 0);
			GraphicsPath p = new GraphicsPath();
			if (FernBox.Canvas.DepictDetails) {
				float left = border.X;
				float top = border.Y;
				float right = border.Right;
				float bottom = border.Bottom;

				// Each corner is a quarter arc inside a 2r square, added clockwise from the top
				// left; CloseFigure joins them with straight edges. For example, border
				// (0,0,100,40) with r 8 puts the squares at (0,0), (84,0), (84,24) and (0,24).
				p.AddArc(left, top, 2 * r, 2 * r, 180, 90);
				p.AddArc(right - 2 * r, top, 2 * r, 2 * r, -90, 90);
				p.AddArc(right - 2 * r, bottom - 2 * r, 2 * r, 2 * r, 0, 90);
				p.AddArc(left, bottom - 2 * r, 2 * r, 2 * r, 90, 90);
			} else {
				p.AddRectangle(border);
			}
			p.CloseFigure();
			return p;
		}

		protected GraphicsPath SemiRoundedPath (Rectangle border, int r) {
			DBC.Require(r >= 0);
			GraphicsPath p = new GraphicsPath();
			if (FernBox.Canvas.DepictDetails) {
				float left = border.X;
				float top = border.Y;
				float right = border.Right;
				float bottom = border.Bottom;
				// Only the top corners are rounded; the bottom line runs right to left and
				// CloseFigure joins it back up the left side.
				p.AddArc(left, top, 2 * r, 2 * r, 180, 90);
				p.AddArc(right - 2 * r, top, 2 * r, 2 * r, -90, 90);
				p.AddLine(right, bottom, left, bottom);
			} else {
				p.AddRectangle(border);
			}
			p.CloseFigure();
			return p;
		}

		protected GraphicsPath OpenSemiRoundedPath (Rectangle border, int r) {
			DBC.Require(r >= 0);
			GraphicsPath p = new GraphicsPath();
			if (FernBox.Canvas.DepictDetails) {
				float left = border.X;
				float top = border.Y;
				float right = border.Right;
				float bottom = border.Bottom;

				// Left side up to the arc, the two top arcs, then down the right side; the figure
				// is left open, so no bottom edge is stroked.
				p.AddLine(left, bottom, left, top + r);
				p.AddArc(left, top, 2 * r, 2 * r, 180, 90);
				p.AddArc(right - 2 * r, top, 2 * r, 2 * r, -90, 90);
				p.AddLine(right, top + r, right, bottom);
			} else
				p = OpenRectanglePath(border);
			return p;
		}

		/// <summary>
		/// Three sides without the bottom, matching the open fallback used above.
		/// </summary>
		protected GraphicsPath OpenRectanglePath (Rectangle r) {
			GraphicsPath p = new GraphicsPath();
			float left = r.Left;
			float top = r.Top;
			float right = r.Right;
			float bottom = r.Bottom;

			p.AddLine(left, bottom, left, top);
			p.AddLine(left, top, right, top);
			p.AddLine(right, top, right, bottom);
			return p;
		}

		protected GraphicsPath RectanglePath (Rectangle r) {
			GraphicsPath p = new GraphicsPath();
			p.AddRectangle(r);
			return p;
		}

		protected GraphicsPath OctagonalPath (Rectangle border, int indent) {
			DBC.Require(indent >= 0);

			GraphicsPath p = new GraphicsPath();
			if (FernBox.Canvas.DepictDetails) {
				float left = border.X;
				float top = border.Y;
				float right = border.Right;
				float bottom = border.Bottom;

				// Consecutive AddLine calls are joined, which inserts the diagonal corner cuts,
				// and CloseFigure adds the last one; for example, indent 5 on a width of 50 gives
				// a top edge from 5 to 45.
				p.AddLine(left + indent, top, right - indent, top);
				p.AddLine(right, top + indent, right, bottom - indent);
				p.AddLine(right - indent, bottom, left + indent, bottom);
				p.AddLine(left, bottom - indent, left, top + indent);
			} else {
				p.AddRectangle(border);
			}
			p.CloseFigure();
			return p;
		}

	}
}
