/*
 * Gathers static shell helpers: starting files, folders and web addresses as processes, building
 * the program's web links, showing file, folder and save dialogs, reading .url shortcut files, and
 * finding which executable or Explorer location owns a window. Most link openers call
 * PrepareInternalLink, which passes the address through Constants.BuildCampaignUrl before OpenLink
 * starts it. Launches go through LaunchFile, which fills a ProcessInfo that LaunchProcess turns
 * into a Process. The dialogs read and write ConfigurationManager.Instance().Lastpath, so each
 * confirmed pick sets the start folder of the next dialog. Failures are mostly logged and shown in
 * message boxes; LaunchProcess instead throws its start failures to the caller.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LogLibrary;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Execution;
using Custom = A.QD;
using Cydemex.DirectAccess.Execution.Mapi;
using Cydemex.DirectAccess.UI;
using SHDocVw;
using ShellWindows = SHDocVw.ShellWindowsClass;
using Form = System.Windows.Forms.Form;
using Control = System.Windows.Forms.Control;

namespace Cydemex.DirectAccess.Helpers
{
    public partial class FileSystemHelper
    {
        /// <summary>File dialog filters the helpers' callers pass.</summary>
        internal class FileType : global::PhraseExpander.Languages_en.Resources
        {
        }

        /// <summary>Opens a file, folder or address with its program, in a normal window.</summary>
        public static void LaunchFile(string destination, string launchfrom, string param)
        {
            // Passes false for both runAsAdmin and openWebsite, so there is no "runas" verb and no
            // address rewriting. Start failures thrown by LaunchProcess still reach the caller.
            LaunchFile(destination, launchfrom, param, new WindowAppearance(ProcessWindowStyle.Normal), false, false);
        }

        /// <summary>Process name of the other text expander whose running copy the program warns about.</summary>
        public static string PhraseexpressProcessName { get { return global::A.DL.B(43144); } }

        public FileSystemHelper()
        {
        }

        #region Static members

        /// <summary>
        /// Hands the string to the shell through Process.Start, so the system's handler for that
        /// path or address opens it. Win32Exception and InvalidOperationException are logged and
        /// shown; any other exception propagates.
        /// </summary>
        public static void OpenLink(string link)
        {
            // The message is built before the attempt so both catch branches can show the same
            // text with the link filled in.
            string msg = string.Format(Strings.CannotConnectToTheURL, link);

            try
            {
                Process p = Process.Start(link);                
            }
            catch (Win32Exception e)
            {
                Logger.Main.LogException(e);
                // For a Win32Exception on a link starting with constHttpPrefix or
                // constHttpsPrefix, only the log entry is written. The message box appears only
                // for other links, such as a local path.
                if (!link.StartsWith(constHttpPrefix))
                if (!link.StartsWith(constHttpsPrefix))
                {
                    DialogResult result = MessageBox.Show(msg, Strings.ConnectionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);                    
                }
            }
            catch (InvalidOperationException e)
            {
                Logger.Main.LogException(e);
                // This branch shows the dialog whatever the link's prefix.
                DialogResult result = XtraMessageBox.Show(msg, Strings.ConnectionError, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);                
            }
        }

        /// <summary>
        /// Returns true only for a non-empty name whose extension is .url in any letter case. For
        /// example, "Site.URL" passes and "site.url.txt" does not.
        /// </summary>
        public static bool IsLink(string filename)
        {
            if (!CommandHelper.IsNullOrEmpty(filename))
            {
                if (Path.GetExtension(filename).ToLower() == ".url")
                {
                    return true;
                }
            }
            return false;
        }

        public static void OpenQuickStartTutorial()
        {
            // The tutorial address comes from the same switch as the other fixed links, then gets
            // campaign parameters in PrepareInternalLink.
            PrepareInternalLink(GetLocalizableResource(LocalizableResources.QuickStartTutorial));
        }

        public static void OpenVideoCourseRegistration()
        {
            PrepareInternalLink(Constants.VIDEO_COURSE_URL);
        }

        public static void OpenDownloadGlossariesLink()
        {
            PrepareInternalLink(Constants.GLOSSARIES_URL);
        }

        public static void OpenMigrationTutorial()
        {
            PrepareInternalLink(Constants.MIGRATION_DA2_URL);
        }


        /// <summary>
        /// A licensed copy appends its serial number and customer email as query parameters. An
        /// unlicensed one appends a pid value from InstallationNumberGenerator and swaps the
        /// version token.
        /// </summary>
        public static void OpenBuyNowURL()
        {
            string link = GetLocalizableResource(LocalizableResources.Buynow);
            // Start.SerialNumber chooses the branch. For example, serial S and email E give the
            // buy address followed by "?license=S&email=E".
            if (!String.IsNullOrEmpty(Start.SerialNumber))
                link += "?license=" + Start.SerialNumber + "&email=" + Start.CustomerEmail;
            else
            {
                // generate installation number if not yet licensed
                link += "&pid=";
                // The number is generated even when IsLicensedCached is true; in that case it is
                // not appended, and the link ends with "&pid=".
                int w = 0;
                using (InstallationNumberGenerator svc = new InstallationNumberGenerator())
                {
                    w = svc.Generate();
                }
                if (!Start.IsLicensedCached)
                    link += w;

                // Replaces the Constants.APP_VERSION token with APP_VERSION_NUMONLY, on the
                // unlicensed branch only.
                link = link.Replace(Constants.APP_VERSION, Constants.APP_VERSION_NUMONLY);
                
            }
            PrepareInternalLink(link);
        }

        /// <summary>
        /// Every internal link passes through Constants.BuildCampaignUrl and then OpenLink, so
        /// error reporting is OpenLink's.
        /// </summary>
        public static void PrepareInternalLink(String linkname)
        {
            var link = Constants.BuildCampaignUrl(linkname);
            OpenLink(link);
        }

        /// <summary>
        /// Case-insensitive prefix check against the two protocol constants. Null, empty text or
        /// text without either prefix gives false; nothing else about the address is checked.
        /// </summary>
        public static bool IsUrl(string text)
        {
            if (string.IsNullOrEmpty(text))
                return false;

            if (text.StartsWith(constHttpPrefix, StringComparison.OrdinalIgnoreCase))
                return true;

            if (text.StartsWith(constHttpsPrefix, StringComparison.OrdinalIgnoreCase))
                return true;

            return false;
        }

        /// <summary>
        /// Writes the response body to fileName only when the status is OK, Moved or Redirect and
        /// the content type starts with constImageContentPrefix. Otherwise nothing is written and
        /// no error is raised. An error status or network failure makes GetResponse throw
        /// WebException to the caller.
        /// </summary>
        public static void DownloadRemoteImageFile(string uri, string fileName)
        {            
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            HttpWebResponse response = (HttpWebResponse)request.GetResponse();
            if (response.StatusCode == HttpStatusCode.OK || response.StatusCode == HttpStatusCode.Moved || response.StatusCode == HttpStatusCode.Redirect)
            {
                if (response.ContentType.StartsWith(constImageContentPrefix, StringComparison.OrdinalIgnoreCase))
                {
                    using (Stream inputStream = response.GetResponseStream())
                    {
                        using (Stream outputStream = File.Create(fileName))
                        {
                            // Copies in 4096-byte chunks. The loop ends after Read returns 0, and
                            // the zero-length Write before that check writes nothing. File.Create
                            // replaces an existing file.
                            byte[] buffer = new byte[4096];
                            int bytesRead;
                            do
                            {
                                bytesRead = inputStream.Read(buffer, 0, buffer.Length);
                                outputStream.Write(buffer, 0, bytesRead);
                            } while (bytesRead != 0);
                        }
                    }
                }                
            }            
        }

        public static void OpenProComparisonUrl()
        {
            string link = Constants.COMPARE_EDITIONS_URL;
            FileSystemHelper.PrepareInternalLink(link);
        }

        /// <summary>
        /// A null message keeps the form's own text. The dialog is disposed when the using block
        /// ends, whichever way it was shown.
        /// </summary>
        public static void ShowUpgradeToProDialog(Control parent, string message = null)
        {   
            using (FormUpgradeToPro upgradeform = new FormUpgradeToPro())
            {   
                if (message != null)
                {
                    upgradeform.SetMessage(message);
                }

                // With a parent, the dialog is modal to it and centred on it. Without one, it is
                // centred on the screen and kept topmost so other windows cannot cover it.
                if (parent != null)
                {
                    upgradeform.StartPosition = FormStartPosition.CenterParent;
                    DialogResult result = upgradeform.ShowDialog(parent);
                }
                else
                {
                    upgradeform.StartPosition = FormStartPosition.CenterScreen;
                    upgradeform.TopMost = true;
                    DialogResult result = upgradeform.ShowDialog();
                }
            }
        }


        public static void OpenUpgradeURL()
        {
            // The flag is the negation of IsStandardEditionCached(). A copy that is not standard
            // edition therefore gets UPGRADE_PRO_URL, and a standard one keeps UPGRADE_URL.
            bool isInStandardMode = !Start.IsStandardEditionCached();
            string link = Constants.UPGRADE_URL;
            if (isInStandardMode)
                link = Constants.UPGRADE_PRO_URL;

            link = link.Replace(Constants.APP_VERSION, Constants.APP_VERSION_NUMONLY);

            FileSystemHelper.PrepareInternalLink(link);
        }

        public static string GetDisplayedWebsite()
        {
            return constWebsite;
        }

        public static string GetDisplayedEmail()
        {
            return constEmail;
        }

        /// <summary>
        /// Maps each listed resource to a fixed constant, with no culture lookup.
        /// NewVersionDownload yields an empty string, and any unlisted value falls back to
        /// constWebsite.
        /// </summary>
        public static string GetLocalizableResource(LocalizableResources res)
        {
            switch (res)
            {
                case LocalizableResources.Buynow:
                    return Constants.BUYNOW_URL;
                case LocalizableResources.RequestSupport:
                    return Constants.EMAIL_SUPPORT;
                case LocalizableResources.RequestSupportSales:
                    return Constants.EMAIL_LICENSING;
                case LocalizableResources.Homepage:
                    return Constants.WEBSITE;
                case LocalizableResources.DownloadsURL:
                    return Constants.DOWNLOADS_URL;
                case LocalizableResources.QuickStartTutorial:
                    return Constants.QUICK_TUTORIAL_URL;
                case LocalizableResources.NewVersionDownload:
                    return string.Empty;
                default:
                    return constWebsite;
            }
        }

        /// <summary>
        /// A null or empty pagename opens the whole help file through OpenHelpFile instead of
        /// jumping to a topic.
        /// </summary>
        public static void DisplayHelpByPage(Control caller, string pagename)
        {   
            string chmFilename = GetHelpFilename();

            if (CommandHelper.IsNullOrEmpty(pagename))
            {
                OpenHelpFile();
                return;
            }

            try
            {
                using (Form dummyForm = new Form())
                {
                    // The help viewer gets this throwaway form as its owner rather than a visible
                    // window. CreateControl makes its handle before ShowHelp, and the form is
                    // disposed afterwards.
                    dummyForm.CreateControl();
                    Help.ShowHelp(dummyForm, chmFilename, HelpNavigator.Topic, pagename);

                }
            }
            catch (Exception e)
            {
                Logger.Main.LogException("Email exception.", e);
                // Any failure shows the help file path in a message box owned by Start.MainForm.
                DialogResult result = XtraMessageBox.Show(Start.MainForm, string.Format(Strings.CannotLaunchGuide, chmFilename), Strings.ErrorLaunchingGuide, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }            
        }


        public static string GetHelpFilename()
        {
            // The help file is looked for beside the executable, in Application.StartupPath.
            string filename = Path.Combine(Application.StartupPath, Constants.HELP_FILENAME);
            Logger.Main.LogMessage("GetHelpFilename: ");
            return filename;
        }

        public static void OpenHelpFile()
        {   
            // Starting the .chm path lets the shell open it in its associated viewer. A missing
            // file or missing association surfaces as one of the two caught exceptions.
            Process visitSite = new Process();
            string chmFilename = GetHelpFilename();

            try
            {       
                visitSite.StartInfo.FileName = chmFilename;
                bool q = visitSite.Start();
            }
            catch (Win32Exception e)
            {
                Logger.Main.LogException("Email exception.", e);
                DialogResult result = XtraMessageBox.Show(Start.MainForm, string.Format(Strings.CannotLaunchGuide, chmFilename), Strings.ErrorLaunchingGuide, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            catch (InvalidOperationException e)
            {
                Logger.Main.LogException("Email exception.", e);
                DialogResult result = XtraMessageBox.Show(Start.MainForm, string.Format(Strings.CannotLaunchGuide, chmFilename), Strings.ErrorLaunchingGuide, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Returns empty for a null or empty name, a non-.url extension, an invalid or missing
        /// path, an empty file, or text without constUrl1. Otherwise it returns the text that
        /// follows the marker on that line.
        /// </summary>
        public static string GetUrlFromURLFile(string file)
        {
            string url;
            StreamReader sr = null;
            if (CommandHelper.IsNullOrEmpty(file))
                return string.Empty;

            try
            {
                if (Path.GetExtension(file).ToLower() != ".url")
                    return string.Empty;
            }
            catch (ArgumentException e)
            {
                Logger.Main.LogException("GetExtension failed.", e);
                return string.Empty;
            }

            if (!File.Exists(file))
            {
                return string.Empty;
            }

            try
            {
                // The reader is closed in finally even when reading fails. Read errors themselves
                // are not caught and reach the caller.
                sr = new StreamReader(file);
                url = sr.ReadToEnd();
            }
            finally
            {
                if (sr != null)
                    sr.Close();                
            }

            if (url.Length == 0)
                return string.Empty;
            
            int start = url.IndexOf(constUrl1);            

            if (start == -1)
                return string.Empty;            

            // Moves 4 characters past where constUrl1 was found. For example, a marker at index 10
            // makes the value start at 14, and a newline at 30 gives Substring(14, 16).
            start += 4;
            // The newline search starts at start + 1, so a newline directly at start is not
            // treated as the end. With no later newline, the value runs to the end of the text.
            int end = url.IndexOf(Environment.NewLine, start + 1);
            string url2 = (end==-1) ? url.Substring(start, url.Length - start) : url.Substring(start, end - start);
            return url2;
        }

        /// <summary>
        /// Returns the chosen path, or an empty string on cancel. OK also stores the file's folder
        /// as Lastpath for the next dialog.
        /// </summary>
        public static string ShowSaveFileDialog(string title, string filter, string defaultName, string defaultExtension)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            // With OverwritePrompt off, an existing file is returned without asking the user.
            dlg.OverwritePrompt = false;
            dlg.FileName = defaultName;
            // The dialog appends .pxt when the typed name has no extension.
            dlg.DefaultExt = ".pxt";
            dlg.ValidateNames = true;
            dlg.AutoUpgradeEnabled = true;
            dlg.CheckPathExists = true;
            dlg.DereferenceLinks = true;
            dlg.Filter = filter;
            dlg.Title = title;
            dlg.InitialDirectory = ConfigurationManager.Instance().Lastpath;

            DialogResult result = dlg.ShowDialog();
            string filename = String.Empty;
            
            if (result == DialogResult.OK)
            {
                filename = dlg.FileName;
                ConfigurationManager.Instance().Lastpath = Path.GetDirectoryName(filename);
            }
            return filename;
        }

        /// <summary>
        /// Returns true on OK with every chosen name in selectedFiles, and stores the first name's
        /// folder as Lastpath. On cancel it returns false and selectedFiles is null.
        /// </summary>
        public static bool ShowFileSelectDialog(string curselFilename, bool fileMustExist, bool showfilename, bool multiselect, string title, string filter, out string[] selectedFiles)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.CheckFileExists = fileMustExist;
            dlg.AutoUpgradeEnabled = true;
            dlg.Filter = filter;
            dlg.Title = title;
            dlg.Multiselect = false;
            // With DereferenceLinks false, a chosen .lnk shortcut is returned as itself rather
            // than its target.
            dlg.DereferenceLinks = false;
            dlg.Multiselect = multiselect;

            string path = String.Empty;
            try
            {
                // A path with invalid characters makes GetDirectoryName or GetFileName throw
                // ArgumentException. The exception is logged and path stays empty, so the dialog
                // falls back to Lastpath.
                if (!String.IsNullOrEmpty(curselFilename))
                {
                    path = Path.GetDirectoryName(curselFilename);
                }

                if (showfilename)
                {
                    dlg.FileName = Path.GetFileName(curselFilename);
                }
            }
            catch (ArgumentException e)
            {
                Logger.Main.LogException("Unable to set open dialog path.", e);
            }

            // Starts in the folder of curselFilename when one could be taken from it, otherwise in
            // the last folder the user confirmed.
            if (path != String.Empty)
            {
                dlg.InitialDirectory = path;
            }
            else
            {
                dlg.InitialDirectory = ConfigurationManager.Instance().Lastpath;
            }

            selectedFiles = null;
            bool selected = false;
            DialogResult result = dlg.ShowDialog();
            if (result == DialogResult.OK)
            {
                selectedFiles = dlg.FileNames;
                if ((selectedFiles != null) && (selectedFiles.Length > 0))
                {
                    ConfigurationManager.Instance().Lastpath = Path.GetDirectoryName(selectedFiles[0]);
                }

                selected = true;
            }

            dlg.Dispose();
            return selected;
        }

        /// <summary>
        /// Returns true and the chosen folder on OK. On cancel it returns false and selectedPath is
        /// empty.
        /// </summary>
        public static bool ShowFolderSelectDialog(string startPath, out string selectedPath)
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
            {
                try
                {
                    if (!String.IsNullOrEmpty(startPath))
                    {
                        // startPath is reduced to its parent first, so a file path opens at its
                        // folder. For example, "C:\Data\a.txt" becomes "C:\Data" and then
                        // "C:\Data\"; a folder path "C:\Data\Sub" also becomes "C:\Data\".
                        startPath = Path.GetDirectoryName(startPath);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Main.LogException("Unable to set open dialog path.", ex);
                }
                

                // A null startPath, including a root such as "C:\" that GetDirectoryName turns
                // into null, leaves the dialog's default selection. An empty startPath uses
                // Lastpath.
                if (startPath != null)
                {
                    if (startPath == String.Empty)
                    {
                        dlg.SelectedPath = ConfigurationManager.Instance().Lastpath;
                    }
                    else
                    {
                        // A trailing backslash is added before the path becomes SelectedPath.
                        if (!(startPath.EndsWith(@"\")))
                        {
                            startPath += @"\";
                        }
                        dlg.SelectedPath = startPath;
                    }
                }

                selectedPath = String.Empty;
                dlg.ShowNewFolderButton = true;
                dlg.Description = Strings.SelectTheFolderYouWantToAdd;
                DialogResult result = dlg.ShowDialog();
                // The confirmed folder also becomes Lastpath, which the other dialogs here use as
                // their fallback start.
                if (result == DialogResult.OK)
                {
                    selectedPath = dlg.SelectedPath;
                    ConfigurationManager.Instance().Lastpath = dlg.SelectedPath;
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Opens a MAPI compose window with a fixed subject and a body pointing to the downloads
        /// address. filename must not be null, because its Length is read.
        /// </summary>
        public static void SendCommandPackEmail(string filename)
        {
            string explainer = Strings.FindAttachedCommandPack + Environment.NewLine + string.Format(Strings.DownloadDirectAccess, GetLocalizableResource(LocalizableResources.DownloadsURL));
            string subject = Strings.DirectAccessCommandPack;

            MapiMailMessage msg = new MapiMailMessage(subject, explainer);
            // An empty filename sends the message without an attachment.
            if (filename.Length > 0)
            {
                int attachFiles = msg.Files.Add(filename);
            }

            msg.ShowDialog();
        }

        #endregion

        /// <summary>
        /// emailType is the address string given to the shell. When a serial number exists it is
        /// appended as a query parameter; for example, address A with serial S becomes
        /// "A?serial=S".
        /// </summary>
        public static void SendSupportEmail(string emailType)
        {
            string msg = emailType;
            if (!string.IsNullOrEmpty(Start.SerialNumber))
                msg += "?serial=" + Start.SerialNumber;

            // Spaces become %20 so the whole string reaches the handler as one address.
            msg = msg.Replace(" ", "%20");

            bool fail = false;
            try
            {
                Process mailTo = Process.Start(msg);                
            }
            catch (Win32Exception)
            {
                fail = true;
            }
            catch (InvalidOperationException)
            {                
                fail = true;
            }

            // If no handler could start, a fallback help page opens through the campaign-link path
            // instead.
            if (fail)
            {
                FileSystemHelper.PrepareInternalLink("http://www.vendor.example/articles/fileassociation/default.aspx");
            }
        }

        #region Private Static Members

        private static string GetApplicationFromWinhandle2(IntPtr hWnd, bool onlyFilePath)
        {
            string appPath = string.Empty;
            string url = string.Empty;

            try
            {
                ShellWindows explorers = new ShellWindows();
                // ToInt32 throws OverflowException for a handle value beyond the Int32 range; the
                // general catch logs it and the result stays empty.
                int pid = hWnd.ToInt32();
                foreach (InternetExplorer explorer in explorers)
                {
                    try
                    {
                        Logger.Main.LogMessage(explorer.FullName);

                        // There is no break on a match, so the last matching window wins. A COM or
                        // access error ends the walk but keeps any URL already found.
                        if (pid == explorer.HWND)
                        {
                            url = explorer.LocationURL;                                                        
                        }
                    }
                    catch (COMException ex)
                    {
                        Logger.Main.LogException("GetApplicationFromWinhandle Exception.", ex);
                        break;
                    }
                    catch (UnauthorizedAccessException ex)
                    {
                        Logger.Main.LogException("GetApplicationFromWinhandle Exception.", ex);
                        break;
                    }
                }
            }
            catch (FileNotFoundException ex)
            {
                Logger.Main.LogException("GetApplicationFromWinhandle Exception.", ex);
            }
            catch (TypeLoadException ex)
            {
                Logger.Main.LogException("GetApplicationFromWinhandle Exception.", ex);
            }
            catch (Exception ex)
            {
                Logger.Main.LogException("GetApplicationFromWinhandle Exception.", ex);
            }           

            appPath = url;
            if (appPath.StartsWith("file:///"))
            {
                appPath = appPath.Substring(7);
                if (appPath.StartsWith("/"))
                {
                    appPath = appPath.TrimStart('/');
                }
                else
                {
                    appPath = "/" + appPath;
                }

                appPath = appPath.Replace("/", @"\");
                appPath = appPath.Replace(constUrlSymbol, constFolderSymbol);
            }
            else
            {
                // Remove the file part if only wants file path
                if (onlyFilePath)
                {
                    // An empty result here makes GetApplicationFromWinhandle fall back to the
                    // process path for web pages and other non-file locations.
                    appPath = String.Empty;
                }
            }

            return appPath;
        }

        #endregion

        
        /// <summary>
        /// Takes the first entry of AppForegroundWindow.GetTopWindowList, passing !showAll as the
        /// exclusion flag. A null or empty list gives IntPtr.Zero.
        /// </summary>
        public static IntPtr GetActiveWindowHandle(bool showAll)
        {
            IntPtr activeWindowHandle = IntPtr.Zero;
            bool excludeDirectAccessHost = !showAll;
            var windows = AppForegroundWindow.GetTopWindowList(showAll, excludeDirectAccessHost);

            if (windows != null)
            {
                if (windows.Length > 0)
                {
                    activeWindowHandle = windows[0].WinHandle;                    
                }
            }

            return activeWindowHandle;
        }

        /// <summary>
        /// Combines two sources: the executable path of the window's process and the shell location
        /// from GetApplicationFromWinhandle2. Win32Exception is logged and gives an empty result.
        /// </summary>
        public static string GetApplicationFromWinhandle(bool onlyFilePath, IntPtr winhandle, bool ignoreIE)
        {
            string appPath = string.Empty;
            
            try
            {   
                string ieLocation = string.Empty;
                string appLocation = FileSystemHelper.GetProcessPathFromWindowHandle(winhandle);
                // On Windows 2000, or when ignoreIE is set, the shell-window lookup is skipped and
                // only the process path is used.
                if (!ConfigurationManager.Instance().IsWindows2000)
                {
                    if (!ignoreIE)
                    {
                        ieLocation = GetApplicationFromWinhandle2(winhandle, onlyFilePath);
                    }
                }

                // A non-empty shell location wins. An Explorer window thus reports its folder,
                // while explorer.exe itself yields empty from the process lookup.
                appPath = (ieLocation != String.Empty) ? ieLocation : appLocation;
            }
            catch (Win32Exception ex)
            {
                Logger.Main.LogException("GetApplicationFromWinhandle Exception.", ex);
            }
            return appPath;
        }

        /// <summary>
        /// The thread id returned by GetWindowThreadProcessId is ignored; only the process id it
        /// writes out is returned.
        /// </summary>
        public static uint GetProcessIdFromWindowHandle(IntPtr hWnd)
        {
            uint windowPID;
            uint threadId = Unmanaged.GetWindowThreadProcessId(hWnd, out windowPID);
            return windowPID;
        }

        /// <summary>
        /// Opens the window's process for query and memory read, reads its image path into a
        /// 1024-character buffer, then closes the handle. A failure of either lookup returns an
        /// empty string.
        /// </summary>
        public static string GetProcessPathFromWindowHandle(IntPtr hWnd)
        {            
            uint windowPID;
            uint threadId = Unmanaged.GetWindowThreadProcessId(hWnd, out windowPID);
            
            int nSize = 1024;
            StringBuilder modName = new StringBuilder(nSize);
            IntPtr handle = Unmanaged.OpenProcess(Unmanaged.PROCESS_QUERY_INFORMATION | Unmanaged.PROCESS_VM_READ, 0, windowPID);            
            uint ret;            
            // Windows major version 6 or later uses QueryFullProcessImageName; earlier systems use
            // GetModuleFileNameEx on the main module.
            if (Environment.OSVersion.Version.Major >= 6) // Vista and above
            {
                // nSize is passed by ref: it goes in as the buffer capacity and comes back as the
                // number of characters written.
                ret = Unmanaged.QueryFullProcessImageName(handle, 0, modName, ref nSize);
                if (ret == 0)
                {
                    Logger.Main.LogMessage("Unable to get module filename. Win32 Error code = " + Marshal.GetLastWin32Error());
                }
            }
            else
            {
                ret = Unmanaged.GetModuleFileNameEx(handle, IntPtr.Zero, modName, nSize);
                if (ret == 0)
                {
                    Logger.Main.LogMessage("Unable to get module filename. Win32 Error code = " + Marshal.GetLastWin32Error());
                }            
            }

            bool success = Unmanaged.CloseHandle(handle);
            string path;
            if (ret == 0)
            {
                path = string.Empty;
            }
            else
            {
                path = modName.ToString();
                // A path ending in "explorer.exe" is blanked, so the shell process is never
                // reported as the application and Explorer windows are left to the shell-window
                // lookup.
                if (path.EndsWith("explorer.exe"))
                {
                    path = string.Empty;
                }
            }
            return path;
        }

        /// <summary>
        /// Reduces the process path to a lower-case file name; for example, "C:\Apps\Notepad.EXE"
        /// becomes "notepad.exe". An empty path or a failed extraction gives an empty string.
        /// </summary>
        public static string GetStrippedWindowModuleFileName(IntPtr hWnd) 
        {            
            string appFilename = GetProcessPathFromWindowHandle(hWnd);
            try
            {
                appFilename = Path.GetFileName(appFilename);                
            }
            catch (Exception exc)
            {
                Logger.Main.LogException("Can't extract file from module: "+ appFilename + ", hwnd:" + hWnd, exc);
                appFilename = string.Empty;
            }

            if (!string.IsNullOrEmpty(appFilename))
            {
                appFilename = appFilename.ToLower();
            }
            
            return appFilename;
        }

        /// <summary>
        /// An empty destination does nothing. Otherwise the address may be adjusted and a working
        /// folder chosen, and the result goes into a ProcessInfo that LaunchProcess starts. Start
        /// failures thrown there reach the caller.
        /// </summary>
        public static void LaunchFile(string destination, string launchfrom, string param, WindowAppearance winstyle, bool runAsAdmin, bool openWebsite)
        {
            if (String.IsNullOrEmpty(destination))
                return;

            // On Windows 2000 a URL is handed to the default browser: the URL becomes param and
            // the browser executable becomes destination.
            if (ConfigurationManager.Instance().IsWindows2000)
            {   
                if (CommandHelper.HasUrlPrefix(destination))
                {
                    param = destination;
                    destination = CommandHelper.GetDefaultBrowserPath();
                }
            }

            string wwwPrefix = "www.";
            if (openWebsite)
            {
                // user wants to open a website, top submenu item
                if (CommandHelper.HasUrlPrefix(destination))
                {
                    destination = destination.Replace(wwwPrefix, "");
                    destination = destination.Replace(constFolderSymbol, constUrlSymbol);
                    destination = destination.Replace(Environment.NewLine, "%0A");
                }
                else
                {
                    param = param.Replace(wwwPrefix, "");
                    param = param.Replace(constFolderSymbol, constUrlSymbol);
                    param = param.Replace(Environment.NewLine, "%0A");    
                }
            }

            ProcessInfo info = new ProcessInfo();
            // With no working folder given, an existing .exe destination runs from its own folder;
            // for example, "C:\Tools\app.exe" runs from "C:\Tools". A .exe that does not exist
            // gets an empty working folder.
            if ((CommandHelper.IsNullOrEmpty(launchfrom)) && (!CommandHelper.IsNullOrEmpty(destination)))
            {
                if (destination.EndsWith(".exe", StringComparison.CurrentCultureIgnoreCase))
                {
                    try
                    {
                        if (File.Exists(destination))
                        {
                            launchfrom = Path.GetDirectoryName(destination);
                        }
                        else 
                        {
                            launchfrom = string.Empty;
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Main.LogException("Couldn't get exe folder.", e);
                    }
                }
            }
             
            info.LaunchFrom = launchfrom;
            info.Param = param;
            info.Path = destination;
            info.WinStyle = winstyle;
            // The "runas" verb asks the shell for elevation. It is applied only to .exe paths on
            // Vista or later; other targets start without it.
            if (runAsAdmin)
            {   
                if (ConfigurationManager.Instance().IsWindowVistaOrAbove())
                {
                    if (info.Path.EndsWith(".exe", true, System.Globalization.CultureInfo.InvariantCulture))
                        info.Verb = "runas";
                }
            }

            LaunchProcess(info);
        }

        /// <summary>
        /// Copies ProcessInfo into StartInfo, logs each field and starts the process. Start
        /// failures become an error object carrying a message and a caption, which is thrown to the
        /// caller. Any other exception is only logged.
        /// </summary>
        private static void LaunchProcess(ProcessInfo procObject)
        {
            Custom ex = null;

            try
            {
                Process newprocess = new Process();
                newprocess.StartInfo.WorkingDirectory = procObject.LaunchFrom;
                newprocess.StartInfo.Arguments = procObject.Param;
                newprocess.StartInfo.FileName = procObject.Path;
                newprocess.StartInfo.Verb = procObject.Verb;
                Logger.Main.LogString("FILE:", procObject.Path);
                Logger.Main.LogString("LAUNCH:", procObject.LaunchFrom);
                Logger.Main.LogString("PARAM:", procObject.Param);
                Logger.Main.LogString("VERB:", procObject.Verb);
                // A null WinStyle keeps the default window style.
                if (procObject.WinStyle != null)
                {
                    newprocess.StartInfo.WindowStyle = procObject.WinStyle.Style;
                }

                string dest = newprocess.StartInfo.FileName;
                string msgText = Strings.CannotLaunch;
                try
                {
                    bool s = newprocess.Start();
                }
                catch (Win32Exception e)
                {
                    Logger.Main.LogException("Failed to start external process.", e);
                    // A Win32Exception for an http or https target produces only the log entry and
                    // nothing for the caller. Other targets get the CannotLaunch text with the
                    // path and a ConnectionError caption.
                    if (!dest.StartsWith(constHttpPrefix))
                    if (!dest.StartsWith(constHttpsPrefix))
                    {
                        ex = new Custom { UserMessage = string.Format(msgText, dest), Caption = Strings.ConnectionError };
                    }
                }
                catch (InvalidOperationException e)
                {
                    Logger.Main.LogException("Failed to start external process.", e);
                    // An InvalidOperationException always produces the error, captioned
                    // ErrorOpeningShortcut.
                    ex = new Custom { UserMessage = string.Format(msgText, dest), Caption = Strings.ErrorOpeningShortcut };                    
                }
            }
            catch (Exception e)
            {
                Logger.Main.LogError("Unexpected exception: {0}", e);
            }   

            // The error is thrown here, outside the try, so the broad catch above cannot swallow
            // it.
            if (ex != null)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Blocks the calling thread for ms milliseconds, so on the UI thread the window stops
        /// responding for the whole pause. A null logmessage skips the log line.
        /// </summary>
        public static void Wait(int ms, string logmessage)
        {
            if (logmessage != null)
                Logger.Main.LogMessage(String.Format("Pausing {0} milliseconds {1}.", ms, logmessage));

            System.Threading.Thread.Sleep(ms);
        }

        /// <summary>
        /// Opens the settings folder in the shell. Errors from LaunchFile, including the one
        /// LaunchProcess throws, are only logged.
        /// </summary>
        public static void OpenLogFolder()
        {
            string destination = ConfigurationManager.GetAndCreateBaseSettingsPath();
            try
            {
                LaunchFile(destination, string.Empty, string.Empty, new WindowAppearance(ProcessWindowStyle.Normal), false, false);
            }
            catch (Exception e)
            {
                Logger.Main.LogException("Open log folder failed.", e);
            }
        }

        /// <summary>
        /// Copies the file next to itself with "_backup_" and the current local time inserted
        /// before the extension. For example, "C:\db\list.pxt" becomes
        /// "C:\db\list_backup_&lt;time&gt;.pxt".
        /// </summary>
        public static string CreateBackupCopyOfFile(string filename)
        {
            string backupFilename = string.Empty;
            try
            {
                string onlyName = Path.GetFileNameWithoutExtension(filename);
                string ext = Path.GetExtension(filename);
                string dirName = Path.GetDirectoryName(filename);
                string suffix = "_backup_" +DateTime.Now.ToString("yyyy-dd-M---HH-mm-ss");
                backupFilename = Path.Combine(dirName, onlyName) + suffix + ext;

                // If the copy fails, for instance because a backup from the same second already
                // exists, the error is logged and the computed name is still returned. Only a
                // failure before the name is built returns an empty string.
                File.Copy(filename, backupFilename);
            }
            catch (Exception e)
            {  
                Logger.Main.LogException("Create backup file failed.", e);                
            }
            return backupFilename;
        }

        /// <summary>
        /// An empty name does nothing. Errors from starting Explorer are logged, not thrown.
        /// </summary>
        public static void ShowDbInExplorer(string openedDatabase)
        {
            try
            {
                if (CommandHelper.IsNullOrEmpty(openedDatabase))
                {
                    return;
                }
                OpenFileInExplorer(openedDatabase);
            }
            catch (Exception exc)
            {
                Logger.Main.LogException("OpenFileInExplorer failed.", exc);                
            }
        }

        /// <summary>
        /// Runs Explorer with /select, which opens the containing folder with the file highlighted.
        /// Errors from Process.Start reach the caller.
        /// </summary>
        public static void OpenFileInExplorer(string filename)
        {
            // The path is wrapped in quotes so names with spaces or commas stay one argument.
            string arg = string.Format(@" /select, ""{0}"" ",filename);
            
            ProcessStartInfo psi = new ProcessStartInfo();
            psi.FileName = "Explorer.exe";
            psi.Arguments = arg;
            Process.Start(psi);
        }

        
    }

}
