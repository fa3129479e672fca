/*
 * Declares a load result pairing an error message string with an OnLoadMessage value.
 */
namespace Ixrorio.AppAndViews.Interfaces
{
	public interface ILoadFileMessage
	{
		string ErrorMessage { get; set; }
		OnLoadMessage OnLoadMessage { get; set; }
	}
}
