using System;
using DesignByContract;
using Ixrorio.Scripting;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.SimpleModel;
using System.IO;
namespace Ixrorio.App
{
	/// <summary>
	/// This class implements the IBaseTemplate interface
	/// including all properties and interface members.
	/// Used to store a template.
	/// </summary>
	public class Template : IBaseTemplate, ITemplate
	{
		protected const string LineBreak = "\r\n";

        /// <summary>
        /// Extra methods added for the template itself, common to every node
        /// made with a template.
        /// </summary>
		public const
		string PRELUDE =
			"#-- Start of Prelude --\r\n" +
			"def Create(type):\r\n" +
			"   template.Flavor = type\r\n" +
			"\r\n" +
			"def CreateChild(parent, type):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def CreateAnnotation(parent, type):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def SetText(text):\r\n" +
			"   template.Text = text\r\n" +
			"\r\n" +
			"def SetTag(key, value):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def SetCustomType(group, type):\r\n" +
			"   template.Register(group, type)\r\n" +
			"\r\n" +
			"def SetEditPrompt(text):\r\n" +
			"   template.EditPrompt = text\r\n" +		
			"     \r\n" +
			"def SetEvaluation(evaluation):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def SetTint(tint):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def SetImageKey(key):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def SetHyperlink(relativeLink, link, description, openExternally):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def SetEdgeStyle(layout, headStyle, tailStyle, spreadChildEdges):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def SetBoxStyle(outlineStyle, penWidth, outlineRgbVal):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def SetBoxOutline(style, penWidth, rgbVal, showOutline):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def SetBoxFill(rgbVal, showFill):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def SetFontSizeDelta(delta):\r\n" +
			"   return None\r\n" +
			"\r\n" +
            "def SetNodeNotes(notes):\r\n" +
            "   return None\r\n" +
			"\r\n" +
            "def MarkAsPureImage():\r\n" +
            "   return None\r\n" +
			"\r\n" +
			"def RegisterImage(name, image):\r\n" +
			"   template.RegisterImage(name, image)\r\n" +
			"\r\n" +
			"def StringToImage(guid, imageAsString):\r\n" +
			"   return app.StringToImage(guid, imageAsString)\r\n" +
			"\r\n" +
			"def Morph(node, flavor):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def GetFernViews():\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def SetLocation(node, x, y):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def SetOffset(offsetFrom, node, x, y):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def SetSize(node, width, height):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def ShowPrintPagePreview(show):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def SetBackgroundImage(image):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def SetOpacity(opacity):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def SetSelection(node):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def SetScratchpadText(text):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def SetImageWidth(node, width):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def SetShowOutline(node, show):\r\n" +
			"   template.ShowOutline = show\r\n" +
			"\r\n" +
			"def SetLockHeading(node, lockHeading):\r\n" +
			"   template.LockHeading = lockHeading\r\n" +
			"\r\n" +
			"def SetOrientation(node, orientation):\r\n" +
			"   return None\r\n" +
			"      \r\n" +
			"def HideChildren(node):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def Minimize(node):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def SetNodeHorizontalSeparation(node, value):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def SetVerticalSeparation(node, value):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def SetBranchHorizontalSeparation(node, value):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def SetEssayType(node, type):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def SetBasisType(type):\r\n" +
			"   template.Name = type\r\n" +
			"\r\n" +
			"def SetMapType(node, type):\r\n" +
			"   return None\r\n" +
			"\r\n" +
            "def JumbleMap(node):\r\n" +
            "   return None\r\n" +
			"\r\n" +
			"def AddMissingFeature(feature):\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def MissingFeaturesList():\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def GenerateMissingFeaturesReport():\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def MissingFeaturesHeader():\r\n" +
			"   return None\r\n" +
			"    \r\n" +
			"def MissingFeaturesFooter():\r\n" +
			"   return None\r\n" +
			"\r\n" +
			"def CR():\r\n" +
			"   return None   \r\n" +
			"#-- End of Prelude --";

		private EmbeddableImage _image;

		private EmbeddableImage _footerImage;

		#region Private Fields
		
		// Private fields backing up the public property with the
		// same title adjusted for lower case.

