using System.Collections.Generic;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI.Forms;

namespace Cydemex.DirectAccess.Converters
{
    /// <summary>
    /// What the import wizard asks of a converter: how to offer it, which file it reads, and the
    /// glossaries read from that file.
    /// </summary>
    public interface ICommandImporter
    {
        string TypeDescription { get; set; }
        string FileType { get; set; }
        string Filename { get; set; }
        string TooltipText { get; set; }
        int ImageIndex { get; set; }
        bool AcceptsAutocorrectConversion { get; set; }
        bool AllAutocorrect { get; set; }
        string DefaultPath { get; set; }
        string DefaultFilename { get; set; }

        List<IGlossary> ExtractData(IReportProgress asyncWindow);
    }
}
