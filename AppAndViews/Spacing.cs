using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Ixrorio.AppAndViews
{
	/// <summary>
	/// One adjustable separation of a map, kept within its range.
	/// </summary>
	public class Spacing
	{
		private int value;
		public readonly MapSeparation Kind;
		public readonly int Minimum;
		public readonly int Maximum;
		private readonly int defaultValue;

		public Spacing(MapSeparation kind, int min, int max, int defaultValue)
		{
			Kind = kind;
			Minimum = min;
			Maximum = max;
			this.defaultValue = defaultValue;
			value = defaultValue;
		}

		public int Value
		{
			get { return value; }
			set { this.value = Math.Max(Minimum, Math.Min(Maximum, value)); }
		}

		public int DefaultValue
		{
			get { return defaultValue; }
		}
	}

	/// <summary>
	/// Drawing calls that skip degenerate input, which GDI+ rejects with an exception.
	/// </summary>
	public static class SafeDraw
	{
		public static void Line(Graphics g, Pen pen, int x1, int y1, int x2, int y2)
		{
			if (x1 != x2 || y1 != y2)
				g.DrawLine(pen, x1, y1, x2, y2);
		}

		public static void Path(Graphics g, Pen pen, GraphicsPath path)
		{
			if (path.PointCount > 1)
				g.DrawPath(pen, path);
		}
	}

	/// <summary>
	/// Fonts shared by face and size; a face missing on the machine falls back to the sans serif
	/// family.
	/// </summary>
	public static class FactoryFonts
	{
		private static readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();

		public static Font GetFont(string face, float size)
		{
			size = Math.Max(4f, size);
			string key = face + "/" + size;
			Font font;
			if (!fonts.TryGetValue(key, out font))
			{
				try
				{
					font = new Font(face, size, GraphicsUnit.Point);
				}
				catch (ArgumentException)
				{
					font = new Font(FontFamily.GenericSansSerif, size, GraphicsUnit.Point);
				}
				fonts[key] = font;
			}
			return font;
		}
	}
}
