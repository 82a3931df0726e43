using Cydemex.DirectAccess.Execution.Macro.Dialog;

namespace Cydemex.DirectAccess.Execution.Macro
{
    /// <summary>
    /// Brings to the front the window whose title contains the argument, so the rest of the
    /// phrase goes to that window. It inserts nothing.
    /// </summary>
    public class ActivateWindowMacro : AbstractMacro
    {
        public ActivateWindowMacro()
        {
            this._marker = AbstractMacro.MACRO_ACTIVATE_WINDOW;
            this.ShowsMacroDialog = MacroDialogShowType.Always;
            this.DoNotFocus = true;
        }

        public override MacroResult Execute(CommandExecutionContext context)
        {
            MacroContext macroCtx = new MacroContext(context.Data);
            MacroResult result = new MacroResult();
            result.DataProcessed = string.Empty;

            string title = macroCtx.Argument.Trim();
            System.IntPtr window = Unmanaged.FindWindowByTitlePart(title);
            // A window that is not found leaves the focus where it is; the phrase goes on there.
            if (window == System.IntPtr.Zero || !Unmanaged.ActivateWindow(window))
            {
                LogExecutionError("No window found with title", title);
                return result;
            }
            context.LastFocusedWindow = window;
            return result;
        }

        public override IFormMacro GetEditingDialog()
        {
            FormSingleArgument fs = new FormSingleArgument("Activate window", Help.MacroActivateWindow);
            fs.SetDescription("Part of the title of the window to bring to the front:");
            return fs;
        }
    }
}
