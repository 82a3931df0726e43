using Cydemex.DirectAccess.Execution.Macro.Dialog;
using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess.Execution.Macro
{
    /// <summary>
    /// Puts its argument on the clipboard and inserts nothing.
    /// </summary>
    public class ClipboardSetMacro : AbstractMacro
    {
        public ClipboardSetMacro()
        {
            this._marker = "CLIPBOARDSET";
            this.UseSelectionOnCreation = true;
            this.ShowsMacroDialog = MacroDialogShowType.Always;
            this.AllowedInRichText = true;
        }

        public override MacroResult Execute(CommandExecutionContext context)
        {
            MacroContext macroCtx = new MacroContext(context.Data);
            MacroResult result = new MacroResult();

            string contents = macroCtx.Argument;
            // The clipboard is written on the UI thread through the main form. An empty argument
            // leaves the clipboard as it is.
            Start.MainForm.UIThreadInvoke(() => { ClipboardHelper.CopyTextToClipboardMainThread(contents); });

            result.DataProcessed = string.Empty;
            return result;
        }

        public override IFormMacro GetEditingDialog()
        {
            FormSingleArgument fs = new FormSingleArgument("Set clipboard", Help.MacroClipboard);
            fs.SetDescription("Text put on the clipboard:");
            return fs;
        }
    }
}
