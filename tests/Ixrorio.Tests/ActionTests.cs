using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Ixrorio.Actions;
using Ixrorio.App;
using Ixrorio.GUI;
using Ixrorio.GUI.Forms;
using Ixrorio.Rationale;
using Ixrorio.Rationale.Gui;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Views.Fern;
using Xunit;
using Action = Ixrorio.Actions.Action;

namespace Ixrorio.Tests
{
	/// <summary>
	/// The actions run on a map held by MasterApp and shown in a map view, as the ribbon and
	/// the shortcut keys run them.
	/// </summary>
	public class ActionTests : IDisposable
	{
		private readonly MasterApp app;
		private readonly FernView view;
		private readonly ActionManagerRationale actions;
		private readonly INode root;
		private readonly INode reason;

		public ActionTests()
		{
			Ixrorio.AppAndViews.Constants.DIR_USER_DATA = Path.Combine(Path.GetTempPath(), "ixrorio-actions-" + Path.GetRandomFileName());
			Directory.CreateDirectory(Ixrorio.AppAndViews.Constants.DIR_USER_DATA);
			app = new MasterApp(new MockInstanceManager());
			view = new FernView(app, "Map");
			app.AddView(view);
			actions = new ActionManagerRationale(app, null);
			root = app.Create(NodeFlavor.Contention, true);
			app.SetText(root, "We should walk");
			reason = app.CreateChild(root, NodeFlavor.Reason);
			app.SetText(reason, "It is healthy");
			view.SetSelection(root);
		}

		// Disposed, actions bound to a control stop updating on idle, where this window-less app has no gui.
		public void Dispose()
		{
			actions.Dispose();
		}

		// Runs the action as a click does, after checking that its update handler enables it.
		private static void Run(Action action)
		{
			action.Update();
			Assert.True(action.Enabled, action.ActionName + " is disabled");
			action.Execute(null);
		}

		private static bool Enabled(Action action)
		{
			action.Update();
			return action.Enabled;
		}

		[Fact]
		public void Create_ReasonObjectionAndClaim()
		{
			Run(actions.CreateReason);
			Assert.Equal(NodeFlavor.Reason, root[1].Flavor.AsEnum);
			Assert.Same(root[1], app.CurrentAbstraction);

			view.SetSelection(root);
			Run(actions.CreateObjection);
			Assert.Equal(NodeFlavor.Objection, root[2].Flavor.AsEnum);

			view.SetSelection(root);
			Run(actions.CreateCompoundReason);
			Assert.Same(root[3][0], app.CurrentAbstraction);
			Assert.True(view.InEditMode);

			Run(actions.CreateClaim);
			Assert.Equal(2, app.RootNodeCount);
		}

		[Fact]
		public void Delete_RemovesTheBranch_ButNotWhileEditing()
		{
			app.CreateChild(reason, NodeFlavor.Reason);
			view.SetSelection(reason);
			view.EditSelection();
			Assert.False(actions.UIActionList.ProcessShortcut(Keys.Delete));
			Assert.Equal(1, root.ChildCount);

			view.ExitEditMode();
			Assert.True(actions.UIActionList.ProcessShortcut(Keys.Delete));
			Assert.Equal(0, root.ChildCount);
			Assert.Equal(1, app.Count);

			// The last map gone, nothing stays selected for the next action.
			view.SetSelection(root);
			Assert.True(actions.UIActionList.ProcessShortcut(Keys.Delete));
			Assert.Null(app.CurrentAbstraction);
			Assert.False(Enabled(actions.ExtendDown));
		}

		[Fact]
		public void AddNote_AnnotatesTheBox_AndLeavesTheMapInPlace()
		{
			System.Drawing.Point at = view.GetPresentation(root).Location;
			view.SetSelection(reason);
			Run(actions.AddNote);
			Assert.True(app.CurrentAbstraction.IsAnnotation);
			Assert.Equal(at, view.GetPresentation(root).Location);
		}

		[Fact]
		public void CreateBasis_FromTheMenu_GoesUnderTheSelectedClaim()
		{
			Run(actions.CreateClaim);
			INode claim = app.CurrentAbstraction;
			actions.CreateBasis.Execute(new ToolStripMenuItem { Tag = "Statistic" });
			Assert.Equal(NodeFlavor.Basis, claim[0].Flavor.AsEnum);
			Assert.Equal(2, app.RootNodeCount);
		}

