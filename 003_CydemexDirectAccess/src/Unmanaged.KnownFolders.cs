using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace Cydemex.DirectAccess
{
    /// <summary>
    /// The shell's known-folder lookup the applications importer makes. A known folder that has a
    /// directory here answers with its path, in a block the caller frees with CoTaskMemFree; a
    /// folder without one (a virtual folder such as the recycle bin, or an unknown id) gives the
    /// shell's failure result and a zero pointer.
    /// </summary>
    public static partial class Unmanaged
    {
        private const int S_OK = 0;
        private const int E_FAIL = unchecked((int)0x80004005);
        private const int E_INVALIDARG = unchecked((int)0x80070057);

        /// <summary>Known folders that are virtual: they are known, but have no path.</summary>
        private static readonly Guid[] _virtualKnownFolders =
        {
            new Guid("B7534046-3ECB-4C18-BE4E-64CD4CB7D6AC"), // recycle bin
            new Guid("0AC0837C-BBF8-452A-850D-79D08E667CA7"), // computer
            new Guid("D20BEEC4-5CA8-4905-AE3B-BF251EA09B53"), // network
            new Guid("82A74AEB-AEB4-465C-A014-D097EE346D63"), // control panel
        };

        private static readonly Dictionary<Guid, Func<string>> _knownFolderPaths = new Dictionary<Guid, Func<string>>
        {
            { new Guid("B4BFCC3A-DB2C-424C-B029-7FE99A87C641"), () => Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) },
            { new Guid("FDD39AD0-238F-46AF-ADB4-6C85480369C7"), () => Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) },
            { new Guid("5E6C858F-0E22-4760-9AFE-EA3317B67173"), () => Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) },
            { new Guid("3EB685DB-65F9-4CF6-A03A-E3EF65729F3D"), () => Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) },
            { new Guid("F1B32785-6FBA-4FCF-9D55-7B8E7F157091"), () => Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) },
            { new Guid("625B53C3-AB48-4EC1-BA1F-A1EF4146FC19"), () => StartMenuFolder() },
            // The programs folder: where the desktop keeps its application launchers.
            { new Guid("A77F5D77-2E2B-44C3-A6A2-ABA601054A51"), () => Path.Combine(StartMenuFolder(), "applications") },
        };

        /// <summary>The start menu: the per-user data folder whose "applications" folder holds the launchers.</summary>
        private static string StartMenuFolder()
        {
            string startMenu = Environment.GetFolderPath(Environment.SpecialFolder.StartMenu);
            return string.IsNullOrEmpty(startMenu) ? Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) : startMenu;
        }

        /// <summary>
        /// Answers the path of the known folder rfid. dwFlags and hToken (the user) are not used:
        /// the folder is the current user's. ppszPath is zero unless the result is S_OK.
        /// </summary>
        public static int SHGetKnownFolderPath(ref Guid rfid, int dwFlags, int hToken, out IntPtr ppszPath)
        {
            ppszPath = IntPtr.Zero;
            Func<string> folder;
            if (!_knownFolderPaths.TryGetValue(rfid, out folder))
                return Array.IndexOf(_virtualKnownFolders, rfid) >= 0 ? E_FAIL : E_INVALIDARG;

            string path = folder();
            if (string.IsNullOrEmpty(path))
                return E_FAIL;

            ppszPath = Marshal.StringToCoTaskMemUni(path);
            return S_OK;
        }

        /// <summary>Frees a block SHGetKnownFolderPath handed out; zero is ignored.</summary>
        public static void CoTaskMemFree(IntPtr pv)
        {
            if (pv != IntPtr.Zero)
                Marshal.FreeCoTaskMem(pv);
        }
    }
}
