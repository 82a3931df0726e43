using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.Execution;
using Cydemex.DirectAccess.Execution.Macro;
using Cydemex.DirectAccess.UI.Events;

namespace Cydemex.DirectAccess.UI.CommandDetails
{
    /// <summary>
    /// The phrase editor: the expansion in a rich edit control (plain text, rich text or HTML),
    /// with the abbreviation, description, hotkey and icon below it. DisplayData loads a phrase;
    /// the edits stay in the editor until CommitPendingChanges writes them to the phrase, and
    /// saving (the save button, Ctrl+S, Enter in the abbreviation) commits and raises
    /// OnSaveRequest so that the manager stores the database.
    /// </summary>
    public partial class CommandDisplayDetailsControl
    {
        #region Fields

        private ICommandInfo _command;
        private ICommandInfo _previousCommand;
        private ExecutionScanner _execScanner;
        private PhraseFormatTypes _format = PhraseFormatTypes.Plain;
        private bool _isLoading;
        private bool _isExpansionModified;
        private bool _isReadOnly;
        private bool _isFullScreen;
        private Font _defaultFont;
        private TextEdit _findText;
        private readonly Dictionary<BarItem, string> _macroByItem = new Dictionary<BarItem, string>();

        #endregion

        #region custom events

        public event EventHandler DetailControlEnter;
        public event EventHandler DetailControlLeave;
        public event EventHandler OnSaveRequest;
        public event EventHandler<IconChangeEventArgs> UpdateIconReference;
        public event EventHandler<InsertMacroEventArgs> EditInsertMacroAction;
        public event EventHandler<DefaultHintEventArgs> CalculateDefaultAutomaticHint;
        public event EventHandler<SingleCommandDataEventArgs> OnRunRequest;
        public event EventHandler<ShowFullScreenEventArgs> OnShowFullScreen;
        public event EventHandler<SingleCommandIdEventArgs> OnSelectPhrase;

        #endregion custom events

        public CommandDisplayDetailsControl()
        {
            InitializeComponent();

            // The insert-macro menu: each entry inserts the macro named here (the entries' own
            // names and captions are hidden strings).
            AddMacroItem(barButtonItem5, "manualinput");
            AddMacroItem(barButtonItem6, "inputform");
            AddMacroItem(barButtonItem7, "time");
            AddMacroItem(barButtonItem8, "clipboard");
            AddMacroItem(barButtonItem9, "insertcommand");
            AddMacroItem(barButtonItem10, "clipboardget");
            AddMacroItem(barButtonItem11, "clipboardset");
            AddMacroItem(barButtonItem12, "image");
            AddMacroItem(barButtonItem13, "file");
            AddMacroItem(barButtonItem14, "env");
            AddMacroItem(barButtonItem15, "run");
            AddMacroItem(barButtonItem16, "web");
            AddMacroItem(barButtonItem17, "mail");
            AddMacroItem(barButtonItem18, "activatewindow");
            AddMacroItem(barButtonItem19, "wait");
            AddMacroItem(barButtonItem20, "keystrokes");
            AddMacroItem(barButtonItem21, "extract");
            AddMacroItem(barButtonItem22, "calc");
            AddMacroItem(barButtonItem23, "random");
            AddMacroItem(barButtonItem24, "lower");
            AddMacroItem(barButtonItem25, "upper");
            AddMacroItem(barButtonItem26, "upperfirst");
            AddMacroItem(barButtonItem27, "trim");
            AddMacroItem(barButtonItem28, "replace");
            AddMacroItem(barButtonItem29, "ascii");
            AddMacroItem(barButtonItem30, MacroTypeCollection.UserInputEntry);
            AddMacroItem(barButtonItem34, MacroTypeCollection.UserInputEntry);

            // The find box lives in the panel at the top right; the find item shows it.
            _findText = new TextEdit();
            _findText.Dock = DockStyle.Top;
            _findText.KeyDown += findText_KeyDown;
            panelControl.Controls.Add(_findText);
            panelControl.Visible = false;

            richEditControl.TextChanged += richEditControl_TextChanged;
            abbreviationControl.ValueChanged += abbreviationControl_ValueChanged;
            abbreviationControl.OnSaveRequest += abbreviationControl_OnSaveRequest;
            abbreviationControl.Images = imageCollection;

            DisplayData(null);
        }

