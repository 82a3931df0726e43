/*
 * Imports SmartType Assistant entries, each a "Header=" line giving the abbreviation and a "Body="
 * line giving the expansion, with entries separated by lines starting with "~". A single regex
 * finds every entry, and each one becomes an ImportedItem passed to the base CreateCommands. A
 * failure on one entry is logged and skipped.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Cydemex.DirectAccess.UI.Forms;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Converters.Utility;
using System.IO;
using System.Text.RegularExpressions;

namespace Cydemex.DirectAccess.Converters
{
    public class SmartTypeAssistantConverter : AbstractConverter
    {
        public SmartTypeAssistantConverter()
        {
            TypeDescription = LocalStrings.SmartTypeAssistantDescription;
            FileType = GlobalStrings.FileType_SmartTypeAssistant;
            ImageIndex = 0;
        }

        protected override string GetDefaultGlossaryName()
        {
            string fileName = GetFileName();
            return fileName + GlobalStrings.SmartTypeAssistantText;
        }

        protected override List<ICommandInfo> ExtractCommands(IReportProgress asyncWindow)
        {
            var text = File.ReadAllText(Filename, Encoding.Default);

            // An empty file returns null, not an empty list.
            if (string.IsNullOrEmpty(text)) return null;

            // Body's '.*' stops at the end of its line, so only the first body line is taken, and
            // the match needs a "~" line or the end of the text after it. Example: "Header=sig",
            // "Body=Best regards", "~" gives key "sig" and value "Best regards", with the captured
            // '\r' trimmed off.
            const string regexcode = @"(?i:^Header\s*=\s*(?'Key'.*)\s*$\s*Body\s*=\s*(?'Value'.*)\s*(?=^\~|\z))";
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

                    string newValue = value.Value.TrimEnd('\r', '\n');
                    string newKey = key.Value.Trim();
                    var item = new ImportedItem(string.Empty, newValue, newKey);
                    itemList.Add(item);
                }
                catch (Exception ex)
                {
                    LogLibrary.Logger.Main.LogException("Error importing SmartTypeAssistant Item", ex);
                }
            }
            return base.CreateCommands(itemList);
        }
    }
}
