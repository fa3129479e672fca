/*
 * Builds templates from node trees. Each template captures a tree's duplicate script, the branch
 * signature of its root and thumbnail images drawn from a FernView, and matches other branches by
 * that signature. OldTemplate does the capture in Init, which the view-based constructors call
 * after choosing captions and tooltip text. OldTemplateFromFile first loads a file into the view's
 * application, then picks the root from the roots that file added; it can also draw the thumbnail
 * from an image file. OldTemplateEssay adds guidance files, example templates and a WebBrowser
 * preview that paints the user's tree node by node over the template, tracking which node is
 * highlighted between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

using DesignByContract;

using Ixrorio.Fern;
using Ixrorio.SimpleModel;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;

using Ixrorio.Views.Fern;

using Ixrorio.App;

namespace Ixrorio.TemplateConverter {
	public class OldTemplate : ITemplate {
		/// <summary>
		/// The thumbnail is 90 by 50, and CAPTION_HEIGHT comes off the height when a caption is
		/// shown, giving 90 by 34.
		/// </summary>
		protected static readonly int B_WIDTH = 90;
		protected const int B_HEIGHT = 50;
		protected const int CAPTION_HEIGHT = 16;
		INode _root = null;
		string _name = null;
		string _caption = null;
		EmbeddableImage _image = null;
		EmbeddableImage _tooltipFooterImage = null;
		string _createScript = null;
		bool _addImageToFooter = false;
		string _tooltipTextBody = null;
		string _tooltipTextHeading = null;
		bool _isEssay = false;
		/// <summary>
		/// The branch signature of the root, captured in Init; Matches and the essay's example
		/// check compare against it.
		/// </summary>
		string _mapSignature;

		// mainly created to support deserialization
		public OldTemplate() {}

		/// <summary>
		/// Captures the whole subtree with no caption, so the tooltip heading comes from the
		/// fallback in Init.
		/// </summary>
		public OldTemplate(FernView view, INode root) {
			DBC.Require(view != null);
			DBC.Require(root != null);
			Init(view, root, true, null, null, null, false, null);
		}

		/// <summary>
		/// Holds only the given script and touches no view, so the image and signature fields stay
		/// null.
		/// </summary>
		public OldTemplate(string script) {
			DBC.Require(script != null);
			this._createScript = script;
		}

		public OldTemplate(FernView view, INode root, string caption) {
			DBC.Require(view != null);
			DBC.Require(root != null);
			// The heading uses the lower-cased caption in two cases: the root is isolated and not
			// a Contention, or it has a compound flavor with exactly two children. Otherwise the
			// caption keeps its case.
			string toolTipHeading = (root.IsIsolated && root.Flavor.AsEnum != NodeFlavor.Contention) 
				|| (Ixrorio.SimpleModel.Flavor.IsCompound(root.Flavor.AsEnum) && root.ChildCount == 2)
				? LocalizedString.Add_XFormat(caption.ToLower())
				: LocalizedString.Add_XFormat(caption);
			Init(view, root, true, caption, toolTipHeading, null, false, null);
		}

		public string ToScript() {
			return "";
		}

		/// <summary>
		/// Order matters here. The script is taken from the controller node before annotations are
		/// detached, so the script keeps them while the thumbnail and footer drawn afterwards do
		/// not.
		/// </summary>
		protected virtual void Init(FernView view, INode root, bool recursive, string caption, string toolTipTextHeading, string toolTipTextBody, bool isEssayPlan, Bitmap bitmap) {
			DBC.Require(root != null);

			this._root = root;
			this._caption = caption;
			// A null heading falls back to the formatted caption.
			if (toolTipTextHeading != null)
				this._tooltipTextHeading = toolTipTextHeading;
			else {
				this._tooltipTextHeading = LocalizedString.Add_XFormat(caption);
			}
			this._tooltipTextBody = toolTipTextBody;
			this._isEssay = isEssayPlan;
			// A footer image is drawn only for roots with at least one child.
			this._addImageToFooter = root.ChildCount > 0;
			InitMapSignature(_root);
			ControllerNode cn = view.GetControllerNode(root);
			UpdateScript(view, cn.Abstraction, recursive);
			// Annotations are collected first and detached afterwards, so the tree is not changed
			// while DepthFirst walks it.
			List<INode> toRemove = new List<INode>();
			foreach (INode n in root.DepthFirst) {
				// draw image without annotations
				if (n.IsAnnotation) {
					toRemove.Add(n);
				}
			}
			foreach (INode n in toRemove) {
				view.App.DetachFromParent(n);
			}
			// With a caption the drawn image is 90 by 34, leaving room for the caption; without
			// one it is 90 by 50.
			int height = B_HEIGHT;
			if (this.Caption != null)
				height -= CAPTION_HEIGHT;

			// A supplied bitmap, such as the one OldTemplateFromFile builds from an image file, is
			// used instead of drawing the tree.
			if (bitmap != null)
				this._image = new EmbeddableImage(bitmap);
			else {
				Bitmap bitmapImage = new Bitmap(B_WIDTH, height);
				view.DrawToBitmap(bitmapImage, cn, recursive);
				this._image = TemplateEditor.GenerateEmbeddableImage(bitmapImage);
			}

			if (this.TooltipAddFooterImage) {
				// The footer is drawn at 180 by 100, twice the thumbnail width.
				Bitmap footer = new Bitmap(B_WIDTH * 2, 100);
				view.DrawToBitmap(footer, cn, recursive);
				this._tooltipFooterImage = TemplateEditor.GenerateEmbeddableImage(footer);
			}
		}

		/// <summary>
		/// Replaces the stored script with the application's duplicate script for node. The essay
		/// calls this again after LoadTemplates, so the script is regenerated after tags and sizes
		/// are set there.
		/// </summary>
		protected void UpdateScript(IView view, INode node, Boolean recursive) {
			DBC.Require(view != null);
			DBC.Require(node != null);
			this._createScript = view.App.GetDuplicateScript(view, node, recursive, true, true);
		}

		public string Id {
			get { return ""; }
			set {}
		}

		public string Name {
			get { return _name; }
			protected set { _name = value; }
		}

		public string Caption {
			get { return _caption; }
			set {}
		}

		public EmbeddableImage Image {
			get { return _image; }
			set {}
		}

		public bool IsGeneratedImage {
			get { return false; }
			set {}
		}

		public EmbeddableImage TooltipFooterImage {
			get { return _tooltipFooterImage; }
			set {}
		}

		public string Script {
			get { return this._createScript; }
			set {}
		}

		public bool TooltipAddFooterImage {
			get { return this._addImageToFooter; }
		}

		public string TooltipBody {
			get { return this._tooltipTextBody; }
			set {}
		}

		public string TooltipHeader {
			get { return this._tooltipTextHeading; }
			set {}
		}

		public string TooltipFooter {
			get { return ""; }
			set {}
		}

		public string EditPrompt {
			get { return ""; }
			set {}
		}

		public bool IsEssay {
			get { return _isEssay; }
			set {}
		}

		/// <summary>
		/// True when branch has the same branch signature as the root captured in Init.
		/// </summary>
		public bool Matches(INode branch) {
			DBC.Require(branch != null);
			return branch.BranchSignature == this._mapSignature;
		}

		private void InitMapSignature(INode root) {
			DBC.Require(root != null);

			_mapSignature = root.BranchSignature;
		}

		public string MapSignature {
			get { return _mapSignature; }
		}

		#region Still to implement

		public void RegisterImage(string name, EmbeddableImage image) {
		}

		public void Register(string group, string type) {
		}

		#endregion Still to implement

		#region No need to implement

		public bool RegisterOnLoad {
			get { throw new Exception("The method or operation is not implemented."); }
			set { throw new Exception("The method or operation is not implemented."); }
		}

		public bool ShowOutline {
			get { throw new Exception("The method or operation is not implemented."); }
			set { throw new Exception("The method or operation is not implemented."); }
		}

		public string Flavor {
			get { throw new Exception("The method or operation is not implemented."); }
			set { throw new Exception("The method or operation is not implemented."); }
		}

		public string Body {
			get { throw new Exception("The method or operation is not implemented."); }
			set { throw new Exception("The method or operation is not implemented."); }
		}

		public string Heading {
			get { throw new Exception("The method or operation is not implemented."); }
			set { throw new Exception("The method or operation is not implemented."); }
		}

		public bool LockHeading {
			get { throw new Exception("The method or operation is not implemented."); }
			set { throw new Exception("The method or operation is not implemented."); }

		}

		public string DefaultChildGroup {
			get { throw new Exception("The method or operation is not implemented."); }
			set { throw new Exception("The method or operation is not implemented."); }
		}

		public string DefaultChildType {
			get { throw new Exception("The method or operation is not implemented."); }
			set { throw new Exception("The method or operation is not implemented."); }
		}

		public string DefaultSiblingGroup {
			get { throw new Exception("The method or operation is not implemented."); }
			set { throw new Exception("The method or operation is not implemented."); }
		}

		public string DefaultSiblingType {
			get { throw new Exception("The method or operation is not implemented."); }
			set { throw new Exception("The method or operation is not implemented."); }
		}

		#endregion No need to implement
	}

	public class OldTemplateFromFile : OldTemplate {
		/// <summary>
		/// The root chosen from the loaded file, which OldTemplateEssay reads. It is assigned
		/// before Init is called at the end of the constructor, so an overriding Init can already
		/// use it.
		/// </summary>
		protected INode _root = null;

		public OldTemplateFromFile(FernView view, String caption, string toolTipTextBody, string path, String imagePath, bool isEssayPlan) {
			DBC.Require(path != null);
			DBC.Require(File.Exists(path));
			DBC.Require(imagePath == null || File.Exists(imagePath));

			IMasterApp app = view.App;

			// Roots that existed before loading are skipped: only indices from startingRootCount
			// onward belong to the file just loaded.
			int startingRootCount = app.RootNodeCount;
			app.LoadFile(path);
			app.ResetCommandManager();

			INode titleNode = null;
			for (int i = startingRootCount; i < app.RootNodeCount; i++) {
				INode n = view.App.GetRoots()[i];
				// The first Title root supplies the tooltip body, and only when the caller passed
				// none. The first non-Title root becomes the template root.
				if (n.Flavor.AsEnum == NodeFlavor.Title) {
					if (toolTipTextBody == null) {
						titleNode = n;
						toolTipTextBody = ((IText)n).Text;
					}
				} else {
					if (_root == null)
						_root = n;
				}
			}
			// A file holding only a Title uses that node as root and drops its text as the body.
			// If the caller gave a body, titleNode was never set, so such a file is rejected.
			if (_root == null) {
				if (titleNode != null) {
					_root = titleNode;
					toolTipTextBody = null;
				} else
					throw new Exception("Template does not contain a node: " + path);
			}

			// Without a caption the file name is used, minus one trailing underscore:
			// "Claim_.rtnl" gives "Claim".
			if (caption == null) {
				caption = Path.GetFileNameWithoutExtension(path);
				if (caption.EndsWith("_"))
					caption = caption.Remove(caption.Length - 1);
			}

			Bitmap image = null;
			if (imagePath != null) {
				double scaleFactor;

				int imageWidth = OldTemplate.B_WIDTH;
				// The drawn area is the captioned thumbnail size, 90 by 34.
				int imageHeight = OldTemplate.B_HEIGHT - OldTemplate.CAPTION_HEIGHT;
				float scale = (float)imageWidth / (float)imageHeight;

				image = new Bitmap(imageWidth, imageHeight);
				System.Drawing.Image img = System.Drawing.Image.FromFile(imagePath);
				int imgOriginalWidth = img.Width;
				int imgOriginalHeight = img.Height;
				// scale is overwritten with the source aspect ratio, which sizes the tooltip copy
				// below.
				scale = (float)imgOriginalWidth / (float)imgOriginalHeight;
				int imgWidth;
				int imgHeight;
				int imageFinalX;
				int imageFinalY;
				// Scales so the drawn image covers the area of a 34 by 34 square whatever its
				// aspect. A 200 by 100 image gives factor 34 / 141.42 = 0.240 and is drawn 48 by
				// 24, centred at offset 21, 5.
				scaleFactor = (double)imageHeight / Math.Sqrt((double)imgOriginalWidth * imgOriginalHeight);
				imgWidth = (int)(scaleFactor * imgOriginalWidth);
				imgHeight = (int)(scaleFactor * imgOriginalHeight);
				imageFinalX = (imageWidth - imgWidth) / 2;
				imageFinalY = (imageHeight - imgHeight) / 2;
				Graphics graphic = Graphics.FromImage(image);
				graphic.DrawImage(img, imageFinalX, imageFinalY, imgWidth, imgHeight);
				graphic.Dispose();

				// The tooltip copy is registered once per image file name, so templates sharing an
				// image reuse the first registration.
				string key = Path.GetFileNameWithoutExtension(imagePath);
				if (!ImageCache.ContainsImage(key)) {
					int imgTooltipHeight = 200;
					// The tooltip copy keeps the source aspect at height 200: a 200 by 100 source
					// gives 400 by 200.
					int imgTooltipWidth = (int)(scale * imgTooltipHeight);
					Bitmap tooltipImage = new Bitmap(imgTooltipWidth, imgTooltipHeight);
					Graphics graphicTooltipImage = Graphics.FromImage(tooltipImage);
					graphicTooltipImage.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
					graphicTooltipImage.DrawImage(img, 0, 0, imgTooltipWidth, imgTooltipHeight);
					graphicTooltipImage.Dispose();

					ImageCache.RegisterImage(key, tooltipImage);
				}
				img.Dispose();
			}

			// The formatted caption is passed as the tooltip heading.
			Init(view, _root, true, caption, LocalizedString.Add_XFormat(caption), toolTipTextBody, isEssayPlan, image);
		}
	}

	// ***********************
	// *  IEssayTemplate
	// ***********************
	#region IEssayTemplate
	public class OldTemplateEssay : OldTemplateFromFile, IOldTemplateEssay {
		// constants
		// string keys for tag/attribute data on nodes
		protected const string KEY_INITIAL_HTML = "_HTML_";
		/// <summary>
		/// _TEXT_ holds the body text as loaded, which GetInitialText returns. _HTML_ holds "[" +
		/// heading + "]", which the preview shows for nodes whose text is blank.
		/// </summary>
		protected const string KEY_INITIAL_TEXT = "_TEXT_";
		// tag key for color used in HTML, there is
		// no corresponding attribute in SimpleModel
		private const string KEY_COLOR = "_COLOR_";
		private const int NOT_FOUND = -1;

		private readonly string _directory;
		/// <summary>
		/// The Examples folder name is appended directly, so the directory passed in is expected to
		/// end with a separator. Guidance and preview paths are built the same way.
		/// </summary>
		private readonly string _dirEssayExamples;
		// color for text as it would appear in an editor
		private readonly Color C_EDIT = Color.Black;
		// color for text when being edited
		private readonly Color C_EDIT_BACKGROUND = Color.LightBlue;
		// color for text as it would be written by the user
		private readonly Color C_USER_TEXT = Color.Black;
		private readonly Color C_USER_TEXT_BACKGROUND = Color.White;

		/// <summary>
		/// Filled by LoadExamples; it stays empty when the Examples folder does not exist.
		/// </summary>
		List<ITemplate> _examples = null;

		// implementation-related
		bool _mustRegenerate = true;
		/// <summary>
		/// After Regenerate both fields reference the same EssayNodeInfo, which UpdatePreview then
		/// updates in place. _mustRegenerate starts true so the first preview paints the whole
		/// page.
		/// </summary>
		EssayNodeInfo LastEssayNode = null;
		EssayNodeInfo EssayNode = null;

		/// <summary> 
		/// Construct a new template essay.
		/// </summary>
		public OldTemplateEssay(FernView view, String caption, string toolTipTextBody, String directory, String templateFilePath) 
			: base(view, caption, toolTipTextBody, templateFilePath, null, true) {
			// Runs after the base constructor has loaded the file and called Init, including the
			// override below, so _directory is not yet set during Init.
			DBC.Require(Directory.Exists(directory));
			this._directory = directory;
			this._dirEssayExamples = _directory + "Examples/";
			// Must follow the assignment of _directory, because guidance paths are built from it.
			LoadTemplates(view, templateFilePath);
			UpdateScript(view, _root, true);
			LoadExamples(view, toolTipTextBody);
		}

		#region Initialization
		protected override void Init(FernView view, INode node, bool recursive, string caption, string toolTipTextHeading, string toolTipTextBody, bool isEssayPlan, Bitmap bitmap) {
			base.Init(view, node, recursive, caption, toolTipTextHeading, toolTipTextBody, isEssayPlan, bitmap);

			ControllerNode cn;
			// Records each node's outline colour so the preview can restore it once a node stops
			// being highlighted.
			foreach (INode n in this._root.DepthFirst) {
				cn = view.GetControllerNode(n);

				//  store default color
				n.SetTag(KEY_COLOR, cn.Presentation.OutlineColor);
			}
		}

		private void LoadTemplates(FernView view, string path) {
			string missingFiles = "";
			// Every missing guidance file is collected so that one exception lists all of them.
			foreach (INode n in this._root.DepthFirst) {
				if (!File.Exists(GetGuidancePath(n)))
					missingFiles += GetGuidancePath(n) + Environment.NewLine;

				// store original text
				n.SetTag(KEY_INITIAL_TEXT, n.BodyText);
				n.SetTag(KEY_INITIAL_HTML, "[" + n.HeadingText + "]");

				// store original sizes (layout)
				FernBox box = view.GetPresentation(n);
				view.SetSize(n, box.Width, box.EditPromptHeight);
			}
			if (missingFiles != "")
				throw new ExceptionGuidanceFileMissing(missingFiles);
		}

		private void LoadExamples(FernView view, string bodyText) {
			this._examples = new List<ITemplate>();

			if (Directory.Exists(_dirEssayExamples)) {
				// Each example is loaded into the same view's application as its own template. An
				// example whose branch signature differs from this essay's stops loading with an
				// exception.
				String[] files = Directory.GetFiles(_dirEssayExamples, "*.rtnl");
				for (int i = 0; i < files.Length; i++) {
					// create example
					OldTemplateFromFile template = new OldTemplateFromFile(
						view, 
						Path.GetFileNameWithoutExtension(files[i]),
						bodyText,
						files[i],
						null,
						true);
					if (template.MapSignature != this.MapSignature) {
						throw new ExceptionExampleTemplateMismatch(files[i], _directory);
					}

					this._examples.Add(template);
				}
			}
		}

		private void ConvertExample(String path) {
			MasterApp app = FactoryNoGUI.CreateMasterApp();
			FernView view = FactoryNoGUI.CreateAndAddFernView(app);
			app.LoadFile(path);

			String textWithoutHeading = "";
			foreach (INode n in app.GetRoots()[0].DepthFirst) {
				if (n.EditPrompt != null) {
					// flag nodes for conversion
					n.EditPrompt = n.EditPrompt.Replace("\n", "");
					textWithoutHeading = n.EditPrompt.Substring(0, n.EditPrompt.IndexOf("."));
					n.EditPrompt = n.EditPrompt.Remove(n.EditPrompt.IndexOf("."), 1);
					app.SetEditPrompt(n, n.EditPrompt.Replace(textWithoutHeading, "").Trim());
					app.SetText(n, "*" + ToProperCase(textWithoutHeading) + "*" + n.BodyText);
					view.SetLockHeading(n, true);
				}
			}
			app.OnSaveTo("C:\\Temp\\" + Path.GetFileName(path));
		}

		// needed to do replacements inplace for heading/text values found in guidance files
		private String ToProperCase(String s) {
			// Upper-cases the first non-space character and lower-cases the rest, then restores
			// capitals on "reason" and "objection": "  MAIN REASON" becomes "Main Reason". Blank
			// input gives "".
			String ret = "";
			string trimmed = s.TrimStart();
			if (trimmed.Length > 0) {
				ret += char.ToUpper(trimmed[0]);
				if (trimmed.Length > 1)
					ret += trimmed.Substring(1).ToLower();
			}

			ret = ret.Replace("reason", "Reason");
			ret = ret.Replace("objection", "Objection");

			return ret;
		}
		#endregion Initialization

		#region Methods (public)

		/// <returns>
		///		<c>null</c> when no match can be found for <paramref name="node"/>
		///		otherwise the matching partner node as a <see cref="INode"/>
		///	</returns>
		public INode GetPathMatch(INode node) {
			INode match = null;
			// Annotations have no template counterpart, so the search starts from the nearest
			// non-annotation ancestor. The first template node with the same path signature is
			// returned.
			while (node.IsAnnotation)
				node = node.Parent;
			foreach (INode n in _root.DepthFirst) {
				if (node.PathSignature == n.PathSignature) {
					match = n;
					break;
				}
			}
			return match;
		}

		/// <summary>
		/// Clears tracking so the next UpdatePreview repaints every node, not just the two whose
		/// highlight changed.
		/// </summary>
		public void ForceRegenerate() {
			this._mustRegenerate = true;
			this.EssayNode = null;
			this.LastEssayNode = null;
		}

		public void UpdatePreview(WebBrowser wb, INode node, string updatedText, string guidance) {
			// For an annotation, every node of its tree is repainted in order with its own text,
			// then its nearest non-annotation ancestor is marked. Essay tracking is left
			// unchanged.
			if (node.IsAnnotation) {
				node = GetAnnotationParent(node);

				// lazy but quick
				foreach (INode n in node.MyRoot.DepthFirstOrdered(false)) {
					Services.ReplaceHTML(wb, n.PathSignature, ((IText)n).Text, C_USER_TEXT, C_USER_TEXT_BACKGROUND);
				}

				UpdateGuidanceSpan(wb, guidance);
				Services.ReplaceHTML(wb, node.PathSignature, ((IText)node).Text, C_EDIT, Color.SkyBlue);
				return;
			}

			UpdateGuidanceSpan(wb, guidance);

			INode matchingPartner = GetPathMatch(node);

			// The first call, or one after ForceRegenerate, paints the whole tree.
			if (this._mustRegenerate) {
				Regenerate(wb, node, updatedText);
				return;
			}

			DBC.Assert(EssayNode != null);
			// A node with no counterpart in the template has no place in the preview to repaint.
			if (LastEssayNode != null && LastEssayNode.NodeMatch != null) {
				// The restore must run before EssayNode is changed, since both fields reference
				// the same object. The previous node gets back its current body text, its stored
				// colour and its bold style.
				UpdateHTML(wb, LastEssayNode.NodeMatch, LastEssayNode.Node.BodyText, (Color)LastEssayNode.NodeMatch.GetTag(KEY_COLOR), C_USER_TEXT_BACKGROUND);
				BoldifyPosition(wb, LastEssayNode.NodeMatch);
			}
			// The tracked node is updated even when it has no partner; only the repaint is
			// skipped.
			EssayNode.NodeMatch = matchingPartner;
			EssayNode.Node = node;
			if (matchingPartner != null)
				UpdateHTML(wb, EssayNode.NodeMatch, updatedText, Color.White, Color.FromArgb(0, 49, 106, 197));
			LastEssayNode = EssayNode;
		}

		private void Regenerate(WebBrowser wb, INode node, string updatedText) {
			DBC.Require(node != null);
			// Cleared first so that later calls repaint only the highlight change.
			this._mustRegenerate = false; // reset flag

			// go through and initially put in text
			// local scoping: initially empty
			Color c, background;
			INode partner_of_node; // used only for getting node colors
			String originalHtml;
			String replacementText, newHtml;
			foreach (INode n in node.MyRoot.DepthFirst) {
				partner_of_node = GetPathMatch(n);
				originalHtml = "";
				// Nodes without a template partner get an empty placeholder, so blank text paints
				// as nothing.
				if (partner_of_node != null)
					originalHtml = partner_of_node.GetTag(KEY_INITIAL_HTML).ToString();
				else
					originalHtml = "";
				replacementText = n.BodyText;
				// The node being edited shows updatedText instead of its stored body and becomes
				// the tracked node.
				if (n == node) {
					replacementText = updatedText;

					// update essay node tracking
					EssayNode = new EssayNodeInfo(partner_of_node, node);
					LastEssayNode = EssayNode;
				}
				// With placeholder "[Claim]", a body of "  " paints "[Claim]" and a body of " Yes
				// " paints "Yes".
				newHtml = ReplaceText(replacementText, originalHtml);
				if (n == node) {
					c = Color.White;
					background = Color.FromArgb(0, 49, 106, 197);
				} else {
					// A node with no counterpart in the template has no stored colour.
					c = (partner_of_node != null) ? (Color)partner_of_node.GetTag(KEY_COLOR) : C_USER_TEXT;
					background = C_USER_TEXT_BACKGROUND;
				}
				Services.ReplaceHTML(wb, n.PathSignature, newHtml, c, background);

				if (partner_of_node != null)
					BoldifyPosition(wb, partner_of_node);
			}
		}

		private static void BoldifyPosition(WebBrowser wb, INode n) {
			//bolden heading, if it's a position node
			if (n.Flavor.AsEnum == NodeFlavor.Position) {
				Services.AddStyleInfo(wb, n.PathSignature, "font-weight:bold");
			}
		}

		private void UpdateHTML(WebBrowser wb, INode match, string updateText, Color c, Color background) {
			// Paints match's preview element with updateText, or with its stored placeholder when
			// that text is blank.
			Services.ReplaceHTML(wb, match.PathSignature, ReplaceText(updateText, match.GetTag(KEY_INITIAL_HTML).ToString()), c, background);
		}

		private static INode GetAnnotationParent(INode node) {
			while (node.IsAnnotation)
				node = node.Parent;
			return node;
		}

		private void UpdateGuidanceSpan(WebBrowser wb, String guidance) {
			// guidance has the form "heading_&&&_text": "Scope_&&&_Say what" gives a bold "Scope"
			// and the text "Say what". Parts after a second separator are ignored.
			DBC.Require(guidance.Contains("_&&&_"));
			String[] parts = guidance.Split(new String[] { "_&&&_" }, StringSplitOptions.None);
			String heading = "<b>" + parts[0] + "</b>";
			String text = parts[1];
			Services.ReplaceHTMLById(wb, "GuidanceHeading", heading, System.Drawing.Color.White);
			Services.ReplaceHTMLById(wb, "GuidanceText", text, System.Drawing.Color.White);

			// set background color of table
			// this will change if the user changes the color scheme
			// in the preference dialog
			HtmlElementCollection elements = wb.Document.GetElementsByTagName("table");
			foreach (HtmlElement e in elements) {
				if (e.Name == "guidance")
					e.Style = e.Style + ";background-color:" + C_EDIT_BACKGROUND.Name;
			}

			// bogus setting of title that's intended to turn off 
			// title section for each essay page
			HtmlElement title = wb.Document.GetElementById("ExportTitle");
			if (title != null)
				title.InnerHtml = "";
			// The author element is removed outright by clearing its outer HTML, whereas
			// ExportTitle only loses its contents.
			title = wb.Document.GetElementById("author");
			if (title != null)
				title.OuterHtml = "";
		}

		private string ReplaceText(String text, String replacementText) {
			string ret;
			// Blank user text falls back to replacementText; any other text is trimmed.
			if (text.Trim().Length == 0)
				ret = replacementText;
			else
				ret = text.Trim();
			return ret;
		}

		public Uri GetGuidance(INode node) {
			// Only nodes with a template counterpart have guidance. The file is named after the
			// node's path signature plus ".htm".
			DBC.Require(GetPathMatch(node) != null);
			string path = GetGuidancePath(node);
			return Services.GetUriFromPath(path);
		}

		private string GetGuidancePath(INode node) {
			DBC.Require(GetPathMatch(node) != null);
			return _directory + node.PathSignature + ".htm";
		}

		#endregion Methods (public)

		#region Properties (public)

		public Uri TemplateUri {
			// The preview page file in the template directory.
			get { return Services.GetUriFromPath(_directory + "preview.htm"); }
		}

		public List<ITemplate> Examples {
			get { return _examples; }
		}

		public String GetInitialText(INode node) {
			// node must have a template match, because the lookup result is used without a null
			// check. Returns the body text recorded by LoadTemplates.
			return (String)GetPathMatch(node).GetTag(KEY_INITIAL_TEXT);
		}
		#endregion Propreties (public)
	} 
	#endregion IEssayTemplate
}
