using System.Linq;
using System.Resources;
using System.Xml.Linq;
using LogLibrary;
using Cydemex.DirectAccess.DataLayer;

namespace Cydemex.DirectAccess.Converters.XmlGlossary
{
    public class XmlConverterV6ToV7 : XmlAbstractConverter
    {
        public static Cydemex.DirectAccess.Execution.ExecutionScanner ExecScanner { get; set; }

        public override XDocument Convert(XDocument original)
        {
            //*********** validate the existing schema *************************
            string errormessage;
            // The input must match the V4 schema; on any mismatch the validator's message is
            // logged and the import stops with ImportGlossaryFromFileException.
            bool isvalid = XmlAbstractConverter.ValidateSchema(original, XML_DIRECTACCESS_DATA_NAMESPACE,
                                                               Properties.Resources.XmlSchemaV4, out errormessage);
            if (!isvalid)
            {
                Logger.Main.LogError("While trying to import, found these errors: " + errormessage);
                throw new Exceptions.ImportGlossaryFromFileException("Unable to convert from import file");
            }

            // Read before the root is renamed. This is null when the root has no version
            // attribute, and SetValue below would then throw.
            XAttribute schemaAttribute = original.Root.Attribute("version");

            //first change the root name 
            original.Root.Name = XName.Get("phrases");

            var phrases = original.Root.Descendants("phrases");
            schemaAttribute.SetValue("7.0.2");

            foreach (var phrase in phrases)
            {
                // A missing ObjectType gives null and maps to Plain; only the UseRichText value
                // selects Rtf.
                string objecttype = ConvertOld(phrase, XML_OLD_FIELD_OBJECTTYPE);
                string fieldvalue = PhraseFormatTypes.Plain.ToString();
                if (objecttype == XML_OLD_FIELD_USE_RICHTEXT)
                    fieldvalue = PhraseFormatTypes.Rtf.ToString();
                phrase.SetElementValue("PhraseFormatType", fieldvalue);

                // Remove what's no longer there
                XElement exec = phrase.Descendants(XML_OLD_FIELD_RUNIN).FirstOrDefault();
                if (exec != null)
                    exec.Remove();

                // Remove ObjectType
                var onode = phrase.Descendants(XML_OLD_FIELD_OBJECTTYPE).FirstOrDefault();
                // Removed only after its value was read above; only the first matching descendant
                // goes.
                if (onode != null)
                    onode.Remove();
            }

            return original;
        }

        //***************** Helpers ******************
        string ConvertOld(XElement x, string oldname)
        {
            // Matches a direct child by its name without a namespace, and returns null rather than
            // empty text when that child is absent.
            XElement ex = x.Element(XName.Get(oldname));
            string val = (ex != null ? ex.Value : null);
            return val;
        }
    }
}
