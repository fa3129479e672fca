/*
 * Ties one model node to the FernBox it owns in a FernView. Tree links (parent, children,
 * annotations, depth-first order) are read from the model node on each use and mapped back to
 * controllers through the view, so no child list is stored here. Orientation lives only on a map's
 * root controller, and every other controller reads and writes the root's value. Key events go to
 * the view, and Refresh re-measures the box before the view redraws.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.Fern;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.Views.Fern {
	/// <summary>
	/// The controller joining one node of the model (its abstraction) to its box in a FernView
	/// (its presentation).
	/// </summary>
	public class ControllerNode : IController {
		private readonly FernView view;
		private readonly INode abstraction;
		private readonly FernBox presentation;
		private Entity edge;
		private FernMap myMap;
		private bool connected;
		/// <summary>
		/// This field is read and written only while this controller is a root; other controllers
		/// use their root's.
		/// </summary>
		private NodeOrientation orientation = NodeOrientation.Down;

		/// <summary>
		/// False while the node's children are folded away.
		/// </summary>
		public bool VisibleChildren = true;
		public bool ShowOutline = true;

		public ControllerNode (FernView view, INode abstraction) {
			this.view = view;
			this.abstraction = abstraction;
			presentation = new FernBox(this);
		}

		public INode Abstraction {
			get { return abstraction; }
		}

		public FernBox Presentation {
			get { return presentation; }
		}

		public FernView FernView {
			get { return view; }
		}

		public IView View {
			get { return view; }
		}

		public Canvas Canvas {
			get { return view.Canvas; }
		}

		public FernMap MyMap {
			get { return myMap; }
			set { myMap = value; }
		}

		/// <summary>
		/// The line to the parent's box; null at a root.
		/// </summary>
		public Entity Edge {
			get { return edge; }
			internal set { edge = value; }
		}

		public bool IsRoot {
			get { return abstraction.Parent == null; }
		}

		public INode MyRoot {
			get { return abstraction.MyRoot; }
		}

		public ControllerNode Parent {
			get { return IsRoot ? null : view.GetControllerNode(abstraction.Parent); }
		}

		public int ChildCount {
			get { return abstraction.ChildCount; }
		}

		public ControllerNode GetChild (int index) {
			return view.GetControllerNode(abstraction[index]);
		}

		public IEnumerable<ControllerNode> Children {
			get {
				// Each step looks its child up through the view, so the sequence reflects the
				// model as it is when walked, not when the property was read.
				for (int i = 0; i < ChildCount; i++)
					yield return GetChild(i);
			}
		}

		public IEnumerable<ControllerNode> Annotations {
			get {
				foreach (INode a in abstraction.Annotations)
					yield return view.GetControllerNode(a);
			}
		}

		public IEnumerable<ControllerNode> DepthFirst {
			get {
				// Nodes for which view.Contains is false are skipped, so the walk yields only
				// nodes the view holds.
				foreach (INode n in abstraction.DepthFirst)
					if (view.Contains(n))
						yield return view.GetControllerNode(n);
			}
		}

		/// <summary>
		/// True where the node has children that folding can hide.
		/// </summary>
		public bool CanShowHideChildren {
			get {
				// Internal children don't count: a node with no children, or only internal ones,
				// gives false.
				foreach (ControllerNode c in Children)
					if (!c.Abstraction.IsInternal)
						return true;
				return false;
			}
		}

		public bool HeadingLocked {
			get { return presentation.HeadingLocked; }
		}

		public FernFlavor FernFlavor {
			get { return presentation.FernFlavor; }
		}

		/// <summary>
		/// The orientation of the node's map, kept at its root.
		/// </summary>
		public NodeOrientation Orientation {
			// A non-root asks its root's controller directly through MyRoot, so the call goes only
			// one step: the root answers from its own field.
			get { return IsRoot ? orientation : view.GetControllerNode(MyRoot).Orientation; }
			set {
				if (IsRoot)
					orientation = value;
				else view.GetControllerNode(MyRoot).Orientation = value;
			}
		}

		public bool IsHorizontal {
			get { return Orientation == NodeOrientation.Right; }
		}

		public Point TopRight {
			get { return new Point(presentation.Rectangle.Right, presentation.Rectangle.Top); }
		}

		public bool IsDimmed {
			get { return view.IsDimmed(this); }
		}

		public bool Connected {
			get { return connected; }
		}

		#region IController

		public void Connect () {
			connected = true;
		}

		public void Disconnect () {
			connected = false;
		}

		public void KeyDown (object sender, KeyEventArgs e) {
			view.KeyDown(e);
		}

		public void KeyPress (object sender, KeyPressEventArgs e) {
			view.KeyPress(sender, e);
		}

		public void KeyUp (object sender, KeyEventArgs e) {
			view.KeyUp(sender, e);
		}

		public void Refresh () {
			// Measure runs first so that the view redraws using the box's new size.
			presentation.Measure();
			view.Refresh(true);
		}

		#endregion
	}
}
