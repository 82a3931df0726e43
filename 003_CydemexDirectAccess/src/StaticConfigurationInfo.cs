using System;
using System.Configuration;
using System.Windows.Forms;
using System.IO;
using LogLibrary;
using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess
{
	public class StaticConfigurationInfo
	{
		private string m_settingsFolder;
		private bool m_ReadOnly;
		private bool m_StartAsAdmin;
		private string m_licensekey;
		private string m_DefaultDb;
		
		public StaticConfigurationInfo()
		{
		}

		public string SettingsFolder
		{
			set { m_settingsFolder = value; }
			get { return m_settingsFolder; }
		}


		public bool ReadOnly
		{
			set { m_ReadOnly = value; }
			get { return m_ReadOnly; }
		}


		public bool StartAsAdmin
		{
			set { m_StartAsAdmin = value; }
			get { return m_StartAsAdmin; }
		}


		public string LicenseKey
		{
			set { m_licensekey = value; }
			get { return m_licensekey; }
		}


		public string DefaultDb
		{
			set { m_DefaultDb = value; }
			get { return m_DefaultDb; }
		}


		/// <summary>
		/// Builds startup settings from appSettings and the license file. Every value except
		/// SettingsFolder gets a default first, so missing keys leave empty strings or false.
		/// </summary>
		public static StaticConfigurationInfo ReadConfigData()
		{
			StaticConfigurationInfo sci = new StaticConfigurationInfo();

			sci.SettingsFolder	= ConfigurationManager.AppSettings["SettingsFolder"];

			sci.LicenseKey	= string.Empty;

			sci.DefaultDb		= string.Empty;
			sci.ReadOnly		= false;
			sci.StartAsAdmin = false;



			string db	= ConfigurationManager.AppSettings["DefaultDb"];
			if(!CommandHelper.IsNullOrEmpty(db))
			{
				// A DefaultDb entry that names a file that does not exist is ignored.
				if(File.Exists(db))
				{
					sci.DefaultDb = db;
					Logger.Main.LogMessage(string.Format("Default Database: {0}", db)); 
					
				}
			}



			string s	= ConfigurationManager.AppSettings["ReadOnly"];
			bool b		= false;
			// A missing key or any text other than true or false leaves ReadOnly false.
			if(Boolean.TryParse(s, out b))
				sci.ReadOnly	= b;


			//read license key

			string licPath = Path.Combine(Application.StartupPath, "Phrase.lic");

			Logger.Main.LogMessage("check if there is already a license key"); 
			// Failures reading the license file are logged and swallowed, so startup goes on with
			// an empty LicenseKey.
			try
			{
				if(File.Exists(licPath))
				{
					string license = File.ReadAllText(licPath);

					if(!CommandHelper.IsNullOrEmpty(license))
					{
						sci.LicenseKey = license;

						Logger.Main.LogMessage("license key found");  
					}
				}
			} 
			catch(Exception e)
			{
				Logger.Main.LogException("checking license key fails..", e); 
			}




			return sci;
		}
	}
}
