namespace Cydemex.DirectAccess.Converters
{
    /// <summary>
    /// Parameter names the importers write into the macros they build, by the enum name.
    /// </summary>
    public enum ParamIdEnum
    {
        /// <summary>How many times a keystroke macro sends its keys.</summary>
        Nsend,
        /// <summary>An action command called by its name.</summary>
        ActionCommand,
    }
}
