namespace Cydemex.DirectAccess.UI
{
    /// <summary>
    /// What happened in the suggestion list pop-up (FormAutosuggest), carried to its listeners in
    /// GroupAutosuggestEventArgs.WindowEvent.
    /// </summary>
    public enum GroupWindowEventTypes
    {
        /// <summary>The pop-up was hidden; the event carries no command and a zero handle.</summary>
        Hidden = 0,
        /// <summary>New matches were put in the list; the command is the focused one.</summary>
        DataDisplayed,
        /// <summary>The pop-up window was activated (took the focus).</summary>
        ActivatedWindow,
        /// <summary>Another row was focused.</summary>
        FocusedRowChanged,
        /// <summary>The command was chosen (confirm key, Enter, double-click).</summary>
        CommandExecute,
        /// <summary>Edit was picked in the command's menu.</summary>
        CommandEdit,
        /// <summary>Delete was picked in the command's menu.</summary>
        CommandDelete
    }
}
