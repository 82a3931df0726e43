namespace Cydemex.DirectAccess.Runtime
{
    /// <summary>
    /// Expression names of the macros the execution engine treats apart, as ExecutionScanner names them.
    /// </summary>
    internal static class Macros
    {
        internal const string InsertPhrase = "COM.InsertPhrase";
        internal const string InsertCommand = "COM.InsertCommand";
    }
}
