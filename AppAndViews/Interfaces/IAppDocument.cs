namespace Ixrorio.AppAndViews.Interfaces
{
	/// <summary>
	/// The document commands that ask the user (for a name, or whether to save).
	/// </summary>
	public interface IAppDocument
	{
		void InteractiveNew();
		void InteractiveSave();
		void InteractiveSaveAs();
		/// <summary>
		/// Cancel when the user keeps the document open.
		/// </summary>
		IxrorioDialogResult InteractiveClose();
		/// <summary>
		/// Drops the document and its changes without asking.
		/// </summary>
		void Abandon();
	}
}
