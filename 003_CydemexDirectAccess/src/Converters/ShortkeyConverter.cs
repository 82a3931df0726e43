/*
 * Imports a ShortKeys export in which each entry begins with a line starting "<ITEM NAME>"
 * followed by its abbreviation, and the lines after it form the replacement text. ExtractCommands
 * groups the lines into entries and passes each one to ImportShortkeyItem. That method rewrites
 * "{Key}" names from the substitution table, filled in the constructor, into hotkey macro
 * arguments before adding the item. ReplaceEx performs that rewrite and ignores case.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Cydemex.DirectAccess.Converters.Utility;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Execution.Macro;
using Cydemex.DirectAccess.UI.Forms;
using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess.Converters
{
    public class ShortkeyConverter : AbstractConverter
    {
        const string itemName = "<ITEM NAME>";
        const string itemText = "Replacement Text: ";

        public ShortkeyConverter()
        {
		    TypeDescription = LocalStrings.ShortkeyDescription;
            FileType = GlobalStrings.FileType_Shortkey;
            ImageIndex = 3;

            // Keys given a second argument map to that name; Delete and Tilde map to different key
            // names, and the rest map to their own name.
            AddHotKeyItem(LocalStrings.HotKey_Shift);
            AddHotKeyItem(LocalStrings.HotKey_CTRL);

            AddHotKeyItem(LocalStrings.HotKey_Alt, LocalStrings.HotKey_Alt);
            AddHotKeyItem(LocalStrings.HotKey_RightClick);
            AddHotKeyItem(LocalStrings.HotKey_LeftClick, LocalStrings.HotKey_LeftClick);
            AddHotKeyItem(LocalStrings.HotKey_MiddleClick, LocalStrings.HotKey_MiddleClick);
            AddHotKeyItem(LocalStrings.HotKey_ScrollDown, LocalStrings.HotKey_ScrollDown);
            AddHotKeyItem(LocalStrings.HotKey_ScrollUp, LocalStrings.HotKey_ScrollUp);

            AddHotKeyItem(LocalStrings.HotKey_ScrollLock);
            AddHotKeyItem(LocalStrings.HotKey_DoubleClick);
            AddHotKeyItem(LocalStrings.HotKey_Tab);
            AddHotKeyItem(LocalStrings.HotKey_Space);
            AddHotKeyItem(LocalStrings.HotKey_Esc);
            AddHotKeyItem(LocalStrings.HotKey_Delete, LocalStrings.HotKey_Del);
            AddHotKeyItem(LocalStrings.HotKey_Tilde, LocalStrings.HotKey_Apostrophe);
        }

        protected override string GetDefaultGlossaryName()
        {
            string fileName = GetFileName();
            return fileName + GlobalStrings.Shortkey;

        }

        private void AddHotKeyItem(string hotKeyName, string replacement)
        {
            string key = "{" + hotKeyName + "}";
            string value = hotKeyName;
            if (replacement != null)
            {
                value = replacement;
            }
            InsertSubstitution(key, value);
        }

        private void AddHotKeyItem(string hotKeyName)
        {
            AddHotKeyItem(hotKeyName, null);
        }


        protected override List<ICommandInfo> ExtractCommands(IReportProgress asyncWindow)
        {
            var itemList = new List<ImportedItem>();

            // Shortkeys entries are seperated by <ITEM NAME>
            var lines = File.ReadAllLines(Filename);
            StringBuilder bld = new StringBuilder();

            var header = string.Empty;
            int index = 0;
            // A marker line flushes the entry built so far under the previous header, then starts
            // a new entry whose header is the marker line's remaining text, untrimmed. Other lines
            // are joined with line breaks. A blank line met while the body is still empty adds
            // nothing, so leading blank lines are dropped. Lines before the first marker collect
            // under an empty header and are rejected later.
            foreach (var line in lines)
            {
                if (line.StartsWith(itemName))
                {
                    if (bld.Length != 0)
                    {
                        ImportShortkeyItem(itemList, header, bld.ToString());
                    }
                    bld = new StringBuilder();
                    header = string.Empty;
                    if (line.Length > itemName.Length)
                    {
                        header = line.Substring(itemName.Length);
                    }
                }
                else if (bld.Length > 0)
                {
                    bld.AppendLine().Append(line);
                }
                else
                {
                    bld.Append(line);
                }
                index++;
            }
            // The final entry has no following marker, so it is flushed here.
            if (bld.Length != 0)
            {
                ImportShortkeyItem(itemList, header, bld.ToString());
            }

            return base.CreateCommands(itemList);
        }

        private void ImportShortkeyItem(List<ImportedItem> itemList, string header, string text)
        {
            // Entries with no abbreviation or no body are skipped.
            if (header.Length == 0 || text.Length == 0) return;

            string expansion = string.Empty;
            string abbreviation = string.Empty;
            expansion = text;
            abbreviation = header;

            foreach (var pair in substitutions)
            {
                string pattern = pair.Key;
                string replacement = pair.Value;
                // Each "{Key}" pattern is replaced, ignoring case, by its mapped key name wrapped
                // as a hotkey macro argument.
                replacement = AbstractMacro.WrapImporterArgWithMacro(replacement, LocalStrings.ActionCommandHotkeyColon);
                expansion = ReplaceEx(expansion, pattern, replacement, StringComparison.OrdinalIgnoreCase);
            }

            var item = new ImportedItem(string.Empty, expansion, abbreviation);
            itemList.Add(item);
        }

        #region Helpers
        /// <summary>
        /// Replaces occurrences of pattern under the given comparison by copying each unmatched
        /// stretch and then the replacement into a new string. Null input returns null, and an
        /// empty pattern returns the input. Example: ("a{TAB}b", "{Tab}", "X", OrdinalIgnoreCase)
        /// finds a match at 1, copies "a" and then "X", resumes at 6, finds no more matches and
        /// copies "b", giving "aXb".
        /// </summary>
        public static string ReplaceEx(string original, string pattern, string replacement, StringComparison comparisonType)
        {
            if (null == original) return null;
            if (String.IsNullOrEmpty(pattern)) return original;

            int lenPattern = pattern.Length;
            int idx = -1;
            int startIndex = 0;

            var result = new StringBuilder();

            while (true)
            {

                // Look for the pattern, starting from the last point of replacement
                idx = original.IndexOf(pattern, idx + 1, comparisonType);

                // At the end => Append the rest of the string and return
                if (0 > idx)
                {
                    result.Append(original, startIndex, original.Length - startIndex);
                    break;
                }

                // Append the unmatched portion
                result.Append(original, startIndex, idx - startIndex);

                // Append the replacement
                result.Append(replacement);

                // Proceed with the last point of replacement
                startIndex = idx + lenPattern;
            }

            return result.ToString();
        }
        #endregion
    }
}
