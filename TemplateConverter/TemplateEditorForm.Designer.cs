namespace Ixrorio.TemplateConverter
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using DevComponents.DotNetBar;
	using Ixrorio.App;
	
	/// <summary>
	/// Form for editing template and node properties.
	/// </summary>
	public partial class TemplateEditorForm : DevComponents.DotNetBar.Office2007Form
	{
		private OpenFileDialog				_ofd;
		private SaveFileDialog				_sfd;
		private string								_fileName;

		private TemplateEditor _editor;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.PropertyGrid PG_TemplateProperties;
		private DevComponents.DotNetBar.ButtonX B_Load;
		private DevComponents.DotNetBar.ButtonX B_Save;
		private DevComponents.DotNetBar.ButtonX B_NextNode;
		private System.Windows.Forms.PropertyGrid PG_NodeProperties;
		private DevComponents.DotNetBar.Controls.GroupPanel GP_NodeProperties;
		private DevComponents.DotNetBar.LabelX L_NodeProperties;
		private DevComponents.DotNetBar.Controls.GroupPanel GP_TemplateProperties;
		private DevComponents.DotNetBar.LabelX L_TempateProperties;
		private DevComponents.DotNetBar.ButtonX B_Clear;
		private DevComponents.DotNetBar.Controls.ComboBoxEx CBX_TemplateType;

		public TemplateEditorForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			_ofd											= new OpenFileDialog();
			_sfd											= new SaveFileDialog();
			_sfd.AddExtension = true;
		} 
		public TemplateEditorForm(TemplateEditor editor):this()
		{

			_editor											= editor;
			_editor.PropertiesUpdated			+= new PropertiesUpdatedHandler(editor_PropertiesUpdated);
			DevComponents.Editors.ComboItem item;
			foreach (string templateType in _editor.AvailableTemplateTypes)
			{
				item											= new DevComponents.Editors.ComboItem();
				item.Text									= templateType;
				CBX_TemplateType.Items.Add(item);
			}
			CBX_TemplateType.SelectedIndex	= 0;
		}
		public string OpenFileDialogFilter
		{
			get
			{
				return _ofd.Filter;
			}
			set
			{
				_ofd.Filter = value;
			}
		}
		public string SaveFileDialogFilter
		{
			get
			{
				return _sfd.Filter;
			}
			set
			{
				_sfd.Filter = value;
			}
		}
		private void editor_PropertiesUpdated()
		{
			PG_NodeProperties.SelectedObject			= _editor.NodeProperties;
			PG_TemplateProperties.Refresh();
			PG_TemplateProperties.Enabled					= _editor.TemplateProperties.Enabled;
			B_Save.Enabled												= _editor.TemplateProperties.Enabled;
			B_NextNode.Enabled										= _editor.TemplateProperties.Enabled && (!_editor.SingleNode);
		}

		private void B_Clear_Click(object sender, System.EventArgs e)
		{
			_editor.Clear();
			PG_TemplateProperties.Refresh();
		}

		private void B_Load_Click(object sender, System.EventArgs e)
		{

			if (_ofd.ShowDialog() == DialogResult.OK)
			{
				_fileName									= _ofd.FileName;
				_editor.LoadTemplate(_fileName);
				PG_TemplateProperties.SelectedObject= _editor.TemplateProperties;
				string type = _editor.TemplateProperties.Type;
				foreach (DevComponents.Editors.ComboItem item in CBX_TemplateType.Items)
				{
					if (item.Text == type)
					{
						CBX_TemplateType.SelectedItem = item;
						break;
					}
				}
			}
		}

		private void B_Save_Click(object sender, System.EventArgs e)
		{
			if (PG_TemplateProperties.SelectedObject != null)
			{
				if (_fileName != null)
				{
					_sfd.InitialDirectory = System.IO.Path.GetDirectoryName(_fileName);
					_sfd.FileName = System.IO.Path.GetFileNameWithoutExtension(_fileName);
				}
				if (_sfd.ShowDialog()==DialogResult.OK)
				{
					_editor.Save(_sfd.FileName);
					_fileName = _sfd.FileName;
				}
			}	
		}
		protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
		{
			e.Cancel = true;
			base.OnClosing (e);
			this.Hide();
		}

		private void B_NextNode_Click(object sender, System.EventArgs e)
		{
			_editor.SelectNext();
		}

		private void TemplateEditorForm_VisibleChanged(object sender, System.EventArgs e)
		{
			if (this.Visible)
			{
				_editor.UpdateCurrentNodeProperties();
			}
		}

		private void CBX_TemplateType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			DevComponents.Editors.ComboItem item = (DevComponents.Editors.ComboItem)CBX_TemplateType.SelectedItem;
			_editor.SetType(item.Text);
			PG_TemplateProperties.SelectedObject = _editor.TemplateProperties;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TemplateEditorForm));
			this.PG_TemplateProperties = new System.Windows.Forms.PropertyGrid();
			this.B_Load = new DevComponents.DotNetBar.ButtonX();
			this.B_Save = new DevComponents.DotNetBar.ButtonX();
			this.B_NextNode = new DevComponents.DotNetBar.ButtonX();
			this.PG_NodeProperties = new System.Windows.Forms.PropertyGrid();
			this.GP_NodeProperties = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.L_NodeProperties = new DevComponents.DotNetBar.LabelX();
			this.GP_TemplateProperties = new DevComponents.DotNetBar.Controls.GroupPanel();
			this.CBX_TemplateType = new DevComponents.DotNetBar.Controls.ComboBoxEx();
			this.B_Clear = new DevComponents.DotNetBar.ButtonX();
			this.L_TempateProperties = new DevComponents.DotNetBar.LabelX();
			this.GP_NodeProperties.SuspendLayout();
			this.GP_TemplateProperties.SuspendLayout();
			this.SuspendLayout();
			// 
			// PG_TemplateProperties
			// 
			resources.ApplyResources(this.PG_TemplateProperties, "PG_TemplateProperties");
			this.PG_TemplateProperties.Name = "PG_TemplateProperties";
			this.PG_TemplateProperties.ToolbarVisible = false;
			this.PG_TemplateProperties.ViewForeColor = System.Drawing.SystemColors.ControlText;
			// 
			// B_Load
			// 
			this.B_Load.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.B_Load, "B_Load");
			this.B_Load.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.B_Load.Name = "B_Load";
			this.B_Load.Click += new System.EventHandler(this.B_Load_Click);
			// 
			// B_Save
			// 
			this.B_Save.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.B_Save, "B_Save");
			this.B_Save.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.B_Save.Name = "B_Save";
			this.B_Save.Click += new System.EventHandler(this.B_Save_Click);
			// 
			// B_NextNode
			// 
			this.B_NextNode.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.B_NextNode, "B_NextNode");
			this.B_NextNode.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.B_NextNode.Name = "B_NextNode";
			this.B_NextNode.Click += new System.EventHandler(this.B_NextNode_Click);
			// 
			// PG_NodeProperties
			// 
			resources.ApplyResources(this.PG_NodeProperties, "PG_NodeProperties");
			this.PG_NodeProperties.Name = "PG_NodeProperties";
			this.PG_NodeProperties.PropertySort = System.Windows.Forms.PropertySort.Alphabetical;
			this.PG_NodeProperties.ToolbarVisible = false;
			// 
			// GP_NodeProperties
			// 
			resources.ApplyResources(this.GP_NodeProperties, "GP_NodeProperties");
			this.GP_NodeProperties.CanvasColor = System.Drawing.SystemColors.Control;
			this.GP_NodeProperties.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.GP_NodeProperties.Controls.Add(this.L_NodeProperties);
			this.GP_NodeProperties.Controls.Add(this.PG_NodeProperties);
			this.GP_NodeProperties.Controls.Add(this.B_NextNode);
			this.GP_NodeProperties.IsShadowEnabled = true;
			this.GP_NodeProperties.Name = "GP_NodeProperties";
			this.GP_NodeProperties.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.GP_NodeProperties.Style.BackColorGradientAngle = 90;
			this.GP_NodeProperties.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.GP_NodeProperties.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.GP_NodeProperties.Style.BorderBottomWidth = 1;
			this.GP_NodeProperties.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.GP_NodeProperties.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.GP_NodeProperties.Style.BorderLeftWidth = 1;
			this.GP_NodeProperties.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.GP_NodeProperties.Style.BorderRightWidth = 1;
			this.GP_NodeProperties.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.GP_NodeProperties.Style.BorderTopWidth = 1;
			this.GP_NodeProperties.Style.CornerDiameter = 4;
			this.GP_NodeProperties.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.GP_NodeProperties.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.GP_NodeProperties.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.GP_NodeProperties.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			// 
			// L_NodeProperties
			// 
			this.L_NodeProperties.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.L_NodeProperties, "L_NodeProperties");
			this.L_NodeProperties.Name = "L_NodeProperties";
			// 
			// GP_TemplateProperties
			// 
			resources.ApplyResources(this.GP_TemplateProperties, "GP_TemplateProperties");
			this.GP_TemplateProperties.CanvasColor = System.Drawing.SystemColors.Control;
			this.GP_TemplateProperties.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
			this.GP_TemplateProperties.Controls.Add(this.CBX_TemplateType);
			this.GP_TemplateProperties.Controls.Add(this.B_Clear);
			this.GP_TemplateProperties.Controls.Add(this.L_TempateProperties);
			this.GP_TemplateProperties.Controls.Add(this.PG_TemplateProperties);
			this.GP_TemplateProperties.Controls.Add(this.B_Load);
			this.GP_TemplateProperties.Controls.Add(this.B_Save);
			this.GP_TemplateProperties.IsShadowEnabled = true;
			this.GP_TemplateProperties.Name = "GP_TemplateProperties";
			this.GP_TemplateProperties.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
			this.GP_TemplateProperties.Style.BackColorGradientAngle = 90;
			this.GP_TemplateProperties.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
			this.GP_TemplateProperties.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.GP_TemplateProperties.Style.BorderBottomWidth = 1;
			this.GP_TemplateProperties.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
			this.GP_TemplateProperties.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.GP_TemplateProperties.Style.BorderLeftWidth = 1;
			this.GP_TemplateProperties.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.GP_TemplateProperties.Style.BorderRightWidth = 1;
			this.GP_TemplateProperties.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
			this.GP_TemplateProperties.Style.BorderTopWidth = 1;
			this.GP_TemplateProperties.Style.CornerDiameter = 4;
			this.GP_TemplateProperties.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
			this.GP_TemplateProperties.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
			this.GP_TemplateProperties.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.GP_TemplateProperties.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
			// 
			// CBX_TemplateType
			// 
			resources.ApplyResources(this.CBX_TemplateType, "CBX_TemplateType");
			this.CBX_TemplateType.DisplayMember = "Text";
			this.CBX_TemplateType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.CBX_TemplateType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.CBX_TemplateType.FormattingEnabled = true;
			this.CBX_TemplateType.Name = "CBX_TemplateType";
			this.CBX_TemplateType.PreventEnterBeep = true;
			this.CBX_TemplateType.ValueMember = "Text";
			this.CBX_TemplateType.SelectedIndexChanged += new System.EventHandler(this.CBX_TemplateType_SelectedIndexChanged);
			// 
			// B_Clear
			// 
			this.B_Clear.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
			resources.ApplyResources(this.B_Clear, "B_Clear");
			this.B_Clear.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
			this.B_Clear.Name = "B_Clear";
			this.B_Clear.Click += new System.EventHandler(this.B_Clear_Click);
			// 
			// L_TempateProperties
			// 
			this.L_TempateProperties.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.L_TempateProperties, "L_TempateProperties");
			this.L_TempateProperties.Name = "L_TempateProperties";
			// 
			// TemplateEditorForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.GP_TemplateProperties);
			this.Controls.Add(this.GP_NodeProperties);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TemplateEditorForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.VisibleChanged += new System.EventHandler(this.TemplateEditorForm_VisibleChanged);
			this.GP_NodeProperties.ResumeLayout(false);
			this.GP_TemplateProperties.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
