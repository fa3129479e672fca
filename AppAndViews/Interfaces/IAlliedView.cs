namespace Ixrorio.AppAndViews.Interfaces
{
	/// <summary>
	/// A view kept beside the map views (essay, text outline); the app refreshes it on changes.
	/// </summary>
	public interface IAlliedView
	{
	}
}