        private void AddMacroItem(BarItem item, string macroName)
        {
            _macroByItem[item] = macroName;
        }

        #region ICommandDisplayDetails

        public ExecutionScanner ExecScanner
        {
            get { return _execScanner; }
            set { _execScanner = value; }
        }

        /// <summary>
        /// The phrase shown, or null.
        /// </summary>
        public ICommandInfo GetSelection()
        {
            return _command;
        }

        /// <summary>
        /// True when the editor holds changes not yet written to the phrase.
        /// </summary>
        public bool IsModified
        {
            get { return _command != null && (_isExpansionModified || abbreviationControl.IsModified); }
        }

        public void SetDefaultFont(Font defaultFont)
        {
            if (defaultFont == null)
                return;
            _defaultFont = defaultFont;
            if (_format == PhraseFormatTypes.Plain)
                richEditControl.Font = defaultFont;
        }

        public void FocusEditor()
        {
            richEditControl.Focus();
        }

        /// <summary>
        /// Shows a phrase; null empties the editor. Changes made to the phrase shown before are
        /// written to it and saved first.
        /// </summary>
        public void DisplayData(ICommandInfo commandToDisplay)
        {
            if (_command != null && !ReferenceEquals(_command, commandToDisplay) && IsModified && !_isReadOnly)
            {
                CommitPendingChanges();
                RaiseSaveRequest();
            }

            _command = commandToDisplay;
            LoadCommand();
        }

        private void LoadCommand()
        {
            _isLoading = true;
            abbreviationControl.IsLoading = true;
            try
            {
                timer2.Stop();
                if (_command == null)
                {
                    SetFormat(PhraseFormatTypes.Plain);
                    richEditControl.Clear();
                    richEditControl.ReadOnly = true;
                    abbreviationControl.SetupDataBindings(null);
                    abbreviationControl.ExpansionPlain = null;
                    EnableEditing(false);
                }
                else
                {
                    SetFormat(_command.PhraseFormat);
                    string expansion = _command.Expansion ?? string.Empty;
                    switch (_command.PhraseFormat)
                    {
                        case PhraseFormatTypes.Rtf:
                            if (expansion.StartsWith("{\\rtf", StringComparison.Ordinal))
                                richEditControl.RtfText = expansion;
                            else
                                richEditControl.Text = expansion;
                            break;
                        case PhraseFormatTypes.Html:
                            richEditControl.HtmlText = expansion;
                            break;
                        default:
                            richEditControl.Clear();
                            if (_defaultFont != null)
                                richEditControl.Font = _defaultFont;
                            richEditControl.Text = expansion;
                            break;
                    }
                    richEditControl.ReadOnly = _isReadOnly;
                    abbreviationControl.SetupDataBindings(_command);
                    abbreviationControl.ExpansionPlain = richEditControl.Text;
                    EnableEditing(!_isReadOnly);
                }
                richEditControl.SelectionStart = 0;
                _isExpansionModified = false;
                UpdateMacroEditStatus();
            }
            finally
            {
                abbreviationControl.IsLoading = false;
                _isLoading = false;
            }
        }

        private void EnableEditing(bool enabled)
        {
            saveButtonItem.Enabled = enabled;
            barButtonItem4.Enabled = enabled;
            barButtonItem33.Enabled = enabled;
            dropDownButtonItem.Enabled = enabled;
            barButtonItem1.Enabled = _command != null;
            barButtonItem3.Enabled = enabled;
            barButtonItem37.Enabled = enabled;
            barCheckItem1.Enabled = enabled;
            barCheckItem2.Enabled = enabled;
            barCheckItem3.Enabled = enabled;
        }

