/*
 * Inserts a macro's text into the foreground window, by clipboard paste, by an optional helper
 * program for GTK windows, or by typed keystrokes. Execute first applies the context's case
 * conversion and handles a %i cursor marker. It then reads the foreground window's title and
 * module name, which decide whether the clipboard is allowed and whether keystrokes are slowed for
 * remote desktop. The context is shared state across pieces of one phrase: it carries the cursor
 * offset, the running character count and the last two words for the next call.
 */
using LogLibrary;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Configuration.Keyboard;
using Cydemex.DirectAccess.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using Cydemex.DirectAccess.DataLayer;

namespace Cydemex.DirectAccess.Execution.Macro
{
    public class InsertTextMacro : AbstractMacro
    {
        /// <summary>
        /// Typed text longer than this is cut into packets of this size, and each packet is
        /// prepared and flushed on its own. For example, 2500 characters become packets of 1000,
        /// 1000 and 500.
        /// </summary>
        private const int MAX_NO_CHARS = 1000;
        /// <summary>
        /// Matched as a suffix of the foreground window title, so only a title that ends in a path
        /// segment named cmd.exe marks a command prompt.
        /// </summary>
        private const string CMD_EXE = @"\cmd.exe";
        /// <summary>
        /// This and RDC_MAN_EXE are matched as suffixes of the foreground window's module name;
        /// either one marks a remote desktop target.
        /// </summary>
        private const string RDP_EXE = @"mstsc.exe";
        private const string RDC_MAN_EXE = @"rdcman.exe";

        public InsertTextMacro()
            : base()
        {
            this._marker = @"";
        }

