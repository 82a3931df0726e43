using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Cydemex.DirectAccess.Configuration
{
    /// <summary>
    /// The user's settings, read and written across the program through
    /// ConfigurationManager.GeneralConfigInfo and saved by the framework's XmlSerializer. A new
    /// instance holds the defaults. FormOptions binds its controls to a Clone; the clone shares
    /// the system hotkeys with the original, which FormOptions changes through its own copies and
    /// SystemHotkey.CopyTo.
    /// </summary>
    [Serializable]
    [XmlRoot("GeneralSettings")]
    public class GeneralSettings : ICloneable
    {
        #region Defaults
        public static readonly Color DEFAULT_COLOR_WINDOW_TEXT = Color.Black;
        public static readonly Color DEFAULT_COLOR_BORDER = Color.SteelBlue;
        public static readonly Color DEFAULT_COLOR_SELECTED = Color.LightSteelBlue;
        public static readonly Color DEFAULT_COLOR_HIGHLIGHT = Color.Blue;
        public static readonly Color DEFAULT_COLOR_MANUAL_INPUT_SELECTION = Color.LightYellow;
        public static readonly Color DEFAULT_COLOR_FORMATTED_PHRASE = Color.DarkBlue;
        public static readonly Color DEFAULT_COLOR_INSTANT_EXECUTION = Color.DarkGreen;

        // The same fonts the reset buttons of FormOptions put back.
        internal const string DEFAULT_SUGGESTIONS_FONT_NAME = "Tahoma";
        internal const float DEFAULT_SUGGESTIONS_FONT_SIZE = 8.25f;
        internal const string DEFAULT_RTF_FONT_NAME = "Verdana";
        internal const float DEFAULT_RTF_FONT_SIZE = 12f;
        internal const string DEFAULT_MANUAL_INPUT_FONT_NAME = "Verdana";
        internal const float DEFAULT_MANUAL_INPUT_FONT_SIZE = 14f;
        #endregion

        private List<SystemHotkey> _hotkeys;

        public GeneralSettings()
        {
            // window and layout (the fallbacks of FormGlobal)
            Dimensions = new Size(1000, 700);
            Location = Point.Empty;
            StartWindowState = FormWindowState.Normal;
            LeftPaneWidth = 230;
            CenterPaneWidth = 440;
            BottomPaneHeight = 100;
            BottomPaneHidden = false;
            Topmost = false;
            ShowCommandParent = true;
            ShowGroupsInGlossary = true;

            // start
            ShowSplashScreen = true;
            LoadLastDbAtStartup = true;
            HasOpenDocument = false;
            KeyboardMonitoring = true;
            AutoresetHook = true;
            StartWhenStarting = false;
            CheckForUpdates = true;
            LastUpdateCheck = DateTime.MinValue;
            UpgradeAvailable = string.Empty;
            EvaluateStandardEdition = false;
            ShowTooltipOnMinimize = true;
            ShowInTray = true;
            ShowInStatusBar = true;
            ShowPopupWhenCreating = true;
            PlaySoundInConsole = false;
            EnableTraceLog = false;
            StandardKeepAlive = false;
            HideReadOnlyWarning = false;
            ShowPhraseExpressAlert = true;
            ConfirmCommandDelete = true;
            AutoassignShort = false;
            AutoUpdateLinked = true;
            RecentDocuments = string.Empty;
            MaxRecent = 10;

            // abbreviations and suggestions
            ConfirmKeycode = Keys.Enter;
            ConfirmationCharacters = " .,;:!?";
            WordDelimiters = " .,;:!?()";
            LeadingDelimiters = "\"'([{<";
            SuggestionsToDisplay = 8;
            ShowSuggestionsAbove = false;
            PhraseFastSelection = true;
            SuggestionsInPopup = true;
            ShowTooltip = true;
            ShowPreview = true;
            CloseOnPaste = true;
            AdaptCaseToShort = true;
            AbbreviationCaseSensitive = false;
            EnableKeystrokeDetection = true;
            EnableShortcutKeystrokeCapture = true;
            DisableReplacement = false;
            DisableCorrection = false;
            DisableDiscovery = false;
            DisableDetectWords = false;
            DisableDetectParagraphs = false;
            EnableAbbreviationLearning = false;
            AbbreviationLearningThreshold = 3;
            EnableAbbreviationDiscovery = false;
            AbbreviationDiscoveryThreshold = 3;
            AbbreviationDiscoveryLongPause = 2;
            EditInPhraseList = true;
            EditInRtf = true;
            NoWarningsWithStandard = true;
            RestoreInvalidVariableValue = true;
            ShowExecutionConfirmation = false;
            ActivateIgnoreList = false;
            AppIgnoreList = string.Empty;

            // input (the values of FormOptions' reset buttons)
            UseClipboard = true;
            PasteWithCtrlV = true;
            UseClipboardForLongText = true;
            UseClipboardForMultiline = true;
            ClipboardUseThreshold = 200;
            ClipboardMultilineLimit = 2;
            ClipboardPastePlainDelay = 100;
            ClipboardPasteFormattedDelay = 200;
            RestoreClipboardContents = true;
            RestoreClipboardDelay = 200;
            SendSpecialKeyDelay = 50;
            FocusChangeDelay = 100;
            WaitBetweenKeystrokesRemoteDeskop = 10;
            PathAutotype = true;
            KeystrokeFallback = true;
            EnableCharacterDelay = false;
            AbbreviationDiscoveryShortPause = 5;
            EnableChunkPause = false;
            PasteDelay = 100;
            SendUnicodeState = CheckState.Unchecked;
            ActionAddingPhraseInRichText = ActionOnRichTextPaste.AskUser;
            FunctionsInterval = 0;
            IntervalsInterval = 140;
            AbbreviationReplacement = 90;
            AbbreviationDiscoveryPause = 50;
            AbbreviationLearningPause = 200;
            CorrectionPause = 300;
            IntervalInBrowser = false;
            EnableScreensaverTermination = false;
            EnableScreensaverFreeze = false;
            ListOfScreensavers = string.Empty;

            // clipboard history
            EnableClipboardHistory = true;
            ClipboardHistorySize = 10;
            ClipboardIgnoreDuplicates = true;
            ClipboardTrimText = false;
            ClearClipHistoryOnExit = false;
            ClipFloatingKeepVisible = false;
            ClipFloatingSize = new Size(300, 400);

            // appearance
            RtfDefaultFont = new Font(DEFAULT_RTF_FONT_NAME, DEFAULT_RTF_FONT_SIZE, FontStyle.Regular);
            SuggestionsDefaultFont = new Font(DEFAULT_SUGGESTIONS_FONT_NAME, DEFAULT_SUGGESTIONS_FONT_SIZE, FontStyle.Regular);
            ManualInputFont = new Font(DEFAULT_MANUAL_INPUT_FONT_NAME, DEFAULT_MANUAL_INPUT_FONT_SIZE, FontStyle.Regular);
            ColorText = DEFAULT_COLOR_WINDOW_TEXT;
            ColorBorder = DEFAULT_COLOR_BORDER;
            ColorSelected = DEFAULT_COLOR_SELECTED;
            ColorHighlight = DEFAULT_COLOR_HIGHLIGHT;
            ColorManualInputSelection = DEFAULT_COLOR_MANUAL_INPUT_SELECTION;
            IconlibFile = string.Empty;
            IconlibIndex = 0;

            // manual input
            ShowAdvancedManualInput = false;
            ManualInputHighlightSelection = true;
            ExportToSqlExpress = true;
            SuggestionsFontName = string.Empty;
            SuggestionsFontSize = string.Empty;

            // export, import, macros
            CsvSeparator = ",";
            ImportCsvSeparator = ",";
            LastUsedExportFolder = string.Empty;
            UseLegacyCommandPackFormat = string.Empty;
            CustomDateFormat = string.Empty;
            UseMailto = true;
            UseOutlook = false;

            // system hotkeys: 0 is no key
            _hotkeys = new List<SystemHotkey>
            {
                new SystemHotkey(HotkeyTypes.KeystrokeDetection, (int)(Keys.Control | Keys.Alt | Keys.K)),
                new SystemHotkey(HotkeyTypes.ClipboardPaste, (int)(Keys.Control | Keys.Shift | Keys.V)),
                new SystemHotkey(HotkeyTypes.EditLastCommand, (int)(Keys.Control | Keys.Alt | Keys.E)),
                new SystemHotkey(HotkeyTypes.CommandFromText, (int)(Keys.Control | Keys.Alt | Keys.T)),
                new SystemHotkey(HotkeyTypes.CommandFromApplication, (int)(Keys.Control | Keys.Alt | Keys.A)),
            };
        }

        /// <summary>
        /// A copy of the settings. Fonts and layouts are shared (they are replaced, never changed
        /// in place); so are the system hotkeys (see the class summary).
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        #region Window and layout
        public Size Dimensions { get; set; }
        public Point Location { get; set; }
        public FormWindowState StartWindowState { get; set; }
        public int LeftPaneWidth { get; set; }
        public int CenterPaneWidth { get; set; }
        public int BottomPaneHeight { get; set; }
        public bool BottomPaneHidden { get; set; }
        public bool Topmost { get; set; }
        public CommandsGridLayout AutosuggestLayout { get; set; }
        public CommandsGridLayout AutocorrectLayout { get; set; }
        public bool ShowCommandParent { get; set; }
        public bool ShowGroupsInGlossary { get; set; }
        #endregion

        #region Start and general
        public bool ShowSplashScreen { get; set; }
        public bool LoadLastDbAtStartup { get; set; }
        public bool HasOpenDocument { get; set; }
        public bool KeyboardMonitoring { get; set; }
        public bool AutoresetHook { get; set; }
        public bool StartWhenStarting { get; set; }
        public bool CheckForUpdates { get; set; }
        public DateTime LastUpdateCheck { get; set; }
        public string UpgradeAvailable { get; set; }
        public bool EvaluateStandardEdition { get; set; }
        public bool ShowTooltipOnMinimize { get; set; }
        public bool ShowInTray { get; set; }
        public bool ShowInStatusBar { get; set; }
        public bool ShowPopupWhenCreating { get; set; }
        public bool PlaySoundInConsole { get; set; }
        public bool EnableTraceLog { get; set; }
        public bool StandardKeepAlive { get; set; }
        public bool HideReadOnlyWarning { get; set; }
        public bool ShowPhraseExpressAlert { get; set; }
        public bool ConfirmCommandDelete { get; set; }
        public bool AutoassignShort { get; set; }
        public bool AutoUpdateLinked { get; set; }
        /// <summary>
        /// The recent databases, oldest first, each followed by ';'.
        /// </summary>
        public string RecentDocuments { get; set; }
        public int MaxRecent { get; set; }
        #endregion

        #region Abbreviations and suggestions
        public Keys ConfirmKeycode { get; set; }
        public string ConfirmationCharacters { get; set; }
        public string WordDelimiters { get; set; }
        public string LeadingDelimiters { get; set; }
        public int SuggestionsToDisplay { get; set; }
        public bool ShowSuggestionsAbove { get; set; }
        public bool PhraseFastSelection { get; set; }
        public bool SuggestionsInPopup { get; set; }
        public bool ShowTooltip { get; set; }
        public bool ShowPreview { get; set; }
        public bool CloseOnPaste { get; set; }
        public bool AdaptCaseToShort { get; set; }
        public bool AbbreviationCaseSensitive { get; set; }
        public bool EnableKeystrokeDetection { get; set; }
        public bool EnableShortcutKeystrokeCapture { get; set; }
        public bool DisableReplacement { get; set; }
        public bool DisableCorrection { get; set; }
        public bool DisableDiscovery { get; set; }
        public bool DisableDetectWords { get; set; }
        public bool DisableDetectParagraphs { get; set; }
        public bool EnableAbbreviationLearning { get; set; }
        public int AbbreviationLearningThreshold { get; set; }
        public bool EnableAbbreviationDiscovery { get; set; }
        public int AbbreviationDiscoveryThreshold { get; set; }
        public int AbbreviationDiscoveryLongPause { get; set; }
        public bool EditInPhraseList { get; set; }
        public bool EditInRtf { get; set; }
        public bool NoWarningsWithStandard { get; set; }
        public bool RestoreInvalidVariableValue { get; set; }
        public bool ShowExecutionConfirmation { get; set; }
        public bool ActivateIgnoreList { get; set; }
        /// <summary>
        /// Comma-separated file names of the applications in which nothing is expanded.
        /// </summary>
        public string AppIgnoreList { get; set; }
        #endregion

        #region Input
        public bool UseClipboard { get; set; }
        public bool PasteWithCtrlV { get; set; }
        public bool UseClipboardForLongText { get; set; }
        public bool UseClipboardForMultiline { get; set; }
        public int ClipboardUseThreshold { get; set; }
        public int ClipboardMultilineLimit { get; set; }
        public int ClipboardPastePlainDelay { get; set; }
        public int ClipboardPasteFormattedDelay { get; set; }
        public bool RestoreClipboardContents { get; set; }
        public int RestoreClipboardDelay { get; set; }
        public int SendSpecialKeyDelay { get; set; }
        public int FocusChangeDelay { get; set; }
        public int WaitBetweenKeystrokesRemoteDeskop { get; set; }
        public bool PathAutotype { get; set; }
        public bool KeystrokeFallback { get; set; }
        public bool EnableCharacterDelay { get; set; }
        public int AbbreviationDiscoveryShortPause { get; set; }
        public bool EnableChunkPause { get; set; }
        public int PasteDelay { get; set; }
        public CheckState SendUnicodeState { get; set; }
        public ActionOnRichTextPaste ActionAddingPhraseInRichText { get; set; }
        public int FunctionsInterval { get; set; }
        public int IntervalsInterval { get; set; }
        public int AbbreviationReplacement { get; set; }
        public int AbbreviationDiscoveryPause { get; set; }
        public int AbbreviationLearningPause { get; set; }
        public int CorrectionPause { get; set; }
        public bool IntervalInBrowser { get; set; }
        public bool EnableScreensaverTermination { get; set; }
        public bool EnableScreensaverFreeze { get; set; }
        public string ListOfScreensavers { get; set; }
        #endregion

        #region Clipboard history
        public bool EnableClipboardHistory { get; set; }
        public int ClipboardHistorySize { get; set; }
        public bool ClipboardIgnoreDuplicates { get; set; }
        public bool ClipboardTrimText { get; set; }
        public bool ClearClipHistoryOnExit { get; set; }
        public bool ClipFloatingKeepVisible { get; set; }
        public Size ClipFloatingSize { get; set; }
        #endregion

        #region Appearance
        [XmlIgnore]
        public Font RtfDefaultFont { get; set; }
        [XmlIgnore]
        public Font SuggestionsDefaultFont { get; set; }
        [XmlIgnore]
        public Font ManualInputFont { get; set; }
        [XmlIgnore]
        public Color ColorText { get; set; }
        [XmlIgnore]
        public Color ColorBorder { get; set; }
        [XmlIgnore]
        public Color ColorSelected { get; set; }
        [XmlIgnore]
        public Color ColorHighlight { get; set; }
        [XmlIgnore]
        public Color ColorManualInputSelection { get; set; }
        public string IconlibFile { get; set; }
        public int IconlibIndex { get; set; }
        #endregion

        #region Manual input
        public bool ShowAdvancedManualInput { get; set; }
        public bool ManualInputHighlightSelection { get; set; }
        public bool ExportToSqlExpress { get; set; }
        public string SuggestionsFontName { get; set; }
        public string SuggestionsFontSize { get; set; }
        #endregion

        #region Export, import and macros
        public string CsvSeparator { get; set; }
        public string ImportCsvSeparator { get; set; }
        public string LastUsedExportFolder { get; set; }
        /// <summary>
        /// The licensed serial for which glossaries are exported as plain XML instead of zipped.
        /// </summary>
        public string UseLegacyCommandPackFormat { get; set; }
        public string CustomDateFormat { get; set; }
        public bool UseMailto { get; set; }
        public bool UseOutlook { get; set; }
        #endregion

        #region System hotkeys
        /// <summary>
        /// The hotkey that switches keystroke detection on and off; 0 is none.
        /// </summary>
        [XmlIgnore]
        public int HotkeyKeystrokeDetection
        {
            get { return GetHotkey(HotkeyTypes.KeystrokeDetection).CurrentValue; }
            set { GetHotkey(HotkeyTypes.KeystrokeDetection).CurrentValue = value; }
        }

        /// <summary>
        /// The hotkey that opens the clipboard history for pasting.
        /// </summary>
        [XmlIgnore]
        public int HotkeyQuickPaste
        {
            get { return GetHotkey(HotkeyTypes.ClipboardPaste).CurrentValue; }
            set { GetHotkey(HotkeyTypes.ClipboardPaste).CurrentValue = value; }
        }

        [XmlIgnore]
        public bool HotkeyQuickPasteEnabled
        {
            get { return GetHotkey(HotkeyTypes.ClipboardPaste).IsActive; }
            set { GetHotkey(HotkeyTypes.ClipboardPaste).DisableHotkey = !value; }
        }

        /// <summary>
        /// The system hotkey of the given type (CommandHotkey has none: null).
        /// </summary>
        internal SystemHotkey GetHotkey(HotkeyTypes type)
        {
            return _hotkeys.Find(h => h.Type == type);
        }

        internal IEnumerable<SystemHotkey> SystemHotkeys
        {
            get { return _hotkeys; }
        }

        /// <summary>
        /// The system hotkeys as saved. Reading a file copies each saved hotkey onto the default
        /// of its type, so a file without some type keeps that type's default.
        /// </summary>
        [XmlArray("Hotkeys")]
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public SystemHotkey[] HotkeysData
        {
            get { return _hotkeys.ToArray(); }
            set
            {
                if (value == null)
                    return;
                foreach (SystemHotkey saved in value)
                {
                    SystemHotkey hotkey = GetHotkey(saved.Type);
                    if (hotkey != null)
                        saved.CopyTo(hotkey);
                }
            }
        }
        #endregion

        #region Saved forms of fonts and colours
        // XmlSerializer writes neither Font nor Color: these carry them as text.

        [XmlElement("RtfDefaultFont")]
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public string RtfDefaultFontData
        {
            get { return FontToText(RtfDefaultFont); }
            set { RtfDefaultFont = TextToFont(value, RtfDefaultFont); }
        }

        [XmlElement("SuggestionsDefaultFont")]
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public string SuggestionsDefaultFontData
        {
            get { return FontToText(SuggestionsDefaultFont); }
            set { SuggestionsDefaultFont = TextToFont(value, SuggestionsDefaultFont); }
        }

        [XmlElement("ManualInputFont")]
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public string ManualInputFontData
        {
            get { return FontToText(ManualInputFont); }
            set { ManualInputFont = TextToFont(value, ManualInputFont); }
        }

        [XmlElement("ColorText")]
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public string ColorTextData
        {
            get { return ColorTranslator.ToHtml(ColorText); }
            set { ColorText = TextToColor(value, ColorText); }
        }

        [XmlElement("ColorBorder")]
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public string ColorBorderData
        {
            get { return ColorTranslator.ToHtml(ColorBorder); }
            set { ColorBorder = TextToColor(value, ColorBorder); }
        }

        [XmlElement("ColorSelected")]
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public string ColorSelectedData
        {
            get { return ColorTranslator.ToHtml(ColorSelected); }
            set { ColorSelected = TextToColor(value, ColorSelected); }
        }

        [XmlElement("ColorHighlight")]
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public string ColorHighlightData
        {
            get { return ColorTranslator.ToHtml(ColorHighlight); }
            set { ColorHighlight = TextToColor(value, ColorHighlight); }
        }

        [XmlElement("ColorManualInputSelection")]
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public string ColorManualInputSelectionData
        {
            get { return ColorTranslator.ToHtml(ColorManualInputSelection); }
            set { ColorManualInputSelection = TextToColor(value, ColorManualInputSelection); }
        }

        // "Verdana;12;Bold" (name, size in points, style), culture-independent.
        private static string FontToText(Font font)
        {
            if (font == null)
                return string.Empty;
            return string.Join(";", font.Name, font.SizeInPoints.ToString(CultureInfo.InvariantCulture), font.Style.ToString());
        }

        private static Font TextToFont(string text, Font fallback)
        {
            if (string.IsNullOrEmpty(text))
                return fallback;
            try
            {
                string[] parts = text.Split(';');
                float size = float.Parse(parts[1], CultureInfo.InvariantCulture);
                FontStyle style = parts.Length > 2 ? (FontStyle)Enum.Parse(typeof(FontStyle), parts[2]) : FontStyle.Regular;
                return new Font(parts[0], size, style);
            }
            catch (Exception)
            {
                return fallback;
            }
        }

        private static Color TextToColor(string text, Color fallback)
        {
            if (string.IsNullOrEmpty(text))
                return fallback;
            try
            {
                return ColorTranslator.FromHtml(text);
            }
            catch (Exception)
            {
                return fallback;
            }
        }
        #endregion
    }
}
