/*
 * Converts a glossary document of the version 4 schema into the version 7 layout. Convert first
 * validates the input, logging and throwing on failure. It then stamps the root with the current
 * version and turns each phrase's old object type into a format field. Last, it rebuilds the
 * root's content as one directAccess element: the group's phrases go straight under commands, and
 * each folder becomes a nested glossary holding its own phrases. AddPhrases copies the phrases,
 * and ConvertOld reads an unqualified old child element.
 */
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
            bool isvalid = XmlAbstractConverter.ValidateSchema(original, XML_DIRECTACCESS_DATA_NAMESPACE,
                                                               Properties.Resources.XmlSchemaV4, out errormessage);
            if (!isvalid)
            {
                Logger.Main.LogError("While trying to import, found these errors: " + errormessage);
                throw new Exceptions.ImportGlossaryFromFileException("Unable to convert from import file");
            }

            // Read before any change. The root must carry a version attribute, because SetValue is
            // called on it below without a null check.
            XAttribute schemaAttribute = original.Root.Attribute("version");

            //first change the root name 
            original.Root.Name = XName.Get("phrases");

            var phrases = original.Root.Descendants(XNameGlossaryItem);
            schemaAttribute.SetValue(GlossaryConverter.XML_GLOSSARY_CURRENT_VERSION);

            foreach (var phrase in phrases)
            {
                string objecttype = ConvertOld(phrase, XML_OLD_FIELD_OBJECTTYPE);
                string fieldvalue = PhraseFormatTypes.Plain.ToString();
                // Only the exact value UseRichText selects Rtf. A missing ObjectType element
                // (null) or any other value gives Plain.
                if (objecttype == XML_OLD_FIELD_USE_RICHTEXT)
                    fieldvalue = PhraseFormatTypes.Rtf.ToString();
                phrase.SetElementValue("PhraseFormatType", fieldvalue);

                // Remove what's no longer there
                XElement exec = phrase.Descendants(XML_OLD_FIELD_RUNIN).FirstOrDefault();
                if (exec != null)
                    exec.Remove();

                // Remove ObjectType
                var onode = phrase.Descendants(XML_OLD_FIELD_OBJECTTYPE).FirstOrDefault();
                if (onode != null)
                    onode.Remove();
            }

            // Version 7 is the layout GlossaryConverter.LoadCurrentVersion reads: the group's type
            // and phrases under the commands, each folder beside them as a glossary of its own.
            XElement group = original.Root.Element(_ns + ElementConstants.Group) ?? original.Root;
            XElement type = group.Element(_ns + ElementConstants.Type);
            // With no Type element, the glossary type defaults to Auto.
            XElement commands = new XElement(Strings.Xml_commands,
                new XElement(Strings.Xml_glossaryType, type != null ? type.Value : GlossaryConverter.XmlGlossaryType.Auto.ToString()),
                new XElement(Strings.Xml_glossaryDescription));
            AddPhrases(commands, group);
            foreach (XElement folder in group.Elements(_ns + ElementConstants.Folder))
            {
                string folderShort = (string)folder.Element(_ns + ElementConstants.Short);
                XElement glossary = new XElement(Strings.Xml_glossary,
                    new XElement(Strings.Xml_glossaryDescription, folderShort), new XElement(Strings.Xml_short, folderShort));
                AddPhrases(glossary, folder);
                commands.Add(glossary);
            }
            // Replaces every existing child of the root, so the returned document holds only the
            // tree built above, under the renamed root.
            original.Root.ReplaceNodes(new XElement(Strings.Xml_directAccess, commands));
            return original;
        }

        /// <summary>
        /// Copies only the direct phrase children of source, one command each, with short taken
        /// from Abbr and expansion from Content. A missing Abbr or Content turns into an empty
        /// element, because the string cast yields null.
        /// </summary>
        void AddPhrases(XElement target, XElement source)
        {
            foreach (XElement phrase in source.Elements(XNameGlossaryItem))
            {
                target.Add(new XElement(Strings.Xml_command,
                    new XElement(Strings.Xml_short, (string)phrase.Element(_ns + ElementConstants.Abbr)),
                    new XElement(Strings.Xml_expansion, (string)phrase.Element(_ns + ElementConstants.Content))));
            }
        }

        //***************** Helpers ******************
        string ConvertOld(XElement x, string oldname)
        {
            XElement ex = x.Element(XName.Get(oldname));
            string val = (ex != null ? ex.Value : null);
            return val;
        }
    }
}
