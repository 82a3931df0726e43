namespace Cydemex.DirectAccess.UI
{
    /// <summary>
    /// A move of the selection in the suggestion list, from the navigation keys. The values 1 to 10
    /// are the number accelerators (a digit cast to this type; 0 is the tenth row), so the moves
    /// lie above them (AutosuggestMatchControl.NavigateByKey).
    /// </summary>
    public enum MenuNavigationTypes
    {
        None = 0,
        MoveUp = 11,
        MoveDown = 12,
        PageUp = 13,
        PageDown = 14
    }
}
