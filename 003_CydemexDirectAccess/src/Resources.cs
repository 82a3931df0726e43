namespace Cydemex.DirectAccess
{
    /// <summary>
    /// The resource table as code in the Cydemex.DirectAccess namespaces names it without a
    /// qualifier (Resources.X): the same table as Properties.Resources, with the groups the code
    /// reaches through it (Resources.Macro, Resources.Properties.Resources,
    /// Resources.Constants, Resources.GlobalResources).
    /// </summary>
    internal partial class Resources : global::Cydemex.DirectAccess.Properties.Resources
    {
        /// <summary>
        /// Captions of the text-case macros' dialogs.
        /// </summary>
        internal static class Macro
        {
            internal const string Text = "Trim text";
            internal const string TextCap = "Text:";
            internal const string TrimDesc = "Removes the spaces at the beginning and at the end of the text.";
            internal const string ToLower = "Lower case";
            internal const string ToLowerCap = "Text:";
            internal const string ToUpper = "Upper case";
            internal const string ToUpperCap = "Text:";
            internal const string ToCaseDesc = "Changes the case of the letters of the text.";
        }

        /// <summary>
        /// The options form's texts for the autostart and elevation commands.
        /// </summary>
        internal static class Properties
        {
            internal class Resources : global::Cydemex.DirectAccess.Properties.Resources
            {
                internal const string CaptionInstallAutostart = "Start with Windows";
                internal const string CaptionUninstallAutostart = "Do not start with Windows";
                internal const string ToolTipInstallAutoStart = "Starts the program for all users when Windows starts (needs administrator rights).";
                internal const string ToolTipUninstallAutoStart = "Stops starting the program for all users when Windows starts (needs administrator rights).";
                internal const string DiagnosticModeDisabled = "Diagnostic mode (disabled)";
                internal const string UACRequiresRestart = "The change takes effect after the program is restarted.";
                internal const string UACExplanation = "Administrator rights";
                internal const string FailedUACBinary = "The administration helper '{0}' could not be started.";
            }
        }

        /// <summary>
        /// The program's constants as the options form names them.
        /// </summary>
        internal sealed class Constants : global::Cydemex.DirectAccess.Constants
        {
        }

        /// <summary>
        /// Pictures shared by several windows.
        /// </summary>
        internal class GlobalResources : global::PhraseExpander.Languages_en.Resources
        {
        }
    }
}
