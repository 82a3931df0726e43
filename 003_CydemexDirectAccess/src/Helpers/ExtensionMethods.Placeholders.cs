namespace Cydemex.DirectAccess.Helpers
{
    public static partial class ExtensionMethods
    {
        /// <summary>Stands for a line break inside a macro parameter.</summary>
        public const string PLACEHOLDER_NEWLINE = "#NL#";
        /// <summary>A tab as the user types it in a template.</summary>
        public const string PLACEHOLDER_TAB = "\t";
        /// <summary>Stands for a tab inside a macro parameter.</summary>
        public const string SIGNIFIER_FOR_TAB_IN_PAYLOAD = "#TAB#";
    }
}
