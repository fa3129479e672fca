/*
 * Builds the rationale main window on top of FormMainRibbon. The constructor creates the extra
 * ribbon items and moves a few of the base form's items. Init then fills the basis creation menu
 * and schedules the startup screen. InitActions installs an ActionManagerRationale and binds the
 * ribbon buttons, check boxes and context menu items to its actions; Act() returns null until that
 * manager is installed, so every caller of Act() depends on that order. RefreshEvaluationsButtons
 * switches the evaluation tab between single and balance buttons, and between the contention and
 * basis bars, from the current node and map type. AddFlavorOptions and AddChangeBoxButton fill the
 * change-box menus with flavour and template entries whose tags are handed to ChangeBoxTo.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using Ixrorio.Actions;
using Ixrorio.GUI;
using Ixrorio.GUI.Forms;
using Ixrorio.Views.Fern;
using Ixrorio.TemplateConverter;
using Ixrorio.App;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.SimpleModel.Interfaces;
using Ixrorio.Licensing;


namespace Ixrorio.Rationale.Gui
{
    /// <summary>
    /// Main ribbon window of the rationale application. It adds evaluation, basis, jumble, profile
    /// and template features to FormMainRibbon.
    /// </summary>
    public class FormRationale : FormMainRibbon
    {
        #region Fields

        /// <summary>
        /// The intro wizard.
        /// </summary>
        private FormWizardIntro introWizard;

        /// <summary>
        /// Are the ribbon panels setup?
        /// </summary>
        private bool panelsDone = false;

        /// <summary>
        /// Cached editor form. It stays null until the TemplateEditorForm property is first read,
        /// and that read builds it once.
        /// </summary>
        TemplateEditorForm templateEditorForm;
        /// <summary>
        /// Designer container.
        /// </summary>
        private System.ComponentModel.IContainer components ;

        /// <summary>
        /// Returned by the ChangeBoxButton override. AddFlavorOptions adds its flavour and template
        /// containers under this button, after the L_inbalance label that InitializeComponent puts
        /// there.
        /// </summary>
        protected internal ButtonItem BI_ChangeBox;
        private LabelItem L_Balance;
        private ItemContainer IC_MultipleEvals;
        /// <summary>
        /// InitActions binds this check box and the two below it through UIActionList to the
        /// evaluation indicator, shading and icon toggles.
        /// </summary>
        private CheckBoxItem BCB_ShowBalanceIndicators;
        private CheckBoxItem BCB_ShowShades;
        private CheckBoxItem BCB_ShowIcons;
        private ButtonItem BI_RepeatElements;
        private ButtonItem BI_LastTintSetRibbon;
        /// <summary>
        /// Drop-down of the last-tint button. It stacks one row holding BI_SetColourbar above one
        /// row holding the six numbered colour buttons.
        /// </summary>
        private ItemContainer IC_TintSets;
        private ItemContainer IC_TintNone;
        /// <summary>
        /// Like the six numbered buttons, this one goes through SetColourButton, which parses its
        /// Tag as the tint index for its image.
        /// </summary>
        private ButtonItem BI_SetColourbar;
        private ItemContainer IC_TintColours;
        private ButtonItem BI_SetColourbar1;
        private ButtonItem BI_SetColourbar2;
        private ButtonItem BI_SetColourbar3;
        private ButtonItem BI_SetColourbar4;
        private ButtonItem BI_SetColourbar5;
        private ButtonItem BI_SetColourbar6;
        internal RibbonBar RB_Help;
        internal ButtonItem BI_Help;
        /// <summary>
        /// Hosted in P_Left and returned by the BuildPanel override.
        /// </summary>
        private TemplatePanelRationale templatePanelRationale;
        /// <summary>
        /// Hosted in P_Right and returned by the OutputPanel override. LayoutPreviewPanel asks it
        /// whether the essay preview tab is selected.
        /// </summary>
        private OutputPanelRationale outputPanelRationale;
        private RibbonBar RB_Profile;
        private ButtonItem BI_ProfileImage;
        /// <summary>
        /// Panel of the evaluation tab. It holds the six evaluation ribbon bars that
        /// RefreshEvaluationsButtons shows, enables and re-lays out.
        /// </summary>
        private RibbonPanel RP_TranTools;
        /// <summary>
        /// Evaluation tab item. The constructor moves it to index 1, and its Click handler lays out
        /// RP_TranTools on the first click.
        /// </summary>
        private RibbonTabItem RP_Tran;
        private RibbonBar RB_Tran;
        private RibbonBar RB_BasisEval;
        private RibbonBar RB_ObjectionEval;
        private RibbonBar RB_ReasonEval;
        /// <summary>
        /// Holds the accept, reject and take-no-stand buttons. Its caption is set to the item or
        /// contention text by RefreshEvaluationsButtons.
        /// </summary>
        private RibbonBar RB_TranEval;
        private ItemContainer IC_ObjectionEvals;
        private ButtonItem BI_ShowObjectionStrong;
        private ButtonItem BI_ShowObjectionWeak;
        private ButtonItem BI_ShowObjectionMakesNoDifference;
        private ButtonItem BI_ShowSolid;
        private ButtonItem BI_ShowShaky;
        private ButtonItem BI_ShowNil;
        /// <summary>
        /// Vertical container with IC_ObjectionEvals above IC_MultipleObjectionEvals. The
        /// constructor and RefreshEvaluationsButtons keep exactly one of the two visible.
        /// </summary>
        private ItemContainer IC_ObjectionEvalGroup;
        private ItemContainer IC_MultipleObjectionEvals;
        private ButtonItem BI_ShowObjectionBalance_Strong;
        private ButtonItem BI_ShowObjectionBalance_Weak;
        private ButtonItem BI_ShowObjectionBalance_MND;
        /// <summary>
        /// Vertical container with the balance buttons listed before the single buttons. As with
        /// objections, only one of the pair is visible at a time.
        /// </summary>
        private ItemContainer IC_ReasonEvalGroup;
        private ItemContainer IC_MultipleReasonEvals;
        private ButtonItem BI_ShowReasonBalance_Strong;
        private ButtonItem BI_ShowReasonBalance_Weak;
        private ButtonItem BI_ShowReasonBalance_MND;
        private ItemContainer IC_ReasonEvals;
        private ButtonItem BI_ShowReasonStrong;
        private ButtonItem BI_ShowReasonWeak;
        private ButtonItem BI_ShowReasonMakesNoDifference;
        /// <summary>
        /// Premise accept, take-no-stand and reject buttons. Enabled only for a premise under a
        /// compound parent.
        /// </summary>
        private RibbonBar RB_TranBasis;
        private ButtonItem BI_ShowPremiseAccept;
        private ButtonItem BI_ShowPremiseTakeNoStand;
        private ButtonItem BI_ShowPremiseReject;
        /// <summary>
        /// Tab group added to RC_Top.TabGroups. Its colours, borders and text style are all set in
        /// InitializeComponent.
        /// </summary>
        private RibbonTabItemGroup RTIG_Tran;
        /// <summary>
        /// Label placed as a sub item of BI_ChangeBox by InitializeComponent.
        /// </summary>
        private LabelItem L_inbalance;
        private RibbonBar RB_ChangeMapOrientation;
        public ButtonItem BI_ChangeMapOrientation;
        private ButtonItem BI_ClearEvaluation;
        private ButtonItem BI_ClearEvals_Map;
        private ButtonItem BI_ClearEvals_Workspace;
        private ButtonItem BI_InsertImage;
        /// <summary>
        /// Stacks the row of decrease and increase font buttons above the L_FontSize label. It goes
        /// into RB_Oops before the spell check button.
        /// </summary>
        private ItemContainer IC_FontSetup;
        private ItemContainer IC_FontSize;
        private ButtonItem BI_DecreaseFontSize;
        private ButtonItem BI_IncreaseFontSize;
        private LabelItem L_FontSize;
        /// <summary>
        /// Home panel bar holding the three morph buttons, a separator label and the jumble
        /// buttons. RefreshGui recalculates its layout.
        /// </summary>
        private RibbonBar RB_Morphing;
        private ItemContainer IC_ChangesMorphs;
        private ButtonItem BI_ShowAsGroupingMap;
        private ButtonItem BI_ShowAsReasoningMap;
        private ButtonItem BI_ShowAsAnalysisMap;
        private ButtonItem BI_MorphToJumble;
        private ButtonItem BI_JumbleSave;
        /// <summary>
        /// Starts hidden, because InitializeComponent sets its Visible to false.
        /// </summary>
        private ButtonItem BI_JumbleUnJumble;
        private ItemContainer IC_Jumble;
        /// <summary>
        /// A one-pixel-wide label with BeginGroup set. It acts as a separator between the morph
        /// buttons and the jumble container.
        /// </summary>
        private LabelItem L_Morphs;
        /// <summary>
        /// Gets no items in InitializeComponent. The constructor moves BI_ExportBundle into it.
        /// </summary>
        private RibbonBar RB_Output;
        private ButtonItem BI_ShowSelectedReasonAccept;
        private ButtonItem BI_ShowSelectedObjectionReject;
        private ButtonItem BI_ShowSelectedPremiseTakeNoStand;
        private ButtonItem BI_ProfileSetup;
        /// <summary>
        /// Added to RB_HelpOnlineSupport and bound to the general guide action in InitActions.
        /// </summary>
        private ButtonItem BI_ShowGuide;

        /// <summary>
        /// Mapping of flavour constants for DotNetBar components.
        /// </summary>
        private NodeFlavor[] ItemFlavours = {
              NodeFlavor.REASONING_PREMISE
            , NodeFlavor.REASONING_REASON
            , NodeFlavor.REASONING_OBJECTION
            , NodeFlavor.REASONING_INFO
            , NodeFlavor.REASONING_CONFLICT
            , NodeFlavor.NONE
        };


        #endregion Fields


        #region Constructors

        /// <summary>
        /// Correctly set the controls of a newly-opened <see cref="FormRationale"/>.
        /// </summary>
        /// <remarks>
        /// Should always be followed by a call to Init(string filePath) to set up the workspace GUI and model.
        /// This will possibly be done by the APP.
        /// </remarks>
        public FormRationale()
        {
            // Must come first, because every statement below works on controls that
            // InitializeComponent creates or fills.
            InitializeComponent();

            // The single evaluation containers start visible and the balance containers hidden,
            // until RefreshEvaluationsButtons sees a map.
            IC_ReasonEvals.Visible = true;
            IC_ObjectionEvals.Visible = true;
            IC_MultipleReasonEvals.Visible = false;
            IC_MultipleObjectionEvals.Visible = false;
            // The designer appends RP_Tran to the end of the tab list. Removing it and reinserting
            // it at index 1 makes the evaluation tab the second tab. Insert at 1 needs at least
            // one tab already present, which the base ribbon supplies.
            this.RC_Top.Items.Remove(RP_Tran);
            this.RC_Top.Items.Insert(1, RP_Tran);
            // A ribbon item can belong to only one container. The export bundle button must leave
            // RB_Export before it is added to RB_Output, or the add would give the same item two
            // parents.
            this.RB_Export.Items.Remove(BI_ExportBundle);
            this.RB_Output.Items.Add(BI_ExportBundle);
            // Removing and re-adding the spell check button moves it after the image and font
            // items that the designer put into RB_Oops. Its BeginGroup flag then draws a separator
            // before it.
            this.RB_Oops.Items.Remove(BI_SpellCheck);
            this.RB_Oops.Items.Add(BI_SpellCheck);
        }




        /// <summary>
        /// Builds and arranges the controls through the parameterless constructor, then runs Init
        /// with the given instance manager and path, so the form is ready when construction
        /// returns.
        /// </summary>
        public FormRationale(IInstanceManager windowManager, string path)
            : this()
        {
            // The parameterless constructor has already built and arranged the controls, so Init
            // can rely on them.
            Init(windowManager, path);
        }

        /// <summary>
        /// Sets up the workspace and shows the startup screen once the form is shown.
        /// </summary>
        protected override void Init(IInstanceManager windowManager, string path)
        {
            // The base setup runs first. PopulateNewCustomSubMenu then reads App.InstanceManager
            // and the action manager through Act().
            base.Init(windowManager, path);

            // Each call adds one entry per basis template to TSMI_CreateBasis and does not clear
            // the entries already there.
            PopulateNewCustomSubMenu();

            // The startup screen waits for Shown so it opens over a visible owner window. Each
            // call to Init attaches another handler.
            Shown +=
                delegate (object sender, EventArgs e)
                {
                    // The startup screen appears only when this window is the only open instance.
                    LoadIntroForm();
                };
        }


        #endregion Constructors

        #region Properties

        /// <summary>
        /// The license manager that determines activations and welcome-face will use.
        /// </summary>
        /// <value>The license manager.</value>
        protected override IxrorioLicenseManager LicenseManager
        {
            // Fetches the manager for this assembly from the instance manager on every read, so
            // callers get whatever the instance manager holds at that moment.
            get
            {
                IxrorioLicenseManager lm = App.InstanceManager.GetLicenseManager(Assembly.GetAssembly(typeof(FormRationale)));

                // The activation dialog is attached only when the manager has none. Later reads of
                // this property return the manager with the first dialog still attached.
                if (lm.LicenseDialog == null)
                {
                    // The purchase link text and address come from the localized strings. They are
                    // only read when a dialog has to be built.
                    string text = LocalizedString.PURCHASE_LINK_TEXT;
                    string link = LocalizedString.PURCHASE_LINK_ADDRESS;

                    ActivationDialog dialog = new ActivationDialog(lm, text, link, App.InstanceManager.Dialogs);

                    // The activation dialog reuses this window's icon.
                    dialog.Icon = Icon;

                    lm.LicenseDialog = dialog;
                }

                return lm;
            }
        }

        /// <summary>
        /// Shared by ShowIntroWizard and MoveIntroWizard, so both always act on the same live
        /// wizard instance.
        /// </summary>
        private FormWizardIntro IntroWizard()
        {
            // A modeless form is disposed once the user closes it. A fresh wizard is built in that
            // case, because showing a disposed form throws ObjectDisposedException.
            if (introWizard == null || introWizard.IsDisposed)
            {
                introWizard = new FormWizardIntro();
                // The new wizard is initialised with the master app before it is returned, so
                // callers never see an uninitialised wizard.
                introWizard.Init(App.GetIMasterApp());
            }

            return introWizard;
        }

        /// <summary>
        /// Shows the intro wizard.
        /// </summary>
        public override void ShowIntroWizard()
        {
            // Both side panels are opened before the wizard is placed, so the position is based on
            // the final layout. Show(this) makes this window the owner, which keeps the wizard
            // above it without blocking it.
            ShowTextPanel(true);
            ShowBuildPanel(true);

            MoveIntroWizard(false);

            IntroWizard().Show(this);
        }

        /// <summary>
        /// Places the wizard 3 px inside the left or right edge of this window, and 3 px below the
        /// top of the view panel.
        /// </summary>
        public override void MoveIntroWizard(bool toLeft)
        {
            if (toLeft)
            {
                // With Left at 100, the window at Y 50 and P_View.Top at 150, the wizard lands at
                // (103, 203).
                IntroWizard().Location = new Point(this.Left + 3, this.Location.Y + P_View.Top + 3);
            }
            else
            {
                // The wizard sits 3 px inside the form's right edge and 3 px below the top of the
                // view panel. With Right at 1200 and a wizard 300 px wide, X is 897.
                IntroWizard().Location = new Point(this.Right - IntroWizard().Width - 3, this.Location.Y + P_View.Top + 3);
            }
        }
        #endregion


        #region Abstract overrides

        /// <summary>
        /// Reference to build template panel.
        /// Specialised class.
        /// </summary>
        protected override PanelTemplateBase BuildPanel
        {
            get
            {
                // Gives the base form the rationale-specific template panel that
                // InitializeComponent placed in P_Left.
                return templatePanelRationale;
            }
        }
        /// <summary>
        /// Reference to output panel.
        /// Specialised class.
        /// </summary>
        protected override OutputPanelBase OutputPanel
        {
            get
            {
                // Gives the base form the rationale-specific output panel that InitializeComponent
                // placed in P_Right.
                return this.outputPanelRationale;
            }
        }

        /// <summary>
        /// Reading LicenseManager here also attaches the activation dialog if the manager does not
        /// have one yet.
        /// </summary>
        protected override void UpdateWatermark()
        {
            // This writes a static value, so the watermark text applies to every view that reads
            // Constants.WATERMARK, not just this window.
            Ixrorio.AppAndViews.Constants.WATERMARK = this.LicenseManager.Messages.Watermark;
        }


        /// <summary>
        /// Shows the Essay Planner panel.
        /// </summary>
        public override void ShowEssayPlanner()
        {

            // The output panel is switched first, because LayoutPreviewPanel sets the panel widths
            // from which output tab is selected.
            outputPanelRationale.ShowEssayPlanner();
            LayoutPreviewPanel();
            ShowTextPanel(true);
        }

        /// <summary>
        /// Show the user's profile page in browser.
        /// </summary>
        public override void ShowProfilePage()
        {
            // A new ProfileInfo is built on each call, and its link is opened in the browser.
            ProfileInfo profile = new ProfileInfo(true);
            ShowInBrowser(profile.Link);

        }


        public override void ShowProfileForm()
        {
            // The personalise form is created from the master app each time the profile form is
            // requested.
            FormPersonalise FP = new FormPersonalise(App.GetIMasterApp());

            // The dialog is modal, so the profile image is read only after the user closes it.
            FP.ShowDialog(this);

            //update image
            BI_ProfileImage.Image = FP.ProfileImage;
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after its image has been copied.
            FP.Dispose();
        }


        /// <summary>
        /// Deletes the profile from file directory.
        /// </summary>
        /// <param name="profile">if set to <c>true</c> [profile].</param>
        private void DeleteProfile(bool profile)
        {
            // Does nothing when no file exists at the profile path for the given flag.
            if (File.Exists(Ixrorio.AppAndViews.Constants.GetProfilePath(profile)))
            {
                File.Delete(Ixrorio.AppAndViews.Constants.GetProfilePath(profile));
            }
        }

        /// <summary>
        /// Returns Actions as the rationale manager, or null if another manager is installed.
        /// </summary>
        ActionManagerRationale Act()
        {
            // The cast is done on each call, so it always reflects the current Actions value.
            return Actions as ActionManagerRationale;
        }

        /// <summary>
        /// Bind actions to GUI controls. Actions must already be initialised before this is called.
        /// First call to  set the actionManager, then wire commands to their controls
        /// </summary>
        protected override void InitActions()
        {

            // Change to RA actionmanager.
            Actions = new ActionManagerRationale(App, STT_MainForm);

            // Actions is replaced before base.InitActions. That way the base class binds its
            // controls using the rationale manager, and every Act() call below returns it instead
            // of null.
            base.InitActions();

            #region Profile settings

            // Home ribbon.
            SetAction(BI_ProfileImage, Act().ShowProfile);
            // The profile image button and its Setup sub item open and edit the profile.
            SetAction(BI_ProfileSetup, Act().EditProfile);

            // Oops Ribbon.
            SetAction(BI_InsertImage, Act().InsertImage);
            SetAction(BI_IncreaseFontSize, Act().IncreaseFontSize);
            SetAction(BI_DecreaseFontSize, Act().DecreaseFontSize);

            // Changes Ribbon.
            SetAction(BI_RepeatElements, Act().Repeat, true);
            SetAction(BI_LastTintSetRibbon, Act().LastTintSet, true);
            // All seven colour buttons share the SetTint action. SetColourButton also gives each
            // one its image and tooltip.
            SetColourButton(BI_SetColourbar);
            SetColourButton(BI_SetColourbar1);
            SetColourButton(BI_SetColourbar2);
            SetColourButton(BI_SetColourbar3);
            SetColourButton(BI_SetColourbar4);
            SetColourButton(BI_SetColourbar5);
            SetColourButton(BI_SetColourbar6);

            // The change-box button is bound to the tooltip action, while the entries built in
            // AddFlavorOptions use ChangeBoxTo.
            SetAction(BI_ChangeBox, Act().ChangeBoxToTooltip);

            SetAction(BI_ShowAsAnalysisMap, Act().MorphMapToAnalysisMap, true);
            SetAction(BI_ShowAsReasoningMap, Act().MorphMapToReasoningMap, true);
            SetAction(BI_ShowAsGroupingMap, Act().MorphMapToGroupingMap, true);

            // View Ribbon.
            SetAction(BI_ChangeMapOrientation, Act().ChangeMapOrientation);

            // Jumble ribbon.
            SetAction(BI_MorphToJumble, Act().MakeJumble);
            SetAction(BI_JumbleUnJumble, Act().ExitJumble);
            SetAction(BI_JumbleSave, Act().SaveAsJumble);

            #endregion Profile settings

            #region Tran evals

            // Buttons of RB_TranEval, which is enabled whenever RB_TranBasis is not.
            SetAction(BI_ShowSelectedReasonAccept, Act().EvaluateAsAccept);
            SetAction(BI_ShowSelectedObjectionReject, Act().EvaluateAsReject);
            SetAction(BI_ShowSelectedPremiseTakeNoStand, Act().EvaluateAsTakeNoStand);

            // Buttons of RB_TranBasis, used for a premise under a compound parent.
            SetAction(BI_ShowPremiseAccept, Act().EvaluatePremiseAsAccept);
            SetAction(BI_ShowPremiseReject, Act().EvaluatePremiseAsReject);
            SetAction(BI_ShowPremiseTakeNoStand, Act().EvaluatePremiseAsTakeNoStand);

            SetAction(BI_ShowReasonStrong, Act().EvaluateReasonAsStrong);
            SetAction(BI_ShowReasonWeak, Act().EvaluateReasonAsWeak);
            SetAction(BI_ShowReasonMakesNoDifference, Act().EvaluateReasonAsMakesNoDifference);
            SetAction(BI_ShowObjectionStrong, Act().EvaluateObjectionAsStrong);
            SetAction(BI_ShowObjectionWeak, Act().EvaluateObjectionAsWeak);
            SetAction(BI_ShowObjectionMakesNoDifference, Act().EvaluateObjectionAsMakesNoDifference);

            // Init the multiple reason/objection eval ribbons.
            SetAction(BI_ShowReasonBalance_Strong, Act().EvaluateReasonAsStrong);
            // The balance buttons reuse the six strength actions of the single buttons. Jumble
            // maps and other maps therefore apply the same evaluations; only the visible container
            // and the images differ.
            SetAction(BI_ShowReasonBalance_Weak, Act().EvaluateReasonAsWeak);
            SetAction(BI_ShowReasonBalance_MND, Act().EvaluateReasonAsMakesNoDifference);
            SetAction(BI_ShowObjectionBalance_Strong, Act().EvaluateObjectionAsStrong);
            SetAction(BI_ShowObjectionBalance_Weak, Act().EvaluateObjectionAsWeak);
            SetAction(BI_ShowObjectionBalance_MND, Act().EvaluateObjectionAsMakesNoDifference);

            // Init the basis eval ribbon.
            SetAction(BI_ShowSolid, Act().EvaluateBasisAsSolid);
            // The basis buttons keep the fixed images that InitializeComponent assigned.
            SetAction(BI_ShowShaky, Act().EvaluateBasisAsShaky);
            SetAction(BI_ShowNil, Act().EvaluateBasisAsNil);

            // Init the clear evaluation button.
            SetAction(BI_ClearEvaluation, Act().Unevaluate);
            // The clear actions work on three scopes: the selection, the current map, or the whole
            // workspace.
            SetAction(BI_ClearEvals_Map, Act().ClearAllEvaluationsOnMap);
            SetAction(BI_ClearEvals_Workspace, Act().ClearAllEvaluationsOnWorkspace);

            // Init the evaluation special effects ribbon.
            Act().UIActionList.SetAction(BCB_ShowBalanceIndicators, Act().ShowEvaluationIndicatorsToggle, false);
            Act().UIActionList.SetAction(BCB_ShowShades, Act().ShowEvaluationShadingToggle, false);
            Act().UIActionList.SetAction(BCB_ShowIcons, Act().ShowEvaluationIconsToggle, false);

            #endregion Tran evals


            // Help ribbon
            SetAction(BI_Help, Act().ShowHelp);
            // The guide button sits in RB_HelpOnlineSupport, beside the base help items.
            SetAction(BI_ShowGuide, Act().ShowGeneralGuide);
        }

        /// <summary>
        /// Initialise Context Menus. With custom templates.
        /// </summary>
        protected override void InitContextMenus()
        {
            // The base menus are built first. The three strength items are then bound to the
            // reason strength actions, never the objection ones.
            base.InitContextMenus();

            SetAction(TSMI_Strong, Act().EvaluateReasonAsStrong);
            SetAction(TSMI_Weak, Act().EvaluateReasonAsWeak);
            SetAction(TSMI_MakesNoDifference, Act().EvaluateReasonAsMakesNoDifference);

        }


        /// <summary>
        /// Sets the color button.
        /// </summary>
        /// <param name="b">The b.</param>
        void SetColourButton(ButtonItem b)
        {
            // The action is bound before the Tag is parsed, so a bad Tag throws after the binding
            // has already been made.
            SetAction(b, Act().SetTint);
            // Each colour button's Tag must hold integer text, which is used as the tint index. A
            // missing Tag throws NullReferenceException, and non-numeric text throws
            // FormatException, both while InitActions runs.
            b.Image = ImageResourceManager.GetTintImages(int.Parse(b.Tag.ToString()), ImageSize.sixteen);
            // The tooltip copies the button text that ApplyResources set.
            b.Tooltip = b.Text;
        }

        /// <summary>
        /// Gives each evaluation button its small image, derived from a flavour and a rating.
        /// </summary>
        protected override void SetupEvaluationRibbon()
        {
            // Accept, reject and take-no-stand buttons get premise-flavour images.
            SetAcceptRejectButtons(NodeFlavor.REASONING_PREMISE, BI_ShowSelectedReasonAccept, BI_ShowSelectedObjectionReject, BI_ShowSelectedPremiseTakeNoStand);
            
            // Passing false selects the non-large images for all three buttons.
            SetupMultipleEvalRibbon(NodeFlavor.REASONING_REASON, BI_ShowReasonStrong, BI_ShowReasonWeak, BI_ShowReasonMakesNoDifference, false);
            SetupMultipleEvalRibbon(NodeFlavor.REASONING_OBJECTION, BI_ShowObjectionStrong, BI_ShowObjectionWeak, BI_ShowObjectionMakesNoDifference, false);
            
            // The balance buttons take their images from the info and conflict flavours. The
            // single buttons take theirs from the reason and objection flavours. Strong, weak and
            // makes-no-difference map to REALLY_HIGH, HIGH and MEDIUM ratings.
            SetupMultipleEvalRibbon(NodeFlavor.REASONING_INFO, BI_ShowReasonBalance_Strong, BI_ShowReasonBalance_Weak, BI_ShowReasonBalance_MND, false);
            SetupMultipleEvalRibbon(NodeFlavor.REASONING_CONFLICT, BI_ShowObjectionBalance_Strong, BI_ShowObjectionBalance_Weak, BI_ShowObjectionBalance_MND, false);
        }

        public override void ApplyUserPreferences(IUserPreferences u)
        {
            base.ApplyUserPreferences(u);

            // update profile image
            ProfileInfo profile = new ProfileInfo(true);
            BI_ProfileImage.Image = profile.Image;

        }

        /// <summary>
        /// Sets the three rating images of one evaluation group from the given flavour.
        /// </summary>
        private void SetupMultipleEvalRibbon(NodeFlavor f, ButtonItem strong, ButtonItem weak, ButtonItem mnd, bool large)
        {
            // Strong, weak and makes-no-difference read the REALLY_HIGH, HIGH and MEDIUM images of
            // the same flavour.
            strong.Image = GetImage(f, Rating.REALLY_HIGH, large);
            weak.Image = GetImage(f, Rating.HIGH, large);
            mnd.Image = GetImage(f, Rating.MEDIUM, large);
        }
        #endregion Abstract overrides


        #region Specialised Methods

        #region Add ChangeBox Menu Items
        /// <summary>
        /// Add RA specialised flavours to change menus.
        /// </summary>
        private void PopulateNewCustomSubMenu()
        {
            // populate the basis menus.

            ITemplateGroup templates = App.InstanceManager.TemplateManager.Item(TemplateManager.NAME_BASIS);
            // Create dropdown button in Change Node menu.
            foreach (ITemplate t in templates.GetTemplates(delegate (ITemplate template) {
                                                                                // Templates with generated images are left out of
                                                                                // the basis menus.
                                                                                return !template.IsGeneratedImage;
                                                                                }))
                {
                    // Every kept template gets an entry under TSMI_CreateBasis, and all of those
                    // entries share the CreateBasis action.
                    PopulateNewCustomSubMenu(t, TSMI_CreateBasis, Act().CreateBasis);
                }
        }

        /// <summary>
        /// Populates the new custom sub menu.
        /// </summary>
        /// <param name="t">The specified template.</param>
        /// <param name="mi">Sub-menu item holder.</param>
        /// <param name="creationAction">The creation action to add a new specialised item of this type.</param>
        void PopulateNewCustomSubMenu(ITemplate t, ToolStripMenuItem mi, Ixrorio.Actions.Action creationAction)
        {
            string imageName = t.Name;
            // If a template name has no cached image, the default basis image is used so the menu
            // item still gets a picture.
            if (!ImageCache.ContainsImage(imageName))
            {
                imageName = SimpleModelConstants.DEFAULT_BASIS_TYPE;
            }
            // The caption comes from the template, and the image comes from the cache under the
            // name chosen above.
            ToolStripMenuItem s = new ToolStripMenuItem(t.Caption, ImageCache.GetImage(imageName));
            // The template name travels in the Tag so the creation action knows which basis
            // template to use.
            s.Tag = t.Name;
            SetAction(s, creationAction, false);
            // Entries appear in the order GetTemplates returns them.
            mi.DropDownItems.Add(s);

        }

        #endregion Add ChangeBox Menus

        /// <summary>
        /// Refreshes the evaluations buttons.
        /// </summary>
        protected override void RefreshEvaluationsButtons()
        {
            // With no current abstraction nothing changes, and the ribbon keeps its previous
            // state.
            INode n = App.CurrentAbstraction;

            if (n != null)
            {
                // Layout is suspended while visibility and enabled states change. It is resumed at
                // the end, so the panel lays out once.
                RP_TranTools.SuspendLayout();

                // The analysis map is the jumble. A jumble map shows the balance
                // evaluation containers instead of the single evaluation containers. The two pairs
                // are never visible at the same time.
                bool isJumble = n.MyMapType == SimpleModelConstants.MAP_ANALYSIS;

                IC_ReasonEvals.Visible = !isJumble;
                IC_ObjectionEvals.Visible = !isJumble;
                IC_MultipleReasonEvals.Visible = isJumble;
                IC_MultipleObjectionEvals.Visible = isJumble;

                // The basis ribbon is enabled only for a premise whose parent exists and has a
                // compound flavour. The null check must stay before the parent flavour call.
                // RB_TranEval is always the opposite of RB_TranBasis, so exactly one of the two is
                // usable.
                RB_TranBasis.Enabled = n.Flavor.AsEnum == NodeFlavor.REASONING_PREMISE && n.Parent != null && n.Parent.Flavor.IsCompound();
                RB_TranEval.Enabled = !RB_TranBasis.Enabled;


                // Rebalance ribbons layout.
                foreach (Control c in RP_TranTools.Controls)
                {
                    // Each bar recalculates because its visible items may have just changed. Other
                    // controls in the panel are skipped.
                    if (c is RibbonBar)
                    {
                        (c as RibbonBar).RecalcLayout();
                    }
                }

                // A grouping map labels the evaluation bar with the item caption. Every other map type
                // uses the contention caption.
                RB_TranEval.Text = n.MyMapType == SimpleModelConstants.MAP_GROUPING ? LocalizedString.Item : LocalizedString.Contention;

                // Paired with the SuspendLayout call above. Both sit inside the null check, so
                // they always run together.
                RP_TranTools.ResumeLayout();
            }
        }


        #region base override


        protected override ButtonItem ChangeBoxButton
        {
            get
            {
                // Gives the base form the button whose drop-down holds the change-box options.
                return BI_ChangeBox;
            }
        }


        /// <summary>
        /// Adds the flavor options.
        /// </summary>
        /// <param name="node">The node.</param>
        protected override void AddFlavorOptions(INode node)
        {
            // Create change menu dropdown blocks
            ItemContainer I1 = new ItemContainer();
            // Turning off resizing keeps the fixed 50 px flavour buttons from being stretched or
            // shrunk.
            I1.ResizeItemsToFit = false;
            ChangeBoxButton.SubItems.Add(I1);

            // Create sub-menu
            int columnCurrent = 0;
            // Create change node menu.

            foreach (NodeFlavor flavor in ItemFlavours)
            {

                    // The node's current flavour is listed too, checked, beside the flavours it
                    // can morph to. Menu order follows ItemFlavours.
                    if (node.Flavor.AsEnum == flavor || node.Flavor.CanMorphTo(flavor))
                    {
                        // The label is looked up by the flavour's name. This direct cast throws
                        // InvalidCastException when Actions is another type, where Act() would
                        // return null.
                        String label = ((ActionManagerRationale)Actions).GetCreateName(flavor.ToString());
                        ButtonItem item = new ButtonItem(NodeModifierCustom + flavor   , label);

                        // Flavour buttons are 50 by 50 with the image above the label. Template
                        // buttons in AddChangeBoxButton are 48 by 48.
                        item.FixedSize = new Size(50, 50);
                        item.Image = ImageResourceManager.GetNodeImages(flavor, ImageSize.twofour);
                        item.ImagePosition = eImagePosition.Top;
                        // The tag holds only the flavour, with null group and type. The template
                        // entries below add NodeModifierCustom and the template name.
                        item.Tag = GenerateTag(flavor.ToString(), null, null);
                        SetAction(item, Act().ChangeBoxTo);
                        // Only the node's current flavour is checked. The morph targets stay
                        // unchecked.
                        item.Checked = node.Flavor.AsEnum == flavor;
                        I1.SubItems.Add(item);

                        // Each flavour also gets a matching CM_ChangeTo entry with the
                        // sixteen-size image, bound without the third-argument default.
                        ToolStripMenuItem s = new ToolStripMenuItem(label, ImageResourceManager.GetNodeImages(flavor, ImageSize.sixteen));
                        s.Tag = GenerateTag(flavor.ToString(), null, null);
                        SetAction(s, Act().ChangeBoxTo, false);
                        CM_ChangeTo.DropDownItems.Add(s);
                    }
            }


            // Change template dropdown popups.
            if (node.IsLeaf && !node.IsInternal && !node.IsAnnotation)
            {
                // Both the ribbon buttons and the menu entries use NodeModifierCustom as the group
                // name.
                string groupName = NodeModifierCustom;

                // The counter starts again from zero for the first template and goes up by one per
                // template passed to UpdateItemContainer.
                columnCurrent = 0;

                // A separator and a submenu titled with NodeModifierCustom keep template entries
                // apart from the flavour entries above.
                CM_ChangeTo.DropDownItems.Add(new ToolStripSeparator());
                ToolStripMenuItem change = new ToolStripMenuItem(NodeModifierCustom);
                CM_ChangeTo.DropDownItems.Add(change);

                foreach (ITemplate c in App.InstanceManager.TemplateManager.Item(TemplateManager.NAME_BASIS).GetTemplates(delegate(ITemplate template) 
                                                                                                                            { 
                                                                                                                            // As in PopulateNewCustomSubMenu, templates with
                                                                                                                            // generated images are left out.
                                                                                                                            return !template.IsGeneratedImage;
                                                                                                                            }))
                {
                    // UpdateItemContainer may return a different container for the given column
                    // count. The result replaces I1, so later buttons are added wherever it
                    // points.
                    I1 = UpdateItemContainer(I1, columnCurrent++);
                    // A template is shown as selected only when the node has a non-empty basis
                    // type equal to the template name.
                    AddChangeBoxButton(I1, c, groupName, c.Name, !string.IsNullOrEmpty(node.Flavor.BasisType) && node.Flavor.BasisType == c.Name);

                    // The menu image comes straight from the cache by template name, with no
                    // fallback to the default basis image.
                    ToolStripMenuItem s = new ToolStripMenuItem(c.Caption, ImageCache.GetImage(c.Name));
                    // The tag carries the template's flavour, the custom group and the template
                    // name.
                    s.Tag = GenerateTag(c.Flavor, NodeModifierCustom, c.Name);
                    SetAction(s, Act().ChangeBoxTo, false);
                    change.DropDownItems.Add(s);
                }
            }
        }

        /// <summary>
        /// Similar to AddChangeBoxButton but for custom templates.
        /// </summary>
        /// <param name="ic">Ic.</param>
        /// <param name="t">T.</param>
        /// <param name="customGroup">CustomGroup.</param>
        /// <param name="customType">CustomType.</param>
        /// <param name="selected">Selected.</param>
        protected override void AddChangeBoxButton(ItemContainer ic, ITemplate t, string customGroup, string customType, bool selected)
        {
            // The name joins NodeModifierCustom, the group and the type. AddFlavorOptions passes
            // NodeModifierCustom as the group, so that prefix appears twice.
            ButtonItem item = new ButtonItem(NodeModifierCustom + customGroup + customType, String.Empty);
            item.Image = ImageCache.GetImage(t.Name);
            item.ImagePosition = eImagePosition.Top;
            item.Tag = GenerateTag(t.Flavor, customGroup, customType);
            // The button is fixed at 48 px, and the image inside it is capped at 36 px on its
            // longer side.
            item.FixedSize = new Size(48, 48);
            // Set the max size of the image to 36px.
            float ratio = (float)item.Image.Height / item.Image.Width;
            // For a 60 wide by 120 tall image the ratio is 2, giving 18 by 36. For 80 by 40 the
            // ratio is 0.5, giving 36 by 18. A square image has ratio 1 and takes the else branch,
            // giving 36 by 36.
            int maxSize = 36;
            if (ratio > 1)
            {
                item.ImageFixedSize = new Size((int)Math.Round(maxSize / ratio), maxSize);
            }
            else
            {
                item.ImageFixedSize = new Size(maxSize, (int)Math.Round(maxSize * ratio));
            }

            SetAction(item, Act().ChangeBoxTo);
            // The caller's selected flag decides the check mark. The tooltip holds the caption,
            // because the button text is empty.
            item.Checked = selected;
            item.Tooltip = t.Caption;
            ic.SubItems.Add(item);
        }

        #endregion base override


        /// <summary>
        /// Handle the resize event nicely based on the item type.
        /// </summary>
        protected override void FormMainRibbon_Resize(object sender, EventArgs e)
        {
            // The preview panel is resized before the base resize handler runs.
            LayoutPreviewPanel();
            base.FormMainRibbon_Resize(sender, e);
        }

        /// <summary>
        /// Lay out the preview panel - use percentages to adjust proportions of panel.
        /// </summary>
        void LayoutPreviewPanel()
        {
            // The preview layout runs only when the essay preview tab is selected and the current
            // map names an essay template that the essay template group can find. Otherwise both
            // panel widths are left unchanged.
            if (outputPanelRationale.IsEssayPreviewSelected() && App.CurrentAbstraction != null
                && App.CurrentAbstraction.MyRoot.EssayType != string.Empty
                && App.InstanceManager.TemplateManager.Item(TemplateManager.NAME_ESSAY).FindByName(App.CurrentAbstraction.MyRoot.EssayType) != null)
            {
                // The left panel is sized to fit two template columns before the right width is
                // worked out from it.
                SetPanelLeft_Width_ToFitColumns(2);

                // Figure out width for text box.
                float textWidth = (Width - P_Left.Width) / 3.0f;

                // With Width 1200 and P_Left 300, the text width is 300. With Width 1201 it is
                // 300.33, which rounds up to 301.
                P_Right.Width = (int)Math.Ceiling(textWidth);
                // The map is re-fitted only after both side panels have their new widths, so the
                // fit uses the final view size.
                Act().CurrentFernView.ZoomToFitMap(false);
            }
        }


        /// <summary>
        /// Shows the web bundle export wizard.
        /// </summary>
        public override void ShowWebBundleExportWizard()
        {
            // Create a new wizard.
            FormRationaleBundleWizard bundleWizard = new FormRationaleBundleWizard(App);

            // Get input on the parameters of the export. View will receive parameters and show success dialog if needed.
            bundleWizard.ShowDialog();

            // Show the message if applicable.
            if (bundleWizard.Message != null)
            {
                // Feedback appears only when the wizard left a message. Closing the wizard without
                // one shows nothing.
                FadeOutBox.Show(bundleWizard.Message, LocalizedString.FEEDBACK);
            }
            // Disposed explicitly, because a form shown with ShowDialog is not disposed when it
            // closes.
            bundleWizard.Dispose();
        }


        #region overrides

        /// <summary>
        /// Refreshs the GUI.
        /// </summary>
        public override void RefreshGui(string title)
        {
            base.RefreshGui(title);

            // The base refresh runs first, and the morphing ribbon is touched only while the form
            // is not disposed.
            if (!IsDisposed)
            {
                // Refreshing can happen while the form is closing, so the disposed check stops the
                // morphing bar from being touched after teardown.
                ResizeEvaluationPanel();
            }

        }

        /// <summary>
        /// Recalculates the layout of the morphing ribbon.
        /// </summary>
        private void ResizeEvaluationPanel()
        {
            // Recalculating makes the morphing bar re-measure its containers and separator after a
            // refresh.
            RB_Morphing.RecalcLayout();
        }

        /// <summary>
        /// Loads the intro form.
        /// </summary>
        void LoadIntroForm()
        {
            // if no models have been loaded.
            if (App.InstanceManager.GetOpenInstances().Length == 1)
            {
                // The screen is built even when it will not be shown, because ShowOnStartup is
                // read from it. The using block disposes it in either case.
                using (StartupScreen dialog = new StartupScreen(Act(), App.InstanceManager.UserPreferences))
                {
                    if (dialog.ShowOnStartup)
                        dialog.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// Lays out the evaluation ribbon panel the first time its tab is clicked.
        /// </summary>
        private void RP_Tran_Click(object sender, EventArgs e)
        {
            // The evaluation panel is laid out once, on the first click of its tab. Later clicks
            // skip this.
            if (!panelsDone)
            {
                // PerformLayout is run once here so the evaluation bars are measured when the tab
                // is first opened.
                RP_TranTools.PerformLayout();
                panelsDone = true;
            }
        }


        #endregion overrides

        #region designer

        protected override TemplateEditorForm TemplateEditorForm
        {
            get
            {
                // The template editor form is created once, on first access, and reused for the
                // form's lifetime. It is bound to the view that was current at that moment.
                if (templateEditorForm == null)
                {
                    // App.CurrentView as FernView yields null when the current view is absent or
                    // of another type. That null is what the editor receives.
                    TemplateEditor te = new TemplateEditor(this.App.GetIMasterApp(), App.CurrentView as FernView);
                    // The basis, plan and model template types are all registered before the form
                    // is built around the editor.
                    te.RegisterTemplateType(Ixrorio.SimpleModel.Interfaces.SimpleModelConstants.DEFAULT_BASIS_TYPE);
                    te.RegisterTemplateType(Ixrorio.SimpleModel.Interfaces.SimpleModelConstants.DEFAULT_PLAN_TYPE);
                    te.RegisterTemplateType(Ixrorio.SimpleModel.Interfaces.SimpleModelConstants.DEFAULT_MODEL_TYPE);
                    templateEditorForm = new TemplateEditorForm(te);
                    this.templateEditorForm.Icon = this.Icon;
                    // Each filter uses the "description|pattern" form of the file dialogs. The
                    // open filter matches rationale workspace files, and the save filter matches
                    // template files.
                    this.templateEditorForm.OpenFileDialogFilter = "rational (*." + Ixrorio.App.Constants.EXTENSION_RATIONALE + ")|*." + Ixrorio.App.Constants.EXTENSION_RATIONALE + "";
                    // Each filter has the form description (*.ext)|*.ext, built from the extension
                    // constant on both sides of the bar.
                    this.templateEditorForm.SaveFileDialogFilter = "rat (*." + ActionManagerRationale.RAT + ")|*." + ActionManagerRationale.RAT + "";
                }
                return templateEditorForm;
            }
        }




        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer components are released only on an explicit dispose, not during
            // finalisation.
            if( disposing )
            {
                // The null check covers a form whose designer code created no component container.
                if(components != null)
                {
                    components.Dispose();
                }
            }
            // The base dispose runs on both paths, explicit dispose and finalisation.
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRationale));
            this.BI_ChangeBox = new DevComponents.DotNetBar.ButtonItem();
            this.L_inbalance = new DevComponents.DotNetBar.LabelItem();
            this.L_Balance = new DevComponents.DotNetBar.LabelItem();
            this.IC_MultipleEvals = new DevComponents.DotNetBar.ItemContainer();
            this.BCB_ShowBalanceIndicators = new DevComponents.DotNetBar.CheckBoxItem();
            this.BCB_ShowShades = new DevComponents.DotNetBar.CheckBoxItem();
            this.BCB_ShowIcons = new DevComponents.DotNetBar.CheckBoxItem();
            this.BI_RepeatElements = new DevComponents.DotNetBar.ButtonItem();
            this.BI_LastTintSetRibbon = new DevComponents.DotNetBar.ButtonItem();
            this.IC_TintSets = new DevComponents.DotNetBar.ItemContainer();
            this.IC_TintNone = new DevComponents.DotNetBar.ItemContainer();
            this.BI_SetColourbar = new DevComponents.DotNetBar.ButtonItem();
            this.IC_TintColours = new DevComponents.DotNetBar.ItemContainer();
            this.BI_SetColourbar1 = new DevComponents.DotNetBar.ButtonItem();
            this.BI_SetColourbar2 = new DevComponents.DotNetBar.ButtonItem();
            this.BI_SetColourbar3 = new DevComponents.DotNetBar.ButtonItem();
            this.BI_SetColourbar4 = new DevComponents.DotNetBar.ButtonItem();
            this.BI_SetColourbar5 = new DevComponents.DotNetBar.ButtonItem();
            this.BI_SetColourbar6 = new DevComponents.DotNetBar.ButtonItem();
            this.RB_Help = new DevComponents.DotNetBar.RibbonBar();
            this.BI_Help = new DevComponents.DotNetBar.ButtonItem();
            this.RB_Profile = new DevComponents.DotNetBar.RibbonBar();
            this.BI_ProfileImage = new DevComponents.DotNetBar.ButtonItem();
            this.BI_ProfileSetup = new DevComponents.DotNetBar.ButtonItem();
            this.RP_Tran = new DevComponents.DotNetBar.RibbonTabItem();
            this.RP_TranTools = new DevComponents.DotNetBar.RibbonPanel();
            this.RB_Tran = new DevComponents.DotNetBar.RibbonBar();
            this.BI_ClearEvaluation = new DevComponents.DotNetBar.ButtonItem();
            this.BI_ClearEvals_Map = new DevComponents.DotNetBar.ButtonItem();
            this.BI_ClearEvals_Workspace = new DevComponents.DotNetBar.ButtonItem();
            this.RB_BasisEval = new DevComponents.DotNetBar.RibbonBar();
            this.BI_ShowSolid = new DevComponents.DotNetBar.ButtonItem();
            this.BI_ShowShaky = new DevComponents.DotNetBar.ButtonItem();
            this.BI_ShowNil = new DevComponents.DotNetBar.ButtonItem();
            this.RB_ObjectionEval = new DevComponents.DotNetBar.RibbonBar();
            this.IC_ObjectionEvalGroup = new DevComponents.DotNetBar.ItemContainer();
            this.IC_ObjectionEvals = new DevComponents.DotNetBar.ItemContainer();
            this.BI_ShowObjectionStrong = new DevComponents.DotNetBar.ButtonItem();
            this.BI_ShowObjectionWeak = new DevComponents.DotNetBar.ButtonItem();
            this.BI_ShowObjectionMakesNoDifference = new DevComponents.DotNetBar.ButtonItem();
            this.IC_MultipleObjectionEvals = new DevComponents.DotNetBar.ItemContainer();
            this.BI_ShowObjectionBalance_Strong = new DevComponents.DotNetBar.ButtonItem();
            this.BI_ShowObjectionBalance_Weak = new DevComponents.DotNetBar.ButtonItem();
            this.BI_ShowObjectionBalance_MND = new DevComponents.DotNetBar.ButtonItem();
            this.RB_ReasonEval = new DevComponents.DotNetBar.RibbonBar();
            this.IC_ReasonEvalGroup = new DevComponents.DotNetBar.ItemContainer();
            this.IC_MultipleReasonEvals = new DevComponents.DotNetBar.ItemContainer();
            this.BI_ShowReasonBalance_Strong = new DevComponents.DotNetBar.ButtonItem();
            this.BI_ShowReasonBalance_Weak = new DevComponents.DotNetBar.ButtonItem();
            this.BI_ShowReasonBalance_MND = new DevComponents.DotNetBar.ButtonItem();
            this.IC_ReasonEvals = new DevComponents.DotNetBar.ItemContainer();
            this.BI_ShowReasonStrong = new DevComponents.DotNetBar.ButtonItem();
            this.BI_ShowReasonWeak = new DevComponents.DotNetBar.ButtonItem();
            this.BI_ShowReasonMakesNoDifference = new DevComponents.DotNetBar.ButtonItem();
            this.RB_TranEval = new DevComponents.DotNetBar.RibbonBar();
            this.BI_ShowSelectedReasonAccept = new DevComponents.DotNetBar.ButtonItem();
            this.BI_ShowSelectedObjectionReject = new DevComponents.DotNetBar.ButtonItem();
            this.BI_ShowSelectedPremiseTakeNoStand = new DevComponents.DotNetBar.ButtonItem();
            this.RB_TranBasis = new DevComponents.DotNetBar.RibbonBar();
            this.BI_ShowPremiseAccept = new DevComponents.DotNetBar.ButtonItem();
            this.BI_ShowPremiseTakeNoStand = new DevComponents.DotNetBar.ButtonItem();
            this.BI_ShowPremiseReject = new DevComponents.DotNetBar.ButtonItem();
            this.RTIG_Tran = new DevComponents.DotNetBar.RibbonTabItemGroup();
            this.RB_ChangeMapOrientation = new DevComponents.DotNetBar.RibbonBar();
            this.BI_ChangeMapOrientation = new DevComponents.DotNetBar.ButtonItem();
            this.IC_FontSetup = new DevComponents.DotNetBar.ItemContainer();
            this.IC_FontSize = new DevComponents.DotNetBar.ItemContainer();
            this.BI_DecreaseFontSize = new DevComponents.DotNetBar.ButtonItem();
            this.BI_IncreaseFontSize = new DevComponents.DotNetBar.ButtonItem();
            this.L_FontSize = new DevComponents.DotNetBar.LabelItem();
            this.BI_InsertImage = new DevComponents.DotNetBar.ButtonItem();
            this.RB_Morphing = new DevComponents.DotNetBar.RibbonBar();
            this.IC_ChangesMorphs = new DevComponents.DotNetBar.ItemContainer();
            this.BI_ShowAsGroupingMap = new DevComponents.DotNetBar.ButtonItem();
            this.BI_ShowAsReasoningMap = new DevComponents.DotNetBar.ButtonItem();
            this.BI_ShowAsAnalysisMap = new DevComponents.DotNetBar.ButtonItem();
            this.L_Morphs = new DevComponents.DotNetBar.LabelItem();
            this.IC_Jumble = new DevComponents.DotNetBar.ItemContainer();
            this.BI_MorphToJumble = new DevComponents.DotNetBar.ButtonItem();
            this.BI_JumbleSave = new DevComponents.DotNetBar.ButtonItem();
            this.BI_JumbleUnJumble = new DevComponents.DotNetBar.ButtonItem();
            this.RB_Output = new DevComponents.DotNetBar.RibbonBar();
            this.BI_ShowGuide = new DevComponents.DotNetBar.ButtonItem();
            this.templatePanelRationale = new TemplatePanelRationale();
            this.outputPanelRationale = new OutputPanelRationale();
            this.P_Left.SuspendLayout();
            this.RC_Top.SuspendLayout();
            this.RP_Main.SuspendLayout();
            this.RP_View.SuspendLayout();
            this.RB_Background.SuspendLayout();
            this.RP_Output.SuspendLayout();
            this.RP_Help.SuspendLayout();
            this.P_LeftTitleBar.SuspendLayout();
            this.P_Right.SuspendLayout();
            this.P_RightTitleBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SB_Bottom)).BeginInit();
            this.SB_Bottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TBar_Zoom)).BeginInit();
            this.RP_TranTools.SuspendLayout();
            this.SuspendLayout();
            // 
            // ESplitter_Left
            // 
            resources.ApplyResources(this.ESplitter_Left, "ESplitter_Left");
            // 
            // P_Left
            // 
            this.P_Left.Controls.Add(this.templatePanelRationale);
            resources.ApplyResources(this.P_Left, "P_Left");
            this.P_Left.Controls.SetChildIndex(this.P_LeftTitleBar, 0);
            this.P_Left.Controls.SetChildIndex(this.templatePanelRationale, 0);
            // 
            // P_View
            // 
            resources.ApplyResources(this.P_View, "P_View");
            // 
            // ESplitter_Right
            // 
            resources.ApplyResources(this.ESplitter_Right, "ESplitter_Right");
            // 
            // RC_Top
            // 
            this.RC_Top.Controls.Add(this.RP_TranTools);
            this.RC_Top.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.RP_Tran});
            resources.ApplyResources(this.RC_Top, "RC_Top");
            this.RC_Top.TabGroups.AddRange(new DevComponents.DotNetBar.RibbonTabItemGroup[] {
            this.RTIG_Tran});
            this.RC_Top.Controls.SetChildIndex(this.RP_TranTools, 0);
            this.RC_Top.Controls.SetChildIndex(this.RP_Output, 0);
            this.RC_Top.Controls.SetChildIndex(this.RP_Help, 0);
            this.RC_Top.Controls.SetChildIndex(this.RP_View, 0);
            this.RC_Top.Controls.SetChildIndex(this.RP_Main, 0);
            // 
            // P_Find
            // 
            resources.ApplyResources(this.P_Find, "P_Find");
            // 
            // BI_WebsiteHome
            // 
            this.BI_WebsiteHome.Image = Properties.Resources.WebsiteHome;
            // 
            // RB_Change
            // 
            this.RB_Change.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BI_RepeatElements,
            this.BI_LastTintSetRibbon,
            this.BI_ChangeBox});
            resources.ApplyResources(this.RB_Change, "RB_Change");
            // 
            // RP_Main
            // 
            this.RP_Main.Controls.Add(this.RB_Profile);
            this.RP_Main.Controls.Add(this.RB_Morphing);
            resources.ApplyResources(this.RP_Main, "RP_Main");
            this.RP_Main.Controls.SetChildIndex(this.RB_Start, 0);
            this.RP_Main.Controls.SetChildIndex(this.RB_Oops, 0);
            this.RP_Main.Controls.SetChildIndex(this.RB_Clipboard, 0);
            this.RP_Main.Controls.SetChildIndex(this.RB_Change, 0);
            this.RP_Main.Controls.SetChildIndex(this.RB_Morphing, 0);
            this.RP_Main.Controls.SetChildIndex(this.RB_Profile, 0);
            // 
            // RB_Oops
            // 
            this.RB_Oops.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BI_InsertImage,
            this.IC_FontSetup});
            resources.ApplyResources(this.RB_Oops, "RB_Oops");
            // 
            // RB_Clipboard
            // 
            resources.ApplyResources(this.RB_Clipboard, "RB_Clipboard");
            // 
            // RB_ViewShowHide
            // 
            this.RB_ViewShowHide.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.IC_MultipleEvals});
            resources.ApplyResources(this.RB_ViewShowHide, "RB_ViewShowHide");
            // 
            // RB_ViewOverview
            // 
            resources.ApplyResources(this.RB_ViewOverview, "RB_ViewOverview");
            // 
            // RB_ViewPreferences
            // 
            resources.ApplyResources(this.RB_ViewPreferences, "RB_ViewPreferences");
            // 
            // RP_View
            // 
            this.RP_View.Controls.Add(this.RB_ChangeMapOrientation);
            resources.ApplyResources(this.RP_View, "RP_View");
            this.RP_View.Controls.SetChildIndex(this.RB_ChangeMapOrientation, 0);
            this.RP_View.Controls.SetChildIndex(this.RB_ViewPreferences, 0);
            this.RP_View.Controls.SetChildIndex(this.RB_ViewZoomToFit, 0);
            this.RP_View.Controls.SetChildIndex(this.RB_ViewShowHide, 0);
            this.RP_View.Controls.SetChildIndex(this.RB_ViewOverview, 0);
            // 
            // RB_ViewZoomToFit
            // 
            resources.ApplyResources(this.RB_ViewZoomToFit, "RB_ViewZoomToFit");
            // 
            // RB_Export
            // 
            resources.ApplyResources(this.RB_Export, "RB_Export");
            // 
            // RB_Background
            // 
            resources.ApplyResources(this.RB_Background, "RB_Background");
            // 
            // RB_OutputPageLayout
            // 
            resources.ApplyResources(this.RB_OutputPageLayout, "RB_OutputPageLayout");
            // 
            // RB_OutputPrint
            // 
            resources.ApplyResources(this.RB_OutputPrint, "RB_OutputPrint");
            // 
            // RP_Output
            // 
            this.RP_Output.Controls.Add(this.RB_Output);
            resources.ApplyResources(this.RP_Output, "RP_Output");
            this.RP_Output.Controls.SetChildIndex(this.RB_Output, 0);
            this.RP_Output.Controls.SetChildIndex(this.RB_OutputPrint, 0);
            this.RP_Output.Controls.SetChildIndex(this.RB_OutputPageLayout, 0);
            this.RP_Output.Controls.SetChildIndex(this.RB_Background, 0);
            this.RP_Output.Controls.SetChildIndex(this.RB_Export, 0);
            // 
            // RB_HelpOnlineSupport
            // 
            this.RB_HelpOnlineSupport.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BI_ShowGuide});
            resources.ApplyResources(this.RB_HelpOnlineSupport, "RB_HelpOnlineSupport");
            // 
            // RB_HelpLicensing
            // 
            resources.ApplyResources(this.RB_HelpLicensing, "RB_HelpLicensing");
            // 
            // RP_Help
            // 
            this.RP_Help.Controls.Add(this.RB_Help);
            resources.ApplyResources(this.RP_Help, "RP_Help");
            this.RP_Help.Controls.SetChildIndex(this.RB_HelpOnlineSupport, 0);
            this.RP_Help.Controls.SetChildIndex(this.RB_HelpLicensing, 0);
            this.RP_Help.Controls.SetChildIndex(this.RB_Help, 0);
            // 
            // BICube
            // 
            this.BICube.HoverImage = Properties.Resources.CubeHover;
            this.BICube.Image = Properties.Resources.Cube;
            this.BICube.PressedImage = Properties.Resources.CubePressed;
            // 
            // L_LeftPanelTitle
            // 
            resources.ApplyResources(this.L_LeftPanelTitle, "L_LeftPanelTitle");
            // 
            // P_LeftTitleBar
            // 
            this.P_LeftTitleBar.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.P_LeftTitleBar.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.P_LeftTitleBar.Style.GradientAngle = 90;
            // 
            // P_Right
            // 
            this.P_Right.Controls.Add(this.outputPanelRationale);
            resources.ApplyResources(this.P_Right, "P_Right");
            this.P_Right.Controls.SetChildIndex(this.P_RightTitleBar, 0);
            this.P_Right.Controls.SetChildIndex(this.outputPanelRationale, 0);
            // 
            // P_RightTitleBar
            // 
            this.P_RightTitleBar.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
            this.P_RightTitleBar.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground2;
            this.P_RightTitleBar.Style.GradientAngle = 90;
            // 
            // L_RightPanelTitle
            // 
            resources.ApplyResources(this.L_RightPanelTitle, "L_RightPanelTitle");
            // 
            // SB_Bottom
            // 
            resources.ApplyResources(this.SB_Bottom, "SB_Bottom");
            // 
            // TBar_Zoom
            // 
            resources.ApplyResources(this.TBar_Zoom, "TBar_Zoom");
            // 
            // BI_ExportBundle
            // 
            this.BI_ExportBundle.Image = Properties.Resources.ExportBundle;
            resources.ApplyResources(this.BI_ExportBundle, "BI_ExportRationaleBundle");
            // 
            // BI_ViewShowMapReferences
            // 
            this.BI_ViewShowMapReferences.Image = Properties.Resources.ShowReferences;
            // 
            // BI_SpellCheck
            // 
            this.BI_SpellCheck.BeginGroup = true;
            // 
            // BI_ChangeBox
            // 
            this.BI_ChangeBox.AutoExpandOnClick = true;
            this.BI_ChangeBox.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BI_ChangeBox.Image = Properties.Resources.ChangeBox;
            this.BI_ChangeBox.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ChangeBox.ImagePaddingHorizontal = 8;
            this.BI_ChangeBox.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ChangeBox.Name = "BI_ChangeBox";
            this.BI_ChangeBox.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.L_inbalance});
            resources.ApplyResources(this.BI_ChangeBox, "BI_ChangeBox");
            // 
            // L_inbalance
            // 
            this.L_inbalance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.L_inbalance.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.L_inbalance.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.L_inbalance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.L_inbalance.Name = "L_inbalance";
            this.L_inbalance.PaddingBottom = 1;
            this.L_inbalance.PaddingLeft = 10;
            this.L_inbalance.PaddingTop = 1;
            this.L_inbalance.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            resources.ApplyResources(this.L_inbalance, "L_inbalance");
            // 
            // L_Balance
            // 
            this.L_Balance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(231)))), ((int)(((byte)(238)))));
            this.L_Balance.BorderSide = DevComponents.DotNetBar.eBorderSide.Bottom;
            this.L_Balance.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.L_Balance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(21)))), ((int)(((byte)(110)))));
            this.L_Balance.Name = "L_Balance";
            this.L_Balance.PaddingBottom = 1;
            this.L_Balance.PaddingLeft = 10;
            this.L_Balance.PaddingTop = 1;
            this.L_Balance.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            resources.ApplyResources(this.L_Balance, "L_Balance");
            // 
            // IC_MultipleEvals
            // 
            this.IC_MultipleEvals.ItemSpacing = 2;
            this.IC_MultipleEvals.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.IC_MultipleEvals.Name = "IC_MultipleEvals";
            this.IC_MultipleEvals.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BCB_ShowBalanceIndicators,
            this.BCB_ShowShades,
            this.BCB_ShowIcons});
            // 
            // BCB_ShowBalanceIndicators
            // 
            this.BCB_ShowBalanceIndicators.KeyTips = resources.GetString("resource.KeyTips2");
            this.BCB_ShowBalanceIndicators.Name = "BCB_ShowBalanceIndicators";
            resources.ApplyResources(this.BCB_ShowBalanceIndicators, "BCB_ShowBalanceIndicators");
            // 
            // BCB_ShowShades
            // 
            this.BCB_ShowShades.KeyTips = resources.GetString("resource.KeyTips3");
            this.BCB_ShowShades.Name = "BCB_ShowShades";
            resources.ApplyResources(this.BCB_ShowShades, "BCB_ShowShades");
            // 
            // BCB_ShowIcons
            // 
            this.BCB_ShowIcons.KeyTips = resources.GetString("resource.KeyTips4");
            this.BCB_ShowIcons.Name = "BCB_ShowIcons";
            resources.ApplyResources(this.BCB_ShowIcons, "BCB_ShowIcons");
            // 
            // BI_RepeatElements
            // 
            this.BI_RepeatElements.BeginGroup = true;
            this.BI_RepeatElements.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BI_RepeatElements.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_RepeatElements.ImagePaddingHorizontal = 8;
            this.BI_RepeatElements.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_RepeatElements.Name = "BI_RepeatElements";
            resources.ApplyResources(this.BI_RepeatElements, "BI_RepeatElements");
            // 
            // BI_LastTintSetRibbon
            // 
            this.BI_LastTintSetRibbon.Image = Properties.Resources.LastTintSet;
            this.BI_LastTintSetRibbon.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_LastTintSetRibbon.ImagePaddingHorizontal = 8;
            this.BI_LastTintSetRibbon.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_LastTintSetRibbon.KeyTips = resources.GetString("resource.KeyTips2");
            this.BI_LastTintSetRibbon.Name = "BI_LastTintSetRibbon";
            this.BI_LastTintSetRibbon.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.IC_TintSets});
            resources.ApplyResources(this.BI_LastTintSetRibbon, "BI_LastTintSetRibbon");
            // 
            // IC_TintSets
            // 
            this.IC_TintSets.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.IC_TintSets.Name = "IC_TintSets";
            this.IC_TintSets.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.IC_TintNone,
            this.IC_TintColours});
            // 
            // IC_TintNone
            // 
            this.IC_TintNone.Name = "IC_TintNone";
            this.IC_TintNone.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BI_SetColourbar});
            // 
            // BI_SetColourbar
            // 
            this.BI_SetColourbar.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_SetColourbar.ImagePaddingHorizontal = 8;
            this.BI_SetColourbar.Name = "BI_SetColourbar";
            resources.ApplyResources(this.BI_SetColourbar, "BI_SetColourbar");
            // 
            // IC_TintColours
            // 
            this.IC_TintColours.Name = "IC_TintColours";
            this.IC_TintColours.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BI_SetColourbar1,
            this.BI_SetColourbar2,
            this.BI_SetColourbar3,
            this.BI_SetColourbar4,
            this.BI_SetColourbar5,
            this.BI_SetColourbar6});
            // 
            // BI_SetColourbar1
            // 
            this.BI_SetColourbar1.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_SetColourbar1.ImagePaddingHorizontal = 8;
            this.BI_SetColourbar1.KeyTips = resources.GetString("resource.KeyTips6");
            this.BI_SetColourbar1.Name = "BI_SetColourbar1";
            resources.ApplyResources(this.BI_SetColourbar1, "BI_SetColourbar1");
            // 
            // BI_SetColourbar2
            // 
            this.BI_SetColourbar2.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_SetColourbar2.ImagePaddingHorizontal = 8;
            this.BI_SetColourbar2.KeyTips = resources.GetString("resource.KeyTips7");
            this.BI_SetColourbar2.Name = "BI_SetColourbar2";
            resources.ApplyResources(this.BI_SetColourbar2, "BI_SetColourbar2");
            // 
            // BI_SetColourbar3
            // 
            this.BI_SetColourbar3.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_SetColourbar3.ImagePaddingHorizontal = 8;
            this.BI_SetColourbar3.KeyTips = resources.GetString("resource.KeyTips8");
            this.BI_SetColourbar3.Name = "BI_SetColourbar3";
            resources.ApplyResources(this.BI_SetColourbar3, "BI_SetColourbar3");
            // 
            // BI_SetColourbar4
            // 
            this.BI_SetColourbar4.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_SetColourbar4.ImagePaddingHorizontal = 8;
            this.BI_SetColourbar4.KeyTips = resources.GetString("resource.KeyTips9");
            this.BI_SetColourbar4.Name = "BI_SetColourbar4";
            resources.ApplyResources(this.BI_SetColourbar4, "BI_SetColourbar4");
            // 
            // BI_SetColourbar5
            // 
            this.BI_SetColourbar5.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_SetColourbar5.ImagePaddingHorizontal = 8;
            this.BI_SetColourbar5.KeyTips = resources.GetString("resource.KeyTips10");
            this.BI_SetColourbar5.Name = "BI_SetColourbar5";
            resources.ApplyResources(this.BI_SetColourbar5, "BI_SetColourbar5");
            // 
            // BI_SetColourbar6
            // 
            this.BI_SetColourbar6.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_SetColourbar6.ImagePaddingHorizontal = 8;
            this.BI_SetColourbar6.KeyTips = resources.GetString("resource.KeyTips11");
            this.BI_SetColourbar6.Name = "BI_SetColourbar6";
            resources.ApplyResources(this.BI_SetColourbar6, "BI_SetColourbar6");
            // 
            // RB_Help
            // 
            this.RB_Help.AutoOverflowEnabled = true;
            this.RB_Help.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BI_Help});
            this.RB_Help.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            resources.ApplyResources(this.RB_Help, "RB_Help");
            this.RB_Help.Name = "RB_Help";
            this.RB_Help.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // BI_Help
            // 
            this.BI_Help.Image = Properties.Resources.Help;
            this.BI_Help.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_Help.ImagePaddingHorizontal = 8;
            this.BI_Help.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_Help.KeyTips = resources.GetString("resource.KeyTips12");
            this.BI_Help.Name = "BI_Help";
            resources.ApplyResources(this.BI_Help, "BI_Help");
            // 
            // RB_Profile
            // 
            this.RB_Profile.AutoOverflowEnabled = true;
            this.RB_Profile.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BI_ProfileImage});
            this.RB_Profile.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            resources.ApplyResources(this.RB_Profile, "RB_Profile");
            this.RB_Profile.Name = "RB_Profile";
            this.RB_Profile.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // BI_ProfileImage
            // 
            this.BI_ProfileImage.Image = Properties.Resources.ProfileImage;
            this.BI_ProfileImage.ImageFixedSize = new System.Drawing.Size(48, 48);
            this.BI_ProfileImage.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ProfileImage.ImagePaddingHorizontal = 8;
            this.BI_ProfileImage.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ProfileImage.Name = "BI_ProfileImage";
            this.BI_ProfileImage.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BI_ProfileSetup});
            this.BI_ProfileImage.SubItemsExpandWidth = 14;
            // 
            // BI_ProfileSetup
            // 
            this.BI_ProfileSetup.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ProfileSetup.ImagePaddingHorizontal = 8;
            this.BI_ProfileSetup.Name = "BI_ProfileSetup";
            resources.ApplyResources(this.BI_ProfileSetup, "BI_ProfileSetup");
            // 
            // RP_Tran
            // 
            this.RP_Tran.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.RP_Tran.ImagePaddingHorizontal = 8;
            this.RP_Tran.Name = "RP_Tran";
            this.RP_Tran.Panel = this.RP_TranTools;
            resources.ApplyResources(this.RP_Tran, "RP_Tran");
            this.RP_Tran.Click += new System.EventHandler(this.RP_Tran_Click);
            // 
            // RP_TranTools
            // 
            this.RP_TranTools.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.RP_TranTools.Controls.Add(this.RB_Tran);
            this.RP_TranTools.Controls.Add(this.RB_BasisEval);
            this.RP_TranTools.Controls.Add(this.RB_ObjectionEval);
            this.RP_TranTools.Controls.Add(this.RB_ReasonEval);
            this.RP_TranTools.Controls.Add(this.RB_TranEval);
            this.RP_TranTools.Controls.Add(this.RB_TranBasis);
            resources.ApplyResources(this.RP_TranTools, "RP_TranTools");
            this.RP_TranTools.Name = "RP_TranTools";
            // 
            // RB_Tran
            // 
            this.RB_Tran.AutoOverflowEnabled = true;
            this.RB_Tran.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BI_ClearEvaluation,
            this.BI_ClearEvals_Map,
            this.BI_ClearEvals_Workspace});
            this.RB_Tran.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            resources.ApplyResources(this.RB_Tran, "RB_Tran");
            this.RB_Tran.Name = "RB_Tran";
            this.RB_Tran.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // BI_ClearEvaluation
            // 
            this.BI_ClearEvaluation.Image = Properties.Resources.ClearEvaluation;
            this.BI_ClearEvaluation.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ClearEvaluation.ImagePaddingHorizontal = 8;
            this.BI_ClearEvaluation.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ClearEvaluation.Name = "BI_ClearEvaluation";
            this.BI_ClearEvaluation.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.BI_ClearEvaluation, "BI_ClearEvaluation");
            // 
            // BI_ClearEvals_Map
            // 
            this.BI_ClearEvals_Map.Image = Properties.Resources.ClearEvalsMap;
            this.BI_ClearEvals_Map.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ClearEvals_Map.ImagePaddingHorizontal = 8;
            this.BI_ClearEvals_Map.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ClearEvals_Map.Name = "BI_ClearEvals_Map";
            this.BI_ClearEvals_Map.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.BI_ClearEvals_Map, "BI_ClearEvals_Map");
            // 
            // BI_ClearEvals_Workspace
            // 
            this.BI_ClearEvals_Workspace.Image = Properties.Resources.ClearEvalsWorkspace;
            this.BI_ClearEvals_Workspace.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ClearEvals_Workspace.ImagePaddingHorizontal = 8;
            this.BI_ClearEvals_Workspace.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ClearEvals_Workspace.Name = "BI_ClearEvals_Workspace";
            this.BI_ClearEvals_Workspace.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.BI_ClearEvals_Workspace, "BI_ClearEvals_Workspace");
            // 
            // RB_BasisEval
            // 
            this.RB_BasisEval.AutoOverflowEnabled = true;
            this.RB_BasisEval.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BI_ShowSolid,
            this.BI_ShowShaky,
            this.BI_ShowNil});
            this.RB_BasisEval.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            resources.ApplyResources(this.RB_BasisEval, "RB_BasisEval");
            this.RB_BasisEval.Name = "RB_BasisEval";
            this.RB_BasisEval.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // BI_ShowSolid
            // 
            this.BI_ShowSolid.Image = Properties.Resources.BasisSolid;
            this.BI_ShowSolid.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ShowSolid.ImagePaddingHorizontal = 8;
            this.BI_ShowSolid.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ShowSolid.Name = "BI_ShowSolid";
            resources.ApplyResources(this.BI_ShowSolid, "BI_ShowSolid");
            // 
            // BI_ShowShaky
            // 
            this.BI_ShowShaky.Image = Properties.Resources.BasisShaky;
            this.BI_ShowShaky.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ShowShaky.ImagePaddingHorizontal = 8;
            this.BI_ShowShaky.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ShowShaky.Name = "BI_ShowShaky";
            resources.ApplyResources(this.BI_ShowShaky, "BI_ShowShaky");
            // 
            // BI_ShowNil
            // 
            this.BI_ShowNil.Image = Properties.Resources.BasisNil;
            this.BI_ShowNil.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ShowNil.ImagePaddingHorizontal = 8;
            this.BI_ShowNil.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ShowNil.Name = "BI_ShowNil";
            resources.ApplyResources(this.BI_ShowNil, "BI_ShowNil");
            // 
            // RB_ObjectionEval
            // 
            this.RB_ObjectionEval.AutoOverflowEnabled = true;
            this.RB_ObjectionEval.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.IC_ObjectionEvalGroup});
            this.RB_ObjectionEval.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            resources.ApplyResources(this.RB_ObjectionEval, "RB_ObjectionEval");
            this.RB_ObjectionEval.Name = "RB_ObjectionEval";
            this.RB_ObjectionEval.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // IC_ObjectionEvalGroup
            // 
            this.IC_ObjectionEvalGroup.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.IC_ObjectionEvalGroup.Name = "IC_ObjectionEvalGroup";
            this.IC_ObjectionEvalGroup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.IC_ObjectionEvals,
            this.IC_MultipleObjectionEvals});
            // 
            // IC_ObjectionEvals
            // 
            this.IC_ObjectionEvals.ItemSpacing = 3;
            this.IC_ObjectionEvals.Name = "IC_ObjectionEvals";
            this.IC_ObjectionEvals.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BI_ShowObjectionStrong,
            this.BI_ShowObjectionWeak,
            this.BI_ShowObjectionMakesNoDifference});
            // 
            // BI_ShowObjectionStrong
            // 
            this.BI_ShowObjectionStrong.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ShowObjectionStrong.ImagePaddingHorizontal = 8;
            this.BI_ShowObjectionStrong.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ShowObjectionStrong.KeyTips = resources.GetString("resource.KeyTips1");
            this.BI_ShowObjectionStrong.Name = "BI_ShowObjectionStrong";
            resources.ApplyResources(this.BI_ShowObjectionStrong, "BI_ShowObjectionStrong");
            // 
            // BI_ShowObjectionWeak
            // 
            this.BI_ShowObjectionWeak.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ShowObjectionWeak.ImagePaddingHorizontal = 8;
            this.BI_ShowObjectionWeak.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ShowObjectionWeak.KeyTips = resources.GetString("resource.KeyTips4");
            this.BI_ShowObjectionWeak.Name = "BI_ShowObjectionWeak";
            resources.ApplyResources(this.BI_ShowObjectionWeak, "BI_ShowObjectionWeak");
            // 
            // BI_ShowObjectionMakesNoDifference
            // 
            this.BI_ShowObjectionMakesNoDifference.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ShowObjectionMakesNoDifference.ImagePaddingHorizontal = 8;
            this.BI_ShowObjectionMakesNoDifference.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ShowObjectionMakesNoDifference.KeyTips = resources.GetString("resource.KeyTips5");
            this.BI_ShowObjectionMakesNoDifference.Name = "BI_ShowObjectionMakesNoDifference";
            resources.ApplyResources(this.BI_ShowObjectionMakesNoDifference, "BI_ShowObjectionMakesNoDifference");
            // 
            // IC_MultipleObjectionEvals
            // 
            this.IC_MultipleObjectionEvals.ItemSpacing = 3;
            this.IC_MultipleObjectionEvals.Name = "IC_MultipleObjectionEvals";
            this.IC_MultipleObjectionEvals.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BI_ShowObjectionBalance_Strong,
            this.BI_ShowObjectionBalance_Weak,
            this.BI_ShowObjectionBalance_MND});
            this.IC_MultipleObjectionEvals.Visible = false;
            // 
            // BI_ShowObjectionBalance_Strong
            // 
            this.BI_ShowObjectionBalance_Strong.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ShowObjectionBalance_Strong.ImagePaddingHorizontal = 8;
            this.BI_ShowObjectionBalance_Strong.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ShowObjectionBalance_Strong.KeyTips = resources.GetString("resource.KeyTips1");
            this.BI_ShowObjectionBalance_Strong.Name = "BI_ShowObjectionBalance_Strong";
            resources.ApplyResources(this.BI_ShowObjectionBalance_Strong, "BI_ShowObjectionBalance_Strong");
            // 
            // BI_ShowObjectionBalance_Weak
            // 
            this.BI_ShowObjectionBalance_Weak.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ShowObjectionBalance_Weak.ImagePaddingHorizontal = 8;
            this.BI_ShowObjectionBalance_Weak.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ShowObjectionBalance_Weak.KeyTips = resources.GetString("resource.KeyTips4");
            this.BI_ShowObjectionBalance_Weak.Name = "BI_ShowObjectionBalance_Weak";
            resources.ApplyResources(this.BI_ShowObjectionBalance_Weak, "BI_ShowObjectionBalance_Weak");
            // 
            // BI_ShowObjectionBalance_MND
            // 
            this.BI_ShowObjectionBalance_MND.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ShowObjectionBalance_MND.ImagePaddingHorizontal = 8;
            this.BI_ShowObjectionBalance_MND.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ShowObjectionBalance_MND.KeyTips = resources.GetString("resource.KeyTips5");
            this.BI_ShowObjectionBalance_MND.Name = "BI_ShowObjectionBalance_MND";
            resources.ApplyResources(this.BI_ShowObjectionBalance_MND, "BI_ShowObjectionBalance_MND");
            // 
            // RB_ReasonEval
            // 
            this.RB_ReasonEval.AutoOverflowEnabled = true;
            this.RB_ReasonEval.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.IC_ReasonEvalGroup});
            this.RB_ReasonEval.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            resources.ApplyResources(this.RB_ReasonEval, "RB_ReasonEval");
            this.RB_ReasonEval.Name = "RB_ReasonEval";
            this.RB_ReasonEval.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // IC_ReasonEvalGroup
            // 
            this.IC_ReasonEvalGroup.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.IC_ReasonEvalGroup.Name = "IC_ReasonEvalGroup";
            this.IC_ReasonEvalGroup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.IC_MultipleReasonEvals,
            this.IC_ReasonEvals});
            // 
            // IC_MultipleReasonEvals
            // 
            this.IC_MultipleReasonEvals.ItemSpacing = 3;
            this.IC_MultipleReasonEvals.Name = "IC_MultipleReasonEvals";
            this.IC_MultipleReasonEvals.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BI_ShowReasonBalance_Strong,
            this.BI_ShowReasonBalance_Weak,
            this.BI_ShowReasonBalance_MND});
            this.IC_MultipleReasonEvals.Visible = false;
            // 
            // BI_ShowReasonBalance_Strong
            // 
            this.BI_ShowReasonBalance_Strong.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ShowReasonBalance_Strong.ImagePaddingHorizontal = 8;
            this.BI_ShowReasonBalance_Strong.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ShowReasonBalance_Strong.KeyTips = resources.GetString("resource.KeyTips1");
            this.BI_ShowReasonBalance_Strong.Name = "BI_ShowReasonBalance_Strong";
            resources.ApplyResources(this.BI_ShowReasonBalance_Strong, "BI_ShowReasonBalance_Strong");
            // 
            // BI_ShowReasonBalance_Weak
            // 
            this.BI_ShowReasonBalance_Weak.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ShowReasonBalance_Weak.ImagePaddingHorizontal = 8;
            this.BI_ShowReasonBalance_Weak.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ShowReasonBalance_Weak.KeyTips = resources.GetString("resource.KeyTips4");
            this.BI_ShowReasonBalance_Weak.Name = "BI_ShowReasonBalance_Weak";
            resources.ApplyResources(this.BI_ShowReasonBalance_Weak, "BI_ShowReasonBalance_Weak");
            // 
            // BI_ShowReasonBalance_MND
            // 
            this.BI_ShowReasonBalance_MND.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ShowReasonBalance_MND.ImagePaddingHorizontal = 8;
            this.BI_ShowReasonBalance_MND.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ShowReasonBalance_MND.KeyTips = resources.GetString("resource.KeyTips5");
            this.BI_ShowReasonBalance_MND.Name = "BI_ShowReasonBalance_MND";
            resources.ApplyResources(this.BI_ShowReasonBalance_MND, "BI_ShowReasonBalance_MND");
            // 
            // IC_ReasonEvals
            // 
            this.IC_ReasonEvals.ItemSpacing = 3;
            this.IC_ReasonEvals.Name = "IC_ReasonEvals";
            this.IC_ReasonEvals.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BI_ShowReasonStrong,
            this.BI_ShowReasonWeak,
            this.BI_ShowReasonMakesNoDifference});
            // 
            // BI_ShowReasonStrong
            // 
            this.BI_ShowReasonStrong.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ShowReasonStrong.ImagePaddingHorizontal = 8;
            this.BI_ShowReasonStrong.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ShowReasonStrong.KeyTips = resources.GetString("resource.KeyTips1");
            this.BI_ShowReasonStrong.Name = "BI_ShowReasonStrong";
            resources.ApplyResources(this.BI_ShowReasonStrong, "BI_ShowReasonStrong");
            // 
            // BI_ShowReasonWeak
            // 
            this.BI_ShowReasonWeak.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ShowReasonWeak.ImagePaddingHorizontal = 8;
            this.BI_ShowReasonWeak.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ShowReasonWeak.KeyTips = resources.GetString("resource.KeyTips4");
            this.BI_ShowReasonWeak.Name = "BI_ShowReasonWeak";
            resources.ApplyResources(this.BI_ShowReasonWeak, "BI_ShowReasonWeak");
            // 
            // BI_ShowReasonMakesNoDifference
            // 
            this.BI_ShowReasonMakesNoDifference.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ShowReasonMakesNoDifference.ImagePaddingHorizontal = 8;
            this.BI_ShowReasonMakesNoDifference.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ShowReasonMakesNoDifference.KeyTips = resources.GetString("resource.KeyTips5");
            this.BI_ShowReasonMakesNoDifference.Name = "BI_ShowReasonMakesNoDifference";
            resources.ApplyResources(this.BI_ShowReasonMakesNoDifference, "BI_ShowReasonMakesNoDifference");
            // 
            // RB_TranEval
            // 
            this.RB_TranEval.AutoOverflowEnabled = true;
            this.RB_TranEval.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BI_ShowSelectedReasonAccept,
            this.BI_ShowSelectedObjectionReject,
            this.BI_ShowSelectedPremiseTakeNoStand});
            this.RB_TranEval.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            resources.ApplyResources(this.RB_TranEval, "RB_TranEval");
            this.RB_TranEval.Name = "RB_TranEval";
            this.RB_TranEval.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // BI_ShowSelectedReasonAccept
            // 
            this.BI_ShowSelectedReasonAccept.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BI_ShowSelectedReasonAccept.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ShowSelectedReasonAccept.ImagePaddingHorizontal = 8;
            this.BI_ShowSelectedReasonAccept.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ShowSelectedReasonAccept.Name = "BI_ShowSelectedReasonAccept";
            this.BI_ShowSelectedReasonAccept.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.BI_ShowSelectedReasonAccept, "BI_ShowSelectedReasonAccept");
            // 
            // BI_ShowSelectedObjectionReject
            // 
            this.BI_ShowSelectedObjectionReject.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BI_ShowSelectedObjectionReject.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ShowSelectedObjectionReject.ImagePaddingHorizontal = 8;
            this.BI_ShowSelectedObjectionReject.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ShowSelectedObjectionReject.Name = "BI_ShowSelectedObjectionReject";
            this.BI_ShowSelectedObjectionReject.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.BI_ShowSelectedObjectionReject, "BI_ShowSelectedObjectionReject");
            // 
            // BI_ShowSelectedPremiseTakeNoStand
            // 
            this.BI_ShowSelectedPremiseTakeNoStand.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BI_ShowSelectedPremiseTakeNoStand.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ShowSelectedPremiseTakeNoStand.ImagePaddingHorizontal = 8;
            this.BI_ShowSelectedPremiseTakeNoStand.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ShowSelectedPremiseTakeNoStand.Name = "BI_ShowSelectedPremiseTakeNoStand";
            this.BI_ShowSelectedPremiseTakeNoStand.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.BI_ShowSelectedPremiseTakeNoStand, "BI_ShowSelectedPremiseTakeNoStand");
            // 
            // RB_TranBasis
            // 
            this.RB_TranBasis.AutoOverflowEnabled = true;
            this.RB_TranBasis.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BI_ShowPremiseAccept,
            this.BI_ShowPremiseTakeNoStand,
            this.BI_ShowPremiseReject});
            this.RB_TranBasis.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            resources.ApplyResources(this.RB_TranBasis, "RB_TranBasis");
            this.RB_TranBasis.Name = "RB_TranBasis";
            this.RB_TranBasis.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // BI_ShowPremiseAccept
            // 
            this.BI_ShowPremiseAccept.Image = Properties.Resources.PremiseAccept;
            this.BI_ShowPremiseAccept.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ShowPremiseAccept.ImagePaddingHorizontal = 8;
            this.BI_ShowPremiseAccept.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ShowPremiseAccept.KeyTips = resources.GetString("resource.KeyTips1");
            this.BI_ShowPremiseAccept.Name = "BI_ShowPremiseAccept";
            resources.ApplyResources(this.BI_ShowPremiseAccept, "BI_ShowPremiseAccept");
            // 
            // BI_ShowPremiseTakeNoStand
            // 
            this.BI_ShowPremiseTakeNoStand.Image = Properties.Resources.PremiseTakeNoStand;
            this.BI_ShowPremiseTakeNoStand.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ShowPremiseTakeNoStand.ImagePaddingHorizontal = 8;
            this.BI_ShowPremiseTakeNoStand.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ShowPremiseTakeNoStand.KeyTips = resources.GetString("resource.KeyTips1");
            this.BI_ShowPremiseTakeNoStand.Name = "BI_ShowPremiseTakeNoStand";
            resources.ApplyResources(this.BI_ShowPremiseTakeNoStand, "BI_ShowPremiseTakeNoStand");
            // 
            // BI_ShowPremiseReject
            // 
            this.BI_ShowPremiseReject.Image = Properties.Resources.PremiseReject;
            this.BI_ShowPremiseReject.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ShowPremiseReject.ImagePaddingHorizontal = 8;
            this.BI_ShowPremiseReject.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ShowPremiseReject.KeyTips = resources.GetString("resource.KeyTips1");
            this.BI_ShowPremiseReject.Name = "BI_ShowPremiseReject";
            resources.ApplyResources(this.BI_ShowPremiseReject, "BI_ShowPremiseReject");
            // 
            // RTIG_Tran
            // 
            this.RTIG_Tran.Color = DevComponents.DotNetBar.eRibbonTabGroupColor.Magenta;
            resources.ApplyResources(this.RTIG_Tran, "RTIG_Tran");
            this.RTIG_Tran.Name = "RTIG_Tran";
            // 
            // 
            // 
            this.RTIG_Tran.Style.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(174)))), ((int)(((byte)(109)))), ((int)(((byte)(148)))));
            this.RTIG_Tran.Style.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(144)))), ((int)(((byte)(72)))), ((int)(((byte)(123)))));
            this.RTIG_Tran.Style.BackColorGradientAngle = 90;
            this.RTIG_Tran.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.RTIG_Tran.Style.BorderBottomWidth = 1;
            this.RTIG_Tran.Style.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(154)))), ((int)(((byte)(58)))), ((int)(((byte)(59)))));
            this.RTIG_Tran.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.RTIG_Tran.Style.BorderLeftWidth = 1;
            this.RTIG_Tran.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.RTIG_Tran.Style.BorderRightWidth = 1;
            this.RTIG_Tran.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.RTIG_Tran.Style.BorderTopWidth = 1;
            this.RTIG_Tran.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.RTIG_Tran.Style.TextColor = System.Drawing.Color.White;
            this.RTIG_Tran.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.RTIG_Tran.Style.TextShadowColor = System.Drawing.Color.Black;
            this.RTIG_Tran.Style.TextShadowOffset = new System.Drawing.Point(1, 1);
            // 
            // RB_ChangeMapOrientation
            // 
            this.RB_ChangeMapOrientation.AutoOverflowEnabled = true;
            this.RB_ChangeMapOrientation.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BI_ChangeMapOrientation});
            this.RB_ChangeMapOrientation.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            resources.ApplyResources(this.RB_ChangeMapOrientation, "RB_ChangeMapOrientation");
            this.RB_ChangeMapOrientation.Name = "RB_ChangeMapOrientation";
            this.RB_ChangeMapOrientation.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // BI_ChangeMapOrientation
            // 
            this.BI_ChangeMapOrientation.BeginGroup = true;
            this.BI_ChangeMapOrientation.Image = Properties.Resources.ChangeMapOrientation;
            this.BI_ChangeMapOrientation.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ChangeMapOrientation.ImagePaddingHorizontal = 8;
            this.BI_ChangeMapOrientation.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ChangeMapOrientation.Name = "BI_ChangeMapOrientation";
            resources.ApplyResources(this.BI_ChangeMapOrientation, "BI_ChangeMapOrientation");
            // 
            // IC_FontSetup
            // 
            this.IC_FontSetup.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.IC_FontSetup.Name = "IC_FontSetup";
            this.IC_FontSetup.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.IC_FontSize,
            this.L_FontSize});
            // 
            // IC_FontSize
            // 
            this.IC_FontSize.HorizontalItemAlignment = DevComponents.DotNetBar.eHorizontalItemsAlignment.Center;
            this.IC_FontSize.Name = "IC_FontSize";
            this.IC_FontSize.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BI_DecreaseFontSize,
            this.BI_IncreaseFontSize});
            this.IC_FontSize.VerticalItemAlignment = DevComponents.DotNetBar.eVerticalItemsAlignment.Middle;
            // 
            // BI_DecreaseFontSize
            // 
            this.BI_DecreaseFontSize.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BI_DecreaseFontSize.Image = Properties.Resources.FontSize;
            this.BI_DecreaseFontSize.ImageFixedSize = new System.Drawing.Size(12, 12);
            this.BI_DecreaseFontSize.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_DecreaseFontSize.ImagePaddingHorizontal = 8;
            this.BI_DecreaseFontSize.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_DecreaseFontSize.Name = "BI_DecreaseFontSize";
            // 
            // BI_IncreaseFontSize
            // 
            this.BI_IncreaseFontSize.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BI_IncreaseFontSize.Image = Properties.Resources.FontSize;
            this.BI_IncreaseFontSize.ImageFixedSize = new System.Drawing.Size(32, 32);
            this.BI_IncreaseFontSize.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_IncreaseFontSize.ImagePaddingHorizontal = 8;
            this.BI_IncreaseFontSize.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_IncreaseFontSize.Name = "BI_IncreaseFontSize";
            // 
            // L_FontSize
            // 
            this.L_FontSize.Name = "L_FontSize";
            resources.ApplyResources(this.L_FontSize, "L_FontSize");
            this.L_FontSize.TextAlignment = System.Drawing.StringAlignment.Center;
            // 
            // BI_InsertImage
            // 
            this.BI_InsertImage.Image = Properties.Resources.InsertImage;
            this.BI_InsertImage.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_InsertImage.ImagePaddingHorizontal = 8;
            this.BI_InsertImage.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_InsertImage.Name = "BI_InsertImage";
            this.BI_InsertImage.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.BI_InsertImage, "BI_InsertImage");
            // 
            // RB_Morphing
            // 
            this.RB_Morphing.AutoOverflowEnabled = true;
            this.RB_Morphing.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.IC_ChangesMorphs,
            this.L_Morphs,
            this.IC_Jumble});
            resources.ApplyResources(this.RB_Morphing, "RB_Morphing");
            this.RB_Morphing.Name = "RB_Morphing";
            this.RB_Morphing.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // IC_ChangesMorphs
            // 
            this.IC_ChangesMorphs.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.IC_ChangesMorphs.Name = "IC_ChangesMorphs";
            this.IC_ChangesMorphs.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BI_ShowAsGroupingMap,
            this.BI_ShowAsReasoningMap,
            this.BI_ShowAsAnalysisMap});
            // 
            // BI_ShowAsGroupingMap
            // 
            this.BI_ShowAsGroupingMap.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BI_ShowAsGroupingMap.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ShowAsGroupingMap.ImagePaddingHorizontal = 8;
            this.BI_ShowAsGroupingMap.KeyTips = resources.GetString("resource.KeyTips9");
            this.BI_ShowAsGroupingMap.Name = "BI_ShowAsGroupingMap";
            resources.ApplyResources(this.BI_ShowAsGroupingMap, "BI_ShowAsGroupingMap");
            // 
            // BI_ShowAsReasoningMap
            // 
            this.BI_ShowAsReasoningMap.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BI_ShowAsReasoningMap.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ShowAsReasoningMap.ImagePaddingHorizontal = 8;
            this.BI_ShowAsReasoningMap.KeyTips = resources.GetString("resource.KeyTips1");
            this.BI_ShowAsReasoningMap.Name = "BI_ShowAsReasoningMap";
            resources.ApplyResources(this.BI_ShowAsReasoningMap, "BI_ShowAsReasoningMap");
            // 
            // BI_ShowAsAnalysisMap
            // 
            this.BI_ShowAsAnalysisMap.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BI_ShowAsAnalysisMap.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ShowAsAnalysisMap.ImagePaddingHorizontal = 8;
            this.BI_ShowAsAnalysisMap.KeyTips = resources.GetString("resource.KeyTips8");
            this.BI_ShowAsAnalysisMap.Name = "BI_ShowAsAnalysisMap";
            resources.ApplyResources(this.BI_ShowAsAnalysisMap, "BI_ShowAsAnalysisMap");
            // 
            // L_Morphs
            // 
            this.L_Morphs.BeginGroup = true;
            this.L_Morphs.BorderSide = DevComponents.DotNetBar.eBorderSide.None;
            this.L_Morphs.Name = "L_Morphs";
            this.L_Morphs.Width = 1;
            // 
            // IC_Jumble
            // 
            this.IC_Jumble.Name = "IC_Jumble";
            this.IC_Jumble.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BI_MorphToJumble,
            this.BI_JumbleUnJumble});
            // 
            // BI_MorphToJumble
            // 
            this.BI_MorphToJumble.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BI_MorphToJumble.Image = Properties.Resources.Jumble;
            this.BI_MorphToJumble.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_MorphToJumble.ImagePaddingHorizontal = 8;
            this.BI_MorphToJumble.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_MorphToJumble.Name = "BI_MorphToJumble";
            this.BI_MorphToJumble.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.BI_JumbleSave});
            this.BI_MorphToJumble.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.BI_MorphToJumble, "BI_MorphToJumble");
            // 
            // BI_JumbleSave
            // 
            this.BI_JumbleSave.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BI_JumbleSave.Image = Properties.Resources.JumbleSave;
            this.BI_JumbleSave.ImageFixedSize = new System.Drawing.Size(16, 16);
            this.BI_JumbleSave.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_JumbleSave.ImagePaddingHorizontal = 8;
            this.BI_JumbleSave.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_JumbleSave.Name = "BI_JumbleSave";
            this.BI_JumbleSave.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.BI_JumbleSave, "BI_JumbleSave");
            // 
            // BI_JumbleUnJumble
            // 
            this.BI_JumbleUnJumble.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BI_JumbleUnJumble.Image = Properties.Resources.UnJumble;
            this.BI_JumbleUnJumble.ImageFixedSize = new System.Drawing.Size(32, 32);
            this.BI_JumbleUnJumble.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_JumbleUnJumble.ImagePaddingHorizontal = 8;
            this.BI_JumbleUnJumble.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_JumbleUnJumble.Name = "BI_JumbleUnJumble";
            this.BI_JumbleUnJumble.SubItemsExpandWidth = 14;
            resources.ApplyResources(this.BI_JumbleUnJumble, "BI_JumbleUnJumble");
            this.BI_JumbleUnJumble.Visible = false;
            // 
            // RB_Output
            // 
            this.RB_Output.AutoOverflowEnabled = true;
            resources.ApplyResources(this.RB_Output, "RB_Output");
            this.RB_Output.Name = "RB_Output";
            this.RB_Output.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            // 
            // BI_ShowGuide
            // 
            this.BI_ShowGuide.BeginGroup = true;
            this.BI_ShowGuide.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.BI_ShowGuide.Image = Properties.Resources.Guide;
            this.BI_ShowGuide.ImageListSizeSelection = DevComponents.DotNetBar.eButtonImageListSelection.NotSet;
            this.BI_ShowGuide.ImagePaddingHorizontal = 8;
            this.BI_ShowGuide.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.BI_ShowGuide.KeyTips = resources.GetString("resource.KeyTips9");
            this.BI_ShowGuide.Name = "BI_ShowGuide";
            resources.ApplyResources(this.BI_ShowGuide, "BI_ShowGuide");
            // 
            // templatePanelRationale
            //
            resources.ApplyResources(this.templatePanelRationale, "templatePanelRationale");
            this.templatePanelRationale.Name = "templatePanelRationale";
            // 
            // outputPanelRationale
            // 
            resources.ApplyResources(this.outputPanelRationale, "outputPanelRationale");
            this.outputPanelRationale.Name = "outputPanelRationale";
            // 
            // FormRationale
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "FormRationale";
            this.Controls.SetChildIndex(this.RC_Top, 0);
            this.Controls.SetChildIndex(this.SB_Bottom, 0);
            this.Controls.SetChildIndex(this.P_Left, 0);
            this.Controls.SetChildIndex(this.ESplitter_Left, 0);
            this.Controls.SetChildIndex(this.P_Right, 0);
            this.Controls.SetChildIndex(this.ESplitter_Right, 0);
            this.Controls.SetChildIndex(this.P_Find, 0);
            this.Controls.SetChildIndex(this.P_View, 0);
            this.P_Left.ResumeLayout(false);
            this.RC_Top.ResumeLayout(false);
            this.RC_Top.PerformLayout();
            this.RP_Main.ResumeLayout(false);
            this.RP_View.ResumeLayout(false);
            this.RB_Background.ResumeLayout(false);
            this.RP_Output.ResumeLayout(false);
            this.RP_Help.ResumeLayout(false);
            this.P_LeftTitleBar.ResumeLayout(false);
            this.P_Right.ResumeLayout(false);
            this.P_RightTitleBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SB_Bottom)).EndInit();
            this.SB_Bottom.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.TBar_Zoom)).EndInit();
            this.RP_TranTools.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion Designer

        #endregion Specialised Methods
    }
}