        /// <summary>
        /// Writes the editor's expansion, format, abbreviation, description, hotkey and icon to
        /// the phrase shown. Nothing is saved here.
        /// </summary>
        public void CommitPendingChanges()
        {
            if (_command == null || _isReadOnly)
                return;

            if (_isExpansionModified || _command.PhraseFormat != _format)
            {
                string expansion = GetEditorExpansion();
                if (_command.Expansion != expansion)
                    _command.Expansion = expansion;
                if (_command.PhraseFormat != _format)
                    _command.PhraseFormat = _format;
                RequestIconUpdate();
            }
            abbreviationControl.EndCurrentEdit();
            _isExpansionModified = false;
        }

        private string GetEditorExpansion()
        {
            switch (_format)
            {
                case PhraseFormatTypes.Rtf:
                    return richEditControl.RtfText;
                case PhraseFormatTypes.Html:
                    return richEditControl.HtmlText;
                default:
                    return richEditControl.Text;
            }
        }

        public void InsertText(string textToInsert)
        {
            if (richEditControl.ReadOnly)
                return;
            richEditControl.SelectedText = textToInsert ?? string.Empty;
            richEditControl.Focus();
        }

        /// <summary>
        /// Replaces the whole expansion with the given text.
        /// </summary>
        public void SetText(string text)
        {
            if (richEditControl.ReadOnly)
                return;
            richEditControl.Text = text ?? string.Empty;
            richEditControl.Focus();
        }

        public void SetBarsVisibleStatus(bool visible)
        {
            clipboardBar.Visible = visible;
            fontBar.Visible = visible;
            paragraphBar.Visible = visible;
            illustrationsBar.Visible = visible;
            fontNameBar.Visible = visible;
            barCheckItem4.Checked = visible;
        }

        /// <summary>
        /// Opens the dialog of the macro that a new launch-application, website or e-mail phrase
        /// is made of.
        /// </summary>
        public void ShowMacroDialog(PhraseCreationTypes operation)
        {
            string macroName = null;
            switch (operation)
            {
                case PhraseCreationTypes.RunApplication:
                    macroName = "run";
                    break;
                case PhraseCreationTypes.OpenWebsite:
                    macroName = "web";
                    break;
                case PhraseCreationTypes.ComposeEmail:
                    macroName = "mail";
                    break;
            }
            if (macroName != null)
                RequestInsertMacro(macroName);
        }

        public void SetReadOnly()
        {
            _isReadOnly = true;
            richEditControl.ReadOnly = true;
            abbreviationControl.SetReadOnly();
            EnableEditing(false);
        }

        /// <summary>
        /// Selects the first occurrence of a macro text in the expansion.
        /// </summary>
        public void SelectManualInput(string macroToSelect)
        {
            if (string.IsNullOrEmpty(macroToSelect))
                return;
            int index = richEditControl.Text.IndexOf(macroToSelect, StringComparison.Ordinal);
            if (index < 0)
                return;
            richEditControl.Select(index, macroToSelect.Length);
            richEditControl.Focus();
        }

        /// <summary>
        /// Opens the fill-in field with the given number (0 = the first) for editing.
        /// </summary>
        public void SelectManualInput(int itemToSelect)
        {
            List<Token> tokens = GetManualInputTokens();
            if (itemToSelect < 0 || itemToSelect >= tokens.Count)
                return;
            string text = richEditControl.Text;
            int from = 0;
            for (int i = 0; i <= itemToSelect; i++)
            {
                int found = text.IndexOf(tokens[i].FullExpressionText, from, StringComparison.Ordinal);
                if (found < 0)
                    return;
                if (i == itemToSelect)
                {
                    richEditControl.Select(found, tokens[i].FullExpressionText.Length);
                    EditMacroAtPosition(found + 1);
                    return;
                }
                from = found + tokens[i].FullExpressionText.Length;
            }
        }

        /// <summary>
        /// Opens the dialog of the first macro of the expansion.
        /// </summary>
        public void ActivateMacroEditorForFirstMacro()
        {
            string text = richEditControl.Text;
            int start = text.IndexOf('~');
            while (start >= 0)
            {
                if (EditMacroAtPosition(start + 1))
                    return;
                start = text.IndexOf('~', start + 1);
            }
        }

