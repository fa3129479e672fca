/*
 * Runs a map script's calls against the app, keeping the last created node as the target of the
 * Set calls. Calls that change the model run at once. Most calls that change the current view are
 * queued and run by RunViewCalls after the script. Feature names that this version lacks are
 * collected and returned once as a report.
 */
using System;
using System.Collections.Generic;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Views.Fern;

namespace Ixrorio.App
{
	/// <summary>
	/// The functions a map script calls, under the names of Template.PRELUDE, done by the app.
	/// Create, CreateChild and CreateAnnotation return the new node, and the Set calls that name
	/// no node apply to the node made last.
	/// </summary>
	public class MapFunctions
	{
		private readonly MasterApp _app;
		/// <summary>
		/// Set by every Create call and never cleared, so a Set call before any Create has no node;
		/// SetTag then throws at once.
		/// </summary>
		private INode _node;
		private readonly List<Action> _viewCalls = new List<Action>();
		private readonly List<string> _missingFeatures = new List<string>();

		public MapFunctions(MasterApp app)
		{
			_app = app;
		}

		/// <summary>
		/// The views are shown a script's boxes when it has run (MasterApp.RunScript), so the
		/// calls on them wait till then.
		/// </summary>
		private void Later(Action call)
		{
			_viewCalls.Add(call);
		}

		internal void RunViewCalls()
		{
			// The list is copied and cleared before running, so calls queued while it runs wait
			// for the next batch instead of changing the list under the foreach.
			List<Action> calls = new List<Action>(_viewCalls);
			_viewCalls.Clear();
			foreach (Action call in calls)
				call();
		}

		/// <summary>
		/// The report on the features a file from a newer version named (AddMissingFeature),
		/// null where it named none; the names are forgotten.
		/// </summary>
		internal string TakeMissingFeaturesReport()
		{
			// The report is built before the names are cleared, so each set of names is reported
			// once.
			string report = _missingFeatures.Count == 0 ? null : GenerateMissingFeaturesReport();
			_missingFeatures.Clear();
			return report;
		}

		private static NodeFlavor Flavor(string type)
		{
			// Enum.Parse matches names case-sensitively and throws ArgumentException on an unknown
			// name, so a bad type string stops the script.
			return (NodeFlavor)Enum.Parse(typeof(NodeFlavor), type);
		}

		public INode Create(string type)
		{
			return _node = _app.Create(Flavor(type), false);
		}

		public INode CreateChild(INode parent, string type)
		{
			return _node = _app.CreateChild(parent, Flavor(type));
		}

		public INode CreateAnnotation(INode parent, string type)
		{
			return _node = _app.CreateAnnotation(parent, Flavor(type));
		}

		public void Morph(INode node, string flavor)
		{
			_app.MorphTo(node, Flavor(flavor));
		}

		public void SetText(string text)
		{
			_app.SetText(_node, text);
		}

		public void SetTag(string key, object value)
		{
			_node.SetTag(key, value);
		}

		public void SetCustomType(string group, string type)
		{
			_app.SetCustomType(_node, group, type);
		}

		public void SetEditPrompt(string text)
		{
			_app.SetEditPrompt(_node, text);
		}

		public void SetEvaluation(string evaluation)
		{
			// An unknown rating name throws here, as in Flavor.
			_app.SetEvaluation(_node, (Rating)Enum.Parse(typeof(Rating), evaluation));
		}

		public void SetTint(int tint)
		{
			_app.SetTint(_node, tint);
		}

		public void SetImageKey(string key)
		{
			_app.SetImageKey(_node, key, false);
		}

		public void SetHyperlink(string relativeLink, string link, string description, bool openExternally)
		{
			_app.SetHyperlink(_node, relativeLink, link, description, openExternally);
		}

		public void SetEdgeStyle(string layout, string headStyle, string tailStyle, bool spreadChildEdges)
		{
			_app.SetEdgeStyle(_node, layout, headStyle, tailStyle, spreadChildEdges);
		}

		public void SetBoxStyle(string outlineStyle, float penWidth, int outlineRgbVal)
		{
			_app.SetBoxStyle(_node, outlineStyle, penWidth, outlineRgbVal);
		}

		public void SetBoxOutline(string style, float penWidth, int rgbVal, bool showOutline)
		{
			_app.SetBoxOutline(_node, style, penWidth, rgbVal, showOutline);
		}

		public void SetBoxFill(int rgbVal, bool showFill)
		{
			_app.SetBoxFill(_node, rgbVal, showFill);
		}

		public void SetFontSizeDelta(int delta)
		{
			_app.SetFontSizeDelta(_node, delta);
		}

