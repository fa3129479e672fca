using System;
using System.Windows.Forms;

using Ixrorio.Commands;
using Ixrorio.SimpleModel.Interfaces;


namespace Ixrorio.AppAndViews.Interfaces
{
	/// <summary>
	/// The IAppGui is the version of the app that interacts with the display.
	/// It provides the interface to management of the GUI but removed the
	/// dependence on behaviour details. 
	/// </summary>
	public interface IAppGui : IAppBase
	{

		// UIEvents Mgmt /////////////////

		void KeyPress(object sender, KeyPressEventArgs e);
		/// <summary>
		/// Keyboard, mouse and drag handlers share the Windows Forms event signatures, so a form
		/// can wire its control events straight to this app without adapter code.
		/// </summary>
		void KeyDown(object sender, KeyEventArgs e);
		void KeyUp(object sender, KeyEventArgs e);
		void MouseDown(object sender, MouseEventArgs e);
		void MouseMove(object sender, MouseEventArgs e);
		void MouseUp(object sender, MouseEventArgs e);
		void MouseWheel(object sender, MouseEventArgs e);
		void DragEnter(object sender, DragEventArgs e);
		void DragDrop(object sender, DragEventArgs e);
		void DragOver(object sender, DragEventArgs e);
		void DragLeave(object sender, EventArgs e);

		// View Mgmt /////////////////

		void AddView(IView view);
		/// <summary>
		/// Allied views such as the essay and text views sit beside the main views rather than
		/// being one of them.
		/// </summary>
		void AddAlliedView(IAlliedView view);
		/// <summary>
		/// Returns the add as a command, so a caller can run it through the command system instead
		/// of adding the view directly.
		/// </summary>
		ICommand GetCommandAddView(IView view);
		void CloseAllViews();
		IMasterApp GetIMasterApp();

		// Selection activites /////////////////

		event SelectionChangedHandler SelectionChanged;

		/// <summary>
		/// View factories are registered by string key; a view type name must match a registered
		/// key to be created.
		/// </summary>
		IRegister<IFactoryForView> RegistryViewFactories { get; }

		/// <summary>
		/// The backup path and the target filename are passed separately; titled says whether the
		/// recovered document keeps a name or opens untitled.
		/// </summary>
		void RecoverDocument(string backupPath, string filename, bool titled);
		
		void LoadFromPath(string pathToOpen);
		
		ITemplateManager TemplateMgr { get; }
	}
}
