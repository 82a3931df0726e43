namespace Cydemex.DirectAccess.Execution.Macro.ManualInput.Selection
{
    /// <summary>
    /// Texts of the choice grid of a fill-in field.
    /// </summary>
    internal static class SR
    {
        internal const string ManualInput_NoChoiceMsg = "No choices";
        internal const string ManualInput_NoChoiceExplain = "The field lists no choices to pick from.";
        internal const string ManualInput_NoDefaultMsg = "No default";
        internal const string ManualInput_NoDefaultExplain = "None of the choices is picked in advance.";
        internal const string ManualInput_UseCustomLabel = "Yes";
        internal const string ManualInput_UseCustomNegativeLabel = "No";
        internal const string ManualInput_ConsistentChk = "None";
    }
}
