// The smaller names under which the code reads the program's resource table and fixed strings.
namespace Cydemex.DirectAccess
{
    /// <summary>
    /// Pictures and texts of the registration form and the Word importer: the Languages_en table.
    /// </summary>
    internal class GlobalPictures : global::PhraseExpander.Languages_en.Resources
    {
    }

    /// <summary>
    /// The registry value written for a licensed run (no value).
    /// </summary>
    internal static class MetadataStrings
    {
        internal const string EMPTYSTRING = "";
    }

    /// <summary>
    /// The registry value written for an unlicensed run.
    /// </summary>
    internal static class MagicPhrase
    {
        internal const string BOOLEAN_TRUE = "True";
    }

    /// <summary>
    /// Names of the program's settings in its .config file.
    /// </summary>
    internal sealed class MultiString
    {
        private static readonly MultiString instance = new MultiString();

        private MultiString()
        {
        }

        internal static MultiString Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The appSettings key of a custom configuration folder.
        /// </summary>
        internal string ConfigPathKey
        {
            get { return "ConfigPath"; }
        }
    }

    /// <summary>
    /// Strings of the macro dialogs (R.String).
    /// </summary>
    internal static class R
    {
        internal class String : global::PhraseExpander.Languages_en.Resources
        {
            internal const string Help_Code_Env_Var = "macro_environment_variable";
            internal const string Help_Special_Key = "macro_special_key";
            internal const string Help_Wait = "macro_wait";
            internal const string InvalidEnvVariableMessage = "Enter the name of an environment variable.";
        }
    }
}

namespace Cydemex.DirectAccess.Helpers
{
    /// <summary>
    /// Pictures of the autosuggest, upgrade and read-only windows: the Languages_en table.
    /// </summary>
    internal class GraphicsBank : global::PhraseExpander.Languages_en.Resources
    {
    }
}

namespace Cydemex.DirectAccess.Resource.Images
{
    /// <summary>
    /// Pictures of the selection list: the Languages_en table.
    /// </summary>
    internal class ImageResources : global::PhraseExpander.Languages_en.Resources
    {
    }
}

namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
    /// <summary>
    /// Texts of the include-file and random-number dialogs: the Languages_en table, and the
    /// messages it does not hold.
    /// </summary>
    internal class Lang : global::PhraseExpander.Languages_en.Resources
    {
        internal const string ErrorShouldntBeEmpty = "The value must not be empty.";
        internal const string ErrorInvertedRange = "The lowest value must be smaller than the highest value.";
    }
}

namespace PhraseExpander
{
    /// <summary>
    /// The Languages_en table as the update check and the enum converter name it.
    /// </summary>
    internal class Assistant : global::PhraseExpander.Languages_en.Resources
    {
    }
}

namespace DirectAccess
{
    /// <summary>
    /// The Languages_en table as the options form names it.
    /// </summary>
    internal class Resources : global::PhraseExpander.Languages_en.Resources
    {
    }
}

/// <summary>
/// The Languages_en table as the phrase details control names it.
/// </summary>
internal class AppResources : global::PhraseExpander.Languages_en.Resources
{
}
