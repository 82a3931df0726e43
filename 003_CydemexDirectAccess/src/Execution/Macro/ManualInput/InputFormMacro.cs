/*
 * A macro that collects the document's manual input elements and shows them together as one form.
 * It runs only while the input form is being shown, then gathers each manual input token's
 * processed text and macro into a list for ShowForMultiple. The replacement list it returns is
 * stored on the context, with the form macro's own wrapped expression mapped to an empty string.
 */
using System.Collections.Generic;
using Cydemex.DirectAccess.Execution.Macro.Dialog;

namespace Cydemex.DirectAccess.Execution.Macro.ManualInput {
    public class InputFormMacro : AbstractMacro {
        /// <summary>
        /// Width limits and default, plus option names, are exposed for other code; Execute does
        /// not read them.
        /// </summary>
        public const string PARAM_WIDTH = "width";
        public const string PARAM_DEFAULT_VALUE = "default";
        public const int WIDTH_DEFAULT = 400;
        public const int WIDTH_MIN = 0;
        public const int WIDTH_MAX = 2000;

        public const string EXCLUDE_PREPROCESSING = "noPreprocessing";
        public const string HIDE_SECTION_VISIBILITY = "hideSectionVisibility";

        public InputFormMacro() {
            _marker = "CD";
            ShowsMacroDialog = MacroDialogShowType.Always;
            IsAvailableInStandardEdition = false;
        }

        /// <summary>
        /// Example: with two manual input tokens, two info entries are built before ShowForMultiple
        /// runs.
        /// </summary>
        public override MacroResult Execute(CommandExecutionContext context) {
            string originalExpressionText = context.Data;

            MacroContext mc = new MacroContext(context.Data);
            MacroResult result = new MacroResult();
            AllowedInRichText = true;

            // If this is being processed after the input form was submitted, just return
            if (!context.ShowingInputForm) {
                return result;
            }

            if (context.ManualInputTokens == null || context.ManualInputTokens.Count == 0) {
                return result;
            }

            List<ManualInputInfoForForm> inputsInfo = new List<ManualInputInfoForForm>();
            foreach (Token manualInputToken in context.ManualInputTokens) {
                string manualInputTokenContents = context.Engine.ProcessElementToText(manualInputToken, context);
                IMacro manualInputMacro = context.Engine.GetAssociatedMacro(manualInputToken.ExpressionName);
                var inputInfo = new ManualInputInfoForForm {
                    Macro = manualInputMacro,
                    MacroContents = manualInputTokenContents,
                    OriginalExpression = manualInputToken.FullExpressionText
                };
                inputsInfo.Add(inputInfo);
            }

            // The returned map may be null, in which case an empty one is made before the form's
            // own entry is added.
            Dictionary<string, string> searchReplaceList = ShowForMultiple(context, mc, inputsInfo);
            
            var dummyMacro = new InputFormMacro();

            if (searchReplaceList == null)
                searchReplaceList = new Dictionary<string, string>();
            // Replacing the wrapped original expression with empty text removes the form element
            // from the output.
            searchReplaceList.Add(dummyMacro.AddMacroWrapperTag(originalExpressionText), string.Empty);
            context.SearchAndReplaceList = searchReplaceList;
            return result;

        }


        public override Dialog.IFormMacro GetEditingDialog() {
            return new FormInput();
        }


    }
}
