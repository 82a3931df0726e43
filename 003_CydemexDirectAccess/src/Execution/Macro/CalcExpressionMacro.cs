/*
 * Evaluates an arithmetic expression written with a trailing '=' and returns the formatted number.
 * Execute passes the macro argument to EvaluateExpression and logs an invalid-formula error when
 * the result is empty. EvaluateExpression rejects unbalanced parentheses and text not matching the
 * pattern. It then evaluates the rest with NCalc under the invariant culture and formats the value
 * with Strings.FORMAT_CalcMacro after the caller's culture is restored.
 */
using System;
using System.Globalization;
using NCalc;
using System.Text.RegularExpressions;
using System.Linq;
using System.Threading;
using LogLibrary;
using Cydemex.DirectAccess.Execution.Macro.Dialog;

namespace Cydemex.DirectAccess.Execution.Macro
{
    public class CalcExpressionMacro : AbstractMacro
    {
        public CalcExpressionMacro()
        {
            this._marker = "CALCCMD";
            this.ShowsMacroDialog = MacroDialogShowType.Always;
            this.AllowedInRichText = true;
        }

        /// <summary>
        /// Requires a non-space start, at least one of + - / *, and a final '=' with optional
        /// trailing whitespace. The lookbehind rejects a doubled "==". "2+3=" matches; "2+3" and
        /// "2+3==" do not.
        /// </summary>
        private static readonly Regex regex = new Regex(@"(\S.*[\+\-\/\*]+.*(?<!=))=\s?$", RegexOptions.Compiled);

        public override MacroResult Execute(CommandExecutionContext context)
        {
            MacroContext macroCtx = new MacroContext(context.Data);
            MacroResult result = new MacroResult();

            result.DataProcessed = CalcExpressionMacro.EvaluateExpression(macroCtx.Argument);
            // Every rejection path in EvaluateExpression returns an empty string, so an empty
            // result means the expression failed.
            if (result.DataProcessed == string.Empty)
            {
                this.LogExecutionError(Strings.Invalid_Formula,macroCtx.Argument);
            }
            
            return result;
        }

        public override IFormMacro GetEditingDialog()
        {
            FormSingleArgument macro;
            macro = new FormSingleArgument(Strings.Calculation, Strings.Expression);
            macro.SetDescription(Strings.macroCalcDescription);
            return macro;
        }

        /// <summary>
        /// Returns the formatted result, or an empty string for null or empty input, unbalanced
        /// parentheses, a pattern mismatch, NCalc parse errors or evaluation exceptions.
        /// </summary>
        public static string EvaluateExpression(string expression) {
            double result = 0;

            if (string.IsNullOrEmpty(expression))
            {
                return string.Empty;
            }

            char[] chars1 = expression.ToCharArray();
            int numLeftParentheses = chars1.Where(a => a == '(').Count();

            char[] chars2 = expression.ToCharArray();
            int numRightParentheses = chars2.Where(a => a == ')').Count();

            // This only compares counts, so ")(" still passes here and is left for NCalc to
            // reject.
            if (numLeftParentheses != numRightParentheses)
            {
                return string.Empty;
            }

            // Commas become decimal points so that "1,5*2=" is evaluated as "1.5*2". This suits
            // the invariant culture set below.
            expression = expression.Replace(@",", ".");

            bool allowedExpression = false;

            try
            {
                allowedExpression = regex.IsMatch(expression);
            }
            catch (ArgumentException e)
            {
                Logger.Main.LogError("Invalid Calc, Found Error: ", e);
                
                return string.Empty;
            }

            if (allowedExpression == true)
            {
                // Strips trailing whitespace and then the '=', so "2+3= " becomes "2+3".
                expression = expression.TrimEnd().TrimEnd('=');

                CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;

                try
                {
                    // NCalc evaluation and Double.Parse both run under the invariant culture, so
                    // '.' is always the decimal separator here.
                    System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

                    Expression exp = new Expression(expression);

                    if (exp.HasErrors())
                    {
                        return string.Empty;
                    }

                    var value = exp.Evaluate();
                    result = Double.Parse(value.ToString());
                }
                catch (Exception e)
                {
                    Logger.Main.LogError("Invalid Calc, Found Error: ", e);
                    return string.Empty;
                }
                finally
                {
                    // Runs on every exit from the try block, including the early returns, so the
                    // thread's culture never stays invariant.
                    System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                }

                // Formatting happens after the culture is restored, so the number is shown in the
                // user's culture.
                return string.Format(Strings.FORMAT_CalcMacro, result);
            }
            else
            {
                return string.Empty;
            }
        }
    }
}
