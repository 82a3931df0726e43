/*
 * Imports SpeedType entries, each a "[key]" line followed by its text. Within each value,
 * Insert(...) calls are rewritten into ActionCommand-style text before the item is added. A
 * failing entry is logged and skipped, and an empty file returns null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Cydemex.DirectAccess.UI.Forms;
using Cydemex.DirectAccess.DataLayer;
using System.Text.RegularExpressions;
using System.IO;
using Cydemex.DirectAccess.Converters.Utility;

namespace Cydemex.DirectAccess.Converters
{
    public class SpeedTypeConverter : AbstractConverter
    {
        public SpeedTypeConverter()
        {
            TypeDescription = LocalStrings.SpeedTypeDescription;
            FileType = GlobalStrings.FileType_SpeedType;
            ImageIndex = 0;
        }

        protected override string GetDefaultGlossaryName()
        {
            string fileName = GetFileName();
            return fileName + GlobalStrings.SpeedTypeText;
        }

        protected override List<ICommandInfo> ExtractCommands(IReportProgress asyncWindow)
        {
            var text = File.ReadAllText(Filename, Encoding.Default);

            if (string.IsNullOrEmpty(text)) return null;

            // Each match is one entry: a "[key]" line and the value lines after it. Value text
            // cannot contain "[", so "[" always ends a value.
            const string regexcode = @"(?i:^\[(?'Key'.*)\]\s*$\n?(?'Value'[^\[]*))";
            var replaceTags = ParamIdEnum.ActionCommand.ToString().ToUpper();

            // A match runs lazily on one line from its start through the ")" of an Insert call
            // with at least two commas, so any text before Insert on that line is included. The
            // matched text is uppercased, "INSERT" becomes "ACTIONCOMMAND" and every "(" becomes
            // ":". Example: "Hi Insert(a,b,c)" becomes "HI ACTIONCOMMAND:A,B,C)".
            const string reformat = @"(.*?)Insert\((.*?),(.*?),.*?\)(.*?)";
            var reformatRegex = new Regex(reformat, RegexOptions.IgnoreCase);
            var regex = new Regex(regexcode, RegexOptions.Multiline);
            var matches = regex.Matches(text);
            var itemList = new List<ImportedItem>();
            foreach (Match match in matches)
            {
                try
                {
                    var key = match.Groups["Key"];
                    var value = match.Groups["Value"];
                    if (!value.Success) continue;
                    if (!key.Success) continue;

                    // Line breaks before the next "[" are removed from the end of the value.
                    string newValue = value.Value.TrimEnd('\r', '\n');
                    var reformatMatches = reformatRegex.Matches(newValue);
                    if (reformatMatches.Count > 0)
                    {
                        foreach (var item in reformatMatches)
                        {
                            var reMatch = (Match)item;
                            string reResult = reMatch.Value;
                            reResult = reResult.ToUpper();
                            reResult = reResult.Replace("INSERT", replaceTags);
                            reResult = reResult.Replace("(", ":");
                            // String.Replace changes every copy of the matched text in the value,
                            // not only this match.
                            newValue = newValue.Replace(reMatch.Value, reResult);
                        }
                    }


                    string newKey = key.Value.Trim();
                    var item2 = new ImportedItem(string.Empty, newValue, newKey);
                    itemList.Add(item2);
                }
                catch (Exception ex)
                {
                    LogLibrary.Logger.Main.LogException("Error importing SpeedType Item", ex);
                }
            }
            return base.CreateCommands(itemList);
        }
    }
}
