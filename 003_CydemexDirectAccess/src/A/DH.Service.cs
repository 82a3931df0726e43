using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Xml;

namespace A
{
	/// <summary>
	/// The licence's link to the maker's web service, used by UsageReport: the installation id
	/// written into a report, the service address (appSettings UsageReportServiceUrl), the code
	/// sent along with an upload, and a plain SOAP 1.1 call of one operation with string
	/// parameters.
	/// </summary>
	internal partial class DH
	{
		private const string ServiceNamespace = "http://www.vendor.example/WebServices/";
		private string address = System.Configuration.ConfigurationManager.AppSettings["UsageReportServiceUrl"];

		/// <summary>Installation id: the same for the same licence code.</summary>
		internal Guid IF
		{
			get
			{
				using (MD5 md5 = MD5.Create())
				{
					return new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(code ?? string.Empty)));
				}
			}
		}

		/// <summary>Address of the service; empty when none is set.</summary>
		internal string VD
		{
			get { return address; }
			set { address = value; }
		}

		/// <summary>The licence code, sent along with an upload.</summary>
		internal string HC
		{
			get { return code; }
		}

		/// <summary>
		/// Calls operation method of the service at VD with the parameters names[i] = values[i]
		/// and returns the text of the answer's result element. A SOAP fault or an HTTP error
		/// throws.
		/// </summary>
		internal string SG(string method, string[] names, string[] values)
		{
			StringBuilder body = new StringBuilder();
			using (XmlWriter w = XmlWriter.Create(body, new XmlWriterSettings { OmitXmlDeclaration = true }))
			{
				w.WriteStartElement("s", "Envelope", "http://schemas.xmlsoap.org/soap/envelope/");
				w.WriteStartElement("s", "Body", "http://schemas.xmlsoap.org/soap/envelope/");
				w.WriteStartElement(method, ServiceNamespace);
				for (int i = 0; i < names.Length; i++)
				{
					w.WriteElementString(names[i], ServiceNamespace, values[i]);
				}
				w.WriteEndElement();
				w.WriteEndElement();
				w.WriteEndElement();
			}
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(address);
			request.Method = "POST";
			request.ContentType = "text/xml; charset=utf-8";
			request.Headers["SOAPAction"] = "\"" + ServiceNamespace + method + "\"";
			byte[] data = Encoding.UTF8.GetBytes(body.ToString());
			using (Stream s = request.GetRequestStream())
			{
				s.Write(data, 0, data.Length);
			}
			XmlDocument reply = new XmlDocument();
			using (WebResponse response = request.GetResponse())
			using (Stream s = response.GetResponseStream())
			{
				reply.Load(s);
			}
			XmlNamespaceManager ns = new XmlNamespaceManager(reply.NameTable);
			ns.AddNamespace("s", "http://schemas.xmlsoap.org/soap/envelope/");
			XmlNode result = reply.SelectSingleNode("/s:Envelope/s:Body/*/*", ns);
			if (result == null)
				throw new InvalidOperationException(reply.OuterXml);
			return result.InnerText;
		}
	}
}
