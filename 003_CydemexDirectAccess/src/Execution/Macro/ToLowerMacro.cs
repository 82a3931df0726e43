/*
 * Lowercases the macro argument using the current culture's rules and returns it as processed
 * data; nothing is typed here. On creation the macro takes the current selection as its argument,
 * and its dialog is a single-argument form.
 */
using LogLibrary;
using Cydemex.DirectAccess.Execution.Macro.Dialog;
using System;

namespace Cydemex.DirectAccess.Execution.Macro
{
    public class ToLowerMacro : AbstractMacro
    {
        public ToLowerMacro()
            : base()
        {
            this._marker = @"tolower";
            this.UseSelectionOnCreation = true;
            this.ShowsMacroDialog = AbstractMacro.MacroDialogShowType.Always;
            this.AllowedInRichText = true;
        }

        public override MacroResult Execute(CommandExecutionContext context)
        {
            MacroContext mc = new MacroContext(context.Data);
            MacroResult result = new MacroResult();

            result.DataProcessed = mc.Argument.ToLower();
            return result;
        }

       
        public override IFormMacro GetEditingDialog()
        {
            FormSingleArgument fs = new FormSingleArgument(Resources.Macro.ToLower, Resources.Macro.ToLowerCap);
            fs.SetDescription(Resources.Macro.ToCaseDesc);
            return fs;
        }
    }
}
