/*
 * Declares print dialogs. ShowPageSetup takes PageSettings by ref, so it can replace the caller's
 * object. Both show methods return an IxrorioDialogResult.
 */
using System;
using System.Drawing.Printing;


namespace Ixrorio.AppAndViews.Interfaces
{
	public interface IPrintDialogs
	{
		IxrorioDialogResult ShowPrint(PrintDocument printDocument);
		IxrorioDialogResult ShowPageSetup(PrintDocument printDocument, ref PageSettings pageSettings);
		void ShowError(string caption, Exception e);
		void ShowMessage(string message, string caption);
	}
}
