namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
    /// <summary>
    /// Help pages of the macro dialogs (HelpArgument).
    /// </summary>
    public static class Help
    {
        public const string MacroASCII = "macro_ascii";
        public const string MacroClipboard = "macro_clipboard";
        public const string MacrosIncludeTextFile = "macro_include_file";
        public const string MacroRandomNumber = "macro_random_number";
        public const string MacroActivateWindow = "macro_activate_window";
    }
}
