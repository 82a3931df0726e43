using System;
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using System.Windows.Forms;

namespace Cydemex.DirectAccess.Execution.Macro.ManualInput
{
    /// <summary>
    /// One fill-in field of the fill-in form: a caption (the field's title and description) above
    /// the input, which the field's type ("manualinput type") picks: a text box, a password box,
    /// a drop-down list, a list of check boxes, or the text as is. The items of a list are the
    /// macro argument, one per line ("%0a", new line or GlossaryHelper.Separator between them).
    /// GetResults returns what the user entered, with the prepend and append texts around it.
    /// </summary>
    public class ManualInputControl : UserControl, IManualInputControl
    {
        private const int MARGIN = 6;
        private const int MIN_OPTIMAL_WIDTH = 300;
        private const string DEFAULT_LIST_SEPARATOR = ", ";

        private readonly Label labelTitle;
        private readonly LinkLabel linkEdit;
        private Control inputControl;
        private ManualInputSelectionTypes selectionType;
        private string prepend = string.Empty;
        private string append = string.Empty;
        private string listSeparator = DEFAULT_LIST_SEPARATOR;
        private bool urlEncode;
        private string asIsText = string.Empty;
        private int optimalWidth;

        /// <summary>
        /// Measures the texts of all fields while the form loads them; the form disposes it once
        /// every field is loaded.
        /// </summary>
        public static Graphics GraphicObject { get; set; }

        public event EventHandler OnRecalcultateFormHeight;

        public event EventHandler OnRequestManualInputEdit;

