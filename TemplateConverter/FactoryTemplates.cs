/*
 * Builds the template manager's groups of ready-made node templates. Some nodes are created in
 * code and the rest are read as template files from directories under the base template directory.
 * GetOldTemplateManager puts a temporary app and Fern view in static fields, which the node
 * helpers and AddItemToTemplates read. It fills the Grouping, Reasoning, Analysis and Basis groups
 * and then sets those two fields to null, so the helpers work only during that call. The file
 * dialog manager it stores stays set, and is later used to report load errors and required by the
 * essay loader. LoadEssayTemplates and LoadUserTemplates each fill their list only when it is
 * empty, each with its own app and view; the user loader walks directories recursively and follows
 * a per-directory order file.
 */
using System;
using System.Collections.Generic;
using Ixrorio.App;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.Views.Fern;
using Ixrorio.SimpleModel.Interfaces;
using System.IO;
using DesignByContract;

namespace Ixrorio.TemplateConverter
{
    /// <summary>
    /// This uses Windows file system directory structure to load templates
    /// </summary>
    public static partial class FactoryTemplates
    {
        /// <summary>
        /// Not read anywhere; changing it has no effect on any template built here.
        /// </summary>
        const int B_HEIGHT = 50;
        /// <summary>
        /// Set by GetOldTemplateManager and reset to null at its end. ParentAndChild and Rated
        /// create nodes through it, so they can only run inside that call.
        /// </summary>
        private static MasterApp _app;
        /// <summary>
        /// Has the same lifetime as _app. Every template built by AddItemToTemplates is bound to
        /// this view.
        /// </summary>
        private static FernView _fern;
        /// <summary>
        /// Unlike _app and _fern, this stays set after GetOldTemplateManager returns. AddTemplates
        /// and AddEssayTemplatesFromDir report per-file failures through it.
        /// </summary>
        private static IFileDialogMgmt _fdm;

