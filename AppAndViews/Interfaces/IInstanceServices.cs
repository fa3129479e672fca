/*
 * Combines IInstance with its document, a form-closed handler and interactive open and exit.
 */
using System;
namespace Ixrorio.AppAndViews.Interfaces
{
	public interface IInstanceServices : IAppWithDocuments, IInstance
	{
		IAppDocument AppDocument { get; }
		void OnFormClosed(object sender, EventArgs e);
		void InteractiveOpen();
		void InteractiveOpenInNew();
		void InteractiveExit();
	}
}
