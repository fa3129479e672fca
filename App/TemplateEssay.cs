using System;
using System.Drawing;
using System.Text;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using Ixrorio.AppAndViews;
using DesignByContract;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.SimpleModel;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Views.Fern;

namespace Ixrorio.App
{	
	/// <summary>
	/// Extends the Template class to allow a template
	/// to use the essays library.
	/// </summary>
	public class TemplateEssay : Template, ITemplateEssay
	{
		/// <summary>
		/// Key reserved for the initial HTML; it is never read in this class.
		/// </summary>
		protected const string KEY_INITIAL_HTML = "_HTML_";

		private INode _RootNode;

		private string _groupPath;

		private bool _registerEssayOnLoad;

		private string _mapSignature;

		private EssayNodeInfo _previewInfoOld;

		private EssayNodeInfo _previewInfoNew;

		private readonly Color DefaultForegroundColour = Color.Black;

		private readonly Color HoverBackgroundColour = Color.LightBlue;

		private readonly Color HoverForegroundColour = Color.Black;

		private readonly Color DefaultBackgroundColour = Color.White;

		public TemplateEssay() : base()
		{
		}

		public TemplateEssay(string groupPath) : base()
		{
			// The group folder must already exist, because guidance paths are built under it.
			DBC.Require(Directory.Exists(groupPath));
			_groupPath = groupPath;
		}

		/// <summary>
		/// Has this template been set up as an
		/// Essay Template.
		/// </summary>
		// Adding this so we don't get exceptions
		// everytime there's a FernView rendering
		// done for a template
		public override bool IsEssay
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Include essay template specific stuff in the Py file.
		/// </summary>
		/// <returns></returns>
		protected override string CreateTemplateToScript()
		{
			// Do not use rocksServices function for this because some templates are
            // assembled before rocks services are loaded.
			ContentLine line = new ContentLine(Ixrorio.SimpleModel.Interfaces.LineType.MethodCall);
			line.MethodName = "SetEssayType";
			line.VariableName = "template";
			line.Q(Caption);
			line.SetIndent(3);
			string res = line.ToString() + "\r\n";
			
			res += 
				string.Format("   template.MapSignature = {0}\r\n", Quote(MapSignature));
			res +=
				string.Format("   template.ResourceFolder = {0}\r\n", Quote(ResourceFolder));
			return res;
		}

		/// <summary>
		/// Add essay specific registration stuff.
		/// </summary>
		/// <returns></returns>
		public override string ToScript()
		{
			string res = base.ToScript();
			// RegisterEssay is written at top level after the base output, using Name unescaped; a
			// name containing a double quote would break the generated line.
			if (RegisterEssayOnLoad)
				res +=
					"\r\ntemplate.RegisterEssay(\"" +
					Name + "\")\r\n";

			return res;
		}
		
		/// <summary>
		/// Register this template in the essay templates collection. You can, if you wish
		/// give it a name under which it will become identifiable without having to search
		/// through the list of all templates. It then becomes straightforward to create 
		/// a node using this template.
		/// </summary>
		/// <param name="type"></param>
		public void RegisterEssay(string type)
		{
			// Name is replaced with the essay type, so ToScript later writes RegisterEssay with
			// this type.
			Name = type;
			RegisterEssayOnLoad = true;
		}

		/// <summary>
		/// Test whether the given branch matches the map signature of this template.
		/// Used to determine whether to update the FernView preview or use a basic node.
		/// </summary>
		/// <param name="branch">An INode</param>
		/// <returns>True if it matches this essay, false otherwise.</returns>
		public bool Matches(INode branch)
		{
			DBC.Require(branch != null);
			// Check whether root of branch is an essay map
			return (branch.BranchSignature == _mapSignature);
		}

		/// <summary>
		/// Signature of the essay map structure this template
		/// is used for. It must match the BranchSignature verion of 
		/// the signatures made by the model library.
		/// </summary>
		public string MapSignature
		{
			get
			{
				return _mapSignature;
			}
			set
			{
				_mapSignature = value;
			}
		}

