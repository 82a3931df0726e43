/*
 * Defines the manual-input macro, which asks the user for a value during phrase execution, and the
 * parameter names its data uses. Execute passes the data through while the input form is being
 * shown. It answers from the hotkey selection when asked to and one exists, and otherwise hands
 * off to ShowForSingle. The static helpers classify a macro's parameters as advanced and turn the
 * %0a escape into real line breaks.
 */
using LogLibrary;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Configuration.Keyboard;
using Cydemex.DirectAccess.Execution.Macro.Dialog;
using Cydemex.DirectAccess.Helpers;
using System;
using System.Text;
using System.Windows.Forms;
using System.Web;

namespace Cydemex.DirectAccess.Execution.Macro.ManualInput
{
    public class ManualInputMacro : AbstractMacro
    {
        /// <summary>
        /// Parameter names looked up in the macro data through MacroContext, for example the title
        /// shown by the dialog or whether to read the current selection.
        /// </summary>
        public const string PARAM_TITLE = "title";
        public const string PARAM_DESCRIPTION = "desc";
        public const string PARAM_ONLY_PREFILLED = "readOnly";
        public const string PARAM_USESELECTION = "useSelection";
        public const string PARAM_URLENCODE = "urlEncode";
        public const string PARAM_INACTIVE = "inactive";
        public const string PARAM_PREPEND = "prepend";
        public const string PARAM_APPEND = "append";

        public const string PARAM_GRID_COLUMNS = "columns";
        public const string PARAM_COLUMN_SEPARATOR = "columnSeparator";
        public const string PARAM_SEPARATOR = "separator";

        public const string PARAM_USENEGATIVE = "useNegative";
        public const string PARAM_USEPOSITIVE = "usePositive";
        public const string PARAM_NEGATIVE_TEXT = "negative";
        public const string PARAM_POSITIVE_TEXT = "positive";
        public const string PARAM_SHOW_PREVIEW = "preview";
        public const string PARAM_COLUMN_POSITION = "displayColumn";
        public const string VALUE_COLUMN_POSITION_AFTER = "after";
        public const string VALUE_COLUMN_POSITION_BEFORE = "before";
        public const string PARAM_MULTI_SELECTION = "multi";
        public const string PARAM_3STATES = "3states";
        public const string PARAM_DISPLAY = "display";

        /// <summary>The label importers give the input: the title the dialog shows.</summary>
        public const string PARAM_PROMPTLABEL = PARAM_TITLE;
        /// <summary>How importers ask for a list of choices: the display type (a SELECTIONTYPE_ value).</summary>
        public const string PARAM_INPUTLIST_SELECTION_MODE = PARAM_DISPLAY;

        /// <summary>
        /// The display type values are the names of the ManualInputSelectionTypes members, so they
        /// must match that enum's member spelling exactly.
        /// </summary>
        public static string SELECTIONTYPE_DROPDOWN = ManualInputSelectionTypes.dropdown.ToString();
        public static string SELECTIONTYPE_LIST = ManualInputSelectionTypes.list.ToString();
        public static string SELECTIONTYPE_GRID = ManualInputSelectionTypes.grid.ToString();

        

        public ManualInputMacro()
            : base()
        {
            this._marker = @"MInput";
            this.ShowsMacroDialog = AbstractMacro.MacroDialogShowType.Always;

            this.AllowedInRichText = true;
        }

        public override MacroResult Execute(CommandExecutionContext context)
        {
            MacroContext m = new MacroContext(context.Data);
            bool use_selection = m.GetParameterValueAsBoolean(PARAM_USESELECTION);
            MacroResult result = new MacroResult();

            // While the input form is already showing, the raw data is returned untouched, so no
            // second dialog is opened.
            if (context.ShowingInputForm)
            {
                result.DataProcessed = context.Data;
                return result;
            }

            bool url_encode = m.GetParameterValueAsBoolean(PARAM_URLENCODE);


            // With useSelection set and a non-empty hotkey selection, that selection is the result
            // and no dialog appears. URL encoding is applied only on this path.
            if (use_selection)
            {
                if (!CommandHelper.IsNullOrEmpty(context.HotkeyTextSelection))
                {
                    string value = context.HotkeyTextSelection;

                    if (url_encode)
                    {
                        value = HttpUtility.UrlEncode(value);
                    }
                    result.DataProcessed = value;
                    return result;
                }
            }

            // Otherwise the dialog flow runs through ShowForSingle with a fresh instance, and its
            // result is returned as is.
            result = ShowForSingle(context, m, new ManualInputMacro());
            return result;
        }

        

        /// <summary>
        /// Returns true when the display type is one that EnumHelper.IsProOnly reports. It also
        /// returns true when useNegative or usePositive is set, or when the append, prepend or
        /// multi value is non-empty after placeholders are removed.
        /// </summary>
        public static bool IsManualInputAdvanced(MacroContext ctx)
        {
            bool status = false;

            string type_text = ctx.GetParameterValue(ManualInputMacro.PARAM_DISPLAY);
            ManualInputSelectionTypes manual_input_type;
            // The parse is case-sensitive, and a missing or unknown display value counts as
            // dropdown.
            if (!Enum.TryParse<ManualInputSelectionTypes>(type_text, false, out manual_input_type))
            {
                manual_input_type = ManualInputSelectionTypes.dropdown;
            }

            status = EnumHelper.IsProOnly(manual_input_type);
            if (status)
            {
                return true;
            }

            string prefill = ctx.GetParameterValue(ManualInputMacro.PARAM_APPEND).RemovePlaceHolders();
            string append = ctx.GetParameterValue(ManualInputMacro.PARAM_PREPEND).RemovePlaceHolders();

            bool use_negative = ctx.GetParameterValueAsBoolean(ManualInputMacro.PARAM_USENEGATIVE); ;
            bool use_positive = ctx.GetParameterValueAsBoolean(ManualInputMacro.PARAM_USEPOSITIVE); ;

            string multi = ctx.GetParameterValue(ManualInputMacro.PARAM_MULTI_SELECTION);

            if (use_negative || use_positive || !(CommandHelper.IsNullOrEmpty(prefill) && CommandHelper.IsNullOrEmpty(append) && CommandHelper.IsNullOrEmpty(multi)))
            {
                status = true;
            }

            return status;
        }

        /// <summary>
        /// Turns every "%0a" into Environment.NewLine. The separator parameter token is rewritten
        /// with an inserted "-" before that pass and restored after it. Any text that already had
        /// the dashed form also comes out in the plain form.
        /// </summary>
        public static string ReplaceManualInputItemSeparatorWithNewLine(string text)
        {
            StringBuilder sb = new StringBuilder(text);
            sb = sb.Replace($"{MacroController.OPE_BACKWORD}{ManualInputMacro.PARAM_SEPARATOR}{MacroController.OPE_FORWARD}", $"{MacroController.OPE_BACKWORD}{ManualInputMacro.PARAM_SEPARATOR}-{MacroController.OPE_FORWARD}");
            sb = sb.Replace(@"%0a", Environment.NewLine);
            sb = sb.Replace($"{MacroController.OPE_BACKWORD}{ManualInputMacro.PARAM_SEPARATOR}-{MacroController.OPE_FORWARD}", $"{MacroController.OPE_BACKWORD}{ManualInputMacro.PARAM_SEPARATOR}{MacroController.OPE_FORWARD}");
            return sb.ToString();
        }

        public override IFormMacro GetEditingDialog()
        {
            return new FormManualInput();
        }
    }
}
