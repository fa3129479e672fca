using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Ixrorio.AppAndViews;
using Ixrorio.Fern;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.Views.Fern {
	/// <summary>
	/// The box showing one node: its size follows its text and image, its look its FernFlavor.
	/// </summary>
	public class FernBox : Shape {
		public const int PADDING = 8;
		public const int MAX_TEXT_WIDTH = 160;
		public const int MIN_WIDTH = 60;
		public const int MIN_HEIGHT = 30;

		private readonly ControllerNode controller;
		private FernFlavor fernFlavor;

		/// <summary>
		/// Set by the layout: false for boxes under a folded node.
		/// </summary>
		public bool Visible = true;
		public bool Highlight;
		public bool IsGhost;
		public bool HeadingLocked;
		/// <summary>
		/// A size given by a script or the user; empty while the box fits its text.
		/// </summary>
		public Size FixedSize = Size.Empty;
		/// <summary>
		/// The width the image is drawn at; 0 for its natural width, up to the text width.
		/// </summary>
		public int ImageWidth;
		private int editPromptHeight;

		public FernBox (ControllerNode controller) {
			this.controller = controller;
		}

		public ControllerNode Controller {
			get { return controller; }
		}

		public override bool IsVisible {
			get { return Visible; }
		}

		/// <summary>
		/// The flavour class drawing the box, made again when the node changes flavour.
		/// </summary>
		public FernFlavor FernFlavor {
			get {
				NodeFlavor flavor = controller.Abstraction.Flavor.AsEnum;
				if (fernFlavor == null || FlavorFor(flavor) != fernFlavor.GetType())
					fernFlavor = (FernFlavor)Activator.CreateInstance(FlavorFor(flavor), this);
				return fernFlavor;
			}
		}

		private static Type FlavorFor (NodeFlavor flavor) {
			switch (flavor) {
			case NodeFlavor.Reason:
			case NodeFlavor.Case: return typeof(FernReason);
			case NodeFlavor.Objection:
			case NodeFlavor.GroundsChecker: return typeof(FernObjection);
			case NodeFlavor.Note: return typeof(FernNote);
			case NodeFlavor.Inference: return typeof(FernInference);
			default: return typeof(FernGeneral);
			}
		}

		public Canvas Canvas {
			get { return controller.Canvas; }
		}

		public EvaluationMode EvaluationMode {
			get { return controller.FernView.EvaluationMode; }
		}

		public Rating Rating {
			get { return controller.Abstraction.Evaluation; }
		}

		public string ImageKey {
			get { return controller.Abstraction.ImageKey; }
		}

		public Color BackColor {
			get { return FernFlavor.BackColor; }
		}

		/// <summary>
		/// The lower colour of a gradient fill.
		/// </summary>
		public Color BlendColor {
			get { return System.Windows.Forms.ControlPaint.Light(BackColor); }
		}

		public Brush Brush {
			get { return new SolidBrush(BackColor); }
		}

		public Color OutlineColor {
			get { return FernFlavor.OutlineColor; }
		}

		/// <summary>
		/// The height of the box when it shows its edit prompt instead of text.
		/// </summary>
		public int EditPromptHeight {
			get { Measure(); return editPromptHeight; }
		}

		/// <summary>
		/// The image as a thumbnail: no wider than the narrowest box holds.
		/// </summary>
		public Size MinimumImageSize {
			get {
				Image image = FernFlavor.Image;
				if (image == null)
					return Size.Empty;
				int w = Math.Min(image.Width, MIN_WIDTH - 2 * PADDING);
				return new Size(w, image.Height * w / Math.Max(1, image.Width));
			}
		}

		private string Text {
			get {
				string text = controller.Abstraction.Text;
				return string.IsNullOrEmpty(text) ? string.Empty : text;
			}
		}

		/// <summary>
		/// The prompt an empty box shows: the node's own, else its flavour's.
		/// </summary>
		public string EditPrompt {
			get {
				string prompt = controller.Abstraction.EditPrompt;
				return string.IsNullOrEmpty(prompt) ? FernFlavor.EditPrompt ?? string.Empty : prompt;
			}
		}

		private bool ShowsPrompt {
			get { return Text.Length == 0 && EditPrompt.Length > 0; }
		}

		private Size ImageSize {
			get {
				Image image = FernFlavor.Image;
				if (image == null)
					return Size.Empty;
				int w = ImageWidth > 0 ? ImageWidth : Math.Min(image.Width, MAX_TEXT_WIDTH);
				return new Size(w, image.Height * w / Math.Max(1, image.Width));
			}
		}

		private static readonly Graphics measuring = Graphics.FromImage(new Bitmap(1, 1));

		private static readonly System.Collections.Generic.Dictionary<string, SizeF> measured =
				new System.Collections.Generic.Dictionary<string, SizeF>();

		/// <summary>
		/// The size of wrapped text, remembered, since every layout measures every box again.
		/// </summary>
		private static SizeF MeasureText (string text, Font font, int width) {
			string key = font.Name + "/" + font.Size + "/" + width + "/" + text;
			SizeF size;
			if (!measured.TryGetValue(key, out size)) {
				if (measured.Count > 10000)
					measured.Clear();
				size = measuring.MeasureString(text.Length == 0 ? " " : text, font, width);
				measured[key] = size;
			}
			return size;
		}

		/// <summary>
		/// Draws text as outlines laid out at full size, so it wraps as it was measured and
		/// scales with the zoom.
		/// </summary>
		private static void DrawText (Graphics g, string text, Font font, Brush brush, Rectangle r, StringFormat format) {
			using (GraphicsPath path = new GraphicsPath()) {
				path.AddString(text, font.FontFamily, (int)font.Style, font.SizeInPoints * measuring.DpiY / 72f, r, format);
				g.FillPath(brush, path);
			}
		}

		/// <summary>
		/// Sizes the box to its text (or prompt) and image, unless it has a fixed size or is a
		/// compound holding other boxes.
		/// </summary>
		public void Measure () {
			FernFlavor flavor = FernFlavor;
			int textWidth = FixedSize.IsEmpty || controller.FernView.AutoTrim ?
					MAX_TEXT_WIDTH : Math.Max(10, FixedSize.Width - 2 * PADDING);
			SizeF prompt = MeasureText(EditPrompt, flavor.Font, textWidth);
			SizeF text = ShowsPrompt ? prompt : MeasureText(Text, flavor.Font, textWidth);
			Size image = ImageSize;
			editPromptHeight = Math.Max(MIN_HEIGHT, (int)Math.Ceiling(prompt.Height) + 2 * PADDING);
			if (controller.Abstraction.IsCompound && HasInternals)
				return;
			Size s = new Size(
					Math.Max(MIN_WIDTH, Math.Max((int)Math.Ceiling(text.Width) + 4, image.Width) + 2 * PADDING),
					Math.Max(MIN_HEIGHT, (int)Math.Ceiling(text.Height) + image.Height + 2 * PADDING));
			if (!FixedSize.IsEmpty && !controller.FernView.AutoTrim)
				s = new Size(FixedSize.Width, Math.Max(FixedSize.Height, s.Height));
			Size = s;
		}

		private bool HasInternals {
			get {
				foreach (ControllerNode c in controller.Children)
					if (c.Abstraction.IsInternal)
						return true;
				return false;
			}
		}

		/// <summary>
		/// The evaluation's dot (indicators) and sign (icons) at the top left of the box.
		/// </summary>
		private void PaintRating (Graphics g, Rectangle r) {
			Rating rating = Rating;
			if (rating == Rating.Unset)
				return;
			if (EvaluationMode.ShowIndicators) {
				// A claim, premise or basis is accepted, rejected or left open; a reason or objection weighed.
				Color color = rating == Rating.Accept ? Constants.COLOR_REASON_OUTLINE :
						rating == Rating.Reject ? Constants.COLOR_OBJECTION_OUTLINE :
						rating == Rating.TakeNoStand ? Constants.COLOR_REASON_OUTLINE_MAKESNODIFF :
						FernFlavor is FernObjection ? FernObjection.RatingColor(rating) : FernReason.RatingColor(rating);
				using (Brush brush = new SolidBrush(color))
					g.FillEllipse(brush, r.X + 3, r.Y + 3, 7, 7);
			}
			if (EvaluationMode.ShowIcons) {
				string sign;
				switch (rating) {
				case Rating.Accept: sign = "\u2714"; break;
				case Rating.Reject: sign = "\u2718"; break;
				case Rating.TakeNoStand: sign = "?"; break;
				case Rating.Strong: sign = "++"; break;
				case Rating.Weak: sign = "+"; break;
				default: sign = "0"; break;
				}
				g.DrawString(sign, SystemFonts.DefaultFont, Brushes.DimGray, r.X + 10, r.Y + 1);
			}
		}

		/// <summary>
		/// The plus below a folded box; clicking it unfolds the branch.
		/// </summary>
		public Rectangle FoldMark {
			get { return new Rectangle(Rectangle.X + Rectangle.Width / 2 - 5, Rectangle.Bottom + 2, 10, 10); }
		}

		public override bool HitTest (Point p) {
			if (!Visible)
				return false;
			// Compounds are hit only on their rim, so the boxes inside them can be picked.
			if (controller.Abstraction.IsCompound && HasInternals) {
				Rectangle inner = Rectangle;
				inner.Inflate(-FernLayoutInfo.COMPOUND_PADDING, -FernLayoutInfo.COMPOUND_PADDING);
				return Rectangle.Contains(p) && !inner.Contains(p);
			}
			return Rectangle.Contains(p);
		}

		public override void Paint (Graphics g) {
			FernFlavor flavor = FernFlavor;
			Rectangle r = Rectangle;
			using (Pen pen = flavor.AdjustPen(new Pen(flavor.OutlineColor, 2))) {
				flavor.PaintBackground(g, r, pen);
				if (flavor.ShowOutline && controller.ShowOutline)
					SafeDraw.Path(g, pen, flavor.Path(r));
			}
			Rectangle content = Rectangle.Inflate(r, -PADDING, -PADDING);
			Size imageSize = ImageSize;
			if (imageSize.Width > 0) {
				g.DrawImage(flavor.Image, new Rectangle(r.X + (r.Width - imageSize.Width) / 2, content.Y,
						imageSize.Width, imageSize.Height));
				content.Y += imageSize.Height;
				content.Height -= imageSize.Height;
			}
			if (!(controller.Abstraction.IsCompound && HasInternals)) {
				StringFormat format = new StringFormat();
				format.Alignment = StringAlignment.Center;
				DrawText(g, ShowsPrompt ? EditPrompt : Text, flavor.Font, ShowsPrompt ? Brushes.Gray : Brushes.Black, content, format);
			}
			PaintRating(g, r);
			if (controller.FernView.ShowLockedHeading && HeadingLocked)
				g.FillRectangle(Brushes.DarkGray, r.Right - 8, r.Top + 2, 6, 6);
			if (!controller.VisibleChildren && controller.CanShowHideChildren) {
				// A folded branch shows a plus below its box.
				Rectangle mark = FoldMark;
				g.FillRectangle(Brushes.White, mark);
				g.DrawRectangle(Pens.Gray, mark);
				g.DrawLine(Pens.Black, mark.X + 2, mark.Y + 5, mark.Right - 2, mark.Y + 5);
				g.DrawLine(Pens.Black, mark.X + 5, mark.Y + 2, mark.X + 5, mark.Bottom - 2);
			}
			if (controller.IsDimmed || IsGhost)
				using (Brush veil = new SolidBrush(Color.FromArgb(IsGhost ? 150 : (int)(255 * (1 - controller.FernView.DimmedVisibility)), Color.White)))
					g.FillRectangle(veil, Rectangle.Inflate(r, 1, 1));
		}
	}

	/// <summary>
	/// The look of every flavour without a class of its own: a rounded box with a plain
	/// outline, tinted where the node is, in its own fill and outline where it has a style.
	/// </summary>
	public class FernGeneral : FernFlavor {

		public FernGeneral (FernBox box) : base(box) { }

		public override NodeFlavor MyFlavor {
			get { return FernBox.Controller.Abstraction.Flavor.AsEnum; }
		}

		protected override Color DefaultBackColor {
			get {
				IFlavor flavor = FernBox.Controller.Abstraction.Flavor;
				if (flavor.FillStyle != null && flavor.FillStyle.Show)
					return flavor.FillStyle.Color;
				return flavor.IsTinted ? Services.GetNeutralNodeColor(flavor.Tint) : Color.White;
			}
		}

		protected override Color DefaultOutlineColor {
			get {
				IBoxStyle style = FernBox.Controller.Abstraction.Flavor.BoxStyle;
				return style != null ? style.Color : Color.Black;
			}
		}

		public override bool ShowOutline {
			get {
				IBoxStyle style = FernBox.Controller.Abstraction.Flavor.BoxStyle;
				return (style == null || style.Show) && base.ShowOutline;
			}
		}

		public override GraphicsPath Path (Rectangle r) {
			return RoundedPath(r, 6);
		}

		public override GraphicsPath SelectionPath (Rectangle r) {
			return RoundedPath(r, 9);
		}
	}
}
