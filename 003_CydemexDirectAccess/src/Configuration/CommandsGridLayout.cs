namespace Cydemex.DirectAccess.Configuration
{
    /// <summary>
    /// The saved layout of a phrase list: column widths and the sort column, kept in the settings
    /// (GeneralSettings.AutosuggestLayout, AutocorrectLayout). A width of 0 or less keeps the
    /// grid's own width.
    /// </summary>
    public class CommandsGridLayout
    {
        public int HintWidth { get; set; }

        public int ShortWidth { get; set; }

        public int ParentWidth { get; set; }

        /// <summary>
        /// Name of the column sorted on; empty leaves the sort as it is.
        /// </summary>
        public string ColumnToOrder { get; set; }

        public bool OrderDesc { get; set; }
    }
}
