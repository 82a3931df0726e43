/*
 * Imports an abbreviation-expansion text file in which each non-empty line is one entry,
 * optionally prefixed by a bracketed hint, with an optional "short=full" split. ExtractCommands
 * reads the whole file, splits it into lines and hands each line to ImportAbbItem, which appends
 * an ImportedItem to a shared list. The finished list goes to the base CreateCommands. A line that
 * throws while parsing is logged and skipped, so one bad line does not stop the import.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Cydemex.DirectAccess.Converters.Utility;
using Cydemex.DirectAccess.DataLayer;
using System.IO;
using Cydemex.DirectAccess.UI.Forms;
using LogLibrary;
using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess.Converters
{
    public class AbbExpansionConverter : AbstractConverter
    {
        public AbbExpansionConverter()
        {
            TypeDescription = LocalStrings.AbbreviationExpansionDescription;
            FileType = GlobalStrings.FileType_AbbreviationExpansion;

            TooltipText = new StringBuilder().Append(LocalStrings.AbbreviationExpansionTooltip).Append(Environment.NewLine)
                                             .Append(LocalStrings.AbbreviationExpansionTooltip2).Append(Environment.NewLine)
                                             .Append(LocalStrings.AbbreviationExpansionTooltip8).Append(Environment.NewLine)
                                             .Append(LocalStrings.AbbreviationExpansionTooltip3).ToString();
        }

        protected override string GetDefaultGlossaryName()
        {
            // Unlike the other converters, no type suffix is appended here; the file name is only
            // trimmed.
            string fileName = GetFileName();
            return fileName.Trim();
        }

        /// <summary>
        /// Parses one line into a hint, an expansion and an abbreviation and appends the result to
        /// itemList. Example: "[Greeting]hi=Hello" gives hint "Greeting", abbreviation "hi" and
        /// expansion "Hello".
        /// </summary>
        private void ImportAbbItem(List<ImportedItem> itemList, string line)
        {
            try
            {
                string text = line;
                if (text.Length <= 1)
                {

                    return;
                }
                string hint = string.Empty;

                if (text.StartsWith("["))
                {
                    // The first ']' is used. A hint is taken only when it has at least two
                    // characters (']' at index 3 or later) and text follows the bracket; otherwise
                    // the brackets stay part of the text.
                    int lastBrace = text.IndexOf(']');
                    if (lastBrace > 2)
                    {
                        if (lastBrace < (text.Length - 1))
                        {
                            hint = text.Substring(1, lastBrace - 1);
                            text = text.Substring(lastBrace + 1);
                        }
                    }
                }

                int equalPos = text.IndexOf('=');
                string shortkey = string.Empty;
                string fullkey;

                // No '=' or a trailing '=' leaves the whole text as the expansion, and a leading
                // '=' drops only that sign; none of these cases sets an abbreviation. Only the
                // abbreviation is trimmed, never the expansion.
                if (equalPos == -1)
                {
                    fullkey = text;
                }
                else if (equalPos == 0)
                {
                    fullkey = text.Substring(equalPos + 1);
                }
                else if (equalPos >= (text.Length - 1))
                {
                    fullkey = text;
                }
                else
                {
                    shortkey = text.Substring(0, equalPos);
                    fullkey = text.Substring(equalPos + 1);
                    shortkey = shortkey.Trim();
                }

                // Without an explicit abbreviation, Command.GetDefaultShort derives one from the
                // hint if there is one, else from the expansion.
                if (CommandHelper.IsNullOrEmpty(shortkey))
                {
                    string source = CommandHelper.IsNullOrEmpty(hint) ? fullkey : hint;
                    shortkey = Command.GetDefaultShort(source);
                }
                // A literal backslash-n in the text becomes a real line break.
                fullkey = fullkey.Replace(@"\n", System.Environment.NewLine);
                var item = new ImportedItem(hint, fullkey, shortkey);
                itemList.Add(item);
            }
            catch (Exception ex)
            {
                Logger.Main.LogException("Error importing abbreviation expansion commands: " + line, ex);
            }
        }

        protected override List<ICommandInfo> ExtractCommands(IReportProgress asyncWindow)
        {
            string text = File.ReadAllText(this.Filename, Encoding.Default);

            List<ImportedItem> itemList = new List<ImportedItem>();

            // Template entries are seperated by empty newlines
            string[] values = text.Split(new string[] { System.Environment.NewLine, "\n" }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string s in values)
            {
                ImportAbbItem(itemList, s);
            }

            return base.CreateCommands(itemList);
        }
    }
}
