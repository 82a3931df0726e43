/*
 * Edits the settings of one manual-input macro in a dialog. The Load handler reads each macro
 * parameter from the inherited context `_mc` into a control. The selection-type lookup then turns
 * groups of controls on or off and flags items that are missing. When the dialog closes with OK,
 * StoreValues writes the controls back into `_mc`. Run previews a copy of those settings without
 * touching `_mc`. The toolbar's Previous, Next and list items close the dialog the same way as OK,
 * so edits are saved before it moves to another manual input in the same phrase.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Execution.Macro.Dialog;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.Properties;

namespace Cydemex.DirectAccess.Execution.Macro.ManualInput
{
    public class FormManualInput : FormMacroAbstract
    {
        private const string ItemSeparator = ", ";
        /// <summary>
        /// Whether the advanced group is shown; it starts from the saved configuration, is forced
        /// off in the standard edition, is flipped by the More/Less button and is written back to
        /// configuration on OK.
        /// </summary>
        private bool showAdvanced;
        private IContainer components;
        private LabelControl labelDescription;
        private TextEdit textDescription;
        private LabelControl labelItems;
        private MemoEdit memoItems;
        private SimpleButton buttonRun;
        private SimpleButton buttonOK;
        private SimpleButton buttonCancel;
        private LabelControl labelInputType;
        private SimpleButton buttonMoreLess;
        private GroupControl groupAdvanced;
        private CheckEdit checkExpandBeforeOpening;
        private MemoEdit memoSelectionText;
        private MemoEdit memoEmptyText;
        private CheckEdit checkSelectText;
        private CheckEdit checkEmptyText;
        private SimpleButton buttonSelectionTextSelect;
        private SimpleButton buttonEmptyTextSelect;
        private LabelControl labelSkipCondition2;
        private MemoEdit memoSkipCondition2;
        private MemoEdit memoSkipCondition;
        private LabelControl labelSkipCondition;
        private SimpleButton buttonDefaultNewLine;
        private SimpleButton buttonDefaultTab;
        private TextEdit textDefaultSeparator;
        private LabelControl labelDefaultSeparator;
        private GroupControl groupGeneral;
        private CheckEdit checkPromptSingleItem;
        private CheckEdit checkNoDefault;
        private CheckEdit checkSelectSeparator;
        private CheckEdit checkSelectOnCancel;
        private SimpleButton buttonEmptyTextNewLine;
        private LookUpEdit lookUpSelectionType;
        private GroupBox groupMultiSelect;
        private SimpleButton buttonMultiNewLine;
        private SimpleButton buttonMultiTab;
        private TextEdit textMultiSeparator;
        private LabelControl labelMultiSeparator;
        private MemoEdit memoMultiItems;
        private ToolTipController toolTipController;
        private CheckEdit checkAddDelimiters;
        private CheckEdit checkIgnoreDuplicates;
        private PictureBox pictureWarning;
        private CheckEdit checkHighlightData;
        private CheckEdit checkHighlightAll;
        private LabelControl labelHighlight;
        private BarManager barManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barPrevious;
        private BarButtonItem barFilter;
        private Bar barTools;
        private BarButtonItem barNext;
        private BarButtonItem barHelp;
        private BarButtonItem barMacroAwareOptions;
        private PopupMenu popupMacroAwareOptions;
        public FormManualInput()
        {
            InitializeComponent();
            ShowButtonsPanel = false;
            HelpArgument = "Manual Input";
            // The saved preference only applies to non-standard editions; the lines below override
            // it and hide the single-item prompt option in the standard edition.
            showAdvanced = ConfigurationManager.Instance().GeneralConfigInfo.ShowAdvancedManualInput;
            if (Start.IsStandardEditionCached())
            {
                showAdvanced = false;
                checkPromptSingleItem.Visible = false;
            }
            SuperToolTip superToolTip = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem = superToolTip.Items.AddTitle(Resources.SelectionTypeTitle);
            ToolTipSeparatorItem toolTipSeparatorItem = superToolTip.Items.AddSeparator();
            superToolTip.Items.Add(Resources.SelectionTypeDescription);
            superToolTip.AllowHtmlText = DefaultBoolean.True;
            lookUpSelectionType.SuperTip = superToolTip;
            // The same example text serves as the empty-editor prompt and as an extra line in the
            // items editor's tooltip; the standard edition leaves out the colour example.
            string text = "Enter a comma or new-line-separated list of items.\n\nExample:\n";
            if (!Start.IsStandardEditionCached())
            {
                text += "i.e. Red, Green, Blue\n";
            }
            text += "i.e. John, Jane, Jim, Jill";
            memoItems.Properties.NullValuePrompt = text;
            // Appends to the SuperTip that InitializeComponent already attached to memoItems,
            // below its title item.
            ToolTipItem toolTipItem = memoItems.SuperTip.Items.Add(text);
            string text2 = "Enter one item per line.\n\nExample:\ni.e. Red=#FF0000\ni.e. Green=#00FF00\ni.e. Blue=#0000FF";
            memoMultiItems.Properties.NullValuePrompt = text2;
            SuperToolTip superToolTip2 = new SuperToolTip();
            superToolTip2.Items.AddTitle("Multi Select");
            ToolTipSeparatorItem toolTipSeparatorItem2 = superToolTip2.Items.AddSeparator();
            ToolTipItem toolTipItem2 = superToolTip2.Items.Add(text2);
            memoMultiItems.SuperTip = superToolTip2;
        }
        private void UpdateMoreLess()
        {
            string text;
            string text2;
            if (showAdvanced)
            {
                text = "Less";
                text2 = "Click to hide additional selection controls.";
                base.Height = groupAdvanced.Location.Y + groupAdvanced.Height + buttonOK.Height + 10 + 33;
            }
            else
            {
                text = "More";
                // In the standard edition the button never expands; its caption and tooltip
                // advertise the upgrade, and the click handler shows the upgrade dialog instead.
                if (Start.IsStandardEditionCached())
                {
                    text += " (PRO)";
                    text2 = "Upgrade to the PRO edition.";
                }
                else
                {
                    text2 = "Click to show additional selection controls.";
                }
                base.Height = groupGeneral.Location.Y + groupGeneral.Height + buttonOK.Height + 10 + 33;
            }
            // Hiding the group as well as shrinking the form keeps its controls out of the tab
            // order while collapsed.
            groupAdvanced.Visible = showAdvanced;
            buttonMoreLess.Text = text;
            buttonMoreLess.ToolTip = text2;
        }
        public override void SetMacroContext(MacroContext ctx)
        {
            // Only the standard edition marks the form as pro-only, and only when the macro
            // already uses advanced manual-input settings; other editions leave AvailableInProOnly
            // as the base class set it.
            base.SetMacroContext(ctx);
            if (!Start.IsStandardEditionCached())
            {
                return;
            }
            AvailableInProOnly = ManualInputMacro.IsManualInputAdvanced(_mc);
        }
        private void FormManualInput_Load(object sender, EventArgs e)
        {
            // The plain string of the context is used below only to tell a new, empty macro from
            // an existing one when choosing the separator defaults.
            string plainString = _mc.ToPlainString();
            string text = _mc.Argument;
            // The lookup needs its data source before a value can be assigned; setting ItemIndex
            // there and EditValue here both raise EditValueChanged, which applies the enable rules
            // and validation.
            FillSelectionTypes();
            string parameterValue = _mc.GetParameterValue("manualinput type");
            ManualInputSelectionTypes editValue;
            // The parse is case-sensitive, so a missing parameter or a name that does not exactly
            // match an enum member falls back to dropdown.
            if (!Enum.TryParse<ManualInputSelectionTypes>(parameterValue, false, out editValue))
            {
                editValue = ManualInputSelectionTypes.dropdown;
            }
            lookUpSelectionType.EditValue = editValue;
            if (!CommandHelper.IsNullOrEmpty(text))
            {
                // The stored argument keeps items joined by a separator; the editor shows them one
                // per line.
                text = ManualInputMacro.ReplaceManualInputItemSeparatorWithNewLine(text);
                memoItems.Text = text;
            }
            bool noDefault = _mc.GetParameterValueAsBoolean("nodefault");
            bool isDefault2 = _mc.GetParameterValueAsBoolean("isdefault2");
            bool parameterValueAsBoolean = _mc.GetParameterValueAsBoolean("addselected");
            bool parameterValueAsBoolean2 = _mc.GetParameterValueAsBoolean("inherit");
            string parameterValue2 = _mc.GetParameterValue("highlight");
            // Only the exact value "all" selects the All radio button; anything else, including a
            // missing parameter, selects Data. StoreValues writes back "all" or an empty string.
            if (parameterValue2 == "all")
            {
                checkHighlightAll.Checked = true;
            }
            else
            {
                checkHighlightData.Checked = true;
            }
            // Templates are stored with placeholders and pass through RemovePlaceHolders for
            // display; StoreValues applies ToTabAndNewLinePlaceholders on the way back.
            string text2 = _mc.GetParameterValue("deftemplate").RemovePlaceHolders();
            string text3 = _mc.GetParameterValue("two templates").RemovePlaceHolders();
            bool parameterValueAsBoolean3 = _mc.GetParameterValueAsBoolean("twodefremove");
            bool parameterValueAsBoolean4 = _mc.GetParameterValueAsBoolean("twodefaccumulate");
            bool autoParameterDelimit = _mc.GetParameterValueAsBoolean("autoparameterdelimit");
            bool selectWhileEmpty = _mc.GetParameterValueAsBoolean("selectwhileempty");
            bool onlyOne = _mc.GetParameterValueAsBoolean("onlyone");
            // Each parameter is paired with a checkbox by this mapping, not by the names.
            // StoreValues writes the same pairs back, for example "onlyone" with
            // checkAddDelimiters and "selectwhileempty" with checkIgnoreDuplicates.
            checkAddDelimiters.Checked = onlyOne;
            checkIgnoreDuplicates.Checked = selectWhileEmpty;
            string defaults = _mc.GetParameterValue("default");
            string defaultGrid;
            string smallGrid;
            // A new macro with an empty context gets "{easybyte}" in both separator boxes; an
            // existing one shows whatever is stored, which may be empty.
            if (CommandHelper.IsNullOrEmpty(plainString))
            {
                textDefaultSeparator.Text = "{easybyte}";
                textMultiSeparator.Text = "{easybyte}";
            }
            else
            {
                defaultGrid = _mc.GetParameterValue("defaultgrid");
                smallGrid = _mc.GetParameterValue("smallgrid");
                textDefaultSeparator.Text = defaultGrid;
                textMultiSeparator.Text = smallGrid;
            }
            string optionalTemplate = _mc.GetParameterValue("optional template").RemovePlaceHolders();
            string optionalTemplates = _mc.GetParameterValue("optional templates").RemovePlaceHolders();
            memoEmptyText.Text = text2;
            memoSelectionText.Text = text3;
            checkEmptyText.Checked = parameterValueAsBoolean3;
            checkSelectText.Checked = parameterValueAsBoolean4;
            checkExpandBeforeOpening.Checked = autoParameterDelimit;
            checkPromptSingleItem.Checked = parameterValueAsBoolean2;
            memoSkipCondition2.Text = optionalTemplates;
            memoSkipCondition.Text = optionalTemplate;

            string text4;
            if (!CommandHelper.IsNullOrEmpty(defaults))
            {
                text4 = ManualInputMacro.ReplaceManualInputItemSeparatorWithNewLine(defaults);
                memoMultiItems.Text = text4;
            }
            string fallbackText = _mc.GetParameterValue("fallback text");

            // "nodefault" drives the select-on-cancel box and "addselected" drives the No default
            // box; StoreValues keeps this pairing.
            checkSelectOnCancel.Checked = noDefault;
            checkSelectSeparator.Checked = isDefault2;
            checkNoDefault.Checked = parameterValueAsBoolean;
            textDescription.Text = fallbackText;
            // Runs after all values are loaded so the form height matches the restored advanced
            // state.
            UpdateMoreLess();
            checkExpandBeforeOpening.Visible = !Start.IsStandardEditionCached();
            // Navigation depends on where this input sits in the phrase. With three inputs and
            // index 2, Previous is enabled and its hint names input 1, while Next is disabled
            // because 2 + 1 < 3 is false.
            barPrevious.Enabled = (SelectedManualInputInPhrase > 0);
            barNext.Enabled = (ManualInputsInPhrase != null && SelectedManualInputInPhrase + 1 < ManualInputsInPhrase.Count);
            string format = "Submit and reopen with {0}";
            if (barPrevious.Enabled)
            {
                barPrevious.Hint = string.Format(format, ManualInputsInPhrase[SelectedManualInputInPhrase - 1].GetDisplayedDescription());
            }
            if (barNext.Enabled)
            {
                barNext.Hint = string.Format(format, ManualInputsInPhrase[SelectedManualInputInPhrase + 1].GetDisplayedDescription());
            }
            // The list dropdown is hidden when neither neighbour exists, that is when the phrase
            // has one manual input or the list is null.
            barMacroAwareOptions.Visibility = (((!barNext.Enabled) && (!barPrevious.Enabled)) ? BarItemVisibility.Never : BarItemVisibility.Always);
            FillMacroAwareOptions();
        }
        private IList GetSelectionTypes()
        {
            ArrayList arrayList = new ArrayList();
            Array values = Enum.GetValues(typeof(ManualInputSelectionTypes));
            IEnumerator enumerator = values.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    Enum enumValue = (Enum)enumerator.Current;
                    string text = EnumHelper.GetDescription(enumValue);
                    if (Start.IsStandardEditionCached())
                    {
                        bool flag = EnumHelper.IsProOnly(enumValue);
                        if (flag)
                        {
                            text += " (PRO)";
                        }
                    }
                    var num = arrayList.Add(new KeyValuePair<Enum, string>(enumValue, text));
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            return arrayList;
        }
        private void FillSelectionTypes()
        {
            IList dataSource = GetSelectionTypes();
            LookUpEdit lookUpEdit = lookUpSelectionType;
            lookUpEdit.Properties.DataSource = dataSource;
            // Display and value members name the KeyValuePair properties, so the cast of EditValue
            // to ManualInputSelectionTypes elsewhere relies on the key being the enum value.
            lookUpEdit.Properties.DisplayMember = "Value";
            lookUpEdit.Properties.ValueMember = "Key";
            lookUpEdit.Properties.ShowHeader = false;
            lookUpEdit.ItemIndex = 0;
        }
        private void FormManualInput_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK result stores values; Cancel or Close leaves the macro context as it was.
            if (base.DialogResult == DialogResult.OK)
            {
                if (!SaveValues())
                {
                    ShowErrorValidationMessage();
                    // Cancelling the close keeps the dialog open with the user's edits intact.
                    e.Cancel = true;
                }
            }
        }
        private bool SaveValues()
        {
            StoreValues(_mc);
            // The More/Less state is saved globally, so the next manual-input dialog opens the
            // same way.
            ConfigurationManager.Instance().GeneralConfigInfo.ShowAdvancedManualInput = showAdvanced;
            return true;
        }

        private void StoreValues(MacroContext ctx)
        {
            ManualInputSelectionTypes editValue = (ManualInputSelectionTypes)lookUpSelectionType.EditValue;
            // "nodefault" is cleared first and written again only for asis, so other types never
            // keep a stale value.
            ctx.RemoveParameter("nodefault");
            ctx.SetParameterValueAsBoolean("isdefault2", checkSelectSeparator.Checked, false);
            ctx.SetParameterValueAsBoolean("addselected", checkNoDefault.Checked, false);
            ctx.SetParameterValue("fallback text", textDescription.Text);
            ctx.SetParameterValue("smallgrid", textMultiSeparator.Text);
            ctx.SetParameterValue("default", memoMultiItems.Text);
            ctx.SetParameterValue("optional template", memoSkipCondition.Text.ToTabAndNewLinePlaceholders());
            ctx.SetParameterValue("optional templates", memoSkipCondition2.Text.ToTabAndNewLinePlaceholders());
            ctx.SetParameterValueAsBoolean("inherit", checkPromptSingleItem.Checked, true);
            ctx.SetParameterValueAsBoolean("autoparameterdelimit", checkExpandBeforeOpening.Checked, true);
            ctx.SetParameterValue("defaultgrid", textDefaultSeparator.Text);
            // Separator parameters are dropped in the standard edition and for asis, so they are
            // written above only to be removed in those cases.
            if (Start.IsStandardEditionCached() || editValue == ManualInputSelectionTypes.asis)
            {
                ctx.RemoveParameter("defaultgrid");
                ctx.RemoveParameter("smallgrid");
            }
            ctx.SetParameterValueAsBoolean("twodefremove", checkEmptyText.Checked, true);
            ctx.SetParameterValueAsBoolean("twodefaccumulate", checkSelectText.Checked, true);
            ctx.SetParameterValue("deftemplate", memoEmptyText.Text.ToTabAndNewLinePlaceholders());
            ctx.SetParameterValue("two templates", memoSelectionText.Text.ToTabAndNewLinePlaceholders());
            ctx.SetParameterValueAsBoolean("selectwhileempty", checkIgnoreDuplicates.Checked, true);
            ctx.SetParameterValueAsBoolean("onlyone", checkAddDelimiters.Checked, true);
            string value = checkHighlightAll.Checked ? "all" : string.Empty;
            ctx.SetParameterValue("highlight", value);
            // Every type is stored, asis too (a missing type reads back as dropdown), and only for
            // asis is "nodefault" written.
            ctx.SetParameterValue("manualinput type", editValue.ToString());
            if (editValue == ManualInputSelectionTypes.asis)
            {
                ctx.SetParameterValueAsBoolean("nodefault", checkSelectOnCancel.Checked, false);
            }
            // Line breaks typed in the items editor are stored as {newline} placeholders.
            // "default" is written a second time so the kept value also uses placeholders.
            ctx.Argument = memoItems.Text.Replace(Environment.NewLine, "{newline}");
            ctx.SetParameterValue("default", memoMultiItems.Text.Replace(Environment.NewLine, "{newline}"));
        }
        private void buttonRun_Click(object sender, EventArgs e)
        {
            MacroContext macroContext = _mc.CloneObject();
            StoreValues(macroContext);
            FormManualInputExecution formManualInputExecution = new FormManualInputExecution();
            try
            {
                formManualInputExecution.LoadValuesSingleManualInput(macroContext, string.Empty, new ManualInputMacro(), string.Empty);
                DialogResult dialogResult = formManualInputExecution.ShowDialog(this);
                MacroResult result = formManualInputExecution.GetResult();
            }
            finally
            {
                if (formManualInputExecution != null)
                {
                    formManualInputExecution.Dispose();
                }
            }
        }
        private void buttonDefaultTab_Click(object sender, EventArgs e)
        {
            textDefaultSeparator.Text = "{tab}";
        }
        private void buttonDefaultNewLine_Click(object sender, EventArgs e)
        {
            textDefaultSeparator.Text = "{nl}";
        }
        private void buttonMultiTab_Click(object sender, EventArgs e)
        {
            textMultiSeparator.Text = "{tab}";
        }
        private void buttonMultiNewLine_Click(object sender, EventArgs e)
        {
            textMultiSeparator.Text = "{nl}";
        }
        private void checkSelectText_CheckedChanged(object sender, EventArgs e)
        {
            memoSelectionText.Enabled = checkSelectText.Checked;
            buttonSelectionTextSelect.Enabled = checkSelectText.Checked;
        }

        private void checkEmptyText_CheckedChanged(object sender, EventArgs e)
        {
            memoEmptyText.Enabled = checkEmptyText.Checked;
            buttonEmptyTextSelect.Enabled = checkEmptyText.Checked;
            buttonEmptyTextNewLine.Enabled = checkEmptyText.Checked;
        }
        private void buttonMoreLess_Click(object sender, EventArgs e)
        {
            if (Start.IsStandardEditionCached())
            {
                FileSystemHelper.ShowUpgradeToProDialog(this, "Upgrade to DirectAccess Interactive Advanced to use these features.");
                return;
            }
            showAdvanced = !showAdvanced;
            UpdateMoreLess();
        }
        private void buttonSelectionTextSelect_Click(object sender, EventArgs e)
        {
            memoSelectionText.SelectedText = "{select}";
            bool flag = memoSelectionText.Focus();
        }
        private void buttonEmptyTextSelect_Click(object sender, EventArgs e)
        {
            memoEmptyText.SelectedText = "{select}";
            memoEmptyText.Focus();
        }
        private void buttonEmptyTextNewLine_Click(object sender, EventArgs e)
        {
            memoEmptyText.SelectedText = "{newline}";
            bool flag = memoEmptyText.Focus();
        }
        private void EnableMultiSelect(bool enabled)
        {
            groupMultiSelect.Enabled = enabled;
        }
        private void lookUpSelectionType_EditValueChanged(object sender, EventArgs e)
        {
            ManualInputSelectionTypes editValue = (ManualInputSelectionTypes)lookUpSelectionType.EditValue;
            if (editValue == ManualInputSelectionTypes.asis)
            {
                checkSelectText.Checked = false;
                checkSelectText.Enabled = false;
                EnableMultiSelect(false);
                checkAddDelimiters.Visible = false;
                checkIgnoreDuplicates.Visible = false;
                checkAddDelimiters.Checked = false;
                textDefaultSeparator.Enabled = false;
                buttonDefaultNewLine.Enabled = false;
                buttonDefaultTab.Enabled = false;
                checkSelectOnCancel.Enabled = true;
                checkSelectSeparator.Enabled = true;
                buttonEmptyTextNewLine.Visible = false;
            }
            else
            {
                switch (editValue)
                {
                    case ManualInputSelectionTypes.list:
                        EnableMultiSelect(false);
                        checkSelectOnCancel.Enabled = false;
                        checkSelectOnCancel.Enabled = false;
                        checkSelectSeparator.Enabled = false;
                        checkSelectSeparator.Checked = false;
                        checkAddDelimiters.Visible = true;
                        checkIgnoreDuplicates.Visible = true;
                        checkSelectText.Enabled = true;
                        textDefaultSeparator.Enabled = true;
                        buttonDefaultNewLine.Enabled = true;
                        buttonDefaultTab.Enabled = true;
                        buttonEmptyTextNewLine.Visible = false;
                        break;
                    default:
                        buttonEmptyTextNewLine.Visible = true;
                        EnableMultiSelect(true);
                        checkAddDelimiters.Visible = true;
                        checkIgnoreDuplicates.Visible = false;
                        checkSelectText.Enabled = false;
                        checkSelectText.Enabled = false;
                        checkSelectOnCancel.Enabled = false;
                        checkSelectSeparator.Enabled = false;
                        checkSelectSeparator.Checked = false;
                        textDefaultSeparator.Enabled = true;
                        buttonDefaultNewLine.Enabled = true;
                        buttonDefaultTab.Enabled = true;
                        break;
                }
            }
            // Validation runs last, because which fields are required depends on the new type.
            ValidateItems();
        }
        private void lookUpSelectionType_EditValueChanging(object sender, ChangingEventArgs e)
        {
            ManualInputSelectionTypes manualInputSelectionTypes = (ManualInputSelectionTypes)e.NewValue;
            if (Start.IsStandardEditionCached() && EnumHelper.IsProOnly(manualInputSelectionTypes))
            {
                FileSystemHelper.ShowUpgradeToProDialog(this, "Upgrade to DirectAccess Interactive Advanced to use this option.");
                e.Cancel = true;
            }
        }
        private void checkAddDelimiters_CheckedChanged(object sender, EventArgs e)
        {
            checkIgnoreDuplicates.Enabled = checkAddDelimiters.Checked;
        }
        private void memoMultiItems_TextChanged(object sender, EventArgs e)
        {
            // The multi-select items are revalidated on every change, because the grid type
            // requires them.
            ValidateItems();
            memoMultiItems.SetupScrollbars();
        }
        private void ValidateItems()
        {
            bool flag = false;
            string title = string.Empty;
            string text = string.Empty;
            ManualInputSelectionTypes manualInputSelectionTypes = (ManualInputSelectionTypes)lookUpSelectionType.EditValue;
            if (manualInputSelectionTypes == ManualInputSelectionTypes.grid)
            {
                if (CommandHelper.IsNullOrEmpty(memoItems.Text))
                {
                    flag = true;
                    title = "Must specify one ore more items.";
                    text = "New-line-separated list must not be empty.";
                }
                else if (CommandHelper.IsNullOrEmpty(memoMultiItems.Text))
                {
                    flag = true;
                    title = Resources.SelectionTypeTitle;
                    text = Resources.SelectionTypeDescription;
                }
            }
            else if (manualInputSelectionTypes == ManualInputSelectionTypes.list)
            {
                if (CommandHelper.IsNullOrEmpty(memoItems.Text))
                {
                    flag = true;
                    title = "Must specify one ore more items.";
                    text = "New-line-separated list must not be empty.";
                }
            }
            pictureWarning.Visible = flag;
            if (flag)
            {
                SuperToolTip superToolTip = new SuperToolTip();
                ToolTipTitleItem toolTipTitleItem = superToolTip.Items.AddTitle(title);
                superToolTip.Items.Add(text);
                toolTipController.SetSuperTip(pictureWarning, superToolTip);
            }
        }
        private void memoItems_EditValueChanged(object sender, EventArgs e)
        {
            ValidateItems();
        }
        private void memoItems_TextChanged(object sender, EventArgs e)
        {
            memoItems.SetupScrollbars();
        }
        private void memoSkipCondition_TextChanged(object sender, EventArgs e)
        {
            memoSkipCondition.SetupScrollbars();
        }
        private void memoSkipCondition2_TextChanged(object sender, EventArgs e)
        {
            memoSkipCondition2.SetupScrollbars();
        }
        private void memoEmptyText_TextChanged(object sender, EventArgs e)
        {
            memoEmptyText.SetupScrollbars();
        }
        private void memoSelectionText_TextChanged(object sender, EventArgs e)
        {
            memoSelectionText.SetupScrollbars();
        }

        private void SwitchToMacro(int index)
        {
            base.DialogResult = DialogResult.OK;
            RequestedMacroId = index;
            RequestSwitchMacro = true;
            base.Close();
        }
        private void barPrevious_ItemClick(object sender, ItemClickEventArgs e)
        {
            SwitchToMacro(SelectedManualInputInPhrase - 1);
        }
        private void barNext_ItemClick(object sender, ItemClickEventArgs e)
        {
            SwitchToMacro(SelectedManualInputInPhrase + 1);
        }
        private void FillMacroAwareOptions()
        {
            foreach (object current in popupMacroAwareOptions.ItemLinks)
            {
                BarItem item = (current as BarItemLink).Item;
                if (item is BarButtonItem)
                {
                    item.ItemClick -= new ItemClickEventHandler(macroAwareOption_ItemClick);
                }
            }
            popupMacroAwareOptions.ItemLinks.Clear();
            Font font = null;
            int num = 0;
            if (ManualInputsInPhrase == null)
            {
                return;
            }
            using (List<InteractiveMacroInfo>.Enumerator enumerator2 = ManualInputsInPhrase.GetEnumerator())
            {
                while (enumerator2.MoveNext())
                {
                    InteractiveMacroInfo current2 = enumerator2.Current;
                    string displayedDescription = current2.GetDisplayedDescription();
                    BarButtonItem barButtonItem = new BarButtonItem();
                    // The bold font is created once, from the first item's font, and shared by the
                    // highlighted entry.
                    if (font == null)
                    {
                        font = new Font(barButtonItem.Appearance.Font.FontFamily, barButtonItem.Appearance.Font.Size, FontStyle.Bold);
                    }
                    // The entry for the input being edited is bold and gets no click handler, so
                    // choosing it does nothing; every other entry switches to its index, which is
                    // kept in Tag.
                    if (num == SelectedManualInputInPhrase)
                    {
                        barButtonItem.Appearance.Font = font;
                    }
                    else
                    {
                        barButtonItem.ItemClick += new ItemClickEventHandler(macroAwareOption_ItemClick);
                    }
                    barButtonItem.Caption = displayedDescription;
                    barButtonItem.Tag = num;
                    popupMacroAwareOptions.ItemLinks.Add(barButtonItem);
                    num++;
                }
            }
        }
        private void macroAwareOption_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Tag holds the phrase index assigned when the menu was built.
            int selectedManualInputInPhrase = (int)e.Item.Tag;
            SwitchToMacro(selectedManualInputInPhrase);
        }

        private void barHelp_ItemClick(object sender, ItemClickEventArgs e)
        {
            FileSystemHelper.DisplayHelpByPage(this, HelpArgument);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control and wires its event handlers. The height set here is
        /// replaced at load by UpdateMoreLess, and the constructor sets ShowButtonsPanel to false
        /// after this has set it to true.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            SuperToolTip superToolTip = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem = new ToolTipTitleItem();
            SuperToolTip superToolTip2 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem2 = new ToolTipTitleItem();
            ToolTipItem toolTipItem = new ToolTipItem();
            SuperToolTip superToolTip3 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem3 = new ToolTipTitleItem();
            ToolTipItem toolTipItem2 = new ToolTipItem();
            SuperToolTip superToolTip4 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem4 = new ToolTipTitleItem();
            ToolTipItem toolTipItem3 = new ToolTipItem();
            SuperToolTip superToolTip5 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem5 = new ToolTipTitleItem();
            ToolTipItem toolTipItem4 = new ToolTipItem();
            SuperToolTip superToolTip6 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem6 = new ToolTipTitleItem();
            ToolTipItem toolTipItem5 = new ToolTipItem();
            SuperToolTip superToolTip7 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem7 = new ToolTipTitleItem();
            ToolTipItem toolTipItem6 = new ToolTipItem();
            SuperToolTip superToolTip8 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem8 = new ToolTipTitleItem();
            ToolTipItem toolTipItem7 = new ToolTipItem();
            SuperToolTip superToolTip9 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem9 = new ToolTipTitleItem();
            ToolTipItem toolTipItem8 = new ToolTipItem();
            labelDescription = new LabelControl();
            textDescription = new TextEdit();
            labelItems = new LabelControl();
            memoItems = new MemoEdit();
            toolTipController = new ToolTipController(components);
            pictureWarning = new PictureBox();
            buttonRun = new SimpleButton();
            buttonCancel = new SimpleButton();
            buttonOK = new SimpleButton();
            labelInputType = new LabelControl();
            buttonMoreLess = new SimpleButton();
            groupAdvanced = new GroupControl();
            groupMultiSelect = new GroupBox();
            checkHighlightData = new CheckEdit();
            checkHighlightAll = new CheckEdit();
            labelHighlight = new LabelControl();
            buttonMultiNewLine = new SimpleButton();
            buttonMultiTab = new SimpleButton();
            textMultiSeparator = new TextEdit();
            labelMultiSeparator = new LabelControl();
            memoMultiItems = new MemoEdit();
            buttonEmptyTextNewLine = new SimpleButton();
            labelSkipCondition2 = new LabelControl();
            memoSkipCondition2 = new MemoEdit();
            memoSkipCondition = new MemoEdit();
            buttonDefaultNewLine = new SimpleButton();
            labelSkipCondition = new LabelControl();
            memoSelectionText = new MemoEdit();
            buttonDefaultTab = new SimpleButton();
            memoEmptyText = new MemoEdit();
            textDefaultSeparator = new TextEdit();
            checkSelectText = new CheckEdit();
            checkEmptyText = new CheckEdit();
            labelDefaultSeparator = new LabelControl();
            buttonSelectionTextSelect = new SimpleButton();
            buttonEmptyTextSelect = new SimpleButton();
            checkExpandBeforeOpening = new CheckEdit();
            groupGeneral = new GroupControl();
            checkPromptSingleItem = new CheckEdit();
            checkNoDefault = new CheckEdit();
            checkSelectSeparator = new CheckEdit();
            checkSelectOnCancel = new CheckEdit();
            lookUpSelectionType = new LookUpEdit();
            checkAddDelimiters = new CheckEdit();
            checkIgnoreDuplicates = new CheckEdit();
            barManager = new BarManager(components);
            barTools = new Bar();
            barMacroAwareOptions = new BarButtonItem();
            popupMacroAwareOptions = new PopupMenu(components);
            barPrevious = new BarButtonItem();
            barNext = new BarButtonItem();
            barHelp = new BarButtonItem();
            barDockControlTop = new BarDockControl();
            barDockControlBottom = new BarDockControl();
            barDockControlLeft = new BarDockControl();
            barDockControlRight = new BarDockControl();
            barFilter = new BarButtonItem();
            ((ISupportInitialize)pnlButtons).BeginInit();
            ((ISupportInitialize)textDescription.Properties).BeginInit();
            ((ISupportInitialize)memoItems.Properties).BeginInit();
            ((ISupportInitialize)pictureWarning).BeginInit();
            ((ISupportInitialize)groupAdvanced).BeginInit();
            groupAdvanced.SuspendLayout();
            groupMultiSelect.SuspendLayout();
            ((ISupportInitialize)checkHighlightData.Properties).BeginInit();
            ((ISupportInitialize)checkHighlightAll.Properties).BeginInit();
            ((ISupportInitialize)textMultiSeparator.Properties).BeginInit();
            ((ISupportInitialize)memoMultiItems.Properties).BeginInit();
            ((ISupportInitialize)memoSkipCondition2.Properties).BeginInit();
            ((ISupportInitialize)memoSkipCondition.Properties).BeginInit();
            ((ISupportInitialize)memoSelectionText.Properties).BeginInit();
            ((ISupportInitialize)memoEmptyText.Properties).BeginInit();
            ((ISupportInitialize)textDefaultSeparator.Properties).BeginInit();
            ((ISupportInitialize)checkSelectText.Properties).BeginInit();
            ((ISupportInitialize)checkEmptyText.Properties).BeginInit();
            ((ISupportInitialize)checkExpandBeforeOpening.Properties).BeginInit();
            ((ISupportInitialize)groupGeneral).BeginInit();
            groupGeneral.SuspendLayout();
            ((ISupportInitialize)checkPromptSingleItem.Properties).BeginInit();
            ((ISupportInitialize)checkNoDefault.Properties).BeginInit();
            ((ISupportInitialize)checkSelectSeparator.Properties).BeginInit();
            ((ISupportInitialize)checkSelectOnCancel.Properties).BeginInit();
            ((ISupportInitialize)lookUpSelectionType.Properties).BeginInit();
            ((ISupportInitialize)checkAddDelimiters.Properties).BeginInit();
            ((ISupportInitialize)checkIgnoreDuplicates.Properties).BeginInit();
            ((ISupportInitialize)barManager).BeginInit();
            ((ISupportInitialize)popupMacroAwareOptions).BeginInit();
            base.SuspendLayout();
            pnlButtons.Location = new Point(0, 747);
            pnlButtons.Size = new Size(625, 10);
            labelDescription.Appearance.BackColor = Color.Transparent;
            labelDescription.Location = new Point(26, 39);
            labelDescription.Name = "Label1";
            labelDescription.Size = new Size(57, 13);
            labelDescription.TabIndex = 0;
            labelDescription.Text = "Description";
            textDescription.Location = new Point(121, 36);
            textDescription.Name = "TextEdit1";
            textDescription.Size = new Size(491, 20);
            textDescription.TabIndex = 1;
            textDescription.ToolTip = "Optional. Description text to be shown if no manual input is selected by user.";
            labelItems.Appearance.BackColor = Color.Transparent;
            labelItems.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            labelItems.AutoSizeMode = LabelAutoSizeMode.Horizontal;
            labelItems.Location = new Point(24, 60);
            labelItems.Name = "Label2";
            labelItems.Size = new Size(91, 37);
            labelItems.TabIndex = 2;
            labelItems.Text = "Items:\r\nComma, Tab, new-\r\nline-separated list";
            memoItems.Location = new Point(121, 62);
            memoItems.Name = "MemoEdit1";
            memoItems.Properties.NullValuePromptShowForEmptyValue = true;
            memoItems.Properties.ScrollBars = ScrollBars.None;
            memoItems.Size = new Size(491, 120);
            toolTipTitleItem.Text = @"XME expression.";
            var toolTipItem10 = superToolTip.Items.Add(toolTipTitleItem);
            memoItems.SuperTip = superToolTip;
            memoItems.TabIndex = 3;
            memoItems.ToolTipController = toolTipController;
            memoItems.EditValueChanged += new EventHandler(memoItems_EditValueChanged);
            memoItems.TextChanged += new EventHandler(memoItems_TextChanged);
            toolTipController.AutoPopDelay = 10000;
            pictureWarning.Cursor = Cursors.Default;
            pictureWarning.Image = Resources.warning16;
            pictureWarning.ImeMode = ImeMode.NoControl;
            pictureWarning.Location = new Point(392, 215);
            pictureWarning.Name = "PictureBox1";
            pictureWarning.Size = new Size(16, 16);
            pictureWarning.TabIndex = 49;
            pictureWarning.TabStop = false;
            pictureWarning.Visible = false;
            buttonRun.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            buttonRun.Location = new Point(537, 725);
            buttonRun.Name = "RunButton";
            buttonRun.Size = new Size(75, 23);
            buttonRun.TabIndex = 14;
            buttonRun.Text = "Run";
            buttonRun.Click += new EventHandler(buttonRun_Click);
            buttonCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(456, 725);
            buttonCancel.Name = "CancelButton";
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.TabIndex = 13;
            buttonCancel.Text = "Close";
            buttonOK.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Location = new Point(375, 725);
            buttonOK.Name = "OKButton";
            buttonOK.Size = new Size(75, 23);
            buttonOK.TabIndex = 12;
            buttonOK.Text = "OK";
            labelInputType.Location = new Point(25, 216);
            labelInputType.Name = "Label15";
            labelInputType.Size = new Size(52, 13);
            labelInputType.TabIndex = 4;
            labelInputType.Text = "Input Type";
            buttonMoreLess.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            buttonMoreLess.Location = new Point(12, 725);
            buttonMoreLess.Name = "MoreLessButton";
            buttonMoreLess.Size = new Size(170, 23);
            buttonMoreLess.TabIndex = 16;
            buttonMoreLess.Text = "More";
            buttonMoreLess.Click += new EventHandler(buttonMoreLess_Click);
            groupAdvanced.Controls.Add(groupMultiSelect);
            groupAdvanced.Controls.Add(buttonEmptyTextNewLine);
            groupAdvanced.Controls.Add(labelSkipCondition2);
            groupAdvanced.Controls.Add(memoSkipCondition2);
            groupAdvanced.Controls.Add(memoSkipCondition);
            groupAdvanced.Controls.Add(buttonDefaultNewLine);
            groupAdvanced.Controls.Add(labelSkipCondition);
            groupAdvanced.Controls.Add(memoSelectionText);
            groupAdvanced.Controls.Add(buttonDefaultTab);
            groupAdvanced.Controls.Add(memoEmptyText);
            groupAdvanced.Controls.Add(textDefaultSeparator);
            groupAdvanced.Controls.Add(checkSelectText);
            groupAdvanced.Controls.Add(checkEmptyText);
            groupAdvanced.Controls.Add(labelDefaultSeparator);
            groupAdvanced.Controls.Add(buttonSelectionTextSelect);
            groupAdvanced.Controls.Add(buttonEmptyTextSelect);
            groupAdvanced.Location = new Point(12, 382);
            groupAdvanced.Name = "GroupControl1";
            groupAdvanced.Size = new Size(601, 330);
            groupAdvanced.TabIndex = 11;
            groupAdvanced.Text = "Advanced Settings";
            groupMultiSelect.Controls.Add(checkHighlightData);
            groupMultiSelect.Controls.Add(checkHighlightAll);
            groupMultiSelect.Controls.Add(labelHighlight);
            groupMultiSelect.Controls.Add(buttonMultiNewLine);
            groupMultiSelect.Controls.Add(buttonMultiTab);
            groupMultiSelect.Controls.Add(textMultiSeparator);
            groupMultiSelect.Controls.Add(labelMultiSeparator);
            groupMultiSelect.Controls.Add(memoMultiItems);
            groupMultiSelect.Location = new Point(15, 65);
            groupMultiSelect.Name = "GroupBox2";
            groupMultiSelect.Size = new Size(273, 194);
            groupMultiSelect.TabIndex = 4;
            groupMultiSelect.TabStop = false;
            groupMultiSelect.Text = "Multi Select";
            checkHighlightData.EditValue = true;
            checkHighlightData.Location = new Point(178, 161);
            checkHighlightData.Name = "CheckEdit5";
            checkHighlightData.Properties.AutoWidth = true;
            checkHighlightData.Properties.Caption = "Data";
            checkHighlightData.Properties.CheckStyle = CheckStyles.Radio;
            checkHighlightData.Properties.RadioGroupIndex = 1;
            checkHighlightData.Size = new Size(48, 19);
            checkHighlightData.TabIndex = 7;
            checkHighlightAll.Location = new Point(117, 160);
            checkHighlightAll.Name = "CheckEdit4";
            checkHighlightAll.Properties.AutoWidth = true;
            checkHighlightAll.Properties.Caption = "All";
            checkHighlightAll.Properties.CheckStyle = CheckStyles.Radio;
            checkHighlightAll.Properties.RadioGroupIndex = 1;
            checkHighlightAll.Size = new Size(55, 19);
            checkHighlightAll.TabIndex = 6;
            checkHighlightAll.TabStop = false;
            labelHighlight.Location = new Point(12, 163);
            labelHighlight.Name = "Label8";
            labelHighlight.Size = new Size(97, 13);
            labelHighlight.TabIndex = 5;
            labelHighlight.Text = "Highlight selected:";
            labelHighlight.ToolTip = "If no item is selected by the user as Type:, highlight Template to the selected columns, otherwise highlight the selected selected rows that are associated with Type:";
            buttonMultiNewLine.Location = new Point(187, 124);
            buttonMultiNewLine.Name = "Button10";
            buttonMultiNewLine.Size = new Size(54, 17);
            buttonMultiNewLine.TabIndex = 4;
            buttonMultiNewLine.Text = "{newline}";
            buttonMultiNewLine.Click += new EventHandler(buttonMultiNewLine_Click);
            buttonMultiTab.Location = new Point(147, 124);
            buttonMultiTab.Name = "Button9";
            buttonMultiTab.Size = new Size(34, 17);
            buttonMultiTab.TabIndex = 3;
            buttonMultiTab.Text = "Tab";
            buttonMultiTab.Click += new EventHandler(buttonMultiTab_Click);
            textMultiSeparator.Location = new Point(70, 121);
            textMultiSeparator.Name = "TextBox8";
            textMultiSeparator.Size = new Size(71, 20);
            toolTipTitleItem2.Text = "Separator text";
            toolTipItem.LeftIndent = 6;
            toolTipItem.Text = Resources.ValidTagsDescription;
            superToolTip2.Items.Add(toolTipTitleItem2);
            var toolTipItem11 = superToolTip2.Items.Add(toolTipItem);
            textMultiSeparator.SuperTip = superToolTip2;
            textMultiSeparator.TabIndex = 2;
            textMultiSeparator.ToolTipController = toolTipController;
            labelMultiSeparator.Location = new Point(12, 124);
            labelMultiSeparator.Name = "Label16";
            labelMultiSeparator.Size = new Size(52, 13);
            labelMultiSeparator.TabIndex = 1;
            labelMultiSeparator.Text = "Separators";
            memoMultiItems.Location = new Point(6, 20);
            memoMultiItems.Name = "TextBox6";
            memoMultiItems.Properties.NullValuePromptShowForEmptyValue = true;
            memoMultiItems.Properties.ScrollBars = ScrollBars.None;
            memoMultiItems.Size = new Size(261, 89);
            memoMultiItems.TabIndex = 0;
            memoMultiItems.TextChanged += new EventHandler(memoMultiItems_TextChanged);
            buttonEmptyTextNewLine.Enabled = false;
            buttonEmptyTextNewLine.Location = new Point(446, 160);
            buttonEmptyTextNewLine.Name = "Button8";
            buttonEmptyTextNewLine.Size = new Size(66, 18);
            buttonEmptyTextNewLine.TabIndex = 11;
            buttonEmptyTextNewLine.Text = "{newline}";
            buttonEmptyTextNewLine.ToolTip = "Button for inserting new-line placeholder.";
            buttonEmptyTextNewLine.Visible = false;
            buttonEmptyTextNewLine.Click += new EventHandler(buttonEmptyTextNewLine_Click);
            labelSkipCondition2.Location = new Point(298, 103);
            labelSkipCondition2.Name = "Label13";
            labelSkipCondition2.Size = new Size(64, 13);
            labelSkipCondition2.TabIndex = 8;
            labelSkipCondition2.Text = "Skip Template:";
            memoSkipCondition2.Location = new Point(371, 100);
            memoSkipCondition2.Name = "MemoEdit3";
            memoSkipCondition2.Properties.NullValuePromptShowForEmptyValue = true;
            memoSkipCondition2.Properties.ScrollBars = ScrollBars.None;
            memoSkipCondition2.Size = new Size(222, 43);

            toolTipTitleItem3.Text = @"XME expression.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "If condition evaluates to false, the next enabled template will be selected.";
            var toolTipItem12 = superToolTip3.Items.Add(toolTipItem2);
            memoSkipCondition2.SuperTip = superToolTip3;
            memoSkipCondition2.TabIndex = 9;
            memoSkipCondition2.TextChanged += new EventHandler(memoSkipCondition2_TextChanged);
            memoSkipCondition.Location = new Point(371, 31);
            memoSkipCondition.Name = "new memo";
            memoSkipCondition.Properties.NullValuePromptShowForEmptyValue = true;
            memoSkipCondition.Properties.ScrollBars = ScrollBars.None;
            memoSkipCondition.Size = new Size(222, 62);
    
            toolTipTitleItem4.Text = @"XME expression.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "If condition evaluates to false, the next enabled template will be selected.";
            var toolTipItem13 = superToolTip4.Items.Add(toolTipItem3);
            memoSkipCondition.SuperTip = superToolTip4;
            memoSkipCondition.TabIndex = 7;
            memoSkipCondition.TextChanged += new EventHandler(memoSkipCondition_TextChanged);
            buttonDefaultNewLine.Location = new Point(214, 32);
            buttonDefaultNewLine.Name = "Button4";
            buttonDefaultNewLine.Size = new Size(54, 17);
            buttonDefaultNewLine.TabIndex = 3;
            buttonDefaultNewLine.Text = "{newline}";
            buttonDefaultNewLine.Click += new EventHandler(buttonDefaultNewLine_Click);
            labelSkipCondition.Location = new Point(298, 33);
            labelSkipCondition.Name = "Label12";
            labelSkipCondition.Size = new Size(67, 13);
            labelSkipCondition.TabIndex = 6;
            labelSkipCondition.Text = "Skip Template:";
            memoSelectionText.Enabled = false;
            memoSelectionText.Location = new Point(301, 275);
            memoSelectionText.Name = "MemoEdit2";
            memoSelectionText.Properties.ScrollBars = ScrollBars.None;
            memoSelectionText.Size = new Size(295, 46);
            memoSelectionText.TabIndex = 16;
            memoSelectionText.ToolTip = "The text that will be selected after text is expanded from this macro by the target application.\r\n\r\nFor example to place the text cursor within blank text that was inserted by the macro, place the {seletion} placeholder where the cursor should be.";
            memoSelectionText.TextChanged += new EventHandler(memoSelectionText_TextChanged);
            buttonDefaultTab.Location = new Point(174, 32);
            buttonDefaultTab.Name = "Button3";
            buttonDefaultTab.Size = new Size(34, 17);
            buttonDefaultTab.TabIndex = 2;
            buttonDefaultTab.Text = "Tab";
            buttonDefaultTab.Click += new EventHandler(buttonDefaultTab_Click);
            memoEmptyText.Enabled = false;
            memoEmptyText.Location = new Point(301, 183);
            memoEmptyText.Name = "MemoEdit1";
            memoEmptyText.Properties.ScrollBars = ScrollBars.None;
            memoEmptyText.Size = new Size(295, 54);
            memoEmptyText.TabIndex = 13;
            memoEmptyText.ToolTip = "The text that will be inserted after the text in the macro is expanded by the target application.\r\n\r\nFor example the separator will be inserted between the expanded text of this macro and the expanded text of the macro that preceeds it.";
            memoEmptyText.TextChanged += new EventHandler(memoEmptyText_TextChanged);
            textDefaultSeparator.Location = new Point(97, 29);
            textDefaultSeparator.Name = "TextBox3";
            textDefaultSeparator.Size = new Size(71, 20);
            textDefaultSeparator.TabIndex = 1;
            textDefaultSeparator.ToolTip = "Separator text that be used between items selected by the user. The most common value is {newline}";
            checkSelectText.Location = new Point(299, 250);
            checkSelectText.Name = "CheckBox1";
            checkSelectText.Properties.AutoWidth = true;
            checkSelectText.Properties.Caption = "Apply changes after manual input.";
            checkSelectText.Size = new Size(147, 19);
            checkSelectText.TabIndex = 14;
            checkSelectText.ToolTip = "If enabled this setting will apply the Apply changes after manual input functionality to all of the value selections in this macro, which will allow templates to be refreshed and select templates to be changed by the user in a single pass.";
            checkSelectText.CheckedChanged += new EventHandler(checkSelectText_CheckedChanged);
            checkEmptyText.Location = new Point(299, 159);
            checkEmptyText.Name = "CheckBox4";
            checkEmptyText.Properties.AutoWidth = true;
            checkEmptyText.Properties.Caption = "Select template and continue on empty selection.";
            checkEmptyText.Size = new Size(101, 19);
            checkEmptyText.TabIndex = 10;
            checkEmptyText.ToolTip = "If enabled, the second template will be selected if the first template resulted in blank text being inserted after pass.";
            checkEmptyText.CheckedChanged += new EventHandler(checkEmptyText_CheckedChanged);
            labelDefaultSeparator.Location = new Point(15, 33);
            labelDefaultSeparator.Name = "Label6";
            labelDefaultSeparator.Size = new Size(76, 13);
            labelDefaultSeparator.TabIndex = 0;
            labelDefaultSeparator.Text = "Default Template";
            buttonSelectionTextSelect.Enabled = false;
            buttonSelectionTextSelect.Location = new Point(518, 252);
            buttonSelectionTextSelect.Name = "Button6";
            buttonSelectionTextSelect.Size = new Size(78, 18);
            buttonSelectionTextSelect.TabIndex = 15;
            buttonSelectionTextSelect.Text = "{select}";
            buttonSelectionTextSelect.ToolTip = "Button for inserting select placeholder.";
            buttonSelectionTextSelect.Click += new EventHandler(buttonSelectionTextSelect_Click);
            buttonEmptyTextSelect.Enabled = false;
            buttonEmptyTextSelect.Location = new Point(518, 160);
            buttonEmptyTextSelect.Name = "Button7";
            buttonEmptyTextSelect.Size = new Size(78, 18);
            buttonEmptyTextSelect.TabIndex = 12;
            buttonEmptyTextSelect.Text = "{select}";
            buttonEmptyTextSelect.ToolTip = "Button for inserting select placeholder.";
            buttonEmptyTextSelect.Click += new EventHandler(buttonEmptyTextSelect_Click);
            checkExpandBeforeOpening.Location = new Point(119, 188);
            checkExpandBeforeOpening.Name = "CheckEdit3";
            checkExpandBeforeOpening.Properties.AutoWidth = true;
            checkExpandBeforeOpening.Properties.Caption = "Expand macro before opening.";
            checkExpandBeforeOpening.Size = new Size(111, 19);
            checkExpandBeforeOpening.TabIndex = 5;
            checkExpandBeforeOpening.ToolTip = "Used only if the value argument of this macro aware manual input option contains a macro that must be expanded before opening the selection options to the user.";
            groupGeneral.Controls.Add(checkPromptSingleItem);
            groupGeneral.Controls.Add(checkNoDefault);
            groupGeneral.Controls.Add(checkSelectSeparator);
            groupGeneral.Controls.Add(checkSelectOnCancel);
            groupGeneral.Location = new Point(12, 248);
            groupGeneral.Name = "General";
            groupGeneral.Size = new Size(601, 128);
            groupGeneral.TabIndex = 10;
            groupGeneral.Text = "General Settings";
            checkPromptSingleItem.Location = new Point(7, 103);
            checkPromptSingleItem.Name = "CheckEdit2";
            checkPromptSingleItem.Properties.AutoWidth = true;
            checkPromptSingleItem.Properties.Caption = "If only one item, prompt to select.";
            checkPromptSingleItem.Size = new Size(113, 19);
            checkPromptSingleItem.TabIndex = 3;
            checkPromptSingleItem.ToolTip = "If enabled and only one item is listed in the value(s) argument,  prompt to select rather than automatically selecting. When disabled the templates would be refreshed with with the single value selection if another manual input option in the phrase changed the value selection to more than one item.";
            checkNoDefault.Location = new Point(7, 28);
            checkNoDefault.Name = "CheckEdit1";
            checkNoDefault.Properties.AutoWidth = true;
            checkNoDefault.Properties.Caption = "No default.";
            checkNoDefault.Size = new Size(164, 19);

            toolTipTitleItem5.Text = @"No default.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = @"Do not automatically select first item in the macro.";
            var toolTipItem14 = superToolTip5.Items.Add(toolTipItem4);
            checkNoDefault.SuperTip = superToolTip5;
            checkNoDefault.TabIndex = 0;
            checkSelectSeparator.Location = new Point(7, 78);
            checkSelectSeparator.Name = "CheckEdit3";
            checkSelectSeparator.Properties.AutoWidth = true;
            checkSelectSeparator.Properties.Caption = "Select separator with default template.";
            checkSelectSeparator.Size = new Size(191, 19);

            toolTipTitleItem6.Text = "Select separator with default template";
            superToolTip6.Items.Add(toolTipTitleItem6);
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Select the separator when the default template or macro information of this macro piece is active.";
            var toolTipItem15 = superToolTip6.Items.Add(toolTipItem5);
            checkSelectSeparator.SuperTip = superToolTip6;
            checkSelectSeparator.TabIndex = 2;
            checkSelectOnCancel.Location = new Point(7, 53);
            checkSelectOnCancel.Name = "CheckEdit4";
            checkSelectOnCancel.Properties.AutoWidth = true;
            checkSelectOnCancel.Properties.Caption = "When canceled select value.";
            checkSelectOnCancel.Size = new Size(233, 19);

            toolTipTitleItem7.Text = @"When canceled select value.";
            superToolTip7.Items.Add(toolTipTitleItem7);
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "When the close or cancel button is clicked, the value of this macro will be selected.";
            var toolTipItem16 = superToolTip7.Items.Add(toolTipItem6);
            checkSelectOnCancel.SuperTip = superToolTip7;
            checkSelectOnCancel.TabIndex = 1;
            lookUpSelectionType.Location = new Point(121, 213);
            lookUpSelectionType.Name = "ComboBoxEdit1";
            lookUpSelectionType.Properties.AllowNullInput = DefaultBoolean.False;
            lookUpSelectionType.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton(ButtonPredefines.Combo)
			});
            lookUpSelectionType.Properties.Columns.AddRange(new LookUpColumnInfo[]
			{
				new LookUpColumnInfo("Value", "Value")
			});
            lookUpSelectionType.Size = new Size(268, 20);
            lookUpSelectionType.TabIndex = 5;
            lookUpSelectionType.EditValueChanged += new EventHandler(lookUpSelectionType_EditValueChanged);
            lookUpSelectionType.EditValueChanging += new ChangingEventHandler(lookUpSelectionType_EditValueChanging);
            checkAddDelimiters.Location = new Point(411, 213);
            checkAddDelimiters.Name = "CheckEdit1";
            checkAddDelimiters.Properties.AutoWidth = true;
            checkAddDelimiters.Properties.Caption = "Add delimiters when expanding.";
            checkAddDelimiters.Size = new Size(91, 19);
            toolTipTitleItem8.Text = @"Add delimiters when expanding.";
            superToolTip8.Items.Add(toolTipTitleItem8);
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Automatically adds delimiters between selected values that will allow unique purposes to be applied to phrases that are used multiple times.";
            var toolTipItem17 = superToolTip8.Items.Add(toolTipItem7);
            checkAddDelimiters.SuperTip = superToolTip8;
            checkAddDelimiters.TabIndex = 6;
            checkAddDelimiters.CheckedChanged += new EventHandler(checkAddDelimiters_CheckedChanged);
            checkIgnoreDuplicates.Enabled = false;
            checkIgnoreDuplicates.Location = new Point(508, 213);
            checkIgnoreDuplicates.Name = "CheckEdit2";
            checkIgnoreDuplicates.Properties.AutoWidth = true;
            checkIgnoreDuplicates.Properties.Caption = "Ignore duplicate selections.";
            checkIgnoreDuplicates.Size = new Size(100, 19);

            toolTipTitleItem9.Text = @"Ignore duplicate selections.";
            superToolTip9.Items.Add(toolTipTitleItem9);
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Any template that generates the exact same text as another preceding template in the template list will not be added to the template delimiters for that template list.";
            var toolTipItem19 = superToolTip9.Items.Add(toolTipItem8);
            checkIgnoreDuplicates.SuperTip = superToolTip9;
            checkIgnoreDuplicates.TabIndex = 7;
            barManager.Bars.AddRange(new Bar[]
			{
				barTools
			});
            barManager.DockControls.Add(barDockControlTop);
            barManager.DockControls.Add(barDockControlBottom);
            barManager.DockControls.Add(barDockControlLeft);
            barManager.DockControls.Add(barDockControlRight);
            barManager.Form = this;
            barManager.Items.AddRange(new BarItem[]
			{
				barPrevious,
				barFilter,
				barNext,
				barHelp,
				barMacroAwareOptions
			});
            barManager.MaxItemId = 5;
            barTools.BarName = "Toolbar";
            barTools.DockCol = 0;
            barTools.DockRow = 0;
            barTools.DockStyle = BarDockStyle.Top;
            barTools.LinksPersistInfo.AddRange(new LinkPersistInfo[]
			{
				new LinkPersistInfo(barMacroAwareOptions),
				new LinkPersistInfo(barPrevious),
				new LinkPersistInfo(barNext),
				new LinkPersistInfo(barHelp, true)
			});
            barTools.OptionsBar.AllowCollapse = true;
            barTools.OptionsBar.AllowDelete = true;
            barTools.OptionsBar.AllowQuickCustomization = false;
            barTools.OptionsBar.DisableClose = true;
            barTools.OptionsBar.DisableCustomization = true;
            barTools.OptionsBar.DrawDragBorder = false;
            barTools.OptionsBar.UseWholeRow = true;
            barTools.Text = "Toolbar";
            barMacroAwareOptions.ActAsDropDown = true;
            barMacroAwareOptions.ButtonStyle = BarButtonStyle.DropDown;
            barMacroAwareOptions.Caption = "View in List";
            barMacroAwareOptions.DropDownControl = popupMacroAwareOptions;
            barMacroAwareOptions.Hint = "Presents other Macro Aware manual input options to select for editing.";
            barMacroAwareOptions.Id = 4;
            barMacroAwareOptions.Name = "barMacroAwareOptions";
            popupMacroAwareOptions.Manager = barManager;
            popupMacroAwareOptions.Name = "popupMenu2";
            barPrevious.Caption = "Previous";
            barPrevious.Glyph = Resources.navigate_left;
            barPrevious.Hint = "Select previous item in the macro.";
            barPrevious.Id = 0;
            barPrevious.Name = "barPrevious";
            barPrevious.ItemClick += new ItemClickEventHandler(barPrevious_ItemClick);
            barNext.Caption = "Next";
            barNext.Glyph = Resources.navigate_right;
            barNext.Hint = "Select next item in the macro.";
            barNext.Id = 2;
            barNext.Name = "barNext";
            barNext.ItemClick += new ItemClickEventHandler(barNext_ItemClick);
            barHelp.Caption = "Help";
            barHelp.Glyph = Resources.helpcontents16;
            barHelp.Id = 3;
            barHelp.Name = "barHelp";
            barHelp.ItemClick += new ItemClickEventHandler(barHelp_ItemClick);
            barDockControlTop.CausesValidation = false;
            barDockControlTop.Dock = DockStyle.Top;
            barDockControlTop.Location = new Point(0, 0);
            barDockControlTop.Size = new Size(625, 31);
            barDockControlBottom.CausesValidation = false;
            barDockControlBottom.Dock = DockStyle.Bottom;
            barDockControlBottom.Location = new Point(0, 757);
            barDockControlBottom.Size = new Size(625, 0);
            barDockControlLeft.CausesValidation = false;
            barDockControlLeft.Dock = DockStyle.Left;
            barDockControlLeft.Location = new Point(0, 31);
            barDockControlLeft.Size = new Size(0, 726);
            barDockControlRight.CausesValidation = false;
            barDockControlRight.Dock = DockStyle.Right;
            barDockControlRight.Location = new Point(625, 31);
            barDockControlRight.Size = new Size(0, 726);
            barFilter.Caption = "Filter";
            barFilter.Id = 1;
            barFilter.Name = "barFilter";
            AcceptButton = buttonOK;
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = buttonCancel;
            ClientSize = new Size(625, 757);
            Controls.Add(buttonOK);
            Controls.Add(buttonCancel);
            Controls.Add(pictureWarning);
            Controls.Add(lookUpSelectionType);
            Controls.Add(labelInputType);
            Controls.Add(checkAddDelimiters);
            Controls.Add(checkIgnoreDuplicates);
            Controls.Add(groupGeneral);
            Controls.Add(buttonMoreLess);
            Controls.Add(buttonRun);
            Controls.Add(memoItems);
            Controls.Add(checkExpandBeforeOpening);
            Controls.Add(labelItems);
            Controls.Add(groupAdvanced);
            Controls.Add(labelDescription);
            Controls.Add(textDescription);
            Controls.Add(barDockControlLeft);
            Controls.Add(barDockControlRight);
            Controls.Add(barDockControlBottom);
            Controls.Add(barDockControlTop);
            Name = "FormManualInput";
            ShowButtonsPanel = true;
            Text = "Manual Input";
            FormClosing += new FormClosingEventHandler(FormManualInput_FormClosing);
            Load += new EventHandler(FormManualInput_Load);
            Controls.SetChildIndex(barDockControlTop, 0);
            Controls.SetChildIndex(barDockControlBottom, 0);
            Controls.SetChildIndex(barDockControlRight, 0);
            Controls.SetChildIndex(barDockControlLeft, 0);
            Controls.SetChildIndex(textDescription, 0);
            Controls.SetChildIndex(labelDescription, 0);
            Controls.SetChildIndex(groupAdvanced, 0);
            Controls.SetChildIndex(labelItems, 0);
            Controls.SetChildIndex(checkExpandBeforeOpening, 0);
            Controls.SetChildIndex(memoItems, 0);
            Controls.SetChildIndex(buttonRun, 0);
            Controls.SetChildIndex(buttonMoreLess, 0);
            Controls.SetChildIndex(groupGeneral, 0);
            Controls.SetChildIndex(checkIgnoreDuplicates, 0);
            Controls.SetChildIndex(checkAddDelimiters, 0);
            Controls.SetChildIndex(labelInputType, 0);
            Controls.SetChildIndex(lookUpSelectionType, 0);
            Controls.SetChildIndex(pictureWarning, 0);
            Controls.SetChildIndex(buttonCancel, 0);
            Controls.SetChildIndex(buttonOK, 0);
            Controls.SetChildIndex(pnlButtons, 0);
            ((ISupportInitialize)pnlButtons).EndInit();
            ((ISupportInitialize)textDescription.Properties).EndInit();
            ((ISupportInitialize)memoItems.Properties).EndInit();
            ((ISupportInitialize)pictureWarning).EndInit();
            ((ISupportInitialize)groupAdvanced).EndInit();
            groupAdvanced.ResumeLayout(false);
            groupAdvanced.PerformLayout();
            groupMultiSelect.ResumeLayout(false);
            groupMultiSelect.PerformLayout();
            ((ISupportInitialize)checkHighlightData.Properties).EndInit();
            ((ISupportInitialize)checkHighlightAll.Properties).EndInit();
            ((ISupportInitialize)textMultiSeparator.Properties).EndInit();
            ((ISupportInitialize)memoMultiItems.Properties).EndInit();
            ((ISupportInitialize)memoSkipCondition2.Properties).EndInit();
            ((ISupportInitialize)memoSkipCondition.Properties).EndInit();
            ((ISupportInitialize)memoSelectionText.Properties).EndInit();
            ((ISupportInitialize)memoEmptyText.Properties).EndInit();
            ((ISupportInitialize)textDefaultSeparator.Properties).EndInit();
            ((ISupportInitialize)checkSelectText.Properties).EndInit();
            ((ISupportInitialize)checkEmptyText.Properties).EndInit();
            ((ISupportInitialize)checkExpandBeforeOpening.Properties).EndInit();
            ((ISupportInitialize)groupGeneral).EndInit();
            groupGeneral.ResumeLayout(false);
            groupGeneral.PerformLayout();
            ((ISupportInitialize)checkPromptSingleItem.Properties).EndInit();
            ((ISupportInitialize)checkNoDefault.Properties).EndInit();
            ((ISupportInitialize)checkSelectSeparator.Properties).EndInit();
            ((ISupportInitialize)checkSelectOnCancel.Properties).EndInit();
            ((ISupportInitialize)lookUpSelectionType.Properties).EndInit();
            ((ISupportInitialize)checkAddDelimiters.Properties).EndInit();
            ((ISupportInitialize)checkIgnoreDuplicates.Properties).EndInit();
            ((ISupportInitialize)barManager).EndInit();
            ((ISupportInitialize)popupMacroAwareOptions).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