		/// <summary>
		/// Uses the script in this template to build an essay, i.e. extends
		/// an essay map structure into an essay, adding in basis and evaluations for example.
		/// </summary>
		/// <param name="view">Fern View of the core app with the essay.</param>
		public void InitialiseEssay(FernView view)
		{
			// The root count is taken before the script runs so that the root it adds can be found
			// at that index afterwards. This assumes the script appends exactly one root at the
			// end.
			int currentRootCount = view.App.RootNodeCount;

			// the current view
			(view.App as MasterApp).ScriptManager.SetVariable("previewView", view);
			view.App.RunScript(this.Script);

			_RootNode = view.App.GetRoots()[currentRootCount];

			// Make sure all the guidance files we need are there
			CheckGuidanceFiles(view);

			foreach (INode node in _RootNode.DepthFirst)
			{
				ControllerNode wrapper = view.GetControllerNode(node);
				if (node.Flavor.IsTinted)
				{
					// Store the proper tint colour of each node for later use, when this
					// colour combination is unavailable on mouseover in the FernView.
					Color tintColour = Color.FromArgb(113, 221, 127); // premiseTint
					
					if (node.Flavor.Tint == Ixrorio.SimpleModel.Interfaces.NodeTint.opposing)
						tintColour = Color.FromArgb(194, 136, 228); // opposingTint 
					else if (node.Flavor.Tint == Ixrorio.SimpleModel.Interfaces.NodeTint.supporting)
						tintColour = Color.FromArgb(100, 155, 255); // supportingTint
					
					node.SetTag("MouseEndColour", tintColour);


				}
				else
				{
					node.SetTag("MouseEndColour", wrapper.Presentation.FernFlavor.OutlineColor);
				}
			}
		}

		/// <summary>
		/// Quick method to check that the essay has all the guidance files it will need. This is used
		/// to catch missing files at the beginning of the essay rather than waiting until a missing file
		/// is needed during the scripting process.
		/// </summary>
		/// <param name="view">FernView being used to display the essay.</param>
		private void CheckGuidanceFiles(FernView view)
		{
			string missingList = string.Empty;

			foreach (INode node in _RootNode.DepthFirst)
			{
				// The path is worked out twice for a missing file. It may fall back to the flavor
				// file, so the list holds the fallback paths that were tried.
				if (!File.Exists(GetGuidanceFilePath(node)))
				{
					missingList +=
						GetGuidanceFilePath(node) + Environment.NewLine;
				}

				// add the full node text to the mouseover data in case we
				// can't find a guidance file
				node.SetTag("MouseOverText", "__" + node.HeadingText + "__");
			}

			if (missingList != string.Empty)
			{
				throw new ExceptionGuidanceFileMissing(missingList);
			}
		}

		private void Decorate(string filePath)
		{
			MasterApp app = FactoryNoGUI.CreateMasterApp();

			FernView view = FactoryNoGUI.CreateAndAddFernView(app);
			app.LoadFile(filePath);

			string prompt = string.Empty;

			foreach (INode node in app.GetRoots()[0].DepthFirst)
			{
				if (node.EditPrompt != null)
				{
					// This expects a '.' in the prompt; if there is none, IndexOf returns -1 and
					// Substring throws. The text before the first dot becomes the locked heading,
					// for example "CLAIM. Enter..." gives heading "Claim".
					node.EditPrompt = node.EditPrompt.Replace(" - ", string.Empty);
					prompt = node.EditPrompt.Substring(0, node.EditPrompt.IndexOf('.'));
					
					// make sure to remove the . from the prompt key
					node.EditPrompt = node.EditPrompt.Remove(node.EditPrompt.IndexOf('.'), 1);

					// set what the prompt becomes now (remove the before part from above)
					app.SetEditPrompt(
						node, 
						node.EditPrompt.Replace(prompt, string.Empty).Trim());

					// set the new text	
					app.SetText(node, "*" + FormatHeading(prompt) + "*" + node.BodyText);
					
					// lock heading
					view.SetLockHeading(node, true);
				}
			}

			// The output is written under a relative file name, so it lands in the current working
			// directory.
			app.OnSaveTo("decorated_" + Path.GetFileName(filePath));
		}

