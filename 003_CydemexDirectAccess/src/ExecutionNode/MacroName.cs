using Cydemex.DirectAccess.Execution.Macro;

namespace Cydemex.DirectAccess.ExecutionNode
{
    /// <summary>
    /// Names of the macros importers wrap other programs' tags in
    /// (<see cref="AbstractMacro.WrapImporterArgWithMacro"/>).
    /// </summary>
    public static class MacroName
    {
        /// <summary>A formatting tag kept with its argument; no macro of this program reads it.</summary>
        public const string ApplyFormatting = "applyFormatting";

        /// <summary>The replace macro.</summary>
        public const string ReplaceString = AbstractMacro.MACRO_REPLACE;
    }
}
