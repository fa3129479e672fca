/*
 * Declares the main window contract. Because IGui is an IWin32Window, it can be passed wherever an
 * owner window is taken, such as IIxrorioDialog.Owner. It creates and hosts views, shows panels,
 * wizards and editors, and raises FormClosed.
 */
using System.Windows.Forms;

namespace Ixrorio.AppAndViews.Interfaces
{
	/// <summary>
	/// Takes no arguments and returns an OnLoadMessage, so a subscriber reports an outcome to
	/// whoever raises it; IMasterApp declares an event of this type.
	/// </summary>
	public delegate OnLoadMessage ProcessActionShortcutKeysEventHandler();

	public interface IGui : IWin32Window
	{
		IView CreateView(string viewType);
		void AddView(IView view, Control control);
		
		event FormClosedEventHandler FormClosed;
		
		void ShowAndFocus();

		void InteractiveExit();
		void Exit();
        void CloseAllViews();
        
		void ShowEssayPlanner();
		/// <summary>
		/// Returns an OnLoadMessage, the same type the shortcut-key delegate returns.
		/// </summary>
		OnLoadMessage ShowFutureFeaturesWarning();
		void ShowBuildPanel(bool show);
		void ShowTextPanel(bool show);
		void ReloadTemplates();
		bool ShowActivationDialog();
		void FullScreenToggle();
		void ShowExplore(string url);
		void ShowInBrowser(string url);
		void ShowSummary(string url);
		void RefreshGui(string title);
		void ApplyUserPreferences(IUserPreferences u);

		IFormFutureFeatureUsed FormFuture { get; }
        /// <summary>
        /// Returns a string, as IView.ToPersistance does.
        /// </summary>
        string ToPersistance();
        void SetScratchpadText(string text);
        string GetScratchpadText();
        void ShowScratchpad();
        void ShowTemplateEditor();
        void CloseCurrentView();

        void ShowHyperlinkEditor();

        void HideCustomStylesDialog();

        void ShowFind();

        void ShowNoteEditor();


        void GiveFocus();

        void ShowImageExportWizard();

        void ShowWebBundleExportWizard();

        void ShowIntroWizard();

        void ShowUploadToHiveWizard();

        void MoveIntroWizard(bool toLeft);

        void ShowProfileForm();
        void ShowProfilePage();
	}
}
