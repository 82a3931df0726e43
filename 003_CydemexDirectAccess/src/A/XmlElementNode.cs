using System;
using System.Collections;
using System.Xml;
using System.Globalization;

namespace A
{
	/// <summary>
	/// Small element tree built from an XmlReader. It keeps only element names, attributes and
	/// child elements; text, comments and other nodes are dropped.
	/// </summary>
	internal class XmlElementNode
	{
		internal string Name;
		internal ArrayList m_Children;
		internal Hashtable m_Attributes;
		internal XmlElementNode(){}
		public override string ToString()
		{
			return Name;
		}
		internal bool HasChildren
		{
			get
			{
				if(m_Children != null)
					return m_Children.Count>0;
				return false;
			}
		}
		/// <summary>
		/// Created on first access. HasChildren, FirstChild and LastChild read it without creating
		/// it.
		/// </summary>
		internal ArrayList Children
		{
			get
			{
				if(m_Children == null)
					m_Children = new ArrayList();
				return m_Children;
			}
		}
		internal XmlElementNode FirstChild
		{
			get
			{
				if(m_Children == null || m_Children.Count<1)
					return null;
				return m_Children[0] as XmlElementNode;
			}
		}
		internal XmlElementNode LastChild
		{
			get
			{
				if(m_Children == null || m_Children.Count<1)
					return null;
				return m_Children[m_Children.Count-1] as XmlElementNode;
			}
		}
		internal Hashtable Attributes
		{
			get
			{
				if(m_Attributes == null)
					m_Attributes	= new Hashtable();
				return m_Attributes;
			}
		}
		/// <summary>
		/// Returns an unnamed root whose children are the document's top-level elements, so callers
		/// take FirstChild for the real root. The stack holds the open elements.
		/// </summary>
		internal static XmlElementNode Parse(XmlReader reader)
		{
			ArrayList stack			= new ArrayList();
			stack.Add(new XmlElementNode());
			while(reader.Read())
			{
				switch(reader.NodeType)
				{
					case XmlNodeType.Element:
						bool	isEmpty		= reader.IsEmptyElement;
						XmlElementNode	node		= new XmlElementNode();
						node.Name			= reader.Name;
						if(reader.HasAttributes)
						{
							reader.MoveToFirstAttribute();
							// Attributes are keyed by local name, so prefixes are dropped. Two
							// attributes with the same local name make Hashtable.Add throw, and
							// parsing stops.
							node.Attributes.Add(reader.LocalName, reader.Value);

							while(reader.MoveToNextAttribute())
							{
								node.Attributes.Add(reader.LocalName, reader.Value);
							}
						}
						XmlElementNode	parent		= stack[stack.Count-1] as XmlElementNode;
						parent.Children.Add(node);
						// An empty element such as <a/> raises no EndElement, so it must not be
						// pushed.
						if(!isEmpty)
							stack.Add(node);
						break;

					case XmlNodeType.EndElement:
						stack.RemoveAt(stack.Count-1);
						continue;
				}
			}
			return stack[0] as XmlElementNode;
		}
		/// <summary>
		/// Always returns a new list, which is empty when nothing matches.
		/// </summary>
		internal ArrayList GetChildren(string name)
		{
			ArrayList c = new ArrayList();
			if(m_Children == null)
				return c;
			foreach(XmlElementNode child in m_Children)
			{
				if(child.Name == name)
				{
					c.Add(child);
				}
			}
			return c;
		} 
		/// <summary>
		/// Every GetAttribute overload returns defaultValue when the attribute is missing or does
		/// not parse. Numbers use invariant culture, so "1.5" reads the same on every locale.
		/// </summary>
		internal int GetAttribute(string name, int defaultValue)
		{
			int C	= defaultValue;
			try
			{
				if(this.m_Attributes != null)
				{
					object o    = this.m_Attributes[name];
					if(o != null)
					{
						C = int.Parse((string) o, CultureInfo.InvariantCulture.NumberFormat);
					}
				}
			}
			catch
			{}
			return C;
		}
		internal long GetAttribute(string name, long defaultValue)
		{
			long C	= defaultValue;
			try
			{
				if(this.m_Attributes != null)
				{
					object o    = this.m_Attributes[name];
					if(o != null)
					{
						C = long.Parse((string) o, NumberStyles.Integer, CultureInfo.InvariantCulture.NumberFormat);
					}
				}
			}
			catch
			{}
			return C;
		}
		internal float GetAttribute(string name, float defaultValue)
		{
			float C	= defaultValue;
			try
			{
				if(this.m_Attributes != null)
				{
					object o    = this.m_Attributes[name];
					if(o != null)
					{
						C = float.Parse((string) o, CultureInfo.InvariantCulture.NumberFormat);
					}
				}
			}
			catch
			{}
			return C;
		}
		internal DateTime GetAttribute(string name, DateTime defaultValue)
		{
			DateTime C	= defaultValue;
			try
			{
				if(this.m_Attributes != null)
				{
					object o    = this.m_Attributes[name];
					if(o != null)
					{
						// Read as raw ticks to match UsageReport.Save; "0" gives
						// DateTime.MinValue. Out-of-range ticks throw, and defaultValue is
						// returned.
						long l	= long.Parse((string) o, NumberStyles.Integer, CultureInfo.InvariantCulture.NumberFormat);
						C		= new DateTime(l);
					}
				}
			}
			catch
			{}
			return C;
		}
		internal bool GetAttribute(string name, bool defaultValue)
		{
			bool C	= defaultValue;
			try
			{
				if(this.m_Attributes != null)
				{
					object o    = this.m_Attributes[name];
					if(o != null)
					{
						// bool.Parse accepts only "true" or "false", in any letter case and with
						// surrounding spaces.
						C = bool.Parse((string)o);
					}
				}
			}
			catch
			{}
			return C;
		}
		internal string GetAttribute(string name, string defaultValue)
		{
			string C	= defaultValue;
			try
			{
				if(this.m_Attributes != null)
				{
					object o    = this.m_Attributes[name];
					if(o != null)
						C = (string) o;
				}
			}
			catch
			{}
			return C;
		}
	}
}
