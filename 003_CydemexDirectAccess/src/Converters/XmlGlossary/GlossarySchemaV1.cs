namespace Cydemex.DirectAccess.Converters.XmlGlossary
{
    /// <summary>
    /// Element and attribute names of the version 1 glossary schema (GlossarySchemaV1.xsd): the
    /// topics and entries of a vendor glossary export, and the parameter lists the vendor
    /// conversion builds from its links, parameters, ambiguity titles and required flags.
    /// </summary>
    internal static class GlossarySchemaV1
    {
        internal const string ParentTopicElement = "parentTopic";
        internal const string SubTopicElement = "subTopic";
        internal const string EntryElement = "Entry";
        internal const string UniqueIdAttrib = "uniqueId";
        internal const string IdAttrib = "id";
        internal const string LinkElement = "link";
        /// <summary>The name "parameters" elements get before the lists are built.</summary>
        internal const string ParametersElement = "Parameters";
        internal const string ParameterElement = "Parameter";
        internal const string AmbiguityTitleElement = "ambiguityTitle";
        internal const string IsRequiredElement = "isRequiredInfo";
        internal const string ValueElement = "value";
        internal const string RowIdElement = "rowId";
        /// <summary>The id a list element has when it belongs to the parent topic only.</summary>
        internal const string ParentTopicOnly = "parentTopicOnly";
    }
}
