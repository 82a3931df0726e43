using System;
using System.Collections.Specialized;
using System.IO;
using System.Windows.Forms;
using Cydemex.DirectAccess.DataLayer;
using DevExpress.Utils;
using Microsoft.Win32;

namespace Cydemex.DirectAccess.Helpers
{
    public static partial class CommandHelper
    {
        public const string TAB = "\t";
        /// <summary>
        /// Separates the file names of a shortcut phrase, so it can't be part of an abbreviation.
        /// </summary>
        public const string SHORTCUTFILESEPARATOR = "|";
        public const string USERS = @"::{59031A47-3F72-44A7-89C5-5595FE6B30EE}";

        static CommandHelper()
        {
            _specialFolders = new StringDictionary();
            foreach (string folder in new[] { USERS, COMPUTER, NETWORK, RECYCLEBIN, PRINTERS, CONTROLPANEL })
                _specialFolders[folder] = folder;
        }

        /// <summary>
        /// Brings the window back to the front and gives it the focus (a text box keeps its caret).
        /// Only this process's windows are found here.
        /// </summary>
        public static void FocusWindow(IntPtr handle)
        {
            Control control = Control.FromHandle(handle);
            if (control == null)
                return;
            Form form = control.FindForm();
            if (form != null)
                form.Activate();
            WindowAPI.SetFocus(control);
        }

        public static bool IsLink(string path)
        {
            return string.Equals(Path.GetExtension(path), ".lnk", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// The user is idle for the program when none of its windows takes the input.
        /// </summary>
        public static bool IsUserIdle()
        {
            return Form.ActiveForm == null;
        }

        public static void CreateTooltipForCommand(ToolTipControllerGetActiveObjectInfoEventArgs e, ICommandInfo command, ImageCollection images)
        {
            SuperToolTip tip = new SuperToolTip();
            tip.Items.AddTitle(command.Short);
            if (!IsNullOrEmpty(command.DescriptionText))
                tip.Items.Add(command.DescriptionText);
            tip.Items.Add(command.ExpansionInPlainText);
            e.Info = new ToolTipControlInfo(command.Id, command.ExpansionInPlainText) { SuperTip = tip };
        }

        /// <summary>
        /// The program that the registry names for opening web addresses; empty when it names none.
        /// </summary>
        public static string GetDefaultBrowserPath()
        {
            using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(@"http\shell\open\command"))
            {
                string command = key == null ? null : key.GetValue(null) as string;
                if (IsNullOrEmpty(command))
                    return string.Empty;
                if (command.StartsWith("\""))
                    return command.Substring(1, command.IndexOf('"', 1) - 1);
                int space = command.IndexOf(' ');
                return space < 0 ? command : command.Substring(0, space);
            }
        }

        /// <summary>
        /// Whether the registry names Outlook as the mail program.
        /// </summary>
        public static bool OutlookDefault()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Clients\Mail"))
            {
                string client = key == null ? null : key.GetValue(null) as string;
                return client != null && client.IndexOf("Outlook", StringComparison.OrdinalIgnoreCase) >= 0;
            }
        }

        /// <summary>
        /// The host of a web address ("http://www.example.com/a" gives "www.example.com"); empty
        /// when the text is no address.
        /// </summary>
        public static string GetDomainName(string url)
        {
            if (IsNullOrEmpty(url))
                return string.Empty;
            Uri uri;
            if (!Uri.TryCreate(HasUrlPrefix(url) ? url : "http://" + url, UriKind.Absolute, out uri))
                return string.Empty;
            return uri.Host;
        }
    }
}
