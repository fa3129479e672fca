/*
 * Flavor for inference nodes: no outline, a transparent default fill, a smaller font, a fixed size
 * and a snug fit, with its shape borrowed from the parent box.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Ixrorio.Fern;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.Views.Fern {
	/// <summary>
	/// An instance of FernFlavor for an inference node, drawn with its parent's outline.
	/// </summary>
	public class FernInference : FernFlavor {

		public FernInference (FernBox shape)
			: base(shape) { }

		public override Pen AdjustPen (Pen pen) {
			// Always thins the pen by 1 whatever the rating, replacing the base rating
			// adjustments.
			pen.Width -= 1;
			return pen;
		}

		protected override string FontFace {
			get { return "Bookman Old Style"; }
		}

		protected override int FontSize {
			get { return 10; }
		}

		public override bool ShowOutline {
			get { return false; }
		}

		protected override Color DefaultBackColor {
			get { return Color.Transparent; }
		}

		public override bool IsResizable {
			get { return false; }
		}

		public override bool SnugFit {
			get { return true; }
		}

		public override GraphicsPath Path (Rectangle r) {
			GraphicsPath path;
			// Below the root and outside debug, r is ignored and the parent's path, built from the
			// parent's rectangle, is returned, so the inference is outlined by its parent's shape.
			if (!FernBox.Controller.IsRoot && !FernBox.Controller.FernView.Debug) {
				FernBox parent = FernBox.Controller.Parent.Presentation;
				path = parent.FernFlavor.Path(parent.Rectangle);
			} else {
				path = RectanglePath(r);
			}
			return path;
		}

		public override GraphicsPath SelectionPath (Rectangle r) {
			return Path(r);
		}

		public override NodeFlavor MyFlavor {
			get { return NodeFlavor.Inference; }
		}

	}
}
