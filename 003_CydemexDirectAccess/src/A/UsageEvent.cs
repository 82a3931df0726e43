using System;
using System.Collections;

namespace A
{
	/// <summary>
	/// One recorded usage event: a name plus start and end times.
	/// </summary>
	internal class UsageEvent
	{
		internal DateTime			m_Start;
		internal DateTime			m_End;
		internal string				m_Name;
		internal Hashtable			m_Properties;
		internal UsageEvent(string name,DateTime start,DateTime end)
		{
			this.m_Name			= name;
			this.m_Start		= start;
			this.m_End			= end;
		}
		public DateTime				StartTime
		{
			get { return m_Start; }
		}
		public DateTime				EndTime
		{
			get { return m_End; }
		}
		public string				Name
		{
			get { return m_Name; }
		}
		/// <summary>
		/// Created on first read, so HasProperties can answer false without allocating a table.
		/// </summary>
		public IDictionary			Properties
		{
			get
			{
				if(m_Properties == null)
					m_Properties = new Hashtable();
				return m_Properties;
			}
		}
		internal bool				HasProperties
		{
			get
			{
				if(m_Properties != null)
					return m_Properties.Count>0;
				return false;
			}
		}
	}
}
