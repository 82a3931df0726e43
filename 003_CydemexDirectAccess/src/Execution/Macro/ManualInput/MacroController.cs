namespace Cydemex.DirectAccess.Execution.Macro.ManualInput
{
    /// <summary>
    /// The characters around a parameter name in a macro context: "||name=value".
    /// </summary>
    public static class MacroController
    {
        /// <summary>Comes before a parameter name.</summary>
        public const string OPE_BACKWORD = Constants.MarkerParamDelimiter;

        /// <summary>Comes after a parameter name, before its value.</summary>
        public const string OPE_FORWARD = "=";
    }
}
