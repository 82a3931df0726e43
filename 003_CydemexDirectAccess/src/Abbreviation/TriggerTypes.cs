namespace Cydemex.DirectAccess
{
    /// <summary>
    /// How a phrase came to be run: typed abbreviation, its hotkey, picked from a group's list,
    /// run from inside the program (Run button, test pad), or pasted from the clipboard history.
    /// Indeterminate is a pick from a list of computed results (calculation, continuation).
    /// </summary>
    public enum TriggerTypes
    {
        Indeterminate = 0,
        Abbreviation = 1,
        Hotkey = 2,
        Group = 3,
        InsideApplication = 4,
        ClipboardHistory = 5
    }
}
