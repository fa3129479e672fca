/*
 * Builds the right-hand output area in code: a ribbon with Explore (the Browser), Text Outline (a
 * TextView over a Copy All strip) and Scratchpad (a text box over Clear and Reset). The
 * constructor only lays out controls. Init must follow to bind app, gui and actions, which the
 * buttons, the outline and the browser handlers all use. Browser key presses and navigations come
 * back here, so Escape returns focus to the map and links to map files open in the workspace.
 */
using System;
using System.IO;
using System.Windows.Forms;

using DevComponents.DotNetBar;

using Ixrorio.Actions;
using Ixrorio.App;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.GUI.Forms
{
	/// <summary>
	/// The right-hand panel: a tab strip with the Explore browser, the text outline and the
	/// scratchpad. Products add their own tabs.
	/// </summary>
	public class OutputPanelBase : UserControl
	{
		/// <summary>
		/// Set only by Init; these and the properties below are null until then.
		/// </summary>
		private MasterApp app;
		private IGui gui;
		private ActionManager actions;

		protected RibbonControl RC_OutputMain;
		protected RibbonTabItem RTI_Explore;
		protected RibbonTabItem RTI_TextOutline;
		protected RibbonTabItem RTI_Scratchpad;
		protected RibbonPanel RP_Explore;
		protected RibbonPanel RP_Outline;
		protected RibbonPanel RP_Scratchpad;
		protected Browser Browser;
		protected Control TextViewControl;
		protected PanelEx PX_Outline;
		protected ButtonX BX_CopyAll;
		protected Panel P_Scratchpad;
		protected PanelEx PX_Scratchpad;
		protected internal ScratchpadTextBox RTB_Scratchpad;
		protected ButtonX BX_Clear;
		protected ButtonX BX_Reset;
		protected SuperTooltip TabPanel_SuperTooltip;

		public OutputPanelBase()
		{
			InitializeComponent();
		}

		public MasterApp App
		{
			get
			{
				return app;
			}
		}

		public IGui Gui
		{
			get
			{
				return gui;
			}
		}

		public ActionManager Actions
		{
			get
			{
				return actions;
			}
		}

		/// <summary>
		/// Ties the panel to the window's workspace and actions.
		/// </summary>
		public virtual void Init(FormMainRibbon gui)
		{
			this.gui = gui;
			app = gui.App;
			actions = gui.Actions;
			((TextView)TextViewControl).Init(app);
			actions.UIActionList.SetAction(BX_Clear, actions.ClearScratchpadText);
			actions.UIActionList.SetAction(BX_Reset, actions.ResetScratchpadText);
			actions.UIActionList.SetAction(BX_CopyAll, actions.TextOutlineCopyAll);
			Browser.PreviewKeyDown += new PreviewKeyDownEventHandler(WebBrowser_PreviewKeyDown);
			Browser.Navigating += new WebBrowserNavigatingEventHandler(WebBrowser_Navigating);
		}

		/// <summary>
		/// Virtual so derived panels can send pages elsewhere; by default they go to the Explore
		/// tab.
		/// </summary>
		public virtual void ShowInBrowser(string url)
		{
			ShowExplore(url);
		}

		public void ShowExplore(string url)
		{
			RC_OutputMain.SelectedRibbonTabItem = RTI_Explore;
			Browser.NavigateTo(url);
		}

		public void ShowScratchpad()
		{
			RC_OutputMain.SelectedRibbonTabItem = RTI_Scratchpad;
			RTB_Scratchpad.Focus();
		}

		/// <summary>
		/// For browsers that derived panels add, so they get the same Escape and map-link handling
		/// as Browser.
		/// </summary>
		protected void SetupWebBrowser(WebBrowser wb)
		{
			wb.PreviewKeyDown += new PreviewKeyDownEventHandler(WebBrowser_PreviewKeyDown);
			wb.Navigating += new WebBrowserNavigatingEventHandler(WebBrowser_Navigating);
		}

		/// <summary>
		/// Escape in a page hands the keyboard back to the map.
		/// </summary>
		protected void WebBrowser_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				gui.GiveFocus();
			}
		}

		/// <summary>
		/// A link to a map file opens the map in the workspace instead of in the page.
		/// </summary>
		protected void WebBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
		{
			// Only file URLs are checked, and the extension test ignores case; web links and other
			// files navigate normally.
			if (e.Url != null && e.Url.IsFile
				&& string.Equals(Path.GetExtension(e.Url.LocalPath), "." + Ixrorio.App.Constants.EXTENSION_RATIONALE, StringComparison.OrdinalIgnoreCase))
			{
				e.Cancel = true;
				app.InstanceManager.InteractiveOpen(app.InstanceServices, e.Url.LocalPath, false);
			}
		}

		/// <summary>
		/// Wraps content in a filled panel and a tab named after name, e.g. "Outline" gives
		/// RP_Outline and RTI_Outline with text Outline; the panel goes into rc.Controls and the
		/// tab into rc.Items.
		/// </summary>
		private static RibbonPanel NewTab(RibbonControl rc, string name, Control content, out RibbonTabItem tab)
		{
			RibbonPanel panel = new RibbonPanel();
			panel.Name = "RP_" + name;
			panel.ColorSchemeStyle = eDotNetBarStyle.Office2007;
			content.Dock = DockStyle.Fill;
			panel.Controls.Add(content);
			tab = new RibbonTabItem();
			tab.Name = "RTI_" + name;
			tab.Text = name;
			tab.Panel = panel;
			rc.Controls.Add(panel);
			rc.Items.Add(tab);
			return panel;
		}

		/// <summary>
		/// WinForms docks children from the last added to the first, so bottom strips added after
		/// the filled content take the bottom edge first and the content fills the rest; likewise
		/// Reset, added after Clear, sits at the far right.
		/// </summary>
		private void InitializeComponent()
		{
			TabPanel_SuperTooltip = new SuperTooltip();
			Browser = new Browser();
			Browser.Name = "Browser";
			TextView outline = new TextView();
			outline.Name = "TextViewControl";
			TextViewControl = outline;

			RTB_Scratchpad = new ScratchpadTextBox();
			RTB_Scratchpad.Name = "RTB_Scratchpad";
			RTB_Scratchpad.Dock = DockStyle.Fill;
			BX_Clear = new ButtonX();
			BX_Clear.Name = "BX_Clear";
			BX_Clear.Text = "Clear";
			BX_Clear.Dock = DockStyle.Right;
			BX_Reset = new ButtonX();
			BX_Reset.Name = "BX_Reset";
			BX_Reset.Text = "Reset";
			BX_Reset.Dock = DockStyle.Right;
			PX_Scratchpad = new PanelEx();
			PX_Scratchpad.Name = "PX_Scratchpad";
			PX_Scratchpad.Dock = DockStyle.Bottom;
			PX_Scratchpad.Height = 28;
			PX_Scratchpad.Controls.Add(BX_Clear);
			PX_Scratchpad.Controls.Add(BX_Reset);
			P_Scratchpad = new Panel();
			P_Scratchpad.Name = "P_Scratchpad";
			P_Scratchpad.Controls.Add(RTB_Scratchpad);
			P_Scratchpad.Controls.Add(PX_Scratchpad);

			RC_OutputMain = new RibbonControl();
			RC_OutputMain.Name = "RC_OutputMain";
			RC_OutputMain.Dock = DockStyle.Fill;
			RP_Explore = NewTab(RC_OutputMain, "Explore", Browser, out RTI_Explore);
			RP_Outline = NewTab(RC_OutputMain, "Outline", TextViewControl, out RTI_TextOutline);
			RP_Scratchpad = NewTab(RC_OutputMain, "Scratchpad", P_Scratchpad, out RTI_Scratchpad);
			RTI_TextOutline.Text = "Text Outline";
			// Below the outline, as the scratchpad's buttons are below it.
			BX_CopyAll = new ButtonX();
			BX_CopyAll.Name = "BX_CopyAll";
			BX_CopyAll.Text = "Copy All";
			BX_CopyAll.Dock = DockStyle.Right;
			PX_Outline = new PanelEx();
			PX_Outline.Name = "PX_Outline";
			PX_Outline.Dock = DockStyle.Bottom;
			PX_Outline.Height = 28;
			PX_Outline.Controls.Add(BX_CopyAll);
			RP_Outline.Controls.Add(PX_Outline);
			Controls.Add(RC_OutputMain);
		}
	}
}