		private string _templateCaption     = string.Empty;
		private string _templateHeader      = string.Empty;
		private string _templateBody        = string.Empty;
		private string _templateFooter      = string.Empty;
		private bool   _isGeneratedImage    = false;
		private string _templateScript;
		private string _templateName        = string.Empty;
		private string _templateId          = string.Empty;
		private bool   _registerOnLoad      = false;
		private string _editPrompt;
		private bool   _showOutline         = true;
		private string _flavor;
		private string _headingText;
		private string _bodyText;
		private string _rawText;
		private bool   _lockHeading         = false;
		private string _defaultChildGroup   = string.Empty;
		private string _defaultChildType    = string.Empty;
		private string _defaultSiblingGroup = string.Empty;
		private string _defaultSiblingType  = string.Empty;
		#endregion
		#region Standard Properties
		/// <summary>
		/// Has this template been set up as an
		/// Essay Template.
		/// </summary>
		// Adding this so we don't get exceptions
		// everytime there's a FernView rendering
		// done for a template
		public virtual bool IsEssay
		{
			get
			{
				// Always false here; TemplateEssay overrides it to true, so callers can test for
				// an essay template without casting.
				return false;
			}
		}

		public string Caption
		{
			get
			{
				return _templateCaption;
			}
			set
			{
				// Caption, tooltip, script and edit prompt text arrive from Python and are passed
				// through UnManglePython before being stored, so the getters return the unmangled
				// form.
				_templateCaption = ScriptingEngine.UnManglePython(value);
			}
		}

		public string TooltipHeader
		{
			get
			{
				return _templateHeader;
			}
			set
			{
				_templateHeader = ScriptingEngine.UnManglePython(value);
			}
		}

		public string TooltipBody
		{
			get
			{
				return _templateBody;
			}
			set
			{
				_templateBody = ScriptingEngine.UnManglePython(value);
			}
		}

		public string TooltipFooter
		{
			get
			{
				return _templateFooter;
			}
			set
			{
				_templateFooter = ScriptingEngine.UnManglePython(value);
			}
		}

		public EmbeddableImage Image
		{
			get { return _image; }
			set { _image = value; }
		}

		public EmbeddableImage TooltipFooterImage
		{
			get { return _footerImage; }
			set { _footerImage = value; }
		}

		public bool IsGeneratedImage
		{
			get
			{
				return _isGeneratedImage;
			}
			set
			{
				_isGeneratedImage = value;
			}
		}

		public string Script
		{
			get
			{
				return _templateScript;
			}
			set
			{
				_templateScript = ScriptingEngine.UnManglePython(value);
			}
		}

		public string Name
		{
			get
			{
				return _templateName;
			}
			set
			{
				_templateName = value;
			}
		}

		public string Id
		{
			get
			{
				return _templateId;
			}
			set
			{
				// An empty id is rejected by the contract check before the field changes, so the
				// old id stays on failure.
				DBC.RequireNonEmpty(value);
				_templateId = value;
			}
		}

		public bool RegisterOnLoad
		{
			get
			{
				return _registerOnLoad;
			}
			set
			{
				_registerOnLoad = value;
			}
		}

		public string EditPrompt
		{
			get
			{
				return _editPrompt;
			}
			set
			{
				_editPrompt = ScriptingEngine.UnManglePython(value);
			}
		}

		public bool ShowOutline
		{
			get
			{
				return _showOutline;
			}
			set
			{
				_showOutline = value;
			}
		}

		public string Flavor
		{
			get { return _flavor; }
			set { _flavor = value; }
		}

		public string Heading
		{
			get { return _headingText; }
		}

		private void SetHeading(string s)
		{
			_headingText = s;
		}

		public string Body
		{
			get { return _bodyText; }
		}

		private void SetBody(string s)
		{
			_bodyText = s;
		}

		public string Text
		{
			// The getter always returns an empty string; the parsed parts are read through Heading
			// and Body instead.
			get { return string.Empty; }
			set
			{
				// Null input would throw on the Length check below, so the setter needs a non-null
				// string.
				_rawText = ScriptingEngine.UnManglePython(value);
				_headingText = string.Empty;
				_bodyText = _rawText;
				// Heading text has form *...*...
				if (_rawText.Length > 1 && _rawText[0] == '*')
				{
                    // Detect the second * to separate heading from body
					int p = _rawText.IndexOf('*', 1);
					// p > 1 means at least one character lies between the stars. "*Claim* body"
					// gives heading "Claim" and body "body"; "**x" keeps the whole text as body
					// with an empty heading.
					if (p > 1)
					{
						// We have both heading and body text
						_headingText = _rawText.Substring(1, p - 1);
						// The body loses only its leading whitespace, so any spacing after the
						// closing star is dropped.
						_bodyText = _rawText.Substring(p + 1).TrimStart();
					}
				}
			}
		}
		 
