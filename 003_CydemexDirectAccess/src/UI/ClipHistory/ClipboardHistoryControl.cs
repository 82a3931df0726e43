using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.DataLayer;
using LogLibrary;

namespace Cydemex.DirectAccess.UI.ClipHistory
{
    /// <summary>
    /// The clipboard history list (the main window's pane and the quick-paste pop-up
    /// FormEnhancedClipboard): the stored clipboard entries, newest first, numbered 1 to 9 and 0 for
    /// the number shortcuts. Enter, a double-click or a number pastes an entry (ExecuteClipboardSnippet);
    /// "save as phrase" turns the selected entries into phrases (AutosuggestFromClipboardSnippet).
    /// When told of a new entry (ClipboardEntryAdded) it reads the history again and keeps it within
    /// the settings' limits: text trimmed (ClipboardTrimText), older copies of the same text dropped
    /// (ClipboardIgnoreDuplicates), at most ClipboardHistorySize entries.
    /// </summary>
    [ToolboxItem(false)]
    public class ClipboardHistoryControl : UserControl, IClipboardHistory
    {
        private const int NumberShortcuts = 10;

        /// <summary>Captions of the list's buttons and columns.</summary>
        private static class Texts
        {
            internal const string Paste = "Paste";
            internal const string SaveAsPhrase = "Save as phrase";
            internal const string Add = "Add clipboard";
            internal const string Delete = "Delete";
            internal const string Clear = "Clear all";
            internal const string KeepVisible = "Keep visible";
            internal const string Floating = "Pop-up";
            internal const string ColumnText = "Text";
            internal const string ColumnTime = "Copied";
            internal const string ConfirmKey = "Paste: {0}";
        }

        private readonly GridControl _grid;
        private readonly GridView _view;
        private readonly GridColumn _colNumber;
        private readonly GridColumn _colText;
        private readonly GridColumn _colTime;
        private readonly ToolStrip _toolbar;
        private readonly ToolStripButton _btnPaste;
        private readonly ToolStripButton _btnSaveAsPhrase;
        private readonly ToolStripButton _btnAdd;
        private readonly ToolStripButton _btnDelete;
        private readonly ToolStripButton _btnClear;
        private readonly ToolStripButton _btnKeepVisible;
        private readonly ToolStripButton _btnFloating;
        private readonly ToolStripLabel _lblHotkey;
        private readonly ToolStripLabel _lblConfirm;
        private bool _readOnly;

        public event EventHandler<ClipboardDataEventArgs> ExecuteClipboardSnippet;
        public event EventHandler<ClipboardDataEventArgs> AutosuggestFromClipboardSnippet;
        public event EventHandler<ClipboardDataEventArgs> OnAddClipboardHistoryItem;
        public event EventHandler ShowFloatingWindow;
        public event EventHandler OnSaveRequest;

