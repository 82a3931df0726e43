using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using LogLibrary;
using Cydemex.DirectAccess.Configuration.Keyboard;
using Cydemex.DirectAccess.DataLayer;

namespace Cydemex.DirectAccess.Configuration
{
    /// <summary>
    /// The program's configuration, one instance per process (Instance()). It loads and saves the
    /// settings file (LoadConfigData, SaveConfigData), holds the general settings, the system
    /// hotkeys within them and the open database (DataFacade), and answers the questions about
    /// keys, the system and the autostart shortcut that the program asks.
    /// The settings file lies in the base settings path, unless the program's App.config names
    /// another place (CustomConfigPath, set at start).
    /// </summary>
    public class ConfigurationManager
    {
        private const string SETTINGS_FILENAME = "Settings.xml";
        private const string SHORTCUT_EXTENSION = ".lnk";

        private static readonly object s_lock = new object();
        private static ConfigurationManager s_instance;
        private static string s_customConfigPath;
        // Keystroke-detection hotkeys registered by window: a key can be held by one window only.
        private static readonly Dictionary<IntPtr, int> s_registeredHotkeys = new Dictionary<IntPtr, int>();
        private static List<SpecialKeyData> s_specialKeys;
        private static List<SpecialKeyData> s_hotkeyKeys;

        private ConfigurationData _data = new ConfigurationData();
        private DataFacade _dataFacade;
        private readonly List<ConfirmKeyData> _confirmationKeys;

        private ConfigurationManager()
        {
            _confirmationKeys = new List<ConfirmKeyData>();
            foreach (Keys key in new[] { Keys.Enter, Keys.Tab, Keys.Space, Keys.Right })
            {
                _confirmationKeys.Add(new ConfirmKeyData(key, GetHotkeyDescription((int)key)));
            }
        }

        /// <summary>
        /// The one configuration of the process.
        /// </summary>
        public static ConfigurationManager Instance()
        {
            lock (s_lock)
            {
                if (s_instance == null)
                    s_instance = new ConfigurationManager();
                return s_instance;
            }
        }

        #region Settings file

        /// <summary>
        /// The folder, or the file, that App.config names for the settings; empty or null uses
        /// the settings file in the base settings path. A path with an extension names the file.
        /// </summary>
        public static string CustomConfigPath
        {
            get { return s_customConfigPath; }
            set { s_customConfigPath = value; }
        }

