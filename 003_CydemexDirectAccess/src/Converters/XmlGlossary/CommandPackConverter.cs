/*
 * A glossary converter that changes only the type description, file type and tooltip; all
 * conversion behaviour is inherited from GlossaryConverter.
 */
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Converters;
using Cydemex.DirectAccess.UI.Forms;


namespace Cydemex.DirectAccess.Converters.XmlGlossary
{
    public class CommandPackConverter : GlossaryConverter
    {
        public CommandPackConverter()
        {
            TypeDescription = Resources.DirectAccessCommandPack;
            FileType = Resources.FileType_CommandPack;
            TooltipText = Resources.tooltipTextCommandPack;
        }
    }
}