		private string FormatHeading(string heading)
		{
			string res = string.Empty;
			string sourceHeading = heading.TrimStart();
			if (sourceHeading.Length > 0)
			{
				// The first letter is upper-cased and the rest lower-cased, so "TRUE CLAIM"
				// becomes "True claim" and then "Yes claim" after the replacements below.
				res += Char.ToUpper(sourceHeading[0]);
				if (sourceHeading.Length > 1)
				{
					res += sourceHeading.Substring(1).ToLower();
				}
			}

			// Make this use the same terminology as the old essay library
			// by not using the phrase 'True' or 'False'
			res = res.Replace("True", "Yes"); 
			res = res.Replace("False", "No");

			return res;
		}

		public INode GetPathMatch(INode node)
		{
			INode match = null;
			// Returns the first template node, depth first, whose path signature is equal; null
			// when none matches or when node is null.
			if (node == null)
				return null;
			foreach (INode templateNode in _RootNode.DepthFirst)
			{
				if (node.PathSignature == templateNode.PathSignature)
				{
					match = templateNode;
					break;
				}
			}

			return match;
		}

		/// <summary>
		/// Force the refresh of the current guidance information, which can happen when something in the 
		/// underlying essay has changed but we still need to update the preview.
		/// </summary>
		public void ForceRegenerate()
		{
			this._previewInfoOld = null;
			this._previewInfoNew = null;
		}

		/// <summary>
		/// Update the guidance preview based on the node in focus and the text changes that were made to it.
		/// </summary>
		/// <param name="wb">Overall document, used for updating the HTML</param>
		/// <param name="node">Full changed node</param>
		/// <param name="updatedText">The (probably) modified version of the text of the node</param>
		public void UpdatePreview(WebBrowser wb, INode node, string updatedText, string guidance)
		{
			// Update guidance 
			UpdateGuidance(wb, guidance);

			if (node != null)
			{
				// The preview is rebuilt only when there is no preview yet or the map root's hash
				// has moved on from the stored one; otherwise only the highlights change.
				if (this._previewInfoNew == null || node.MyRoot.Hash != this._previewInfoNew.OldHash)
				{
					this.GeneratePreview(wb, node, updatedText);
				}
			}

			// With node null and no earlier preview this assert fails, because nothing created
			// _previewInfoNew.
			DBC.Assert(this._previewInfoNew != null);
			
			// *get* which ever node matches the one in focus in the FernView
			INode matchInTemplate = GetPathMatch(node);

			if (this._previewInfoOld != null)
			{
				// remove the highlight on the old node (and all
				// other previously highlighted nodes

				Color nodeColor = System.Drawing.Color.Black;

				// Without a stored end colour, the old node reverts to black text.
				if (this._previewInfoOld.NodeMatch.GetTag("MouseEndColour") != null)
				{
					nodeColor = (Color) this._previewInfoOld.NodeMatch.GetTag("MouseEndColour");
				}

				// It's unlikely that the controller nodes for premises, conclusions, frame nodes
				// etc are going to have evaluations. Just to be sure, let's get that text for these
				// node types right now before we try and *reuse* the old body text to remove the 
				// highlight.
				string previousText = this.UpdateBasisText(this._previewInfoOld.Node, this._previewInfoOld.Node.BodyText);

				this.UpdateWithNewHTML(
					wb, 
					this._previewInfoOld.NodeMatch,
					previousText,
					nodeColor, 
					DefaultBackgroundColour);

				ApplyNodeStyle(wb, this._previewInfoOld.NodeMatch);

			}

			// With no node in focus, the old highlight is removed and none is added.
			if (node == null)
				return;

			// update structures to highlight the current node

			this._previewInfoNew.NodeMatch = (matchInTemplate != null) ? matchInTemplate : node;
			this._previewInfoNew.Node = node;
			
			updatedText = UpdateBasisText(node, updatedText);

			// The fore and back colours are inverted here to mark the focused node with a
			// keyboard-style highlight.
			this.UpdateWithNewHTML(
				wb, 
				this._previewInfoNew.NodeMatch,
				updatedText,
				Color.White, 
				Color.FromArgb(0,49,106,197)); // Keyboard highlight	
			
			// To remind us what we last changed
			this._previewInfoOld = this._previewInfoNew;
		}