        public static IOldTemplateManager GetOldTemplateManager(IFileDialogMgmt fdm)
        {
            DBC.Require(fdm != null);
            IOldTemplateManager manager = new OldTemplateManager();
            _fdm = fdm;
            // Both fields must be assigned before any AddItemToTemplates, ParentAndChild or Rated
            // call below, because those read the fields instead of taking parameters.
            _app = FactoryNoGUI.CreateMasterApp ();
            _fern = FactoryNoGUI.CreateAndAddFernView (_app);
			
            // note and referenceNote are shared by several groups under different captions (Item,
            // Position, Claim, Note), so changing either node changes every entry that uses it.
            INode note, referenceNote;
            note = _app.Create(NodeFlavor.Note);
            referenceNote = _app.Create(NodeFlavor.ReferenceNote);
			
            // Create grouping templates.
            OldTemplateGroup group = new OldTemplateGroup(LocalizedString.Grouping);
            // Each group id maps to a list that holds a single group. The list is added to
            // manager.Groups at the end of its section, before group and groups are reassigned for
            // the next one.
            List<IOldTemplateGroup> groups = new List<IOldTemplateGroup>();
            groups.Add(group);
			
            INode g1 = _app.CreateGroupingMap(1, 3);
            INode g2 = _app.CreateGroupingMap(2, 2);
            AddItemToTemplates(group, g1);
            AddItemToTemplates(group, g2);
            AddItemToTemplates(group, referenceNote, LocalizedString.Item);
			
            // One node n is passed to six templates in turn. Before each add, its flavor's Tint is
            // stepped with NextTint, so each caption is added while the node carries the next tint
            // in sequence after the flavor's starting one.
            INode n = _app.Create(NodeFlavor.ReferenceNote);
            IFlavor f = n.Flavor;
            f.Tint = f.NextTint;
            AddItemToTemplates(group, n, LocalizedString.Red);
            f.Tint = f.NextTint;
            AddItemToTemplates(group, n, LocalizedString.Orange);
            f.Tint = f.NextTint;
            AddItemToTemplates(group, n, LocalizedString.Yellow);
            f.Tint = f.NextTint;
            AddItemToTemplates(group, n, LocalizedString.Green);
            f.Tint = f.NextTint;
            AddItemToTemplates(group, n, LocalizedString.Blue);
            f.Tint = f.NextTint;
            AddItemToTemplates(group, n, LocalizedString.Purple);
            AddItemToTemplates(group, note, LocalizedString.Note);
            // Files from the Grouping Templates directory are appended after the built-in items.
            // Passing null for the image list leaves these templates without preview images.
            // GetTemplates requires the directory to exist.
            AddTemplates(_app, _fern, GetTemplates(GROUPINGTEMPLATES), null, group);
            manager.Groups.Add(OldTemplateGroupId.Grouping, groups);
            //--------------------------------------------------------
            // Create reasoning templates.
            //--------------------------------------------------------
            INode simple = _app.Create(NodeFlavor.ReferenceNote);
            // simple is a reference note with one Reason child and one Objection child.
            _app.CreateChild(simple, NodeFlavor.Reason);
            _app.CreateChild(simple, NodeFlavor.Objection);
            // pro gets three children: two Reasons, each with a Reason under it, and one Objection
            // with an Objection under it. proChild is reused for each branch.
            INode pro = _app.Create(NodeFlavor.ReferenceNote);
            INode proChild = _app.CreateChild(pro, NodeFlavor.Reason);
            _app.CreateChild(proChild, NodeFlavor.Reason);
            proChild = _app.CreateChild(pro, NodeFlavor.Reason);
            _app.CreateChild(proChild, NodeFlavor.Reason);
            proChild = _app.CreateChild(pro, NodeFlavor.Objection);
            _app.CreateChild(proChild, NodeFlavor.Objection);
            group = new OldTemplateGroup(LocalizedString.Reasoning);
            groups = new List<IOldTemplateGroup>();
            groups.Add(group);
            AddItemToTemplates(group, ParentAndChild(NodeFlavor.ReferenceNote, NodeFlavor.Reason));
            AddItemToTemplates(group, ParentAndChild(NodeFlavor.ReferenceNote, NodeFlavor.Objection));
            AddItemToTemplates(group, simple);
            AddItemToTemplates(group, pro);
            AddItemToTemplates(group, referenceNote, LocalizedString.Position);
            AddItemToTemplates(group, _app.Create(NodeFlavor.Reason), LocalizedString.Reason);
            AddItemToTemplates(group, _app.Create(NodeFlavor.Objection), LocalizedString.Objection);
            AddItemToTemplates(group, note, LocalizedString.Note);
            AddItemToTemplates(group, Rated(NodeFlavor.Reason, Rating.Strong), LocalizedString.StrongReason);
            AddItemToTemplates(group, Rated(NodeFlavor.Reason, Rating.Weak), LocalizedString.WeakReason);
            AddItemToTemplates(group, Rated(NodeFlavor.Objection, Rating.Weak), LocalizedString.WeakObjection);
            AddItemToTemplates(group, Rated(NodeFlavor.Objection, Rating.Strong), LocalizedString.StrongObjection);
            AddTemplates(_app, _fern, GetTemplates(REASONINGTEMPLATES), null, group);
            manager.Groups.Add(OldTemplateGroupId.Reasoning, groups);


            //--------------------------------------------------------
            // Create analysis templates.
            //--------------------------------------------------------
            INode member = _app.Create(NodeFlavor.ReferenceNote);
            // member is a reference note, with a Case child, and a reference note inserted at
            // index 0 under that case. opp below has the same shape with GroundsChecker in place
            // of Case.
            _app.CreateChild(member, NodeFlavor.Case);
            _app.CreateChild(member[0], NodeFlavor.ReferenceNote, 0);
            INode opp = _app.Create(NodeFlavor.ReferenceNote);
            _app.CreateChild(opp, NodeFlavor.GroundsChecker);
            _app.CreateChild(opp[0], NodeFlavor.ReferenceNote, 0);
            INode ca = _app.Create(NodeFlavor.ReferenceNote);
            _app.CreateChild(ca, NodeFlavor.GroundsChecker);
            _app.CreateChild(ca[0][0], NodeFlavor.GroundsChecker);
            // simple and pro were already added to the Reasoning group. Here they are morphed to
            // the analysis map, and they are added again to the Analysis group below.
            _app.MorphMap(simple, SimpleModelConstants.MAP_ANALYSIS);
            _app.MorphMap(pro, SimpleModelConstants.MAP_ANALYSIS);
            INode earlyNote = _app.Create(NodeFlavor.Case);
            _app.SetEvaluation(earlyNote, Rating.Strong);
          
            group = new OldTemplateGroup(LocalizedString.Analysis);
            groups = new List<IOldTemplateGroup>();
            groups.Add(group);
            AddItemToTemplates(group, member);
            AddItemToTemplates(group, opp);
            AddItemToTemplates(group, simple);
            AddItemToTemplates(group, pro);
            AddItemToTemplates(group, referenceNote, LocalizedString.Claim);
            AddItemToTemplates(group, _app.Create(NodeFlavor.Case), LocalizedString.Reason);
            AddItemToTemplates(group, _app.Create(NodeFlavor.GroundsChecker), LocalizedString.Objection);
            AddItemToTemplates(group, note, LocalizedString.Note);
            AddItemToTemplates(group, Rated(NodeFlavor.Case, Rating.Strong), LocalizedString.StrongReason);
            AddItemToTemplates(group, Rated(NodeFlavor.Case, Rating.Weak), LocalizedString.WeakReason);
            AddItemToTemplates(group, Rated(NodeFlavor.GroundsChecker, Rating.Weak), LocalizedString.WeakObjection);
            AddItemToTemplates(group, Rated(NodeFlavor.GroundsChecker, Rating.Strong), LocalizedString.StrongObjection);
            AddItemToTemplates(group, ca, LocalizedString.Rebuttal);
            AddTemplates(_app, _fern, GetTemplates(ANALYSISTEMPLATES), null, group);
            manager.Groups.Add(OldTemplateGroupId.Analysis, groups);
			
            // Create basis templates.
            AddBasisTemplates(manager.Groups, _app, _fern);
			
            // After this, AddItemToTemplates, ParentAndChild and Rated can no longer be used. _fdm
            // is left set.
            _app = null;
            _fern = null;
            return manager;
        }

