#region Imports

using System.Collections.Generic;
using DesignByContract;
using Ixrorio.AppAndViews;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Fern;
using INode=Ixrorio.SimpleModel.Interfaces.INode;

#endregion Imports

namespace Ixrorio.Views.Fern {
	/// <summary>
	/// An extension of CanvasLayer that adds access to presentation geometry
	/// </summary>
	public class FernMap : CanvasLayer {
		private FernLayoutInfo layoutInfo;
		private readonly ControllerNode root;
		/// <summary>
		/// Initializes a new instance of the <see cref="FernMap"/> class.
		/// </summary>
		/// <param name="root">The root.</param>
		public FernMap (ControllerNode root) : base(root.Canvas) {
			// Runs after base(root.Canvas) has already used root, so a null root fails before this
			// check.
			DBC.Require(root != null);
			this.root = root;

			Add(root);
			// The map registers itself as a canvas layer; constructing two maps for one canvas
			// adds two layers.
			Canvas.Layers.Add(this);
			layoutInfo = new FernLayoutInfo();
		}

		/// <summary>
		/// Gets or sets the layout info.
		/// </summary>
		/// <value>The layout info.</value>
		public FernLayoutInfo LayoutInfo {
			get { return layoutInfo; }
			set { layoutInfo = value; }
		}

		/// <summary>
		/// Gets the root controllerNode.
		/// </summary>
		/// <value>The root.</value>
		public ControllerNode Root {
			get { return root; }
		}

		/// <summary>
		/// Adds a node to this map.
		/// </summary>
		/// <param name="node">The node.</param>
		public void Add (ControllerNode node) {
			DBC.Require(node != null);
			DBC.Require(node.Presentation != null);
			// A node may be added again to the same map but not moved here from another one.
			DBC.Require(node.MyMap == null || node.MyMap == this);

			FernView view = node.FernView;
			// Walks the whole subtree, so adding a node also adds every descendant the view shows,
			// each with its edge, skipping entities already present.
			foreach (INode n in node.Abstraction.DepthFirst) {
				if (view.Contains(n)) {
					ControllerNode controller = view.GetControllerNode(n);
					controller.MyMap = this;

					if (!Contains(controller.Presentation))
						Add(controller.Presentation);
					if (controller.Edge != null && !Contains(controller.Edge))
						Add(controller.Edge);
				}
			}
			SetDirty();
		}


		/// <summary>
		/// Removes a node from this map.
		/// </summary>
		/// <param name="node">The node.</param>
		public void Remove (ControllerNode node) {
			// Counterpart of Add: detaches the whole shown subtree and clears each MyMap.
			FernView view = node.FernView;
			foreach (INode n in node.Abstraction.DepthFirst) {
				if (view.Contains(n)) {
					ControllerNode controller = view.GetControllerNode(n);
					controller.MyMap = null;

					if (Contains(controller.Presentation))
						Remove(controller.Presentation);
					if (controller.Edge != null)
						if (Contains(controller.Edge))
							Remove(controller.Edge);
				}
			}
			SetDirty();
		}

		/// <summary>
		/// Tests if this layer includes a Rectangle
		/// </summary>
		/// <param name="e"></param>
		/// <returns>True if this layer includes a Rectangle, but false otherwise</returns>
		protected override bool IncludeRectangle (Entity e) {
			return (e is Shape ||
					e is AnnotationEdge) && base.IncludeRectangle(e);
		}

		/// <summary>
		/// Updates the Z order to respect highlighting layers
		/// </summary>
		public void UpdateZOrder () {
			// Rebuilds the layer from nothing; hidden nodes and their edges are left out.
			Clear();
			List<List<Entity>> buckets = new List<List<Entity>>();
			// Ten buckets added in index order, so a higher index is drawn later, on top. Dimmed
			// items use lower buckets than undimmed ones of the same kind.
			for (int i = 0; i < 10; i++)
				buckets.Add(new List<Entity>());

			bool dim;
			int layer;
			foreach (ControllerNode controller in Root.DepthFirst) {
				if (controller.Presentation.IsVisible) {
					dim = controller.IsDimmed;

					if (controller.Abstraction.IsCompound)
						layer = dim ? 0 : 2;
					else if (controller.Abstraction.IsAnnotation)
						layer = dim ? 1 : 9;
					else
						layer = dim ? 4 : 8;

					buckets[layer].Add(controller.Presentation);

					if (controller.Edge != null) {
						if (controller.Edge is AnnotationEdge)
							layer = dim ? 3 : 7;
						else
							layer = dim ? 5 : 6;

						buckets[layer].Add(controller.Edge);
					}
				}
			}

			foreach (List<Entity> list in buckets)
				foreach (Entity entity in list)
					Add(entity);
		}

		/// <summary>
		/// Bring a range of entities to the front in the map.
		/// </summary>
		/// <param name="list">Entities to apply the Z ordering to</param>
		public void BringToFrontOfMap (List<Entity> list) {
			DBC.Require(list != null);
			DBC.Require(Contains(list));

			list.ForEach(BringEntityToFront);
		}

		#region Hover/Selection ZOrdering Routines

		/// <summary>
		/// Gets the entire visual presentation of a controllerNode,
		/// including the presentations of annotations and
		/// edges to its parent and children.
		/// </summary>
		/// <param name="c">The controllerNode.</param>
		/// <returns>The region</returns>
		public List<Entity> GetRegion (ControllerNode c) {
			DBC.Require(c != null);

			List<Entity> retVal = new List<Entity>();
			// An internal node is treated through its parent, so the region covers the whole
			// compound.
			ControllerNode theNode = ExternalNode(c);
			INode n = theNode.Abstraction;

			if (n.IsAnnotation) {
				retVal.AddRange(GetAnnotationsPresentation(theNode));
				retVal.Add(theNode.Presentation);
				retVal.Add(theNode.Edge);
			} else if (n.IsCompound) {
				retVal.Add(theNode.Presentation);
				for (int i = 0; i < theNode.ChildCount; i++) {
					ControllerNode child = theNode.GetChild(i);
					//order all the annotations below their parents
					for (int j = 0; j < child.ChildCount; j++)
						retVal.Add(child.GetChild(j).Edge);
					// The node c itself is added last, after its siblings, so it ends up in front
					// of them.
					if (child != c) {
						retVal.AddRange(GetAnnotationsPresentation(child));
						retVal.Add(child.Presentation);
					}
				}
				if (c != theNode) {
					retVal.AddRange(GetAnnotationsPresentation(c));
					retVal.Add(c.Presentation);
				}
			} else {
				retVal.AddRange(GetAnnotationsPresentation(theNode));
				retVal.Add(theNode.Presentation);
			}
			return retVal;
		}

		private static List<Entity> GetAnnotationsPresentation (ControllerNode controller) {
			List<Entity> retVal = new List<Entity>();
			// Each annotation's edge goes before its box, so the box is drawn over its edge.
			foreach (ControllerNode cn in controller.Annotations) {
				retVal.Add(cn.Edge);
				retVal.Add(cn.Presentation);
			}
			return retVal;
		}

		private static ControllerNode ExternalNode (ControllerNode c) {
			ControllerNode retVal;
			if (c.Abstraction.IsInternal)
				retVal = c.Parent;
			else
				retVal = c;
			return retVal;
		}

		private void BringEntityToFront (Entity e) {
			BringToFront(e);
		}

		#endregion Hover/Selection Zorder Routines
	}
}
