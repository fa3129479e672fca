/*
 * Drives MasterApp headless through a MockInstanceManager: each test builds a small argument map
 * with the app's own commands, then checks the tree, selection, dirty flag, undo, evaluations,
 * save and open, close, preferences and templates. The constructor points the static user-data
 * folder at a fresh temp folder before any app is made, so saved maps and preferences stay within
 * one test. Dialog answers are planted on the mock dialog service before the interactive call that
 * reads them, through NextPath, NextDialogResult and LastMessage.
 */
using System.IO;
using Ixrorio.App;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.SimpleModel.Interfaces;
using Xunit;

namespace Ixrorio.Tests
{
	/// <summary>
	/// The application object's jobs, headless: maps, clipboard, undo, evaluation, documents,
	/// recent files and preferences.
	/// </summary>
	public class AppTests
	{
		/// <summary>
		/// A temp folder with a random name for each test instance; it receives both the
		/// preferences and the maps the tests save.
		/// </summary>
		private readonly string dir;

		public AppTests()
		{
			dir = Path.Combine(Path.GetTempPath(), "ixrorio-app-" + Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			// The setting is static, so it must be assigned before any manager is built; the
			// preferences test depends on two managers finding the same folder.
			Ixrorio.AppAndViews.Constants.DIR_USER_DATA = dir;
		}

		private static MasterApp NewApp()
		{
			return new MasterApp(new MockInstanceManager());
		}

		private static MockFileDialogMgmt Dialogs(MasterApp app)
		{
			// The cast assumes the manager hands out the mock dialogs, as MockInstanceManager from
			// NewApp does.
			return (MockFileDialogMgmt)app.InstanceManager.Dialogs;
		}

		/// <summary>
		/// A contention with a reason (holding a reason of its own) and an objection.
		/// </summary>
		private static INode BuildMap(MasterApp app)
		{
			// Builds four boxes: the contention has the reason at index 0 and the objection at
			// index 1, and the reason holds its own reason. The objection, created last, ends up
			// selected, and the cut test depends on this.
			INode root = app.Create(NodeFlavor.Contention);
			app.SetText(root, "We should walk");
			INode reason = app.CreateChild(root, NodeFlavor.Reason);
			app.SetText(reason, "It is healthy");
			app.SetText(app.CreateChild(reason, NodeFlavor.Reason), "Doctors say so");
			app.SetText(app.CreateChild(root, NodeFlavor.Objection), "It rains");
			return root;
		}

		[Fact]
		public void BuildMap_MakesTheTreeAndSelectsTheLastBox()
		{
			MasterApp app = NewApp();
			INode root = BuildMap(app);

			// Four boxes: the contention, the reason, the reason's reason and the objection, all
			// under one root.
			Assert.Equal(1, app.RootNodeCount);
			Assert.Equal(4, app.Count);
			Assert.Equal(NodeFlavor.Objection, root[1].Flavor.AsEnum);
			Assert.Equal("Doctors say so", root[0][0].Text);
			Assert.Same(root[1], app.CurrentAbstraction);
			Assert.True(app.IsDirty);
		}

		[Fact]
		public void CutAndPasteBelow_MovesTheBranchWithItsText()
		{
			MasterApp app = NewApp();
			INode root = BuildMap(app);
			INode objection = root[1];
			// Pushing the reason right swaps it with the objection, so the objection moves to
			// index 0.
			app.Push(root[0], ReorderDirection.Right);
			Assert.Same(objection, root[0]);

			// The cut leaves the reason alone at root[0]. Pasting below it adds the objection as
			// the reason's second child, after "Doctors say so".
			app.Cut(true);  // the objection is selected
			Assert.Equal(1, root.ChildCount);
			Assert.True(app.CanPasteBelow(root[0]));

			app.PasteBelow(root[0]);
			Assert.Equal(1, app.RootNodeCount);
			INode pasted = root[0][1];
			Assert.Equal(NodeFlavor.Objection, pasted.Flavor.AsEnum);
			Assert.Equal("It rains", pasted.Text);
		}

		[Fact]
		public void Undo_TakesBackEachChangeAndABlockAsOne()
		{
			MasterApp app = NewApp();
			INode root = app.Create(NodeFlavor.Contention);
			app.SetText(root, "first");
			app.SetText(root, "second");
			app.Undo();
			Assert.Equal("first", root.Text);
			app.Redo();
			Assert.Equal("second", root.Text);

			// The two creations are grouped into one block, so a single Undo removes both
			// children.
			app.StartBlock();
			app.CreateChild(root, NodeFlavor.Reason);
			app.CreateChild(root, NodeFlavor.Objection);
			app.EndBlock();
			app.Undo();
			Assert.Equal(0, root.ChildCount);
		}

		[Fact]
		public void Evaluate_RatesTheClaimFromItsReasonsAndObjections()
		{
			MasterApp app = NewApp();
			INode root = BuildMap(app);
			app.SetEvaluation(root[0], Rating.Strong);
			app.SetEvaluation(root[1], Rating.Weak);
			// The objection keeps Weak because Accept is ignored for it.
			app.SetEvaluation(root[1], Rating.Accept);  // not a rating an objection takes
			Assert.Equal(Rating.Weak, root[1].Evaluation);

			// A strong reason against a weak objection rates the root Accept.
			app.AutoEvaluateMap(root);
			Assert.Equal(Rating.Accept, root.Evaluation);

			// Every rating on the map is cleared, including the reason's Strong.
			app.ClearAllEvaluationsOnMap(root);
			Assert.Equal(Rating.Unset, root[0].Evaluation);
		}

		[Fact]
		public void SaveAndOpen_RebuildsTheMapAndListsTheFile()
		{
			MasterApp app = NewApp();
			INode root = BuildMap(app);
			app.SetEvaluation(root[0], Rating.Strong);
			// The path has no extension; saving an untitled map asks for a name and appends
			// ".rtnl", which gives the path checked below.
			Dialogs(app).NextPath = Path.Combine(dir, "walk");
			app.InteractiveSave();  // untitled, so it asks for a name and adds the extension
			string path = Path.Combine(dir, "walk.rtnl");
			Assert.Equal(path, app.CurrentPath);
			Assert.False(app.IsDirty);

			MasterApp other = NewApp();
			Dialogs(other).NextPath = path;
			// A successful open marks the map clean, sets DefaultFileDir to the file's folder and
			// puts the path first in the recent files.
			other.InteractiveOpen();  // the next Open starts in the file's folder
			Assert.Equal(dir, other.InstanceManager.UserPreferences.DefaultFileDir);
			INode loaded = other.GetRoots()[0];
			Assert.Equal(4, other.Count);
			Assert.Equal("We should walk", loaded.Text);
			Assert.Equal("Doctors say so", loaded[0][0].Text);
			Assert.Equal(Rating.Strong, loaded[0].Evaluation);
			Assert.Equal(path, other.CurrentPath);
			Assert.False(other.IsDirty);
			Assert.Equal(path, other.InstanceManager.UserPreferences.RecentlyUsedFiles.Entries[0]);
		}

		[Fact]
		public void Close_AsksToSaveAndKeepsTheMapOnCancel()
		{
			MasterApp app = NewApp();
			BuildMap(app);
			// Cancel keeps all four boxes. No closes without saving and empties the workspace.
			Dialogs(app).NextDialogResult = IxrorioDialogResult.Cancel;
			Assert.Equal(IxrorioDialogResult.Cancel, app.InteractiveClose());
			Assert.Equal(4, app.Count);

			Dialogs(app).NextDialogResult = IxrorioDialogResult.No;
			app.InteractiveClose();
			Assert.True(app.IsWorkspaceEmpty);
		}

		[Fact]
		public void Preferences_AreKeptAcrossARestartOfTheManager()
		{
			// Both managers read and write the same DIR_USER_DATA folder. "b.rtnl" was added last
			// and comes back first, so recent files are newest first.
			MockInstanceManager first = new MockInstanceManager();
			first.UserPreferences.ShowEvaluations = false;
			first.UserPreferences.RecentlyUsedFiles.Add("a.rtnl");
			first.UserPreferences.RecentlyUsedFiles.Add("b.rtnl");
			first.UserPreferences.Save();

			MockInstanceManager second = new MockInstanceManager();
			Assert.False(second.UserPreferences.ShowEvaluations);
			Assert.Equal(new[] { "b.rtnl", "a.rtnl" }, second.UserPreferences.RecentlyUsedFiles.Entries);
		}

		[Fact]
		public void Templates_TheShippedBasisGroupLoadsAndMakesBoxes()
		{
			MasterApp app = NewApp();
			// Depends on the shipped basis template group; loading it also registers the
			// template's picture in ImageCache. Running the script leaves a new Basis box
			// selected.
			ITemplateGroup basis = app.TemplateMgr.Item(TemplateManager.NAME_BASIS);
			ITemplate statistic = basis.FindByName("Statistic");
			Assert.NotNull(statistic);
			Assert.True(ImageCache.ContainsImage("Statistic"));

			app.RunTemplateScript(statistic);
			Assert.Equal(NodeFlavor.Basis, app.CurrentAbstraction.Flavor.AsEnum);
		}

		[Fact]
		public void OpeningAMissingFile_FailsWithAMessageAndLeavesTheRecentFiles()
		{
			MasterApp app = NewApp();
			string path = Path.Combine(dir, "missing.rtnl");
			// The path is listed as recent even though no file exists there. The failed reopen
			// shows a message that names the file and drops the path from the list.
			app.InstanceManager.UserPreferences.RecentlyUsedFiles.Add(path);

			Assert.Equal(OnLoadMessage.Error, app.LoadFile(path).OnLoadMessage);
			Assert.False(app.CloseAndOpen(path));
			Assert.Contains("missing.rtnl", Dialogs(app).LastMessage);
			Assert.Empty(app.InstanceManager.UserPreferences.RecentlyUsedFiles.Entries);
		}

		[Fact]
		public void SavingToAnUnwritablePath_FailsAndKeepsTheDocumentChanged()
		{
			MasterApp app = NewApp();
			BuildMap(app);
			// The folder does not exist, so the save fails. The map stays dirty and untitled, and
			// the user gets a message.
			Assert.False(app.OnSaveTo(Path.Combine(dir, "no-such-folder", "walk.rtnl")));
			Assert.True(app.IsDirty);
			Assert.Equal(string.Empty, app.CurrentPath);
			Assert.Contains("could not be saved", Dialogs(app).LastMessage);
		}
	}
}
