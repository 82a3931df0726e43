namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
    /// <summary>
    /// Sources and texts of the structured-data (extract) dialog.
    /// </summary>
    public static class Constant
    {
        public const string SourceClipboard = "Clipboard";
        public const string SourceFile = "File";
        public const string SourceActiveDocument = "Active document";

        /// <summary>Written for an empty field.</summary>
        public const string NullReplacementCharacter = "";

        /// <summary>Caption of the dialog's messages.</summary>
        public const string AppExecute = Constants.PROGRAM_NAME;
    }

    /// <summary>
    /// Strings of the structured-data dialog.
    /// </summary>
    public static class MTN_STRING
    {
        public const string Empty = "";
        public const string ImportExport_StructuredArguments = "macro_extract";
    }
}
