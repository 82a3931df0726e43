namespace A
{
    /// <summary>
    /// Captions, messages and pictures of the dialogs (crash report, hotkey, date, export) and of
    /// the phrase operations: the Languages_en table, and the messages it does not hold.
    /// </summary>
    internal class GB : global::PhraseExpander.Languages_en.Resources
    {
        internal GB()
        {
        }

        internal const string Comma = ",";
        internal const string CaptionError = "Error";
        internal const string DatabaseLockError = "The database is locked by another program: {0}";
        internal const string AddProgressOperationDisplayText = "Adding the phrases...";
        internal const string AddProgressOperationTitle = "Adding phrases";
        internal const string RemoveIconProgressOperation = "Removing the icons...";
        internal const string AutomaticIconAssignmentProgressDisplayText = "Assigning the icons...";
        internal const string ImportCommandsErrorNoGlossaryFormatString = "No glossary was found to import the phrases into: {0}";
        internal const string ImportingCommandsProgressOperation = "Importing the phrases...";
        internal const string ProgressFinishingImportingCommands = "Finishing the import...";
        internal const string OverwriteExistingFileMessageText = "The files {0} exist. Overwrite them?";
        internal const string OverwriteExistingFileMessageTextSingle = "The file {0} exists. Overwrite it?";
        internal const string OverwriteExistingFileMessageTextTitle = "Overwrite";
        internal const string ToXMLProgressOperation = "Exporting the phrases...";
        internal const string FinishingProgressOperationText = "Finishing the export...";
        internal const string ValidationFailMessageChooseDateTime = "Choose a valid date and time format.";
    }
}
