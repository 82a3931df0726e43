/*
 * Returns the current clipboard text as the macro's output. The read goes through the main form's
 * UIThreadInvoke, so clipboard access happens on the UI thread rather than on the thread running
 * the macro.
 */
using Cydemex.DirectAccess.Execution.Macro;
using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess.Execution.Macro
{
    public class ClipboardGetMacro : AbstractMacro
    {
        public ClipboardGetMacro()
        {
            this._marker = "CLIPBOARDGET";
            this.AllowedInRichText = true;
        }

        public override MacroResult Execute(CommandExecutionContext context)
        {           
            MacroResult result;
            MacroContext macroCtx = new MacroContext(context.Data);

            result = new MacroResult();

            // Starts empty, so the result is an empty string if the invoked lambda assigns
            // nothing.
            string contents = string.Empty;
            Start.MainForm.UIThreadInvoke(() => { contents = ClipboardHelper.GetClipboardText(); });

            result.DataProcessed = contents;
            return result;
        }
    }
}
