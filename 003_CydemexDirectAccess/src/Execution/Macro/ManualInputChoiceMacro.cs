/*
 * A manual choice element macro and helpers that turn its stored choice list to and from text.
 * Execute behaves in the opposite way to the input form macro: while the form is shown it returns
 * its data unchanged, so the form can gather it, and otherwise it asks ShowForSingle for a result.
 * GetElements splits stored text into numbered choice objects, and ElementsToString joins choices
 * back with the same separator.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Cydemex.DirectAccess.Converters.XmlGlossary;
using Cydemex.DirectAccess.Execution.Macro.Dialog;
using Cydemex.DirectAccess.Helpers;
using System.ComponentModel; 
// ReSharper disable RedundantUsingDirective

namespace Cydemex.DirectAccess.Execution.Macro {
    public class ManualInputChoiceMacro : AbstractMacro {
        public const string PARAM_SEPARATOR = "separator";
        public const string PARAM_USENEGATIVE = "useNegative";
        public const string PARAM_USEPOSITIVE = "usePositive";
        public const string PARAM_NEGATIVE_TEXT = "negative";
        public const string PARAM_POSITIVE_TEXT = "positive";
        public const string PARAM_ALLOWIGNORE = "allowIgnore";
        public const string PARAM_SHOW_SIGNIFICANCE_MODIFIER = "showSignificance";
        
        public const string PARAM_SHOW_CUSTOMIZE = "showCustomize";
        public ManualInputChoiceMacro() {
            _marker = "RN";
            ShowsMacroDialog = MacroDialogShowType.Always;
            IsAvailableInStandardEdition = false;
            AllowedInRichText = true;

        }

        public override MacroResult Execute(CommandExecutionContext context) {
            MacroContext mc = new MacroContext(context.Data);

            MacroResult result;
            if (context.ShowingInputForm) {
                result = new MacroResult();
                result.DataProcessed = context.Data;
                return result;
            }
            else {
                result = ShowForSingle(context, mc, new ManualInputChoiceMacro());
                return result;
            }
        }

        /// <summary>
        /// This macro offers no editing dialog.
        /// </summary>
        public override IFormMacro GetEditingDialog() {
            return null;
        }

        /// <summary>
        /// Null or empty text gives an empty list.
        /// </summary>
        public static BindingList<InputElementChoiceOld> GetElements(string argument) {
            BindingList<InputElementChoiceOld> list = new BindingList<InputElementChoiceOld>();
            int ordinal = 0;
            if (string.IsNullOrEmpty(argument))
                return list;

            string[] choices = argument.Split(new string[] { GlossaryHelper.Separator }, StringSplitOptions.None);
            foreach (var choiceString in choices) {
                // Pieces starting with the field open marker are skipped and get no position.
                if (choiceString.StartsWith(Fields.AllFields.OpenMarkerText)) 
                    continue;
                
                InputElementChoiceOld element = InputElementChoiceOld.ParseText(choiceString);
                // Positions start at 1 and count only the choices that parse; for example, with
                // the three pieces "a", a field marker and "b", "a" gets 1 and "b" gets 2.
                if (element != null) {
                    ordinal++;
                    element.Position = ordinal;
                    list.Add(element);
                }
            }
            return list;
        }

        /// <summary>
        /// The separator goes only between items, with none at either end; an empty list gives an
        /// empty string.
        /// </summary>
        public static string ElementsToString(List<InputElementChoiceOld> orderedList) {
            StringBuilder builder = new StringBuilder();
            foreach (InputElementChoiceOld choice in orderedList) {
                if (builder.Length > 0)
                    builder.Append(GlossaryHelper.Separator);

                builder.Append(choice.ToPlainText());
            }

            return builder.ToString();
        }

    }
}
