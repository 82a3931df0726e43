using System;
using Cydemex.DirectAccess.Configuration;

namespace Cydemex.DirectAccess.Abbreviation.Events
{
    /// <summary>Raised when the keys of a system hotkey of the options (other than detection) are typed.</summary>
    public class SystemHotkeyEventArgs : EventArgs
    {
        public SystemHotkeyEventArgs(HotkeyTypes type)
        {
            Type = type;
        }

        public HotkeyTypes Type { get; private set; }
    }
}
