// Stand-in for the DevExpress library (DevExpress.XtraTreeList: tree list, columns, nodes, node
// operations, view info), built on plain Windows Forms: a DataGridView in virtual mode shows the
// expanded nodes as rows, indented by level, with one cell per column; check box columns tick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.Scrolling;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList
{
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);
    public delegate void GetCustomNodeCellEditEventHandler(object sender, GetCustomNodeCellEditEventArgs e);
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    /// <summary>A cell value that is changing (CellValueChanging) or has changed (CellValueChanged).</summary>
    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value) : base(node) { Column = column; Value = value; }
        public TreeListColumn Column { get; }
        public object Value { get; }
    }

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; }
    }

    /// <summary>Data for drawing one cell; set Handled after drawing it yourself.</summary>
    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        public CustomDrawNodeCellEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, TreeListNode node, TreeListColumn column, object cellValue, string cellText)
        { Cache = cache; Bounds = bounds; Appearance = appearance; Node = node; Column = column; CellValue = cellValue; CellText = cellText; }
        public GraphicsCache Cache { get; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public object CellValue { get; }
        public string CellText { get; set; }
        public bool Handled { get; set; }
    }

    /// <summary>Lets the handler give one cell its own editor.</summary>
    public class GetCustomNodeCellEditEventArgs : EventArgs
    {
        public GetCustomNodeCellEditEventArgs(TreeListNode node, TreeListColumn column, RepositoryItem item) { Node = node; Column = column; RepositoryItem = item; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public RepositoryItem RepositoryItem { get; set; }
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
    }

    public class TreeListOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool MultiSelect { get; set; }
    }

    public class TreeListOptionsView
    {
        internal Action Changed = delegate { };
        bool showColumns = true, showIndicator = true, showRoot = true, showVertLines = true, showHorzLines = true;
        public bool ShowColumns { get { return showColumns; } set { showColumns = value; Changed(); } }
        public bool ShowIndicator { get { return showIndicator; } set { showIndicator = value; Changed(); } }
        public bool ShowRoot { get { return showRoot; } set { showRoot = value; Changed(); } }
        public bool ShowVertLines { get { return showVertLines; } set { showVertLines = value; Changed(); } }
        public bool ShowHorzLines { get { return showHorzLines; } set { showHorzLines = value; Changed(); } }
    }

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
    }

    /// <summary>Visits nodes and runs an operation on each.</summary>
    public class TreeListNodesIterator
    {
        readonly TreeList tree;
        internal TreeListNodesIterator(TreeList tree) { this.tree = tree; }
        public void DoOperation(TreeListOperation operation) { Visit(tree.Nodes, operation); operation.FinalizeOperation(); }
        public void DoOperation(TreeListNodes nodes, TreeListOperation operation) { Visit(nodes, operation); operation.FinalizeOperation(); }
        static void Visit(TreeListNodes nodes, TreeListOperation op)
        {
            foreach (var n in nodes.ToList())
            {
                op.Execute(n);
                if (op.NeedsVisitChildren(n)) Visit(n.Nodes, op);
            }
        }
    }

    /// <summary>
    /// A tree of nodes shown in columns: the expanded nodes are rows, indented by their level.
    /// </summary>
    [ToolboxItem(false)]
    public class TreeList : Control, ISupportInitialize
    {
        internal readonly TreeListGrid Grid;
        readonly List<TreeListNode> rows = new List<TreeListNode>();
        readonly Dictionary<TreeListColumn, DataGridViewColumn> map = new Dictionary<TreeListColumn, DataGridViewColumn>();
        int initCount, updateCount, nextId;
        TreeListNode focused;
        bool syncing;
        TreeListViewInfo viewInfo;
        ScrollInfo scrollInfo;
        internal const int LevelIndent = 18;

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            Appearance = new TreeListAppearanceCollection();
            OptionsSelection = new TreeListOptionsSelection();
            OptionsView = new TreeListOptionsView { Changed = ApplyOptions };
            OptionsBehavior = new TreeListOptionsBehavior();
            RepositoryItems = new List<RepositoryItem>();
            NodesIterator = new TreeListNodesIterator(this);
            Grid = new TreeListGrid { Dock = DockStyle.Fill };
            Controls.Add(Grid);
            AttachGrid();
            ApplyOptions();
        }

        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; }
        public TreeListAppearanceCollection Appearance { get; }
        public TreeListOptionsSelection OptionsSelection { get; }
        public TreeListOptionsView OptionsView { get; }
        public TreeListOptionsBehavior OptionsBehavior { get; }
        public List<RepositoryItem> RepositoryItems { get; }
        public TreeListNodesIterator NodesIterator { get; }
        public ToolTipController ToolTipController { get; set; }
        /// <summary>Images shown before a node's text (ImageList or ImageCollection), by node ImageIndex.</summary>
        public object SelectImageList { get; set; }
        public object StateImageList { get; set; }
        public bool BestFitVisibleOnly { get; set; }
        public TreeListViewInfo ViewInfo { get { return viewInfo ?? (viewInfo = new TreeListViewInfo(this)); } }
        /// <summary>The scroll bars' state.</summary>
        protected internal ScrollInfo ScrollInfo { get { return scrollInfo ?? (scrollInfo = new ScrollInfo(Grid)); } }

        public event CellValueChangedEventHandler CellValueChanging;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event NodeEventHandler AfterExpand;
        public event NodeEventHandler AfterCollapse;

        // ---- init and update ----
        bool Suspended { get { return initCount > 0 || updateCount > 0; } }
        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0) initCount--; if (!Suspended) RefreshRows(); }
        public void BeginUpdate() { updateCount++; }
        public void EndUpdate() { if (updateCount > 0) updateCount--; if (!Suspended) RefreshRows(); }
        public void BeginUnboundLoad() { BeginUpdate(); }
        public void EndUnboundLoad() { EndUpdate(); }
        public void ForceInitialize() { RefreshRows(); }
        public void LayoutChanged() { RefreshRows(); }

        /// <summary>Adds a node with one value per column; returns it.</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode, object tag)
        {
            var values = nodeData as object[] ?? (nodeData == null ? new object[0] : new[] { nodeData });
            var node = new TreeListNode(nextId++, this, values) { Tag = tag };
            (parentNode == null ? Nodes : parentNode.Nodes).AddNode(node);
            return node;
        }
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode) { return AppendNode(nodeData, parentNode, null); }
        public TreeListNode AppendNode(object nodeData, int parentNodeId) { return AppendNode(nodeData, FindNodeByID(parentNodeId), null); }
        public TreeListNode FindNodeByID(int id) { return AllNodes(Nodes).FirstOrDefault(n => n.Id == id); }
        public void DeleteNode(TreeListNode node) { if (node != null && node.Owner != null) node.Owner.Remove(node); }
        public void ClearNodes() { Nodes.Clear(); }

        internal static IEnumerable<TreeListNode> AllNodes(TreeListNodes nodes)
        {
            foreach (var n in nodes.ToList())
            {
                yield return n;
                foreach (var c in AllNodes(n.Nodes)) yield return c;
            }
        }

        public void ExpandAll() { BeginUpdate(); foreach (var n in AllNodes(Nodes)) n.Expanded = true; EndUpdate(); }
        public void CollapseAll() { BeginUpdate(); foreach (var n in AllNodes(Nodes)) n.Expanded = false; EndUpdate(); }

        internal void OnExpandedChanged(TreeListNode node)
        {
            if (Suspended) return;
            RefreshRows();
            if (node.Expanded) AfterExpand?.Invoke(this, new NodeEventArgs(node)); else AfterCollapse?.Invoke(this, new NodeEventArgs(node));
        }

        internal void NodesChanged() { if (!Suspended) RefreshRows(); }
        internal void ColumnsChanged() { if (!Suspended) RefreshRows(); }
        internal void ValueChanged(TreeListNode node)
        {
            int i = rows.IndexOf(node);
            if (i >= 0 && i < Grid.RowCount) Grid.InvalidateRow(i);
        }

        // ---- focus ----
        public TreeListNode FocusedNode
        {
            get { return focused; }
            set { SetFocused(value, true); }
        }

        void SetFocused(TreeListNode node, bool moveGrid)
        {
            var old = focused;
            focused = node;
            if (moveGrid && node != null && !syncing)
            {
                for (var p = node.ParentNode; p != null; p = p.ParentNode) if (!p.Expanded) p.Expanded = true;
                int i = rows.IndexOf(node);
                var col = VisibleDataColumns().FirstOrDefault();
                if (i >= 0 && i < Grid.RowCount && col != null)
                {
                    syncing = true;
                    try { Grid.CurrentCell = Grid.Rows[i].Cells[Grid.CurrentCell != null ? Grid.CurrentCell.ColumnIndex : col.Index]; }
                    catch (InvalidOperationException) { }
                    finally { syncing = false; }
                }
            }
            if (old != node) FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
        }

        public TreeListColumn FocusedColumn
        {
            get { var c = Grid.CurrentCell; return c == null ? null : ColumnOf(c.ColumnIndex); }
            set
            {
                DataGridViewColumn d;
                if (value == null || !map.TryGetValue(value, out d) || !d.Visible) return;
                int row = Grid.CurrentCell != null ? Grid.CurrentCell.RowIndex : (Grid.RowCount > 0 ? 0 : -1);
                if (row < 0) return;
                try { Grid.CurrentCell = Grid.Rows[row].Cells[d.Index]; } catch (InvalidOperationException) { }
            }
        }

        public TreeListColumn GetColumnByVisibleIndex(int visibleIndex)
        {
            return Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ThenBy(c => c.AbsoluteIndex).ElementAtOrDefault(visibleIndex);
        }

        public TreeListNode GetNodeAt(Point pt)
        {
            var ht = Grid.HitTest(pt.X, pt.Y);
            return ht.RowIndex >= 0 && ht.RowIndex < rows.Count ? rows[ht.RowIndex] : null;
        }

        // ---- editing ----
        public void CloseEditor() { if (Grid.IsCurrentCellInEditMode) Grid.EndEdit(); }
        /// <summary>Opens the focused cell's text for editing, if its column may be edited; CloseEditor keeps the text.</summary>
        public void ShowEditor()
        {
            var c = FocusedColumn;
            if (Grid.CurrentCell == null || focused == null || c == null || !OptionsBehavior.Editable || !c.OptionsColumn.AllowEdit || c.OptionsColumn.ReadOnly) return;
            Grid.ReadOnly = false;
            map[c].ReadOnly = false;
            Grid.BeginEdit(true);
        }

        /// <summary>Changes a cell as the user does: CellValueChanging, the new value, CellValueChanged.</summary>
        internal void UserChange(TreeListNode node, TreeListColumn column, object value)
        {
            CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(node, column, value));
            node.SetValue(column, value);
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(node, column, value));
        }

        internal RepositoryItem GetCellEdit(TreeListNode node, TreeListColumn column)
        {
            var item = column.ColumnEdit;
            var h = CustomNodeCellEdit;
            if (h != null)
            {
                var e = new GetCustomNodeCellEditEventArgs(node, column, item);
                h(this, e);
                item = e.RepositoryItem;
            }
            return item;
        }

        // ---- sizes ----
        public void BestFitColumns() { BestFitColumns(false); }
        public void BestFitColumns(bool applyAutoWidth)
        {
            foreach (var c in Columns.ToList())
            {
                if (!c.Visible || c.OptionsColumn.FixedWidth) continue;
                var op = new TreeListOperationColumnBestWidth(this, c);
                NodesIterator.DoOperation(op);
                c.Width = Math.Max(c.MinWidth, op.BestWidth);
            }
        }

        internal int MeasureCell(Graphics g, TreeListNode node, TreeListColumn column)
        {
            var edit = GetCellEdit(node, column);
            var check = edit as RepositoryItemCheckEdit;
            Font font = Appearance.Row.Options.UseFont ? Appearance.Row.Font : Font;
            int w;
            if (check != null)
                w = 20 + (string.IsNullOrEmpty(check.Caption) ? 0 : Measure(g, check.Caption, font));
            else
                w = Measure(g, Convert.ToString(node.GetValue(column)), font) + 8;
            if (column.VisibleIndex == 0 || GetColumnByVisibleIndex(0) == column) w += node.Level * LevelIndent + (HasTreeGlyphs ? LevelIndent : 0);
            return w;
        }

        static int Measure(Graphics g, string text, Font font)
        {
            if (string.IsNullOrEmpty(text)) return 0;
            return g != null ? (int)Math.Ceiling(g.MeasureString(text, font).Width) : TextRenderer.MeasureText(text, font).Width;
        }

        // ---- the grid ----
        internal int VisibleRowCount { get { return Math.Min(rows.Count, Grid.DisplayedRowCount(false)); } }
        internal int RowCount { get { return rows.Count; } }
        bool HasTreeGlyphs { get { return OptionsView.ShowRoot || AllNodes(Nodes).Any(n => n.Level > 0); } }

        void ApplyOptions()
        {
            if (Grid == null) return;
            Grid.ColumnHeadersVisible = OptionsView.ShowColumns;
            Grid.RowHeadersVisible = OptionsView.ShowIndicator;
            bool h = OptionsView.ShowHorzLines, v = OptionsView.ShowVertLines;
            Grid.CellBorderStyle = h && v ? DataGridViewCellBorderStyle.Single : h ? DataGridViewCellBorderStyle.SingleHorizontal : v ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
        }

        IEnumerable<DataGridViewColumn> VisibleDataColumns() { return Grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex); }

        internal TreeListColumn ColumnOf(int index)
        {
            if (index < 0) return null;
            foreach (var p in map) if (p.Value.Index == index) return p.Key;
            return null;
        }
        internal DataGridViewColumn DataColumnOf(TreeListColumn c) { DataGridViewColumn d; return map.TryGetValue(c, out d) ? d : null; }

        /// <summary>Lays out the columns and the visible (expanded) nodes again.</summary>
        internal void RefreshRows()
        {
            if (Suspended) return;
            ApplyOptions();
            if (Appearance.Row.Options.UseFont) Grid.DefaultCellStyle.Font = Appearance.Row.Font;
            foreach (var c in Columns)
            {
                DataGridViewColumn d;
                if (!map.TryGetValue(c, out d))
                {
                    d = new DataGridViewTextBoxColumn { SortMode = DataGridViewColumnSortMode.NotSortable };
                    Grid.Columns.Add(d);
                    map[c] = d;
                }
                d.HeaderText = c.Caption;
                d.Name = string.IsNullOrEmpty(c.Name) ? "col" + c.AbsoluteIndex : c.Name;
                d.Visible = c.Visible;
                d.MinimumWidth = Math.Max(2, c.MinWidth);
                d.Width = Math.Max(d.MinimumWidth, c.Width);
                d.ReadOnly = true;
                d.Resizable = c.OptionsColumn.FixedWidth ? DataGridViewTriState.False : DataGridViewTriState.True;
            }
            foreach (var stale in map.Keys.Where(k => !Columns.Contains(k)).ToList()) { Grid.Columns.Remove(map[stale]); map.Remove(stale); }
            int di = 0;
            foreach (var c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ThenBy(c => c.AbsoluteIndex))
                map[c].DisplayIndex = Math.Min(di++, Grid.Columns.Count - 1);

            rows.Clear();
            foreach (var n in Nodes) AddVisible(n);
            syncing = true;
            try { Grid.RowCount = 0; Grid.RowCount = rows.Count; }
            finally { syncing = false; }
            Grid.Invalidate();
            if (focused != null && !rows.Contains(focused)) SetFocused(rows.FirstOrDefault(), true);
            else if (focused == null && rows.Count > 0 && Grid.CurrentCell != null) SetFocused(rows[Grid.CurrentCell.RowIndex], false);
            else if (focused != null) SetFocused(focused, true);
        }

        void AddVisible(TreeListNode n)
        {
            if (!n.Visible) return;
            rows.Add(n);
            if (n.Expanded) foreach (var c in n.Nodes) AddVisible(c);
        }

        void AttachGrid()
        {
            var g = Grid;
            g.CellValueNeeded += (s, e) =>
            {
                var c = ColumnOf(e.ColumnIndex);
                if (c != null && e.RowIndex < rows.Count) e.Value = rows[e.RowIndex].GetValue(c);
            };
            g.CellValuePushed += (s, e) => { if (e.RowIndex < rows.Count) UserChange(rows[e.RowIndex], ColumnOf(e.ColumnIndex), e.Value); };
            g.CellEndEdit += (s, e) => { g.ReadOnly = true; foreach (var d in map.Values) d.ReadOnly = true; };
            g.CurrentCellChanged += (s, e) =>
            {
                if (syncing || g.CurrentCell == null || g.CurrentCell.RowIndex >= rows.Count) return;
                SetFocused(rows[g.CurrentCell.RowIndex], false);
            };
            g.CellMouseClick += (s, e) =>
            {
                if (e.RowIndex < 0 || e.RowIndex >= rows.Count || e.Button != MouseButtons.Left) return;
                var node = rows[e.RowIndex];
                var c = ColumnOf(e.ColumnIndex);
                if (c == null) return;
                int indent = IndentOf(node, c);
                if (indent > 0 && node.HasChildren && e.X < indent && e.X >= indent - LevelIndent) { node.Expanded = !node.Expanded; return; }
                if (GetCellEdit(node, c) is RepositoryItemCheckEdit && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly && OptionsBehavior.Editable)
                {
                    bool cur = node.GetValue(c) is bool && (bool)node.GetValue(c);
                    UserChange(node, c, !cur);
                }
            };
            g.KeyDown += (s, e) =>
            {
                var node = focused;
                if (node == null) return;
                if (e.KeyCode == Keys.Space)
                {
                    var c = FocusedColumn;
                    if (c != null && GetCellEdit(node, c) is RepositoryItemCheckEdit && c.OptionsColumn.AllowEdit && OptionsBehavior.Editable)
                    {
                        bool cur = node.GetValue(c) is bool && (bool)node.GetValue(c);
                        UserChange(node, c, !cur);
                        e.Handled = true;
                    }
                }
                else if (e.KeyCode == Keys.Add || (e.KeyCode == Keys.Right && node.HasChildren && !node.Expanded)) { node.Expanded = true; e.Handled = true; }
                else if (e.KeyCode == Keys.Subtract || (e.KeyCode == Keys.Left && node.Expanded)) { node.Expanded = false; e.Handled = true; }
            };
            g.ColumnWidthChanged += (s, e) => { var c = ColumnOf(e.Column.Index); if (c != null) c.SetWidthRaw(e.Column.Width); };
            g.CellPainting += OnCellPainting;
            g.KeyUp += (s, e) => OnKeyUp(e);
            g.MouseDown += (s, e) => OnMouseDown(e);
            g.MouseUp += (s, e) => OnMouseUp(e);
            g.Click += (s, e) => OnClick(e);
            g.DoubleClick += (s, e) => OnDoubleClick(e);
            g.DataError += (s, e) => e.ThrowException = false;
        }

        int IndentOf(TreeListNode node, TreeListColumn c)
        {
            if (GetColumnByVisibleIndex(0) != c) return 0;
            return node.Level * LevelIndent + (HasTreeGlyphs ? LevelIndent : 0);
        }

        void OnCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= rows.Count) return;
            var column = ColumnOf(e.ColumnIndex);
            if (column == null) return;
            var node = rows[e.RowIndex];
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0 && OptionsSelection.EnableAppearanceFocusedRow;
            var app = new AppearanceObject();
            app.Assign(Appearance.Row);
            app.Font = Appearance.Row.Options.UseFont ? Appearance.Row.Font : (e.CellStyle.Font ?? Font);
            app.ForeColor = selected ? e.CellStyle.SelectionForeColor : (Appearance.Row.Options.UseForeColor ? Appearance.Row.ForeColor : e.CellStyle.ForeColor);
            app.BackColor = selected ? e.CellStyle.SelectionBackColor : (Appearance.Row.Options.UseBackColor ? Appearance.Row.BackColor : e.CellStyle.BackColor);
            var edit = GetCellEdit(node, column);
            var check = edit as RepositoryItemCheckEdit;
            object value = node.GetValue(column);
            string text = check != null ? check.Caption : Convert.ToString(value);
            using (var cache = new GraphicsCache(e.Graphics))
            {
                var args = new CustomDrawNodeCellEventArgs(cache, e.CellBounds, app, node, column, value, text);
                CustomDrawNodeCell?.Invoke(this, args);
                if (args.Handled) { e.Handled = true; return; }
                e.Paint(e.CellBounds, DataGridViewPaintParts.Border);
                var inner = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
                using (var b = new SolidBrush(app.BackColor)) e.Graphics.FillRectangle(b, inner);
                int x = inner.X + 2;
                int indent = IndentOf(node, column);
                if (indent > 0)
                {
                    x = inner.X + indent;
                    if (node.HasChildren)
                    {
                        var box = new Rectangle(x - LevelIndent + 4, inner.Y + (inner.Height - 9) / 2, 9, 9);
                        e.Graphics.DrawRectangle(SystemPens.GrayText, box);
                        e.Graphics.DrawLine(SystemPens.ControlText, box.X + 2, box.Y + 4, box.Right - 2, box.Y + 4);
                        if (!node.Expanded) e.Graphics.DrawLine(SystemPens.ControlText, box.X + 4, box.Y + 2, box.X + 4, box.Bottom - 2);
                    }
                    var img = ImageOf(node);
                    if (img != null) { e.Graphics.DrawImage(img, x, inner.Y + (inner.Height - Math.Min(img.Height, 16)) / 2, Math.Min(img.Width, 16), Math.Min(img.Height, 16)); x += 18; }
                }
                if (check != null)
                {
                    bool on = value is bool && (bool)value;
                    var glyph = CheckBoxRenderer.GetGlyphSize(e.Graphics, CheckBoxState.UncheckedNormal);
                    var pt = new Point(x, inner.Y + (inner.Height - glyph.Height) / 2);
                    if (check.CheckStyle == DevExpress.XtraEditors.Controls.CheckStyles.Radio)
                        RadioButtonRenderer.DrawRadioButton(e.Graphics, pt, on ? RadioButtonState.CheckedNormal : RadioButtonState.UncheckedNormal);
                    else
                        CheckBoxRenderer.DrawCheckBox(e.Graphics, pt, on ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
                    x += glyph.Width + 3;
                }
                var tr = new Rectangle(x, inner.Y, Math.Max(0, inner.Right - x - 2), inner.Height);
                TextRenderer.DrawText(e.Graphics, args.CellText ?? string.Empty, app.Font, tr, app.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
                e.Handled = true;
            }
        }

        Image ImageOf(TreeListNode node)
        {
            object list = SelectImageList;
            int index = focused == node && node.SelectImageIndex >= 0 ? node.SelectImageIndex : node.ImageIndex;
            if (list == null || index < 0) return null;
            var il = list as ImageList;
            if (il != null) return index < il.Images.Count ? il.Images[index] : null;
            var ic = list as ImageCollection;
            return ic != null ? ic.Images[index] : null;
        }
    }

    /// <summary>The DataGridView inside a tree list.</summary>
    internal sealed class TreeListGrid : DataGridView
    {
        public TreeListGrid()
        {
            VirtualMode = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AutoGenerateColumns = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            ReadOnly = true;
            BackgroundColor = SystemColors.Window;
            BorderStyle = System.Windows.Forms.BorderStyle.None;
            RowHeadersWidth = 20;
            StandardTab = true;
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    /// <summary>A column of a tree list.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class TreeListColumn : Component
    {
        string caption = string.Empty;
        int visibleIndex = -1, width = 75, minWidth = 20;
        RepositoryItem edit;
        public TreeListColumn() { OptionsColumn = new OptionsColumn(); AppearanceCell = new AppearanceObject(); }
        public TreeList TreeList { get; internal set; }
        public string Name { get; set; }
        [Localizable(true)]
        public string Caption { get { return caption; } set { caption = value ?? string.Empty; Changed(); } }
        public string FieldName { get; set; }
        public int AbsoluteIndex { get { return TreeList == null ? -1 : TreeList.Columns.IndexOf(this); } }
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value < 0 ? -1 : value; Changed(); } }
        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set { if (value != Visible) VisibleIndex = value ? (TreeList == null ? 0 : TreeList.Columns.Count(c => c.Visible)) : -1; }
        }
        public int Width { get { return width; } set { width = Math.Max(minWidth, value); Changed(); } }
        public int MinWidth { get { return minWidth; } set { minWidth = Math.Max(0, value); if (width < minWidth) width = minWidth; Changed(); } }
        public int VisibleWidth { get { return Visible ? width : 0; } }
        public RepositoryItem ColumnEdit { get { return edit; } set { edit = value; Changed(); } }
        public OptionsColumn OptionsColumn { get; }
        public AppearanceObject AppearanceCell { get; }
        public object Tag { get; set; }
        public void BestFit()
        {
            if (TreeList == null) return;
            var op = new TreeListOperationColumnBestWidth(TreeList, this);
            TreeList.NodesIterator.DoOperation(op);
            Width = op.BestWidth;
        }
        internal void SetWidthRaw(int w) { width = Math.Max(minWidth, w); }
        void Changed() { if (TreeList != null) TreeList.ColumnsChanged(); }
        public override string ToString() { return caption; }
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        readonly List<TreeListColumn> list = new List<TreeListColumn>();
        readonly TreeList tree;
        internal TreeListColumnCollection(TreeList tree) { this.tree = tree; }
        public int Count { get { return list.Count; } }
        public TreeListColumn this[int index] { get { return list[index]; } }
        public TreeListColumn this[string fieldName] { get { return list.FirstOrDefault(c => c.FieldName == fieldName); } }
        public int IndexOf(TreeListColumn column) { return list.IndexOf(column); }
        /// <summary>Adds a new (hidden) column and returns it.</summary>
        public TreeListColumn Add() { var c = new TreeListColumn(); Add(c); return c; }
        public void Add(TreeListColumn column) { if (!list.Contains(column)) { list.Add(column); column.TreeList = tree; tree.ColumnsChanged(); } }
        public TreeListColumn AddField(string fieldName) { var c = new TreeListColumn { FieldName = fieldName, Caption = fieldName }; Add(c); return c; }
        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) if (!list.Contains(c)) { list.Add(c); c.TreeList = tree; } tree.ColumnsChanged(); }
        public void Remove(TreeListColumn column) { if (list.Remove(column)) { column.TreeList = null; tree.ColumnsChanged(); } }
        public void Clear() { foreach (var c in list) c.TreeList = null; list.Clear(); tree.ColumnsChanged(); }
        public IEnumerator<TreeListColumn> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node: one value per column, a tag, child nodes, expanded state and images.</summary>
    public class TreeListNode
    {
        object[] values;
        bool expanded, visible = true;
        internal TreeListNode(int id, TreeList tree, object[] values)
        {
            Id = id; TreeList = tree; this.values = values ?? new object[0];
            Nodes = new TreeListNodes(tree, this);
            ImageIndex = SelectImageIndex = StateImageIndex = -1;
        }
        public int Id { get; }
        public TreeList TreeList { get; }
        public object Tag { get; set; }
        public TreeListNodes Nodes { get; }
        internal TreeListNodes Owner { get; set; }
        public TreeListNode ParentNode { get { return Owner == null ? null : Owner.ParentNode; } }
        public int Level { get { int l = 0; for (var p = ParentNode; p != null; p = p.ParentNode) l++; return l; } }
        public bool HasChildren { get { return Nodes.Count > 0; } }
        public bool Expanded { get { return expanded; } set { if (expanded != value) { expanded = value; TreeList.OnExpandedChanged(this); } } }
        public bool Visible { get { return visible; } set { visible = value; TreeList.NodesChanged(); } }
        public bool Checked { get; set; }
        public int ImageIndex { get; set; }
        public int SelectImageIndex { get; set; }
        public int StateImageIndex { get; set; }
        public bool Focused { get { return TreeList.FocusedNode == this; } }
        public TreeListNode FirstNode { get { return Nodes.Count > 0 ? Nodes[0] : null; } }

        /// <summary>The value in the column with this absolute index.</summary>
        public object GetValue(int columnIndex) { return columnIndex >= 0 && columnIndex < values.Length ? values[columnIndex] : null; }
        public object GetValue(TreeListColumn column) { return column == null ? null : GetValue(column.AbsoluteIndex); }
        public object GetValue(string fieldName) { return GetValue(TreeList.Columns[fieldName]); }
        public string GetDisplayText(TreeListColumn column) { return Convert.ToString(GetValue(column)); }
        public object this[object columnId]
        {
            get { return columnId is int ? GetValue((int)columnId) : columnId is TreeListColumn ? GetValue((TreeListColumn)columnId) : GetValue(Convert.ToString(columnId)); }
            set { if (columnId is int) SetValue((int)columnId, value); else if (columnId is TreeListColumn) SetValue((TreeListColumn)columnId, value); }
        }
        public void SetValue(int columnIndex, object value)
        {
            if (columnIndex < 0) return;
            if (columnIndex >= values.Length) Array.Resize(ref values, columnIndex + 1);
            values[columnIndex] = value;
            TreeList.ValueChanged(this);
        }
        public void SetValue(TreeListColumn column, object value) { if (column != null) SetValue(column.AbsoluteIndex, value); }
        public void ExpandAll() { Expanded = true; foreach (var n in Nodes) n.ExpandAll(); }
        public override string ToString() { return Convert.ToString(GetValue(0)); }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        readonly List<TreeListNode> list = new List<TreeListNode>();
        readonly TreeList tree;
        internal TreeListNodes(TreeList tree, TreeListNode parent) { this.tree = tree; ParentNode = parent; }
        public TreeListNode ParentNode { get; }
        public TreeList TreeList { get { return tree; } }
        public int Count { get { return list.Count; } }
        public TreeListNode this[int index] { get { return list[index]; } }
        public TreeListNode FirstNode { get { return list.FirstOrDefault(); } }
        public TreeListNode LastNode { get { return list.LastOrDefault(); } }
        public TreeListNode Add(object nodeData) { return tree.AppendNode(nodeData, ParentNode); }
        internal void AddNode(TreeListNode node) { node.Owner = this; list.Add(node); tree.NodesChanged(); }
        public void Remove(TreeListNode node) { if (list.Remove(node)) { node.Owner = null; tree.NodesChanged(); } }
        public void Clear() { foreach (var n in list) n.Owner = null; list.Clear(); tree.NodesChanged(); }
        public int IndexOf(TreeListNode node) { return list.IndexOf(node); }
        public IEnumerator<TreeListNode> GetEnumerator() { return list.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>An action run on nodes by TreeList.NodesIterator.</summary>
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
        public virtual bool NeedsVisitChildren(TreeListNode node) { return true; }
        public virtual void FinalizeOperation() { }
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    /// <summary>Measures the widest cell of a column over the visited nodes.</summary>
    public class TreeListOperationColumnBestWidth : TreeListOperation
    {
        readonly TreeList tree;
        readonly TreeListColumn column;
        int best;
        public TreeListOperationColumnBestWidth(TreeList tree, TreeListColumn column)
        {
            this.tree = tree; this.column = column;
            best = Math.Max(column.MinWidth, TextRenderer.MeasureText(column.Caption ?? string.Empty, tree.Font).Width + 12);
            if (!tree.OptionsView.ShowColumns) best = column.MinWidth;
        }
        public int BestWidth { get { return best; } }
        public override void Execute(TreeListNode node)
        {
            best = Math.Max(best, tree.MeasureCell(tree.ViewInfo.GInfo.Graphics, node, column));
        }
        public override bool NeedsVisitChildren(TreeListNode node) { return node.Expanded || !tree.BestFitVisibleOnly; }
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    /// <summary>Layout figures of a tree list.</summary>
    public class TreeListViewInfo
    {
        readonly TreeList tree;
        internal TreeListViewInfo(TreeList tree) { this.tree = tree; GInfo = new GraphicsInfo(); }
        public GraphicsInfo GInfo { get; }
        public TreeList TreeList { get { return tree; } }
        /// <summary>Number of rows shown without scrolling.</summary>
        public int VisibleRowCount { get { return tree.VisibleRowCount; } }
        public int RowHeight { get { return tree.Grid.RowTemplate.Height; } }
        public int ColumnPanelHeight { get { return tree.Grid.ColumnHeadersVisible ? tree.Grid.ColumnHeadersHeight : 0; } }
        public void CalcViewInfo() { tree.Grid.PerformLayout(); }
    }
}

namespace DevExpress.XtraTreeList.Scrolling
{
    /// <summary>State of one scroll bar.</summary>
    public class ScrollBarInfo
    {
        readonly Func<ScrollBar> bar;
        internal ScrollBarInfo(Func<ScrollBar> bar) { this.bar = bar; }
        public bool Visible { get { var b = bar(); return b != null && b.Visible; } }
        public int Height { get { var b = bar(); return b != null ? b.Height : SystemInformation.HorizontalScrollBarHeight; } }
        public int Width { get { var b = bar(); return b != null ? b.Width : SystemInformation.VerticalScrollBarWidth; } }
    }

    /// <summary>The scroll bars of a tree list.</summary>
    public class ScrollInfo
    {
        internal ScrollInfo(DataGridView grid)
        {
            HScroll = new ScrollBarInfo(() => grid.Controls.OfType<HScrollBar>().FirstOrDefault());
            VScroll = new ScrollBarInfo(() => grid.Controls.OfType<VScrollBar>().FirstOrDefault());
        }
        public ScrollBarInfo HScroll { get; }
        public ScrollBarInfo VScroll { get; }
    }
}
