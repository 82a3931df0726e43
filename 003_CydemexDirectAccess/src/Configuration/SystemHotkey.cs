using System;

namespace Cydemex.DirectAccess.Configuration
{
    /// <summary>
    /// The program-wide hotkeys (and, for FormHotkey, a phrase's own hotkey).
    /// </summary>
    public enum HotkeyTypes
    {
        CommandHotkey = 0,
        KeystrokeDetection = 1,
        ClipboardPaste = 2,
        EditLastCommand = 3,
        CommandFromText = 4,
        CommandFromApplication = 5
    }

    /// <summary>
    /// Texts passed to ConfigurationManager.GetHotkeyDescription for a key that is not set.
    /// </summary>
    public static class HotkeyInternalTypes
    {
        /// <summary>
        /// A phrase without a hotkey shows nothing in the hotkey column.
        /// </summary>
        public const string CommandHotkeyDescription = "";
    }

    /// <summary>
    /// One system hotkey: its key (the Keys value with modifier flags; 0 means none) and whether
    /// it is switched off. Saved with the general settings.
    /// </summary>
    [Serializable]
    public class SystemHotkey : ICloneable
    {
        public SystemHotkey()
        {
        }

        public SystemHotkey(HotkeyTypes type, int defaultValue)
        {
            Type = type;
            CurrentValue = defaultValue;
        }

        public HotkeyTypes Type { get; set; }

        public int CurrentValue { get; set; }

        public bool DisableHotkey { get; set; }

        /// <summary>
        /// True while the hotkey is not switched off (it may still be 0, no key).
        /// </summary>
        public bool IsActive
        {
            get { return !DisableHotkey; }
        }

        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Copies the key and the switch into <paramref name="target"/>.
        /// </summary>
        public void CopyTo(SystemHotkey target)
        {
            target.CurrentValue = CurrentValue;
            target.DisableHotkey = DisableHotkey;
        }
    }
}
