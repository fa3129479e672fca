/*
 * Converts older template definitions and map files into template script files on disk. Each
 * builder runs a map script in a fresh app instance made by FactoryNoGUI, rewrites or annotates
 * the resulting nodes, and saves the template's ToScript() output. Preview images come from a PNG
 * beside the map file when one exists. Otherwise they are generated by detaching annotation nodes
 * and exporting the view as a PNG. ConvertTemplates is the public entry point, and it stores the
 * old template manager in the static OldTemplateManager property that BuildEssayTemplates reads
 * later. The file also holds the old template containers and the drop-down property editors filled
 * from CustomGroupManager.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.App;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Scripting;
using Ixrorio.Views.Fern;
using Constants = Ixrorio.AppAndViews.Constants;

namespace Ixrorio.TemplateConverter
{
	
	/// <summary>
	/// Holds only static members. All work runs through short-lived MasterApp instances, so no
	/// state carries over between calls apart from OldTemplateManager, the path fields and the
	/// global edition setting.
	/// </summary>
	public class TemplateGenerator
	{
        /// <summary>
        /// These paths are built once, when the type is first used, from Constants.DIR_DEVEL.
        /// BASE_TEMPLATE_DIR resolves to "&lt;devel&gt;/Resources/default/". Changing DIR_DEVEL
        /// after that point has no effect on these fields.
        /// </summary>
        public static string APP_DIR = Constants.DIR_DEVEL + "/";
        public static string RESOURCE_DIR = APP_DIR + @"Resources/";
        
        public static string BASE_TEMPLATE_DIR = RESOURCE_DIR + @"default/";
        public static string PRO_TEMPLATE_DIR = APP_DIR + @"ResourcesPro/default/Templates/";

        /// <summary>
        /// Steps run in order. The basis group is loaded into the app, the old manager is fetched
        /// and stored for later builders, resource-based basis templates are written, and then the
        /// old Basis groups are converted with basis nodes kept in their images.
        /// </summary>
        public static void ConvertTemplates()
        {
	        MasterApp ma = FactoryNoGUI.CreateMasterApp();
	        ma.TemplateMgr.LoadGroup(TemplateManager.NAME_BASIS);
	        // This is the only assignment of OldTemplateManager in this class. BuildEssayTemplates
	        // dereferences the property, so it must run after this call.
	        OldTemplateManager = FactoryTemplates.GetOldTemplateManager(ma.InstanceServices.InstanceManager.Dialogs);
	        BuildBasisTemplatesFromResource();
	        BuildNewTemplate(OldTemplateManager.Groups[OldTemplateGroupId.Basis], false);
        }

        /// <summary>
        /// Re-serialises each ".rtnlt" file in the Decide folder in place. Running a file's script
        /// adds a template to the "Group" variable, and the template is then written back after its
        /// script has been unmangled.
        /// </summary>
        static void UnmangleTemplates()
        {
	        MasterApp ma = FactoryNoGUI.CreateMasterApp();
	        FactoryNoGUI.CreateAndAddFernView(ma);
	        string decideDir = PRO_TEMPLATE_DIR + @"\Decide\";
	        // The mock dialog manager lets the group be constructed without showing UI. The group
	        // is exposed to scripts under the name "Group", and the view under the name "View".
	        var group = new TemplateGroup(ma, Path.GetDirectoryName(decideDir), new MockFileDialogMgmt());
	        ma.ScriptManager.SetVariable("Group", group);
	        ma.ScriptManager.SetVariable("View", ma.CurrentView);
	        int cnt = 0;
	        foreach (string file in Directory.GetFiles(decideDir, "*.rtnlt"))
	        {
		        ma.ScriptManager.RunScript(File.ReadAllText(file));
		        // The counter assumes each script adds exactly one template, in the same order as
		        // GetFiles returns the files. Under that assumption, index cnt always points at
		        // the template that was just loaded.
		        var t = group.Templates[cnt++] as Template;
        
                // UnManglePython is applied four times in a row to the script, each pass feeding
                // the next, before the file is overwritten.
                for (int i = 0; i < 4; i++)
			        t.Script = ScriptingEngine.UnManglePython(t.Script);
		        File.WriteAllText(file, t.ToScript());
	        }
        }

		/// <summary>
		/// Writes one template file per basis template found in the resource data, into the
		/// localized "Basis Templates" folder. The folder is created if it is missing.
		/// </summary>
		static void BuildBasisTemplatesFromResource()
		{
			// The current UI culture is captured so that each BasisTemplateFromResource reads its
			// text for that culture.
			var culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
			string path = Constants.GetLocalizedResourcePath("");
			path += @"/Basis Templates/";
			
			if (!Directory.Exists(path))
				Directory.CreateDirectory(path);
			
			var enumerator = BasisTemplateData.GetEnumerator();
			
			var app = FactoryNoGUI.CreateMasterApp();
			var view = FactoryNoGUI.CreateAndAddFernView(app);
			
			while (enumerator.MoveNext())
			{
				// Only keys ending in ".Caption" mark a template. For example, the key
				// "Claim.Caption" gives the name "Claim" and the file "Claim" plus
				// TEMPLATE_FILE_EXT. Replace removes every ".Caption", not only a trailing one.
				string name = enumerator.Key.ToString();
				
				if (name.EndsWith(".Caption"))
				{
					name = name.Replace(".Caption", "");
					Template t = new BasisTemplateFromResource(view, app, name, culture);
					t.RegisterOnLoad = true;
					File.WriteAllText(path + name + Constants.TEMPLATE_FILE_EXT, t.ToScript());
				}
			}
		}
	
		/// <summary>
		/// Turns each old group into a folder of template files under BASE_TEMPLATE_DIR.
		/// ignoreBasisInImage decides whether basis-flavored nodes are removed before preview
		/// images are rendered.
		/// </summary>
		static void BuildNewTemplate(List<IOldTemplateGroup> list, bool ignoreBasisInImage)
		{
			string newPath = BASE_TEMPLATE_DIR;
			string newGroupPath = "";
			string templateName = "";
			// The index is never reset between groups. As a result, untitled maps are numbered
			// across the whole run: the third template overall, if it has no caption, becomes "Map
			// 3".
			int i = 0;
			
			Template t;
			foreach (IOldTemplateGroup g in list)
			{
				newGroupPath = newPath + g.Name;
				// Group "Basis" maps to folder "Basis Templates/". A name already ending in "
				// Templates" is not given the suffix twice.
				if (!newGroupPath.EndsWith(" Templates"))
					newGroupPath += " Templates";
				newGroupPath += @"/";
				
				if (!Directory.Exists(newGroupPath))
					Directory.CreateDirectory(newGroupPath);
				
				foreach (ITemplate oldTemplate in g.Templates)
				{
					i++;
					templateName = "";
					t = new Template();
					// A template with a caption keeps it as its caption, header and file name. A
					// template without one gets an empty caption and the generic "Add Map" tooltip
					// text. SetTooltipBodyText still prefers any existing old body text over these
					// defaults.
					if (oldTemplate.Caption != null && oldTemplate.Caption != "")
					{
						t.Caption = oldTemplate.Caption;
						templateName = oldTemplate.Caption + Constants.TEMPLATE_FILE_EXT;
						t.TooltipHeader = oldTemplate.TooltipHeader;
						SetTooltipBodyText(oldTemplate, t, LocalizedString.Click_and_drag_to_add_a_X_to_the_workspaceFormat(
							"<b>" + oldTemplate.Caption.ToLower() + "</b>"));
					}
					else
					{
						t.Caption = "";
						t.TooltipHeader = LocalizedString.Add_Map;
						SetTooltipBodyText(oldTemplate, t, LocalizedString.Click_and_drag_to_add_this_map_to_the_workspace);
					}
					
					if (templateName == "")
						templateName = "Map " + i + Constants.TEMPLATE_FILE_EXT;
					// Every occurrence of "Con" is changed, and the match is case-sensitive. A
					// caption of "Contention" therefore produces "Con_tention" plus the extension,
					// while "con" is left unchanged.
					templateName = templateName.Replace("Con", "Con_");
					
					t.Script = oldTemplate.Script;
					t.IsGeneratedImage = true;
					// The preview is rendered at the old image's width and height, so the new
					// image matches the old size. The PNG is named after the template file, for
					// example "Map 3.png" in the group folder.
					t.Image = CreateImage(newGroupPath + Path.GetFileNameWithoutExtension(templateName) + ".png", oldTemplate.Script,
						oldTemplate.Image.Image.Width, oldTemplate.Image.Image.Height, ignoreBasisInImage);
					// A footer image is generated only when the old template had one. It uses the
					// same script with a "t" suffix on the file name and the old footer image's
					// dimensions.
					if (oldTemplate.TooltipFooterImage != null)
					{
						t.TooltipFooterImage = CreateImage(newGroupPath + Path.GetFileNameWithoutExtension(templateName) + "t.png", oldTemplate.Script,
							oldTemplate.TooltipFooterImage.Image.Width, oldTemplate.TooltipFooterImage.Image.Height, ignoreBasisInImage);
						t.TooltipFooter = " ";
					}
					
					if (File.Exists(newGroupPath + templateName))
						File.Delete(newGroupPath + templateName);
					
					File.WriteAllText(newGroupPath + templateName, t.ToScript());
				}
			}
		}
		
		/// <summary>
		/// The old template's body text is kept whenever it is non-null, even if it is empty. Only
		/// a null body falls back to the supplied default text.
		/// </summary>
		static void SetTooltipBodyText(ITemplate oldTemplate, Template newTemplate, string bodyText)
		{
			if (oldTemplate.TooltipBody != null)
				newTemplate.TooltipBody = oldTemplate.TooltipBody;
			else
				newTemplate.TooltipBody = bodyText;
		}
		
		/// <summary>
		/// Set by ConvertTemplates and read by BuildEssayTemplates. Until it is set, the property
		/// holds null.
		/// </summary>
		public static IOldTemplateManager OldTemplateManager { get; set; }

		
		/// <summary>
		/// Renders a script to a PNG at path and wraps that file as an EmbeddableImage. Each call
		/// builds its own app and view, and loads the basis group before running the script.
		/// </summary>
		static EmbeddableImage CreateImage(string path, string script, int width, int height, bool ignoreBasisInImage)
		{
			MasterApp ma = FactoryNoGUI.CreateMasterApp();
			FernView view = FactoryNoGUI.CreateAndAddFernView(ma);
            ma.TemplateMgr.LoadGroup(TemplateManager.NAME_BASIS);
			ma.ScriptManager.SetVariable("View", view);
			ma.RunScript(script);

			// Only nodes under the first root are examined, and annotations and basis nodes
			// elsewhere are left in place. The nodes are collected first and detached in a second
			// loop, so the tree is not changed while DepthFirst is being walked.
			INode root = ma.GetRoots()[0];
            List<INode> nodes = new List<INode>();
			foreach (INode node in root.DepthFirst)
			{
				if (node.IsAnnotation || (ignoreBasisInImage && node.Flavor.AsEnum == NodeFlavor.Basis))
					nodes.Add(node);
			}
			
			foreach (INode node in nodes)
				view.App.DetachFromParent(node);
			
            view.ExportAsImage(path, ImageFormat.Png, width, height);
			return new EmbeddableImage(path);
		}

        /// <summary>
        /// Builds a template file from each ".rtnl" map file in each user template subfolder. The
        /// output goes to a "Templates" folder under BASE_TEMPLATE_DIR that mirrors the subfolder
        /// name.
        /// </summary>
        static void BuildUserTemplates()
        {
            string[] dirs = Directory.GetDirectories(FactoryTemplates.DIR_USER_TEMPLATES);

            foreach (string dir in dirs)
	        {
		        foreach (string file in Directory.GetFiles(dir, "*.rtnl"))
		        {
			        string currFileName = Path.GetFileNameWithoutExtension(file);
			        // Stripping the base folder leaves the subfolder name, for example "Dialogue
			        // Templates". The output path then becomes BASE_TEMPLATE_DIR +
			        // "Templates\Dialogue Templates\".
			        string templatesDir = dir.Replace(FactoryTemplates.DIR_USER_TEMPLATES, "");
                    string newPath = BASE_TEMPLATE_DIR + "Templates\\" + templatesDir + "\\";
                    string fileToWriteTo = newPath + currFileName;

                    Template t = new Template();
                    // Underscores are removed from the file name to form the caption, so "Pro_Con"
                    // becomes "ProCon". The caption feeds the tooltip header, the body text and
                    // the image key.
                    t.Caption = currFileName.Replace("_", "");
                    t.TooltipHeader = "Add " + t.Caption;
                    t.TooltipBody = LocalizedString.Click_and_drag_to_add_a_X_to_the_workspaceFormat("<b>" + t.Caption.ToLower() + "</b>");
                    t.Script = File.ReadAllText(file);
                    // The group is the first word of the subfolder name, so "Dialogue Templates"
                    // gives "Dialogue". Only the Dialogue and Perspectives groups get their single
                    // node rewritten.
                    string group = templatesDir.Split(' ')[0];
                    if (group == "Dialogue" || group == "Perspectives")
                    {
	                    MasterApp ma = FactoryNoGUI.CreateMasterApp();
	                    FernView view = FactoryNoGUI.CreateAndAddFernView(ma);
	                    ma.RunScript(t.Script);
	                    // The rewrite applies only when the script produced exactly one node. Maps
	                    // with several nodes keep their original script and are not registered on
	                    // load.
	                    if (ma.Model.Count == 1)
	                    {
		                    INode node = ma.CurrentAbstraction;
		                    if (ma.CanMorphTo(node, NodeFlavor.Response))
		                    {
			                    // MorphTo may change the edit prompt, so the prompt is saved first
			                    // and restored after the flavor change to Response.
			                    string editPrompt = node.EditPrompt;
			                    ma.MorphTo(node, NodeFlavor.Response);
			                    node.EditPrompt = editPrompt;
		                    }
		                    node.CustomGroup = group;
		                    node.CustomType = t.Caption;
                            EmbeddableImage image = ImageCache.GetEmbeddableImage(node.ImageKey);
                            string key = group + "-" + t.Caption;
                            // Deregistering first lets a later file with the same group and
                            // caption replace the image registered under that key, e.g.
                            // "Dialogue-Question". A box with no picture registers none.
                            ImageCache.DeregisterImage(key);
                            if (image != null)
                                ImageCache.RegisterImage(key, image);
		                    // The node is pointed at the group-caption key, which resolves to the
		                    // copied image when one exists. Any heading text is locked, and the
		                    // script is then regenerated so that it carries all of these changes.
		                    ma.SetImageKey(node, key);
		                    if (node.HeadingText != "")
			                    view.SetLockHeading(node, true);
		                    t.Script = ma.ToScript();
		                    t.RegisterOnLoad = true;
	                    }
                    }
                    // Image sources are tried in order: "<name>BP.png" first, then "<name>.png",
                    // both beside the output path. A preview is rendered only when neither file
                    // exists.
                    if (File.Exists(fileToWriteTo + "BP.png"))
                    {
	                    t.IsGeneratedImage = false;
	                    // The using block disposes the source bitmap once GenerateTemplateImage
	                    // has built the template image from it.
	                    using (Image image = Image.FromFile(fileToWriteTo + "BP.png"))
		                    t.Image = TemplateEditor.GenerateTemplateImage(image);
                    }
                    else if (File.Exists(fileToWriteTo + ".png"))
			        {
				        t.IsGeneratedImage = false;
				        using (Image image = Image.FromFile(fileToWriteTo + ".png"))
					        t.Image = TemplateEditor.GenerateTemplateImage(image);
			        }
                    else
                    {
	                    MasterApp ma = FactoryNoGUI.CreateMasterApp();
	                    FernView view = FactoryNoGUI.CreateAndAddFernView(ma);
	                    // The script is run again in a fresh app. For Dialogue or Perspectives
	                    // files this may be the already rewritten script, since t.Script was
	                    // replaced above.
	                    ma.RunScript(t.Script);
	                    view.SetSelection(ma.GetRoots()[0]);
			            // Serialising happens after the first root is selected and before
			            // annotations are detached. The saved script therefore keeps the
			            // annotations, while the exported images omit them.
			            t.Script = ma.ToScript();
				        t.IsGeneratedImage = true;
				        List<INode> nodes = new List<INode>();
			            foreach (var node in ma.GetRoots()[0].DepthFirst)
				            if (node.IsAnnotation)
					            nodes.Add(node);
			            foreach (var node in nodes)
				            ma.DetachFromParent(node);
			            string pathToImages = newPath + @"tempImages\";
			            if (!Directory.Exists(pathToImages))
				            Directory.CreateDirectory(pathToImages);
			            // The generated preview is 90 by 34 and the tooltip image is 180 by 100.
			            // Both are written to a "tempImages" subfolder, which is created when it
			            // is missing.
			            view.ExportAsImage(pathToImages + currFileName + ".png", ImageFormat.Png, 90, 34);
				        t.Image = new EmbeddableImage(pathToImages + currFileName + ".png");
				        view.ExportAsImage(pathToImages + currFileName + "t.png", ImageFormat.Png, 180, 100);
				        t.TooltipFooterImage = new EmbeddableImage(pathToImages + currFileName + "t.png");
                    }

                    File.WriteAllText(fileToWriteTo + Constants.TEMPLATE_FILE_EXT, t.ToScript());
		        }
	        }
        }

        /// <summary>
        /// Reloads each ".rtnlt" file in the Decide folder through one shared TemplateEditor and
        /// app. It refreshes the file's images, then overwrites the file with the unmangled script.
        /// The edition is set to Decide for the duration of the run.
        /// </summary>
        static void RebuildProTemplates()
        {
	        EditionManager.Edition = Edition.Decide;
            string decideDir = PRO_TEMPLATE_DIR + @"\Decide\";
	        MasterApp ma = FactoryNoGUI.CreateMasterApp();
            FernView view = FactoryNoGUI.CreateAndAddFernView(ma);
	        TemplateEditor editor = new TemplateEditor(ma, view);
	        foreach (string file in Directory.GetFiles(decideDir, "*.rtnlt"))
	        {
		        editor.LoadTemplate(file);
		        var t = editor.Template;
		        // PNG lookups use the template file's name without its extension. The file
		        // "X.rtnlt" is matched with "XBP.png" or "X.png" in the same folder.
		        string fileToLoadFrom = decideDir + @"\" + Path.GetFileNameWithoutExtension(file);
		        if (File.Exists(fileToLoadFrom + "BP.png"))
		        {
	                t.IsGeneratedImage = false;
	                using (Image image = Image.FromFile(fileToLoadFrom + "BP.png"))
	                    t.Image = TemplateEditor.GenerateTemplateImage(image);
		        }
			    else if (File.Exists(fileToLoadFrom + ".png"))
			    {
				    t.IsGeneratedImage = false;
				    using (Image image = Image.FromFile(fileToLoadFrom + ".png"))
					    t.Image = TemplateEditor.GenerateTemplateImage(image);
			    }
		        else
		        {
			        view = ma.CurrentView as FernView;
			        view.SetSelection(ma.GetRoots()[0]);
			        t.IsGeneratedImage = true;
			        List<INode> nodes = new List<INode>();
			        foreach (var node in ma.GetRoots()[0].DepthFirst)
				        if (node.IsAnnotation)
					        nodes.Add(node);
			        foreach (var node in nodes)
				        ma.DetachFromParent(node);
			        string pathToImages = decideDir + @"tempImages\";
			        if (!Directory.Exists(pathToImages))
				        Directory.CreateDirectory(pathToImages);
			        // The generated images are named after the template caption rather than the
			        // file name. The main image uses the editor's standard image size.
			        view.ExportAsImage(pathToImages + t.Caption + ".png", ImageFormat.Png, TemplateEditor.IMAGEWIDTH, TemplateEditor.IMAGEHEIGHT);
			        t.Image = new EmbeddableImage(pathToImages + t.Caption + ".png");
			        // A tooltip footer image is made only when the model holds more than one node.
			        // A single-node template keeps whatever footer image it loaded with.
			        if (ma.Model.Count > 1)
			        {
				        view.ExportAsImage(pathToImages + t.Caption + "t.png", ImageFormat.Png, 180, 100);
				        t.TooltipFooterImage = new EmbeddableImage(pathToImages + t.Caption + "t.png");
			        }
			        // The app and view are reused by every loop iteration. DeleteAll empties the
			        // model once the images for this file are exported.
			        ma.DeleteAll();
                }
                // Unmangling is applied to the whole serialised template text, four passes in a
                // row, rather than only to the script property.
                string script = t.ToScript();
                for (int i = 0; i < 4; i++)
			        script = ScriptingEngine.UnManglePython(script);
		        File.WriteAllText(file, script);
	        }
			// Restores the edition changed at the start, as BuildProTemplates does.
			EditionManager.Edition = Edition.Rationale;
        }

        /// <summary>
        /// Builds templates from the Decide folder's ".rtnl" map files in the same way as the
        /// Dialogue branch of BuildUserTemplates. The group is fixed to "Dialogue" and the output
        /// is written beside each map file.
        /// </summary>
        static void BuildProTemplates()
        {
	        EditionManager.Edition = Edition.Decide;
            string decideDir = PRO_TEMPLATE_DIR + @"\Decide\";

	        // The templates are built from the folder's map files, as BuildUserTemplates does.
	        foreach (string file in Directory.GetFiles(decideDir, "*.rtnl"))
	        {
		        string currFileName = Path.GetFileNameWithoutExtension(file);
		        string fileToWriteTo = decideDir + currFileName;

		        Template t = new Template();
		        t.Caption = currFileName.Replace("_", "");
		        t.TooltipHeader = "Add " + t.Caption;
		        t.TooltipBody = LocalizedString.Click_and_drag_to_add_a_X_to_the_workspaceFormat("<b>" + t.Caption.ToLower() + "</b>");
		        t.Script = File.ReadAllText(file);
		        string group = "Dialogue";
		        MasterApp ma = FactoryNoGUI.CreateMasterApp();
		        FernView view = FactoryNoGUI.CreateAndAddFernView(ma);
		        ma.RunScript(t.Script);
		        // The single-node rewrite follows the same path as in BuildUserTemplates. The node
		        // is morphed to Response with its prompt preserved, tagged with the group and
		        // caption, given its own image key, and then re-serialised.
		        if (ma.Model.Count == 1)
		        {
			        INode node = ma.CurrentAbstraction;
			        if (ma.CanMorphTo(node, NodeFlavor.Response))
			        {
				        string editPrompt = node.EditPrompt;
				        ma.MorphTo(node, NodeFlavor.Response);
				        node.EditPrompt = editPrompt;
			        }
			        node.CustomGroup = group;
			        node.CustomType = t.Caption;
			        EmbeddableImage image = ImageCache.GetEmbeddableImage(node.ImageKey);
			        string key = group + "-" + t.Caption;
			        ImageCache.DeregisterImage(key);
			        if (image != null)
				        ImageCache.RegisterImage(key, image);
			        ma.SetImageKey(node, key);
			        if (node.HeadingText != "")
				        view.SetLockHeading(node, true);
			        t.Script = ma.ToScript();
			        t.RegisterOnLoad = true;
		        }
		        if (File.Exists(fileToWriteTo + "BP.png"))
		        {
			        t.IsGeneratedImage = false;
			        using (Image image = Image.FromFile(fileToWriteTo + "BP.png"))
				        t.Image = TemplateEditor.GenerateTemplateImage(image);
		        }
		        else if (File.Exists(fileToWriteTo + ".png"))
		        {
			        t.IsGeneratedImage = false;
			        using (Image image = Image.FromFile(fileToWriteTo + ".png"))
				        t.Image = TemplateEditor.GenerateTemplateImage(image);
		        }
		        else
		        {
			        // This branch renders from the app that already ran the map script. It does
			        // not rebuild a fresh app as BuildUserTemplates does.
			        view.SetSelection(ma.GetRoots()[0]);
			        t.IsGeneratedImage = true;
			        List<INode> nodes = new List<INode>();
			        foreach (var node in ma.GetRoots()[0].DepthFirst)
				        if (node.IsAnnotation)
					        nodes.Add(node);
			        foreach (var node in nodes)
				        ma.DetachFromParent(node);
			        string pathToImages = decideDir + @"tempImages\";
			        if (!Directory.Exists(pathToImages))
				        Directory.CreateDirectory(pathToImages);
			        view.ExportAsImage(pathToImages + currFileName + ".png", ImageFormat.Png, 90, 34);
			        t.Image = new EmbeddableImage(pathToImages + currFileName + ".png");
			        view.ExportAsImage(pathToImages + currFileName + "t.png", ImageFormat.Png, 180, 100);
			        t.TooltipFooterImage = new EmbeddableImage(pathToImages + currFileName + "t.png");
		        }

		        File.WriteAllText(fileToWriteTo + Constants.TEMPLATE_FILE_EXT, t.ToScript());
	        }
			EditionManager.Edition = Edition.Rationale;
        }
		


        /// <summary>
        /// Copies each essay template from the first essay group, along with its examples, into
        /// EssayTemplates\Templates. The files go into a subfolder named after each template's
        /// resource folder. OldTemplateManager must already be set.
        /// </summary>
        static void BuildEssayTemplates()
        {
	        string newPath = BASE_TEMPLATE_DIR + @"EssayTemplates\Templates";
	        
	        MasterApp ma = FactoryNoGUI.CreateMasterApp();
	        FactoryNoGUI.CreateAndAddFernView(ma);
	        FactoryTemplates.LoadEssayTemplates(OldTemplateManager);
	
	        foreach (ITemplate template in OldTemplateManager.GroupsEssay[0].Templates)
	        {
		        // Entries that are not OldTemplateEssay instances are skipped, so their examples
		        // are skipped too.
		        if (template is OldTemplateEssay)
		        {
			        OldTemplateEssay essay = template as OldTemplateEssay;
			        var t = CopyTemplate(essay, newPath);
			        // The resource folder is the template file's directory made relative by
			        // removing DIR_ESSAY_TEMPLATES. An essay in "<essay dir>\Argument" gets the
			        // resource folder "\Argument".
			        string dir = Path.GetDirectoryName(essay.TemplateUri.LocalPath);
			        t.ResourceFolder = dir.Replace(FactoryTemplates.DIR_ESSAY_TEMPLATES, "");
			        // This folder is not created here. It must already exist, or WriteAllText
			        // throws DirectoryNotFoundException.
			        string essayPath = newPath + @"\" + t.ResourceFolder + @"\";
			        File.WriteAllText(essayPath + t.Caption
			                          + Constants.TEMPLATE_FILE_EXT, t.ToScript());
			        foreach (OldTemplateFromFile example in essay.Examples)
			        {
				        var exampleCopy = CopyTemplate(example, newPath);
				        // Each example shares its essay's resource folder, so it is written into
				        // the same subfolder beside the essay.
				        exampleCopy.ResourceFolder = t.ResourceFolder;
				        File.WriteAllText(essayPath + exampleCopy.Caption + Constants.TEMPLATE_FILE_EXT, exampleCopy.ToScript());
			        }
		        }
	        }
        }

        /// <summary>
        /// Copies the display, script and signature fields of an old template into a TemplateEssay
        /// rooted at groupPath. ResourceFolder is not copied, so callers set it afterwards.
        /// </summary>
        static TemplateEssay CopyTemplate(OldTemplate t, string groupPath)
        {
	        TemplateEssay copy = new TemplateEssay(groupPath);
	        copy.Caption = t.Caption;
	        copy.IsGeneratedImage = t.IsGeneratedImage;
	        copy.Image = t.Image;
	        copy.TooltipFooterImage = t.TooltipFooterImage;
	        copy.TooltipHeader = t.TooltipHeader;
	        copy.TooltipBody = t.TooltipBody;
	        copy.TooltipFooter = t.TooltipFooter;
	        copy.Script = t.Script;
	        copy.MapSignature = t.MapSignature;
	        return copy;
        }

		/// <summary>
		/// Tooltip images are rendered at 180 by 100, the same size the builders above use for
		/// tooltip footers.
		/// </summary>
		public static EmbeddableImage CreateTooltipImage(string script)
		{
			return GenerateEmbeddableImage(script, 180, 100);
		}

		public static EmbeddableImage CreateTemplateImage(string script)
		{
			return GenerateEmbeddableImage(script, TemplateEditor.IMAGEWIDTH, TemplateEditor.IMAGEHEIGHT);
		}
		
		/// <summary>
		/// Runs the script in a fresh app with the view exposed as "View". It drops annotation
		/// nodes under the first root and exports the view to a temporary PNG.
		/// </summary>
		static EmbeddableImage GenerateEmbeddableImage(string script, int width, int height)
		{
			MasterApp ma = FactoryNoGUI.CreateMasterApp();
			FernView view = FactoryNoGUI.CreateAndAddFernView(ma);
			ma.ScriptManager.SetVariable("View", ma.CurrentView);
			ma.RunScript(script);
			List<INode> nodes = new List<INode>();
			foreach (var node in ma.GetRoots()[0].DepthFirst)
				if (node.IsAnnotation)
					nodes.Add(node);
			foreach (var node in nodes)
				ma.DetachFromParent(node);
			// GetTempFileName creates an empty file and returns its name. The image goes to a
			// second file at that name plus ".png", so each call leaves two files in the temp
			// folder.
			string tempName = Path.GetTempFileName();
            view.ExportAsImage(tempName + ".png", ImageFormat.Png, width, height);
			return new EmbeddableImage(tempName + ".png");
		}
    }

	/// <summary>
	/// OldTemplateGroup is a named list of templates.
	/// </summary>
	public class OldTemplateGroup : IOldTemplateGroup
	{
		private readonly List<ITemplate> _templates;
		private string _name;
	
		public OldTemplateGroup(string name)
		{
			// The name must not be null. The template list starts empty.
			DesignByContract.DBC.Require(name != null);
			_name = name;
			_templates = new List<ITemplate>();
		}
		
		/// <summary>
		/// The getter returns the group's own list, so callers add or remove templates directly
		/// through it.
		/// </summary>
		public List<ITemplate> Templates
		{
			get { return _templates; }
		}

		public string Name
		{
			get { return _name; }
		}
	}

	public class OldBasisTemplateGroup : OldTemplateGroup
	{
		public OldBasisTemplateGroup(string name)
			: base(name)
		{}
		
		/// <summary>
		/// A linear search that returns the first template whose Name matches exactly, or null when
		/// none does or the group is empty.
		/// </summary>
		public ITemplate FindByName(string name)
		{
			ITemplate t = null;
			foreach (ITemplate template in this.Templates)
				if (template.Name == name)
				{
					t = template;
					break;
				}
			return t;
		}
	}

	public class OldTemplateManager : IOldTemplateManager
	{
		/// <summary>
		/// Groups are keyed by OldTemplateGroupId, and each key holds a list of groups.
		/// ConvertTemplates reads the Basis entry, and BuildEssayTemplates reads GroupsEssay[0].
		/// </summary>
		private readonly Dictionary<OldTemplateGroupId, List<IOldTemplateGroup>> _groups;
		private readonly List<IOldTemplateGroup> _groupsEssay;
		private readonly List<IOldTemplateGroup> _groupsUserCreated;
		
		public OldTemplateManager()
		{
			_groups = new Dictionary<OldTemplateGroupId, List<IOldTemplateGroup>>();
			_groupsEssay = new List<IOldTemplateGroup>();
			_groupsUserCreated = new List<IOldTemplateGroup>();
		}

		public Dictionary<OldTemplateGroupId, List<IOldTemplateGroup>> Groups
		{
			get { return _groups; }
		}

		public List<IOldTemplateGroup> GroupsEssay
		{
			get { return _groupsEssay; }
		}
		
		public List<IOldTemplateGroup> GroupsUserCreated
		{
			get { return _groupsUserCreated; }
		}
		
		/// <summary>
		/// Sums the template counts of the given groups. An empty list gives 0, and a null list
		/// fails the Require check.
		/// </summary>
		public int CountTemplates(List<IOldTemplateGroup> groups)
		{
			DesignByContract.DBC.Require(groups != null);
			
			int i = 0;
			foreach (IOldTemplateGroup g in groups)
				i += g.Templates.Count;
			return i;
		}
	}

	/// <summary>
	/// A property grid editor that shows a drop-down list box. Subclasses supply the list items and
	/// the value returned when nothing is selected.
	/// </summary>
	public abstract class BaseDropDownListTypeEditor : System.Drawing.Design.UITypeEditor
	{
		/// <summary>
		/// Set only while EditValue is open, so that List_Click can close the drop-down. It is
		/// cleared again in the finally block.
		/// </summary>
		private System.Windows.Forms.Design.IWindowsFormsEditorService fEdSvc;
		
		#region Abstracts
		
		protected abstract void FillInList(System.ComponentModel.ITypeDescriptorContext pContext, System.IServiceProvider pProvider, System.Windows.Forms.ListBox pListBox);
		protected abstract object EmptyValue { get; }
		
		#endregion
		
		#region Public Methods
		
		/// <summary>
		/// The drop-down style is offered only when there is an object being edited. Otherwise the
		/// base class decides the style.
		/// </summary>
		public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(
			System.ComponentModel.ITypeDescriptorContext pContext)
		{
			if (pContext != null && pContext.Instance != null)
				return System.Drawing.Design.UITypeEditorEditStyle.DropDown;
			return base.GetEditStyle(pContext);
		}
		
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext pContext,
		                                 System.IServiceProvider pProvider, object pValue)
		{
			// Without a context, an instance and a provider, the current value is returned
			// unchanged and no list is shown.
			if (!(pContext != null && pContext.Instance != null && pProvider != null))
				return pValue;
			
			try
			{
				fEdSvc = (System.Windows.Forms.Design.IWindowsFormsEditorService)pProvider.GetService(typeof(System.Windows.Forms.Design.IWindowsFormsEditorService));
				
				System.Windows.Forms.ListBox listBox = new System.Windows.Forms.ListBox();
				listBox.Click += List_Click;
				
				FillInList(pContext, pProvider, listBox);
				// Preselects the current value if it is among the items that FillInList added.
				listBox.SelectedItem = pValue;
				
				// DropDownControl returns only when the drop-down closes, either by a click on the
				// list or when focus leaves. The selection is read after that.
				fEdSvc.DropDownControl(listBox);
				// When no item is selected, the subclass's EmptyValue is returned instead of null.
				return listBox.SelectedItem ?? EmptyValue;
			}
			finally
			{
				fEdSvc = null;
			}
		}
		
		#endregion
		
		#region Protected Methods
		
		protected void List_Click(object pSender, EventArgs pArgs)
		{
			fEdSvc.CloseDropDown();
		}
		
		#endregion
	}
	
	public class CustomGroupEditor
		: BaseDropDownListTypeEditor
	{
		/// <summary>
		/// Lists the name of every registered custom group, in CustomGroupManager order.
		/// </summary>
		protected override void FillInList(System.ComponentModel.ITypeDescriptorContext pContext, System.IServiceProvider pProvider, System.Windows.Forms.ListBox pListBox)
		{
			foreach (CustomGroup cg in CustomGroupManager.Groups)
				pListBox.Items.Add(cg.Name);
		}
		
		protected override object EmptyValue { get { return ""; } }
	}
	
	public abstract class CustomTypeEditor
		: BaseDropDownListTypeEditor
	{
		protected abstract string GetGroup(CustomTemplateProperties template);
		
		/// <summary>
		/// Lists the types of the group named by the subclass. When that name is empty, the editor
		/// falls back to the instance's CustomGroup, and the list stays empty for an unknown group.
		/// </summary>
		protected override void FillInList(System.ComponentModel.ITypeDescriptorContext pContext, System.IServiceProvider pProvider, System.Windows.Forms.ListBox pListBox)
		{
			string groupName = GetGroup(pContext.Instance as CustomTemplateProperties);
			
			if (groupName == "")
				groupName = (pContext.Instance as CustomTemplateProperties).CustomGroup;
				
			if (CustomGroupManager.Contains(groupName))
				pListBox.Items.AddRange(
					CustomGroupManager.GetGroup(groupName).CustomTypes.ToArray());
		}
		
		protected override object EmptyValue { get { return ""; } }
	}
	
	public class CustomChildTypeEditor
		: CustomTypeEditor
	{
		/// <summary>
		/// Takes the list contents from the default child group, falling back to CustomGroup when
		/// that is empty.
		/// </summary>
		protected override string GetGroup(CustomTemplateProperties template)
		{
			return template.DefaultChildGroup;
		}
	}
	
	public class CustomSiblingTypeEditor
		: CustomTypeEditor
	{
		/// <summary>
		/// Takes the list contents from the default sibling group, falling back to CustomGroup when
		/// that is empty.
		/// </summary>
		protected override string GetGroup(CustomTemplateProperties template)
		{
			return template.DefaultSiblingGroup;
		}
	}
}
