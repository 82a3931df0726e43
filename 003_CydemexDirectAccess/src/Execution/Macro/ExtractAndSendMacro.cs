/*
 * Shows a structured-data dialog for the macro and sends its result to the window that was active
 * before, as keystrokes. DisplayWindow records the foreground window and waits for it. It then
 * shows the dialog through the main form while the calling thread blocks, and afterwards gives
 * focus back. Execute then replaces each "||" in the returned text with a SendKeystrokesMacro tag
 * and passes the text to the engine as plain text.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.Execution;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.Configuration.Keyboard;
using Cydemex.DirectAccess.UI;
using Cydemex.DirectAccess.Execution.Macro.Dialog;

namespace Cydemex.DirectAccess.Execution.Macro
{
    public class ExtractAndSendMacro : AbstractMacro
    {
        public const string PARAM_SOURCE = "source", PARAM_ITEM_SEPARATOR = "itemSep" , PARAM_SOURCETYPE = "type",PARAM_HEADER_PRESENT = "hasHeader",
            PARAM_TITLE = "title";

        public const string PARAM_SOURCETYPE_CSV = "csv", PARAM_SOURCETYPE_CLIPBOARD = "clipboard", PARAM_SOURCETYPE_TEXT = "text";
        public const string PARAM_SEND_SEPARATOR = "sep";
        public ExtractAndSendMacro()
            : base()
        {
            this._marker = "&&&";
            this.ShowsMacroDialog = MacroDialogShowType.Always;
            this.IsAvailableInStandardEdition = false;
        }

        public override Cydemex.DirectAccess.Execution.Macro.MacroResult Execute(Cydemex.DirectAccess.Execution.CommandExecutionContext context)
        {
            MacroContext aCtx = new MacroContext(context.Data); 
            MacroResult result = DisplayWindow(context, aCtx);
            if (!CommandHelper.IsNullOrEmpty(result.DataProcessed))
            {
                MacroContext macroContextSend = new MacroContext("");
                IMacro sendMacro = new SendKeystrokesMacro();
                // Wraps an empty macro context in the send-keystrokes tag. That tag replaces every
                // "||" in the output, so a result of "a||b" runs as "a", the tag, then "b".
                string marker = sendMacro.AddMacroWrapperTag(macroContextSend.ToPlainString());
                string sendText = result.DataProcessed;
                if (!String.IsNullOrEmpty(sendText))
                {
                    sendText = sendText.Replace("||", marker); 
                    context.Engine.Execute(sendText, context, PhraseFormatTypes.Plain);
                }
                // Cleared after sending, so the caller has nothing more to insert.
                result.DataProcessed = string.Empty;
            }
            return result;
        }

        protected MacroResult DisplayWindow(Cydemex.DirectAccess.Execution.CommandExecutionContext context, MacroContext ctx)
        {
            IntPtr activeWindowHandle = WindowAPI.GetForegroundWindow();
            bool isCatchingGuiWindow = activeWindowHandle == Start.MainFormHandle;
            // Twice the configured focus-change delay; a setting of 100 becomes 200.
            int focusChangeDelayMs = Configuration.ConfigurationManager.Instance().GeneralConfigInfo.FocusChangeDelay * 2;
            int activeWindowProcessId = (int)FileSystemHelper.GetProcessIdFromWindowHandle(activeWindowHandle);
            Process activeWindowProcess = Process.GetProcessById(activeWindowProcessId);
            // The wait for the target process to go idle, and then the delay, both happen before
            // the dialog takes focus.
            KeyDispatcher.WaitForInputIdle(activeWindowProcess);
            FileSystemHelper.Wait(focusChangeDelayMs, "Waiting for the Foreground window before showing the dialog");
            MacroResult result = null;
            // The delegate calls context.Set only after assigning result, and the calling thread
            // blocks on context.WaitOne, so result is read only once the dialog has closed.
            Start.MainForm.UIThread(delegate
            {
                result = ShowExecutionDialog(context, ctx);
                context.Set();
            });
            context.WaitOne();
            // Gives focus back to the original window so that the keystrokes Execute sends reach
            // it.
            CommandHelper.FocusWindow(activeWindowHandle);
            return result;
        }

        private MacroResult ShowExecutionDialog(CommandExecutionContext context, MacroContext macroContext)
        {
            using (FormStructuredDataExecution formExecution = new FormStructuredDataExecution())
            {
                formExecution.LoadData(macroContext);
                formExecution.CenterFormOnTheActiveScreen(context.LastFocusedWindow);
                DialogResult dialogResult;
                // When the last focused window is the main form, the dialog is shown with no
                // explicit owner. Otherwise a throwaway owner form placed off-screen at
                // -5000,-5000 is used and disposed after the dialog closes.
                if (context.LastFocusedWindow == Start.MainFormHandle)
                {
                    dialogResult = formExecution.ShowDialog();
                }
                else
                {
                    using (Form ownerForm = new Form())
                    {
                        ownerForm.Location = new System.Drawing.Point(-5000, -5000);
                        dialogResult = formExecution.ShowDialog(ownerForm);
                    }
                }
                if (dialogResult == DialogResult.OK)
                {
                    MacroResult macroResult;
                    return macroResult = formExecution.GetResult();
                }
                // Any result other than OK stops the rest of the command and returns an empty
                // MacroResult.
                context.StopExecution = true;
                return new MacroResult();
            }
        }


        
        public override IFormMacro GetEditingDialog()
        {
            return new FormStructuredData();
        }
    }
}