        public ClipboardHistoryControl()
        {
            _grid = new GridControl();
            _view = new GridView();
            _colNumber = new GridColumn();
            _colText = new GridColumn();
            _colTime = new GridColumn();
            _toolbar = new ToolStrip();
            _btnPaste = new ToolStripButton(Texts.Paste);
            _btnSaveAsPhrase = new ToolStripButton(Texts.SaveAsPhrase);
            _btnAdd = new ToolStripButton(Texts.Add);
            _btnDelete = new ToolStripButton(Texts.Delete);
            _btnClear = new ToolStripButton(Texts.Clear);
            _btnKeepVisible = new ToolStripButton(Texts.KeepVisible) { CheckOnClick = true };
            _btnFloating = new ToolStripButton(Texts.Floating);
            _lblHotkey = new ToolStripLabel { Alignment = ToolStripItemAlignment.Right };
            _lblConfirm = new ToolStripLabel { Alignment = ToolStripItemAlignment.Right };

            ((ISupportInitialize)_grid).BeginInit();
            ((ISupportInitialize)_view).BeginInit();
            SuspendLayout();

            _colNumber.Caption = string.Empty;
            _colNumber.FieldName = "Number";
            _colNumber.UnboundType = UnboundColumnType.String;
            _colNumber.OptionsColumn.AllowEdit = false;
            _colNumber.Width = 24;
            _colNumber.MaxWidth = 24;
            _colNumber.Visible = true;
            _colNumber.VisibleIndex = 0;

            _colText.Caption = Texts.ColumnText;
            _colText.FieldName = "Text";
            _colText.OptionsColumn.AllowEdit = false;
            _colText.Width = 220;
            _colText.Visible = true;
            _colText.VisibleIndex = 1;

            _colTime.Caption = Texts.ColumnTime;
            _colTime.FieldName = "RegistrationTime";
            _colTime.UnboundType = UnboundColumnType.String;
            _colTime.OptionsColumn.AllowEdit = false;
            _colTime.Width = 90;
            _colTime.Visible = true;
            _colTime.VisibleIndex = 2;

            _view.Columns.AddRange(new[] { _colNumber, _colText, _colTime });
            _view.GridControl = _grid;
            _view.OptionsBehavior.Editable = false;
            _view.OptionsView.ShowGroupPanel = false;
            _view.OptionsView.ShowIndicator = false;
            _view.OptionsSelection.MultiSelect = true;
            _view.CustomUnboundColumnData += ViewCustomUnboundColumnData;
            _view.DoubleClick += (s, e) => PasteFocusedItem();
            _view.KeyDown += ViewKeyDown;

            _grid.MainView = _view;
            _grid.Dock = DockStyle.Fill;
            _grid.Name = "gridClipboardHistory";

            _btnPaste.Click += (s, e) => PasteFocusedItem();
            _btnSaveAsPhrase.Click += (s, e) => SaveSelectedAsPhrases();
            _btnAdd.Click += (s, e) => AddCurrentClipboard();
            _btnDelete.Click += (s, e) => DeleteSelectedItems();
            _btnClear.Click += (s, e) => ClearHistory();
            _btnFloating.Click += (s, e) => OnShowFloatingWindow();
            _toolbar.GripStyle = ToolStripGripStyle.Hidden;
            _toolbar.Dock = DockStyle.Top;
            _toolbar.Items.AddRange(new ToolStripItem[] { _btnPaste, _btnSaveAsPhrase, _btnAdd, _btnDelete, _btnClear, _btnKeepVisible, _btnFloating, _lblHotkey, _lblConfirm });

            Controls.Add(_grid);
            Controls.Add(_toolbar);
            Size = new Size(300, 300);

            ((ISupportInitialize)_view).EndInit();
            ((ISupportInitialize)_grid).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>Whether the pop-up stays open after an entry is pasted.</summary>
        public bool KeepVisible
        {
            get { return _btnKeepVisible.Checked; }
            set { _btnKeepVisible.Checked = value; }
        }

        /// <summary>The entries shown, in their order (newest first).</summary>
        public IList<ClipboardDatum> Items
        {
            get { return _grid.DataSource as IList<ClipboardDatum> ?? new List<ClipboardDatum>(); }
        }

        /// <summary>The entry of the focused row, or null.</summary>
        public ClipboardDatum FocusedItem
        {
            get { return _view.GetFocusedRow() as ClipboardDatum; }
        }

        #region IClipboardHistory

        /// <summary>
        /// A clipboard change was stored: reads the history again, keeping it within the settings'
        /// limits, and focuses the new entry.
        /// </summary>
        public void ClipboardEntryAdded()
        {
            DataFacade facade = ConfigurationManager.Instance().DataFacade;
            if (facade == null || !facade.IsOpen)
            {
                return;
            }

            UowWrappingBindingList<ClipboardDatum> items = facade.GetClipboardItemsList();
            ApplyLimits(items, ConfigurationManager.Instance().GeneralConfigInfo);
            AttachToDatasource(items);
            if (_view.RowCount > 0)
            {
                _view.ClearSelection();
                _view.FocusedRowHandle = 0;
            }
        }

        /// <summary>Removes every entry from the history.</summary>
        public void RemoveAll()
        {
            IList<ClipboardDatum> items = _grid.DataSource as IList<ClipboardDatum>;
            DataFacade facade = ConfigurationManager.Instance().DataFacade;
            if (items == null && facade != null && facade.IsOpen)
            {
                items = facade.GetClipboardItemsList();
            }
            if (items == null)
            {
                return;
            }

            // One at a time, so each entry also leaves the unit of work (BindingList.Clear does not).
            while (items.Count > 0)
            {
                items.RemoveAt(items.Count - 1);
            }
            _grid.RefreshDataSource();
        }

        /// <summary>Closes the pop-up window that shows the history, if one is open.</summary>
        public void CloseFloatingWindow()
        {
            IEnhancedClipboardForm own = FindForm() as IEnhancedClipboardForm;
            if (own != null)
            {
                own.CloseWindow();
                return;
            }

            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                IEnhancedClipboardForm popup = form as IEnhancedClipboardForm;
                if (popup != null && !form.IsDisposed)
                {
                    popup.CloseWindow();
                }
            }
        }