        /// <summary>
        /// Returns a new node of the parent flavor with one child of the child flavor. Used for the
        /// two-level reasoning items.
        /// </summary>
        private static INode ParentAndChild(NodeFlavor parent, NodeFlavor child)
        {
            INode n = _app.Create(parent);
            _app.CreateChild(n, child);
            return n;
        }

        /// <summary>
        /// Returns a single node of the given flavor, not attached to a parent, with its evaluation
        /// already set. For example, Rated(NodeFlavor.Reason, Rating.Strong) builds the Strong
        /// Reason item.
        /// </summary>
        private static INode Rated(NodeFlavor flavor, Rating r)
        {
            INode child = _app.Create(flavor);
            _app.SetEvaluation(child, r);
            return child;
        }

        /// <summary>
        /// Runs only while GroupsEssay is empty, so a second call adds nothing. Requires _fdm from
        /// an earlier GetOldTemplateManager call, because AddEssayTemplatesFromDir checks it.
        /// </summary>
        public static void LoadEssayTemplates(IOldTemplateManager manager)
        {
            if (manager.GroupsEssay.Count == 0)
            {
                MasterApp app = FactoryNoGUI.CreateMasterApp ();
                FernView fern = FactoryNoGUI.CreateAndAddFernView (app);

                IOldTemplateGroup essayGroup = new OldTemplateGroup("Essay");
                AddEssayTemplatesFromDir(essayGroup, app, fern);
                // Examples are appended after all essay templates, so they follow them in the
                // group.
                AddEssayTemplateExamples (essayGroup);
                manager.GroupsEssay.Add(essayGroup);
            }
        }

        /// <summary>
        /// Uses the same empty-list guard as LoadEssayTemplates, applied to GroupsUserCreated.
        /// </summary>
        public static void LoadUserTemplates(IOldTemplateManager manager)
        {
            if (manager.GroupsUserCreated.Count == 0)
            {
                MasterApp app = FactoryNoGUI.CreateMasterApp ();
                FernView fern = FactoryNoGUI.CreateAndAddFernView (app);
                LoadUserTemplates(manager, app, fern);
                app = null;
                fern = null;
            }
        }

        #region User Templates

