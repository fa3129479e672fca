using System;
using System.Collections.Generic;
using System.Drawing;

namespace Ixrorio.Views.Fern {
	/// <summary>
	/// The layout of one map as a tree: the view's LayoutManager. Works in cross (siblings side
	/// by side) and main (levels) coordinates, turned into x and y by the map's orientation.
	/// </summary>
	public partial class FernLayoutInfo {
		/// <summary>
		/// Space between a compound box and the boxes inside it.
		/// </summary>
		public const int COMPOUND_PADDING = 8;

		public bool EnforceLevels;
		public bool ShowMapReferences;
		/// <summary>
		/// Set by the Compact layout style: every spacing at its minimum.
		/// </summary>
		public bool Compact;

		private NodeOrientation orientation;
		private readonly Dictionary<ControllerNode, int> extents = new Dictionary<ControllerNode, int>();
		private readonly List<int> levelSizes = new List<int>();

		public void ToggleEnforceLevels () {
			EnforceLevels = !EnforceLevels;
		}

		private int NodeGap {
			get { return Compact ? NodeSpacing.Minimum : NodeSpacing.Value; }
		}

		private int LevelGap {
			get { return Compact ? LevelSpacing.Minimum : LevelSpacing.Value; }
		}

		private int BranchGap {
			get { return Compact ? NodeSpacing.Minimum + BranchSpacing.Minimum : BranchAdditionalSpacing; }
		}

		/// <summary>
		/// Places every shown box of the map below (or right of, or above) its parent, keeping the
		/// root where it is; boxes under folded nodes are hidden.
		/// </summary>
		public void Layout (ControllerNode root) {
			orientation = root.Orientation;
			extents.Clear();
			levelSizes.Clear();
			foreach (ControllerNode c in root.DepthFirst)
				c.Presentation.Visible = false;
			Measure(root, 0);
			Point origin = root.Presentation.Location;
			Place(root, 0, 0, 0);
			Rectangle r = root.Presentation.Rectangle;
			int dx = origin.X - r.X, dy = origin.Y - r.Y;
			foreach (ControllerNode c in root.DepthFirst)
				if (c.Presentation.Visible)
					c.Presentation.Location = new Point(c.Presentation.Location.X + dx, c.Presentation.Location.Y + dy);
		}

		private Size Oriented (Size s) {
			return orientation == NodeOrientation.Right ? new Size(s.Height, s.Width) : s;
		}

		private Rectangle ToRect (int cross, int main, Size s) {
			Size o = Oriented(s);
			switch (orientation) {
			case NodeOrientation.Right: return new Rectangle(main, cross, s.Width, s.Height);
			case NodeOrientation.At: return new Rectangle(cross, -main - o.Height, s.Width, s.Height);
			default: return new Rectangle(cross, main, s.Width, s.Height);
			}
		}

		/// <summary>
		/// The cross and main size of a box with its annotations beside it.
		/// </summary>
		private Size Block (ControllerNode n) {
			Size box = Oriented(n.Presentation.Size);
			int cross = 0, main = 0;
			foreach (ControllerNode a in n.Annotations) {
				Size s = Oriented(a.Presentation.Size);
				cross = Math.Max(cross, s.Width);
				main += s.Height + (main > 0 ? NodeGap : 0);
			}
			if (cross > 0)
				cross += NodeGap;
			return new Size(box.Width + cross, Math.Max(box.Height, main));
		}

		private static List<ControllerNode> Internals (ControllerNode n) {
			List<ControllerNode> list = new List<ControllerNode>();
			if (n.Abstraction.IsCompound)
				foreach (ControllerNode c in n.Children)
					if (c.Abstraction.IsInternal)
						list.Add(c);
			return list;
		}

		/// <summary>
		/// The children placed on the next level: shown and not inside the node.
		/// </summary>
		private static List<ControllerNode> Outers (ControllerNode n) {
			List<ControllerNode> list = new List<ControllerNode>();
			if (n.VisibleChildren)
				foreach (ControllerNode c in n.Children)
					if (!c.Abstraction.IsInternal)
						list.Add(c);
			return list;
		}

		private int Gap (ControllerNode a, ControllerNode b) {
			return Outers(a).Count > 0 || Outers(b).Count > 0 ? BranchGap : NodeGap;
		}

