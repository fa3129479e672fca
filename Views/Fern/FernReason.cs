/*
 * Gives a reason box its look: a rounded shape with a 10 pixel radius, and fill and outline colors
 * taken from the box's rating. The base FernFlavor uses EvaluatedBackColor and RatedOutlineColor
 * only while evaluations are shown, and the plain defaults otherwise.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Ixrorio.AppAndViews;
using Ixrorio.Fern;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.Views.Fern {
	public class FernReason : FernFlavor {

		public FernReason (FernBox shape) : base(shape) { }

		/// <summary>
		/// Any rating other than the three named ones fills white.
		/// </summary>
		protected override Color EvaluatedBackColor {
			get {
				switch (FernBox.Rating) {
				case Rating.Strong: return Constants.COLOR_REASON_STRONG;
				case Rating.Weak: return Constants.COLOR_REASON_WEAK;
				case Rating.MakesNoDiff: return Constants.COLOR_REASON_MAKESNODIFF;
				default: return Color.White;
				}
			}
		}

		protected override Color RatedOutlineColor {
			get { return RatingColor(FernBox.Rating); }
		}

		public override bool IsRebuttal {
			get { return IsOddRepetition; }
		}

		/// <summary>
		/// Any other rating gets the plain reason outline, the same color as DefaultOutlineColor.
		/// </summary>
		public static Color RatingColor (Rating r) {
			switch (r) {
			case Rating.Strong: return Constants.COLOR_REASON_OUTLINE_STRONG;
			case Rating.Weak: return Constants.COLOR_REASON_OUTLINE_WEAK;
			case Rating.MakesNoDiff: return Constants.COLOR_REASON_OUTLINE_MAKESNODIFF;
			default: return Constants.COLOR_REASON_OUTLINE;
			}
		}

		protected override Color DefaultOutlineColor {
			get { return Constants.COLOR_REASON_OUTLINE; }
		}

		public override GraphicsPath Path (Rectangle r) {
			return RoundedPath(r, 10);
		}

		public override GraphicsPath SelectionPath (Rectangle r) {
			// The selection path has a 13 pixel radius against 10 for the shape itself.
			return RoundedPath(r, 13);
		}

		public override NodeFlavor MyFlavor {
			get { return NodeFlavor.Reason; }
		}

		/// <summary>
		/// Returns true instead of the controller's ShowOutline setting, so reason outlines are
		/// drawn whatever that setting is.
		/// </summary>
		public override bool ShowOutline {
			get { return true; }
		}

		public override string EditPrompt {
			// The key is the literal "FernReason", not the runtime type name, so a subclass still
			// reads the reason prompts.
			get { return GetEditPrompt(FernBox.Controller, "FernReason"); }
		}

		/// <summary>
		/// Key suffix: "Conclusion" for the root, "UpwardLinking" for orientation At, otherwise
		/// none. Example: "FernReason.GeneralConclusion".
		/// </summary>
		internal static string GetEditPrompt (ControllerNode controller, string key) {
			return FernData.GetString(key + ".General" +
					(controller.Abstraction.IsRoot ? "Conclusion": controller.Orientation == NodeOrientation.At ? "UpwardLinking" : string.Empty));
		}
	}
}