		/// <summary>
		/// Update basis nodes with enough HTML code to make them 
		/// look like the boxes found in the old Essay view.
		/// </summary>
		/// <param name="node">The node we want to update with basis HTML code.</param>
		/// <param name="text">The stylised basis body.</param>
		public string UpdateBasisText(INode node, string text)
		{
			string finalText = text;
			if (node.Flavor.AsEnum == Ixrorio.SimpleModel.Interfaces.NodeFlavor.Basis)
			{
				string htmlStart = BasisTemplateData.GetString(node.Flavor.BasisType + DynamicLinkConverter.BASIS_DECORATOR);
				
				// A basis type without an HTML entry keeps its plain text. An empty text is
				// replaced with the branding placeholder only when there is a format to wrap it
				// in.
				if (htmlStart != null)
				{
					if (finalText == string.Empty)
					{
						finalText = Branding.Basis;
					}
				
					// htmlStart is a format string with a {0} slot; any other braces in it would
					// make string.Format throw.
					finalText = string.Format(htmlStart, finalText);
				}

			}

			return finalText;
		}

		/// <summary>
		/// Apply the loaded essay document to make a new document with all of the
		/// mock text and formatting generated for the new preview.
		/// </summary>
		/// <param name="wb"></param>
		/// <param name="changedNode"></param>
		/// <param name="textToUse"></param>
		private void GeneratePreview(WebBrowser wb, INode changedNode, string textToUse)
		{
			DBC.Require(changedNode != null);


			int counter = 1;

			// The guidance-suffix element is emptied before the nodes are replayed below.
			Ixrorio.AppAndViews.Services.ReplaceHTML(wb,
				Branding.GuidanceNodeSuffix,
				string.Empty,
				Color.Black,
				Color.White,
				false);

			// Nodes are visited breadth first, so a parent's element exists before a child's
			// counter suffix or basis block is added.
			foreach (INode node in this.GetBreadthFirst(changedNode.MyRoot))
			{
				var matchInGuidanceFile = GetPathMatch(node);
                
				string pairedText = string.Empty;

				if (matchInGuidanceFile != null)
				{
					// This node does appear in the guidance file so it'll need to be given text
					pairedText = matchInGuidanceFile.GetTag("MouseOverText").ToString();
                    
					// Grab the body text of the current node for substitution
					string changedNodeText = node.BodyText;

					// is this the same node that was changed
					if (node == changedNode)
					{
						changedNodeText = textToUse;
						// The preview state is reset to the changed node, so the later highlight
						// step in UpdatePreview starts from this node.
						this._previewInfoNew = new EssayNodeInfo(matchInGuidanceFile, changedNode);
						this._previewInfoOld = this._previewInfoNew;
					}

					string formattedText = this.FormatTextData(changedNodeText, pairedText);

					Color nodeColor;
					Color backgroundColor;

					if (node == changedNode)
					{
						nodeColor = Color.White;
						backgroundColor = Color.FromArgb(0,49,106,197); // keyboard highlight
					}
					else
					{
						// write node text
						nodeColor = (Color)matchInGuidanceFile.GetTag("MouseEndColour");
						backgroundColor = DefaultBackgroundColour;
					}

					Ixrorio.AppAndViews.Services.ReplaceHTML(wb, 
						node.PathSignature, 
						formattedText, 
						nodeColor, 
						backgroundColor);

					ApplyNodeStyle(wb, matchInGuidanceFile);
				
					// Render basis node's evaluations and features
					this.AddBasisData(wb, node);
				}
				else
				{
					// This node doesn't appear in the guidance file and will not be 
					// displayed in the html file directly (it will be found in the 
					// previous place)
					foreach (HtmlElement element in wb.Document.All.GetElementsByName(node.Parent.PathSignature + Branding.GuidanceNodeSuffix))
					{
						// add a character - this is purely because the refresh method doesn't work yet.
						element.InnerText += counter.ToString();

					}

					if (node == changedNode)
					{
						this._previewInfoNew = new EssayNodeInfo(changedNode, changedNode);
						this._previewInfoOld = this._previewInfoNew;
					}

					this.UpdateWithNewHTML(
						wb, 
						node, 
						UpdateBasisText(node, node.BodyText),
						Color.Black, Color.White);

					//  Increment counter so that we know we've
					//  got stuff to continue working with in the 
					//  document
					counter += 1; 
				}
			}
		}

