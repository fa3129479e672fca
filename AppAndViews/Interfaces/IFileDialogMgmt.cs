/*
 * Declares a dialog service whose file dialog methods return nothing. Callers read the outcome
 * afterwards through the Last* properties, such as LastPath, LastDialogResult and
 * LastFilterSelected. Message dialogs take a message name plus params string arguments. Of these,
 * only ShowError returns an IxrorioDialogResult.
 */
using System;
using System.Drawing.Imaging;
using System.Collections;

namespace Ixrorio.AppAndViews.Interfaces
{
	public interface IFileDialogMgmt
	{
		void ShowFileOpenDialog(string dir, string filename, string filter);
		void ShowFileSaveAsDialog(string dir, string filename, string filter);
		/// <summary>
		/// The extra int is a filter index, the same kind of value LastFilterSelected reports.
		/// </summary>
		void ShowFileSaveAsDialog(string dir, string filename, string filter, int selected);
		void ShowSaveOnCloseDialog(string filename);
		void ShowRevertToSavedDialog();
		void ShowFileOpenImageDialog(string dir, string fileName);
		void ShowFileSaveImageDialog(string dir, string fileName);
		
		void ShowException(Exception exception, params string[] args);
		IxrorioDialogResult ShowError(string name, params string[] args);
		void ShowWarning(string name, params string[] args);
		void ShowInformation(string name, params string[] args);
		
		IIxrorioDialog GetErrorDialog(string name);
		
		string LastFilename { get; }
		string LastDirectory { get; }
		string LastPath { get; }
		IxrorioDialogResult LastDialogResult { get; }
		int LastFilterSelected { get; }
		ImageFormat LastImageFilterSelected { get; }

        /// <summary>
        /// Items come in as an untyped IEnumerable and the choice comes back as a string, not as an
        /// item.
        /// </summary>
        string ShowSelectorDialog(String title, IEnumerable items);
	}
}