		[Fact]
		public void CutAndPaste_MovesTheBranchBelowTheSelection()
		{
			INode objection = app.CreateChild(root, NodeFlavor.Objection);
			view.SetSelection(reason);
			Run(actions.Cut);
			Assert.Equal(1, root.ChildCount);

			view.SetSelection(objection);
			Run(actions.Paste);
			Assert.Equal("It is healthy", objection[0].Text);
		}

		[Fact]
		public void UndoAndRedo_StepThroughTheChanges()
		{
			app.ResetCommandManager();
			Assert.False(Enabled(actions.Undo));

			Run(actions.CreateReason);
			Run(actions.Undo);
			Assert.Equal(1, root.ChildCount);
			Run(actions.Redo);
			Assert.Equal(2, root.ChildCount);
			Assert.False(Enabled(actions.Redo));
		}

		[Theory]
		[InlineData("EvaluateAsAccept", NodeFlavor.Claim, Rating.Accept)]
		[InlineData("EvaluateAsReject", NodeFlavor.Claim, Rating.Reject)]
		[InlineData("EvaluateAsTakeNoStand", NodeFlavor.Claim, Rating.TakeNoStand)]
		[InlineData("EvaluatePremiseAsAccept", NodeFlavor.REASONING_PREMISE, Rating.Accept)]
		[InlineData("EvaluateReasonAsStrong", NodeFlavor.Reason, Rating.Strong)]
		[InlineData("EvaluateReasonAsWeak", NodeFlavor.Reason, Rating.Weak)]
		[InlineData("EvaluateReasonAsWeak", NodeFlavor.Case, Rating.Weak)]
		[InlineData("EvaluateObjectionAsMakesNoDifference", NodeFlavor.Objection, Rating.MakesNoDiff)]
		[InlineData("EvaluateBasisAsShaky", NodeFlavor.Basis, Rating.Shaky)]
		public void Evaluate_SetsTheRating_OnlyOnItsKindOfBox(string name, NodeFlavor flavor, Rating rating)
		{
			Action action = (Action)typeof(ActionManagerRationale).GetField(name).GetValue(actions);
			INode node = app.CreateChild(flavor == NodeFlavor.Basis ? app.CreateChild(reason, NodeFlavor.Claim) : reason, flavor);
			view.SetSelection(root);
			Assert.False(Enabled(action));

			view.SetSelection(node);
			Run(action);
			Assert.Equal(rating, node.Evaluation);
			action.Update();
			Assert.True(action.Checked);
		}

		[Fact]
		public void ClearEvaluations_OnTheBoxTheMapAndTheWorkspace()
		{
			INode other = app.Create(NodeFlavor.Contention, true);
			INode otherReason = app.CreateChild(other, NodeFlavor.Reason);
			app.SetEvaluation(reason, Rating.Strong);
			app.SetEvaluation(otherReason, Rating.Weak);

			view.SetSelection(reason);
			Run(actions.Unevaluate);
			Assert.Equal(Rating.Unset, reason.Evaluation);

			app.SetEvaluation(reason, Rating.Strong);
			Run(actions.ClearAllEvaluationsOnMap);
			Assert.Equal(Rating.Unset, reason.Evaluation);
			Assert.Equal(Rating.Weak, otherReason.Evaluation);

			Run(actions.ClearAllEvaluationsOnWorkspace);
			Assert.Equal(Rating.Unset, otherReason.Evaluation);
		}

		[Fact]
		public void MorphMap_ChangesTheMapKind_AndChecksItsButton()
		{
			Run(actions.MorphMapToGroupingMap);
			Assert.Equal(SimpleModelConstants.MAP_GROUPING, app.GetRoots()[0].MyMapType);
			actions.MorphMapToGroupingMap.Update();
			Assert.True(actions.MorphMapToGroupingMap.Checked);

			Run(actions.MakeJumble);
			Assert.Equal(SimpleModelConstants.MAP_ANALYSIS, app.GetRoots()[0].MyMapType);
			// The Jumble button stays open to its Save jumble item.
			Assert.True(Enabled(actions.MakeJumble) && actions.MakeJumble.Checked);
			Assert.True(Enabled(actions.SaveAsJumble));
			Run(actions.ExitJumble);
			Assert.Equal(SimpleModelConstants.MAP_REASONING, app.GetRoots()[0].MyMapType);
		}

