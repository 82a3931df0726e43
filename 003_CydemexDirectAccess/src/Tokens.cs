namespace Cydemex.DirectAccess
{
    /// <summary>
    /// The characters that frame a macro expression in phrase text ("~name[contents]^").
    /// </summary>
    public static class Tokens
    {
        /// <summary>Starts a macro expression; followed by the macro name.</summary>
        public const string AbbreviationPrefix = "~";

        /// <summary>Ends a macro expression.</summary>
        public const string ExpressionBracketClose = "^";
    }
}
