namespace Cydemex.DirectAccess.Execution.Macro.ManualInput
{
    /// <summary>
    /// How a fill-in field is shown. The names are written in the phrase ("manualinput type"),
    /// so they stay lower case; the descriptions are the dialog's labels.
    /// </summary>
    public enum ManualInputSelectionTypes
    {
        [EnumDescription("Text")]
        text,
        [EnumDescription("Password")]
        password,
        [EnumDescription("Drop-down list")]
        dropdown,
        [EnumDescription("List")]
        list,
        [EnumDescription("Grid")]
        [Professional(true)]
        grid,
        [EnumDescription("As is")]
        asis
    }
}