        private static void LoadUserTemplates(IOldTemplateManager manager, MasterApp app, FernView fern)
        {
            // The user directory serves as both the start path and the root, so CanLoadTemplates
            // accepts it and its direct subdirectories. includeAll also adds the files and folders
            // that the order files leave out.
            AddTemplatesFromOrderedTextFile(manager, manager.GroupsUserCreated, DIR_USER_TEMPLATES, DIR_USER_TEMPLATES, fern, true);
        }

        /// <summary>
        /// Traverse the directory structure and add templates for those directories that
        /// have files "*.rtnl", as well as subdirectories.
        /// Adds any templates in the order given for a directory, and in subdirectories.
        /// </summary>
        public static void AddTemplatesFromOrderedTextFile(IOldTemplateManager manager, List<IOldTemplateGroup> groups, string path, string rootPath, FernView fern, bool includeAll)
        {
            // Deeper directories are skipped entirely, including their order files.
            if (CanLoadTemplates(path, rootPath))
            {
                OldTemplateGroup group = null;
                // Due to case insensitivity of windows we need to do the following stupid conversions
                // I tried the case insensitive comparison in a dictionary 'new Dictionary<string,string>(StringComparer.CurrentCultureIgnoreCase)' 
                // but it didn't work correctly as it choked on the exception test when I deleted function files
                // that I was not including in a template group. (e.g FLL07[Echo].rtnl)
                Dictionary<string, string> remainingFilesDir = ConvertToDictionary(Directory.GetFiles(path, "*.rtnl"));
                // Keys are lower-cased full paths and values are the paths as returned. Entries
                // handled through the order file are removed from these, so the includeAll pass
                // does not add them twice.
                Dictionary<string, string> remainingDirs = ConvertToDictionary(Directory.GetDirectories(path));
                List<string> imageFiles = GetImages(path);
                // path must end in a separator, since the order file name and each entry are
                // appended to it without one. Recursive calls add "/" for this.
                string orderTextFile = path + "template-order.txt";
                // This however should have no case issues
                if (File.Exists(orderTextFile))
                {
                    string fileText = File.ReadAllText(orderTextFile);
                    // Each line names a file or subdirectory relative to path. File names include
                    // their extension, unlike in GetTemplates, which appends ".rtnl" itself. Lines
                    // are split on CRLF only, blank lines are dropped, and whitespace is trimmed.
                    // An entry that names neither an existing file nor a directory is ignored.
                    foreach (string createNextTemplateFilename in fileText.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        string file = createNextTemplateFilename.Trim();
                        string entryPath = path + file;
                        // Process file
                        if (File.Exists(entryPath))
                        {
                            string imagePath = GetImagePath(imageFiles, file);
                            // The group is created at the first template found, named after the
                            // file's directory, and added to groups at once. So a subdirectory
                            // listed before any file registers its group ahead of this one.
                            if (group == null)
                            {
                                // We lazily create a group only when we have found a template
                                group = CreateTemplateGroup(manager, groups, entryPath);
                            }
                            // Any existing file named in the order file is loaded, not only *.rtnl
                            // ones.
                            group.Templates.Add(new OldTemplateFromFile(fern, null, null, entryPath, imagePath, false));
                            remainingFilesDir.Remove(entryPath.ToLower());
                        }
                        else if (Directory.Exists(entryPath))
                        {
                            // Recurse to process the subdirectory
                            AddTemplatesFromOrderedTextFile(manager, groups, entryPath + "/", rootPath, fern, includeAll);
                            remainingDirs.Remove(entryPath.ToLower());
                        }
                    }
                }
                // Leftover files are added in dictionary enumeration order, which is neither
                // directory order nor alphabetical order. Leftover subdirectories are recursed
                // into after them.
                if (includeAll)
                {
                    foreach (KeyValuePair<string, string> kvp in remainingFilesDir)
                    {
                        if (File.Exists(kvp.Key))
                        {
                            string imagePath = GetImagePath(imageFiles, kvp.Value);
                            if (group == null)
                            {
                                group = CreateTemplateGroup(manager, groups, Path.GetFullPath(kvp.Value));
                            }
                            group.Templates.Add(new OldTemplateFromFile(fern, null, null, kvp.Value, imagePath, false));
                        }
                    }
                    foreach (KeyValuePair<string, string> kvp in remainingDirs)
                    {
                        if (Directory.Exists(kvp.Key))
                        {
                            AddTemplatesFromOrderedTextFile(manager, groups, kvp.Value + "/", rootPath, fern, includeAll);
                        }
                    }
                }
                // No template types could be added to this group so delete it.
                if (group != null && group.Templates.Count == 0)
                {
                    groups.Remove(group);
                }
            }
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException when two paths differ only in case, since both
        /// lower-case to the same key.
        /// </summary>
        private static Dictionary<string, string> ConvertToDictionary(string[] arr)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (string val in arr)
            {
                result.Add(val.ToLower(), val);
            }
            return result;
        }

