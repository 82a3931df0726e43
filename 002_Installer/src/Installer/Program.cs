using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;
using Cydemex.PhraseExpander.InstallHelper;

namespace Installer
{
    /// <summary>
    /// Console entry point for the installer. Each recognized switch runs its own block
    /// independently. Usage text is printed only when no switch matched.
    /// </summary>
    static class Program
    {
        public const string AppName = "PhraseExpander";
        public const string UninstallArg = "/uninstall";
        public const string UninstallAllArg = "/uninstallall";
        public const string CreateAutorunArg = "/createAutorun";
        public const string CloseArg = "/close";
        public const string StdUserArg = "/stduser";
        public const string ShortcutExtension = ".lnk";
        public const string ProductName = "Cydemex PhraseExpander";
        public const string CompanyRegistryKey = "SOFTWARE\\Cydemex";
        const string ExecutableName = "PhraseExpander.exe";
        public const string AppFolderName = "PhraseExpander";
        public static string RegistryKeyPath = String.Format(I.N(1079), I.N(469));

        [System.STAThreadAttribute()]
        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.Demand, Name = "FullTrust")]
        [LoaderOptimization(LoaderOptimization.MultiDomainHost)]
        static void Main(string[] args)
        {
            // Runs before any argument handling, so a detected debugger stops all actions.
            DebuggerDetector.ThrowIfDebugged();

            // Switches are matched exactly, including case, against the full command line, which
            // includes the executable path.
            bool Uninstall = ExistsSwitch(I.N(195));
            bool UninstallAll = ExistsSwitch(I.N(216));
            bool CreateAutorun = ExistsSwitch(I.N(243));
            bool Debug = ExistsSwitch(I.N(169));

            System.Console.WriteLine((object)args);
            bool ArgUsed = false;

            //  CreateAutorun
            if (CreateAutorun)
            {
                ArgUsed = true;

                //  Startup folder
                string startupFolder = System.IO.Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.Startup),
                    I.N(272));

                //  Create shortcut
                try
                {
                    // The shortcut is created inside the user's Startup folder. Any failure is
                    // swallowed, so the installer continues without autorun.
                    ShellShortcut shortcut = new ShellShortcut(startupFolder);
                    shortcut.Description = I.N(329);
                    shortcut.Path = System.IO.Path.Combine(
                        Application.StartupPath,
                        I.N(378));
                    shortcut.Arguments = I.N(415);
                    shortcut.Save();
                    // Dispose is skipped when Save throws, because the catch follows directly.
                    shortcut.Dispose();
                }
                catch { }
            }


            if (Debug)
            {
                ArgUsed = true;
                ClosePhraseExpater();
            }


            // Removal deletes only the shortcut file. A missing file is not an error.
            if (Uninstall)
            {
                ArgUsed = true;

                //  Delete the autorun shortcut if it exists.
				try
				{
					string startupFolder = System.IO.Path.Combine(
						Environment.GetFolderPath(Environment.SpecialFolder.Startup),
						I.N(272));

					if (File.Exists(startupFolder))
						File.Delete(startupFolder);
				} 
				catch {}
            }
 

            if(UninstallAll)
            {
                ArgUsed = true;

                //  Delete settings and uninstall entry
                try
                {
                    RegistryKey CU = Registry.CurrentUser;

                    //  Delete the uninstall entry
                    try
                    {
                        // This removes the uninstall entry. The company key is then deleted only
                        // when no other product subkeys remain under it.
                        CU.DeleteSubKeyTree(Program.RegistryKeyPath);

                        //  Open the company key to see if we can delete it.
                        RegistryKey companyKey = CU.OpenSubKey(I.N(432), false);
                        // If the company key is missing, OpenSubKey returns null and this line
                        // throws NullReferenceException. That escapes the inner ArgumentException
                        // catch, so the outer catch also skips the folder deletion.
                        int keyCount = companyKey.SubKeyCount;
                        companyKey.Close();
                        if (keyCount == 0)
                        {
                            CU.DeleteSubKeyTree(I.N(432));
                        }
                    } 
                    catch(ArgumentException) {}
                    
                
                    //  Remove phrasexpander application folder
                    string appFolder = System.IO.Path.Combine(
                        Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                        I.N(469));
                    // The delete is recursive. If any file is locked, it throws and the outer
                    // catch leaves the folder partly deleted.
                    if (Directory.Exists(appFolder))
                        Directory.Delete(appFolder, true);
                }
				catch {}
            }


            // Usage help is printed only when none of the recognized switches was present.
            if (!ArgUsed)
            {
                System.Console.WriteLine("");
                System.Console.WriteLine(String.Format(I.N(498), I.N(469)));
                System.Console.WriteLine("");
                System.Console.WriteLine(String.Format(I.N(605), I.N(378)));
                System.Console.WriteLine("");
                System.Console.WriteLine(String.Format(I.N(735), I.N(469)));
                System.Console.WriteLine(String.Format(I.N(812), I.N(469)));
                System.Console.WriteLine(I.N(911));                
            }
        }

        /// <summary>
        /// Checks to see a specified switch exists on the command line.
        /// </summary>
        /// <param name="switchStr"></param>
        /// <returns></returns>
        static bool ExistsSwitch(string switchStr)
        {
            foreach (string arg in System.Environment.GetCommandLineArgs())
            {
                if (arg == switchStr) 
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Close all PE v4 and v5 instances
        /// </summary>
        static void ClosePhraseExpater()
        {
            // Closes both versions in turn. An exception from the first call prevents the second.
            DataExchangeV4.ClosePhraseExpander();
            DataExchangeV5.ClosePhraseExpander();
        }
    }



}
