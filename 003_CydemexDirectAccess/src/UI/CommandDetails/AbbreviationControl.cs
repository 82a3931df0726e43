using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI.Forms;

namespace Cydemex.DirectAccess.UI.CommandDetails
{
    /// <summary>
    /// The lower part of the phrase editor: the phrase's abbreviation, description, hotkey and
    /// icon. It edits a copy of those values and writes them to the phrase on EndCurrentEdit;
    /// CancelCurrentEdit reads them back from the phrase.
    /// </summary>
    public class AbbreviationControl : XtraUserControl, ICommandDetails
    {
        private LabelControl lblShort;
        private TextEdit txtShort;
        private LabelControl lblHint;
        private TextEdit txtHint;
        private LabelControl lblHotkey;
        private TextEdit txtHotkey;
        private SimpleButton btnHotkey;
        private PictureEdit picIcon;

        private ICommandInfo _command;
        private int? _hotkey;
        private int _imageIndex = Command.DefaultImageIndex;
        private string _expansionPlain;
        private bool _isLoading;
        private bool _readOnly;
        private DevExpress.Utils.ImageCollection _images;

        public event EventHandler OnSaveRequest;

        /// <summary>
        /// Raised when one of the values changes by the user's hand.
        /// </summary>
        public event EventHandler ValueChanged;

        public AbbreviationControl()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.lblShort = new LabelControl();
            this.txtShort = new TextEdit();
            this.lblHint = new LabelControl();
            this.txtHint = new TextEdit();
            this.lblHotkey = new LabelControl();
            this.txtHotkey = new TextEdit();
            this.btnHotkey = new SimpleButton();
            this.picIcon = new PictureEdit();
            this.SuspendLayout();

            this.lblShort.Location = new Point(8, 11);
            this.lblShort.Size = new Size(90, 13);
            this.lblShort.Text = global::PhraseExpander.Languages_en.Resources.AssignAbbreviation;
            this.txtShort.Location = new Point(104, 8);
            this.txtShort.Size = new Size(160, 20);
            this.txtShort.TabIndex = 0;
            this.txtShort.Name = "txtShort";

            this.lblHotkey.Location = new Point(280, 11);
            this.lblHotkey.Size = new Size(70, 13);
            this.lblHotkey.Text = global::PhraseExpander.Languages_en.Resources.AssignHotkey;
            this.txtHotkey.Location = new Point(356, 8);
            this.txtHotkey.Size = new Size(140, 20);
            this.txtHotkey.ReadOnly = true;
            this.txtHotkey.TabStop = false;
            this.txtHotkey.Name = "txtHotkey";
            this.btnHotkey.Location = new Point(500, 7);
            this.btnHotkey.Size = new Size(26, 22);
            this.btnHotkey.Text = "...";
            this.btnHotkey.TabIndex = 2;
            this.btnHotkey.Name = "btnHotkey";

            this.lblHint.Location = new Point(8, 41);
            this.lblHint.Size = new Size(90, 13);
            this.lblHint.Text = global::PhraseExpander.Languages_en.Resources.AssignHint;
            this.txtHint.Location = new Point(104, 38);
            this.txtHint.Size = new Size(422, 20);
            this.txtHint.TabIndex = 1;
            this.txtHint.Name = "txtHint";

            this.picIcon.Location = new Point(540, 8);
            this.picIcon.Size = new Size(20, 20);
            this.picIcon.TabStop = false;
            this.picIcon.Name = "picIcon";

            this.Controls.Add(this.lblShort);
            this.Controls.Add(this.txtShort);
            this.Controls.Add(this.lblHotkey);
            this.Controls.Add(this.txtHotkey);
            this.Controls.Add(this.btnHotkey);
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.txtHint);
            this.Controls.Add(this.picIcon);
            this.Size = new Size(684, 92);
            this.ResumeLayout(false);

