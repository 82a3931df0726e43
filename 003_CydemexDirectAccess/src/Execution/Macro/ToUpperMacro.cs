/*
 * Uppercases the macro argument using the current culture's rules and returns it as processed
 * data; nothing is typed here. Like the lowercase macro, it is seeded from the selection on
 * creation and allowed in rich text.
 */
using LogLibrary;
using Cydemex.DirectAccess.Execution.Macro.Dialog;
using System;

namespace Cydemex.DirectAccess.Execution.Macro
{
    public class ToUpperMacro : AbstractMacro
    {
        public ToUpperMacro()
            : base()
        {
            this._marker = @"toupper";
            this.ShowsMacroDialog = AbstractMacro.MacroDialogShowType.Always;

           this.UseSelectionOnCreation = true;
           this.AllowedInRichText = true;
        }
           
        public override MacroResult Execute(CommandExecutionContext context)
        {
            MacroContext mc = new MacroContext(context.Data);
            MacroResult result = new MacroResult();

            result.DataProcessed = mc.Argument.ToUpper();
            return result;
        }

        
        public override IFormMacro GetEditingDialog()
        {
            FormSingleArgument fs = new FormSingleArgument(Resources.Macro.ToUpper, Resources.Macro.ToUpperCap);
            fs.SetDescription(Resources.Macro.ToCaseDesc);
            return fs;
        }
    }
}