        /// <summary>Read-only mode: entries can be pasted, not added, deleted or made phrases.</summary>
        public void SetReadOnly()
        {
            _readOnly = true;
            _btnSaveAsPhrase.Visible = false;
            _btnAdd.Visible = false;
            _btnDelete.Visible = false;
            _btnClear.Visible = false;
        }

        /// <summary>Shows the quick-paste hotkey beside the buttons (empty hides it).</summary>
        public void DisplayedHotkey(string hotkeydesc)
        {
            _lblHotkey.Text = hotkeydesc ?? string.Empty;
            _lblHotkey.Visible = !string.IsNullOrEmpty(hotkeydesc);
        }

        /// <summary>Shows these entries (a list of ClipboardDatum, newest first); null empties the list.</summary>
        public void AttachToDatasource(object source)
        {
            _grid.DataSource = source;
            _grid.RefreshDataSource();
        }

        #endregion

        /// <summary>Shows which key pastes the focused entry (the confirm key of the settings).</summary>
        public void ShowConfirmKey()
        {
            ConfigurationManager manager = ConfigurationManager.Instance();
            string key = manager.GetHotkeyDescription((int)manager.GeneralConfigInfo.ConfirmKeycode, null);
            _lblConfirm.Text = string.IsNullOrEmpty(key) ? string.Empty : string.Format(Texts.ConfirmKey, key);
        }

        /// <summary>Focuses the next entry, from the last one back to the first (the quick-paste hotkey).</summary>
        public void MoveSelectionDown()
        {
            if (_view.RowCount == 0)
            {
                return;
            }
            int next = _view.FocusedRowHandle + 1;
            if (next >= _view.RowCount || next < 0)
            {
                next = 0;
            }
            _view.ClearSelection();
            _view.FocusedRowHandle = next;
        }

        /// <summary>
        /// A number typed in the list: 1 to 9 paste the first to ninth entry shown, 0 the tenth. Any
        /// other character does nothing.
        /// </summary>
        public void SelectRowByNumberShortcut(char key)
        {
            if (key < '0' || key > '9')
            {
                return;
            }
            int row = key == '0' ? NumberShortcuts - 1 : key - '1';
            if (row >= _view.RowCount)
            {
                return;
            }
            _view.ClearSelection();
            _view.FocusedRowHandle = row;
            PasteFocusedItem();
        }

        /// <summary>Pastes the focused entry: ExecuteClipboardSnippet with its text; the pop-up closes unless kept visible.</summary>
        public void PasteFocusedItem()
        {
            ClipboardDatum item = FocusedItem;
            if (item == null || string.IsNullOrEmpty(item.Text))
            {
                return;
            }

            if (!KeepVisible)
            {
                IEnhancedClipboardForm popup = FindForm() as IEnhancedClipboardForm;
                if (popup != null)
                {
                    popup.CloseWindow();
                }
            }

            Logger.Main.LogMessage("Clipboard history: pasting an entry, length {0}", item.Text.Length);
            EventHandler<ClipboardDataEventArgs> handler = ExecuteClipboardSnippet;
            if (handler != null)
            {
                handler(this, new ClipboardDataEventArgs(item.Text));
            }
        }

        /// <summary>Turns the selected entries (or the focused one) into phrases: AutosuggestFromClipboardSnippet.</summary>
        public void SaveSelectedAsPhrases()
        {
            if (_readOnly)
            {
                return;
            }
            List<string> texts = SelectedItems().Select(i => i.Text).Where(t => !string.IsNullOrEmpty(t)).ToList();
            EventHandler<ClipboardDataEventArgs> handler = AutosuggestFromClipboardSnippet;
            if (texts.Count > 0 && handler != null)
            {
                handler(this, new ClipboardDataEventArgs(texts));
            }
        }

