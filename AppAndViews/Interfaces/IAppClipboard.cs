namespace Ixrorio.AppAndViews.Interfaces
{
	/// <summary>
	/// The app's own clipboard: the script of the last branches cut or copied.
	/// </summary>
	public interface IAppClipboard
	{
		bool IsEmpty { get; }
		string Script { get; set; }
	}
}
