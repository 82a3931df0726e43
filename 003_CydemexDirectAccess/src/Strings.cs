namespace Cydemex.DirectAccess
{
    /// <summary>
    /// Strings of the helpers, macros and glossary files: the Languages_en table, and the strings
    /// it does not hold. The Xml_ names are the element and attribute names of the glossary
    /// (command pack) XML file.
    /// </summary>
    internal class Strings : global::PhraseExpander.Languages_en.Resources
    {
        internal Strings()
        {
        }

        // Time since an event (CommandHelper)
        internal const string ShortTime = "t";
        internal const string Slowly = "s";
        internal const string _100_Time_ = "{0} {1}";
        internal const string _100_Minute = "minute";
        internal const string _100 = "hour";
        internal const string _100_Day_ = "day";
        internal const string _100_Ago = " ago";

        // Abbreviation validation (CommandHelper)
        internal const string _100_corrected_ = "corrected ";
        internal const string _100_Autosuggests__0_contains_invalid_character_ = "The {1}abbreviation '{0}' contains an invalid character: ";
        internal const string _100_tab_characters_ = "tab characters are not allowed.";
        internal const string _100__0__character_s_ = "the character '{0}' is not allowed.";

        // Glossary (command pack) file
        internal const string CommandPackDescription = "Command pack ({0})";
        internal const string CommandPackTooltip = "Imports the phrases of a {0} file.";
        internal const string CommandPackPassword = "cmdpack";
        internal const string Xml_root = "directAccess";
        internal const string Xml_directAccess = "directAccess";
        internal const string Xml_version = "version";
        internal const string Xml_commands = "commands";
        internal const string Xml_command = "command";
        internal const string Xml_glossary = "glossary";
        internal const string Xml_glossaryType = "glossaryType";
        internal const string Xml_glossaryDescription = "glossaryDescription";
        internal const string Xml_hotkey = "hotkey";
        internal const string Xml_short = "short";
        internal const string Xml_hint = "hint";
        internal const string Xml_expansion = "expansion";
        internal const string Xml_icon = "icon";
        internal const string Xml_format = "format";
        internal const string Xml_instantConfirmation = "instantConfirmation";

        // Macros
        internal const string Invalid_Integer = "The value is not a whole number";
        internal const string Invalid_Formula = "The formula is not valid";
        internal const string Calculation = "Calculation";
        internal const string Expression = "Expression:";
        internal const string macroCalcDescription = "Calculates the expression and inserts the result.";
        internal const string FORMAT_CalcMacro = "{0}";
        internal const string MailtoHeader = "mailto:";
        internal const string Manual_Box_Size = "Width: {0}";

        // Structured data dialog
        internal const string MsgInputFileNotFound = "The file '{0}' was not found.";
        internal const string MsgMandatoryInputFileName = "Enter the name of the input file.";
        internal const string MsgMandatoryDelimiter = "Enter the delimiter.";
        internal const string MsgSelectLocationFile = "Select the input file";
    }
}
