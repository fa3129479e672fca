using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ixrorio.GUI
{
	/// <summary>
	/// A short message in a small window over the active form; it stays a few seconds, fades and
	/// closes itself. A click closes it at once.
	/// </summary>
	public static class FadeOutBox
	{
		private const int SHOW_MILLISECONDS = 3000;
		private const int FADE_STEPS = 10;

		public static void Show(string message, string caption)
		{
			Form box = new Form();
			Label text = new Label();
			Timer timer = new Timer();
			box.Text = caption;
			box.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			box.ShowInTaskbar = false;
			box.TopMost = true;
			box.StartPosition = FormStartPosition.Manual;
			box.ClientSize = new Size(320, 80);
			text.Dock = DockStyle.Fill;
			text.TextAlign = ContentAlignment.MiddleCenter;
			text.Text = message;
			text.Click += delegate { box.Close(); };
			box.Controls.Add(text);

			Form active = Form.ActiveForm;
			Rectangle area = active != null ? active.Bounds : Screen.PrimaryScreen.WorkingArea;
			box.Location = new Point(area.Left + (area.Width - box.Width) / 2, area.Top + (area.Height - box.Height) / 2);

			int step = 0;
			timer.Interval = SHOW_MILLISECONDS;
			timer.Tick += delegate
			{
				timer.Interval = 50;
				if (++step >= FADE_STEPS)
				{
					box.Close();
				}
				else
				{
					box.Opacity = 1.0 - (double)step / FADE_STEPS;
				}
			};
			box.FormClosed += delegate { timer.Dispose(); box.Dispose(); };
			box.Show();
			timer.Start();
		}
	}
}
