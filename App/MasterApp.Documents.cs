using System;
using System.Collections.Generic;
using System.IO;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.SimpleModel;
using Ixrorio.SimpleModel.Implementation;
using Ixrorio.SimpleModel.Interfaces;

namespace Ixrorio.App
{
	/// <summary>
	/// The document: a map file is the script that rebuilds the workspace.
	/// </summary>
	public partial class MasterApp : IInstanceServices, IAppDocument
	{
		public static string FILE_FILTER = "Maps (*." + Constants.EXTENSION_RATIONALE + ")|*." + Constants.EXTENSION_RATIONALE;

		private string currentPath = string.Empty;
		private bool isDirty;

		#region Script

		/// <summary>
		/// The workspace as a script: the images its boxes show, then each map, box by box.
		/// </summary>
		public string ToScript()
		{
			return ToScript(false);
		}

		/// <summary>
		/// The document's script also holds the scratchpad text and the current view's lines
		/// (a template's holds the maps alone).
		/// </summary>
		public string ToScript(bool document)
		{
			List<IContentLine> lines = new List<IContentLine>();
			lines.Add(ContentLine.Comment(NetworkScript.COMMENT_CHAR + " " + Ixrorio.AppAndViews.Constants.PRODUCTNAME + " map"));
			List<string> keys = new List<string>();
			foreach (INode node in model.Nodes)
				if (!keys.Contains(node.ImageKey))
				{
					keys.Add(node.ImageKey);
					WriteImage(lines, node.ImageKey);
				}
			lines.AddRange(model.ToScript(true));
			string scratchpad = document && gui != null ? gui.GetScratchpadText() : string.Empty;
			if (scratchpad != string.Empty)
				lines.Add(ContentLine.Call("SetScratchpadText").Q(scratchpad));
			return Join(lines) + (document && CurrentView != null ? CurrentView.ToPersistance() : string.Empty);
		}

		/// <summary>
		/// image = StringToImage("guid","data"); RegisterImage("key",image); for an image in the
		/// cache.
		/// </summary>
		private static void WriteImage(List<IContentLine> lines, string key)
		{
			EmbeddableImage image = ImageCache.GetEmbeddableImage(key);
			if (image == null)
				return;
			string data = image.AsString();
			lines.Add(ContentLine.Assign("image", "StringToImage").Q(image.ImageFormat.Guid.ToString()).Q(data));
			lines.Add(ContentLine.Call("RegisterImage").Q(key).P("image"));
		}

		public string GetDuplicateScript(IView view, INode node, bool recursive)
		{
			return GetDuplicateScript(view, node, recursive, true, true);
		}

		/// <summary>
		/// The script that makes a copy of the box (and all below it when recursive) as a new map,
		/// in the form of the workspace script.
		/// </summary>
		public string GetDuplicateScript(IView view, INode node, bool recursive, bool optimise, bool includeImageRegistration)
		{
			List<IContentLine> lines = new List<IContentLine>();
			int count = 0;
			WriteBranch(lines, node, null, recursive, optimise, includeImageRegistration, ref count);
			return Join(lines);
		}

		private void WriteBranch(List<IContentLine> lines, INode node, string parent, bool recursive, bool optimise, bool images, ref int count)
		{
			string name = "n" + count++;
			if (images && node.ImageKey != string.Empty)
				WriteImage(lines, node.ImageKey);
			lines.Add(parent == null ? ContentLine.Assign(name, "Create").Q(node.Flavor.Name)
				: ContentLine.Assign(name, node.IsAnnotation ? "CreateAnnotation" : "CreateChild").P(parent).Q(node.Flavor.Name));
			lines.AddRange(model.ToScript(node, name, optimise));
			foreach (INode annotation in node.Annotations)
				WriteBranch(lines, annotation, name, true, optimise, images, ref count);
			if (recursive)
				foreach (INode child in node.GetChildren())
					WriteBranch(lines, child, name, true, optimise, images, ref count);
		}

		private static string Join(List<IContentLine> lines)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach (IContentLine line in lines)
				sb.Append(line.ToString()).Append("\r\n");
			return sb.ToString();
		}

		/// <summary>
		/// Runs the file's script, adding its maps to the workspace; a file missing or failing gives
		/// an error message. A file from a newer version naming features this one lacks is
		/// shown, then the window warns of them and the user may still turn it down (Cancel).
		/// </summary>
		public ILoadFileMessage LoadFile(string path)
		{
			if (!File.Exists(path))
				return new LoadFileMessage(string.Format("The file {0} could not be found.", path));
			string missing;
			try
			{
				RunScript(File.ReadAllText(path));
			}
			catch (Exception e)
			{
				return new LoadFileMessage(string.Format("The file {0} could not be opened: {1}", path, e.Message));
			}
			finally
			{
				missing = ScriptManager.Map.TakeMissingFeaturesReport();
			}
			ResetCommandManager();
			foreach (IView view in views)
				view.PostLoadAction();
			LoadFileMessage message = new LoadFileMessage();
			if (missing != null && gui != null)
			{
				gui.FormFuture.Report = missing;
				message.OnLoadMessage = gui.ShowFutureFeaturesWarning();
			}
			return message;
		}