        /// <summary>
        /// The folder of the program's own files (settings, log, crash report): App.config's
        /// SettingsFolder when it is given, else the program's folder in the user's application
        /// data. It is created when missing.
        /// </summary>
        public static string GetAndCreateBaseSettingsPath()
        {
            string folder = System.Configuration.ConfigurationManager.AppSettings["SettingsFolder"];
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), Constants.PROGRAM_NAME);
            }
            else
            {
                folder = Environment.ExpandEnvironmentVariables(folder);
                if (!Path.IsPathRooted(folder))
                    folder = Path.Combine(Application.StartupPath, folder);
            }
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static string GetSettingsFilePath()
        {
            string custom = CustomConfigPath;
            if (string.IsNullOrEmpty(custom))
                return Path.Combine(GetAndCreateBaseSettingsPath(), SETTINGS_FILENAME);
            custom = Environment.ExpandEnvironmentVariables(custom);
            if (Path.HasExtension(custom))
                return custom;
            return Path.Combine(custom, SETTINGS_FILENAME);
        }

        /// <summary>
        /// Reads the settings file. A missing file is created with the defaults; a file that is
        /// not a settings file is logged and its settings start from the defaults. False only
        /// when the file can be neither read nor created.
        /// </summary>
        public bool LoadConfigData()
        {
            string path;
            try
            {
                path = GetSettingsFilePath();
            }
            catch (Exception e)
            {
                Logger.Main.LogException("Settings folder cannot be created.", e);
                return false;
            }

            if (!File.Exists(path))
            {
                Logger.Main.LogMessage("No settings file, defaults are used: " + path);
                _data = new ConfigurationData();
                return SaveConfigData();
            }

            try
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    try
                    {
                        _data = (ConfigurationData)CreateSerializer().Deserialize(stream) ?? new ConfigurationData();
                    }
                    catch (InvalidOperationException e)
                    {
                        // The file is there but holds no settings: the defaults are used and the
                        // next save replaces it.
                        Logger.Main.LogException("Settings file is not valid, defaults are used: " + path, e);
                        _data = new ConfigurationData();
                    }
                }
                _data.Complete();
                Logger.Main.LogMessage("Settings loaded: " + path);
                return true;
            }
            catch (Exception e)
            {
                Logger.Main.LogException("Settings file cannot be read: " + path, e);
                return false;
            }
        }

        /// <summary>
        /// Writes the settings file (through a temporary file, so a failed write leaves the old
        /// one). False, and logged, when it cannot be written.
        /// </summary>
        public bool SaveConfigData()
        {
            string path = null;
            try
            {
                path = GetSettingsFilePath();
                string folder = Path.GetDirectoryName(Path.GetFullPath(path));
                Directory.CreateDirectory(folder);
                string temp = path + ".tmp";
                using (FileStream stream = File.Create(temp))
                {
                    CreateSerializer().Serialize(stream, _data);
                }
                if (File.Exists(path))
                    File.Delete(path);
                File.Move(temp, path);
                return true;
            }
            catch (Exception e)
            {
                Logger.Main.LogException("Settings file cannot be written: " + path, e);
                return false;
            }
        }

        private static XmlSerializer CreateSerializer()
        {
            return new XmlSerializer(typeof(ConfigurationData));
        }

        /// <summary>
        /// What the settings file holds.
        /// </summary>
        [XmlRoot("Configuration")]
        public class ConfigurationData
        {
            public ConfigurationData()
            {
                General = new GeneralSettings();
                Integration = new IntegrationSettings();
                Lastpath = string.Empty;
                DatabaseLock = string.Empty;
            }

            public GeneralSettings General { get; set; }

            public IntegrationSettings Integration { get; set; }

            public string Lastpath { get; set; }

            public string DatabaseLock { get; set; }

            // A file without some part keeps that part's defaults.
            internal void Complete()
            {
                if (General == null)
                    General = new GeneralSettings();
                if (Integration == null)
                    Integration = new IntegrationSettings();
                if (Lastpath == null)
                    Lastpath = string.Empty;
                if (DatabaseLock == null)
                    DatabaseLock = string.Empty;
            }
        }

        #endregion

        #region Settings

        /// <summary>
        /// The general settings. FormOptions replaces them with its edited copy on OK.
        /// </summary>
        public GeneralSettings GeneralConfigInfo
        {
            get { return _data.General; }
            set { _data.General = value ?? new GeneralSettings(); }
        }

        public IntegrationSettings IntegrationConfigInfo
        {
            get { return _data.Integration; }
        }

        /// <summary>
        /// The folder last used in a file dialog.
        /// </summary>
        public string Lastpath
        {
            get { return _data.Lastpath; }
            set { _data.Lastpath = value ?? string.Empty; }
        }

        /// <summary>
        /// Records which database this program holds (empty: none) and saves the settings at once.
        /// </summary>
        public void SaveDatabaseLock(string lockedDatabase)
        {
            _data.DatabaseLock = lockedDatabase ?? string.Empty;
            SaveConfigData();
        }

        /// <summary>
        /// The open database of the program.
        /// </summary>
        public DataFacade DataFacade
        {
            get
            {
                lock (s_lock)
                {
                    if (_dataFacade == null)
                        _dataFacade = new DataFacade();
                    return _dataFacade;
                }
            }
        }

        /// <summary>
        /// The recent databases as saved, oldest first.
        /// </summary>
        public List<string> GetRecentDocumentsList()
        {
            string recent = GeneralConfigInfo.RecentDocuments ?? string.Empty;
            return recent.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                         .Select(s => s.Trim())
                         .Where(s => s.Length > 0)
                         .ToList();
        }

        /// <summary>
        /// True when the ignore list is on and names the application's file (case ignored).
        /// </summary>
        public bool IsApplicationToIgnore(string applicationFileName)
        {
            GeneralSettings settings = GeneralConfigInfo;
            if (!settings.ActivateIgnoreList || string.IsNullOrEmpty(applicationFileName) || string.IsNullOrEmpty(settings.AppIgnoreList))
                return false;
            return settings.AppIgnoreList
                           .Split(new[] { Constants.COMMA_SEPARATOR }, StringSplitOptions.RemoveEmptyEntries)
                           .Any(app => string.Equals(app.Trim(), applicationFileName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// The font and colours of the suggestion pop-up as set.
        /// </summary>
        public SuggestionFormAppearance GetSuggestionsFormAppearance()
        {
            GeneralSettings settings = GeneralConfigInfo;
            SuggestionFormAppearance defaults = SuggestionFormAppearance.DefaultAppearance;
            return new SuggestionFormAppearance(
                settings.SuggestionsDefaultFont ?? defaults.TextFont,
                settings.ColorText,
                settings.ColorSelected,
                settings.ColorBorder,
                settings.ColorHighlight);
        }

        /// <summary>
        /// The keys that can confirm a suggestion (the same objects on every call).
        /// </summary>
        public List<ConfirmKeyData> ListConfirmationKeys
        {
            get { return _confirmationKeys; }
        }

        /// <summary>
        /// The confirmation key set in the settings, as one of ListConfirmationKeys.
        /// </summary>
        public ConfirmKeyData ConfirmKey
        {
            get
            {
                Keys current = GeneralConfigInfo.ConfirmKeycode;
                return _confirmationKeys.FirstOrDefault(k => k.Keycode == current) ?? _confirmationKeys[0];
            }
            set
            {
                if (value != null)
                    GeneralConfigInfo.ConfirmKeycode = value.Keycode;
            }
        }

        #endregion

        #region System

        /// <summary>
        /// Read-only mode: App.config's ReadOnly key, or the read-only switch on the command line.
        /// </summary>
        private bool _readOnlyForced;

        /// <summary>Set by the command line's read-only switch or the appSettings ReadOnly; setting it forces the mode on.</summary>
        public bool IsReadOnlyMode
        {
            set { _readOnlyForced = value; }
            get
            {
                bool readOnly;
                if (_readOnlyForced)
                    return true;
                if (bool.TryParse(System.Configuration.ConfigurationManager.AppSettings["ReadOnly"], out readOnly) && readOnly)
                    return true;
                return Environment.GetCommandLineArgs().Skip(1)
                                  .Any(a => string.Equals(a, Constants.COMMANDLINE_PARAM_READONLY, StringComparison.OrdinalIgnoreCase));
            }
        }

        public bool IsWindowVistaOrAbove()
        {
            OperatingSystem os = Environment.OSVersion;
            return os.Platform == PlatformID.Win32NT && os.Version.Major >= 6;
        }

        public bool IsWindows2000
        {
            get
            {
                OperatingSystem os = Environment.OSVersion;
                return os.Platform == PlatformID.Win32NT && os.Version.Major == 5 && os.Version.Minor == 0;
            }
        }

        public bool Is64Bit
        {
            get { return Environment.Is64BitOperatingSystem; }
        }

        private static string GetAutostartShortcutPath()
        {
            // Where there is no Startup folder (Mono), the path is relative: the working folder.
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Startup), Constants.PROGRAM_NAME + SHORTCUT_EXTENSION);
        }

        /// <summary>
        /// True when the program's shortcut is in the user's Startup folder.
        /// </summary>
        public bool Autostart
        {
            get { return File.Exists(GetAutostartShortcutPath()); }
        }

        /// <summary>
        /// Creates (with the autorun switch) or removes the program's shortcut in the Startup
        /// folder. Failures are logged.
        /// </summary>
        public void SetupAutostartShortcut(bool enable)
        {
            string path = GetAutostartShortcutPath();
            try
            {
                if (enable)
                {
                    if (File.Exists(path))
                        return;
                    using (ShellShortcut shortcut = new ShellShortcut(path))
                    {
                        shortcut.Path = Application.ExecutablePath;
                        shortcut.Arguments = Constants.COMMANDLINE_PARAM_AUTORUN;
                        shortcut.WorkingDirectory = Application.StartupPath;
                        shortcut.Description = Constants.PROG_FULL_NAME;
                        shortcut.Save();
                    }
                }
                else if (File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            catch (Exception e)
            {
                Logger.Main.LogException("Autostart shortcut cannot be changed: " + path, e);
            }
        }

        #endregion

        #region Hotkeys

        /// <summary>
        /// The live system hotkey of the type (FormOptions edits clones and copies them back).
        /// </summary>
        public SystemHotkey GetSystemHotkey(HotkeyTypes type)
        {
            return GeneralConfigInfo.GetHotkey(type);
        }

        /// <summary>
        /// False when another active system hotkey, or a keystroke-detection registration, already
        /// uses the key. 0 (no key) is always available.
        /// </summary>
        public bool IsSystemHotkeyAvailable(HotkeyTypes type, int hotkey)
        {
            if (hotkey == 0)
                return true;
            foreach (SystemHotkey systemHotkey in GeneralConfigInfo.SystemHotkeys)
            {
                if (systemHotkey.Type != type && systemHotkey.IsActive && systemHotkey.CurrentValue == hotkey)
                    return false;
            }
            if (type != HotkeyTypes.KeystrokeDetection)
            {
                lock (s_registeredHotkeys)
                {
                    if (s_registeredHotkeys.ContainsValue(hotkey))
                        return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Registers the keystroke-detection hotkey for the window. Throws
        /// InvalidOperationException when another window holds the key.
        /// </summary>
        public void RegisterHotkeyForKeystrokeDetection(IntPtr windowHandle, int hotkey)
        {
            lock (s_registeredHotkeys)
            {
                foreach (KeyValuePair<IntPtr, int> registration in s_registeredHotkeys)
                {
                    if (registration.Key != windowHandle && registration.Value == hotkey)
                        throw new InvalidOperationException("Hotkey " + GetHotkeyDescription(hotkey) + " is already registered.");
                }
                s_registeredHotkeys[windowHandle] = hotkey;
            }
        }

        /// <summary>
        /// Removes the window's keystroke-detection hotkey, if it has one.
        /// </summary>
        public void UnregisterHotkeyForKeystrokeDetection(IntPtr windowHandle)
        {
            lock (s_registeredHotkeys)
            {
                s_registeredHotkeys.Remove(windowHandle);
            }
        }

        /// <summary>
        /// The readable form of a hotkey (a Keys value with modifier flags), such as "Ctrl+Alt+K".
        /// For 0 (no key) it is <paramref name="noKeyText"/>, or empty.
        /// </summary>
        public string GetHotkeyDescription(int hotkey, string noKeyText = null)
        {
            if (hotkey == 0)
                return noKeyText ?? string.Empty;
            Keys keys = (Keys)hotkey;
            List<string> parts = new List<string>();
            if ((keys & Keys.Control) == Keys.Control)
                parts.Add("Ctrl");
            if ((keys & Keys.Alt) == Keys.Alt)
                parts.Add("Alt");
            if ((keys & Keys.Shift) == Keys.Shift)
                parts.Add("Shift");
            Keys keyCode = keys & Keys.KeyCode;
            if (keyCode != Keys.None)
            {
                SpecialKeyData known = SpecialKeyListForHotkey.FirstOrDefault(k => k.Keycode == (int)keyCode);
                parts.Add(known != null ? known.ToString() : keyCode.ToString());
            }
            return string.Join("+", parts.ToArray());
        }

        /// <summary>
        /// The argument of a keystroke macro: the modifier tokens, then the keys' placeholders,
        /// separated by spaces, as FormSpecialKey reads it back. Alt is added only when
        /// <paramref name="alt"/> is true.
        /// </summary>
        public string GetShortkeyDescription(string keys, bool shift, bool windows, bool ctrl, bool? alt)
        {
            List<string> parts = new List<string>();
            if (ctrl)
                parts.Add(Constants.Keyboard.Codes.CtrlKey);
            if (alt == true)
                parts.Add(Constants.Keyboard.Codes.AltKey);
            if (shift)
                parts.Add(Constants.Keyboard.Codes.ShiftKey);
            if (windows)
                parts.Add(Constants.Keyboard.Codes.WinKey);
            if (!string.IsNullOrEmpty(keys))
                parts.Add(keys.Trim());
            return string.Join(Constants.Keyboard.Codes.Space, parts.ToArray());
        }

        /// <summary>
        /// Splits a hotkey into its key (one of SpecialKeyListForHotkey, or null) and modifiers.
        /// </summary>
        public void GetSpecialKeyData(Keys hotkey, out SpecialKeyData keyData, out bool ctrl, out bool alt, out bool shift)
        {
            ctrl = (hotkey & Keys.Control) == Keys.Control;
            alt = (hotkey & Keys.Alt) == Keys.Alt;
            shift = (hotkey & Keys.Shift) == Keys.Shift;
            int keyCode = (int)(hotkey & Keys.KeyCode);
            keyData = keyCode == 0 ? null : SpecialKeyListForHotkey.FirstOrDefault(k => k.Keycode == keyCode);
        }

        /// <summary>
        /// The keys of the keystroke macro: named keys ("{F5}"), then letters and digits.
        /// </summary>
        public static List<SpecialKeyData> SpecialKeysList
        {
            get
            {
                lock (s_lock)
                {
                    if (s_specialKeys == null)
                    {
                        s_specialKeys = new List<SpecialKeyData>();
                        foreach (KeyValuePair<Keys, string> named in NamedKeys())
                            s_specialKeys.Add(new SpecialKeyData(named.Key, "{" + named.Value.ToUpperInvariant() + "}", named.Value));
                        s_specialKeys.AddRange(LetterAndDigitKeys());
                    }
                    return s_specialKeys;
                }
            }
        }

        /// <summary>
        /// The keys a hotkey can be made of: letters, digits, function keys, named keys and the
        /// number pad.
        /// </summary>
        public static List<SpecialKeyData> SpecialKeyListForHotkey
        {
            get
            {
                lock (s_lock)
                {
                    if (s_hotkeyKeys == null)
                    {
                        s_hotkeyKeys = new List<SpecialKeyData>(LetterAndDigitKeys());
                        foreach (KeyValuePair<Keys, string> named in NamedKeys())
                            s_hotkeyKeys.Add(new SpecialKeyData(named.Key, "{" + named.Value.ToUpperInvariant() + "}", named.Value));
                        for (int i = 0; i <= 9; i++)
                        {
                            string name = "Num" + i;
                            s_hotkeyKeys.Add(new SpecialKeyData(Keys.NumPad0 + i, "{" + name.ToUpperInvariant() + "}", name));
                        }
                    }
                    return s_hotkeyKeys;
                }
            }
        }

        private static IEnumerable<SpecialKeyData> LetterAndDigitKeys()
        {
            for (Keys key = Keys.A; key <= Keys.Z; key++)
                yield return new SpecialKeyData(key, key.ToString(), key.ToString());
            for (int i = 0; i <= 9; i++)
                yield return new SpecialKeyData(Keys.D0 + i, i.ToString(), i.ToString());
        }

        private static IEnumerable<KeyValuePair<Keys, string>> NamedKeys()
        {
            for (int i = 1; i <= 12; i++)
                yield return new KeyValuePair<Keys, string>(Keys.F1 + (i - 1), "F" + i);
            yield return new KeyValuePair<Keys, string>(Keys.Enter, "Enter");
            yield return new KeyValuePair<Keys, string>(Keys.Tab, "Tab");
            yield return new KeyValuePair<Keys, string>(Keys.Escape, "Esc");
            yield return new KeyValuePair<Keys, string>(Keys.Space, "Space");
            yield return new KeyValuePair<Keys, string>(Keys.Back, "Backspace");
            yield return new KeyValuePair<Keys, string>(Keys.Delete, "Delete");
            yield return new KeyValuePair<Keys, string>(Keys.Insert, "Insert");
            yield return new KeyValuePair<Keys, string>(Keys.Home, "Home");
            yield return new KeyValuePair<Keys, string>(Keys.End, "End");
            yield return new KeyValuePair<Keys, string>(Keys.PageUp, "PageUp");
            yield return new KeyValuePair<Keys, string>(Keys.PageDown, "PageDown");
            yield return new KeyValuePair<Keys, string>(Keys.Up, "Up");
            yield return new KeyValuePair<Keys, string>(Keys.Down, "Down");
            yield return new KeyValuePair<Keys, string>(Keys.Left, "Left");
            yield return new KeyValuePair<Keys, string>(Keys.Right, "Right");
            yield return new KeyValuePair<Keys, string>(Keys.PrintScreen, "PrintScreen");
            yield return new KeyValuePair<Keys, string>(Keys.Pause, "Pause");
            yield return new KeyValuePair<Keys, string>(Keys.Apps, "Apps");
        }

        #endregion
    }
}
