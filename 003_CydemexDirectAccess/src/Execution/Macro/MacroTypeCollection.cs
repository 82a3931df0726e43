namespace Cydemex.DirectAccess.Execution.Macro
{
    /// <summary>
    /// Names of editor insert-macro entries that are not macros of the MacroFactory.
    /// </summary>
    public static class MacroTypeCollection
    {
        /// <summary>The user input entry: its name is inserted as is, without a dialog.</summary>
        public const string UserInputEntry = "userinput";
    }
}
