using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Ixrorio.SimpleModel;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.Views.Fern {
	public partial class FernView {
		/// <summary>
		/// Roots of maps a map script has put in place: PostLoadAction leaves them there.
		/// </summary>
		private readonly List<INode> located = new List<INode>();

		/// <summary>
		/// A map script's SetLocation: the node's map goes to (x, y) and stays there when the
		/// file's maps are laid out.
		/// </summary>
		public void SetLocationFromScript (INode node, int x, int y) {
			SetLocation(node, x, y);
			located.Add(node.MyRoot);
		}

		/// <summary>
		/// The view as map-script lines, to follow the workspace's: each map's place, orientation
		/// and separations, its folded, sized, heading-locked and image-sized boxes; then the
		/// background picture, its opacity, the print preview and the selection. The boxes are
		/// n0, n1... as WorkspaceModel.ToScript names them, map after map, depth first.
		/// </summary>
		public override string ToPersistance () {
			EnsureSynchronised();
			Dictionary<INode, string> names = new Dictionary<INode, string>();
			foreach (INode root in App.GetRoots())
				foreach (INode n in root.DepthFirst)
					names[n] = "n" + names.Count;
			StringBuilder sb = new StringBuilder();
			foreach (INode root in App.GetRoots()) {
				ControllerNode rootNode = GetControllerNode(root);
				if (rootNode == null || rootNode.MyMap == null)
					continue;
				string me = names[root];
				Line(sb, ContentLine.Call("SetLocation").P(me).P(rootNode.Presentation.Location.X.ToString()).P(rootNode.Presentation.Location.Y.ToString()));
				if (rootNode.Orientation != NodeOrientation.Down)
					Line(sb, ContentLine.Call("SetOrientation").P(me).Q(rootNode.Orientation.ToString()));
				sb.Append(rootNode.MyMap.LayoutInfo.Persist(me, "\r\n"));
				foreach (ControllerNode c in rootNode.DepthFirst) {
					if (!c.VisibleChildren && c.ChildCount > 0)
						Line(sb, ContentLine.Call("HideChildren").P(names[c.Abstraction]));
					if (!c.Presentation.FixedSize.IsEmpty)
						Line(sb, ContentLine.Call("SetSize").P(names[c.Abstraction]).P(c.Presentation.FixedSize.Width.ToString()).P(c.Presentation.FixedSize.Height.ToString()));
					if (c.HeadingLocked)
						Line(sb, ContentLine.Call("SetLockHeading").P(names[c.Abstraction]).P("True"));
					if (c.Presentation.ImageWidth > 0)
						Line(sb, ContentLine.Call("SetImageWidth").P(names[c.Abstraction]).P(c.Presentation.ImageWidth.ToString()));
				}
			}
			if (printPage.BackgroundImage != null) {
				Line(sb, ContentLine.Assign("image", "StringToImage").Q(printPage.BackgroundImage.ImageFormat.Guid.ToString()).Q(printPage.BackgroundImage.AsString()));
				Line(sb, ContentLine.Call("SetBackgroundImage").P("image"));
			}
			if (printPage.Opacity != 1f)
				Line(sb, ContentLine.Call("SetOpacity").P(printPage.Opacity.ToString(CultureInfo.InvariantCulture)));
			if (printPage.IsVisible)
				Line(sb, ContentLine.Call("ShowPrintPagePreview").P("True"));
			if (selection != null && names.ContainsKey(selection.Abstraction))
				Line(sb, ContentLine.Call("SetSelection").P(names[selection.Abstraction]));
			return sb.ToString();
		}

		private static void Line (StringBuilder sb, ContentLine line) {
			sb.Append(line.ToString()).Append("\r\n");
		}
	}
}