		/// <summary>
		/// Lock heading control - users are not allowed to change the 
		/// heading part of the content.
		/// </summary>
		public bool LockHeading
		{
			get
			{
				return _lockHeading;
			}
			set
			{
				_lockHeading = value;
			}
		}

		/// <summary>
		/// The default child group.
		/// </summary>
		public string DefaultChildGroup
		{
			get
			{
				return _defaultChildGroup;
			}
			set
			{
				_defaultChildGroup = value;
			}
		}

		/// <summary>
		/// The default child type.
		/// </summary>
		public string DefaultChildType
		{
			get
			{
				return _defaultChildType;
			}
			set
			{
				_defaultChildType = value;
			}
		}

		/// <summary>
		/// The default sibling group.
		/// </summary>
		public string DefaultSiblingGroup
		{
			get
			{
				return _defaultSiblingGroup;
			}
			set
			{
				_defaultSiblingGroup = value;
			}
		}

		/// <summary>
		/// The default sibling type.
		/// </summary>
		public string DefaultSiblingType
		{
			get
			{
				return _defaultSiblingType;
			}
			set
			{
				_defaultSiblingType = value;
			}
		}
		#endregion

        /// <summary>
        /// Convert the state for this template to an equivalent piece of 
        /// Python script. This enables us to do this in each object and 
        /// then export the Template to a Python file at any time.
        /// </summary>
        /// <returns>A piece of Python script implementing this Template</returns>
        public virtual string ToScript()
		{
			// Detect if the app is in rationale mode
			// the if statment in the 'py' file changes based on
			// its value
			string res;
			// The generated script guards every template assignment with the edition check, so a
			// file written by one edition only rebuilds the template in that same edition.
			if (EditionManager.IsRationale)
			{
				res = "if coreModel.IsRationale():\r\n";
			}
			else
			{
				res = "if coreModel.IsDigger():\r\n"; 
			}

			// See whether the subclass wants to add anything
			// before we write the info.
			res += CreateTemplateToScript();
			
			// Order matters: the Create or SetEssayType line comes first, then the tooltip, then
			// the image lines, all indented three spaces inside the if block.
			res += 
				CreateTemplateHeadingToScript() +
				CreateTemplateImageToScript();
			
			// Empty default child or sibling values are left out of the script entirely, so a
			// reload keeps the field's empty initial value.
			if (_defaultChildGroup != string.Empty)
				res +=
					string.Format("   template.DefaultChildGroup = {0}" + LineBreak,
					Quote(_defaultChildGroup));
			
			if (_defaultChildType != string.Empty)
				res +=
					string.Format("   template.DefaultChildType = {0}" + LineBreak,Quote(_defaultChildType));

			if (_defaultSiblingGroup != string.Empty)
				res += 
					string.Format("   template.DefaultSiblingGroup = {0}" + LineBreak, 
					Quote(_defaultSiblingGroup));

			if (_defaultSiblingType != string.Empty)
				res += 
					string.Format("   template.DefaultSiblingType = {0}" + LineBreak,
					Quote(_defaultSiblingType));
			
			// The map script is registered in either edition, quoted by FormatLongScript.
			res +=
				string.Format(
				"\r\n" +
				"template.RegisterScript({0})\r\n\r\n",
				FormatLongScript(Script));
			// template.Register() is written at top level, outside both branches, so it runs in
			// either edition.
			if (RegisterOnLoad)
				res += "template.Register()\r\n\r\n";
			return res;
		}

		/// <summary>
		/// The subclass should convert any subclass specific info as a
		/// string that should be added near the start of the overall 
		/// Python script.
		/// </summary>
		/// <returns></returns>
		protected virtual string CreateTemplateToScript()
		{
			// Do not use rocksServices function for this because some templates are
            // assembled before rocks services are loaded.
			ContentLine line = new ContentLine(Ixrorio.SimpleModel.Interfaces.LineType.MethodCall);
			line.MethodName = "Create";
			line.VariableName = "template";
			line.Q(Caption);
			line.SetIndent(3);
			// ContentLine builds the call text; the "\r\n" ends it so that the next appended line
			// starts fresh.
			return line.ToString() + "\r\n";
		}

