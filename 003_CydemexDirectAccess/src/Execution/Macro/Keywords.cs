namespace Cydemex.DirectAccess.Execution.Macro
{
    /// <summary>
    /// Parameter names read by the fill-in form that gathers all fields of a phrase.
    /// </summary>
    public static class Keywords
    {
        /// <summary>Title of the fill-in form; without it the phrase description is shown.</summary>
        public const string FormTitle = "formTitle";

        /// <summary>Milliseconds before the fill-in form closes by itself; 0 means never.</summary>
        public const string Timeout = "timeout";

        /// <summary>When set, a timeout stops the expansion instead of accepting the values.</summary>
        public const string StopExecOnTimeout = "stopOnTimeout";
    }
}
