/*
 * String constants for selection types, parameter names and an extend placeholder from old
 * manual-input formats, used when converting very old data to the current version.
 */
namespace Cydemex.DirectAccess.Converters.XmlGlossary.Legacy
{
    public class ManualInputDeprecatedConstants
    {
        /// <summary>
        /// All members are constants read through the type name, so an instance holds no state.
        /// </summary>
        public ManualInputDeprecatedConstants()
        {
        }

        // Deprecated constants. Used for converting
        // from very old formats to current version
        public const string OLD_SELECTIONTYPE_COMBO = "combo";
        public const string OLD_SELECTIONTYPE_SINGLE = "singleChoice";
        public const string OLD_SELECTIONTYPE_MULTI = "multiChoice";
        public const string OLD_SELECTIONTYPE_MULTI3 = "multiChoice3States";

        public const string OLD_PARAM_SELECTIONTYPE = "selectionType";
        public const string OLD_PARAM_EXTEND_SEPARATOR = "extendSeparator";
        public const string OLD_PARAM_SHOW_CUSTOMIZE = "showCustomize";

        public const string OLD_MANUAL_INPUT_EXTEND_PLACEHOLDER = "#EXT#";
        public const string OLD_PARAM_USE_EXTEND = "useExtend";
        public const string OLD_PARAM_EXTEND = "extend";
    }
}
