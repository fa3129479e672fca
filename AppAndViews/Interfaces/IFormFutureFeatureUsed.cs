namespace Ixrorio.AppAndViews.Interfaces
{
	/// <summary>
	/// Form that warns when a file uses features newer than this build.
	/// </summary>
	public interface IFormFutureFeatureUsed
	{
		OnLoadMessage LoadFile { get; set; }
		/// <summary>
		/// The features the file named, shown in the form.
		/// </summary>
		string Report { set; }
		void ShowFutureFeatureForm();
	}
}
