namespace Ixrorio.AppAndViews.Interfaces
{
	/// <summary>
	/// Form that warns when a file uses features newer than this build.
	/// </summary>
	public interface IFormFutureFeatureUsed
	{
		OnLoadMessage LoadFile { get; set; }
		void ShowFutureFeatureForm();
	}
}
