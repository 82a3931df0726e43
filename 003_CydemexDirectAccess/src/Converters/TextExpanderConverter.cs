/*
 * Converts a TextExpander .txe XML export into glossary commands. ExtractCommands loads the file
 * and reads each snippet's abbreviation, text and label, picking each value by the text of the
 * element just before it. It passes them to ProcessSnippet. ProcessSnippet rewrites fillin and
 * script tags with regex replacements whose evaluator, ConvertToDirectInvoiceMacro, turns
 * recognised types into wrapped macro text. It keeps each non-empty result as an ImportedItem, and
 * the finished list goes to the inherited CreateCommands.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Cydemex.DirectAccess.Converters.Utility;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Execution.Macro;
using Cydemex.DirectAccess.Execution.Macro.ManualInput;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.UI.Forms;
using LogLibrary;

namespace Cydemex.DirectAccess.Converters
{
    public class TextExpanderConverter : AbstractConverter
    {
        /// <summary>
        /// Holds the file name without its extension; ExtractCommands sets it on every run.
        /// </summary>
        private string _groupDescription;

        public TextExpanderConverter()
        {
            TypeDescription = ".txe (TextExpander)";
            FileType = ReferenceData.FileType_TextExpander;
            ImageIndex = -1;
        }

        protected override string GetDefaultGlossaryName()
        {
            // The default glossary name is the file name with the ReferenceData.TextExpander
            // suffix appended.
            string fileName = GetFileName();
            return fileName + ReferenceData.TextExpander;
        }

        protected override List<ICommandInfo> ExtractCommands(IReportProgress asyncWindow)
        {
            // Set before parsing, so GroupDescription reflects the file being imported even if
            // loading the XML then throws.
            GroupDescription = Path.GetFileNameWithoutExtension(Filename);
            List<ImportedItem> items = new List<ImportedItem>();
            var xml = XDocument.Load(Filename);
            // Every snippet element anywhere below the root is one candidate entry, handled in
            // document order.
            var units = xml.Root.Descendants("snippet");

            foreach (var el in units)
            {
                // Each value is stored as a plainTextContents element that follows a sibling whose
                // text names the key. A value is picked when its previous node has that text, and
                // FirstOrDefault takes the first such element or null.
                var abbreviation = el.Descendants("plainTextContents").FirstOrDefault(a => a.PreviousNode != null && ((XElement)a.PreviousNode).Value == "AltGetter");
                var snippet = el.Descendants("plainTextContents").FirstOrDefault(a => a.PreviousNode != null && ((XElement)a.PreviousNode).Value == "PlainTextGetter");
                var label = el.Descendants("plainTextContents").FirstOrDefault(a => a.PreviousNode != null && ((XElement)a.PreviousNode).Value == "LabelGetter");
                var xCombo = el.Descendants("plainTextContents").FirstOrDefault(a => a.PreviousNode != null && ((XElement)a.PreviousNode).Value == "XCombo");
                var snippetType = el.Descendants("plainTextContents").FirstOrDefault(a => a.PreviousNode != null && ((XElement)a.PreviousNode).Value == "PlainTextGetter");
                var grp = el.Descendants("plainTextContents").FirstOrDefault(a => a.PreviousNode != null && ((XElement)a.PreviousNode).Value == "GroupGetter");

                // A missing key becomes an empty string, so ProcessSnippet never receives null.
                string labelValue = label != null ? label.Value : String.Empty;
                string abbreviationValue = abbreviation != null ? abbreviation.Value : String.Empty;
                string snippetValue = snippet != null ? snippet.Value : String.Empty;

                ProcessSnippet(items, abbreviationValue, snippetValue, labelValue);
            }

            // Items are collected first and turned into commands in one call, in the order the
            // snippets appeared.
            return CreateCommands(items);
        }

        private void ProcessSnippet(List<ImportedItem> items, string abbreviationValue, string snippetValue, string labelValue)
        {
            string fixedSnippet = snippetValue;
            // One evaluator serves all four patterns; any match it does not recognise is returned
            // as its original text, so that pass leaves the snippet unchanged.
            MatchEvaluator me = new MatchEvaluator(ConvertToDirectInvoiceMacro);

            // The order of the passes matters: later patterns run on text already rewritten by
            // earlier ones.
            fixedSnippet = Regex.Replace(fixedSnippet, @"\<fillin.*dateformat=""(?<dateformat>[^<]+)"".*\>", me, RegexOptions.IgnoreCase);
            fixedSnippet = Regex.Replace(fixedSnippet, @"\<fillin.*type=""(?<type>[^<]+)"".*\>", me, RegexOptions.IgnoreCase);
            fixedSnippet = Regex.Replace(fixedSnippet, @"\<fillin.*label=""(?<label>[^<]+)"".*\>", me, RegexOptions.IgnoreCase);
            fixedSnippet = Regex.Replace(fixedSnippet, @"<script>(.+?)\</script>", me, RegexOptions.IgnoreCase);
            // A snippet containing a date tag gets the #{now} marker put at its very start, while
            // the tag itself stays in the text.
            if (fixedSnippet.Contains("<date/>"))
            {
                fixedSnippet = @"#{now}" + fixedSnippet;
            }

            // Snippets that end up empty, for example when no PlainTextGetter value was found, are
            // dropped rather than imported.
            if (!String.IsNullOrEmpty(fixedSnippet))
            {
                ImportedItem item = new ImportedItem(labelValue, fixedSnippet, abbreviationValue);
                items.Add(item);
            }
        }

        private string ConvertToDirectInvoiceMacro(Match match)
        {
            string matchValue = match.Value;
            IMacro macro = null;
            // The context starts with an empty argument; the cases below fill in the argument and
            // parameters before it is serialised.
            MacroContext macroContext = new MacroContext(String.Empty);

            var expansionType = match.Groups["type"].Value;
            var command = match.Groups["command"].Value;

            // The switch keys only on the captured type group. Any other value, including an empty
            // one from a pattern without that group, leaves macro null and returns the match
            // unchanged.
            switch (expansionType)
            {
                case "cursor":
                    macro = new InsertCommandMacro();
                    // Leading colons are stripped so the argument holds just the command text, and
                    // the macro is set to insert by clipboard paste.
                    macroContext.Argument = command.TrimStart(':');
                    macroContext.SetParameterValue(InsertCommandMacro.PARAM_INSERTCOMMANDMODE, InsertCommandMacro.PASTETYPE_CLIPBOARD);

                    break;

                case "fillin":
                    macro = new ManualInputMacro();

                    // Splits the command into colon-separated key=value pairs and skips tokens
                    // without '='. A later type or initialvalue overwrites an earlier one.
                    string[] commands = command.Split(':');
                    foreach (string c in commands)
                    {
                        string[] tokens = c.Split('=');
                        if (tokens.Count() > 1)
                        {
                            if (tokens[0] == "type")
                            {
                                macroContext.SetParameterValue(ManualInputMacro.PARAM_PROMPTLABEL, tokens[1]);
                            }
                            else if (tokens[0] == "initialvalue")
                            {
                                macroContext.Argument = tokens[1];
                            }
                        }
                    }

                    break;

                case "date":
                    // Date matches are replaced by the command text directly, with no macro
                    // wrapper.
                    return command;

                case "choice":
                    macro = new ManualInputMacro();

                    StringBuilder sbValues = new StringBuilder();
                    // Example: ":type=Size:initialvalue=Large:Small:" becomes
                    // "type=Size:initialvalue=Large:Small". If each value passes
                    // CommandHelper.IsNullOrEmpty, the prompt label is Size and the list is
                    // \nLarge,Small.
                    string context = command.Trim(':');
                    commands = context.Split(':');

                    foreach (string c in commands)
                    {
                        try
                        {
                            // A type or initialvalue token without '=' makes attributes[1] throw.
                            // The catch logs it and moves on to the next token.
                            string[] attributes = c.Split('=');
                            if (attributes.Any())
                            {
                                if (attributes[0] == "type")
                                {
                                    macroContext.SetParameterValue(ManualInputMacro.PARAM_PROMPTLABEL, attributes[1]);
                                }
                                else if (attributes[0] == "initialvalue")
                                {
                                    if (!CommandHelper.IsNullOrEmpty(attributes[1]))
                                    {
                                        if (sbValues.Length != 0)
                                            sbValues.Append(",");
                                        // The verbatim @"\n" adds a backslash and an n, not a
                                        // newline, before the initial value.
                                        sbValues.Append(@"\n" + attributes[1]);
                                    }
                                }
                                else
                                {
                                    // A bare token without a known key is added as another list
                                    // choice, comma-separated from the previous ones.
                                    if (!CommandHelper.IsNullOrEmpty(attributes[0]))
                                    {
                                        if (sbValues.Length != 0)
                                            sbValues.Append(",");
                                        sbValues.Append(@"" + attributes[0]);
                                    }
                                }
                            }
                        }
                        catch(Exception ex)
                        {
                            Logger.Main.LogException("Error processing " + c, ex);
                        }
                    }

                    if (sbValues.Length > 0)
                        macroContext.Argument = sbValues.ToString();
                    // List selection mode is set even when no choices were collected; the argument
                    // then keeps its empty default.
                    macroContext.SetParameterValue(ManualInputMacro.PARAM_INPUTLIST_SELECTION_MODE, ManualInputMacro.SELECTIONTYPE_LIST);
                    break;
            }

            if (macro == null)
                return matchValue;

            // The context is serialised to plain text and wrapped in the macro's own tag, and that
            // text replaces the match.
            var replacementCommand = macro.AddMacroWrapperTag(macroContext.ToPlainString());
            
            return replacementCommand;
        }

        public string GroupDescription
        {
            get { return _groupDescription; }
            set { _groupDescription = value; }
        }


    }
}
