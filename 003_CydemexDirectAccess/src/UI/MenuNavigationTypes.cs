namespace Cydemex.DirectAccess.UI
{
    /// <summary>A move of the selection in the suggestion list, from the navigation keys.</summary>
    public enum MenuNavigationTypes
    {
        None = 0,
        MoveUp = 1,
        MoveDown = 2,
        PageUp = 3,
        PageDown = 4
    }
}
