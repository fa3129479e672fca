/*
 * Declares one open document window. It extends the document lifecycle with the current file name,
 * window titles, its IGui and owning IInstanceManager, and close-then-open operations, one with a
 * recently-used-list flag.
 */
using Ixrorio.Licensing;

namespace Ixrorio.AppAndViews.Interfaces
{
	public interface IInstance : IAppWithDocuments
	{
		string CurrentFilename { get; }
		string CurrentDirectory { get; }
		string CurrentPath { get; }
		string WindowsMainTitle { get; }
		string WindowsShortTitle { get; }

		IGui Gui { get; }
		IInstanceManager InstanceManager { get; }

		void AbandonAndOpen(string path);
		bool CloseAndOpenAsUntitled(string path);
		bool CloseAndOpen(string path);
		bool CloseAndOpen(string path, bool addToMRUList);

		bool IsNewNoChanges { get; }		
	}
}
