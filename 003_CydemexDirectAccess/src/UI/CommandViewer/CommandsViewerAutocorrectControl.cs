/*
 * Specializes the shared commands viewer for autocorrect entries: a grid of abbreviation,
 * replacement, an unbound icon column and an unbound glossary-name column. The base control drives
 * most behaviour, and this class supplies its Id, icon and checked columns through property
 * overrides. It blocks text editing in wizard-import and read-only modes. It also converts its
 * column widths and first sort column to and from a CommandsGridLayout. The glossary column is
 * filled per row on request and is shown only while the show-parent checkbox is ticked.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Cydemex.DirectAccess.DataLayer;
using DevExpress.XtraGrid.Views.Base;
using Cydemex.DirectAccess.Configuration;
using DevExpress.Data;

namespace Cydemex.DirectAccess.UI.CommandViewer
{
    public partial class CommandsViewerAutocorrectControl : Cydemex.DirectAccess.UI.CommandViewer.CommandsViewerBaseControl
    {
        public CommandsViewerAutocorrectControl()
        {
            InitializeComponent();
            // Tells the base control which glossary type this viewer manages.
            _glossaryTypeManaged = GlossaryTypes.Autocorrect;
            this.SetDoubleClickTextLabel(LoadResource.MessageEditAutocorrectTip);
            this.ShowDisplayGroupButton(false);
            this.btnConvertTo.Text = LoadResource.LabelAutocorrectSection;
            this.btnConvertTo.ToolTip = LoadResource.MessageConvertAutocorrectToLabel;
            // Abbreviations typed in the grid editor are cut off at 30 characters.
            this.txtGridAutocorrectShort.MaxLength = 30;
        }

        protected override void ShowParentChanged(bool currentValue)
        {
            base.ShowParentChanged(currentValue);
            // Visibility follows the checkbox; the unbound data handler fills glossary names only
            // while this column is visible.
            this.colHiddenLocation.Visible = this.chkShowParent.Checked;
        }

        public override void StartEditing()
        {
            base.StartEditing();
            // Focusing the abbreviation column first makes the editor open in that cell of the
            // focused row.
            this.flatASCView.FocusedColumn = this.colAutocorrectShort;
            this.flatASCView.ShowEditor();
        }

        protected override DevExpress.XtraGrid.Columns.GridColumn IdColumn
        {
            get
            {
                return colHiddenASCId;
            }
        }

        protected override DevExpress.XtraGrid.Columns.GridColumn IconColumn
        {
            get
            {
                return colASClickerIcon;
            }
        }
        
        protected override DevExpress.XtraGrid.Columns.GridColumn CheckedColumn
        {
            get
            {
                return colActive;
            }
        }
        

        private void flatASCView_HiddenEditor(object sender, EventArgs e)
        {
            return;
        }

        private void flatASCView_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            return;
        }

        public override void RegisterGridEvents()
        {
            base.RegisterGridEvents();
            // In wizard import both text columns lose editing after the base registers its events,
            // and double-click creation is also skipped below.
            if (IsWizardImport)
            {
                colAutocorrectShort.OptionsColumn.AllowEdit = false;
                colAutocorrectHint.OptionsColumn.AllowEdit = false;
            }
        }

        private void flatCommandsView_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            try
            {
                if (e.Column == colHiddenLocation)
                {
                    // Skips the lookup while the column is hidden; rows that are not ICommandInfo,
                    // or have no glossary, leave the cell empty.
                    if (this.colHiddenLocation.Visible)
                    {
                        ICommandInfo command = e.Row as ICommandInfo;
                        if (command != null)
                        {
                            if (command.Glossary != null)
                                e.Value = command.Glossary.GlossaryName;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failing row is logged instead of letting the exception escape the grid event.
                LogLibrary.Logger.Main.LogException("flatCommandsView_CustomUnboundColumnData", ex);
            }
        }

        private void flatCommandsView_DoubleClick(object sender, EventArgs e)
        {
            if (IsWizardImport)
            {
                return;
            }
            // The screen cursor position is converted to grid coordinates so it can be hit-tested
            // against the view.
            Point pt = this.gridCommands.PointToClient(GetCursorPosition());
            DevExpress.XtraGrid.Views.Grid.GridView view = this.GetDefaultGridView();
            if (view != null)
            {
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = view.CalcHitInfo(pt);
                // A negative row handle means the click was not on a regular data row; header
                // clicks are excluded, so double-clicking empty grid space asks for a new command.
                if (info.RowHandle < 0)
                {
                    if (info.HitTest != DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.Column)
                        NotifyCommandCreate();
                }
            }
        }

        public override void RestoreGridLayout(CommandsGridLayout layout)
        {
            try
            {
                // The flag is raised before the null check, and the finally block clears it on
                // every path, including the early return.
                this._restoringGridLayout = true;
                if (layout == null)
                    return;
                //Fill the widths.
                this.colAutocorrectHint.Width = layout.HintWidth;
                this.colAutocorrectShort.Width = layout.ShortWidth;
                // A saved width of zero keeps the current width; GetGridLayout leaves it unset
                // when the glossary column was hidden.
                if (layout.ParentWidth > 0)
                {
                    this.colHiddenLocation.Width = layout.ParentWidth;
                }
                if (!Helpers.CommandHelper.IsNullOrEmpty(layout.ColumnToOrder))
                {
                    string colToShort = layout.ColumnToOrder;
                    DevExpress.XtraGrid.Columns.GridColumn column = null;
                    // The saved name is matched against each column's Name; an unknown name leaves
                    // the current sorting untouched.
                    if (colToShort == colAutocorrectHint.Name)
                        column = colAutocorrectHint;
                    else if (colToShort == colAutocorrectShort.Name)
                        column = colAutocorrectShort;
                    else if (colToShort == colHiddenLocation.Name)
                        column = colHiddenLocation;
                    //Check if there is a column to short.
                    if (column != null)
                    {
                        // Clearing first makes the restored column the only sort, replacing the
                        // designer's ascending abbreviation sort.
                        this.flatASCView.ClearSorting();
                        column.SortIndex = 0;
                        column.SortOrder = layout.OrderDesc ? DevExpress.Data.ColumnSortOrder.Descending
                            : DevExpress.Data.ColumnSortOrder.Ascending;
                    }
                }
            }
            finally
            {
                this._restoringGridLayout = false;
            }
        }

        public override CommandsGridLayout GetGridLayout()
        {
            CommandsGridLayout layout = new CommandsGridLayout();
            // VisibleWidth records the width actually shown, which RestoreGridLayout writes back
            // into Width.
            layout.HintWidth = this.colAutocorrectHint.VisibleWidth;
            layout.ShortWidth = this.colAutocorrectShort.VisibleWidth;
            if (this.colHiddenLocation.Visible)
            {
                layout.ParentWidth = this.colHiddenLocation.VisibleWidth;
            }
            // Only the first sorted column is saved, so any secondary sort is lost on restore.
            if (this.flatASCView.SortedColumns.Count > 0)
            {
                DevExpress.XtraGrid.Columns.GridColumn column = this.flatASCView.SortedColumns[0];
                layout.ColumnToOrder = column.Name;
                layout.OrderDesc = (column.SortOrder == DevExpress.Data.ColumnSortOrder.Descending);
            }
            return layout;
        }

        private void repoMemoCommands_EditorKeyDown(object sender, KeyEventArgs e)
        {
            // KeyData must equal plain Enter, so modified keys such as Shift+Enter pass through;
            // marking it handled stops the memo editor from inserting a line break.
            if (e.KeyData == Keys.Enter)
            {
                //Just like the gird, if enter is pressed close the editor.
                e.Handled = true;
                this.flatASCView.CloseEditor();
            }
        }

        public override void SetReadOnly()
        {
            base.SetReadOnly();
            // Same restriction as wizard import, applied after the base makes its own read-only
            // changes.
            colAutocorrectShort.OptionsColumn.AllowEdit = false;
            colAutocorrectHint.OptionsColumn.AllowEdit = false;
        }
    }
}