        /// <summary>
        /// Remembers the phrase shown before this one; the back item returns to it.
        /// </summary>
        public void SetPreviousCommand(ICommandInfo originallySelectedCommand)
        {
            _previousCommand = originallySelectedCommand;
            barButtonItem36.Visibility = _previousCommand != null ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        #endregion ICommandDisplayDetails

        #region Helpers

        private void RaiseSaveRequest()
        {
            EventHandler handler = OnSaveRequest;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>
        /// Commits the edits and asks the manager to save them.
        /// </summary>
        public void Save()
        {
            if (_command == null || _isReadOnly)
                return;
            CommitPendingChanges();
            RaiseSaveRequest();
        }

        private void SetFormat(PhraseFormatTypes format)
        {
            _format = format;
            barCheckItem1.Checked = format == PhraseFormatTypes.Plain;
            barCheckItem2.Checked = format == PhraseFormatTypes.Rtf;
            barCheckItem3.Checked = format == PhraseFormatTypes.Html;
            bool formatted = format != PhraseFormatTypes.Plain;
            fontBar.Visible = formatted;
            paragraphBar.Visible = formatted;
            fontNameBar.Visible = formatted;
            illustrationsBar.Visible = formatted;
        }

        /// <summary>
        /// Changes the phrase's format by the user's choice; going to plain text drops the
        /// formatting.
        /// </summary>
        private void ChangeFormat(PhraseFormatTypes format)
        {
            if (_command == null || _isReadOnly)
            {
                SetFormat(_format);
                return;
            }
            if (format == _format)
            {
                SetFormat(format);
                return;
            }
            bool wasLoading = _isLoading;
            _isLoading = true;
            try
            {
                if (format == PhraseFormatTypes.Plain)
                {
                    string plain = richEditControl.Text;
                    richEditControl.Clear();
                    if (_defaultFont != null)
                        richEditControl.Font = _defaultFont;
                    richEditControl.Text = plain;
                }
            }
            finally
            {
                _isLoading = wasLoading;
            }
            SetFormat(format);
            _isExpansionModified = true;
        }

        private List<Token> GetManualInputTokens()
        {
            if (_execScanner == null)
                return new List<Token>();
            _execScanner.ManualInputTokens.Clear();
            _execScanner.Scan(richEditControl.Text, null);
            return new List<Token>(_execScanner.ManualInputTokens);
        }

        private List<InteractiveMacroInfo> GetManualInputMacros()
        {
            var list = new List<InteractiveMacroInfo>();
            string text = richEditControl.Text;
            int from = 0;
            foreach (Token token in GetManualInputTokens())
            {
                int found = text.IndexOf(token.FullExpressionText, from, StringComparison.Ordinal);
                var info = new InteractiveMacroInfo();
                info.Position = found;
                info.MacroName = token.ExpressionName;
                info.Description = token.Text;
                list.Add(info);
                if (found >= 0)
                    from = found + token.FullExpressionText.Length;
            }
            return list;
        }

        private SelectedMacroInfo MacroAtPosition(int position)
        {
            if (_execScanner == null)
                return null;
            SelectedMacroInfo info = _execScanner.ExpressionAtPosition(richEditControl.Text, position);
            return info != null && info.MacroPresent ? info : null;
        }

        private void UpdateMacroEditStatus()
        {
            barButtonItem31.Enabled = !_isReadOnly && _command != null && MacroAtPosition(richEditControl.SelectionStart) != null;
        }

        /// <summary>
        /// Asks the manager to insert a macro at the caret, through the macro's dialog.
        /// </summary>
        private void RequestInsertMacro(string macroName)
        {
            if (_command == null || _isReadOnly)
                return;
            var args = new InsertMacroEventArgs();
            args.MacroName = macroName;
            args.IsEditing = false;
            args.SelectedText = richEditControl.SelectedText;
            args.ManualInputMacrosList = GetManualInputMacros();
            args.SelectManualInputInList = -1;
            EventHandler<InsertMacroEventArgs> handler = EditInsertMacroAction;
            if (handler != null)
                handler(this, args);
        }

        /// <summary>
        /// Selects the macro that holds the position and asks the manager to edit it through its
        /// dialog; the edited macro replaces the selection. False when no macro is there.
        /// </summary>
        private bool EditMacroAtPosition(int position)
        {
            if (_command == null || _isReadOnly)
                return false;
            SelectedMacroInfo info = MacroAtPosition(position);
            if (info == null)
                return false;
            richEditControl.Select(info.StartPosition, info.Length);
            var args = new InsertMacroEventArgs();
            args.MacroName = info.Name;
            args.IsEditing = true;
            args.SelectedText = info.Contents;
            List<InteractiveMacroInfo> manualInputs = GetManualInputMacros();
            args.ManualInputMacrosList = manualInputs;
            args.SelectManualInputInList = manualInputs.FindIndex(m => m.Position == info.StartPosition);
            EventHandler<InsertMacroEventArgs> handler = EditInsertMacroAction;
            if (handler != null)
                handler(this, args);
            return true;
        }

        /// <summary>
        /// Asks the manager for the icon that goes with the expansion (a program's icon for a
        /// launch-application phrase).
        /// </summary>
        private void RequestIconUpdate()
        {
            if (_command == null)
                return;
            EventHandler<IconChangeEventArgs> handler = UpdateIconReference;
            if (handler == null)
                return;
            var args = new IconChangeEventArgs(richEditControl.Text);
            args.ImageIndex = abbreviationControl.ImageIndex;
            handler(this, args);
            if (args.IsValid)
                abbreviationControl.ImageIndex = args.ImageIndex;
        }

        /// <summary>
        /// The automatic description of the expansion, from the manager.
        /// </summary>
        private string RequestDefaultHint()
        {
            EventHandler<DefaultHintEventArgs> handler = CalculateDefaultAutomaticHint;
            if (handler == null)
                return string.Empty;
            var args = new DefaultHintEventArgs(richEditControl.Text, false);
            handler(this, args);
            return args.DefaultHint ?? string.Empty;
        }

        private void ShowFullScreen(bool fullScreen)
        {
            _isFullScreen = fullScreen;
            EventHandler<ShowFullScreenEventArgs> handler = OnShowFullScreen;
            if (handler != null)
            {
                var args = new ShowFullScreenEventArgs();
                args.ShowFullScreen = fullScreen;
                handler(this, args);
            }
        }

        private void FindNext()
        {
            string what = _findText.Text;
            if (string.IsNullOrEmpty(what))
                return;
            int start = richEditControl.SelectionStart + richEditControl.SelectionLength;
            int found = start < richEditControl.TextLength ? richEditControl.Find(what, start, RichTextBoxFinds.None) : -1;
            if (found < 0)
                found = richEditControl.Find(what, 0, RichTextBoxFinds.None);
            if (found >= 0)
                richEditControl.Select(found, what.Length);
        }

        private void RaiseDetailControlEnter()
        {
            EventHandler handler = DetailControlEnter;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        #endregion Helpers

        #region Handlers

        private void CommandDisplayDetailsControl_Load(object sender, EventArgs e)
        {
            barCheckItem5.Checked = richEditControl.WordWrap;
            barCheckItem4.Checked = true;
            UpdateZoomStatus();
        }

        private void CommandDisplayDetailsControl_Enter(object sender, EventArgs e)
        {
            RaiseDetailControlEnter();
        }

        private void CommandDisplayDetailsControl_Leave(object sender, EventArgs e)
        {
            EventHandler handler = DetailControlLeave;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void abbreviationControl_Load(object sender, EventArgs e)
        {
            abbreviationControl.Images = imageCollection;
        }

        private void abbreviationControl_Enter(object sender, EventArgs e)
        {
            // The abbreviation's suggestions and the automatic description use the text as it is
            // now in the editor.
            abbreviationControl.ExpansionPlain = richEditControl.Text;
            RaiseDetailControlEnter();
        }

        private void abbreviationControl_ValueChanged(object sender, EventArgs e)
        {
            saveButtonItem.Enabled = !_isReadOnly && _command != null;
        }

        private void abbreviationControl_OnSaveRequest(object sender, EventArgs e)
        {
            Save();
        }

        private void richEditControl_TextChanged(object sender, EventArgs e)
        {
            if (_isLoading || _command == null)
                return;
            _isExpansionModified = true;
            abbreviationControl.ExpansionPlain = richEditControl.Text;
            // The automatic description and the icon follow the text once typing pauses.
            timer2.Stop();
            timer2.Start();
        }

        private void richEditControl_Enter(object sender, EventArgs e)
        {
            RaiseDetailControlEnter();
        }

        private void richEditControl_SelectionChanged(object sender, EventArgs e)
        {
            UpdateMacroEditStatus();
        }

        private void richEditControl_ZoomChanged(object sender, EventArgs e)
        {
            UpdateZoomStatus();
        }

        private void UpdateZoomStatus()
        {
            int percent = (int)Math.Round(richEditControl.ZoomFactor * 100);
            barStaticItem3.Caption = percent + "%";
            zoomEditItem.EditValue = percent;
        }

        private void richEditControl_UnhandledException(object sender, DevExpress.XtraRichEdit.RichEditUnhandledExceptionEventArgs e)
        {
            LogLibrary.Logger.Main.LogException("richEditControl_UnhandledException", e.Exception);
            e.Handled = true;
        }

        private void richEditControl_DoubleClick(object sender, EventArgs e)
        {
            EditMacroAtPosition(richEditControl.SelectionStart);
        }

        private void richEditControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.S)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                Save();
            }
            else if (e.Control && e.KeyCode == Keys.E)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                EditMacroAtPosition(richEditControl.SelectionStart);
            }
            else if (e.KeyCode == Keys.Escape && _isFullScreen)
            {
                e.Handled = true;
                ShowFullScreen(false);
            }
        }