		/// <summary>
		/// Empties the workspace outside the command history.
		/// </summary>
		private void ClearWorkspace()
		{
			model.DeleteAll();
			SyncViews(new INode[0]);
			// The views' page and the scratchpad are the document's too, set by its file alone.
			foreach (IView view in views)
			{
				view.SetBackgroundImage(null, false);
				view.SetOpacity(1f);
				view.ShowPrintPagePreview(false, false);
			}
			if (gui != null)
				gui.SetScratchpadText(string.Empty);
			current = null;
			ResetCommandManager();
		}

		#endregion

		#region IAppWithDocuments

		public bool IsEmpty
		{
			get { return model.Count == 0; }
		}

		public bool IsDirty
		{
			get { return isDirty; }
		}

		/// <summary>
		/// The instance joins its manager and takes on the user's preferences.
		/// </summary>
		public void Launch()
		{
			instanceManager.Add(this);
			instanceManager.UserPreferences.ApplyTo(this);
			if (gui != null)
				gui.ShowAndFocus();
		}

		/// <summary>
		/// The file's maps replace the workspace; a file that fails to open leaves it empty.
		/// </summary>
		public ILoadFileMessage OnLoad(string path)
		{
			ClearWorkspace();
			ILoadFileMessage message = LoadFile(path);
			if (message.OnLoadMessage == OnLoadMessage.Success)
				currentPath = path;
			else
				ClearWorkspace();
			OnRefreshGui();
			return message;
		}

		/// <summary>
		/// Writes the workspace to the path, which becomes the document's; false, after telling
		/// the user, when it cannot be written.
		/// </summary>
		public bool OnSaveTo(string path)
		{
			if (!Write(path))
				return false;
			currentPath = path;
			isDirty = false;
			instanceManager.UserPreferences.RecentlyUsedFiles.Add(path);
			OnRefreshGui();
			return true;
		}

		/// <summary>
		/// A copy goes to the coupon's path; the document keeps its own path and changes.
		/// </summary>
		public bool OnSaveTo(CouponFile coupon)
		{
			return Write(coupon.Path);
		}

		private bool Write(string path)
		{
			try
			{
				File.WriteAllText(path, ToScript(true));
				return true;
			}
			catch (Exception e)
			{
				instanceManager.Dialogs.ShowError(string.Format("The file {0} could not be saved: {1}", path, e.Message));
				return false;
			}
		}

		public void OnCreateNew()
		{
			ClearWorkspace();
			currentPath = string.Empty;
			OnRefreshGui();
		}

		public void OnAbandon()
		{
			OnCreateNew();
		}

		#endregion

		#region IAppDocument

		public IAppDocument AppDocument
		{
			get { return this; }
		}

		public void InteractiveNew()
		{
			if (AskToSave() != IxrorioDialogResult.Cancel)
				OnCreateNew();
		}

		public void InteractiveSave()
		{
			if (currentPath == string.Empty)
				InteractiveSaveAs();
			else
				OnSaveTo(currentPath);
		}

		public void InteractiveSaveAs()
		{
			IFileDialogMgmt dialogs = instanceManager.Dialogs;
			dialogs.ShowFileSaveAsDialog(CurrentDirectory, CurrentFilename, FILE_FILTER);
			if (dialogs.LastDialogResult != IxrorioDialogResult.OK)
				return;
			string path = dialogs.LastPath;
			if (Path.GetExtension(path) == string.Empty)
				path += ScriptFileGovernor.FileExtension;
			OnSaveTo(path);
		}

		/// <summary>
		/// Asks to save unsaved changes; Cancel (or a save that did not happen) keeps the document.
		/// </summary>
		private IxrorioDialogResult AskToSave()
		{
			if (!isDirty)
				return IxrorioDialogResult.None;
			instanceManager.Dialogs.ShowSaveOnCloseDialog(CurrentFilename);
			IxrorioDialogResult result = instanceManager.Dialogs.LastDialogResult;
			if (result == IxrorioDialogResult.Yes)
			{
				InteractiveSave();
				if (isDirty)
					return IxrorioDialogResult.Cancel;
			}
			return result;
		}

		public IxrorioDialogResult InteractiveClose()
		{
			IxrorioDialogResult result = AskToSave();
			if (result != IxrorioDialogResult.Cancel)
				OnAbandon();
			return result;
		}

