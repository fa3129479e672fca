/*
 * Loads a template into the app's workspace, lets it be edited as a set of grid properties, and
 * writes it back as a script. LoadTemplate picks a path by file extension. A script file is opened
 * directly. A template file's script runs with a TemplateGroup bound to "Group", its first
 * template is taken, and that template's own script is replayed in a fresh document.
 * SetType(GetMatch()) then picks a TemplateProperties class, and UpdateFrom fills it from the
 * template. Save reverses this: ApplyTo rebuilds the script and images from the app, then the file
 * is written and the template groups are reloaded.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.App;
using System.Windows.Forms;
using Ixrorio.TemplateConverter;
using Ixrorio.Views;
using Ixrorio.Views.Fern;
using System.ComponentModel;
using System.IO;
using System.Drawing;
using DesignByContract;
using Ixrorio.AppAndViews;
using System.Drawing.Imaging;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.SimpleModel.Implementation;
using System.Collections;

namespace Ixrorio.TemplateConverter
{
	/// <summary>
	/// Ties the app, the current Fern view and the loaded Template together. TemplateProperties
	/// stays null until SetType is called, and LoadFile, Clear, Save and the ScriptPath setter all
	/// read it.
	/// </summary>
	public class TemplateEditor
	{
		/// <summary>
		/// Size in pixels of the canvas that GenerateTemplateImage fits pictures into.
		/// </summary>
		public const int IMAGEHEIGHT = 24;
		public const int IMAGEWIDTH = 60;

		const int CAPTION_HEIGHT = 16;
		protected const string NOT_APPLICABLE = "N/A";
		
		protected MasterApp _app;
		
		/// <summary>
		/// Names offered through AvailableTemplateTypes; the constructor adds "Normal". SetType
		/// recognises its four names whatever this list holds.
		/// </summary>
		List<string> _availableTemplateTypes = new List<string>();
		
		protected FernView _view;
		
		Template _template = new Template(); 
		
		public TemplateProperties TemplateProperties;

		public NodePropertiesEditor NodeProperties;
		
		string _scriptPath;

		/// <summary>
		/// The app must be a MasterApp: the cast leaves _app null otherwise, and subscribing to
		/// RefreshAllActions would then fail.
		/// </summary>
		public TemplateEditor(IMasterApp app, FernView view)
		{
			DBC.Require(app != null);
			DBC.Require(view != null);

			_app = app as MasterApp;
			_view = view;
			
			// Node properties are rebuilt on every app refresh; the immediate call also raises
			// PropertiesUpdated once, before any outside handler can have subscribed.
			_app.RefreshAllActions += UpdateCurrentNodeProperties;
			UpdateCurrentNodeProperties();
			
			RegisterTemplateType("Normal");
		}
		
		public void RegisterTemplateType(string type)
		{
			_availableTemplateTypes.Add(type);
		}
		
		/// <summary>
		/// Yields the names one by one, so callers cannot cast the result back to the list and
		/// change it.
		/// </summary>
		internal IEnumerable<string> AvailableTemplateTypes
		{
			get
			{
				foreach (string type in _availableTemplateTypes)
					yield return type;
			}
		}
		
		/// <summary>
		/// A new properties object is made only when the type changes or none exists yet, so
		/// repeated calls with the same type keep edits already made. An unrecognised name leaves
		/// the current object as it is.
		/// </summary>
		public void SetType(string type)
		{
			if (TemplateProperties == null || type != TemplateProperties.Type)
			{
				if (type == "Normal")
				{
					TemplateProperties = new TemplateProperties(_app, _view);
				}
				else if (type == "Basis")
				{
					TemplateProperties = new BasisTemplateProperties(_app, _view);
				}
				else if (type == "Custom")
				{
					TemplateProperties = new CustomTemplateProperties(_app, _view);
				}
				else if (type == "Essay")
				{
					TemplateProperties = new EssayTemplateProperties(_app, _view);
				}
			}
		}
		
		/// <summary>
		/// The checks run in a fixed order: Essay first, then Basis, then Custom, with Normal as
		/// the fallback. A template that matches several types gets the first one.
		/// </summary>
		string GetMatch()
		{
			string type = "Normal";
			if (EssayTemplateProperties.Matches(this.Template))
			{
				type = "Essay";
			}
			else if (BasisTemplateProperties.Matches(_app, this.Template))
			{
				type = "Basis";
			}
			else if (CustomTemplateProperties.Matches(_app, this.Template))
			{
				type = "Custom";
			}
			return type;
		}

		public event PropertiesUpdatedHandler PropertiesUpdated;
		
		/// <summary>
		/// Builds a NodePropertiesEditor over the current view's selection when something is
		/// current, clears it otherwise, and always notifies listeners.
		/// </summary>
		virtual public void UpdateCurrentNodeProperties()
		{
                    // Update the node properties data
                    if (_app.CurrentAbstraction != null)
                    {
				NodeProperties = new NodePropertiesEditor((_app.CurrentView as FernView).Selection);
                    }
                    else
                    {
                            NodeProperties = null;
                    }
			
			OnPropertiesUpdated();
		}
		
		/// <summary>
		/// Raise the PropertiesUpdated event.
		/// </summary>
		protected virtual void OnPropertiesUpdated()
		{
			if (PropertiesUpdated != null)
			{
				PropertiesUpdated();
			}
		}
		
		/// <summary>
		/// A script file is opened as it is and the properties type is not re-chosen. A template
		/// file is run, matched to a type and copied into the properties. Any other extension only
		/// refreshes the node properties.
		/// </summary>
		internal void LoadTemplate(string path)
		{
			string extension = Path.GetExtension(path);
			if (extension == MasterApp.ScriptFileGovernor.FileExtension)
			{
				LoadFile(path);
			}
			else if (extension == Ixrorio.AppAndViews.Constants.TEMPLATE_FILE_EXT || extension == ".rtnlt")
			{
				LoadTemplateScript(path);
				SetType(GetMatch());
				TemplateProperties.UpdateFrom(this.Template);
			}
			UpdateCurrentNodeProperties();
	}
		
		/// <summary>
		/// Opens the script as the current document, then takes the caption, tooltip and image from
		/// the file's name and folder.
		/// </summary>
		public virtual void LoadFile(string path)
		{
			// Reopening the document replaces the current view, so _view is read again afterwards.
			_app.InstanceServices.CloseAndOpen(path, false);
			_view = _app.CurrentView as FernView;
			_scriptPath = path;
						
			TemplateProperties.Script = File.ReadAllText(_scriptPath);
			string templateName = Path.GetFileNameWithoutExtension(_scriptPath);
			
			// A trailing underscore is dropped from the name, so "Task_" gives the caption "Task"
			// and the body text "...a <b>task</b>...".
			if (templateName.EndsWith("_"))
			{
				templateName = templateName.Remove(templateName.Length - 1);
			}
						
			TemplateProperties.Caption = templateName;
			TemplateProperties.TooltipHeader = "Add " + templateName;
			TemplateProperties.TooltipBody = "Click and drag to add a <b>" + templateName.ToLower() + "</b> to the workspace";

			string directory = Path.GetDirectoryName(_scriptPath);
			string basicPath = directory + "/" + templateName;
			// The image next to the script named "<name>BP.png" takes priority over the script's
			// own name with ".png"; the one found is the template's image, and saving keeps it.
			// If neither exists, the panel picture is generated.
			string imagePath = basicPath + "BP.png";
			if (File.Exists(imagePath))
			{
				// The file is disposed after the picture is copied, so the image file is not held
				// open. The copy is the 60×24 version, not the original.
				using (Image image = Image.FromFile(imagePath))
					Template.Image = GenerateTemplateImage(image);
				TemplateProperties.Image = Template.Image.Image;
				TemplateProperties.ImagePath = imagePath;
			}
			else if (File.Exists(Path.ChangeExtension(_scriptPath, ".png")))
			{
				imagePath = Path.ChangeExtension(_scriptPath, ".png");
				using (Image image = Image.FromFile(imagePath))
					Template.Image = GenerateTemplateImage(image);
				TemplateProperties.Image = Template.Image.Image;
				TemplateProperties.ImagePath = imagePath;
			}
			else
			{
				TemplateProperties.IsGeneratedImage = true;
			}
		}
		
		/// <summary>
		/// Wraps the template's script in a ScriptFile, passes it through the script manager's
		/// Convert, runs the result in the app and repaints the view.
		/// </summary>
		void RunScript()
		{
			ScriptFile file = MasterApp.ScriptFileGovernor.FromScript(this.Template.Script);
			file = _app.ScriptManager.Convert(file);
			_app.RunScript(file.Script);
			_view.Refresh();
		}
		
		/// <summary>
		/// Runs the template file with "Group" and "View" set as script variables, so the file
		/// registers its templates into the group. MockFileDialogMgmt is passed in place of real
		/// file dialogs.
		/// </summary>
		protected virtual void LoadTemplateScript(string path)
		{
			TemplateGroup group = new TemplateGroup(_app, Path.GetDirectoryName(path), new MockFileDialogMgmt());
			_app.ScriptManager.SetVariable("Group", group);
			_app.ScriptManager.SetVariable("View", _app.CurrentView);
			_app.ScriptManager.RunScript(File.ReadAllText(path));
			// Only the first template the file registers is edited; a file that registers none
			// makes this index fail.
			this.Template = group.Templates[0] as Template;
			// The current document is discarded without prompting before a new one is made, so the
			// template's script builds into an empty workspace.
			_app.InstanceServices.AppDocument.Abandon();
			_app.InstanceServices.AppDocument.InteractiveNew();
			_view = _app.CurrentView as FernView;
			RunScript();
		}

		
		/// <summary>
		/// Nothing changes if the user cancels closing the current document.
		/// </summary>
		internal void New()
		{
			if (_app.InstanceServices.AppDocument.InteractiveClose() != IxrorioDialogResult.Cancel)
			{
				_app.InstanceServices.AppDocument.InteractiveNew();
				Clear();
			}
		}
		
		internal void Clear()
		{
			Template = TemplateProperties.NewTemplate();
			TemplateProperties.UpdateFrom(this.Template);
			// A new template has no picture of its own, so its picture is generated, as in a new editor.
			TemplateProperties.IsGeneratedImage = true;
			_scriptPath = "";
		}

		/// <summary>
		/// ApplyTo runs first so the written script matches the workspace. The reload makes the
		/// template manager read the new file.
		/// </summary>
		internal virtual void Save(string path)
		{
			TemplateProperties.ApplyTo(Template);
			
			File.WriteAllText(path, Template.ToScript());
			_app.TemplateMgr.ReloadGroups();
		}
		
		/// <summary>
		/// Moves the selection in breadth-first order from the current node. When nothing is
		/// current, the first root is selected only if the app counts more than one.
		/// </summary>
		internal void SelectNext()
		{
			INode node = null;
			
			if (this._app.CurrentAbstraction != null)
				node = this._app.CurrentAbstraction.GetNextForBreadthFirst();
			else if (this._app.Count > 1)
				node = this._app.GetRoots()[0];
			
			if (node != null)
			{
				_view.SetSelectionOnce(node);
				_view.Refresh();
			}
		}
		
		[Browsable(false)]
		public Template Template
		{
			get { return _template; }
			private set { _template = value; }
		}

		internal bool SingleNode 
		{
			get { return _app.Count == 1; }
		}
		
		/// <summary>
		/// Null when the app counts no nodes, otherwise the model's first root node.
		/// </summary>
		protected INode RootNode
		{
			get 
			{ 
				if (_app.Count <= 0) 
					return null;
				else return _app.Model.GetRootNodes()[0]; 
			}
		}
		
		[Browsable(false)]
		public string ScriptPath
		{
			get { return _scriptPath; }
			// Setting the path reads the file into the template, clears the workspace and runs the
			// file's script, so this setter has side effects beyond storing the value.
			set 
			{
				_scriptPath = value;
				TemplateProperties.Script = File.ReadAllText(_scriptPath);
				Template.Script = TemplateProperties.Script;
				_app.DeleteAll();
				RunScript();
			}
		}

		/// <summary>
		/// Fits a picture inside a transparent 60×24 canvas, keeping its aspect ratio, centring it
		/// and returning it as PNG data. For a 100×100 picture, the ratio is 1.0, below the canvas
		/// ratio of 2.5, so it is drawn 24×24 at x = 18, y = 0. For a 300×60 picture, the ratio is
		/// 5.0, so it is drawn 60×12 at x = 0, y = 6.
		/// </summary>
		public static EmbeddableImage GenerateTemplateImage(Image image)
		{
			int canvasWidth = IMAGEWIDTH;
			int canvasHeight = IMAGEHEIGHT;
			
			float canvasRatio = (float) canvasWidth / (float) canvasHeight;
			
			Bitmap bitmap = new Bitmap(canvasWidth, canvasHeight);
			
			int imageWidth = image.Width;
			int imageHeight = image.Height;
			float imageRatio = (float) imageWidth / (float) imageHeight;
			
			int drawWidth;
			int drawHeight;
			int x;
			int y;
			
			if (imageRatio < canvasRatio)
			{
				//fix the height, reduce the width
				drawHeight = canvasHeight;
				// The cast truncates, so an odd result loses its fraction and the centring offset
				// rounds down.
				drawWidth = (int) (canvasHeight * imageRatio);
			}
			else
			{
				//fix the width, decrease the height
				drawWidth = canvasWidth;
				drawHeight = (int)(canvasWidth / imageRatio);			
			}
			
			x = (canvasWidth - drawWidth) / 2;
			y = (canvasHeight - drawHeight) / 2;
			
			Graphics gfx = Graphics.FromImage(bitmap);
			gfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			gfx.Clear(Color.Transparent);
			gfx.DrawImage(image, x, y, drawWidth, drawHeight);
			gfx.Dispose();
			EmbeddableImage eImage = GenerateEmbeddableImage(bitmap);
			bitmap.Dispose();
			return eImage;
		}
		

		
		/// <summary>
		/// Saves the image as PNG into memory and builds an EmbeddableImage from that stream.
		/// </summary>
		public static EmbeddableImage GenerateEmbeddableImage(Image image)
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			
			image.Save(stream, ImageFormat.Png);
			
			// Saving leaves the position at the end of the stream, so it is rewound for the reader
			// to start at the first byte.
			stream.Position = 0;
			EmbeddableImage eImage = new EmbeddableImage(stream);
			stream.Close();
			return eImage;
		}
	}
	
	/// <summary>
	/// Values shown in a property grid for the template panel entry and its tooltip, with copying
	/// to and from a Template. Subclasses override Type, UpdateFrom and ApplyTo to add their own
	/// fields.
	/// </summary>
	public class TemplateProperties
	{
		public const int IMAGEHEIGHT = 24;
		public const int IMAGEWIDTH = 60;
		
		const int CAPTION_HEIGHT = 16;
		protected const string NOT_APPLICABLE = "N/A";
		
		

		protected MasterApp _app;
		
		protected FernView _view;
		
		string _script = "";
		
		string _caption = "";
				
		string _imagePath;
		
		Image _image;

		Image _tooltipFooterImage;
		bool _tooltipFooterImageAutoGenerated;
		
		/// <summary>
		/// Starts true, so a fresh properties object has a generated picture until an image is
		/// assigned.
		/// </summary>
		bool _isGeneratedImage = true;
		string _tooltipHeader = "";
		string _tooltipBody = "";
		string _tooltipFooter = "";


		public TemplateProperties(IMasterApp app, FernView view)
		{
			DBC.Require(app != null);
			DBC.Require(view != null);
			
			_app = app as MasterApp;
			_view = view;			
		}

		internal virtual string Type
		{
			get { return "Normal"; }
		}

		internal virtual Template NewTemplate()
		{
			return new Template();	
		}
		
		/// <summary>
		/// Image is assigned before IsGeneratedImage, and the template's flag then wins. If the
		/// flag is true, its setter clears the image that was just copied, so the grid shows either
		/// a picture or the generated flag, never both.
		/// </summary>
		internal virtual void UpdateFrom(Template template)
		{
			Script = template.Script;
			Caption = template.Caption;
			Image = (template.Image != null) ? template.Image.Image : null;
			IsGeneratedImage = template.IsGeneratedImage;
			TooltipHeader = template.TooltipHeader;
			TooltipBody = template.TooltipBody;
			TooltipFooter = template.TooltipFooter;
			TooltipFooterImage = (template.TooltipFooterImage != null) ? template.TooltipFooterImage.Image : null;
		}
		
		internal virtual void ApplyTo(Template template)
		{
			// The script is taken from the live workspace, not from the stored Script value, so
			// edits made on the canvas are saved.
			Script = _app.ToScript();

			template.Script = Script;
			template.Caption = Caption;
			// A template with no picture of its own gets a generated one: only templates with their
			// own picture are listed, by that picture, under Change To.
			template.IsGeneratedImage = IsGeneratedImage || Image == null;
			
			template.TooltipHeader = TooltipHeader;
			template.TooltipBody = TooltipBody;
			template.TooltipFooter = TooltipFooter;
			
			// The generated footer picture takes precedence over a chosen one. With neither, the
			// template keeps whatever footer image it already had.
			if (TooltipFooterImageAutoGenerated)
			{
				template.TooltipFooterImage = TemplateGenerator.CreateTooltipImage(Script);
			}
			else if (TooltipFooterImage != null)
			{
				template.TooltipFooterImage = new EmbeddableImage(TooltipFooterImage);
			}
			
			if (template.IsGeneratedImage)
			{
				template.Image = TemplateGenerator.CreateTemplateImage(Script);
			}
			else if (Image != null)
			{
				// The else branch is reached only with a non-null Image, because a null Image made
				// the template's flag true above.
				template.Image = GenerateTemplateImage(Image);
			}
		}
		
		/// <summary>
		/// SingleNode counts every node in the app; SingleMap counts only roots.
		/// </summary>
		internal bool SingleNode 
		{
			get { return _app.Count == 1; }
		}
		
		internal bool SingleMap
		{
			get { return _app.RootNodeCount == 1; }
		}
		
		protected INode RootNode
		{
			get 
			{ 
				if (_app.Count <= 0) 
					return null;
				else return _app.Model.GetRootNodes()[0]; 
			}
		}
		
		[Browsable(false)]
		public bool Enabled
		{
			// False while the workspace is empty.
			get { return !_app.IsWorkspaceEmpty;  }
		}
		
		[Browsable(false)]
		public string Script
		{
			get { return _script; }
			set { _script = value; }
		}


		[Category("Template Panel")]
		[Description("The caption which appears below the image in the template panel")]
		[DisplayName("Caption")]
		public string Caption
		{
			get { return _caption; }
			set { _caption = value; }
		}
		
		[Browsable(false)]
		public string ImagePath
		{
			get {return _imagePath;}
			set {_imagePath = value;}
		}
		
		[Category("Template Panel")]
		[DisplayName("Image")]
		[DefaultValue(null)]
		[Description("The image file displayed in the template panel")]
		[Editor(typeof(ImageEditorWithPath), typeof(System.Drawing.Design.UITypeEditor))]
		public Image Image
		{
			get { return _image; }
			// Any non-null assignment, including the one in UpdateFrom, takes its path from the
			// last file picked in ImageEditorWithPath and turns generation off. Setting null
			// clears the path.
			set
			{
				_image = value;
				if (value != null)
				{
					_imagePath = ImageEditorWithPath.LastImagePathSelected; 
					this.IsGeneratedImage = false;
				}
				else
				{
					_imagePath = "";
				}
			}
		}
		
		[Category("Template Panel")]
		[DisplayName("Image (auto-generated)")]
		[Description("True: An image will generated automatically from the contents of the .rtnl file. False: the image set in the Image property will be")]
		public bool IsGeneratedImage
		{
			get { return _isGeneratedImage; }
			// Turning generation on clears Image, which in turn clears ImagePath. Turning it off
			// leaves Image as it is.
			set
			{
				_isGeneratedImage = value;
				if (_isGeneratedImage)
					Image = null;
			}
		}

		[Category("Tooltip")]
		[DisplayName("Header")]
		public string TooltipHeader
		{
			get { return _tooltipHeader; }
			set { _tooltipHeader = value; }
		}
		
		[Category("Tooltip")]
		[DisplayName("Body")]
		[Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public string TooltipBody
		{
			get { return _tooltipBody; }
			set { _tooltipBody = value; }
		}
		
		[Category("Tooltip")]
		[DisplayName("Footer")]
		public string TooltipFooter
		{
			get { return _tooltipFooter; }
			set { _tooltipFooter = value; }
		}
		
		[Category("Tooltip")]
		[DisplayName("Footer Image")]
		[DefaultValue(null)]
		[Description("The image displayed in the toolip")]
		public Image TooltipFooterImage
		{
			get { return _tooltipFooterImage; }
			set { _tooltipFooterImage = value; }
		}
		
		[Category("Tooltip")]
		[DisplayName("Footer Image (auto-generate)")]
		[Description("If True, an image generated from the template will be include in the tooltip")]
		public bool TooltipFooterImageAutoGenerated
		{
			get { return _tooltipFooterImageAutoGenerated;}
			set { _tooltipFooterImageAutoGenerated = value; }
		}
		
		/// <summary>
		/// Same fitting as TemplateEditor.GenerateTemplateImage: for example, a 100×100 picture is
		/// drawn 24×24 at x = 18, y = 0 on the 60×24 canvas.
		/// </summary>
		public static EmbeddableImage GenerateTemplateImage(Image image)
		{
			int canvasWidth = IMAGEWIDTH;
			int canvasHeight = IMAGEHEIGHT;
			
			float canvasRatio = (float) canvasWidth / (float) canvasHeight;
			
			Bitmap bitmap = new Bitmap(canvasWidth, canvasHeight);
			
			int imageWidth = image.Width;
			int imageHeight = image.Height;
			float imageRatio = (float) imageWidth / (float) imageHeight;
			
			int drawWidth;
			int drawHeight;
			int x;
			int y;
			
			if (imageRatio < canvasRatio)
			{
				//fix the height, reduce the width
				drawHeight = canvasHeight;
				drawWidth = (int) (canvasHeight * imageRatio);
			}
			else
			{
				//fix the width, decrease the height
				drawWidth = canvasWidth;
				drawHeight = (int)(canvasWidth / imageRatio);			
			}
			
			x = (canvasWidth - drawWidth) / 2;
			y = (canvasHeight - drawHeight) / 2;
			
			Graphics gfx = Graphics.FromImage(bitmap);
			gfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			gfx.Clear(Color.Transparent);
			gfx.DrawImage(image, x, y, drawWidth, drawHeight);
			gfx.Dispose();
			EmbeddableImage eImage = GenerateEmbeddableImage(bitmap);
			bitmap.Dispose();
			return eImage;
		}
		
		/// <summary>
		/// The stream is rewound after saving so the EmbeddableImage reads the PNG from its first
		/// byte.
		/// </summary>
		public static EmbeddableImage GenerateEmbeddableImage(Image image)
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream();
			
			image.Save(stream, ImageFormat.Png);
			
			stream.Position = 0;
			EmbeddableImage eImage = new EmbeddableImage(stream);
			stream.Close();
			return eImage;
		}

	}
	
	/// <summary>
	/// Properties for a template whose workspace is a single node with a custom group and type.
	/// Each value reads "N/A" and ignores writes unless the app holds exactly one node.
	/// </summary>
	public class CustomTemplateProperties : TemplateProperties
	{
		string _defaultChildGroup = "";
		string _defaultChildType = "";
		
		string _defaultSiblingGroup = "";
		string _defaultSiblingType = "";

		public CustomTemplateProperties(IMasterApp app, FernView view) 
				: base(app, view)
		{
		}
		
		internal override string Type
		{
			get { return "Custom"; }
		}
		
		/// <summary>
		/// True only when the model has exactly one node, that node has a custom group, and its
		/// custom type is non-empty.
		/// </summary>
		internal static bool Matches(MasterApp app, Template template)
		{
			return app.Model.Count == 1 
						&& app.Model[0].CustomGroup != null
						&& app.Model[0].CustomType != "";
		}
		
		/// <summary>
		/// The default values go through their setters, so they are dropped unless the workspace is
		/// a single node. Each group is assigned before its type, because setting a group can clear
		/// the type that goes with it.
		/// </summary>
		internal override void UpdateFrom(Template template)
		{
			base.UpdateFrom(template);
			DefaultChildGroup = template.DefaultChildGroup;
			DefaultChildType = template.DefaultChildType;
			DefaultSiblingGroup = template.DefaultSiblingGroup;
			DefaultSiblingType = template.DefaultSiblingType;
		}
		
		internal override void ApplyTo(Template template)
		{
			// The root's image key is renamed before base.ApplyTo, which reads the script from the
			// app.
			UpdateImageKey();
			base.ApplyTo(template);
		    template.DefaultChildGroup = DefaultChildGroup;
		    template.DefaultChildType = DefaultChildType;
		    template.DefaultSiblingGroup = DefaultSiblingGroup;
		    template.DefaultSiblingType = DefaultSiblingType;
		    
		    // Saved custom templates are marked to register when they are loaded.
		    template.RegisterOnLoad = true;
		}
		
		private void UpdateImageKey()
		{
			// Acts only for a single node with a group, a type and an existing image key. The
			// image under the current key is registered again under "group-type", so group "G" and
			// type "T" give "G-T".
			if (SingleNode && CustomGroup != "" && CustomType != "" && RootNode.ImageKey != "")
			{
				EmbeddableImage eImage = ImageCache.GetEmbeddableImage(RootNode.ImageKey);
				string newKey = CustomGroup + "-" + CustomType;
				// Deregistering first lets the key be registered again when it already exists from
				// an earlier save.
				ImageCache.DeregisterImage(newKey);
				ImageCache.RegisterImage(newKey, eImage);
				_app.SetImageKey(RootNode, newKey);
			}
		}


		
		[Category("Custom Type")]
		[RefreshProperties(RefreshProperties.All)]
		[DisplayName("Custom Group")]
		[Description("A unique name used to group similar templates")]
		public string CustomGroup
		{
			get 
			{
				// With more than one node, or none, the grid shows "N/A".
				if (!SingleNode)
					return NOT_APPLICABLE;
				else 
					return this.RootNode.CustomGroup; 
			}
			set 
			{ 
				if (SingleNode)
				{
					// Setting a group or a type first makes the root node a custom node, when the
					// app allows that, and then writes both values together through the app.
					MorphToCustom();
					_app.SetCustomType(RootNode, value, CustomType);
				}
			}
		}

		[Category("Custom Type")]
		[RefreshProperties(RefreshProperties.All)]
		[DisplayName("Custom Type")]
		[Description("A unique name used to link the node to the original template")]
		public string CustomType
		{
			get 
			{
				if (!SingleNode)
					return NOT_APPLICABLE;
				else 
					return this.RootNode.CustomType; 
			}
			set 
			{ 
				if (SingleNode)
				{
					MorphToCustom();
					_app.SetCustomType(RootNode, CustomGroup, value);
				}
			}
		}

		[Category("Custom Type Extension Behaviour")]
		[DisplayName("Default Child Group")]
		[Editor(typeof(CustomGroupEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("The group of the node created when 'Insert' is pressed. If blank, defaults to Custom Group.")]
		public string DefaultChildGroup
		{
			get 
			{
				if (!SingleNode)
					return NOT_APPLICABLE;
				else 
					return _defaultChildGroup;
			}
			set 
			{ 
				if (SingleNode)
				{
					// Changing the group clears the default child type if that type is not in the
					// new group. For example, with type "T" kept, it survives only if the new
					// group contains "T".
					if (!CustomGroupManager.Contains(value, DefaultChildType))
						DefaultChildType = "";
					_defaultChildGroup = value;
				}
			}
		}

		[Category("Custom Type Extension Behaviour")]
		[DisplayName("Default Child Type")]
		[Editor(typeof(CustomChildTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("The type of node created when 'Insert' is pressed.")]
		public string DefaultChildType
		{
			get 
			{
				if (!SingleNode)
					return NOT_APPLICABLE;
				else 
					return _defaultChildType;
			}
			set 
			{ 
				if (SingleNode)
				{
					_defaultChildType = value;
				}
			}
		}

		[Category("Custom Type Extension Behaviour")]
		[DisplayName("Default Sibling Group")]
		[Editor(typeof(CustomGroupEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("The group of the node created when 'Enter' is pressed. If blank, defaults to Custom Group.")]
		public string DefaultSiblingGroup
		{
			get 
			{
				if (!SingleNode)
					return NOT_APPLICABLE;
				else 
					return _defaultSiblingGroup;
			}
			set 
			{
				if (SingleNode)
				{
					// Same rule as DefaultChildGroup: a sibling type not found in the new group is
					// reset to empty.
					if (!CustomGroupManager.Contains(value, DefaultSiblingType))
						DefaultSiblingType = "";
					_defaultSiblingGroup = value;
				}
			}
		}

		[Category("Custom Type Extension Behaviour")]
		[DisplayName("Default Sibling Type")]
		[Editor(typeof(CustomSiblingTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Description("The type of node created when 'Enter' is pressed.")]
		public string DefaultSiblingType
		{
			get 
			{
				if (!SingleNode)
					return NOT_APPLICABLE;
				else 
					return _defaultSiblingType;
			}
			set 
			{
				if (SingleNode)
				{
					_defaultSiblingType = value;
				}
			}
		}
		
		/// <summary>
		/// Morphing can replace the node's edit prompt, so the prompt is saved and put back.
		/// Nothing happens if the app refuses the morph.
		/// </summary>
		private void MorphToCustom()
		{
			if (_app.CanMorphTo(RootNode, NodeFlavor.Custom))
			{
				string old_prompt = RootNode.EditPrompt;
				_app.MorphTo(RootNode, NodeFlavor.Custom);
				RootNode.EditPrompt = old_prompt;
			}
		}
	}
}
