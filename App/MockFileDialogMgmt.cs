/*
 * Answers every file dialog from values set in advance, so the app runs without a user. A caller
 * sets NextPath and NextDialogResult before the action that would open a dialog. Each Show method
 * copies them into the inherited lastDialogResult and lastPath, which the caller then reads back.
 * Error, warning and information texts are formatted and kept in LastMessage, not shown.
 */
using System;
using System.Collections;
using Ixrorio.AppAndViews;
using Ixrorio.AppAndViews.Interfaces;

namespace Ixrorio.App
{
	/// <summary>
	/// Dialogs that show nothing: every file dialog answers with NextPath and NextDialogResult,
	/// and messages are kept in LastMessage, so the app runs without a user.
	/// </summary>
	public class MockFileDialogMgmt : FileDialogMgmt
	{
		public string NextPath = string.Empty;
		public IxrorioDialogResult NextDialogResult = IxrorioDialogResult.OK;
		public string LastMessage;

		private void Answer()
		{
			lastDialogResult = NextDialogResult;
			// The path is taken only on OK, so a cancelled dialog leaves the previous lastPath in
			// place.
			if (NextDialogResult == IxrorioDialogResult.OK)
				lastPath = NextPath;
		}

		public override void ShowFileOpenDialog(string dir, string filename, string filter)
		{
			Answer();
		}

		public override void ShowFileSaveAsDialog(string dir, string filename, string filter, int selected)
		{
			Answer();
		}

		public override void ShowSaveOnCloseDialog(string filename)
		{
			lastDialogResult = NextDialogResult;
		}

		public override void ShowRevertToSavedDialog()
		{
			lastDialogResult = NextDialogResult;
		}

		public override IxrorioDialogResult ShowError(string name, params string[] args)
		{
			LastMessage = Format(name, args);
			// Errors always answer OK, whatever NextDialogResult holds.
			return IxrorioDialogResult.OK;
		}

		public override void ShowWarning(string name, params string[] args)
		{
			LastMessage = Format(name, args);
		}

		public override void ShowInformation(string name, params string[] args)
		{
			LastMessage = Format(name, args);
		}

		public override string ShowSelectorDialog(String title, IEnumerable items)
		{
			lastDialogResult = NextDialogResult;
			return NextPath;
		}
	}
}
