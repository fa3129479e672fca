using System;
using System.Drawing;
using System.Windows.Forms;
using Ixrorio.App;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.Rationale.Gui
{
	/// <summary>
	/// The screen over the first window: start a new map, open a map, a recent map or an example,
	/// or build a first map with the intro wizard. Whether it shows at all is kept in the
	/// preferences.
	/// </summary>
	public class StartupScreen : Form
	{
		internal const string SHOW_ON_STARTUP = "ShowOnStartup";

		private readonly ActionManagerRationale actions;
		private readonly IUserPreferences preferences;
		private MethodInvoker choice;

		private Label L_Title;
		private Button BX_New;
		private Button BX_Open;
		private Button BX_Example;
		private Button BX_Wizard;
		private ListBox LB_Recent;
		internal CheckBox CB_ShowOnStartup;

		public StartupScreen(ActionManagerRationale actions, IUserPreferences preferences)
		{
			this.actions = actions;
			this.preferences = preferences;
			InitializeComponent();
			CB_ShowOnStartup.Checked = ShowOnStartup;
			CB_ShowOnStartup.CheckedChanged += delegate
			{
				preferences[SHOW_ON_STARTUP] = CB_ShowOnStartup.Checked.ToString();
			};
			foreach (string path in preferences.RecentlyUsedFiles.Entries)
			{
				LB_Recent.Items.Add(path);
			}
			BX_New.Click += delegate { Choose(NewMap); };
			BX_Open.Click += delegate { Choose(delegate { actions.Open.Execute(null); }); };
			BX_Example.Click += delegate { Choose(OpenExample); };
			BX_Wizard.Click += delegate { Choose(delegate { actions.ShowIntroWizard.Execute(null); }); };
			LB_Recent.DoubleClick += delegate
			{
				if (LB_Recent.SelectedItem != null)
				{
					string path = (string)LB_Recent.SelectedItem;
					Choose(delegate { Open(path); });
				}
			};
		}

		public bool ShowOnStartup
		{
			get { return preferences[SHOW_ON_STARTUP, true]; }
		}

		/// <summary>
		/// The screen closes first, so what the choice opens is not held back by a modal owner.
		/// </summary>
		private void Choose(MethodInvoker handler)
		{
			choice = handler;
			Close();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			if (choice != null)
			{
				MethodInvoker run = choice;
				choice = null;
				if (Owner != null)
				{
					Owner.BeginInvoke(run);
				}
				else
				{
					run();
				}
			}
		}

		private MasterApp App
		{
			get { return actions.App; }
		}

		/// <summary>
		/// The empty first window is the new map; a window already holding a map opens another.
		/// </summary>
		private void NewMap()
		{
			if (!App.IsWorkspaceEmpty)
			{
				actions.NewDocument.Execute(null);
			}
		}

		private void Open(string path)
		{
			App.InstanceManager.InteractiveOpen(App, path, !App.IsWorkspaceEmpty);
		}

		/// <summary>
		/// The examples are maps shipped in the localized resource folder.
		/// </summary>
		private void OpenExample()
		{
			IFileDialogMgmt dialogs = App.InstanceManager.Dialogs;
			dialogs.ShowFileOpenDialog(Ixrorio.AppAndViews.Constants.GetLocalizedResourceFilePath("Examples"), string.Empty, MasterApp.FILE_FILTER);
			if (dialogs.LastDialogResult == Ixrorio.AppAndViews.IxrorioDialogResult.OK)
			{
				Open(dialogs.LastPath);
			}
		}

		private static Button NewButton(string text, int top)
		{
			Button button = new Button();
			button.Text = text;
			button.TextAlign = ContentAlignment.MiddleLeft;
			button.SetBounds(16, top, 260, 32);
			return button;
		}

		private void InitializeComponent()
		{
			L_Title = new Label();
			L_Title.Text = "What would you like to do?";
			L_Title.Font = new Font(Font.FontFamily, 12f, FontStyle.Bold);
			L_Title.SetBounds(16, 12, 520, 26);
			BX_New = NewButton("Start a new map", 48);
			BX_Open = NewButton("Open a map...", 88);
			BX_Example = NewButton("Open an example...", 128);
			BX_Wizard = NewButton("Build a map step by step (intro wizard)", 168);
			Label recent = new Label();
			recent.Text = "Recent maps (double-click to open):";
			recent.SetBounds(292, 48, 260, 18);
			LB_Recent = new ListBox();
			LB_Recent.HorizontalScrollbar = true;
			LB_Recent.SetBounds(292, 68, 260, 132);
			CB_ShowOnStartup = new CheckBox();
			CB_ShowOnStartup.Text = "Show this screen at startup";
			CB_ShowOnStartup.SetBounds(16, 216, 260, 22);
			Button close = new Button();
			close.Text = "Close";
			close.DialogResult = DialogResult.Cancel;
			close.SetBounds(477, 212, 75, 26);
			Controls.AddRange(new Control[] { L_Title, BX_New, BX_Open, BX_Example, BX_Wizard, recent, LB_Recent, CB_ShowOnStartup, close });
			CancelButton = close;
			Text = Ixrorio.AppAndViews.Constants.PRODUCTNAME;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(568, 250);
		}
	}
}
