/*
 * Runs an introductory wizard whose early pages collect a dilemma, an existing view and two poles,
 * and turns those answers into nodes through the IMasterApp passed to Init. The constructor
 * records each text box's starting text as its placeholder. Focus and Leave handlers clear and
 * restore that placeholder, and TextOfTextBox and CreateDilemmaNode turn an untouched placeholder
 * into empty node text. On Next, WizardPageChanging builds the nodes: a Paper root from the
 * dilemma, a Pole child of it for the existing view, then pole and option children under that
 * child. On Back it may jump to the dilemma page, and on reaching certain pages it asks app.Gui to
 * move or show panels.
 */
#region
using System;
using System.ComponentModel;
using Ixrorio.App;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;
using DesignByContract;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using Ixrorio.GUI.Properties;
using Ixrorio.SimpleModel.Interfaces;
using Label=System.Windows.Forms.Label;
using TextBox=System.Windows.Forms.TextBox;
using Constants=Ixrorio.AppAndViews.Constants;
#endregion

namespace Ixrorio.Rationale.Gui
{
    public class FormWizardIntro : Office2007Form
    {
        /// <summary>
        /// Set only by Init; the page handler, the main-start link and the examples button all
        /// dereference it, so Init has to run before any of them fire.
        /// </summary>
        private IMasterApp app;
        /// <summary>
        /// The Paper root made by CreateDilemmaNode. It is replaced each time that method runs, and
        /// is checked with app.Contains before it is reused as a parent.
        /// </summary>
        private INode firstNode;
        /// <summary>
        /// The Pole child of firstNode built from the existing-view answer; the pole and option
        /// nodes made on later pages are added under it.
        /// </summary>
        private INode existingNode;
        /// <summary>
        /// These four hold the boxes' text as it stood right after InitializeComponent. They are
        /// the placeholders that Tidy clears, TidyUp restores and TextOfTextBox treats as no
        /// answer.
        /// </summary>
        private string dilemma;
        private string existing;
        private string firstPole;
        private string secondPole;

        private IContainer components;
        /// <summary>
        /// The order of its WizardPages, set in InitializeComponent, is the order that Next and
        /// Back walk through.
        /// </summary>
        private Wizard uiWizard;

        private WizardPage pageWelcome;
        private LabelX lblWelcomeA;
        private System.Windows.Forms.PictureBox picWelcome;
        private LabelX lblWelcomeB;
        private LabelX lblWelcomeC;
        private LabelX lblWelcomeD;

        /// <summary>
        /// Leaving this page with Next creates a new root node from txtDilemma.
        /// </summary>
        private WizardPage pageDilemma;
        private LabelX lblDilemmaA;
        private TextBox txtDilemma;
        private LabelX lblDilemmaB;
        private LabelX lblDilemmaC;
        private LabelX lblDilemmaD;

        /// <summary>
        /// Leaving this page with Next adds the existing-view node under the root, and makes the
        /// root first if it is missing.
        /// </summary>
        private WizardPage pageExisting;
        private TextBox txtExisting;
        private LabelX lblExistingA;
        private LabelX lblExistingB;
        private LabelX lblExistingC;
        private LabelX lblExistingD;

        /// <summary>
        /// Leaving this page with Next adds a Pole node under existingNode.
        /// </summary>
        private WizardPage pageFirstPole;
        private LabelX lblFirstPoleA;
        private TextBox txtPole1;
        private LabelX lblFirstPoleB;
        private LabelX lblFirstPoleC;
        private LabelX lblFirstPoleD;

        /// <summary>
        /// Leaving this page with Next adds an Option node under existingNode. When existingNode is
        /// new or has no children, it first adds a Pole from txtPole1.
        /// </summary>
        private WizardPage pageSecondPole;
        private TextBox txtPole2;
        private LabelX lblSecondPoleA;
        private LabelX lblSecondPoleB;
        private LabelX lblSecondPoleC;
        private LabelX lblSecondPoleD;

        /// <summary>
        /// Arriving here, from either direction, asks app.Gui to show the build panel.
        /// </summary>
        private WizardPage pageOther;
        private LabelX lblOtherA;
        private LabelX lblOtherB;
        private LabelX lblOtherC;
        private LabelX lblOtherD;

        private WizardPage pageStep7;
        private LabelX lblStep7A;
        private LabelX lblStep7B;
        private LabelX lblStep7C;
        private LabelX lblStep7D;
        private LabelX lblStep7E;

        private WizardPage pageStep8;
        private System.Windows.Forms.PictureBox picStep8;
        private LabelX lblStep8A;
        private LabelX lblStep8B;
        private LabelX lblStep8C;
        private LabelX lblStep8D;

        private WizardPage pageStep9;
        private LabelX lblStep9A;
        private LabelX lblStep9B;

        /// <summary>
        /// Arriving here or at pageFinishPage calls app.Gui.MoveIntroWizard(true), and arriving at
        /// pageNodeTextExpl calls it with false.
        /// </summary>
        private WizardPage pageMainStart;
        private LabelX lblMainStartA;
        /// <summary>
        /// Its link handler goes through app.Gui, so Init must have run before a link here is
        /// clicked.
        /// </summary>
        private LabelX lnkMainStart;
        private LabelX lblMainStartB;
        private LabelX lblMainStartC;
        private LabelX lblMainStartD;

        private WizardPage pageFinishPage;
        private LabelX lblFinishA;
        private LabelX lblFinishB;
        private LabelX lblFinishC;

        private WizardPage pageStep12;
        private LabelX lblStep12A;
        private System.Windows.Forms.PictureBox picStep12;
        private LabelX lblStep12B;
        private LabelX lblStep12C;
        private LabelX lblStep12D;

        private WizardPage pageNodeTextExpl;
        private System.Windows.Forms.PictureBox picNodeTextExpl;
        private LabelX lblNodeTextExplA;
        private LabelX lblNodeTextExplB;
        private LabelX lblNodeTextExplC;

        private WizardPage pageStep14;
        private LabelX lblStep14A;
        private LabelX lblStep14B;
        private System.Windows.Forms.PictureBox picStep14A;
        private System.Windows.Forms.PictureBox picStep14B;
        private System.Windows.Forms.PictureBox picStep14C;
        private LabelX lblStep14C;
        private LabelX lblStep14D;

        private WizardPage pageStep15;
        private LabelX lblStep15A;
        private LabelX lblStep15B;
        private LabelX lblStep15C;
        private LabelX lblStep15D;
        private LabelX lblStep15E;
        private LabelX lblStep15F;

        private WizardPage pageStep16;
        private System.Windows.Forms.PictureBox picStep16;
        private LabelX lblStep16A;
        private LabelX lblStep16B;
        private LabelX lblStep16C;
        private LabelX lblStep16D;

        private WizardPage pageStep17;
        private LabelX lblStep17A;
        private System.Windows.Forms.PictureBox picStep17;
        private LabelX lblStep17B;
        private LabelX lblStep17C;
        private LabelX lblStep17D;

        private WizardPage pageStep18;
        private LabelX lblStep18A;
        private LabelX lblStep18B;
        private LabelX lblStep18C;
        private LabelX lblStep18D;

        private WizardPage pageStep19;
        private LabelX lblStep19A;
        private System.Windows.Forms.PictureBox picStep19A;
        private System.Windows.Forms.PictureBox picStep19B;
        private LabelX lblStep19B;
        private LabelX lblStep19C;
        private LabelX lblStep19D;

        private WizardPage pageStep20;
        private LabelX lblStep20A;
        private LabelX lblStep20B;
        private System.Windows.Forms.PictureBox picStep20;
        private LabelX lblStep20C;
        private LabelX lblStep20D;

        private WizardPage pageStep21;
        private LabelX lblStep21A;
        private LabelX lblStep21B;
        private LabelX lblStep21C;
        private LabelX lblStep21D;

        private WizardPage pageStep22;
        private LabelX lblStep22A;
        private System.Windows.Forms.PictureBox picStep22;
        private LabelX lblStep22B;
        private LabelX lblStep22C;
        private LabelX lblStep22D;

        private WizardPage pageStep23;
        private LabelX lblStep23A;
        private System.Windows.Forms.PictureBox picStep23A;
        private System.Windows.Forms.PictureBox picStep23B;
        private LabelX lblStep23B;

        private WizardPage pageStep24;
        private LabelX lblStep24A;
        private System.Windows.Forms.PictureBox picStep24;
        private LabelX lblStep24B;
        private LabelX lblStep24C;

        private WizardPage pageStep25;
        private LabelX lblStep25A;
        private LabelX lblStep25B;
        private LabelX lblStep25C;
        private LabelX lblStep25D;

        private WizardPage pageStep26;
        private LabelX lblStep26A;
        /// <summary>
        /// Link clicks here go to MarkupLink_Clicked, which does not use app.
        /// </summary>
        private LabelX lnkStep26;

        private WizardPage pageExamples;
        /// <summary>
        /// Clicking shows the localized examples document and then closes the wizard.
        /// </summary>
        private ButtonX btnExamples;
        private LabelX lblExamples;

        /// <summary>
        /// An empty page with no controls, placed after pageExamples.
        /// </summary>
        private WizardPage pageLast;

        public FormWizardIntro()
        {
            InitializeComponent();
            // Each page change passes through WizardPageChanging, which can cancel it.
            uiWizard.WizardPageChanging += WizardPageChanging;

            // let's record the answers used for placeholders
            dilemma = txtDilemma.Text;
            // These values must be read before the user can type, because the Leave handlers put
            // back exactly these strings and TextOfTextBox compares against them.
            existing = txtExisting.Text;
            firstPole = txtPole1.Text;
            secondPole = txtPole2.Text;

            // wire up a whole bunch of event handlers (GotFocus rather than Enter: Mono raises
            // Enter before the box has the focus Tidy looks for)
            txtExisting.GotFocus += txtDilemma_Enter;
            // Each Leave handler passes the box's own placeholder, so an emptied box gets its own
            // prompt back and not another box's.
            txtExisting.Leave += txtExisting_Leave;
            txtDilemma.GotFocus += txtDilemma_Enter;
            txtDilemma.Leave += txtDilemma_Leave;
            txtPole1.GotFocus += txtDilemma_Enter;
            txtPole1.Leave += txtPole1_Leave;
            txtPole2.GotFocus += txtDilemma_Enter;
            // txtPole2 uses an inline handler, but it behaves like the other Leave handlers.
            txtPole2.Leave += delegate(object sender, EventArgs e)
                                 {
                                     TidyUp(sender as TextBox, secondPole);
                                 };
            // make these labels expand and centre text in the header
            var label = (Label) uiWizard.Controls[2].Controls[0];
            // The header label is found by its position in the wizard's child controls, so a
            // change to that layout breaks the cast above.
            label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // The label's height is forced back to 55 on every resize, so the header text area
            // does not grow or shrink.
            label.Resize += delegate(object sender, EventArgs e)
                                {
                                    var lbl = sender as Label;
                                    // -- Lock the height
                                    lbl.Height = 55;
                                };

            // Set after InitializeComponent, which has already aligned the header image to the
            // left through HeaderImageAlignment.
            uiWizard.HeaderImage = Resources.wizard_wand;
        }

