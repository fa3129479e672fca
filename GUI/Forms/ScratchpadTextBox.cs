using System.Windows.Forms;

namespace Ixrorio.GUI.Forms
{
	/// <summary>
	/// The scratchpad: rich text kept beside the map; RTF is its content with formatting.
	/// </summary>
	public class ScratchpadTextBox : RichTextBox
	{
		/// <summary>
		/// A click gives the box the keyboard. Under Mono the click alone does not where the
		/// output panel already counts the box as its active control, as when the window opens,
		/// and the typing went nowhere.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			base.OnMouseDown(e);
		}

		public string RTF
		{
			get
			{
				return Rtf;
			}
			set
			{
				Rtf = value;
			}
		}
	}
}
