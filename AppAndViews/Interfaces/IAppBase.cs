namespace Ixrorio.AppAndViews.Interfaces
{
	/// <summary>
	/// What the model side and the display side of the app share: the view in use.
	/// </summary>
	public interface IAppBase
	{
		IView CurrentView { get; set; }
	}
}
