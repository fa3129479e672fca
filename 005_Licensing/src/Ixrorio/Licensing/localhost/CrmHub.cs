namespace Ixrorio.Licensing.localhost {
	using System.Web.Services;
	using System.Web.Services.Protocols;

	/// <summary>
	/// Web-service proxy for the licensing server; ActivationServer derives from it.
	/// </summary>
	[WebServiceBinding(Name="CrmHubSoap", Namespace="http://tempuri.org/")]
	public class CrmHub : SoapHttpClientProtocol {

		public CrmHub() {
		}
	}
}
