/*
 * Converts an imported VAG glossary XDocument in place into another element layout, after
 * validating it against a schema from the resources. Convert first renames elements, so the later
 * Descendants queries find the renamed elements (for example Confirm and warning become message).
 * It then wraps the root's first node in an Entries element, turns message elements into entries
 * that carry a type and a unique id, and passes several element kinds through ToList. ToList
 * rewrites each element as a parameter element with a fixed unique id per kind. Finally,
 * isrequired values become And, Or or NA, and row id attributes become row id elements.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Cydemex.DirectAccess.Converters.XmlGlossary;
using Cydemex.DirectAccess.Exceptions;
using LogLibrary;

namespace Cydemex.DirectAccess.Converters.VAG
{
    internal class XmlVAGGlossaryConverter : XmlAbstractConverter
    {
        private const string ConfirmElement = "Confirm";
        private const string TextElement = "Text";
        public const string ATTRIB_WINDOW = "window";
        public const string ATTRIB_PATH = "path";
        public const string ATTRIB_TARGET = "target";
        public const string ELEM_PARAMETERS = "parameters";

        public XmlVAGGlossaryConverter()
        {
        }

        public override XDocument Convert(XDocument doc)
        {
            string msg;
            // If validation fails, the schema message is logged and the import stops with an
            // exception that carries only a resource text.
            var valid = ValidateSchema(doc, Properties.Resources.ImportResource, Properties.Resources.XmlSchemaV1, out msg);
            if (!valid)
            {
                Logger.Main.LogError("Import from VAG failed with: " + msg);
                throw new ImportGlossaryFromFileException(Properties.Resources.ImportError_Failure);
            }

            // Read before the root is restructured. Once the content has been wrapped, its value
            // is overwritten with "1".
            XAttribute exportAttrib = doc.Root.Attribute("export_date");
            
            // all topic elements are named "Topic"
            RenameElement(doc.Root, _ns + ParentTopicElement, _ns + "Topic");
            RenameElement(doc.Root, _ns + SubTopicElement, _ns + "Topic");
            RenameElement(doc.Root, _ns + "subTitle", _ns + "Topic");

            RenameElement(doc.Root, _ns + "parameters", _ns + "Parameters");
            RenameElement(doc.Root, _ns + "token", _ns + "remote");
            RenameElement(doc.Root, _ns + "name", _ns + "event");
            RenameElement(doc.Root, _ns + "fieldlist", _ns + "XParameters");
            RenameElement(doc.Root, _ns + "field", _ns + "XParameter");
            RenameElement(doc.Root, _ns + "button", _ns + "action");
            RenameElement(doc.Root, _ns + "frame", _ns + "embed");
            RenameElement(doc.Root, _ns + ConfirmElement, _ns + "message");
            RenameElement(doc.Root, _ns + "warning", _ns + "message");
            RenameElement(doc.Root, _ns + "required", _ns + "isrequired");

            // convert the operators to their And/Or values
            IEnumerable<XElement> operatorElements = doc.Root.Descendants(_ns + "condition");
            // Each condition element becomes an IdAttrib element. The value "or" maps to "Or", and
            // every other value, including "OR", maps to "And".
            foreach (XElement element in operatorElements)
            {
                element.Name = _ns + GlossarySchemaV1.IdAttrib;
                element.Value = element.Value == "or" ? "Or" : "And";
            }

            // move the first node of the root into a new container element
            XNode rootContent = doc.Root.FirstNode;
            // Only the root's first node moves into Entries, and any further root children stay
            // where they are.
            rootContent.Remove();
            XElement container = new XElement(_ns + "Entries");
            container.Add(rootContent);
            doc.Root.Add(container);
            exportAttrib.SetValue("1");

            IEnumerable<XElement> messageElements = doc.Root.Descendants(_ns + "message");

            // Each message element loses all its attributes. Its Text attribute becomes a type
            // child, together with a unique id child of 1, and the element is renamed to the entry
            // element.
            foreach(XElement e in messageElements)
            {
                XNode firstnode = e.FirstNode;
                string text = e.Attribute(TextElement).Value;

                e.RemoveAttributes();

                if (firstnode != null)
                {
                    firstnode.AddBeforeSelf(new XElement(_ns +"type", text));
                    
                    // The first child is cast to XElement. If it is a Topic, the unique id goes
                    // after it, otherwise the id goes before it, right after the new type element.
                    if(((XElement)firstnode).Name == _ns + "Topic")
                        firstnode.AddAfterSelf(new XElement(_ns + UniqueIdAttrib, 1));
                    else
                        firstnode.AddBeforeSelf(new XElement(_ns + UniqueIdAttrib, 1));
                }
                else
                {
                    // A message without children gets type and unique id as new child elements.
                    e.SetElementValue(_ns + "type", text);
                    e.SetElementValue(_ns + UniqueIdAttrib, 1);
                }
                e.Name = _ns + EntryElement;
            }

            var linkElements = doc.Root.Descendants(_ns + GlossarySchemaV1.LinkElement);
            // Fixed unique ids per kind: ambiguity titles 1, links 2, required markers 3,
            // parameters 4.
            ToList(linkElements, 2);

            var paramElements = doc.Root.Descendants(_ns + GlossarySchemaV1.ParametersElement);
            ToList(paramElements, 4);

            var ambigElements = doc.Root.Descendants(_ns + GlossarySchemaV1.AmbiguityTitleElement);
            ToList(ambigElements, 1);

            var is_info_elements = doc.Root.Descendants(_ns + GlossarySchemaV1.IsRequiredElement);
            ToList(is_info_elements, 3);

            var andor = doc.Root.Descendants(_ns + "isrequired");
            // "true" maps to "And", "false" to "Or", and any other value to "NA".
            foreach (var element in andor)
            {
                switch (element.Value)
                {
                    case "true":
                        element.Value = "And";
                        break;
                    case "false":
                        element.Value = "Or";
                        break;
                    default:
                        element.Value = "NA";
                        break;
                }
            }

           // fix the row element to use the correct element and remove the attribs
            var rowelements = doc.Root.Descendants(_ns + "row");
            // Rows without an id attribute are left unchanged.
            foreach (var element in rowelements)
            {
                var idAttrib = element.Attribute(GlossarySchemaV1.IdAttrib);
                if (idAttrib != null)
                {
                    var id = idAttrib.Value;
                    element.RemoveAttributes();
                    element.Value = id;
                    element.Name = _ns + GlossarySchemaV1.RowIdElement;
                }
            }

            return doc;
        }

        void RenameElement(XElement parent, XName fromName, XName toName)
        {
            var childs = parent.Descendants(fromName);
            foreach (var child in childs)
            {
                child.Name = toName;
            }
        }

        /// <summary>
        /// Each element is renamed to the parameter element, and its value attribute is moved into
        /// a value child placed before the original first child, followed by a unique id child set
        /// to uniqueId. The element must have at least one child node.
        /// </summary>
        void ToList(IEnumerable<XElement> list, int uniqueId)
        {
            foreach (var e in list)
            {
                e.Name = _ns + GlossarySchemaV1.ParameterElement;

                var firstNoe = e.FirstNode;
                var val = e.Attribute(GlossarySchemaV1.ValueElement).Value;
                e.RemoveAttributes();

                firstNoe.AddBeforeSelf(new XElement(_ns + GlossarySchemaV1.ValueElement, val));
                firstNoe.AddBeforeSelf(new XElement(_ns + GlossarySchemaV1.UniqueIdAttrib, uniqueId));

                bool found = false;
                // The first IdAttrib child decides its new value: 1 if it held ParentTopicOnly,
                // otherwise 2. If no such child exists, one is added with value 1.
                foreach(XNode node in e.Nodes())
                {
                    XElement element = node as XElement;
                    if(element.Name == _ns+GlossarySchemaV1.IdAttrib)
                    {
                        found = true;
                        if(element.Value == GlossarySchemaV1.ParentTopicOnly)
                        {
                            e.SetElementValue(_ns + GlossarySchemaV1.IdAttrib, 1);
                            break;
                        }
                        e.SetElementValue(_ns + GlossarySchemaV1.IdAttrib, 2);
                        break;
                    }
                }

                if(!found)
                    e.SetElementValue(_ns + GlossarySchemaV1.IdAttrib, 1);
            }
        }
    }
}
