using System;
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
		private INode _node;

		public MapFunctions(MasterApp app)
		{
			_app = app;
		}

		private static NodeFlavor Flavor(string type)
		{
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
			if (!ImageCache.ContainsImage(name))
				ImageCache.RegisterImage(name, image);
		}

		public EmbeddableImage StringToImage(string guid, string imageAsString)
		{
			return _app.StringToImage(guid, imageAsString);
		}

		public void SetLocation(INode node, int x, int y)
		{
			((FernView)_app.CurrentView).SetLocation(node, x, y);
		}

		public void SetSize(INode node, int width, int height)
		{
			((FernView)_app.CurrentView).SetSize(node, width, height);
		}

		public void SetImageWidth(INode node, int width)
		{
			((FernView)_app.CurrentView).SetImageWidth(node, width);
		}

		public void SetSelection(INode node)
		{
			_app.CurrentView.SetSelection(node);
		}

		public void SetShowOutline(INode node, bool show)
		{
			_app.CurrentView.SetShowOutline(node, show);
		}

		public void SetLockHeading(INode node, bool lockHeading)
		{
			_app.CurrentView.SetLockHeading(node, lockHeading);
		}

		public void SetOrientation(INode node, string orientation)
		{
			_app.CurrentView.SetOrientation(node, orientation);
		}

		public void HideChildren(INode node)
		{
			_app.CurrentView.HideChildren(node);
		}

		public void Minimize(INode node)
		{
			_app.CurrentView.Minimize(node);
		}

		public void SetNodeHorizontalSeparation(INode node, int value)
		{
			_app.CurrentView.SetNodeHorizontalSeparation(node, value);
		}

		public void SetVerticalSeparation(INode node, int value)
		{
			_app.CurrentView.SetVerticalSeparation(node, value);
		}

		public void SetBranchHorizontalSeparation(INode node, int value)
		{
			_app.CurrentView.SetBranchHorizontalSeparation(node, value);
		}

		public void SetBackgroundImage(EmbeddableImage image)
		{
			_app.CurrentView.SetBackgroundImage(image, false);
		}

		public void SetOpacity(float opacity)
		{
			_app.CurrentView.SetOpacity(opacity);
		}

		public void ShowPrintPagePreview(bool show)
		{
			_app.CurrentView.ShowPrintPagePreview(show, false);
		}
	}
}
