/*
 * Flavor that draws a node as a note with a folded top-right corner, using its own font and a
 * black pen thinned by 1.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Ixrorio.AppAndViews;
using Ixrorio.Fern;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.Views.Fern {
	/// <summary>
	/// An instance of FernFlavor showing a node's text within a note with a folded corner.
	/// </summary>
	public class FernNote : FernFlavor {

		public FernNote (FernBox shape) : base(shape) { }

		protected override Color DefaultBackColor {
			get {
				Color color;

				//flagged nodes override the background colour
				IFlavor flavor = FernBox.Controller.Abstraction.Flavor;
				// A tint wins; otherwise the note colour is used only when an outline shows, and
				// transparent is used when it doesn't, which makes the base PaintBackground skip
				// the fill.
				if (flavor.IsTinted)
					color = Services.GetNeutralNodeColor(flavor.Tint);
				else if (ShowOutline)
					color = Constants.COLOR_NOTE;
				else
					color = Color.Transparent;

				return color;
			}
		}

		public override Pen AdjustPen (Pen pen) {
			pen.Color = Color.Black;
			pen.Width -= 1;
			return pen;
		}

		protected override string FontFace {
			get { return "Comic sans MS"; }
		}

		public override GraphicsPath Path (Rectangle r) {
			return GetPath(r);
		}

		public override GraphicsPath SelectionPath (Rectangle r) {
			return GetPath(r);
		}

		private GraphicsPath GetPath (Rectangle r) {
			GraphicsPath gp = new GraphicsPath();

			float left = r.X;
			float top = r.Y;
			float right = r.X + r.Width;
			float bottom = r.Y + r.Height;

			// Left edge down, bottom edge across, then the diagonal cut from (right, top+10) to
			// (right-10, top); the joined lines add the right side, and CloseFigure adds the top
			// edge back to the left.
			gp.AddLine(left, top, left, bottom);
			gp.AddLine(left, bottom, right, bottom);
			gp.AddLine(right, top + 10, right - 10, top);

			gp.CloseFigure();

			return gp;
		}

		public override void PaintBackground (
				Graphics g,
				Rectangle rect,
				Pen pen) {
			base.PaintBackground(g, rect, pen);
			// The fold is stroked after the base fill so it sits on top: down 10 from (right-10,
			// top), then across to the right edge, forming the crease under the diagonal.
			if (ShowOutline) {
				int boundLength = 10;

				float top = rect.Y;
				float right = rect.X + rect.Width;

				GraphicsPath gp = new GraphicsPath();
				gp.AddLine(right - boundLength, top, right - boundLength, top + boundLength);
				gp.AddLine(right - boundLength, top + boundLength, right, top + boundLength);

				SafeDraw.Path(g, pen, gp);
				gp.Dispose();
			}
		}

		public override NodeFlavor MyFlavor {
			get { return NodeFlavor.Note; }
		}

		public override string EditPrompt {
			get {
				// The key is built from the runtime type name, so a subclass looks up its own
				// prompt.
				return FernData.GetString(GetType().Name + ".General");
			}
		}
	}
}
