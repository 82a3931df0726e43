namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
    /// <summary>
    /// Parameter names the insert-phrase dialog writes.
    /// </summary>
    public static class CommandEntity
    {
        /// <summary>How the phrase is looked up (Enums.PhraseFetchType).</summary>
        public const string P_PHRASEFETCHTYPE = "fetch";

        /// <summary>Which of several matching phrases is inserted: a number, "Rnd" or "Seq".</summary>
        public const string Param_PhraseNumber = "multiple"; // InsertCommandMacro.PARAM_MULTIPLE
    }

    public static class Enums
    {
        /// <summary>Look up the inserted phrase by its abbreviation or by its description.</summary>
        public enum PhraseFetchType
        {
            ByShortName,
            ByName
        }
    }
}