		/// <summary>
		/// Add information from the given document within the get document
		/// tag of the preview HTML. Add HTML to make that get document tag visible
		/// when evaluation nodes have been added.
		/// </summary>
		/// <param name="wb">Page to display HTML data</param>
		/// <param name="node">Node to display the details of eg) basis, features, function, etc</param>
		public void AddBasisData(WebBrowser wb, INode node)
		{

			// The count rises only for basis children. The first is titled Basis, the second
			// Features, and any later ones Supports.
			int counter = 0;

			// identify whether there's been a previous section created
			HtmlElementCollection oldGetDoc = 
				wb.Document.All.GetElementsByName(node.PathSignature + BasisNode.GetDocumentHTMLTag);

			// The container span is created only once, right after the node's own element; later
			// calls empty it instead.
			if (oldGetDoc.Count == 0)
			{
				var reference = wb.Document.All.GetElementsByName(node.PathSignature);
 				
				if (reference.Count > 0)
				{
 					var relative = reference[0];

					// Create parent span element
					HtmlElement parent = wb.Document.CreateElement("span");
					parent.Name = node.PathSignature + BasisNode.GetDocumentHTMLTag;

					// The parent element of the get-stuck-element
					relative.InsertAdjacentElement(HtmlElementInsertionOrientation.AfterEnd, parent);
				}
			}
			else
			{
				Ixrorio.AppAndViews.Services.ReplaceHTML(
						wb, 
						node.PathSignature + BasisNode.GetDocumentHTMLTag, 
						string.Empty, 
						Color.Black, 
						Color.White, 
						false);
			}
			
			for (int i = 0; i < node.ChildCount; i++)
			{
				if (node[i].Flavor.AsEnum == Ixrorio.SimpleModel.Interfaces.NodeFlavor.Basis)
				{
					// populate parent tag with children on non
					// preferred nodes
					counter++;

					// Retrieve path signature for this (new) child node
					string reference = node[i].PathSignature;

					// Essentially we need to create a <tag> and insert it into the 
					// structure of the HTML document.
					string text = string.Empty;
                    
					// check whether this child has been added already
					// if so, just replace the text in there
					HtmlElementCollection oldNode = wb.Document.All.GetElementsByName(reference);

					// The titled slot is added only when the child has no element yet, so repeated
					// previews don't duplicate titles.
					if(oldNode.Count == 0)
					{
						HtmlElementCollection parent = wb.Document.All.GetElementsByName(node.PathSignature + BasisNode.GetDocumentHTMLTag);

						if(parent.Count > 0)
						{ 
							var relative = parent[0];

							if (counter == 1)
							{
								text = "Basis";
							}

							else if (counter == 2)
							{
								text = "Features";
							}

							else if (counter > 2)
							{
								text = "Supports";
							}


							// Add a <span> for the basis' features title
							HtmlElement newTag = wb.Document.CreateElement("span");
							newTag.InnerText = text;
							relative.InsertAdjacentElement(HtmlElementInsertionOrientation.BeforeEnd, newTag);

							//	Add a place beneath the title for the paired child node's
							//	formatting and colour information to go
							newTag = wb.Document.CreateElement("span");
							newTag.Name = reference;
							relative.InsertAdjacentElement(HtmlElementInsertionOrientation.BeforeEnd, newTag);
						}
					}

					//	We've already got the tag in there - erase anything that might
					//	be in it
					else
					{
						foreach (HtmlElement elem in oldNode)
						{
							elem.InnerText = string.Empty;
						}
					}
				}
			}
		}	

