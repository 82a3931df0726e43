using System;
using System.Drawing;
using System.Security.Principal;
using System.Windows.Forms;
using LogLibrary;

namespace Cydemex.DirectAccess.UI.Forms
{
    /// <summary>
    /// The elevation questions of the Options dialog: whether the system has user account control
    /// (Windows Vista or later), whether the program runs as administrator, and the shield that
    /// marks a button which asks for elevation.
    /// </summary>
    public static class VistaSecurity
    {
        public static bool CheckIfVista()
        {
            OperatingSystem os = Environment.OSVersion;
            return os.Platform == PlatformID.Win32NT && os.Version.Major >= 6;
        }

        /// <summary>
        /// True when the current user acts as administrator.
        /// </summary>
        public static bool GetAdminPermissions()
        {
            try
            {
                WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
                return principal.IsInRole(WindowsBuiltInRole.Administrator);
            }
            catch (Exception e)
            {
                Logger.Main.LogException("Admin permissions cannot be determined.", e);
                return false;
            }
        }

        /// <summary>
        /// Puts the system's shield icon on the button, before its text.
        /// </summary>
        public static void AddShieldToButton(Button button)
        {
            try
            {
                button.Image = new Icon(SystemIcons.Shield, 16, 16).ToBitmap();
                button.ImageAlign = ContentAlignment.MiddleLeft;
                button.TextImageRelation = TextImageRelation.ImageBeforeText;
            }
            catch (Exception e)
            {
                Logger.Main.LogException("Shield icon cannot be set.", e);
            }
        }
    }
}
