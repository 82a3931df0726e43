namespace Cydemex.DirectAccess.Properties
{
    /// <summary>
    /// The program's resource table as the code names it (Properties.Resources). The strings and
    /// pictures live in the Languages_en table; the members below are the messages that table
    /// does not hold.
    /// </summary>
    internal class Resources : global::PhraseExpander.Languages_en.Resources
    {
        internal Resources()
        {
        }

        // Database opening and closing (GlobalManager)
        internal const string LoggingMsgCreatingDBPath = "Creating the database file";
        internal const string LoggingMsgCantCreateDb = "Cannot create the database";
        internal const string MsgCantCreateDb = "The database file '{0}' cannot be created. Check that the folder exists and that you may write to it.";
        internal const string LoggingMsgOpenDbPath = "Opening the database file";
        internal const string MsgFileNotFoundPath = "The file '{0}' was not found.";
        internal const string MsgCaptionError = "Error";
        internal const string MsgStatusRepairingDb = "Repairing the database, please wait...";
        internal const string MsgCaptionRepairingDatabase = "Repairing database";
        internal const string LoggingMsgBindingFinishedTimer = "Binding of the phrases finished";
        internal const string LoggingMsgStartImagesLoadTimer = "Image loading timer started";
        internal const string LoggingMsgStartImageLoad = "Loading the phrase images";
        internal const string LoggingMsgDbWasIncorrectlyClosed = "The database was not closed correctly";
        internal const string MsgFileNotValidPHEXPData = "The file '{0}' is not a valid phrase database.";
        internal const string LoggingMsgNoDatabaseLoaded = "No database is loaded";
        internal const string MsgStatusClosingDb = "Closing the database, please wait...";
        internal const string MsgCaptionClosingDatabase = "Closing database";
        internal const string MsgTimerEvent = "Error in the timer event";
        internal const string LoggingMsgBindingCommandsDone = "Binding of the phrases done";
        internal const string LoggingMsgImagesPurgingFinish = "Purging of unused images finished";
        internal const string LoggingMsgErrorBindingCommands = "Error while binding the phrases";

        // Import of glossary files
        internal const string ImportResource = "GlossarySchemaV1.xsd";
        internal const string ImportError_Failure = "The file could not be imported: it does not match the glossary file format.";

        // Launch application details
        internal const string ErrorLaunchingFile = "The file '{0}' could not be launched.";
        internal const string DirectView = "Launch application";

        // Word autotext and command pack converters
        internal const string tooltipTextWordAutotexts = "Imports the autotext entries of a Word template (.dot, .dotx, .dotm) as phrases.";
        internal const string defaultFilenameWordAutotexts = "Normal.dotm";
        internal const string tooltipTextCommandPack = "Imports the phrases of a command pack file.";

        // Manual input macro migration: parameter names and values (XmlConverterV5ToV6)
        internal const string c_new_choice_separator = ";";
        internal const string c_new_choice_separator_value = "|";
        internal const string c_force_cursor_after_token = "forcecursor";
        internal const string c_force_use_all_space = "useallspace";
        internal const string c_option = "type";
        internal const string SCRIPT_TABCHAR_REPLACEMENT_TEXT = "#TAB#";
        internal const string SCRIPT_RETURNCHAR_REPLACEMENT_TEXT = "#NEWLINE#";
        internal const string SCRIPT_BACKSLASHCHAR_REPLACEMENT_TEXT = "#BACKSLASH#";

        // Insert phrase macro dialog
        internal const string InvalidPhrase = "Select a phrase to insert.";
        internal const string vsmacro_inserPhrase = "macro_insert_phrase";
        internal const string MatchingPhraseExistByXAndY = "A phrase with this {0} exists in the {1}.";
        internal const string ShortName = "abbreviation";
        internal const string HintName = "description";
        internal const string GlossaryPhraseMatch = " (glossary)";
        internal const string GroupPhraseMatch = " (group)";
        internal const string lower_PhraseGlossary = "glossary";
        internal const string lower_PhraseGroup = "group";

        // Manual input form
        internal const string ValidTagsDescription = "Valid tags: letters, digits and '_', without spaces.";

        // Upper case first letter macro
        internal const string MACRO_UpperFirst_DESC = "Upper case first letter";
        internal const string MACRO_UpperCaseFirstLetter_Edition_Single_Label = "Text:";
        internal const string MACRO_UpperFirst_Edition_Description = "Changes the first letter of the text to upper case.";
    }
}
