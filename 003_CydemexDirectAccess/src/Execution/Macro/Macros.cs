namespace Cydemex.DirectAccess.Execution.Macro
{
    /// <summary>
    /// Names and argument values of the macros that share them between macro and dialog.
    /// </summary>
    public static class Macros
    {
        /// <summary>Opening character of a wrapped macro tag, as AddMacroWrapperTag writes it ("&lt;name&gt;").</summary>
        public const string TAG_OPEN = "<";

        /// <summary>Marker of the include-file macro.</summary>
        public const string Function_Include = AbstractMacro.MACRO_INCLUDE_FILE;

        /// <summary>Extension of plain text files, which are included without the recursion check.</summary>
        public const string FileTypeIndicator_Text = ".txt";

        /// <summary>Clipboard macro argument: paste the clipboard where the macro stands.</summary>
        public const string ArgumentValue_Clipboard_Here = "here";

        /// <summary>Clipboard macro argument: paste the clipboard at the end of the phrase.</summary>
        public const string ArgumentValue_Clipboard_End = "end";
    }
}
