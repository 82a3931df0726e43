/*
 * Imports a Texter export split at lines starting with "#". The text before the first "#" is
 * stored as GroupDescription, and the entries after it alternate between an abbreviation and its
 * body. Each pair is passed to ImportTexterItem unless the body starts with "::", and reading
 * stops at an entry that is exactly ".app".
 */
using System;
using System.Collections.Generic;
using System.Text;
using Cydemex.DirectAccess.Converters.Utility;
using Cydemex.DirectAccess.UI.Forms;
using Cydemex.DirectAccess.DataLayer;
using System.IO;
using System.Text.RegularExpressions;

namespace Cydemex.DirectAccess.Converters
{
    public class TexterConverter : AbstractConverter
    {
        private string _groupDescription;

        public TexterConverter()
        {
            TypeDescription = LocalStrings.TexterDescription;
            FileType = GlobalStrings.FileType_Texter;
            ImageIndex = 4;
        }

        protected override string GetDefaultGlossaryName()
        {
            string fileName = GetFileName();
            return fileName + GlobalStrings.Texter;
        }

        protected override List<ICommandInfo> ExtractCommands(IReportProgress asyncWindow)
        {
            var text = File.ReadAllText(Filename, Encoding.Default);

            List<ImportedItem> itemList = new List<ImportedItem>();

            string[] entries = Regex.Split(text, @"^\#", RegexOptions.Multiline);
            for (int i = 0; i < entries.Length; i++)
            {
                string s = entries[i].TrimEnd('\r', '\n');
                if (i == 0)
                {
                    GroupDescription = s;
                    continue;
                }
                else if (s == ".app")
                {
                    break;
                }

                // A last entry without a following body is ignored, and i++ skips the body so the
                // next pass reads an abbreviation. Example: "Group", "#sig", "#Regards" splits
                // into "Group", "sig" and "Regards", giving one item, sig to Regards.
                if (i < entries.Length - 1)
                {
                    string abbr = s;
                    string bp = entries[i + 1].TrimEnd('\r', '\n');
                    if (!bp.StartsWith("::"))
                    {
                        this.ImportTexterItem(itemList, abbr, bp);
                    }
                    i++;
                }
            }
            return base.CreateCommands(itemList);

        }

        private void ImportTexterItem(List<ImportedItem> items, string phrase, string bp)
        {
            // The LocalStrings.TexterCrlf marker in the body becomes a real line break.
            string expansion = bp.Replace(LocalStrings.TexterCrlf, Environment.NewLine);
            var adc = new ImportedItem(string.Empty, expansion, phrase);
            items.Add(adc);
        }

        public string GroupDescription
        {
            get
            {
                return _groupDescription;
            }
            set
            {
                _groupDescription = value;
            }
        }
    }
}
