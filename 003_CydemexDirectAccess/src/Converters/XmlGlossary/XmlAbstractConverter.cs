/*
 * Provides the shared base for glossary format converters: the data namespace, the old per-phrase
 * field names, the element names of version 1 and of versions 4 to 6, and the version 4 schema
 * text from resources. Each subclass implements Convert to turn one document layout into the next.
 * Before converting, a subclass can call the static ValidateSchema to check its input against a
 * schema string.
 */
using System;
using System.IO;
using System.Resources;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using Cydemex.DirectAccess.Exceptions;

namespace Cydemex.DirectAccess.Converters.XmlGlossary
{
    public abstract class XmlAbstractConverter
    {
        protected const string XML_DIRECTACCESS_DATA_NAMESPACE = "http://schemas.example/DirectAccess.xsd";
        protected const string XML_OLD_FIELD_ABBREVIATION = "Abbreviation";
        protected const string XML_OLD_FIELD_OBJECTTYPE = "ObjectType";
        protected const string XML_OLD_FIELD_PARAMETERS = "Parameters";
        protected const string XML_OLD_FIELD_RUNIN = "Runin";
        protected const string XML_OLD_FIELD_RUNASADMIN = "RunAsAdmin";
        protected const string XML_OLD_FIELD_WINDOWSTYLE = "WindowStyle";
        protected const string XML_OLD_FIELD_USE_RICHTEXT = "UseRichText";
        protected const string XML_FIELD_USEBROWSER = "UseBrowser";
        protected const string XML_OLD_FIELD_MAILTO = "MailTo";
        protected const string XML_OLD_FIELD_MAILCC = "MailCC";
        protected const string XML_OLD_FIELD_MAILBODY = "MailBody";
        protected const string XML_OLD_FIELD_MAILSUBJECT = "MailSubject";
        protected const string XML_OLD_FIELD_MAILATTACHMENT = "MailAttachment";
        protected const string XML_OLD_FIELD_MAILBCC = "MailBcc";


        /// <summary>
        /// Built from the namespace string by XNamespace's implicit conversion. Subclasses write
        /// _ns + name so that lookups match elements in the data namespace.
        /// </summary>
        protected XNamespace _ns = XML_DIRECTACCESS_DATA_NAMESPACE;

        /// <summary>Version 1 topic and entry names (<see cref="GlossarySchemaV1"/>).</summary>
        protected const string ParentTopicElement = GlossarySchemaV1.ParentTopicElement;
        protected const string SubTopicElement = GlossarySchemaV1.SubTopicElement;
        protected const string EntryElement = GlossarySchemaV1.EntryElement;
        protected const string UniqueIdAttrib = GlossarySchemaV1.UniqueIdAttrib;

        /// <summary>Names of versions 4 to 6: the root, its namespace attribute and the phrase element.</summary>
        protected static readonly XName XNameGlossary = XName.Get(ElementConstants.Glossary, XML_DIRECTACCESS_DATA_NAMESPACE);
        /// <summary>
        /// An unqualified name, unlike the two names beside it, which carry the data namespace.
        /// </summary>
        protected static readonly XName XNameGlossaryNamespace = XName.Get("xmlns");
        protected static readonly XName XNameGlossaryItem = XName.Get(ElementConstants.GlossaryChild, XML_DIRECTACCESS_DATA_NAMESPACE);

        /// <summary>The version 4 schema the old files are checked against.</summary>
        protected static string XmlSchemaV4
        {
            get { return Properties.Resources.XmlSchemaV4; }
        }

        public abstract XDocument Convert(XDocument doc);

        /// <summary>
        /// Reads the schema text through an XmlReader into a new schema set under the given target
        /// namespace. It then validates the document with a handler, so problems are collected
        /// instead of thrown. The handler flags every error or warning and overwrites the message
        /// each time: with three problems, errormessage holds only the third. With none,
        /// errormessage stays empty and the method returns true.
        /// </summary>
        public static bool ValidateSchema(XDocument doc, string schemaNamespace, string schema, out string errormessage)
        {
            XmlSchemaSet schemas = new XmlSchemaSet();
            string messagebuilder = string.Empty;

            schemas.Add(schemaNamespace, XmlReader.Create(new StringReader(schema)));
            bool errors = false;
            doc.Validate(schemas, (o, e) =>
            {
                errors = true;
                messagebuilder = e.Message;
            });
            errormessage = messagebuilder;
            return !errors;

        }
    }
}
