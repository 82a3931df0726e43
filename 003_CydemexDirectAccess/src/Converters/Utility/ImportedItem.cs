/*
 * Holds one parsed entry: the abbreviation, its expansion and an optional hint. The constructor
 * does not set CurrentGroup.
 */
namespace Cydemex.DirectAccess.Converters.Utility
{
    public class ImportedItem
    {
        public ImportedItem(string hint, string expansion, string abbreviation)
        {
            Hint = hint;
            Expansion = expansion;
            Abbreviation = abbreviation;
        }

        public string Abbreviation { get; set; }

        public string Expansion { get; set; }

        public string Hint { get; set; }

        public string CurrentGroup { get; set; }
    }
}
