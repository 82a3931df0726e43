using System;
using Cydemex.DirectAccess.Execution.Macro.Dialog;
using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess.Execution.Macro
{
    /// <summary>
    /// Implements a replacement macro to allow the user to replace text inside the entries of DirectAccess
    /// </summary>
    public class ReplaceMacro : AbstractMacro
    {
        /// <summary>
        /// Memento parameter to indicate the case-sensitivity of the replacement
        /// </summary>
        public const string PARAM_MATCH_CASE = "matchCase";

        /// <summary>
        /// The contents to search for
        /// </summary>
        public const string PARAM_FIND = "find";

        /// <summary>
        /// The contents to fill
        /// </summary>
        public const string PARAM_REPLACE = "replace";

        /// <summary>
        /// Constructor
        /// </summary>
        public ReplaceMacro()
        {
            _marker = MACRO_REPLACE;
            // Fill in the arg field with the selected text by default (only if show dialog is represented)
            UseSelectionOnCreation = true;

            // Always show the input dialog
            ShowsMacroDialog = MacroDialogShowType.Always;

            // Allow usage of the macro in rich edit text boxes
            AllowedInRichText = true;
        }

        /// <summary>
        /// The argument is the text to search in. When it is empty, or the find text is empty, it
        /// is returned unchanged.
        /// </summary>
        public override MacroResult Execute(CommandExecutionContext context)
        {
            MacroContext ctx = new MacroContext(context.Data);

            MacroResult result = new MacroResult();

            string textToReplace = ctx.Argument;
            string textFind = ctx.GetParameterValue(PARAM_FIND);
            string textReplace = ctx.GetParameterValue(PARAM_REPLACE);
            bool textReplaceMatchCase = ctx.GetParameterValueAsBoolean(PARAM_MATCH_CASE);
            // A missing replace parameter becomes empty, so matches are removed.
            if (textReplace == null)
            {
                textReplace = String.Empty;
            }

            // Both choices compare ordinally, with no culture rules. Without matchCase, "ABC"
            // matches the find text "abc".
            StringComparison comparison;
            if (textReplaceMatchCase == true)
            {
                comparison = StringComparison.Ordinal;
            }
            else
            {
                comparison = StringComparison.OrdinalIgnoreCase;
            }

            string contents = textToReplace;
            if (!CommandHelper.IsNullOrEmpty(contents))
            {                
                if (!CommandHelper.IsNullOrEmpty(textFind))
                {
                    contents = contents.Replace(textFind, textReplace, comparison);
                }
            }
            result.DataProcessed = contents;
            return result;
        }

        /// <summary>
        /// Each call returns a new dialog instance.
        /// </summary>
        public override Dialog.IFormMacro GetEditingDialog()
        {
            FormReplace form = new FormReplace();
            return form;
        }
    }
}