        /// <summary>
        /// Removes rootPath from path and counts the remaining segments, split on the directory
        /// separator; fewer than two passes. For example, the root itself leaves zero segments and
        /// a direct subdirectory "Maps" leaves one, so both load. "Maps" plus a separator plus
        /// "Sub" leaves two and is skipped.
        /// </summary>
        private static bool CanLoadTemplates(string path, string rootPath)
        {
            DBC.Require(path != null);
            path = path.Replace(rootPath, "");
            return path.Split(pathToken, StringSplitOptions.RemoveEmptyEntries).Length < 2;
        }

        /// <summary>
        /// Names the group after the last segment of the file's directory, so a path ending in
        /// {sep}Maps{sep}a.rtnl gives "Maps". A directory part with no separator gets the localized
        /// default name. The group is appended to groups before any template is added to it.
        /// </summary>
        private static OldTemplateGroup CreateTemplateGroup(IOldTemplateManager manager, List<IOldTemplateGroup> groups, string path)
        {
            OldTemplateGroup group;
            string groupName = System.IO.Path.GetDirectoryName(path);
            int slashIndex = groupName.LastIndexOf(Path.DirectorySeparatorChar);
            if (slashIndex != -1)
            {
                groupName = groupName.Remove(0, slashIndex + 1);
            }
            else
            {
                groupName = LocalizedString.DefaultTemplateGroupName;
            }
            group = new OldTemplateGroup(groupName);
            groups.Add(group);
            return group;
        }

        /// <summary>
        /// The Basis list is registered under OldTemplateGroupId.Basis before its templates are
        /// loaded. Unlike the other three sections, its file templates get preview images from the
        /// same directory. Dictionary.Add throws if the dictionary already has a Basis entry.
        /// </summary>
        private static void AddBasisTemplates(Dictionary<OldTemplateGroupId, List<IOldTemplateGroup>> groups, MasterApp app, FernView fern)
        {
            OldTemplateGroup group = new OldBasisTemplateGroup("Basis");
            List<IOldTemplateGroup> basisGroups = new List<IOldTemplateGroup>();
            basisGroups.Add(group);
            groups.Add(OldTemplateGroupId.Basis, basisGroups);
            AddTemplates(app, fern, GetTemplates(DIR_BASISTEMPLATES), GetImages(DIR_BASISTEMPLATES), group);
        }

		/// <summary>
		/// Orders by Caption with nulls first. Nothing calls it.
		/// </summary>
		private static int CompareTemplates(ITemplate x, ITemplate y)
		{
			if (x == null)
			{
				if (y == null)
				{
					// If x is null and y is null, they're the same
					return 0;
				}
				else
				{
					// If x is null and y is not null, y is greater
					return -1;
				}
			}
			else
			{
				// If x is not null
				if (y == null)
					// ...and y is null, x is greater.
					return 1;
				else
					// ...and y is not null, compare
					return x.Caption.CompareTo(y.Caption);
			}
		}


        /// <summary>
        /// Adds files to the groups as a new templategroup.
        /// </summary>
        private static void AddTemplates(List<IOldTemplateGroup> groups, MasterApp app, FernView fern, string[] files, List<string> imageFiles, string groupLabel)
        {
            // An empty file list adds no group at all. Otherwise the group is filled before it is
            // appended to groups.
            if (files.Length > 0)
            {
                OldTemplateGroup group = new OldTemplateGroup(groupLabel);
                AddTemplates(app, fern, files, imageFiles, group);
                groups.Add(group);
            }
        }

