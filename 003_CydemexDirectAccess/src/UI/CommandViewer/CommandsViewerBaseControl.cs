using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI.Events;

namespace Cydemex.DirectAccess.UI.CommandViewer
{
    /// <summary>
    /// The list of the phrases of the selected glossaries: a filter box and options above a grid
    /// whose view the derived list supplies (standard phrases or autocorrect entries). It keeps
    /// the phrases attached, filters them by the text typed, tells the manager about selection,
    /// editing, deleting, creating and drops, and starts dragging phrases to the glossary tree.
    /// </summary>
    public class CommandsViewerBaseControl : XtraUserControl, ICommandsViewerControl
    {
        /// <summary>
        /// Drag-and-drop format of phrases dragged out of the list (a List of ICommandInfo).
        /// </summary>
        public const string CommandsDataFormat = "Cydemex.DirectAccess.Commands";

        protected GridControl gridCommands;
        protected SimpleButton btnConvertTo;
        protected SimpleButton btnDisplayGroup;
        protected CheckEdit chkShowParent;
        protected TextEdit txtFilter;
        protected LabelControl lblDoubleClick;
        protected PanelControl panelTop;

        protected GlossaryTypes _glossaryTypeManaged = GlossaryTypes.Autosuggest;
        protected bool _restoringGridLayout;

        private IList _allCommands = new List<Command>();
        private bool _isGroup;
        private bool _isWizardImport;
        private bool _readOnly;
        private bool _gridEventsRegistered;
        private int _updateCount;
        private ImageCollection _images;
        private List<ICommandInfo> _lastSelection = new List<ICommandInfo>();
        private Point _dragStart = Point.Empty;

        #region Events

        public event EventHandler<SelectionEventArgs> OnSelectionChange;
        public event EventHandler OnCommandsListFocusedPane;
        public event EventHandler OnCommandExecute;
        public event EventHandler OnCommandEdit;
        public event EventHandler OnCommandDelete;
        public event EventHandler OnCommandCreate;
        public event EventHandler OnSelectAllGlossaries;
        public event EventHandler<AbstractDragDropEventArgs> OnCommandsViewerDragAndDrop;
        public event EventHandler<ShowHotkeyEventArgs> OnShowHotkeyForm;
        public event EventHandler<ShowGroupInGlossaryEventArgs> OnShowGroupInGlossaryChanged;
        public event EventHandler OnChangeGlossaryType;
        public event EventHandler OnSaveRequest;
        public event EventHandler<Events.PopupEventArgs> OnShowPopupRequest;

        #endregion

        public CommandsViewerBaseControl()
        {
            InitializeBaseComponent();
        }

