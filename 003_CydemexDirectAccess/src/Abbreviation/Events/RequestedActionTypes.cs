namespace Cydemex.DirectAccess.Abbreviation.Events
{
    /// <summary>
    /// What the abbreviation manager asks the program to do with what was typed.
    /// </summary>
    public enum RequestedActionTypes
    {
        /// <summary>Nothing registered matched the typed abbreviation or hotkey.</summary>
        NoMatch = 0,
        /// <summary>Run the matched phrase (or let the user choose when several match).</summary>
        ExecuteCommand = 1,
        /// <summary>A group's abbreviation or hotkey: show its phrases in the list.</summary>
        ShowList = 2,
        /// <summary>A navigation key while the list is shown: move the selection.</summary>
        ChangeSelect = 3,
        /// <summary>The confirm key while the list is shown: run the selected phrase.</summary>
        ConfirmExecution = 4,
        /// <summary>An expression ending with "=" was typed: offer its result.</summary>
        CalculateExpression = 5,
        ShowPhraseContinuationFromManualTyping = 6,
        ShowPhraseContinuationFromAutotyping = 7
    }
}
