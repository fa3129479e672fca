/*
 * Declares read-only facts about a file path: validity, loadability, image status and image key.
 */
namespace Ixrorio.AppAndViews.Interfaces
{
	public interface IExternalFile
	{
		bool CanBeLoaded { get; }
		string ImageKey { get; }
		bool IsImageFile { get; }
		bool IsValid { get; }
		string Path { get; }
	}
}
