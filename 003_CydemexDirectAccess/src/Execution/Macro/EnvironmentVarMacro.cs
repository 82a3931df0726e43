/*
 * Returns the value of the environment variable named by the macro argument. Execute parses
 * context.Data with MacroContext, and GetEnvironmentValue wraps the argument name in percent signs
 * and expands it with Environment.ExpandEnvironmentVariables. Rich-text phrases accept it, and the
 * FormEnvironmentVariable dialog edits it.
 */
using System;
using Cydemex.DirectAccess.Execution.Macro.Dialog;

namespace Cydemex.DirectAccess.Execution.Macro
{
    public class EnvironmentVarMacro : AbstractMacro
    {
        public EnvironmentVarMacro()
        {
            _marker = "env";
            ShowsMacroDialog = MacroDialogShowType.Always;
            AllowedInRichText = true;
        }

        /// <summary>
        /// Executes the specified context.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns></returns>
        public override MacroResult Execute(CommandExecutionContext context)
        {
            var returnResult = new MacroResult();
            var macroContext = new MacroContext(context.Data);
            // A name like "TEMP" becomes "%TEMP%" and then that variable's value. An undefined
            // name is returned unchanged in its percent form, because ExpandEnvironmentVariables
            // leaves unknown references as they are.
            var envVariableName = GetEnvironmentValue(macroContext.Argument);
            // The already expanded value passes through ExpandEnvironmentVariables a second time,
            // so any %name% text inside the value is replaced as well.
            returnResult.DataProcessed = Environment.ExpandEnvironmentVariables(envVariableName);
            return returnResult;
        }

        /// <summary>
        /// Gets the editing dialog.
        /// </summary>
        /// <returns></returns>
        public override IFormMacro GetEditingDialog()
        {
            var form = new FormEnvironmentVariable();
            return form;
        }

        /// <summary>
        /// Gets the environment value.
        /// </summary>
        /// <param name="envVariable">The env variable.</param>
        /// <returns></returns>
        public static string GetEnvironmentValue(string envVariable)
        {
            // Null gives empty text. Percent signs are added only where missing, so "TEMP",
            // "%TEMP" and "%TEMP%" all become "%TEMP%".
            if (envVariable == null)
            {
                return string.Empty;
            }
            var arg = envVariable;
            if (!arg.StartsWith("%"))
            {
                arg = "%" + arg;
            }
            if (!arg.EndsWith("%"))
            {
                arg = arg + "%";
            }
            return Environment.ExpandEnvironmentVariables(arg);
        }
    }
}
