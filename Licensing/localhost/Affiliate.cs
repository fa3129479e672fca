namespace Ixrorio.Licensing.localhost {
	using System.Diagnostics;
	using System.Xml.Serialization;

	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
	public class Affiliate {
		
		private int idField;
		
		private string codeField;
		
		/// <remarks/>
		public int Id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
			}
		}
		
		/// <remarks/>
		public string Code {
			get {
				return this.codeField;
			}
			set {
				this.codeField = value;
			}
		}
	}
}
