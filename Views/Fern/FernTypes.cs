using System.Collections.Generic;
using System.Drawing;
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
		/// <summary>
		/// Boxes coloured by their evaluation.
		/// </summary>
		public bool ShowEvaluations;
		/// <summary>
		/// A mark in each evaluated box: a dot in the colour of its rating.
		/// </summary>
		public bool ShowIndicators;
		/// <summary>
		/// A sign of the rating in each evaluated box.
		/// </summary>
		public bool ShowIcons;
		public bool ShowContextHull;
	}

	/// <summary>
	/// A slide show of the view: frames grabbed from what the window shows (zoom and scroll),
	/// shown again in turn.
	/// </summary>
	public class Presentation {
		private readonly FernView view;
		private readonly List<KeyValuePair<float, PointF>> frames = new List<KeyValuePair<float, PointF>>();
		private int current = -1;

		public Presentation (FernView view) {
			this.view = view;
		}

		public bool HasFrames {
			get { return frames.Count > 0; }
		}

		public void Grab () {
			frames.Add(new KeyValuePair<float, PointF>(view.Canvas.Zoom, view.Canvas.Offset));
		}

		public void Clear () {
			frames.Clear();
			current = -1;
		}

		public void GoNext () {
			if (!HasFrames)
				return;
			current = (current + 1) % frames.Count;
			view.Canvas.Zoom = frames[current].Key;
			view.Canvas.Offset = frames[current].Value;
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
	/// A FernView for headless use (template generation, tests): it asks no dialog and prints
	/// straight to the default printer.
	/// </summary>
	public class MockFernView : FernView {
		public MockFernView (IMasterApp app, string name) : base(app, name) {
			((FernPrintManager)PrintManager).Dialogs = null;
		}
	}

	/// <summary>
	/// Makes map views for the app's view registry.
	/// </summary>
	public class FernViewFactory : IFactoryForView {
		private readonly IMasterApp app;

		public FernViewFactory (IMasterApp app) {
			this.app = app;
		}

		public string Name {
			get { return "FernView"; }
		}

		public Ixrorio.AppAndViews.ViewControl CreateView () {
			return new FernView(app, app.GetNewViewName()).Control;
		}
	}
}
