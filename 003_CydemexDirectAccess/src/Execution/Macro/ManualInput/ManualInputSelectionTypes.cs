namespace Cydemex.DirectAccess.Execution.Macro.ManualInput
{
    /// <summary>
    /// How a fill-in field is shown. The names are written in the phrase ("manualinput type"),
    /// so they stay lower case.
    /// </summary>
    public enum ManualInputSelectionTypes
    {
        text,
        password,
        dropdown,
        list,
        grid,
        asis
    }
}