        private void InitializeBaseComponent()
        {
            this.panelTop = new PanelControl();
            this.txtFilter = new TextEdit();
            this.chkShowParent = new CheckEdit();
            this.btnDisplayGroup = new SimpleButton();
            this.btnConvertTo = new SimpleButton();
            this.lblDoubleClick = new LabelControl();
            this.gridCommands = new GridControl();
            this.SuspendLayout();

            this.txtFilter.Location = new Point(4, 4);
            this.txtFilter.Size = new Size(160, 20);
            this.txtFilter.Name = "txtFilter";
            this.txtFilter.TextChanged += this.txtFilter_TextChanged;
            this.chkShowParent.Location = new Point(170, 4);
            this.chkShowParent.Size = new Size(120, 20);
            this.chkShowParent.Name = "chkShowParent";
            this.chkShowParent.CheckedChanged += this.chkShowParent_CheckedChanged;
            this.btnDisplayGroup.Location = new Point(296, 3);
            this.btnDisplayGroup.Size = new Size(90, 22);
            this.btnDisplayGroup.Name = "btnDisplayGroup";
            this.btnDisplayGroup.Click += this.btnDisplayGroup_Click;
            this.btnConvertTo.Location = new Point(392, 3);
            this.btnConvertTo.Size = new Size(110, 22);
            this.btnConvertTo.Name = "btnConvertTo";
            this.btnConvertTo.Click += this.btnConvertTo_Click;
            this.lblDoubleClick.Location = new Point(508, 7);
            this.lblDoubleClick.Size = new Size(200, 13);
            this.lblDoubleClick.Name = "lblDoubleClick";
            this.panelTop.Controls.Add(this.txtFilter);
            this.panelTop.Controls.Add(this.chkShowParent);
            this.panelTop.Controls.Add(this.btnDisplayGroup);
            this.panelTop.Controls.Add(this.btnConvertTo);
            this.panelTop.Controls.Add(this.lblDoubleClick);
            this.panelTop.Dock = DockStyle.Top;
            this.panelTop.Height = 28;
            this.panelTop.Name = "panelTop";

            this.gridCommands.Dock = DockStyle.Fill;
            this.gridCommands.Name = "gridCommands";
            this.gridCommands.AllowDrop = true;
            this.gridCommands.DragEnter += this.gridCommands_DragOver;
            this.gridCommands.DragOver += this.gridCommands_DragOver;
            this.gridCommands.DragDrop += this.gridCommands_DragDrop;
            this.gridCommands.Enter += this.gridCommands_Enter;
            foreach (Control child in this.gridCommands.Controls)
            {
                child.AllowDrop = true;
                child.DragEnter += this.gridCommands_DragOver;
                child.DragOver += this.gridCommands_DragOver;
                child.DragDrop += this.gridCommands_DragDrop;
            }

            this.Controls.Add(this.gridCommands);
            this.Controls.Add(this.panelTop);
            this.Size = new Size(600, 300);
            this.ResumeLayout(false);
        }

        #region Members for the derived lists

        /// <summary>
        /// The column holding the phrase id; the derived list names it.
        /// </summary>
        protected virtual GridColumn IdColumn
        {
            get { return null; }
        }

        /// <summary>
        /// The unbound column showing the phrase's icon.
        /// </summary>
        protected virtual GridColumn IconColumn
        {
            get { return null; }
        }

        /// <summary>
        /// The column of the check box used to pick phrases (in the import wizard).
        /// </summary>
        protected virtual GridColumn CheckedColumn
        {
            get { return null; }
        }

        protected GridView GetDefaultGridView()
        {
            return gridCommands.DefaultView as GridView;
        }

        protected Point GetCursorPosition()
        {
            return Control.MousePosition;
        }

        protected void SetDoubleClickTextLabel(string text)
        {
            lblDoubleClick.Text = text ?? string.Empty;
        }

        protected void ShowDisplayGroupButton(bool visible)
        {
            btnDisplayGroup.Visible = visible;
        }

        protected void NotifyCommandCreate()
        {
            Raise(OnCommandCreate);
        }

