namespace Cydemex.DirectAccess.Execution.Macro
{
    /// <summary>
    /// Fixed pieces of macro text shared by the editor and the macros.
    /// </summary>
    public static class EditorConstants
    {
        /// <summary>Closes each parameter block of a macro context ("|| key = value]").</summary>
        public const string RIGHT_SQUARE_BRACE = "]";

        /// <summary>Put in front of a web address that has no scheme.</summary>
        public const string HTTP_PREFIX = "http://";
    }
}
