using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.Fern;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.Views.Fern {
	/// <summary>
	/// The map view: every map of the workspace laid out as a tree of boxes on one canvas, with
	/// selection, in-place editing, dragging, zooming, folding, printing and export.
	/// </summary>
	public partial class FernView : View, IDisposable {
		public const int MAP_SEPARATION = 60;
		private const int PAN_STEP = 50;

		private readonly Canvas canvas = new Canvas();
		private readonly ViewControl control;
		private readonly Dictionary<INode, ControllerNode> controllers = new Dictionary<INode, ControllerNode>();
		/// <summary>
		/// Roots of new maps not laid out yet: their whole map goes where the root was put.
		/// </summary>
		private readonly List<ControllerNode> unplaced = new List<ControllerNode>();
		private readonly List<FernMap> maps = new List<FernMap>();
		private readonly EvaluationMode evaluationMode = new EvaluationMode();
		private readonly Presentation presentation;
		private readonly PrintPage printPage;
		private readonly FernLayoutInfo defaultLayout = new FernLayoutInfo();
		private ControllerNode selection;
		private LayoutStyle layoutStyle = LayoutStyle.Normal;
		private PrintRange printRange = PrintRange.Workspace;
		private TextBox editBox;
		private ControllerNode editNode;
		private bool structureChanged = true;

		// dragging a box, or panning on the background
		private ControllerNode dragNode, dropTarget;
		private Point dragStart, dragDelta, panStart;
		private PointF panOffset;
		private bool dragging, panning;

		public bool AutoTrim;
		/// <summary>
		/// How much shows of the boxes the layout style dims, 0 to 1.
		/// </summary>
		public double DimmedVisibility = 0.4;
		public bool Debug;
		public bool ShowLockedHeading;
		public DisplayOption MapOverview = DisplayOption.Auto;

		public FernView (IMasterApp app, string name) : base(app, name) {
			control = new ViewControl(this);
			control.Paint += delegate(object sender, PaintEventArgs e) { Paint(e.Graphics, true); };
			canvas.Invalidated += delegate { control.Invalidate(); };
			presentation = new Presentation(this);
			printPage = new PrintPage(this);
			FernPrintManager printing = new FernPrintManager(this);
			printing.Dialogs = new FormsPrintDialogs();
			PrintManager = printing;
		}

		public override ViewControl Control {
			get { return control; }
		}

		public Canvas Canvas {
			get { return canvas; }
		}

		public EvaluationMode EvaluationMode {
			get { return evaluationMode; }
		}

		public Presentation Presentation {
			get { return presentation; }
		}

		public PrintPage PrintPage {
			get { return printPage; }
		}

		public PrintRange PrintRange {
			get { return printRange; }
			set { printRange = value; canvas.Invalidate(); }
		}

		public ControllerNode Selection {
			get { return selection; }
		}

		public override INode SelectedAbstraction {
			get { return selection == null ? null : selection.Abstraction; }
		}

		public override string TypeName {
			get { return "FernView"; }
		}

		public void Dispose () {
			control.Dispose();
		}

		#region Controllers and maps

		public bool Contains (INode node) {
			return node != null && controllers.ContainsKey(node);
		}

		public ControllerNode GetControllerNode (INode node) {
			ControllerNode c;
			return node != null && controllers.TryGetValue(node, out c) ? c : null;
		}

		public FernBox GetPresentation (INode node) {
			ControllerNode c = GetControllerNode(node);
			return c == null ? null : c.Presentation;
		}

		public IList<FernMap> Maps {
			get { return maps.AsReadOnly(); }
		}

		/// <summary>
		/// The layout of the selected map (of the view, with no selection).
		/// </summary>
		public FernLayoutInfo LayoutManager {
			get { return selection != null && selection.MyMap != null ? selection.MyMap.LayoutInfo : defaultLayout; }
		}

		/// <summary>
		/// Brings the controllers, edges and maps in line with the model: a controller for every
		/// node, an edge to every parent, a map for every root.
		/// </summary>
		private void Synchronise () {
			Dictionary<INode, bool> present = new Dictionary<INode, bool>();
			Dictionary<INode, FernLayoutInfo> layouts = new Dictionary<INode, FernLayoutInfo>();
			foreach (FernMap m in maps)
				layouts[m.Root.Abstraction] = m.LayoutInfo;
			INode[] roots = App.GetRoots();
			foreach (INode root in roots) {
				foreach (INode n in root.DepthFirst) {
					present[n] = true;
					if (!controllers.ContainsKey(n)) {
						ControllerNode c = new ControllerNode(this, n);
						controllers[n] = c;
						c.Connect();
						if (n.Parent == null) {
							c.Presentation.Location = DefaultLocation();
							unplaced.Add(c);
						} else c.Presentation.Location = GetControllerNode(n.Parent).Presentation.Location;
					}
				}
			}
			foreach (INode n in new List<INode>(controllers.Keys))
				if (!present.ContainsKey(n)) {
					controllers[n].Disconnect();
					controllers.Remove(n);
				}
			foreach (ControllerNode c in controllers.Values) {
				ControllerNode parent = c.Parent;
				Edge edge = c.Edge as Edge;
				if (parent == null || c.Abstraction.IsInternal)
					c.Edge = null;
				else if (edge == null || edge.To != parent.Presentation ||
						(edge is AnnotationEdge) != c.Abstraction.IsAnnotation) {
					c.Edge = c.Abstraction.IsAnnotation ?
							new AnnotationEdge(c.Presentation, parent.Presentation) :
							new Edge(c.Presentation, parent.Presentation);
				}
			}
			if (selection != null && !controllers.ContainsValue(selection))
				selection = null;
			canvas.Layers.Clear();
			maps.Clear();
			foreach (ControllerNode c in controllers.Values)
				c.MyMap = null;
			foreach (INode root in roots) {
				FernMap map = new FernMap(GetControllerNode(root));
				if (layouts.ContainsKey(root))
					map.LayoutInfo = layouts[root];
				else
					CopySeparations(defaultLayout, map.LayoutInfo);
				maps.Add(map);
			}
			unplaced.RemoveAll(delegate(ControllerNode c) { return c.Abstraction.Parent != null || !controllers.ContainsValue(c); });
		}

		private static void CopySeparations (FernLayoutInfo from, FernLayoutInfo to) {
			to.LevelSpacing.Value = from.LevelSpacing.Value;
			to.NodeSpacing.Value = from.NodeSpacing.Value;
			to.BranchSpacing.Value = from.BranchSpacing.Value;
			to.ShowMapReferences = from.ShowMapReferences;
			to.EnforceLevels = from.EnforceLevels;
		}

		/// <summary>
		/// Where a new map goes: to the right of everything shown.
		/// </summary>
		private Point DefaultLocation () {
			Rectangle r = Rectangle.Empty;
			foreach (ControllerNode c in controllers.Values)
				if (c.Presentation.Visible && !c.Presentation.Rectangle.IsEmpty)
					r = r.IsEmpty ? c.Presentation.Rectangle : Rectangle.Union(r, c.Presentation.Rectangle);
			return r.IsEmpty ? new Point(MAP_SEPARATION, MAP_SEPARATION) : new Point(r.Right + MAP_SEPARATION, r.Top);
		}

		/// <summary>
		/// Sizes and places every box of every map, then redraws.
		/// </summary>
		public void LayoutAll () {
			Synchronise();
			structureChanged = false;
			foreach (FernMap map in maps)
				LayoutMap(map);
			KeepMapsApart();
			canvas.Invalidate();
		}

		/// <summary>
		/// A map lying over one before it goes to that one's right, the map separation apart.
		/// </summary>
		private void KeepMapsApart () {
			for (int i = 1; i < maps.Count; i++)
				for (int j = 0; j < i; j++)
					if (maps[i].Bounds.IntersectsWith(maps[j].Bounds)) {
						FernBox root = maps[i].Root.Presentation;
						root.Location = new Point(root.Location.X + maps[j].Bounds.Right + MAP_SEPARATION - maps[i].Bounds.Left, root.Location.Y);
						LayoutMap(maps[i]);
						j = -1;
					}
		}

		private void LayoutMap (FernMap map) {
			foreach (ControllerNode c in map.Root.DepthFirst) {
				c.Presentation.Measure();
				Edge edge = c.Edge as Edge;
				if (edge != null) {
					edge.Horizontal = c.IsHorizontal;
					edge.Color = c.FernFlavor.OutlineColor;
					edge.Label = c.Abstraction.IsAnnotation ? string.Empty : c.Abstraction.Flavor.EdgeText ?? string.Empty;
				}
			}
			map.LayoutInfo.Compact = layoutStyle == LayoutStyle.Compact;
			map.LayoutInfo.Layout(map.Root);
			if (unplaced.Remove(map.Root)) {
				// Branches reaching left of or above the root would lie over other maps.
				Rectangle r = map.Root.Presentation.Rectangle;
				foreach (ControllerNode c in map.Root.DepthFirst)
					if (c.Presentation.Visible)
						r = Rectangle.Union(r, c.Presentation.Rectangle);
				Point at = map.Root.Presentation.Location;
				map.Root.Presentation.Location = new Point(2 * at.X - r.X, 2 * at.Y - r.Y);
				map.LayoutInfo.Layout(map.Root);
			}
			map.UpdateZOrder();
		}

		/// <summary>
		/// Catches up with nodes added, moved or deleted since the last time.
		/// </summary>
		private void EnsureSynchronised () {
			if (structureChanged) {
				Synchronise();
				structureChanged = false;
			}
		}

		/// <summary>
		/// Lays out the map holding a node.
		/// </summary>
		public override void Layout (INode root, bool selectionStable) {
			if (App.SuspendLayouts)
				return;
			EnsureSynchronised();
			ControllerNode c = GetControllerNode(root == null ? null : root.MyRoot);
			if (c == null || c.MyMap == null)
				LayoutAll();
			else {
				LayoutMap(c.MyMap);
				KeepMapsApart();
				canvas.Invalidate();
			}
		}

		public override void Layout (INode root, bool selectionStable, bool repulse) {
			Layout(root, selectionStable);
		}

		public override void LayoutOnce (INode root) {
			LayoutAll();
		}

		public override void Refresh (bool invalidateOnly) {
			if (!invalidateOnly)
				LayoutAll();
			canvas.Invalidate();
		}

		public override void RefreshText (INode item) {
			Layout(item, true);
		}

		/// <summary>
		/// Shows a new node; a new map goes to the right of the others or, if not at the default
		/// location, in the middle of the window.
		/// </summary>
		public override void Add (INode node, SelectAfterAdd select, bool atDefaultLocation) {
			bool known = Contains(node);
			structureChanged = true;
			EnsureSynchronised();
			if (!known && !atDefaultLocation && node.Parent == null) {
				Layout(node, true);
				Size client = ClientSize;
				FernBox box = GetPresentation(node);
				Point centre = canvas.ToWorld(new Point(client.Width / 2, client.Height / 2));
				SetLocation(node, centre.X - box.Width / 2, centre.Y - box.Height / 2);
			}
			if (select != SelectAfterAdd.None)
				SetSelection(node);
			if (select == SelectAfterAdd.SelectAndEdit)
				EditSelection();
		}

		public override void Update (INode node) {
			structureChanged = true;
		}

		public override void DeleteItem (INode node) {
			structureChanged = true;
			// A deleted box is selected no more, even when no map is left to lay out.
			if (selection != null && selection.Abstraction == node)
				SetSelection(null);
		}

		public override void Attach (INode idea) {
			structureChanged = true;
		}

		public override void Detach (INode idea) {
			structureChanged = true;
		}

		/// <summary>
		/// The maps of the file, all made at once, are laid out one after another to the right of
		/// those the file put in place.
		/// </summary>
		public override void PostLoadAction () {
			LayoutAll();
			foreach (ControllerNode c in controllers.Values)
				if (!located.Contains(c.MyRoot))
					c.Presentation.Visible = false;
			foreach (FernMap map in maps) {
				if (located.Contains(map.Root.Abstraction))
					continue;
				map.Root.Presentation.Location = DefaultLocation();
				LayoutMap(map);
			}
			located.Clear();
			ZoomToFitWorkspace(false);
		}

		#endregion

		#region Selection and navigation

		public override void SetSelection (INode item) {
			ControllerNode c = GetControllerNode(item);
			if (c == selection)
				return;
			ExitEditMode();
			selection = c;
			if (c != null && c.MyMap != null) {
				c.MyMap.BringToFrontOfMap(c.MyMap.GetRegion(c).FindAll(c.MyMap.Contains));
				if (layoutStyle != LayoutStyle.Normal && layoutStyle != LayoutStyle.Compact)
					c.MyMap.UpdateZOrder();
			}
			canvas.Invalidate();
			App.OnSelectionChanged();
		}

		public override void SetSelectionOnce (INode item) {
			SetSelection(item);
			ScrollIntoView(selection);
		}

		private void ScrollIntoView (ControllerNode c) {
			if (c == null)
				return;
			Rectangle screen = canvas.ToScreen(c.Presentation.Rectangle);
			Size client = ClientSize;
			if (!new Rectangle(Point.Empty, client).Contains(screen))
				canvas.Offset = new PointF(c.Presentation.Center.X - client.Width / 2f / canvas.Zoom,
						c.Presentation.Center.Y - client.Height / 2f / canvas.Zoom);
		}

		private Size ClientSize {
			get {
				Size s = control.ClientSize;
				return s.Width > 0 && s.Height > 0 ? s : new Size(800, 600);
			}
		}

		/// <summary>
		/// Moves the selection to the nearest shown box lying in a direction (dx, dy) from it.
		/// </summary>
		private void MoveSelection (int dx, int dy) {
			if (selection == null) {
				INode[] roots = App.GetRoots();
				if (roots.Length > 0)
					SetSelectionOnce(roots[0]);
				return;
			}
			Point from = selection.Presentation.Center;
			ControllerNode best = null;
			double bestScore = double.MaxValue;
			foreach (ControllerNode c in controllers.Values) {
				if (c == selection || !c.Presentation.Visible)
					continue;
				Point to = c.Presentation.Center;
				int along = (to.X - from.X) * dx + (to.Y - from.Y) * dy;
				int across = Math.Abs((to.X - from.X) * dy + (to.Y - from.Y) * dx);
				if (along <= 0)
					continue;
				// Boxes straight ahead win over nearer ones off to the side: a box half as far ahead
				// as a level one loses to it from 14 degrees off the key's direction.
				double score = along + 4.0 * across;
				if (score < bestScore) {
					bestScore = score;
					best = c;
				}
			}
			if (best != null)
				SetSelectionOnce(best.Abstraction);
		}

		public override void MoveSelectionLeft () { MoveSelection(-1, 0); }
		public override void MoveSelectionRight () { MoveSelection(1, 0); }
		public override void MoveSelectionUp () { MoveSelection(0, -1); }
		public override void MoveSelectionDown () { MoveSelection(0, 1); }

		public void SelectNextMap () {
			INode[] roots = App.GetRoots();
			if (roots.Length == 0)
				return;
			int i = selection == null ? -1 : Array.IndexOf(roots, selection.MyRoot);
			SetSelectionOnce(roots[(i + 1) % roots.Length]);
		}

		public override void PanLeft () { Pan(-PAN_STEP, 0); }
		public override void PanRight () { Pan(PAN_STEP, 0); }
		public override void PanUp () { Pan(0, -PAN_STEP); }
		public override void PanDown () { Pan(0, PAN_STEP); }

		private void Pan (int dx, int dy) {
			canvas.Offset = new PointF(canvas.Offset.X + dx / canvas.Zoom, canvas.Offset.Y + dy / canvas.Zoom);
		}

		public override object GetLocation (INode node) {
			ControllerNode c = GetControllerNode(node);
			return c == null ? Point.Empty : GetControllerNode(c.MyRoot).Presentation.Location;
		}

		public override void MoveNodeToLocation (INode node, object loc) {
			Point p = (Point)loc;
			SetLocation(node, p.X, p.Y);
		}

		/// <summary>
		/// Moves a node's map so the node's box lands at (x, y); an annotation keeps the place
		/// the layout gives it beside its box.
		/// </summary>
		public void SetLocation (INode node, int x, int y) {
			ControllerNode c = GetControllerNode(node);
			if (c == null || node.IsAnnotation)
				return;
			unplaced.Remove(GetControllerNode(c.MyRoot));
			FernBox root = GetControllerNode(c.MyRoot).Presentation;
			root.Location = new Point(root.Location.X + x - c.Presentation.Location.X,
					root.Location.Y + y - c.Presentation.Location.Y);
			LayoutAll();
		}

		/// <summary>
		/// Puts a node's map beside another box: after it (to its right) or before it.
		/// </summary>
		public override void MoveNextTo (INode node, INode targetNode, Displacement d) {
			EnsureSynchronised();
			FernBox box = GetPresentation(node), target = GetPresentation(targetNode);
			if (box == null || target == null)
				return;
			int x = d == Displacement.After ? target.Rectangle.Right + MAP_SEPARATION / 2 :
					target.Rectangle.Left - MAP_SEPARATION / 2 - box.Width;
			SetLocation(node, x, target.Rectangle.Top);
		}

		public void SetSize (INode node, int width, int height) {
			ControllerNode c = GetControllerNode(node);
			if (c != null) {
				c.Presentation.FixedSize = new Size(width, height);
				LayoutAll();
			}
		}

		public void SetImageWidth (INode node, int width) {
			ControllerNode c = GetControllerNode(node);
			if (c != null) {
				c.Presentation.ImageWidth = width;
				LayoutAll();
			}
		}

		/// <summary>
		/// Gives boxes back their fitted size: the node's, or its whole branch's.
		/// </summary>
		public void Trim (INode node, bool recursive) {
			ControllerNode c = GetControllerNode(node);
			if (c == null)
				return;
			foreach (ControllerNode n in recursive ? c.DepthFirst : new ControllerNode[] { c })
				n.Presentation.FixedSize = Size.Empty;
			LayoutAll();
		}

		#endregion

		#region Folding, layouts and display options

		public void ShowHideChildren (ControllerNode node, bool show) {
			node.VisibleChildren = show;
			LayoutAll();
		}

		public void FoldChildren (ControllerNode node) {
			ShowHideChildren(node, false);
		}

		public override void HideChildren (INode node) {
			ControllerNode c = GetControllerNode(node);
			if (c != null)
				FoldChildren(c);
		}

		public void ShowAllChildren (ControllerNode node) {
			foreach (ControllerNode c in node.DepthFirst)
				c.VisibleChildren = true;
			LayoutAll();
		}

		/// <summary>
		/// Shows the given number of levels below a node, folding the branches beneath them.
		/// </summary>
		public void UnFoldChildren (ControllerNode node, int levels) {
			int top = Depth(node);
			foreach (ControllerNode c in node.DepthFirst)
				c.VisibleChildren = Depth(c) - top < levels;
			LayoutAll();
		}

		public void UnFoldChildren (ControllerNode node, UnFoldInfo info) {
			foreach (ControllerNode c in node.DepthFirst)
				c.VisibleChildren = info == UnFoldInfo.VisibleOnly || c == node || !c.FernFlavor.IsRebuttal;
			LayoutAll();
		}

		private static int Depth (ControllerNode c) {
			int d = 0;
			for (INode n = c.Abstraction.Parent; n != null; n = n.Parent)
				d++;
			return d;
		}

		public void ChangeMapOrientation (ControllerNode node, NodeOrientation orientation) {
			node.Orientation = orientation;
			LayoutAll();
		}

		public override void SetOrientation (INode node, string orientation) {
			ControllerNode c = GetControllerNode(node);
			if (c != null)
				ChangeMapOrientation(c, (NodeOrientation)Enum.Parse(typeof(NodeOrientation), orientation, true));
		}

		/// <summary>
		/// The layout style: Compact tightens the spacing, the others dim all but the
		/// selection's chosen relatives.
		/// </summary>
		public LayoutStyle FlowLayout {
			get { return layoutStyle; }
			set { layoutStyle = value; LayoutAll(); }
		}

		/// <summary>
		/// Under a layout style other than Normal and Compact, boxes outside the selection's
		/// chosen relatives are dimmed.
		/// </summary>
		public bool IsDimmed (ControllerNode c) {
			if (selection == null || c == selection || layoutStyle == LayoutStyle.Normal || layoutStyle == LayoutStyle.Compact)
				return false;
			bool ancestor = false, descendant = false;
			for (INode n = selection.Abstraction.Parent; n != null; n = n.Parent)
				ancestor |= n == c.Abstraction;
			for (INode n = c.Abstraction.Parent; n != null; n = n.Parent)
				descendant |= n == selection.Abstraction;
			bool parent = c.Abstraction == selection.Abstraction.Parent;
			bool child = c.Abstraction.Parent == selection.Abstraction;
			switch (layoutStyle) {
			case LayoutStyle.ShowAncestors: return !ancestor;
			case LayoutStyle.ShowDescendants: return !descendant;
			case LayoutStyle.ShowFamily: return !ancestor && !descendant;
			case LayoutStyle.ShowParentAndChildren: return !parent && !child;
			case LayoutStyle.ShowParent: return !parent;
			default: return !child;
			}
		}

		public override void SetVisibility (double visibility) {
			DimmedVisibility = Math.Max(0, Math.Min(1, visibility));
			canvas.Invalidate();
		}

		public void ToggleMapReferences () {
			defaultLayout.ShowMapReferences = !LayoutManager.ShowMapReferences;
			foreach (FernMap m in maps)
				m.LayoutInfo.ShowMapReferences = defaultLayout.ShowMapReferences;
			canvas.Invalidate();
		}

		public void ToggleContextHull () {
			evaluationMode.ShowContextHull = !evaluationMode.ShowContextHull;
			canvas.Invalidate();
		}

		public void ToggleShowHideLockedHeading () {
			ShowLockedHeading = !ShowLockedHeading;
			canvas.Invalidate();
		}

		public override void SetLockHeading (INode node, bool lockHeading) {
			ControllerNode c = GetControllerNode(node);
			if (c != null) {
				c.Presentation.HeadingLocked = lockHeading;
				canvas.Invalidate();
			}
		}

		public override void SetShowOutline (INode node, bool show) {
			ControllerNode c = GetControllerNode(node);
			if (c != null) {
				c.ShowOutline = show;
				canvas.Invalidate();
			}
		}

		public override void SetSeparation (INode node, MapSeparation m, int val) {
			ControllerNode c = GetControllerNode(node);
			FernLayoutInfo info = c != null && c.MyMap != null ? c.MyMap.LayoutInfo : defaultLayout;
			info.SetSeparation(m, val);
			LayoutAll();
		}

		public override void SetNodeHorizontalSeparation (INode node, int val) {
			SetSeparation(node, MapSeparation.Node, val);
		}

		public override void SetBranchHorizontalSeparation (INode node, int val) {
			SetSeparation(node, MapSeparation.Branch, val);
		}

		public override void SetVerticalSeparation (INode node, int val) {
			SetSeparation(node, MapSeparation.Level, val);
		}

		public override void ApplyUserPreferences (IUserPreferences u) {
			evaluationMode.ShowEvaluations = u.ShowEvaluations;
			evaluationMode.ShowIcons = u.ShowEvaluationIcons;
			evaluationMode.ShowContextHull = u.ShowSelectionOutline;
			ShowLockedHeading = u.ShowLockedHeading;
			defaultLayout.ShowMapReferences = u.ShowMapReferences;
			foreach (FernMap m in maps)
				m.LayoutInfo.ShowMapReferences = u.ShowMapReferences;
			if (PrintManager.CanPrint)
				PrintManager.PageSettingsWrapper.Landscape = u.PageOrientationLandscape;
			canvas.Invalidate();
		}

		public override void SetBackgroundImage (EmbeddableImage image, bool animate) {
			printPage.BackgroundImage = image;
			canvas.Invalidate();
		}

		public override void SetOpacity (float opacity) {
			printPage.Opacity = Math.Max(0f, Math.Min(1f, opacity));
			canvas.Invalidate();
		}

		public override void ShowPrintPagePreview (bool show, bool animate) {
			printPage.IsVisible = show;
			canvas.Invalidate();
		}

		#endregion

		#region Find

		private IEnumerable<ControllerNode> AllNodes {
			get {
				foreach (INode root in App.GetRoots())
					foreach (INode n in root.DepthFirst)
						if (Contains(n))
							yield return GetControllerNode(n);
			}
		}

		private static bool Matches (ControllerNode c, string search, bool matchCase) {
			string text = c.Abstraction.Text ?? string.Empty;
			return text.IndexOf(search, matchCase ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase) >= 0;
		}

		/// <summary>
		/// Selects the next (or previous) box holding the text, going round the workspace.
		/// </summary>
		public override void Find (string searchString, bool matchCase, bool next) {
			List<ControllerNode> all = new List<ControllerNode>(AllNodes);
			if (!next)
				all.Reverse();
			int start = all.IndexOf(selection);
			for (int i = 1; i <= all.Count; i++) {
				ControllerNode c = all[(start + i + all.Count) % all.Count];
				if (Matches(c, searchString, matchCase)) {
					SetSelectionOnce(c.Abstraction);
					return;
				}
			}
		}

		public override void HighlightAll (string searchString, bool matchCase) {
			foreach (ControllerNode c in AllNodes)
				c.Presentation.Highlight = searchString.Length > 0 && Matches(c, searchString, matchCase);
			canvas.Invalidate();
		}

		public override void ClearHighlight () {
			HighlightAll(string.Empty, false);
		}

		#endregion

		#region Text

		/// <summary>
		/// The branch of a node as an indented outline, one box a line.
		/// </summary>
		public string GetTextOutline (INode node) {
			StringBuilder sb = new StringBuilder();
			int top = node.Level;
			foreach (INode n in node.DepthFirst)
				sb.Append(new string('\t', n.Level - top)).AppendLine(n.Text);
			return sb.ToString();
		}

		private string WorkspaceOutline () {
			StringBuilder sb = new StringBuilder();
			foreach (INode root in App.GetRoots())
				sb.Append(GetTextOutline(root));
			return sb.ToString();
		}

		/// <summary>
		/// Puts the workspace as a text outline on the clipboard.
		/// </summary>
		public void ExportAsTextOutline () {
			string text = WorkspaceOutline();
			if (text.Length > 0)
				Clipboard.SetText(text);
		}

		/// <summary>
		/// Puts the selected branch on the clipboard as nested HTML lists.
		/// </summary>
		public void CopyAsHtml () {
			if (selection == null)
				return;
			StringBuilder sb = new StringBuilder("<ul>");
			AppendHtml(sb, selection.Abstraction);
			sb.Append("</ul>");
			DataObject data = new DataObject();
			data.SetData(DataFormats.Html, sb.ToString());
			data.SetData(DataFormats.Text, GetTextOutline(selection.Abstraction));
			Clipboard.SetDataObject(data, true);
		}

		private static void AppendHtml (StringBuilder sb, INode node) {
			sb.Append("<li>").Append(System.Net.WebUtility.HtmlEncode(node.Text ?? string.Empty));
			if (node.ChildCount > 0) {
				sb.Append("<ul>");
				foreach (INode child in node.GetChildren())
					AppendHtml(sb, child);
				sb.Append("</ul>");
			}
			sb.Append("</li>");
		}

		public override void Copy (bool recursive, bool structuredText) {
			if (selection == null)
				return;
			if (InEditMode) {
				if (editBox.SelectionLength > 0)
					editBox.Copy();
				return;
			}
			string text = recursive || structuredText ? GetTextOutline(selection.Abstraction) : selection.Abstraction.Text;
			if (!string.IsNullOrEmpty(text))
				Clipboard.SetText(text);
		}

		public override bool CanCopyOrDelete (bool recursive) {
			return selection != null;
		}

		public override bool CanPasteOnSelection {
			get { return selection != null && App.CanPasteBelow(selection.Abstraction); }
		}

		/// <summary>
		/// In an edit, pastes the clipboard text over the selected text.
		/// </summary>
		public override void PasteAsReplacement () {
			if (InEditMode)
				editBox.Paste();
		}

		public override void PasteAsDuplicate (bool atDefaultLocation) {
			if (selection != null)
				App.PasteBelow(selection.Abstraction);
		}

		public override bool CanDeleteSelection (bool recursive) {
			return selection != null;
		}

		public override string GetScriptForCopyPaste (INode node, bool recursive) {
			return App.GetDuplicateScript(this, node, recursive);
		}

		#endregion
	}
}