        protected virtual void ShowParentChanged(bool currentValue)
        {
            EventHandler<ShowGroupInGlossaryEventArgs> handler = OnShowGroupInGlossaryChanged;
            if (handler != null && !_restoringGridLayout)
                handler(this, new ShowGroupInGlossaryEventArgs(currentValue));
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        #endregion

        #region ICommandsViewerControl

        public bool IsWizardImport
        {
            get { return _isWizardImport; }
            set { _isWizardImport = value; }
        }

        public bool ShowParentColumn
        {
            get { return chkShowParent.Checked; }
            set { chkShowParent.Checked = value; }
        }

        public void IsInWizard(bool inWizard)
        {
            IsWizardImport = inWizard;
            panelTop.Visible = !inWizard;
            GridColumn check = CheckedColumn;
            if (check != null)
                check.Visible = inWizard;
        }

        public void AttachToDatasource(object source)
        {
            AttachToDatasource(source, false);
        }

        /// <summary>
        /// Shows the phrases of the list (any list of phrases); null empties the grid.
        /// </summary>
        public void AttachToDatasource(object source, bool isGroup)
        {
            _isGroup = isGroup;
            IEnumerable items = source as IEnumerable;
            _allCommands = items == null ? new List<Command>() : items.Cast<object>().OfType<Command>().ToList();
            ApplyFilter();
        }

        public object GetDataSource()
        {
            return gridCommands.DataSource;
        }

        public void DetachDatasource()
        {
            _allCommands = new List<Command>();
            gridCommands.DataSource = null;
            _lastSelection = new List<ICommandInfo>();
        }

        public void RefreshData()
        {
            GridView view = GetDefaultGridView();
            if (view != null)
                view.RefreshData();
        }

        public void StartUpdate()
        {
            _updateCount++;
        }

        public void EndUpdate()
        {
            if (_updateCount > 0)
                _updateCount--;
            if (_updateCount == 0)
                RaiseSelectionChange(true);
        }

        public List<ICommandInfo> GetSelectedItems()
        {
            GridView view = GetDefaultGridView();
            var list = new List<ICommandInfo>();
            if (view == null)
                return list;
            foreach (int handle in view.GetSelectedRows().OrderBy(h => h))
            {
                ICommandInfo command = view.GetRow(handle) as ICommandInfo;
                if (command != null)
                    list.Add(command);
            }
            if (list.Count == 0)
            {
                ICommandInfo focused = GetFocusedtem();
                if (focused != null)
                    list.Add(focused);
            }
            return list;
        }

        public ICommandInfo GetFocusedtem()
        {
            GridView view = GetDefaultGridView();
            return view == null ? null : view.GetFocusedRow() as ICommandInfo;
        }

        public void SelectCommands(List<ICommandInfo> commands)
        {
            GridView view = GetDefaultGridView();
            if (view == null || commands == null)
                return;
            view.ClearSelection();
            bool focused = false;
            for (int handle = 0; handle < view.RowCount; handle++)
            {
                ICommandInfo row = view.GetRow(handle) as ICommandInfo;
                if (row != null && commands.Any(c => SameCommand(c, row)))
                {
                    if (!focused)
                    {
                        view.FocusedRowHandle = handle;
                        view.ClearSelection();
                        focused = true;
                    }
                    view.SelectRow(handle);
                }
            }
            RaiseSelectionChange(true);
        }

        public void SelectCommand(ICommandInfo command)
        {
            if (command == null)
                return;
            SelectCommands(new List<ICommandInfo> { command });
        }

        public void FocusCommand(ICommandInfo command)
        {
            SelectCommand(command);
        }

        public void SelectAll()
        {
            GridView view = GetDefaultGridView();
            if (view == null)
                return;
            view.SelectAll();
            RaiseSelectionChange(true);
        }

        public void ShowGroupColumn(bool visible)
        {
            btnDisplayGroup.Visible = visible && btnDisplayGroup.Visible;
        }

        public int GetFirstSelectedRowIndex()
        {
            GridView view = GetDefaultGridView();
            if (view == null)
                return -1;
            int[] rows = view.GetSelectedRows();
            return rows.Length > 0 ? rows.Min() : view.FocusedRowHandle;
        }

        public void SetFocusedRowIndex(int rowtofocus)
        {
            GridView view = GetDefaultGridView();
            if (view == null || view.RowCount == 0)
                return;
            int handle = Math.Max(0, Math.Min(rowtofocus, view.RowCount - 1));
            view.FocusedRowHandle = handle;
            view.ClearSelection();
            view.SelectRow(handle);
            RaiseSelectionChange(true);
        }

        public int GetFirstRowIndex()
        {
            GridView view = GetDefaultGridView();
            return view == null ? 0 : view.TopRowIndex;
        }

        public void SetFirstRowIndex(int firstrowindex)
        {
            GridView view = GetDefaultGridView();
            if (view != null && firstrowindex >= 0 && firstrowindex < view.RowCount)
                view.TopRowIndex = firstrowindex;
        }

        public virtual void RegisterGridEvents()
        {
            GridView view = GetDefaultGridView();
            if (view == null || _gridEventsRegistered)
                return;
            view.FocusedRowChanged += view_FocusedRowChanged;
            view.CustomUnboundColumnData += view_CustomUnboundColumnData;
            view.CellValueChanged += view_CellValueChanged;
            view.KeyDown += view_KeyDown;
            view.KeyUp += view_KeyUp;
            view.MouseDown += view_MouseDown;
            view.MouseUp += view_MouseUp;
            view.MouseMove += view_MouseMove;
            view.DoubleClick += view_DoubleClick;
            _gridEventsRegistered = true;
        }

        public virtual void DeregisterGridEvents()
        {
            GridView view = GetDefaultGridView();
            if (view == null || !_gridEventsRegistered)
                return;
            view.FocusedRowChanged -= view_FocusedRowChanged;
            view.CustomUnboundColumnData -= view_CustomUnboundColumnData;
            view.CellValueChanged -= view_CellValueChanged;
            view.KeyDown -= view_KeyDown;
            view.KeyUp -= view_KeyUp;
            view.MouseDown -= view_MouseDown;
            view.MouseUp -= view_MouseUp;
            view.MouseMove -= view_MouseMove;
            view.DoubleClick -= view_DoubleClick;
            _gridEventsRegistered = false;
        }

        public virtual CommandsGridLayout GetGridLayout()
        {
            return new CommandsGridLayout();
        }

        public virtual void RestoreGridLayout(CommandsGridLayout layout)
        {
        }

        public void SetImageCollection(ImageCollection imgColl)
        {
            _images = imgColl;
            GridView view = GetDefaultGridView();
            if (view != null)
                view.Images = imgColl;
        }

        public void ClearFilters()
        {
            ClearFilterBox();
        }

        public void ClearFilterBox()
        {
            if (txtFilter.Text.Length > 0)
                txtFilter.Text = string.Empty;
        }

        public int GetCheckedItemCount()
        {
            return GetCheckedItems().Count();
        }

        public IEnumerable<Command> GetCheckedItems()
        {
            return _allCommands.OfType<Command>().Where(c => c.IsChecked).ToList();
        }

        /// <summary>
        /// Starts editing the focused phrase in the grid.
        /// </summary>
        public virtual void StartEditing()
        {
            if (_readOnly)
                return;
            GridView view = GetDefaultGridView();
            if (view != null && view.FocusedRowHandle < 0 && view.RowCount > 0)
                view.FocusedRowHandle = 0;
            gridCommands.Focus();
        }

        public void SetFocused()
        {
            gridCommands.Focus();
        }

        public virtual void SetReadOnly()
        {
            _readOnly = true;
            btnConvertTo.Enabled = false;
        }

        #endregion

        #region Filter and selection

        /// <summary>
        /// Shows the attached phrases whose abbreviation, description or text holds the filter
        /// text (case does not matter).
        /// </summary>
        private void ApplyFilter()
        {
            string filter = txtFilter.Text.Trim();
            IList shown = _allCommands;
            if (filter.Length > 0)
            {
                shown = _allCommands.OfType<ICommandInfo>().Where(c => Matches(c, filter)).OfType<Command>().ToList();
            }
            RegisterGridEvents();
            gridCommands.DataSource = shown;
            RaiseSelectionChange(true);
        }

        private static bool Matches(ICommandInfo command, string filter)
        {
            return Contains(command.Short, filter) || Contains(command.Hint, filter) || Contains(command.ExpansionInPlainText, filter);
        }

        private static bool Contains(string text, string part)
        {
            return text != null && text.IndexOf(part, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        private static bool SameCommand(ICommandInfo a, ICommandInfo b)
        {
            if (ReferenceEquals(a, b))
                return true;
            return a != null && b != null && a.Id != 0 && a.Id == b.Id;
        }

        public bool IsFiltered
        {
            get { return txtFilter.Text.Trim().Length > 0; }
        }

        private void RaiseSelectionChange(bool force)
        {
            if (_updateCount > 0)
                return;
            List<ICommandInfo> selection = GetSelectedItems();
            if (!force && selection.Count == _lastSelection.Count && selection.Zip(_lastSelection, SameCommand).All(x => x))
                return;
            _lastSelection = selection;
            EventHandler<SelectionEventArgs> handler = OnSelectionChange;
            if (handler == null)
                return;
            var args = new SelectionEventArgs();
            args.SelectedItems = selection;
            args.FocusedItem = GetFocusedtem();
            args.IsFiltered = IsFiltered;
            GridView view = GetDefaultGridView();
            args.ItemsCount = view == null ? 0 : view.RowCount;
            handler(this, args);
        }

        #endregion

        #region Handlers

        private void txtFilter_TextChanged(object sender, EventArgs e)
        {
            ApplyFilter();
        }

        private void chkShowParent_CheckedChanged(object sender, EventArgs e)
        {
            ShowParentChanged(chkShowParent.Checked);
        }

        private void btnDisplayGroup_Click(object sender, EventArgs e)
        {
            Raise(OnSelectAllGlossaries);
        }

        private void btnConvertTo_Click(object sender, EventArgs e)
        {
            if (!_readOnly)
                Raise(OnChangeGlossaryType);
        }

        private void gridCommands_Enter(object sender, EventArgs e)
        {
            Raise(OnCommandsListFocusedPane);
        }

        private void view_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            RaiseSelectionChange(false);
        }

        private void view_CustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (!e.IsGetData || e.Column == null || e.Column != IconColumn)
                return;
            ICommandInfo command = e.Row as ICommandInfo;
            if (command == null || _images == null)
                return;
            int index = command.ImageIndex;
            if (index >= 0 && index < _images.Images.Count)
                e.Value = _images.Images[index];
        }

        /// <summary>
        /// A phrase edited in the grid is saved, and shown again in the details panel (whose copy
        /// of the old values would otherwise be written back when the focus moves on).
        /// </summary>
        private void view_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (_isWizardImport || _readOnly)
                return;
            Raise(OnSaveRequest);
            RaiseSelectionChange(true);
        }

