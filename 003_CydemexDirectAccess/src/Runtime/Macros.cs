namespace Cydemex.DirectAccess.Runtime
{
    /// <summary>
    /// Names of the macros the execution engine and scanner treat apart, as MacroFactory registers
    /// them (the names the phrase's tokens carry).
    /// </summary>
    internal static class Macros
    {
        internal const string InsertPhrase = "insertcommand";
        internal const string InputForm = "inputform";
        internal const string ManualInput = "manualinput";
    }
}