        private void richEditControl_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click moves the caret to the clicked place unless it falls in the selection,
            // so the context menu acts where the user points.
            if (e.Button != MouseButtons.Right)
                return;
            int index = richEditControl.GetCharIndexFromPosition(e.Location);
            int selStart = richEditControl.SelectionStart;
            if (index < selStart || index > selStart + richEditControl.SelectionLength)
                richEditControl.Select(index, 0);
        }

        private void timer2_Tick(object sender, EventArgs e)
        {
            timer2.Stop();
            if (_command == null)
                return;
            RequestIconUpdate();
        }

        private void saveButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Save();
        }

        /// <summary>
        /// Cancels the edits: the phrase is shown again as it is stored.
        /// </summary>
        private void barButtonItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadCommand();
        }

        private void barButtonItem33_ItemClick(object sender, ItemClickEventArgs e)
        {
            LoadCommand();
        }

        /// <summary>
        /// Runs the phrase shown, with the edits made so far.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_command == null)
                return;
            CommitPendingChanges();
            EventHandler<SingleCommandDataEventArgs> handler = OnRunRequest;
            if (handler != null)
                handler(this, new SingleCommandDataEventArgs(_command));
        }

        /// <summary>
        /// Takes the icon from the expansion's target again.
        /// </summary>
        private void barButtonItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            RequestIconUpdate();
        }

        /// <summary>
        /// Edits the macro at the caret.
        /// </summary>
        private void barButtonItem31_ItemClick(object sender, ItemClickEventArgs e)
        {
            EditMacroAtPosition(richEditControl.SelectionStart);
        }

        /// <summary>
        /// Switches the editor to full screen and back.
        /// </summary>
        private void barButtonItem32_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowFullScreen(!_isFullScreen);
        }

        /// <summary>
        /// Goes back to the phrase shown before.
        /// </summary>
        private void barButtonItem36_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_previousCommand == null)
                return;
            EventHandler<SingleCommandIdEventArgs> handler = OnSelectPhrase;
            if (handler != null)
                handler(this, new SingleCommandIdEventArgs(_previousCommand.Id));
        }

        /// <summary>
        /// Fills the description with the automatic one.
        /// </summary>
        private void barButtonItem37_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (_command == null || _isReadOnly)
                return;
            string hint = RequestDefaultHint();
            if (!string.IsNullOrEmpty(hint))
                abbreviationControl.Description = hint;
        }

        private void barCheckItem1_ItemClick(object sender, ItemClickEventArgs e)
        {
            ChangeFormat(PhraseFormatTypes.Plain);
        }

        private void barCheckItem2_ItemClick(object sender, ItemClickEventArgs e)
        {
            ChangeFormat(PhraseFormatTypes.Rtf);
        }

        private void barCheckItem3_ItemClick(object sender, ItemClickEventArgs e)
        {
            ChangeFormat(PhraseFormatTypes.Html);
        }

        /// <summary>
        /// Shows or hides the formatting bars.
        /// </summary>
        private void barCheckItem4_ItemClick(object sender, ItemClickEventArgs e)
        {
            SetBarsVisibleStatus(barCheckItem4.Checked);
        }

        /// <summary>
        /// Word wrap on or off.
        /// </summary>
        private void barCheckItem5_ItemClick(object sender, ItemClickEventArgs e)
        {
            richEditControl.WordWrap = barCheckItem5.Checked;
        }

        /// <summary>
        /// Double-clicking the zoom figure resets the zoom.
        /// </summary>
        private void barStaticItem3_ItemDoubleClick(object sender, ItemClickEventArgs e)
        {
            richEditControl.ZoomFactor = 1f;
        }

        private void findCheckItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            panelControl.Visible = findCheckItem.Checked;
            if (findCheckItem.Checked)
            {
                if (richEditControl.SelectionLength > 0)
                    _findText.Text = richEditControl.SelectedText;
                _findText.Focus();
            }
            else
            {
                richEditControl.Focus();
            }
        }

        private void findText_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                FindNext();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                findCheckItem.Checked = false;
                panelControl.Visible = false;
                richEditControl.Focus();
            }
        }

        /// <summary>
        /// An entry of the insert-macro menu.
        /// </summary>
        private void menuItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            string macroName;
            if (e.Item != null && _macroByItem.TryGetValue(e.Item, out macroName))
                RequestInsertMacro(macroName);
        }

        private void dropDownPopupMenu_BeforePopup(object sender, CancelEventArgs e)
        {
            if (_command == null || _isReadOnly)
            {
                e.Cancel = true;
                return;
            }
            barSubItem1.Visibility = GetManualInputTokens().Count > 0 ? BarItemVisibility.Always : BarItemVisibility.Never;
        }

        /// <summary>
        /// Lists the fill-in fields of the expansion; choosing one opens it for editing.
        /// </summary>
        private void barSubItem1_Popup(object sender, EventArgs e)
        {
            barSubItem1.ItemLinks.Clear();
            List<InteractiveMacroInfo> manualInputs = GetManualInputMacros();
            for (int i = 0; i < manualInputs.Count; i++)
            {
                int index = i;
                var item = new BarButtonItem();
                item.Caption = manualInputs[i].GetDisplayedDescription();
                item.ItemClick += (s, args) => SelectManualInput(index);
                barSubItem1.AddItem(item);
            }
        }

        private void contextPopupMenu_CloseUp(object sender, EventArgs e)
        {
            richEditControl.Focus();
        }

        /// <summary>
        /// Shows the hint of the bar item under the mouse in the status bar.
        /// </summary>
        private void barManager_HighlightedLinkChanged(object sender, HighlightedLinkChangedEventArgs e)
        {
            barStaticItem2.Caption = (e.Link != null && e.Link.Item != null) ? (e.Link.Item.Hint ?? string.Empty) : string.Empty;
        }

        /// <summary>
        /// A macro under the mouse gets a tooltip with its description.
        /// </summary>
        private void toolTipController_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl != richEditControl || _execScanner == null)
                return;
            int position = richEditControl.GetCharIndexFromPosition(e.ControlMousePosition);
            SelectedMacroInfo info = MacroAtPosition(position + 1);
            if (info == null)
                return;
            e.Info = new DevExpress.Utils.ToolTipControlInfo(info.StartPosition, info.ExtractDescription());
        }

        private void toolTipController_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
        {
            if (string.IsNullOrEmpty(e.ToolTip) && (e.SuperTip == null || e.SuperTip.IsEmpty))
                e.Show = false;
        }

        #endregion Handlers
    }
}