            this.txtShort.TextChanged += this.OnValueChanged;
            this.txtHint.TextChanged += this.OnValueChanged;
            this.txtShort.KeyDown += this.txt_KeyDown;
            this.txtHint.KeyDown += this.txt_KeyDown;
            this.btnHotkey.Click += this.btnHotkey_Click;
        }

        #region Properties

        /// <summary>
        /// True while the editor loads a phrase: changes then are not the user's.
        /// </summary>
        public bool IsLoading
        {
            get { return _isLoading; }
            set { _isLoading = value; }
        }

        /// <summary>
        /// The expansion as plain text, as the editor holds it now (the automatic description is
        /// worked out from it).
        /// </summary>
        public string ExpansionPlain
        {
            get { return _expansionPlain; }
            set { _expansionPlain = value; }
        }

        public string Abbreviation
        {
            get { return txtShort.Text; }
            set { txtShort.Text = value ?? string.Empty; }
        }

        public string Description
        {
            get { return txtHint.Text; }
            set { txtHint.Text = value ?? string.Empty; }
        }

        public int? Hotkey
        {
            get { return _hotkey; }
            set
            {
                _hotkey = (value.HasValue && value.Value != 0) ? value : null;
                txtHotkey.Text = _hotkey.HasValue ? new KeysConverter().ConvertToString((Keys)_hotkey.Value) : string.Empty;
            }
        }

        /// <summary>
        /// The pictures that ImageIndex points into.
        /// </summary>
        public DevExpress.Utils.ImageCollection Images
        {
            get { return _images; }
            set { _images = value; ShowIcon(); }
        }

        public int ImageIndex
        {
            get { return _imageIndex; }
            set { _imageIndex = value; ShowIcon(); }
        }

        /// <summary>
        /// The abbreviation the phrase had when it was loaded.
        /// </summary>
        public string OriginalValue
        {
            get { return _command == null ? string.Empty : (_command.Short ?? string.Empty); }
        }

        /// <summary>
        /// True when a value differs from the loaded phrase.
        /// </summary>
        public bool IsModified
        {
            get
            {
                if (_command == null)
                    return false;
                return Abbreviation != (_command.Short ?? string.Empty)
                    || Description != (_command.Hint ?? string.Empty)
                    || NormalizedHotkey(_hotkey) != NormalizedHotkey(_command.Hotkey)
                    || _imageIndex != _command.ImageIndex;
            }
        }

        #endregion

        #region ICommandDetails

        public void SetupDataBindings(ICommandInfo command)
        {
            bool wasLoading = _isLoading;
            _isLoading = true;
            try
            {
                _command = command;
                if (command == null)
                {
                    Abbreviation = string.Empty;
                    Description = string.Empty;
                    Hotkey = null;
                    _imageIndex = Command.DefaultImageIndex;
                    ShowIcon();
                    SetEditable(false);
                    return;
                }
                Abbreviation = command.Short;
                Description = command.Hint;
                Hotkey = command.Hotkey;
                _imageIndex = command.ImageIndex;
                ShowIcon();
                SetEditable(!_readOnly);
            }
            finally
            {
                _isLoading = wasLoading;
            }
        }

        public void EndCurrentEdit()
        {
            if (_command == null || _readOnly)
                return;
            if (_command.Short != Abbreviation)
                _command.Short = Abbreviation;
            if (_command.Hint != Description)
                _command.Hint = Description;
            if (NormalizedHotkey(_command.Hotkey) != NormalizedHotkey(_hotkey))
                _command.Hotkey = _hotkey;
            if (_command.ImageIndex != _imageIndex)
                _command.ImageIndex = _imageIndex;
        }

        public void CancelCurrentEdit()
        {
            SetupDataBindings(_command);
        }

        public void InsertText(string data)
        {
            TextEdit target = txtHint.Focused ? txtHint : txtShort;
            target.SelectedText = data ?? string.Empty;
        }

        public void ReplaceText(string oldValue, string newValue)
        {
            if (string.IsNullOrEmpty(oldValue))
                return;
            Description = Description.Replace(oldValue, newValue ?? string.Empty);
        }

        public string GetExpansion()
        {
            return _expansionPlain ?? string.Empty;
        }

        public void FocusControl()
        {
            txtShort.Focus();
            txtShort.SelectAll();
        }

        public void DisplayForeground()
        {
            Visible = true;
            BringToFront();
        }

        #endregion

        /// <summary>
        /// Nothing can be changed any more.
        /// </summary>
        public void SetReadOnly()
        {
            _readOnly = true;
            SetEditable(false);
        }

        private void SetEditable(bool editable)
        {
            txtShort.ReadOnly = !editable;
            txtHint.ReadOnly = !editable;
            btnHotkey.Enabled = editable;
        }

        private void ShowIcon()
        {
            Image image = null;
            if (_images != null && _imageIndex >= 0 && _imageIndex < _images.Images.Count)
                image = _images.Images[_imageIndex];
            picIcon.Image = image;
        }

        private static int NormalizedHotkey(int? hotkey)
        {
            return hotkey.HasValue ? hotkey.Value : 0;
        }

        private void OnValueChanged(object sender, EventArgs e)
        {
            if (_isLoading)
                return;
            EventHandler handler = ValueChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void txt_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in a one-line box saves the phrase, as the editor's save button does.
            if (e.KeyCode == Keys.Enter && !e.Control && !e.Alt && !e.Shift)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                EventHandler handler = OnSaveRequest;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }
        }

        private void btnHotkey_Click(object sender, EventArgs e)
        {
            using (FormHotkey form = new FormHotkey())
            {
                form.HotkeyKeycode = NormalizedHotkey(_hotkey);
                form.Operation = Configuration.HotkeyTypes.CommandHotkey;
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    Hotkey = form.HotkeyKeycode;
                    OnValueChanged(this, EventArgs.Empty);
                }
            }
        }
    }
}