		[Fact]
		public void Tint_FromAColourButton_ThenAgainWithCtrlT()
		{
			INode note = app.CreateAnnotation(root, NodeFlavor.Note);
			ToolStripMenuItem colour = new ToolStripMenuItem { Tag = "4" };
			actions.UIActionList.SetAction(colour, actions.SetTint);
			view.SetSelection(note);
			actions.SetTint.Update();
			Assert.True(colour.Enabled);

			colour.PerformClick();
			Assert.Equal(4, note.Flavor.Tint);

			app.SetTint(note, 1);
			Assert.True(actions.UIActionList.ProcessShortcut(Keys.Control | Keys.T));
			Assert.Equal(4, note.Flavor.Tint);
		}

		[Fact]
		public void Fold_HidesAndShowsTheChildren_WithOneKey()
		{
			Assert.True(actions.UIActionList.ProcessShortcut(Keys.Control | Keys.H));
			Assert.False(view.Selection.VisibleChildren);
			Assert.True(Enabled(actions.ShowChildren));
			Assert.False(Enabled(actions.HideChildren));

			Assert.True(actions.UIActionList.ProcessShortcut(Keys.Control | Keys.H));
			Assert.True(view.Selection.VisibleChildren);
		}

		[Fact]
		public void Zoom_StepsInAndOut()
		{
			float zoom = view.Zoom;
			Run(actions.ZoomStepIn);
			Assert.True(view.Zoom > zoom);
			zoom = view.Zoom;
			Run(actions.ZoomStepOut);
			Assert.True(view.Zoom < zoom);
		}

		[Fact]
		public void Save_WritesTheMap_ThenSavesInPlace()
		{
			string path = Path.Combine(Ixrorio.AppAndViews.Constants.DIR_USER_DATA, "walk.rtnl");
			((MockFileDialogMgmt)app.InstanceManager.Dialogs).NextPath = path;
			Run(actions.Save);
			Assert.True(File.Exists(path));
			Assert.False(app.IsDirty);
		}
	}

	/// <summary>
	/// The actions run from the controls of the main window that start them, on a map made there.
	/// </summary>
	public class WindowActionTests : IDisposable
	{
		private readonly FormRationale form;
		private readonly INode root;

		public WindowActionTests()
		{
			RationaleApplication.Instance.OpenNewWindow(null);
			form = (FormRationale)Application.OpenForms[Application.OpenForms.Count - 1];
			root = form.App.Create(NodeFlavor.Contention, true);
			form.App.SetText(root, "We should walk");
			form.App.CurrentView.SetSelection(root);
		}

		public void Dispose()
		{
			form.Dispose();
		}

