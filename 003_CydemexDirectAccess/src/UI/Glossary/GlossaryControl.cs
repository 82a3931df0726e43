using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI.CommandViewer;
using Cydemex.DirectAccess.UI.Events;

namespace Cydemex.DirectAccess.UI.Glossary
{
    /// <summary>
    /// The tree of the glossaries of one kind (autosuggest or autocorrect) with their groups
    /// below them, in priority order. It shows each glossary's name, abbreviation, hotkey and
    /// whether it is active; renaming, the active box, the hotkey, moving up and down and drops
    /// change the glossaries and raise the events the manager acts on.
    /// </summary>
    public class GlossaryControl : XtraUserControl, IGlossaryControl
    {
        private readonly GlossaryTypes _glossaryType;
        private TreeList treeGlossaries;
        private TreeListColumn colName;
        private TreeListColumn colShort;
        private TreeListColumn colHotkey;
        private TreeListColumn colActive;
        private RepositoryItemCheckEdit repoCheckActive;

        private UowWrappingBindingList<Cydemex.DirectAccess.DataLayer.Glossary> _glossaries;
        private readonly List<IGlossary> _selection = new List<IGlossary>();
        private bool _allSelected;
        private int _notificationsSuspended;
        private bool _selectionChangedWhileSuspended;
        private bool _loading;
        private bool _readOnly;
        private int _layoutFocusedId = -1;
        private readonly HashSet<int> _layoutExpandedIds = new HashSet<int>();

        #region Events

        public event EventHandler<GlossaryEventArgs> OnSelectedGlossaryChange;
        public event EventHandler OnGlossaryFocusedPane;
        public event EventHandler OnGlossaryDelete;
        public event EventHandler<AbstractDragDropEventArgs> OnGlossaryDragAndDrop;
        public event EventHandler<GlossaryActiveStatusEventArgs> OnGlossaryActiveStatusChanged;
        public event EventHandler<ShowHotkeyEventArgs> OnGlossaryShowHotkeyForm;
        public event EventHandler OnSaveRequest;
        public event EventHandler<Events.PopupEventArgs> OnShowPopupRequest;

        #endregion

        public GlossaryControl(GlossaryTypes glossaryType)
        {
            _glossaryType = glossaryType;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.treeGlossaries = new TreeList();
            this.colName = new TreeListColumn();
            this.colShort = new TreeListColumn();
            this.colHotkey = new TreeListColumn();
            this.colActive = new TreeListColumn();
            this.repoCheckActive = new RepositoryItemCheckEdit();
            this.treeGlossaries.BeginInit();
            this.SuspendLayout();

            this.colActive.FieldName = "IsEnabled";
            this.colActive.Name = "colActive";
            this.colActive.ColumnEdit = this.repoCheckActive;
            this.colActive.Width = 25;
            this.colActive.VisibleIndex = 0;
            this.colName.FieldName = "GlossaryName";
            this.colName.Name = "colName";
            this.colName.Caption = "GlossaryName";
            this.colName.Width = 160;
            this.colName.VisibleIndex = 1;
            this.colShort.FieldName = "Short";
            this.colShort.Name = "colShort";
            this.colShort.Caption = "Short";
            this.colShort.Width = 60;
            this.colShort.VisibleIndex = 2;
            this.colShort.OptionsColumn.AllowEdit = false;
            this.colHotkey.FieldName = "Hotkey";
            this.colHotkey.Name = "colHotkey";
            this.colHotkey.Caption = "Hotkey";
            this.colHotkey.Width = 80;
            this.colHotkey.VisibleIndex = 3;
            this.colHotkey.OptionsColumn.AllowEdit = false;

            this.treeGlossaries.Columns.AddRange(new TreeListColumn[] { this.colActive, this.colName, this.colShort, this.colHotkey });
            this.treeGlossaries.RepositoryItems.Add(this.repoCheckActive);
            this.treeGlossaries.Dock = DockStyle.Fill;
            this.treeGlossaries.Name = "treeGlossaries";
            this.treeGlossaries.OptionsView.ShowIndicator = false;
            this.treeGlossaries.FocusedNodeChanged += this.treeGlossaries_FocusedNodeChanged;
            this.treeGlossaries.CellValueChanged += this.treeGlossaries_CellValueChanged;
            this.treeGlossaries.KeyDown += this.treeGlossaries_KeyDown;
            this.treeGlossaries.MouseDown += this.treeGlossaries_MouseDown;
            this.treeGlossaries.DoubleClick += this.treeGlossaries_DoubleClick;
            this.treeGlossaries.Enter += this.treeGlossaries_Enter;
            this.treeGlossaries.AllowDrop = true;
            this.treeGlossaries.DragEnter += this.treeGlossaries_DragOver;
            this.treeGlossaries.DragOver += this.treeGlossaries_DragOver;
            this.treeGlossaries.DragDrop += this.treeGlossaries_DragDrop;
            // The rows are drawn by a child control: drops on it are the tree's drops.
            foreach (Control child in this.treeGlossaries.Controls)
            {
                child.AllowDrop = true;
                child.DragEnter += this.treeGlossaries_DragOver;
                child.DragOver += this.treeGlossaries_DragOver;
                child.DragDrop += this.treeGlossaries_DragDrop;
                child.Enter += this.treeGlossaries_Enter;
            }

            this.Controls.Add(this.treeGlossaries);
            this.Name = "GlossaryControl";
            this.Size = new Size(260, 300);
            this.treeGlossaries.EndInit();
            this.ResumeLayout(false);
        }

