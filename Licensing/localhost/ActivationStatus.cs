namespace Ixrorio.Licensing.localhost {
	using System.Diagnostics;
	using System.Xml.Serialization;

	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
	public class ActivationStatus {
		
		private bool isActivatedField;
		
		private string messageField;

		private string licenceStringField;
		
		/// <remarks/>
		public bool IsActivated {
			get {
				return this.isActivatedField;
			}
			set {
				this.isActivatedField = value;
			}
		}
		
		/// <remarks/>
		public string Message {
			get {
				return this.messageField;
			}
			set {
				this.messageField = value;
			}
		}
		
		/// <remarks/>
		public string LicenceString {
			get {
				return this.licenceStringField;
			}
			set {
				this.licenceStringField = value;
			}
		}
	}
}
