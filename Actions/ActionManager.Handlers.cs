/*
 * Holds the state, context properties and event handlers behind the program's menu and toolbar
 * actions for editing, creating, evaluating, viewing, printing, formatting and help. Each action
 * has an Update handler that sets Enabled and Checked from the current view and selection, and an
 * Execute handler that forwards the command to MasterApp, its view or its GUI. Every context
 * property reads through App.View at each call, so handlers always see the view and selection of
 * that moment. Model changes are bracketed by StartBlock and EndBlock, and selecting or editing
 * the new box comes only after the block is closed.
 */
namespace Ixrorio.Actions
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;
	using Ixrorio.AppAndViews;
	using Ixrorio.AppAndViews.Interfaces;
	using Ixrorio.App;
	using Ixrorio.Views;
	using Ixrorio.Views.Fern;
	using Ixrorio.SimpleModel.Interfaces;
	using DevComponents.DotNetBar;

	/// <summary>
	/// The fields, constructor, context members, handlers and helpers of the action manager; the
	/// actions themselves are made in InitializeComponent.
	/// </summary>
	public partial class ActionManager : Component
	{
		/// <summary>
		/// Container for the designer-created components that InitializeComponent builds.
		/// </summary>
		protected IContainer components;
		private IDisposable fernView;
		/// <summary>
		/// The one application object that every context property and handler goes through; it is
		/// set once in the constructor.
		/// </summary>
		private readonly MasterApp app;
		// The tint LastTintSet gives; the colour buttons change it.
		protected int tint = 1;
		/// <summary>
		/// Whether the last ToggleWorkspaceLock click locked the headings; it starts false, so the
		/// first click locks them.
		/// </summary>
		private bool workspaceLocked;

		/// <summary>
		/// The list that holds the actions; the constructor gives it three callbacks for text
		/// editing.
		/// </summary>
		public ActionList UIActionList;
		public Action DeleteSelection, Detach, Cut, CopySelection, CopyBoxAsImage, CopyBoxAsBitmap, Copy,
			CutSelection, CopyAsImage, CopyBranchAsBitmap, Paste, PasteBelow, Delete, CreateNote,
			ReorderLeft, ReorderRight, MoveBranchDown, ReorderUp, Edit, EditExit, ClearNodeText, Undo, Redo,
			MoveLeft, MoveRight, MoveUp, MoveDown, PanLeft, PanRight, PanUp, PanDown, CreateReason,
			CreateObjection, ConvertToNextPossible, Unevaluate, ClearAllEvaluationsOnMap,
			ClearAllEvaluationsOnWorkspace, LayoutNormal, LayoutShowAncestors, LayoutShowDescendants,
			LayoutCompact, LayoutShowFamily, Print, PrintPagePreviewToggle, PrintPortrait, PrintLandscape,
			PrintPageSetup, PrintRangeWorkspace, PrintRangeMap, PrintSetZoom, PrintMultiPageGuides,
			ZoomToFitPage, ZoomToFitMap, ZoomToFitWorkspace, ZoomStepIn, ZoomStepOut, NewDocument, Open,
			OpenInNewWindow, Save, SaveAs, Close, Exit, PanLeftWithSelection, PanRightWithSelection,
			PanUpWithSelection, PanDownWithSelection, ExportAsImage, ExportAsTextOutline, ExtendDown,
			ExtendRight, ExtendRightAsOuter_Keyboard, DeleteAll, CreateClaim, CreateCompoundReason,
			CreateCompoundObjection, DisplayTemplatePanelToggle, DisplayPanelRightToggle, TreeTraversal,
			AddView, ReloadTemplates, ShowMapReferences, NavigateUp, NavigateDown, NavigateIn, NavigateOut,
			ResetUserPreferences, ShowSupportPage, ShowTrainingPage, ShowPurchasePage, ShowActivationPage,
			ShowFeedbackPage, ShowWebsiteHome, SetTint, LastTintSet, ChooseBackgroundImage,
			ClearBackgroundImage, SetBackgroundImage, SetBackgroundImageVisibility, ShowForumPage,
			TextOutlineCopyAll, FullScreenToggle, AutoEvaluateMap, FrameGrab, FrameNext, FramesClearAll,
			CopyAsHtml, NextMap, SetVisibility, ResetScratchpadText, ClearScratchpadText, ClearNodeImage,
			TrimCurrentMap, LayoutShowParentAndChildren, LayoutShowParent, LayoutShowChildren,
			ToggleEnforceLevels, SetImageToThumbnail, SetImageToBoxWidth, AddNote, EditTemplate,
			ToggleContextHull, InsertImage, SetMapOverviewOn, SetMapOverviewOff, SetMapOverviewAuto,
			ChangeTypeToLast, ChangeTypeTo, ShowHyperlinkEditor, RemoveHyperlink, ChangeBoxTo,
			ChangeBoxToTooltip, CopyWorkspaceAsImage, CopyWorkspaceAsBitmap, CopyBranchAsImage,
			CopyMapAsImage, CopyMapAsBitmap, AutoTrim, IncreaseFontSize, DecreaseFontSize, Find,
			ShowHideLockedHeadings, BranchSpacingPlus, BranchSpacingMinus, LockHeading, ToggleWorkspaceLock,
			CreateCustom, FindAndReplaceDialog, FindNext, CheckForLatestVersion, ShowChildren, HideChildren,
			FoldChildren, ShowNextLevel, ShowNextTwoLevel, ShowNextThreeLevel, ShowAll, ShowIntroWizard,
			ExportAsBundle, CheckSpelling, ShowHelp;
		/// <summary>
		/// Evaluation actions use EvaluateAction rather than Action; their handlers are further
		/// down.
		/// </summary>
		public EvaluateAction EvaluateAsAccept, EvaluateAsReject, EvaluateAsTakeNoStand;

		/// <summary>
		/// Creates the actions for the given application (the window passes its tooltip too).
		/// </summary>
		public ActionManager(MasterApp app, SuperTooltip superTooltip)
		{
			// The field must be set before InitializeComponent, because the context properties
			// read App.
			this.app = app;
			// This creates UIActionList and the actions, so the delegates below can only be
			// attached after it.
			InitializeComponent();
			// The list asks this each time whether a text is being edited; with no view open the
			// answer is false.
			UIActionList.InEditMode = delegate { return App.View != null && App.View.InEditMode; };
			UIActionList.SaveText = delegate { App.View.ExitEditMode(); };
			// After text is saved, the list can start editing again through the same steps new
			// boxes use.
			UIActionList.ReEdit = GoIntoEditMode;
		}

		#region Context

		public MasterApp App
		{
			// Workspace returns this same object, so handlers can use either name for the same
			// calls.
			get { return app; }
		}

		public MasterApp Workspace
		{
			get { return app; }
		}

		// The box selected in the current view; with no view, the app's current box.
		public INode CurrentAbstraction
		{
			// With no view open, the app's own current box is used, so this can be non-null even
			// when no view exists.
			get { return App.View != null ? App.View.SelectedAbstraction : App.CurrentAbstraction; }
		}

		public FernView CurrentFernView
		{
			// Null when there is no view or when the view is not a FernView; map-only handlers
			// check this before they use it.
			get { return App.View as FernView; }
		}

		public ControllerNode CurrentShape
		{
			// The shape of the selected box in the map view, or null when there is no map view or
			// nothing is selected.
			get { return CurrentFernView == null ? null : CurrentFernView.Selection; }
		}

		public FernLayoutInfo LayoutManager
		{
			// Callers check CurrentFernView first, because this reads through it directly.
			get { return CurrentFernView.LayoutManager; }
		}

		protected bool ViewNotNull
		{
			get { return App.View != null; }
		}

		// A map view with a box selected and not being edited; while a text is edited, keys such
		// as Backspace and Ctrl+V go to the text.
		protected bool ViewExists
		{
			get { return CurrentFernView != null && CurrentShape != null && !CurrentFernView.InEditMode; }
		}

		protected bool PrintViewIsAvailable
		{
			get { return ViewNotNull && App.View.PrintManager != null && App.View.PrintManager.CanPrint; }
		}

		protected bool CanEditStructure
		{
			// A reader edition cannot change structure or content; CanEditContent below uses the
			// same condition.
			get { return ViewNotNull && !EditionManager.IsReader; }
		}

		protected bool CanEditContent
		{
			get { return ViewNotNull && !EditionManager.IsReader; }
		}

		// A box with a parent, beside which a sibling can go; a note has no siblings.
		protected bool CanExtend
		{
			get { return CurrentAbstraction != null && CurrentAbstraction.Parent != null && !CurrentAbstraction.IsAnnotation; }
		}

		protected string DefaultScratchpadText
		{
			// The text ResetScratchpadText puts back into the scratchpad.
			get { return String.Empty; }
		}

		#endregion

		#region Edit

		// In an edit the selected text is cut; otherwise the branch.
		private void Cut_ExecuteAction(object sender, EventArgs e)
		{
			// While a text is edited, only the selected characters are copied and then removed,
			// and the box stays.
			if(App.View.InEditMode)
			{
				// The copy happens before the delete, so the clipboard gets the text before it is
				// gone.
				App.View.Copy(false, false);
				App.View.DeleteSelectionInEdit();
			}
			else
			{
				// The branch is copied before App.Cut removes it, so the clipboard is filled while
				// the boxes are still there.
				App.View.Copy(true, false);
				App.Cut(true);
			}
		}

		private void CutSelection_UpdateAction(object sender, EventArgs e)
		{
			// The action is enabled when either kind of edit is allowed, a view exists and the app
			// can cut the selection.
			CutSelection.Enabled = (CanEditStructure || CanEditContent) && ViewNotNull && App.CanCut(false);
		}

		// The branch goes to the map clipboard and, as text, to the system clipboard.
		private void Copy_ExecuteAction(object sender, EventArgs e)
		{
			App.Copy(true);
			App.View.Copy(true, false);
		}

		private void CopySelection_ExecuteAction(object sender, EventArgs e)
		{
			App.Copy(false);
			App.View.Copy(false, false);
		}

		// The copied boxes go below the selected box, or as new maps.
		private void Paste_ExecuteAction(object sender, EventArgs e)
		{
			if(App.View.CanPasteOnSelection)
			{
				App.View.PasteAsDuplicate(false);
			}
			else
			{
				App.Paste();
			}
		}

		private void PasteBelow_ExecuteAction(object sender, EventArgs e)
		{
			// Pastes under the selected box through the app rather than the view.
			App.PasteBelow(CurrentAbstraction);
		}

		private void Delete_UpdateAction(object sender, EventArgs e)
		{
			// Delete asks CanDelete(true), the same flag Cut and Copy pass for the branch;
			// DeleteSelection below asks CanDelete(false).
			Delete.Enabled = (CanEditStructure || CanEditContent) && ViewNotNull && App.CanDelete(true);
		}

		private void DeleteSelection_UpdateAction(object sender, EventArgs e)
		{
			DeleteSelection.Enabled = CanEditStructure && ViewNotNull && App.CanDelete(false);
		}

		private void Detach_ExecuteAction(object sender, EventArgs e)
		{
			App.DetachFromParent(CurrentAbstraction);
		}

		private void Detach_UpdateAction(object sender, EventArgs e)
		{
			// Uses the same conditions as CanExtend: a root box has nothing to detach from, and a
			// note is left on its box.
			Detach.Enabled = CanEditStructure && CurrentAbstraction != null &&
				CurrentAbstraction.Parent != null && !CurrentAbstraction.IsAnnotation;
		}

		private void DeleteAll_ExecuteAction(object sender, EventArgs e)
		{
			App.DeleteAll();
		}

		private void DeleteAll_UpdateAction(object sender, EventArgs e)
		{
			// Disabled once the workspace is empty.
			DeleteAll.Enabled = CanEditStructure && !Workspace.IsWorkspaceEmpty;
		}

		private void ReorderLeft_UpdateAction(object sender, EventArgs e)
		{
			// Disabled for a horizontal shape, and for the oldest sibling, which has nothing to
			// its left.
			ReorderLeft.Enabled = CanEditStructure && CurrentAbstraction != null &&
				!CurrentFernView.Selection.IsHorizontal && !CurrentAbstraction.IsOldestSibling;
		}

		private void ReorderRight_UpdateAction(object sender, EventArgs e)
		{
			// The youngest sibling cannot move further right.
			ReorderRight.Enabled = CanEditStructure && CurrentAbstraction != null &&
				!CurrentFernView.Selection.IsHorizontal && !CurrentAbstraction.IsYoungestSibling;
		}

		private void Edit_ExecuteAction(object sender, EventArgs e)
		{
			App.View.EditSelection();
		}

		private void Edit_UpdateAction(object sender, EventArgs e)
		{
			// Disabled while an edit is already running, so a second edit cannot start on top of
			// it.
			Edit.Enabled = CanEditContent && CurrentAbstraction != null &&
				!App.View.InEditMode && App.View.CanEditSelection();
		}

		private void EditExit_UpdateAction(object sender, EventArgs e)
		{
			// Leaving an edit is offered only while one is running.
			EditExit.Enabled = ViewNotNull && App.View.InEditMode;
		}

		// In an edit, the typing is undone first; then the edit ends and the last change is undone.
		private void Undo_ExecuteAction(object sender, EventArgs e)
		{
			// Typing is undone first, one step at a time, and the map's undo list is not touched.
			if(UndoInEdit)
			{
				App.View.UndoInEdit();
				return;
			}
			if(App.View != null && App.View.InEditMode)
			{
				// The edit is ended before the map undo, so the box's text is saved before the
				// undo changes the model.
				App.View.ExitEditMode();
			}
			App.Undo();
		}

		private void Undo_UpdateAction(object sender, EventArgs e)
		{
			// Enabled when there is either typing to undo or a map change to undo.
			Undo.Enabled = UndoInEdit || App.CanUndo;
		}

		private bool UndoInEdit
		{
			// True only when a view is editing text and that text has something to undo.
			get { return ViewNotNull && App.View.InEditMode && App.View.CanUndoInEdit; }
		}

		private void Redo_UpdateAction(object sender, EventArgs e)
		{
			Redo.Enabled = App.CanRedo;
		}

		private void MoveLeft_UpdateAction(object sender, EventArgs e)
		{
			MoveLeft.Enabled = ViewNotNull && CurrentAbstraction != null;
		}

		private void MoveRight_UpdateAction(object sender, EventArgs e)
		{
			MoveRight.Enabled = ViewNotNull && CurrentAbstraction != null;
		}

		private void PanLeft_ExecuteAction(object sender, EventArgs e)
		{
			App.View.PanLeft();
		}

		private void PanUp_ExecuteAction(object sender, EventArgs e)
		{
			App.View.PanUp();
		}

		private void PanRight_UpdateAction(object sender, EventArgs e)
		{
			// The plain pan actions need no selection, while the WithSelection ones below need
			// one; with a view open, only one of each pair is enabled at a time.
			PanRight.Enabled = ViewNotNull && CurrentAbstraction == null;
		}

		private void PanUp_UpdateAction(object sender, EventArgs e)
		{
			PanUp.Enabled = ViewNotNull && CurrentAbstraction == null;
		}

		private void PanDown_UpdateAction(object sender, EventArgs e)
		{
			PanDown.Enabled = ViewNotNull && CurrentAbstraction == null;
		}

		private void PanLeftWithSelection_ExecuteAction(object sender, EventArgs e)
		{
			App.View.PanLeft();
		}

		private void PanRightWithSelection_ExecuteAction(object sender, EventArgs e)
		{
			App.View.PanRight();
		}

		private void PanDownWithSelection_ExecuteAction(object sender, EventArgs e)
		{
			App.View.PanDown();
		}

		private void PanWithSelection_UpdateAction(object sender, EventArgs e)
		{
			(sender as Action).Enabled = ViewNotNull && CurrentAbstraction != null;
		}

		#endregion

		#region Create

		private void CreateReason_ExecuteAction(object sender, EventArgs e)
		{
			// With nothing selected the reason starts a new map, as CreateChildInBranch shows.
			CreateChildInBranch(sender, NodeFlavor.Reason);
		}

		private void CreateObjection_UpdateAction(object sender, EventArgs e)
		{
			CreateObjection.Enabled = CanEditStructure;
		}

		private void CreateClaim_ExecuteAction(object sender, EventArgs e)
		{
			App.StartBlock();
			// Passes true to Create, as CreateChildInBranch does for a new map, so the claim is
			// not put under the selection.
			INode node = Workspace.Create(NodeFlavor.Claim, true);
			App.EndBlock();
			// The claim is selected and edited only after EndBlock has closed the block.
			App.View.SetSelection(node);
			GoIntoEditMode();
		}

		private void CreateClaim_UpdateAction(object sender, EventArgs e)
		{
			CreateClaim.Enabled = CanEditStructure;
		}

		private void CreateCompoundReason_ExecuteAction(object sender, EventArgs e)
		{
			// A compound reason is made from the Case flavour; GoIntoEditMode then moves into its
			// first premise if it has one.
			CreateChildInBranch(sender, NodeFlavor.Case);
		}

		private void CreateCompoundReason_UpdateAction(object sender, EventArgs e)
		{
			CreateCompoundReason.Enabled = CanEditStructure;
		}

		// A note is an annotation of the selected box.
		private void CreateNote_ExecuteAction(object sender, EventArgs e)
		{
			Workspace.StartBlock();
			// The note hangs on the selected box rather than being one of its children;
			// CreateNote_UpdateAction makes sure a box is selected.
			INode note = Workspace.CreateAnnotation(CurrentAbstraction, NodeFlavor.Note);
			Workspace.EndBlock();
			App.View.SetSelection(note);
			GoIntoEditMode();
		}

		private void CreateNote_UpdateAction(object sender, EventArgs e)
		{
			CreateNote.Enabled = CanEditStructure && CurrentAbstraction != null;
		}

		// Runs the script of the custom template named by the control's tag.
		private void CreateCustom_ExecuteAction(object sender, EventArgs e)
		{
			// A tag of "A.B" gives group "A" and type "B"; any text after a second dot is ignored.
			string[] groupAndType = GetTag(sender).ToString().Split('.');
			ITemplate template = CustomGroupManager.GetTemplate(groupAndType[0], groupAndType[1]);
			Workspace.StartBlock();
			// The template's script makes the boxes, and the block holds all of its changes
			// together.
			Workspace.RunScript(template.Script);
			Workspace.EndBlock();
			GoIntoEditMode();
		}

		private void ExtendDown_UpdateAction(object sender, EventArgs e)
		{
			ExtendDown.Enabled = CanEditStructure && CurrentAbstraction != null;
		}

		private void ExtendRight_ExecuteAction(object sender, EventArgs e)
		{
			// ExtendRight adds a sibling of the selected box rather than a child.
			CreateSibling();
		}

		/// <summary>
		/// Adds a box of the selected box's flavour just after it, under the same parent, and edits it.
		/// </summary>
		private void CreateSibling()
		{
			INode source = CurrentAbstraction;
			Workspace.StartBlock();
			// The new box goes one past the source, so a source at index 2 gets a sibling at index
			// 3 and later siblings move one place on.
			INode node = Workspace.CreateChild(source.Parent, source.Flavor.AsEnum, IndexOf(source) + 1);
			// The new box has the source's flavour, so PropagateProperties copies the tint when
			// that flavour can be tinted.
			PropagateProperties(source, node);
			CommitStyleChanges();
			Workspace.EndBlock();
			App.View.SetSelection(node);
			GoIntoEditMode();
		}

		// The box's place among its parent's children.
		private static int IndexOf(INode node)
		{
			int index = 0;
			// A linear scan from the first child; a box that is its parent's third child gives 2.
			// The node must have a parent that holds it.
			while(node.Parent[index] != node)
			{
				index++;
			}
			return index;
		}

		/// <summary>
		/// Adds a box of the given flavour under the selected box, or as a new map when nothing is
		/// selected, selects it and edits it.
		/// </summary>
		private void CreateChildInBranch(object sender, NodeFlavor flavor)
		{
			INode parent = CurrentAbstraction;
			Workspace.StartBlock();
			// With nothing selected, the new box is made as a new map rather than under a parent.
			INode node = parent == null ? Workspace.Create(flavor, true) : Workspace.CreateChild(parent, flavor);
			Workspace.EndBlock();
			App.View.SetSelection(node);
			GoIntoEditMode();
		}

		// A new box takes the tint of the box it was made from when both are of one flavour.
		private void PropagateProperties(INode source, INode target)
		{
			if(source.Flavor.AsEnum == target.Flavor.AsEnum && source.Flavor.CanTint)
			{
				// Copies the tint of the source's flavour onto the new box, passing false as the
				// last argument.
				Workspace.SetTint(target, source.Flavor.Tint, false);
			}
		}

		private void CommitStyleChanges()
		{
			// Redraws the view so that a tint copied inside the block is shown.
			App.View.Refresh();
		}

		private void GoIntoEditMode()
		{
			// A new compound is edited in its first premise.
			if(App.View != null && CurrentAbstraction != null && CurrentAbstraction.IsCompound && CurrentAbstraction.ChildCount > 0)
			{
				// The selection moves to child 0, so editing starts in the first premise and not
				// in the compound itself.
				App.View.SetSelection(CurrentAbstraction[0]);
			}
			// Editing starts only when the view allows it for the box now selected; with no view
			// nothing happens.
			if(App.View != null && App.View.CanEditSelection())
			{
				App.View.EditSelection();
			}
		}

		private void ConvertToNextPossible_ExecuteAction(object sender, EventArgs e)
		{
			// When the selected box has no other flavour to change to, its parent is changed
			// instead.
			INode node = CanBeConvertedToAPossibility(CurrentAbstraction) ? CurrentAbstraction : CurrentAbstraction.Parent;
			App.MorphToNext(node);
		}

		// Whether the box can change to another flavour.
		private bool CanBeConvertedToAPossibility(INode node)
		{
			// Tries every NodeFlavor value except the box's own and stops at the first one the app
			// allows.
			foreach(NodeFlavor flavor in Enum.GetValues(typeof(NodeFlavor)))
			{
				if(flavor != node.Flavor.AsEnum && App.CanMorphTo(node, flavor))
				{
					return true;
				}
			}
			return false;
		}

		#endregion

		#region Evaluate

		private void EvaluateAsAccept_ExecuteAction(object sender, EventArgs e)
		{
			// Accept, Reject, Take no stand and Unevaluate all go through SetEvaluationTo with a
			// different rating.
			SetEvaluationTo(Rating.Accept);
		}

		private void EvaluateAsReject_ExecuteAction(object sender, EventArgs e)
		{
			SetEvaluationTo(Rating.Reject);
		}

		private void EvaluateAsReject_UpdateAction(object sender, EventArgs e)
		{
			// Reject is offered on claims and bases whose flavour accepts the Reject rating.
			UpdateEvaluationAction(EvaluateAsReject, NodeFlavor.Claim, NodeFlavor.Basis, Rating.Reject);
		}

		private void EvaluateAsTakeNoStand_UpdateAction(object sender, EventArgs e)
		{
			UpdateEvaluationAction(EvaluateAsTakeNoStand, NodeFlavor.Claim, NodeFlavor.Basis, Rating.TakeNoStand);
		}

		private void Unevaluate_ExecuteAction(object sender, EventArgs e)
		{
			SetEvaluationTo(Rating.Unset);
		}

		private void AutoEvaluateMap_ExecuteAction(object sender, EventArgs e)
		{
			// The app works out the evaluation of the whole map from the selected box.
			App.AutoEvaluateMap(CurrentAbstraction);
		}

		protected void SetEvaluationTo(Rating rating)
		{
			// Passes true as the last argument of SetEvaluation.
			Workspace.SetEvaluation(CurrentAbstraction, rating, true);
		}

		/// <summary>
		/// Enables the action on a box of either flavour that takes the rating, and checks it when
		/// the box has that rating.
		/// </summary>
		protected void UpdateEvaluationAction(Action action, NodeFlavor flavor, NodeFlavor otherFlavor, Rating rating)
		{
			INode node = CurrentAbstraction;
			// Example: on a claim whose flavour accepts Reject, the Reject action is enabled; on a
			// note, whose flavour is neither claim nor basis, it is disabled.
			action.Enabled = CanEditContent && node != null &&
				(node.Flavor.AsEnum == flavor || node.Flavor.AsEnum == otherFlavor) && node.Flavor.Valid(rating);
			// Checked only when enabled, so a rating left on a box that cannot take it now is
			// never shown as checked.
			action.Checked = action.Enabled && node.Evaluation == rating;
		}

		// A basis box names the rating with the basis text, every other box with the claim text.
		protected void UpdateEvaluationActionDescription(Action action, string basisText, string claimText)
		{
			INode node = CurrentAbstraction;
			// With nothing selected, the claim text is used.
			action.Text = node != null && node.Flavor.AsEnum == NodeFlavor.Basis ? basisText : claimText;
		}

		#endregion

		#region View

		private void LayoutNormal_UpdateAction(object sender, EventArgs e)
		{
			// Each layout action passes its own LayoutStyle to the shared update below.
			UpdateLayoutAction(LayoutNormal, LayoutStyle.Normal);
		}

		private void LayoutShowAncestors_UpdateAction(object sender, EventArgs e)
		{
			UpdateLayoutAction(LayoutShowAncestors, LayoutStyle.ShowAncestors);
		}

		private void LayoutShowDescendants_UpdateAction(object sender, EventArgs e)
		{
			UpdateLayoutAction(LayoutShowDescendants, LayoutStyle.ShowDescendants);
		}

		private void LayoutCompact_UpdateAction(object sender, EventArgs e)
		{
			UpdateLayoutAction(LayoutCompact, LayoutStyle.Compact);
		}

		private void LayoutShowParent_UpdateAction(object sender, EventArgs e)
		{
			UpdateLayoutAction(LayoutShowParent, LayoutStyle.ShowParent);
		}

		private void LayoutShowChildren_ExecuteAction(object sender, EventArgs e)
		{
			SetFlowLayout(LayoutStyle.ShowChildren);
		}

		private void SetFlowLayout(LayoutStyle style)
		{
			// Only the flow layout of the current map view changes, and other views keep theirs.
			CurrentFernView.FlowLayout = style;
		}

		// Enabled with a map view; checked when the view has the given flow layout.
		private void UpdateLayoutAction(Action action, LayoutStyle style)
		{
			action.Enabled = CurrentFernView != null;
			action.Checked = action.Enabled && CurrentFernView.FlowLayout == style;
		}

		private void SetMapOverview(DisplayOption option)
		{
			// The overview setting is stored on the map view, and the view is redrawn to show it.
			CurrentFernView.MapOverview = option;
			App.View.Refresh();
		}

		private void SetMapOverviewOn_UpdateAction(object sender, EventArgs e)
		{
			UpdateMapOverviewAction(SetMapOverviewOn, DisplayOption.On);
		}

		private void SetMapOverviewOff_UpdateAction(object sender, EventArgs e)
		{
			UpdateMapOverviewAction(SetMapOverviewOff, DisplayOption.Off);
		}

		private void UpdateMapOverviewAction(Action action, DisplayOption option)
		{
			action.Enabled = CurrentFernView != null;
			// Works like UpdateLayoutAction: disabled without a map view, checked when its option
			// is the current one.
			action.Checked = action.Enabled && CurrentFernView.MapOverview == option;
		}

		private void ZoomToFitWorkspace_ExecuteAction(object sender, EventArgs e)
		{
			// Fits the whole workspace into the view, passing true.
			App.View.ZoomToFitWorkspace(true);
		}

		private void ZoomToFitWorkspace_UpdateAction(object sender, EventArgs e)
		{
			ZoomToFitWorkspace.Enabled = ViewNotNull && App.View.CanZoom() && !Workspace.IsWorkspaceEmpty;
		}

		private void ZoomStepIn_ExecuteAction(object sender, EventArgs e)
		{
			// Zooms in by a relative step of 1 from the present zoom.
			App.View.RelativeZoom(1F);
		}

		private void ZoomStepIn_UpdateAction(object sender, EventArgs e)
		{
			// Zooming is offered only when the view allows it and there is at least one box.
			ZoomStepIn.Enabled = ViewNotNull && App.View.CanZoom() && !Workspace.IsWorkspaceEmpty;
		}

		private void ShowNextLevel_ExecuteAction(object sender, EventArgs e)
		{
			// Unfolds one level under the selected shape; ShowNextTwoLevel below passes 2.
			CurrentFernView.UnFoldChildren(CurrentShape, 1);
		}

		private void ShowNextTwoLevel_ExecuteAction(object sender, EventArgs e)
		{
			CurrentFernView.UnFoldChildren(CurrentShape, 2);
		}

		private void NavigateUp_ExecuteAction(object sender, EventArgs e)
		{
			// Moves the selection to the parent; CanNavigateUp holds the conditions this needs.
			App.View.SetSelection(CurrentAbstraction.Parent);
		}

		private bool CanNavigateUp()
		{
			return ViewNotNull && CurrentAbstraction != null && CurrentAbstraction.Parent != null;
		}

		private void NavigateDown_ExecuteAction(object sender, EventArgs e)
		{
			// Moves to the first child; the update below makes sure there is one.
			App.View.SetSelection(CurrentAbstraction[0]);
		}

		private void NavigateDown_UpdateAction(object sender, EventArgs e)
		{
			NavigateDown.Enabled = ViewNotNull && CurrentAbstraction != null && CurrentAbstraction.ChildCount > 0;
		}

		// Goes into the selected box's map: its root becomes the selection and fills the view.
		private void NavigateIn_ExecuteAction(object sender, EventArgs e)
		{
			App.View.SetSelection(CurrentAbstraction.MyRoot);
			CurrentFernView.ZoomToFitMap(true);
		}

		private void NextMap_UpdateAction(object sender, EventArgs e)
		{
			// With only one map there is no other map to go to, so more than one root is needed.
			NextMap.Enabled = CurrentFernView != null && Workspace.RootNodeCount > 1;
		}

		private void ShowMapReferences_UpdateAction(object sender, EventArgs e)
		{
			ShowMapReferences.Enabled = CurrentFernView != null;
			// Checked reads the layout manager only after Enabled has shown there is a map view.
			ShowMapReferences.Checked = ShowMapReferences.Enabled && LayoutManager.ShowMapReferences;
		}

		private void ToggleEnforceLevels_UpdateAction(object sender, EventArgs e)
		{
			ToggleEnforceLevels.Enabled = CurrentFernView != null;
			ToggleEnforceLevels.Checked = ToggleEnforceLevels.Enabled && LayoutManager.EnforceLevels;
		}

		private void ToggleContextHull_UpdateAction(object sender, EventArgs e)
		{
			ToggleContextHull.Enabled = CurrentFernView != null;
			ToggleContextHull.Checked = ToggleContextHull.Enabled && CurrentFernView.EvaluationMode.ShowContextHull;
		}

		private void ShowHideLockedHeadings_UpdateAction(object sender, EventArgs e)
		{
			ShowHideLockedHeadings.Enabled = CurrentFernView != null;
			ShowHideLockedHeadings.Checked = ShowHideLockedHeadings.Enabled && CurrentFernView.ShowLockedHeading;
		}

		private void BranchSpacingPlus_UpdateAction(object sender, EventArgs e)
		{
			BranchSpacingPlus.Enabled = CanEditContent && CurrentFernView != null && CurrentAbstraction != null;
		}

		private void BranchSpacingMinus_UpdateAction(object sender, EventArgs e)
		{
			// Disabled once the node spacing is 0, so the spacing cannot go below zero.
			BranchSpacingMinus.Enabled = CanEditContent && CurrentFernView != null && CurrentAbstraction != null &&
				LayoutManager.NodeSpacing.Value > 0;
		}

		private void AutoTrim_UpdateAction(object sender, EventArgs e)
		{
			AutoTrim.Enabled = CurrentFernView != null;
			AutoTrim.Checked = AutoTrim.Enabled && CurrentFernView.AutoTrim;
		}

		private void TrimCurrentMap_UpdateAction(object sender, EventArgs e)
		{
			TrimCurrentMap.Enabled = CurrentFernView != null && CurrentFernView.Selection != null;
		}

		private void LockHeading_UpdateAction(object sender, EventArgs e)
		{
			LockHeading.Enabled = CanEditContent && ViewExists;
			// ViewExists makes sure a shape is selected, and the && makes sure HeadingLocked is
			// read only then.
			LockHeading.Checked = LockHeading.Enabled && CurrentShape.HeadingLocked;
		}

		// Locks or unlocks the headings of every box in the workspace.
		private void ToggleWorkspaceLock_ExecuteAction(object sender, EventArgs e)
		{
			// The field is flipped first, and every box then gets that new value, whatever each
			// box's own state was.
			workspaceLocked = !workspaceLocked;
			Workspace.StartBlock();
			foreach(INode node in Workspace.Nodes)
			{
				// Every node is set to the same value inside one block.
				CurrentFernView.SetLockHeading(node, workspaceLocked);
			}
			Workspace.EndBlock();
		}

		private void ToggleWorkspaceLock_UpdateAction(object sender, EventArgs e)
		{
			ToggleWorkspaceLock.Enabled = CanEditContent && CurrentFernView != null && !Workspace.IsWorkspaceEmpty;
			// Checked shows the field and not the boxes, so a heading locked one box at a time
			// does not change it.
			ToggleWorkspaceLock.Checked = workspaceLocked;
		}

		private void AddViewForEditedMap_ExecuteAction(object sender, EventArgs e)
		{
			// With nothing selected the new view gets a null selection.
			INode map = CurrentAbstraction == null ? null : CurrentAbstraction.MyRoot;
			// The new view has the same type as the current one.
			IView view = Workspace.Gui.CreateView(App.View.TypeName);
			view.SetSelection(map);
		}

		private void FullScreenToggle_ExecuteAction(object sender, EventArgs e)
		{
			Workspace.Gui.FullScreenToggle();
		}

		private void DisplayTemplatePanelToggle_ExecuteAction(object sender, EventArgs e)
		{
			// The action's own Checked flag is flipped and then passed on, so the button and the
			// panel stay in step.
			DisplayTemplatePanelToggle.Checked = !DisplayTemplatePanelToggle.Checked;
			Workspace.Gui.ShowBuildPanel(DisplayTemplatePanelToggle.Checked);
		}

		// Enabled while the window is there; Checked is kept by the action's execute handler.
		private void UpdateBooleanPreferenceAction(Action action)
		{
			action.Enabled = Workspace.Gui != null;
		}

		private void FrameGrab_ExecuteAction(object sender, EventArgs e)
		{
			CurrentFernView.Presentation.Grab();
		}

		private void FramesClearAll_ExecuteAction(object sender, EventArgs e)
		{
			CurrentFernView.Presentation.Clear();
		}

		private void ResetUserPreferences_ExecuteAction(object sender, EventArgs e)
		{
			// The preferences are reset first, and only then applied to the window, so the GUI
			// shows the reset values.
			App.ResetUserPreferences();
			Workspace.Gui.ApplyUserPreferences(Workspace.InstanceManager.UserPreferences);
		}

		#endregion

		#region Print and export

		private void PrintMap_ExecuteAction(object sender, EventArgs e)
		{
			App.View.PrintManager.ShowPrint();
		}

		private void PrintMap_UpdateAction(object sender, EventArgs e)
		{
			// This handler sets Print rather than an action named PrintMap; printing needs a print
			// manager that can print and a non-empty workspace.
			Print.Enabled = PrintViewIsAvailable && !Workspace.IsWorkspaceEmpty;
		}

		private void PrintPagePreviewToggle_UpdateAction(object sender, EventArgs e)
		{
			PrintPagePreviewToggle.Enabled = PrintViewIsAvailable && CurrentFernView != null;
			// Checked only when a map view is there and its print page is shown.
			PrintPagePreviewToggle.Checked = PrintPagePreviewToggle.Enabled && CurrentFernView.PrintPage.IsVisible;
		}

		private void PrintPageSetupDialogDisplay(object sender, EventArgs e)
		{
			App.View.PrintManager.ShowPageSetup();
		}

		private void PrintSetLandscape(bool landscape)
		{
			// The orientation goes both to the view's page settings and to the user preferences,
			// and the view is redrawn to show the new page.
			App.View.PrintManager.PageSettingsWrapper.Landscape = landscape;
			Workspace.InstanceManager.UserPreferences.PageOrientationLandscape = landscape;
			App.View.Refresh();
		}

		private void PrintRangeWorkspace_UpdateAction(object sender, EventArgs e)
		{
			PrintRangeWorkspace.Enabled = PrintViewIsAvailable && CurrentFernView != null;
			// Checked when the map view prints the whole workspace; PrintRangeMap below switches
			// it to the selected map.
			PrintRangeWorkspace.Checked = PrintRangeWorkspace.Enabled && CurrentFernView.PrintRange == PrintRange.Workspace;
		}

		private void PrintRangeMap_ExecuteAction(object sender, EventArgs e)
		{
			CurrentFernView.PrintRange = PrintRange.Map;
		}

		private void ExportAsImage_ExecuteAction(object sender, EventArgs e)
		{
			Workspace.Gui.ShowImageExportWizard();
		}

		private void ExportAsImage_UpdateAction(object sender, EventArgs e)
		{
			ExportAsImage.Enabled = CurrentFernView != null && !Workspace.IsWorkspaceEmpty;
		}

		private void CopyBoxAsImage_ExecuteAction(object sender, EventArgs e)
		{
			// The Image variant does the same as the Bitmap variant.
			CopyBoxAsBitmap_ExecuteAction(sender, e);
		}

		// A picture of the selected box alone, at its size on the map.
		private void CopyBoxAsBitmap_ExecuteAction(object sender, EventArgs e)
		{
			// The size comes from the box's presentation on the map, so the picture matches the
			// box as drawn.
			Rectangle bounds = CurrentFernView.GetPresentation(CurrentAbstraction).Bounds;
			// The clipboard keeps the bitmap (Mono hands it out when pasted), so it stays undisposed.
			Bitmap bitmap = new Bitmap(bounds.Width + 4, bounds.Height + 4);
			// The bitmap is four pixels wider and taller than the box's bounds, so a box of 100 by
			// 40 gives 104 by 44. Passing false to DrawToBitmap draws only the selected shape.
			CurrentFernView.DrawToBitmap(bitmap, CurrentShape, false);
			Clipboard.SetImage(bitmap);
		}

		private void CopyBoxAsBitmap_UpdateAction(object sender, EventArgs e)
		{
			// Passing false asks about the selection alone; the map copy below passes true.
			CopyBoxAsBitmap.Enabled = ViewNotNull && App.View.CanCopyOrDelete(false);
		}

		private void CopyBranchAsImage_ExecuteAction(object sender, EventArgs e)
		{
			// Copies only the selected branch; the map and workspace copies pass their own
			// Specificity.
			App.View.CopyAsImage(Specificity.SpecificBranch);
		}

		private void CopyMapAsBitmap_ExecuteAction(object sender, EventArgs e)
		{
			App.View.CopyAsBitmap(Specificity.SpecificMap, false);
		}

		private void CopyMapAsBitmap_UpdateAction(object sender, EventArgs e)
		{
			CopyMapAsBitmap.Enabled = ViewNotNull && App.View.CanCopyOrDelete(true);
		}

		private void CopyWorkspaceAsImage_ExecuteAction(object sender, EventArgs e)
		{
			App.View.CopyAsImage(Specificity.SpecificWorkspace);
		}

		private void CopyWorkspaceAsBitmap_UpdateAction(object sender, EventArgs e)
		{
			// Copying the workspace needs a view and at least one box, but no selection.
			CopyWorkspaceAsBitmap.Enabled = ViewNotNull && !Workspace.IsWorkspaceEmpty;
		}

		#endregion

		#region File

		private void NewDocument_ExecuteAction(object sender, EventArgs e)
		{
			// New, Open in new window, Save and Close go to the instance services.
			Workspace.InstanceServices.AppDocument.InteractiveNew();
		}

		private void OpenInNewWindow_ExecuteAction(object sender, EventArgs e)
		{
			Workspace.InstanceServices.InteractiveOpenInNew();
		}

		private void Save_UpdateAction(object sender, EventArgs e)
		{
			// Saving is disabled in a reader edition and when there are no instance services.
			Save.Enabled = Workspace.InstanceServices != null && !EditionManager.IsReader;
		}

		private void SaveAs_UpdateAction(object sender, EventArgs e)
		{
			SaveAs.Enabled = Workspace.InstanceServices != null && !EditionManager.IsReader;
		}

		private void Close_UpdateAction(object sender, EventArgs e)
		{
			Close.Enabled = Workspace.InstanceServices != null;
		}

		#endregion

		#region Format

		private void SetTint_ExecuteAction(object sender, EventArgs e)
		{
			// The tag holds the tint number as text; "3" gives tint 3, and int.Parse throws a
			// FormatException on text that is not a number.
			tint = int.Parse(GetTag(sender).ToString());
			// The tint is kept in the field, so LastTintSet can apply the same colour again.
			Workspace.SetTint(CurrentAbstraction, tint, true);
			// The LastTintSet button shows the medium picture of the tint just set.
			LastTintSet.Image = ImageResourceManager.GetTintImages(tint, ImageSize.Medium);
		}

		// The Tag of the control that ran an action, or the action's own Tag.
		protected object GetTag(object sender)
		{
			// DotNetBar items are tested first, then WinForms tool strip items and controls; any
			// other sender is cast to Action, which throws when it is none of these.
			if(sender is BaseItem)
			{
				return ((BaseItem)sender).Tag;
			}
			if(sender is ToolStripItem)
			{
				return ((ToolStripItem)sender).Tag;
			}
			if(sender is Control)
			{
				return ((Control)sender).Tag;
			}
			return ((Action)sender).Tag;
		}

		// Changes the box to the flavour, custom group and type its control's tag names.
		private void ChangeBoxTo_ExecuteAction(object sender, EventArgs e)
		{
			// Here the tag is a string array and not a string; index 0 names the flavour and index
			// 2 the basis type.
			string[] tag = (string[])GetTag(sender);
			// Enum.Parse needs the exact name of a NodeFlavor value and throws an
			// ArgumentException for any other text.
			NodeFlavor flavor = (NodeFlavor)Enum.Parse(typeof(NodeFlavor), tag[0]);
			INode node = CurrentAbstraction;
			Workspace.StartBlock();
			// The flavour changes only when it differs, and both changes are held in one block.
			if(node.Flavor.AsEnum != flavor)
			{
				Workspace.MorphTo(node, flavor);
			}
			// An empty or null third entry leaves the basis type as it is.
			if(!String.IsNullOrEmpty(tag[2]))
			{
				Workspace.ChangeToBasisType(node, tag[2]);
			}
			Workspace.EndBlock();
		}

		// The Change box button itself (not its menu) changes the box to its next flavour.
		private void ChangeBoxToTooltip_ExecuteAction(object sender, EventArgs e)
		{
			App.MorphToNext(CurrentAbstraction);
		}

		private void ChangeBoxToTooltip_UpdateAction(object sender, EventArgs e)
		{
			// A box whose map is locked cannot change flavour.
			ChangeBoxToTooltip.Enabled = CanEditStructure && CurrentAbstraction != null && !CurrentAbstraction.MapLocked;
		}

		// The custom type other than the box's own, within its custom group, that Ctrl+T switches to.
		private string GetAlternativeCustomType(INode node)
		{
			// Example: with group types A and B and a box of type A, the answer is B.
			foreach(string type in CustomGroupManager.GetGroup(node.CustomGroup).CustomTypes)
			{
				if(type != node.CustomType)
				{
					return type;
				}
			}
			// When the group has no type other than the box's own, the box's own type comes back,
			// which GetAlternativeCustomTypes reads as no alternative.
			return node.CustomType;
		}

		// Whether the selected box belongs to a custom group with another type to change to.
		private bool GetAlternativeCustomTypes()
		{
			INode node = CurrentAbstraction;
			// A box whose group the manager does not know is left out before its group is looked
			// up.
			return CanEditContent && node != null && CustomGroupManager.Contains(node.CustomGroup) &&
				GetAlternativeCustomType(node) != node.CustomType;
		}

		// Changes the box to the custom type, with the default tint of the flavour it then has.
		private void SetTypeAndTintTo(INode node, string type)
		{
			Workspace.StartBlock();
			Workspace.ChangeToCustomType(node, node.CustomGroup, type);
			// The tint is read after the type change, so it is the default tint of the flavour the
			// box has now.
			Workspace.SetTint(node, node.Flavor.DefaultTint, false);
			Workspace.EndBlock();
		}

		private void IncreaseFontSize_ExecuteAction(object sender, EventArgs e)
		{
			// Each step adds 2 to the delta, so a box at 0 goes to 2; Decrease takes 2 off, so 0
			// goes to -2.
			Workspace.SetFontSizeDelta(CurrentAbstraction, CurrentAbstraction.FontSizeDelta + 2);
		}

		private void DecreaseFontSize_ExecuteAction(object sender, EventArgs e)
		{
			Workspace.SetFontSizeDelta(CurrentAbstraction, CurrentAbstraction.FontSizeDelta - 2);
		}

		private void InsertImage_ExecuteAction(object sender, EventArgs e)
		{
			// A cancelled dialog or a file that cannot be read gives null, and then nothing is
			// changed.
			EmbeddableImage image = ChooseImage(InsertImage);
			if(image != null)
			{
				App.StartBlock();
				// With nothing selected, a new claim map is made to hold the image.
				INode node = CurrentAbstraction == null ? Workspace.Create(NodeFlavor.Claim, true) : CurrentAbstraction;
				// The key is "Image" and the hash of the image string in lowercase hex; a hash of
				// 255 gives "Imageff", and a negative hash gives eight hex digits. Equal image
				// strings give the same key.
				string key = "Image" + image.AsString().GetHashCode().ToString("x");
				ImageCache.RegisterImage(key, image);
				// The image is registered under the key before the box is given that key.
				Workspace.SetImageKey(node, key, false);
				App.EndBlock();
			}
		}

		/// <summary>
		/// Asks for an image file; null when none is chosen or the file is not a picture.
		/// </summary>
		private EmbeddableImage ChooseImage(Action action)
		{
			IUserPreferences preferences = Workspace.InstanceManager.UserPreferences;
			IFileDialogMgmt dialogs = Workspace.InstanceManager.Dialogs;
			// The dialog opens in the folder the user last took an image from.
			dialogs.ShowFileOpenImageDialog(preferences.DefaultImageDir, String.Empty);
			if(dialogs.LastDialogResult != IxrorioDialogResult.OK)
			{
				return null;
			}
			// The folder is remembered as soon as OK is pressed, even when the file then fails to
			// load.
			preferences.DefaultImageDir = dialogs.LastDirectory;
			try
			{
				// The EmbeddableImage constructor throws an ArgumentException for a file it cannot
				// take as an image.
				return new EmbeddableImage(dialogs.LastPath);
			}
			catch(ArgumentException)
			{
				return null;
			}
		}

		private void SetImageTo_UpdateAction(object sender, EventArgs e)
		{
			// This handler sets SetImageToThumbnail; it needs a selected box with an image whose
			// shape can change its image size.
			SetImageToThumbnail.Enabled = CanEditContent && ViewExists &&
				CurrentAbstraction.ImageKey != String.Empty && CurrentShape.FernFlavor.CanToggleImageSize;
		}

		// The image fills the box between its paddings.
		private void SetImageToBoxWidth_ExecuteAction(object sender, EventArgs e)
		{
			// Example: a presentation 120 wide with a padding of 5 gives an image 110 wide.
			CurrentFernView.SetImageWidth(CurrentAbstraction,
				CurrentFernView.GetPresentation(CurrentAbstraction).Width - 2 * FernBox.PADDING);
		}

		private void SetImageToBoxWidth_UpdateAction(object sender, EventArgs e)
		{
			SetImageToBoxWidth.Enabled = CanEditContent && ViewExists &&
				CurrentAbstraction.ImageKey != String.Empty && CurrentShape.FernFlavor.CanToggleImageSize;
		}

		private void ClearNodeImage_ExecuteAction(object sender, EventArgs e)
		{
			// An empty key is how a box with no image is recognised elsewhere in this file.
			Workspace.SetImageKey(CurrentAbstraction, String.Empty, false);
		}

		private void ShowHyperlinkEditor_ExecuteAction(object sender, EventArgs e)
		{
			Workspace.Gui.ShowHyperlinkEditor();
		}

		private void RemoveHyperlink_UpdateAction(object sender, EventArgs e)
		{
			// Offered only when the box has a non-empty hyperlink.
			RemoveHyperlink.Enabled = CanEditContent && CurrentAbstraction != null &&
				!String.IsNullOrEmpty(CurrentAbstraction.Hyperlink);
		}

		#endregion

		#region Background and output panel

		private void ChooseBackgroundImage_UpdateAction(object sender, EventArgs e)
		{
			ChooseBackgroundImage.Enabled = (CanEditContent || CanEditStructure) && CurrentFernView != null;
		}

		private void ClearBackgroundImage_ExecuteAction(object sender, EventArgs e)
		{
			// Passing null takes the background image away.
			App.View.SetBackgroundImage(null, true);
		}

		// The selected box's image becomes the background.
		private void SetBackgroundImage_ExecuteAction(object sender, EventArgs e)
		{
			// The box's image is looked up in ImageCache by its key.
			App.View.SetBackgroundImage(ImageCache.GetEmbeddableImage(CurrentAbstraction.ImageKey), true);
		}

		private void SetBackgroundImageVisibility_ExecuteAction(object sender, EventArgs e)
		{
			// The slider runs in percent, so a value of 75 gives an opacity of 0.75.
			App.View.SetOpacity(SetBackgroundImageVisibility.SliderValue / 100F);
		}

		private void SetBackgroundImageVisibility_UpdateAction(object sender, EventArgs e)
		{
			// Enabled only when the print page has a background image to fade.
			SetBackgroundImageVisibility.Enabled = CurrentFernView != null && CurrentFernView.PrintPage.BackgroundImage != null;
		}

		private void SetVisibility_ExecuteAction(object sender, EventArgs e)
		{
			// Same percent scale as the background slider, here as a double: 40 gives 0.4.
			App.View.SetVisibility(SetVisibility.SliderValue / 100.0);
		}

		private void SetVisibility_UpdateAction(object sender, EventArgs e)
		{
			SetVisibility.Enabled = CurrentFernView != null;
		}

		private void ResetScratchpadText_ExecuteAction(object sender, EventArgs e)
		{
			// The scratchpad gets DefaultScratchpadText.
			App.Gui.SetScratchpadText(DefaultScratchpadText);
		}

		private void ClearScratchpadText_UpdateAction(object sender, EventArgs e)
		{
			// Offered only when there is scratchpad text to clear.
			ClearScratchpadText.Enabled = CanEditContent && App.Gui.GetScratchpadText() != String.Empty;
		}

		#endregion

		#region Help

		private void ShowActivationPage_Execute(object sender, EventArgs e)
		{
			Workspace.Gui.ShowActivationDialog();
		}

		private void ShowActivationPage_Update(object sender, EventArgs e)
		{
			// The activation dialog needs the window.
			ShowActivationPage.Enabled = Workspace.Gui != null;
		}

		private void ShowSupportPage_ExecuteAction(object sender, EventArgs e)
		{
			// Each help link opens the same vendor page at its own section.
			ProcessStarter.OpenURL(VendorPage("support"));
		}

		private void ShowTrainingPage_ExecuteAction(object sender, EventArgs e)
		{
			ProcessStarter.OpenURL(VendorPage("training"));
		}

		private void ShowPurchasePage_ExecuteAction(object sender, EventArgs e)
		{
			ProcessStarter.OpenURL(VendorPage("purchase"));
		}

		private void ShowFeedbackPage_ExecuteAction(object sender, EventArgs e)
		{
			ProcessStarter.OpenURL(VendorPage("feedback"));
		}

		private void ShowWebsiteHome_ExecuteAction(object sender, EventArgs e)
		{
			ProcessStarter.OpenURL(VendorPage(String.Empty));
		}

		private void ShowForumPage_ExecuteAction(object sender, EventArgs e)
		{
			ProcessStarter.OpenURL(VendorPage("forum"));
		}

		// The vendor's page shipped with the program, at the given section.
		private static string VendorPage(string section)
		{
			// The path comes from the localised resource files, so each language gets its own
			// copy.
			string page = Ixrorio.AppAndViews.Constants.GetLocalizedResourceFilePath(Ixrorio.AppAndViews.Constants.vendorURL);
			// An empty section gives the page itself; "support" gives the page followed by
			// "#support".
			return section.Length == 0 ? page : page + "#" + section;
		}

		// The map guide, a help page shipped with the program, in the output panel.
		private void ShowHelp_ExecuteAction(object sender, EventArgs e)
		{
			// The guide is found among the localised resource files in the same way as the vendor
			// page.
			Workspace.Gui.ShowExplore(Ixrorio.AppAndViews.Constants.GetLocalizedResourceFilePath("Documents/MapGuide.htm"));
		}

		#endregion
	}
}