        #region IGlossaryControl

        public GlossaryTypes SelectedGlossaryType
        {
            get { return _glossaryType; }
        }

        /// <summary>
        /// Shows the glossaries of the list (a UowWrappingBindingList of glossaries) with their
        /// groups; null empties the tree.
        /// </summary>
        public void AttachToDatasource(object source)
        {
            if (_glossaries != null)
                _glossaries.ListChanged -= Glossaries_ListChanged;
            _glossaries = source as UowWrappingBindingList<Cydemex.DirectAccess.DataLayer.Glossary>;
            if (_glossaries != null)
                _glossaries.ListChanged += Glossaries_ListChanged;
            _layoutExpandedIds.Clear();
            _layoutFocusedId = -1;
            BuildTree(false);
        }

        public UowWrappingBindingList<Cydemex.DirectAccess.DataLayer.Glossary> GetGlossaries()
        {
            return _glossaries;
        }

        public void RefreshDataSource()
        {
            SaveLayout();
            BuildTree(true);
        }

        public void RefreshDisplay()
        {
            foreach (TreeListNode node in AllNodes())
                FillNode(node, (IGlossary)node.Tag);
        }

        public void LoadLayout(bool restoreSelection)
        {
            bool wasLoading = _loading;
            _loading = true;
            try
            {
                foreach (TreeListNode node in AllNodes())
                    node.Expanded = _layoutExpandedIds.Contains(((IGlossary)node.Tag).Id);
            }
            finally
            {
                _loading = wasLoading;
            }
            if (restoreSelection && _layoutFocusedId >= 0)
            {
                TreeListNode focused = FindNode(_layoutFocusedId);
                if (focused != null)
                    FocusNode(focused);
            }
        }

        public void SaveLayout()
        {
            _layoutExpandedIds.Clear();
            foreach (TreeListNode node in AllNodes())
                if (node.Expanded)
                    _layoutExpandedIds.Add(((IGlossary)node.Tag).Id);
            IGlossary focused = GetFocusedtem();
            _layoutFocusedId = focused == null ? -1 : focused.Id;
        }

        public IGlossary GetFocusedtem()
        {
            TreeListNode node = treeGlossaries.FocusedNode;
            return node == null ? null : node.Tag as IGlossary;
        }

        public void SetFocusedItem(IGlossary glossary)
        {
            if (glossary == null)
                return;
            TreeListNode node = FindNode(glossary.Id);
            if (node == null)
                return;
            for (TreeListNode parent = node.ParentNode; parent != null; parent = parent.ParentNode)
                parent.Expanded = true;
            FocusNode(node);
        }

        public List<IGlossary> SelectedGlossaries()
        {
            return new List<IGlossary>(_selection);
        }

        /// <summary>
        /// Selects every glossary (not the groups) of the tree.
        /// </summary>
        public void SelectAllGlossaries()
        {
            _selection.Clear();
            foreach (TreeListNode node in treeGlossaries.Nodes)
                _selection.Add((IGlossary)node.Tag);
            _allSelected = _selection.Count > 0;
            RaiseSelectionChange();
        }

        public void UpdateSelection()
        {
            RaiseSelectionChange();
        }