        /// <summary>
        /// Each file becomes one template. A file that fails to load is reported through _fdm and
        /// skipped while the loop continues, so _fdm must be set before this runs.
        /// </summary>
        private static void AddTemplates(MasterApp app, FernView fern, string[] files, List<string> imageFiles, OldTemplateGroup group)
        {
            foreach (string file in files)
            {
                string imagePath = null;
                if (imageFiles != null)
                {
                    imagePath = GetImagePath(imageFiles, file);
                }
                try
                {
                    group.Templates.Add(new OldTemplateFromFile(fern, null, null, file, imagePath, false));
                }
                catch (Exception ex)
                {
                    _fdm.ShowException(ex);
                }
            }
        }

        /// <summary>
        /// Compares the template's file name with each image's file name, both without extension
        /// and lower-cased. The first match in list order wins, and null means no image. Given the
        /// order GetImages builds, Map.rtnl next to map.png and map.jpg gets map.png.
        /// </summary>
        private static string GetImagePath(List<string> imageFiles, string file)
        {
            string imagePath = null;
            file = Path.GetFileNameWithoutExtension(file);
            foreach (string image in imageFiles)
            {
                if (file.ToLower() == Path.GetFileNameWithoutExtension(image).ToLower())
                {
                    imagePath = image;
                    break;
                }
            }
            return imagePath;
        }

		private static string[] GetUserTemplateDirs()
		{
			DBC.Require(Directory.Exists(DIR_USER_TEMPLATES));
			return Directory.GetDirectories(DIR_USER_TEMPLATES, SEARCHPATTERN_ALL);
		}

		/// <summary>
		/// Lists the matching files directly in dir, then reorders them by template-order.txt if it
		/// exists; each line there is a name without extension. Line i moves its file to index
		/// min(i, count). For files a, b, c and lines "c", "a": c moves to 0, giving c, a, b; then
		/// a moves to 1, leaving c, a, b. A line with no matching file still uses up its index, so
		/// lines "x", "c" put c at index 1.
		/// </summary>
		public static string[] GetTemplates(string dir)
		{
			DBC.Require(Directory.Exists(dir));
            List<string> arr = new List<string>(Directory.GetFiles(dir, Ixrorio.AppAndViews.Constants.SEARCH_USER_TEMPLATES, SearchOption.TopDirectoryOnly));
            if (File.Exists(dir + "/template-order.txt"))
            {
                string[] order = File.ReadAllLines(dir + "/template-order.txt");
                string separator = dir.EndsWith("/") ? "" : "/";
                for (int i = 0; i < order.Length; i++)
                {
                    string file = dir + separator + order[i] + ".rtnl";
                    // Contains compares exact strings, so the built path must match the form
                    // Directory.GetFiles returns for dir, separator included.
                    if (arr.Contains(file))
                    {
                        arr.Remove(file);
                        arr.Insert(Math.Min(i, arr.Count), file);
                    }
                }
            }
			return arr.ToArray();
		}

		/// <summary>
		/// Images are collected one extension at a time in this fixed order, which decides the tie
		/// when GetImagePath finds same-named images.
		/// </summary>
		private static List<string> GetImages(string dir)
		{
			DBC.Require(Directory.Exists(dir));
			List<string> arr = new List<string>();
			AppendImages(arr, dir, "*.emf");
			AppendImages(arr, dir, "*.wmf");
			AppendImages(arr, dir, "*.png");
			AppendImages(arr, dir, "*.bmp");
			AppendImages(arr, dir, "*.gif");
			AppendImages(arr, dir, "*.jpg");
			return arr;
		}

		private static void AppendImages(List<string> list, string dir, string searchExtension)
		{
			// Inserting at Count appends, so earlier extensions stay first.
			list.InsertRange(list.Count, new List<string>(Directory.GetFiles(dir, searchExtension, SearchOption.TopDirectoryOnly)));
		}

		private static string[] GetRootTemplates()
		{
			DBC.Require(Directory.Exists(DIR_USER_TEMPLATES));
			return GetTemplates(DIR_USER_TEMPLATES);
		}

