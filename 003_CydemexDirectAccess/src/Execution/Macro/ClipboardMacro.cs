using Cydemex.DirectAccess.Execution.Macro.Dialog;
using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess.Execution.Macro
{
    /// <summary>
    /// Inserts the clipboard text ("here" or "end", as FormClipboard sets the argument).
    /// </summary>
    public class ClipboardMacro : AbstractMacro
    {
        public ClipboardMacro()
        {
            this._marker = AbstractMacro.MACRO_CLIPBOARD;
            this.ShowsMacroDialog = MacroDialogShowType.Always;
            this.AllowedInRichText = true;
            this.DefaultArgument = Macros.ArgumentValue_Clipboard_Here;
        }

        public override MacroResult Execute(CommandExecutionContext context)
        {
            MacroContext macroCtx = new MacroContext(context.Data);
            MacroResult result = new MacroResult();

            string contents = string.Empty;
            Start.MainForm.UIThreadInvoke(() => { contents = ClipboardHelper.GetClipboardText(); });

            // "here" and "end" both insert the clipboard text where the macro stands; the dialog
            // places an "end" macro after the rest of the phrase.
            result.DataProcessed = contents;
            return result;
        }

        public override IFormMacro GetEditingDialog()
        {
            return new FormClipboard();
        }
    }
}
