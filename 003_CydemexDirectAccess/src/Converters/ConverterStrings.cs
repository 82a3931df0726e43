namespace Cydemex.DirectAccess.Converters
{
    /// <summary>
    /// Names, file types and descriptions of the importers: the Languages_en table.
    /// </summary>
    internal class GlobalStrings : global::PhraseExpander.Languages_en.Resources
    {
    }

    /// <summary>
    /// Names and file types of the TextExpander importer: the Languages_en table.
    /// </summary>
    internal class ReferenceData : global::PhraseExpander.Languages_en.Resources
    {
    }

    /// <summary>
    /// Messages of the glossary file importers: the Languages_en table, and the strings it does
    /// not hold.
    /// </summary>
    internal class GlossaryStrings : global::PhraseExpander.Languages_en.Resources
    {
        internal const string SpecificFileType = ".cpx";
        internal const string CommandPackSchemaValidationFailed = "The command pack does not match its schema: ";
    }

    /// <summary>
    /// Descriptions of the importers of other expanders' files, and the key and command names
    /// those files use.
    /// </summary>
    internal static class LocalStrings
    {
        // Importer descriptions
        internal const string AbbreviationExpansionDescription = "Abbreviation Expansion files";
        internal const string AbbreviationExpansionTooltip = "Imports the abbreviations of an Abbreviation Expansion file.";
        internal const string AbbreviationExpansionTooltip2 = "Each line holds an abbreviation and its text.";
        internal const string AbbreviationExpansionTooltip8 = "Lines without an abbreviation are skipped.";
        internal const string AbbreviationExpansionTooltip3 = "The phrases go into a new glossary.";
        internal const string AutohotkeyDescription = "AutoHotkey scripts";
        internal const string ShortkeyDescription = "ShortKeys files";
        internal const string SmartTypeAssistantDescription = "Smart Type Assistant files";
        internal const string SpeedTypeDescription = "SpeedType files";
        internal const string TexterDescription = "Texter files";

        // Key names written in braces in the imported texts
        internal const string HotKey_Alt = "Alt";
        internal const string HotKey_Apostrophe = "'";
        internal const string HotKey_Backspace = "Backspace";
        internal const string HotKey_CTRL = "Ctrl";
        internal const string HotKey_Del = "Del";
        internal const string HotKey_Delete = "Delete";
        internal const string HotKey_DoubleClick = "DoubleClick";
        internal const string HotKey_Down = "Down";
        internal const string HotKey_End = "End";
        internal const string HotKey_Enter = "Enter";
        internal const string HotKey_Esc = "Esc";
        internal const string HotKey_Home = "Home";
        internal const string HotKey_Insert = "Insert";
        internal const string HotKey_Left = "Left";
        internal const string HotKey_LeftClick = "LButton";
        internal const string HotKey_MiddleClick = "MButton";
        internal const string HotKey_NumEnter = "NumpadEnter";
        internal const string HotKey_PageDown = "PgDn";
        internal const string HotKey_PageUp = "PgUp";
        internal const string HotKey_PrintScreen = "PrintScreen";
        internal const string HotKey_Right = "Right";
        internal const string HotKey_RightClick = "RButton";
        internal const string HotKey_ScrollDown = "WheelDown";
        internal const string HotKey_ScrollLeft = "WheelLeft";
        internal const string HotKey_ScrollLock = "ScrollLock";
        internal const string HotKey_ScrollRight = "WheelRight";
        internal const string HotKey_ScrollUp = "WheelUp";
        internal const string HotKey_Shift = "Shift";
        internal const string HotKey_Space = "Space";
        internal const string HotKey_Tab = "Tab";
        internal const string HotKey_Tilde = "Tilde";
        internal const string HotKey_Up = "Up";

        // AutoHotkey Send commands
        internal const string HotKey_Send = "send";
        internal const string Raw = "Raw";
        internal const string Input = "Input";
        internal const string Event = "Event";
        internal const string SendCmdHotKeyRepeatColon = "nsend:";

        // Macro that presses a hotkey
        internal const string ActionCommandHotkeyColon = "hotkey";

        // Texter line-break marker
        internal const string TexterCrlf = "\\n";
    }
}
