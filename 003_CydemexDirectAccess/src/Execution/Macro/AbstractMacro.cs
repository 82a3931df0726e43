/*
 * Provides the shared base for macros. Each subclass sets a marker name and flags in its
 * constructor and implements Execute. The base supplies default-value selection, tag wrapping of
 * arguments, error logging and the manual-input dialogs. Those dialog helpers run off the UI
 * thread: they remember the foreground window and wait a configured delay. They then hand dialog
 * display to the main form's UI thread and block on the execution context until the UI code
 * signals it, then return focus to the remembered window. Closing a dialog without OK sets
 * StopExecution on that shared context, which is how later steps learn to halt.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using LogLibrary;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.Execution.Macro.Dialog;
using Cydemex.DirectAccess.Configuration.Keyboard;
using Cydemex.DirectAccess.Execution.Macro.ManualInput;

namespace Cydemex.DirectAccess.Execution.Macro
{
    public abstract class AbstractMacro : IMacro
    {
        #region Constants

        /// <summary>
        /// Marker strings that subclasses assign to _marker. AddMacroWrapperTag uses the marker as
        /// the tag name, so a macro with marker calc is written as &lt;calc&gt;...&lt;/calc&gt;.
        /// </summary>
        public const string MACRO_CALC = "calc";
        public const string MACRO_CLIPBOARD_GET = "clipboardGet";
        public const string MACRO_CLIPBOARD_SET = "clipboardSet";
        public const string MACRO_CLIPBOARD = "clipboard";
        public const string MACRO_ENV = "env";
        public const string MACRO_IMAGE = "img";
        public const string MACRO_DATE = "date";
        public const string MACRO_MANUALINPUT = "input";
        public const string MACRO_URL = "url";
        public const string MACRO_RUN = "run";
        public const string MACRO_MAIL = "mail";
        public const string MACRO_SENDKEYSTROKE = "key";
        public const string MACRO_TOLOWER = "toLower";
        public const string MACRO_TOUPPER = "toUpper";
        public const string MACRO_TOUPPERFIRST = "toUpperFirst";
        public const string MACRO_REPLACE = "replace";
        public const string MACRO_TRIM = "trim";
        public const string MACRO_WAIT = "wait";
        public const string MACRO_CALENDAR = "calendar";
        public const string MACRO_ASCII = "ascii";
        public const string MACRO_INCLUDE_FILE = "include";
        public const string MACRO_ACTIVATE_WINDOW = "focus";
        public const string MACRO_INSERT_COMMAND = "insert";
        public const string MACRO_RANDOM_NUMBER = "random";
        public const string MACRO_EXTRACT_SEND = "extract";
        public const string MACRO_INPUT_FORM = "inputForm";
        public const string MACRO_MANUALINPUT_CHOICE = "inputChoice";
        /// <summary>
        /// Unlike the names above, this is a complete braced token rather than a bare tag name.
        /// </summary>
        public const string SPECIAL_MACRO_POSITION_CURSOR = "{#cursor#}";
        #endregion

        /// <summary>
        /// Base defaults are no selection reuse, an empty default argument, no dialog, no rich text
        /// use and availability in the standard edition. Subclass constructors run after this body,
        /// so they can override any of these values.
        /// </summary>
        protected AbstractMacro()
        {
            UseSelectionOnCreation = false;
            DefaultArgument = string.Empty;
            ShowsMacroDialog = MacroDialogShowType.None;
            AllowedInRichText = false;
            IsAvailableInStandardEdition = true;
        }

        /// <summary>
        /// True if the Macro is available in the standard edition, false otherwise.
        /// </summary>
        public bool IsAvailableInStandardEdition { get; set; }

        /// <summary>
        /// Determines if a macro dialog should be presented when the macro is called interactively from the standard popup UI.
        /// Set to MacroDialogShowType.None to prevent showing a dialog, 
        /// and MacroDialogShowType.Always to request the UI to always display the stored macro dialog if available.
        /// </summary>
        public MacroDialogShowType ShowsMacroDialog { get; set; }

        /// <summary>
        /// Each subclass constructor sets this field; it is the tag name in both wrapping formats
        /// and the macro name in log messages.
        /// </summary>
        protected string _marker;

        public string Marker { get { return _marker; } }

        public abstract MacroResult Execute(CommandExecutionContext context);

        /// <summary>
        /// Returns true if the macro can be inserted inside an entry using the rich text editor, false otherwise
        /// </summary>
        private bool _allowedInRichText;
        public bool AllowedInRichText
        {
            get { return _allowedInRichText; }
            set { _allowedInRichText = value; }
        }

        /// <summary>
        /// Returns the macro editing dialog for the macro, or null if none is available
        /// </summary>
        /// <returns></returns>
        public virtual IFormMacro GetEditingDialog()
        {
            return null;
        }

        private string _defaultArgument;
        public string DefaultArgument
        {
            get { return _defaultArgument; }
            protected set { _defaultArgument = value; }
        }

        private bool _useSelectionOnCreation;
        public bool UseSelectionOnCreation
        {
            get { return _useSelectionOnCreation; }
            set { _useSelectionOnCreation = value; }
        }

        /// <summary>
        /// Returns the selection only when UseSelectionOnCreation is on and the selection is
        /// non-empty; otherwise it returns DefaultArgument. With the flag on, selection "abc" gives
        /// "abc", while selection "" falls back to DefaultArgument, which is string.Empty unless a
        /// subclass sets it.
        /// </summary>
        public string GetDefaultValue(string textSelection)
        {
            if (UseSelectionOnCreation == true)
            {
                if (string.IsNullOrEmpty(textSelection) == false)
                {
                    return textSelection;
                }
            }
            return DefaultArgument;
        }

        protected string _defaultValue = string.Empty;

        private bool _doNotFocus;
        public bool DoNotFocus
        {
            get { return _doNotFocus; }
            set { _doNotFocus = value; }
        }

        /// <summary>
        /// Returns a macro execution wrapping the given data in the passed parameter
        /// </summary>
        /// <param name="argument"></param>
        /// <param name="macroName"></param>
        /// <returns></returns>
        public static string WrapImporterArgWithMacro(string argument, string macroName)
        {
            // Uses the given name rather than a Marker, so ("x", "env") yields <env>arg=x</env>.
            // Unlike AddMacroWrapperTag, arg= is added even when the argument is empty.
            string result = "<" + macroName + ">arg=" + argument + "</" + macroName + ">";
            return result;
        }

        /// <summary>
        /// Starts from the manual-input macro's own default value, replaces the argument with
        /// defaultValue and adds a title parameter. It then wraps the plain-string form in that
        /// macro's tag.
        /// </summary>
        public static string WrapImporterManualInput(string title, string defaultValue)
        {
            IMacro macro = new ManualInput.ManualInputMacro();
            MacroContext ctx = new MacroContext(macro.GetDefaultValue(string.Empty));
            ctx.Argument = defaultValue;
            ctx.SetParameterValue("title", title);
            string wrappedArg = macro.AddMacroWrapperTag(ctx.ToPlainString());
            return wrappedArg;
        }

        #region Manual input dialogs

        /// <summary>
        /// Returns the values entered in the multi-field form, or null when the user did not
        /// confirm. The calling thread stays blocked on the context until the UI thread has closed
        /// the dialog.
        /// </summary>
        protected Dictionary<string, string> ShowForMultiple(CommandExecutionContext context, MacroContext ctx, List<ManualInputInfoForForm> manualInputToDisplay)
        {
            IntPtr LastActWindow = WindowAPI.GetForegroundWindow();
            int FocusChangeDelay = ConfigurationManager.Instance().GeneralConfigInfo.FocusChangeDelay;
            FileSystemHelper.Wait(FocusChangeDelay, "ShowForMultiple Manual Input");

            string title = ctx.GetParameterValue(Keywords.FormTitle);
            // Without a form title parameter, the command's description text becomes the title.
            if (CommandHelper.IsNullOrEmpty(title))
            {
                title = context.CommandToExecute.DescriptionText;
            }

            // The timeout in milliseconds before closing the dialog
            int timeoutForForm = ctx.GetParameterValueAsInteger(Keywords.Timeout, 0);
            bool stopExecWhenTimeout = ctx.GetParameterValueAsBoolean(Keywords.StopExecOnTimeout);
            Dictionary<string, string> result = null;

            // The form is shown on the main form's UI thread. Set releases the WaitOne below only
            // after result is assigned, so the caller never reads it early.
            Start.MainForm.UIThread(() =>
                {
                    result = ShowManualInputDialogMultiple(context, manualInputToDisplay, title, timeoutForForm, stopExecWhenTimeout);
                    context.Set();
                });
            context.WaitOne();

            // Gives focus back to the window that was in front before the dialog appeared.
            CommandHelper.FocusWindow(LastActWindow);
            return result;
        }

        /// <summary>
        /// Single-field variant. It waits twice the configured focus-change delay, and first calls
        /// KeyDispatcher.WaitForInputIdle on the process that owns the foreground window.
        /// </summary>
        protected MacroResult ShowForSingle(CommandExecutionContext context, MacroContext ctx, IMacro macro)
        {
            IntPtr LastActWindow = WindowAPI.GetForegroundWindow();

            int FocusChangeDelay = ConfigurationManager.Instance().GeneralConfigInfo.FocusChangeDelay * 2;
            int windowProcessId = (int)FileSystemHelper.GetProcessIdFromWindowHandle(LastActWindow);
            // Process.GetProcessById throws ArgumentException when no process with that id is
            // running.
            Process process = Process.GetProcessById((int)windowProcessId);
            KeyDispatcher.WaitForInputIdle(process);
            FileSystemHelper.Wait(FocusChangeDelay, "ShowForSingle Manual Input");


            MacroResult result = null;
            Start.MainForm.UIThread(() =>
                {
                    result = ShowManualInputDialogSingle(context, ctx, macro);
                    context.Set();
                });
            context.WaitOne();
            
            CommandHelper.FocusWindow(LastActWindow);
            return result;
        }

        /// <summary>
        /// Shows the form modally and returns GetMultipleResults only on OK. Any other dialog
        /// result leaves null, stops execution and passes on whether the user asked to edit the
        /// manual input.
        /// </summary>
        private Dictionary<string, string> ShowManualInputDialogMultiple(CommandExecutionContext context, List<ManualInputInfoForForm> manualInputToDisplay, string title, int timeoutForForm, bool stopExecuteWhenTimeout)
        {
            Dictionary<string, string> result = null;

            using (FormManualInputExecution formInput = new FormManualInputExecution())
            {                
                formInput.LoadMultipleControls(manualInputToDisplay, title, timeoutForForm, stopExecuteWhenTimeout);
                formInput.CenterFormOnTheActiveScreen(context.LastFocusedWindow);

                DialogResult dialogResult;
                // When the last focused window is the main form, the dialog opens with no explicit
                // owner. Otherwise a temporary owner form positioned at (-5000, -5000) is used and
                // is disposed once the dialog closes.
                if (context.LastFocusedWindow == Start.MainFormHandle)
                {
                    dialogResult = formInput.ShowDialog();
                }
                else                
                {
                    // Weird clipping bug, we have to use a fake parent window :| 
                    using (Form form = new Form())
                    {
                        form.Location = new Point(-5000, -5000);
                        dialogResult = formInput.ShowDialog(form);
                    }
                }

                if (dialogResult == DialogResult.OK)
                {
                    result = formInput.GetMultipleResults();
                }
                else
                {
                    // Set to stop execution when user did not click on OK
                    context.StopExecution = true;
                    context.RequestOpenManualInputInEdit = formInput.RequestManualInputEdit;
                }
            }
            return result;
        }

        /// <summary>
        /// On OK, only DataProcessed is copied from the form's result into a fresh MacroResult. On
        /// cancel that empty result is returned and execution is stopped.
        /// </summary>
        private MacroResult ShowManualInputDialogSingle(CommandExecutionContext context, MacroContext ctx, IMacro macro)
        {
            MacroResult result = new MacroResult();
            using (FormManualInputExecution formInput = new FormManualInputExecution())
            {
                formInput.LoadValuesSingleManualInput(ctx, context.CommandToExecute.DescriptionText, macro, context.FullExpressionText);

                formInput.CenterFormOnTheActiveScreen(context.LastFocusedWindow);
                DialogResult dialogResult;
                if (context.LastFocusedWindow == Start.MainFormHandle)
                {
                    dialogResult = formInput.ShowDialog();
                }
                else
                {
                    // Weird clipping bug, we have to use a fake parent window :| 
                    using (Form form = new Form())
                    {
                        form.Location = new Point(-5000, -5000);
                        dialogResult = formInput.ShowDialog(form);
                    }
                }

                if (dialogResult == DialogResult.OK)
                {
                    MacroResult testResult = formInput.GetResult();
                    result.DataProcessed = testResult.DataProcessed;
                }
                else
                {
                    // Set to stop execution when user did not click on OK
                    context.StopExecution = true;
                    context.RequestOpenManualInputInEdit = formInput.RequestManualInputEdit;
                }
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Prefixes non-empty contents with arg= and wraps them in the marker tag. For marker calc
        /// and contents 1+2 the result is &lt;calc&gt;arg=1+2&lt;/calc&gt;; null or empty contents
        /// give &lt;calc&gt;&lt;/calc&gt;.
        /// </summary>
        public string AddMacroWrapperTag(string macroContents)
        {
            string contents = macroContents;
            if (!String.IsNullOrEmpty(contents))
            {
                contents = "arg=" + contents;
            }
            const string format = "<{0}>{1}</{0}>";

            string result = String.Format(format, Marker, contents);
            return result;
        }

        public string AddMacroWrapperTagUsingRtf(string macroContents)
        {
            string contents = macroContents;
            if (!String.IsNullOrEmpty(contents))
            {
                contents = "arg=" + contents;
            }
            // Doubled braces are literal braces in String.Format, so marker calc and contents 1+2
            // give {\calc{arg=1+2}}.
            const string format = "{{\\{0}{{{1}}}}}";

            string result = String.Format(format, Marker, contents);
            return result;
        }

        /// <summary>
        /// Substitutes a generic message when none is given, then logs the message, marker and data
        /// together with the exception.
        /// </summary>
        protected void LogExecutionException(Exception ex, string message, string data)
        {
            if (CommandHelper.IsNullOrEmpty(message))
            {
                message = "Error while executing macro ";
            }
            string messageToLog = String.Format("{0} {1} on data {2}", message, Marker, data);                
            Logger.Main.LogException(messageToLog, ex);
        }

        /// <summary>
        /// Uses the same message layout as LogExecutionException, but logs an error with no
        /// exception and no fallback for an empty message.
        /// </summary>
        protected void LogExecutionError(string message, string data)
        {
            string messageToLog = String.Format("{0} {1} on data {2}", message, Marker, data);
            Logger.Main.LogError(messageToLog);
        }

        /// <summary>
        /// Values for ShowsMacroDialog, which subclasses set in their constructors.
        /// </summary>
        public enum MacroDialogShowType
        {
            None = 0,
            Always = 1
        }
    }
}
