/*
 * Extends the base output panel with two ribbon tabs: a web output tab holding a browser, and an
 * essay preview tab holding the essay view control. The constructor moves those tabs into place
 * among the base tabs. Init must run next, because it needs the base panel's App, Gui and Actions.
 * Init then creates the EssayView shared with App and wires the tab and browser events. Selecting
 * the essay preview tab loads the essay templates and refreshes the view. ShowInBrowser switches
 * to the web tab before it navigates.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using System.Collections.Generic;
using Ixrorio.GUI;
using Ixrorio.AppAndViews.Interfaces;
using Ixrorio.GUI.Forms;
using Ixrorio.App;
using Ixrorio.Actions;

namespace Ixrorio.Rationale.Gui
{
	public class OutputPanelRationale : Ixrorio.GUI.Forms.OutputPanelBase
	{
		private System.ComponentModel.IContainer components = null;
		private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
		private DevComponents.DotNetBar.RibbonPanel ribbonPanel2;
		private DevComponents.DotNetBar.RibbonTabItem RTI_Output;
		private DevComponents.DotNetBar.RibbonTabItem RTI_EssayPreview;
		/// <summary>
		/// The designer leaves View null, and Init assigns it, so anything that reads View must run
		/// after Init.
		/// </summary>
		public Ixrorio.GUI.EssayViewControl EssayViewControl;
		private Ixrorio.GUI.Browser browserEssayPlanOutput;
		
		public OutputPanelRationale()
		{
			InitializeComponent();
			// Designer AddRange put these tabs after the base tabs; each is removed and reinserted
			// so Output sits at index 1 and Essay Preview at index 2. Output must go first,
			// because each index counts the items present after the preceding insert.
			RC_OutputMain.Items.Remove(RTI_Output);
			RC_OutputMain.Items.Insert(1, RTI_Output);
			RC_OutputMain.Items.Remove(RTI_EssayPreview);
			RC_OutputMain.Items.Insert(2, RTI_EssayPreview);
		}
		
		public override void Init(FormMainRibbon gui)
		{
			// The base sets up App, Gui and Actions, which every step below uses.
			base.Init(gui);
				
			// The handler is attached only here, so tab changes made before Init do not touch the
			// still-null essay view.
			RC_OutputMain.SelectedRibbonTabChanged += new EventHandler(RC_OutputMain_SelectedRibbonTabChanged);
				
			// The same view is stored on the control and on App, so both refer to one essay view.
			EssayView essayView = new EssayView(this.App, EssayViewControl.WB_EssayOutput);
			EssayViewControl.View = essayView;
			this.App.EssayView = essayView;
			base.SetupWebBrowser(EssayViewControl.WB_EssayOutput);
			Actions.UIActionList.SetAction(EssayViewControl.BX_Export, Actions.EssayExport);
			// Focus landing on these buttons is handed back to the main window.
			EssayViewControl.BX_Export.GotFocus += delegate { Gui.GiveFocus(); };
			EssayViewControl.BX_Help.GotFocus += delegate { Gui.GiveFocus(); };

			browserEssayPlanOutput.PreviewKeyDown 
			    += new PreviewKeyDownEventHandler(WebBrowser_PreviewKeyDown);
			browserEssayPlanOutput.Navigating 
			    += new WebBrowserNavigatingEventHandler(WebBrowser_Navigating);
		}
		
		/// <summary>
		/// Null when the base action manager is not an ActionManagerRationale.
		/// </summary>
		protected ActionManagerRationale Actions 
		{ 
			get
			{
				return base.Actions as ActionManagerRationale;
			}
		}

		
		#region Events
		private void RC_OutputMain_SelectedRibbonTabChanged(object sender, EventArgs e)
		{
			// The essay view is visible only while its tab is selected. The essay template group
			// is loaded before Refresh so the preview renders with it; the window then lays its
			// panels out for the planner.
			EssayViewControl.View.Visible = IsEssayPreviewSelected();
			if (EssayViewControl.View.Visible) {
				// The wait cursor covers both the template load and the refresh, which are the
				// slow steps when the preview opens.
				this.Cursor = Cursors.WaitCursor;
				this.App.TemplateMgr.LoadGroup( TemplateManager.NAME_ESSAY );
				EssayViewControl.View.Refresh();
				this.Cursor = Cursors.Default;
				this.App.ShowEssayPlanner();
			}
		}

		#endregion

		#region Methods
		public override void ShowInBrowser( string url )
		{
			// The web tab is selected first so the page loads where it can be seen.
			RC_OutputMain.SelectedRibbonTabItem = RTI_Output;
			// The URL is passed through to the plan output browser as given, with no check in this
			// method.
			browserEssayPlanOutput.NavigateTo(url);
		}
		
		/// <summary>Returns true if the essay preview tab is selected</summary>
		public bool IsEssayPreviewSelected()
		{
			// Compares tab references, so the result holds whichever way the tab was selected, by
			// the user or by ShowEssayPlanner.
			return RC_OutputMain.SelectedRibbonTabItem == RTI_EssayPreview;
		}
		
		/// <summary>Makes the view Essay Planner tab the selected tab</summary>
		public void ShowEssayPlanner()
		{
			// When this changes the selection, the tab-changed handler runs its template load and
			// refresh, just as it does when the user clicks the tab.
			RC_OutputMain.SelectedRibbonTabItem = RTI_EssayPreview;
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The designer container is released only on an explicit dispose; the base class still
			// runs its own cleanup in either case.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputPanelRationale));
			this.RTI_EssayPreview = new DevComponents.DotNetBar.RibbonTabItem();
			this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
			this.EssayViewControl = new Ixrorio.GUI.EssayViewControl();
			this.RTI_Output = new DevComponents.DotNetBar.RibbonTabItem();
			this.ribbonPanel2 = new DevComponents.DotNetBar.RibbonPanel();
			this.browserEssayPlanOutput = new Ixrorio.GUI.Browser();
			this.RC_OutputMain.SuspendLayout();
			this.RP_Explore.SuspendLayout();
			this.RP_Outline.SuspendLayout();
			this.RP_Scratchpad.SuspendLayout();
			this.P_Scratchpad.SuspendLayout();
			this.PX_Scratchpad.SuspendLayout();
			this.ribbonPanel1.SuspendLayout();
			this.ribbonPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// RC_OutputMain
			// 
			this.RC_OutputMain.Controls.Add(this.ribbonPanel2);
			this.RC_OutputMain.Controls.Add(this.ribbonPanel1);
			this.RC_OutputMain.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
									this.RTI_EssayPreview,
									this.RTI_Output});
			resources.ApplyResources(this.RC_OutputMain, "RC_OutputMain");
			this.RC_OutputMain.Controls.SetChildIndex(this.RP_Outline, 0);
			this.RC_OutputMain.Controls.SetChildIndex(this.RP_Explore, 0);
			this.RC_OutputMain.Controls.SetChildIndex(this.ribbonPanel1, 0);
			this.RC_OutputMain.Controls.SetChildIndex(this.ribbonPanel2, 0);
			this.RC_OutputMain.Controls.SetChildIndex(this.RP_Scratchpad, 0);
			// 
			// RP_Explore
			// 
			resources.ApplyResources(this.RP_Explore, "RP_Explore");
			// 
			// Browser
			// 
			this.Browser.ShowMoreOptions = false;
			this.Browser.ShowSearchField = false;
			resources.ApplyResources(this.Browser, "Browser");
			// 
			// RP_Outline
			// 
			resources.ApplyResources(this.RP_Outline, "RP_OutlineText");
			// 
			// TextViewControl
			// 
			resources.ApplyResources(this.TextViewControl, "TextViewControl");
			// 
			// RP_Scratchpad
			// 
			resources.ApplyResources(this.RP_Scratchpad, "RP_Scratchpad");
			// 
			// P_Scratchpad
			// 
			resources.ApplyResources(this.P_Scratchpad, "P_Scratchpad");
			// 
			// RTB_Scratchpad
			// 
			this.RTB_Scratchpad.RTF = resources.GetString("RTB_Scratchpad.RTF");
			resources.ApplyResources(this.RTB_Scratchpad, "RTB_Scratchpad");
			// 
			// PX_Scratchpad
			// 
			resources.ApplyResources(this.PX_Scratchpad, "PX_Scratchpad");
			this.PX_Scratchpad.Style.Alignment = System.Drawing.StringAlignment.Center;
			this.PX_Scratchpad.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(235)))));
			this.PX_Scratchpad.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(157)))), ((int)(((byte)(185)))), ((int)(((byte)(235)))));
			this.PX_Scratchpad.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.PX_Scratchpad.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.PX_Scratchpad.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
			this.PX_Scratchpad.Style.GradientAngle = 90;
			// 
			// BX_Clear
			// 
			resources.ApplyResources(this.BX_Clear, "BX_Clear");
			// 
			// BX_Reset
			// 
			resources.ApplyResources(this.BX_Reset, "BX_Reset");
			// 
			// RTI_Explore
			// 
			this.RTI_Explore.Checked = false;
			this.TabPanel_SuperTooltip.SetSuperTooltip(this.RTI_Explore, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("RTI_Explore.SuperTooltip"), resources.GetString("RTI_Explore.SuperTooltip1"), resources.GetString("RTI_Explore.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("RTI_Explore.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("RTI_Explore.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("RTI_Explore.SuperTooltip5"))), ((bool)(resources.GetObject("RTI_Explore.SuperTooltip6"))), ((bool)(resources.GetObject("RTI_Explore.SuperTooltip7"))), ((System.Drawing.Size)(resources.GetObject("RTI_Explore.SuperTooltip8")))));
			// 
			// RTI_TextOutline
			// 
			this.TabPanel_SuperTooltip.SetSuperTooltip(this.RTI_TextOutline, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("RTI_TextOutline.SuperTooltip"), resources.GetString("RTI_TextOutline.SuperTooltip1"), resources.GetString("RTI_TextOutline.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("RTI_TextOutline.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("RTI_TextOutline.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("RTI_TextOutline.SuperTooltip5"))), ((bool)(resources.GetObject("RTI_TextOutline.SuperTooltip6"))), ((bool)(resources.GetObject("RTI_TextOutline.SuperTooltip7"))), ((System.Drawing.Size)(resources.GetObject("RTI_TextOutline.SuperTooltip8")))));
			// 
			// RTI_Scratchpad
			// 
			this.RTI_Scratchpad.Checked = true;
			this.TabPanel_SuperTooltip.SetSuperTooltip(this.RTI_Scratchpad, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("RTI_Scratchpad.SuperTooltip"), resources.GetString("RTI_Scratchpad.SuperTooltip1"), resources.GetString("RTI_Scratchpad.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("RTI_Scratchpad.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("RTI_Scratchpad.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("RTI_Scratchpad.SuperTooltip5"))), ((bool)(resources.GetObject("RTI_Scratchpad.SuperTooltip6"))), ((bool)(resources.GetObject("RTI_Scratchpad.SuperTooltip7"))), ((System.Drawing.Size)(resources.GetObject("RTI_Scratchpad.SuperTooltip8")))));
			// 
			// RTI_EssayPreview
			// 
			this.RTI_EssayPreview.ImageListSizeSelection = ((DevComponents.DotNetBar.eButtonImageListSelection)(-1));
			this.RTI_EssayPreview.ImagePaddingHorizontal = 8;
			this.RTI_EssayPreview.Name = "RTI_EssayPreview";
			this.RTI_EssayPreview.Panel = this.ribbonPanel1;
			this.TabPanel_SuperTooltip.SetSuperTooltip(this.RTI_EssayPreview, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("RTI_EssayPreview.SuperTooltip"), resources.GetString("RTI_EssayPreview.SuperTooltip1"), resources.GetString("RTI_EssayPreview.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("RTI_EssayPreview.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("RTI_EssayPreview.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("RTI_EssayPreview.SuperTooltip5"))), ((bool)(resources.GetObject("RTI_EssayPreview.SuperTooltip6"))), ((bool)(resources.GetObject("RTI_EssayPreview.SuperTooltip7"))), ((System.Drawing.Size)(resources.GetObject("RTI_EssayPreview.SuperTooltip8")))));
			resources.ApplyResources(this.RTI_EssayPreview, "RTI_EssayPreview");
			// 
			// ribbonPanel1
			// 
			this.ribbonPanel1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.ribbonPanel1.Controls.Add(this.EssayViewControl);
			resources.ApplyResources(this.ribbonPanel1, "ribbonPanel1");
			this.ribbonPanel1.Name = "ribbonPanel1";
			// 
			// EssayViewControl
			// 
			this.EssayViewControl.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.EssayViewControl, "EssayViewControl");
			this.EssayViewControl.Name = "EssayViewControl";
			this.EssayViewControl.View = null;
			// 
			// RTI_Output
			// 
			this.RTI_Output.ImageListSizeSelection = ((DevComponents.DotNetBar.eButtonImageListSelection)(-1));
			this.RTI_Output.ImagePaddingHorizontal = 8;
			this.RTI_Output.Name = "RTI_Output";
			this.RTI_Output.Panel = this.ribbonPanel2;
			this.TabPanel_SuperTooltip.SetSuperTooltip(this.RTI_Output, new DevComponents.DotNetBar.SuperTooltipInfo(resources.GetString("RTI_Output.SuperTooltip"), resources.GetString("RTI_Output.SuperTooltip1"), resources.GetString("RTI_Output.SuperTooltip2"), ((System.Drawing.Image)(resources.GetObject("RTI_Output.SuperTooltip3"))), ((System.Drawing.Image)(resources.GetObject("RTI_Output.SuperTooltip4"))), ((DevComponents.DotNetBar.eTooltipColor)(resources.GetObject("RTI_Output.SuperTooltip5"))), ((bool)(resources.GetObject("RTI_Output.SuperTooltip6"))), ((bool)(resources.GetObject("RTI_Output.SuperTooltip7"))), ((System.Drawing.Size)(resources.GetObject("RTI_Output.SuperTooltip8")))));
			resources.ApplyResources(this.RTI_Output, "RTI_Output");
			// 
			// ribbonPanel2
			// 
			this.ribbonPanel2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.ribbonPanel2.Controls.Add(this.browserEssayPlanOutput);
			resources.ApplyResources(this.ribbonPanel2, "ribbonPanel2");
			this.ribbonPanel2.Name = "ribbonPanel2";
			// 
			// browserEssayPlanOutput
			// 
			resources.ApplyResources(this.browserEssayPlanOutput, "browserEssayPlanOutput");
			this.browserEssayPlanOutput.Name = "browserEssayPlanOutput";
			this.browserEssayPlanOutput.PageTitle = "<Page Title>";
			this.browserEssayPlanOutput.ShowAddressBar = true;
			this.browserEssayPlanOutput.ShowMoreOptions = true;
			this.browserEssayPlanOutput.ShowNavigationBar = true;
			this.browserEssayPlanOutput.ShowSearchField = true;
			// 
			// OutputPanelRationale
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "OutputPanelRationale";
			this.RC_OutputMain.ResumeLayout(false);
			this.RC_OutputMain.PerformLayout();
			this.RP_Explore.ResumeLayout(false);
			this.RP_Outline.ResumeLayout(false);
			this.RP_Scratchpad.ResumeLayout(false);
			this.P_Scratchpad.ResumeLayout(false);
			this.PX_Scratchpad.ResumeLayout(false);
			this.ribbonPanel1.ResumeLayout(false);
			this.ribbonPanel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

	}
}