        /// <summary>
        /// Restores the placeholder when the box is left empty or holds only whitespace, so
        /// TextOfTextBox can still tell the box is untouched.
        /// </summary>
        private void TidyUp(TextBox box, string originalText)
        {
            // For example, "   " trims to empty and gets the placeholder back, while " a " is kept
            // as it is, untrimmed.
            if (box.Text.Trim() == string.Empty)
                box.Text = originalText;
        }

        /// <summary>
        /// All four text boxes share this Enter handler. It clears the placeholder when the box
        /// gets focus.
        /// </summary>
        private void txtDilemma_Enter(object sender, EventArgs e)
        {
            // Only a box that holds the focus and shows one of the placeholders is emptied; see
            // Tidy.
            Tidy(sender as TextBox);
        }

        /// <summary>
        /// Runs before the wizard leaves a page. Next creates the map nodes for the page being
        /// left, Back may redirect to the dilemma page, and the panel moves at the end run in both
        /// directions.
        /// </summary>
        private void WizardPageChanging(object sender, WizardCancelPageChangeEventArgs e)
        {
            WizardPage oldPage = e.OldPage;
            // Sources other than Next and Back skip both branches below but still reach the panel
            // moves at the end.
            if (e.PageChangeSource == eWizardPageChangeSource.NextButton)
            {
                // A new root node is made every time Next leaves this page, including after going
                // Back and returning.
                if (oldPage == pageDilemma)
                {
                    CreateDilemmaNode();
                }
                else if (oldPage == pageExisting)
                {
                    CreateExistingNode();
                }
                else if (oldPage == pageFirstPole || oldPage == pageSecondPole)
                {
                    // The first-pole page makes a Pole and reads txtPole1; the second-pole page
                    // makes an Option and reads txtPole2.
                    NodeFlavor flavor = oldPage == pageFirstPole ? NodeFlavor.Pole : NodeFlavor.Option;
                    TextBox whichBox = oldPage == pageFirstPole ? txtPole1 : txtPole2;
                    // The existing-view node is recreated if it was never made or is no longer in
                    // the map. When the second-pole page is being left, the first pole is rebuilt
                    // too, so the option sits next to it.
                    if (existingNode == null || app.Contains(existingNode) == false)
                    {
                        CreateExistingNode();
                        if (flavor == NodeFlavor.Option)
                            CreateOptionNode(existingNode, NodeFlavor.Pole, TextOfTextBox(txtPole1));
                    }
                    else if (app.Contains(existingNode) && existingNode.ChildCount == 0)
                    {
                        // When existingNode has 0 children on the second-pole page, a Pole from
                        // txtPole1 is added before the option. Together with the branch above,
                        // this means an option is never the first child this handler puts under
                        // existingNode.
                        if (flavor != NodeFlavor.Pole)
                            CreateOptionNode(existingNode, NodeFlavor.Pole, TextOfTextBox(txtPole1));
                    }
                    // This always adds the node for the page being left, under whatever
                    // existingNode is after the steps above.
                    CreateOptionNode(existingNode, flavor, TextOfTextBox(whichBox));
                }
            }
            else if (e.PageChangeSource == eWizardPageChangeSource.BackButton)
            {
                // Tidy empties a box only while it holds the focus and shows a placeholder, so
                // these two calls leave unfocused boxes alone.
                Tidy(txtDilemma);
                Tidy(txtExisting);

                // With no root made yet, Back moves one page as usual.
                if (firstNode != null)
                {
                    // Once the root is locked, or the map has no roots, going back page by page
                    // cannot continue, so the user is sent to the dilemma page.
                    if (firstNode.Locked || app.GetRoots().Length == 0)
                    {
                        // -- We've backed up to locked item, so we can't continue. Seem foolish just closing.
                        if (uiWizard.SelectedPage != pageDilemma)
                        {
                            uiWizard.SelectedPage = pageDilemma;
                            // SelectedPage is already set to the dilemma page, so cancelling only
                            // drops the one-page Back step.
                            e.Cancel = true; // -- This stops the back button
                        }
                    }
                }
            }
            // This is checked for both Next and Back, so these panel moves happen whichever way
            // the user reaches these pages.
            if (e.NewPage == pageMainStart || e.NewPage == pageFinishPage)
                app.Gui.MoveIntroWizard(true);
            else if (e.NewPage == pageOther)
                app.Gui.ShowBuildPanel(true);
            else if (e.NewPage == pageNodeTextExpl)
                app.Gui.MoveIntroWizard(false);
        }

        /// <summary>
        /// Makes sure a root exists, then adds a new Pole child under it and replaces existingNode
        /// with that child.
        /// </summary>
        private void CreateExistingNode()
        {
            // If the root was removed from the map, app.Contains is false, so a fresh root is
            // built from txtDilemma before the child is added.
            if (firstNode == null || app.Contains(firstNode) == false)
            {
                // -- If this is the first time through, we need to make the dilemma node, set its 
                // -- text up, and tell it its the first one
                CreateDilemmaNode();
            }
            // The parent is firstNode as it stands after the step above, and an untouched
            // txtExisting gives empty text.
            existingNode = CreateOptionNode(firstNode, NodeFlavor.Pole, TextOfTextBox(txtExisting));
        }

        /// <summary>
        /// A box still showing its own placeholder gives an empty string, so prompt text never
        /// becomes node text. For example, an untouched txtPole1 gives "". The text is not trimmed,
        /// and any box other than these three is returned as it is.
        /// </summary>
        private string TextOfTextBox(TextBox box)
        {
            // Example: if txtPole2 still shows secondPole the result is "", but if it shows
            // firstPole's text that text is returned unchanged, because only its own placeholder
            // counts.
            string text = box.Text;
            // && binds tighter than ||, so each box is compared only with its own placeholder.
            if (box == txtExisting && box.Text == existing ||
                box == txtPole1 && box.Text == firstPole || box == txtPole2 && box.Text == secondPole)
            {
                text = string.Empty;
            }

            return text;
        }

        /// <summary>
        /// This must be called before the user changes page, because the page handler and the link
        /// handlers use app.
        /// </summary>
        public void Init(IMasterApp app)
        {
            // A null app fails this contract check, so this method never sets the field to null.
            DBC.Require(app != null);
            this.app = app;
        }

        /// <summary>
        /// The parent must not be null. The text is set after the child is created, and the new
        /// node is returned.
        /// </summary>
        private INode CreateOptionNode(INode parentNode, NodeFlavor optionFlavor, string text)
        {
            DBC.Require(parentNode != null);
            // app.CreateChild decides how the new node is attached; this method only fills in its
            // text afterwards.
            var newOption = app.CreateChild(parentNode, optionFlavor);
            app.SetText(newOption, text);
            return newOption;
        }

        /// <summary>
        /// Creates a new Paper root and points firstNode at it. existingNode is left as it was, so
        /// the pole pages check it again with app.Contains before using it.
        /// </summary>
        private void CreateDilemmaNode()
        {
            // -- First things first. We have a dilemma element. So, CreateRoot
            string text = txtDilemma.Text == dilemma ? string.Empty : txtDilemma.Text.Trim();
            // The placeholder text counts as no answer. Typed text is trimmed before it is stored.
            firstNode = app.Create(NodeFlavor.Paper, true);
            // For example, "  Move house?  " is stored as "Move house?", while the untouched
            // placeholder is stored as "".
            app.SetText(firstNode, text);
        }

        /// <summary>
        /// Restores dilemma when the dilemma box is left empty. The other Leave handlers do the
        /// same with their own placeholder.
        /// </summary>
        private void txtDilemma_Leave(object sender, EventArgs e)
        {
            TidyUp(sender as TextBox, dilemma);
        }

        /// <summary>
        /// Pairs txtPole1 with firstPole, the text it held at construction.
        /// </summary>
        private void txtPole1_Leave(object sender, EventArgs e)
        {
            TidyUp(sender as TextBox, firstPole);
        }

        private void txtExisting_Leave(object sender, EventArgs e)
        {
            TidyUp(sender as TextBox, existing);
        }

        /// <summary>
        /// The box is cleared only while it has focus. Its text is compared with all four
        /// placeholders, not just its own. Boxes without focus keep their placeholder visible.
        /// </summary>
        private void Tidy(TextBox box)
        {
            if (box.ContainsFocus)
            {
                // Example: if txtPole1 shows the dilemma placeholder and gets focus, it is still
                // emptied, because all four strings are checked.
                if (box.Text == existing || box.Text == dilemma || box.Text == secondPole || box.Text == firstPole)
                    box.Text = string.Empty;
            }
        }

        #region Event Handlers

        /// <summary>
        /// Cancel and Finish both come here, and both just close the form.
        /// </summary>
        private void WizardFormClosing(object sender, CancelEventArgs e)
        {
            // Both events simply close the form; no nodes are created or removed here.
            Close();
        }

        /// <summary>
        /// Opens the link outside the application. The main-start link uses app.Gui.ShowInBrowser
        /// instead.
        /// </summary>
        private static void MarkupLink_Clicked(object sender, MarkupLinkClickEventArgs e)
        {
            // Static because it uses no form state, so it works even before Init has run.
            ProcessStarter.OpenURL(e.HRef);
        }

        /// <summary>
        /// This is wired to the examples button's Click. It shows the localized examples page and
        /// then closes the wizard.
        /// </summary>
        private void btnExamples_Click(object sender, EventArgs e)
        {
            // The path comes from Constants.GetLocalizedResourceFilePath, so the page shown
            // follows the localized resources.
            app.Gui.ShowExplore(Ixrorio.AppAndViews.Constants.GetLocalizedResourceFilePath("Documents/examples.htm"));
            // The form closes right after ShowExplore returns, without moving through the
            // remaining pages.
            Close();
        }

        #endregion

