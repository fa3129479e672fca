/*
 * SOAP client proxy with one call: Activate sends e-mail, code, machine id and product as a
 * wrapped literal request.
 */
namespace Ixrorio.Licensing.localhost {
	using System.Web.Services;
	using System.Web.Services.Description;
	using System.Web.Services.Protocols;

	/// <summary>
	/// Web-service proxy for the licensing server; ActivationServer derives from it.
	/// </summary>
	[WebServiceBinding(Name="CrmHubSoap", Namespace="http://tempuri.org/")]
	public class CrmHub : SoapHttpClientProtocol {

		public CrmHub() {
		}

		/// <remarks/>
		[SoapDocumentMethod("http://tempuri.org/Activate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=SoapBindingUse.Literal, ParameterStyle=SoapParameterStyle.Wrapped)]
		public ActivationStatus Activate(string email, string code, string machineId, string product) {
			// Invoke returns the decoded response parts; the first is the ActivationStatus.
			object[] results = this.Invoke("Activate", new object[] {
						email,
						code,
						machineId,
						product});
			return ((ActivationStatus)(results[0]));
		}
	}
}
