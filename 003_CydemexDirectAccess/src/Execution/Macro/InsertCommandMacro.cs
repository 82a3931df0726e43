/*
 * Runs the insert-phrase macro by looking up stored commands whose short description or hint
 * matches the macro argument and executing one of them in the current context. GetCmds reads the
 * key and multiple parameters and returns the matches along with a normalized choice mode. Execute
 * picks a match by number, at random, or through a FormAutosuggest shown on the UI thread,
 * blocking until the pick comes back through _command, the form's event handler and a timer tick
 * that signals the context. Expand makes the same kind of choice without a form and returns plain
 * text.
 */
using System;
using System.Collections.Generic;
using Cydemex.DirectAccess.DataLayer;
using System.Windows.Forms;
using Cydemex.DirectAccess.UI;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.UI.Events;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Execution.Macro.Dialog;

namespace Cydemex.DirectAccess.Execution.Macro
{
    /// <summary>
    /// Executes the [p] macro to insert a phrase into the processing. If the key parameter is not supplied, assume that short description was supplied.
    /// </summary>
    public class InsertCommandMacro : AbstractMacro
    {
        #region parameter
        /// <summary>
        /// specifies the property to match the argument against. It could be 'hint' or 'short' if not given then default value is 'short'
        /// </summary>
        public const string PARAM_KEY = "key";
        /// <summary>
        /// in case multiple hits are found it specifies how to process them. It could be 'random' or 'select'. Note that the select option will show all the values and then returns the one found using number
        /// </summary>
        public const string PARAM_MULTIPLE = "multiple";
        public const string PARAM_MULTIPLE_VALUE_RANDOM = "random";
        public const string PARAM_MULTIPLE_VALUE_SELECT = "select";
        public const string PARAM_KEY_VALUE_HINT = "hint";
        public const string PARAM_KEY_VALUE_SHORT = "short";
        /// <summary>
        /// How the inserted phrase is put in place, as importers and the version 3 glossary
        /// conversion write it (mode=PASTE: through the clipboard).
        /// </summary>
        public const string PARAM_INSERTCOMMANDMODE = Converters.XmlGlossary.MacroParameterNames.InsertMode;
        public const string PASTETYPE_CLIPBOARD = "PASTE";
        #endregion parameter
        #region constants
        /// <summary>
        /// Bounds for a numeric multiple value: GetCmds turns numbers below 1 into 1 and numbers
        /// above 99 into 99.
        /// </summary>
        public const int MAX_SEL_VALUE = 99;
        public const int MIN_SEL_VALUE = 1;
        public const int DEFAULT_SEL_VALUE = 1;
        #endregion constants
        #region fields
        /// <summary>
        /// Holds the command picked in the autosuggest form; the event handler writes it, and
        /// Execute reads and clears it after the wait.
        /// </summary>
        ICommandInfo _command;
        /// <summary>
        /// The context Execute is blocked on; _timer_Tick calls Set on it to release the wait.
        /// </summary>
        CommandExecutionContext _module;
        /// <summary>
        /// Delays closing the hidden autosuggest form by 30 ms; _g keeps that form so the tick can
        /// close and dispose it.
        /// </summary>
        Timer _timer;
        FormAutosuggest _g;
        #endregion fields

        public InsertCommandMacro() : base()
        {
            _marker = PhraseFormat.INSERT_PHRASE_MACRO;
            ShowsMacroDialog = MacroDialogShowType.Always; 
        }

        public static bool IsHintKey(MacroContext cx)
        {
            // Only a case-insensitive "hint" selects hint matching; a missing or any other key
            // value means short-description matching.
            string str = cx.GetParameterValue(PARAM_KEY);
            bool isHint = false;
            if (string.Compare(str, PARAM_KEY_VALUE_HINT, true) == 0) isHint = true;
            return isHint;
        }

