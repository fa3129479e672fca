/*
 * Builds a control whose web browser fills it, above a 28-pixel bar docked along the bottom. The
 * bar holds the Export and Help buttons, both docked right. View only stores the essay view given
 * to it.
 */
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace Ixrorio.GUI
{
	/// <summary>
	/// The Essay Preview tab: the essay view's page over a bar with Export and Help.
	/// </summary>
	public class EssayViewControl : UserControl
	{
		public WebBrowser WB_EssayOutput;
		public ButtonX BX_Export;
		public ButtonX BX_Help;
		private Panel P_Buttons;
		private EssayView view;

		public EssayViewControl()
		{
			InitializeComponent();
		}

		public EssayView View
		{
			get
			{
				return view;
			}
			set
			{
				view = value;
			}
		}

		private void InitializeComponent()
		{
			WB_EssayOutput = new WebBrowser();
			WB_EssayOutput.Name = "WB_EssayOutput";
			WB_EssayOutput.Dock = DockStyle.Fill;
			BX_Export = new ButtonX();
			BX_Export.Name = "BX_Export";
			BX_Export.Text = "Export";
			BX_Export.Dock = DockStyle.Right;
			BX_Help = new ButtonX();
			BX_Help.Name = "BX_Help";
			BX_Help.Text = "Help";
			BX_Help.Dock = DockStyle.Right;
			P_Buttons = new Panel();
			P_Buttons.Name = "P_Buttons";
			P_Buttons.Dock = DockStyle.Bottom;
			P_Buttons.Height = 28;
			P_Buttons.Controls.Add(BX_Export);
			P_Buttons.Controls.Add(BX_Help);
			Controls.Add(WB_EssayOutput);
			Controls.Add(P_Buttons);
			Name = "EssayViewControl";
		}
	}
}