        /// <summary>
        /// When disposing, this disposes the designer container and then lets the base form release
        /// its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds every page and control, applies the localized resources, and fixes the page order
        /// through WizardPages.AddRange; in that order pageFinishPage comes before pageStep12.
        /// Layout and image initialization are suspended at the start and resumed at the end, so
        /// controls are added while layout is off. It also wires Cancel and Finish to
        /// WizardFormClosing, lnkMainStart to app.Gui.ShowInBrowser, lnkStep26 to
        /// MarkupLink_Clicked and btnExamples to btnExamples_Click.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(FormWizardIntro));
            uiWizard = new Wizard();
            pageWelcome = new WizardPage();
            lblWelcomeA = new LabelX();
            picWelcome = new System.Windows.Forms.PictureBox();
            lblWelcomeB = new LabelX();
            lblWelcomeC = new LabelX();
            lblWelcomeD = new LabelX();
            pageDilemma = new WizardPage();
            lblDilemmaA = new LabelX();
            txtDilemma = new TextBox();
            lblDilemmaB = new LabelX();
            lblDilemmaC = new LabelX();
            lblDilemmaD = new LabelX();
            pageExisting = new WizardPage();
            txtExisting = new TextBox();
            lblExistingA = new LabelX();
            lblExistingB = new LabelX();
            lblExistingC = new LabelX();
            lblExistingD = new LabelX();
            pageFirstPole = new WizardPage();
            lblFirstPoleA = new LabelX();
            txtPole1 = new TextBox();
            lblFirstPoleB = new LabelX();
            lblFirstPoleC = new LabelX();
            lblFirstPoleD = new LabelX();
            pageSecondPole = new WizardPage();
            txtPole2 = new TextBox();
            lblSecondPoleA = new LabelX();
            lblSecondPoleB = new LabelX();
            lblSecondPoleC = new LabelX();
            lblSecondPoleD = new LabelX();
            pageOther = new WizardPage();
            lblOtherA = new LabelX();
            lblOtherB = new LabelX();
            lblOtherC = new LabelX();
            lblOtherD = new LabelX();
            pageStep7 = new WizardPage();
            lblStep7A = new LabelX();
            lblStep7B = new LabelX();
            lblStep7C = new LabelX();
            lblStep7D = new LabelX();
            lblStep7E = new LabelX();
            pageStep8 = new WizardPage();
            picStep8 = new System.Windows.Forms.PictureBox();
            lblStep8A = new LabelX();
            lblStep8B = new LabelX();
            lblStep8C = new LabelX();
            lblStep8D = new LabelX();
            pageStep9 = new WizardPage();
            lblStep9A = new LabelX();
            lblStep9B = new LabelX();
            pageMainStart = new WizardPage();
            lblMainStartA = new LabelX();
            lnkMainStart = new LabelX();
            lblMainStartB = new LabelX();
            lblMainStartC = new LabelX();
            lblMainStartD = new LabelX();
            pageFinishPage = new WizardPage();
            lblFinishA = new LabelX();
            lblFinishB = new LabelX();
            lblFinishC = new LabelX();
            pageStep12 = new WizardPage();
            lblStep12A = new LabelX();
            picStep12 = new System.Windows.Forms.PictureBox();
            lblStep12B = new LabelX();
            lblStep12C = new LabelX();
            lblStep12D = new LabelX();
            pageNodeTextExpl = new WizardPage();
            picNodeTextExpl = new System.Windows.Forms.PictureBox();
            lblNodeTextExplA = new LabelX();
            lblNodeTextExplB = new LabelX();
            lblNodeTextExplC = new LabelX();
            pageStep14 = new WizardPage();
            lblStep14A = new LabelX();
            lblStep14B = new LabelX();
            picStep14A = new System.Windows.Forms.PictureBox();
            picStep14B = new System.Windows.Forms.PictureBox();
            picStep14C = new System.Windows.Forms.PictureBox();
            lblStep14C = new LabelX();
            lblStep14D = new LabelX();
            pageStep15 = new WizardPage();
            lblStep15A = new LabelX();
            lblStep15B = new LabelX();
            lblStep15C = new LabelX();
            lblStep15D = new LabelX();
            lblStep15E = new LabelX();
            lblStep15F = new LabelX();
            pageStep16 = new WizardPage();
            picStep16 = new System.Windows.Forms.PictureBox();
            lblStep16A = new LabelX();
            lblStep16B = new LabelX();
            lblStep16C = new LabelX();
            lblStep16D = new LabelX();
            pageStep17 = new WizardPage();
            lblStep17A = new LabelX();
            picStep17 = new System.Windows.Forms.PictureBox();
            lblStep17B = new LabelX();
            lblStep17C = new LabelX();
            lblStep17D = new LabelX();
            pageStep18 = new WizardPage();
            lblStep18A = new LabelX();
            lblStep18B = new LabelX();
            lblStep18C = new LabelX();
            lblStep18D = new LabelX();
            pageStep19 = new WizardPage();
            lblStep19A = new LabelX();
            picStep19A = new System.Windows.Forms.PictureBox();
            picStep19B = new System.Windows.Forms.PictureBox();
            lblStep19B = new LabelX();
            lblStep19C = new LabelX();
            lblStep19D = new LabelX();
            pageStep20 = new WizardPage();
            lblStep20A = new LabelX();
            lblStep20B = new LabelX();
            picStep20 = new System.Windows.Forms.PictureBox();
            lblStep20C = new LabelX();
            lblStep20D = new LabelX();
            pageStep21 = new WizardPage();
            lblStep21A = new LabelX();
            lblStep21B = new LabelX();
            lblStep21C = new LabelX();
            lblStep21D = new LabelX();
            pageStep22 = new WizardPage();
            lblStep22A = new LabelX();
            picStep22 = new System.Windows.Forms.PictureBox();
            lblStep22B = new LabelX();
            lblStep22C = new LabelX();
            lblStep22D = new LabelX();
            pageStep23 = new WizardPage();
            lblStep23A = new LabelX();
            picStep23A = new System.Windows.Forms.PictureBox();
            picStep23B = new System.Windows.Forms.PictureBox();
            lblStep23B = new LabelX();
            pageStep24 = new WizardPage();
            lblStep24A = new LabelX();
            picStep24 = new System.Windows.Forms.PictureBox();
            lblStep24B = new LabelX();
            lblStep24C = new LabelX();
            pageStep25 = new WizardPage();
            lblStep25A = new LabelX();
            lblStep25B = new LabelX();
            lblStep25C = new LabelX();
            lblStep25D = new LabelX();
            pageStep26 = new WizardPage();
            lblStep26A = new LabelX();
            lnkStep26 = new LabelX();
            pageExamples = new WizardPage();
            btnExamples = new ButtonX();
            lblExamples = new LabelX();
            pageLast = new WizardPage();
            uiWizard.SuspendLayout();
            pageWelcome.SuspendLayout();
            ((ISupportInitialize) picWelcome).BeginInit();
            pageDilemma.SuspendLayout();
            pageExisting.SuspendLayout();
            pageFirstPole.SuspendLayout();
            pageSecondPole.SuspendLayout();
            pageOther.SuspendLayout();
            pageStep7.SuspendLayout();
            pageStep8.SuspendLayout();
            ((ISupportInitialize) picStep8).BeginInit();
            pageStep9.SuspendLayout();
            pageMainStart.SuspendLayout();
            pageFinishPage.SuspendLayout();
            pageStep12.SuspendLayout();
            ((ISupportInitialize) picStep12).BeginInit();
            pageNodeTextExpl.SuspendLayout();
            ((ISupportInitialize) picNodeTextExpl).BeginInit();
            pageStep14.SuspendLayout();
            ((ISupportInitialize) picStep14A).BeginInit();
            ((ISupportInitialize) picStep14B).BeginInit();
            ((ISupportInitialize) picStep14C).BeginInit();
            pageStep15.SuspendLayout();
            pageStep16.SuspendLayout();
            ((ISupportInitialize) picStep16).BeginInit();
            pageStep17.SuspendLayout();
            ((ISupportInitialize) picStep17).BeginInit();
            pageStep18.SuspendLayout();
            pageStep19.SuspendLayout();
            ((ISupportInitialize) picStep19A).BeginInit();
            ((ISupportInitialize) picStep19B).BeginInit();
            pageStep20.SuspendLayout();
            ((ISupportInitialize) picStep20).BeginInit();
            pageStep21.SuspendLayout();
            pageStep22.SuspendLayout();
            ((ISupportInitialize) picStep22).BeginInit();
            pageStep23.SuspendLayout();
            ((ISupportInitialize) picStep23A).BeginInit();
            ((ISupportInitialize) picStep23B).BeginInit();
            pageStep24.SuspendLayout();
            ((ISupportInitialize) picStep24).BeginInit();
            pageStep25.SuspendLayout();
            pageStep26.SuspendLayout();
            pageExamples.SuspendLayout();
            SuspendLayout();
            // 
            // uiWizard
            // 
            resources.ApplyResources(uiWizard, "uiWizard");
            uiWizard.BackColor = System.Drawing.Color.FromArgb(205, 229, 253);
            uiWizard.ButtonStyle = eWizardStyle.Office2007;
            uiWizard.Cursor = System.Windows.Forms.Cursors.Default;
            uiWizard.FinishButtonAutoSize = true;
            uiWizard.FinishButtonTabIndex = 3;
            uiWizard.FooterHeight = 25;
            uiWizard.FooterStyle.BackColor = System.Drawing.Color.Transparent;
            uiWizard.ForeColor = System.Drawing.Color.FromArgb(15, 57, 129);
            uiWizard.FormAcceptButton = eWizardFormAcceptButton.Next;
            uiWizard.HeaderCaptionFont = new System.Drawing.Font(Font.FontFamily, 12F, System.Drawing.FontStyle.Bold);
            uiWizard.HeaderDescriptionIndent = 0;
            uiWizard.HeaderDescriptionVisible = false;
            uiWizard.HeaderHeight = 70;
            uiWizard.HeaderImageAlignment = eWizardTitleImageAlignment.Left;
            uiWizard.HeaderStyle.BackColor = System.Drawing.Color.Transparent;
            uiWizard.HeaderStyle.BackColorGradientAngle = 90;
            uiWizard.HeaderStyle.BorderBottom = eStyleBorderType.Solid;
            uiWizard.HeaderStyle.BorderBottomColor = System.Drawing.Color.FromArgb(121, 157, 182);
            uiWizard.HeaderStyle.BorderBottomWidth = 1;
            uiWizard.HeaderStyle.BorderColor = System.Drawing.SystemColors.Control;
            uiWizard.HeaderStyle.BorderLeftWidth = 1;
            uiWizard.HeaderStyle.BorderRightWidth = 1;
            uiWizard.HeaderStyle.BorderTopWidth = 1;
            uiWizard.HeaderStyle.TextAlignment = eStyleTextAlignment.Center;
            uiWizard.HeaderStyle.TextColorSchemePart = eColorSchemePart.PanelText;
            uiWizard.HeaderStyle.TextTrimming = eStyleTextTrimming.None;
            uiWizard.HeaderStyle.WordWrap = true;
            uiWizard.HeaderTitleIndent = 62;
            uiWizard.HelpButtonVisible = false;
            uiWizard.HelpButtonWidth = 0;
            uiWizard.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            uiWizard.Name = "uiWizard";
            uiWizard.WizardPages.AddRange(new[]
                                              {
                                                  pageWelcome,
                                                  pageDilemma,
                                                  pageExisting,
                                                  pageFirstPole,
                                                  pageSecondPole,
                                                  pageOther,
                                                  pageStep7,
                                                  pageStep8,
                                                  pageStep9,
                                                  pageMainStart,
                                                  pageFinishPage,
                                                  pageStep12,
                                                  pageNodeTextExpl,
                                                  pageStep14,
                                                  pageStep15,
                                                  pageStep16,
                                                  pageStep17,
                                                  pageStep18,
                                                  pageStep19,
                                                  pageStep20,
                                                  pageStep21,
                                                  pageStep22,
                                                  pageStep23,
                                                  pageStep24,
                                                  pageStep25,
                                                  pageStep26,
                                                  pageExamples,
                                                  pageLast
                                              });
            uiWizard.CancelButtonClick += WizardFormClosing;
            uiWizard.FinishButtonClick += WizardFormClosing;
            // 
            // pageWelcome
            // 
            resources.ApplyResources(pageWelcome, "pageWelcome");
            pageWelcome.BackColor = System.Drawing.Color.Transparent;
            pageWelcome.Controls.Add(lblWelcomeA);
            pageWelcome.Controls.Add(picWelcome);
            pageWelcome.Controls.Add(lblWelcomeB);
            pageWelcome.Controls.Add(lblWelcomeC);
            pageWelcome.Controls.Add(lblWelcomeD);
            pageWelcome.Name = "pageWelcome";
            // 
            // lblWelcomeA
            // 
            resources.ApplyResources(lblWelcomeA, "lblWelcomeA");
            lblWelcomeA.ForeColor = System.Drawing.Color.Black;
            lblWelcomeA.Name = "lblWelcomeA";
            lblWelcomeA.TextAlignment = System.Drawing.StringAlignment.Far;
            lblWelcomeA.TextLineAlignment = System.Drawing.StringAlignment.Far;
            lblWelcomeA.WordWrap = true;
            // 
            // picWelcome
            // 
            picWelcome.Image = Properties.Resources.wizard_welcome;
            resources.ApplyResources(picWelcome, "picWelcome");
            picWelcome.Name = "picWelcome";
            picWelcome.TabStop = false;
            // 
            // lblWelcomeB
            // 
            resources.ApplyResources(lblWelcomeB, "lblWelcomeB");
            lblWelcomeB.BackColor = System.Drawing.Color.Transparent;
            lblWelcomeB.Name = "lblWelcomeB";
            lblWelcomeB.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblWelcomeB.WordWrap = true;
            // 
            // lblWelcomeC
            // 
            resources.ApplyResources(lblWelcomeC, "lblWelcomeC");
            lblWelcomeC.BackColor = System.Drawing.Color.Transparent;
            lblWelcomeC.Name = "lblWelcomeC";
            lblWelcomeC.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblWelcomeC.WordWrap = true;
            // 
            // lblWelcomeD
            // 
            resources.ApplyResources(lblWelcomeD, "lblWelcomeD");
            lblWelcomeD.BackColor = System.Drawing.Color.Transparent;
            lblWelcomeD.ForeColor = System.Drawing.Color.Black;
            lblWelcomeD.Name = "lblWelcomeD";
            lblWelcomeD.TextLineAlignment = System.Drawing.StringAlignment.Far;
            lblWelcomeD.WordWrap = true;
            // 
            // pageDilemma
            // 
            resources.ApplyResources(pageDilemma, "pageDilemma");
            pageDilemma.BackColor = System.Drawing.Color.Transparent;
            pageDilemma.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            pageDilemma.Controls.Add(lblDilemmaA);
            pageDilemma.Controls.Add(txtDilemma);
            pageDilemma.Controls.Add(lblDilemmaB);
            pageDilemma.Controls.Add(lblDilemmaC);
            pageDilemma.Controls.Add(lblDilemmaD);
            pageDilemma.Name = "pageDilemma";
            // 
            // lblDilemmaA
            // 
            resources.ApplyResources(lblDilemmaA, "lblDilemmaA");
            lblDilemmaA.ForeColor = System.Drawing.Color.Black;
            lblDilemmaA.Name = "lblDilemmaA";
            lblDilemmaA.TextLineAlignment = System.Drawing.StringAlignment.Far;
            lblDilemmaA.WordWrap = true;
            // 
            // txtDilemma
            // 
            resources.ApplyResources(txtDilemma, "txtDilemma");
            txtDilemma.Name = "txtDilemma";
            // 
            // lblDilemmaB
            // 
            resources.ApplyResources(lblDilemmaB, "lblDilemmaB");
            lblDilemmaB.ForeColor = System.Drawing.Color.Black;
            lblDilemmaB.Name = "lblDilemmaB";
            lblDilemmaB.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblDilemmaB.WordWrap = true;
            // 
            // lblDilemmaC
            // 
            resources.ApplyResources(lblDilemmaC, "lblDilemmaC");
            lblDilemmaC.ForeColor = System.Drawing.Color.Black;
            lblDilemmaC.Name = "lblDilemmaC";
            lblDilemmaC.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblDilemmaC.WordWrap = true;
            // 
            // lblDilemmaD
            // 
            resources.ApplyResources(lblDilemmaD, "lblDilemmaD");
            lblDilemmaD.Name = "lblDilemmaD";
            lblDilemmaD.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblDilemmaD.WordWrap = true;
            // 
            // pageExisting
            // 
            resources.ApplyResources(pageExisting, "pageExisting");
            pageExisting.AntiAlias = false;
            pageExisting.BackColor = System.Drawing.Color.Transparent;
            pageExisting.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            pageExisting.Controls.Add(txtExisting);
            pageExisting.Controls.Add(lblExistingA);
            pageExisting.Controls.Add(lblExistingB);
            pageExisting.Controls.Add(lblExistingC);
            pageExisting.Controls.Add(lblExistingD);
            pageExisting.Name = "pageExisting";
            // 
            // txtExisting
            // 
            resources.ApplyResources(txtExisting, "txtExisting");
            txtExisting.Name = "txtExisting";
            // 
            // lblExistingA
            // 
            resources.ApplyResources(lblExistingA, "lblExistingA");
            lblExistingA.ForeColor = System.Drawing.Color.Black;
            lblExistingA.Name = "lblExistingA";
            lblExistingA.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblExistingA.WordWrap = true;
            // 
            // lblExistingB
            // 
            resources.ApplyResources(lblExistingB, "lblExistingB");
            lblExistingB.ForeColor = System.Drawing.Color.Black;
            lblExistingB.Name = "lblExistingB";
            lblExistingB.WordWrap = true;
            // 
            // lblExistingC
            // 
            resources.ApplyResources(lblExistingC, "lblExistingC");
            lblExistingC.ForeColor = System.Drawing.Color.Black;
            lblExistingC.Name = "lblExistingC";
            lblExistingC.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblExistingC.WordWrap = true;
            // 
            // lblExistingD
            // 
            resources.ApplyResources(lblExistingD, "lblExistingD");
            lblExistingD.Name = "lblExistingD";
            lblExistingD.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblExistingD.WordWrap = true;
            // 
            // pageFirstPole
            // 
            resources.ApplyResources(pageFirstPole, "pageFirstPole");
            pageFirstPole.AntiAlias = false;
            pageFirstPole.BackColor = System.Drawing.Color.Transparent;
            pageFirstPole.Controls.Add(lblFirstPoleA);
            pageFirstPole.Controls.Add(txtPole1);
            pageFirstPole.Controls.Add(lblFirstPoleB);
            pageFirstPole.Controls.Add(lblFirstPoleC);
            pageFirstPole.Controls.Add(lblFirstPoleD);
            pageFirstPole.Name = "pageFirstPole";
            // 
            // lblFirstPoleA
            // 
            resources.ApplyResources(lblFirstPoleA, "lblFirstPoleA");
            lblFirstPoleA.ForeColor = System.Drawing.Color.Black;
            lblFirstPoleA.Name = "lblFirstPoleA";
            lblFirstPoleA.TextLineAlignment = System.Drawing.StringAlignment.Far;
            lblFirstPoleA.WordWrap = true;
            // 
            // txtPole1
            // 
            resources.ApplyResources(txtPole1, "txtPole1");
            txtPole1.Name = "txtPole1";
            // 
            // lblFirstPoleB
            // 
            resources.ApplyResources(lblFirstPoleB, "lblFirstPoleB");
            lblFirstPoleB.ForeColor = System.Drawing.Color.Black;
            lblFirstPoleB.Name = "lblFirstPoleB";
            lblFirstPoleB.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblFirstPoleB.WordWrap = true;
            // 
            // lblFirstPoleC
            // 
            resources.ApplyResources(lblFirstPoleC, "lblFirstPoleC");
            lblFirstPoleC.ForeColor = System.Drawing.Color.Black;
            lblFirstPoleC.Name = "lblFirstPoleC";
            lblFirstPoleC.WordWrap = true;
            // 
            // lblFirstPoleD
            // 
            resources.ApplyResources(lblFirstPoleD, "lblFirstPoleD");
            lblFirstPoleD.Name = "lblFirstPoleD";
            lblFirstPoleD.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblFirstPoleD.WordWrap = true;
            // 
            // pageSecondPole
            // 
            resources.ApplyResources(pageSecondPole, "pageSecondPole");
            pageSecondPole.AntiAlias = false;
            pageSecondPole.BackColor = System.Drawing.Color.Transparent;
            pageSecondPole.ColorSchemeStyle = eDotNetBarStyle.Office2007;
            pageSecondPole.Controls.Add(txtPole2);
            pageSecondPole.Controls.Add(lblSecondPoleA);
            pageSecondPole.Controls.Add(lblSecondPoleB);
            pageSecondPole.Controls.Add(lblSecondPoleC);
            pageSecondPole.Controls.Add(lblSecondPoleD);
            pageSecondPole.Name = "pageSecondPole";
            // 
            // txtPole2
            // 
            resources.ApplyResources(txtPole2, "txtPole2");
            txtPole2.Name = "txtPole2";
            // 
            // lblSecondPoleA
            // 
            resources.ApplyResources(lblSecondPoleA, "lblSecondPoleA");
            lblSecondPoleA.ForeColor = System.Drawing.Color.Black;
            lblSecondPoleA.Name = "lblSecondPoleA";
            lblSecondPoleA.TextLineAlignment = System.Drawing.StringAlignment.Far;
            lblSecondPoleA.WordWrap = true;
            // 
            // lblSecondPoleB
            // 
            resources.ApplyResources(lblSecondPoleB, "lblSecondPoleB");
            lblSecondPoleB.ForeColor = System.Drawing.Color.Black;
            lblSecondPoleB.Name = "lblSecondPoleB";
            lblSecondPoleB.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblSecondPoleB.WordWrap = true;
            // 
            // lblSecondPoleC
            // 
            resources.ApplyResources(lblSecondPoleC, "lblSecondPoleC");
            lblSecondPoleC.ForeColor = System.Drawing.Color.Black;
            lblSecondPoleC.Name = "lblSecondPoleC";
            lblSecondPoleC.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblSecondPoleC.WordWrap = true;
            // 
            // lblSecondPoleD
            // 
            resources.ApplyResources(lblSecondPoleD, "lblSecondPoleD");
            lblSecondPoleD.Name = "lblSecondPoleD";
            lblSecondPoleD.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblSecondPoleD.WordWrap = true;
            // 
            // pageOther
            // 
            resources.ApplyResources(pageOther, "pageOther");
            pageOther.AntiAlias = false;
            pageOther.BackColor = System.Drawing.Color.Transparent;
            pageOther.Controls.Add(lblOtherA);
            pageOther.Controls.Add(lblOtherB);
            pageOther.Controls.Add(lblOtherC);
            pageOther.Controls.Add(lblOtherD);
            pageOther.Name = "pageOther";
            // 
            // lblOtherA
            // 
            lblOtherA.Image = Properties.Resources.wizard_other;
            resources.ApplyResources(lblOtherA, "lblOtherA");
            lblOtherA.Name = "lblOtherA";
            // 
            // lblOtherB
            // 
            resources.ApplyResources(lblOtherB, "lblOtherB");
            lblOtherB.ForeColor = System.Drawing.Color.Black;
            lblOtherB.Name = "lblOtherB";
            lblOtherB.TextLineAlignment = System.Drawing.StringAlignment.Far;
            lblOtherB.WordWrap = true;
            // 
            // lblOtherC
            // 
            resources.ApplyResources(lblOtherC, "lblOtherC");
            lblOtherC.ForeColor = System.Drawing.Color.Black;
            lblOtherC.Name = "lblOtherC";
            lblOtherC.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblOtherC.WordWrap = true;
            // 
            // lblOtherD
            // 
            resources.ApplyResources(lblOtherD, "lblOtherD");
            lblOtherD.Name = "lblOtherD";
            lblOtherD.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblOtherD.WordWrap = true;
            // 
            // pageStep7
            // 
            resources.ApplyResources(pageStep7, "pageStep7");
            pageStep7.AntiAlias = false;
            pageStep7.BackColor = System.Drawing.Color.Transparent;
            pageStep7.Controls.Add(lblStep7A);
            pageStep7.Controls.Add(lblStep7B);
            pageStep7.Controls.Add(lblStep7C);
            pageStep7.Controls.Add(lblStep7D);
            pageStep7.Controls.Add(lblStep7E);
            pageStep7.Name = "pageStep7";
            // 
            // lblStep7A
            // 
            resources.ApplyResources(lblStep7A, "lblStep7A");
            lblStep7A.ForeColor = System.Drawing.Color.Black;
            lblStep7A.Name = "lblStep7A";
            lblStep7A.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep7A.WordWrap = true;
            // 
            // lblStep7B
            // 
            resources.ApplyResources(lblStep7B, "lblStep7B");
            lblStep7B.Name = "lblStep7B";
            lblStep7B.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep7B.WordWrap = true;
            // 
            // lblStep7C
            // 
            resources.ApplyResources(lblStep7C, "lblStep7C");
            lblStep7C.ForeColor = System.Drawing.Color.Black;
            lblStep7C.Name = "lblStep7C";
            lblStep7C.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep7C.WordWrap = true;
            // 
            // lblStep7D
            // 
            resources.ApplyResources(lblStep7D, "lblStep7D");
            lblStep7D.ForeColor = System.Drawing.Color.Black;
            lblStep7D.Name = "lblStep7D";
            lblStep7D.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep7D.WordWrap = true;
            // 
            // lblStep7E
            // 
            resources.ApplyResources(lblStep7E, "lblStep7E");
            lblStep7E.Name = "lblStep7E";
            lblStep7E.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep7E.WordWrap = true;
            // 
            // pageStep8
            // 
            resources.ApplyResources(pageStep8, "pageStep8");
            pageStep8.AntiAlias = false;
            pageStep8.BackColor = System.Drawing.Color.Transparent;
            pageStep8.Controls.Add(picStep8);
            pageStep8.Controls.Add(lblStep8A);
            pageStep8.Controls.Add(lblStep8B);
            pageStep8.Controls.Add(lblStep8C);
            pageStep8.Controls.Add(lblStep8D);
            pageStep8.Name = "pageStep8";
            // 
            // picStep8
            // 
            picStep8.Image = Properties.Resources.wizard_step8;
            resources.ApplyResources(picStep8, "picStep8");
            picStep8.Name = "picStep8";
            picStep8.TabStop = false;
            // 
            // lblStep8A
            // 
            resources.ApplyResources(lblStep8A, "lblStep8A");
            lblStep8A.Name = "lblStep8A";
            lblStep8A.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep8A.WordWrap = true;
            // 
            // lblStep8B
            // 
            resources.ApplyResources(lblStep8B, "lblStep8B");
            lblStep8B.ForeColor = System.Drawing.Color.Black;
            lblStep8B.Name = "lblStep8B";
            lblStep8B.TextLineAlignment = System.Drawing.StringAlignment.Far;
            lblStep8B.WordWrap = true;
            // 
            // lblStep8C
            // 
            resources.ApplyResources(lblStep8C, "lblStep8C");
            lblStep8C.ForeColor = System.Drawing.Color.Black;
            lblStep8C.Name = "lblStep8C";
            lblStep8C.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep8C.WordWrap = true;
            // 
            // lblStep8D
            // 
            resources.ApplyResources(lblStep8D, "lblStep8D");
            lblStep8D.ForeColor = System.Drawing.Color.Black;
            lblStep8D.Name = "lblStep8D";
            lblStep8D.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep8D.WordWrap = true;
            // 
            // pageStep9
            // 
            resources.ApplyResources(pageStep9, "pageStep9");
            pageStep9.AntiAlias = false;
            pageStep9.BackColor = System.Drawing.Color.Transparent;
            pageStep9.Controls.Add(lblStep9A);
            pageStep9.Controls.Add(lblStep9B);
            pageStep9.Name = "pageStep9";
            // 
            // lblStep9A
            // 
            resources.ApplyResources(lblStep9A, "lblStep9A");
            lblStep9A.ForeColor = System.Drawing.Color.Black;
            lblStep9A.Name = "lblStep9A";
            lblStep9A.TextLineAlignment = System.Drawing.StringAlignment.Far;
            lblStep9A.WordWrap = true;
            // 
            // lblStep9B
            // 
            resources.ApplyResources(lblStep9B, "lblStep9B");
            lblStep9B.Name = "lblStep9B";
            lblStep9B.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep9B.WordWrap = true;
            // 
            // pageMainStart
            // 
            resources.ApplyResources(pageMainStart, "pageMainStart");
            pageMainStart.AntiAlias = false;
            pageMainStart.BackColor = System.Drawing.Color.Transparent;
            pageMainStart.Controls.Add(lblMainStartA);
            pageMainStart.Controls.Add(lnkMainStart);
            pageMainStart.Controls.Add(lblMainStartB);
            pageMainStart.Controls.Add(lblMainStartC);
            pageMainStart.Controls.Add(lblMainStartD);
            pageMainStart.Name = "pageMainStart";
            // 
            // lblMainStartA
            // 
            resources.ApplyResources(lblMainStartA, "lblMainStartA");
            lblMainStartA.ForeColor = System.Drawing.Color.Black;
            lblMainStartA.Name = "lblMainStartA";
            lblMainStartA.TextAlignment = System.Drawing.StringAlignment.Far;
            lblMainStartA.TextLineAlignment = System.Drawing.StringAlignment.Far;
            lblMainStartA.WordWrap = true;
            // 
            // lnkMainStart
            // 
            lnkMainStart.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(lnkMainStart, "lnkMainStart");
            lnkMainStart.ForeColor = System.Drawing.Color.Blue;
            lnkMainStart.Name = "lnkMainStart";
            lnkMainStart.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lnkMainStart.WordWrap = true;
            lnkMainStart.MarkupLinkClick += delegate(object sender, MarkupLinkClickEventArgs e)
                                                {
                                                    app.Gui.ShowInBrowser(e.HRef);
                                                };
            // 
            // lblMainStartB
            // 
            resources.ApplyResources(lblMainStartB, "lblMainStartB");
            lblMainStartB.ForeColor = System.Drawing.Color.Black;
            lblMainStartB.Name = "lblMainStartB";
            lblMainStartB.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblMainStartB.WordWrap = true;
            // 
            // lblMainStartC
            // 
            resources.ApplyResources(lblMainStartC, "lblMainStartC");
            lblMainStartC.Name = "lblMainStartC";
            lblMainStartC.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblMainStartC.WordWrap = true;
            // 
            // lblMainStartD
            // 
            resources.ApplyResources(lblMainStartD, "lblMainStartD");
            lblMainStartD.Name = "lblMainStartD";
            lblMainStartD.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblMainStartD.WordWrap = true;
            // 
            // pageFinishPage
            // 
            resources.ApplyResources(pageFinishPage, "pageFinishPage");
            pageFinishPage.AntiAlias = false;
            pageFinishPage.BackColor = System.Drawing.Color.Transparent;
            pageFinishPage.Controls.Add(lblFinishA);
            pageFinishPage.Controls.Add(lblFinishB);
            pageFinishPage.Controls.Add(lblFinishC);
            pageFinishPage.Name = "pageFinishPage";
            // 
            // lblFinishA
            // 
            resources.ApplyResources(lblFinishA, "lblFinishA");
            lblFinishA.ForeColor = System.Drawing.Color.Black;
            lblFinishA.Name = "lblFinishA";
            lblFinishA.TextAlignment = System.Drawing.StringAlignment.Far;
            lblFinishA.TextLineAlignment = System.Drawing.StringAlignment.Far;
            lblFinishA.WordWrap = true;
            // 
            // lblFinishB
            // 
            resources.ApplyResources(lblFinishB, "lblFinishB");
            lblFinishB.ForeColor = System.Drawing.Color.Black;
            lblFinishB.Name = "lblFinishB";
            lblFinishB.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblFinishB.WordWrap = true;
            // 
            // lblFinishC
            // 
            resources.ApplyResources(lblFinishC, "lblFinishC");
            lblFinishC.Name = "lblFinishC";
            lblFinishC.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblFinishC.WordWrap = true;
            // 
            // pageStep12
            // 
            resources.ApplyResources(pageStep12, "pageStep12");
            pageStep12.AntiAlias = false;
            pageStep12.BackColor = System.Drawing.Color.Transparent;
            pageStep12.Controls.Add(lblStep12A);
            pageStep12.Controls.Add(picStep12);
            pageStep12.Controls.Add(lblStep12B);
            pageStep12.Controls.Add(lblStep12C);
            pageStep12.Controls.Add(lblStep12D);
            pageStep12.Name = "pageStep12";
            // 
            // lblStep12A
            // 
            resources.ApplyResources(lblStep12A, "lblStep12A");
            lblStep12A.ImagePosition = eImagePosition.Top;
            lblStep12A.Name = "lblStep12A";
            lblStep12A.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep12A.WordWrap = true;
            // 
            // picStep12
            // 
            picStep12.Image = Properties.Resources.wizard_step12;
            resources.ApplyResources(picStep12, "picStep12");
            picStep12.Name = "picStep12";
            picStep12.TabStop = false;
            // 
            // lblStep12B
            // 
            resources.ApplyResources(lblStep12B, "lblStep12B");
            lblStep12B.ForeColor = System.Drawing.Color.Black;
            lblStep12B.ImagePosition = eImagePosition.Top;
            lblStep12B.Name = "lblStep12B";
            lblStep12B.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep12B.WordWrap = true;
            // 
            // lblStep12C
            // 
            resources.ApplyResources(lblStep12C, "lblStep12C");
            lblStep12C.ForeColor = System.Drawing.Color.Black;
            lblStep12C.ImagePosition = eImagePosition.Top;
            lblStep12C.Name = "lblStep12C";
            lblStep12C.TextLineAlignment = System.Drawing.StringAlignment.Far;
            lblStep12C.WordWrap = true;
            // 
            // lblStep12D
            // 
            resources.ApplyResources(lblStep12D, "lblStep12D");
            lblStep12D.Name = "lblStep12D";
            lblStep12D.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep12D.WordWrap = true;
            // 
            // pageNodeTextExpl
            // 
            resources.ApplyResources(pageNodeTextExpl, "pageNodeTextExpl");
            pageNodeTextExpl.AntiAlias = false;
            pageNodeTextExpl.BackColor = System.Drawing.Color.Transparent;
            pageNodeTextExpl.Controls.Add(picNodeTextExpl);
            pageNodeTextExpl.Controls.Add(lblNodeTextExplA);
            pageNodeTextExpl.Controls.Add(lblNodeTextExplB);
            pageNodeTextExpl.Controls.Add(lblNodeTextExplC);
            pageNodeTextExpl.Name = "pageNodeTextExpl";
            // 
            // picNodeTextExpl
            // 
            picNodeTextExpl.Image = Properties.Resources.wizard_node_text;
            resources.ApplyResources(picNodeTextExpl, "picNodeTextExpl");
            picNodeTextExpl.Name = "picNodeTextExpl";
            picNodeTextExpl.TabStop = false;
            // 
            // lblNodeTextExplA
            // 
            resources.ApplyResources(lblNodeTextExplA, "lblNodeTextExplA");
            lblNodeTextExplA.ForeColor = System.Drawing.Color.Black;
            lblNodeTextExplA.Name = "lblNodeTextExplA";
            lblNodeTextExplA.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblNodeTextExplA.WordWrap = true;
            // 
            // lblNodeTextExplB
            // 
            resources.ApplyResources(lblNodeTextExplB, "lblNodeTextExplB");
            lblNodeTextExplB.ForeColor = System.Drawing.Color.Black;
            lblNodeTextExplB.Name = "lblNodeTextExplB";
            lblNodeTextExplB.TextAlignment = System.Drawing.StringAlignment.Far;
            lblNodeTextExplB.TextLineAlignment = System.Drawing.StringAlignment.Far;
            lblNodeTextExplB.WordWrap = true;
            // 
            // lblNodeTextExplC
            // 
            resources.ApplyResources(lblNodeTextExplC, "lblNodeTextExplC");
            lblNodeTextExplC.Name = "lblNodeTextExplC";
            lblNodeTextExplC.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblNodeTextExplC.WordWrap = true;
            // 
            // pageStep14
            // 
            resources.ApplyResources(pageStep14, "pageStep14");
            pageStep14.AntiAlias = false;
            pageStep14.BackColor = System.Drawing.Color.Transparent;
            pageStep14.Controls.Add(lblStep14A);
            pageStep14.Controls.Add(lblStep14B);
            pageStep14.Controls.Add(picStep14A);
            pageStep14.Controls.Add(picStep14B);
            pageStep14.Controls.Add(picStep14C);
            pageStep14.Controls.Add(lblStep14C);
            pageStep14.Controls.Add(lblStep14D);
            pageStep14.Name = "pageStep14";
            // 
            // lblStep14A
            // 
            resources.ApplyResources(lblStep14A, "lblStep14A");
            lblStep14A.ForeColor = System.Drawing.Color.Black;
            lblStep14A.Name = "lblStep14A";
            lblStep14A.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep14A.WordWrap = true;
            // 
            // lblStep14B
            // 
            resources.ApplyResources(lblStep14B, "lblStep14B");
            lblStep14B.ForeColor = System.Drawing.Color.Black;
            lblStep14B.Name = "lblStep14B";
            lblStep14B.TextAlignment = System.Drawing.StringAlignment.Far;
            lblStep14B.TextLineAlignment = System.Drawing.StringAlignment.Far;
            lblStep14B.WordWrap = true;
            // 
            // picStep14A
            // 
            picStep14A.Image = Properties.Resources.wizard_step14a;
            resources.ApplyResources(picStep14A, "picStep14A");
            picStep14A.Name = "picStep14A";
            picStep14A.TabStop = false;
            // 
            // picStep14B
            // 
            picStep14B.Image = Properties.Resources.wizard_step14b;
            resources.ApplyResources(picStep14B, "picStep14B");
            picStep14B.Name = "picStep14B";
            picStep14B.TabStop = false;
            // 
            // picStep14C
            // 
            picStep14C.Image = Properties.Resources.wizard_step14c;
            resources.ApplyResources(picStep14C, "picStep14C");
            picStep14C.Name = "picStep14C";
            picStep14C.TabStop = false;
            // 
            // lblStep14C
            // 
            resources.ApplyResources(lblStep14C, "lblStep14C");
            lblStep14C.Name = "lblStep14C";
            lblStep14C.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep14C.WordWrap = true;
            // 
            // lblStep14D
            // 
            resources.ApplyResources(lblStep14D, "lblStep14D");
            lblStep14D.Name = "lblStep14D";
            lblStep14D.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep14D.WordWrap = true;
            // 
            // pageStep15
            // 
            resources.ApplyResources(pageStep15, "pageStep15");
            pageStep15.AntiAlias = false;
            pageStep15.BackColor = System.Drawing.Color.Transparent;
            pageStep15.Controls.Add(lblStep15A);
            pageStep15.Controls.Add(lblStep15B);
            pageStep15.Controls.Add(lblStep15C);
            pageStep15.Controls.Add(lblStep15D);
            pageStep15.Controls.Add(lblStep15E);
            pageStep15.Controls.Add(lblStep15F);
            pageStep15.Name = "pageStep15";
            // 
            // lblStep15A
            // 
            resources.ApplyResources(lblStep15A, "lblStep15A");
            lblStep15A.ForeColor = System.Drawing.Color.Black;
            lblStep15A.Name = "lblStep15A";
            lblStep15A.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep15A.WordWrap = true;
            // 
            // lblStep15B
            // 
            resources.ApplyResources(lblStep15B, "lblStep15B");
            lblStep15B.ForeColor = System.Drawing.Color.Black;
            lblStep15B.Name = "lblStep15B";
            lblStep15B.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep15B.WordWrap = true;
            // 
            // lblStep15C
            // 
            resources.ApplyResources(lblStep15C, "lblStep15C");
            lblStep15C.ForeColor = System.Drawing.Color.Black;
            lblStep15C.Name = "lblStep15C";
            lblStep15C.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep15C.WordWrap = true;
            // 
            // lblStep15D
            // 
            resources.ApplyResources(lblStep15D, "lblStep15D");
            lblStep15D.ForeColor = System.Drawing.Color.Black;
            lblStep15D.Name = "lblStep15D";
            lblStep15D.TextAlignment = System.Drawing.StringAlignment.Far;
            lblStep15D.TextLineAlignment = System.Drawing.StringAlignment.Far;
            lblStep15D.WordWrap = true;
            // 
            // lblStep15E
            // 
            resources.ApplyResources(lblStep15E, "lblStep15E");
            lblStep15E.Name = "lblStep15E";
            lblStep15E.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep15E.WordWrap = true;
            // 
            // lblStep15F
            // 
            resources.ApplyResources(lblStep15F, "lblStep15F");
            lblStep15F.Name = "lblStep15F";
            lblStep15F.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep15F.WordWrap = true;
            // 
            // pageStep16
            // 
            resources.ApplyResources(pageStep16, "pageStep16");
            pageStep16.AntiAlias = false;
            pageStep16.BackColor = System.Drawing.Color.Transparent;
            pageStep16.Controls.Add(picStep16);
            pageStep16.Controls.Add(lblStep16A);
            pageStep16.Controls.Add(lblStep16B);
            pageStep16.Controls.Add(lblStep16C);
            pageStep16.Controls.Add(lblStep16D);
            pageStep16.Name = "pageStep16";
            // 
            // picStep16
            // 
            picStep16.Image = Properties.Resources.wizard_step16;
            resources.ApplyResources(picStep16, "picStep16");
            picStep16.Name = "picStep16";
            picStep16.TabStop = false;
            // 
            // lblStep16A
            // 
            resources.ApplyResources(lblStep16A, "lblStep16A");
            lblStep16A.Name = "lblStep16A";
            lblStep16A.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep16A.WordWrap = true;
            // 
            // lblStep16B
            // 
            resources.ApplyResources(lblStep16B, "lblStep16B");
            lblStep16B.ForeColor = System.Drawing.Color.Black;
            lblStep16B.Name = "lblStep16B";
            lblStep16B.TextLineAlignment = System.Drawing.StringAlignment.Far;
            lblStep16B.WordWrap = true;
            // 
            // lblStep16C
            // 
            resources.ApplyResources(lblStep16C, "lblStep16C");
            lblStep16C.ForeColor = System.Drawing.Color.Black;
            lblStep16C.Name = "lblStep16C";
            lblStep16C.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep16C.WordWrap = true;
            // 
            // lblStep16D
            // 
            resources.ApplyResources(lblStep16D, "lblStep16D");
            lblStep16D.Name = "lblStep16D";
            lblStep16D.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep16D.WordWrap = true;
            // 
            // pageStep17
            // 
            resources.ApplyResources(pageStep17, "pageStep17");
            pageStep17.AntiAlias = false;
            pageStep17.BackColor = System.Drawing.Color.Transparent;
            pageStep17.Controls.Add(lblStep17A);
            pageStep17.Controls.Add(picStep17);
            pageStep17.Controls.Add(lblStep17B);
            pageStep17.Controls.Add(lblStep17C);
            pageStep17.Controls.Add(lblStep17D);
            pageStep17.Name = "pageStep17";
            // 
            // lblStep17A
            // 
            resources.ApplyResources(lblStep17A, "lblStep17A");
            lblStep17A.ForeColor = System.Drawing.Color.Black;
            lblStep17A.Name = "lblStep17A";
            lblStep17A.TextLineAlignment = System.Drawing.StringAlignment.Far;
            lblStep17A.WordWrap = true;
            // 
            // picStep17
            // 
            picStep17.Image = Properties.Resources.wizard_step17;
            resources.ApplyResources(picStep17, "picStep17");
            picStep17.Name = "picStep17";
            picStep17.TabStop = false;
            // 
            // lblStep17B
            // 
            resources.ApplyResources(lblStep17B, "lblStep17B");
            lblStep17B.Name = "lblStep17B";
            lblStep17B.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep17B.WordWrap = true;
            // 
            // lblStep17C
            // 
            resources.ApplyResources(lblStep17C, "lblStep17C");
            lblStep17C.ForeColor = System.Drawing.Color.Black;
            lblStep17C.Name = "lblStep17C";
            lblStep17C.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep17C.WordWrap = true;
            // 
            // lblStep17D
            // 
            resources.ApplyResources(lblStep17D, "lblStep17D");
            lblStep17D.ForeColor = System.Drawing.Color.Black;
            lblStep17D.Name = "lblStep17D";
            lblStep17D.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep17D.WordWrap = true;
            // 
            // pageStep18
            // 
            resources.ApplyResources(pageStep18, "pageStep18");
            pageStep18.AntiAlias = false;
            pageStep18.BackColor = System.Drawing.Color.Transparent;
            pageStep18.Controls.Add(lblStep18A);
            pageStep18.Controls.Add(lblStep18B);
            pageStep18.Controls.Add(lblStep18C);
            pageStep18.Controls.Add(lblStep18D);
            pageStep18.Name = "pageStep18";
            // 
            // lblStep18A
            // 
            resources.ApplyResources(lblStep18A, "lblStep18A");
            lblStep18A.ForeColor = System.Drawing.Color.Black;
            lblStep18A.Name = "lblStep18A";
            lblStep18A.TextAlignment = System.Drawing.StringAlignment.Far;
            lblStep18A.TextLineAlignment = System.Drawing.StringAlignment.Far;
            lblStep18A.WordWrap = true;
            // 
            // lblStep18B
            // 
            resources.ApplyResources(lblStep18B, "lblStep18B");
            lblStep18B.ForeColor = System.Drawing.Color.Black;
            lblStep18B.Name = "lblStep18B";
            lblStep18B.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep18B.WordWrap = true;
            // 
            // lblStep18C
            // 
            resources.ApplyResources(lblStep18C, "lblStep18C");
            lblStep18C.Name = "lblStep18C";
            lblStep18C.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep18C.WordWrap = true;
            // 
            // lblStep18D
            // 
            resources.ApplyResources(lblStep18D, "lblStep18D");
            lblStep18D.Name = "lblStep18D";
            lblStep18D.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep18D.WordWrap = true;
            // 
            // pageStep19
            // 
            resources.ApplyResources(pageStep19, "pageStep19");
            pageStep19.AntiAlias = false;
            pageStep19.BackColor = System.Drawing.Color.Transparent;
            pageStep19.Controls.Add(lblStep19A);
            pageStep19.Controls.Add(picStep19A);
            pageStep19.Controls.Add(picStep19B);
            pageStep19.Controls.Add(lblStep19B);
            pageStep19.Controls.Add(lblStep19C);
            pageStep19.Controls.Add(lblStep19D);
            pageStep19.Name = "pageStep19";
            // 
            // lblStep19A
            // 
            resources.ApplyResources(lblStep19A, "lblStep19A");
            lblStep19A.ForeColor = System.Drawing.Color.Black;
            lblStep19A.Name = "lblStep19A";
            lblStep19A.TextAlignment = System.Drawing.StringAlignment.Far;
            lblStep19A.TextLineAlignment = System.Drawing.StringAlignment.Far;
            lblStep19A.WordWrap = true;
            // 
            // picStep19A
            // 
            picStep19A.Image = Properties.Resources.wizard_step19a;
            resources.ApplyResources(picStep19A, "picStep19A");
            picStep19A.Name = "picStep19A";
            picStep19A.TabStop = false;
            // 
            // picStep19B
            // 
            picStep19B.Image = Properties.Resources.wizard_step19b;
            resources.ApplyResources(picStep19B, "picStep19B");
            picStep19B.Name = "picStep19B";
            picStep19B.TabStop = false;
            // 
            // lblStep19B
            // 
            resources.ApplyResources(lblStep19B, "lblStep19B");
            lblStep19B.ForeColor = System.Drawing.Color.Black;
            lblStep19B.Name = "lblStep19B";
            lblStep19B.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep19B.WordWrap = true;
            // 
            // lblStep19C
            // 
            resources.ApplyResources(lblStep19C, "lblStep19C");
            lblStep19C.Name = "lblStep19C";
            lblStep19C.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep19C.WordWrap = true;
            // 
            // lblStep19D
            // 
            resources.ApplyResources(lblStep19D, "lblStep19D");
            lblStep19D.Name = "lblStep19D";
            lblStep19D.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep19D.WordWrap = true;
            // 
            // pageStep20
            // 
            resources.ApplyResources(pageStep20, "pageStep20");
            pageStep20.AntiAlias = false;
            pageStep20.BackColor = System.Drawing.Color.Transparent;
            pageStep20.Controls.Add(lblStep20A);
            pageStep20.Controls.Add(lblStep20B);
            pageStep20.Controls.Add(picStep20);
            pageStep20.Controls.Add(lblStep20C);
            pageStep20.Controls.Add(lblStep20D);
            pageStep20.Name = "pageStep20";
            // 
            // lblStep20A
            // 
            resources.ApplyResources(lblStep20A, "lblStep20A");
            lblStep20A.ForeColor = System.Drawing.Color.Black;
            lblStep20A.Name = "lblStep20A";
            lblStep20A.TextAlignment = System.Drawing.StringAlignment.Far;
            lblStep20A.TextLineAlignment = System.Drawing.StringAlignment.Far;
            lblStep20A.WordWrap = true;
            // 
            // lblStep20B
            // 
            resources.ApplyResources(lblStep20B, "lblStep20B");
            lblStep20B.Name = "lblStep20B";
            lblStep20B.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep20B.WordWrap = true;
            // 
            // picStep20
            // 
            picStep20.Image = Properties.Resources.wizard_step20;
            resources.ApplyResources(picStep20, "picStep20");
            picStep20.Name = "picStep20";
            picStep20.TabStop = false;
            // 
            // lblStep20C
            // 
            resources.ApplyResources(lblStep20C, "lblStep20C");
            lblStep20C.ForeColor = System.Drawing.Color.Black;
            lblStep20C.Name = "lblStep20C";
            lblStep20C.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep20C.WordWrap = true;
            // 
            // lblStep20D
            // 
            resources.ApplyResources(lblStep20D, "lblStep20D");
            lblStep20D.Name = "lblStep20D";
            lblStep20D.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep20D.WordWrap = true;
            // 
            // pageStep21
            // 
            resources.ApplyResources(pageStep21, "pageStep21");
            pageStep21.AntiAlias = false;
            pageStep21.BackColor = System.Drawing.Color.Transparent;
            pageStep21.Controls.Add(lblStep21A);
            pageStep21.Controls.Add(lblStep21B);
            pageStep21.Controls.Add(lblStep21C);
            pageStep21.Controls.Add(lblStep21D);
            pageStep21.Name = "pageStep21";
            // 
            // lblStep21A
            // 
            resources.ApplyResources(lblStep21A, "lblStep21A");
            lblStep21A.ForeColor = System.Drawing.Color.Black;
            lblStep21A.Name = "lblStep21A";
            lblStep21A.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep21A.WordWrap = true;
            // 
            // lblStep21B
            // 
            resources.ApplyResources(lblStep21B, "lblStep21B");
            lblStep21B.ForeColor = System.Drawing.Color.Black;
            lblStep21B.Name = "lblStep21B";
            lblStep21B.TextLineAlignment = System.Drawing.StringAlignment.Far;
            lblStep21B.WordWrap = true;
            // 
            // lblStep21C
            // 
            resources.ApplyResources(lblStep21C, "lblStep21C");
            lblStep21C.Name = "lblStep21C";
            lblStep21C.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep21C.WordWrap = true;
            // 
            // lblStep21D
            // 
            resources.ApplyResources(lblStep21D, "lblStep21D");
            lblStep21D.Name = "lblStep21D";
            lblStep21D.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep21D.WordWrap = true;
            // 
            // pageStep22
            // 
            resources.ApplyResources(pageStep22, "pageStep22");
            pageStep22.AntiAlias = false;
            pageStep22.BackColor = System.Drawing.Color.Transparent;
            pageStep22.Controls.Add(lblStep22A);
            pageStep22.Controls.Add(picStep22);
            pageStep22.Controls.Add(lblStep22B);
            pageStep22.Controls.Add(lblStep22C);
            pageStep22.Controls.Add(lblStep22D);
            pageStep22.Name = "pageStep22";
            // 
            // lblStep22A
            // 
            resources.ApplyResources(lblStep22A, "lblStep22A");
            lblStep22A.ForeColor = System.Drawing.Color.Black;
            lblStep22A.Name = "lblStep22A";
            lblStep22A.TextAlignment = System.Drawing.StringAlignment.Far;
            lblStep22A.TextLineAlignment = System.Drawing.StringAlignment.Far;
            lblStep22A.WordWrap = true;
            // 
            // picStep22
            // 
            picStep22.Image = Properties.Resources.wizard_step22;
            resources.ApplyResources(picStep22, "picStep22");
            picStep22.Name = "picStep22";
            picStep22.TabStop = false;
            // 
            // lblStep22B
            // 
            resources.ApplyResources(lblStep22B, "lblStep22B");
            lblStep22B.Name = "lblStep22B";
            lblStep22B.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep22B.WordWrap = true;
            // 
            // lblStep22C
            // 
            resources.ApplyResources(lblStep22C, "lblStep22C");
            lblStep22C.Name = "lblStep22C";
            lblStep22C.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep22C.WordWrap = true;
            // 
            // lblStep22D
            // 
            resources.ApplyResources(lblStep22D, "lblStep22D");
            lblStep22D.Name = "lblStep22D";
            lblStep22D.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep22D.WordWrap = true;
            // 
            // pageStep23
            // 
            resources.ApplyResources(pageStep23, "pageStep23");
            pageStep23.AntiAlias = false;
            pageStep23.BackColor = System.Drawing.Color.Transparent;
            pageStep23.Controls.Add(lblStep23A);
            pageStep23.Controls.Add(picStep23A);
            pageStep23.Controls.Add(picStep23B);
            pageStep23.Controls.Add(lblStep23B);
            pageStep23.Name = "pageStep23";
            // 
            // lblStep23A
            // 
            resources.ApplyResources(lblStep23A, "lblStep23A");
            lblStep23A.ForeColor = System.Drawing.Color.Black;
            lblStep23A.Name = "lblStep23A";
            lblStep23A.TextLineAlignment = System.Drawing.StringAlignment.Far;
            lblStep23A.WordWrap = true;
            // 
            // picStep23A
            // 
            picStep23A.Image = Properties.Resources.wizard_step23a;
            resources.ApplyResources(picStep23A, "picStep23A");
            picStep23A.Name = "picStep23A";
            picStep23A.TabStop = false;
            // 
            // picStep23B
            // 
            picStep23B.Image = Properties.Resources.wizard_step23b;
            resources.ApplyResources(picStep23B, "picStep23B");
            picStep23B.Name = "picStep23B";
            picStep23B.TabStop = false;
            // 
            // lblStep23B
            // 
            resources.ApplyResources(lblStep23B, "lblStep23B");
            lblStep23B.Name = "lblStep23B";
            lblStep23B.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep23B.WordWrap = true;
            // 
            // pageStep24
            // 
            resources.ApplyResources(pageStep24, "pageStep24");
            pageStep24.AntiAlias = false;
            pageStep24.BackColor = System.Drawing.Color.Transparent;
            pageStep24.Controls.Add(lblStep24A);
            pageStep24.Controls.Add(picStep24);
            pageStep24.Controls.Add(lblStep24B);
            pageStep24.Controls.Add(lblStep24C);
            pageStep24.Name = "pageStep24";
            // 
            // lblStep24A
            // 
            resources.ApplyResources(lblStep24A, "lblStep24A");
            lblStep24A.ForeColor = System.Drawing.Color.Black;
            lblStep24A.Name = "lblStep24A";
            lblStep24A.TextLineAlignment = System.Drawing.StringAlignment.Far;
            lblStep24A.WordWrap = true;
            // 
            // picStep24
            // 
            picStep24.Image = Properties.Resources.wizard_step24;
            resources.ApplyResources(picStep24, "picStep24");
            picStep24.Name = "picStep24";
            picStep24.TabStop = false;
            // 
            // lblStep24B
            // 
            resources.ApplyResources(lblStep24B, "lblStep24B");
            lblStep24B.Name = "lblStep24B";
            lblStep24B.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep24B.WordWrap = true;
            // 
            // lblStep24C
            // 
            resources.ApplyResources(lblStep24C, "lblStep24C");
            lblStep24C.Name = "lblStep24C";
            lblStep24C.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep24C.WordWrap = true;
            // 
            // pageStep25
            // 
            resources.ApplyResources(pageStep25, "pageStep25");
            pageStep25.AntiAlias = false;
            pageStep25.BackColor = System.Drawing.Color.Transparent;
            pageStep25.Controls.Add(lblStep25A);
            pageStep25.Controls.Add(lblStep25B);
            pageStep25.Controls.Add(lblStep25C);
            pageStep25.Controls.Add(lblStep25D);
            pageStep25.Name = "pageStep25";
            // 
            // lblStep25A
            // 
            resources.ApplyResources(lblStep25A, "lblStep25A");
            lblStep25A.ForeColor = System.Drawing.Color.Black;
            lblStep25A.Name = "lblStep25A";
            lblStep25A.TextLineAlignment = System.Drawing.StringAlignment.Far;
            lblStep25A.WordWrap = true;
            // 
            // lblStep25B
            // 
            resources.ApplyResources(lblStep25B, "lblStep25B");
            lblStep25B.Name = "lblStep25B";
            lblStep25B.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep25B.WordWrap = true;
            // 
            // lblStep25C
            // 
            resources.ApplyResources(lblStep25C, "lblStep25C");
            lblStep25C.ForeColor = System.Drawing.Color.Black;
            lblStep25C.Name = "lblStep25C";
            lblStep25C.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep25C.WordWrap = true;
            // 
            // lblStep25D
            // 
            resources.ApplyResources(lblStep25D, "lblStep25D");
            lblStep25D.Name = "lblStep25D";
            lblStep25D.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblStep25D.WordWrap = true;
            // 
            // pageStep26
            // 
            resources.ApplyResources(pageStep26, "pageStep26");
            pageStep26.AntiAlias = false;
            pageStep26.BackColor = System.Drawing.Color.Transparent;
            pageStep26.Controls.Add(lblStep26A);
            pageStep26.Controls.Add(lnkStep26);
            pageStep26.Name = "pageStep26";
            // 
            // lblStep26A
            // 
            resources.ApplyResources(lblStep26A, "lblStep26A");
            lblStep26A.ForeColor = System.Drawing.Color.Black;
            lblStep26A.Name = "lblStep26A";
            lblStep26A.TextLineAlignment = System.Drawing.StringAlignment.Far;
            lblStep26A.WordWrap = true;
            // 
            // lnkStep26
            // 
            resources.ApplyResources(lnkStep26, "lnkStep26");
            lnkStep26.Name = "lnkStep26";
            lnkStep26.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lnkStep26.WordWrap = true;
            lnkStep26.MarkupLinkClick += MarkupLink_Clicked;
            // 
            // pageExamples
            // 
            resources.ApplyResources(pageExamples, "pageExamples");
            pageExamples.AntiAlias = false;
            pageExamples.BackColor = System.Drawing.Color.Transparent;
            pageExamples.Controls.Add(btnExamples);
            pageExamples.Controls.Add(lblExamples);
            pageExamples.FinishButtonEnabled = eWizardButtonState.True;
            pageExamples.Name = "pageExamples";
            pageExamples.NextButtonEnabled = eWizardButtonState.True;
            // 
            // btnExamples
            // 
            btnExamples.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            btnExamples.ColorTable = eButtonColor.Office2007WithBackground;
            btnExamples.Image = Properties.Resources.wizard_examples;
            resources.ApplyResources(btnExamples, "btnExamples");
            btnExamples.Name = "btnExamples";
            btnExamples.Click += btnExamples_Click;
            // 
            // lblExamples
            // 
            resources.ApplyResources(lblExamples, "lblExamples");
            lblExamples.Name = "lblExamples";
            lblExamples.TextLineAlignment = System.Drawing.StringAlignment.Near;
            lblExamples.WordWrap = true;
            // 
            // pageLast
            // 
            resources.ApplyResources(pageLast, "pageLast");
            pageLast.AntiAlias = false;
            pageLast.BackColor = System.Drawing.Color.Transparent;
            pageLast.Name = "pageLast";
            // 
            // FormWizardIntro
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(uiWizard);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormWizardIntro";
            ShowInTaskbar = false;
            uiWizard.ResumeLayout(false);
            pageWelcome.ResumeLayout(false);
            ((ISupportInitialize) picWelcome).EndInit();
            pageDilemma.ResumeLayout(false);
            pageDilemma.PerformLayout();
            pageExisting.ResumeLayout(false);
            pageExisting.PerformLayout();
            pageFirstPole.ResumeLayout(false);
            pageFirstPole.PerformLayout();
            pageSecondPole.ResumeLayout(false);
            pageSecondPole.PerformLayout();
            pageOther.ResumeLayout(false);
            pageStep7.ResumeLayout(false);
            pageStep7.PerformLayout();
            pageStep8.ResumeLayout(false);
            ((ISupportInitialize) picStep8).EndInit();
            pageStep9.ResumeLayout(false);
            pageMainStart.ResumeLayout(false);
            pageFinishPage.ResumeLayout(false);
            pageStep12.ResumeLayout(false);
            ((ISupportInitialize) picStep12).EndInit();
            pageNodeTextExpl.ResumeLayout(false);
            ((ISupportInitialize) picNodeTextExpl).EndInit();
            pageStep14.ResumeLayout(false);
            pageStep14.PerformLayout();
            ((ISupportInitialize) picStep14A).EndInit();
            ((ISupportInitialize) picStep14B).EndInit();
            ((ISupportInitialize) picStep14C).EndInit();
            pageStep15.ResumeLayout(false);
            pageStep16.ResumeLayout(false);
            ((ISupportInitialize) picStep16).EndInit();
            pageStep17.ResumeLayout(false);
            ((ISupportInitialize) picStep17).EndInit();
            pageStep18.ResumeLayout(false);
            pageStep19.ResumeLayout(false);
            ((ISupportInitialize) picStep19A).EndInit();
            ((ISupportInitialize) picStep19B).EndInit();
            pageStep20.ResumeLayout(false);
            ((ISupportInitialize) picStep20).EndInit();
            pageStep21.ResumeLayout(false);
            pageStep22.ResumeLayout(false);
            ((ISupportInitialize) picStep22).EndInit();
            pageStep23.ResumeLayout(false);
            ((ISupportInitialize) picStep23A).EndInit();
            ((ISupportInitialize) picStep23B).EndInit();
            pageStep24.ResumeLayout(false);
            ((ISupportInitialize) picStep24).EndInit();
            pageStep25.ResumeLayout(false);
            pageStep26.ResumeLayout(false);
            pageExamples.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