        private void view_KeyDown(object sender, KeyEventArgs e)
        {
            GridView view = GetDefaultGridView();
            if (view != null && view.IsEditing)
                return;
            if (e.KeyCode == Keys.Delete && !_readOnly && !_isWizardImport)
            {
                e.Handled = true;
                Raise(OnCommandDelete);
            }
            else if (e.KeyCode == Keys.Enter && !_isWizardImport)
            {
                e.Handled = true;
                Raise(e.Control ? OnCommandExecute : OnCommandEdit);
            }
            else if (e.KeyCode == Keys.Insert && !_readOnly && !_isWizardImport)
            {
                e.Handled = true;
                NotifyCommandCreate();
            }
            else if (e.Control && e.KeyCode == Keys.A)
            {
                e.Handled = true;
                SelectAll();
            }
        }

        private void view_KeyUp(object sender, KeyEventArgs e)
        {
            RaiseSelectionChange(false);
        }

        private void view_MouseDown(object sender, MouseEventArgs e)
        {
            _dragStart = e.Button == MouseButtons.Left ? e.Location : Point.Empty;
        }

        private void view_MouseUp(object sender, MouseEventArgs e)
        {
            _dragStart = Point.Empty;
            RaiseSelectionChange(false);
            if (e.Button == MouseButtons.Right && !_isWizardImport)
            {
                EventHandler<Events.PopupEventArgs> handler = OnShowPopupRequest;
                if (handler != null)
                {
                    var args = new Events.PopupEventArgs();
                    args.MousePosition = Control.MousePosition;
                    args.IsMultiselection = GetSelectedItems().Count > 1;
                    handler(this, args);
                }
            }
        }

