/*
 * Turns a numeric macro argument into a one-character string. Execute parses the argument as an
 * integer and emits the matching character only when the code is between 33 and 255 inclusive. Any
 * other value, including a parse failure, yields an empty string. GetEditingDialog supplies the
 * form used to edit the macro.
 */
using System;
using Cydemex.DirectAccess.Execution.Macro.Dialog;

namespace Cydemex.DirectAccess.Execution.Macro
{
    public class AsciiMacro : AbstractMacro
    {
        /// <summary>
        /// Inclusive bounds checked in Execute. Codes below 33 (control characters and space)
        /// produce no output.
        /// </summary>
        public const int MIN_ASCII_VALUE = 33;
        public const int MAX_ASCII_VALUE = 255;

        public AsciiMacro()
        {
            this._marker = "ASCII";
            this.ShowsMacroDialog = MacroDialogShowType.Always;
            this.AllowedInRichText = true;
        }

        public override MacroResult Execute(CommandExecutionContext context)
        {           
            MacroContext macroCtx = new MacroContext(context.Data);
            MacroResult result = new MacroResult();

            string processedString = string.Empty;
            int numCode = 0;

            // When parsing fails, the exception is logged and numCode stays 0. The range check
            // below then leaves the result empty.
            try
            {
                numCode = Convert.ToInt32(macroCtx.Argument);
            }
            catch (OverflowException e)
            {
                this.LogExecutionException(e,Strings.Invalid_Integer, context.Data);
            }
            catch (FormatException e)
            {
                this.LogExecutionException(e, Strings.Invalid_Integer, context.Data);
            }

            if (numCode >= AsciiMacro.MIN_ASCII_VALUE)
            {
                if (numCode <= AsciiMacro.MAX_ASCII_VALUE)
                {
                    // For example, argument "65" gives numCode 65, which lies within 33..255, so
                    // the result is "A".
                    processedString = new string((char)numCode, 1);
                }
            }

            result.DataProcessed = processedString;
            
            return result;
        }

        public override IFormMacro GetEditingDialog()
        {
            FormAscii macro = new FormAscii();
            return macro;
        }
    }
}