		public void Abandon()
		{
			OnAbandon();
		}

		#endregion

		#region IInstance

		public string CurrentFilename
		{
			get { return currentPath == string.Empty ? "Untitled" : Path.GetFileName(currentPath); }
		}

		public string CurrentDirectory
		{
			get { return currentPath == string.Empty ? instanceManager.UserPreferences.DefaultFileDir : Path.GetDirectoryName(currentPath); }
		}

		public string CurrentPath
		{
			get { return currentPath; }
		}

		public string WindowsMainTitle
		{
			get { return CurrentFilename + (isDirty ? "*" : string.Empty) + " - " + Ixrorio.AppAndViews.Constants.PRODUCTNAME; }
		}

		public string WindowsShortTitle
		{
			get { return CurrentFilename; }
		}

		public bool IsNewNoChanges
		{
			get { return currentPath == string.Empty && !isDirty && IsEmpty; }
		}

		public void AbandonAndOpen(string path)
		{
			OnAbandon();
			Open(path, true);
		}

		public bool CloseAndOpenAsUntitled(string path)
		{
			if (InteractiveClose() == IxrorioDialogResult.Cancel || !Open(path, false))
				return false;
			currentPath = string.Empty;
			isDirty = true;
			OnRefreshGui();
			return true;
		}

		public bool CloseAndOpen(string path)
		{
			return CloseAndOpen(path, true);
		}

		public bool CloseAndOpen(string path, bool addToMRUList)
		{
			return InteractiveClose() != IxrorioDialogResult.Cancel && Open(path, addToMRUList);
		}

		/// <summary>
		/// A file that fails to open is shown as an error and leaves the recent files.
		/// </summary>
		private bool Open(string path, bool addToMRUList)
		{
			ILoadFileMessage message = OnLoad(path);
			RecentlyUsedFileList recent = instanceManager.UserPreferences.RecentlyUsedFiles;
			if (message.OnLoadMessage != OnLoadMessage.Success)
			{
				recent.Remove(path);
				if (message.OnLoadMessage == OnLoadMessage.Error)
					instanceManager.Dialogs.ShowError(message.ErrorMessage);
				return false;
			}
			if (addToMRUList)
				recent.Add(path);
			return true;
		}

		/// <summary>
		/// The backup is opened; titled gives it the file name it was a backup of, and either way
		/// it counts as changed until saved.
		/// </summary>
		public void RecoverDocument(string backupPath, string filename, bool titled)
		{
			if (!CloseAndOpenAsUntitled(backupPath))
				return;
			if (titled)
				currentPath = filename;
			OnRefreshGui();
		}

		public void LoadFromPath(string pathToOpen)
		{
			CloseAndOpen(pathToOpen);
		}

		public bool LoadRemoteFile(string path)
		{
			return File.Exists(path) && CloseAndOpen(path);
		}

		/// <summary>
		/// A map file opens in a new window; anything else in the program that handles it.
		/// </summary>
		public void OpenExternalProductFile(IExternalFile file)
		{
			if (file.CanBeLoaded)
				instanceManager.InteractiveOpen(this, file.Path, true);
			else
				ProcessStarter.OpenURL(file.Path);
		}

		/// <summary>
		/// Each box's link to a local file is also kept relative to the folder; the workspace
		/// script is returned.
		/// </summary>
		public string MakeLocalLinksRelativeTo(string relativeTo)
		{
			Uri folder = new Uri(Path.GetFullPath(relativeTo).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar);
			foreach (INode node in Nodes)
			{
				Uri link;
				if (Uri.TryCreate(node.Hyperlink, UriKind.Absolute, out link) && link.IsFile)
					((Node)node).SetHyperlink(Uri.UnescapeDataString(folder.MakeRelativeUri(link).ToString()), node.Hyperlink,
						node.HyperlinkDescription, node.OpenHyperlinkExternally);
			}
			return ToScript();
		}

		#endregion

		#region IInstanceServices

		/// <summary>
		/// The window is gone: its layout goes to the preferences and the instance leaves its
		/// manager.
		/// </summary>
		public void OnFormClosed(object sender, EventArgs e)
		{
			instanceManager.UserPreferences.UpdateFrom(this);
			CloseAllViews();
			instanceManager.Remove(this);
		}

		public void InteractiveOpen()
		{
			instanceManager.InteractiveOpen(this, false);
		}

		public void InteractiveOpenInNew()
		{
			instanceManager.InteractiveOpen(this, true);
		}

		/// <summary>
		/// Closes this window after asking to save.
		/// </summary>
		public void InteractiveExit()
		{
			if (AskToSave() == IxrorioDialogResult.Cancel)
				return;
			isDirty = false;
			if (gui != null)
				gui.Exit();
			else
				instanceManager.Remove(this);
		}

		#endregion
	}
}
