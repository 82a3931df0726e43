/*
 * Opens the site given as the macro argument, adding HTTP_PREFIX when CommandHelper.HasUrlPrefix
 * finds no prefix. An optional "browser" parameter names a browser key. GetBrowserPath looks that
 * key up in the list GetBrowserInfo reads from the Windows registry, and returns the path only if
 * the file exists. With a path, that executable is launched and the site is passed along. Without
 * one, the site itself goes to FileSystemHelper.LaunchFile. An empty argument launches nothing.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using Cydemex.DirectAccess.Execution.Macro.Dialog;
using Cydemex.DirectAccess.Helpers;
using LogLibrary;
using System.IO;


namespace Cydemex.DirectAccess.Execution.Macro
{
    public class OpenWebsiteMacro : AbstractMacro
    {
        public const string PARAM_BROWSER = "browser";

        public OpenWebsiteMacro()
        {
            _marker = "web";
            ShowsMacroDialog = MacroDialogShowType.Always;
            UseSelectionOnCreation = true;
            DoNotFocus = true;
        }

        /// <summary>
        /// Executes the specified context.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns></returns>
        public override MacroResult Execute(CommandExecutionContext context)
        {
            var retval = new MacroResult();
            var macroContext = new MacroContext(context.Data);
            var browserKey = macroContext.GetParameterValue(PARAM_BROWSER);
            var site = macroContext.Argument;
            if (!string.IsNullOrEmpty(site))
            {
                if (!CommandHelper.HasUrlPrefix(site))
                {
                    site = EditorConstants.HTTP_PREFIX + site;
                }

                // Empty when no key is given, no entry matches, the file is missing, or lookup
                // threw. Each of these cases falls back to launching the site directly.
                var path = GetBrowserPath(browserKey);
                if (!string.IsNullOrEmpty(path))
                {
                    FileSystemHelper.LaunchFile(path, string.Empty, site, null, false, true);
                }
                else
                {
                    FileSystemHelper.LaunchFile(site, string.Empty, string.Empty, null, false, true);
                }
            }
            return retval;
        }

        /// <summary>
        /// Gets the browser path.
        /// </summary>
        /// <param name="browserKey">The browser key.</param>
        /// <returns></returns>
        private string GetBrowserPath(string browserKey)
        {
            if (CommandHelper.IsNullOrEmpty(browserKey))
            {
                return string.Empty;
            }
            try
            {
                if (string.IsNullOrEmpty(browserKey))
                {
                    return string.Empty;
                }
                List<BrowserInfo> bi = GetBrowserInfo();
                foreach (var browser in bi)
                {
                    // GetBrowserInfo also inserts the default browser a second time at the front,
                    // flagged IsDefault. Skipping flagged entries makes the key match the ordinary
                    // copy of each browser.
                    if(!browser.IsDefault)
                    {
                        // Keys are compared case-insensitively. The first matching entry whose
                        // file exists wins.
                        if (string.Compare(browserKey, browser.Key, true) == 0)
                        {
                            
                            if (File.Exists(browser.Path))
                            {
                                return browser.Path;
                            }
                        }
                    }
                }
            }
            catch (Exception errr)
            {
                Logger.Main.LogException("Error in command open url with filter: " + browserKey, errr);
            }
            return string.Empty;
        }

        /// <summary>
        /// The default browser command is read from the current user first, then from the local
        /// machine. Browser names come from the StartMenuInternet subkeys, or from the http command
        /// key when those are absent. The command and display name for each name are read under the
        /// key the names came from.
        /// </summary>
        public static List<BrowserInfo> GetBrowserInfo()
        {
            var retVal = new List<BrowserInfo>();
            try
            {
                bool containsKnowDefaultBrowser = false;
                RegistryKey rkResult = Registry.LocalMachine;
                RegistryKey rkCUResult = Registry.CurrentUser;
                RegistryKey rkLocalInternet = rkResult.OpenSubKey(@"SOFTWARE\CLASSES\http\shell\open\command");
                RegistryKey rkLocalInternetCU = rkCUResult.OpenSubKey(@"SOFTWARE\CLASSES\http\shell\open\command");
                RegistryKey rkBrowsers = rkResult.OpenSubKey(@"SOFTWARE\CLIENTS\StartMenuInternet");


                string defaultBrowser = string.Empty;
                // Without the local-machine http command key, nothing is listed, even if the
                // current-user key exists. The flag then stays false and the list ends up empty.
                if (rkLocalInternet != null)
                {

                    if (rkLocalInternetCU != null)
                    {
                        // The current user's http command takes precedence. The local-machine
                        // value is read only when it is absent or empty.
                        defaultBrowser = (string)rkLocalInternetCU.GetValue("");
                    }
                    if (string.IsNullOrEmpty(defaultBrowser))
                    {
                        defaultBrowser = (string)rkLocalInternet.GetValue("");
                    }

                    // When the StartMenuInternet key is missing, browser names are taken from the
                    // subkeys of the http command key instead.
                    var rkh = rkBrowsers;
                    if (rkh == null)
                    {
                        rkh = rkLocalInternet;
                    }


                    string[] browsers = rkh.GetSubKeyNames();
                    foreach (var name in browsers)
                    {
                        var sName = name;
                        // A name counts only if it has a shell\open\command subkey. That subkey's
                        // default value is taken as the browser command.
                        var rk = rkh.OpenSubKey(name + @"\shell\open\command");

                        if (rk != null)
                        {
                            var pathValue = (string)rk.GetValue("");
                            // Trim removes quote characters only at the two ends of the command
                            // text.
                            pathValue = pathValue.Trim('"');
                            var rkpath = rkh.OpenSubKey(name);

                            if (rkpath != null)
                            {
                                var niceName = (string)rkpath.GetValue("");
                                var bi = new BrowserInfo(sName, niceName, pathValue);
                                retVal.Add(bi);
                                // A browser is the default when its trimmed command appears,
                                // case-insensitively, inside the default http command line. Each
                                // such match puts a flagged copy at the front, so that browser is
                                // listed twice.
                                if (!string.IsNullOrEmpty(pathValue) && !string.IsNullOrEmpty(defaultBrowser)
                                    && defaultBrowser.IndexOf(pathValue, StringComparison.OrdinalIgnoreCase) >= 0)
                                {

                                    var defaultbi = new BrowserInfo(sName, niceName, pathValue);
                                    defaultbi.IsDefault = true;
                                    containsKnowDefaultBrowser = true;
                                    retVal.Insert(0, defaultbi);
                                }

                            }
                        }
                    }
                }
                // If no browser matched the default command, the whole list is discarded.
                // GetBrowserPath then finds nothing, and sites open without a chosen browser.
                if (!containsKnowDefaultBrowser)
                {
                    retVal.Clear();
                }
            }
            catch (Exception e)
            {
                // Any registry error is logged, and retVal is returned as it stands at that point.
                Logger.Main.LogException("Error in initializing lis of browsers allowed.", e);
            }
            return retVal;
        }

        /// <summary>
        /// Gets the editing dialog.
        /// </summary>
        /// <returns></returns>
        public override IFormMacro GetEditingDialog()
        {
            var form = new FormWeb();
            return form;
        }
    }
}
