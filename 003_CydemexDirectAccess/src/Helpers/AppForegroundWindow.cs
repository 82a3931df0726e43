/*
 * Lists visible top-level application windows and supplies their small icons. GetTopWindowList
 * walks the main-window list from WindowAPI. It skips this program's own windows, invisible
 * windows, minimized ones unless showIconized is set, processes on the configured ignore list when
 * useIgnoreList is set, and windows whose titles match localized exclusions. The remaining windows
 * are wrapped as AppForegroundWindow objects in enumeration order. WindowIcon asks a wrapped
 * window for its small icon and falls back to the window class icon. The static ImgProcessIcons
 * list is shared by all instances.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using LogLibrary;

using Cydemex.DirectAccess.Configuration;

namespace Cydemex.DirectAccess.Helpers
{
    /// <summary>
    /// Helper class to distinct some front windows
    /// </summary>
    public class AppForegroundWindow
    {
        /// <summary>
        /// Standard Win32 values: ICON_SMALL is the WM_GETICON wParam for the small icon, and
        /// GCLP_HICONSM is the class-data index of the small class icon.
        /// </summary>
        private const int ICON_SMALL = 0;
        private const int GCLP_HICONSM = -34;

        string caption;
        IntPtr handle;

        /// <summary>
        /// Set to -1 by the constructor; nothing in this class changes it afterwards.
        /// </summary>
        int iconIndex;
        /// <summary>
        /// Static, so one ImageList is shared by every instance and assigned from outside through
        /// ImgProcessIcons.
        /// </summary>
        static ImageList imgProcessIcons;
               
        public AppForegroundWindow(IntPtr handle, string caption)
        {
            this.iconIndex = -1;
            this.WinHandle = handle;
            this.WindowCaption = caption;
        }

        public String WindowCaption { get { return this.caption; } private set { this.caption = value; } }
        public IntPtr WinHandle { get {return handle; } private set { handle = value; } }
        public Int32 IconIndex { get { return this.iconIndex; } private set { this.iconIndex = value; } }

        public static ImageList ImgProcessIcons { get { return AppForegroundWindow.imgProcessIcons; } set { AppForegroundWindow.imgProcessIcons = value; } }

        /// <summary>
        /// Returns an array, possibly empty and never null, in the order WindowAPI reports the
        /// windows. The first entry's caption and handle are logged when any window is kept.
        /// </summary>
        public static AppForegroundWindow[] GetTopWindowList(bool showIconized, bool useIgnoreList)
        {
            List<Win32Window> winList = WindowAPI.GetMainWindowsList();

            List<AppForegroundWindow> outputWinList = new List<AppForegroundWindow>();

            string thisProgramPath = Application.ExecutablePath;

            ConfigurationManager configMgr = ConfigurationManager.Instance();

            foreach (Win32Window winInf in winList)
            {
                // The process path is looked up from the window handle; when it is empty, the
                // self-check is skipped and the window stays a candidate.
                string fullPathName = FileSystemHelper.GetProcessPathFromWindowHandle(winInf.Window);
                string fileName = System.IO.Path.GetFileName(fullPathName);

                bool skipit = false;
                if (!CommandHelper.IsNullOrEmpty(fullPathName))
                {
                    // A case-insensitive comparison with this program's executable path keeps the
                    // program's own windows out of the list.
                    if (string.Compare(fullPathName, thisProgramPath, ignoreCase: true) == 0)
                        skipit = true;
                }

                if (skipit)
                {
                    continue;
                }

                if (Unmanaged.IsWindowVisible(winInf.Window))
                {
                    // Minimized windows pass only when showIconized is true; visible windows that
                    // are not minimized always pass this test.
                    if (!Unmanaged.IsIconic(winInf.Window) || showIconized)
                    {
                        // The ignore list is checked by the process file name without its
                        // directory, not by the full path.
                        if (useIgnoreList && configMgr.IsApplicationToIgnore(fileName))
                        {
                            Logger.Main.LogMessage(string.Format(Configuration.Localization.GlobalString.logIgnoredApplicationFormat, fileName));
                            continue;
                        }


                        bool addit = true;


                        // Ignoring windows with some words
                        if (!(string.IsNullOrEmpty(winInf.Text)))
                        {
                            // A title is excluded when it contains one localized fragment or
                            // exactly equals one of eight localized titles, both compared
                            // case-sensitively.
                            if (winInf.Text.Contains(Configuration.Localization.GlobalString.ignoredWindowTextPart) ||
                                winInf.Text == Configuration.Localization.GlobalString.ignoredWindowTitle1 ||
                                winInf.Text == Configuration.Localization.GlobalString.ignoredWindowTitle2 ||
                                winInf.Text == Configuration.Localization.GlobalString.ignoredWindowTitle3 ||
                                winInf.Text == Configuration.Localization.GlobalString.ignoredWindowTitle4 ||
                                winInf.Text == Configuration.Localization.GlobalString.ignoredWindowTitle5 ||
                                winInf.Text == Configuration.Localization.GlobalString.ignoredWindowTitle6 ||
                                winInf.Text == Configuration.Localization.GlobalString.ignoredWindowTitle7 ||
                                winInf.Text == Configuration.Localization.GlobalString.ignoredWindowTitle8)
                            {
                                addit = false; // Spec. cases, remove these windows
                            }
                        }



                        if (addit)
                        {
                            AppForegroundWindow newItem = new AppForegroundWindow(winInf.Window, winInf.Text);
                            outputWinList.Add(newItem);
                        }
                    }
                }
            }
            AppForegroundWindow[] result = new AppForegroundWindow[outputWinList.Count];
            outputWinList.CopyTo(result, 0);


            if (outputWinList.Count > 0)
            {
                Logger.Main.LogString(Configuration.Localization.GlobalString.logTopWindowCaption, result[0].WindowCaption);
                Logger.Main.LogInt(Configuration.Localization.GlobalString.logTopWindowHandle, result[0].WinHandle.ToInt32());
            }

            return result;
        }


        /// <summary>
        /// Returns null when neither the window nor its class provides a small icon. WM_GETICON is
        /// sent with a 1000 ms timeout so a hung window cannot block the caller indefinitely; if no
        /// icon comes back, the class small icon is read instead.
        /// </summary>
        public System.Drawing.Icon WindowIcon()
        {
            IntPtr hIcon;
            IntPtr ret = WindowAPI.SendMessageTimeout(WinHandle, WinMsg.WM_GETICON, ICON_SMALL, 0,
                WindowAPI.SendMessageTimeoutFlags.SMTO_NORMAL, 1000, out hIcon);

            if (hIcon == IntPtr.Zero)
            {
                try
                {
                    hIcon = WindowAPI.GetClassLongPtr(WinHandle, GCLP_HICONSM);
                }
                catch (OverflowException e)
                {                    
                    Logger.Main.LogException(Configuration.Localization.GlobalString.logWindowIconError, e);
                    hIcon = IntPtr.Zero;
                }
            }

            if (hIcon != IntPtr.Zero)
            {
                System.Drawing.Icon icon = System.Drawing.Icon.FromHandle(hIcon);
                return icon;
            }
            return null;
        }
    }
}
