/*
 * Lays out the template editor's controls in code when the form loads, in two stacked groups. The
 * template properties group is on top, and it and its grid stretch as the form grows. The node
 * properties group is below and stays pinned to the bottom edge.
 */
namespace Ixrorio.TemplateConverter
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public partial class TemplateEditorForm
	{
		/// <summary>
		/// Places the controls: the form's resources hold its texts only.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			// The base call raises the Load event first, so its handlers still see the earlier
			// bounds.
			base.OnLoad(e);
			AnchorStyles across = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
			ClientSize = new Size(340, 570);
			MinimumSize = new Size(300, 450);

			GP_TemplateProperties.SetBounds(6, 6, 328, 380);
			GP_TemplateProperties.Anchor = across | AnchorStyles.Bottom;
			L_TempateProperties.SetBounds(6, 4, 200, 20);
			CBX_TemplateType.SetBounds(6, 28, 150, 21);
			B_Clear.SetBounds(164, 27, 75, 24);
			PG_TemplateProperties.SetBounds(6, 58, 314, 280);
			PG_TemplateProperties.Anchor = across | AnchorStyles.Bottom;
			B_Load.SetBounds(6, 344, 75, 26);
			B_Load.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
			B_Save.SetBounds(87, 344, 75, 26);
			B_Save.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;

			// This group ends at 564, leaving a 6-pixel margin at the bottom of the 570-high
			// client area. Child bounds from here on are relative to the group.
			GP_NodeProperties.SetBounds(6, 392, 328, 172);
			GP_NodeProperties.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Bottom;
			L_NodeProperties.SetBounds(6, 4, 200, 20);
			PG_NodeProperties.SetBounds(6, 28, 314, 104);
			PG_NodeProperties.Anchor = across;
			B_NextNode.SetBounds(6, 138, 75, 26);
		}
	}
}