		/// <summary>
		/// Ditto
		/// </summary>
		/// <returns></returns>
		private string CreateTemplateHeadingToScript()
		{
			string res = 
				string.Format("   template.TooltipHeader = {0}\r\n", Quote(TooltipHeader));
			res += 
				string.Format("   template.TooltipBody = {0}\r\n", Quote(TooltipBody));
			res +=
				string.Format("   template.TooltipFooter = {0}\r\n", Quote(TooltipFooter));
			// The footer image is optional; when it is null no StringToImage line is written, so a
			// reload leaves the property unset.
			if (TooltipFooterImage != null)
			{
				ContentLine line = new ContentLine(Ixrorio.SimpleModel.Interfaces.LineType.MethodCall);
				line.MethodName = "StringToImage";
				line.VariableName = "template.TooltipFooterImage";
				line.Q(TooltipFooterImage.ImageFormat.Guid.ToString());
				line.Q(TooltipFooterImage.AsString());
				line.SetIndent(3);
				res += line.ToString() + "\r\n";
			}

			return res;
		}

		/// <summary>
		/// Ditto
		/// </summary>
		/// <returns></returns>
		private string CreateTemplateImageToScript()
		{
			string res = string.Empty;
			if (Image != null)
			{
				// IsGeneratedImage is written only when an image exists. The C# bool formats as
				// True or False, which is also how Python spells its literals.
				res += 
					string.Format("   template.IsGeneratedImage = {0}\r\n", IsGeneratedImage);
				ContentLine line = new ContentLine(Ixrorio.SimpleModel.Interfaces.LineType.MethodCall);
				line.MethodName = "StringToImage";
				line.VariableName = "template.Image";
				line.Q(Image.ImageFormat.Guid.ToString());
				line.Q(Image.AsString());
				line.SetIndent(3);
				res += line.ToString() + "\r\n";
			}

			return res;
		}
			
		/// <summary>
		/// Ensure that any script is double quoted so that it may be
		/// surrounded by \" characters safely.
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		protected string Quote(string s)
		{
			// \ is the escape character so we need to double it
			// to make clear we mean it
			string res = string.Empty;
			foreach (char c in s)
			{
				// Each escape keeps the value on one line inside a double-quoted Python string.
				// For example, a"b followed by a line break becomes "a\"b\r\n" with the escapes
				// written literally. A null argument throws on foreach.
				if (c == '\\')
					res += @"\\";
				else if (c == '"')
					res += "\\\"";
				else if (c == '\r')
					res += "\\r";
				else if (c == '\n')
					res += "\\n";
				else if (c == '\t')
					res += "\\t";
				else
					res += c;
			}

			return "\"" + res + "\"";
		}

		private string FormatLongScript(string script)
		{
			// Quoted with escapes, so quotes and backslashes anywhere in the script, even at its
			// end, reach it as they were.
			return "\r\n" + Quote(Script);
		}

		/// <summary>
		/// Create an embedded image from this image and 
		/// register it under this name. When the app is
		/// saved/reloaded then this image will be available
		/// with the given name. 
		/// </summary>
		/// <param name="name"></param>
		/// <param name="image"></param>
		public void RegisterImage(string name, EmbeddableImage image)
		{
			DBC.Require(image != null);
			// The name given here replaces this template's Name as well as keying the image cache.
			this.Name = name;
			// The first image registered under a name stays; a later image with the same name is
			// ignored.
			if (!ImageCache.ContainsImage(name))
				ImageCache.RegisterImage(name, image);
		}

		/// <summary>
		/// The template file's map script; Template.PRELUDE reads it after the file has run.
		/// </summary>
		public void RegisterScript(string script)
		{
			Script = script;
		}

		/// <summary>
		/// The template file asks for its template to be registered when it is loaded.
		/// </summary>
		public void Register()
		{
			RegisterOnLoad = true;
		}

		/// <summary>
		/// Register this template in a given group (custom type) under a given type.
		/// </summary>
		/// <param name="group"></param>
		/// <param name="type"></param>
		public void Register(string group, string type)
		{
			CustomGroupManager.GetGroup(group).Register(type, this);
			// Name becomes "group.type", for example "Essay.Reason".
			Name = group + "." + type;
		}

		/// <summary>
		/// Factory method reading from the given file and returning a Template object
		/// in the current state of the app.
		/// </summary>
		/// <param name="file"></param>
		/// <param name="app"></param>
		/// <returns></returns>
		internal static Template LoadFromFile(string file, MasterApp app)
		{
		// Read in and evaluate the template.
		app.ScriptManager.RunScript(File.ReadAllText(file));
		
		return (Template)app.ScriptManager.Engine.GetVariable("template");
		}

	}
}