		private T Field<T>(string name)
		{
			return (T)typeof(FormMainRibbon).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		// Runs the action bound to the control, as a click on it does.
		private void Click(object control)
		{
			Action action = form.Actions.UIActionList.GetAction(control);
			action.Update();
			action.Execute(control);
		}

		// Hands the window the key as typed in the control; returns whether a shortcut took it.
		private bool Key(Control target, Keys key)
		{
			object[] args = { Message.Create(target.Handle, 0x100, (IntPtr)key, IntPtr.Zero), key };
			return (bool)typeof(FormMainRibbon).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
		}

		[Fact]
		public void CopyAs_CopyMapAndBoxAsImage_PutPicturesOnTheClipboardThatCanBePasted()
		{
			BaseItem map = Field<ButtonItem>("BI_CopyAs").SubItems[6];
			Assert.Equal("Copy map as image", map.Text);
			Clipboard.Clear();
			Click(map);
			Assert.True(Clipboard.ContainsImage());

			BaseItem box = Field<ButtonItem>("BI_CopyAs").SubItems[2];
			Assert.Equal("Copy box as image", box.Text);
			Click(box);
			Assert.True(Clipboard.ContainsImage());
			Clipboard.GetImage();  // fails where the bitmap was disposed
		}

		[Fact]
		public void KeysTypedInThePanelsTextBoxesAreTheirs_AShortcutKeyStillRunsThere()
		{
			INode reason = form.App.CreateChild(root, NodeFlavor.Reason);
			form.App.SetText(reason, "They like parks");
			form.App.CurrentView.SetSelection(reason);
			Control scratchpad = (Control)typeof(OutputPanelBase).GetField("RTB_Scratchpad", BindingFlags.NonPublic | BindingFlags.Instance)
				.GetValue(typeof(FormMainRibbon).GetProperty("OutputPanel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
			Assert.False(Key(scratchpad, Keys.Delete));
			Assert.False(Key(scratchpad, Keys.Back));
			Assert.Equal("They like parks", reason.Text);
			Assert.Equal(1, root.ChildCount);

			form.App.CurrentView.SetSelection(root);
			Assert.True(Key(scratchpad, Keys.Control | Keys.H));
			Assert.False(((FernView)form.App.CurrentView).GetControllerNode(root).VisibleChildren);
			Assert.True(Key(((FernView)form.App.CurrentView).Control, Keys.Delete));
			Assert.Empty(form.App.GetRoots());
		}

		[Fact]
		public void ChangeTypeTo_FromTheBoxMenu_GivesTheBoxTheOtherCustomType()
		{
			CustomGroupManager.GetGroup("Debate").Register("Pro", new Template());
			CustomGroupManager.GetGroup("Debate").Register("Con", new Template());
			form.App.SetCustomType(root, "Debate", "Pro");
			Field<ContextMenuStrip>("CMS_Node").Show(form, 0, 0);
			ToolStripItem con = Field<ToolStripMenuItem>("CM_ChangeTypeTo").DropDownItems[0];
			Assert.Equal("Con", con.Text);
			con.PerformClick();
			Assert.Equal("Con", root.CustomType);
		}

		[Fact]
		public void ChangeTo_ABasisType_FromTheBoxMenu_GivesTheBoxThatTypesPicture_AndOneUndoTakesItBack()
		{
			INode reason = form.App.CreateChild(root, NodeFlavor.Reason);
			form.App.CurrentView.SetSelection(reason);
			Field<ContextMenuStrip>("CMS_Node").Show(form, 0, 0);
			ToolStripMenuItem custom = Field<ToolStripMenuItem>("CM_ChangeTo").DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text == "Custom");
			custom.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "Publication").PerformClick();
			Assert.Equal("Publication", reason.Flavor.BasisType);
			Assert.Equal("Publication", reason.ImageKey);

			form.App.Undo();
			Assert.Equal(NodeFlavor.Reason, reason.Flavor.AsEnum);
			Assert.Equal("", reason.ImageKey);
		}

		[Fact]
		public void BoxPicture_AsThumbnailThenToBoxWidth_FromTheBoxMenu()
		{
			Ixrorio.AppAndViews.ImageCache.RegisterImage("wide", new Ixrorio.AppAndViews.EmbeddableImage(new System.Drawing.Bitmap(200, 120)));
			form.App.SetImageKey(root, "wide", false);
			FernBox box = ((FernView)form.App.CurrentView).GetPresentation(root);
			Field<ToolStripMenuItem>("TSMI_SetImageToThumbnail").PerformClick();
			Assert.Equal(FernBox.MIN_WIDTH - 2 * FernBox.PADDING, box.ImageWidth);

			// The picture fills the box, which keeps its width.
			int width = box.Width;
			Field<ToolStripMenuItem>("TSMI_SetImageToBoxWidth").PerformClick();
			Assert.Equal(width - 2 * FernBox.PADDING, box.ImageWidth);
			Assert.Equal(width, box.Width);
		}

		[Fact]
		public void LockHeading_FromTheBoxMenu_KeepsTheHeadingWhenTheTextIsTypedOverOrCleared()
		{
			form.App.SetText(root, "*Walk*We should walk");
			Field<ToolStripMenuItem>("TSMI_LockHeading").PerformClick();
			form.App.CurrentView.KeyPress(null, new KeyPressEventArgs('N'));
			form.App.CurrentView.ExitEditMode();
			Assert.Equal("*Walk*N", root.Text);
			Assert.True(form.Actions.UIActionList.ProcessShortcut(Keys.Back));  // clears the body only
			Assert.Equal("*Walk*", root.Text);
		}
	}
}