        public void DeleteGlossaries(List<int> groupIdsTodelete)
        {
            if (groupIdsTodelete == null)
                return;
            foreach (int id in groupIdsTodelete)
            {
                TreeListNode node = FindNode(id);
                if (node != null)
                {
                    _selection.RemoveAll(g => g.Id == id);
                    treeGlossaries.DeleteNode(node);
                }
            }
            if (_glossaries != null)
            {
                foreach (var glossary in _glossaries.Where(g => groupIdsTodelete.Contains(g.Id)).ToList())
                    _glossaries.Remove(glossary);
            }
        }

        public void Rename()
        {
            if (_readOnly || treeGlossaries.FocusedNode == null)
                return;
            treeGlossaries.FocusedColumn = colName;
            treeGlossaries.ShowEditor();
        }

        public void SuspendNotifications()
        {
            _notificationsSuspended++;
        }

        public void ResumeNotifications()
        {
            if (_notificationsSuspended > 0 && --_notificationsSuspended == 0 && _selectionChangedWhileSuspended)
            {
                // The focus moved while silenced (a deleted glossary's neighbour): its phrases are listed now.
                _selectionChangedWhileSuspended = false;
                RaiseSelectionChange();
            }
        }

        public bool GetMoveUpStatus()
        {
            TreeListNode node = treeGlossaries.FocusedNode;
            return !_readOnly && node != null && Siblings(node).IndexOf(node) > 0;
        }

        public bool GetMoveDownStatus()
        {
            TreeListNode node = treeGlossaries.FocusedNode;
            return !_readOnly && node != null && Siblings(node).IndexOf(node) < Siblings(node).Count - 1;
        }

        public void MoveUp()
        {
            Move(-1);
        }

        public void MoveDown()
        {
            Move(1);
        }

        public void ExpandGlossary(IGlossary glossary)
        {
            if (glossary == null)
                return;
            TreeListNode node = FindNode(glossary.Id);
            if (node != null)
                node.Expanded = true;
        }

        public void ExpandCollapseAll(bool expand)
        {
            if (expand)
                treeGlossaries.ExpandAll();
            else
                treeGlossaries.CollapseAll();
        }

        public void SetReadOnly()
        {
            _readOnly = true;
            treeGlossaries.OptionsBehavior.Editable = false;
        }

        #endregion

        #region Tree

        private void BuildTree(bool restoreLayout)
        {
            _loading = true;
            try
            {
                treeGlossaries.BeginUnboundLoad();
                treeGlossaries.ClearNodes();
                _selection.Clear();
                _allSelected = false;
                if (_glossaries != null)
                {
                    foreach (var glossary in _glossaries.Where(g => !g.IsGroup).OrderBy(g => g.Priority))
                    {
                        TreeListNode node = AddNode(glossary, null);
                        foreach (var group in glossary.Groups.OrderBy(g => g.Priority))
                            AddNode(group, node);
                    }
                }
                treeGlossaries.EndUnboundLoad();
            }
            finally
            {
                _loading = false;
            }
            if (restoreLayout)
                LoadLayout(true);
            if (treeGlossaries.FocusedNode == null && treeGlossaries.Nodes.Count > 0)
                FocusNode(treeGlossaries.Nodes.FirstNode);
            else if (treeGlossaries.FocusedNode != null)
                SelectFocused();
        }

        private TreeListNode AddNode(IGlossary glossary, TreeListNode parent)
        {
            TreeListNode node = treeGlossaries.AppendNode(new object[4], parent, glossary);
            node.Tag = glossary;
            FillNode(node, glossary);
            return node;
        }

        private void FillNode(TreeListNode node, IGlossary glossary)
        {
            bool wasLoading = _loading;
            _loading = true;
            try
            {
                node.SetValue(colActive, glossary.IsEnabled);
                node.SetValue(colName, glossary.GlossaryName);
                node.SetValue(colShort, glossary.Short);
                node.SetValue(colHotkey, glossary.Hotkey.HasValue && glossary.Hotkey.Value != 0
                    ? new KeysConverter().ConvertToString((Keys)glossary.Hotkey.Value) : string.Empty);
            }
            finally
            {
                _loading = wasLoading;
            }
        }

        private IEnumerable<TreeListNode> AllNodes()
        {
            var stack = new Stack<TreeListNode>(treeGlossaries.Nodes.Reverse());
            while (stack.Count > 0)
            {
                TreeListNode node = stack.Pop();
                yield return node;
                foreach (TreeListNode child in node.Nodes.Reverse())
                    stack.Push(child);
            }
        }

