using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Xml;

namespace A
{
	/// <summary>
	/// Collects usage events and properties for one session, writes them as XML and uploads them
	/// through the object set in Service.
	/// </summary>
	internal class UsageReport
	{
		private const uint HashAlgorithmMd5 = 0x8003;

		internal ArrayList m_Events;
		internal Hashtable m_Properties;
		private string m_User = string.Empty;
		private string m_OSVersion = string.Empty;
		private DateTime m_StartDate = DateTime.MinValue;
		private DateTime m_EndDate = DateTime.MinValue;
		internal string m_InstallationId = string.Empty;
		private int m_SystemMetric;
		private string m_ScreenResolution = string.Empty;
		private string m_ApplicationName = string.Empty;
		private float m_ApplicationVersion = 0;
		private float m_FrameworkVersion = 0;
		/// <summary>
		/// End time given to events opened by BeginEvent; EndEvent only closes events whose end
		/// still equals it.
		/// </summary>
		internal static DateTime OpenEventEnd;
		internal DH m_Service;
		public UsageReport()
		{
			Initialize();
		}
		public string User
		{
			set { m_User = value; }
			get { return m_User; }
		}
		public string OSVersion
		{
			set { m_OSVersion = value; }
			get { return m_OSVersion; }
		}
		public DateTime StartDate
		{
			set { m_StartDate = value; }
			get { return m_StartDate; }
		}
		public DateTime EndDate
		{
			set { m_EndDate = value; }
			get { return m_EndDate; }
		}
		public int SystemMetric
		{
			set { m_SystemMetric = value; }
			get { return m_SystemMetric; }
		}
		public string ScreenResolution
		{
			set { m_ScreenResolution = value; }
			get { return m_ScreenResolution; }
		}
		public string ApplicationName
		{
			set { m_ApplicationName = value; }
			get { return m_ApplicationName; }
		}
		public float ApplicationVersion
		{
			set { m_ApplicationVersion = value; }
			get { return m_ApplicationVersion; }
		}
		public float FrameworkVersion
		{
			set { m_FrameworkVersion = value; }
			get { return m_FrameworkVersion; }
		}
		private void Initialize()
		{
			m_Events		= new ArrayList();
			m_Properties	= new Hashtable();
			m_OSVersion		= Environment.OSVersion.ToString();
			m_User			= Environment.UserName;
			// The user name is replaced by the Base64 form of the bytes YH.A returns; if it
			// returns null or no bytes, the plain name stays.
			byte[] y = YH.A(m_User, HashAlgorithmMd5);
			if(y != null)
			{
				if(y.Length>0)
				{
					m_User = Convert.ToBase64String(y);
				}
			}
			// Best effort. An exception leaves the fields not yet set at their defaults, such as
			// SystemMetric 0 or an empty ScreenResolution.
			try 
			{
				m_SystemMetric = (int)VI.BB();
				System.Drawing.Rectangle c = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
				m_ScreenResolution = c.Width.ToString() + DL.B(226338) + c.Height.ToString(); 
			} 
			catch {}

			m_FrameworkVersion = this.VersionToFloat(Environment.Version);


			// GetEntryAssembly can return null when code is called from unmanaged code. The catch
			// then leaves the name empty and the version 0.
			try
			{
				System.Reflection.Assembly assem		= System.Reflection.Assembly.GetEntryAssembly();
				System.Reflection.AssemblyName ASMName	= assem.GetName();
				m_ApplicationName						= ASMName.Name;
				m_ApplicationVersion					= this.VersionToFloat(ASMName.Version);
			}
			catch {}
		}
		/// <summary>
		/// Packs major and minor into one float and drops build and revision. For example 4.0 gives
		/// 4.0, 2.5 gives 2.5 and 3.15 gives 3.15.
		/// </summary>
		private float VersionToFloat(Version version)
		{
			float c = version.Major;
			if(version.Minor<=10)
				c += version.Minor / 10f;
			else
				c += version.Minor / 100f;
			return c;
		}
		public IDictionary Properties
		{
			get { return m_Properties; }
		}
		/// <summary>
		/// Writes one root element with the report attributes, then one child per property and one
		/// per event, with an event's properties nested inside it. Any exception returns false, and
		/// output may then be partly written.
		/// </summary>
		public bool Save(Stream output)
		{
			try
			{
				XH					aa			= new XH(output);
				XmlWriter			a			= new XmlTextWriter(aa, new System.Text.UTF8Encoding(false));
				a.WriteStartElement(DL.B(226345));
				a.WriteAttributeString(DL.B(226368), m_User);
				a.WriteAttributeString(DL.B(226381), m_InstallationId);
				a.WriteAttributeString(DL.B(178971), m_OSVersion);
				// Dates are written as raw ticks in invariant culture so Load reads them back the
				// same way on any locale.
				a.WriteAttributeString(DL.B(226420), m_StartDate.Ticks.ToString(CultureInfo.InvariantCulture.NumberFormat));
				a.WriteAttributeString(DL.B(226439), m_EndDate.Ticks.ToString(CultureInfo.InvariantCulture.NumberFormat));
				a.WriteAttributeString(DL.B(226454), m_SystemMetric.ToString(CultureInfo.InvariantCulture.NumberFormat));
				a.WriteAttributeString(DL.B(226479), m_ScreenResolution);
				a.WriteAttributeString(DL.B(223776), m_ApplicationName);
				a.WriteAttributeString(DL.B(226512), m_ApplicationVersion.ToString(CultureInfo.InvariantCulture.NumberFormat));
				a.WriteAttributeString(DL.B(226533), m_FrameworkVersion.ToString(CultureInfo.InvariantCulture.NumberFormat));
				IDictionaryEnumerator bb = m_Properties.GetEnumerator();
				try
				{
					while(bb.MoveNext())
					{
						DictionaryEntry c	= (DictionaryEntry)bb.Current;
						a.WriteStartElement(DL.B(226554));
						a.WriteAttributeString(DL.B(45890), c.Key as string);
						// A null top-level value is written as the DL.B(226563) text, so Load
						// returns that text, not null.
						a.WriteAttributeString(DL.B(41753), c.Value==null?DL.B(226563):c.Value.ToString());
						a.WriteEndElement();
					}
				}
				finally
				{
					IDisposable aq = bb as IDisposable;
					if(aq != null)
						aq.Dispose();
				}
				IEnumerator bd = m_Events.GetEnumerator();
				try
				{
					while(bd.MoveNext())
					{
						UsageEvent c				= (UsageEvent) bd.Current;
						a.WriteStartElement(DL.B(226576));
						a.WriteAttributeString(DL.B(45890), c.m_Name);
						a.WriteAttributeString(DL.B(226420), c.StartTime.Ticks.ToString(CultureInfo.InvariantCulture.NumberFormat));
						a.WriteAttributeString(DL.B(226439), c.m_End.Ticks.ToString(CultureInfo.InvariantCulture.NumberFormat));
						if(c.HasProperties)
						{
							// Reuses bb. The top-level property enumerator was already disposed
							// above.
							bb = c.Properties.GetEnumerator();
							try
							{
								while(bb.MoveNext())
								{
									DictionaryEntry p			= (DictionaryEntry) bb.Current;
									string v					= p.Value != null?p.Value.ToString():null;
									a.WriteStartElement(DL.B(226554));
									a.WriteAttributeString(DL.B(45890), p.Key.ToString());
									// A null event property leaves out the value attribute, and
									// Load then reads the value back as null.
									if(v != null)
										a.WriteAttributeString(DL.B(41753), v);
									a.WriteEndElement();
								}
							}
							finally
							{
								IDisposable aq = bb as IDisposable;
								if(aq != null)
									aq.Dispose();
							}
						}
						a.WriteEndElement();
					}
				}
				finally
				{
					IDisposable aq = bd as IDisposable;
					if(aq != null)
						aq.Dispose();
				}
				a.WriteEndElement();
				a.Flush();
				a.Close();			
				return true;
			}
			catch 
			{}
			return false;
		}
		/// <summary>
		/// Rebuilds a report from XML that Save wrote. Any failure returns null, including input
		/// with no element, where FirstChild is null. Missing attributes fall back to defaults:
		/// EndDate to MaxValue and FrameworkVersion to 2.
		/// </summary>
		internal static UsageReport Load(Stream input)
		{
			try
			{
                UsageReport           c         = new UsageReport();
                XH                    a         = new XH(input);
                XmlTextReader         s         = new XmlTextReader(a);
                // Prohibit makes the reader throw on a DOCTYPE, which ends in a null result.
                s.DtdProcessing                 = DtdProcessing.Prohibit;
                XmlElementNode temp             = XmlElementNode.Parse(s);
                XmlElementNode        p         = temp.FirstChild;
                c.m_User               = p.GetAttribute(DL.B(226368), string.Empty);
                c.m_InstallationId     = p.GetAttribute(DL.B(226381), string.Empty);
                c.m_OSVersion          = p.GetAttribute(DL.B(178971), string.Empty);
                c.m_StartDate          = p.GetAttribute(DL.B(226420), DateTime.MinValue);
                c.m_EndDate            = p.GetAttribute(DL.B(226439), DateTime.MaxValue);
                c.m_SystemMetric       = p.GetAttribute(DL.B(226454), 0);
                c.m_ScreenResolution   = p.GetAttribute(DL.B(226479), string.Empty);
                c.m_ApplicationName    = p.GetAttribute(DL.B(223776), string.Empty);
                c.m_ApplicationVersion = p.GetAttribute(DL.B(226512), 0.0f);
                c.m_FrameworkVersion   = p.GetAttribute(DL.B(226533), 2f);
				IEnumerator hd = p.Children.GetEnumerator();
				try
				{
					while(hd.MoveNext())
					{
						XmlElementNode d = (XmlElementNode)hd.Current;
						if(d.Name == DL.B(226576))
						{
							string name		= d.GetAttribute(DL.B(45890), string.Empty);
							// A missing or unreadable event time defaults to the time of loading.
							DateTime start	= d.GetAttribute(DL.B(226420), DateTime.UtcNow);
							DateTime end	= d.GetAttribute(DL.B(226439), DateTime.UtcNow);
							UsageEvent ev	= new UsageEvent(name, start, end);
							if(d.HasChildren)
							{
								foreach(XmlElementNode prop in d.Children)
								{
									// Nested property elements without a name attribute are
									// skipped.
									string key = prop.GetAttribute(DL.B(45890), null);
									if(key != null)
										ev.Properties[key] = prop.GetAttribute(DL.B(41753), null);
								}
							}
							c.m_Events.Add(ev);
						}
						else if(d.Name == DL.B(226554))
						{
							// A top-level property without a name attribute is stored under the
							// empty string.
							string key		= d.GetAttribute(DL.B(45890), string.Empty);
							string value	= d.GetAttribute(DL.B(41753), string.Empty);
							if(key != null)
								c.m_Properties[key] = value;
						}
					}
				}
				finally
				{
					IDisposable hw = hd as IDisposable;
					if(hw != null)
						hw.Dispose();
				}
				return c;
			}
			catch
			{}
			return null;
		}
		/// <summary>
		/// StartDate is set once, on the first event; EndDate moves forward with every event. Both
		/// are UTC.
		/// </summary>
		private void UpdateTimestamps()
		{
			if(m_StartDate == DateTime.MinValue)
				m_StartDate = DateTime.UtcNow;
			m_EndDate = DateTime.UtcNow;
		}
		public UsageEvent AddInstantEvent(string name)
		{
			return AddEvent(name,NI.A);
		}
		public UsageEvent BeginEvent(string name)
		{
			return AddEvent(name,NI.B);
		}
		public UsageEvent EndEvent(string name)
		{
			return AddEvent(name,NI.C);
		}
		/// <summary>
		/// NI.A records a zero-length event and NI.B an open one. Any other kind closes the newest
		/// open event with the same name and returns it, or returns null when none matches.
		/// </summary>
		internal UsageEvent AddEvent(string name, NI kind)
		{
			UsageEvent	c	= null;
			UpdateTimestamps();
			DateTime now	= DateTime.UtcNow;


			if(kind == NI.A)
			{
				c = new UsageEvent(name,now,now);
				this.m_Events.Add(c);
				return c;
			}
			else if(kind == NI.B)
			{
				c = new UsageEvent(name,now,UsageReport.OpenEventEnd);
				this.m_Events.Add(c);
				return c;
			}
			// Searches newest first, so repeated begins of one name are closed in reverse order.
			for(int i=this.m_Events.Count-1;i>=0;--i)
			{
				UsageEvent a		= this.m_Events[i] as UsageEvent;
				if(a.m_End != UsageReport.OpenEventEnd)
					continue;
				if(a.m_Name != name)
					continue;
				a.m_End		= now;
				c			= a;
				break;
			}
			return c;
		}
		/// <summary>
		/// Setting Service also sets the installation id that Save writes; null clears it.
		/// </summary>
		public DH Service
		{
			set
			{
				m_Service = value;
				if(m_Service != null)
					m_InstallationId = m_Service.IF.ToString();
				else m_InstallationId = string.Empty;
			}
			get { return m_Service; }
		}
		public bool SendFile(string path)
		{
			try
			{
				using(FileStream stream = File.OpenRead(path))
				{
					return SendStream(stream);
				}
			}
			catch
			{}
			return false;
		}
		/// <summary>
		/// Reads the whole stream in one Read call. A short read or a stream without Length, such
		/// as a non-seekable one, returns false.
		/// </summary>
		public bool SendStream(Stream input)
		{
			try
			{
				byte[] data = new byte[input.Length];
				if(input.Read(data,0,data.Length) == data.Length)
					return Upload(data);
			}
			catch
			{}
			return false;
		}
		/// <summary>
		/// Uploads every matching file in folder and deletes only the ones sent, so failed files
		/// stay for a later call. sent and total are reset to 0 first, even when the folder is
		/// missing.
		/// </summary>
		public void SendFiles(string folder, string extension, ref int sent, ref int total)
		{
			sent=0;
			total=0;
			if(!Directory.Exists(folder))
				return;

			string[]X= Directory.GetFiles(folder, "*"+extension);
			foreach(string x in X)
			{
				total=total+1;
				if(SendFile(x))	
				{
					sent = sent+1;					
					File.Delete(x);
				}				
			}
		}
		/// <summary>
		/// Throws InvalidOperationException when no Service is set or when WH.R(m_Service.VD) is
		/// true. Other failures return false.
		/// </summary>
		public bool Send()
		{
			if(m_Service == null)
				throw new InvalidOperationException(DL.B(226591));
			else if(WH.R(m_Service.VD))
				throw new InvalidOperationException(DL.B(226662));
			
			try
			{
				MemoryStream stream = new MemoryStream();
				if(Save(stream))
				{
					byte[] data = stream.ToArray();
					return Upload(data);
				}
			}
			catch
			{}
			return false;
		}
		public bool SendData(byte[] data)
		{
			try
			{
				return Upload(data);
			}
			catch
			{}
			return false;
		}
		internal bool Upload(byte[] data)
		{
			try
			{
				// Sends the data as Base64 together with the service's HC value. The reply must
				// parse as an integer equal to the raw byte count; for example 1024 bytes become
				// 1368 Base64 characters and the reply must be 1024. With no Service set, the
				// catch returns false.
				string			B		= Convert.ToBase64String(data);
				string[]		C		= 
				{
					DL.B(226761),
					DL.B(219525)
				};
				string[]		D		= 
				{
					B,
					m_Service.HC
				};
				string			E		= m_Service.SG(DL.B(226780),C, D);
				int				F		= int.Parse(E);
				return F == data.Length;
			}
			catch
			{}
			return false;
		}
	}
}
