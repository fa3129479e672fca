namespace Ixrorio.Licensing {

	/// <summary>
	/// Which licensing server address LicServices.GetUrl gives.
	/// </summary>
	public enum UrlType {
		Live,
		TestRemote,
		TestLocal,
		TestRemote_Ecommerce
	}
}