		public void SetNodeNotes(string notes)
		{
			_app.SetNodeNotes(_node, notes);
		}

		public void SetBasisType(string type)
		{
			_app.SetBasisType(_node, type);
		}

		public void MarkAsPureImage()
		{
			_app.Model.MarkAsPureImage(_node, true);
		}

		public void SetMapType(INode node, int mapType)
		{
			_app.MorphMap(node, mapType);
		}

		public void SetEssayType(INode node, string type)
		{
			_app.SetEssayType(node, type);
		}

		public void RegisterImage(string name, EmbeddableImage image)
		{
			// The first image registered under a name is kept, and later ones with the same name
			// are ignored.
			if (!ImageCache.ContainsImage(name))
				ImageCache.RegisterImage(name, image);
		}

		public EmbeddableImage StringToImage(string guid, string imageAsString)
		{
			return _app.StringToImage(guid, imageAsString);
		}

		public void SetLocation(INode node, int x, int y)
		{
			// The delegate keeps this call's node and coordinates, but it reads _app.CurrentView
			// only when it runs; the cast throws then if that view is not a FernView.
			Later(delegate { ((FernView)_app.CurrentView).SetLocationFromScript(node, x, y); });
		}

		public void SetSize(INode node, int width, int height)
		{
			Later(delegate { ((FernView)_app.CurrentView).SetSize(node, width, height); });
		}

		public void SetImageWidth(INode node, int width)
		{
			Later(delegate { ((FernView)_app.CurrentView).SetImageWidth(node, width); });
		}

		public void SetSelection(INode node)
		{
			Later(delegate { _app.CurrentView.SetSelection(node); });
		}

		public void SetShowOutline(INode node, bool show)
		{
			// Unlike most view calls, this one runs at once on the current view rather than
			// waiting for RunViewCalls.
			_app.CurrentView.SetShowOutline(node, show);
		}

		public void SetLockHeading(INode node, bool lockHeading)
		{
			Later(delegate { _app.CurrentView.SetLockHeading(node, lockHeading); });
		}

		public void SetOrientation(INode node, string orientation)
		{
			Later(delegate { _app.CurrentView.SetOrientation(node, orientation); });
		}

		public void HideChildren(INode node)
		{
			Later(delegate { _app.CurrentView.HideChildren(node); });
		}

		public void Minimize(INode node)
		{
			// Also runs at once, not queued.
			_app.CurrentView.Minimize(node);
		}

		public void SetNodeHorizontalSeparation(INode node, int value)
		{
			Later(delegate { _app.CurrentView.SetNodeHorizontalSeparation(node, value); });
		}

		public void SetVerticalSeparation(INode node, int value)
		{
			Later(delegate { _app.CurrentView.SetVerticalSeparation(node, value); });
		}

		public void SetBranchHorizontalSeparation(INode node, int value)
		{
			Later(delegate { _app.CurrentView.SetBranchHorizontalSeparation(node, value); });
		}

		public void SetBackgroundImage(EmbeddableImage image)
		{
			Later(delegate { _app.CurrentView.SetBackgroundImage(image, false); });
		}

		public void SetOpacity(float opacity)
		{
			Later(delegate { _app.CurrentView.SetOpacity(opacity); });
		}

		public void ShowPrintPagePreview(bool show)
		{
			Later(delegate { _app.CurrentView.ShowPrintPagePreview(show, false); });
		}

		public void SetScratchpadText(string text)
		{
			// Does nothing when the app has no Gui.
			if (_app.Gui != null)
				_app.Gui.SetScratchpadText(text);
		}

		public void AddMissingFeature(string feature)
		{
			_missingFeatures.Add(feature);
		}

		public string MissingFeaturesList()
		{
			string list = string.Empty;
			// Each name becomes its own line; ["Links", "Themes"] gives "  - Links\r\n  -
			// Themes\r\n".
			foreach (string feature in _missingFeatures)
				list += "  - " + feature + CR();
			return list;
		}

		public string GenerateMissingFeaturesReport()
		{
			// The footer comes straight after the last feature line, since every list line already
			// ends with CR.
			return MissingFeaturesHeader() + CR() + MissingFeaturesList() + MissingFeaturesFooter();
		}

		public string MissingFeaturesHeader()
		{
			return "This map was made by a newer version of " + Ixrorio.AppAndViews.Constants.PRODUCTNAME + " and uses features this one does not have:";
		}

		public string MissingFeaturesFooter()
		{
			return "Those parts of the map are left out.";
		}

		public string CR()
		{
			return "\r\n";
		}
	}
}