        private static void AddEssayTemplateExamples (IOldTemplateGroup essayGroup)
        {
            // Examples are gathered in a separate list and added after the loop, so the collection
            // being enumerated is not changed while it is read.
            List<ITemplate> newList = new List<ITemplate>();
            foreach (ITemplate template in essayGroup.Templates)
            {
                if (template is IOldTemplateEssay)
                {
                    IOldTemplateEssay essay = template as IOldTemplateEssay;
                    newList.AddRange(essay.Examples);
                }
            }
            essayGroup.Templates.AddRange(newList);
        }

        /// <summary>
        /// Each essay directory gives at most one template, built from the directory and the first
        /// *.rtnl file that GetFiles returns; directories with none are skipped. Errors are
        /// reported per directory and the loop continues. The two essay-specific exceptions go
        /// through ShowException, and any other exception is shown as an error message.
        /// </summary>
        private static void AddEssayTemplatesFromDir(IOldTemplateGroup essayGroup, MasterApp app, FernView fern)
        {
            DBC.Require(essayGroup != null);
            DBC.Require(app != null);
            DBC.Require(fern != null);
            DBC.Require(_fdm != null);

            string[] dirs = GetDirsUserCreatedEssayTemplates();
            foreach (string dir in dirs)
            {
                try
                {
                    string[] files = Directory.GetFiles(dir, "*.rtnl");
                    if (files.Length > 0)
                    {
                        essayGroup.Templates.Add(new OldTemplateEssay(fern, null,
                            LocalizedString.Click_and_drag_to_add_this_template_to_the_workspace_and_bring_up_the_essay_planner,
                            dir,
                            files[0]));
                    }
                }
                catch (ExceptionGuidanceFileMissing ex)
                {
                    _fdm.ShowException(ex);
                }
                catch (ExceptionExampleTemplateMismatch ex)
                {
                    _fdm.ShowException(ex);
                }
                catch (Exception ex)
                {
                    _fdm.ShowError(ex.Message, "");
                }
            }
        }

        #endregion

        /// <summary>
        /// Adds a single given item to the group of templates but on behalf of factory.
        /// </summary>
        private static void AddItemToTemplates(IOldTemplateGroup group, INode item)
        {
            // Uses _fern, so it is only valid while GetOldTemplateManager has the view set. The
            // template gets no caption here.
            group.Templates.Add(new OldTemplate(_fern, item));
        }

        /// <summary>
        /// Adds a single given item to the group of templates but on behalf of factory.
        /// </summary>
        private static void AddItemToTemplates(IOldTemplateGroup group, INode item, string caption)
        {
            // Same as the overload above, but with the given caption shown for the item.
            group.Templates.Add(new OldTemplate(_fern, item, caption));
        }
		
        internal static void ReloadTemplates(ITemplateManager templateManager)
        {
            DBC.Require(templateManager != null);
            templateManager.Item("User").Templates.Clear();
            templateManager.LoadGroup("User");
        }
		
        #region Static Stuff
        /// <summary>
        /// Each directory constant ends in "/". AddTemplatesFromOrderedTextFile needs this because
        /// it appends names directly to its path, while GetTemplates adds a separator itself when
        /// one is missing.
        /// </summary>
        static readonly string GROUPINGTEMPLATES = TemplateGenerator.BASE_TEMPLATE_DIR + @"Grouping Templates/"; 
        static readonly string REASONINGTEMPLATES = TemplateGenerator.BASE_TEMPLATE_DIR + @"Reasoning Templates/";
        static readonly string ANALYSISTEMPLATES = TemplateGenerator.BASE_TEMPLATE_DIR + @"Analysis Templates/";
        static readonly string DIR_BASISTEMPLATES = TemplateGenerator.BASE_TEMPLATE_DIR + @"Basis Templates/";
        internal static readonly string DIR_ESSAY_TEMPLATES = TemplateGenerator.BASE_TEMPLATE_DIR + @"EssayTemplates/Templates/";
        internal static readonly string DIR_USER_TEMPLATES = TemplateGenerator.BASE_TEMPLATE_DIR + @"Templates/";
        static readonly string SEARCHPATTERN_ALL = "*";
		
        /// <summary>
        /// Character Array to represent tokens to split directory paths
        /// </summary>
        static char[] pathToken = new char[] { System.IO.Path.DirectorySeparatorChar };
		
        #endregion Static Stuff
    }
}
