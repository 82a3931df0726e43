/*
 * Imports a text file of abbreviation and text pairs into glossary items. ExtractCommands reads
 * the whole file, turns a localized marker into the header prefix, splits the text into lines and
 * accumulates each item's text until a header line or a line containing '=' starts the next one.
 * Each finished item passes through AddWriteArea, which rewrites three kinds of embedded tags into
 * the program's own macro syntax before storing the item. The base class CreateCommands finally
 * turns the collected items into commands.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using LogLibrary;
using System.Text.RegularExpressions;
using NCalc;
using Cydemex.DirectAccess.UI.Forms;
using Cydemex.DirectAccess.Converters.Utility;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Execution.Macro;
using Cydemex.DirectAccess.ExecutionNode;
using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess.Converters
{
    public class TypePilotConverter : AbstractConverter
    {
        /// <summary>
        /// Sets the description, file type filter and image index used to present this import
        /// option.
        /// </summary>
        public TypePilotConverter()
        {
            TypeDescription = Configuration.Localization.GlobalString.TypePilotDescription;
            FileType = Configuration.Localization.GlobalString.FileType_TypePilot;
            ImageIndex = 5;
        }

        /// <summary>
        /// The glossary is named after the imported file name with a localized suffix appended.
        /// </summary>
        protected override string GetDefaultGlossaryName()
        {
            string name = this.GetFileName();
            return name + Configuration.Localization.GlobalString.TypePilot;
        }

        #region Private methods

        /// <summary>
        /// Returns false and adds nothing for empty text, so callers can flush unconditionally.
        /// Otherwise the text is rewritten in three passes in a fixed order, each pass seeing the
        /// output of the one before, and the result is appended as one item with the given
        /// abbreviation and group and an empty hint.
        /// </summary>
        bool AddWriteArea(List<ImportedItem> items, string abr, string itemTextRaw, string group)
        {
            // Some item must not have the command. ...
            if (itemTextRaw.Length == 0)
            {
                return false;
            }

            string itemText = itemTextRaw;
            // This pattern is matched case-insensitively, unlike the two patterns below.
            Regex apcRegex = new Regex(Configuration.Localization.GlobalString.Pattern_MacroApc, RegexOptions.IgnoreCase);
            itemText = apcRegex.Replace(itemText, new MatchEvaluator(apcWriter));

            Regex rs102 = new Regex(Configuration.Localization.GlobalString.Pattern_MacroRs102);
            itemText = rs102.Replace(itemText, new MatchEvaluator(rs102Writer));

            Regex regex = new Regex(Configuration.Localization.GlobalString.Pattern_MacroImport);

            // Matches are taken once, from the text after the first two passes. Each replacement
            // swaps every occurrence of the matched text, so repeated identical tags are all
            // replaced on the first match.
            MatchCollection matches = regex.Matches(itemText);
            if (matches.Count > 0)
            {
                System.Collections.IEnumerator ie = matches.GetEnumerator();
                while (ie.MoveNext())
                {
                    Match match = (Match)ie.Current;

                    if (match.Groups[Configuration.Localization.GlobalString.Group_Arguments] != null)
                    {
                        string argument = match.Groups[Configuration.Localization.GlobalString.Group_Arguments].ToString();

                        //only with default value can be defined input with parameter value
                        string argName = string.Empty;
                        string argValue = string.Empty;

                        // When the separator token is present, the argument is split on '=', and
                        // name and value are taken only when exactly two fields result: "x=y"
                        // gives x and y, while "a=b=c" gives three fields and leaves both empty.
                        // Without the separator, the whole argument becomes the name.
                        if (argument.Contains(Configuration.Localization.GlobalString.tokUnifiedMacroArgumentValueSeparator))
                        {
                            string[] argField = argument.Split('=');

                            if (argField.Length == 2)
                            {
                                argName = argField[0];
                                argValue = argField[1];
                            }
                        }
                        else
                        {
                            argName = argument;
                        }

                        string newText = AbstractMacro.WrapImporterManualInput(argName, argValue);

                        itemText = itemText.Replace(match.ToString(), newText);
                    }
                }
            }

            ImportedItem item2 = new ImportedItem(String.Empty, itemText, abr);
            item2.CurrentGroup = group;

            items.Add(item2);
            return true;
        }

        /// <summary>
        /// Drops the first start-tag-length characters and one trailing character and wraps what
        /// remains as an ApplyFormatting macro argument. For example, a 12-character match with a
        /// 5-character start tag yields Substring(5, 6), characters 5 to 10.
        /// </summary>
        private string apcWriter(Match m)
        {
            string key = m.Value;

            int trimLength = Configuration.Localization.GlobalString.apcStartTag.Length;

            int mid = key.Length - trimLength - 1;
            string param = key.Substring(trimLength, mid);

            string output = AbstractMacro.WrapImporterArgWithMacro( param, MacroName.ApplyFormatting);
            return output;
        }

        /// <summary>
        /// Trims like apcWriter but drops two trailing characters, so a 12-character match with a
        /// 5-character start tag gives Substring(5, 5). A numeric parameter becomes a ReplaceString
        /// macro, and one of the three keywords (compared after upper-casing the parameter) becomes
        /// the keyword macro. Anything else returns an empty string, which removes the tag from the
        /// text.
        /// </summary>
        private string rs102Writer(Match m)
        {
            string key = m.Value;

            int trimLength = Configuration.Localization.GlobalString.rs102StartTag.Length;

            // Make the ending index of parameters,
            // with the end of macro tag terminator
            int mid = key.Length - trimLength - 2;

            string param = key.Substring(trimLength, mid);

            int number;
            bool bNumber = int.TryParse(param, out number);
            string retStr = string.Empty;

            if (bNumber)
            {
                retStr = AbstractMacro.WrapImporterArgWithMacro(param, MacroName.ReplaceString);
            }
            else if (param.ToUpper() == Configuration.Localization.GlobalString.rs102KeywordA ||
                     param.ToUpper() == Configuration.Localization.GlobalString.rs102KeywordB ||
                     param.ToUpper() == Configuration.Localization.GlobalString.rs102KeywordC)
            {
                retStr = AbstractMacro.WrapImporterArgWithMacro(param, Configuration.Localization.GlobalString.rs102KeywordMacro);
            }

            return retStr;
        }


        #endregion

        /// <summary>
        /// Parsing is line based: text accumulates in strText, with its abbreviation in abr, until
        /// the next item starts. The last pending item is flushed after the loop so that the final
        /// entry is not lost.
        /// </summary>
        protected override List<ICommandInfo> ExtractCommands(IReportProgress asyncWindow)
        {
            List<ImportedItem> importedItems = new List<ImportedItem>();

            // The whole file is read at once with Encoding.Default, so how its bytes are decoded
            // depends on the runtime's default encoding.
            string strRootRaw = File.ReadAllText(this.Filename,
                System.Text.Encoding.Default);

            // Occurrences of the localized source token become the header prefix before splitting,
            // so they can form header lines below.
            strRootRaw = strRootRaw.Replace(Configuration.Localization.GlobalString.NewlineReplacementSource,
                                            Configuration.Localization.GlobalString.tokTvCommandLineBeginPrefix);

            string strRoot = strRootRaw;

            // Only Environment.NewLine splits lines; text with no such sequence stays a single
            // line.
            string[] oldLines = strRoot.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

            string abr = String.Empty;
            string group = String.Empty;
            int ix = 0;
            string strText = string.Empty;

            while (ix < oldLines.Length)
            {
                string line = oldLines[ix];

                // A line with both the header prefix and the postfix closes the pending item, but
                // only if it has text, and resets the abbreviation; the header line itself
                // contributes no text.
                if (line.StartsWith(Configuration.Localization.GlobalString.tokTvCommandLineBeginPrefix) &&
                    line.EndsWith(Configuration.Localization.GlobalString.tokTvCommandLineBeginPostfix))
                {
                    if (!string.IsNullOrEmpty(strText))
                    {
                        bool okTermAsc = AddWriteArea(importedItems, abr, strText, group);

                        //... reset, and start aggregoating lines for current item

                        strText = string.Empty;
                        abr = string.Empty;
                    }

                    ix++;
                }
                else
                {
                    // Item separator. "= <text>"

                    int pos = line.IndexOf('=');

                    // A continuation line seen while no text is pending still gets a leading
                    // newline, because it is appended to strText unconditionally.
                    if (pos == -1)
                    {
                        // Any line without explicit header (or remained part of it) 
                        // currently means continuation of item beginning

                        strText = strText + Environment.NewLine + line;
                    }
                    else
                    {                        
                        // Any '=' on the line, not only at the start, begins a new item. The
                        // previous text is flushed first, and AddWriteArea ignores it if empty.
                        // For example, "ab=Hello" sets abr to "ab" and the text to "Hello"; a
                        // following line "world" makes the text "Hello", a newline, then "world".
                        bool okTermBsc = AddWriteArea(importedItems, abr, strText, group);

                        // The character '=' as a first, and only, character on line
                        // means default blank abreviation

                        if (pos == 0)
                        {
                            abr = string.Empty;
                            strText = line.Substring(pos + 1);
                        }
                        else
                        {
                            // Reading abreviation (until '=' character)
                            abr = line.Substring(0, pos);

                            // Reading the rest
                            strText = line.Substring(pos + 1);
                        }
                    }

                    ix++;
                }
            }

            // Last one should be completed at end of cycles
            bool okTermEndLoop = AddWriteArea(importedItems, abr, strText, group);

            return CreateCommands(importedItems);
        }
    }
}
