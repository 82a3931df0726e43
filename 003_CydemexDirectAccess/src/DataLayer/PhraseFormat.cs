namespace Cydemex.DirectAccess.DataLayer
{
    /// <summary>
    /// Markers of the macros that a phrase's format signs: the e-mail and the insert-phrase
    /// macros.
    /// </summary>
    public static class PhraseFormat
    {
        public const string SIGN_MAIL_MACRO = "mail"; // AbstractMacro.MACRO_MAIL
        public const string INSERT_PHRASE_MACRO = "insert"; // AbstractMacro.MACRO_INSERT_COMMAND
    }
}
