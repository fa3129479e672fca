using System.Collections.Generic;
using System.Resources;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.Views.Fern {

	/// <summary>
	/// The way a node's branch grows from it: children below, to the right, or above (linking
	/// upward).
	/// </summary>
	public enum NodeOrientation {
		Down,
		Right,
		At
	}

	/// <summary>
	/// Which nodes stay undimmed around the selection.
	/// </summary>
	public enum LayoutStyle {
		Normal,
		Compact,
		ShowAncestors,
		ShowDescendants,
		ShowFamily,
		ShowParentAndChildren,
		ShowParent,
		ShowChildren
	}

	public enum DisplayOption {
		On,
		Off,
		Auto
	}

	public enum PrintRange {
		Workspace,
		Map
	}

	/// <summary>
	/// VisibleOnly unfolds the whole branch; OddNodeOnly stops below the first rebuttal.
	/// </summary>
	public enum UnFoldInfo {
		VisibleOnly,
		OddNodeOnly
	}

	/// <summary>
	/// What the boxes show of the evaluations.
	/// </summary>
	public class EvaluationMode {
		public bool ShowEvaluations;
		public bool ShowContextHull;
	}

	/// <summary>
	/// A slide show over the maps of the workspace, one frame per map.
	/// </summary>
	public class Presentation {
		private readonly FernView view;

		public Presentation (FernView view) {
			this.view = view;
		}

		public bool HasFrames {
			get { return view.App.RootNodeCount > 1; }
		}

		/// <summary>
		/// Selects and fits the next map.
		/// </summary>
		public void GoNext () {
			view.SelectNextMap();
			view.ZoomToFitMap(false);
		}
	}

	/// <summary>
	/// The view's strings (edit prompts), from FernData.resx.
	/// </summary>
	public static class FernData {
		private static readonly ResourceManager resources =
				new ResourceManager("Ixrorio.Views.Fern.FernData", typeof(FernData).Assembly);

		public static string GetString (string key) {
			return resources.GetString(key);
		}
	}

	/// <summary>
	/// A FernView for headless use (template generation, tests): never shows dialogs and prints
	/// nowhere.
	/// </summary>
	public class MockFernView : FernView {
		public MockFernView (IMasterApp app, string name) : base(app, name) { }
	}
}
