// Stand-in for the DevExpress library (DevExpress.XtraGrid: grid control, grid view, columns, hit
// info), built on plain Windows Forms: the grid control hosts a DataGridView in virtual mode that
// shows the rows of its DataSource, in the view's order, in the columns the view defines.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>A level of the (master-detail) level tree; the grid shows only the main view.</summary>
    public class GridLevelNode
    {
        public GridLevelNode() { Nodes = new List<GridLevelNode>(); }
        public string RelationName { get; set; }
        public BaseView LevelTemplate { get; set; }
        public List<GridLevelNode> Nodes { get; }
    }

    public class GridLevelTree : GridLevelNode { }

    /// <summary>The grid: shows the rows of DataSource through its MainView.</summary>
    [ToolboxItem(false)]
    public class GridControl : Control, ISupportInitialize
    {
        object dataSource;
        BaseView mainView;
        int initCount;
        internal readonly GridDataGridView Grid;

        public GridControl()
        {
            Grid = new GridDataGridView(this) { Dock = DockStyle.Fill };
            Controls.Add(Grid);
            ViewCollection = new List<BaseView>();
            RepositoryItems = new List<RepositoryItem>();
            LevelTree = new GridLevelTree();
            Grid.KeyDown += (s, e) => OnKeyDown(e);
            Grid.KeyUp += (s, e) => OnKeyUp(e);
            Grid.KeyPress += (s, e) => OnKeyPress(e);
            Grid.MouseDown += (s, e) => OnMouseDown(Translate(e));
            Grid.MouseUp += (s, e) => OnMouseUp(Translate(e));
            Grid.MouseMove += (s, e) => OnMouseMove(Translate(e));
            Grid.MouseEnter += (s, e) => OnMouseEnter(e);
            Grid.MouseLeave += (s, e) => OnMouseLeave(e);
            Grid.Click += (s, e) => OnClick(e);
            Grid.DoubleClick += (s, e) => OnDoubleClick(e);
            Grid.GotFocus += (s, e) => OnGotFocus(e);
            Grid.LostFocus += (s, e) => OnLostFocus(e);
            Grid.EditingControlShowing += (s, e) =>
            {
                e.Control.KeyDown -= EditorKeyDownForward;
                e.Control.KeyDown += EditorKeyDownForward;
            };
        }

        MouseEventArgs Translate(MouseEventArgs e)
        {
            var p = PointToClient(Grid.PointToScreen(e.Location));
            return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }

        void EditorKeyDownForward(object sender, KeyEventArgs e) { EditorKeyDown?.Invoke(this, e); }

        /// <summary>A list, IListSource (DataTable, DataSet) or enumerable whose items are the rows.</summary>
        [AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; RefreshDataSource(); }
        }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value) return;
                mainView = value;
                if (value != null)
                {
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                    if (value.GridControl != this) value.GridControl = this;
                }
                RefreshDataSource();
            }
        }

        /// <summary>The view shown (MainView), or the first view of the collection.</summary>
        public BaseView DefaultView { get { return mainView ?? ViewCollection.FirstOrDefault(); } }
        public BaseView FocusedView { get { return DefaultView; } }
        public List<BaseView> ViewCollection { get; }
        public List<RepositoryItem> RepositoryItems { get; }
        public GridLevelTree LevelTree { get; }
        public ToolTipController ToolTipController { get; set; }
        public bool UseEmbeddedNavigator { get; set; }

        /// <summary>Raised for keys pressed in a cell editor.</summary>
        public event KeyEventHandler EditorKeyDown;

        internal bool IsLoading { get { return initCount > 0; } }
        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0) initCount--; if (initCount == 0) RefreshDataSource(); }
        public void ForceInitialize() { RefreshDataSource(); }

        /// <summary>Reads the data source again.</summary>
        public void RefreshDataSource()
        {
            var v = DefaultView as ColumnView;
            if (v != null && !IsLoading) v.DataChanged();
        }

        /// <summary>The rows of the data source, in list order.</summary>
        internal IList GetList()
        {
            object ds = dataSource;
            var ls = ds as IListSource;
            if (ls != null) ds = ls.GetList();
            var list = ds as IList;
            if (list != null) return list;
            var en = ds as IEnumerable;
            if (en != null && !(ds is string)) return en.Cast<object>().ToList();
            return new object[0];
        }

        public new void Refresh() { base.Refresh(); Grid.Invalidate(); }
    }

    /// <summary>The DataGridView inside a grid control.</summary>
    internal sealed class GridDataGridView : DataGridView
    {
        public GridDataGridView(GridControl owner)
        {
            Owner = owner;
            VirtualMode = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AutoGenerateColumns = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            RowHeadersVisible = true;
            RowHeadersWidth = 20;
            BackgroundColor = SystemColors.Window;
            BorderStyle = System.Windows.Forms.BorderStyle.None;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            StandardTab = true;
        }
        public GridControl Owner { get; }

        /// <summary>Mono's grid throws scrolling to its new current cell while it has no room to show a row.</summary>
        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            try { return base.ProcessDataGridViewKey(e); }
            catch (ArgumentOutOfRangeException) when (DisplayedRowCount(false) == 0) { return true; }
        }

        /// <summary>
        /// Mono's grid ends an open edit on Leave by dropping its editing control, which holds the
        /// focus, so the control being entered never gets it: it is given that control afterwards.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            bool editing = IsCurrentCellInEditMode;
            base.OnLeave(e);
            var form = FindForm();
            if (!editing || form == null) return;
            BeginInvoke((Action)(() =>
            {
                Control c = form;
                while (c is ContainerControl && ((ContainerControl)c).ActiveControl != null) c = ((ContainerControl)c).ActiveControl;
                if (!c.Focused && !Focused) c.Focus();
            }));
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        internal Action Changed = delegate { };
        bool allowEdit = true, readOnly, allowSize = true, allowMove = true, showCaption = true, fixedWidth;
        DefaultBoolean allowSort = DefaultBoolean.Default;
        public bool AllowEdit { get { return allowEdit; } set { allowEdit = value; Changed(); } }
        public bool AllowFocus { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; } = true;
        public bool AllowMove { get { return allowMove; } set { allowMove = value; Changed(); } }
        public bool AllowShowHide { get; set; } = true;
        public bool AllowSize { get { return allowSize; } set { allowSize = value; Changed(); } }
        public DefaultBoolean AllowSort { get { return allowSort; } set { allowSort = value; Changed(); } }
        public bool FixedWidth { get { return fixedWidth; } set { fixedWidth = value; Changed(); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Changed(); } }
        public bool ShowCaption { get { return showCaption; } set { showCaption = value; Changed(); } }
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool TabStop { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    /// <summary>A column of a grid view: the field it shows, its caption, width, order and sort.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class GridColumn : Component
    {
        string caption = string.Empty, fieldName = string.Empty, toolTip;
        int visibleIndex = -1, width = 75, minWidth = 20, maxWidth;
        ColumnSortOrder sortOrder;
        int sortIndex = -1;
        RepositoryItem columnEdit;
        UnboundColumnType unboundType;
        StringAlignment imageAlignment = StringAlignment.Near;

        public GridColumn()
        {
            OptionsColumn = new OptionsColumn { Changed = OnChanged };
            OptionsFilter = new OptionsColumnFilter();
            AppearanceCell = new AppearanceObject();
            AppearanceHeader = new AppearanceObject();
            Name = string.Empty;
        }

        public ColumnView View { get; internal set; }
        public string Name { get; set; }
        [Localizable(true)]
        public string Caption { get { return caption; } set { caption = value ?? string.Empty; OnChanged(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? string.Empty; if (View != null) View.DataChanged(); } }
        [Localizable(true)]
        public string ToolTip { get { return toolTip; } set { toolTip = value; OnChanged(); } }
        /// <summary>Position among the visible columns; -1 hides the column.</summary>
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value < 0 ? -1 : value; if (View != null) View.ColumnsChanged(); } }
        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                VisibleIndex = value ? (View == null ? 0 : View.Columns.Count(c => c.Visible)) : -1;
            }
        }
        public int Width { get { return width; } set { width = Clamp(value); OnChanged(); } }
        public int MinWidth { get { return minWidth; } set { minWidth = Math.Max(0, value); OnChanged(); } }
        public int MaxWidth { get { return maxWidth; } set { maxWidth = Math.Max(0, value); OnChanged(); } }
        /// <summary>The width the column is shown with (0 when hidden).</summary>
        public int VisibleWidth
        {
            get
            {
                if (!Visible) return 0;
                var dc = GridColumnOf();
                return dc != null ? dc.Width : width;
            }
        }
        public int AbsoluteIndex { get { return View == null ? -1 : View.Columns.IndexOf(this); } }
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; if (View != null) View.ColumnsChanged(); } }
        public UnboundColumnType UnboundType { get { return unboundType; } set { unboundType = value; if (View != null) View.DataChanged(); } }
        public bool IsUnbound { get { return unboundType != UnboundColumnType.Bound; } }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public StringAlignment ImageAlignment { get { return imageAlignment; } set { imageAlignment = value; OnChanged(); } }
        public OptionsColumn OptionsColumn { get; }
        public OptionsColumnFilter OptionsFilter { get; }
        public AppearanceObject AppearanceCell { get; }
        public AppearanceObject AppearanceHeader { get; }
        public object Tag { get; set; }

        public ColumnSortOrder SortOrder
        {
            get { return sortOrder; }
            set
            {
                sortOrder = value;
                if (value != ColumnSortOrder.None && sortIndex < 0 && View != null) sortIndex = View.Columns.Count(c => c.SortOrder != ColumnSortOrder.None && c != this);
                if (value == ColumnSortOrder.None) sortIndex = -1;
                if (View != null) View.SortChanged();
            }
        }
        public int SortIndex
        {
            get { return sortOrder == ColumnSortOrder.None ? -1 : sortIndex; }
            set
            {
                sortIndex = value;
                if (value < 0) sortOrder = ColumnSortOrder.None;
                else if (sortOrder == ColumnSortOrder.None) sortOrder = ColumnSortOrder.Ascending;
                if (View != null) View.SortChanged();
            }
        }

        /// <summary>Sizes the column to its widest cell.</summary>
        public void BestFit()
        {
            if (View != null) Width = View.CalcColumnBestWidth(this);
        }

        int Clamp(int w)
        {
            if (w < minWidth) w = minWidth;
            if (maxWidth > 0 && w > maxWidth) w = maxWidth;
            return w;
        }
        internal void SetWidthFromGrid(int w) { width = Clamp(w); }
        /// <summary>Clears the sort without re-sorting the view.</summary>
        internal void ClearSortRaw() { sortIndex = -1; sortOrder = ColumnSortOrder.None; }

        internal DataGridViewColumn GridColumnOf() { return View == null ? null : View.DataGridColumnOf(this); }
        void OnChanged() { width = Clamp(width); if (View != null) View.ColumnChanged(this); }
        public override string ToString() { return string.IsNullOrEmpty(caption) ? fieldName : caption; }
    }

    /// <summary>A sort order given to a column by the designer.</summary>
    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; }
        public ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnSortInfoCollection : IEnumerable<GridColumnSortInfo>
    {
        readonly ColumnView view;
        internal GridColumnSortInfoCollection(ColumnView view) { this.view = view; }
        IEnumerable<GridColumn> Sorted { get { return view.SortedColumns; } }
        public int Count { get { return Sorted.Count(); } }
        public void Add(GridColumnSortInfo info) { info.Column.SortOrder = ColumnSortOrder.None; info.Column.SortIndex = Count; info.Column.SortOrder = info.SortOrder; }
        public void AddRange(GridColumnSortInfo[] infos) { foreach (var i in infos) Add(i); }
        public void Clear() { view.ClearSorting(); }
        public IEnumerator<GridColumnSortInfo> GetEnumerator() { return Sorted.Select(c => new GridColumnSortInfo(c, c.SortOrder)).ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        readonly List<GridColumn> list = new List<GridColumn>();
        readonly ColumnView view;
        internal GridColumnCollection(ColumnView view) { this.view = view; }
        public int Count { get { return list.Count; } }
        public GridColumn this[int index] { get { return list[index]; } }
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }
        public GridColumn ColumnByFieldName(string fieldName) { return list.FirstOrDefault(c => c.FieldName == fieldName); }
        public GridColumn ColumnByName(string name) { return list.FirstOrDefault(c => c.Name == name); }
        public int IndexOf(GridColumn column) { return list.IndexOf(column); }
        public GridColumn Add() { var c = new GridColumn(); Add(c); return c; }
        public void Add(GridColumn column) { if (!list.Contains(column)) { list.Add(column); column.View = view; view.ColumnsChanged(); } }
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName, Caption = fieldName }; Add(c); return c; }
        public GridColumn AddVisible(string fieldName) { var c = AddField(fieldName); c.Visible = true; return c; }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) if (!list.Contains(c)) { list.Add(c); c.View = view; } view.ColumnsChanged(); }
        public void Remove(GridColumn column) { if (list.Remove(column)) { column.View = null; view.ColumnsChanged(); } }
        public void Clear() { foreach (var c in list) c.View = null; list.Clear(); view.ColumnsChanged(); }
        public IEnumerator<GridColumn> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedCell, ShowForFocusedRow, ShowOnlyInEditor }
    public enum ScrollVisibility { Auto, Always, Never }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>Data for drawing one cell; set Handled after drawing it yourself.</summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cellValue, string displayText)
        {
            Cache = cache; Bounds = bounds; Appearance = appearance; RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText;
        }
        public GraphicsCache Cache { get; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public string DisplayText { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>Asks for (IsGetData) or hands over (IsSetData) the value of an unbound cell.</summary>
    public class CustomColumnDataEventArgs : EventArgs
    {
        public CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData)
        {
            Column = column; ListSourceRowIndex = listSourceRowIndex; Row = row; Value = value; IsGetData = isGetData;
        }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Row { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
        public bool IsSetData { get { return !IsGetData; } }
    }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, int listSourceRowIndex, object value, string displayText)
        { Column = column; ListSourceRowIndex = listSourceRowIndex; Value = value; DisplayText = displayText; }
        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle; }
        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value) { RowHandle = rowHandle; Column = column; Value = value; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    /// <summary>Base of the views a grid control shows its data through.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        int initCount;
        public GridControl GridControl
        {
            get { return grid; }
            set
            {
                if (grid == value) return;
                grid = value;
                if (value != null && value.MainView == null) value.MainView = this;
                OnGridControlChanged();
            }
        }
        public string Name { get; set; }
        public object Tag { get; set; }
        internal bool IsLoading { get { return initCount > 0 || grid == null || grid.IsLoading; } }
        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0) initCount--; if (initCount == 0) OnEndInit(); }
        internal virtual void OnGridControlChanged() { }
        internal virtual void OnEndInit() { }
        public virtual void RefreshData() { }
        public void Invalidate() { if (grid != null) grid.Grid.Invalidate(); }
        public void LayoutChanged() { OnEndInit(); }
    }

    /// <summary>A view with columns, rows, a focused row and a selection.</summary>
    public abstract class ColumnView : BaseView
    {
        internal readonly List<object> Rows = new List<object>();
        internal readonly List<int> SourceIndex = new List<int>();
        readonly Dictionary<GridColumn, DataGridViewColumn> map = new Dictionary<GridColumn, DataGridViewColumn>();
        readonly Dictionary<Tuple<object, GridColumn>, object> unboundValues = new Dictionary<Tuple<object, GridColumn>, object>();
        int focusedRowHandle = GridControl_InvalidRowHandle;
        bool syncing;
        internal const int GridControl_InvalidRowHandle = int.MinValue + 1;
        public const int InvalidRowHandle = GridControl_InvalidRowHandle;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
        }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public object Images { get; set; }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler HiddenEditor;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event EventHandler MouseEnter;
        public event EventHandler MouseLeave;
        public event EventHandler TopRowChanged;

        internal DataGridView Grid { get { return GridControl == null ? null : GridControl.Grid; } }

        /// <summary>Number of rows shown.</summary>
        public int RowCount { get { return Rows.Count; } }
        public int DataRowCount { get { return Rows.Count; } }

        public IList<GridColumn> SortedColumns { get { return Columns.Where(c => c.SortOrder != ColumnSortOrder.None).OrderBy(c => c.SortIndex).ToList(); } }
        public IEnumerable<GridColumn> VisibleColumns { get { return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ThenBy(c => Columns.IndexOf(c)).ToList(); } }

        public bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < Rows.Count; }

        /// <summary>The data object of a row.</summary>
        public object GetRow(int rowHandle) { return IsValidRowHandle(rowHandle) ? Rows[rowHandle] : null; }
        public object GetFocusedRow() { return GetRow(FocusedRowHandle); }
        public int GetDataSourceRowIndex(int rowHandle) { return IsValidRowHandle(rowHandle) ? SourceIndex[rowHandle] : -1; }
        public int GetRowHandle(int dataSourceIndex) { return SourceIndex.IndexOf(dataSourceIndex); }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (!IsValidRowHandle(rowHandle) || column == null) return null;
            object row = Rows[rowHandle];
            if (column.IsUnbound)
            {
                var e = new CustomColumnDataEventArgs(column, SourceIndex[rowHandle], row, null, true);
                object stored;
                if (unboundValues.TryGetValue(Tuple.Create(row, column), out stored)) e.Value = stored;
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }
            return ReadField(row, column.FieldName);
        }
        public object GetRowCellValue(int rowHandle, string fieldName) { return GetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName)); }
        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(FocusedRowHandle, column); }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (!IsValidRowHandle(rowHandle) || column == null) return;
            object row = Rows[rowHandle];
            if (column.IsUnbound)
            {
                unboundValues[Tuple.Create(row, column)] = value;
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, SourceIndex[rowHandle], row, value, false));
            }
            else WriteField(row, column.FieldName, value);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            InvalidateRow(rowHandle);
        }

        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            object value = GetRowCellValue(rowHandle, column);
            string text = value == null || value is Image ? string.Empty : Convert.ToString(value);
            var h = CustomColumnDisplayText;
            if (h != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(column, GetDataSourceRowIndex(rowHandle), value, text);
                h(this, e);
                text = e.DisplayText;
            }
            return text;
        }

        static object ReadField(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            var drv = row as DataRowView;
            if (drv != null) return drv.Row.Table.Columns.Contains(field) ? NullIfDb(drv[field]) : null;
            var dr = row as DataRow;
            if (dr != null) return dr.Table.Columns.Contains(field) ? NullIfDb(dr[field]) : null;
            var p = TypeDescriptor.GetProperties(row).Find(field, false);
            return p == null ? null : p.GetValue(row);
        }
        static object NullIfDb(object v) { return v == DBNull.Value ? null : v; }

        static void WriteField(object row, string field, object value)
        {
            if (row == null || string.IsNullOrEmpty(field)) return;
            var drv = row as DataRowView;
            if (drv != null) { drv[field] = value ?? DBNull.Value; return; }
            var p = TypeDescriptor.GetProperties(row).Find(field, false);
            if (p == null || p.IsReadOnly) return;
            if (value != null && !p.PropertyType.IsInstanceOfType(value))
            {
                try { value = Convert.ChangeType(value, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType); } catch (Exception) { return; }
            }
            p.SetValue(row, value);
        }

        Type FieldType(GridColumn column)
        {
            if (column.IsUnbound)
                return column.UnboundType == UnboundColumnType.Boolean ? typeof(bool) : typeof(object);
            var list = GridControl == null ? null : GridControl.GetList();
            var typed = list as ITypedList;
            PropertyDescriptorCollection props = null;
            if (typed != null) props = typed.GetItemProperties(null);
            else if (list != null && list.Count > 0 && list[0] != null) props = TypeDescriptor.GetProperties(list[0]);
            else if (list != null)
            {
                var it = list.GetType().GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>));
                if (it != null) props = TypeDescriptor.GetProperties(it.GetGenericArguments()[0]);
            }
            var p = props == null ? null : props.Find(column.FieldName, false);
            return p == null ? typeof(object) : p.PropertyType;
        }

        // ---- focus and selection ----

        public int FocusedRowHandle
        {
            get { return focusedRowHandle; }
            set
            {
                if (Rows.Count == 0) value = InvalidRowHandle;
                else if (value != InvalidRowHandle) value = Math.Max(0, Math.Min(Rows.Count - 1, value));
                SetFocusedRow(value, true);
            }
        }

        void SetFocusedRow(int handle, bool moveGrid)
        {
            int prev = focusedRowHandle;
            focusedRowHandle = handle;
            var g = Grid;
            if (moveGrid && g != null && handle >= 0 && handle < g.RowCount && !syncing)
            {
                syncing = true;
                try
                {
                    var col = g.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault();
                    if (col != null)
                    {
                        int ci = g.CurrentCell != null && g.CurrentCell.RowIndex >= 0 ? g.CurrentCell.ColumnIndex : col.Index;
                        if (!g.Columns[ci].Visible) ci = col.Index;
                        // Mono's DataGridView throws, or scrolls its rows out of sight for good, when its
                        // current cell moves while it has no room to show a whole row.
                        if (g.DisplayedRowCount(false) > 0)
                            try { g.CurrentCell = g.Rows[handle].Cells[ci]; } catch (ArgumentOutOfRangeException) { }
                    }
                    g.ClearSelection();
                    g.Rows[handle].Selected = true;
                }
                catch (InvalidOperationException) { }
                finally { syncing = false; }
            }
            if (prev != handle) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, handle));
        }

        public GridColumn FocusedColumn
        {
            get
            {
                var g = Grid;
                if (g == null || g.CurrentCell == null) return null;
                return map.FirstOrDefault(p => p.Value.Index == g.CurrentCell.ColumnIndex).Key;
            }
            set
            {
                var g = Grid;
                DataGridViewColumn dc;
                if (g == null || value == null || !map.TryGetValue(value, out dc) || !dc.Visible) return;
                int row = focusedRowHandle >= 0 && focusedRowHandle < g.RowCount ? focusedRowHandle : -1;
                if (row < 0) return;
                try { g.CurrentCell = g.Rows[row].Cells[dc.Index]; } catch (InvalidOperationException) { }
            }
        }

        /// <summary>The selected row handles in ascending order (the focused row when none is selected).</summary>
        public int[] GetSelectedRows()
        {
            var g = Grid;
            if (g == null) return IsValidRowHandle(focusedRowHandle) ? new[] { focusedRowHandle } : new int[0];
            var rows = g.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).ToList();
            foreach (DataGridViewCell c in g.SelectedCells) if (!rows.Contains(c.RowIndex)) rows.Add(c.RowIndex);
            if (rows.Count == 0 && IsValidRowHandle(focusedRowHandle)) rows.Add(focusedRowHandle);
            rows.Sort();
            return rows.ToArray();
        }
        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }
        public void SelectRow(int rowHandle) { var g = Grid; if (g != null && rowHandle >= 0 && rowHandle < g.RowCount) g.Rows[rowHandle].Selected = true; }
        public void UnselectRow(int rowHandle) { var g = Grid; if (g != null && rowHandle >= 0 && rowHandle < g.RowCount) g.Rows[rowHandle].Selected = false; }
        public void SelectAll() { var g = Grid; if (g != null) g.SelectAll(); }
        public void ClearSelection() { var g = Grid; if (g != null) g.ClearSelection(); }

        public void MoveFirst() { FocusedRowHandle = 0; }
        public void MoveLast() { FocusedRowHandle = Rows.Count - 1; }
        public void MoveNext() { if (focusedRowHandle < Rows.Count - 1) FocusedRowHandle = focusedRowHandle < 0 ? 0 : focusedRowHandle + 1; }
        public void MovePrev() { if (focusedRowHandle > 0) FocusedRowHandle = focusedRowHandle - 1; }
        public void MoveNextPage() { FocusedRowHandle = Math.Max(0, focusedRowHandle) + PageRows; }
        public void MovePrevPage() { FocusedRowHandle = Math.Max(0, focusedRowHandle - PageRows); }
        int PageRows { get { var g = Grid; return g == null ? 10 : Math.Max(1, g.DisplayedRowCount(false)); } }

        public int TopRowIndex
        {
            get { var g = Grid; return g == null || g.RowCount == 0 ? 0 : Math.Max(0, g.FirstDisplayedScrollingRowIndex); }
            set
            {
                var g = Grid;
                if (g == null || g.RowCount == 0) return;
                try { g.FirstDisplayedScrollingRowIndex = Math.Max(0, Math.Min(g.RowCount - 1, value)); } catch (InvalidOperationException) { }
            }
        }

        // ---- editing ----

        public void ShowEditor() { var g = Grid; if (g != null && g.CurrentCell != null) { g.Focus(); g.BeginEdit(true); } }
        public void CloseEditor() { var g = Grid; if (g != null && g.IsCurrentCellInEditMode) g.EndEdit(); }
        public void HideEditor() { var g = Grid; if (g != null && g.IsCurrentCellInEditMode) g.CancelEdit(); }
        public bool IsEditing { get { var g = Grid; return g != null && g.IsCurrentCellInEditMode; } }
        internal virtual bool Editable { get { return true; } }

        // ---- sorting ----

        public void ClearSorting()
        {
            foreach (var c in Columns) { c.ClearSortRaw(); }
            SortChanged();
        }

        internal void SortChanged() { if (!IsLoading) DataChanged(); }

        /// <summary>Reads the rows again (same data source) and re-applies the sort.</summary>
        public override void RefreshData() { DataChanged(); }
        public void RefreshRow(int rowHandle) { InvalidateRow(rowHandle); }
        public void InvalidateRow(int rowHandle) { var g = Grid; if (g != null && rowHandle >= 0 && rowHandle < g.RowCount) g.InvalidateRow(rowHandle); }
        public void InvalidateRows() { Invalidate(); }

        internal void DataChanged()
        {
            if (GridControl == null || IsLoading) return;
            var focusedRow = GetRow(focusedRowHandle);
            Rows.Clear(); SourceIndex.Clear();
            var list = GridControl.GetList();
            for (int i = 0; i < list.Count; i++) { Rows.Add(list[i]); SourceIndex.Add(i); }
            ApplySort();
            SyncColumns();
            var g = Grid;
            syncing = true;
            try
            {
                // Mono's DataGridView throws when it moves its current cell off a row it removes, and an
                // open editor would write its value into the row now in its place: both are let go first.
                if (g.RowCount != Rows.Count || g.IsCurrentCellInEditMode) g.CurrentCell = null;
                if (g.RowCount != Rows.Count) { g.RowCount = 0; g.RowCount = Rows.Count; }
                g.Invalidate();
            }
            finally { syncing = false; }
            int handle = focusedRow != null ? Rows.IndexOf(focusedRow) : -1;
            if (handle < 0 && Rows.Count > 0) handle = Math.Max(0, Math.Min(Rows.Count - 1, focusedRowHandle < 0 ? 0 : focusedRowHandle));
            focusedRowHandle = handle < 0 ? InvalidRowHandle : focusedRowHandle;
            SetFocusedRow(handle < 0 ? InvalidRowHandle : handle, true);
        }

        void ApplySort()
        {
            var sorted = SortedColumns.ToList();
            if (sorted.Count == 0) return;
            var keyed = Enumerable.Range(0, Rows.Count).Select(i => new { Row = Rows[i], Src = SourceIndex[i], Keys = sorted.Select(c => GetSortValue(i, c)).ToArray() }).ToList();
            keyed.Sort((a, b) =>
            {
                for (int k = 0; k < sorted.Count; k++)
                {
                    int r = CompareValues(a.Keys[k], b.Keys[k]);
                    if (r != 0) return sorted[k].SortOrder == ColumnSortOrder.Descending ? -r : r;
                }
                return a.Src.CompareTo(b.Src);
            });
            Rows.Clear(); SourceIndex.Clear();
            foreach (var k in keyed) { Rows.Add(k.Row); SourceIndex.Add(k.Src); }
        }

        object GetSortValue(int handle, GridColumn c) { return GetRowCellValue(handle, c); }

        static int CompareValues(object a, object b)
        {
            if (a == null) return b == null ? 0 : -1;
            if (b == null) return 1;
            if (a is string || b is string) return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCultureIgnoreCase);
            var ca = a as IComparable;
            if (ca != null && a.GetType() == b.GetType()) return ca.CompareTo(b);
            return string.Compare(Convert.ToString(a), Convert.ToString(b), StringComparison.CurrentCultureIgnoreCase);
        }

        // ---- columns of the DataGridView ----

        internal DataGridViewColumn DataGridColumnOf(GridColumn c) { DataGridViewColumn d; return map.TryGetValue(c, out d) ? d : null; }

        internal void ColumnsChanged() { if (!IsLoading) DataChanged(); }

        internal void ColumnChanged(GridColumn c)
        {
            DataGridViewColumn d;
            if (!IsLoading && map.TryGetValue(c, out d)) ApplyColumn(c, d);
        }

        internal override void OnEndInit() { DataChanged(); }
        internal override void OnGridControlChanged() { AttachGrid(); DataChanged(); }

        void SyncColumns()
        {
            var g = Grid;
            if (g == null) return;
            foreach (var c in Columns)
            {
                DataGridViewColumn d;
                Type want = ColumnTypeFor(c);
                if (map.TryGetValue(c, out d) && d.GetType() != want) { g.Columns.Remove(d); d.Dispose(); map.Remove(c); d = null; }
                if (d == null)
                {
                    d = (DataGridViewColumn)Activator.CreateInstance(want);
                    var ic = d as DataGridViewImageColumn;
                    if (ic != null) { ic.DefaultCellStyle.NullValue = null; ic.ImageLayout = DataGridViewImageCellLayout.Zoom; }
                    var bc = d as DataGridViewButtonColumn;
                    if (bc != null) bc.UseColumnTextForButtonValue = false;
                    g.Columns.Add(d);
                    map[c] = d;
                }
            }
            foreach (var stale in map.Keys.Where(k => !Columns.Contains(k)).ToList()) { g.Columns.Remove(map[stale]); map.Remove(stale); }
            int di = 0;
            foreach (var c in VisibleColumns) map[c].DisplayIndex = Math.Min(di++, g.Columns.Count - 1);
            foreach (var c in Columns) ApplyColumn(c, map[c]);
            ApplyViewOptions();
        }

        Type ColumnTypeFor(GridColumn c)
        {
            var edit = c.ColumnEdit;
            if (edit is RepositoryItemCheckEdit) return typeof(DataGridViewCheckBoxColumn);
            if (edit is RepositoryItemPictureEdit) return typeof(DataGridViewImageColumn);
            if (edit is RepositoryItemButtonEdit && !(edit is RepositoryItemComboBox)) return typeof(DataGridViewButtonColumn);
            var t = FieldType(c);
            t = Nullable.GetUnderlyingType(t) ?? t;
            if (t == typeof(bool)) return typeof(DataGridViewCheckBoxColumn);
            if (typeof(Image).IsAssignableFrom(t)) return typeof(DataGridViewImageColumn);
            return typeof(DataGridViewTextBoxColumn);
        }

        void ApplyColumn(GridColumn c, DataGridViewColumn d)
        {
            d.Name = string.IsNullOrEmpty(c.Name) ? c.FieldName : c.Name;
            d.HeaderText = c.OptionsColumn.ShowCaption ? c.ToString() : string.Empty;
            d.ToolTipText = c.ToolTip ?? string.Empty;
            d.Visible = c.Visible;
            d.MinimumWidth = Math.Max(2, c.MinWidth);
            if (d.Width != c.Width) d.Width = Math.Max(d.MinimumWidth, c.Width);
            d.Resizable = c.OptionsColumn.AllowSize && !c.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
            d.ReadOnly = !Editable || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly;
            d.SortMode = DataGridViewColumnSortMode.Programmatic;
            d.HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending
                : c.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
            if (c.AppearanceCell.Options.UseFont) d.DefaultCellStyle.Font = c.AppearanceCell.Font;
            if (c.AppearanceCell.Options.UseForeColor) d.DefaultCellStyle.ForeColor = c.AppearanceCell.ForeColor;
            if (c.AppearanceCell.Options.UseBackColor) d.DefaultCellStyle.BackColor = c.AppearanceCell.BackColor;
            var ic = d as DataGridViewImageColumn;
            if (ic != null) ic.DefaultCellStyle.Alignment = c.ImageAlignment == StringAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
                : c.ImageAlignment == StringAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
        }

        internal virtual void ApplyViewOptions() { }

        bool attached;
        void AttachGrid()
        {
            var g = Grid;
            if (g == null || attached) return;
            attached = true;
            g.CellValueNeeded += (s, e) =>
            {
                var c = ColumnOf(e.ColumnIndex);
                if (c == null) return;
                object v = GetRowCellValue(e.RowIndex, c);
                if (g.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn) v = GetRowCellDisplayText(e.RowIndex, c);
                else if (g.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn && !(v is bool)) v = false;
                else if (g.Columns[e.ColumnIndex] is DataGridViewImageColumn && !(v is Image)) v = null;
                else if (g.Columns[e.ColumnIndex] is DataGridViewButtonColumn) v = Convert.ToString(v);
                e.Value = v;
            };
            g.CellValuePushed += (s, e) =>
            {
                // An editor closed without a change changes no value (Mono's grid pushes it all the same).
                var c = ColumnOf(e.ColumnIndex);
                if (c != null && !syncing && Convert.ToString(e.Value) != Convert.ToString(GetRowCellValue(e.RowIndex, c))) SetRowCellValue(e.RowIndex, c, e.Value);
            };
            g.CurrentCellChanged += (s, e) =>
            {
                if (syncing || g.CurrentCell == null) return;
                SetFocusedRow(g.CurrentCell.RowIndex, false);
            };
            g.CellBeginEdit += (s, e) =>
            {
                var c = ColumnOf(e.ColumnIndex);
                if (c != null && (!c.OptionsColumn.AllowEdit || !Editable)) { e.Cancel = true; return; }
                var ce = new CancelEventArgs();
                ShowingEditor?.Invoke(this, ce);
                e.Cancel = ce.Cancel;
            };
            g.CellEndEdit += (s, e) => HiddenEditor?.Invoke(this, EventArgs.Empty);
            g.CurrentCellDirtyStateChanged += (s, e) =>
            {
                if (g.IsCurrentCellDirty && g.CurrentCell is DataGridViewCheckBoxCell) g.CommitEdit(DataGridViewDataErrorContexts.Commit);
            };
            g.ColumnHeaderMouseClick += (s, e) =>
            {
                var c = ColumnOf(e.ColumnIndex);
                if (c == null || e.Button != MouseButtons.Left || !AllowSortColumn(c)) return;
                var order = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
                if ((Control.ModifierKeys & Keys.Shift) == 0) foreach (var o in Columns) if (o != c) o.ClearSortRaw();
                c.SortOrder = order;
            };
            g.ColumnWidthChanged += (s, e) =>
            {
                var c = ColumnOf(e.Column.Index);
                if (c == null) return;
                c.SetWidthFromGrid(e.Column.Width);
                if (c.Width != e.Column.Width) e.Column.Width = c.Width;
            };
            g.CellPainting += OnCellPainting;
            g.Scroll += (s, e) => { if (e.ScrollOrientation == ScrollOrientation.VerticalScroll) TopRowChanged?.Invoke(this, EventArgs.Empty); };
            g.CellContentClick += (s, e) =>
            {
                var c = ColumnOf(e.ColumnIndex);
                if (c != null && g.Columns[e.ColumnIndex] is DataGridViewButtonColumn) OnButtonCellClick(c, e.RowIndex);
            };
            g.Click += (s, e) => Click?.Invoke(this, e);
            g.DoubleClick += (s, e) => DoubleClick?.Invoke(this, e);
            g.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
            g.KeyUp += (s, e) => KeyUp?.Invoke(this, e);
            g.KeyPress += (s, e) => KeyPress?.Invoke(this, e);
            g.MouseDown += (s, e) => MouseDown?.Invoke(this, e);
            g.MouseUp += (s, e) => MouseUp?.Invoke(this, e);
            g.MouseMove += (s, e) => MouseMove?.Invoke(this, e);
            g.MouseEnter += (s, e) => MouseEnter?.Invoke(this, e);
            g.MouseLeave += (s, e) => MouseLeave?.Invoke(this, e);
            g.DataError += (s, e) => { e.ThrowException = false; };
            AttachMore(g);
        }

        internal virtual void AttachMore(DataGridView g) { }
        internal virtual void OnButtonCellClick(GridColumn c, int rowHandle) { }

        internal virtual bool AllowSortColumn(GridColumn c)
        {
            return c.OptionsColumn.AllowSort != DefaultBoolean.False;
        }

        internal GridColumn ColumnOf(int columnIndex)
        {
            if (columnIndex < 0) return null;
            foreach (var p in map) if (p.Value.Index == columnIndex) return p.Key;
            return null;
        }

        internal abstract void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e);

        /// <summary>Width that shows the caption and every cell of a column.</summary>
        public int CalcColumnBestWidth(GridColumn column)
        {
            var g = Grid;
            Font font = g == null ? Control.DefaultFont : g.Font;
            int w = TextRenderer.MeasureText(column.ToString(), font).Width + 16;
            for (int i = 0; i < Rows.Count; i++)
            {
                var v = GetRowCellValue(i, column);
                var img = v as Image;
                int cw = img != null ? img.Width + 4 : TextRenderer.MeasureText(GetRowCellDisplayText(i, column), column.AppearanceCell.Options.UseFont ? column.AppearanceCell.Font : font).Width + 8;
                w = Math.Max(w, cw);
            }
            if (column.MaxWidth > 0) w = Math.Min(w, column.MaxWidth);
            return Math.Max(w, column.MinWidth);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }
    [Flags]
    public enum ScrollStyleFlags { None = 0, LiveVertScroll = 1, LiveHorzScroll = 2 }

    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    /// <summary>What is drawn in a row indicator cell.</summary>
    public class IndicatorObjectInfoArgs : ObjectInfoArgs
    {
        public string DisplayText { get; set; }
    }

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(GraphicsCache cache, int rowHandle, IndicatorObjectInfoArgs info, AppearanceObject appearance)
        { Cache = cache; RowHandle = rowHandle; Info = info; Appearance = appearance; }
        public GraphicsCache Cache { get; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public int RowHandle { get; }
        public IndicatorObjectInfoArgs Info { get; }
        public AppearanceObject Appearance { get; }
        public Rectangle Bounds { get { return Info.Bounds; } }
        public bool Handled { get; set; }
    }

    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
    }

    public class GridOptionsBehavior
    {
        internal Action Changed = delegate { };
        bool editable = true;
        public bool Editable { get { return editable; } set { editable = value; Changed(); } }
        public bool ReadOnly { get; set; }
        public bool CopyToClipboardWithColumnHeaders { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowFilterIncrementalSearch { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public bool AllowMultiSelectInCheckedFilterPopup { get; set; } = true;
    }

    public class GridOptionsFind
    {
        public bool AllowFindPanel { get; set; } = true;
    }

    public class GridOptionsLayout
    {
        public bool StoreDataSettings { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        internal Action Changed = delegate { };
        bool multiSelect;
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool MultiSelect { get { return multiSelect; } set { multiSelect = value; Changed(); } }
        public bool UseIndicatorForSelection { get; set; } = true;
    }

    public class GridOptionsView
    {
        internal Action Changed = delegate { };
        bool showColumnHeaders = true, showIndicator = true, rowAutoHeight;
        DefaultBoolean hLines = DefaultBoolean.Default, vLines = DefaultBoolean.Default;
        public bool RowAutoHeight { get { return rowAutoHeight; } set { rowAutoHeight = value; Changed(); } }
        public bool ShowColumnHeaders { get { return showColumnHeaders; } set { showColumnHeaders = value; Changed(); } }
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get { return showIndicator; } set { showIndicator = value; Changed(); } }
        public DefaultBoolean ShowHorizontalLines { get { return hLines; } set { hLines = value; Changed(); } }
        public DefaultBoolean ShowVerticalLines { get { return vLines; } set { vLines = value; Changed(); } }
        public DefaultBoolean ShowPreviewRowLines { get; set; } = DefaultBoolean.Default;
    }

    /// <summary>A table view of rows and columns.</summary>
    public class GridView : ColumnView
    {
        int indicatorWidth = -1, rowHeight = -1;
        ScrollVisibility horz, vert;
        DevExpress.XtraEditors.Controls.BorderStyles borderStyle;

        public GridView()
        {
            Appearance = new GridViewAppearances();
            OptionsBehavior = new GridOptionsBehavior { Changed = Apply };
            OptionsCustomization = new GridOptionsCustomization();
            OptionsDetail = new GridOptionsDetail();
            OptionsFilter = new GridOptionsFilter();
            OptionsFind = new GridOptionsFind();
            OptionsLayout = new GridOptionsLayout();
            OptionsMenu = new GridOptionsMenu();
            OptionsSelection = new GridOptionsSelection { Changed = Apply };
            OptionsView = new GridOptionsView { Changed = Apply };
        }
        public GridView(GridControl grid) : this() { GridControl = grid; }

        public GridViewAppearances Appearance { get; }
        public GridOptionsBehavior OptionsBehavior { get; }
        public GridOptionsCustomization OptionsCustomization { get; }
        public GridOptionsDetail OptionsDetail { get; }
        public GridOptionsFilter OptionsFilter { get; }
        public GridOptionsFind OptionsFind { get; }
        public GridOptionsLayout OptionsLayout { get; }
        public GridOptionsMenu OptionsMenu { get; }
        public GridOptionsSelection OptionsSelection { get; }
        public GridOptionsView OptionsView { get; }
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
        public ScrollStyleFlags ScrollStyle { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }
        public ScrollVisibility HorzScrollVisibility { get { return horz; } set { horz = value; Apply(); } }
        public ScrollVisibility VertScrollVisibility { get { return vert; } set { vert = value; Apply(); } }
        public DevExpress.XtraEditors.Controls.BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; Apply(); } }
        /// <summary>Width of the row indicator column (-1: default).</summary>
        public int IndicatorWidth { get { return indicatorWidth; } set { indicatorWidth = value; Apply(); } }
        /// <summary>Height of the rows (-1: from the font).</summary>
        public int RowHeight { get { return rowHeight; } set { rowHeight = value; Apply(); } }

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event EventHandler<RowClickEventArgs> RowClick;

        internal override bool Editable { get { return OptionsBehavior.Editable && !OptionsBehavior.ReadOnly; } }

        void Apply() { if (Grid != null) ApplyViewOptions(); }

        internal override void ApplyViewOptions()
        {
            var g = Grid;
            if (g == null) return;
            g.RowHeadersVisible = OptionsView.ShowIndicator;
            if (indicatorWidth > 0) g.RowHeadersWidth = Math.Max(4, indicatorWidth);
            g.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
            g.MultiSelect = OptionsSelection.MultiSelect;
            g.ReadOnly = !Editable;
            g.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            if (rowHeight > 0) g.RowTemplate.Height = rowHeight;
            g.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
            if (OptionsView.RowAutoHeight) g.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            bool h = OptionsView.ShowHorizontalLines != DefaultBoolean.False, v = OptionsView.ShowVerticalLines != DefaultBoolean.False;
            g.CellBorderStyle = h && v ? DataGridViewCellBorderStyle.Single : h ? DataGridViewCellBorderStyle.SingleHorizontal : v ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            g.ScrollBars = horz == ScrollVisibility.Never && vert == ScrollVisibility.Never ? ScrollBars.None
                : horz == ScrollVisibility.Never ? ScrollBars.Vertical : vert == ScrollVisibility.Never ? ScrollBars.Horizontal : ScrollBars.Both;
            g.BorderStyle = borderStyle == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            if (Appearance.Row.Options.UseFont) g.DefaultCellStyle.Font = Appearance.Row.Font;
            if (Appearance.Row.Options.UseForeColor) g.DefaultCellStyle.ForeColor = Appearance.Row.ForeColor;
            if (Appearance.Row.Options.UseBackColor) g.DefaultCellStyle.BackColor = Appearance.Row.BackColor;
            var sel = Appearance.FocusedRow.Options.UseBackColor ? Appearance.FocusedRow : Appearance.SelectedRow;
            if (sel.Options.UseBackColor) g.DefaultCellStyle.SelectionBackColor = sel.BackColor;
            if (sel.Options.UseForeColor) g.DefaultCellStyle.SelectionForeColor = sel.ForeColor;
            else if (sel.Options.UseBackColor) g.DefaultCellStyle.SelectionForeColor = g.DefaultCellStyle.ForeColor.IsEmpty ? SystemColors.ControlText : g.DefaultCellStyle.ForeColor;
        }

        internal override bool AllowSortColumn(GridColumn c)
        {
            return OptionsCustomization.AllowSort && base.AllowSortColumn(c);
        }

        internal override void AttachMore(DataGridView g)
        {
            g.CellMouseClick += (s, e) =>
            {
                if (e.RowIndex >= 0) RowClick?.Invoke(this, new RowClickEventArgs(e, e.RowIndex));
            };
        }

        internal override void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var g = (DataGridView)sender;
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex < 0)
            {
                var h = CustomDrawRowIndicator;
                if (h == null) return;
                using (var cache = new GraphicsCache(e.Graphics))
                {
                    var info = new IndicatorObjectInfoArgs { Bounds = e.CellBounds, Cache = cache };
                    var args = new RowIndicatorCustomDrawEventArgs(cache, e.RowIndex, info, new AppearanceObject());
                    h(this, args);
                    if (args.Handled) { e.Handled = true; return; }
                    if (!string.IsNullOrEmpty(info.DisplayText))
                    {
                        e.Paint(e.CellBounds, DataGridViewPaintParts.All & ~DataGridViewPaintParts.ContentForeground & ~DataGridViewPaintParts.ContentBackground);
                        TextRenderer.DrawText(e.Graphics, info.DisplayText, e.CellStyle.Font ?? g.Font, e.CellBounds, e.CellStyle.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
                        e.Handled = true;
                    }
                }
                return;
            }
            var column = ColumnOf(e.ColumnIndex);
            if (column == null) return;
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            var app = new AppearanceObject();
            app.Assign(Appearance.Row);
            if (column.AppearanceCell.Options.UseFont) app.Font = column.AppearanceCell.Font;
            if (column.AppearanceCell.Options.UseForeColor) app.ForeColor = column.AppearanceCell.ForeColor;
            if (column.AppearanceCell.Options.UseBackColor) app.BackColor = column.AppearanceCell.BackColor;
            if (selected)
            {
                var sel = e.RowIndex == FocusedRowHandle && Appearance.FocusedRow.Options.UseBackColor ? Appearance.FocusedRow
                    : g.Focused || g.ContainsFocus ? Appearance.SelectedRow : Appearance.HideSelectionRow;
                app.BackColor = sel.Options.UseBackColor ? sel.BackColor : e.CellStyle.SelectionBackColor;
                app.ForeColor = sel.Options.UseForeColor ? sel.ForeColor : e.CellStyle.SelectionForeColor;
            }
            if (!app.Options.UseFont) app.Font = e.CellStyle.Font ?? g.Font;
            if (!app.Options.UseForeColor) app.ForeColor = e.CellStyle.ForeColor;
            if (!app.Options.UseBackColor) app.BackColor = e.CellStyle.BackColor;
            bool text = g.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn;
            string display = text ? Convert.ToString(e.FormattedValue) : string.Empty;
            var handler = CustomDrawCell;
            Font font0 = app.Font; Color fore0 = app.ForeColor, back0 = app.BackColor;
            using (var cache = new GraphicsCache(e.Graphics))
            {
                var args = new RowCellCustomDrawEventArgs(cache, e.CellBounds, app, e.RowIndex, column, GetRowCellValue(e.RowIndex, column), display);
                if (handler != null) handler(this, args);
                if (args.Handled) { e.Handled = true; return; }
                if (!text)
                {
                    e.CellStyle.BackColor = app.BackColor; e.CellStyle.SelectionBackColor = app.BackColor;
                    return;
                }
                if (handler == null && font0.Equals(e.CellStyle.Font ?? g.Font) && display == Convert.ToString(e.FormattedValue)) return;
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                var inner = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
                using (var b = new SolidBrush(app.BackColor)) e.Graphics.FillRectangle(b, inner);
                var flags = TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis;
                if (OptionsView.RowAutoHeight) flags = TextFormatFlags.Top | TextFormatFlags.Left | TextFormatFlags.NoPrefix | TextFormatFlags.WordBreak;
                var tr = new Rectangle(inner.X + 2, inner.Y + 1, inner.Width - 4, inner.Height - 2);
                TextRenderer.DrawText(e.Graphics, args.DisplayText ?? string.Empty, app.Font, tr, app.ForeColor, flags);
                e.Handled = true;
            }
        }

        /// <summary>What is at a point of the grid control's client area.</summary>
        public DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo CalcHitInfo(Point pt)
        {
            var info = new DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo { HitPoint = pt };
            var g = Grid;
            if (g == null) return info;
            var p = g.PointToClient(GridControl.PointToScreen(pt));
            var ht = g.HitTest(p.X, p.Y);
            info.Column = ColumnOf(ht.ColumnIndex);
            switch (ht.Type)
            {
                case DataGridViewHitTestType.Cell:
                    info.RowHandle = ht.RowIndex; info.HitTest = DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell; break;
                case DataGridViewHitTestType.RowHeader:
                    info.RowHandle = ht.RowIndex; info.HitTest = DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowIndicator; break;
                case DataGridViewHitTestType.ColumnHeader:
                    info.HitTest = DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.Column; break;
                case DataGridViewHitTestType.TopLeftHeader:
                    info.HitTest = DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.ColumnPanel; break;
                case DataGridViewHitTestType.HorizontalScrollBar:
                    info.HitTest = DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.HScrollBar; break;
                case DataGridViewHitTestType.VerticalScrollBar:
                    info.HitTest = DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.VScrollBar; break;
                default:
                    info.HitTest = DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.EmptyRow; break;
            }
            return info;
        }
        public DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }

        public int GetRowLevel(int rowHandle) { return 0; }
        public object GetViewInfo() { return new DevExpress.XtraGrid.Views.Grid.ViewInfo.GridViewInfo(this); }
        public void BestFitColumns() { foreach (var c in VisibleColumns) c.BestFit(); }
    }

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; }
        public int RowHandle { get; }
        public bool Handled { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Column, ColumnEdge, ColumnPanel, RowCell, RowIndicator, Row, EmptyRow, HScrollBar, VScrollBar, GroupPanel }

    /// <summary>What is under a point of a grid view.</summary>
    public class GridHitInfo
    {
        public GridHitInfo() { RowHandle = DevExpress.XtraGrid.Views.Base.ColumnView.InvalidRowHandle; }
        public Point HitPoint { get; set; }
        public GridHitTest HitTest { get; set; }
        public int RowHandle { get; set; }
        public GridColumn Column { get; set; }
        public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
        public bool InRow { get { return HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.Row; } }
        public bool InColumn { get { return HitTest == GridHitTest.Column; } }
        public bool IsValid { get { return HitTest != GridHitTest.None; } }
    }

    /// <summary>Layout figures of a grid view.</summary>
    public class GridViewInfo
    {
        readonly GridView view;
        internal GridViewInfo(GridView view) { this.view = view; }
        public GridView View { get { return view; } }
        /// <summary>Height of a row, as the grid lays it out.</summary>
        public int CalcRowHeight(Graphics graphics, int rowHandle, int level)
        {
            var g = view.GridControl == null ? null : view.GridControl.Grid;
            if (g != null && rowHandle >= 0 && rowHandle < g.RowCount) return g.Rows[rowHandle].Height;
            if (view.RowHeight > 0) return view.RowHeight;
            var font = view.Appearance.Row.Options.UseFont ? view.Appearance.Row.Font : Control.DefaultFont;
            return font.Height + 6;
        }
    }
}
