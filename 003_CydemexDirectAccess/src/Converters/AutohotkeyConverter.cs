/*
 * Converts AutoHotkey hotstring lines of the form "::abbr::text" into imported items.
 * ExtractCommands finds every line that starts with "::" and passes it to ImportAutohotkeyItem.
 * That method splits off the abbreviation, unescapes the expansion and runs a single-line Send
 * command through SendCommandEvaluator, which turns it into a wrapped SendKeystrokes macro string.
 * The constructor fills the inherited substitution table with "{Key}" names, and
 * SendCommandEvaluator consults that table when it translates a braced key. The collected items go
 * to the base CreateCommands.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Cydemex.DirectAccess.UI.Forms;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Converters.Utility;
using System.Text.RegularExpressions;
using System.IO;
using Cydemex.DirectAccess.Execution.Macro;
using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess.Converters
{
    public class AutohotkeyConverter : AbstractConverter
    {
        public AutohotkeyConverter()
        {
            TypeDescription = LocalStrings.AutohotkeyDescription;
            FileType = GlobalStrings.FileType_AutohotkeyScripts;
            ImageIndex = 2;
            AcceptsAutocorrectConversion = true;

            AddHotKeyItem(LocalStrings.HotKey_RightClick);
            AddHotKeyItem(LocalStrings.HotKey_Enter);
            AddHotKeyItem(LocalStrings.HotKey_LeftClick);
            AddHotKeyItem(LocalStrings.HotKey_MiddleClick);
            AddHotKeyItem(LocalStrings.HotKey_ScrollDown);
            AddHotKeyItem(LocalStrings.HotKey_ScrollUp);
            AddHotKeyItem(LocalStrings.HotKey_ScrollLock);
            AddHotKeyItem(LocalStrings.HotKey_DoubleClick);
            AddHotKeyItem(LocalStrings.HotKey_Tab);
            AddHotKeyItem(LocalStrings.HotKey_ScrollLeft);
            AddHotKeyItem(LocalStrings.HotKey_ScrollRight);
            AddHotKeyItem(LocalStrings.HotKey_Space);
            AddHotKeyItem(LocalStrings.HotKey_Esc);
            AddHotKeyItem(LocalStrings.HotKey_Del);
            AddHotKeyItem(LocalStrings.HotKey_Apostrophe);
            AddHotKeyItem(LocalStrings.HotKey_Insert);
            AddHotKeyItem(LocalStrings.HotKey_Home);
            AddHotKeyItem(LocalStrings.HotKey_End);
            AddHotKeyItem(LocalStrings.HotKey_Backspace);
            AddHotKeyItem(LocalStrings.HotKey_PageUp);
            AddHotKeyItem(LocalStrings.HotKey_PageDown);
            AddHotKeyItem(LocalStrings.HotKey_Up);
            AddHotKeyItem(LocalStrings.HotKey_Left);
            AddHotKeyItem(LocalStrings.HotKey_Right);
            AddHotKeyItem(LocalStrings.HotKey_Down);
            AddHotKeyItem(LocalStrings.HotKey_PrintScreen);
            AddHotKeyItem(LocalStrings.HotKey_NumEnter);
        }

        protected override string GetDefaultGlossaryName()
        {
            string fileName = GetFileName();
            return fileName + GlobalStrings.Autohotkey;
        }

        /// <summary>
        /// Registers a substitution from "{hotKeyName}" to replacement, or to hotKeyName itself
        /// when replacement is null; every call in this constructor uses the null form.
        /// </summary>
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

        private void ImportAutohotkeyItem(List<ImportedItem> itemList, string hotStringText)
        {
            if (hotStringText.Length == 0) return;

            if (hotStringText.StartsWith("::"))
            {
                hotStringText = hotStringText.Substring(2);
            }

            // With the leading "::" removed, the text before the next "::" is the abbreviation.
            // Example: "::maw::More Abbreviations Wizard" gives "maw", and the expansion is
            // everything after "maw::". If abbreviation + "::" cannot be found, no item is added.
            string[] leftHalfs = (Regex.Split(hotStringText, "::"));

            string abbreviation = leftHalfs[0];
            // For an abbreviation starting with "*I", only the part after its last colon is kept.
            if (abbreviation.StartsWith("*I"))
            {
                int startIndex = abbreviation.LastIndexOf(':');
                if (startIndex != -1)
                {
                    abbreviation = abbreviation.Substring(startIndex + 1);
                }
            }
            int toIndex = hotStringText.IndexOf(abbreviation + "::");
            if (toIndex != -1)
            {
                string expansion = hotStringText.Substring(toIndex + abbreviation.Length + 2);
                expansion = expansion.Replace(@"^+", @"");
                expansion = expansion.Replace(@"<^>", @"");
                expansion = expansion.Replace(@"`,", @",");
                // The combined `r`n escape is replaced before the single `r and `n escapes, so it
                // becomes one line break rather than two.
                expansion = expansion.Replace(@"`r`n", System.Environment.NewLine);
                expansion = expansion.Replace(@"`r", System.Environment.NewLine);
                expansion = expansion.Replace(@"`n", System.Environment.NewLine);

                // Without Multiline, '^' and '$' anchor to the whole expansion and '.' does not
                // cross line breaks, so only an expansion that is one Send line is rewritten; the
                // whole match is replaced by SendCommandEvaluator's result.
                Regex regex = new Regex(@"^\s*Send(\,|T|Raw|Input|Event|Play)?.*$");
                string result = regex.Replace(expansion, new MatchEvaluator(SendCommandEvaluator));
                var commentPos = 0;
                if (!string.IsNullOrEmpty(result))
                {
                    // Text from the first "`;" onward is cut off and the rest is trimmed; an empty
                    // result adds no item.
                    commentPos = result.IndexOf(@"`;");
                    if (commentPos > -1)
                    {
                        result = result.Substring(0, commentPos).Trim();
                    }
                }
                else
                {
                    return;
                }
                // These steps reduce AutoHotkey's escaped braces to literal ones: "``{" and "{{}"
                // both end as "{", and "``}" and "{}}" both end as "}". Example: "{{}x{}}" becomes
                // "{x}".
                result = result.Replace("``{", "{{}");
                result = result.Replace("``}", "{}}");
                result = result.Replace("{{{}}", "{{}");
                result = result.Replace("{}}}", "{}}");
                result = result.Replace(@"{{}", @"{");
                result = result.Replace(@"{}}", @"}");

                var item = new ImportedItem(string.Empty, result, abbreviation);
                itemList.Add(item);
            }
        }

        /// <summary>
        /// Builds the replacement for one Send command: the localized send keyword, mode flags, the
        /// key text and a "|" separator, repeated as requested, then stored in a MacroContext and
        /// wrapped by SendKeystrokesMacro.
        /// </summary>
        private string SendCommandEvaluator(Match input1Match)
        {
            string expansion = input1Match.Value;
            string cmd = LocalStrings.HotKey_Send;

            // Raw, Input and Event each add their own flag, so a match that contains several of
            // these words gets several flags.
            if (expansion.Contains(LocalStrings.Raw))
            {
                cmd += @",o";
            }
            if (expansion.Contains(LocalStrings.Input))
            {
                cmd += @",p";
            }
            if (expansion.Contains(LocalStrings.Event))
            {
                cmd += @",q";
            }

            int numberrOfTimes = 1;
            string cmdAutoHotKey = expansion.Substring(expansion.Length - 1);
            // When the match ends in "}" and contains a "{", the text from the first "{" is used
            // as the key. Otherwise only the last character of the match is appended.
            if (cmdAutoHotKey == @"}" && expansion.Contains(@"{"))
            {
                int bracePos = expansion.IndexOf(@"{");
                string repeatString = expansion.Substring(bracePos);
                // A "`;" inside the braces carries a repeat count, taken from the text up to the
                // closing brace. Example: in "{Tab `;3}" the marker is at 5 and the count text is
                // the single character at 7, "3", so the key repeats three times and the key text
                // becomes "Tab". If the count does not parse, the whole braced text is kept and
                // the count stays 1.
                int formatInfoCommentPos = repeatString.IndexOf(@"`;");
                if (formatInfoCommentPos != -1)
                {
                    string strippedRepeatString = repeatString.Substring(formatInfoCommentPos + 2, repeatString.Length - formatInfoCommentPos - 3).Trim();
                    int parsedRepeat;
                    bool formatInfoSucceeded = int.TryParse(strippedRepeatString, out parsedRepeat);
                    if (formatInfoSucceeded)
                    {
                        numberrOfTimes = parsedRepeat;
                        repeatString = repeatString.Substring(1, formatInfoCommentPos - 1).Trim();
                    }
                }
                // A key with a registered substitution is replaced by its value; any other key
                // text is appended unchanged.
                string hotkeyString = substitutions.ContainsKey(repeatString) ? substitutions[repeatString] : repeatString;
                cmd += hotkeyString;
            }
            else
            {
                cmd += cmdAutoHotKey;
            }

            cmd += @"|";

            string tempCmd = string.Empty;
            // Example: with a count of 3, tempCmd holds the key command with its "|" three times
            // in a row.
            for (int i = 0; i < numberrOfTimes; i++)
            {
                tempCmd += cmd;
            }

            var macro = new MacroContext(string.Empty);
            if (!CommandHelper.IsNullOrEmpty(tempCmd))
            {
                // If the built text contains the SendCmdHotKeyRepeatColon marker with text after
                // it, that text with trailing ')' removed is parsed as a count. A count above 1 is
                // stored as the Nsend parameter, and the text is cut at the marker. A failed parse
                // sets the count to 0, so nothing is stored.
                int nTimesPos = tempCmd.LastIndexOf(LocalStrings.SendCmdHotKeyRepeatColon);
                if (nTimesPos != -1)
                {
                    if (nTimesPos < (tempCmd.Length - LocalStrings.SendCmdHotKeyRepeatColon.Length))
                    {
                        string repeats = tempCmd.Substring(nTimesPos + LocalStrings.SendCmdHotKeyRepeatColon.Length);
                        repeats = repeats.TrimEnd(')');
                        int.TryParse(repeats, out numberrOfTimes);
                        if (numberrOfTimes > 1)
                        {
                            macro.SetParameterValue(ParamIdEnum.Nsend.ToString(), numberrOfTimes.ToString());
                        }
                        tempCmd = tempCmd.Substring(0, nTimesPos);
                    }
                }
            }
            macro.Argument = tempCmd;

            IMacro Code = new SendKeystrokesMacro();
            // The plain-string form of the macro is wrapped with the SendKeystrokes macro tag, and
            // that string becomes the regex replacement.
            tempCmd = Code.AddMacroWrapperTag(macro.ToPlainString());
            return tempCmd;
        }

        protected override List<ICommandInfo> ExtractCommands(IReportProgress asyncWindow)
        {
            string text = File.ReadAllText(this.Filename, Encoding.Default);

            List<ImportedItem> itemList = new List<ImportedItem>();

            // All abbreviations have a line like 
            // ::maw::More Abbreviations Wizard
            // Split this line up into maw and More Abbrevations Wizard and add
            // them to our collection of templates.
            MatchCollection matches = Regex.Matches(text, @"^::.*$", RegexOptions.Multiline);
            // With Multiline each hotstring line matches on its own; '.' also matches '\r', so the
            // trailing carriage return is trimmed before parsing. Lines that do not start with
            // "::" are ignored.
            foreach (Match m in matches)
            {
                ImportAutohotkeyItem(itemList, m.Value.TrimEnd('\r'));
            }
            return base.CreateCommands(itemList);
        }
    }
}
