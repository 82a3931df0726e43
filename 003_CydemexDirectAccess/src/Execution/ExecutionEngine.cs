/*
 * Expands a phrase's text into the active window as typed text, key combinations and clipboard
 * pastes. Execute converts the text to scanner form, blocks macros the standard edition may not
 * run, and scans the text into a token tree. It then deletes the typed abbreviation and may show
 * an input form, whose answers are substituted back into the text before it is rescanned. Finally
 * it either walks the tokens through ExecuteCommand, or, for formatted phrases, builds one string
 * with ProcessCommandWithFormatting and pastes it once. Macros share state through the
 * CommandExecutionContext and call back into the engine through context.Engine to send text and
 * keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Configuration.Keyboard;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Execution.Macro;
using Cydemex.DirectAccess.Execution.Macro.ManualInput;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.UI;
using Cydemex.LogLibrary;

namespace Cydemex.DirectAccess.Execution
{
    /// <summary>
    /// Holds the stop and testing flags for the current run, so runs on one instance affect each
    /// other through these flags.
    /// </summary>
    public class ExecutionEngine
    {
        /// <summary>
        /// Looks up macros by expression name and converts stored macro tags into the form the
        /// scanner reads.
        /// </summary>
        readonly MacroFactory _macroFactory;
        /// <summary>
        /// Besides returning tokens, Scan fills the scanner's ManualInputTokens and
        /// InsertPhraseTokens lists, which Execute reads right after each scan.
        /// </summary>
        readonly ExecutionScanner _scanner;
        /// <summary>
        /// Raised by GetCommandsByShortOrHint; the handler fills the args' Results.
        /// </summary>
        public event EventHandler<RetrieveCommandByShortOrHintArgs> OnGetCommandFromShortOrHint;
        /// <summary>
        /// Raised on the UI thread by PerformUIExceptionHandleOperations when a cancelled macro
        /// asks for its manual input to be reopened for editing.
        /// </summary>
        public event EventHandler<ManualInputEditInfoArgs> OpenManualInputForEdit; 

        public ExecutionEngine(MacroFactory mf, ExecutionScanner scanner)
        {
            _macroFactory = mf;
            _scanner = scanner;
        }
        /// <summary>
        /// When set, SendPlainTextForAutocorrect and SendTextUsingClipboard append to
        /// TestingInsertedString and return without touching the keyboard or the clipboard.
        /// </summary>
        bool _testingMode;
        public bool TestingMode
        {
            get { return _testingMode; }
            set { _testingMode = value; }
        }
        /// <summary>
        /// Collects the text a testing run would have sent; Execute resets it to empty at the start
        /// of each run in testing mode.
        /// </summary>
        string _testInsertedString;
        public string TestingInsertedString
        {
            get { return _testInsertedString; }
            set { _testInsertedString = value; }
        }
        /// <summary>
        /// Set from outside when the user presses Esc; Execute checks it only between top-level
        /// tokens, so a macro that is already running finishes first.
        /// </summary>
        bool _requestingmacrostop;
        public bool RequestingMacroStopPressingEsc
        {
            get { return _requestingmacrostop; }
            set { _requestingmacrostop = value; }
        }
        /// <summary>
        /// Shows the upgrade dialog on the UI thread. At the top level the caller simply returns
        /// afterwards; inside a nested execution (count above zero) it throws so the outer
        /// execution stops as well.
        /// </summary>
        void NonStandardEditionError(string userMessage, CommandExecutionContext context)
        {
            Start.MainForm.UIThread(() => FileSystemHelper.ShowUpgradeToProDialog(null, userMessage));
            if (context.NestedExecutionCount > 0)
            {
                throw new DALUserException();
            }
        }
        public void Execute(string textToProcess, CommandExecutionContext context, PhraseFormatTypes phraseFormat)
        {
            // The macro tags the dialogs and importers write are read in the scanner's form.
            string texttoexpand = _macroFactory.ToScannerExpressions(textToProcess);
            // Cleared here so an Esc left over from an earlier run does not stop this one.
            this.RequestingMacroStopPressingEsc = false;
            if (this.TestingMode)
            {
                this.TestingInsertedString = string.Empty;
            }
            if (Start.IsStandardEditionCached())
            {/*if abbreviation is used instead of phrase, we need to inhibit execution
                  * of pro macros in  a standard edition.
                  * throw */

                foreach (var pronames in this._macroFactory.MacrosNonStandardEdition)
                {
                    // Plain substring test: any occurrence of the prefix followed by a restricted
                    // macro name blocks the whole phrase, even as part of a longer name.
                    string invokesnippet = DirectAccess.Tokens.AbbreviationPrefix + pronames;
                    if (texttoexpand.Contains(invokesnippet))
                    {
                        string message = string.Format("The Macro {0} is not available in the {1},\n\r buy the Pro edition to get these and several other new Smart Macros", pronames, AppInformation.AppEditionName);
                        NonStandardEditionError(message, context);
                        return;
                    }
                }
            }

            // Lets macros reach SendTextUsingClipboard and the other engine operations through the
            // context.
            context.Engine = this;
            bool isformattedrequest = phraseFormat != PhraseFormatTypes.Plain;
            
            context.PhraseFormat = phraseFormat;

            // This scan also refreshes ManualInputTokens, which the two edition checks below read.
            List<Token> elements = this._scanner.Scan(texttoexpand, null);
            
            //also, standard edition is trying to run formatted phrases
            if (Start.IsStandardEditionCached() && isformattedrequest && this._scanner.ManualInputTokens.Count > 0)
            {
                string message = string.Format("The Consolidated Phrase with Formatting requires Pro Edition .Your appears to be using the {0} , buy the Pro edition to get this and several other new Smart Macros.", AppInformation.AppEditionName);
                NonStandardEditionError(message, context);
                return;
            }
            if (Start.IsStandardEditionCached())
            {
                /*{^test} uses pro features too*/
                if (this._scanner.ManualInputTokens.Count > 0)
                {
                    foreach (Token tk in this._scanner.ManualInputTokens)
                    {
                        MacroContext mctx = new MacroContext(tk.Text);
                        bool isadvansequence = ManualInputMacro.IsManualInputAdvanced(mctx);
                        if (isadvansequence)
                        {
                            string message = string.Format("The Consolidated Phrase you are trying to use needs a lot of advanced options that\\al are not available in {0},\n\r purchase the Pro Edition to get these and several other new Smart Macros", AppInformation.AppEditionName);
                            NonStandardEditionError(message, context);
                            return;
                        }
                    }
                }
            }
            // All-uppercase is tested first because a word like "ADDR" also starts with an
            // uppercase letter; "Addr" gives first-letter conversion, and "addr" leaves
            // ConvertText unchanged.
            if (context.AdaptTextToShort)
            {
                string s = context.TypedAbbreviation;
                if (CommandHelper.IsUppercase(s))
                {
                    context.ConvertText = CommandExecutionContext.TextConvertTypes.ToUppercase;
                }
                else if (CommandHelper.IsFirstLetterUppercase(s))
                {
                    context.ConvertText = CommandExecutionContext.TextConvertTypes.ToUppercaseFirstLetter;
                }
            }
            // The abbreviation is erased before anything is sent, so the expansion replaces it in
            // place.
            if (context.CharsToDelete > 0)
            {
                DeleteAbbreviationActiveWindow(context.CharsToDelete);
            }
            // Cleared after use so later steps and nested runs do not adapt case or delete again.
            context.TypedAbbreviation = string.Empty;
            // Copy-as-is pastes the whole text as plain text, with no macro processing. CharSent
            // takes the text length, not the paste's return value. An empty text falls through to
            // normal processing.
            if (context.CopyTextAsIs)
            {
                if (!CommandHelper.IsNullOrEmpty(texttoexpand))
                {
                    int nchars = SendTextUsingClipboard(0, texttoexpand, string.Empty, PhraseFormatTypes.Plain);
                    context.CharSent = texttoexpand.Length;
                    return;
                }
            }
            /*macro907 we need to call the input form first so the use can enter input edits*/

            if (elements.Count > 0)
            {
                Token first = elements[0];
                bool requiresinputform = false;
                // The input form is needed when the first token is the InputForm macro, or when
                // the phrase is formatted (handled by the else branch).
                if (first.InfoType == TokenType.Expression && first.ExpressionName == DirectAccess.Runtime.Macros.InputForm)
                {
                    requiresinputform = true;
                    // A doubled closing bracket inside the InputForm token turns off the
                    // insert-phrase preprocessing below.
                    string opertwo = string.Format("{0}{0}", DirectAccess.Tokens.ExpressionBracketClose);
                    if (first.Text.Contains(opertwo))
                    {
                        context.ExcludeInsertPhrasePreprocessing = true;
                        Logger.Main.LogMessage("UseAbsoluteName specified");
                    }
                }
                else if (isformattedrequest)
                {
                    // A formatted phrase with no InputForm token still gets a form: first is
                    // cleared so the generic InputFormMacro runs below.
                    first = null;
                    requiresinputform = true;
                }
                if (requiresinputform)
                {
                    if (context.ExcludeInsertPhrasePreprocessing == false)
                    {
                        // Each InsertPhrase expression is expanded and its full expression text
                        // replaced by the result, then the text is rescanned. The
                        // ManualInputTokens handed to the form below are read after this rescan,
                        // so they reflect the expanded text. For a repeated expression only the
                        // first expansion is kept.
                        if (this._scanner.InsertPhraseTokens.Count > 0 && (!isformattedrequest))
                        {
                            if (context.SearchAndReplaceList == null)
                            {
                                context.SearchAndReplaceList = new Dictionary<string, string>();
                            }
                            foreach (Token tk in this._scanner.InsertPhraseTokens)
                            {
                                string replacement = ExpandInsertPhrase(tk, context, false);
                                if (!context.SearchAndReplaceList.ContainsKey(tk.FullExpressionText))
                                {
                                    context.SearchAndReplaceList.Add(tk.FullExpressionText, replacement);
                                }
                            }
                            foreach (var sr in context.SearchAndReplaceList)
                            {
                                texttoexpand = texttoexpand.Replace(sr.Key, sr.Value);
                            }
                            elements = this._scanner.Scan(texttoexpand, null);
                        }
                    }
                    try
                    {
                        context.ShowingInputForm = true;
                        // The form reads the manual input fields from the scanner's latest list.
                        context.ManualInputTokens = this._scanner.ManualInputTokens;

                        if (first != null)
                        {
                            this.ExecuteCommand(first, context);
                        }
                        else
                        {
                            IMacro m = new InputFormMacro();
                            // The generic form macro runs with no data of its own.
                            context.Data = string.Empty;//for this execution
                            MacroResult res = m.Execute(context);
                        }
                        context.ShowingInputForm = false;
                        // A macro or the form that sets StopExecution ends the run. The exception
                        // carries any request to reopen manual input, which the catch below passes
                        // on.
                        if (context.StopExecution)
                        {
                            context.LastTwoEnteredWords = string.Empty;
                            Logger.Main.LogMessage("Macro execution requested cancel from within macro");
                            DALUserException generalexception = new DALUserException();
                            generalexception.UserMessage = "Macro execution requested cancel from within macro";
                            generalexception.OpenManualInputInEdit = context.RequestOpenManualInputInEdit;
                            throw generalexception;
                        }
                        //rebuild the text considering the user input
                        /*macro672*/
                        if (context.SearchAndReplaceList != null)
                        {
                            // User answers are substituted into the text: RTF text goes through
                            // ClipboardHelper.RtfSearchAndReplace, other text through plain string
                            // replacement, and the result is rescanned.
                            if (phraseFormat == PhraseFormatTypes.Rtf)
                            {
                                texttoexpand = ClipboardHelper.RtfSearchAndReplace(texttoexpand, context.SearchAndReplaceList);
                            }
                            else
                            {
                                foreach (var sr in context.SearchAndReplaceList)
                                {
                                    texttoexpand = texttoexpand.Replace(sr.Key, sr.Value);
                                }
                            }
                            elements = this._scanner.Scan(texttoexpand, null);
                        }

                    }
                    catch (DALUserException dme)
                    {
                        // Returns so nothing is sent after a cancel; the reopen request is cleared
                        // so a later run from inside the input form does not reopen the editor
                        // again.
                        PerformUIExceptionHandleOperations(dme, context.CommandToExecute, context.CommandsCalledByInsertPhrase);
                        context.RequestOpenManualInputInEdit = null;//for next execution from inside inputform
                        return;
                    }
                }
            }
            try
            {
                if (isformattedrequest)
                {
                    // The formatted path works from the substituted text rather than the token
                    // list, rescanning it inside, and sends the whole result in one paste in the
                    // phrase's own format.
                    string s = ProcessCommandWithFormatting(texttoexpand, context);
                    int nchars = context.Engine.SendTextUsingClipboard(0, s, string.Empty, context.PhraseFormat);
                    context.CharSent += nchars;
                    return;
                }
                foreach (Token elm in elements)
                {
                    // The flag is cleared before throwing, so the next run starts clean; the
                    // exception is caught by the handler below.
                    if (this.RequestingMacroStopPressingEsc)
                    {
                        this.RequestingMacroStopPressingEsc = false;
                        Start.MainForm.NotifyMacroExecutionStopped();
                        DALUserException generalexception = new DALUserException();
                        generalexception.UserMessage = "Macro execution stopped";
                        throw generalexception;
                    }
                    ExecuteCommand(elm, context);
                }
                if (context.CursorPositionToBeSet)
                {
                    // Only positive positions move the cursor; zero or less leaves it where the
                    // last insertion put it.
                    if (context.CursorPosition > 0)
                    {
                        Cydemex.DirectAccess.Configuration.Keyboard.KeyDispatcher.PositionCursor(context.CursorPosition);
                    }
                }
            }
            catch (DALUserException dme)
            {
                // Same handling as the input-form catch: log, open the manual input editor if
                // asked, and clear the request for the next run.
                Logger.Main.LogMessage(dme.UserMessage);
                PerformUIExceptionHandleOperations(dme, context.CommandToExecute, context.CommandsCalledByInsertPhrase);
                context.RequestOpenManualInputInEdit = null;//for next execution from inside inputform
            }
            catch (Macro.Controls.FileValidationException fve)
            {
                // A program, file or mail that could not be started: the user gets its message.
                Logger.Main.LogMessage(fve.UserMessage);
                // Shown on the UI thread because Execute may run on another thread.
                Start.MainForm.UIThread(() => Start.MainForm.ShowMessage(fve.UserMessage, fve.Caption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation));
            }
        }
        /*macro672*/
        public string ProcessCommandWithFormatting(string textToProcess, CommandExecutionContext context)
        {
            // Builds text only and sends nothing; each top-level token contributes its processed
            // text in order.
            List<Token> elements = this._scanner.Scan(textToProcess, null);
            StringBuilder sb = new StringBuilder();
            
            foreach(Token tk in elements)
            {
               sb = sb.Append( ProcessElementToText(tk, context));
                
            }
            string result = sb.ToString();
            return result;
        }
        ///<summary>
        ///Retrieves the field expanded text from the element plus its children
        ///</summary>
        public string ProcessElementToText(Token tk, CommandExecutionContext ec, bool onlyRichTextMacros=true)
        {
            StringBuilder sb = new StringBuilder();
            if (tk.Subelements.Count > 0)
            {
                foreach (Token sub in tk.Subelements)
                {
                    string t = ProcessElementToText(sub, ec, true);
                    if (tk.Text == tk.ExpressionName)
                    {
                        if (!CommandHelper.IsNullOrEmpty(t))
                        {
                            //processed text cannot be empty
                            tk.Text = tk.Text + Environment.NewLine;
                        }
                    }
                    tk.Text = tk.Text + t;
                }
            }
            if (tk.InfoType == TokenType.Text)
            {
                sb.Append(tk.Text);
            }
            else if (tk.InfoType == TokenType.Expression && this._macroFactory.MacroExist(tk.ExpressionName, onlyRichTextMacros))
            {
                IMacro m = this._macroFactory.GetAssociatedMacro(tk.ExpressionName);
                PrepareExecuteToken(tk);
                ec.Data = tk.Text;
                MacroResult res = m.Execute(ec);
                sb.Append(res.DataProcessed);
            }
            return sb.ToString();
        }
        /// <summary>
        /// Returns an empty string unless the token is an InsertPhrase expression whose macro is an
        /// InsertCommandMacro. It strips the name from tk.Text as a side effect.
        /// </summary>
        public string ExpandInsertPhrase(Token tk, CommandExecutionContext ec, bool onlyRichTextMacros = true)
        {
            string val = string.Empty;
            if (tk.InfoType == TokenType.Expression)
            {
                if (tk.ExpressionName == DirectAccess.Runtime.Macros.InsertPhrase)
                {
                    IMacro m = this._macroFactory.GetAssociatedMacro(tk.ExpressionName);
                    InsertCommandMacro phraseMacro = m as InsertCommandMacro;
                    if (phraseMacro != null)
                    {
                        PrepareExecuteToken(tk);
                        ec.Data = tk.Text;
                        val = phraseMacro.Expand(tk.FullExpressionText, ec);
                    }
                }
            }
            return val;
        }
        /// <summary>
        /// Does nothing unless the exception asks to reopen manual input, and nothing if no handler
        /// is attached. Otherwise it raises the event on the UI thread with the macro text, the
        /// command to select and the commands called through inserted phrases.
        /// </summary>
        void PerformUIExceptionHandleOperations(DALUserException dme, ICommandInfo c, List<ICommandInfo> cmds)
        {
            Logger.Main.LogMessage("Performing exception handling operations before returning control to user"+ dme.UserMessage);
            if (dme.OpenManualInputInEdit != null)
            {
                Start.MainForm.UIThread(() =>
                {
                    if (this.OpenManualInputForEdit != null)
                    {
                        ManualInputEditInfo info = new ManualInputEditInfo()
                        {
                            AssociatedMacroText = dme.OpenManualInputInEdit.AssociatedMacroText,
                            CommandToSelect = c,
                            InsertPhraseNestedCommands = cmds
                        };
                        OpenManualInputForEdit(this, new ManualInputEditInfoArgs()
                        {
                            Association = info
                        });
                    }
                });
            }
        }

        /// <summary>
        /// Lets macros look up other macros by name through the engine.
        /// </summary>
        public IMacro GetAssociatedMacro(string expressionName)
        {
            IMacro m = this._macroFactory.GetAssociatedMacro(expressionName);
            return m;
        }
        ///<summary>
        ///Parses the fullmatch string for the expression and sees if too much data needs to be deleted
        /// eg  {#xyz this is the actual stuff}
        ///    This should delete 13 and insert 22
        ///</summary>
        void PrepareExecuteToken(Token tk)
        {
            // With name "abc" and Text "abc hello", Text becomes "hello": the name and one
            // following character are skipped. A Text no longer than the name becomes empty. Each
            // call strips again, so a token must be prepared only once.
            if (tk.ExpressionName.Length >= tk.Text.Length)
            {
                tk.Text = string.Empty;
            }
            else
            {
                tk.Text = tk.Text.Substring(tk.ExpressionName.Length + 1);
            }
        }
        /// <summary>
        /// Runs children depth-first, so a parent's Text holds all of its children's output before
        /// the parent's own macro runs. Only top-level results reach the window; child results are
        /// appended to the parent's Text.
        /// </summary>
        void ExecuteCommand(Token tk, CommandExecutionContext ec)
        {
            //First process child tokens
            if (tk.Subelements.Count > 0)
            {
                foreach (Token sub in tk.Subelements)
                {
                    ExecuteCommand(sub, ec);
                }
            }
            // False allows every known macro, not only rich-text ones. An unknown expression name
            // falls to the else branch and is treated like plain text.
            if (tk.InfoType == TokenType.Expression && this._macroFactory.MacroExist(tk.ExpressionName, false))
            {
                IMacro m = this._macroFactory.GetAssociatedMacro(tk.ExpressionName);
                PrepareExecuteToken(tk);
                ec.Data = tk.Text;
                ec.FullExpressionText = tk.FullExpressionText;
                ec.LastTwoEnteredWords = string.Empty;
                Logger.Main.LogMessage("Start parsing for macro command");
                MacroResult res = m.Execute(ec);
                // Checked right after each macro, so a cancel inside a nested macro stops every
                // outer level through the exception.
                if (ec.StopExecution)
                {
                    ec.LastTwoEnteredWords = string.Empty;
                    Logger.Main.LogMessage("Macro execution requested cancel from within macro");
                    DALUserException generalexception = new DALUserException();
                    generalexception.UserMessage = "Macro execution requested cancel from within macro";
                    generalexception.OpenManualInputInEdit = ec.RequestOpenManualInputInEdit;
                    throw generalexception;
                }

                if (tk.Parent != null)//meaning its a child, concat the result to paren
                {
                    if (tk.Parent.InfoType == TokenType.Expression)
                    {
                        // As in ProcessElementToText, a newline separates the parent's name from
                        // its first non-empty data; the name comparison here ignores case.
                        if (String.Compare(tk.Parent.Text, tk.Parent.ExpressionName,ignoreCase: true) == 0 && !String.IsNullOrEmpty(res.DataProcessed))
                        {
                            tk.Parent.Text = tk.Parent.Text + Environment.NewLine;
                        }
                    }
                    tk.Parent.Text = tk.Parent.Text + res.DataProcessed;
                }
                else
                {
                    if (!string.IsNullOrEmpty(res.DataProcessed))
                    {
                        // Non-empty top-level results are typed through InsertTextMacro; empty
                        // results send nothing.
                        InsertTextMacro itm = new InsertTextMacro();
                        ec.Data = res.DataProcessed;
                        MacroResult result = itm.Execute(ec);
                    }
                }
            }
            else
            {
                if (tk.Parent != null && tk.Parent.InfoType == TokenType.Expression)
                {
                    // Here "only the name" is tested by length rather than by comparing the text.
                    if (tk.Parent.Text.Length == tk.Parent.ExpressionName.Length)
                    {
                        if (!CommandHelper.IsNullOrEmpty(tk.Text))
                        {
                            tk.Parent.Text = tk.Parent.Text + Environment.NewLine;
                        }
                    }
                    tk.Parent.Text = tk.Parent.Text + tk.Text;
                }
                else
                {
                    // Top-level text is inserted directly; FullExpressionText is cleared so the
                    // insert macro does not see the last expression's text.
                    IMacro m = new InsertTextMacro();
                    ec.Data = tk.Text;
                    ec.FullExpressionText = string.Empty;
                    MacroResult res = m.Execute(ec);
                }
            }
        }

        #region Engine Operations
        /// <summary>
        /// Passes a count of the abbreviation plus the separator, e.g. 3 + 1 = 4 for "abc" and a
        /// space, and sends the expansion followed by the separator. In testing mode only the
        /// expansion is recorded, not the separator.
        /// </summary>
        public void SendPlainTextForAutocorrect(int abbreviationLength, string expansion, string separator)
        {
            Logger.Main.LogMessage("Sending plain text from SendPlainTextForAutocorrect");
            Logger.Main.LogInt("abbreviationLength@1", abbreviationLength);
            Logger.Main.LogMessage("separator:L@2{0}", separator.Length);

            if (this._testingMode)
            {

                this.TestingInsertedString += expansion;
                return;
            }
            KeyDispatcher.SimpleSendKeys(abbreviationLength + separator.Length, expansion + separator);
        }
        public void DeleteAbbreviationActiveWindow(int numchars)
        {
            Logger.Main.LogMessage("DeleteAbbreviationActiveWindow");
            
            // Zero or negative counts send nothing.
            if (numchars > 0)
            {
                KeyDispatcher.DeleteAbbreviation(numchars);
                
            }
        }
        public void SendKeyCombination(string keycombination, int repeat, bool nodelay)
        {
            KeyDispatcher.SendKeyCombination(keycombination, repeat);
            // Unless nodelay is set, waits the configured SendSpecialKeyDelay so the target window
            // can handle the keys before more input arrives.
            if (!nodelay)
            {
                FileSystemHelper.Wait(ConfigurationManager.Instance().GeneralConfigInfo.SendSpecialKeyDelay,"Wait for send special key to return");
            }
        }
        /// <summary>
        /// Gets the command associated with the short 
        /// </summary>
        public List<ICommandInfo> GetCommandsByShortOrHint(string elmname, bool isHint,CommandExecutionContext ctx)
        {
            // Returns null when no handler is attached; otherwise returns whatever the handler put
            // in Results, which may itself be null.
            if(this.OnGetCommandFromShortOrHint !=null)
            {
               RetrieveCommandByShortOrHintArgs rt = new RetrieveCommandByShortOrHintArgs(elmname,isHint,ctx);
               this.OnGetCommandFromShortOrHint(this, rt);
               return rt.Results;
            }
            return null;
        }
        ///<summary>
        ///Send textToSend using the clipboard, Use this only if the KeyPress and PositionCursor method fail
        ///</summary>
        ///<param name="textToSend">The text to send via clipboard when the text cannot be send using kkeypress </param>
        public int SendTextUsingClipboard(int abbreviationLength, string textToSend, string separator, PhraseFormatTypes textFormat)
        {
            int textsent = 0;
            // Null or empty text returns 0 without touching the clipboard.
            if (CommandHelper.IsNullOrEmpty(textToSend))
            {
                Logger.Main.LogMessage("Nothing to send");
                return 0;
            }
            if (this._testingMode)
            {

                this.TestingInsertedString = TestingInsertedString + textToSend;
                textsent = textToSend.Length;
                return textsent;
            }
            // The old clipboard text is read on the UI thread before being overwritten.
            bool restoreclipboardcontents = ConfigurationManager.Instance().GeneralConfigInfo.RestoreClipboardContents;
            string oldclip = string.Empty;
            if (restoreclipboardcontents)
            {
                Start.MainForm.UIThreadInvoke(() =>
                    {
                        oldclip = ClipboardHelper.GetClipboardText();
                        Logger.Main.LogMessage("Old clipboard saved for restoration");
                    });
            }
            // The returned count comes from SaveToClipboard and is what callers add to CharSent.
            textsent = ClipboardHelper.SaveToClipboard(textToSend,textFormat);
            // Plain phrases ask for a plain paste, so the target does not pick up formatting still
            // on the clipboard.
            KeyDispatcher.SendClipboardPaste(textFormat == PhraseFormatTypes.Plain);//ClipboardData may contain rich text or html on screen,but we
            /*need to sendplain in some cases
             * 
             */
            if (restoreclipboardcontents && !CommandHelper.IsNullOrEmpty(oldclip))
            {
                // Restores only when the old clipboard had non-empty text, and restores it as
                // plain text, so any formatting it had is not restored.
                FileSystemHelper.Wait(ConfigurationManager.Instance().GeneralConfigInfo.RestoreClipboardDelay, "Allow send clipboard to finish before restoring");
                //needed because apps will show stale content if you restore clipboard immediately.
                Start.MainForm.UIThreadInvoke(() =>
                    {
                        ClipboardHelper.SaveToClipboard(oldclip,PhraseFormatTypes.Plain);
                        Logger.Main.LogMessage("Old clipboard restored successfully");
                    });
            }
            return textsent;

            
            
        }

        #endregion
    }
}
