/*
 * Rectangular objection flavor whose fill and outline follow the box's rating while evaluations
 * are shown, and which outlines rebuttals in orange.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Ixrorio.AppAndViews;
using Ixrorio.Fern;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.Views.Fern {
	public class FernObjection : FernFlavor {

		public FernObjection (FernBox shape) : base(shape) { }

		protected override Color EvaluatedBackColor {
			get {
				// Ratings without a case fall back to white.
				switch (FernBox.Rating) {
				case Rating.Strong: return Constants.COLOR_OBJECTION_STRONG;
				case Rating.Weak: return Constants.COLOR_OBJECTION_WEAK;
				case Rating.MakesNoDiff: return Constants.COLOR_OBJECTION_MAKESNODIFF;
				default: return Color.White;
				}
			}
		}

		protected override Color RatedOutlineColor {
			get {
				// A rebuttal is outlined dark orange unless it is rated MakesNoDiff, which takes
				// that rating's outline colour like any other objection.
				return (
						IsRebuttal &&
						Rating != Rating.MakesNoDiff) ?
						Color.DarkOrange :
						RatingColor(FernBox.Rating);
			}
		}

		public static Color RatingColor (Rating r) {
			switch (r) {
			case Rating.Strong: return Constants.COLOR_OBJECTION_OUTLINE_STRONG;
			case Rating.Weak: return Constants.COLOR_OBJECTION_OUTLINE_WEAK;
			case Rating.MakesNoDiff: return Constants.COLOR_OBJECTION_OUTLINE_MAKESNODIFF;
			default: return Constants.COLOR_OBJECTION_OUTLINE;
			}

		}

		/// <summary>
		/// Strong maps to orange-red and Weak to peach; MakesNoDiff shares the objection outline
		/// colour, and anything else is dark orange.
		/// </summary>
		public static Color RebuttalColor (Rating r) {
			switch (r) {
			case Rating.Strong: return Color.OrangeRed;
			case Rating.Weak: return Color.PeachPuff;
			case Rating.MakesNoDiff: return Constants.COLOR_OBJECTION_OUTLINE_MAKESNODIFF;
			default: return Color.DarkOrange;
			}
		}

		protected override Color DefaultOutlineColor {
			get {
				if (IsRebuttal)
					return Color.DarkOrange;
				return Constants.COLOR_OBJECTION_OUTLINE;
			}
		}

		public override bool IsRebuttal {
			// For example, repetition 1 makes a rebuttal and 2 does not.
			get { return IsOddRepetition; }
		}

		public override GraphicsPath Path (Rectangle r) {
			return RectanglePath(r);
		}

		public override GraphicsPath SelectionPath (Rectangle r) {
			return Path(r);
		}

		public override NodeFlavor MyFlavor {
			get { return NodeFlavor.Objection; }
		}

		public override bool ShowOutline {
			// Ignores the controller's ShowOutline setting, so objections are always outlined.
			get { return true; }
		}

		public override string EditPrompt {
			get { return FernReason.GetEditPrompt(FernBox.Controller, "FernObjection"); }
		}
	}
}
