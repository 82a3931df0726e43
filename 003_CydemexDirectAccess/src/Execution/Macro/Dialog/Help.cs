namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
    /// <summary>
    /// Help pages of the macro dialogs (HelpArgument).
    /// </summary>
    public static class Help
    {
        public const string MacroASCII = "_man_macro_ascii.htm";
        public const string MacroClipboard = "_man_macro_clipboard.htm";
        public const string MacrosIncludeTextFile = "_man_macro_include_file.htm";
        public const string MacroRandomNumber = "_man_macro_random_number.htm";
        public const string MacroActivateWindow = "_man_macro_activate_window.htm";
    }
}
