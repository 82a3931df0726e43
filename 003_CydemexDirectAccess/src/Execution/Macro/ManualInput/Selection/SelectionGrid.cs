/*
 * Shows a DevExpress TreeList of argument rows with tick boxes or radio buttons, and turns the
 * user's ticks into one result string for a macro. LoadData reads the selection settings from a
 * MacroContext and picks one of three layouts: a plain list, a discrete list with positive,
 * negative and none columns, or a grid with one column per choice. It then builds the columns,
 * loads the rows, works out OptimalWidth and sets the control height. While the user edits,
 * treeList1_CellValueChanging keeps radio rows exclusive and signals each change. GetResults reads
 * the node values back through column indexes stored by LoadData, so LoadData must run first.
 */
namespace Cydemex.DirectAccess.Execution.Macro.ManualInput.Selection
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraTreeList.Nodes.Operations;
    using DevExpress.XtraTreeList.Scrolling;
    using DevExpress.XtraTreeList.ViewInfo;
    using Cydemex.DirectAccess.Helpers;
    using System.Reflection;
    using Cydemex.DirectAccess.Resource.Images;

    public class SelectionGrid : SelectionBase, ISelectionControl
    {
        private const string NOT_AVAILABLE_TEXT = "N/A";
        /// <summary>
        /// Joins the values of several ticked choices inside one grid row, in GetNodeAdvance.
        /// </summary>
        private string _recordSeparator = string.Empty;
        /// <summary>
        /// True for single selection or a discrete list. It sets the check style of every cloned
        /// editor and turns on the exclusive ticking in treeList1_CellValueChanging.
        /// </summary>
        private bool _useRadioButtons = false;
        /// <summary>
        /// True only when the type is list, the discrete-answers flag is set and multi-selection is
        /// on.
        /// </summary>
        private bool _isDiscreteList = false;
        /// <summary>
        /// In a plain list, column 0 itself is the tick box, with the row text as its caption,
        /// instead of a text column.
        /// </summary>
        private bool _isPlainList = false;
        /// <summary>
        /// Set until the end of LoadData, and read by SelectionGrid_Resize.
        /// </summary>
        private bool _isInitialLayout = true;
        private bool _highlightSelection = false;
        private Color _selectionColor;
        /// <summary>
        /// Column of the extra radio that means no choice. It is -1 until LoadData sets it. Cells
        /// in this column are never highlighted, and GetNodeAdvance skips it.
        /// </summary>
        private int _noneColumnIndex = -1;
        /// <summary>
        /// _positiveColumnIndex and _negativeColumnIndex hold the column indexes of the positive and negative boxes in discrete mode, and
        /// -1 in other modes.
        /// </summary>
        private int _positiveColumnIndex = -1;
        private int _negativeColumnIndex = -1;
        private ManualInputSelectionTypes _selectionType;
        /// <summary>
        /// Row template used by GetResults1 when no custom positive text is active. Its &lt;NP&gt;,
        /// &lt;NTS&gt; and &lt;PP&gt; placeholders are replaced per row.
        /// </summary>
        private string _extendPattern;
        /// <summary>
        /// Parsed choices. In grid mode, their order fixes the order of the tick columns.
        /// </summary>
        private List<InputElementStandard> _choices;
        /// <summary>
        /// Backing store for RequiredHeight.
        /// </summary>
        private int _requiredHeight;

        /// <summary>
        /// Extra pixels added for each column after column 0 when OptimalWidth is summed.
        /// </summary>
        protected int MARGIN_PER_COLUMN = 8;

        public SelectionGrid()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Configures the control from the macro parameters and fills it. Settings go into fields,
        /// columns are rebuilt inside BeginUpdate/EndUpdate, and rows are appended inside an
        /// unbound load. The width is then measured and the height set. GetResults depends on the
        /// column indexes stored here.
        /// </summary>
        public void LoadData(MacroContext ctx, Font currentFont)
        {
            this._selectionColor = Cydemex.DirectAccess.Configuration.ConfigurationManager.Instance().GeneralConfigInfo.ColorManualInputSelection;
            this._highlightSelection = Cydemex.DirectAccess.Configuration.ConfigurationManager.Instance().GeneralConfigInfo.ManualInputHighlightSelection;
            //base
            this._customPositiveActive = ctx.GetParameterValueAsBoolean(Constants.USE_PREFIX_PARAMETER_NAME);
            this._customPositive = ctx.GetParameterValue(Constants.PREFIX_PARAMETER_NAME).RemovePlaceHolders();
            this._customNegativeActive = ctx.GetParameterValueAsBoolean(Constants.USE_POSTFIX_PARAMETER_NAME);
            this._customNegative = ctx.GetParameterValue(Constants.POSTFIX_PARAMETER_NAME).RemovePlaceHolders();
            this._isMultiSelection = ctx.GetParameterValueAsBoolean(Constants.MULTI_SELECT_PARAMETER_NAME);
            // A missing separator parameter becomes empty, so the items are then joined with no
            // separator at all.
            this._itemSeparator = ctx.GetParameterValue(Constants.SEPARATOR_PARAMETER_NAME) ?? string.Empty;
            this._itemSeparator = this._itemSeparator.RemovePlaceHolders();

            //this
            var choices = ctx.GetParameterValue(Constants.CHOICES_PARAMETER_NAME);
            this._recordSeparator = ctx.GetParameterValue(Constants.RECORD_SEPARATOR_PARAMETER_NAME) ?? string.Empty;
            this._recordSeparator = this._recordSeparator.RemovePlaceHolders();
            // A missing or unrecognised type value falls back to dropdown.
            if (!Enum.TryParse(ctx.GetParameterValue(Constants.TYPE_PARAMETER_NAME), out this._selectionType))
            {
                this._selectionType = ManualInputSelectionTypes.dropdown;
            }
            this._isDiscreteList = this._selectionType == ManualInputSelectionTypes.list && ctx.GetParameterValueAsBoolean(Constants.DISCRETE_ANSWERS_PARAMETER_NAME) && this._isMultiSelection;
            // Example: single selection gives radios; multi-selection in discrete mode also gives
            // radios, one set per row across the positive, negative and none columns;
            // multi-selection in a plain list gives ordinary check boxes.
            this._useRadioButtons = !this._isMultiSelection || this._isDiscreteList;
            this._isPlainList = this._selectionType == ManualInputSelectionTypes.list && !this._isDiscreteList;
            this._choices = this.GetElements(choices);
            // A grid with no choices would have no tick columns, so the warning icon is shown with
            // a no-choice tooltip.
            if (this._choices.Count == 0 && this._selectionType == ManualInputSelectionTypes.grid)
            {
                this.picAlert.Visible = true;
                var superTip = new SuperToolTip();
                ToolTipTitleItem titleItem1 = superTip.Items.AddTitle(SR.ManualInput_NoChoiceMsg);
                ToolTipItem toolTipItem1 = superTip.Items.Add(SR.ManualInput_NoChoiceExplain);
                this.picAlert.SuperTip = superTip;
            }
            // Only a value equal to PRIORITIZE_VALUE selects the before pattern. Any other value,
            // including a missing one, selects the after pattern.
            bool pattenBefore = ctx.GetParameterValue(Constants.EXTEND_PATTERN_PARAMETER_NAME) == Constants.PRIORITIZE_VALUE;
            this._extendPattern = pattenBefore ? Constants.DEFAULT_EXTEND_PATTERN_BEFORE : Constants.DEFAULT_EXTEND_PATTERN_AFTER;

            // Each argument becomes one row, and the argument itself is stored as the node Tag for
            // later reads.
            List<InputElementStandard> arguments = this.GetElements(ctx.Argument);
            this.treeList1.Font = currentFont;
            this.treeList1.Appearance.Row.Font = currentFont;
            this.treeList1.BestFitVisibleOnly = true;
            this.treeList1.BeginUpdate();
            treeList1.Nodes.Clear();
            // Set on the template before any cloning below, so the clones take the same radio or
            // check style.
            this.RepositoryItemCheckEdit1.CheckStyle = this._useRadioButtons ? CheckStyles.Radio : CheckStyles.Standard;

            // Used only to measure captions for the fixed column widths. It is released in the
            // finally block even if column setup throws.
            Graphics gh = CreateGraphics();
            try
            {
                // Plain list: column 0 becomes editable. Each cell gets its own captioned tick
                // editor from CustomNodeCellEditHandler.
                if (this._selectionType == ManualInputSelectionTypes.list && !this._isDiscreteList)
                {
                    this.treeList1.CustomNodeCellEdit += this.CustomNodeCellEditHandler;
                    this.gridConsistentCol.OptionsColumn.AllowFocus = true;
                    this.gridConsistentCol.OptionsColumn.AllowEdit = true;
                }
                else if (this._selectionType == ManualInputSelectionTypes.list && this._isDiscreteList)
                {
                    // Discrete list: a positive and a negative tick column are added. The radio
                    // column added further down takes index 3 and serves as the none answer.
                    var customNodeEditItem1 = (RepositoryItemCheckEdit) this.RepositoryItemCheckEdit1.Clone();
                    var customNodeCellEditCol1 = this.treeList1.Columns.Add();
                    customNodeEditItem1.Caption = SR.ManualInput_UseCustomLabel;
                    customNodeCellEditCol1.ColumnEdit = customNodeEditItem1;
                    customNodeCellEditCol1.OptionsColumn.AllowMove = false;
                    customNodeCellEditCol1.OptionsColumn.AllowSort = false;
                    customNodeCellEditCol1.OptionsColumn.FixedWidth = true;
                    var gmsr = gh.MeasureString(SR.ManualInput_UseCustomLabel, currentFont);
                    // The width is the caption width plus room for the glyph. For example, a
                    // caption measured at 60.7 px gives 60 + CHECKBOX_SIZE.
                    customNodeCellEditCol1.Width = (int) gmsr.Width + CHECKBOX_SIZE;
                    customNodeCellEditCol1.VisibleIndex = 1;
                    // GetResults2 reads by column index, so _positiveColumnIndex and _negativeColumnIndex must match the order these
                    // columns are added after column 0.
                    this._positiveColumnIndex = 1;
                    var customNegativeCol = (RepositoryItemCheckEdit) this.RepositoryItemCheckEdit1.Clone();
                    var customNegativeEditCol = this.treeList1.Columns.Add();
                    customNegativeCol.Caption = SR.ManualInput_UseCustomNegativeLabel;
                    customNegativeEditCol.ColumnEdit = customNegativeCol;
                    customNegativeEditCol.OptionsColumn.AllowMove = false;
                    customNegativeEditCol.OptionsColumn.AllowSort = false;
                    customNegativeEditCol.OptionsColumn.FixedWidth = true;
                    gmsr = gh.MeasureString(SR.ManualInput_UseCustomNegativeLabel, currentFont);
                    customNegativeEditCol.Width = (int) gmsr.Width + CHECKBOX_SIZE;
                    customNegativeEditCol.VisibleIndex = 2;
                    this._negativeColumnIndex = 2;
                    this._noneColumnIndex = 3;
                }
                else if (this._selectionType == ManualInputSelectionTypes.grid)
                {
                    // Choice i becomes column i + 1, in _choices order. GetNodeAdvance relies on this
                    // mapping when it reads the ticks.
                    for (var i = 0; i < this._choices.Count; i++)
                    {
                        var selectEditItem = (RepositoryItemCheckEdit) this.RepositoryItemCheckEdit1.Clone();
                        var selectCol = this.treeList1.Columns.Add();
                        selectEditItem.Caption = this._choices[i].DisplayedValue;
                        selectCol.ColumnEdit = selectEditItem;
                        selectCol.OptionsColumn.AllowMove = false;
                        selectCol.OptionsColumn.AllowSort = false;
                        selectCol.OptionsColumn.FixedWidth = true;
                        var gmsr = gh.MeasureString(this._choices[i].DisplayedValue, currentFont);
                        selectCol.Width = (int) gmsr.Width + CHECKBOX_SIZE;
                        selectCol.VisibleIndex = i + 2;
                    }
                    // The none column comes straight after the last choice. For example, three
                    // choices occupy columns 1 to 3 and none gets 4.
                    this._noneColumnIndex = this._choices.Count + 1;
                }

                // Outside plain lists, radio mode always gets one more column, placed at
                // _noneColumnIndex. Ticking it clears the other ticks in that row.
                if (this._useRadioButtons && !this._isPlainList)
                {
                    var customNodeEdit2 = (RepositoryItemCheckEdit) this.RepositoryItemCheckEdit1.Clone();
                    var consistentCol = this.treeList1.Columns.Add();
                    customNodeEdit2.Caption = SR.ManualInput_ConsistentChk;
                    consistentCol.ColumnEdit = customNodeEdit2;
                    consistentCol.OptionsColumn.AllowMove = false;
                    consistentCol.OptionsColumn.AllowSort = false;
                    consistentCol.OptionsColumn.FixedWidth = true;
                    var gmsr = gh.MeasureString(SR.ManualInput_ConsistentChk, currentFont);
                    consistentCol.Width = (int) gmsr.Width + CHECKBOX_SIZE;
                    consistentCol.VisibleIndex = this._noneColumnIndex;
                }
            }
            finally
            {
                gh.Dispose();
            }

            // Column changes are finished before rows are loaded, so row value arrays line up with
            // the final column set.
            this.treeList1.EndUpdate();
            this.treeList1.BeginUnboundLoad();
            var rowCount = 0;
            // In a single-select plain list, only the first argument preselected as Positive
            // starts ticked.
            bool customChecked = false;
            // Shared by all rows and never reset. Once any grid cell has been set to true, later
            // Positive choices stay false while radios are in use, and the extra radio column of
            // each row takes the negation of this flag.
            bool radioChecked = false;
            foreach (var argument in arguments)
            {
                var argSet = argument;
                var rowValues = new List<object>();
                // The row values must be added in column order: column 0 first, then the extra
                // columns as they were added.
                if (this._isPlainList)
                {
                    if (this._isMultiSelection)
                    {
                        // With multi-selection, every row preselected as Positive starts ticked.
                        rowValues.Add(argSet.Preselect == ManualInputPreselectStatus.Positive);
                    }
                    else
                    {
                        if ((!customChecked) && (argSet.Preselect == ManualInputPreselectStatus.Positive))
                        {
                            rowValues.Add(true);
                            customChecked = true;
                        }
                        else
                        {
                            rowValues.Add(false);
                        }
                    }
                }
                else
                {
                    // In the non-plain layouts, column 0 holds the row text.
                    rowValues.Add(argSet.DisplayedValue);
                }
                if (this._isDiscreteList)
                {
                    // The three flags fill the positive, negative and none columns in the order
                    // those columns were added.
                    rowValues.Add(argSet.Preselect == ManualInputPreselectStatus.Positive);
                    rowValues.Add(argSet.Preselect == ManualInputPreselectStatus.Negative);
                    rowValues.Add(argSet.Preselect == ManualInputPreselectStatus.None);
                }
                else
                {
                    if (this._selectionType == ManualInputSelectionTypes.grid)
                    {
                        // With check boxes, a choice preselected as Positive is ticked on every
                        // row.
                        foreach (var switchValue in this._choices)
                        {
                            if (switchValue.Preselect == ManualInputPreselectStatus.Positive)
                            {
                                if (radioChecked && this._useRadioButtons)
                                {
                                    rowValues.Add(false);
                                }
                                else
                                {
                                    rowValues.Add(true);
                                    radioChecked = true;
                                }
                            }
                            else
                            {
                                rowValues.Add(false);
                            }
                        }
                    }
                }
                if (this._useRadioButtons && !this._isPlainList)
                {
                    // The extra radio starts ticked only while no grid cell has yet been set to
                    // true.
                    rowValues.Add(!radioChecked);
                }
                // The Tag carries the InputElementStandard that the result methods read RealValue
                // from.
                this.treeList1.AppendNode(rowValues.ToArray(), null, argSet);
                rowCount++;
            }
            this.treeList1.EndUnboundLoad();

            // Forces the view to build now, so the width measurement below has view info to work
            // with.
            this.treeList1.ForceInitialize();
            // Uses the column's fixed width, else its editor's BestFitWidth, else a measurement
            // over all nodes.
            var minWidth = this.GetColumnWidth(this.treeList1, this.gridConsistentCol);
            int optimalWidth = minWidth;
            // Example: column 0 is 120 and two more columns are 50 and 70, with a margin of 8.
            // That gives 120 + 58 + 78 = 256, and OptimalWidth becomes 274.
            for (int mnj = 1; mnj < this.treeList1.Columns.Count; mnj++)
            {
                optimalWidth += this.treeList1.Columns[mnj].Width + this.MARGIN_PER_COLUMN;
            }
            // No arguments means no rows, so the warning icon is shown. This tooltip replaces the
            // no-choice one if both cases apply.
            if (arguments.Count == 0)
            {
                this.picAlert.Visible = true;
                var superTip = new SuperToolTip();
                ToolTipTitleItem titleItem1 = superTip.Items.AddTitle(SR.ManualInput_NoDefaultMsg);
                ToolTipItem toolTipItem1 = superTip.Items.Add(SR.ManualInput_NoDefaultExplain);
                this.picAlert.SuperTip = superTip;
            }
            this.OptimalWidth = optimalWidth + 18;

            // Runs after OptimalWidth is computed, so that value is based on the widths before
            // best fit.
            this.treeList1.BestFitColumns(true);
            this.NotifyDataChanged();

            if (this.treeList1.Columns.Count > 1)
            {
                // Keyboard focus starts on the first column after the text column.
                this.treeList1.FocusedColumn = this.treeList1.GetColumnByVisibleIndex(1);
            }
            // CalculateControlSize sets Height, which raises Resize. _isInitialLayout is cleared only afterwards,
            // so Resize still centres the icon against the final height.
            this.CalculateControlSize();
            this._isInitialLayout = false;
        }

        /// <summary>
        /// Sets RequiredHeight, and with it Height, from the header height plus one row height and
        /// one pixel for each node, plus 3. Example: header 20, row 18 and 4 nodes give 20 + 19 * 4
        /// + 3 = 99.
        /// </summary>
        public void CalculateControlSize()
        {
            int rowCount = treeList1.Nodes.Count;
            TreeListViewInfo info = treeList1.ViewInfo;
            info.CalcViewInfo();
            this.RequiredHeight = info.ColumnPanelHeight + (info.RowHeight + 1) * rowCount + 3;
            // While the warning icon is shown, the height is at least the icon height plus 8,
            // which is 56 for the 48 px icon.
            int WARN_HEIGHT = this.picAlert.Height + 8;
            if (this.picAlert.Visible)
            {
                if (this.RequiredHeight < WARN_HEIGHT)
                {
                    this.RequiredHeight = WARN_HEIGHT;
                }
            }
            int HScrollHeight;
            // Room for the horizontal bar is added only when both scroll bars are visible.
            if (this.ShowHorzScroll(out HScrollHeight))
            {
                this.RequiredHeight = this.RequiredHeight + HScrollHeight;
            }
        }

        /// <summary>
        /// Hides the base member. Setting it also sets Height, which raises Resize and moves the
        /// warning icon.
        /// </summary>
        public new int RequiredHeight
        {
            get
            {
                return this._requiredHeight;
            }

            set
            {
                this._requiredHeight = value;
                this.Height = value;
            }
        }

        /// <summary>
        /// Called per cell. For column 0 it hands out a fresh clone of the template whose caption
        /// is the row's DisplayedValue, so the text sits beside the tick.
        /// </summary>
        private void CustomNodeCellEditHandler(object sender, GetCustomNodeCellEditEventArgs e)
        {
            if (e.Column == this.gridConsistentCol)
            {
                var newItem = (RepositoryItemCheckEdit) this.RepositoryItemCheckEdit1.Clone();
                string tmpValue = ((InputElementStandard) e.Node.Tag).DisplayedValue;
                newItem.Caption = tmpValue;
                e.RepositoryItem = newItem;
            }
        }

        /// <summary>
        /// Works out the width of a column in three steps: the fixed width if set, then the
        /// editor's BestFitWidth if it is not negative, and otherwise a best-width pass over all
        /// nodes.
        /// </summary>
        private int GetColumnWidth(TreeList tl, TreeListColumn column)
        {
            if (column.OptionsColumn.FixedWidth)
            {
                return column.Width;
            }
            if (column.ColumnEdit != null)
            {
                if (column.ColumnEdit.BestFitWidth > -1)
                {
                    return column.ColumnEdit.BestFitWidth;
                }
            }
            var traverser1 = new TreeListOperationColumnBestWidth(tl, column);
            // Gives the best-width pass a graphics context to measure with. The finally block
            // releases it even if the pass throws.
            tl.ViewInfo.GInfo.AddGraphics(null);
            try
            {
                tl.NodesIterator.DoOperation(traverser1);
            }
            finally
            {
                tl.ViewInfo.GInfo.ReleaseGraphics();
            }
            return traverser1.BestWidth;
        }

        /// <summary>
        /// Every layout goes through GetResults1, which picks the method for the current mode.
        /// </summary>
        public string GetResults()
        {
            return this.GetResults1();
        }

        /// <summary>
        /// Plain-list result. Ticked RealValues are joined with _itemSeparator. When custom
        /// negative text is active, unticked values are collected as a second list. Example: A and
        /// B ticked, C unticked, separator ",", positive "Use &lt;NP&gt;", negative " not
        /// &lt;NS&gt;" gives "Use A,B not C".
        /// </summary>
        private string GetResults0()
        {
            var resultSet1 = new StringBuilder();
            var multiSets = new StringBuilder();
            foreach (TreeListNode myRow in this.treeList1.Nodes)
            {
                var myValue = myRow.Tag as InputElementStandard;
                bool selected = (bool) myRow.GetValue(this.gridConsistentCol);
                if (selected)
                {
                    string setVal = myValue.RealValue;
                    if (!CommandHelper.IsNullOrEmpty(setVal))
                    {
                        if (resultSet1.Length > 0)
                        {
                            setVal = this._itemSeparator + setVal;
                        }
                        resultSet1.Append(setVal);
                    }
                }
                else
                {
                    if (!selected && this._customNegativeActive)
                    {
                        string setVal = myValue.RealValue;
                        if (!CommandHelper.IsNullOrEmpty(setVal))
                        {
                            if (multiSets.Length > 0)
                            {
                                setVal = this._itemSeparator + setVal;
                            }
                        }
                        // Empty values are still appended, which adds nothing to the text.
                        multiSets.Append(setVal);
                    }
                }
            }
            string prefix;
            if (this._customPositiveActive)
            {
                if (!CommandHelper.IsNullOrEmpty(this._customPositive))
                {
                    if (!CommandHelper.IsNullOrEmpty(resultSet1.ToString()))
                    {
                        // <NTS> is first turned into <NP>, so either placeholder in the positive
                        // text receives the ticked list.
                        prefix = this._customPositive.Replace("<NTS>", "<NP>").Replace("<NP>", resultSet1.ToString());
                    }
                    else
                    {
                        // If nothing is ticked, the positive text is dropped and the prefix is
                        // empty.
                        prefix = resultSet1.ToString();
                    }
                }
                else
                {
                    prefix = resultSet1.ToString();
                }
            }
            else
            {
                prefix = resultSet1.ToString();
            }
            string postfix;
            if (this._customNegativeActive)
            {
                if (!CommandHelper.IsNullOrEmpty(this._customNegative))
                {
                    if (!CommandHelper.IsNullOrEmpty(multiSets.ToString()))
                    {
                        // <NS> in the negative text receives the unticked list. With no unticked
                        // values, the postfix stays empty.
                        postfix = this._customNegative.Replace("<NS>", multiSets.ToString());
                    }
                    else
                    {
                        postfix = string.Empty;
                    }
                }
                else
                {
                    postfix = string.Empty;
                }
            }
            else
            {
                postfix = string.Empty;
            }

            return prefix + postfix;
        }

        /// <summary>
        /// Discrete and plain lists go to their own methods. Grid and dropdown build one templated
        /// piece per row and join the non-empty pieces with _itemSeparator.
        /// </summary>
        private string GetResults1()
        {
            var resultSet1 = new StringBuilder();
            if (this._isDiscreteList)
            {
                return this.GetResults2();
            }
            else if (this._isPlainList)
            {
                return this.GetResults0();
            }
            else
            {
                foreach (TreeListNode myRow in this.treeList1.Nodes)
                {
                    string myValue = this.GetNodeTagValue(myRow);
                    var myAdvanceValue = this.GetNodeAdvance(myRow);
                    string pattern;
                    if (this._customPositiveActive)
                    {
                        if (!CommandHelper.IsNullOrEmpty(this._customPositive))
                        {
                            pattern = this._customPositive;
                        }
                        else
                        {
                            pattern = this._extendPattern;
                        }
                    }
                    else
                    {
                        pattern = this._extendPattern;
                    }
                    // <PP> receives the row's ticked choices and <NP> the row's RealValue.
                    // Example: pattern "<NP>=<PP>", row "X", ticks S and M, record separator "/"
                    // gives "X=S/M".
                    var rowR = pattern.Replace("<NTS>", "<NP>").Replace("<PP>", myAdvanceValue);
                    // A row with no ticked choice, or only empty ones, adds nothing at all.
                    rowR = CommandHelper.IsNullOrEmpty(myAdvanceValue) ? string.Empty : rowR.Replace("<NP>", myValue);
                    // The separator goes in only between two non-empty pieces, so skipped rows
                    // leave no doubled separators.
                    if (resultSet1.Length != 0)
                    {
                        if (!CommandHelper.IsNullOrEmpty(rowR))
                        {
                            resultSet1.Append(this._itemSeparator);
                        }
                    }
                    resultSet1.Append(rowR);
                }
            }

            return resultSet1.ToString();
        }

        /// <summary>
        /// Joins the RealValues of the ticked choice columns with _recordSeparator. Choices with empty values are
        /// skipped. Example: picks S and M with _recordSeparator "/" give "S/M".
        /// </summary>
        private string GetNodeAdvance(TreeListNode node)
        {
            var resultSet0 = new StringBuilder();
            var possibleSelect = 0;
            while (possibleSelect < this._choices.Count)
            {
                // Choice i is read from column i + 1, the order in which LoadData added the grid
                // columns.
                var colIndex = possibleSelect + 1;
                var avalValue = (bool) node.GetValue(colIndex);
                if (avalValue)
                {
                    if (colIndex != this._noneColumnIndex)
                    {
                        string setVal = this._choices[possibleSelect].RealValue;
                        if (!CommandHelper.IsNullOrEmpty(setVal))
                        {
                            if (resultSet0.Length != 0)
                            {
                                resultSet0.Append(this._recordSeparator);
                            }
                            resultSet0.Append(setVal);
                        }
                    }
                }

                possibleSelect++;
            }
            return resultSet0.ToString();
        }

        private bool ShowHorzScroll(out int hSHeight)
        {
            // ScrollInfo is not public on TreeList, so it is read through reflection.
            PropertyInfo pi = this.treeList1.GetType().GetProperty(
                "ScrollInfo", BindingFlags.Instance | BindingFlags.NonPublic);

            ScrollInfo sinfo = (ScrollInfo) pi.GetValue(this.treeList1, null);

            // The height reported is the bar height plus 4 pixels of spacing.
            hSHeight = sinfo.HScroll.Height + 4;
            return sinfo.HScroll.Visible && sinfo.VScroll.Visible;
        }

        /// <summary>
        /// Returns the row's RealValue, or an empty string when the node or its Tag is null.
        /// </summary>
        private string GetNodeTagValue(TreeListNode node)
        {
            if (node != null && node.Tag != null)
            {
                var nodeTag = (InputElementStandard) node.Tag;
                return  nodeTag.RealValue;
            }
            
            return string.Empty;
        }

        /// <summary>
        /// Discrete-list result. Positives come from column _positiveColumnIndex. A row goes to the negative part only
        /// when its positive box is off and its negative box is on. Rows with only the none box
        /// ticked add nothing.
        /// </summary>
        private string GetResults2()
        {
            var resultSet1 = new StringBuilder();
            var multiSets0 = new StringBuilder();
            foreach (TreeListNode myRow in this.treeList1.Nodes)
            {
                var myValue = this.GetNodeTagValue(myRow);
                // Reads the positive and negative columns by the indexes LoadData stored in
                // discrete mode.
                bool selected = (bool) myRow.GetValue(this._positiveColumnIndex);
                bool custNegativeSelect = (bool) myRow.GetValue(this._negativeColumnIndex);
                if (selected)
                {
                    string setVal = myValue;
                    if (!CommandHelper.IsNullOrEmpty(setVal))
                    {
                        if (resultSet1.Length > 0)
                        {
                            setVal = this._itemSeparator + setVal;
                        }
                        resultSet1.Append(setVal);
                    }
                }
                else
                {
                    if ((custNegativeSelect) && (this._customNegativeActive))
                    {
                        string setVal = myValue;
                        if (!CommandHelper.IsNullOrEmpty(setVal))
                        {
                            if (multiSets0.Length > 0)
                            {
                                setVal = this._itemSeparator + setVal;
                            }
                        }
                        // Empty values are appended too, which adds nothing.
                        multiSets0.Append(setVal);
                    }
                }
            }
            string prefix;
            if (this._customPositiveActive)
            {
                if (!CommandHelper.IsNullOrEmpty(this._customPositive))
                {
                    if (!CommandHelper.IsNullOrEmpty(resultSet1.ToString()))
                    {
                        prefix = this._customPositive.Replace("<NTS>", "<NP>").Replace("<NP>", resultSet1.ToString());
                    }
                    else
                    {
                        prefix = resultSet1.ToString();
                    }
                }
                else
                {
                    prefix = resultSet1.ToString();
                }
            }
            else
            {
                prefix = resultSet1.ToString();
            }
            string postfix;
            // The negative part needs both the active flag and non-empty text. Otherwise the
            // postfix is empty.
            if (this._customNegativeActive && !CommandHelper.IsNullOrEmpty(this._customNegative))
            {
                if (!CommandHelper.IsNullOrEmpty(multiSets0.ToString()))
                {
                    postfix = this._customNegative.Replace("<NS>", multiSets0.ToString());
                }
                else
                {
                    postfix = string.Empty;
                }
            }
            else
            {
                postfix = string.Empty;
            }
            return prefix + postfix;
        }

        /// <summary>
        /// Handles tick edits as they happen. In a single-select plain list, ticking a row clears
        /// column 0 on every other row. In the other layouts, a radio tick clears every other
        /// column of the same row from column 1 up, and then the new value is written. The editor
        /// is closed and listeners are notified after each bool edit.
        /// </summary>
        private void treeList1_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            if (e.Value is bool)
            {
                bool newVal0 = (bool) e.Value;
                if (this._isPlainList && this._useRadioButtons)
                {
                    TreeListNode cNode = e.Node;
                    if (newVal0)
                    {
                        for (int nodecount = 0; nodecount < this.treeList1.Nodes.Count; nodecount++)
                        {
                            // Rows are matched by node Id, so only the edited row keeps its tick.
                            if (this.treeList1.Nodes[nodecount].Id != cNode.Id)
                            {
                                this.treeList1.Nodes[nodecount].SetValue(this.gridConsistentCol, false);
                            }
                            else
                            {
                                e.Node.SetValue(this.gridConsistentCol, newVal0);
                            }
                        }
                    }
                }
                else
                {
                    int colIndex = e.Column.VisibleIndex;
                    if (this._useRadioButtons)
                    {
                        if (newVal0)
                        {
                            // The loop starts at 1, so the text in column 0 is never cleared.
                            for (int c = 1; c < this.treeList1.Columns.Count; c++)
                            {
                                if (c != colIndex)
                                {
                                    e.Node.SetValue(c, false);
                                }
                            }
                        }
                    }
                    e.Node.SetValue(colIndex, newVal0);
                }
                this.treeList1.CloseEditor();
                NotifyDataChanged();
            }
        }

        /// <summary>
        /// When highlighting is on in the configuration, ticked cells take the configured colour.
        /// The none column is left out, so a no-choice answer is not highlighted.
        /// </summary>
        private void treeList1_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            if (this._highlightSelection)
            {
                if (e.CellValue is bool)
                {
                    if ((bool) e.CellValue)
                    {
                        if (e.Column.VisibleIndex != this._noneColumnIndex)
                        {
                            e.Appearance.BackColor = this._selectionColor;
                        }
                    }
                }
            }
        }

        private void SelectionGrid_Resize(object sender, EventArgs e)
        {
            // The icon is always centred horizontally, but vertically only while _isInitialLayout is still set.
            this.picAlert.Left = (this.Width - this.picAlert.Width) / 2;
            if (_isInitialLayout)
            {
                // Centres against RequiredHeight rather than the current height. Example:
                // RequiredHeight 99 and a 48 px icon give a top of 25.
                this.picAlert.Top = (this.RequiredHeight - this.picAlert.Height) / 2;
            }
        }

        /// <summary>
        /// Empty handler, so tooltips shown through toolTipController1 keep their default
        /// behaviour.
        /// </summary>
        private void toolTipController1_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {

        }

        /// <summary>
        /// Releases the designer components, including the tooltip controller, before the base
        /// control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the fixed part of the control: a borderless panel, the hidden 48 px warning icon
        /// and a tree list with only column 0. Column headers, the indicator, root lines and
        /// vertical lines are hidden. RepositoryItemCheckEdit1 is the template that LoadData clones
        /// for each added column. The cell, draw and resize handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            this.panelControl1 = new PanelControl();
            this.picAlert = new PictureEdit();
            this.treeList1 = new TreeList();
            this.gridConsistentCol = new TreeListColumn();
            this.RepositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            this.toolTipController1 = new ToolTipController(this.components);
            ((ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((ISupportInitialize)(this.picAlert.Properties)).BeginInit();
            ((ISupportInitialize)(this.treeList1)).BeginInit();
            ((ISupportInitialize)(this.RepositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.picAlert);
            this.panelControl1.Controls.Add(this.treeList1);
            this.panelControl1.Dock = DockStyle.Fill;
            this.panelControl1.Location = new Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new Padding(3, 2, 3, 1);
            this.panelControl1.Size = new Size(597, 288);
            this.panelControl1.TabIndex = 1;
            // 
            // picAlert
            // 
            this.picAlert.EditValue = ImageResources.warning;
            this.picAlert.Location = new Point(263, 120);
            this.picAlert.Name = "picAlert";
            this.picAlert.Properties.Appearance.BackColor = Color.White;
            this.picAlert.Properties.Appearance.Options.UseBackColor = true;
            this.picAlert.Properties.BorderStyle = BorderStyles.NoBorder;
            this.picAlert.Size = new Size(48, 48);
            toolTipTitleItem1.Text = SR.ManualInput_NoDefaultMsg;
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.picAlert.SuperTip = superToolTip1;
            this.picAlert.TabIndex = 51;
            this.picAlert.Visible = false;
            // 
            // treeList1
            // 
            this.treeList1.Columns.AddRange(new TreeListColumn[] {
            this.gridConsistentCol});
            this.treeList1.Dock = DockStyle.Fill;
            this.treeList1.Location = new Point(3, 2);
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.treeList1.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.treeList1.OptionsView.ShowColumns = false;
            this.treeList1.OptionsView.ShowIndicator = false;
            this.treeList1.OptionsView.ShowRoot = false;
            this.treeList1.OptionsView.ShowVertLines = false;
            this.treeList1.RepositoryItems.AddRange(new RepositoryItem[] {
            this.RepositoryItemCheckEdit1});
            this.treeList1.Size = new Size(591, 285);
            this.treeList1.TabIndex = 1;
            this.treeList1.ToolTipController = this.toolTipController1;
            this.treeList1.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(this.treeList1_CustomDrawNodeCell);
            this.treeList1.CellValueChanging += new CellValueChangedEventHandler(this.treeList1_CellValueChanging);
            // 
            // gridConsistentCol
            // 
            this.gridConsistentCol.MinWidth = 34;
            this.gridConsistentCol.Name = "gridConsistentCol";
            this.gridConsistentCol.OptionsColumn.AllowEdit = false;
            this.gridConsistentCol.OptionsColumn.AllowFocus = false;
            this.gridConsistentCol.OptionsColumn.AllowMove = false;
            this.gridConsistentCol.OptionsColumn.AllowSort = false;
            this.gridConsistentCol.Visible = true;
            this.gridConsistentCol.VisibleIndex = 0;
            // 
            // RepositoryItemCheckEdit1
            // 
            this.RepositoryItemCheckEdit1.AllowFocused = false;
            this.RepositoryItemCheckEdit1.AutoHeight = false;
            this.RepositoryItemCheckEdit1.AutoWidth = true;
            this.RepositoryItemCheckEdit1.Caption = "";
            this.RepositoryItemCheckEdit1.CheckStyle = CheckStyles.Radio;
            this.RepositoryItemCheckEdit1.GlyphAlignment = HorzAlignment.Near;
            this.RepositoryItemCheckEdit1.Name = "RepositoryItemCheckEdit1";
            // 
            // toolTipController1
            // 
            this.toolTipController1.GetActiveObjectInfo += new ToolTipControllerGetActiveObjectInfoEventHandler(this.toolTipController1_GetActiveObjectInfo);
            // 
            // SelectionGrid
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "SelectionGrid";
            this.Size = new Size(597, 288);
            this.Resize += new EventHandler(this.SelectionGrid_Resize);
            ((ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((ISupportInitialize)(this.picAlert.Properties)).EndInit();
            ((ISupportInitialize)(this.treeList1)).EndInit();
            ((ISupportInitialize)(this.RepositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
        }

        private IContainer components;
        private PanelControl panelControl1;
        private TreeList treeList1;
        private RepositoryItemCheckEdit RepositoryItemCheckEdit1;
        private TreeListColumn gridConsistentCol;
        private PictureEdit picAlert;
        private ToolTipController toolTipController1;

        #endregion

        #region ISelectControl Interface
        /// <summary>
        /// Exposes the control's current width through the interface.
        /// </summary>
        int ISelectionControl.Width
        {
            get
            {
                return this.Width;
            }
        }

        #endregion

    }
}
