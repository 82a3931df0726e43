/*
 * Sends the key combination held in the macro argument to the active window, repeated a set number
 * of times. The repeat parameter is read as an integer with MIN_REPEAT and MAX_REPEAT (1 to 50)
 * passed as its limits.
 */
using LogLibrary;
using Cydemex.DirectAccess.Configuration.Keyboard;
using Cydemex.DirectAccess.Execution.Macro.Dialog;
using Cydemex.DirectAccess.Helpers;
using System.Windows.Forms;

namespace Cydemex.DirectAccess.Execution.Macro
{
    public class SendKeystrokesMacro : AbstractMacro
    {
        public const string PARAM_REPEAT = "repeat";
        public const int MAX_REPEAT = 50;
        public const int MIN_REPEAT = 1;
        public const int	DEFAULT_REPEAT = 1;

        public SendKeystrokesMacro()
            : base()
        {
            this._marker = @"Keys";
            this.ShowsMacroDialog = AbstractMacro.MacroDialogShowType.Always;
        }

        public override MacroResult Execute(CommandExecutionContext context)
        {
            MacroContext mc = new MacroContext(context.Data);
            MacroResult result = new MacroResult();

            // MIN_REPEAT is passed both as the second argument and as the lower limit, with
            // MAX_REPEAT as the upper limit.
            int repeat = mc.GetParameterValueAsInteger(PARAM_REPEAT, MIN_REPEAT, MIN_REPEAT, MAX_REPEAT);
            context.Engine.SendKeyCombination(mc.Argument, repeat, false);

            return result;
        }

        
        public override IFormMacro GetEditingDialog()
        {
            FormSpecialKey fsk = new FormSpecialKey();
            return fsk;
        }
    }
}
