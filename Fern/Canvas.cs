using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Ixrorio.Fern {

	/// <summary>
	/// Something drawn on a canvas layer.
	/// </summary>
	public abstract class Entity {

		public virtual bool IsVisible {
			get { return true; }
		}

		public abstract Rectangle Bounds { get; }

		public abstract void Paint (Graphics g);

		public virtual bool HitTest (Point p) {
			return IsVisible && Bounds.Contains(p);
		}
	}

	/// <summary>
	/// An entity occupying a rectangle of its own.
	/// </summary>
	public abstract class Shape : Entity {

		private Rectangle rectangle;

		public Rectangle Rectangle {
			get { return rectangle; }
			set { rectangle = value; }
		}

		public Point Location {
			get { return rectangle.Location; }
			set { rectangle.Location = value; }
		}

		public Size Size {
			get { return rectangle.Size; }
			set { rectangle.Size = value; }
		}

		public int Width {
			get { return rectangle.Width; }
		}

		public int Height {
			get { return rectangle.Height; }
		}

		public Point Center {
			get { return new Point(rectangle.X + rectangle.Width / 2, rectangle.Y + rectangle.Height / 2); }
		}

		public override Rectangle Bounds {
			get { return rectangle; }
		}
	}

	/// <summary>
	/// A line from one shape to another, leaving and entering by the facing sides, with an arrow
	/// at the end and an optional label at its middle.
	/// </summary>
	public class Edge : Entity {

		public readonly Shape From;
		public readonly Shape To;
		public Color Color = Color.Gray;
		public string Label = string.Empty;
		public Font LabelFont = SystemFonts.DefaultFont;
		/// <summary>
		/// Joins the shapes side to side wherever they do not overlap across.
		/// </summary>
		public bool Horizontal;

		public Edge (Shape from, Shape to) {
			From = from;
			To = to;
		}

		public override bool IsVisible {
			get { return From.IsVisible && To.IsVisible; }
		}

		protected virtual bool HasArrow {
			get { return true; }
		}

		protected virtual DashStyle DashStyle {
			get { return DashStyle.Solid; }
		}

		/// <summary>
		/// The end points: below, above, right or left, whichever way the second shape lies.
		/// </summary>
		public void GetEnds (out Point start, out Point end) {
			Rectangle f = From.Rectangle, t = To.Rectangle;
			bool side = t.Left >= f.Right || t.Right <= f.Left;
			bool vertical = t.Top >= f.Bottom || t.Bottom <= f.Top;
			if (vertical && !(Horizontal && side)) {
				if (t.Top >= f.Bottom) {
					start = new Point(f.X + f.Width / 2, f.Bottom);
					end = new Point(t.X + t.Width / 2, t.Top);
				} else {
					start = new Point(f.X + f.Width / 2, f.Top);
					end = new Point(t.X + t.Width / 2, t.Bottom);
				}
			} else if (t.Left >= f.Right) {
				start = new Point(f.Right, f.Y + f.Height / 2);
				end = new Point(t.Left, t.Y + t.Height / 2);
			} else {
				start = new Point(f.Left, f.Y + f.Height / 2);
				end = new Point(t.Right, t.Y + t.Height / 2);
			}
		}

		public override Rectangle Bounds {
			get {
				Point s, e;
				GetEnds(out s, out e);
				return Rectangle.FromLTRB(Math.Min(s.X, e.X), Math.Min(s.Y, e.Y),
						Math.Max(s.X, e.X) + 1, Math.Max(s.Y, e.Y) + 1);
			}
		}

		public override void Paint (Graphics g) {
			Point s, e;
			GetEnds(out s, out e);
			using (Pen pen = new Pen(Color, 2)) {
				pen.DashStyle = DashStyle;
				// The arrow points at the second shape (the parent end).
				if (HasArrow)
					pen.CustomEndCap = new AdjustableArrowCap(4, 5);
				g.DrawLine(pen, s, e);
			}
			if (!string.IsNullOrEmpty(Label)) {
				SizeF size = g.MeasureString(Label, LabelFont);
				PointF mid = new PointF((s.X + e.X - size.Width) / 2, (s.Y + e.Y - size.Height) / 2);
				g.FillRectangle(Brushes.White, new RectangleF(mid, size));
				g.DrawString(Label, LabelFont, Brushes.DimGray, mid);
			}
		}

		public override bool HitTest (Point p) {
			return false;
		}
	}

	/// <summary>
	/// The dashed, arrowless line joining an annotation to the box it annotates.
	/// </summary>
	public class AnnotationEdge : Edge {

		public AnnotationEdge (Shape from, Shape to) : base(from, to) { }

		protected override bool HasArrow {
			get { return false; }
		}

		protected override DashStyle DashStyle {
			get { return DashStyle.Dash; }
		}
	}

	/// <summary>
	/// An ordered set of entities; later ones are drawn on top.
	/// </summary>
	public class CanvasLayer {

		private readonly Canvas canvas;
		private readonly List<Entity> entities = new List<Entity>();
		private Rectangle bounds;
		private bool dirty = true;

		public CanvasLayer (Canvas canvas) {
			this.canvas = canvas;
		}

		public Canvas Canvas {
			get { return canvas; }
		}

		public IList<Entity> Entities {
			get { return entities.AsReadOnly(); }
		}

		public void Add (Entity e) {
			entities.Add(e);
			SetDirty();
		}

		public void Remove (Entity e) {
			entities.Remove(e);
			SetDirty();
		}

		public bool Contains (Entity e) {
			return entities.Contains(e);
		}

		public bool Contains (List<Entity> list) {
			return list.TrueForAll(entities.Contains);
		}

		public void Clear () {
			entities.Clear();
			SetDirty();
		}

		public void BringToFront (Entity e) {
			if (entities.Remove(e))
				entities.Add(e);
		}

		/// <summary>
		/// Marks the bounds for recomputing and asks the canvas to repaint.
		/// </summary>
		public void SetDirty () {
			dirty = true;
			canvas.Invalidate();
		}

		/// <summary>
		/// Tells whether an entity counts towards the bounds of the layer.
		/// </summary>
		protected virtual bool IncludeRectangle (Entity e) {
			return e.IsVisible;
		}

		public Rectangle Bounds {
			get {
				if (dirty) {
					bounds = Rectangle.Empty;
					foreach (Entity e in entities)
						if (IncludeRectangle(e))
							bounds = bounds.IsEmpty ? e.Bounds : Rectangle.Union(bounds, e.Bounds);
					dirty = false;
				}
				return bounds;
			}
		}

		public void Paint (Graphics g) {
			foreach (Entity e in entities)
				if (e.IsVisible)
					e.Paint(g);
		}

		/// <summary>
		/// The topmost visible entity at a point, or null.
		/// </summary>
		public Entity HitTest (Point p) {
			for (int i = entities.Count - 1; i >= 0; i--)
				if (entities[i].IsVisible && entities[i].HitTest(p))
					return entities[i];
			return null;
		}
	}

	/// <summary>
	/// A zoomable, scrollable drawing surface made of layers, in world coordinates.
	/// </summary>
	public class Canvas {

		private readonly List<CanvasLayer> layers = new List<CanvasLayer>();
		private float zoom = 1f;
		private PointF offset = PointF.Empty;

		public bool DepictDetails = true;

		/// <summary>
		/// Raised when the drawing needs repainting.
		/// </summary>
		public event EventHandler Invalidated;

		public List<CanvasLayer> Layers {
			get { return layers; }
		}

		public float Zoom {
			get { return zoom; }
			set { zoom = Math.Max(0.05f, Math.Min(8f, value)); Invalidate(); }
		}

		/// <summary>
		/// The world point shown at the top left of the screen.
		/// </summary>
		public PointF Offset {
			get { return offset; }
			set { offset = value; Invalidate(); }
		}

		public void Invalidate () {
			if (Invalidated != null)
				Invalidated(this, EventArgs.Empty);
		}

		public Rectangle Bounds {
			get {
				Rectangle r = Rectangle.Empty;
				foreach (CanvasLayer l in layers)
					if (!l.Bounds.IsEmpty)
						r = r.IsEmpty ? l.Bounds : Rectangle.Union(r, l.Bounds);
				return r;
			}
		}

		public Point ToWorld (Point screen) {
			return new Point((int)Math.Round(screen.X / zoom + offset.X), (int)Math.Round(screen.Y / zoom + offset.Y));
		}

		public Point ToScreen (Point world) {
			return new Point((int)Math.Round((world.X - offset.X) * zoom), (int)Math.Round((world.Y - offset.Y) * zoom));
		}

		public Rectangle ToScreen (Rectangle world) {
			Point p = ToScreen(world.Location);
			return new Rectangle(p, new Size((int)Math.Round(world.Width * zoom), (int)Math.Round(world.Height * zoom)));
		}

		/// <summary>
		/// Sets the transform from world to screen coordinates.
		/// </summary>
		public void ApplyTransform (Graphics g) {
			g.ScaleTransform(zoom, zoom);
			g.TranslateTransform(-offset.X, -offset.Y);
		}

		public void Paint (Graphics g) {
			g.SmoothingMode = SmoothingMode.AntiAlias;
			foreach (CanvasLayer l in layers)
				l.Paint(g);
		}

		public Entity HitTest (Point world) {
			for (int i = layers.Count - 1; i >= 0; i--) {
				Entity e = layers[i].HitTest(world);
				if (e != null)
					return e;
			}
			return null;
		}
	}
}