        private TreeListNodes Siblings(TreeListNode node)
        {
            return node.ParentNode == null ? treeGlossaries.Nodes : node.ParentNode.Nodes;
        }

        private TreeListNode FindNode(int glossaryId)
        {
            return AllNodes().FirstOrDefault(n => ((IGlossary)n.Tag).Id == glossaryId);
        }

        private void FocusNode(TreeListNode node)
        {
            if (treeGlossaries.FocusedNode == node)
                SelectFocused();
            else
                treeGlossaries.FocusedNode = node;
        }

        private void SelectFocused()
        {
            _selection.Clear();
            _allSelected = false;
            IGlossary focused = GetFocusedtem();
            if (focused != null)
                _selection.Add(focused);
            RaiseSelectionChange();
        }

        private void RaiseSelectionChange()
        {
            _selectionChangedWhileSuspended = _notificationsSuspended > 0;
            if (_loading || _notificationsSuspended > 0)
                return;
            EventHandler<GlossaryEventArgs> handler = OnSelectedGlossaryChange;
            if (handler == null)
                return;
            var args = new GlossaryEventArgs();
            args.SelectedItems = SelectedGlossaries();
            args.FocusedItem = GetFocusedtem();
            args.NumItems = AllNodes().Count();
            args.HasSelectedAllGlossaries = _allSelected;
            handler(this, args);
        }

        /// <summary>
        /// Swaps the focused glossary or group with its neighbour, priorities included.
        /// </summary>
        private void Move(int direction)
        {
            if (direction < 0 ? !GetMoveUpStatus() : !GetMoveDownStatus())
                return;
            TreeListNode node = treeGlossaries.FocusedNode;
            var siblings = Siblings(node).Select(n => (IGlossary)n.Tag).ToList();
            int index = siblings.IndexOf((IGlossary)node.Tag);
            IGlossary moved = siblings[index];
            siblings.RemoveAt(index);
            siblings.Insert(index + direction, moved);
            for (int i = 0; i < siblings.Count; i++)
                siblings[i].Priority = i;
            RaiseSaveRequest();
            RefreshDataSource();
        }

        private void RaiseSaveRequest()
        {
            EventHandler handler = OnSaveRequest;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        #endregion

        #region Handlers

        /// <summary>A glossary or group added to the list (new, imported, merged) shows in the tree.</summary>
        private void Glossaries_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (e.ListChangedType == System.ComponentModel.ListChangedType.ItemAdded)
                RefreshDataSource();
        }

        private void treeGlossaries_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            if (_loading)
                return;
            SelectFocused();
        }

