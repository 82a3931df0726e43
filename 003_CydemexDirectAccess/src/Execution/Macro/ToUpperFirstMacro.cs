/*
 * Passes the macro argument through the ToFirstLetterUppercase string extension and returns the
 * outcome as the macro's output. Parameters in the macro text are parsed but not used. The macro
 * is allowed in rich-text phrases.
 */
using Cydemex.DirectAccess.Execution.Macro.Dialog;
using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess.Execution.Macro
{
    public class ToUpperFirstMacro : AbstractMacro
    {
        public ToUpperFirstMacro()
        {
            _marker = "upperfirst";
            ShowsMacroDialog = MacroDialogShowType.Always;
            UseSelectionOnCreation = true;
            AllowedInRichText = true;
        }

        /// <summary>
        /// Executes the specified context.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns></returns>
        public override MacroResult Execute(CommandExecutionContext context)
        {
            var macroContext = new MacroContext(context.Data);
            var result = new MacroResult();
            // Argument is never null, because the MacroContext setter turns null into empty text.
            result.DataProcessed = macroContext.Argument.ToFirstLetterUppercase();
            return result;
        }

        /// <summary>
        /// Gets the editing dialog.
        /// </summary>
        /// <returns></returns>
        public override IFormMacro GetEditingDialog()
        {
            // Builds a single-argument editing form whose caption, label and description all come
            // from Resources strings.
            var form = new FormSingleArgument(Resources.MACRO_UpperFirst_DESC, Resources.MACRO_UpperCaseFirstLetter_Edition_Single_Label);
            form.SetDescription(Resources.MACRO_UpperFirst_Edition_Description);
            return form;
        }
    }
}
