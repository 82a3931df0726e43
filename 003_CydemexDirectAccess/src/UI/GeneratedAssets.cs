namespace Cydemex.DirectAccess.UI
{
    /// <summary>
    /// Data built into the program. sampleglossary is the sample glossary a new database can
    /// start with, in the program's own glossary file format (current version), as
    /// SamplePhrasesConverter reads it: a glossary with two phrases and a group holding one.
    /// </summary>
    internal static class GeneratedAssets
    {
        internal const string sampleglossary =
            "<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
            "<" + Strings.Xml_root + " " + Strings.Xml_version + "=\"7\">" +
              "<" + Strings.Xml_directAccess + ">" +
                "<" + Strings.Xml_commands + ">" +
                  "<" + Strings.Xml_glossaryType + ">Autosuggest</" + Strings.Xml_glossaryType + ">" +
                  "<" + Strings.Xml_glossaryDescription + ">Sample phrases</" + Strings.Xml_glossaryDescription + ">" +
                  "<" + Strings.Xml_command + ">" +
                    "<" + Strings.Xml_short + ">btw</" + Strings.Xml_short + ">" +
                    "<" + Strings.Xml_expansion + ">by the way</" + Strings.Xml_expansion + ">" +
                  "</" + Strings.Xml_command + ">" +
                  "<" + Strings.Xml_command + ">" +
                    "<" + Strings.Xml_short + ">ty</" + Strings.Xml_short + ">" +
                    "<" + Strings.Xml_expansion + ">Thank you</" + Strings.Xml_expansion + ">" +
                  "</" + Strings.Xml_command + ">" +
                  "<" + Strings.Xml_glossary + ">" +
                    "<" + Strings.Xml_glossaryDescription + ">Mail</" + Strings.Xml_glossaryDescription + ">" +
                    "<" + Strings.Xml_command + ">" +
                      "<" + Strings.Xml_short + ">br</" + Strings.Xml_short + ">" +
                      "<" + Strings.Xml_expansion + ">Best regards</" + Strings.Xml_expansion + ">" +
                    "</" + Strings.Xml_command + ">" +
                  "</" + Strings.Xml_glossary + ">" +
                "</" + Strings.Xml_commands + ">" +
              "</" + Strings.Xml_directAccess + ">" +
            "</" + Strings.Xml_root + ">";
    }
}