        public ManualInputControl()
        {
            this.labelTitle = new Label();
            this.linkEdit = new LinkLabel();
            this.SuspendLayout();
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new Point(MARGIN, MARGIN);
            this.labelTitle.Name = "labelTitle";
            this.linkEdit.AutoSize = true;
            this.linkEdit.Text = "Edit";
            this.linkEdit.Name = "linkEdit";
            this.linkEdit.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.linkEdit.TabStop = false;
            this.linkEdit.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkEdit_LinkClicked);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.linkEdit);
            this.Name = "ManualInputControl";
            this.Resize += new EventHandler(this.ManualInputControl_Resize);
            this.ResumeLayout(false);
        }

        public string AssociatedMacroText { get; set; }

        public bool IsFirstDisplayedElement { get; set; }

        public string Title { get; private set; }

        public int OptimalWidth
        {
            get { return this.optimalWidth; }
        }

        public int RequestedHeight
        {
            get
            {
                int bottom = this.labelTitle.Bottom;
                if (this.inputControl != null)
                {
                    bottom = this.inputControl.Bottom;
                }
                return bottom + MARGIN;
            }
        }

        public ManualInputSelectionTypes SelectionType
        {
            get { return this.selectionType; }
        }

        /// <summary>
        /// The input box of a text or password field, the list of a drop-down or list field, or
        /// the label of an as-is field.
        /// </summary>
        public Control InputControl
        {
            get { return this.inputControl; }
        }

        /// <summary>
        /// Builds the field from the macro context. A lone field (singleElement) gets no edit
        /// link of its own; hideCheckBoxes keeps a list to one pick.
        /// </summary>
        public void LoadData(MacroContext ctx, bool singleElement, bool hideCheckBoxes)
        {
            this.SuspendLayout();

            this.Title = ctx.GetParameterValue(ManualInputMacro.PARAM_TITLE) ?? string.Empty;
            string description = ctx.GetParameterValue(ManualInputMacro.PARAM_DESCRIPTION) ?? string.Empty;
            this.prepend = ctx.GetParameterValue(ManualInputMacro.PARAM_PREPEND) ?? string.Empty;
            this.append = ctx.GetParameterValue(ManualInputMacro.PARAM_APPEND) ?? string.Empty;
            this.urlEncode = ctx.GetParameterValueAsBoolean(ManualInputMacro.PARAM_URLENCODE);
            string separator = ctx.GetParameterValue(ManualInputMacro.PARAM_SEPARATOR);
            if (!string.IsNullOrEmpty(separator))
            {
                this.listSeparator = ManualInputMacro.ReplaceManualInputItemSeparatorWithNewLine(separator);
            }

            // A field without a type and with a single value is a text box prefilled with it; a
            // field with several values is a drop-down list, as the dialog writes by default.
            List<string> items = SplitItems(ctx.Argument);
            if (!Enum.TryParse(ctx.GetParameterValue("manualinput type"), false, out this.selectionType))
            {
                this.selectionType = items.Count > 1 ? ManualInputSelectionTypes.dropdown : ManualInputSelectionTypes.text;
            }

            string caption = this.Title;
            if (!string.IsNullOrEmpty(description))
            {
                caption = string.IsNullOrEmpty(caption) ? description : caption + Environment.NewLine + description;
            }
            this.labelTitle.Text = caption;
            this.labelTitle.Visible = !string.IsNullOrEmpty(caption);
            this.linkEdit.Visible = !singleElement && !string.IsNullOrEmpty(this.AssociatedMacroText);

            string defaultValue = ctx.GetParameterValue("default");
            this.inputControl = this.CreateInput(items, ctx.Argument, defaultValue, hideCheckBoxes);
            this.inputControl.Name = "inputControl";
            int top = this.labelTitle.Visible ? this.labelTitle.Bottom + MARGIN / 2 : MARGIN;
            this.inputControl.Location = new Point(MARGIN, top);
            this.inputControl.Width = Math.Max(this.Width - 2 * MARGIN, 100);
            this.inputControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.Controls.Add(this.inputControl);

            this.optimalWidth = Math.Max(MIN_OPTIMAL_WIDTH, this.MeasureWidest(caption, items) + 4 * MARGIN);
            this.Height = this.RequestedHeight;
            this.ResumeLayout(false);
            this.ManualInputControl_Resize(this, EventArgs.Empty);
        }

        public Size GetControlSize()
        {
            return new Size(this.optimalWidth, this.RequestedHeight);
        }

        /// <summary>
        /// The value entered, URL-encoded if the field asks for it, between the prepend and append
        /// texts. An empty value gives an empty result, without prepend and append.
        /// </summary>
        public string GetResults()
        {
            string value = this.ReadValue();
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }
            if (this.urlEncode)
            {
                value = HttpUtility.UrlEncode(value);
            }
            return this.prepend + value + this.append;
        }

        /// <summary>
        /// The fields are taken out of the tab order while the form lays them out; this puts the
        /// input back in it once the form is shown, and focuses the first field.
        /// </summary>
        public void RestoreTabStop()
        {
            if (this.inputControl == null)
            {
                return;
            }
            this.inputControl.TabStop = this.selectionType != ManualInputSelectionTypes.asis;
            if (this.IsFirstDisplayedElement)
            {
                this.inputControl.Focus();
            }
        }

        private Control CreateInput(List<string> items, string argument, string defaultValue, bool hideCheckBoxes)
        {
            switch (this.selectionType)
            {
                case ManualInputSelectionTypes.password:
                    return new TextBox { Text = argument, UseSystemPasswordChar = true };

                case ManualInputSelectionTypes.dropdown:
                    var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown };
                    combo.Items.AddRange(items.ToArray());
                    int selected = string.IsNullOrEmpty(defaultValue) ? 0 : items.IndexOf(defaultValue);
                    if (items.Count > 0)
                    {
                        combo.SelectedIndex = Math.Max(selected, 0);
                    }
                    return combo;

                case ManualInputSelectionTypes.list:
                case ManualInputSelectionTypes.grid:
                    var list = new CheckedListBox { CheckOnClick = true, IntegralHeight = false };
                    list.Items.AddRange(items.ToArray());
                    list.Height = Math.Min(Math.Max(items.Count, 1), 10) * list.ItemHeight + 8;
                    List<string> defaults = SplitItems(defaultValue);
                    for (int i = 0; i < items.Count; i++)
                    {
                        if (defaults.Contains(items[i]))
                        {
                            list.SetItemChecked(i, true);
                        }
                    }
                    if (hideCheckBoxes)
                    {
                        list.ItemCheck += (s, e) =>
                        {
                            if (e.NewValue != CheckState.Checked) return;
                            foreach (int index in list.CheckedIndices)
                            {
                                if (index != e.Index) list.SetItemChecked(index, false);
                            }
                        };
                    }
                    list.ItemCheck += (s, e) => this.RaiseRecalculate();
                    return list;

                case ManualInputSelectionTypes.asis:
                    this.asIsText = argument;
                    return new Label { Text = argument, AutoSize = true };

                default:
                    bool multiline = argument.Contains("\n");
                    var textBox = new TextBox { Text = argument, Multiline = multiline };
                    if (multiline)
                    {
                        textBox.Height = 80;
                        textBox.ScrollBars = ScrollBars.Vertical;
                    }
                    return textBox;
            }
        }

        private string ReadValue()
        {
            switch (this.selectionType)
            {
                case ManualInputSelectionTypes.dropdown:
                    return ((ComboBox)this.inputControl).Text;

                case ManualInputSelectionTypes.list:
                case ManualInputSelectionTypes.grid:
                    var picked = new List<string>();
                    foreach (object item in ((CheckedListBox)this.inputControl).CheckedItems)
                    {
                        picked.Add(item.ToString());
                    }
                    return string.Join(this.listSeparator, picked.ToArray());

                case ManualInputSelectionTypes.asis:
                    return this.asIsText;

                default:
                    return this.inputControl == null ? string.Empty : this.inputControl.Text;
            }
        }

        /// <summary>
        /// The items of a list, one per line; "%0a" and GlossaryHelper.Separator also separate
        /// items. Empty items are dropped.
        /// </summary>
        private static List<string> SplitItems(string text)
        {
            var items = new List<string>();
            if (string.IsNullOrEmpty(text))
            {
                return items;
            }
            string lines = ManualInputMacro.ReplaceManualInputItemSeparatorWithNewLine(text);
            foreach (string item in lines.Split(new[] { "\r\n", "\n", GlossaryHelper.Separator }, StringSplitOptions.None))
            {
                if (item.Length > 0)
                {
                    items.Add(item);
                }
            }
            return items;
        }

        private int MeasureWidest(string caption, List<string> items)
        {
            if (GraphicObject == null)
            {
                GraphicObject = this.CreateGraphics();
            }
            float widest = GraphicObject.MeasureString(caption ?? string.Empty, this.Font).Width;
            foreach (string item in items)
            {
                widest = Math.Max(widest, GraphicObject.MeasureString(item, this.Font).Width + 24);
            }
            return (int)Math.Ceiling(widest);
        }

        private void RaiseRecalculate()
        {
            if (this.OnRecalcultateFormHeight != null)
            {
                this.OnRecalcultateFormHeight(this, EventArgs.Empty);
            }
        }

        private void linkEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (this.OnRequestManualInputEdit != null)
            {
                this.OnRequestManualInputEdit(this, EventArgs.Empty);
            }
        }

        private void ManualInputControl_Resize(object sender, EventArgs e)
        {
            this.linkEdit.Location = new Point(this.ClientSize.Width - this.linkEdit.Width - MARGIN, MARGIN);
            if (this.inputControl != null)
            {
                this.inputControl.Width = Math.Max(this.ClientSize.Width - 2 * MARGIN, 100);
            }
        }
    }
}