		/// <summary>
		/// Shortcut method that uses the same code for adding inner HTML
		/// to a node in the document.
		/// </summary>
		/// <param name="wb"></param>
		/// <param name="node">Node</param>
		private static void RefreshNodeDisplay(WebBrowser wb, INode node)
		{
		
			// This is placed at the front of all basis' child nodes
			// it's important to make sure we're not inserting a new one
			// but if the user has already added evaluations
			string parentTag = node.PathSignature + Branding.GuidanceNodeSuffix;
			
			HtmlElementCollection existing;
			existing = wb.Document.All.GetElementsByName(parentTag);

			// One evaluation div is added after each element that carries the node's name; if such
			// divs already exist they are emptied instead.
			if (existing.Count == 0)
			{   
				foreach (HtmlElement element in wb.Document.All.GetElementsByName(node.PathSignature))
				{

					// create a place for the evaluation node to appear in.
					HtmlElement newTag = wb.Document.CreateElement("div");

					newTag.Name = parentTag;
					element.InsertAdjacentElement(HtmlElementInsertionOrientation.AfterEnd, newTag);
				}
			}
			else
			{
				// we do though - get rid of anything with the tag here
				foreach (HtmlElement tag in existing)
				{
					tag.InnerText = string.Empty;
				}
			}
		}

		/// <summary>
		/// Retrieve a list of nodes in the provided branch such that the nodes are examined
		/// with a breadth-first traversal.
		/// </summary>
		public List<INode> GetBreadthFirst(INode root)
		{
			DBC.Require(root != null);
			List<INode> result = new List<INode>();
			Queue<INode> queue = new Queue<INode>();

			queue.Enqueue(root);

			while (queue.Count > 0)
			{
				INode node = queue.Dequeue();

				// Children are queued before annotations, so at each level the annotations come
				// after the child nodes.
				foreach (INode child in node.GetChildren())
				{
					queue.Enqueue(child);
				}

				foreach (INode annotation in node.Annotations)
				{
					queue.Enqueue(annotation);
				}

				// Only nodes whose flavor is included in the traversal are
				// added, so hidden sections of the map don't break the
				// breadth-first chain or duplicate existing pieces of text.
				if (node.Flavor.IncludeInTraversal)
				{
					result.Add(node);
				}
			}

			return result;
		}

		private void AlterParentHTMLStructure(
			WebBrowser wb, 
			string elementName, 
			string newContents)
		{

			DBC.Require(wb != null);
			DBC.Assert(wb.Document.Body != null);

			DBC.Require(elementName != null);
			DBC.Require(newContents != null);

			foreach (HtmlElement element in wb.Document.All.GetElementsByName(elementName))
			{
				element.InnerHtml += newContents;
			}
		}

		/// <summary>
		/// Add the style information for nodes of the matching flavor.
		/// </summary>
		private static void ApplyNodeStyle(WebBrowser wb, INode node)
		{
			if (node.Flavor.AsEnum == Ixrorio.SimpleModel.Interfaces.NodeFlavor.Contention)
			{
				Ixrorio.AppAndViews.Services.AddStyleInfo(wb, node.PathSignature, "font-weight: bold");
			}
		}

		/// <summary>
		/// Replace the HTML of the given node with the given text, falling back
		/// to the node's guidance text.
		/// </summary>
		private void UpdateWithNewHTML(WebBrowser wb, INode node, string text, Color foreGround, Color backGround)
		{
			string guidanceText = (string)node.GetTag("MouseOverText") ?? string.Empty;
			Ixrorio.AppAndViews.Services.ReplaceHTML(wb, node.PathSignature, FormatTextData(text, guidanceText), foreGround, backGround);
		}

		/// <summary>
		/// Walk up from an annotation to the first node that isn't one.
		/// </summary>
		private static INode GetNonAnnotationAncestor(INode node)
		{
			while (node.IsAnnotation)
			{
				node = node.Parent;
			}

			return node;
		}

