using System;

namespace Cydemex.DirectAccess.Abbreviation.Events
{
    /// <summary>
    /// Raised when the integration hotkey is pressed; Target is the window it was pressed in.
    /// </summary>
    public class SpecialHotkeyEventArgs : EventArgs
    {
        public SpecialHotkeyEventArgs(HotkeyTarget target)
        {
            Target = target;
        }

        public HotkeyTarget Target { get; private set; }
    }

    /// <summary>
    /// The window a hotkey was pressed in and its text input control (IntPtr.Zero when it has none).
    /// </summary>
    public class HotkeyTarget
    {
        public IntPtr Window { get; set; }

        public IntPtr WindowText { get; set; }
    }
}