        /// <summary>
        /// Dragging the selected phrases out of the list (to a glossary of the tree).
        /// </summary>
        private void view_MouseMove(object sender, MouseEventArgs e)
        {
            if (_dragStart == Point.Empty || e.Button != MouseButtons.Left || _readOnly || _isWizardImport)
                return;
            Size drag = SystemInformation.DragSize;
            if (Math.Abs(e.X - _dragStart.X) < drag.Width && Math.Abs(e.Y - _dragStart.Y) < drag.Height)
                return;
            _dragStart = Point.Empty;
            List<ICommandInfo> selection = GetSelectedItems();
            if (selection.Count == 0)
                return;
            var data = new DataObject();
            data.SetData(CommandsDataFormat, selection);
            data.SetData(DataFormats.UnicodeText, string.Join(Environment.NewLine, selection.Select(c => c.ExpansionInPlainText)));
            gridCommands.DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move);
        }

        private void view_DoubleClick(object sender, EventArgs e)
        {
            if (_isWizardImport)
                return;
            if (GetFocusedtem() != null)
                Raise(OnCommandEdit);
        }

        private void gridCommands_DragOver(object sender, DragEventArgs e)
        {
            if (_readOnly || _isWizardImport || e.Data.GetDataPresent(CommandsDataFormat))
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            if (e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent(DataFormats.Text)
                || e.Data.GetDataPresent(DataFormats.UnicodeText) || e.Data.GetDataPresent(DataFormats.Rtf))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Text or files dropped on the list become phrases of the glossary shown (the manager
        /// knows which one that is).
        /// </summary>
        private void gridCommands_DragDrop(object sender, DragEventArgs e)
        {
            if (_readOnly || _isWizardImport)
                return;
            AbstractDragDropEventArgs args = CreateDropArgs(e.Data);
            EventHandler<AbstractDragDropEventArgs> handler = OnCommandsViewerDragAndDrop;
            if (args != null && handler != null)
                handler(this, args);
        }

        /// <summary>
        /// What a drop on the list means: files, or text (with its RTF when there is some).
        /// </summary>
        public static AbstractDragDropEventArgs CreateDropArgs(IDataObject data)
        {
            if (data == null || data.GetDataPresent(CommandsDataFormat))
                return null;
            if (data.GetDataPresent(DataFormats.FileDrop))
            {
                var files = data.GetData(DataFormats.FileDrop) as string[];
                if (files != null && files.Length > 0)
                    return new FilesDragDropEventArgs(null, files.ToList());
            }
            string plain = data.GetData(DataFormats.UnicodeText) as string ?? data.GetData(DataFormats.Text) as string;
            string rich = data.GetData(DataFormats.Rtf) as string;
            if (!string.IsNullOrEmpty(plain) || !string.IsNullOrEmpty(rich))
                return new TextDragDropEventArgs(null, plain ?? string.Empty, rich);
            return null;
        }

        /// <summary>
        /// Asks the manager for a new hotkey for the focused phrase and gives it to the phrase
        /// when confirmed.
        /// </summary>
        public void ShowHotkeyForm()
        {
            ICommandInfo command = GetFocusedtem();
            EventHandler<ShowHotkeyEventArgs> handler = OnShowHotkeyForm;
            if (command == null || handler == null || _readOnly)
                return;
            var args = new ShowHotkeyEventArgs(command.Hotkey.HasValue ? command.Hotkey.Value : 0);
            handler(this, args);
            if (!args.ConfirmChange)
                return;
            command.Hotkey = args.NewHotkey == 0 ? (int?)null : args.NewHotkey;
            RefreshData();
            Raise(OnSaveRequest);
        }

        #endregion
    }
}