        /// <summary>
        /// Gets the commands matching the argument.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="strMul"></param>
        /// <returns></returns>
        private List<ICommandInfo> GetCmds(CommandExecutionContext context, out string strMul)
        {
            MacroContext cx = new MacroContext(context.Data);

            string arg = cx.Argument;
            // strMul is set before the early return, so callers always get a mode, even when there
            // is no argument and the result is null.
            strMul = PARAM_MULTIPLE_VALUE_RANDOM;
            if (CommandHelper.IsNullOrEmpty(arg)) return null;

            string sMul = cx.GetParameterValue(PARAM_MULTIPLE);
            int iVal;
            // Normalizes the multiple parameter: missing or "select" gives select, "random" gives
            // random, an integer is clamped to 1..99 and kept as text, and anything else falls
            // back to select. For example, "0" becomes "1", "150" becomes "99" and "abc" becomes
            // select.
            if (CommandHelper.IsNullOrEmpty(sMul) || String.Compare(sMul, PARAM_MULTIPLE_VALUE_SELECT, true) == 0)
            {
                strMul = PARAM_MULTIPLE_VALUE_SELECT;
            }
            else if (String.Compare(sMul, PARAM_MULTIPLE_VALUE_RANDOM, true) == 0)
            {
                strMul = PARAM_MULTIPLE_VALUE_RANDOM;
            }
            else if (Int32.TryParse(sMul, out iVal) == true)
            {
                if (iVal < MIN_SEL_VALUE) iVal = MIN_SEL_VALUE;
                else if (iVal > MAX_SEL_VALUE) iVal = MAX_SEL_VALUE;
                strMul = iVal.ToString();
            }
            else
            {
                strMul = PARAM_MULTIPLE_VALUE_SELECT;
            }

            bool isHint = IsHintKey(cx);
            List<ICommandInfo> cmds = null;
            // Matching is left to the engine; isHint chooses whether arg is compared with hints or
            // with short descriptions.
            cmds = context.Engine.GetCommandsByShortOrHint(arg, isHint, context);
            return cmds; 
        }


        public override MacroResult Execute(CommandExecutionContext context)
        {
            string strMul;

            List<ICommandInfo> cmds = GetCmds(context, out strMul);
            MacroResult res = new MacroResult();

            // No argument or no match ends the macro with an empty result and runs nothing.
            if (cmds == null) return res;
            if (cmds.Count == 0) return res;

            // Checked before any nested Execute call; when TrackNestedExecution refuses, nothing
            // runs and a possible recursion is logged.
            if (context.TrackNestedExecution() == false)
            {
                LogLibrary.Logger.Main.LogError("Not executed, possible infinite recursion in the insert phrase macro.");
                return res;
            }
            if (cmds.Count == 1)
            {
                ICommandInfo cmd1 = cmds[0];
                // Each chosen command is recorded in CommandsCalledByInsertPhrase before it runs
                // through the same context.
                context.CommandsCalledByInsertPhrase.Add(cmd1);
                context.Engine.Execute(cmd1.Expansion, context, cmd1.PhraseFormat);
            }
            else
            {
                int iCount = cmds.Count;
                int iRnd = 0;
                if (Int32.TryParse(strMul, out iRnd))
                {
                    // The 1-based number becomes a 0-based index capped at the last match; for
                    // example, multiple=5 with 3 matches gives index 4, capped to 2, which is the
                    // third match.
                    iRnd--;
                    if (iRnd >= iCount)
                    {
                        iRnd = iCount - 1;
                    }
                    ICommandInfo ciOut = cmds[iRnd];
                    context.CommandsCalledByInsertPhrase.Add(ciOut);
                    context.Engine.Execute(ciOut.Expansion, context, ciOut.PhraseFormat);
                }
                else if (strMul == PARAM_MULTIPLE_VALUE_RANDOM)
                {
                    Random rnd = new Random();
                    int iMax = cmds.Count;
                    // Next(0, iMax) returns a value from 0 to iMax-1, so any match can be picked.
                    int ind = rnd.Next(0, iMax);
                    ICommandInfo ciOut = cmds[ind];
                    context.CommandsCalledByInsertPhrase.Add(ciOut);
                    context.Engine.Execute(ciOut.Expansion, context, ciOut.PhraseFormat);
                }
                else
                {
                    int ticks = ConfigurationManager.Instance().GeneralConfigInfo.FocusChangeDelay * 2;
                    FileSystemHelper.Wait(ticks, "Wait after insert phrase form activation");
                    OpenGroupAutosuggestForm(cmds);
                    // The tick that ends the wait calls _module.Set, so _module must hold this
                    // context before WaitOne.
                    _module = context;
                    // Blocks until _timer_Tick signals, which happens after the form reports
                    // Hidden, whether or not a command was picked.
                    context.WaitOne();
                    if (_command != null)
                    {
                        try
                        {
                            context.CommandsCalledByInsertPhrase.Add(_command);
                            context.Engine.Execute(_command.Expansion, context, _command.PhraseFormat);
                        }
                        finally
                        {
                            // Cleared in finally so a later run on this instance cannot reuse an
                            // old pick, even when the nested Execute throws.
                            _command = null;
                        }
                    }
                    else
                    {
                        // Closing the form without a pick stops the rest of the execution.
                        context.StopExecution = true;
                    }
                }
                
            }
            return res;

        }

