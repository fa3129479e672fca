using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using Ixrorio.Licensing.localhost;

namespace Ixrorio.Licensing
{
	/// <summary>
	/// The licence state of one product assembly. The licence is a signed XML file in the user's
	/// application-data folder, bound to the product and to this machine; a new one comes from the
	/// licence server (ActivationServer) in exchange for an e-mail address and a code.
	/// </summary>
	public partial class IxrorioLicenseManager
	{
		private Assembly product;
		private LicenseMessages messages;

		/// <summary>
		/// The key that checks licence signatures. The maker's public key is not part of this
		/// source, so none is set and no licence verifies.
		/// </summary>
		private RSA publicKey = null;

		public IxrorioLicenseManager(Assembly product)
		{
			this.product = product;
			messages = new LicenseMessages(this);
			ServerUrl = ConfigurationManager.AppSettings["LicenceServerUrl"] ?? "http://localhost:8731/CrmHub.asmx";
		}

		/// <summary>
		/// The licence server's address (setting LicenceServerUrl).
		/// </summary>
		public string ServerUrl { get; set; }

		public string ProductName
		{
			get { return product.GetName().Name; }
		}

		public string LicenseFile
		{
			get
			{
				string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ProductName);
				return Path.Combine(folder, ProductName + ".lic");
			}
		}

		/// <summary>
		/// Identifies this computer from its hardware and system ids (a hash of them, as hex).
		/// </summary>
		public string MachineId
		{
			get
			{
				string ids = HardwareIds.GetProcessorId() + HardwareIds.GetDiskSerial() + HardwareIds.GetAdapterMacAddress()
					+ SystemInfo.GetOperatingSystemId() + SystemInfo.GetRegistryMachineIds() + SystemInfo.GetComputerName();
				using (SHA1 sha = SHA1.Create())
				{
					return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(ids))).Replace("-", String.Empty);
				}
			}
		}

		/// <summary>
		/// True when the licence file holds a licence that verifies for this product and machine.
		/// </summary>
		public bool IsLicensed
		{
			get { return File.Exists(LicenseFile) && Verify(File.ReadAllText(LicenseFile)); }
		}

		public LicenseMessages Messages
		{
			get { return messages; }
		}

		/// <summary>
		/// Asks the licence server to activate this product on this machine. The licence it sends
		/// is kept only if it verifies; otherwise the answer is a refusal.
		/// </summary>
		public ActivationStatus Activate(string email, string code)
		{
			ActivationStatus status;
			try
			{
				ActivationServer server = new ActivationServer();
				server.Url = ServerUrl;
				status = server.Activate(email, code, MachineId, ProductName);
			}
			catch (Exception e)
			{
				// ActivationServer reads its credentials from hidden strings; that failure, like a
				// lost connection, ends here as a refusal.
				status = new ActivationStatus();
				status.Message = e.Message;
			}
			status.IsActivated = status.IsActivated && Install(status.LicenceString);
			return status;
		}

		/// <summary>
		/// Keeps a licence (from the server or a file the user chose) if it verifies.
		/// </summary>
		public bool Install(string licence)
		{
			if (!Verify(licence))
			{
				return false;
			}
			Directory.CreateDirectory(Path.GetDirectoryName(LicenseFile));
			File.WriteAllText(LicenseFile, licence);
			LicServices.SetFullControlPermissionsEveryone(LicenseFile);
			return true;
		}

		/// <summary>
		/// Checks a licence: well-formed XML, one signature that the public key confirms, issued
		/// for this product and this machine.
		/// </summary>
		internal bool Verify(string licence)
		{
			try
			{
				XmlDocument document = new XmlDocument();
				document.PreserveWhitespace = true;
				document.LoadXml(licence);
				XmlNodeList signatures = document.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl);
				if (signatures.Count != 1 || publicKey == null)
				{
					return false;
				}
				SignedXml signed = new SignedXml(document);
				signed.LoadXml((XmlElement)signatures[0]);
				XmlElement root = document.DocumentElement;
				return signed.CheckSignature(publicKey) && root.GetAttribute("product") == ProductName && root.GetAttribute("machine") == MachineId;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
