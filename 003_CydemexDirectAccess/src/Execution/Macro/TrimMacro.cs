/*
 * Returns the macro argument with leading and trailing white space removed, as processed data.
 * Unlike the case macros, it does not set UseSelectionOnCreation, so it is not seeded from the
 * selection when created.
 */
using Cydemex.DirectAccess.Execution.Macro.Dialog;
using System;

namespace Cydemex.DirectAccess.Execution.Macro
{
    public class TrimMacro : AbstractMacro
    {
        public TrimMacro()
            : base()
        {
            this._marker = @"Trim";
            this.ShowsMacroDialog = AbstractMacro.MacroDialogShowType.Always;
            this.AllowedInRichText = true;
        }

        public override MacroResult Execute(CommandExecutionContext context)
        {
            MacroContext mc = new MacroContext(context.Data);
            MacroResult result = new MacroResult();

            result.DataProcessed = mc.Argument.Trim();
            return result;
        }

        
        public override IFormMacro GetEditingDialog()
        {
            FormSingleArgument fs = new FormSingleArgument(Resources.Macro.Text, Resources.Macro.TextCap);
            fs.SetDescription(Resources.Macro.TrimDesc);
            return fs;
        }
    }
}