        private void OpenGroupAutosuggestForm(List<ICommandInfo> cmds)
        {
            // The form is built and shown on the main form's UI thread while Execute stays blocked
            // in WaitOne.
            Start.MainForm.UIThread(new Action(() =>
            {
                bool showAbove = ConfigurationManager.Instance().GeneralConfigInfo.ShowSuggestionsAbove;
                FormAutosuggest g = new FormAutosuggest();
                
                ConfigurationManager conf = ConfigurationManager.Instance();
                string strConfirmKey = conf.GetHotkeyDescription((int)conf.GeneralConfigInfo.ConfirmKeycode);
                bool usePhraseFastSelection = ConfigurationManager.Instance().GeneralConfigInfo.PhraseFastSelection;
                g.UpdateSettings(strConfirmKey, conf.GeneralConfigInfo.SuggestionsToDisplay, usePhraseFastSelection);
                g.GroupAutosuggestAction += new EventHandler<GroupAutosuggestEventArgs>(FormDialogMacro_GroupAutosuggestAction);
                g.SetExecutionFromMacro(true);
                g.SetImageCollection(Start.MainForm.GetCommandsImageCollection());
                g.UpdateData(cmds, string.Empty);

                PositionFormExtender.PositionAndShowWindowNearCursor(g, false, System.Drawing.Point.Empty, showAbove,ShowOperationTypes.ShowActivate, false);

            }));
        }

        /// <summary>
        /// CommandExecute stores the picked command and hides the form. Hidden unsubscribes the
        /// handler and starts the 30 ms timer, so closing the form and the Set happen in the timer
        /// tick, not inside the form's own event. Removing with a new delegate works because
        /// delegates compare equal by target and method.
        /// </summary>
        void FormDialogMacro_GroupAutosuggestAction(object sender, GroupAutosuggestEventArgs e)
        {
            _g = sender as FormAutosuggest;
            _timer = new Timer();
            _timer.Enabled = false;
            _timer.Interval = 30;
            _timer.Tick += new EventHandler(_timer_Tick);
            if (e.WindowEvent == GroupWindowEventTypes.Hidden && _g != null)
            {
                _g.GroupAutosuggestAction -= new EventHandler<GroupAutosuggestEventArgs>(FormDialogMacro_GroupAutosuggestAction);
                _timer.Start();
            }
            else if (e.WindowEvent == GroupWindowEventTypes.CommandExecute)
            {
                _command = e.Command;
                _g.Hide();
            }
        }

        /// <summary>
        /// Stops and unhooks the timer, force-closes and disposes the form if it is still held,
        /// then releases Execute's wait; Set is reached even when _g is null.
        /// </summary>
        void _timer_Tick(object sender, EventArgs e)
        {
            _timer.Stop();
            _timer.Tick -= new EventHandler(_timer_Tick);
            if (_g != null)
            {
                _g.ForceClose();
                _g.Dispose();
                _g = null;
            }

            _module.Set();
        }

        public override Cydemex.DirectAccess.Execution.Macro.Dialog.IFormMacro GetEditingDialog()
        {
            FormInsertPhrase fip = new FormInsertPhrase();
            return fip;
        }

        /// <summary>
        /// When original phrase's do not run, then it calls this function.
        /// </summary>
        /// <param name="originalText">the original phrase, this is ignored.</param>
        /// <param name="ec">the context of expansion</param>
        /// <returns></returns>
        public string Expand(string originalText, CommandExecutionContext ec)
        {
            // Chooses like Execute but returns ExpansionInPlainText instead of running anything;
            // in select mode it takes the first match, since no form is shown.
            string original = originalText;
            string mul;
            List<ICommandInfo> cmds = GetCmds(ec, out mul);
            string strRetVal = string.Empty;
            // No argument or no match gives an empty string.
            if (cmds == null || cmds.Count == 0)
            {
                strRetVal = string.Empty;
            }
            else if (cmds.Count == 1)
            {
                strRetVal = cmds[0].ExpansionInPlainText;
                ec.CommandsCalledByInsertPhrase.Add(cmds[0]);
            }
            else
            {
                int iCount = cmds.Count;
                int iRnd = 0;
                if (Int32.TryParse(mul, out iRnd))
                {
                    iRnd--;
                    if (iRnd >= iCount)
                    {
                        iRnd = iCount - 1;
                    }
                    strRetVal = cmds[iRnd].ExpansionInPlainText;
                }
                else if (mul == PARAM_MULTIPLE_VALUE_RANDOM)
                {
                    Random rnd = new Random();
                    int iMax = cmds.Count;
                    int ind = rnd.Next(0, iMax);
                    strRetVal = cmds[ind].ExpansionInPlainText;
                    ec.CommandsCalledByInsertPhrase.Add(cmds[ind]);
                }
                else
                {
                    strRetVal = cmds[0].ExpansionInPlainText;
                    ec.CommandsCalledByInsertPhrase.Add(cmds[0]);
                }

            }
            // Replacing the whole of originalText with the chosen text makes the return value
            // equal to the chosen text whenever originalText is non-empty.
            original = original.Replace(originalText, strRetVal);
            return original;
        }

    }
}