		private int RowExtent (List<ControllerNode> row) {
			int total = 0;
			for (int i = 0; i < row.Count; i++)
				total += extents[row[i]] + (i > 0 ? Gap(row[i - 1], row[i]) : 0);
			return total;
		}

		private void NoteLevel (int level, int size) {
			while (levelSizes.Count <= level)
				levelSizes.Add(0);
			levelSizes[level] = Math.Max(levelSizes[level], size);
		}

		/// <summary>
		/// Works out the cross extent of each subtree. A compound's box grows to hold its internal
		/// boxes side by side, each with its branch below; the compound's other children follow
		/// after them.
		/// </summary>
		private int Measure (ControllerNode n, int level) {
			List<ControllerNode> internals = Internals(n);
			if (internals.Count > 0) {
				int main = 0, row = 0;
				foreach (ControllerNode i in internals) {
					row += Measure(i, level);
					main = Math.Max(main, Block(i).Height);
				}
				row += NodeGap * (internals.Count - 1);
				n.Presentation.Size = Oriented(new Size(row + 2 * COMPOUND_PADDING, main + 2 * COMPOUND_PADDING));
			}
			List<ControllerNode> outers = Outers(n);
			foreach (ControllerNode c in outers)
				Measure(c, level + 1);
			NoteLevel(level, Block(n).Height);
			int below = RowExtent(outers);
			int extent = internals.Count > 0 ?
					Block(n).Width + (outers.Count > 0 ? BranchGap + below : 0) :
					Math.Max(Block(n).Width, below);
			extents[n] = extent;
			return extent;
		}

		private int NextLevel (int main, ControllerNode n, int level) {
			if (EnforceLevels) {
				int m = 0;
				for (int l = 0; l <= level && l < levelSizes.Count; l++)
					m += levelSizes[l] + LevelGap;
				return m;
			}
			return main + Block(n).Height + LevelGap;
		}

		private void Place (ControllerNode n, int cross, int main, int level) {
			if (EnforceLevels) {
				main = 0;
				for (int l = 0; l < level && l < levelSizes.Count; l++)
					main += levelSizes[l] + LevelGap;
			}
			List<ControllerNode> internals = Internals(n);
			List<ControllerNode> outers = Outers(n);
			int next = NextLevel(main, n, level);
			int boxCross, rowStart;
			if (internals.Count > 0) {
				boxCross = cross;
				rowStart = cross + Block(n).Width + BranchGap;
				int c = cross + COMPOUND_PADDING;
				foreach (ControllerNode i in internals) {
					int ic = c + (extents[i] - Block(i).Width) / 2;
					Show(i, ToRect(ic, main + COMPOUND_PADDING, i.Presentation.Size));
					PlaceAnnotations(i, ic, main + COMPOUND_PADDING);
					List<ControllerNode> sub = Outers(i);
					PlaceRow(sub, c + (extents[i] - RowExtent(sub)) / 2, next, level + 1);
					c += extents[i] + NodeGap;
				}
			} else {
				boxCross = cross + (extents[n] - Block(n).Width) / 2;
				rowStart = cross + (extents[n] - RowExtent(outers)) / 2;
			}
			Show(n, ToRect(boxCross, main, n.Presentation.Size));
			PlaceAnnotations(n, boxCross, main);
			PlaceRow(outers, rowStart, next, level + 1);
		}

		private void PlaceRow (List<ControllerNode> row, int cross, int main, int level) {
			for (int i = 0; i < row.Count; i++) {
				if (i > 0)
					cross += Gap(row[i - 1], row[i]);
				Place(row[i], cross, main, level);
				cross += extents[row[i]];
			}
		}

		private void PlaceAnnotations (ControllerNode n, int boxCross, int main) {
			int cross = boxCross + Oriented(n.Presentation.Size).Width + NodeGap;
			foreach (ControllerNode a in n.Annotations) {
				Show(a, ToRect(cross, main, a.Presentation.Size));
				main += Oriented(a.Presentation.Size).Height + NodeGap;
			}
		}

		private static void Show (ControllerNode n, Rectangle r) {
			n.Presentation.Rectangle = r;
			n.Presentation.Visible = true;
		}
	}
}
