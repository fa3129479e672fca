// STAND-IN: not the real licence server. It plays, on this machine, the licence web service
// (CrmHub, operation Activate) and the update-check server, for running and testing. It refuses
// every activation and answers the latest version number it was started with.
using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace LicenseServer
{
	public class Server
	{
		private HttpListener listener = new HttpListener();
		private string latestVersion;

		/// <summary>
		/// prefix is the address served, e.g. http://localhost:8731/.
		/// </summary>
		public Server(string prefix, string latestVersion)
		{
			listener.Prefixes.Add(prefix);
			this.latestVersion = latestVersion;
		}

		public void Start()
		{
			listener.Start();
			listener.BeginGetContext(Receive, null);
		}

		public void Stop()
		{
			listener.Close();
		}

		private void Receive(IAsyncResult result)
		{
			HttpListenerContext context;
			try
			{
				context = listener.EndGetContext(result);
				listener.BeginGetContext(Receive, null);
			}
			catch (Exception)
			{
				return;
			}
			string path = context.Request.Url.AbsolutePath;
			string body = String.Empty;
			if (path.EndsWith("/latest-version"))
			{
				context.Response.ContentType = "text/plain";
				body = latestVersion;
			}
			else if (path.EndsWith("/CrmHub.asmx") && context.Request.HttpMethod == "POST")
			{
				context.Response.ContentType = "text/xml; charset=utf-8";
				using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
				{
					body = Refuse(reader.ReadToEnd());
				}
			}
			else
			{
				context.Response.StatusCode = 404;
			}
			byte[] bytes = Encoding.UTF8.GetBytes(body);
			context.Response.OutputStream.Write(bytes, 0, bytes.Length);
			context.Response.Close();
		}

		/// <summary>
		/// Answers a SOAP Activate request with an ActivationStatus that is not activated.
		/// </summary>
		private static string Refuse(string request)
		{
			XmlDocument document = new XmlDocument();
			document.LoadXml(request);
			XmlNamespaceManager names = new XmlNamespaceManager(document.NameTable);
			names.AddNamespace("t", "http://tempuri.org/");
			XmlNode code = document.SelectSingleNode("//t:Activate/t:code", names);
			XmlNode product = document.SelectSingleNode("//t:Activate/t:product", names);
			string message = "The code '" + (code == null ? String.Empty : code.InnerText) + "' does not activate "
				+ (product == null ? String.Empty : product.InnerText) + ".";
			return "<?xml version=\"1.0\" encoding=\"utf-8\"?>"
				+ "<soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
				+ "<ActivateResponse xmlns=\"http://tempuri.org/\"><ActivateResult>"
				+ "<IsActivated>false</IsActivated><Message>" + SecurityElement.Escape(message) + "</Message>"
				+ "</ActivateResult></ActivateResponse></soap:Body></soap:Envelope>";
		}

		/// <summary>
		/// LicenseServer.exe [prefix [latest version]]
		/// </summary>
		public static void Main(string[] args)
		{
			Server server = new Server(args.Length > 0 ? args[0] : "http://localhost:8731/", args.Length > 1 ? args[1] : "1.0.0.0");
			server.Start();
			Console.WriteLine("Licence server stand-in listening.");
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
