using System;
using System.Collections.Specialized;
using System.IO;

namespace Cydemex.DirectAccess.Helpers
{
    /// <summary>
    /// The part of CommandHelper that the importers and the abbreviation checks call: the
    /// separators an abbreviation may not hold, the shell's special folders, and shortcut files.
    /// </summary>
    public static partial class CommandHelper
    {
        public const string TAB = "\t";
        public const string SHORTCUTFILESEPARATOR = "|";
        public const string USERS = @"::{59031A47-3F72-44A7-89C5-5595FE6B30EE}";
        private const string LINKEXTENSION = ".lnk";

        static CommandHelper()
        {
            // Each special folder is opened by its own name.
            _specialFolders = new StringDictionary();
            foreach (string folder in new[] { COMPUTER, NETWORK, RECYCLEBIN, PRINTERS, CONTROLPANEL, USERS })
            {
                _specialFolders[folder] = folder;
            }
        }

        /// <summary>
        /// A shell shortcut file (.lnk), told by its extension.
        /// </summary>
        public static bool IsLink(string filename)
        {
            if (IsNullOrEmpty(filename))
                return false;
            return string.Equals(Path.GetExtension(filename), LINKEXTENSION, StringComparison.OrdinalIgnoreCase);
        }
    }
}
