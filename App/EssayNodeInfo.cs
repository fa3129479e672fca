using System;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Views.Fern;

namespace Ixrorio.App
{
	/// <summary>
	/// A box of the user's map paired with the box of the essay template it matches, and the
	/// map's hash when they were paired, to tell when the map has changed since.
	/// </summary>
	public class EssayNodeInfo
	{
		private INode nodeMatch;
		private INode node;
		private string oldHash;

		public EssayNodeInfo(INode nodeMatch, INode node)
		{
			this.nodeMatch = nodeMatch;
			this.node = node;
			this.oldHash = node.MyRoot.Hash;
		}

		public INode NodeMatch
		{
			get { return nodeMatch; }
			set { nodeMatch = value; }
		}

		public INode Node
		{
			get { return node; }
			set { node = value; }
		}

		public string OldHash
		{
			get { return oldHash; }
		}
	}

	/// <summary>
	/// An essay template's folder lacks guidance files; the message lists them.
	/// </summary>
	public class ExceptionGuidanceFileMissing : Exception
	{
		public ExceptionGuidanceFileMissing(string path)
			: base("Guidance files missing: " + path)
		{
		}
	}

	/// <summary>
	/// An example map does not have the shape of the essay template it belongs to.
	/// </summary>
	public class ExceptionExampleTemplateMismatch : Exception
	{
		public ExceptionExampleTemplateMismatch(string file, string directory)
			: base(string.Format("The example {0} does not match the template in {1}.", file, directory))
		{
		}
	}

	/// <summary>
	/// Names the essay pages use.
	/// </summary>
	public static class Branding
	{
		/// <summary>
		/// Shown in a basis box that has no text yet.
		/// </summary>
		public static string Basis = "Basis";
		/// <summary>
		/// Suffix of the element that holds a box's guidance in a guidance page.
		/// </summary>
		public static string GuidanceNodeSuffix = "_guidance";
		/// <summary>
		/// The page of an essay template's folder that shows the guidance for the selected box.
		/// </summary>
		public static string GuidanceQuestionTemplateFile = "guidance.html";
	}

	public static class BasisNode
	{
		/// <summary>
		/// Suffix of the element that holds a box's basis block in a guidance page.
		/// </summary>
		public static string GetDocumentHTMLTag
		{
			get { return "_basis"; }
		}
	}

	public static class DynamicLinkConverter
	{
		/// <summary>
		/// Added to a basis type to name its HTML format in BasisTemplateData.
		/// </summary>
		public static string BASIS_DECORATOR = ".Html";
	}

	/// <summary>
	/// Apps with no window, for templates and tools.
	/// </summary>
	public static class FactoryNoGUI
	{
		public static MasterApp CreateMasterApp()
		{
			return new MasterApp(new MockInstanceManager());
		}

		/// <summary>
		/// A map view on the app, made its current view.
		/// </summary>
		public static FernView CreateAndAddFernView(MasterApp app)
		{
			FernView view = new FernView(app, app.GetNewViewName());
			app.AddView(view);
			return view;
		}
	}
}
