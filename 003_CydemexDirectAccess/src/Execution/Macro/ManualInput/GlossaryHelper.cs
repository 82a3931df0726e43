namespace Cydemex.DirectAccess.Execution.Macro
{
    /// <summary>
    /// Separator between the choices of a fill-in choice field.
    /// </summary>
    public static class GlossaryHelper
    {
        public const string Separator = "|";
    }

    /// <summary>
    /// Markers of fields inside a choice list.
    /// </summary>
    public static class Fields
    {
        public static class AllFields
        {
            /// <summary>Starts a macro expression inside a choice; such entries are not choices.</summary>
            public const string OpenMarkerText = Tokens.AbbreviationPrefix;
        }
    }
}