        private void treeGlossaries_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            if (_loading || _readOnly || e.Node == null)
                return;
            IGlossary glossary = e.Node.Tag as IGlossary;
            if (glossary == null)
                return;
            if (e.Column == colName)
            {
                string name = Convert.ToString(e.Value);
                if (string.IsNullOrEmpty(name.Trim()))
                {
                    FillNode(e.Node, glossary);
                    return;
                }
                glossary.GlossaryName = name;
                RaiseSaveRequest();
            }
            else if (e.Column == colActive)
            {
                bool active = Convert.ToBoolean(e.Value);
                var glossaries = _selection.Contains(glossary) ? SelectedGlossaries() : new List<IGlossary> { glossary };
                foreach (IGlossary g in glossaries)
                    g.IsEnabled = active;
                RefreshDisplay();
                EventHandler<GlossaryActiveStatusEventArgs> handler = OnGlossaryActiveStatusChanged;
                if (handler != null)
                    handler(this, new GlossaryActiveStatusEventArgs(glossaries, active));
                RaiseSaveRequest();
            }
        }

        private void treeGlossaries_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && !_readOnly)
            {
                e.Handled = true;
                EventHandler handler = OnGlossaryDelete;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.F2)
            {
                e.Handled = true;
                Rename();
            }
            else if (e.Control && e.KeyCode == Keys.A)
            {
                e.Handled = true;
                SelectAllGlossaries();
            }
        }

        private void treeGlossaries_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            TreeListNode node = treeGlossaries.GetNodeAt(e.Location);
            if (node != null && !_selection.Contains((IGlossary)node.Tag))
                FocusNode(node);
            EventHandler<Events.PopupEventArgs> handler = OnShowPopupRequest;
            if (handler != null)
            {
                var args = new Events.PopupEventArgs();
                args.MousePosition = Control.MousePosition;
                args.IsMultiselection = _selection.Count > 1;
                handler(this, args);
            }
        }

        /// <summary>
        /// A double click on the hotkey column asks for a new hotkey for the glossary.
        /// </summary>
        private void treeGlossaries_DoubleClick(object sender, EventArgs e)
        {
            if (_readOnly || treeGlossaries.FocusedColumn != colHotkey)
                return;
            IGlossary glossary = GetFocusedtem();
            if (glossary != null)
                ShowHotkeyForm(glossary);
        }

        /// <summary>
        /// Asks the manager for a new hotkey and gives it to the glossary when confirmed.
        /// </summary>
        public void ShowHotkeyForm(IGlossary glossary)
        {
            EventHandler<ShowHotkeyEventArgs> handler = OnGlossaryShowHotkeyForm;
            if (handler == null || glossary == null)
                return;
            var args = new ShowHotkeyEventArgs(glossary.Hotkey.HasValue ? glossary.Hotkey.Value : 0);
            handler(this, args);
            if (!args.ConfirmChange)
                return;
            glossary.Hotkey = args.NewHotkey == 0 ? (int?)null : args.NewHotkey;
            RefreshDisplay();
            RaiseSaveRequest();
        }

        private void treeGlossaries_Enter(object sender, EventArgs e)
        {
            EventHandler handler = OnGlossaryFocusedPane;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private IGlossary GlossaryAtScreenPoint(int x, int y)
        {
            TreeListNode node = treeGlossaries.GetNodeAt(treeGlossaries.PointToClient(new Point(x, y)));
            return node == null ? GetFocusedtem() : node.Tag as IGlossary;
        }

        private void treeGlossaries_DragOver(object sender, DragEventArgs e)
        {
            if (_readOnly || GlossaryAtScreenPoint(e.X, e.Y) == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            if (e.Data.GetDataPresent(CommandsViewerBaseControl.CommandsDataFormat))
                e.Effect = (e.KeyState & 8) != 0 ? DragDropEffects.Copy : DragDropEffects.Move;
            else if (e.Data.GetDataPresent(DataFormats.FileDrop) || e.Data.GetDataPresent(DataFormats.Text)
                || e.Data.GetDataPresent(DataFormats.UnicodeText) || e.Data.GetDataPresent(DataFormats.Rtf))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        private void treeGlossaries_DragDrop(object sender, DragEventArgs e)
        {
            IGlossary target = GlossaryAtScreenPoint(e.X, e.Y);
            if (_readOnly || target == null)
                return;
            AbstractDragDropEventArgs args = CreateDropArgs(target, e.Data);
            EventHandler<AbstractDragDropEventArgs> handler = OnGlossaryDragAndDrop;
            if (args != null && handler != null)
                handler(this, args);
        }

        /// <summary>
        /// What a drop on the glossary means: phrases from the phrase list, files, or text.
        /// </summary>
        public static AbstractDragDropEventArgs CreateDropArgs(IGlossary target, IDataObject data)
        {
            if (data == null)
                return null;
            if (data.GetDataPresent(CommandsViewerBaseControl.CommandsDataFormat))
            {
                var commands = data.GetData(CommandsViewerBaseControl.CommandsDataFormat) as List<ICommandInfo>;
                if (commands == null || commands.Count == 0)
                    return null;
                IGlossary source = commands[0].Group != null ? (IGlossary)commands[0].Group : commands[0].Glossary;
                return new CommandsDragDropEventArgs(source, target, commands);
            }
            if (data.GetDataPresent(DataFormats.FileDrop))
            {
                var files = data.GetData(DataFormats.FileDrop) as string[];
                if (files != null && files.Length > 0)
                    return new FilesDragDropEventArgs(target, files.ToList());
            }
            string plain = data.GetData(DataFormats.UnicodeText) as string ?? data.GetData(DataFormats.Text) as string;
            string rich = data.GetData(DataFormats.Rtf) as string;
            if (!string.IsNullOrEmpty(plain) || !string.IsNullOrEmpty(rich))
                return new TextDragDropEventArgs(target, plain ?? string.Empty, rich);
            return null;
        }

        #endregion
    }
}