        /// <summary>
        /// Counts Environment.NewLine occurrences in the text, so bare "\n" breaks are not counted.
        /// The result is true when that count reaches ClipboardMinNewLines, and always false when
        /// the option is off. For example, with a minimum of 2, "a\r\nb\r\n" gives true.
        /// </summary>
        private bool IsMultilineForClipboard(CommandExecutionContext cec, string data)
        {
            if (!cec.UseClipboardForMultilineText) return false;

            List<int> positions = data.IndexOfAll(Environment.NewLine).ToList();
            int nrLinesBreaks = cec.ClipboardMinNewLines;

            // A single break that ends the text is treated as one line, so "a\r\n" gives false
            // even when the minimum is 1, while "a\r\nb" gives true.
            if (positions.Count == 1)
            {
                // one line break
                if (data.EndsWith(Environment.NewLine)) return false;
            }
            if (positions.Count >= nrLinesBreaks)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Yields consecutive slices, the last one possibly shorter. For example, "abcde" with size
        /// 2 yields "ab", "cd", "e"; an empty input yields nothing.
        /// </summary>
        IEnumerable<string> splitBySize(string input, int fragmentSize)
        {
            for (int i = 0; i < input.Length; i += fragmentSize)
            {
                if (i + fragmentSize < input.Length)
                    yield return input.Substring(i, fragmentSize);
                else
                    yield return input.Substring(i);
            }
        }

       
        public override MacroResult Execute(CommandExecutionContext context)
        {
            MacroResult result = new MacroResult();

            string dataToBeInserted = context.Data;

            if (context.ConvertText == CommandExecutionContext.TextConvertTypes.ToUppercase)
            {
                dataToBeInserted = context.Data.ToUpper();
            }
            else if (context.ConvertText == CommandExecutionContext.TextConvertTypes.ToUppercaseFirstLetter)
            {
                // The first-letter conversion is cleared on the shared context after use, so later
                // pieces of the same phrase are inserted unchanged. Full uppercase stays set and
                // applies to every piece.
                context.ConvertText = CommandExecutionContext.TextConvertTypes.None;
                dataToBeInserted = context.Data.ToFirstLetterUppercase();
            }

            // The marker position is measured on the text with "\r\n" folded to "\n", so each line
            // break counts as one cursor step.
            string INSERTIONPOINT = @"%i";
            string input = dataToBeInserted.Replace("\r\n", "\n");
            int index = input.LastIndexOf(INSERTIONPOINT);
            if (index != -1)
            {
                // insertion point found. find the original index of %i after removing it in dataToBeInserted;
                dataToBeInserted = dataToBeInserted.Replace(INSERTIONPOINT, string.Empty);
                int cursor_jump_back_index;

                context.CursorPositionToBeSet = true;
                // This gives the number of characters after the marker, which is how far the
                // cursor moves back from the end. For example, "ab%icd" gives 6 - 2 - 2 = 2,
                // landing before "cd". LastIndexOf means only the last marker sets the position,
                // although Replace removes every marker.
                cursor_jump_back_index = input.Length - INSERTIONPOINT.Length - index;
                context.CursorPosition = cursor_jump_back_index;
            }
            else
            {
                if (context.CursorPositionToBeSet)
                {
                    // With no marker here, a position set by an earlier piece is pushed further
                    // from the end by this piece's length, because the jump back is counted from
                    // the end of all inserted text.
                    context.CursorPosition += input.Length;
                }
            }


            bool useClipboard = false;
            bool commandPrompt = false;
            bool remoteDesktop = false;

            StringBuilder sb = new StringBuilder(1024);
            IntPtr activeWindow = WindowAPI.GetForegroundWindow();
            Unmanaged.GetWindowText(activeWindow, sb, sb.Capacity);
            string windowText = sb.ToString();

            if (windowText.EndsWith(CMD_EXE))
            {
                commandPrompt = true;
            }

            string moduleName = FileSystemHelper.GetStrippedWindowModuleFileName(activeWindow);

            if (moduleName.EndsWith(RDP_EXE) || moduleName.EndsWith(RDC_MAN_EXE))
            {
                remoteDesktop = true; ;
            }

            bool handledAutohotkey = false;
            string autoHoteyPath = Path.Combine(Application.StartupPath, @"Configuration\Program\direct-access.exe");
            // The helper path is used only for GTK windows and only when the helper executable
            // exists under the startup folder.
            if (WindowAPI.IsGtkWindow())
            {
                if (File.Exists(autoHoteyPath))
                {
                    handledAutohotkey = true;
                }
            }
            // The options are checked in order: always use the clipboard, then a length above
            // ClipboardUseThreshold, then the multiline test. The first one that holds wins.
            if (context.AlwaysUseClipboard)
            {
                useClipboard = true;
            }
            else if (context.UseClipboardForLongText && context.ClipboardUseThreshold < dataToBeInserted.Length)
            {
                useClipboard = true;
            }
            else if (IsMultilineForClipboard(context, dataToBeInserted))
            {
                useClipboard = true;
            }

            // A command prompt target forces typing, overriding every clipboard rule above.
            if (commandPrompt)
            {
                useClipboard = false;
            }

            if (useClipboard)
            {
                int appendNewLines = 0;

                // Trailing line breaks are removed from plain text before pasting and sent
                // afterwards as Return keystrokes. For example, "Hi\r\n\r\n" pastes "Hi" and then
                // presses Return twice. Only the last two breaks are checked, and RTF text is
                // pasted as is.
                if (!dataToBeInserted.IsTextInRtf())
                {
                    if (dataToBeInserted.EndsWith(Environment.NewLine + Environment.NewLine))
                    {
                        appendNewLines = 2;
                        int firstIndexOfNewLine = dataToBeInserted.Length - (appendNewLines * Environment.NewLine.Length);
                        Logger.Main.LogMessage("The phrase contains two newlines at the end. Last one appended automatically by us by clipboard sending.");
                        // When the text is nothing but the stripped breaks, for example
                        // "\r\n\r\n", the paste is of an empty string and only the Returns follow.
                        if (firstIndexOfNewLine > 0)
                        {
                            dataToBeInserted = dataToBeInserted.Substring(0, dataToBeInserted.Length - (appendNewLines * Environment.NewLine.Length));
                        }
                        else
                        {
                            dataToBeInserted = string.Empty;
                        }
                    }
                    else if (dataToBeInserted.EndsWith(Environment.NewLine))
                    {
                        appendNewLines = 1;
                        int firstIndexOfNewLine = dataToBeInserted.Length - (Environment.NewLine.Length);
                        Logger.Main.LogMessage("The phrase contains one newlines at the end. Last one appended automatically by us by clipboard sending.");
                        if (firstIndexOfNewLine > 0)
                        {
                            dataToBeInserted = dataToBeInserted.Substring(0, dataToBeInserted.Length - (Environment.NewLine.Length));
                        }
                        else
                        {
                            dataToBeInserted = string.Empty;
                        }
                    }
                }

                int ciReceived = context.Engine.SendTextUsingClipboard(0, dataToBeInserted, string.Empty, context.PhraseFormat);
                // if there are any additional newlines at the end that we have stripped, then send the
                // newlines now
                if (appendNewLines > 0)
                {
                    GeneralSettings GeneralConfig = ConfigurationManager.Instance().GeneralConfigInfo;
                    // The wait before the Returns uses the plain or the formatted paste delay,
                    // according to the phrase format, so the paste can land before the keys.
                    int sleepBeforeAppending = (context.PhraseFormat != PhraseFormatTypes.Rtf) ? GeneralConfig.ClipboardPastePlainDelay : GeneralConfig.ClipboardPasteFormattedDelay;
                    FileSystemHelper.Wait(sleepBeforeAppending, "Delay to send additional enter before sending our own newline");
                }

                Logger.Main.LogMessage("Sending through clipboard...");
                for (int x = 0; x < appendNewLines; x++)
                {
                    context.Engine.SendKeyCombination(@"Return", 1, true);
                }
            }
            else
            {
                List<string> sendData = new List<string>();
                bool autohotkeySuccessful = false;

                // The helper is tried only for non-empty text. A false result or an exception
                // falls through to normal typing below.
                if (handledAutohotkey)
                {
                    if (!dataToBeInserted.IsNullOrEmpty())
                    {
                        try
                        {
                            autohotkeySuccessful = KeyDispatcher.SendTextUsingAutohotkeyHelper(dataToBeInserted);
                        }
                        catch (Exception ex)
                        {
                            Logger.Main.LogException("Trying to use send text using autohotkey helper for Gtk windows failed. Falling back to default mechanism", ex);
                        }
                    }
                }
                if (!autohotkeySuccessful)
                {
                    if (!dataToBeInserted.IsNullOrEmpty() && dataToBeInserted.Length > MAX_NO_CHARS)
                    {
                        sendData = splitBySize(dataToBeInserted, MAX_NO_CHARS).ToList<string>();
                        Logger.Main.LogMessage(String.Format("Sending {0} characters in {1} packets", dataToBeInserted.Length, sendData.Count));
                    }
                    else
                    {
                        sendData.Add(dataToBeInserted);
                    }

                    foreach (string dData in sendData)
                    {
                        string data = dData;
                        // Each packet is split on Environment.NewLine and a Return is queued
                        // between pieces, never after the last one. For example, "a\r\n\r\nb"
                        // queues a, Return, Return, b, and "a\r\n" queues a, Return.
                        string[] dataInArray = data.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
                        Logger.Main.LogMessage("Preparing text to be typed...");
                        for (int i = 0; i < dataInArray.Length; i++)
                        {
                            string singleData = dataInArray[i];
                            if (singleData.IsNullOrEmpty())
                            {
                                if (i < dataInArray.Length - 1)
                                {
                                    KeyDispatcher.PrepareKeyCombination(@"Return", 1);
                                }
                            }
                            else
                            {
                                KeyDispatcher.PrepareText(0, singleData);
                                if (i < dataInArray.Length - 1)
                                {
                                    KeyDispatcher.PrepareKeyCombination(@"Return", 1);
                                }
                            }
                        }
                        int? waitBeforeTypingEachKey = null;
                        int waitRemote = ConfigurationManager.Instance().GeneralConfigInfo.WaitBetweenKeystrokesRemoteDeskop;
                        // A per-key wait is passed only for remote desktop targets; otherwise null
                        // is passed to the flush.
                        if (remoteDesktop) waitBeforeTypingEachKey = waitRemote;
                        KeyDispatcher.FlushKeystrokeBuffer(waitBeforeTypingEachKey);
                    }
                }
            }

            // The count uses the folded text measured before %i was removed, so it can differ from
            // the characters actually inserted.
            context.CharSent += input.Length;
            context.LastTwoEnteredWords = CommandHelper.GetLastTwoWords(dataToBeInserted);
            Logger.Main.LogMessage("Last two words: " + context.LastTwoEnteredWords);

            return result;
        }
    }
}
