/*
 * Imports an Instant Text export in which each line holds an abbreviation and an expansion
 * separated by a tab. ExtractCommands splits the file on Environment.NewLine, skips lines starting
 * with "[", and passes every other line to ImportInstantTextItem. That method appends at most one
 * item per line, and a line that throws is logged and skipped.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Cydemex.DirectAccess.Converters.Utility;
using Cydemex.DirectAccess.UI.Forms;
using Cydemex.DirectAccess.DataLayer;
using System.IO;

namespace Cydemex.DirectAccess.Converters
{
    public class InstantTextConverter : AbstractConverter
    {
        private const int MinExpansionLength = 4;

        public InstantTextConverter()
		{
            TypeDescription = GlobalStrings.InstantTextDescription;
            FileType = GlobalStrings.FileType_InstantText;
            ImageIndex = 0;
        }

        protected override string GetDefaultGlossaryName()
        {
            string fileName = GetFileName();
            return fileName + GlobalStrings.InstantText;
        }

        private void ImportInstantTextItem(List<ImportedItem> itemList, string text)
        {
            try
            {
                if (text.Length == 0) return;

                // Everything up to and including the first '}' is dropped before the tab split.
                int bracketPos = text.IndexOf('}');
                string text2 = text;
                if (bracketPos != -1)
                {
                    text2 = text.Substring(bracketPos + 1);
                }

                string[] data = text2.Split('\t');
                // A line without exactly one tab yields no item.
                if (data.Length != 2)
                {
                    return;
                }

                string abbreviation = data[0].Trim();
                string expansion = data[1].Trim();

                // A one-character abbreviation is replaced by the expansion itself when the
                // expansion is longer than MinExpansionLength; otherwise the line is dropped.
                // Example: "t\tthanks" has a six-character expansion, so "thanks" becomes its own
                // abbreviation, while "t\tok" is dropped.
                if (abbreviation.Length == 1)
                {
                    if (expansion.Length > MinExpansionLength)
                    {
                        abbreviation = expansion;
                    }
                    else
                    {
                        return;
                    }
                }

                var item = new ImportedItem(string.Empty, expansion, abbreviation);
                itemList.Add(item);
            }
            catch (Exception ex)
            {
                LogLibrary.Logger.Main.LogException("Error importing instant text command: " + text, ex);
            }
        }

        protected override List<ICommandInfo> ExtractCommands(IReportProgress asyncWindow)
        {
            var fileText = File.ReadAllText(Filename, Encoding.Default);

            // Empty lines are removed, and only the exact Environment.NewLine sequence separates
            // lines.
            string[] data = fileText.Split(new string[] { System.Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            var itemList = new List<ImportedItem>();
            foreach (string s in data)
            {
                if (s.StartsWith("["))
                {
                    continue;
                }
                ImportInstantTextItem(itemList, s);
            }
            return base.CreateCommands(itemList);
        }
    }
}
