/*
 * Creates the editor's commands as Action components with names, shortcuts, localized text, and
 * handlers that run them or refresh their enabled state.
 */
namespace Ixrorio.Actions
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Ixrorio.AppAndViews;
    using Ixrorio.AppAndViews.Interfaces;
    using Ixrorio.App;
    using Ixrorio.Views;
    using Ixrorio.Views.Fern;
    using Ixrorio.SimpleModel.Interfaces;
    using Ixrorio.Fern;
    using DesignByContract;
    using DevComponents.Editors;
    using DevComponents.DotNetBar;
    using Keys = System.Windows.Forms.Keys;

	public partial class ActionManager : Component
	{
		/// <summary>
		/// Every action is constructed before UIActionList.AddRange takes the instances, so a new
		/// action needs both a constructor line and a list entry.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources =
				new System.ComponentModel.ComponentResourceManager(typeof(ActionManager));
            
			DeleteSelection = new Action(components);
			Detach = new Action(components);
            
			UIActionList = new ActionList(components);
			Cut = new Action(components);
			CopySelection = new Action(components);
			CopyBoxAsImage = new Action(components);
			CopyBoxAsBitmap = new Action(components);
			Copy = new Action(components);
			CutSelection = new Action(components);
			CopyAsImage = new Action(components);
			CopyBranchAsBitmap = new Action(components);
			Paste = new Action(components);
			PasteBelow = new Action(components);
			Delete = new Action(components);
			CreateNote = new Action(components);
			ReorderLeft = new Action(components);
			ReorderRight = new Action(components);
			MoveBranchDown = new Action(components);
			ReorderUp = new Action(components);
			Edit = new Action(components);
			EditExit = new Action(components);
			ClearNodeText = new Action(components);
			Undo = new Action(components);
			Redo = new Action(components);
			MoveLeft = new Action(components);
			MoveRight = new Action(components);
			MoveUp = new Action(components);
			MoveDown = new Action(components);
			PanLeft = new Action(components);
			PanRight = new Action(components);
			PanUp = new Action(components);
			PanDown = new Action(components);
			CreateReason = new Action(components);
			CreateObjection = new Action(components);
			ConvertToNextPossible = new Action(components);
			EvaluateAsAccept = new EvaluateAction(components);
			EvaluateAsReject = new EvaluateAction(components);
			EvaluateAsTakeNoStand = new EvaluateAction(components);
			Unevaluate = new Action(components);
			ClearAllEvaluationsOnMap = new Action(components);
			ClearAllEvaluationsOnWorkspace = new Action(components);
			LayoutNormal = new Action(components);
			LayoutShowAncestors = new Action(components);
			LayoutShowDescendants = new Action(components);
			LayoutCompact = new Action(components);
			LayoutShowFamily = new Action(components);
			Print = new Action(components);
			PrintPagePreviewToggle = new Action(components);
			PrintPortrait = new Action(components);
			PrintLandscape = new Action(components);
			PrintPageSetup = new Action(components);
			PrintRangeWorkspace = new Action(components);
			PrintRangeMap = new Action(components);
			PrintSetZoom = new Action(components);
			PrintMultiPageGuides = new Action(components);
			ZoomToFitPage = new Action(components);
			ZoomToFitMap = new Action(components);
			ZoomToFitWorkspace = new Action(components);
			ZoomStepIn = new Action(components);
			ZoomStepOut = new Action(components);
			NewDocument = new Action(components);
			Open = new Action(components);
			OpenInNewWindow = new Action(components);
			Save = new Action(components);
			SaveAs = new Action(components);
			Close = new Action(components);
			Exit = new Action(components);
			PanLeftWithSelection = new Action(components);
			PanRightWithSelection = new Action(components);
			PanUpWithSelection = new Action(components);
			PanDownWithSelection = new Action(components);
			ExportAsImage = new Action(components);
			ExportAsTextOutline = new Action(components);
			ExtendDown = new Action(components);
			ExtendRight = new Action(components);
			ExtendRightAsOuter_Keyboard = new Action(components);
			DeleteAll = new Action(components);
			CreateClaim = new Action(components);
			CreateCompoundReason = new Action(components);
			CreateCompoundObjection = new Action(components);
			DisplayTemplatePanelToggle = new Action(components);
			DisplayPanelRightToggle = new Action(components);
			TreeTraversal = new Action(components);
			AddView = new Action(components);
			ReloadTemplates = new Action(components);
			ShowMapReferences = new Action(components);
			NavigateUp = new Action(components);
			NavigateDown = new Action(components);
			NavigateIn = new Action(components);
			NavigateOut = new Action(components);
			ResetUserPreferences = new Action(components);
			ShowSupportPage = new Action(components);
			ShowTrainingPage = new Action(components);
			ShowPurchasePage = new Action(components);
			ShowActivationPage = new Action(components);
			ShowFeedbackPage = new Action(components);
			ShowWebsiteHome = new Action(components);
			SetTint = new Action(components);
			LastTintSet = new Action(components);
			ChooseBackgroundImage = new Action(components);
			ClearBackgroundImage = new Action(components);
			SetBackgroundImage = new Action(components);
			SetBackgroundImageVisibility = new Action(components);
			ShowForumPage = new Action(components);
			TextOutlineCopyAll = new Action(components);
			FullScreenToggle = new Action(components);
			AutoEvaluateMap = new Action(components);
			FrameGrab = new Action(components);
			FrameNext = new Action(components);
			FramesClearAll = new Action(components);
			CopyAsHtml = new Action(components);
			NextMap = new Action(components);
			SetVisibility = new Action(components);
			ResetScratchpadText = new Action(components);
			ClearScratchpadText = new Action(components);
			ClearNodeImage = new Action(components);
			TrimCurrentMap = new Action(components);
			LayoutShowParentAndChildren = new Action(components);
			LayoutShowParent = new Action(components);
			LayoutShowChildren = new Action(components);
			ToggleEnforceLevels = new Action(components);
			SetImageToThumbnail = new Action(components);
			SetImageToBoxWidth = new Action(components);
			AddNote = new Action(components);
			EditTemplate = new Action(components);
			ToggleContextHull = new Action(components);
			InsertImage = new Action(components);
			SetMapOverviewOn = new Action(components);
			SetMapOverviewOff = new Action(components);
			SetMapOverviewAuto = new Action(components);
			ChangeTypeToLast = new Action(components);
			ChangeTypeTo = new Action(components);
			ShowHyperlinkEditor = new Action(components);
			RemoveHyperlink = new Action(components);
			ChangeBoxTo = new Action(components);
			ChangeBoxToTooltip = new Action(components);
			CopyWorkspaceAsImage = new Action(components);
			CopyWorkspaceAsBitmap = new Action(components);
			CopyBranchAsImage = new Action(components);
			CopyMapAsImage = new Action(components);
			CopyMapAsBitmap = new Action(components);
			AutoTrim = new Action(components);
			IncreaseFontSize = new Action(components);
			DecreaseFontSize = new Action(components);
			Find = new Action(components);
			ShowHideLockedHeadings = new Action(components);
			BranchSpacingPlus = new Action(components);
			BranchSpacingMinus = new Action(components);
			LockHeading = new Action(components);
			ToggleWorkspaceLock = new Action(components);
			CreateCustom = new Action(components);
			FindAndReplaceDialog = new Action(components);
			FindNext = new Action(components);
			CheckForLatestVersion = new Action(components);
			ShowChildren = new Action(components);
			HideChildren = new Action(components);
			FoldChildren = new Action(components);
			ShowNextLevel = new Action(components);
			ShowNextTwoLevel = new Action(components);
			ShowNextThreeLevel = new Action(components);
			ShowAll = new Action(components);
			ShowIntroWizard = new Action(components);
			ExportAsBundle = new Action(components);
			CheckSpelling = new Action(components);
			ShowHelp = new Action(components);

			//
			// DeleteSelection
			//
			DeleteSelection.ActionName = "Edit.Delete";
			DeleteSelection.ButtonHighlighting = true;
			DeleteSelection.Checked = false;
			DeleteSelection.DisableShortcutInEditMode = false;
			DeleteSelection.EditTransition = EditTransition.TakeNoAction;
			DeleteSelection.Enabled = true;
			DeleteSelection.Image = null;
			DeleteSelection.ShortcutKey = (
                Keys.Delete | Keys.Shift);
			DeleteSelection.ShortcutKeyAlt = Keys.None;
			DeleteSelection.SliderValue = 0;
			DeleteSelection.SuperTooltipInfo = null;
			DeleteSelection.Tag = null;
			resources.ApplyResources(this.DeleteSelection, "Edit.Delete");
			DeleteSelection.Visible = true;
			DeleteSelection.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { App.Delete(false); });
			DeleteSelection.UpdateAction += new EventHandler(DeleteSelection_UpdateAction);
			//
			// Detach
			//
			Detach.ActionName = "Edit.Detach";
			Detach.ButtonHighlighting = true;
			Detach.Checked = false;
			Detach.DisableShortcutInEditMode = false;
			Detach.EditTransition = EditTransition.SaveTextReEdit;
			Detach.Enabled = true;
			Detach.Image = null;
			Detach.ShortcutKey = (
                Keys.D | Keys.Shift | Keys.Control);
			Detach.ShortcutKeyAlt = Keys.None;
			Detach.SliderValue = 0;
			Detach.SuperTooltipInfo = null;
			Detach.Tag = null;
			resources.ApplyResources(this.Detach, "Edit.Detach");
			Detach.Visible = true;
			Detach.ExecuteAction += new EventHandler(Detach_ExecuteAction);
			Detach.UpdateAction += new EventHandler(Detach_UpdateAction);
			//
			// UIActionList
			//
			UIActionList.Actions.AddRange(new Action[] {
             Cut,
             CopySelection,
             CopyBoxAsImage,
             CopyBoxAsBitmap,
             Copy,
             CutSelection,
             CopyAsImage,
             CopyBranchAsBitmap,
             Paste,
             PasteBelow,
             DeleteSelection,
             Delete,
             Detach,
             CreateNote,
             ReorderLeft,
             ReorderRight,
             MoveBranchDown,
             ReorderUp,
             Edit,
             EditExit,
             ClearNodeText,
             Undo,
             Redo,
             MoveLeft,
             MoveRight,
             MoveUp,
             MoveDown,
             PanLeft,
             PanRight,
             PanUp,
             PanDown,
             CreateReason,
             CreateObjection,
             ConvertToNextPossible,
             EvaluateAsAccept,
             EvaluateAsReject,
             EvaluateAsTakeNoStand,
             Unevaluate,
             ClearAllEvaluationsOnMap,
             ClearAllEvaluationsOnWorkspace,
             LayoutNormal,
             LayoutShowAncestors,
             LayoutShowDescendants,
             LayoutCompact,
             LayoutShowFamily,
             Print,
             PrintPagePreviewToggle,
             PrintPortrait,
             PrintLandscape,
             PrintPageSetup,
             PrintRangeWorkspace,
             PrintRangeMap,
             PrintSetZoom,
             PrintMultiPageGuides,
             ZoomToFitPage,
             ZoomToFitMap,
             ZoomToFitWorkspace,
             ZoomStepIn,
             ZoomStepOut,
             NewDocument,
             Open,
             OpenInNewWindow,
             Save,
             SaveAs,
             Close,
             Exit,
             PanLeftWithSelection,
             PanRightWithSelection,
             PanUpWithSelection,
             PanDownWithSelection,
             ExportAsImage,
             ExportAsTextOutline,                           
             ExtendDown,
             ExtendRight,
             ExtendRightAsOuter_Keyboard,
             DeleteAll,
             CreateClaim,
             CreateCompoundReason,
             CreateCompoundObjection,
             DisplayTemplatePanelToggle,
             DisplayPanelRightToggle,
             TreeTraversal,
             AddView,
             ReloadTemplates,
             ShowMapReferences,
             NavigateUp,
			 NavigateDown,
             NavigateIn,
             NavigateOut,
             ResetUserPreferences,
			 ShowSupportPage,
			 ShowTrainingPage,
			 ShowPurchasePage,
			 ShowActivationPage,
			 ShowFeedbackPage,
			 ShowWebsiteHome,
             SetTint,
             LastTintSet,
             ChooseBackgroundImage,
             ClearBackgroundImage,
             SetBackgroundImage,
             SetBackgroundImageVisibility,
             ShowForumPage,
             TextOutlineCopyAll,
             FullScreenToggle,
             AutoEvaluateMap,
             FrameGrab,
             FrameNext,
             FramesClearAll,
             CopyAsHtml,
             NextMap,
             SetVisibility,
             ResetScratchpadText,
             ClearScratchpadText,
             ClearNodeImage,
             TrimCurrentMap,
             LayoutShowParentAndChildren,
             LayoutShowParent,
             LayoutShowChildren,
             ToggleEnforceLevels,
             SetImageToThumbnail,
             SetImageToBoxWidth,
             AddNote,
             EditTemplate,
             ToggleContextHull,
             InsertImage,
             SetMapOverviewOn,
             SetMapOverviewOff,
             SetMapOverviewAuto,
             ChangeTypeToLast,
             ChangeTypeTo,
             ShowHyperlinkEditor,
             RemoveHyperlink,
             ChangeBoxTo,
             ChangeBoxToTooltip,
             CopyWorkspaceAsImage,
             CopyWorkspaceAsBitmap,
             CopyBranchAsImage,
             CopyMapAsImage,
             CopyMapAsBitmap,
             AutoTrim,
             IncreaseFontSize,
             DecreaseFontSize,
             Find,
             ShowHideLockedHeadings,
             BranchSpacingPlus,
             BranchSpacingMinus,
             LockHeading,
             ToggleWorkspaceLock,
             CreateCustom,
             FindAndReplaceDialog,
             FindNext,
             CheckForLatestVersion,
             ShowChildren,
             HideChildren,
             FoldChildren,
             ShowNextLevel,
             ShowNextTwoLevel,
             ShowNextThreeLevel,
             ShowAll,
             ShowIntroWizard,
             ExportAsBundle,
             CheckSpelling,
             ShowHelp
             });
			UIActionList.ImageList = null;
			UIActionList.ShowTextOnToolBar = false;
			UIActionList.Tag = null;
			//
			// Cut
			//
			Cut.ActionName = "Edit.Cut";
			Cut.ButtonHighlighting = true;
			Cut.Checked = false;
			Cut.DisableShortcutInEditMode = false;
			Cut.EditTransition = EditTransition.TakeNoAction;
			Cut.Enabled = true;
			Cut.Image = Images.Cut;
			Cut.ShortcutKey = (
                Keys.X | Keys.Control);
			Cut.ShortcutKeyAlt = (
                Keys.Delete | Keys.Control);
			Cut.SliderValue = 0;
			Cut.SuperTooltipInfo = null;
			Cut.Tag = null;
			resources.ApplyResources(this.Cut, "Edit.Cut");
			Cut.Visible = true;
			Cut.ExecuteAction += new EventHandler(Cut_ExecuteAction);
			Cut.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { Cut.Enabled = (CanEditStructure || CanEditContent) && ViewNotNull && App.CanCut(true); });
			//
			// CopySelection
			//
			CopySelection.ActionName = "Edit.CopySelection";
			CopySelection.ButtonHighlighting = true;
			CopySelection.Checked = false;
			CopySelection.DisableShortcutInEditMode = false;
			CopySelection.EditTransition = EditTransition.TakeNoAction;
			CopySelection.Enabled = true;
			CopySelection.Image = Images.Copy;
			CopySelection.ShortcutKey = (
                Keys.C | Keys.Shift | Keys.Control);
			CopySelection.ShortcutKeyAlt = Keys.None;
			CopySelection.SliderValue = 0;
			CopySelection.SuperTooltipInfo = null;
			CopySelection.Tag = null;
			resources.ApplyResources(this.CopySelection, "Edit.CopySelection");
			CopySelection.Visible = true;
			CopySelection.ExecuteAction += new EventHandler(CopySelection_ExecuteAction);
			CopySelection.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { CopySelection.Enabled = ViewExists && App.View.CanCopyOrDelete(false); });
			//
			// CopyBoxAsImage
			//
			CopyBoxAsImage.ActionName = "Edit.CopyBoxAsImage";
			CopyBoxAsImage.ButtonHighlighting = true;
			CopyBoxAsImage.Checked = false;
			CopyBoxAsImage.DisableShortcutInEditMode = false;
			CopyBoxAsImage.EditTransition = EditTransition.TakeNoAction;
			CopyBoxAsImage.Enabled = true;
			CopyBoxAsImage.Image = null;
			CopyBoxAsImage.ShortcutKey = Keys.None;
			CopyBoxAsImage.ShortcutKeyAlt = Keys.None;
			CopyBoxAsImage.SliderValue = 0;
			CopyBoxAsImage.SuperTooltipInfo = null;
			CopyBoxAsImage.Tag = null;
			resources.ApplyResources(this.CopyBoxAsImage, "Edit.CopyBoxAsImage");
			CopyBoxAsImage.Visible = true;
			CopyBoxAsImage.ExecuteAction += new EventHandler(CopyBoxAsImage_ExecuteAction);
			CopyBoxAsImage.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { CopyBoxAsImage.Enabled = ViewNotNull && App.View.CanCopyOrDelete(false); });
			//
			// CopyBoxAsBitmap
			//
			CopyBoxAsBitmap.ActionName = "Edit.CopyBoxAsBitmap";
			CopyBoxAsBitmap.ButtonHighlighting = true;
			CopyBoxAsBitmap.Checked = false;
			CopyBoxAsBitmap.DisableShortcutInEditMode = false;
			CopyBoxAsBitmap.EditTransition = EditTransition.SaveTextReEdit;
			CopyBoxAsBitmap.Enabled = true;
			CopyBoxAsBitmap.Image = null;
			CopyBoxAsBitmap.ShortcutKey = Keys.None;
			CopyBoxAsBitmap.ShortcutKeyAlt = Keys.None;
			CopyBoxAsBitmap.SliderValue = 0;
			CopyBoxAsBitmap.SuperTooltipInfo = null;
			CopyBoxAsBitmap.Tag = null;
			resources.ApplyResources(this.CopyBoxAsBitmap, "Edit.CopyBoxAsBitmap");
			CopyBoxAsBitmap.Visible = true;
			CopyBoxAsBitmap.ExecuteAction += new EventHandler(CopyBoxAsBitmap_ExecuteAction);
			CopyBoxAsBitmap.UpdateAction += new EventHandler(CopyBoxAsBitmap_UpdateAction);
			//
			// Copy
			//
			Copy.ActionName = "Edit.Copy";
			Copy.ButtonHighlighting = true;
			Copy.Checked = false;
			Copy.DisableShortcutInEditMode = false;
			Copy.EditTransition = EditTransition.TakeNoAction;
			Copy.Enabled = true;
			Copy.Image = Images.Copy;
			Copy.ShortcutKey = (
                Keys.C | Keys.Control);
			Copy.ShortcutKeyAlt = (
                Keys.Insert | Keys.Control);
			Copy.SliderValue = 0;
			Copy.SuperTooltipInfo = null;
			Copy.Tag = null;
			resources.ApplyResources(this.Copy, "Edit.Copy");
			Copy.Visible = true;
			Copy.ExecuteAction += new EventHandler(Copy_ExecuteAction);
			Copy.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { Copy.Enabled = ViewNotNull && App.CanCopy(true); });
			//
			// CutSelection
			//
			CutSelection.ActionName = "Edit.CutSelection";
			CutSelection.ButtonHighlighting = true;
			CutSelection.Checked = false;
			CutSelection.DisableShortcutInEditMode = false;
			CutSelection.EditTransition = EditTransition.TakeNoAction;
			CutSelection.Enabled = true;
			CutSelection.Image = Images.Cut;
			CutSelection.ShortcutKey = (
                Keys.X | Keys.Shift | Keys.Control);
			CutSelection.ShortcutKeyAlt = Keys.None;
			CutSelection.SliderValue = 0;
			CutSelection.SuperTooltipInfo = null;
			CutSelection.Tag = null;
			resources.ApplyResources(this.CutSelection, "Edit.CutSelection");
			CutSelection.Visible = true;
			CutSelection.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { App.Cut(false); });
			CutSelection.UpdateAction += new EventHandler(CutSelection_UpdateAction);
			//
			// CopyAsImage
			//
			CopyAsImage.ActionName = "Edit.CopyAsImage";
			CopyAsImage.ButtonHighlighting = true;
			CopyAsImage.Checked = false;
			CopyAsImage.DisableShortcutInEditMode = false;
			CopyAsImage.EditTransition = EditTransition.TakeNoAction;
			CopyAsImage.Enabled = true;
			CopyAsImage.Image = null;
			CopyAsImage.ShortcutKey = Keys.None;
			CopyAsImage.ShortcutKeyAlt = Keys.None;
			CopyAsImage.SliderValue = 0;
			CopyAsImage.SuperTooltipInfo = null;
			CopyAsImage.Tag = null;
			resources.ApplyResources(this.CopyAsImage, "Edit.CopyAsImage");
			CopyAsImage.Visible = true;
			CopyAsImage.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { App.View.CopyAsImage(CurrentAbstraction == null ?
                        Specificity.SpecificWorkspace : Specificity.SpecificBranch); });
			CopyAsImage.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { CopyAsImage.Enabled = ViewNotNull && !Workspace.IsWorkspaceEmpty; });
			//
			// CopyBranchAsBitmap
			//
			CopyBranchAsBitmap.ActionName = "Edit.CopyBranchAsBitmap";
			CopyBranchAsBitmap.ButtonHighlighting = true;
			CopyBranchAsBitmap.Checked = false;
			CopyBranchAsBitmap.DisableShortcutInEditMode = false;
			CopyBranchAsBitmap.EditTransition = EditTransition.SaveTextReEdit;
			CopyBranchAsBitmap.Enabled = true;
			CopyBranchAsBitmap.Image = null;
			CopyBranchAsBitmap.ShortcutKey = Keys.None;
			CopyBranchAsBitmap.ShortcutKeyAlt = Keys.None;
			CopyBranchAsBitmap.SliderValue = 0;
			CopyBranchAsBitmap.SuperTooltipInfo = null;
			CopyBranchAsBitmap.Tag = null;
			resources.ApplyResources(this.CopyBranchAsBitmap, "Edit.CopyBranchAsBitmap");
			CopyBranchAsBitmap.Visible = true;
			CopyBranchAsBitmap.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { App.View.CopyAsBitmap(Specificity.SpecificBranch, false); });
			CopyBranchAsBitmap.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { CopyBranchAsBitmap.Enabled = ViewNotNull && App.View.CanCopyOrDelete(false); });
			//
			// Paste
			//
			Paste.ActionName = "Edit.Paste";
			Paste.ButtonHighlighting = true;
			Paste.Checked = false;
			Paste.DisableShortcutInEditMode = false;
			Paste.EditTransition = EditTransition.TakeNoAction;
			Paste.Enabled = true;
			Paste.Image = Images.Paste;
			Paste.ShortcutKey = (
                Keys.V | Keys.Control);
			Paste.ShortcutKeyAlt = Keys.None;
			Paste.SliderValue = 0;
			Paste.SuperTooltipInfo = null;
			Paste.Tag = null;
			resources.ApplyResources(this.Paste, "Edit.Paste");
			Paste.Visible = true;
			Paste.ExecuteAction += new EventHandler(Paste_ExecuteAction);
			Paste.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { Paste.Enabled = (CanEditStructure || CanEditContent) &&
                             ViewExists &&
                             (App.View.CanPasteOnSelection ||
                              App.CanPaste); });
			//
			//  PasteBelow
			//
			PasteBelow.ActionName = "Edit.PasteBelow";
			PasteBelow.ButtonHighlighting = true;
			PasteBelow.Checked = false;
			PasteBelow.DisableShortcutInEditMode = false;
			PasteBelow.EditTransition = EditTransition.TakeNoAction;
			PasteBelow.Enabled = true;
			PasteBelow.Image = null;
			PasteBelow.ShortcutKey = (
                Keys.V | Keys.Shift | Keys.Control);
			PasteBelow.ShortcutKeyAlt = Keys.None;
			PasteBelow.SliderValue = 0;
			PasteBelow.SuperTooltipInfo = null;
			PasteBelow.Tag = null;
			resources.ApplyResources(this.PasteBelow, "Edit.PasteBelow");
			PasteBelow.Visible = true;
			PasteBelow.ExecuteAction += new EventHandler(PasteBelow_ExecuteAction);
			PasteBelow.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { PasteBelow.Enabled = CanEditStructure && ViewExists &&
                              CurrentAbstraction != null &&
                              !CurrentAbstraction.MapLocked &&
                              App.CanPasteBelow(CurrentAbstraction); });
			//
			// Delete
			//
			Delete.ActionName = "Edit.DeleteHidden";
			Delete.ButtonHighlighting = true;
			Delete.Checked = false;
			Delete.DisableShortcutInEditMode = true;
			Delete.EditTransition = EditTransition.TakeNoAction;
			Delete.Enabled = true;
			Delete.Image = null;
			Delete.ShortcutKey = Keys.Delete;
			Delete.ShortcutKeyAlt = Keys.None;
			Delete.SliderValue = 0;
			Delete.SuperTooltipInfo = null;
			Delete.Tag = null;
			resources.ApplyResources(this.Delete, "Edit.DeleteHidden");
			Delete.Visible = true;
			Delete.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { DBC.Require(Delete.Enabled);
                  DBC.Require(App.CanDelete(true));
                  App.Delete(true); });
			Delete.UpdateAction += new EventHandler(Delete_UpdateAction);
			//
			// CreateNote
			//
			CreateNote.ActionName = "Edit.CreateNote";
			CreateNote.ButtonHighlighting = true;
			CreateNote.Checked = false;
			CreateNote.DisableShortcutInEditMode = false;
			CreateNote.EditTransition = EditTransition.SaveTextReEdit;
			CreateNote.Enabled = true;
			CreateNote.Image = null;
			CreateNote.ShortcutKey = Keys.None;
			CreateNote.ShortcutKeyAlt = Keys.None;
			CreateNote.SliderValue = 0;
			CreateNote.SuperTooltipInfo = null;
			CreateNote.Tag = null;
			resources.ApplyResources(this.CreateNote, "Edit.CreateNote");
			CreateNote.Visible = true;
			CreateNote.ExecuteAction += new EventHandler(CreateNote_ExecuteAction);
			CreateNote.UpdateAction += new EventHandler(CreateNote_UpdateAction);
			//
			// ReorderLeft
			//
			ReorderLeft.ActionName = "Edit.ReorderLeft";
			ReorderLeft.ButtonHighlighting = true;
			ReorderLeft.Checked = false;
			ReorderLeft.DisableShortcutInEditMode = true;
			ReorderLeft.EditTransition = EditTransition.SaveTextReEdit;
			ReorderLeft.Enabled = true;
			ReorderLeft.Image = Images.link_break;
			ReorderLeft.ShortcutKey = (
                Keys.Left | Keys.Control);
			ReorderLeft.ShortcutKeyAlt = Keys.None;
			ReorderLeft.SliderValue = 0;
			ReorderLeft.SuperTooltipInfo = null;
			ReorderLeft.Tag = null;
			resources.ApplyResources(this.ReorderLeft, "Edit.ReorderLeft");
			ReorderLeft.Visible = true;
			ReorderLeft.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { DBC.Require(CurrentAbstraction != null);
                  App.Push(CurrentAbstraction, ReorderDirection.Left); });
			ReorderLeft.UpdateAction += new EventHandler(ReorderLeft_UpdateAction);
			//
			// ReorderRight
			//
			ReorderRight.ActionName = "Edit.ReorderRight";
			ReorderRight.ButtonHighlighting = true;
			ReorderRight.Checked = false;
			ReorderRight.DisableShortcutInEditMode = true;
			ReorderRight.EditTransition = EditTransition.SaveTextReEdit;
			ReorderRight.Enabled = true;
			ReorderRight.Image = null;
			ReorderRight.ShortcutKey = (
                Keys.Right | Keys.Control);
			ReorderRight.ShortcutKeyAlt = Keys.None;
			ReorderRight.SliderValue = 0;
			ReorderRight.SuperTooltipInfo = null;
			ReorderRight.Tag = null;
			resources.ApplyResources(this.ReorderRight, "Edit.ReorderRight");
			ReorderRight.Visible = true;
			ReorderRight.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { DBC.Require(CurrentAbstraction != null);
                  App.Push(CurrentAbstraction, ReorderDirection.Right); });
			ReorderRight.UpdateAction += new EventHandler(ReorderRight_UpdateAction);
			//
			// MoveBranchDown
			//
			MoveBranchDown.ActionName = "Edit.MoveBranchDown";
			MoveBranchDown.ButtonHighlighting = true;
			MoveBranchDown.Checked = false;
			MoveBranchDown.DisableShortcutInEditMode = false;
			MoveBranchDown.EditTransition = EditTransition.SaveTextReEdit;
			MoveBranchDown.Enabled = true;
			MoveBranchDown.Image = null;
			MoveBranchDown.ShortcutKey = (
                Keys.Down | Keys.Control);
			MoveBranchDown.ShortcutKeyAlt = Keys.None;
			MoveBranchDown.SliderValue = 0;
			MoveBranchDown.SuperTooltipInfo = null;
			MoveBranchDown.Tag = null;
			resources.ApplyResources(this.MoveBranchDown, "Edit.MoveBranchDown");
			MoveBranchDown.Visible = true;
			MoveBranchDown.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { App.Push(CurrentAbstraction, ReorderDirection.Down); });
			MoveBranchDown.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { MoveBranchDown.Enabled = CanEditStructure &&
                              CurrentAbstraction != null &&
                              CurrentFernView.Selection.IsHorizontal &&
                              !CurrentAbstraction.IsYoungestSibling; });
			//
			// ReorderUp
			//
			ReorderUp.ActionName = "Edit.ReorderUp";
			ReorderUp.ButtonHighlighting = true;
			ReorderUp.Checked = false;
			ReorderUp.DisableShortcutInEditMode = true;
			ReorderUp.EditTransition = EditTransition.SaveTextReEdit;
			ReorderUp.Enabled = true;
			ReorderUp.Image = null;
			ReorderUp.ShortcutKey = (
                Keys.Up | Keys.Control);
			ReorderUp.ShortcutKeyAlt = Keys.None;
			ReorderUp.SliderValue = 0;
			ReorderUp.SuperTooltipInfo = null;
			ReorderUp.Tag = null;
			resources.ApplyResources(this.ReorderUp, "Edit.ReorderUp");
			ReorderUp.Visible = true;
			ReorderUp.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { DBC.Require(CurrentAbstraction != null);
                  App.Push(CurrentAbstraction, ReorderDirection.Up); });
			ReorderUp.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { ReorderUp.Enabled = CanEditStructure &&
                              CurrentAbstraction != null &&
                              CurrentFernView.Selection.IsHorizontal &&
                              !CurrentAbstraction.IsOldestSibling; });
			//
			// Edit
			//
			Edit.ActionName = "Edit.Edit";
			Edit.ButtonHighlighting = true;
			Edit.Checked = false;
			Edit.DisableShortcutInEditMode = false;
			Edit.EditTransition = EditTransition.TakeNoAction;
			Edit.Enabled = false;
			Edit.Image = null;
			Edit.ShortcutKey = Keys.F2;
			Edit.ShortcutKeyAlt = Keys.None;
			Edit.SliderValue = 0;
			Edit.SuperTooltipInfo = null;
			Edit.Tag = null;
			resources.ApplyResources(this.Edit, "Edit.Edit");
			Edit.Visible = true;
			Edit.ExecuteAction += new EventHandler(Edit_ExecuteAction);
			Edit.UpdateAction += new EventHandler(Edit_UpdateAction);
			//
			// EditExit
			//
			EditExit.ActionName = "Edit.EditExit";
			EditExit.ButtonHighlighting = true;
			EditExit.Checked = false;
			EditExit.DisableShortcutInEditMode = false;
			EditExit.EditTransition = EditTransition.SaveTextExitEdit;
			EditExit.Enabled = true;
			EditExit.Image = null;
			EditExit.ShortcutKey = Keys.Escape;
			EditExit.ShortcutKeyAlt = Keys.Return;
			EditExit.SliderValue = 0;
			EditExit.SuperTooltipInfo = null;
			EditExit.Tag = null;
			resources.ApplyResources(this.EditExit, "Edit.EditExit");
			EditExit.Visible = true;
			EditExit.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { });
			EditExit.UpdateAction += new EventHandler(EditExit_UpdateAction);
			//
			// ClearNodeText
			//
			ClearNodeText.ActionName = "Edit.ClearNodeText";
			ClearNodeText.ButtonHighlighting = true;
			ClearNodeText.Checked = false;
			ClearNodeText.DisableShortcutInEditMode = false;
			ClearNodeText.EditTransition = EditTransition.TakeNoAction;
			ClearNodeText.Enabled = true;
			ClearNodeText.Image = null;
			ClearNodeText.ShortcutKey = Keys.Back;
			ClearNodeText.ShortcutKeyAlt = Keys.None;
			ClearNodeText.SliderValue = 0;
			ClearNodeText.SuperTooltipInfo = null;
			ClearNodeText.Tag = null;
			resources.ApplyResources(this.ClearNodeText, "Edit.ClearNodeText");
			ClearNodeText.Visible = true;
			ClearNodeText.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { string text = String.Empty;
                  if (CurrentShape.HeadingLocked)
                        text = '*' + CurrentAbstraction.HeadingText + '*';
                  else text = String.Empty;
                  if (text != CurrentAbstraction.Text)
                      Workspace.SetText(CurrentAbstraction, text); });
			ClearNodeText.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { ClearNodeText.Enabled = (CanEditContent &&
                              ViewExists && CurrentAbstraction != null); });
			//
			// Undo
			//
			Undo.ActionName = "Edit.Undo";
			Undo.ButtonHighlighting = true;
			Undo.Checked = false;
			Undo.DisableShortcutInEditMode = false;
			Undo.EditTransition = EditTransition.TakeNoAction;
			Undo.Enabled = true;
			Undo.Image = null;
			Undo.ShortcutKey = (
                Keys.Z | Keys.Control);
			Undo.ShortcutKeyAlt = Keys.None;
			Undo.SliderValue = 0;
			Undo.SuperTooltipInfo = null;
			Undo.Tag = null;
			resources.ApplyResources(this.Undo, "Edit.Undo");
			Undo.Visible = true;
			Undo.ExecuteAction += new EventHandler(Undo_ExecuteAction);
			Undo.UpdateAction += new EventHandler(Undo_UpdateAction);
			//
			// Redo
			//
			Redo.ActionName = "Edit.Redo";
			Redo.ButtonHighlighting = true;
			Redo.Checked = false;
			Redo.DisableShortcutInEditMode = false;
			Redo.EditTransition = EditTransition.TakeNoAction;
			Redo.Enabled = true;
			Redo.Image = null;
			Redo.ShortcutKey = (
                Keys.Y | Keys.Control);
			Redo.ShortcutKeyAlt = Keys.None;
			Redo.SliderValue = 0;
			Redo.SuperTooltipInfo = null;
			Redo.Tag = null;
			resources.ApplyResources(this.Redo, "Edit.Redo");
			Redo.Visible = true;
			Redo.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { App.Redo(); });
			Redo.UpdateAction += new EventHandler(Redo_UpdateAction);
			//
			// MoveLeft
			//
			MoveLeft.ActionName = "Edit.MoveLeft";
			MoveLeft.ButtonHighlighting = true;
			MoveLeft.Checked = false;
			MoveLeft.DisableShortcutInEditMode = true;
			MoveLeft.EditTransition = EditTransition.SaveTextReEdit;
			MoveLeft.Enabled = true;
			resources.ApplyResources(this.MoveLeft, "Edit.MoveLeft");
			MoveLeft.ShortcutKey = Keys.Left;
			MoveLeft.ShortcutKeyAlt = Keys.None;
			MoveLeft.SliderValue = 0;
			MoveLeft.SuperTooltipInfo = null;
			MoveLeft.Tag = null;
			MoveLeft.Visible = true;
			MoveLeft.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { App.View.MoveSelectionLeft(); });
			MoveLeft.UpdateAction += new EventHandler(MoveLeft_UpdateAction);
			//
			// MoveRight
			//
			MoveRight.ActionName = "Edit.MoveRight";
			MoveRight.ButtonHighlighting = true;
			MoveRight.Checked = false;
			MoveRight.DisableShortcutInEditMode = true;
			MoveRight.EditTransition = EditTransition.SaveTextReEdit;
			MoveRight.Enabled = true;
			MoveRight.Image = null;
			MoveRight.ShortcutKey = Keys.Right;
			MoveRight.ShortcutKeyAlt = Keys.None;
			MoveRight.SliderValue = 0;
			MoveRight.SuperTooltipInfo = null;
			MoveRight.Tag = null;
			resources.ApplyResources(this.MoveRight, "Edit.MoveRight");
			MoveRight.Visible = true;
			MoveRight.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { App.View.MoveSelectionRight(); });
			MoveRight.UpdateAction += new EventHandler(MoveRight_UpdateAction);
			//
			// MoveUp
			//
			MoveUp.ActionName = "Edit.MoveUp";
			MoveUp.ButtonHighlighting = true;
			MoveUp.Checked = false;
			MoveUp.DisableShortcutInEditMode = true;
			MoveUp.EditTransition = EditTransition.SaveTextReEdit;
			MoveUp.Enabled = true;
			MoveUp.Image = null;
			MoveUp.ShortcutKey = Keys.Up;
			MoveUp.ShortcutKeyAlt = Keys.None;
			MoveUp.SliderValue = 0;
			MoveUp.SuperTooltipInfo = null;
			MoveUp.Tag = null;
			resources.ApplyResources(this.MoveUp, "Edit.MoveUp");
			MoveUp.Visible = true;
			MoveUp.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { App.View.MoveSelectionUp(); });
			MoveUp.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { MoveUp.Enabled = ViewNotNull && CurrentAbstraction != null; });
			//
			// MoveDown
			//
			MoveDown.ActionName = "Edit.MoveDown";
			MoveDown.ButtonHighlighting = true;
			MoveDown.Checked = false;
			MoveDown.DisableShortcutInEditMode = true;
			MoveDown.EditTransition = EditTransition.SaveTextReEdit;
			MoveDown.Enabled = true;
			MoveDown.Image = null;
			MoveDown.ShortcutKey = Keys.Down;
			MoveDown.ShortcutKeyAlt = Keys.None;
			MoveDown.SliderValue = 0;
			MoveDown.SuperTooltipInfo = null;
			MoveDown.Tag = null;
			resources.ApplyResources(this.MoveDown, "Edit.MoveDown");
			MoveDown.Visible = true;
			MoveDown.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { App.View.MoveSelectionDown(); });
			MoveDown.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { MoveDown.Enabled = ViewNotNull && CurrentAbstraction != null; });
			//
			// PanLeft
			//
			PanLeft.ActionName = "Edit.PanLeft";
			PanLeft.ButtonHighlighting = true;
			PanLeft.Checked = false;
			PanLeft.DisableShortcutInEditMode = true;
			PanLeft.EditTransition = EditTransition.SaveTextReEdit;
			PanLeft.Enabled = true;
			PanLeft.Image = null;
			PanLeft.ShortcutKey = Keys.Left;
			PanLeft.ShortcutKeyAlt = Keys.None;
			PanLeft.SliderValue = 0;
			PanLeft.SuperTooltipInfo = null;
			PanLeft.Tag = null;
			resources.ApplyResources(this.PanLeft, "Edit.PanLeft");
			PanLeft.Visible = true;
			PanLeft.ExecuteAction += new EventHandler(PanLeft_ExecuteAction);
			PanLeft.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                                    { PanLeft.Enabled = ViewNotNull && (CurrentAbstraction == null); });
			//
			// PanRight
			//
			PanRight.ActionName = "Edit.PanRight";
			PanRight.ButtonHighlighting = true;
			PanRight.Checked = false;
			PanRight.DisableShortcutInEditMode = true;
			PanRight.EditTransition = EditTransition.SaveTextReEdit;
			PanRight.Enabled = true;
			PanRight.Image = null;
			PanRight.ShortcutKey = Keys.Right;
			PanRight.ShortcutKeyAlt = Keys.None;
			PanRight.SliderValue = 0;
			PanRight.SuperTooltipInfo = null;
			PanRight.Tag = null;
			resources.ApplyResources(this.PanRight, "Edit.PanRight");
			PanRight.Visible = true;
			PanRight.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { App.View.PanRight(); });
			PanRight.UpdateAction += new EventHandler(PanRight_UpdateAction);
			//
			// PanUp
			//
			PanUp.ActionName = "Edit.PanUp";
			PanUp.ButtonHighlighting = true;
			PanUp.Checked = false;
			PanUp.DisableShortcutInEditMode = true;
			PanUp.EditTransition = EditTransition.SaveTextReEdit;
			PanUp.Enabled = true;
			PanUp.Image = null;
			PanUp.ShortcutKey = Keys.Up;
			PanUp.ShortcutKeyAlt = Keys.None;
			PanUp.SliderValue = 0;
			PanUp.SuperTooltipInfo = null;
			PanUp.Tag = null;
			resources.ApplyResources(this.PanUp, "Edit.PanUp");
			PanUp.Visible = true;
			PanUp.ExecuteAction += new EventHandler(PanUp_ExecuteAction);
			PanUp.UpdateAction += new EventHandler(PanUp_UpdateAction);
			//
			// PanDown
			//
			PanDown.ActionName = "Edit.PanDown";
			PanDown.ButtonHighlighting = true;
			PanDown.Checked = false;
			PanDown.DisableShortcutInEditMode = true;
			PanDown.EditTransition = EditTransition.SaveTextReEdit;
			PanDown.Enabled = true;
			PanDown.Image = null;
			PanDown.ShortcutKey = Keys.Down;
			PanDown.ShortcutKeyAlt = Keys.None;
			PanDown.SliderValue = 0;
			PanDown.SuperTooltipInfo = null;
			PanDown.Tag = null;
			resources.ApplyResources(this.PanDown, "Edit.PanDown");
			PanDown.Visible = true;
			PanDown.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { App.View.PanDown(); });
			PanDown.UpdateAction += new EventHandler(PanDown_UpdateAction);
			//
			// CreateReason
			//
			CreateReason.ActionName = "ContextMenu.Edit.CreateReason";
			CreateReason.ButtonHighlighting = true;
			CreateReason.Checked = false;
			CreateReason.DisableShortcutInEditMode = false;
			CreateReason.EditTransition = EditTransition.SaveTextReEdit;
			CreateReason.Enabled = true;
			CreateReason.Image = null;
			CreateReason.ShortcutKey = Keys.None;
			CreateReason.ShortcutKeyAlt = Keys.None;
			CreateReason.SliderValue = 0;
			CreateReason.SuperTooltipInfo = null;
			CreateReason.Tag = null;
			resources.ApplyResources(this.CreateReason, "ContextMenu.Edit.CreateReason");
			CreateReason.Visible = true;
			CreateReason.ExecuteAction += new EventHandler(CreateReason_ExecuteAction);
			CreateReason.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { CreateReason.Enabled = CanEditStructure; });
			//
			// CreateObjection
			//
			CreateObjection.ActionName = "ContextMenu.Edit.CreateObjection";
			CreateObjection.ButtonHighlighting = true;
			CreateObjection.Checked = false;
			CreateObjection.DisableShortcutInEditMode = false;
			CreateObjection.EditTransition = EditTransition.SaveTextReEdit;
			CreateObjection.Enabled = true;
			CreateObjection.Image = null;
			CreateObjection.ShortcutKey = Keys.None;
			CreateObjection.ShortcutKeyAlt = Keys.None;
			CreateObjection.SliderValue = 0;
			CreateObjection.SuperTooltipInfo = null;
			CreateObjection.Tag = null;
			resources.ApplyResources(this.CreateObjection, "ContextMenu.Edit.CreateObjection");
			CreateObjection.Visible = true;
			CreateObjection.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { this.CreateChildInBranch(sender, NodeFlavor.Objection); });
			CreateObjection.UpdateAction += new EventHandler(CreateObjection_UpdateAction);
			//
			// ConvertToNextPossible
			//
			ConvertToNextPossible.ActionName = "ContextMenu.Convert.Possible";
			ConvertToNextPossible.ButtonHighlighting = true;
			ConvertToNextPossible.Checked = false;
			ConvertToNextPossible.DisableShortcutInEditMode = false;
			ConvertToNextPossible.EditTransition = EditTransition.SaveTextReEdit;
			ConvertToNextPossible.Enabled = true;
			ConvertToNextPossible.Image = null;
			ConvertToNextPossible.ShortcutKey = (
                Keys.M | Keys.Control);
			ConvertToNextPossible.ShortcutKeyAlt = Keys.None;
			ConvertToNextPossible.SliderValue = 0;
			ConvertToNextPossible.SuperTooltipInfo = null;
			ConvertToNextPossible.Tag = null;
			resources.ApplyResources(this.ConvertToNextPossible, "ContextMenu.Convert.Possible");
			ConvertToNextPossible.Visible = true;
			ConvertToNextPossible.ExecuteAction += new EventHandler(ConvertToNextPossible_ExecuteAction);
			ConvertToNextPossible.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { ConvertToNextPossible.Enabled =
                          CanEditStructure && CurrentAbstraction != null &&
                             (CanBeConvertedToAPossibility(CurrentAbstraction) ||
                              CurrentAbstraction.IsInternal &&
                              CanBeConvertedToAPossibility(CurrentAbstraction.Parent)); });
			//
			// EvaluateAsAccept
			//
			EvaluateAsAccept.ActionName = "ContextMenu.Evaluate.Accept";
			EvaluateAsAccept.ButtonHighlighting = true;
			EvaluateAsAccept.Checked = false;
			EvaluateAsAccept.DisableShortcutInEditMode = false;
			EvaluateAsAccept.EditTransition = EditTransition.SaveTextReEdit;
			EvaluateAsAccept.Enabled = true;
			EvaluateAsAccept.Image = null;
			EvaluateAsAccept.ShortcutKey = Keys.None;
			EvaluateAsAccept.ShortcutKeyAlt = Keys.None;
			EvaluateAsAccept.SliderValue = 0;
			EvaluateAsAccept.SuperTooltipInfo = null;
			EvaluateAsAccept.Tag = null;
			resources.ApplyResources(this.EvaluateAsAccept, "ContextMenu.Evaluate.Accept");
			EvaluateAsAccept.Visible = true;
			EvaluateAsAccept.ExecuteAction += new EventHandler(EvaluateAsAccept_ExecuteAction);
			EvaluateAsAccept.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { UpdateEvaluationAction(sender as Action, NodeFlavor.Claim, NodeFlavor.Basis, Rating.Accept); 
                  UpdateEvaluationActionDescription(this.EvaluateAsAccept, 
                                                    LocalizedString.Solid, LocalizedString.Accept); });
			//
			// EvaluateAsReject
			//
			EvaluateAsReject.ActionName = "ContextMenu.Evaluate.Reject";
			EvaluateAsReject.ButtonHighlighting = true;
			EvaluateAsReject.Checked = false;
			EvaluateAsReject.DisableShortcutInEditMode = false;
			EvaluateAsReject.EditTransition = EditTransition.SaveTextReEdit;
			EvaluateAsReject.Enabled = true;
			EvaluateAsReject.Image = null;
			EvaluateAsReject.ShortcutKey = Keys.None;
			EvaluateAsReject.ShortcutKeyAlt = Keys.None;
			EvaluateAsReject.SliderValue = 0;
			EvaluateAsReject.SuperTooltipInfo = null;
			EvaluateAsReject.Tag = null;
			resources.ApplyResources(this.EvaluateAsReject, "ContextMenu.Evaluate.Reject");
			EvaluateAsReject.Visible = true;
			EvaluateAsReject.ExecuteAction += new EventHandler(EvaluateAsReject_ExecuteAction);
			EvaluateAsReject.UpdateAction += new EventHandler(EvaluateAsReject_UpdateAction);
			//
			// EvaluateAsTakeNoStand
			//
			EvaluateAsTakeNoStand.ActionName = "ContextMenu.Evaluate.Neutral";
			EvaluateAsTakeNoStand.ButtonHighlighting = true;
			EvaluateAsTakeNoStand.Checked = false;
			EvaluateAsTakeNoStand.DisableShortcutInEditMode = false;
			EvaluateAsTakeNoStand.EditTransition = EditTransition.SaveTextReEdit;
			EvaluateAsTakeNoStand.Enabled = true;
			EvaluateAsTakeNoStand.Image = null;
			EvaluateAsTakeNoStand.ShortcutKey = Keys.None;
			EvaluateAsTakeNoStand.ShortcutKeyAlt = Keys.None;
			EvaluateAsTakeNoStand.SliderValue = 0;
			EvaluateAsTakeNoStand.SuperTooltipInfo = null;
			EvaluateAsTakeNoStand.Tag = null;
			resources.ApplyResources(this.EvaluateAsTakeNoStand, "ContextMenu.Evaluate.Neutral");
			EvaluateAsTakeNoStand.Visible = true;
			EvaluateAsTakeNoStand.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { SetEvaluationTo(Rating.TakeNoStand); });
			EvaluateAsTakeNoStand.UpdateAction += new EventHandler(EvaluateAsTakeNoStand_UpdateAction);
			//
			// Unevaluate
			//
			Unevaluate.ActionName = "ContextMenu.Evaluate.Unevaluate";
			Unevaluate.ButtonHighlighting = true;
			Unevaluate.Checked = false;
			Unevaluate.DisableShortcutInEditMode = false;
			Unevaluate.EditTransition = EditTransition.SaveTextReEdit;
			Unevaluate.Enabled = true;
			Unevaluate.Image = null;
			Unevaluate.ShortcutKey = Keys.None;
			Unevaluate.ShortcutKeyAlt = Keys.None;
			Unevaluate.SliderValue = 0;
			Unevaluate.SuperTooltipInfo = null;
			Unevaluate.Tag = null;
			resources.ApplyResources(this.Unevaluate, "ContextMenu.Evaluate.Unevaluate");
			Unevaluate.Visible = true;
			Unevaluate.ExecuteAction += new EventHandler(Unevaluate_ExecuteAction);
			Unevaluate.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { Unevaluate.Enabled = (CanEditContent &&
                              App.View != null && CurrentAbstraction != null); });
			// ClearAllEvaluationsOnMap
			ClearAllEvaluationsOnMap.ActionName = "ContextMenu.Evaluate.ClearAllEvaluationsOnMap";
			ClearAllEvaluationsOnMap.ButtonHighlighting = true;
			ClearAllEvaluationsOnMap.Checked = false;
			ClearAllEvaluationsOnMap.DisableShortcutInEditMode = false;
			ClearAllEvaluationsOnMap.EditTransition = EditTransition.SaveTextReEdit;
			ClearAllEvaluationsOnMap.Enabled = true;
			ClearAllEvaluationsOnMap.Image = null;
			ClearAllEvaluationsOnMap.ShortcutKey = Keys.None;
			ClearAllEvaluationsOnMap.ShortcutKeyAlt = Keys.None;
			ClearAllEvaluationsOnMap.SliderValue = 0;
			ClearAllEvaluationsOnMap.SuperTooltipInfo = null;
			ClearAllEvaluationsOnMap.Tag = null;
			resources.ApplyResources(this.ClearAllEvaluationsOnMap, "ContextMenu.Evaluate.ClearAllEvaluationsOnMap");
			ClearAllEvaluationsOnMap.Visible = true;
			ClearAllEvaluationsOnMap.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                           { App.ClearAllEvaluationsOnMap(CurrentAbstraction); });
			ClearAllEvaluationsOnMap.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                           { ClearAllEvaluationsOnMap.Enabled = (CanEditContent &&
                                          CurrentAbstraction != null); });
			//
			// ClearAllEvaluationsOnWorkspace
			//
			ClearAllEvaluationsOnWorkspace.ActionName = "ContextMenu.Evaluate.ClearAllEvaluationsOnWorkspace";
			ClearAllEvaluationsOnWorkspace.ButtonHighlighting = true;
			ClearAllEvaluationsOnWorkspace.Checked = false;
			ClearAllEvaluationsOnWorkspace.DisableShortcutInEditMode = false;
			ClearAllEvaluationsOnWorkspace.EditTransition = EditTransition.SaveTextReEdit;
			ClearAllEvaluationsOnWorkspace.Enabled = true;
			ClearAllEvaluationsOnWorkspace.Image = null;
			ClearAllEvaluationsOnWorkspace.ShortcutKey = Keys.None;
			ClearAllEvaluationsOnWorkspace.ShortcutKeyAlt = Keys.None;
			ClearAllEvaluationsOnWorkspace.SliderValue = 0;
			ClearAllEvaluationsOnWorkspace.SuperTooltipInfo = null;
			ClearAllEvaluationsOnWorkspace.Tag = null;
			resources.ApplyResources(this.ClearAllEvaluationsOnWorkspace, "ContextMenu.Evaluate.ClearAllEvaluationsOnWorkspace");
			ClearAllEvaluationsOnWorkspace.Visible = true;
			ClearAllEvaluationsOnWorkspace.ExecuteAction += delegate(object sender, EventArgs e) {
					App.StartBlock();
					foreach(INode map in App.RootNodes) {
						App.ClearAllEvaluationsOnMap(map);
					}
					App.EndBlock();
				}; 
			ClearAllEvaluationsOnWorkspace.UpdateAction += delegate(object sender, EventArgs e) {
					ClearAllEvaluationsOnWorkspace.Enabled = (CanEditContent && App.RootNodeCount > 0);
				};
			//
			// LayoutNormal
			//
			LayoutNormal.ActionName = "View.FlowLayout.Normal";
			LayoutNormal.ButtonHighlighting = true;
			LayoutNormal.Checked = false;
			LayoutNormal.DisableShortcutInEditMode = false;
			LayoutNormal.EditTransition = EditTransition.SaveTextExitEdit;
			LayoutNormal.Enabled = true;
			LayoutNormal.Image = null;
			LayoutNormal.ShortcutKey = Keys.None;
			LayoutNormal.ShortcutKeyAlt = Keys.None;
			LayoutNormal.SliderValue = 0;
			LayoutNormal.SuperTooltipInfo = null;
			LayoutNormal.Tag = null;
			resources.ApplyResources(this.LayoutNormal, "View.FlowLayout.Normal");
			LayoutNormal.Visible = true;
			LayoutNormal.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { SetFlowLayout(LayoutStyle.Normal); });
			LayoutNormal.UpdateAction += new EventHandler(LayoutNormal_UpdateAction);
			//
			// LayoutShowAncestors
			//
			LayoutShowAncestors.ActionName = "View.FlowLayout.ShowAncestors";
			LayoutShowAncestors.ButtonHighlighting = true;
			LayoutShowAncestors.Checked = false;
			LayoutShowAncestors.DisableShortcutInEditMode = false;
			LayoutShowAncestors.EditTransition = EditTransition.SaveTextExitEdit;
			LayoutShowAncestors.Enabled = true;
			LayoutShowAncestors.Image = null;
			LayoutShowAncestors.ShortcutKey = Keys.None;
			LayoutShowAncestors.ShortcutKeyAlt = Keys.None;
			LayoutShowAncestors.SliderValue = 0;
			LayoutShowAncestors.SuperTooltipInfo = null;
			LayoutShowAncestors.Tag = null;
			resources.ApplyResources(this.LayoutShowAncestors, "View.FlowLayout.ShowAncestors");
			LayoutShowAncestors.Visible = true;
			LayoutShowAncestors.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
				{ SetFlowLayout(LayoutStyle.ShowAncestors); });
			LayoutShowAncestors.UpdateAction += new EventHandler(LayoutShowAncestors_UpdateAction);
			//
			// LayoutShowDescendants
			//
			LayoutShowDescendants.ActionName = "View.FlowLayout.ShowDescendants";
			LayoutShowDescendants.ButtonHighlighting = true;
			LayoutShowDescendants.Checked = false;
			LayoutShowDescendants.DisableShortcutInEditMode = false;
			LayoutShowDescendants.EditTransition = EditTransition.SaveTextExitEdit;
			LayoutShowDescendants.Enabled = true;
			LayoutShowDescendants.Image = null;
			LayoutShowDescendants.ShortcutKey = Keys.None;
			LayoutShowDescendants.ShortcutKeyAlt = Keys.None;
			LayoutShowDescendants.SliderValue = 0;
			LayoutShowDescendants.SuperTooltipInfo = null;
			LayoutShowDescendants.Tag = null;
			resources.ApplyResources(this.LayoutShowDescendants, "View.FlowLayout.ShowDescendants");
			LayoutShowDescendants.Visible = true;
			LayoutShowDescendants.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
				{ SetFlowLayout(LayoutStyle.ShowDescendants); });
			LayoutShowDescendants.UpdateAction += new EventHandler(LayoutShowDescendants_UpdateAction);
			//
			// LayoutCompact
			//
			LayoutCompact.ActionName = "View.FlowLayout.Compact";
			LayoutCompact.ButtonHighlighting = true;
			LayoutCompact.Checked = false;
			LayoutCompact.DisableShortcutInEditMode = false;
			LayoutCompact.EditTransition = EditTransition.SaveTextExitEdit;
			LayoutCompact.Enabled = true;
			LayoutCompact.Image = null;
			LayoutCompact.ShortcutKey = Keys.None;
			LayoutCompact.ShortcutKeyAlt = Keys.None;
			LayoutCompact.SliderValue = 0;
			LayoutCompact.SuperTooltipInfo = null;
			LayoutCompact.Tag = null;
			resources.ApplyResources(this.LayoutCompact, "View.FlowLayout.Compact");
			LayoutCompact.Visible = true;
			LayoutCompact.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
				{ SetFlowLayout(LayoutStyle.Compact); });
			LayoutCompact.UpdateAction += new EventHandler(LayoutCompact_UpdateAction);
			//
			// LayoutShowFamily
			//
			LayoutShowFamily.ActionName = "View.FlowLayout.ShowFamily";
			LayoutShowFamily.ButtonHighlighting = true;
			LayoutShowFamily.Checked = false;
			LayoutShowFamily.DisableShortcutInEditMode = false;
			LayoutShowFamily.EditTransition = EditTransition.SaveTextExitEdit;
			LayoutShowFamily.Enabled = true;
			LayoutShowFamily.Image = null;
			LayoutShowFamily.ShortcutKey = Keys.None;
			LayoutShowFamily.ShortcutKeyAlt = Keys.None;
			LayoutShowFamily.SliderValue = 0;
			LayoutShowFamily.SuperTooltipInfo = null;
			LayoutShowFamily.Tag = null;
			resources.ApplyResources(this.LayoutShowFamily, "View.FlowLayout.ShowFamily");
			LayoutShowFamily.Visible = true;
			LayoutShowFamily.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
				{ SetFlowLayout(LayoutStyle.ShowFamily); });
			LayoutShowFamily.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { UpdateLayoutAction(LayoutShowFamily, LayoutStyle.ShowFamily); });
			//
			// Print
			//
			Print.ActionName = "Print";
			Print.ButtonHighlighting = true;
			Print.Checked = false;
			Print.DisableShortcutInEditMode = false;
			Print.EditTransition = EditTransition.SaveTextReEdit;
			Print.Enabled = true;
			Print.Image = Images.Print;
			Print.ShortcutKey = (
                Keys.P | Keys.Control);
			Print.ShortcutKeyAlt = Keys.None;
			Print.SliderValue = 0;
			Print.SuperTooltipInfo = null;
			Print.Tag = null;
			resources.ApplyResources(this.Print, "Print");
			Print.Visible = true;
			Print.ExecuteAction += new EventHandler(PrintMap_ExecuteAction);
			Print.UpdateAction += new EventHandler(PrintMap_UpdateAction);
			//
			// PrintPagePreviewToggle
			//
			PrintPagePreviewToggle.ActionName = "Print.PagePreviewToggle";
			PrintPagePreviewToggle.ButtonHighlighting = true;
			PrintPagePreviewToggle.Checked = false;
			PrintPagePreviewToggle.DisableShortcutInEditMode = false;
			PrintPagePreviewToggle.EditTransition = EditTransition.TakeNoAction;
			PrintPagePreviewToggle.Enabled = true;
			PrintPagePreviewToggle.Image = null;
			PrintPagePreviewToggle.ShortcutKey = Keys.None;
			PrintPagePreviewToggle.ShortcutKeyAlt = Keys.None;
			PrintPagePreviewToggle.SliderValue = 0;
			PrintPagePreviewToggle.SuperTooltipInfo = null;
			PrintPagePreviewToggle.Tag = null;
			resources.ApplyResources(this.PrintPagePreviewToggle, "Print.PagePreviewToggle");
			PrintPagePreviewToggle.Visible = true;
			PrintPagePreviewToggle.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                                { CurrentFernView.ShowPrintPagePreview(!PrintPagePreviewToggle.Checked, true); });
			PrintPagePreviewToggle.UpdateAction += new EventHandler(PrintPagePreviewToggle_UpdateAction);
			//
			// PrintPortrait
			//
			PrintPortrait.ActionName = "Print.Portrait";
			PrintPortrait.ButtonHighlighting = true;
			PrintPortrait.Checked = false;
			PrintPortrait.DisableShortcutInEditMode = false;
			PrintPortrait.EditTransition = EditTransition.TakeNoAction;
			PrintPortrait.Enabled = true;
			PrintPortrait.Image = null;
			PrintPortrait.ShortcutKey = Keys.None;
			PrintPortrait.ShortcutKeyAlt = Keys.None;
			PrintPortrait.SliderValue = 0;
			PrintPortrait.SuperTooltipInfo = null;
			PrintPortrait.Tag = null;
			resources.ApplyResources(this.PrintPortrait, "Print.Portrait");
			PrintPortrait.Visible = true;
			PrintPortrait.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                                    { PrintSetLandscape(false); });
			PrintPortrait.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { PrintPortrait.Enabled = PrintViewIsAvailable;
                  PrintPortrait.Checked = PrintPortrait.Enabled &&
                      !App.View.PrintManager.PageSettingsWrapper.Landscape; });
			//
			// PrintLandscape
			//
			PrintLandscape.ActionName = "Print.Landscape";
			PrintLandscape.ButtonHighlighting = true;
			PrintLandscape.Checked = false;
			PrintLandscape.DisableShortcutInEditMode = false;
			PrintLandscape.EditTransition = EditTransition.TakeNoAction;
			PrintLandscape.Enabled = true;
			PrintLandscape.Image = null;
			PrintLandscape.ShortcutKey = Keys.None;
			PrintLandscape.ShortcutKeyAlt = Keys.None;
			PrintLandscape.SliderValue = 0;
			PrintLandscape.SuperTooltipInfo = null;
			PrintLandscape.Tag = null;
			resources.ApplyResources(this.PrintLandscape, "Print.Landscape");
			PrintLandscape.Visible = true;
			PrintLandscape.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                                    { PrintSetLandscape(true); });
			PrintLandscape.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { PrintLandscape.Enabled = PrintViewIsAvailable;
                  PrintLandscape.Checked = PrintLandscape.Enabled &&
                       App.View.PrintManager.PageSettingsWrapper.Landscape; });
			//
			// PrintPageSetup
			//
			PrintPageSetup.ActionName = "Print.PageSetupDialog";
			PrintPageSetup.ButtonHighlighting = true;
			PrintPageSetup.Checked = false;
			PrintPageSetup.DisableShortcutInEditMode = false;
			PrintPageSetup.EditTransition = EditTransition.TakeNoAction;
			PrintPageSetup.Enabled = true;
			PrintPageSetup.Image = null;
			PrintPageSetup.ShortcutKey = Keys.None;
			PrintPageSetup.ShortcutKeyAlt = Keys.None;
			PrintPageSetup.SliderValue = 0;
			PrintPageSetup.SuperTooltipInfo = null;
			PrintPageSetup.Tag = null;
			resources.ApplyResources(this.PrintPageSetup, "Print.PageSetupDialog");
			PrintPageSetup.Visible = true;
			PrintPageSetup.ExecuteAction += new EventHandler(PrintPageSetupDialogDisplay);
			PrintPageSetup.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                                    { PrintPageSetup.Enabled = PrintViewIsAvailable; });
			//
			// PrintRangeWorkspace
			//
			PrintRangeWorkspace.ActionName = "Print.Workspace";
			PrintRangeWorkspace.ButtonHighlighting = true;
			PrintRangeWorkspace.Checked = false;
			PrintRangeWorkspace.DisableShortcutInEditMode = false;
			PrintRangeWorkspace.EditTransition = EditTransition.TakeNoAction;
			PrintRangeWorkspace.Enabled = true;
			PrintRangeWorkspace.Image = null;
			PrintRangeWorkspace.ShortcutKey = Keys.None;
			PrintRangeWorkspace.ShortcutKeyAlt = Keys.None;
			PrintRangeWorkspace.SliderValue = 0;
			PrintRangeWorkspace.SuperTooltipInfo = null;
			PrintRangeWorkspace.Tag = null;
			resources.ApplyResources(this.PrintRangeWorkspace, "Print.Workspace");
			PrintRangeWorkspace.Visible = true;
			PrintRangeWorkspace.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                                    { CurrentFernView.PrintRange = PrintRange.Workspace; });
			PrintRangeWorkspace.UpdateAction += new EventHandler(PrintRangeWorkspace_UpdateAction);
			//
			// PrintRangeMap
			//
			PrintRangeMap.ActionName = "Print.Map";
			PrintRangeMap.ButtonHighlighting = true;
			PrintRangeMap.Checked = false;
			PrintRangeMap.DisableShortcutInEditMode = false;
			PrintRangeMap.EditTransition = EditTransition.TakeNoAction;
			PrintRangeMap.Enabled = true;
			PrintRangeMap.Image = null;
			PrintRangeMap.ShortcutKey = Keys.None;
			PrintRangeMap.ShortcutKeyAlt = Keys.None;
			PrintRangeMap.SliderValue = 0;
			PrintRangeMap.SuperTooltipInfo = null;
			PrintRangeMap.Tag = null;
			resources.ApplyResources(this.PrintRangeMap, "Print.Map");
			PrintRangeMap.Visible = true;
			PrintRangeMap.ExecuteAction += new EventHandler(PrintRangeMap_ExecuteAction);
			PrintRangeMap.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { PrintRangeMap.Enabled = PrintViewIsAvailable && App.View is FernView;
                  PrintRangeMap.Checked = PrintRangeMap.Enabled &&
                      CurrentFernView.PrintRange == PrintRange.Map; });
			//
			// PrintSetZoom
			//
			PrintSetZoom.ActionName = "Print.Zoom";
			PrintSetZoom.ButtonHighlighting = true;
			PrintSetZoom.Checked = false;
			PrintSetZoom.DisableShortcutInEditMode = false;
			PrintSetZoom.EditTransition = EditTransition.TakeNoAction;
			PrintSetZoom.Enabled = true;
			PrintSetZoom.Image = null;
			PrintSetZoom.ShortcutKey = Keys.None;
			PrintSetZoom.ShortcutKeyAlt = Keys.None;
			PrintSetZoom.SliderValue = 0;
			PrintSetZoom.SuperTooltipInfo = null;
			PrintSetZoom.Tag = null;
			resources.ApplyResources(this.PrintSetZoom, "Print.Zoom");
			PrintSetZoom.Visible = true;
			PrintSetZoom.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                           { CurrentFernView.PrintPage.Zoom = (PrintZoom)((sender as ComboBoxItem).SelectedItem as ComboItem).Tag; });
			PrintSetZoom.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                                    { PrintSetZoom.Enabled = (CurrentFernView != null); });
			//
			// PrintMultiPageGuides
			//
			PrintMultiPageGuides.ActionName = "Print.MultiPageGuides";
			PrintMultiPageGuides.ButtonHighlighting = true;
			PrintMultiPageGuides.Checked = false;
			PrintMultiPageGuides.DisableShortcutInEditMode = false;
			PrintMultiPageGuides.EditTransition = EditTransition.SaveTextReEdit;
			PrintMultiPageGuides.Enabled = true;
			PrintMultiPageGuides.Image = null;
			PrintMultiPageGuides.ShortcutKey = Keys.None;
			PrintMultiPageGuides.ShortcutKeyAlt = Keys.None;
			PrintMultiPageGuides.SliderValue = 0;
			PrintMultiPageGuides.SuperTooltipInfo = null;
			PrintMultiPageGuides.Tag = null;
			resources.ApplyResources(this.PrintMultiPageGuides, "Print.MultiPageGuides");
			PrintMultiPageGuides.Visible = true;
			PrintMultiPageGuides.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                         { CurrentFernView.PrintPage.ShowMultiPageGuides = (sender as CheckBoxItem).Checked; });
			PrintMultiPageGuides.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                   { PrintMultiPageGuides.Enabled = (CurrentFernView != null);
                     PrintMultiPageGuides.Checked = PrintMultiPageGuides.Enabled &&
                          CurrentFernView.PrintPage.ShowMultiPageGuides; });
			//
			// ZoomToFitPage
			//
			ZoomToFitPage.ActionName = "Zoom.ToFitPage";
			ZoomToFitPage.ButtonHighlighting = true;
			ZoomToFitPage.Checked = false;
			ZoomToFitPage.DisableShortcutInEditMode = false;
			ZoomToFitPage.EditTransition = EditTransition.TakeNoAction;
			ZoomToFitPage.Enabled = true;
			ZoomToFitPage.Image = null;
			ZoomToFitPage.ShortcutKey = Keys.None;
			ZoomToFitPage.ShortcutKeyAlt = Keys.None;
			ZoomToFitPage.SliderValue = 0;
			ZoomToFitPage.SuperTooltipInfo = null;
			ZoomToFitPage.Tag = null;
			resources.ApplyResources(this.ZoomToFitPage, "Zoom.ToFitPage");
			ZoomToFitPage.Visible = true;
			ZoomToFitPage.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                         { CurrentFernView.ZoomToFitPage(); });
			ZoomToFitPage.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                         { ZoomToFitPage.Enabled = (PrintViewIsAvailable &&
                                  App.View is FernView && CurrentFernView.PrintPage.IsVisible); });
			//
			// ZoomToFitMap
			//
			ZoomToFitMap.ActionName = "Zoom.ToFitMap";
			ZoomToFitMap.ButtonHighlighting = true;
			ZoomToFitMap.Checked = false;
			ZoomToFitMap.DisableShortcutInEditMode = false;
			ZoomToFitMap.EditTransition = EditTransition.TakeNoAction;
			ZoomToFitMap.Enabled = true;
			ZoomToFitMap.Image = null;
			ZoomToFitMap.ShortcutKey = Keys.F9;
			ZoomToFitMap.ShortcutKeyAlt = Keys.None;
			ZoomToFitMap.SliderValue = 0;
			ZoomToFitMap.SuperTooltipInfo = null;
			ZoomToFitMap.Tag = null;
			resources.ApplyResources(this.ZoomToFitMap, "Zoom.ToFitMap");
			ZoomToFitMap.Visible = true;
			ZoomToFitMap.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                         { CurrentFernView.ZoomToFitMap(true); });
			ZoomToFitMap.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                         { ZoomToFitMap.Enabled = ViewNotNull && App.View is FernView &&
                                  CurrentFernView != null && CurrentAbstraction != null; });
			//
			// ZoomToFitWorkspace
			//
			ZoomToFitWorkspace.ActionName = "Zoom.ToFitWorkspace";
			ZoomToFitWorkspace.ButtonHighlighting = true;
			ZoomToFitWorkspace.Checked = false;
			ZoomToFitWorkspace.DisableShortcutInEditMode = false;
			ZoomToFitWorkspace.EditTransition = EditTransition.TakeNoAction;
			ZoomToFitWorkspace.Enabled = true;
			ZoomToFitWorkspace.Image = null;
			ZoomToFitWorkspace.ShortcutKey = Keys.F8;
			ZoomToFitWorkspace.ShortcutKeyAlt = Keys.None;
			ZoomToFitWorkspace.SliderValue = 0;
			ZoomToFitWorkspace.SuperTooltipInfo = null;
			ZoomToFitWorkspace.Tag = null;
			resources.ApplyResources(this.ZoomToFitWorkspace, "Zoom.ToFitWorkspace");
			ZoomToFitWorkspace.Visible = true;
			ZoomToFitWorkspace.ExecuteAction += new EventHandler(ZoomToFitWorkspace_ExecuteAction);
			ZoomToFitWorkspace.UpdateAction += new EventHandler(ZoomToFitWorkspace_UpdateAction);
			//
			// ZoomStepIn
			//
			ZoomStepIn.ActionName = "Zoom.Increase";
			ZoomStepIn.ButtonHighlighting = true;
			ZoomStepIn.Checked = false;
			ZoomStepIn.DisableShortcutInEditMode = false;
			ZoomStepIn.EditTransition = EditTransition.TakeNoAction;
			ZoomStepIn.Enabled = true;
			ZoomStepIn.Image = Images.zoom_in;
			ZoomStepIn.ShortcutKey = (
                Keys.Oemplus | Keys.Control);
			ZoomStepIn.ShortcutKeyAlt = Keys.None;
			ZoomStepIn.SliderValue = 0;
			ZoomStepIn.SuperTooltipInfo = null;
			ZoomStepIn.Tag = null;
			resources.ApplyResources(this.ZoomStepIn, "Zoom.Increase");
			ZoomStepIn.Visible = true;
			ZoomStepIn.ExecuteAction += new EventHandler(ZoomStepIn_ExecuteAction);
			ZoomStepIn.UpdateAction += new EventHandler(ZoomStepIn_UpdateAction);
			//
			// ZoomStepOut
			//
			ZoomStepOut.ActionName = "Zoom.Decrease";
			ZoomStepOut.ButtonHighlighting = true;
			ZoomStepOut.Checked = false;
			ZoomStepOut.DisableShortcutInEditMode = false;
			ZoomStepOut.EditTransition = EditTransition.TakeNoAction;
			ZoomStepOut.Enabled = true;
			ZoomStepOut.Image = Images.zoom_out;
			ZoomStepOut.ShortcutKey = (
                Keys.OemMinus | Keys.Control);
			ZoomStepOut.ShortcutKeyAlt = Keys.None;
			ZoomStepOut.SliderValue = 0;
			ZoomStepOut.SuperTooltipInfo = null;
			ZoomStepOut.Tag = null;
			resources.ApplyResources(this.ZoomStepOut, "Zoom.Decrease");
			ZoomStepOut.Visible = true;
			ZoomStepOut.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { App.View.RelativeZoom(-1F); });
			ZoomStepOut.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                                  { ZoomStepOut.Enabled = (ViewNotNull &&
                                                    App.View.CanZoom() &&
                                                    !Workspace.IsWorkspaceEmpty); });
			//
			// NewDocument
			//
			NewDocument.ActionName = "File.NewDocument";
			NewDocument.ButtonHighlighting = true;
			NewDocument.Checked = false;
			NewDocument.DisableShortcutInEditMode = false;
			NewDocument.EditTransition = EditTransition.SaveTextExitEdit;
			NewDocument.Enabled = true;
			NewDocument.Image = null;
			NewDocument.ShortcutKey = (
                Keys.N | Keys.Control);
			NewDocument.ShortcutKeyAlt = Keys.None;
			NewDocument.SliderValue = 0;
			NewDocument.SuperTooltipInfo = null;
			NewDocument.Tag = null;
			resources.ApplyResources(this.NewDocument, "File.NewDocument");
			NewDocument.Visible = true;
			NewDocument.ExecuteAction += new EventHandler(NewDocument_ExecuteAction);
			NewDocument.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                            { (sender as Action).Enabled = !EditionManager.IsReader; });
			//
			// Open
			//
			Open.ActionName = "File.Open";
			Open.ButtonHighlighting = true;
			Open.Checked = false;
			Open.DisableShortcutInEditMode = false;
			Open.EditTransition = EditTransition.SaveTextExitEdit;
			Open.Enabled = true;
			Open.Image = null;
			Open.ShortcutKey = (
                Keys.O | Keys.Control);
			Open.ShortcutKeyAlt = Keys.None;
			Open.SliderValue = 0;
			Open.SuperTooltipInfo = null;
			Open.Tag = null;
			resources.ApplyResources(this.Open, "File.Open");
			Open.Visible = true;
			Open.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { Workspace.InstanceServices.InteractiveOpen(); });
			//
			// OpenInNewWindow
			//
			OpenInNewWindow.ActionName = "File.OpenInNewWindow";
			OpenInNewWindow.ButtonHighlighting = true;
			OpenInNewWindow.Checked = false;
			OpenInNewWindow.DisableShortcutInEditMode = false;
			OpenInNewWindow.EditTransition = EditTransition.SaveTextExitEdit;
			OpenInNewWindow.Enabled = true;
			OpenInNewWindow.Image = null;
			OpenInNewWindow.ShortcutKey = Keys.None;
			OpenInNewWindow.ShortcutKeyAlt = Keys.None;
			OpenInNewWindow.SliderValue = 0;
			OpenInNewWindow.SuperTooltipInfo = null;
			OpenInNewWindow.Tag = null;
			resources.ApplyResources(this.OpenInNewWindow, "File.OpenInNewWindow");
			OpenInNewWindow.Visible = true;
			OpenInNewWindow.ExecuteAction += new EventHandler(OpenInNewWindow_ExecuteAction);
			//
			// Save
			//
			Save.ActionName = "File.Save";
			Save.ButtonHighlighting = true;
			Save.Checked = false;
			Save.DisableShortcutInEditMode = false;
			Save.EditTransition = EditTransition.SaveTextReEdit;
			Save.Enabled = true;
			Save.Image = null;
			Save.ShortcutKey = (
                Keys.S | Keys.Control);
			Save.ShortcutKeyAlt = Keys.None;
			Save.SliderValue = 0;
			Save.SuperTooltipInfo = null;
			Save.Tag = null;
			resources.ApplyResources(this.Save, "File.Save");
			Save.Visible = true;
			Save.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { Workspace.InstanceServices.AppDocument.InteractiveSave(); });
			Save.UpdateAction += new EventHandler(Save_UpdateAction);
			//
			// SaveAs
			//
			SaveAs.ActionName = "File.SaveAs";
			SaveAs.ButtonHighlighting = true;
			SaveAs.Checked = false;
			SaveAs.DisableShortcutInEditMode = false;
			SaveAs.EditTransition = EditTransition.SaveTextReEdit;
			SaveAs.Enabled = true;
			SaveAs.Image = null;
			SaveAs.ShortcutKey = Keys.None;
			SaveAs.ShortcutKeyAlt = Keys.None;
			SaveAs.SliderValue = 0;
			SaveAs.SuperTooltipInfo = null;
			SaveAs.Tag = null;
			resources.ApplyResources(this.SaveAs, "File.SaveAs");
			SaveAs.Visible = true;
			SaveAs.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { Workspace.InstanceServices.AppDocument.InteractiveSaveAs(); });
			SaveAs.UpdateAction += new EventHandler(SaveAs_UpdateAction);
			//
			// Close
			//
			Close.ActionName = "File.Close";
			Close.ButtonHighlighting = true;
			Close.Checked = false;
			Close.DisableShortcutInEditMode = false;
			Close.EditTransition = EditTransition.SaveTextExitEdit;
			Close.Enabled = true;
			Close.Image = null;
			Close.ShortcutKey = (
                Keys.W | Keys.Control);
			Close.ShortcutKeyAlt = (
                Keys.F4 | Keys.Control);
			Close.SliderValue = 0;
			Close.SuperTooltipInfo = null;
			Close.Tag = null;
			resources.ApplyResources(this.Close, "File.Close");
			Close.Visible = true;
			Close.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { if(Workspace.InstanceManager.GetOpenInstances().Length > 1)
                      Workspace.InstanceServices.InteractiveExit();
                  else
                      Workspace.InstanceServices.AppDocument.InteractiveClose(); });
			Close.UpdateAction += new EventHandler(Close_UpdateAction);
			//
			// Exit
			//
			Exit.ActionName = "File.QuitWorkspace";
			Exit.ButtonHighlighting = true;
			Exit.Checked = false;
			Exit.DisableShortcutInEditMode = false;
			Exit.EditTransition = EditTransition.SaveTextExitEdit;
			Exit.Enabled = true;
			Exit.Image = null;
			Exit.ShortcutKey = (
                Keys.F4 | Keys.Alt);
			Exit.ShortcutKeyAlt = Keys.None;
			Exit.SliderValue = 0;
			Exit.SuperTooltipInfo = null;
			Exit.Tag = null;
			resources.ApplyResources(this.Exit, "File.QuitWorkspace");
			Exit.Visible = true;
			Exit.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { Workspace.InstanceServices.InteractiveExit(); });
			//
			// PanLeftWithSelection
			//
			PanLeftWithSelection.ActionName = "View.PanLeftWithSelection";
			PanLeftWithSelection.ButtonHighlighting = true;
			PanLeftWithSelection.Checked = false;
			PanLeftWithSelection.DisableShortcutInEditMode = true;
			PanLeftWithSelection.EditTransition = EditTransition.TakeNoAction;
			PanLeftWithSelection.Enabled = true;
			PanLeftWithSelection.Image = null;
			PanLeftWithSelection.ShortcutKey = (
                Keys.Left | Keys.Shift | Keys.Control);
			PanLeftWithSelection.ShortcutKeyAlt = Keys.None;
			PanLeftWithSelection.SliderValue = 0;
			PanLeftWithSelection.SuperTooltipInfo = null;
			PanLeftWithSelection.Tag = null;
			resources.ApplyResources(this.PanLeftWithSelection, "View.PanLeftWithSelection");
			PanLeftWithSelection.Visible = true;
			PanLeftWithSelection.ExecuteAction += new EventHandler(PanLeftWithSelection_ExecuteAction);
			PanLeftWithSelection.UpdateAction += new EventHandler(PanWithSelection_UpdateAction);
			//
			// PanRightWithSelection
			//
			PanRightWithSelection.ActionName = "View.PanRightWithSelection";
			PanRightWithSelection.ButtonHighlighting = true;
			PanRightWithSelection.Checked = false;
			PanRightWithSelection.DisableShortcutInEditMode = true;
			PanRightWithSelection.EditTransition = EditTransition.TakeNoAction;
			PanRightWithSelection.Enabled = true;
			PanRightWithSelection.Image = null;
			PanRightWithSelection.ShortcutKey = (
                Keys.Right | Keys.Shift | Keys.Control);
			PanRightWithSelection.ShortcutKeyAlt = Keys.None;
			PanRightWithSelection.SliderValue = 0;
			PanRightWithSelection.SuperTooltipInfo = null;
			PanRightWithSelection.Tag = null;
			resources.ApplyResources(this.PanRightWithSelection, "View.PanRightWithSelection");
			PanRightWithSelection.Visible = true;
			PanRightWithSelection.ExecuteAction += new EventHandler(PanRightWithSelection_ExecuteAction);
			PanRightWithSelection.UpdateAction += new EventHandler(PanWithSelection_UpdateAction);
			//
			// PanUpWithSelection
			//
			PanUpWithSelection.ActionName = "View.PanUpWithSelection";
			PanUpWithSelection.ButtonHighlighting = true;
			PanUpWithSelection.Checked = false;
			PanUpWithSelection.DisableShortcutInEditMode = true;
			PanUpWithSelection.EditTransition = EditTransition.TakeNoAction;
			PanUpWithSelection.Enabled = true;
			PanUpWithSelection.Image = null;
			PanUpWithSelection.ShortcutKey = (
                Keys.Up | Keys.Shift | Keys.Control);
			PanUpWithSelection.ShortcutKeyAlt = Keys.None;
			PanUpWithSelection.SliderValue = 0;
			PanUpWithSelection.SuperTooltipInfo = null;
			PanUpWithSelection.Tag = null;
			resources.ApplyResources(this.PanUpWithSelection, "View.PanUpWithSelection");
			PanUpWithSelection.Visible = true;
			PanUpWithSelection.ExecuteAction += delegate(object sender, EventArgs e) { App.View.PanUp(); };
			PanUpWithSelection.UpdateAction += new EventHandler(PanWithSelection_UpdateAction);
			//
			// PanDownWithSelection
			//
			PanDownWithSelection.ActionName = "View.PanDownWithSelection";
			PanDownWithSelection.ButtonHighlighting = true;
			PanDownWithSelection.Checked = false;
			PanDownWithSelection.DisableShortcutInEditMode = true;
			PanDownWithSelection.EditTransition = EditTransition.TakeNoAction;
			PanDownWithSelection.Enabled = true;
			PanDownWithSelection.Image = null;
			PanDownWithSelection.ShortcutKey = (
                Keys.Down | Keys.Shift | Keys.Control);
			PanDownWithSelection.ShortcutKeyAlt = Keys.None;
			PanDownWithSelection.SliderValue = 0;
			PanDownWithSelection.SuperTooltipInfo = null;
			PanDownWithSelection.Tag = null;
			resources.ApplyResources(this.PanDownWithSelection, "View.PanDownWithSelection");
			PanDownWithSelection.Visible = true;
			PanDownWithSelection.ExecuteAction += new EventHandler(PanDownWithSelection_ExecuteAction);
			PanDownWithSelection.UpdateAction += new EventHandler(PanWithSelection_UpdateAction);
			//
			// ExportAsImage
			//
			ExportAsImage.ActionName = "File.ExportAsImage";
			ExportAsImage.ButtonHighlighting = true;
			ExportAsImage.Checked = false;
			ExportAsImage.DisableShortcutInEditMode = false;
			ExportAsImage.EditTransition = EditTransition.SaveTextReEdit;
			ExportAsImage.Enabled = true;
			ExportAsImage.Image = null;
			ExportAsImage.ShortcutKey = Keys.None;
			ExportAsImage.ShortcutKeyAlt = Keys.None;
			ExportAsImage.SliderValue = 0;
			ExportAsImage.SuperTooltipInfo = null;
			ExportAsImage.Tag = null;
			resources.ApplyResources(this.ExportAsImage, "File.ExportAsImage");
			ExportAsImage.Visible = true;
			ExportAsImage.ExecuteAction += new EventHandler(ExportAsImage_ExecuteAction);
			ExportAsImage.UpdateAction += new EventHandler(ExportAsImage_UpdateAction);
			//
			// ExportAsTextOutline
			//
			ExportAsTextOutline.ActionName = "File.ExportAsTextOutline";
			ExportAsTextOutline.ButtonHighlighting = true;
			ExportAsTextOutline.Checked = false;
			ExportAsTextOutline.DisableShortcutInEditMode = false;
			ExportAsTextOutline.EditTransition = EditTransition.SaveTextReEdit;
			ExportAsTextOutline.Enabled = true;
			ExportAsTextOutline.Image = null;
			ExportAsTextOutline.ShortcutKey = Keys.None;
			ExportAsTextOutline.ShortcutKeyAlt = Keys.None;
			ExportAsTextOutline.SliderValue = 0;
			ExportAsTextOutline.SuperTooltipInfo = null;
			ExportAsTextOutline.Tag = null;
			resources.ApplyResources(this.ExportAsTextOutline, "File.ExportAsTextOutline");
			ExportAsTextOutline.Visible = true;
			ExportAsTextOutline.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                                { CurrentFernView.ExportAsTextOutline(); });
			ExportAsTextOutline.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { ExportAsTextOutline.Enabled = CurrentFernView != null && CurrentAbstraction != null; });
			//
			// ExtendDown
			//
			ExtendDown.ActionName = "Edit.ExtendDown";
			ExtendDown.ButtonHighlighting = true;
			ExtendDown.Checked = false;
			ExtendDown.DisableShortcutInEditMode = false;
			ExtendDown.EditTransition = EditTransition.SaveTextReEdit;
			ExtendDown.Enabled = true;
			ExtendDown.Image = null;
			ExtendDown.ShortcutKey = Keys.Insert;
			ExtendDown.ShortcutKeyAlt = (
                Keys.Insert | Keys.Shift);
			ExtendDown.SliderValue = 0;
			ExtendDown.SuperTooltipInfo = null;
			ExtendDown.Tag = null;
			resources.ApplyResources(this.ExtendDown, "Edit.ExtendDown");
			ExtendDown.Visible = true;
			ExtendDown.ExecuteAction += delegate(object sender, EventArgs e) {
                    Workspace.StartBlock();
                    INode source = CurrentAbstraction;
					// Some node types are isolated, so make sure it's horizontal
					if(source.IsIsolated) {
						ControllerNode selection = this.CurrentFernView.Selection;
						if(selection.Orientation != NodeOrientation.Right) {
							CurrentFernView.ChangeMapOrientation(selection, NodeOrientation.Right);
						}
					}
                    INode newNode;
					if(CustomGroupManager.Contains(source.CustomGroup, source.CustomType)) {
						ITemplate template = CustomGroupManager.GetTemplate(source.CustomGroup, source.CustomType);
						string childGroup = template.DefaultChildGroup != String.Empty ? template.DefaultChildGroup : source.CustomGroup;
						if(template.DefaultChildType != String.Empty &&
						   CustomGroupManager.Contains(childGroup, template.DefaultChildType)) {
							template = CustomGroupManager.GetTemplate(childGroup, template.DefaultChildType);
						}
						Workspace.RunScript(template.Script);
                        newNode = CurrentAbstraction;
                    }
                    else if(source.IsAnnotation) {
                        newNode = Workspace.CreateAnnotation(source, NodeFlavor.Summary);
                    }
                    else {
                        newNode = Workspace.Create(Services.GetFlavor(source.Flavor.DefaultChildFlavor), true);
                        PropagateProperties(source, newNode);
                    }
                    if(source.Flavor.AsEnum == NodeFlavor.Summary ||
                        (source.MapLocked &&
                         !source.MapLockedExcluded.Contains(newNode.Flavor.AsEnum))
					) {
						App.View.MoveNextTo(newNode, source, Displacement.After);
					}
					else {
						Workspace.AttachToNewParent(newNode, source);
                    }
                    CommitStyleChanges();
					Workspace.EndBlock();
					GoIntoEditMode();
                }; 
			ExtendDown.UpdateAction += new EventHandler(ExtendDown_UpdateAction);
			//
			// ExtendRight
			//
			ExtendRight.ActionName = "Edit.ExtendRight";
			ExtendRight.ButtonHighlighting = true;
			ExtendRight.Checked = false;
			ExtendRight.DisableShortcutInEditMode = true;
			ExtendRight.EditTransition = EditTransition.SaveTextReEdit;
			ExtendRight.Enabled = true;
			ExtendRight.Image = null;
			ExtendRight.ShortcutKey = Keys.Return;
			ExtendRight.ShortcutKeyAlt = (
                Keys.Return | Keys.Shift);
			ExtendRight.SliderValue = 0;
			ExtendRight.SuperTooltipInfo = null;
			ExtendRight.Tag = null;
			resources.ApplyResources(this.ExtendRight, "Edit.ExtendRight");
			ExtendRight.Visible = true;
			ExtendRight.ExecuteAction += new EventHandler(ExtendRight_ExecuteAction);
			ExtendRight.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { ExtendRight.Enabled = CanEditStructure && CanExtend; });
			//
			// ExtendRightAsOuter_Keyboard
			//
			ExtendRightAsOuter_Keyboard.ActionName = "Edit.ExtendRightAsOuter";
			ExtendRightAsOuter_Keyboard.ButtonHighlighting = true;
			ExtendRightAsOuter_Keyboard.Checked = false;
			ExtendRightAsOuter_Keyboard.DisableShortcutInEditMode = false;
			ExtendRightAsOuter_Keyboard.EditTransition = EditTransition.SaveTextReEdit;
			ExtendRightAsOuter_Keyboard.Enabled = true;
			ExtendRightAsOuter_Keyboard.Image = null;
			ExtendRightAsOuter_Keyboard.ShortcutKey = (
                Keys.Return | Keys.Control);
			ExtendRightAsOuter_Keyboard.ShortcutKeyAlt = (
                Keys.Return | Keys.Shift | Keys.Control);
			ExtendRightAsOuter_Keyboard.SliderValue = 0;
			ExtendRightAsOuter_Keyboard.SuperTooltipInfo = null;
			ExtendRightAsOuter_Keyboard.Tag = null;
			resources.ApplyResources(this.ExtendRightAsOuter_Keyboard, "Edit.ExtendRightAsOuter");
			ExtendRightAsOuter_Keyboard.Visible = true;
			ExtendRightAsOuter_Keyboard.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                {   if(CurrentAbstraction.Parent != null && CurrentAbstraction.Parent.Flavor.IsCompound())
                        App.View.SetSelectionOnce(CurrentAbstraction.Parent);
                    CreateSibling();});
			ExtendRightAsOuter_Keyboard.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { ExtendRightAsOuter_Keyboard.Enabled = CanEditStructure && CanExtend; });
			//
			// DeleteAll
			//
			DeleteAll.ActionName = "Edit.DeleteAll";
			DeleteAll.ButtonHighlighting = true;
			DeleteAll.Checked = false;
			DeleteAll.DisableShortcutInEditMode = false;
			DeleteAll.EditTransition = EditTransition.SaveTextReEdit;
			DeleteAll.Enabled = true;
			DeleteAll.Image = null;
			DeleteAll.ShortcutKey = Keys.None;
			DeleteAll.ShortcutKeyAlt = Keys.None;
			DeleteAll.SliderValue = 0;
			DeleteAll.SuperTooltipInfo = null;
			DeleteAll.Tag = null;
			resources.ApplyResources(this.DeleteAll, "DeleteAll");
			DeleteAll.Visible = true;
			DeleteAll.ExecuteAction += new EventHandler(DeleteAll_ExecuteAction);
			DeleteAll.UpdateAction += new EventHandler(DeleteAll_UpdateAction);
			// CreateClaim
			CreateClaim.ActionName = "ContextMenu.Convert.Summary";
			CreateClaim.ButtonHighlighting = true;
			CreateClaim.Checked = false;
			CreateClaim.DisableShortcutInEditMode = false;
			CreateClaim.EditTransition = EditTransition.SaveTextReEdit;
			CreateClaim.Enabled = true;
			CreateClaim.Image = null;
			CreateClaim.ShortcutKey = Keys.None;
			CreateClaim.ShortcutKeyAlt = Keys.None;
			CreateClaim.SliderValue = 0;
			CreateClaim.SuperTooltipInfo = null;
			CreateClaim.Tag = null;
			resources.ApplyResources(this.CreateClaim, "ContextMenu.Convert.Summary");
			CreateClaim.Visible = true;
			CreateClaim.ExecuteAction += new EventHandler(CreateClaim_ExecuteAction);
			CreateClaim.UpdateAction += new EventHandler(CreateClaim_UpdateAction);
			// CreateCompoundReason
			CreateCompoundReason.ActionName = "ContextMenu.Convert.CompoundReason";
			CreateCompoundReason.ButtonHighlighting = true;
			CreateCompoundReason.Checked = false;
			CreateCompoundReason.DisableShortcutInEditMode = false;
			CreateCompoundReason.EditTransition = EditTransition.SaveTextReEdit;
			CreateCompoundReason.Enabled = true;
			CreateCompoundReason.Image = null;
			CreateCompoundReason.ShortcutKey = Keys.None;
			CreateCompoundReason.ShortcutKeyAlt = Keys.None;
			CreateCompoundReason.SliderValue = 0;
			CreateCompoundReason.SuperTooltipInfo = null;
			CreateCompoundReason.Tag = null;
			resources.ApplyResources(this.CreateCompoundReason, "ContextMenu.Convert.CompoundReason");
			CreateCompoundReason.Visible = true;
			CreateCompoundReason.ExecuteAction += new EventHandler(CreateCompoundReason_ExecuteAction);
			CreateCompoundReason.UpdateAction += new EventHandler(CreateCompoundReason_UpdateAction);
			// CreateCompoundObjection
			CreateCompoundObjection.ActionName = "ContextMenu.Convert.CompoundObjection";
			CreateCompoundObjection.ButtonHighlighting = true;
			CreateCompoundObjection.Checked = false;
			CreateCompoundObjection.DisableShortcutInEditMode = false;
			CreateCompoundObjection.EditTransition = EditTransition.SaveTextReEdit;
			CreateCompoundObjection.Enabled = true;
			CreateCompoundObjection.Image = null;
			CreateCompoundObjection.ShortcutKey = Keys.None;
			CreateCompoundObjection.ShortcutKeyAlt = Keys.None;
			CreateCompoundObjection.SliderValue = 0;
			CreateCompoundObjection.SuperTooltipInfo = null;
			CreateCompoundObjection.Tag = null;
			resources.ApplyResources(this.CreateCompoundObjection, "ContextMenu.Convert.CompoundObjection");
			CreateCompoundObjection.Visible = true;
			CreateCompoundObjection.ExecuteAction += delegate(object sender, EventArgs e) {
					CreateChildInBranch(sender, NodeFlavor.CompoundObjection); };
			CreateCompoundObjection.UpdateAction += delegate(object sender, EventArgs e) {
					CreateCompoundObjection.Enabled = CanEditStructure; };
			//
			// DisplayTemplatePanelToggle
			//
			DisplayTemplatePanelToggle.ActionName = "Display.TemplatePanelToggle";
			DisplayTemplatePanelToggle.ButtonHighlighting = true;
			DisplayTemplatePanelToggle.Checked = true;
			DisplayTemplatePanelToggle.DisableShortcutInEditMode = false;
			DisplayTemplatePanelToggle.EditTransition = EditTransition.TakeNoAction;
			DisplayTemplatePanelToggle.Enabled = true;
			DisplayTemplatePanelToggle.Image = null;
			DisplayTemplatePanelToggle.ShortcutKey = Keys.None;
			DisplayTemplatePanelToggle.ShortcutKeyAlt = Keys.None;
			DisplayTemplatePanelToggle.SliderValue = 0;
			DisplayTemplatePanelToggle.SuperTooltipInfo = null;
			DisplayTemplatePanelToggle.Tag = null;
			resources.ApplyResources(this.DisplayTemplatePanelToggle, "Display.TemplatePanelToggle");
			DisplayTemplatePanelToggle.Visible = true;
			DisplayTemplatePanelToggle.ExecuteAction += new EventHandler(DisplayTemplatePanelToggle_ExecuteAction);
			DisplayTemplatePanelToggle.UpdateAction += delegate(object sender, EventArgs e) {
				UpdateBooleanPreferenceAction(DisplayTemplatePanelToggle);
			};
			//
			// DisplayPanelRightToggle
			//
			DisplayPanelRightToggle.ActionName = "Display.PanelRightToggle";
			DisplayPanelRightToggle.ButtonHighlighting = true;
			DisplayPanelRightToggle.Checked = false;
			DisplayPanelRightToggle.DisableShortcutInEditMode = false;
			DisplayPanelRightToggle.EditTransition = EditTransition.TakeNoAction;
			DisplayPanelRightToggle.Enabled = true;
			DisplayPanelRightToggle.Image = null;
			DisplayPanelRightToggle.ShortcutKey = Keys.None;
			DisplayPanelRightToggle.ShortcutKeyAlt = Keys.None;
			DisplayPanelRightToggle.SliderValue = 0;
			DisplayPanelRightToggle.SuperTooltipInfo = null;
			DisplayPanelRightToggle.Tag = null;
			resources.ApplyResources(this.DisplayPanelRightToggle, "Display.PanelRightToggle");
			DisplayPanelRightToggle.Visible = true;
			DisplayPanelRightToggle.ExecuteAction += delegate(object sender, EventArgs e) {
					DisplayPanelRightToggle.Checked = !(DisplayPanelRightToggle.Checked);
					Workspace.InstanceServices.Gui.ShowTextPanel(DisplayPanelRightToggle.Checked); };
			DisplayPanelRightToggle.UpdateAction += delegate(object sender, EventArgs e) {
					DisplayPanelRightToggle.Enabled = true;
					UpdateBooleanPreferenceAction(DisplayPanelRightToggle);
				};
            // TreeTraversal
            TreeTraversal.ActionName = "View.TreeTraversal";
            TreeTraversal.ButtonHighlighting = true;
            TreeTraversal.Checked = false;
            TreeTraversal.DisableShortcutInEditMode = false;
            TreeTraversal.EditTransition = EditTransition.SaveTextReEdit;
            TreeTraversal.Enabled = true;
            TreeTraversal.Image = null;
            TreeTraversal.ShortcutKey = Keys.Tab;
            TreeTraversal.ShortcutKeyAlt = (
                Keys.Tab | Keys.Shift);
            TreeTraversal.SliderValue = 0;
            TreeTraversal.SuperTooltipInfo = null;
            TreeTraversal.Tag = null;
            resources.ApplyResources(this.TreeTraversal, "View.TreeTraversal");
            TreeTraversal.Visible = true;
            TreeTraversal.ExecuteAction += delegate(object sender, EventArgs e) {
                    INode next = Services.ShiftKeyDown ?
                                  CurrentAbstraction.GetPreviousForBreadthFirst() :
                                  CurrentAbstraction.GetNextForBreadthFirst();
                    if(next != null) {
                        CurrentFernView.SetSelectionOnce(next);    
                    }
                }; 
			TreeTraversal.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { TreeTraversal.Enabled = ViewNotNull && CurrentFernView != null && CurrentAbstraction != null; });
			//
			// AddView
			//
			AddView.ActionName = "View.AddView";
			AddView.ButtonHighlighting = true;
			AddView.Checked = false;
			AddView.DisableShortcutInEditMode = false;
			AddView.EditTransition = EditTransition.TakeNoAction;
			AddView.Enabled = true;
			AddView.Image = null;
			AddView.ShortcutKey = (
                Keys.V | Keys.Shift | Keys.Control | Keys.Alt);
			AddView.ShortcutKeyAlt = Keys.None;
			AddView.SliderValue = 0;
			AddView.SuperTooltipInfo = null;
			AddView.Tag = null;
			resources.ApplyResources(this.AddView, "View.AddView");
			AddView.Visible = true;
			AddView.ExecuteAction += new EventHandler(AddViewForEditedMap_ExecuteAction);
			//
			// ReloadTemplates
			//
			ReloadTemplates.ActionName = "View.ReloadTemplates";
			ReloadTemplates.ButtonHighlighting = true;
			ReloadTemplates.Checked = false;
			ReloadTemplates.DisableShortcutInEditMode = false;
			ReloadTemplates.EditTransition = EditTransition.SaveTextReEdit;
			ReloadTemplates.Enabled = true;
			ReloadTemplates.Image = null;
			ReloadTemplates.ShortcutKey = (
                Keys.R | Keys.Shift | Keys.Control | Keys.Alt);
			ReloadTemplates.ShortcutKeyAlt = Keys.None;
			ReloadTemplates.SliderValue = 0;
			ReloadTemplates.SuperTooltipInfo = null;
			ReloadTemplates.Tag = null;
			resources.ApplyResources(this.ReloadTemplates, "View.ReloadTemplates");
			ReloadTemplates.Visible = true;
			ReloadTemplates.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
				{ Workspace.InstanceManager.TemplateManager.ReloadGroups(); });
			//
			// ShowMapReferences
			//
			ShowMapReferences.ActionName = "View.ShowMapReferences";
			ShowMapReferences.ButtonHighlighting = true;
			ShowMapReferences.Checked = false;
			ShowMapReferences.DisableShortcutInEditMode = false;
			ShowMapReferences.EditTransition = EditTransition.SaveTextReEdit;
			ShowMapReferences.Enabled = true;
			ShowMapReferences.Image = null;
			ShowMapReferences.ShortcutKey = Keys.None;
			ShowMapReferences.ShortcutKeyAlt = Keys.None;
			ShowMapReferences.SliderValue = 0;
			ShowMapReferences.SuperTooltipInfo = null;
			ShowMapReferences.Tag = null;
			resources.ApplyResources(this.ShowMapReferences, "View.ShowMapReferences");
			ShowMapReferences.Visible = true;
			ShowMapReferences.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { CurrentFernView.ToggleMapReferences();
                              Workspace.InstanceManager.UserPreferences.ShowMapReferences =
                                        CurrentFernView.LayoutManager.ShowMapReferences; });
			ShowMapReferences.UpdateAction += new EventHandler(ShowMapReferences_UpdateAction);
			//
			// NavigateUp
			//
			NavigateUp.ActionName = "Navigate.Up";
			NavigateUp.ButtonHighlighting = true;
			NavigateUp.Checked = false;
			NavigateUp.DisableShortcutInEditMode = false;
			NavigateUp.EditTransition = EditTransition.SaveTextReEdit;
			NavigateUp.Enabled = true;
			NavigateUp.Image = null;
			NavigateUp.ShortcutKey = (
                Keys.Up | Keys.Shift);
			NavigateUp.ShortcutKeyAlt = Keys.None;
			NavigateUp.SliderValue = 0;
			NavigateUp.SuperTooltipInfo = null;
			NavigateUp.Tag = null;
			resources.ApplyResources(this.NavigateUp, "Navigate.Up");
			NavigateUp.Visible = true;
			NavigateUp.ExecuteAction += new EventHandler(NavigateUp_ExecuteAction);
			NavigateUp.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                                    { (sender as Action).Enabled = CanNavigateUp(); });
			//
			// NavigateDown
			//
			NavigateDown.ActionName = "Navigate.Down";
			NavigateDown.ButtonHighlighting = true;
			NavigateDown.Checked = false;
			NavigateDown.DisableShortcutInEditMode = false;
			NavigateDown.EditTransition = EditTransition.SaveTextReEdit;
			NavigateDown.Enabled = true;
			NavigateDown.Image = null;
			NavigateDown.ShortcutKey = (
                Keys.Down | Keys.Shift );
			NavigateDown.ShortcutKeyAlt = Keys.None;
			NavigateDown.SliderValue = 0;
			NavigateDown.SuperTooltipInfo = null;
			NavigateDown.Tag = null;
			resources.ApplyResources(this.NavigateDown, "Navigate.Down");
			NavigateDown.Visible = true;
			NavigateDown.ExecuteAction += new EventHandler(NavigateDown_ExecuteAction);
			NavigateDown.UpdateAction += new EventHandler(NavigateDown_UpdateAction);
			//
			// NavigateIn
			//
			NavigateIn.ActionName = "Navigate.In";
			NavigateIn.ButtonHighlighting = true;
			NavigateIn.Checked = false;
			NavigateIn.DisableShortcutInEditMode = false;
			NavigateIn.EditTransition = EditTransition.TakeNoAction;
			NavigateIn.Enabled = true;
			NavigateIn.Image = null;
			NavigateIn.ShortcutKey = (
				Keys.Escape | Keys.Shift);
			NavigateIn.ShortcutKeyAlt = Keys.None;
			NavigateIn.SliderValue = 0;
			NavigateIn.SuperTooltipInfo = null;
			NavigateIn.Tag = null;
			resources.ApplyResources(this.NavigateIn, "Navigate.In");
			NavigateIn.Visible = true;
			NavigateIn.ExecuteAction += new EventHandler(NavigateIn_ExecuteAction);
			NavigateIn.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
					{ NavigateIn.Enabled = ViewExists && CurrentAbstraction != null; });
			//
			// NavigateOut
			//
			NavigateOut.ActionName = "Navigate.Out";
			NavigateOut.ButtonHighlighting = true;
			NavigateOut.Checked = false;
			NavigateOut.DisableShortcutInEditMode = true;
			NavigateOut.EditTransition = EditTransition.TakeNoAction;
			NavigateOut.Enabled = true;
			NavigateOut.Image = null;
			NavigateOut.ShortcutKey = Keys.Escape;
			NavigateOut.ShortcutKeyAlt = Keys.None;
			NavigateOut.SliderValue = 0;
			NavigateOut.SuperTooltipInfo = null;
			NavigateOut.Tag = null;
			resources.ApplyResources(this.NavigateOut, "Navigate.Out");
			NavigateOut.Visible = true;
			NavigateOut.ExecuteAction += delegate(object sender, EventArgs e) {
                    INode abstraction = CurrentAbstraction;
                    // Entering a sub-map, exit the view not the selection
                    if(abstraction.Flavor.AsEnum == NodeFlavor.Claim && abstraction.MyMapType == SimpleModelConstants.MAP_ANALYSIS) {
                        App.View.SetSelection(abstraction.Parent);
                    }
                    // Normal exit from a selection
                    else {
                        App.View.SetSelection(null);
                    }
                };
			NavigateOut.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { NavigateOut.Enabled = ViewExists && CurrentAbstraction != null; });
			//
			// ResetUserPreferences
			//
			ResetUserPreferences.ActionName = "File.ResetUserPreferences";
			ResetUserPreferences.ButtonHighlighting = true;
			ResetUserPreferences.Checked = false;
			ResetUserPreferences.DisableShortcutInEditMode = false;
			ResetUserPreferences.EditTransition = EditTransition.SaveTextReEdit;
			ResetUserPreferences.Enabled = true;
			ResetUserPreferences.Image = null;
			ResetUserPreferences.ShortcutKey = Keys.None;
			ResetUserPreferences.ShortcutKeyAlt = Keys.None;
			ResetUserPreferences.SliderValue = 0;
			ResetUserPreferences.SuperTooltipInfo = null;
			ResetUserPreferences.Tag = null;
			resources.ApplyResources(this.ResetUserPreferences, "File.ResetUserPreferences");
			ResetUserPreferences.Visible = true;
			ResetUserPreferences.ExecuteAction += new EventHandler(ResetUserPreferences_ExecuteAction);
			ResetUserPreferences.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { ResetUserPreferences.Enabled = (CurrentFernView != null && Workspace.Gui != null); });
			//
			// ShowSupport
			//
			ShowSupportPage.ActionName = "Help.ShowSupport";
			ShowSupportPage.ButtonHighlighting = true;
			ShowSupportPage.Checked = false;
			ShowSupportPage.DisableShortcutInEditMode = false;
			ShowSupportPage.EditTransition = EditTransition.SaveTextReEdit;
			ShowSupportPage.Enabled = true;
			ShowSupportPage.Image = null;
			ShowSupportPage.ShortcutKey = Keys.None;
			ShowSupportPage.ShortcutKeyAlt = Keys.None;
			ShowSupportPage.SliderValue = 0;
			ShowSupportPage.SuperTooltipInfo = null;
			ShowSupportPage.Tag = null;
			resources.ApplyResources(this.ShowSupportPage, "Help.ShowSupport");
			ShowSupportPage.Visible = true;
			ShowSupportPage.ExecuteAction += new EventHandler(ShowSupportPage_ExecuteAction);
			//
			// ShowTraining
			//
			ShowTrainingPage.ActionName = "Help.ShowTraining";
			ShowTrainingPage.ButtonHighlighting = true;
			ShowTrainingPage.Checked = false;
			ShowTrainingPage.DisableShortcutInEditMode = false;
			ShowTrainingPage.EditTransition = EditTransition.SaveTextReEdit;
			ShowTrainingPage.Enabled = true;
			ShowTrainingPage.Image = null;
			ShowTrainingPage.ShortcutKey = Keys.None;
			ShowTrainingPage.ShortcutKeyAlt = Keys.None;
			ShowTrainingPage.SliderValue = 0;
			ShowTrainingPage.SuperTooltipInfo = null;
			ShowTrainingPage.Tag = null;
			resources.ApplyResources(this.ShowTrainingPage, "Help.ShowTraining");
			ShowTrainingPage.Visible = true;
			ShowTrainingPage.ExecuteAction += new EventHandler(ShowTrainingPage_ExecuteAction);
			//
			// ShowPurchasePage
			//
			ShowPurchasePage.ActionName = "Help.ShowPurchase";
			ShowPurchasePage.ButtonHighlighting = true;
			ShowPurchasePage.Checked = false;
			ShowPurchasePage.DisableShortcutInEditMode = false;
			ShowPurchasePage.EditTransition = EditTransition.SaveTextReEdit;
			ShowPurchasePage.Enabled = true;
			ShowPurchasePage.Image = null;
			ShowPurchasePage.ShortcutKey = Keys.None;
			ShowPurchasePage.ShortcutKeyAlt = Keys.None;
			ShowPurchasePage.SliderValue = 0;
			ShowPurchasePage.SuperTooltipInfo = null;
			ShowPurchasePage.Tag = null;
			resources.ApplyResources(this.ShowPurchasePage, "Help.ShowPurchase");
			ShowPurchasePage.Visible = true;
			ShowPurchasePage.ExecuteAction += new EventHandler(ShowPurchasePage_ExecuteAction);
			//
			// ShowActivationPage
			//
			ShowActivationPage.ActionName = "Help.ShowActivationPage";
			ShowActivationPage.ButtonHighlighting = true;
			ShowActivationPage.Checked = false;
			ShowActivationPage.DisableShortcutInEditMode = false;
			ShowActivationPage.EditTransition = EditTransition.SaveTextReEdit;
			ShowActivationPage.Enabled = false;
			ShowActivationPage.Image = null;
			ShowActivationPage.ShortcutKey = Keys.None;
			ShowActivationPage.ShortcutKeyAlt = Keys.None;
			ShowActivationPage.SliderValue = 0;
			ShowActivationPage.SuperTooltipInfo = null;
			ShowActivationPage.Tag = null;
			resources.ApplyResources(this.ShowActivationPage, "Help.ShowActivationPage");
			ShowActivationPage.Visible = true;
			ShowActivationPage.ExecuteAction += new EventHandler(ShowActivationPage_Execute);
			ShowActivationPage.UpdateAction += new EventHandler(ShowActivationPage_Update);
			//
			// ShowFeedbackPage
			//
			ShowFeedbackPage.ActionName = "Help.ShowFeedbackPage";
			ShowFeedbackPage.ButtonHighlighting = true;
			ShowFeedbackPage.Checked = false;
			ShowFeedbackPage.DisableShortcutInEditMode = false;
			ShowFeedbackPage.EditTransition = EditTransition.SaveTextReEdit;
			ShowFeedbackPage.Enabled = true;
			ShowFeedbackPage.Image = null;
			ShowFeedbackPage.ShortcutKey = Keys.None;
			ShowFeedbackPage.ShortcutKeyAlt = Keys.None;
			ShowFeedbackPage.SliderValue = 0;
			ShowFeedbackPage.SuperTooltipInfo = null;
			ShowFeedbackPage.Tag = null;
			resources.ApplyResources(this.ShowFeedbackPage, "Help.ShowFeedbackPage");
			ShowFeedbackPage.Visible = true;
			ShowFeedbackPage.ExecuteAction += new EventHandler(ShowFeedbackPage_ExecuteAction);
			//
			// ShowWebsiteHome
			//
			ShowWebsiteHome.ActionName = "Help.ShowWebsiteHome";
			ShowWebsiteHome.ButtonHighlighting = true;
			ShowWebsiteHome.Checked = false;
			ShowWebsiteHome.DisableShortcutInEditMode = false;
			ShowWebsiteHome.EditTransition = EditTransition.SaveTextReEdit;
			ShowWebsiteHome.Enabled = true;
			ShowWebsiteHome.Image = null;
			ShowWebsiteHome.ShortcutKey = Keys.None;
			ShowWebsiteHome.ShortcutKeyAlt = Keys.None;
			ShowWebsiteHome.SliderValue = 0;
			ShowWebsiteHome.SuperTooltipInfo = null;
			ShowWebsiteHome.Tag = null;
			resources.ApplyResources(this.ShowWebsiteHome, "Help.ShowWebsiteHome");
			ShowWebsiteHome.Visible = true;
			ShowWebsiteHome.ExecuteAction += new EventHandler(ShowWebsiteHome_ExecuteAction);
			//
			// SetTint
			//
			SetTint.ActionName = "Edit.SetTint";
			SetTint.ButtonHighlighting = true;
			SetTint.Checked = false;
			SetTint.DisableShortcutInEditMode = false;
			SetTint.EditTransition = EditTransition.SaveTextReEdit;
			SetTint.Enabled = true;
			SetTint.Image = null;
			SetTint.ShortcutKey = Keys.None;
			SetTint.ShortcutKeyAlt = Keys.None;
			SetTint.SliderValue = 0;
			SetTint.SuperTooltipInfo = null;
			SetTint.Tag = null;
			resources.ApplyResources(this.SetTint, "Edit.SetTint");
			SetTint.Visible = true;
			SetTint.ExecuteAction += new EventHandler(SetTint_ExecuteAction);
			SetTint.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { SetTint.Enabled = CanEditContent && CurrentAbstraction != null &&
                                    CurrentAbstraction.Flavor.CanTint; });
			//
			// LastTintSet
			//
			LastTintSet.ActionName = "Edit.LastTintSet";
			LastTintSet.ButtonHighlighting = true;
			LastTintSet.Checked = false;
			LastTintSet.DisableShortcutInEditMode = false;
			LastTintSet.EditTransition = EditTransition.SaveTextReEdit;
			LastTintSet.Enabled = true;
			LastTintSet.Image = null;
			LastTintSet.ShortcutKey = (
                Keys.T | Keys.Control);
			LastTintSet.ShortcutKeyAlt = Keys.None;
			LastTintSet.SliderValue = 0;
			LastTintSet.SuperTooltipInfo = null;
			LastTintSet.Tag = null;
			resources.ApplyResources(this.LastTintSet, "Edit.LastTintSet");
			LastTintSet.Visible = true;
			LastTintSet.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { if(CurrentAbstraction.Flavor.Tint == tint) 
                     tint = CurrentAbstraction.Flavor.NextTint;
                  Workspace.SetTint(CurrentAbstraction, tint, true);
                  LastTintSet.Image = ImageResourceManager.GetTintImages(tint, ImageSize.Medium); });
            LastTintSet.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { LastTintSet.Visible = !EditionManager.IsbCisive;
                  LastTintSet.Enabled = LastTintSet.Visible &&
                                        CurrentAbstraction != null &&
                                        CurrentAbstraction.Flavor.CanTint &&
                                        !CurrentAbstraction.IsPureImage; });
			//
			// ChooseBackgroundImage
			//
			ChooseBackgroundImage.ActionName = "Display.ChooseBackgroundImage";
			ChooseBackgroundImage.ButtonHighlighting = true;
			ChooseBackgroundImage.Checked = false;
			ChooseBackgroundImage.DisableShortcutInEditMode = false;
			ChooseBackgroundImage.EditTransition = EditTransition.SaveTextReEdit;
			ChooseBackgroundImage.Enabled = true;
			ChooseBackgroundImage.Image = null;
			ChooseBackgroundImage.ShortcutKey = Keys.None;
			ChooseBackgroundImage.ShortcutKeyAlt = Keys.None;
			ChooseBackgroundImage.SliderValue = 0;
			ChooseBackgroundImage.SuperTooltipInfo = null;
			ChooseBackgroundImage.Tag = null;
			resources.ApplyResources(this.ChooseBackgroundImage, "Display.ChooseBackgroundImage");
			ChooseBackgroundImage.Visible = true;
			ChooseBackgroundImage.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { EmbeddableImage image = ChooseImage(ChooseBackgroundImage);
                  if(image != null)
                      App.View.SetBackgroundImage(image, true); });
			ChooseBackgroundImage.UpdateAction += new EventHandler(ChooseBackgroundImage_UpdateAction);
			//
			// ClearBackgroundImage
			//
			ClearBackgroundImage.ActionName = "Display.ClearBackgroundImage";
			ClearBackgroundImage.ButtonHighlighting = true;
			ClearBackgroundImage.Checked = false;
			ClearBackgroundImage.DisableShortcutInEditMode = false;
			ClearBackgroundImage.EditTransition = EditTransition.SaveTextReEdit;
			ClearBackgroundImage.Enabled = true;
			ClearBackgroundImage.Image = null;
			ClearBackgroundImage.ShortcutKey = Keys.None;
			ClearBackgroundImage.ShortcutKeyAlt = Keys.None;
			ClearBackgroundImage.SliderValue = 0;
			ClearBackgroundImage.SuperTooltipInfo = null;
			ClearBackgroundImage.Tag = null;
			resources.ApplyResources(this.ClearBackgroundImage, "Display.ClearBackgroundImage");
			ClearBackgroundImage.Visible = true;
			ClearBackgroundImage.ExecuteAction += new EventHandler(ClearBackgroundImage_ExecuteAction);
			ClearBackgroundImage.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { ClearBackgroundImage.Enabled = (CanEditContent || CanEditStructure) && 
                     CurrentFernView != null && CurrentFernView.PrintPage.BackgroundImage != null; });
			//
			// SetBackgroundImage
			//
			SetBackgroundImage.ActionName = "Display.SetBackgroundImage";
			SetBackgroundImage.ButtonHighlighting = true;
			SetBackgroundImage.Checked = false;
			SetBackgroundImage.DisableShortcutInEditMode = false;
			SetBackgroundImage.EditTransition = EditTransition.SaveTextReEdit;
			SetBackgroundImage.Enabled = true;
			SetBackgroundImage.Image = null;
			SetBackgroundImage.ShortcutKey = Keys.None;
			SetBackgroundImage.ShortcutKeyAlt = Keys.None;
			SetBackgroundImage.SliderValue = 0;
			SetBackgroundImage.SuperTooltipInfo = null;
			SetBackgroundImage.Tag = null;
			resources.ApplyResources(this.SetBackgroundImage, "Display.SetBackgroundImage");
			SetBackgroundImage.Visible = true;
			SetBackgroundImage.ExecuteAction += new EventHandler(SetBackgroundImage_ExecuteAction);
			SetBackgroundImage.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
				{ SetBackgroundImage.Enabled = (CanEditContent || CanEditStructure) && CurrentAbstraction != null &&
                    CurrentAbstraction.ImageKey != String.Empty; });
			//
			// SetBackgroundImageVisibility
			//
			SetBackgroundImageVisibility.ActionName = "Display.SetBackgroundImageVisibility";
			SetBackgroundImageVisibility.ButtonHighlighting = true;
			SetBackgroundImageVisibility.Checked = false;
			SetBackgroundImageVisibility.DisableShortcutInEditMode = false;
			SetBackgroundImageVisibility.EditTransition = EditTransition.SaveTextReEdit;
			SetBackgroundImageVisibility.Enabled = true;
			SetBackgroundImageVisibility.Image = null;
			SetBackgroundImageVisibility.ShortcutKey = Keys.None;
			SetBackgroundImageVisibility.ShortcutKeyAlt = Keys.None;
			SetBackgroundImageVisibility.SliderValue = 0;
			SetBackgroundImageVisibility.SuperTooltipInfo = null;
			SetBackgroundImageVisibility.Tag = null;
			resources.ApplyResources(this.SetBackgroundImageVisibility, "Display.SetBackgroundImageVisibility");
			SetBackgroundImageVisibility.Visible = true;
			SetBackgroundImageVisibility.ExecuteAction += new EventHandler(SetBackgroundImageVisibility_ExecuteAction);
			SetBackgroundImageVisibility.UpdateAction += new EventHandler(SetBackgroundImageVisibility_UpdateAction);
			//
			// ShowForum
			//
			ShowForumPage.ActionName = "Help.ShowForumPage";
			ShowForumPage.ButtonHighlighting = true;
			ShowForumPage.Checked = false;
			ShowForumPage.DisableShortcutInEditMode = false;
			ShowForumPage.EditTransition = EditTransition.SaveTextReEdit;
			ShowForumPage.Enabled = true;
			ShowForumPage.Image = null;
			ShowForumPage.ShortcutKey = Keys.None;
			ShowForumPage.ShortcutKeyAlt = Keys.None;
			ShowForumPage.SliderValue = 0;
			ShowForumPage.SuperTooltipInfo = null;
			ShowForumPage.Tag = null;
			resources.ApplyResources(this.ShowForumPage, "Help.ShowForumPage");
			ShowForumPage.Visible = true;
			ShowForumPage.ExecuteAction += new EventHandler(ShowForumPage_ExecuteAction);
			//
			// TextOutlineCopyAll
			//
			TextOutlineCopyAll.ActionName = "View.TextOutlineCopyAll";
			TextOutlineCopyAll.ButtonHighlighting = true;
			TextOutlineCopyAll.Checked = false;
			TextOutlineCopyAll.DisableShortcutInEditMode = false;
			TextOutlineCopyAll.EditTransition = EditTransition.TakeNoAction;
			TextOutlineCopyAll.Enabled = true;
			TextOutlineCopyAll.Image = null;
			TextOutlineCopyAll.ShortcutKey = Keys.None;
			TextOutlineCopyAll.ShortcutKeyAlt = Keys.None;
			TextOutlineCopyAll.SliderValue = 0;
			TextOutlineCopyAll.SuperTooltipInfo = null;
			TextOutlineCopyAll.Tag = null;
			resources.ApplyResources(this.TextOutlineCopyAll, "View.TextOutlineCopyAll");
			TextOutlineCopyAll.Visible = true;
			TextOutlineCopyAll.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { Workspace.TextView.CopyAll(); });
			TextOutlineCopyAll.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { TextOutlineCopyAll.Enabled = ((Workspace.TextView != null) && 
                  Workspace.TextView.MapShown); });
			//
			// FullScreenToggle
			//
			FullScreenToggle.ActionName = "Edit.FullScreenToggle";
			FullScreenToggle.ButtonHighlighting = true;
			FullScreenToggle.Checked = false;
			FullScreenToggle.DisableShortcutInEditMode = false;
			FullScreenToggle.EditTransition = EditTransition.TakeNoAction;
			FullScreenToggle.Enabled = true;
			FullScreenToggle.Image = null;
			FullScreenToggle.ShortcutKey = Keys.F11;
			FullScreenToggle.ShortcutKeyAlt = Keys.None;
			FullScreenToggle.SliderValue = 0;
			FullScreenToggle.SuperTooltipInfo = null;
			FullScreenToggle.Tag = null;
			resources.ApplyResources(this.FullScreenToggle, "Edit.FullScreenToggle");
			FullScreenToggle.Visible = true;
			FullScreenToggle.ExecuteAction += new EventHandler(FullScreenToggle_ExecuteAction);
			//
			// AutoEvaluateMap
			//
			AutoEvaluateMap.ActionName = "Edit.AutoEvaluateMap";
			AutoEvaluateMap.ButtonHighlighting = true;
			AutoEvaluateMap.Checked = false;
			AutoEvaluateMap.DisableShortcutInEditMode = false;
			AutoEvaluateMap.EditTransition = EditTransition.SaveTextReEdit;
			AutoEvaluateMap.Enabled = true;
			AutoEvaluateMap.Image = null;
			AutoEvaluateMap.ShortcutKey = (
                Keys.E | Keys.Shift | Keys.Control);
			AutoEvaluateMap.ShortcutKeyAlt = Keys.None;
			AutoEvaluateMap.SliderValue = 0;
			AutoEvaluateMap.SuperTooltipInfo = null;
			AutoEvaluateMap.Tag = null;
			resources.ApplyResources(this.AutoEvaluateMap, "Edit.AutoEvaluateMap");
			AutoEvaluateMap.Visible = true;
			AutoEvaluateMap.ExecuteAction += new EventHandler(AutoEvaluateMap_ExecuteAction);
			AutoEvaluateMap.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { AutoEvaluateMap.Enabled = CanEditContent && CurrentAbstraction != null; });
			//
			// FrameGrab
			//
			FrameGrab.ActionName = "Presentation.GrabFrame";
			FrameGrab.ButtonHighlighting = true;
			FrameGrab.Checked = false;
			FrameGrab.DisableShortcutInEditMode = false;
			FrameGrab.EditTransition = EditTransition.TakeNoAction;
			FrameGrab.Enabled = true;
			FrameGrab.Image = null;
			FrameGrab.ShortcutKey = Keys.F7;
			FrameGrab.ShortcutKeyAlt = Keys.None;
			FrameGrab.SliderValue = 0;
			FrameGrab.SuperTooltipInfo = null;
			FrameGrab.Tag = null;
			resources.ApplyResources(this.FrameGrab, "Presentation.GrabFrame");
			FrameGrab.Visible = true;
			FrameGrab.ExecuteAction += new EventHandler(FrameGrab_ExecuteAction);
			FrameGrab.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { FrameGrab.Enabled = (CurrentFernView != null); });
			//
			// FrameNext
			//
			FrameNext.ActionName = "Presentation.NextFrame";
			FrameNext.ButtonHighlighting = true;
			FrameNext.Checked = false;
			FrameNext.DisableShortcutInEditMode = false;
			FrameNext.EditTransition = EditTransition.SaveTextExitEdit;
			FrameNext.Enabled = true;
			FrameNext.Image = null;
			FrameNext.ShortcutKey = Keys.F6;
			FrameNext.ShortcutKeyAlt = Keys.None;
			FrameNext.SliderValue = 0;
			FrameNext.SuperTooltipInfo = null;
			FrameNext.Tag = null;
			resources.ApplyResources(this.FrameNext, "Presentation.NextFrame");
			FrameNext.Visible = true;
			FrameNext.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { CurrentFernView.Presentation.GoNext(); });
			FrameNext.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { FrameNext.Enabled = (CurrentFernView != null && CurrentFernView.Presentation.HasFrames); });
			//
			// FramesClearAll
			//
			FramesClearAll.ActionName = "Presentation.ClearAllFrames";
			FramesClearAll.ButtonHighlighting = true;
			FramesClearAll.Checked = false;
			FramesClearAll.DisableShortcutInEditMode = false;
			FramesClearAll.EditTransition = EditTransition.SaveTextReEdit;
			FramesClearAll.Enabled = true;
			FramesClearAll.Image = null;
			FramesClearAll.ShortcutKey = (
                Keys.F7 | Keys.Shift);
			FramesClearAll.ShortcutKeyAlt = Keys.None;
			FramesClearAll.SliderValue = 0;
			FramesClearAll.SuperTooltipInfo = null;
			FramesClearAll.Tag = null;
			resources.ApplyResources(this.FramesClearAll, "Presentation.ClearAllFrames");
			FramesClearAll.Visible = true;
			FramesClearAll.ExecuteAction += new EventHandler(FramesClearAll_ExecuteAction);
			FramesClearAll.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { FramesClearAll.Enabled = (CurrentFernView != null &&
                          CurrentFernView.Presentation.HasFrames); });
			//
			// CopyAsHtml
			//
			CopyAsHtml.ActionName = "Edit.CopyAsHtml";
			CopyAsHtml.ButtonHighlighting = true;
			CopyAsHtml.Checked = false;
			CopyAsHtml.DisableShortcutInEditMode = false;
			CopyAsHtml.EditTransition = EditTransition.TakeNoAction;
			CopyAsHtml.Enabled = true;
			CopyAsHtml.Image = null;
			CopyAsHtml.ShortcutKey = Keys.None;
			CopyAsHtml.ShortcutKeyAlt = Keys.None;
			CopyAsHtml.SliderValue = 0;
			CopyAsHtml.SuperTooltipInfo = null;
			CopyAsHtml.Tag = null;
			resources.ApplyResources(this.CopyAsHtml, "Edit.CopyAsHtml");
			CopyAsHtml.Visible = true;
			CopyAsHtml.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { CurrentFernView.CopyAsHtml(); });
			CopyAsHtml.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { CopyAsHtml.Enabled = (CurrentFernView != null &&
                         CurrentFernView.Selection != null); });
			//
			// NextMap
			//
			NextMap.ActionName = "Workspace.NextMap";
			NextMap.ButtonHighlighting = true;
			NextMap.Checked = false;
			NextMap.DisableShortcutInEditMode = false;
			NextMap.EditTransition = EditTransition.SaveTextExitEdit;
			NextMap.Enabled = true;
			NextMap.Image = null;
			NextMap.ShortcutKey = Keys.None;
			NextMap.ShortcutKeyAlt = Keys.None;
			NextMap.SliderValue = 0;
			NextMap.SuperTooltipInfo = null;
			NextMap.Tag = null;
			resources.ApplyResources(this.NextMap, "Workspace.NextMap");
			NextMap.Visible = true;
			NextMap.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { CurrentFernView.SelectNextMap(); });
			NextMap.UpdateAction += new EventHandler(NextMap_UpdateAction);
			//
			// SetVisibility
			//
			SetVisibility.ActionName = "Edit.SetVisibility";
			SetVisibility.ButtonHighlighting = true;
			SetVisibility.Checked = false;
			SetVisibility.DisableShortcutInEditMode = false;
			SetVisibility.EditTransition = EditTransition.SaveTextReEdit;
			SetVisibility.Enabled = true;
			SetVisibility.Image = null;
			SetVisibility.ShortcutKey = Keys.None;
			SetVisibility.ShortcutKeyAlt = Keys.None;
			SetVisibility.SliderValue = 0;
			SetVisibility.SuperTooltipInfo = null;
			SetVisibility.Tag = null;
			resources.ApplyResources(this.SetVisibility, "Edit.SetVisibility");
			SetVisibility.Visible = true;
			SetVisibility.ExecuteAction += new EventHandler(SetVisibility_ExecuteAction);
			SetVisibility.UpdateAction += new EventHandler(SetVisibility_UpdateAction);
			//
			// ResetScratchpadText
			//
			ResetScratchpadText.ActionName = "Edit.ResetScratchpadText";
			ResetScratchpadText.ButtonHighlighting = true;
			ResetScratchpadText.Checked = false;
			ResetScratchpadText.DisableShortcutInEditMode = false;
			ResetScratchpadText.EditTransition = EditTransition.SaveTextReEdit;
			ResetScratchpadText.Enabled = true;
			ResetScratchpadText.Image = null;
			ResetScratchpadText.ShortcutKey = Keys.None;
			ResetScratchpadText.ShortcutKeyAlt = Keys.None;
			ResetScratchpadText.SliderValue = 0;
			ResetScratchpadText.SuperTooltipInfo = null;
			ResetScratchpadText.Tag = null;
			resources.ApplyResources(this.ResetScratchpadText, "Edit.ResetScratchpadText");
			ResetScratchpadText.Visible = true;
			ResetScratchpadText.ExecuteAction += new EventHandler(ResetScratchpadText_ExecuteAction);
			ResetScratchpadText.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
			{ ResetScratchpadText.Enabled = (CanEditContent &&
				App.Gui.GetScratchpadText() != DefaultScratchpadText); });
			//
			// ClearScratchpadText
			//
			ClearScratchpadText.ActionName = "Edit.ClearScratchpadText";
			ClearScratchpadText.ButtonHighlighting = true;
			ClearScratchpadText.Checked = false;
			ClearScratchpadText.DisableShortcutInEditMode = false;
			ClearScratchpadText.EditTransition = EditTransition.SaveTextReEdit;
			ClearScratchpadText.Enabled = true;
			ClearScratchpadText.Image = null;
			ClearScratchpadText.ShortcutKey = Keys.None;
			ClearScratchpadText.ShortcutKeyAlt = Keys.None;
			ClearScratchpadText.SliderValue = 0;
			ClearScratchpadText.SuperTooltipInfo = null;
			ClearScratchpadText.Tag = null;
			resources.ApplyResources(this.ClearScratchpadText, "Edit.ClearScratchpadText");
			ClearScratchpadText.Visible = true;
			ClearScratchpadText.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
				{ App.Gui.SetScratchpadText(String.Empty); });
			ClearScratchpadText.UpdateAction += new EventHandler(ClearScratchpadText_UpdateAction);
			//
			// ClearNodeImage
			//
			ClearNodeImage.ActionName = "Edit.ClearNodeImage";
			ClearNodeImage.ButtonHighlighting = true;
			ClearNodeImage.Checked = false;
			ClearNodeImage.DisableShortcutInEditMode = false;
			ClearNodeImage.EditTransition = EditTransition.SaveTextReEdit;
			ClearNodeImage.Enabled = true;
			ClearNodeImage.Image = null;
			ClearNodeImage.ShortcutKey = Keys.None;
			ClearNodeImage.ShortcutKeyAlt = Keys.None;
			ClearNodeImage.SliderValue = 0;
			ClearNodeImage.SuperTooltipInfo = null;
			ClearNodeImage.Tag = null;
			resources.ApplyResources(this.ClearNodeImage, "Edit.ClearNodeImage");
			ClearNodeImage.Visible = true;
			ClearNodeImage.ExecuteAction += new EventHandler(ClearNodeImage_ExecuteAction);
			ClearNodeImage.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { ClearNodeImage.Visible = (CurrentAbstraction != null &&
                                            CurrentAbstraction.ImageKey != String.Empty);
                  ClearNodeImage.Enabled = CanEditContent &&
                                           CurrentAbstraction != null &&
                                           CurrentAbstraction.ImageKey != String.Empty &&
                                           !CurrentAbstraction.IsPureImage &&
                                           CurrentShape.FernFlavor.CanToggleImageSize;});
			//
			// TrimCurrentMap
			//
			TrimCurrentMap.ActionName = "Edit.TrimCurrentMap";
			TrimCurrentMap.ButtonHighlighting = true;
			TrimCurrentMap.Checked = false;
			TrimCurrentMap.DisableShortcutInEditMode = false;
			TrimCurrentMap.EditTransition = EditTransition.SaveTextReEdit;
			TrimCurrentMap.Enabled = true;
			TrimCurrentMap.Image = null;
			TrimCurrentMap.ShortcutKey = Keys.None;
			TrimCurrentMap.ShortcutKeyAlt = Keys.None;
			TrimCurrentMap.SliderValue = 0;
			TrimCurrentMap.SuperTooltipInfo = null;
			TrimCurrentMap.Tag = null;
			resources.ApplyResources(this.TrimCurrentMap, "Edit.TrimCurrentMap");
			TrimCurrentMap.Visible = true;
			TrimCurrentMap.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { FernView view = CurrentFernView;
                              view.Trim(view.Selection.MyRoot, true); });
			TrimCurrentMap.UpdateAction += new EventHandler(TrimCurrentMap_UpdateAction);
			//
			// LayoutShowParentAndChildren
			//
			LayoutShowParentAndChildren.ActionName = "View.FlowLayout.ShowParentAndChildren";
			LayoutShowParentAndChildren.ButtonHighlighting = true;
			LayoutShowParentAndChildren.Checked = false;
			LayoutShowParentAndChildren.DisableShortcutInEditMode = false;
			LayoutShowParentAndChildren.EditTransition = EditTransition.SaveTextExitEdit;
			LayoutShowParentAndChildren.Enabled = true;
			LayoutShowParentAndChildren.Image = null;
			LayoutShowParentAndChildren.ShortcutKey = Keys.None;
			LayoutShowParentAndChildren.ShortcutKeyAlt = Keys.None;
			LayoutShowParentAndChildren.SliderValue = 0;
			LayoutShowParentAndChildren.SuperTooltipInfo = null;
			LayoutShowParentAndChildren.Tag = null;
			resources.ApplyResources(this.LayoutShowParentAndChildren, "View.FlowLayout.ShowParentAndChildren");
			LayoutShowParentAndChildren.Visible = true;
			LayoutShowParentAndChildren.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
				{ SetFlowLayout(LayoutStyle.ShowParentAndChildren); });
			LayoutShowParentAndChildren.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { UpdateLayoutAction(LayoutShowParentAndChildren, 
                                                        LayoutStyle.ShowParentAndChildren); });
			//
			// LayoutShowParent
			//
			LayoutShowParent.ActionName = "View.FlowLayout.ShowParent";
			LayoutShowParent.ButtonHighlighting = true;
			LayoutShowParent.Checked = false;
			LayoutShowParent.DisableShortcutInEditMode = false;
			LayoutShowParent.EditTransition = EditTransition.SaveTextExitEdit;
			LayoutShowParent.Enabled = true;
			LayoutShowParent.Image = null;
			LayoutShowParent.ShortcutKey = Keys.None;
			LayoutShowParent.ShortcutKeyAlt = Keys.None;
			LayoutShowParent.SliderValue = 0;
			LayoutShowParent.SuperTooltipInfo = null;
			LayoutShowParent.Tag = null;
			resources.ApplyResources(this.LayoutShowParent, "View.FlowLayout.ShowParent");
			LayoutShowParent.Visible = true;
			LayoutShowParent.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
				{ SetFlowLayout(LayoutStyle.ShowParent); });
			LayoutShowParent.UpdateAction += new EventHandler(LayoutShowParent_UpdateAction);
			//
			// LayoutShowChildren
			//
			LayoutShowChildren.ActionName = "View.FlowLayout.ShowChildren";
			LayoutShowChildren.ButtonHighlighting = true;
			LayoutShowChildren.Checked = false;
			LayoutShowChildren.DisableShortcutInEditMode = false;
			LayoutShowChildren.EditTransition = EditTransition.SaveTextExitEdit;
			LayoutShowChildren.Enabled = true;
			LayoutShowChildren.Image = null;
			LayoutShowChildren.ShortcutKey = Keys.None;
			LayoutShowChildren.ShortcutKeyAlt = Keys.None;
			LayoutShowChildren.SliderValue = 0;
			LayoutShowChildren.SuperTooltipInfo = null;
			LayoutShowChildren.Tag = null;
			resources.ApplyResources(this.LayoutShowChildren, "View.FlowLayout.ShowChildren");
			LayoutShowChildren.Visible = true;
			LayoutShowChildren.ExecuteAction += new EventHandler(LayoutShowChildren_ExecuteAction);
			LayoutShowChildren.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { UpdateLayoutAction(LayoutShowChildren, LayoutStyle.ShowChildren); });
			//
			// ToggleEnforceLevels
			//
			ToggleEnforceLevels.ActionName = "View.ToggleEnforceLevels";
			ToggleEnforceLevels.ButtonHighlighting = true;
			ToggleEnforceLevels.Checked = false;
			ToggleEnforceLevels.DisableShortcutInEditMode = false;
			ToggleEnforceLevels.EditTransition = EditTransition.SaveTextReEdit;
			ToggleEnforceLevels.Enabled = true;
			ToggleEnforceLevels.Image = null;
			ToggleEnforceLevels.ShortcutKey = Keys.None;
			ToggleEnforceLevels.ShortcutKeyAlt = Keys.None;
			ToggleEnforceLevels.SliderValue = 0;
			ToggleEnforceLevels.SuperTooltipInfo = null;
			ToggleEnforceLevels.Tag = null;
			resources.ApplyResources(this.ToggleEnforceLevels, "View.ToggleEnforceLevels");
			ToggleEnforceLevels.Visible = true;
			ToggleEnforceLevels.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { CurrentFernView.LayoutManager.ToggleEnforceLevels(); App.View.Refresh(); });
			ToggleEnforceLevels.UpdateAction += new EventHandler(ToggleEnforceLevels_UpdateAction);
			//
			// SetImageToThumbnail
			//
			SetImageToThumbnail.ActionName = "Edit.SetImageToThumbnail";
			SetImageToThumbnail.ButtonHighlighting = true;
			SetImageToThumbnail.Checked = false;
			SetImageToThumbnail.DisableShortcutInEditMode = false;
			SetImageToThumbnail.EditTransition = EditTransition.SaveTextReEdit;
			SetImageToThumbnail.Enabled = true;
			SetImageToThumbnail.Image = null;
			SetImageToThumbnail.ShortcutKey = Keys.None;
			SetImageToThumbnail.ShortcutKeyAlt = Keys.None;
			SetImageToThumbnail.SliderValue = 0;
			SetImageToThumbnail.SuperTooltipInfo = null;
			SetImageToThumbnail.Tag = null;
			resources.ApplyResources(this.SetImageToThumbnail, "Edit.SetImageToThumbnail");
			SetImageToThumbnail.Visible = true;
			SetImageToThumbnail.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
					{ CurrentFernView.SetImageWidth(CurrentAbstraction, 
                                  CurrentFernView.GetPresentation(CurrentAbstraction).MinimumImageSize.Width); });
			SetImageToThumbnail.UpdateAction += new EventHandler(SetImageTo_UpdateAction);
			//
			// SetImageToBoxWidth
			//
			SetImageToBoxWidth.ActionName = "Edit.SetImageToBoxWidth";
			SetImageToBoxWidth.ButtonHighlighting = true;
			SetImageToBoxWidth.Checked = false;
			SetImageToBoxWidth.DisableShortcutInEditMode = false;
			SetImageToBoxWidth.EditTransition = EditTransition.SaveTextReEdit;
			SetImageToBoxWidth.Enabled = true;
			SetImageToBoxWidth.Image = null;
			SetImageToBoxWidth.ShortcutKey = Keys.None;
			SetImageToBoxWidth.ShortcutKeyAlt = Keys.None;
			SetImageToBoxWidth.SliderValue = 0;
			SetImageToBoxWidth.SuperTooltipInfo = null;
			SetImageToBoxWidth.Tag = null;
			resources.ApplyResources(this.SetImageToBoxWidth, "Edit.SetImageToBoxWidth");
			SetImageToBoxWidth.Visible = true;
			SetImageToBoxWidth.ExecuteAction += new EventHandler(SetImageToBoxWidth_ExecuteAction);
			SetImageToBoxWidth.UpdateAction += new EventHandler(SetImageToBoxWidth_UpdateAction);
			//
			// AddNote
			//
			AddNote.ActionName = "Edit.AddNote";
			AddNote.ButtonHighlighting = true;
			AddNote.Checked = false;
			AddNote.DisableShortcutInEditMode = false;
			AddNote.EditTransition = EditTransition.SaveTextExitEdit;
			AddNote.Enabled = true;
			AddNote.Image = null;
			AddNote.ShortcutKey = (
                Keys.N | Keys.Shift | Keys.Control);
			AddNote.ShortcutKeyAlt = Keys.None;
			AddNote.SliderValue = 0;
			AddNote.SuperTooltipInfo = null;
			AddNote.Tag = null;
			resources.ApplyResources(this.AddNote, "Edit.AddNote");
			AddNote.Visible = true;
			AddNote.ExecuteAction += delegate(object sender, EventArgs e) {
				if(CurrentAbstraction == null) // Workspace
					CreateChildInBranch(sender, NodeFlavor.Summary); 
				else {
					FernView view = CurrentFernView;
					Point location = CurrentShape.TopRight;
					location.Offset(50, -30);
					App.StartBlock();
					INode node = App.CreateAnnotation(CurrentAbstraction, NodeFlavor.Summary);
					view.SetLocation(node, location.X, location.Y);
					view.SetSelection(node);
					App.EndBlock();
				}
			}; 
			AddNote.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { AddNote.Enabled = CanEditStructure; });
			//
			// EditTemplate
			//
			EditTemplate.ActionName = "Edit.EditTemplate";
			EditTemplate.ButtonHighlighting = true;
			EditTemplate.Checked = false;
			EditTemplate.DisableShortcutInEditMode = false;
			EditTemplate.EditTransition = EditTransition.SaveTextReEdit;
			EditTemplate.Enabled = true;
			EditTemplate.Image = null;
			EditTemplate.ShortcutKey = (
                Keys.F9 | Keys.Shift | Keys.Control);
			EditTemplate.ShortcutKeyAlt = Keys.None;
			EditTemplate.SliderValue = 0;
			EditTemplate.SuperTooltipInfo = null;
			EditTemplate.Tag = null;
			resources.ApplyResources(this.EditTemplate, "Edit.EditTemplate");
			EditTemplate.Visible = true;
			EditTemplate.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
				{ Workspace.Gui.ShowTemplateEditor(); });
			EditTemplate.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { EditTemplate.Enabled = CanEditStructure || CanEditContent; });
			//
			// ToggleContextHull
			//
			ToggleContextHull.ActionName = "View.ToggleContextHull";
			ToggleContextHull.ButtonHighlighting = true;
			ToggleContextHull.Checked = false;
			ToggleContextHull.DisableShortcutInEditMode = false;
			ToggleContextHull.EditTransition = EditTransition.TakeNoAction;
			ToggleContextHull.Enabled = true;
			ToggleContextHull.Image = null;
			ToggleContextHull.ShortcutKey = (
                Keys.L | Keys.Control | Keys.Alt);
			ToggleContextHull.ShortcutKeyAlt = Keys.None;
			ToggleContextHull.SliderValue = 0;
			ToggleContextHull.SuperTooltipInfo = null;
			ToggleContextHull.Tag = null;
			resources.ApplyResources(this.ToggleContextHull, "View.ToggleContextHull");
			ToggleContextHull.Visible = true;
			ToggleContextHull.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { CurrentFernView.ToggleContextHull();
                  Workspace.InstanceManager.UserPreferences.ShowSelectionOutline =
                            CurrentFernView.EvaluationMode.ShowContextHull; });
			ToggleContextHull.UpdateAction += new EventHandler(ToggleContextHull_UpdateAction);
			//
			// InsertImage
			//
			InsertImage.ActionName = "Edit.InsertImage";
			InsertImage.ButtonHighlighting = true;
			InsertImage.Checked = false;
			InsertImage.DisableShortcutInEditMode = false;
			InsertImage.EditTransition = EditTransition.SaveTextReEdit;
			InsertImage.Enabled = true;
			InsertImage.Image = null;
			InsertImage.ShortcutKey = Keys.None;
			InsertImage.ShortcutKeyAlt = Keys.None;
			InsertImage.SliderValue = 0;
			InsertImage.SuperTooltipInfo = null;
			InsertImage.Tag = null;
			resources.ApplyResources(this.InsertImage, "Edit.InsertImage");
			InsertImage.Visible = true;
			InsertImage.ExecuteAction += new EventHandler(InsertImage_ExecuteAction);
			InsertImage.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { InsertImage.Enabled = CanEditStructure; });
			//
			// SetMapOverviewOn
			//
			SetMapOverviewOn.ActionName = "View.Overview.On";
			SetMapOverviewOn.ButtonHighlighting = true;
			SetMapOverviewOn.Checked = false;
			SetMapOverviewOn.DisableShortcutInEditMode = false;
			SetMapOverviewOn.EditTransition = EditTransition.SaveTextReEdit;
			SetMapOverviewOn.Enabled = true;
			SetMapOverviewOn.Image = null;
			SetMapOverviewOn.ShortcutKey = Keys.None;
			SetMapOverviewOn.ShortcutKeyAlt = Keys.None;
			SetMapOverviewOn.SliderValue = 0;
			SetMapOverviewOn.SuperTooltipInfo = null;
			SetMapOverviewOn.Tag = null;
			resources.ApplyResources(this.SetMapOverviewOn, "View.Overview.On");
			SetMapOverviewOn.Visible = true;
			SetMapOverviewOn.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                                  { SetMapOverview(DisplayOption.On); });
			SetMapOverviewOn.UpdateAction += new EventHandler(SetMapOverviewOn_UpdateAction);
			//
			// SetMapOverviewOff
			//
			SetMapOverviewOff.ActionName = "View.Overview.Off";
			SetMapOverviewOff.ButtonHighlighting = true;
			SetMapOverviewOff.Checked = false;
			SetMapOverviewOff.DisableShortcutInEditMode = false;
			SetMapOverviewOff.EditTransition = EditTransition.SaveTextReEdit;
			SetMapOverviewOff.Enabled = true;
			SetMapOverviewOff.Image = null;
			SetMapOverviewOff.ShortcutKey = Keys.None;
			SetMapOverviewOff.ShortcutKeyAlt = Keys.None;
			SetMapOverviewOff.SliderValue = 0;
			SetMapOverviewOff.SuperTooltipInfo = null;
			SetMapOverviewOff.Tag = null;
			resources.ApplyResources(this.SetMapOverviewOff, "View.Overview.Off");
			SetMapOverviewOff.Visible = true;
			SetMapOverviewOff.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                                  { SetMapOverview(DisplayOption.Off); });
			SetMapOverviewOff.UpdateAction += new EventHandler(SetMapOverviewOff_UpdateAction);
			//
			// SetMapOverviewAuto
			//
			SetMapOverviewAuto.ActionName = "View.Overview.Auto";
			SetMapOverviewAuto.ButtonHighlighting = true;
			SetMapOverviewAuto.Checked = false;
			SetMapOverviewAuto.DisableShortcutInEditMode = false;
			SetMapOverviewAuto.EditTransition = EditTransition.SaveTextReEdit;
			SetMapOverviewAuto.Enabled = true;
			SetMapOverviewAuto.Image = null;
			SetMapOverviewAuto.ShortcutKey = Keys.None;
			SetMapOverviewAuto.ShortcutKeyAlt = Keys.None;
			SetMapOverviewAuto.SliderValue = 0;
			SetMapOverviewAuto.SuperTooltipInfo = null;
			SetMapOverviewAuto.Tag = null;
			resources.ApplyResources(this.SetMapOverviewAuto, "View.Overview.Auto");
			SetMapOverviewAuto.Visible = true;
			SetMapOverviewAuto.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                                  { SetMapOverview(DisplayOption.Auto); });
			SetMapOverviewAuto.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                    { UpdateMapOverviewAction(SetMapOverviewAuto, DisplayOption.Auto); });
			//
			// ChangeTypeToLast
			//
			ChangeTypeToLast.ActionName = "Edit.ChangeTypeToLast";
			ChangeTypeToLast.ButtonHighlighting = true;
			ChangeTypeToLast.Checked = false;
			ChangeTypeToLast.DisableShortcutInEditMode = false;
			ChangeTypeToLast.EditTransition = EditTransition.SaveTextReEdit;
			ChangeTypeToLast.Enabled = true;
			ChangeTypeToLast.Image = null;
			ChangeTypeToLast.ShortcutKey = (
                Keys.T | Keys.Control);
			ChangeTypeToLast.ShortcutKeyAlt = Keys.None;
			ChangeTypeToLast.SliderValue = 0;
			ChangeTypeToLast.SuperTooltipInfo = null;
			ChangeTypeToLast.Tag = null;
			ChangeTypeToLast.Text = null;
			ChangeTypeToLast.Visible = true;
			ChangeTypeToLast.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { SetTypeAndTintTo(CurrentAbstraction, 
                                   GetAlternativeCustomType(CurrentAbstraction)); });
			ChangeTypeToLast.UpdateAction += delegate(object sender, EventArgs e) {
				ChangeTypeToLast.Enabled = GetAlternativeCustomTypes() && !EditionManager.IsbCisive;
                   if(ChangeTypeToLast.Enabled) {
					   ChangeTypeToLast.Image = ImageCache.GetImage(CurrentAbstraction.CustomGroup +
                         '.' + GetAlternativeCustomType(CurrentAbstraction));
				   }
			   }; 
			//
			// ChangeTypeTo
			//
			ChangeTypeTo.ActionName = "Edit.ChangeTypeTo";
			ChangeTypeTo.ButtonHighlighting = true;
			ChangeTypeTo.Checked = false;
			ChangeTypeTo.DisableShortcutInEditMode = false;
			ChangeTypeTo.EditTransition = EditTransition.SaveTextReEdit;
			ChangeTypeTo.Enabled = true;
			ChangeTypeTo.Image = null;
			ChangeTypeTo.ShortcutKey = Keys.None;
			ChangeTypeTo.ShortcutKeyAlt = Keys.None;
			ChangeTypeTo.SliderValue = 0;
			ChangeTypeTo.SuperTooltipInfo = null;
			ChangeTypeTo.Tag = null;
			resources.ApplyResources(this.ChangeTypeTo, "Edit.ChangeTypeTo");
			ChangeTypeTo.Visible = true;
			ChangeTypeTo.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                                    { SetTypeAndTintTo(CurrentAbstraction,
                                                   GetTag(sender).ToString()); });
			ChangeTypeTo.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
				{ ChangeTypeTo.Enabled = GetAlternativeCustomTypes(); });
			//
			// ShowHyperlinkEditor
			//
			ShowHyperlinkEditor.ActionName = "Edit.ShowHyperlinkEditor";
			ShowHyperlinkEditor.ButtonHighlighting = true;
			ShowHyperlinkEditor.Checked = false;
			ShowHyperlinkEditor.DisableShortcutInEditMode = false;
			ShowHyperlinkEditor.EditTransition = EditTransition.SaveTextReEdit;
			ShowHyperlinkEditor.Enabled = true;
			ShowHyperlinkEditor.Image = null;
			ShowHyperlinkEditor.ShortcutKey = (
                Keys.K | Keys.Control);
			ShowHyperlinkEditor.ShortcutKeyAlt = Keys.None;
			ShowHyperlinkEditor.SliderValue = 0;
			ShowHyperlinkEditor.SuperTooltipInfo = null;
			ShowHyperlinkEditor.Tag = null;
			resources.ApplyResources(this.ShowHyperlinkEditor, "ShowHyperlinkEditor");
			ShowHyperlinkEditor.Visible = true;
			ShowHyperlinkEditor.ExecuteAction += new EventHandler(ShowHyperlinkEditor_ExecuteAction);
			ShowHyperlinkEditor.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                                    { ShowHyperlinkEditor.Enabled = (CanEditContent &&
                                                     CurrentAbstraction != null &&
                                                     !CurrentAbstraction.IsCompound); });
			//
			// RemoveHyperlink
			//
			RemoveHyperlink.ActionName = "Edit.RemoveHyperlink";
			RemoveHyperlink.ButtonHighlighting = true;
			RemoveHyperlink.Checked = false;
			RemoveHyperlink.DisableShortcutInEditMode = false;
			RemoveHyperlink.EditTransition = EditTransition.SaveTextReEdit;
			RemoveHyperlink.Enabled = true;
			RemoveHyperlink.Image = null;
			RemoveHyperlink.ShortcutKey = Keys.None;
			RemoveHyperlink.ShortcutKeyAlt = Keys.None;
			RemoveHyperlink.SliderValue = 0;
			RemoveHyperlink.SuperTooltipInfo = null;
			RemoveHyperlink.Tag = null;
			resources.ApplyResources(this.RemoveHyperlink, "RemoveHyperlink");
			RemoveHyperlink.Visible = true;
			RemoveHyperlink.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                        { Workspace.SetHyperlink(CurrentAbstraction,
                                  String.Empty, String.Empty, String.Empty, false); });
			RemoveHyperlink.UpdateAction += new EventHandler(RemoveHyperlink_UpdateAction);
			//
			// ChangeBoxTo
			//
			ChangeBoxTo.ActionName = "Edit.ChangeBoxTo";
			ChangeBoxTo.ButtonHighlighting = true;
			ChangeBoxTo.Checked = false;
			ChangeBoxTo.DisableShortcutInEditMode = false;
			ChangeBoxTo.EditTransition = EditTransition.SaveTextReEdit;
			ChangeBoxTo.Enabled = true;
			ChangeBoxTo.Image = null;
			ChangeBoxTo.ShortcutKey = Keys.None;
			ChangeBoxTo.ShortcutKeyAlt = Keys.None;
			ChangeBoxTo.SliderValue = 0;
			ChangeBoxTo.SuperTooltipInfo = null;
			ChangeBoxTo.Tag = null;
			resources.ApplyResources(this.ChangeBoxTo, "Edit.ChangeBoxTo");
			ChangeBoxTo.Visible = true;
			ChangeBoxTo.ExecuteAction += new EventHandler(ChangeBoxTo_ExecuteAction);
			ChangeBoxTo.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                           { ChangeBoxTo.Enabled = (CanEditStructure && CurrentAbstraction != null && 
                                         !CurrentAbstraction.MapLocked); });
			//
			// ChangeBoxToTooltip
			//
			ChangeBoxToTooltip.ActionName = "Edit.ChangeBoxToTooltip";
			ChangeBoxToTooltip.ButtonHighlighting = true;
			ChangeBoxToTooltip.Checked = false;
			ChangeBoxToTooltip.DisableShortcutInEditMode = false;
			ChangeBoxToTooltip.EditTransition = EditTransition.SaveTextReEdit;
			ChangeBoxToTooltip.Enabled = true;
			ChangeBoxToTooltip.Image = null;
			ChangeBoxToTooltip.ShortcutKey = Keys.None;
			ChangeBoxToTooltip.ShortcutKeyAlt = Keys.None;
			ChangeBoxToTooltip.SliderValue = 0;
			ChangeBoxToTooltip.SuperTooltipInfo = null;
			ChangeBoxToTooltip.Tag = null;
			resources.ApplyResources(this.ChangeBoxToTooltip, "Edit.ChangeBoxToTooltip");
			ChangeBoxToTooltip.Visible = true;
			ChangeBoxToTooltip.ExecuteAction += new EventHandler(ChangeBoxToTooltip_ExecuteAction);
			ChangeBoxToTooltip.UpdateAction += new EventHandler(ChangeBoxToTooltip_UpdateAction);
			//
			// CopyWorkspaceAsImage
			//
			CopyWorkspaceAsImage.ActionName = "Edit.CopyWorkspaceAsImage";
			CopyWorkspaceAsImage.ButtonHighlighting = true;
			CopyWorkspaceAsImage.Checked = false;
			CopyWorkspaceAsImage.DisableShortcutInEditMode = false;
			CopyWorkspaceAsImage.EditTransition = EditTransition.SaveTextReEdit;
			CopyWorkspaceAsImage.Enabled = true;
			CopyWorkspaceAsImage.Image = null;
			CopyWorkspaceAsImage.ShortcutKey = Keys.None;
			CopyWorkspaceAsImage.ShortcutKeyAlt = Keys.None;
			CopyWorkspaceAsImage.SliderValue = 0;
			CopyWorkspaceAsImage.SuperTooltipInfo = null;
			CopyWorkspaceAsImage.Tag = null;
			resources.ApplyResources(this.CopyWorkspaceAsImage, "Edit.CopyWorkspaceAsImage");
			CopyWorkspaceAsImage.Visible = true;
			CopyWorkspaceAsImage.ExecuteAction += new EventHandler(CopyWorkspaceAsImage_ExecuteAction);
			CopyWorkspaceAsImage.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { CopyWorkspaceAsImage.Enabled = ViewNotNull && !Workspace.IsWorkspaceEmpty; });
			//
			// CopyWorkspaceAsBitmap
			//
			CopyWorkspaceAsBitmap.ActionName = "Edit.CopyWorkspaceAsBitmap";
			CopyWorkspaceAsBitmap.ButtonHighlighting = true;
			CopyWorkspaceAsBitmap.Checked = false;
			CopyWorkspaceAsBitmap.DisableShortcutInEditMode = false;
			CopyWorkspaceAsBitmap.EditTransition = EditTransition.SaveTextReEdit;
			CopyWorkspaceAsBitmap.Enabled = true;
			CopyWorkspaceAsBitmap.Image = null;
			CopyWorkspaceAsBitmap.ShortcutKey = Keys.None;
			CopyWorkspaceAsBitmap.ShortcutKeyAlt = Keys.None;
			CopyWorkspaceAsBitmap.SliderValue = 0;
			CopyWorkspaceAsBitmap.SuperTooltipInfo = null;
			CopyWorkspaceAsBitmap.Tag = null;
			resources.ApplyResources(this.CopyWorkspaceAsBitmap, "Edit.CopyWorkspaceAsBitmap");
			CopyWorkspaceAsBitmap.Visible = true;
			CopyWorkspaceAsBitmap.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { App.View.CopyAsBitmap(Specificity.SpecificWorkspace, false); });
			CopyWorkspaceAsBitmap.UpdateAction += new EventHandler(CopyWorkspaceAsBitmap_UpdateAction);
			//
			// CopyBranchAsImage
			//
			CopyBranchAsImage.ActionName = "Edit.CopyBranchAsImage";
			CopyBranchAsImage.ButtonHighlighting = true;
			CopyBranchAsImage.Checked = false;
			CopyBranchAsImage.DisableShortcutInEditMode = false;
			CopyBranchAsImage.EditTransition = EditTransition.SaveTextReEdit;
			CopyBranchAsImage.Enabled = true;
			CopyBranchAsImage.Image = null;
			CopyBranchAsImage.ShortcutKey = Keys.None;
			CopyBranchAsImage.ShortcutKeyAlt = Keys.None;
			CopyBranchAsImage.SliderValue = 0;
			CopyBranchAsImage.SuperTooltipInfo = null;
			CopyBranchAsImage.Tag = null;
			resources.ApplyResources(this.CopyBranchAsImage, "Edit.CopyBranchAsImage");
			CopyBranchAsImage.Visible = true;
			CopyBranchAsImage.ExecuteAction += new EventHandler(CopyBranchAsImage_ExecuteAction);
			CopyBranchAsImage.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { CopyBranchAsImage.Enabled = ViewNotNull && App.View.CanCopyOrDelete(true); });
			//
			// CopyMapAsImage
			//
			CopyMapAsImage.ActionName = "Edit.CopyMapAsImage";
			CopyMapAsImage.ButtonHighlighting = true;
			CopyMapAsImage.Checked = false;
			CopyMapAsImage.DisableShortcutInEditMode = false;
			CopyMapAsImage.EditTransition = EditTransition.SaveTextReEdit;
			CopyMapAsImage.Enabled = true;
			CopyMapAsImage.Image = null;
			CopyMapAsImage.ShortcutKey = Keys.None;
			CopyMapAsImage.ShortcutKeyAlt = Keys.None;
			CopyMapAsImage.SliderValue = 0;
			CopyMapAsImage.SuperTooltipInfo = null;
			CopyMapAsImage.Tag = null;
			resources.ApplyResources(this.CopyMapAsImage, "Edit.CopyMapAsImage");
			CopyMapAsImage.Visible = true;
			CopyMapAsImage.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { App.View.CopyAsImage(Specificity.SpecificMap); });
			CopyMapAsImage.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { CopyMapAsImage.Enabled = ViewNotNull && App.View.CanCopyOrDelete(true); });
			//
			// CopyMapAsBitmap
			//
			CopyMapAsBitmap.ActionName = "Edit.CopyMapAsBitmap";
			CopyMapAsBitmap.ButtonHighlighting = true;
			CopyMapAsBitmap.Checked = false;
			CopyMapAsBitmap.DisableShortcutInEditMode = false;
			CopyMapAsBitmap.EditTransition = EditTransition.SaveTextReEdit;
			CopyMapAsBitmap.Enabled = true;
			CopyMapAsBitmap.Image = null;
			CopyMapAsBitmap.ShortcutKey = Keys.None;
			CopyMapAsBitmap.ShortcutKeyAlt = Keys.None;
			CopyMapAsBitmap.SliderValue = 0;
			CopyMapAsBitmap.SuperTooltipInfo = null;
			CopyMapAsBitmap.Tag = null;
			resources.ApplyResources(this.CopyMapAsBitmap, "Edit.CopyMapAsBitmap");
			CopyMapAsBitmap.Visible = true;
			CopyMapAsBitmap.ExecuteAction += new EventHandler(CopyMapAsBitmap_ExecuteAction);
			CopyMapAsBitmap.UpdateAction += new EventHandler(CopyMapAsBitmap_UpdateAction);
			//
			// AutoTrim
			//
            AutoTrim.ActionName = "Edit.AutoTrim";
			AutoTrim.ButtonHighlighting = true;
			AutoTrim.Checked = false;
			AutoTrim.DisableShortcutInEditMode = false;
			AutoTrim.EditTransition = EditTransition.SaveTextReEdit;
			AutoTrim.Enabled = true;
			AutoTrim.Image = null;
			AutoTrim.ShortcutKey = Keys.None;
			AutoTrim.ShortcutKeyAlt = Keys.None;
			AutoTrim.SliderValue = 0;
			AutoTrim.SuperTooltipInfo = null;
			AutoTrim.Tag = null;
			resources.ApplyResources(this.AutoTrim, "Edit.AutoTrim");
			AutoTrim.Visible = true;
			AutoTrim.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                               { CurrentFernView.AutoTrim = !CurrentFernView.AutoTrim; App.View.Refresh(); });
			AutoTrim.UpdateAction += new EventHandler(AutoTrim_UpdateAction);
			//
			// IncreaseFontSize
			//
			IncreaseFontSize.ActionName = "Edit.IncreaseFontSize";
			IncreaseFontSize.ButtonHighlighting = true;
			IncreaseFontSize.Checked = false;
			IncreaseFontSize.DisableShortcutInEditMode = false;
			IncreaseFontSize.EditTransition = EditTransition.SaveTextReEdit;
			IncreaseFontSize.Enabled = true;
			IncreaseFontSize.Image = null;
			IncreaseFontSize.ShortcutKey = (
                Keys.I | Keys.Shift | Keys.Control);
			IncreaseFontSize.ShortcutKeyAlt = Keys.None;
			IncreaseFontSize.SliderValue = 0;
			IncreaseFontSize.SuperTooltipInfo = null;
			IncreaseFontSize.Tag = null;
			resources.ApplyResources(this.IncreaseFontSize, "Edit.IncreaseFontSize");
			IncreaseFontSize.Visible = true;
			IncreaseFontSize.ExecuteAction += new EventHandler(IncreaseFontSize_ExecuteAction);
			IncreaseFontSize.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                                    { IncreaseFontSize.Enabled = (CurrentAbstraction != null &&
                                                      CanEditContent &&
                                                      CurrentAbstraction.FontSizeDelta <= 25); });
			//
			// DecreaseFontSize
			//
			DecreaseFontSize.ActionName = "Edit.DecreaseFontSize";
			DecreaseFontSize.ButtonHighlighting = true;
			DecreaseFontSize.Checked = false;
			DecreaseFontSize.DisableShortcutInEditMode = false;
			DecreaseFontSize.EditTransition = EditTransition.SaveTextReEdit;
			DecreaseFontSize.Enabled = true;
			DecreaseFontSize.Image = null;
			DecreaseFontSize.ShortcutKey = (
                Keys.U | Keys.Shift | Keys.Control);
			DecreaseFontSize.ShortcutKeyAlt = Keys.None;
			DecreaseFontSize.SliderValue = 0;
			DecreaseFontSize.SuperTooltipInfo = null;
			DecreaseFontSize.Tag = null;
			resources.ApplyResources(this.DecreaseFontSize, "Edit.DecreaseFontSize");
			DecreaseFontSize.Visible = true;
			DecreaseFontSize.ExecuteAction += new EventHandler(DecreaseFontSize_ExecuteAction);
			DecreaseFontSize.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                                    { DecreaseFontSize.Enabled = (CurrentAbstraction != null &&
                                                      CanEditContent &&
                                                      CurrentAbstraction.FontSizeDelta >= 0); });
			//
			// Find
			//
			Find.ActionName = "Edit.Find";
			Find.ButtonHighlighting = true;
			Find.Checked = false;
			Find.DisableShortcutInEditMode = false;
			Find.EditTransition = EditTransition.SaveTextReEdit;
			Find.Enabled = true;
			Find.Image = null;
			Find.ShortcutKey = (
				Keys.F | Keys.Control);
			Find.ShortcutKeyAlt = Keys.None;
			Find.SliderValue = 0;
			Find.SuperTooltipInfo = null;
			Find.Tag = null;
			resources.ApplyResources(this.Find, "Edit.Find");
			Find.Visible = true;
			Find.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
				{ Workspace.Gui.ShowFind(); });
			Find.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
				{ Find.Enabled = (App.View != null); Find.Checked = false; });
			//
			// ShowHideLockedHeadings
			//
			ShowHideLockedHeadings.ActionName = "View.ShowHideLockedHeadings";
			ShowHideLockedHeadings.ButtonHighlighting = true;
			ShowHideLockedHeadings.Checked = false;
			ShowHideLockedHeadings.DisableShortcutInEditMode = false;
			ShowHideLockedHeadings.EditTransition = EditTransition.SaveTextReEdit;
			ShowHideLockedHeadings.Enabled = true;
			ShowHideLockedHeadings.Image = null;
			ShowHideLockedHeadings.ShortcutKey = Keys.None;
			ShowHideLockedHeadings.ShortcutKeyAlt = Keys.None;
			ShowHideLockedHeadings.SliderValue = 0;
			ShowHideLockedHeadings.SuperTooltipInfo = null;
			ShowHideLockedHeadings.Tag = null;
			resources.ApplyResources(this.ShowHideLockedHeadings, "View.ShowHideLockedHeadings");
			ShowHideLockedHeadings.Visible = true;
			ShowHideLockedHeadings.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                        { CurrentFernView.ToggleShowHideLockedHeading();
                              Workspace.InstanceManager.UserPreferences.ShowLockedHeading = 
                                        CurrentFernView.ShowLockedHeading; });
			ShowHideLockedHeadings.UpdateAction += new EventHandler(ShowHideLockedHeadings_UpdateAction);
			//
			// BranchSpacingPlus
			//
			BranchSpacingPlus.ActionName = "View.BranchSpacingPlus";
			BranchSpacingPlus.ButtonHighlighting = true;
			BranchSpacingPlus.Checked = false;
			BranchSpacingPlus.DisableShortcutInEditMode = false;
			BranchSpacingPlus.EditTransition = EditTransition.SaveTextReEdit;
			BranchSpacingPlus.Enabled = true;
			BranchSpacingPlus.Image = null;
			BranchSpacingPlus.ShortcutKey = (
                Keys.F9 | Keys.Shift | Keys.Control | Keys.Alt);
			BranchSpacingPlus.ShortcutKeyAlt = Keys.None;
			BranchSpacingPlus.SliderValue = 0;
			BranchSpacingPlus.SuperTooltipInfo = null;
			BranchSpacingPlus.Tag = null;
			resources.ApplyResources(this.BranchSpacingPlus, "View.BranchSpacingPlus");
			BranchSpacingPlus.Visible = true;
			BranchSpacingPlus.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                        { CurrentFernView.SetSeparation(CurrentAbstraction, 
                                                       MapSeparation.NodeSeparation, 
                                                       LayoutManager.NodeSpacing.Value + 1); });
			BranchSpacingPlus.UpdateAction += new EventHandler(BranchSpacingPlus_UpdateAction);
			//
			// BranchSpacingMinus
			//
			BranchSpacingMinus.ActionName = "View.BranchSpacingMinus";
			BranchSpacingMinus.ButtonHighlighting = true;
			BranchSpacingMinus.Checked = false;
			BranchSpacingMinus.DisableShortcutInEditMode = false;
			BranchSpacingMinus.EditTransition = EditTransition.SaveTextReEdit;
			BranchSpacingMinus.Enabled = true;
			BranchSpacingMinus.Image = null;
			BranchSpacingMinus.ShortcutKey = (
                Keys.F10 | Keys.Shift | Keys.Control | Keys.Alt);
			BranchSpacingMinus.ShortcutKeyAlt = Keys.None;
			BranchSpacingMinus.SliderValue = 0;
			BranchSpacingMinus.SuperTooltipInfo = null;
			BranchSpacingMinus.Tag = null;
			resources.ApplyResources(this.BranchSpacingMinus, "View.BranchSpacingMinus");
			BranchSpacingMinus.Visible = true;
			BranchSpacingMinus.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { CurrentFernView.SetSeparation(CurrentAbstraction, 
                                               MapSeparation.NodeSeparation, 
                                               LayoutManager.NodeSpacing.Value - 1); });
			BranchSpacingMinus.UpdateAction += new EventHandler(BranchSpacingMinus_UpdateAction);
			//
			// LockHeading
			//
			LockHeading.ActionName = "Headings.LockHeading";
			LockHeading.ButtonHighlighting = true;
			LockHeading.Checked = false;
			LockHeading.DisableShortcutInEditMode = false;
			LockHeading.EditTransition = EditTransition.SaveTextReEdit;
			LockHeading.Enabled = true;
			LockHeading.Image = null;
			LockHeading.ShortcutKey = Keys.None;
			LockHeading.ShortcutKeyAlt = Keys.None;
			LockHeading.SliderValue = 0;
			LockHeading.SuperTooltipInfo = null;
			LockHeading.Tag = null;
			resources.ApplyResources(this.LockHeading, "Headings.LockHeading");
			LockHeading.Visible = true;
			LockHeading.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { CurrentFernView.SetLockHeading(CurrentAbstraction, 
                                                !CurrentShape.HeadingLocked); });
			LockHeading.UpdateAction += new EventHandler(LockHeading_UpdateAction);
			//
			// ToggleWorkspaceLock
			//
			ToggleWorkspaceLock.ActionName = "Headings.ToggleWorkspaceLock";
			ToggleWorkspaceLock.ButtonHighlighting = true;
			ToggleWorkspaceLock.Checked = false;
			ToggleWorkspaceLock.DisableShortcutInEditMode = false;
			ToggleWorkspaceLock.EditTransition = EditTransition.SaveTextExitEdit;
			ToggleWorkspaceLock.Enabled = true;
			ToggleWorkspaceLock.Image = null;
			ToggleWorkspaceLock.ShortcutKey = Keys.None;
			ToggleWorkspaceLock.ShortcutKeyAlt = Keys.None;
			ToggleWorkspaceLock.SliderValue = 0;
			ToggleWorkspaceLock.SuperTooltipInfo = null;
			ToggleWorkspaceLock.Tag = null;
			resources.ApplyResources(this.ToggleWorkspaceLock, "Headings.ToggleWorkspaceLock");
			ToggleWorkspaceLock.Visible = true;
			ToggleWorkspaceLock.ExecuteAction += new EventHandler(ToggleWorkspaceLock_ExecuteAction);
			ToggleWorkspaceLock.UpdateAction += new EventHandler(ToggleWorkspaceLock_UpdateAction);
			//
			// CreateCustom
			//
			CreateCustom.ActionName = "Edit.CreateCustom";
			CreateCustom.ButtonHighlighting = true;
			CreateCustom.Checked = false;
			CreateCustom.DisableShortcutInEditMode = false;
			CreateCustom.EditTransition = EditTransition.SaveTextReEdit;
			CreateCustom.Enabled = true;
			CreateCustom.Image = null;
			CreateCustom.ShortcutKey = Keys.None;
			CreateCustom.ShortcutKeyAlt = Keys.None;
			CreateCustom.SliderValue = 0;
			CreateCustom.SuperTooltipInfo = null;
			CreateCustom.Tag = null;
			resources.ApplyResources(this.CreateCustom, "Edit.CreateCustom");
			CreateCustom.Visible = true;
			CreateCustom.ExecuteAction += new EventHandler(CreateCustom_ExecuteAction);
			CreateCustom.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { CreateCustom.Enabled = (CurrentFernView != null && CanEditStructure); });
			//
			// FindAndReplaceDialog
			//
			FindAndReplaceDialog.ActionName = "View.FindAndReplaceDialog";
			FindAndReplaceDialog.ButtonHighlighting = true;
			FindAndReplaceDialog.Checked = false;
			FindAndReplaceDialog.DisableShortcutInEditMode = false;
			FindAndReplaceDialog.EditTransition = EditTransition.SaveTextReEdit;
			FindAndReplaceDialog.Enabled = true;
			FindAndReplaceDialog.Image = null;
			FindAndReplaceDialog.ShortcutKey = Keys.F3;
			FindAndReplaceDialog.ShortcutKeyAlt = Keys.None;
			FindAndReplaceDialog.SliderValue = 0;
			FindAndReplaceDialog.SuperTooltipInfo = null;
			FindAndReplaceDialog.Tag = null;
			resources.ApplyResources(this.FindAndReplaceDialog, "View.FindAndReplaceDialog");
			FindAndReplaceDialog.Visible = true;
			FindAndReplaceDialog.ExecuteAction += delegate(object sender, EventArgs e) {
				Workspace.Finder.Find(true); };
			FindAndReplaceDialog.UpdateAction += delegate(object sender, EventArgs e) {
				FindAndReplaceDialog.Enabled = Workspace.Finder.CanFind; };
			//
			// FindNext
			//
			FindNext.ActionName = "View.FindNext";
			FindNext.ButtonHighlighting = true;
			FindNext.Checked = false;
			FindNext.DisableShortcutInEditMode = false;
			FindNext.EditTransition = EditTransition.SaveTextReEdit;
			FindNext.Enabled = true;
			FindNext.Image = null;
			FindNext.ShortcutKey = (
                Keys.F3 | Keys.Shift);
			FindNext.ShortcutKeyAlt = Keys.None;
			FindNext.SliderValue = 0;
			FindNext.SuperTooltipInfo = null;
			FindNext.Tag = null;
			resources.ApplyResources(this.FindNext, "View.FindNext");
			FindNext.Visible = true;
			FindNext.ExecuteAction += delegate(object sender, EventArgs e) {
                Workspace.Finder.Find(false); };
			FindNext.UpdateAction += delegate(object sender, EventArgs e) 
                { FindNext.Enabled = Workspace.Finder.CanFind; };
			//
			// CheckForLatestVersion
			//
			CheckForLatestVersion.ActionName = "Help.CheckForLatestVersion";
			CheckForLatestVersion.ButtonHighlighting = true;
			CheckForLatestVersion.Checked = false;
			CheckForLatestVersion.DisableShortcutInEditMode = false;
			CheckForLatestVersion.EditTransition = EditTransition.SaveTextReEdit;
			CheckForLatestVersion.Enabled = true;
			CheckForLatestVersion.Image = null;
			CheckForLatestVersion.ShortcutKey = Keys.None;
			CheckForLatestVersion.ShortcutKeyAlt = Keys.None;
			CheckForLatestVersion.SliderValue = 0;
			CheckForLatestVersion.SuperTooltipInfo = null;
			CheckForLatestVersion.Tag = null;
			resources.ApplyResources(this.CheckForLatestVersion, "Help.CheckForLatestVersion");
			CheckForLatestVersion.Visible = true;
			CheckForLatestVersion.ExecuteAction +=  delegate(object sender, EventArgs e) {
				Ixrorio.Licensing.LatestVersionCheckerService.Check(Ixrorio.Licensing.LatestVersionCheckerService.SHOW_IF_LATEST, false);
			};
			//
			// ShowChildren
			//
			ShowChildren.ActionName = "Edit.ShowChildren";
			ShowChildren.ButtonHighlighting = true;
			ShowChildren.Checked = false;
			ShowChildren.DisableShortcutInEditMode = false;
			ShowChildren.EditTransition = EditTransition.SaveTextReEdit;
			ShowChildren.Enabled = true;
			ShowChildren.Image = null;
			ShowChildren.ShortcutKey = (
                Keys.H | Keys.Control);
			ShowChildren.ShortcutKeyAlt = Keys.None;
			ShowChildren.SliderValue = 0;
			ShowChildren.SuperTooltipInfo = null;
			ShowChildren.Tag = null;
			resources.ApplyResources(this.ShowChildren, "Edit.ShowChildren");
			ShowChildren.Visible = true;
			ShowChildren.ExecuteAction += new EventHandler(ShowChildren_ExecuteAction);
			ShowChildren.UpdateAction += new EventHandler(ShowChildren_UpdateAction);
			//
			// HideChildren
			//
			HideChildren.ActionName = "Edit.HideChildren";
			HideChildren.ButtonHighlighting = true;
			HideChildren.Checked = false;
			HideChildren.DisableShortcutInEditMode = false;
			HideChildren.EditTransition = EditTransition.SaveTextReEdit;
			HideChildren.Enabled = true;
			HideChildren.Image = null;
			HideChildren.ShortcutKey = (
                Keys.H | Keys.Control);
			HideChildren.ShortcutKeyAlt = Keys.None;
			HideChildren.SliderValue = 0;
			HideChildren.SuperTooltipInfo = null;
			HideChildren.Tag = null;
			resources.ApplyResources(this.HideChildren, "Edit.HideChildren");
			HideChildren.Visible = true;
			HideChildren.ExecuteAction += new EventHandler(HideChildren_ExecuteAction);
			HideChildren.UpdateAction += delegate(object sender, EventArgs e) {
				HideChildren.Enabled = ViewExists && CurrentShape.VisibleChildren;
				HideChildren.Visible = HideChildren.Enabled || !ShowChildren.Visible;
				};
			//
			// FoldChildren
			//
			FoldChildren.ActionName = "Edit.FoldVisibleChildren";
			FoldChildren.ButtonHighlighting = true;
			FoldChildren.Checked = false;
			FoldChildren.DisableShortcutInEditMode = false;
			FoldChildren.EditTransition = EditTransition.SaveTextReEdit;
			FoldChildren.Enabled = true;
			FoldChildren.Image = null;
			FoldChildren.ShortcutKey = (
                Keys.U | Keys.Control);
			FoldChildren.ShortcutKeyAlt = Keys.None;
			FoldChildren.SliderValue = 0;
			FoldChildren.SuperTooltipInfo = null;
			FoldChildren.Tag = null;
			resources.ApplyResources(this.FoldChildren, "Edit.FoldVisibleChildren");
			FoldChildren.Visible = true;
			FoldChildren.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                             { CurrentFernView.FoldChildren(CurrentShape); });
			FoldChildren.UpdateAction += new EventHandler(FoldChildren_UpdateAction);
			//
			// ShowNextLevel
			//
			ShowNextLevel.ActionName = "Edit.ShowNextLevel";
			ShowNextLevel.ButtonHighlighting = true;
			ShowNextLevel.Checked = false;
			ShowNextLevel.DisableShortcutInEditMode = false;
			ShowNextLevel.EditTransition = EditTransition.SaveTextReEdit;
			ShowNextLevel.Enabled = true;
			ShowNextLevel.Image = null;
			ShowNextLevel.ShortcutKey = (
                Keys.D1 | Keys.Control);
			ShowNextLevel.ShortcutKeyAlt = Keys.None;
			ShowNextLevel.SliderValue = 0;
			ShowNextLevel.SuperTooltipInfo = null;
			ShowNextLevel.Tag = null;
			resources.ApplyResources(this.ShowNextLevel, "Edit.ShowNextLevel");
			ShowNextLevel.Visible = true;
			ShowNextLevel.ExecuteAction += new EventHandler(ShowNextLevel_ExecuteAction);
			ShowNextLevel.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                    { ShowNextLevel.Enabled = (ViewExists && ShowNextLevelEnabled(1)); });
			//
			// ShowNextTwoLevel
			//
			ShowNextTwoLevel.ActionName = "Edit.ShowNextTwoLevel";
			ShowNextTwoLevel.ButtonHighlighting = true;
			ShowNextTwoLevel.Checked = false;
			ShowNextTwoLevel.DisableShortcutInEditMode = false;
			ShowNextTwoLevel.EditTransition = EditTransition.SaveTextReEdit;
			ShowNextTwoLevel.Enabled = true;
			ShowNextTwoLevel.Image = null;
			ShowNextTwoLevel.ShortcutKey = (
                Keys.D2 | Keys.Control);
			ShowNextTwoLevel.ShortcutKeyAlt = Keys.None;
			ShowNextTwoLevel.SliderValue = 0;
			ShowNextTwoLevel.SuperTooltipInfo = null;
			ShowNextTwoLevel.Tag = null;
			resources.ApplyResources(this.ShowNextTwoLevel, "Edit.ShowNextTwoLevel");
			ShowNextTwoLevel.Visible = true;
			ShowNextTwoLevel.ExecuteAction += new EventHandler(ShowNextTwoLevel_ExecuteAction);
			ShowNextTwoLevel.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                   { ShowNextTwoLevel.Enabled = (ViewExists && ShowNextLevelEnabled(2)); });
			//
			// ShowNextThreeLevel
			//
			ShowNextThreeLevel.ActionName = "Edit.ShowNextThreeLevel";
			ShowNextThreeLevel.ButtonHighlighting = true;
			ShowNextThreeLevel.Checked = false;
			ShowNextThreeLevel.DisableShortcutInEditMode = false;
			ShowNextThreeLevel.EditTransition = EditTransition.SaveTextReEdit;
			ShowNextThreeLevel.Enabled = true;
			ShowNextThreeLevel.Image = null;
			ShowNextThreeLevel.ShortcutKey = (
                Keys.D3 | Keys.Control);
			ShowNextThreeLevel.ShortcutKeyAlt = Keys.None;
			ShowNextThreeLevel.SliderValue = 0;
			ShowNextThreeLevel.SuperTooltipInfo = null;
			ShowNextThreeLevel.Tag = null;
			resources.ApplyResources(this.ShowNextThreeLevel, "Edit.ShowNextThreeLevel");
			ShowNextThreeLevel.Visible = true;
			ShowNextThreeLevel.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                { CurrentFernView.UnFoldChildren(CurrentShape, 3); });
			ShowNextThreeLevel.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { ShowNextThreeLevel.Enabled = (ViewExists && ShowNextLevelEnabled(3)); });
			//
			// ShowAll
			//
			ShowAll.ActionName = "Edit.ShowAll";
			ShowAll.ButtonHighlighting = true;
			ShowAll.Checked = false;
			ShowAll.DisableShortcutInEditMode = false;
			ShowAll.EditTransition = EditTransition.SaveTextReEdit;
			ShowAll.Enabled = true;
			ShowAll.Image = null;
			ShowAll.ShortcutKey = (
                Keys.A | Keys.Shift | Keys.Control);
			ShowAll.ShortcutKeyAlt = Keys.None;
			ShowAll.SliderValue = 0;
			ShowAll.SuperTooltipInfo = null;
			ShowAll.Tag = null;
			resources.ApplyResources(this.ShowAll, "Edit.ShowAll");
			ShowAll.Visible = true;
			ShowAll.ExecuteAction += new EventHandler(delegate(object sender, EventArgs e)
                            { CurrentFernView.ShowAllChildren(CurrentShape); });
			ShowAll.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                        { bool someFolded = false;
                          if(ViewExists)
                          {
                              foreach(ControllerNode shape in CurrentShape.DepthFirst)
                              {
                                  if(shape.VisibleChildren == false)
                                  {
                                      someFolded = true;
                                      break;
                                  }
                              }
                          }
                          ShowAll.Enabled = someFolded;
                        });
			//
			// ShowIntroWizard
			//
			ShowIntroWizard.ActionName = "Edit.ShowIntroWizard";
			ShowIntroWizard.ButtonHighlighting = true;
			ShowIntroWizard.Checked = false;
			ShowIntroWizard.DisableShortcutInEditMode = false;
			ShowIntroWizard.EditTransition = EditTransition.SaveTextReEdit;
			ShowIntroWizard.Enabled = true;
			ShowIntroWizard.Image = null;
			ShowIntroWizard.ShortcutKey = (
                Keys.W | Keys.Shift | Keys.Control);
			ShowIntroWizard.ShortcutKeyAlt = Keys.None;
			ShowIntroWizard.SliderValue = 0;
			ShowIntroWizard.SuperTooltipInfo = null;
			ShowIntroWizard.Tag = null;
			resources.ApplyResources(this.ShowIntroWizard, "Edit.ShowIntroWizard");
			ShowIntroWizard.Visible = true;
			ShowIntroWizard.ExecuteAction +=  delegate(object sender, EventArgs e) {
				Workspace.Gui.ShowIntroWizard(); };
			ShowIntroWizard.UpdateAction += delegate(object sender, EventArgs e) {
				ShowIntroWizard.Enabled = (CurrentFernView != null); };

			//
			// ExportAsBundle
			//
			ExportAsBundle.ActionName = "File.ExportAsBundle";
			ExportAsBundle.ButtonHighlighting = true;
			ExportAsBundle.Checked = false;
			ExportAsBundle.DisableShortcutInEditMode = false;
			ExportAsBundle.EditTransition = EditTransition.SaveTextReEdit;
			ExportAsBundle.Enabled = true;
			ExportAsBundle.Image = null;
			ExportAsBundle.ShortcutKey = Keys.None;
			ExportAsBundle.ShortcutKeyAlt = Keys.None;
			ExportAsBundle.SliderValue = 0;
			ExportAsBundle.SuperTooltipInfo = null;
			ExportAsBundle.Tag = null;
			resources.ApplyResources(this.ExportAsBundle, "File.ExportAsBundle");
			ExportAsBundle.Visible = true;
			ExportAsBundle.ExecuteAction += new EventHandler(ExportAsBundle_ExecuteAction);
			ExportAsBundle.UpdateAction += new EventHandler(delegate(object sender, EventArgs e)
                { ExportAsBundle.Enabled =  (CurrentFernView != null &&
                                            !Workspace.IsWorkspaceEmpty); });
			//
			// CheckSpelling
			//
			CheckSpelling.ActionName = "Edit.CheckSpelling";
			CheckSpelling.ButtonHighlighting = true;
			CheckSpelling.Checked = false;
			CheckSpelling.DisableShortcutInEditMode = false;
			CheckSpelling.EditTransition = EditTransition.SaveTextExitEdit;
			CheckSpelling.Enabled = true;
			CheckSpelling.Image = null;
			CheckSpelling.ShortcutKey = Keys.None;
			CheckSpelling.ShortcutKeyAlt = Keys.None;
			CheckSpelling.SliderValue = 0;
			CheckSpelling.SuperTooltipInfo = null;
			CheckSpelling.Tag = null;
			resources.ApplyResources(this.CheckSpelling, "Edit.CheckSpelling");
			CheckSpelling.Visible = true;
			CheckSpelling.ExecuteAction += new EventHandler(CheckSpelling_ExecuteAction);
			CheckSpelling.UpdateAction += new EventHandler(CheckSpelling_UpdateAction);

			//
			// ShowHelp
			//
			ShowHelp.ActionName = "Help.ShowMapGuide";
			ShowHelp.ButtonHighlighting = true;
			ShowHelp.Checked = false;
			ShowHelp.DisableShortcutInEditMode = false;
			ShowHelp.EditTransition = EditTransition.SaveTextReEdit;
			ShowHelp.Enabled = true;
			ShowHelp.Image = null;
			ShowHelp.ShortcutKey = Keys.F1;
			ShowHelp.ShortcutKeyAlt = Keys.None;
			ShowHelp.SliderValue = 0;
			ShowHelp.SuperTooltipInfo = null;
			ShowHelp.Tag = null;
			resources.ApplyResources(this.ShowHelp, "Help.ShowMapGuide");
			ShowHelp.Visible = true;
			ShowHelp.ExecuteAction += new EventHandler(ShowHelp_ExecuteAction);
		}
	}
}
