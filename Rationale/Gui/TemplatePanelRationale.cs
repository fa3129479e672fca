/*
 * A template panel that sets fixed gradient colors, highlight, icons and width after designer
 * setup. When it is initialized with the main ribbon form, it loads the basis template group.
 */
using DevComponents.DotNetBar;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Ixrorio.GUI;
using Ixrorio.App;

namespace Ixrorio.Rationale.Gui
{
	public class TemplatePanelRationale : PanelTemplateBase
	{
		private System.ComponentModel.IContainer components = null;
		
		public TemplatePanelRationale()
		{
			InitializeComponent();
			
			// These are assigned after InitializeComponent, so they replace any values that the
			// resource setup applied.
			BackgroundColor1	= Color.FromArgb( 213, 228, 247 );
			BackgroundColor2	= Color.FromArgb( 103, 153, 255 );
			HighlightColor      = Color.PaleTurquoise;
			ExpandedIcon		= Properties.Resources.Expand_Panel;
			CollapsedIcon		= Properties.Resources.Collapse_Panel;
			DefaultWidth		= 246;
		}

		
		public override void Init(FormMainRibbon gui)
		{
			base.Init(gui);
			
			// Runs after the base initialization and loads the basis group through the
			// application's template manager.
			this.App.TemplateMgr.LoadGroup( TemplateManager.NAME_BASIS );
		}
		
		public void ReloadTemplatePanel (Ixrorio.AppAndViews.Interfaces.ITemplateManager templateManager)
		{
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on explicit disposal, not when called from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplatePanelRationale));
			this.SuspendLayout();
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.DoubleBuffered = true;
			this.Name = "TemplatePanelRationale";
			this.ResumeLayout(false);
		}
		
	}
}