		/// <summary>
		/// Show the given guidance, made of a heading and a body, in the preview.
		/// </summary>
		private void UpdateGuidance(WebBrowser wb, string guidance)
		{
			// The guidance must hold a '|'; text before the first one is the bold heading and the
			// next part is the body. Anything after a second '|' is dropped.
			DBC.Require(guidance.Contains("|"));

			string[] parts = guidance.Split(new string[] { "|" }, StringSplitOptions.None);
			string heading = "<b>" + parts[0] + "</b>";
			string body = parts[1];

			Ixrorio.AppAndViews.Services.ReplaceHTMLById(wb, "guidanceHeading", heading, Color.White);
			Ixrorio.AppAndViews.Services.ReplaceHTMLById(wb, "guidanceBody", body, Color.White);

			foreach (HtmlElement element in wb.Document.GetElementsByTagName("td"))
			{
				if (element.Name == "guidanceCell")
				{
					// The background is appended to the existing style, so repeated calls keep
					// adding the same declaration.
					element.Style = element.Style + "; background-color: " + Color.LightBlue.Name;
				}
			}

			HtmlElement extra = wb.Document.GetElementById("guidanceExtra");
			if (extra != null)
			{
				extra.InnerHtml = string.Empty;
			}

			extra = wb.Document.GetElementById("guidanceFooter");
			if (extra != null)
			{
				// The footer element is removed rather than emptied, so later calls will not find
				// it.
				extra.OuterHtml = string.Empty;
			}
		}

		/// <summary>
		/// Choose the text to show for a node: its own trimmed body text if there is any,
		/// otherwise the text of the guidance node that will hold it.
		/// </summary>
		/// <param name="plainText">Input text - generally body text of map node or guidance node equivalent.</param>
		/// <param name="pair">The guidance node text that will eventually hold this text.</param>
		/// <returns>The text to use.</returns>
		private string FormatTextData(string plainText, string pair)
		{
			string textToUse;
			
			// Whitespace-only text counts as empty and is replaced by the guidance text.
			if (plainText.Trim().Length != 0)
			{
				textToUse = plainText.Trim();
			}

			// Otherwise no text in the node, use the template too.
			else
			{
				textToUse = pair;
			}

			return textToUse;
		}

		/// <summary>
		/// Get the filepath for the morphed node depending on what it is.
		/// <returns>Filepath for node to use in the templatepreview document.</returns>
		/// </summary>
		private string GetGuidanceFilePath(INode node)
		{
			string finalPath  = string.Empty;

			// See whether it's a direct reference to one of the nodes in 
			// the guidance file
			if (GetPathMatch(node) != null)
			{
				finalPath = this.BasePath() + node.PathSignature + ".html";
			}
			
			// When there is no path match, finalPath is empty, File.Exists is false, and the
			// flavor fallback in essayTypes is used.
			if (!File.Exists(finalPath))
			{
				finalPath = this.FallbackPath() + node.Flavor.Name + ".html";
			}

			return finalPath;
		}

		/// <summary>
		/// Get URI for a particular essay node
		/// </summary>
		/// <param name="node">Essay map node that should be located in the guidance file.</param>
		/// <returns>Uri reference</returns>
		public Uri GetGuidance(INode node)
		{
			return Services.GetUriFromPath(this.GetGuidanceFilePath(node));
		}

		/// <summary>
		/// Retrieve URI from base path and file name.
		/// </summary>
		/// <returns>URI</returns>
		public Uri TemplateUri
		{
			get { return Services.GetUriFromPath(BasePath() + Branding.GuidanceQuestionTemplateFile); }
		}

		/// <summary>
		/// Compose path to fall back to the default directory when a file that was
		/// defined in the guidance file can't be located.
		/// </summary>
		/// <returns></returns>
		private string FallbackPath()
		{
			// Unlike BasePath, the fallback ignores ResourceFolder.
			return _groupPath + @"/essayTypes/";
		}

		/// <summary>
		/// Compose path to pick up a guidance file that lives under the base path.
		/// </summary>
		/// <returns></returns>
		private string BasePath()
		{
			// ResourceFolder is concatenated directly, so it must carry its own leading separator;
			// an empty value gives the group path followed by a separator.
			return _groupPath + ResourceFolder + @"/";
		}

		public bool RegisterEssayOnLoad
		{
			get
			{
				return _registerEssayOnLoad;
			}
			set
			{
				_registerEssayOnLoad = value;
			}
		}

		public string ResourceFolder = string.Empty;
	}
}