        private void AddCurrentClipboard()
        {
            if (_readOnly)
            {
                return;
            }
            string text = null;
            try
            {
                if (Clipboard.ContainsText())
                {
                    text = Clipboard.GetText();
                }
            }
            catch (Exception ex)
            {
                Logger.Main.LogException("Clipboard history: the clipboard can't be read", ex);
            }

            EventHandler<ClipboardDataEventArgs> handler = OnAddClipboardHistoryItem;
            if (!string.IsNullOrEmpty(text) && handler != null)
            {
                handler(this, new ClipboardDataEventArgs(text));
            }
        }

        private void DeleteSelectedItems()
        {
            IList<ClipboardDatum> items = _grid.DataSource as IList<ClipboardDatum>;
            if (_readOnly || items == null)
            {
                return;
            }
            foreach (ClipboardDatum item in SelectedItems())
            {
                items.Remove(item);
            }
            _grid.RefreshDataSource();
            Save();
        }

        private void ClearHistory()
        {
            if (_readOnly)
            {
                return;
            }
            RemoveAll();
            Save();
        }

        /// <summary>Writes the history's change to the database and tells the listeners (OnSaveRequest).</summary>
        private void Save()
        {
            DataFacade facade = ConfigurationManager.Instance().DataFacade;
            if (facade != null && facade.IsOpen)
            {
                facade.SaveChanges();
            }
            EventHandler handler = OnSaveRequest;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void OnShowFloatingWindow()
        {
            EventHandler handler = ShowFloatingWindow;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private List<ClipboardDatum> SelectedItems()
        {
            List<ClipboardDatum> selected = _view.GetSelectedRows().Select(h => _view.GetRow(h) as ClipboardDatum).Where(i => i != null).ToList();
            if (selected.Count == 0 && FocusedItem != null)
            {
                selected.Add(FocusedItem);
            }
            return selected;
        }

        /// <summary>
        /// Keeps the history (newest first) within the settings' limits: the newest entry trimmed,
        /// older entries with its text dropped, at most ClipboardHistorySize entries (0 or less: no limit).
        /// Removing from the list removes the entry from the database too.
        /// </summary>
        internal static void ApplyLimits(IList<ClipboardDatum> items, GeneralSettings settings)
        {
            if (items.Count == 0 || settings == null)
            {
                return;
            }

            ClipboardDatum newest = items[0];
            if (settings.ClipboardTrimText && newest.Text != null)
            {
                newest.Text = newest.Text.Trim();
                if (newest.Text.Length == 0)
                {
                    items.RemoveAt(0);
                    return;
                }
            }

            if (settings.ClipboardIgnoreDuplicates)
            {
                for (int i = items.Count - 1; i > 0; i--)
                {
                    if (string.Equals(items[i].Text, newest.Text, StringComparison.Ordinal))
                    {
                        items.RemoveAt(i);
                    }
                }
            }

            if (settings.ClipboardHistorySize > 0)
            {
                while (items.Count > settings.ClipboardHistorySize)
                {
                    items.RemoveAt(items.Count - 1);
                }
            }
        }

        private void ViewCustomUnboundColumnData(object sender, CustomColumnDataEventArgs e)
        {
            if (!e.IsGetData)
            {
                return;
            }
            if (e.Column == _colNumber)
            {
                int row = e.ListSourceRowIndex;
                e.Value = row < NumberShortcuts ? ((row + 1) % NumberShortcuts).ToString() : string.Empty;
            }
            else if (e.Column == _colTime)
            {
                ClipboardDatum item = e.Row as ClipboardDatum;
                DateTime taken;
                e.Value = item != null && DateTime.TryParse(item.RegistrationTime, null, System.Globalization.DateTimeStyles.RoundtripKind, out taken)
                    ? taken.ToString("g") : string.Empty;
            }
        }

        private void ViewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                PasteFocusedItem();
            }
            else if (e.KeyCode == Keys.Delete)
            {
                e.Handled = true;
                DeleteSelectedItems();
            }
        }
    }
}
