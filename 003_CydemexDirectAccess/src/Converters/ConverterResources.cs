namespace Cydemex.DirectAccess
{
    /// <summary>
    /// The importers' texts that the Languages_en table does not hold.
    /// </summary>
    internal partial class Resources
    {
        internal const string tooltipTextWordAutotexts = "Imports the AutoText entries of a Word template.";
        internal const string defaultFilenameWordAutotexts = "Normal.dotm";
        internal const string tooltipTextCommandPack = "Imports the phrases of a command pack file.";
    }
}
