/*
 * Builds the main window in code: the ribbon tabs, side panels, find panel, view panel, status bar
 * and box menu. A subclass then calls Init, which creates the MasterApp, registers and creates the
 * map view, and binds every button and menu item to an action before launching and loading. The
 * window serves the app as its IGui: the app calls back into it to show panels, dialogs and
 * editors. Each selection change runs RefreshGui, which rebuilds the change menus. Subclasses
 * supply the template and output panels and override the evaluation, watermark and change-box
 * hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using Ixrorio.Actions;
using Ixrorio.App;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.GUI.Forms;
using Ixrorio.Licensing;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.TemplateConverter;
using Ixrorio.Views.Fern;

using Action = Ixrorio.Actions.Action;

namespace Ixrorio.GUI
{
	/// <summary>
	/// Main ribbon window: the ribbon with the Home, View, Output and Help tabs, the template
	/// panel on the left, the map view in the middle, the output panel on the right, the find
	/// panel, the status bar with the zoom slider and the box context menu. Products derive from
	/// it and add their own ribbon bars.
	/// </summary>
	public abstract class FormMainRibbon : Office2007Form, IGui
	{
		#region Fields

		/// <summary>
		/// Number of boxes in one row of the change box drop-down.
		/// </summary>
		private const int ChangeBoxColumns = 4;

		/// <summary>
		/// Width of one column of the template panel.
		/// </summary>
		private const int TemplateColumnWidth = 76;

		/// <summary>
		/// The preference that keeps the window layout (see IUserPreferences.UpdateFrom).
		/// </summary>
		private const string LayoutKey = "Layout";

		/// <summary>
		/// Null until Init runs, which is why RefreshGui, the zoom slider and the closing handler
		/// check App first.
		/// </summary>
		private MasterApp app;
		/// <summary>
		/// Set by Exit so that the closing handler skips the save prompt.
		/// </summary>
		private bool exiting;
		/// <summary>
		/// These two are saved on entering full screen and restored on leaving it.
		/// </summary>
		private FormWindowState stateBeforeFullScreen;
		private Rectangle boundsBeforeFullScreen;
		/// <summary>
		/// Created on first use by FormFuture, and created again once it has been disposed.
		/// </summary>
		private FormFutureFeatureUsed formFuture;
		/// <summary>
		/// Owns the box context menu, which is disposed along with it.
		/// </summary>
		private IContainer components;

		protected SuperTooltip STT_MainForm;
		protected RibbonControl RC_Top;
		protected RibbonTabItem RTI_Main;
		protected RibbonTabItem RTI_View;
		protected RibbonTabItem RTI_Output;
		protected RibbonTabItem RTI_Help;
		protected RibbonPanel RP_Main;
		protected RibbonPanel RP_View;
		protected RibbonPanel RP_Output;
		protected RibbonPanel RP_Help;
		protected RibbonBar RB_Start;
		protected RibbonBar RB_Oops;
		protected RibbonBar RB_Clipboard;
		protected RibbonBar RB_Change;
		protected RibbonBar RB_ViewShowHide;
		protected RibbonBar RB_ViewOverview;
		protected RibbonBar RB_ViewPreferences;
		protected RibbonBar RB_ViewZoomToFit;
		protected RibbonBar RB_Export;
		protected RibbonBar RB_Background;
		protected RibbonBar RB_OutputPageLayout;
		protected RibbonBar RB_OutputPrint;
		protected RibbonBar RB_HelpOnlineSupport;
		protected RibbonBar RB_HelpLicensing;
		protected ButtonItem BICube;
		protected ButtonItem BI_New;
		protected ButtonItem BI_Open;
		protected ButtonItem BI_OpenInNewWindow;
		protected ButtonItem BI_Save;
		protected ButtonItem BI_SaveAs;
		protected ButtonItem BI_Print;
		protected ButtonItem BI_Close;
		protected ButtonItem BI_Exit;
		protected ButtonItem BI_CreateClaim;
		protected ButtonItem BI_CreateReason;
		protected ButtonItem BI_CreateObjection;
		protected ButtonItem BI_AddNote;
		protected ButtonItem BI_Undo;
		protected ButtonItem BI_Redo;
		protected ButtonItem BI_Delete;
		protected ButtonItem BI_SpellCheck;
		protected ButtonItem BI_Cut;
		protected ButtonItem BI_Copy;
		protected ButtonItem BI_Paste;
		protected ButtonItem BI_CopyAs;
		protected ButtonItem BI_ViewTemplatePanel;
		protected ButtonItem BI_ViewPanelRight;
		protected ButtonItem BI_ViewShowMapReferences;
		protected ButtonItem BI_OverviewOn;
		protected ButtonItem BI_OverviewOff;
		protected ButtonItem BI_OverviewAuto;
		protected ButtonItem BI_FullScreen;
		protected ButtonItem BI_ResetPreferences;
		protected ItemContainer IC_ViewLayout;
		protected ButtonItem BI_FlowLayout;
		protected ButtonItem BI_LayoutNormal;
		protected ButtonItem BI_LayoutCompact;
		protected ButtonItem BI_LayoutShowAncestors;
		protected ButtonItem BI_LayoutShowDescendants;
		protected ButtonItem BI_LayoutShowFamily;
		protected ButtonItem BI_LayoutShowParent;
		protected ButtonItem BI_LayoutShowChildren;
		protected ButtonItem BI_LayoutShowParentAndChildren;
		protected SliderItem SI_DimmedVisibility;
		protected ButtonItem BI_ViewOptions;
		protected ButtonItem BI_EnforceLevels;
		protected ButtonItem BI_AutoTrim;
		protected ButtonItem BI_TrimMap;
		protected ButtonItem BI_NextMap;
		protected ButtonItem BI_ZoomToFitMap;
		protected ButtonItem BI_ZoomToFitWorkspace;
		protected ButtonItem BI_ZoomToFitPage;
		protected ButtonItem BI_ZoomIn;
		protected ButtonItem BI_ZoomOut;
		protected ButtonItem BI_ExportImage;
		protected ButtonItem BI_ExportTextOutline;
		protected ButtonItem BI_ExportBundle;
		protected ButtonItem BI_ChooseBackground;
		protected ButtonItem BI_ClearBackground;
		protected ButtonItem BI_SetBackgroundImage;
		protected SliderItem SI_BackgroundOpacity;
		protected ButtonItem BI_PrintPortrait;
		protected ButtonItem BI_PrintLandscape;
		protected ButtonItem BI_PageSetup;
		protected ButtonItem BI_PrintMap;
		protected ButtonItem BI_PrintPreview;
		protected ButtonItem BI_PrintRangeWorkspace;
		protected ButtonItem BI_PrintRangeMap;
		protected ComboBoxItem CBI_PrintZoom;
		protected CheckBoxItem CB_PrintMultiPageGuides;
		protected ButtonItem BI_WebsiteHome;
		protected ButtonItem BI_Support;
		protected ButtonItem BI_Training;
		protected ButtonItem BI_Forum;
		protected ButtonItem BI_Feedback;
		protected ButtonItem BI_Activate;
		protected ButtonItem BI_Purchase;
		protected ButtonItem BI_CheckVersion;
		protected PanelEx P_Left;
		protected PanelEx P_LeftTitleBar;
		protected LabelX L_LeftPanelTitle;
		protected ExpandableSplitter ESplitter_Left;
		protected PanelEx P_Right;
		protected PanelEx P_RightTitleBar;
		protected LabelX L_RightPanelTitle;
		protected ExpandableSplitter ESplitter_Right;
		protected PanelEx P_View;
		protected PanelEx P_Find;
		protected FindPanel FindPanel;
		protected Bar SB_Bottom;
		protected TrackBar TBar_Zoom;
		protected ContextMenuStrip CMS_Node;
		protected ToolStripMenuItem TSMI_Cut;
		protected ToolStripMenuItem TSMI_Copy;
		protected ToolStripMenuItem TSMI_Paste;
		protected ToolStripMenuItem TSMI_Delete;
		protected ToolStripMenuItem TSMI_CreateReason;
		protected ToolStripMenuItem TSMI_CreateObjection;
		protected ToolStripMenuItem TSMI_AddNote;
		protected ToolStripMenuItem CM_ChangeTo;
		protected ToolStripMenuItem TSMI_DeleteAll;
		protected ToolStripMenuItem TSMI_CreateNote;
		protected ToolStripMenuItem TSMI_CreateCompoundReason;
		protected ToolStripMenuItem TSMI_CreateCompoundObjection;
		protected ToolStripMenuItem CM_CreateCustom;
		protected ToolStripMenuItem CM_ChangeTypeTo;
		protected ToolStripMenuItem TSMI_ClearNodeImage;
		protected ToolStripMenuItem TSMI_SetImageToThumbnail;
		protected ToolStripMenuItem TSMI_SetImageToBoxWidth;
		protected ToolStripMenuItem TSMI_RemoveHyperlink;
		protected ToolStripMenuItem CM_Headings;
		protected ToolStripMenuItem TSMI_LockHeading;
		protected ToolStripMenuItem TSMI_ToggleWorkspaceLock;
		protected ToolStripMenuItem TSMI_ShowHideLockedHeadings;
		protected ToolStripMenuItem TSMI_CreateBasis;
		protected ToolStripMenuItem TSMI_Evaluate;
		protected ToolStripMenuItem TSMI_Strong;
		protected ToolStripMenuItem TSMI_Weak;
		protected ToolStripMenuItem TSMI_MakesNoDifference;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Only builds the controls; nothing is bound to actions until Init runs.
		/// </summary>
		protected FormMainRibbon()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Creates the workspace of this window, binds the actions, the context menus and the
		/// panels to it and opens the map at path (a new map when path is empty).
		/// </summary>
		protected virtual void Init(IInstanceManager windowManager, string path)
		{
			// Each window gets its own MasterApp, tied to this window as its GUI.
			app = new MasterApp(windowManager, this);
			FernViewFactory fern = new FernViewFactory(app);
			// Registered under its Name, so CreateView can find the factory by "FernView".
			app.RegistryViewFactories.Add(fern.Name, fern);

			// The map view comes first, so the actions always find one.
			CreateView(fern.Name);
			// InitActions must run before InitContextMenus, which uses Actions without creating
			// it.
			InitActions();
			InitContextMenus();
			BuildPanel.Init(this);
			OutputPanel.Init(this);
			FindPanel.Init(app);
			SetupEvaluationRibbon();

			// Closing the window is reported to the app's instance services.
			FormClosed += new FormClosedEventHandler(app.InstanceServices.OnFormClosed);
			// Every selection change retitles the window and rebuilds the change menus.
			app.SelectionChanged += delegate { RefreshGui(app.WindowsMainTitle); };

			// Launch joins the instance manager, applies the user's preferences and shows the
			// window.
			app.Launch();
			// A null or empty path loads nothing.
			if (!string.IsNullOrEmpty(path))
			{
				app.LoadFromPath(path);
			}
			UpdateWatermark();
			// Refreshed after loading, so the title and menus match the loaded map.
			RefreshGui(app.WindowsMainTitle);
		}

		/// <summary>
		/// Makes the map views a window shows.
		/// </summary>
		private class FernViewFactory : IFactoryForView
		{
			private MasterApp app;

			public FernViewFactory(MasterApp app)
			{
				this.app = app;
			}

			public string Name
			{
				get
				{
					return "FernView";
				}
			}

			public ViewControl CreateView()
			{
				// Each call makes a new FernView under the next name the app gives and returns
				// only its control; callers reach the view through control.View.
				return new FernView(app, app.GetNewViewName()).Control;
			}
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// The workspace shown in this window.
		/// </summary>
		public MasterApp App
		{
			get
			{
				return app;
			}
		}

		/// <summary>
		/// The actions the ribbon, the menus and the shortcuts run.
		/// </summary>
		public ActionManager Actions { get; protected set; }

		/// <summary>
		/// Caption of the custom types in the change menus, and the prefix of their item names.
		/// </summary>
		public string NodeModifierCustom
		{
			get
			{
				return "Custom";
			}
		}

		protected virtual IxrorioLicenseManager LicenseManager
		{
			get
			{
				return App.InstanceManager.LicenseManager;
			}
		}

		protected abstract PanelTemplateBase BuildPanel { get; }

		protected abstract OutputPanelBase OutputPanel { get; }

		/// <summary>
		/// The button whose drop-down lists the types the selected box can change to.
		/// </summary>
		protected virtual ButtonItem ChangeBoxButton
		{
			get
			{
				// Null means the product has no change-box button; RefreshChangeMenus then only
				// clears the box menu's Change To list.
				return null;
			}
		}

		protected virtual TemplateEditorForm TemplateEditorForm
		{
			get
			{
				// Null means there is no template editor; ShowTemplateEditor then does nothing.
				return null;
			}
		}

		public IFormFutureFeatureUsed FormFuture
		{
			get
			{
				// A closed form is disposed, so a fresh one is made for the next use.
				if (formFuture == null || formFuture.IsDisposed)
				{
					formFuture = new FormFutureFeatureUsed();
				}
				return formFuture;
			}
		}

		#endregion Properties

		#region Virtual members

		/// <summary>
		/// Creates the action manager and binds the ribbon buttons to its actions.
		/// </summary>
		protected virtual void InitActions()
		{
			// Created only when missing, so a subclass may set its own ActionManager before
			// calling this base method.
			if (Actions == null)
			{
				Actions = new ActionManager(App, STT_MainForm);
			}

			SetAction(BI_New, Actions.NewDocument);
			SetAction(BI_Open, Actions.Open);
			SetAction(BI_OpenInNewWindow, Actions.OpenInNewWindow);
			SetAction(BI_Save, Actions.Save);
			SetAction(BI_SaveAs, Actions.SaveAs);
			SetAction(BI_Print, Actions.Print);
			SetAction(BI_Close, Actions.Close);
			SetAction(BI_Exit, Actions.Exit);

			SetAction(BI_CreateClaim, Actions.CreateClaim);
			SetAction(BI_CreateReason, Actions.CreateReason);
			SetAction(BI_CreateObjection, Actions.CreateObjection);
			SetAction(BI_AddNote, Actions.AddNote);

			SetAction(BI_Undo, Actions.Undo);
			SetAction(BI_Redo, Actions.Redo);
			SetAction(BI_Delete, Actions.Delete);
			SetAction(BI_SpellCheck, Actions.CheckSpelling);
			SetAction(BI_Cut, Actions.Cut);
			SetAction(BI_Copy, Actions.Copy);
			SetAction(BI_Paste, Actions.Paste);
			// The Copy As drop-down: one item for each way of copying a picture or HTML.
			foreach (Action action in new Action[] { Actions.CopyAsImage, Actions.CopyAsHtml,
					Actions.CopyBoxAsImage, Actions.CopyBoxAsBitmap, Actions.CopyBranchAsImage, Actions.CopyBranchAsBitmap,
					Actions.CopyMapAsImage, Actions.CopyMapAsBitmap, Actions.CopyWorkspaceAsImage, Actions.CopyWorkspaceAsBitmap })
			{
				ButtonItem item = new ButtonItem();
				BI_CopyAs.SubItems.Add(item);
				// These items are made here without text, so each takes its caption and look from
				// its action (takeAppearance true).
				SetAction(item, action, true);
			}

			SetAction(BI_ViewTemplatePanel, Actions.DisplayTemplatePanelToggle);
			SetAction(BI_ViewPanelRight, Actions.DisplayPanelRightToggle);
			SetAction(BI_ViewShowMapReferences, Actions.ShowMapReferences);
			SetAction(BI_OverviewOn, Actions.SetMapOverviewOn);
			SetAction(BI_OverviewOff, Actions.SetMapOverviewOff);
			SetAction(BI_OverviewAuto, Actions.SetMapOverviewAuto);
			SetAction(BI_FullScreen, Actions.FullScreenToggle);
			SetAction(BI_ResetPreferences, Actions.ResetUserPreferences);
			SetAction(BI_LayoutNormal, Actions.LayoutNormal);
			SetAction(BI_LayoutCompact, Actions.LayoutCompact);
			SetAction(BI_LayoutShowAncestors, Actions.LayoutShowAncestors);
			SetAction(BI_LayoutShowDescendants, Actions.LayoutShowDescendants);
			SetAction(BI_LayoutShowFamily, Actions.LayoutShowFamily);
			SetAction(BI_LayoutShowParent, Actions.LayoutShowParent);
			SetAction(BI_LayoutShowChildren, Actions.LayoutShowChildren);
			SetAction(BI_LayoutShowParentAndChildren, Actions.LayoutShowParentAndChildren);
			// Sliders, combo boxes and check boxes are bound on the action list directly, because
			// the SetAction helpers take only button and menu items.
			Actions.UIActionList.SetAction(SI_DimmedVisibility, Actions.SetVisibility);
			SetAction(BI_EnforceLevels, Actions.ToggleEnforceLevels);
			SetAction(BI_AutoTrim, Actions.AutoTrim);
			SetAction(BI_TrimMap, Actions.TrimCurrentMap);
			SetAction(BI_NextMap, Actions.NextMap);
			SetAction(BI_ZoomToFitMap, Actions.ZoomToFitMap);
			SetAction(BI_ZoomToFitWorkspace, Actions.ZoomToFitWorkspace);
			SetAction(BI_ZoomToFitPage, Actions.ZoomToFitPage);
			SetAction(BI_ZoomIn, Actions.ZoomStepIn);
			SetAction(BI_ZoomOut, Actions.ZoomStepOut);

			SetAction(BI_ExportImage, Actions.ExportAsImage);
			SetAction(BI_ExportTextOutline, Actions.ExportAsTextOutline);
			SetAction(BI_ExportBundle, Actions.ExportAsBundle);
			SetAction(BI_ChooseBackground, Actions.ChooseBackgroundImage);
			SetAction(BI_ClearBackground, Actions.ClearBackgroundImage);
			SetAction(BI_SetBackgroundImage, Actions.SetBackgroundImage);
			Actions.UIActionList.SetAction(SI_BackgroundOpacity, Actions.SetBackgroundImageVisibility);
			SetAction(BI_PrintPortrait, Actions.PrintPortrait);
			SetAction(BI_PrintLandscape, Actions.PrintLandscape);
			SetAction(BI_PageSetup, Actions.PrintPageSetup);
			// The same Print action serves both the File menu item and this Output tab button.
			SetAction(BI_PrintMap, Actions.Print);
			SetAction(BI_PrintPreview, Actions.PrintPagePreviewToggle);
			SetAction(BI_PrintRangeWorkspace, Actions.PrintRangeWorkspace);
			SetAction(BI_PrintRangeMap, Actions.PrintRangeMap);
			Actions.UIActionList.SetAction(CBI_PrintZoom, Actions.PrintSetZoom);
			Actions.UIActionList.SetAction(CB_PrintMultiPageGuides, Actions.PrintMultiPageGuides);

			SetAction(BI_WebsiteHome, Actions.ShowWebsiteHome);
			SetAction(BI_Support, Actions.ShowSupportPage);
			SetAction(BI_Training, Actions.ShowTrainingPage);
			SetAction(BI_Forum, Actions.ShowForumPage);
			SetAction(BI_Feedback, Actions.ShowFeedbackPage);
			SetAction(BI_Activate, Actions.ShowActivationPage);
			SetAction(BI_Purchase, Actions.ShowPurchasePage);
			SetAction(BI_CheckVersion, Actions.CheckForLatestVersion);
		}

		/// <summary>
		/// Binds the box context menu to the actions.
		/// </summary>
		protected virtual void InitContextMenus()
		{
			SetAction(TSMI_Cut, Actions.Cut);
			SetAction(TSMI_Copy, Actions.Copy);
			SetAction(TSMI_Paste, Actions.Paste);
			SetAction(TSMI_Delete, Actions.Delete);
			SetAction(TSMI_CreateReason, Actions.CreateReason);
			SetAction(TSMI_CreateObjection, Actions.CreateObjection);
			SetAction(TSMI_AddNote, Actions.AddNote);
			SetAction(TSMI_DeleteAll, Actions.DeleteAll);
			SetAction(TSMI_CreateNote, Actions.CreateNote);
			SetAction(TSMI_CreateCompoundReason, Actions.CreateCompoundReason);
			SetAction(TSMI_CreateCompoundObjection, Actions.CreateCompoundObjection);
			// The custom type items depend on the current groups and the selected box, so they are
			// rebuilt each time the menu opens.
			CMS_Node.Opening += delegate { RefreshCustomTypeMenus(); };
			SetAction(TSMI_ClearNodeImage, Actions.ClearNodeImage);
			SetAction(TSMI_SetImageToThumbnail, Actions.SetImageToThumbnail);
			SetAction(TSMI_SetImageToBoxWidth, Actions.SetImageToBoxWidth);
			SetAction(TSMI_RemoveHyperlink, Actions.RemoveHyperlink);
			SetAction(TSMI_LockHeading, Actions.LockHeading);
			SetAction(TSMI_ToggleWorkspaceLock, Actions.ToggleWorkspaceLock);
			SetAction(TSMI_ShowHideLockedHeadings, Actions.ShowHideLockedHeadings);
		}

		/// <summary>
		/// This hook and the two below have empty bodies; a product overrides them to add
		/// evaluation buttons, refresh them with the selection, or show a watermark.
		/// </summary>
		protected virtual void SetupEvaluationRibbon()
		{
		}

		protected virtual void RefreshEvaluationsButtons()
		{
		}

		protected virtual void UpdateWatermark()
		{
		}

		/// <summary>
		/// Adds to the change menus the flavours the given box can change to.
		/// </summary>
		protected virtual void AddFlavorOptions(INode node)
		{
		}

		/// <summary>
		/// Adds to ic a button that changes the selected box to the template t.
		/// </summary>
		protected virtual void AddChangeBoxButton(ItemContainer ic, ITemplate t, string customGroup, string customType, bool selected)
		{
			// The name is "Custom" followed by the group and the type. Example: group "Legal" and
			// type "Case" give "CustomLegalCase". The image is looked up under the template's Name
			// and is null when it is not cached.
			ButtonItem item = new ButtonItem(NodeModifierCustom + customGroup + customType, t.Caption);
			item.Image = ImageCache.GetImage(t.Name);
			item.ImagePosition = eImagePosition.Top;
			item.Tag = GenerateTag(t.Flavor, customGroup, customType);
			SetAction(item, Actions.ChangeBoxTo);
			// Checked marks the type the box already has.
			item.Checked = selected;
			ic.SubItems.Add(item);
		}

		protected virtual void FormMainRibbon_Resize(object sender, EventArgs e)
		{
			// The side panels never take more than a third of the window each, so the map view
			// keeps the middle.
			int third = ClientSize.Width / 3;
			if (P_Right.Width > third)
			{
				// Math.Max keeps the width at 1 or more when the window is under 3 pixels wide.
				P_Right.Width = Math.Max(third, 1);
			}
			if (P_Left.Width > third)
			{
				P_Left.Width = Math.Max(third, 1);
			}
		}

		#endregion Virtual members

		#region Helpers

		protected void SetAction(ButtonItem item, Action action)
		{
			// These four overloads only pass on to the action list, so they work only after
			// InitActions has created Actions.
			Actions.UIActionList.SetAction(item, action);
		}

		protected void SetAction(ButtonItem item, Action action, bool takeAppearance)
		{
			Actions.UIActionList.SetAction(item, action, takeAppearance);
		}

		protected void SetAction(ToolStripItem item, Action action)
		{
			Actions.UIActionList.SetAction(item, action);
		}

		protected void SetAction(ToolStripItem item, Action action, bool takeAppearance)
		{
			Actions.UIActionList.SetAction(item, action, takeAppearance);
		}

		/// <summary>
		/// The tag of a change-box item: the flavour, and for a custom type its group and type.
		/// ChangeBoxTo reads it back.
		/// </summary>
		protected object GenerateTag(string flavor, string customGroup, string customType)
		{
			// The order is flavour, group, type, and ChangeBoxTo reads it in that order.
			return new string[] { flavor, customGroup, customType };
		}

		protected Image GetImage(NodeFlavor flavor, Rating rating, bool large)
		{
			// The image comes from the flavour and size alone: the medium size when large is true,
			// the sixteen-pixel size otherwise.
			return ImageResourceManager.GetNodeImages(flavor, large ? ImageSize.Medium : ImageSize.sixteen);
		}

		protected void SetAcceptRejectButtons(NodeFlavor flavor, ButtonItem accept, ButtonItem reject, ButtonItem takeNoStand)
		{
			accept.Image = GetImage(flavor, Rating.Accept, true);
			reject.Image = GetImage(flavor, Rating.Reject, true);
			takeNoStand.Image = GetImage(flavor, Rating.TakeNoStand, true);
		}

		/// <summary>
		/// Returns the container the next change-box button goes in: ic, or a new row once ic
		/// holds ChangeBoxColumns buttons.
		/// </summary>
		protected ItemContainer UpdateItemContainer(ItemContainer ic, int column)
		{
			// Example: with 4 columns, columns 0 to 3 stay in ic, while columns 4 and 8 each start
			// a new row added straight under ChangeBoxButton. Column 0 never starts one, so the
			// first row is the ic passed in. ChangeBoxButton must not be null.
			if (column > 0 && column % ChangeBoxColumns == 0)
			{
				ItemContainer row = new ItemContainer();
				row.ResizeItemsToFit = false;
				ChangeBoxButton.SubItems.Add(row);
				return row;
			}
			return ic;
		}

		protected void SetPanelLeft_Width_ToFitColumns(int columns)
		{
			// Example: 3 columns give 3 × 76 + 18 = 246 pixels, the panel's starting width.
			P_Left.Width = columns * TemplateColumnWidth + 18;
		}

		/// <summary>
		/// Rebuilds the change menus for the selected box.
		/// </summary>
		private void RefreshChangeMenus()
		{
			// Cleared first, so Change To never keeps items from an earlier selection.
			CM_ChangeTo.DropDownItems.Clear();
			if (ChangeBoxButton == null)
			{
				return;
			}
			// Rows are collected first and removed in a second pass, so SubItems is not changed
			// while it is being enumerated. Only ItemContainer rows go; other sub-items of the
			// button stay.
			List<BaseItem> rows = new List<BaseItem>();
			foreach (BaseItem item in ChangeBoxButton.SubItems)
			{
				if (item is ItemContainer)
				{
					rows.Add(item);
				}
			}
			foreach (BaseItem row in rows)
			{
				ChangeBoxButton.SubItems.Remove(row);
			}
			INode node = App.CurrentAbstraction;
			// With no box selected, the menu is disabled and stays empty.
			CM_ChangeTo.Enabled = node != null;
			if (node != null)
			{
				AddFlavorOptions(node);
			}
		}

		/// <summary>
		/// Rebuilds the custom type menus as the box menu opens: every custom type makes a box of
		/// its template, and the selected box's custom group offers its other types to change to.
		/// </summary>
		private void RefreshCustomTypeMenus()
		{
			INode node = App.CurrentAbstraction;
			CM_CreateCustom.DropDownItems.Clear();
			CM_ChangeTypeTo.DropDownItems.Clear();
			foreach (CustomGroup group in CustomGroupManager.Groups)
			{
				foreach (string type in group.CustomTypes)
				{
					// Every custom type can be created; its tag is "Group.Type", for example
					// "Legal.Case".
					AddCustomTypeItem(CM_CreateCustom, group.Name + "." + type, Actions.CreateCustom);
					// Change Type To lists only the other types of the box's own group, leaving
					// out the type it has now.
					if (node != null && node.CustomGroup == group.Name && node.CustomType != type)
					{
						AddCustomTypeItem(CM_ChangeTypeTo, type, Actions.ChangeTypeTo);
					}
				}
			}
			// A menu with no items is disabled.
			CM_CreateCustom.Enabled = CM_CreateCustom.DropDownItems.Count > 0;
			CM_ChangeTypeTo.Enabled = CM_ChangeTypeTo.DropDownItems.Count > 0;
		}

		/// <summary>
		/// Adds to menu an item, captioned and tagged with tag, that runs action.
		/// </summary>
		private void AddCustomTypeItem(ToolStripMenuItem menu, string tag, Action action)
		{
			// The item name is the menu's name followed by the tag, for example
			// "CM_CreateCustomLegal.Case".
			ToolStripMenuItem item = NewMenuItem(menu.Name + tag, tag);
			item.Tag = tag;
			menu.DropDownItems.Add(item);
			SetAction(item, action);
		}

		/// <summary>
		/// Shown is raised from the message loop, as Windows Forms does, so handlers attached
		/// after the window was first shown during Init (the startup screen's) still run; Mono
		/// raises it inside Show.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			// BeginInvoke posts base.OnShown to the message loop. The IsDisposed check covers a
			// window closed before the queued call runs.
			BeginInvoke((MethodInvoker)delegate
			{
				if (!IsDisposed)
				{
					base.OnShown(e);
				}
			});
		}

		/// <summary>
		/// Shortcut keys run their actions wherever the focus is in the window, but in the find
		/// panel; a panel's text box keeps the keys that type and edit in it. The map's own edit
		/// box lies in its view.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// FromHandle gives the control that received the key. typedIn is null when that
			// control is not a text box or when no control owns the handle.
			TextBoxBase typedIn = FromHandle(msg.HWnd) as TextBoxBase;
			// While the find panel has focus, every key takes the normal path. Example: Ctrl+C in
			// an output panel text box stays with the box, while F5 there, or Ctrl+C in the map's
			// edit box (whose parent is a ViewControl), runs its shortcut. A key with no shortcut
			// goes on to the base handling.
			if (Actions != null && !P_Find.ContainsFocus
				&& (typedIn == null || typedIn.Parent is ViewControl || !EditsText(keyData))
				&& Actions.UIActionList.ProcessShortcut(keyData))
			{
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Whether a text box takes the key: one without Ctrl or Alt but a function key, or Ctrl
		/// with a clipboard, undo, select-all or caret key.
		/// </summary>
		private static bool EditsText(Keys keyData)
		{
			// Masking with KeyCode drops the modifier bits. Example: Ctrl+Shift+Z masks to Z,
			// which is in the list, so it stays with the text box. Alt combinations and F1 to F24
			// always go to the shortcuts.
			Keys key = keyData & Keys.KeyCode;
			if ((keyData & Keys.Alt) != 0 || (key >= Keys.F1 && key <= Keys.F24))
				return false;
			// Without Ctrl, a key is typing, plain or shifted, and stays with the box.
			return (keyData & Keys.Control) == 0 || Array.IndexOf(new Keys[] { Keys.A, Keys.C, Keys.V, Keys.X,
				Keys.Z, Keys.Y, Keys.Insert, Keys.Back, Keys.Delete, Keys.Left, Keys.Right, Keys.Home, Keys.End }, key) >= 0;
		}

		private void TBar_Zoom_Scroll(object sender, EventArgs e)
		{
			// Ignored until there is a current view that can zoom.
			if (App != null && App.CurrentView != null && App.CurrentView.CanZoom())
			{
				// The slider's 10 to 400 range is in percent; a value of 150 sets a zoom of 1.5.
				App.CurrentView.SetZoom(TBar_Zoom.Value / 100f);
			}
		}

		private void FormMainRibbon_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Closing the window closes its document, so unsaved changes are offered for saving
			// first, unless Exit was asked for.
			if (!exiting && App != null && App.IsDirty
				&& App.InstanceServices.AppDocument.InteractiveClose() == IxrorioDialogResult.Cancel)
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Shows text in a small dialog for editing; returns null when cancelled.
		/// </summary>
		private string EditText(string title, string label, string text, bool multiline)
		{
			// A new dialog is built for each call and disposed by the using block on return.
			using (Form dialog = new Form())
			{
				TextBox box = new TextBox();
				Label caption = new Label();
				Button ok = new Button();
				Button cancel = new Button();
				dialog.Text = title;
				dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
				dialog.StartPosition = FormStartPosition.CenterParent;
				dialog.MinimizeBox = false;
				dialog.MaximizeBox = false;
				// A single-line dialog is 90 pixels high and a multiline one 200. The box takes
				// the height less 70 and the buttons sit 34 from the bottom. Example: multiline
				// gives a 130-pixel box with the buttons at 166.
				dialog.ClientSize = new Size(360, multiline ? 200 : 90);
				caption.Text = label;
				caption.SetBounds(8, 8, 344, 18);
				box.Multiline = multiline;
				box.Text = text;
				box.SetBounds(8, 28, 344, dialog.ClientSize.Height - 70);
				ok.Text = "OK";
				ok.DialogResult = DialogResult.OK;
				ok.SetBounds(196, dialog.ClientSize.Height - 34, 75, 25);
				cancel.Text = "Cancel";
				cancel.DialogResult = DialogResult.Cancel;
				cancel.SetBounds(277, dialog.ClientSize.Height - 34, 75, 25);
				dialog.Controls.AddRange(new Control[] { caption, box, ok, cancel });
				// A multiline dialog has no accept button, so Enter adds a new line instead of
				// closing.
				dialog.AcceptButton = multiline ? null : ok;
				dialog.CancelButton = cancel;
				// Cancel returns null, which callers tell apart from an empty text the user
				// confirmed.
				return dialog.ShowDialog(this) == DialogResult.OK ? box.Text : null;
			}
		}

		#endregion Helpers

		#region IGui

		/// <summary>
		/// Makes a view of the registered type, shows it and adds it to the workspace.
		/// </summary>
		public IView CreateView(string viewType)
		{
			// viewType must name a factory registered on the app.
			ViewControl control = App.RegistryViewFactories.Get(viewType).CreateView();
			AddView(control.View, control);
			// The control is placed on screen before the app is told of the view.
			App.AddView(control.View);
			return control.View;
		}

		/// <summary>
		/// Puts the control of view into the view panel, right of the other views; the views
		/// share the panel's width.
		/// </summary>
		public void AddView(IView view, Control control)
		{
			// The first view fills the panel; later views dock right and ShareViewPanel sizes
			// them.
			control.Dock = P_View.Controls.Count == 0 ? DockStyle.Fill : DockStyle.Right;
			// Every view shares the one box menu.
			control.ContextMenuStrip = CMS_Node;
			P_View.Controls.Add(control);
			ShareViewPanel();
		}

		private void ShareViewPanel()
		{
			foreach (Control control in P_View.Controls)
			{
				if (control.Dock == DockStyle.Right)
				{
					// Example: with three views in a 900-pixel panel, each right-docked view gets
					// 300 and the fill view takes the remaining 300.
					control.Width = P_View.ClientSize.Width / P_View.Controls.Count;
				}
			}
		}

		public void ShowAndFocus()
		{
			Show();
			// A minimized window is restored first so that Activate brings it into view.
			if (WindowState == FormWindowState.Minimized)
			{
				WindowState = FormWindowState.Normal;
			}
			Activate();
		}

		public void InteractiveExit()
		{
			// Goes through FormClosing, which may ask to save and may cancel the close.
			Close();
		}

		public void Exit()
		{
			// The flag is set before Close so that the closing handler does not ask about unsaved
			// changes.
			exiting = true;
			Close();
		}

		public void CloseAllViews()
		{
			App.CloseAllViews();
			// The controls are removed only after the app has closed its views.
			P_View.Controls.Clear();
		}

		public void CloseCurrentView()
		{
			if (App.CurrentView != null)
			{
				// Only the view is told; this method leaves its control in the panel.
				App.CurrentView.OnExit();
			}
		}

		public virtual void ShowEssayPlanner()
		{
		}

		public OnLoadMessage ShowFutureFeaturesWarning()
		{
			FormFuture.ShowFutureFeatureForm();
			// LoadFile is read after ShowFutureFeatureForm returns.
			return FormFuture.LoadFile;
		}

		/// <summary>
		/// Shows or hides the template panel; its toggle follows.
		/// </summary>
		public void ShowBuildPanel(bool show)
		{
			P_Left.Visible = show;
			ESplitter_Left.Visible = show;
			if (Actions != null)
			{
				// Actions is null before InitActions, so an earlier call changes only the panel.
				Actions.DisplayTemplatePanelToggle.Checked = show;
			}
		}

		/// <summary>
		/// Shows or hides the output panel; its toggle follows.
		/// </summary>
		public void ShowTextPanel(bool show)
		{
			P_Right.Visible = show;
			ESplitter_Right.Visible = show;
			if (Actions != null)
			{
				Actions.DisplayPanelRightToggle.Checked = show;
			}
		}

		public void ReloadTemplates()
		{
			App.TemplateMgr.ReloadGroups();
		}

		/// <summary>
		/// True only when the licence dialog ends with OK.
		/// </summary>
		public bool ShowActivationDialog()
		{
			return LicenseManager.LicenseDialog.ShowDialog(this) == DialogResult.OK;
		}

		/// <summary>
		/// Switches between the normal window and a borderless window filling the screen.
		/// </summary>
		public void FullScreenToggle()
		{
			// A borderless window is taken to mean full screen, so any other code that sets
			// FormBorderStyle to None would be read as full screen here.
			if (FormBorderStyle == FormBorderStyle.None)
			{
				FormBorderStyle = FormBorderStyle.Sizable;
				Bounds = boundsBeforeFullScreen;
				WindowState = stateBeforeFullScreen;
			}
			else
			{
				stateBeforeFullScreen = WindowState;
				// The state to restore is saved first. The window is then made Normal so that
				// Bounds holds its normal size rather than the maximized one.
				WindowState = FormWindowState.Normal;
				boundsBeforeFullScreen = Bounds;
				FormBorderStyle = FormBorderStyle.None;
				// Covers the whole screen the window is on, taskbar included.
				Bounds = Screen.FromControl(this).Bounds;
			}
		}

		public void ShowExplore(string url)
		{
			ShowTextPanel(true);
			OutputPanel.ShowExplore(url);
		}

		public void ShowInBrowser(string url)
		{
			ShowTextPanel(true);
			OutputPanel.ShowInBrowser(url);
		}

		public void ShowSummary(string url)
		{
			// A summary opens in the output panel's browser like any other page.
			ShowInBrowser(url);
		}

		/// <summary>
		/// Shows title and brings the menus and the evaluation buttons in line with the selection.
		/// </summary>
		public virtual void RefreshGui(string title)
		{
			// Selection events that arrive after disposal or before Init are ignored.
			if (IsDisposed || App == null)
			{
				return;
			}
			Text = title;
			RefreshChangeMenus();
			RefreshEvaluationsButtons();
		}

		/// <summary>
		/// Restores the layout ToPersistance kept in the preferences; before there is one, the
		/// preferences' own defaults apply.
		/// </summary>
		public virtual void ApplyUserPreferences(IUserPreferences u)
		{
			// Example: "100;50;1024;740;2;True;False;300" gives bounds of 1024 × 740 at 100,50,
			// maximized, the template panel shown, the output panel hidden and a right panel 300
			// wide. A string that does not split into eight fields falls back to the separate
			// preferences.
			string[] layout = (u[LayoutKey] ?? string.Empty).Split(';');
			if (layout.Length == 8)
			{
				// Manual, so that the window uses the saved bounds instead of the default
				// location.
				StartPosition = FormStartPosition.Manual;
				Bounds = new Rectangle(int.Parse(layout[0]), int.Parse(layout[1]), int.Parse(layout[2]), int.Parse(layout[3]));
				// Only Maximized is kept; a saved Minimized state opens as Normal.
				WindowState = (FormWindowState)int.Parse(layout[4]) == FormWindowState.Maximized ? FormWindowState.Maximized : FormWindowState.Normal;
				ShowBuildPanel(bool.Parse(layout[5]));
				ShowTextPanel(bool.Parse(layout[6]));
				P_Right.Width = int.Parse(layout[7]);
			}
			else
			{
				ShowBuildPanel(u.PanelLeftExpanded);
				ShowTextPanel(u.PanelRightExpanded);
				P_Right.Width = u.PanelRightWidth;
			}
			if (App != null && App.CurrentView != null)
			{
				// The current view applies its own preferences after the window's.
				App.CurrentView.ApplyUserPreferences(u);
			}
		}

		/// <summary>
		/// The layout of the window: the bounds, the state and the side panels.
		/// </summary>
		public string ToPersistance()
		{
			// When the window is maximized or minimized, RestoreBounds gives its normal-state
			// bounds, so a later restore returns to them.
			Rectangle bounds = WindowState == FormWindowState.Normal ? Bounds : RestoreBounds;
			// Eight fields, in the order ApplyUserPreferences reads them back.
			return string.Join(";", new string[] {
				bounds.Left.ToString(), bounds.Top.ToString(), bounds.Width.ToString(), bounds.Height.ToString(),
				((int)WindowState).ToString(), P_Left.Visible.ToString(), P_Right.Visible.ToString(),
				P_Right.Width.ToString() });
		}

		public void SetScratchpadText(string text)
		{
			// The scratchpad text lives in the output panel's text box.
			OutputPanel.RTB_Scratchpad.Text = text;
		}

		public string GetScratchpadText()
		{
			return OutputPanel.RTB_Scratchpad.Text;
		}

		public void ShowScratchpad()
		{
			ShowTextPanel(true);
			OutputPanel.ShowScratchpad();
		}

		public void ShowTemplateEditor()
		{
			TemplateEditorForm form = TemplateEditorForm;
			if (form != null)
			{
				form.Show(this);
				form.Activate();
			}
		}

		/// <summary>
		/// Edits the hyperlink of the selected box.
		/// </summary>
		public void ShowHyperlinkEditor()
		{
			// With no box selected, nothing opens.
			INode node = App.CurrentAbstraction;
			if (node == null)
			{
				return;
			}
			// Modal; the editor writes the link through the app itself, so its result is not
			// checked here.
			using (FormHyperlinkEditor editor = new FormHyperlinkEditor(App, node))
			{
				editor.ShowDialog(this);
			}
		}

		public void HideCustomStylesDialog()
		{
		}

		public void ShowFind()
		{
			P_Find.Visible = true;
			// The text is focused and selected, so typing replaces the previous search.
			FindPanel.TB_Find.Focus();
			FindPanel.TB_Find.SelectAll();
		}

		/// <summary>
		/// Edits the notes of the selected box.
		/// </summary>
		public void ShowNoteEditor()
		{
			INode node = App.CurrentAbstraction;
			if (node == null)
			{
				return;
			}
			// A multiline editor titled with the window's caption.
			string notes = EditText(Text, "Notes:", node.Notes, true);
			// Null means cancelled; an empty text clears the notes.
			if (notes != null)
			{
				App.SetNodeNotes(node, notes);
			}
		}

		public void GiveFocus()
		{
			if (P_View.Controls.Count > 0)
			{
				// Controls[0] is the first view added, the one that fills the panel.
				P_View.Controls[0].Focus();
			}
		}

		public void ShowImageExportWizard()
		{
			using (FormImageExportWizard wizard = new FormImageExportWizard(App))
			{
				// The using block disposes the wizard once it has closed.
				wizard.ShowDialog(this);
			}
		}

		public virtual void ShowWebBundleExportWizard()
		{
		}

		public virtual void ShowIntroWizard()
		{
		}

		public void ShowUploadToHiveWizard()
		{
		}

		public virtual void MoveIntroWizard(bool toLeft)
		{
		}

		public virtual void ShowProfileForm()
		{
		}

		public virtual void ShowProfilePage()
		{
		}

		#endregion IGui

		#region Designer

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The action list stops updating the window's controls when the application
				// is idle.
				if (Actions != null)
				{
					// The action list is disposed before the manager that holds it.
					Actions.UIActionList.Dispose();
					Actions.Dispose();
				}
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private static ButtonItem NewButton(string name, string text)
		{
			ButtonItem item = new ButtonItem(name, text);
			// Every ribbon button shows its image above its text.
			item.ImagePosition = eImagePosition.Top;
			item.ButtonStyle = eButtonStyle.ImageAndText;
			return item;
		}

		private static RibbonBar NewBar(string name, string text, params BaseItem[] items)
		{
			RibbonBar bar = new RibbonBar();
			bar.Name = name;
			bar.Text = text;
			// Bars dock left, so in NewTab the last bar given ends up leftmost.
			bar.Dock = DockStyle.Left;
			bar.AutoOverflowEnabled = true;
			bar.Style = eDotNetBarStyle.Office2007;
			bar.Items.AddRange(items);
			return bar;
		}

		private RibbonPanel NewTab(string name, string text, out RibbonTabItem tab, params RibbonBar[] bars)
		{
			RibbonPanel panel = new RibbonPanel();
			// The names carry prefixes: "Main" gives RP_Main and RTI_Main, the same as the fields.
			panel.Name = "RP_" + name;
			panel.ColorSchemeStyle = eDotNetBarStyle.Office2007;
			panel.Controls.AddRange(bars);
			tab = new RibbonTabItem();
			tab.Name = "RTI_" + name;
			tab.Text = text;
			tab.Panel = panel;
			// The panel goes into the ribbon's controls and the tab into its items; the tab's
			// Panel links the two.
			RC_Top.Controls.Add(panel);
			RC_Top.Items.Add(tab);
			return panel;
		}

		private static PanelEx NewPanel(string name, DockStyle dock)
		{
			PanelEx panel = new PanelEx();
			panel.Name = name;
			panel.Dock = dock;
			return panel;
		}

		private ToolStripMenuItem NewMenuItem(string name, string text)
		{
			ToolStripMenuItem item = new ToolStripMenuItem(text);
			item.Name = name;
			return item;
		}

		/// <summary>
		/// Creates and places every control before any action exists; the items get their behaviour
		/// later from InitActions and InitContextMenus. KeyPreview lets the form see keys before
		/// the focused control does.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			STT_MainForm = new SuperTooltip();
			SuspendLayout();

			// Ribbon: the application button and the bars of the four tabs.
			BI_New = NewButton("BI_New", "New");
			BI_Open = NewButton("BI_Open", "Open...");
			BI_OpenInNewWindow = NewButton("BI_OpenInNewWindow", "Open in New Window...");
			BI_Save = NewButton("BI_Save", "Save");
			BI_SaveAs = NewButton("BI_SaveAs", "Save As...");
			BI_Print = NewButton("BI_Print", "Print...");
			BI_Close = NewButton("BI_Close", "Close");
			BI_Exit = NewButton("BI_Exit", "Exit");
			BI_Exit.BeginGroup = true;
			BICube = NewButton("BICube", "File");
			BICube.AutoExpandOnClick = true;
			BICube.SubItems.AddRange(new BaseItem[] { BI_New, BI_Open, BI_OpenInNewWindow, BI_Save, BI_SaveAs, BI_Print, BI_Close, BI_Exit });
			BI_CreateClaim = NewButton("BI_CreateClaim", "Claim");
			BI_CreateReason = NewButton("BI_CreateReason", "Reason");
			BI_CreateObjection = NewButton("BI_CreateObjection", "Objection");
			BI_AddNote = NewButton("BI_AddNote", "Note");
			BI_Undo = NewButton("BI_Undo", "Undo");
			BI_Redo = NewButton("BI_Redo", "Redo");
			BI_Delete = NewButton("BI_Delete", "Delete");
			BI_SpellCheck = NewButton("BI_SpellCheck", "Spelling");
			BI_Cut = NewButton("BI_Cut", "Cut");
			BI_Copy = NewButton("BI_Copy", "Copy");
			BI_Paste = NewButton("BI_Paste", "Paste");
			BI_CopyAs = NewButton("BI_CopyAs", "Copy As");
			BI_CopyAs.AutoExpandOnClick = true;
			BI_ViewTemplatePanel = NewButton("BI_ViewTemplatePanel", "Templates");
			BI_ViewPanelRight = NewButton("BI_ViewPanelRight", "Output Panel");
			BI_ViewShowMapReferences = NewButton("BI_ViewShowMapReferences", "References");
			BI_OverviewOn = NewButton("BI_OverviewOn", "Overview On");
			BI_OverviewOff = NewButton("BI_OverviewOff", "Overview Off");
			BI_OverviewAuto = NewButton("BI_OverviewAuto", "Overview Auto");
			BI_FullScreen = NewButton("BI_FullScreen", "Full Screen");
			BI_ResetPreferences = NewButton("BI_ResetPreferences", "Reset Preferences");
			BI_LayoutNormal = NewButton("BI_LayoutNormal", "Normal");
			BI_LayoutCompact = NewButton("BI_LayoutCompact", "Compact");
			BI_LayoutShowAncestors = NewButton("BI_LayoutShowAncestors", "Show Ancestors");
			BI_LayoutShowAncestors.BeginGroup = true;
			BI_LayoutShowDescendants = NewButton("BI_LayoutShowDescendants", "Show Descendants");
			BI_LayoutShowFamily = NewButton("BI_LayoutShowFamily", "Show Family");
			BI_LayoutShowParent = NewButton("BI_LayoutShowParent", "Show Parent");
			BI_LayoutShowChildren = NewButton("BI_LayoutShowChildren", "Show Children");
			BI_LayoutShowParentAndChildren = NewButton("BI_LayoutShowParentAndChildren", "Show Parent and Children");
			// How much shows of the boxes a layout dims, in percent.
			SI_DimmedVisibility = new SliderItem();
			SI_DimmedVisibility.Name = "SI_DimmedVisibility";
			SI_DimmedVisibility.Text = "Dimmed Boxes";
			SI_DimmedVisibility.Value = 40;
			SI_DimmedVisibility.BeginGroup = true;
			BI_FlowLayout = NewButton("BI_FlowLayout", "Layout");
			BI_FlowLayout.AutoExpandOnClick = true;
			BI_FlowLayout.SubItems.AddRange(new BaseItem[] { BI_LayoutNormal, BI_LayoutCompact, BI_LayoutShowAncestors,
					BI_LayoutShowDescendants, BI_LayoutShowFamily, BI_LayoutShowParent, BI_LayoutShowChildren, BI_LayoutShowParentAndChildren,
					SI_DimmedVisibility });
			BI_EnforceLevels = NewButton("BI_EnforceLevels", "Enforce Levels");
			BI_AutoTrim = NewButton("BI_AutoTrim", "Auto Trim");
			BI_TrimMap = NewButton("BI_TrimMap", "Trim Map");
			BI_NextMap = NewButton("BI_NextMap", "Next Map");
			BI_NextMap.BeginGroup = true;
			BI_ViewOptions = NewButton("BI_ViewOptions", "Options");
			BI_ViewOptions.AutoExpandOnClick = true;
			BI_ViewOptions.SubItems.AddRange(new BaseItem[] { BI_EnforceLevels, BI_AutoTrim, BI_TrimMap, BI_NextMap });
			// The layout and view option drop-downs stand one above the other, so the View tab
			// stays narrow.
			IC_ViewLayout = new ItemContainer();
			IC_ViewLayout.Name = "IC_ViewLayout";
			IC_ViewLayout.LayoutOrientation = eOrientation.Vertical;
			IC_ViewLayout.VerticalItemAlignment = eVerticalItemsAlignment.Middle;
			IC_ViewLayout.SubItems.AddRange(new BaseItem[] { BI_FlowLayout, BI_ViewOptions });
			BI_ZoomToFitMap = NewButton("BI_ZoomToFitMap", "Fit Map");
			BI_ZoomToFitWorkspace = NewButton("BI_ZoomToFitWorkspace", "Fit Workspace");
			BI_ZoomToFitPage = NewButton("BI_ZoomToFitPage", "Fit Page");
			BI_ZoomIn = NewButton("BI_ZoomIn", "Zoom In");
			BI_ZoomOut = NewButton("BI_ZoomOut", "Zoom Out");
			BI_ExportImage = NewButton("BI_ExportImage", "Image");
			BI_ExportTextOutline = NewButton("BI_ExportTextOutline", "Text Outline");
			BI_ExportBundle = NewButton("BI_ExportBundle", "Web Bundle");
			BI_ChooseBackground = NewButton("BI_ChooseBackground", "Background Image");
			BI_ClearBackground = NewButton("BI_ClearBackground", "Clear Background");
			BI_SetBackgroundImage = NewButton("BI_SetBackgroundImage", "Box Image");
			// How opaque the background image is, in percent.
			SI_BackgroundOpacity = new SliderItem();
			SI_BackgroundOpacity.Name = "SI_BackgroundOpacity";
			SI_BackgroundOpacity.Text = "Opacity";
			SI_BackgroundOpacity.Value = 100;
			BI_PrintPortrait = NewButton("BI_PrintPortrait", "Portrait");
			BI_PrintLandscape = NewButton("BI_PrintLandscape", "Landscape");
			BI_PageSetup = NewButton("BI_PageSetup", "Page Setup");
			BI_PrintMap = NewButton("BI_PrintMap", "Print");
			BI_PrintPreview = NewButton("BI_PrintPreview", "Page Preview");
			BI_PrintRangeWorkspace = NewButton("BI_PrintRangeWorkspace", "Workspace");
			BI_PrintRangeMap = NewButton("BI_PrintRangeMap", "Map");
			CBI_PrintZoom = new ComboBoxItem();
			CBI_PrintZoom.Name = "CBI_PrintZoom";
			foreach (PrintZoom zoom in PrintZoom.All)
			{
				DevComponents.Editors.ComboItem choice = new DevComponents.Editors.ComboItem();
				choice.Text = zoom.Name;
				choice.Tag = zoom;
				CBI_PrintZoom.Items.Add(choice);
			}
			CBI_PrintZoom.SelectedIndex = 0;
			CB_PrintMultiPageGuides = new CheckBoxItem();
			CB_PrintMultiPageGuides.Name = "CB_PrintMultiPageGuides";
			CB_PrintMultiPageGuides.Text = "Page Guides";
			BI_WebsiteHome = NewButton("BI_WebsiteHome", "Website");
			BI_Support = NewButton("BI_Support", "Support");
			BI_Training = NewButton("BI_Training", "Training");
			BI_Forum = NewButton("BI_Forum", "Forum");
			BI_Feedback = NewButton("BI_Feedback", "Feedback");
			BI_Activate = NewButton("BI_Activate", "Activate");
			BI_Purchase = NewButton("BI_Purchase", "Purchase");
			BI_CheckVersion = NewButton("BI_CheckVersion", "Check for Updates");

			RB_Start = NewBar("RB_Start", "Start", BICube, BI_CreateClaim, BI_CreateReason, BI_CreateObjection, BI_AddNote);
			RB_Oops = NewBar("RB_Oops", "Oops", BI_Undo, BI_Redo, BI_Delete, BI_SpellCheck);
			RB_Clipboard = NewBar("RB_Clipboard", "Clipboard", BI_Cut, BI_Copy, BI_Paste, BI_CopyAs);
			RB_Change = NewBar("RB_Change", "Change");
			RB_ViewShowHide = NewBar("RB_ViewShowHide", "Show/Hide", BI_ViewTemplatePanel, BI_ViewPanelRight, BI_ViewShowMapReferences);
			RB_ViewOverview = NewBar("RB_ViewOverview", "Overview", BI_OverviewOn, BI_OverviewOff, BI_OverviewAuto);
			RB_ViewPreferences = NewBar("RB_ViewPreferences", "Preferences", BI_FullScreen, BI_ResetPreferences, IC_ViewLayout);
			RB_ViewZoomToFit = NewBar("RB_ViewZoomToFit", "Zoom", BI_ZoomToFitMap, BI_ZoomToFitWorkspace, BI_ZoomToFitPage, BI_ZoomIn, BI_ZoomOut);
			RB_Export = NewBar("RB_Export", "Export", BI_ExportImage, BI_ExportTextOutline, BI_ExportBundle);
			RB_Background = NewBar("RB_Background", "Background", BI_ChooseBackground, BI_SetBackgroundImage, BI_ClearBackground, SI_BackgroundOpacity);
			RB_OutputPageLayout = NewBar("RB_OutputPageLayout", "Page Layout", BI_PrintPortrait, BI_PrintLandscape, BI_PageSetup);
			RB_OutputPrint = NewBar("RB_OutputPrint", "Print", BI_PrintMap, BI_PrintPreview, BI_PrintRangeWorkspace, BI_PrintRangeMap,
					CBI_PrintZoom, CB_PrintMultiPageGuides);
			RB_HelpOnlineSupport = NewBar("RB_HelpOnlineSupport", "Online Support", BI_WebsiteHome, BI_Support, BI_Training, BI_Forum, BI_Feedback);
			RB_HelpLicensing = NewBar("RB_HelpLicensing", "Licensing", BI_Activate, BI_Purchase, BI_CheckVersion);

			RC_Top = new RibbonControl();
			RC_Top.Name = "RC_Top";
			RC_Top.Dock = DockStyle.Top;
			RC_Top.Height = 130;
			// Each bar docks left in the order added, so the last one added is the leftmost.
			RP_Main = NewTab("Main", "Home", out RTI_Main, RB_Change, RB_Clipboard, RB_Oops, RB_Start);
			RP_View = NewTab("View", "View", out RTI_View, RB_ViewPreferences, RB_ViewZoomToFit, RB_ViewOverview, RB_ViewShowHide);
			RP_Output = NewTab("Output", "Output", out RTI_Output, RB_OutputPrint, RB_OutputPageLayout, RB_Background, RB_Export);
			RP_Help = NewTab("Help", "Help", out RTI_Help, RB_HelpLicensing, RB_HelpOnlineSupport);

			// Left panel: title bar over the template panel the product adds.
			P_Left = NewPanel("P_Left", DockStyle.Left);
			P_Left.Width = 246;
			P_LeftTitleBar = NewPanel("P_LeftTitleBar", DockStyle.Top);
			P_LeftTitleBar.Height = 24;
			L_LeftPanelTitle = new LabelX();
			L_LeftPanelTitle.Name = "L_LeftPanelTitle";
			L_LeftPanelTitle.Dock = DockStyle.Fill;
			L_LeftPanelTitle.Text = "Templates";
			P_LeftTitleBar.Controls.Add(L_LeftPanelTitle);
			P_Left.Controls.Add(P_LeftTitleBar);
			ESplitter_Left = new ExpandableSplitter();
			ESplitter_Left.Name = "ESplitter_Left";
			ESplitter_Left.Dock = DockStyle.Left;
			ESplitter_Left.Width = 5;

			// Right panel: title bar over the output panel the product adds.
			P_Right = NewPanel("P_Right", DockStyle.Right);
			P_Right.Width = 300;
			P_RightTitleBar = NewPanel("P_RightTitleBar", DockStyle.Top);
			P_RightTitleBar.Height = 24;
			L_RightPanelTitle = new LabelX();
			L_RightPanelTitle.Name = "L_RightPanelTitle";
			L_RightPanelTitle.Dock = DockStyle.Fill;
			L_RightPanelTitle.Text = "Output";
			P_RightTitleBar.Controls.Add(L_RightPanelTitle);
			P_Right.Controls.Add(P_RightTitleBar);
			ESplitter_Right = new ExpandableSplitter();
			ESplitter_Right.Name = "ESplitter_Right";
			ESplitter_Right.Dock = DockStyle.Right;
			ESplitter_Right.Width = 5;

			// Find panel above the map view, hidden until Find is asked for.
			P_Find = NewPanel("P_Find", DockStyle.Top);
			P_Find.Height = 86;
			P_Find.Visible = false;
			FindPanel = new FindPanel();
			FindPanel.Dock = DockStyle.Fill;
			FindPanel.CloseClick += delegate { P_Find.Visible = false; GiveFocus(); };
			P_Find.Controls.Add(FindPanel);

			P_View = NewPanel("P_View", DockStyle.Fill);
			P_View.Resize += delegate { ShareViewPanel(); };

			// Status bar with the zoom slider.
			SB_Bottom = new Bar();
			SB_Bottom.Name = "SB_Bottom";
			SB_Bottom.Dock = DockStyle.Bottom;
			SB_Bottom.Height = 26;
			TBar_Zoom = new TrackBar();
			TBar_Zoom.Name = "TBar_Zoom";
			TBar_Zoom.Dock = DockStyle.Right;
			TBar_Zoom.Width = 160;
			TBar_Zoom.AutoSize = false;
			TBar_Zoom.Minimum = 10;
			TBar_Zoom.Maximum = 400;
			TBar_Zoom.Value = 100;
			TBar_Zoom.TickStyle = TickStyle.None;
			TBar_Zoom.Scroll += new EventHandler(TBar_Zoom_Scroll);
			SB_Bottom.Controls.Add(TBar_Zoom);

			// Box context menu.
			TSMI_Cut = NewMenuItem("TSMI_Cut", "Cut");
			TSMI_Copy = NewMenuItem("TSMI_Copy", "Copy");
			TSMI_Paste = NewMenuItem("TSMI_Paste", "Paste");
			TSMI_Delete = NewMenuItem("TSMI_Delete", "Delete");
			TSMI_CreateReason = NewMenuItem("TSMI_CreateReason", "Add Reason");
			TSMI_CreateObjection = NewMenuItem("TSMI_CreateObjection", "Add Objection");
			TSMI_AddNote = NewMenuItem("TSMI_AddNote", "Add Note");
			CM_ChangeTo = NewMenuItem("CM_ChangeTo", "Change To");
			TSMI_DeleteAll = NewMenuItem("TSMI_DeleteAll", "Delete All");
			TSMI_CreateNote = NewMenuItem("TSMI_CreateNote", "Create Note");
			TSMI_CreateCompoundReason = NewMenuItem("TSMI_CreateCompoundReason", "Add Compound Reason");
			TSMI_CreateCompoundObjection = NewMenuItem("TSMI_CreateCompoundObjection", "Add Compound Objection");
			CM_CreateCustom = NewMenuItem("CM_CreateCustom", "Add Custom");
			CM_ChangeTypeTo = NewMenuItem("CM_ChangeTypeTo", "Change Type To");
			TSMI_ClearNodeImage = NewMenuItem("TSMI_ClearNodeImage", "Clear Image");
			TSMI_SetImageToThumbnail = NewMenuItem("TSMI_SetImageToThumbnail", "Image as Thumbnail");
			TSMI_SetImageToBoxWidth = NewMenuItem("TSMI_SetImageToBoxWidth", "Image to Box Width");
			TSMI_RemoveHyperlink = NewMenuItem("TSMI_RemoveHyperlink", "Remove Hyperlink");
			TSMI_LockHeading = NewMenuItem("TSMI_LockHeading", "Lock Heading");
			TSMI_ToggleWorkspaceLock = NewMenuItem("TSMI_ToggleWorkspaceLock", "Lock All Headings");
			TSMI_ShowHideLockedHeadings = NewMenuItem("TSMI_ShowHideLockedHeadings", "Mark Locked Headings");
			CM_Headings = NewMenuItem("CM_Headings", "Headings");
			CM_Headings.DropDownItems.AddRange(new ToolStripItem[] { TSMI_LockHeading, TSMI_ToggleWorkspaceLock, TSMI_ShowHideLockedHeadings });
			TSMI_CreateBasis = NewMenuItem("TSMI_CreateBasis", "Add Basis");
			TSMI_Strong = NewMenuItem("TSMI_Strong", "Strong");
			TSMI_Weak = NewMenuItem("TSMI_Weak", "Weak");
			TSMI_MakesNoDifference = NewMenuItem("TSMI_MakesNoDifference", "Makes No Difference");
			TSMI_Evaluate = NewMenuItem("TSMI_Evaluate", "Evaluate");
			TSMI_Evaluate.DropDownItems.AddRange(new ToolStripItem[] { TSMI_Strong, TSMI_Weak, TSMI_MakesNoDifference });
			CMS_Node = new ContextMenuStrip(components);
			CMS_Node.Items.AddRange(new ToolStripItem[] {
				TSMI_Cut, TSMI_Copy, TSMI_Paste, TSMI_Delete, TSMI_DeleteAll, new ToolStripSeparator(),
				TSMI_CreateReason, TSMI_CreateObjection, TSMI_AddNote, TSMI_CreateBasis, TSMI_CreateNote,
				TSMI_CreateCompoundReason, TSMI_CreateCompoundObjection, CM_CreateCustom, new ToolStripSeparator(),
				CM_ChangeTo, CM_ChangeTypeTo, TSMI_Evaluate, new ToolStripSeparator(),
				TSMI_ClearNodeImage, TSMI_SetImageToThumbnail, TSMI_SetImageToBoxWidth, TSMI_RemoveHyperlink, CM_Headings });

			// Fill first, then the edges from the inside out.
			Controls.Add(P_View);
			Controls.Add(P_Find);
			Controls.Add(ESplitter_Right);
			Controls.Add(P_Right);
			Controls.Add(ESplitter_Left);
			Controls.Add(P_Left);
			Controls.Add(SB_Bottom);
			Controls.Add(RC_Top);

			ClientSize = new Size(1024, 720);
			StartPosition = FormStartPosition.WindowsDefaultLocation;
			KeyPreview = true;
			Resize += new EventHandler(FormMainRibbon_Resize);
			FormClosing += new FormClosingEventHandler(FormMainRibbon_FormClosing);
			ResumeLayout(false);
		}

		#endregion Designer
	}
}
