// Stand-in for the DevExpress library (DevExpress.XtraEditors.Controls: editor buttons, item
// collections, event data and enums of the editors), built on plain Windows Forms.
// Only the members the program uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Redo, Undo, Delete, Ellipsis, Combo, DropDown, SpinUp, SpinDown, SpinRight, SpinLeft, Search, Clear }
    public enum CheckStyles { Standard, Radio, Style1, Style2, Style3, Style4, Style5, UserDefined }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum BestFitMode { None, BestFit, BestFitResizePopup }

    /// <summary>A button shown in a button edit (ellipsis, drop-down arrow, glyph).</summary>
    public class EditorButton
    {
        private bool _visible = true;
        private bool _enabled = true;

        public EditorButton() : this(ButtonPredefines.Ellipsis) { }

        public EditorButton(ButtonPredefines kind) { Kind = kind; }

        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
        {
            Kind = kind;
            Caption = caption ?? string.Empty;
            Width = width;
            _enabled = enabled;
            _visible = visible;
            IsLeft = isLeft;
            ImageLocation = imageLocation;
            Image = image;
            Shortcut = shortcut ?? KeyShortcut.Empty;
            if (appearance != null) Appearance.Assign(appearance);
            ToolTip = toolTip ?? string.Empty;
            Tag = tag;
            SuperTip = superTip;
            EnableImageTransparency = enableImageTransparency;
        }

        internal event EventHandler Changed;

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = string.Empty;
        public int Width { get; set; } = -1;
        public bool IsLeft { get; set; }
        public ImageLocation ImageLocation { get; set; }
        public Image Image { get; set; }
        public KeyShortcut Shortcut { get; set; } = KeyShortcut.Empty;
        public SerializableAppearanceObject Appearance { get; } = new SerializableAppearanceObject();
        public string ToolTip { get; set; } = string.Empty;
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public bool EnableImageTransparency { get; set; }

        /// <summary>Position of the button in its collection.</summary>
        public int Index { get; internal set; } = -1;

        public bool Visible { get => _visible; set { _visible = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Enabled { get => _enabled; set { _enabled = value; Changed?.Invoke(this, EventArgs.Empty); } }

        /// <summary>The text drawn on the WinForms button standing for this one.</summary>
        internal string DisplayText
        {
            get
            {
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                switch (Kind)
                {
                    case ButtonPredefines.Ellipsis: return "...";
                    case ButtonPredefines.Combo:
                    case ButtonPredefines.DropDown:
                    case ButtonPredefines.Down: return "\u25BE";
                    case ButtonPredefines.Up: return "\u25B4";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.Close:
                    case ButtonPredefines.Delete:
                    case ButtonPredefines.Clear: return "x";
                    case ButtonPredefines.OK: return "OK";
                    default: return string.Empty;
                }
            }
        }
    }

    public class EditorButtonCollection : CollectionBase
    {
        internal event EventHandler CollectionChanged;

        public EditorButton this[int index] => (EditorButton)List[index];

        public int Add(EditorButton button) => List.Add(button);

        public void AddRange(EditorButton[] buttons)
        {
            if (buttons == null) return;
            foreach (var b in buttons) List.Add(b);
        }

        public int IndexOf(EditorButton button) => List.IndexOf(button);

        protected override void OnInsertComplete(int index, object value)
        {
            ((EditorButton)value).Changed += OnButtonChanged;
            Renumber();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            ((EditorButton)value).Changed -= OnButtonChanged;
            Renumber();
        }

        protected override void OnClearComplete() => Renumber();

        private void OnButtonChanged(object sender, EventArgs e) => CollectionChanged?.Invoke(this, EventArgs.Empty);

        private void Renumber()
        {
            for (int i = 0; i < List.Count; i++) ((EditorButton)List[i]).Index = i;
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>The items of a combo box edit.</summary>
    public class ComboBoxItemCollection : CollectionBase
    {
        private int _updateCount;

        internal event EventHandler CollectionChanged;

        public object this[int index]
        {
            get => List[index];
            set => List[index] = value;
        }

        public int Add(object item) => List.Add(item);

        public void AddRange(ICollection items)
        {
            if (items == null) return;
            BeginUpdate();
            try { foreach (object o in items) List.Add(o); }
            finally { EndUpdate(); }
        }

        public void AddRange(object[] items) => AddRange((ICollection)items);

        public void Insert(int index, object item) => List.Insert(index, item);
        public void Remove(object item) => List.Remove(item);
        public bool Contains(object item) => List.Contains(item);
        public int IndexOf(object item) => List.IndexOf(item);

        public void BeginUpdate() => _updateCount++;

        public void EndUpdate()
        {
            if (_updateCount > 0) _updateCount--;
            if (_updateCount == 0) Changed();
        }

        private void Changed()
        {
            if (_updateCount == 0) CollectionChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnInsertComplete(int index, object value) => Changed();
        protected override void OnRemoveComplete(int index, object value) => Changed();
        protected override void OnSetComplete(int index, object oldValue, object newValue) => Changed();
        protected override void OnClearComplete() => Changed();
    }

    /// <summary>An image combo box item: a value, its text and the index of its image.</summary>
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem() { }

        public ImageComboBoxItem(object value) : this(value, -1) { }

        public ImageComboBoxItem(object value, int imageIndex) : this(Convert.ToString(value), value, imageIndex) { }

        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description;
            Value = value;
            ImageIndex = imageIndex;
        }

        public string Description { get; set; } = string.Empty;
        public object Value { get; set; }
        public int ImageIndex { get; set; } = -1;

        public override string ToString() => Description ?? Convert.ToString(Value);
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public new ImageComboBoxItem this[int index]
        {
            get => (ImageComboBoxItem)List[index];
            set => List[index] = value;
        }

        public int Add(ImageComboBoxItem item) => List.Add(item);

        protected override void OnValidate(object value)
        {
            base.OnValidate(value);
            if (!(value is ImageComboBoxItem)) throw new ArgumentException("ImageComboBoxItem expected", nameof(value));
        }
    }

    /// <summary>A column of a look-up edit's drop-down list.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }

        public LookUpColumnInfo(string fieldName) : this(fieldName, fieldName) { }

        public LookUpColumnInfo(string fieldName, string caption)
        {
            FieldName = fieldName;
            Caption = caption;
        }

        public LookUpColumnInfo(string fieldName, int width, string caption) : this(fieldName, caption) { Width = width; }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 20;
        public bool Visible { get; set; } = true;
    }

    public class LookUpColumnInfoCollection : CollectionBase
    {
        public LookUpColumnInfo this[int index] => (LookUpColumnInfo)List[index];
        public int Add(LookUpColumnInfo column) => List.Add(column);

        public void AddRange(LookUpColumnInfo[] columns)
        {
            if (columns == null) return;
            foreach (var c in columns) List.Add(c);
        }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }
        public object NewValue { get; set; }
    }

    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    using System.Windows.Forms;

    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    /// <summary>The input mask of a text editor.</summary>
    public class MaskProperties
    {
        private readonly DevExpress.XtraEditors.Repository.RepositoryItem _owner;
        private string _editMask = string.Empty;
        private MaskType _maskType;

        public MaskProperties() { }

        internal MaskProperties(DevExpress.XtraEditors.Repository.RepositoryItem owner) { _owner = owner; }

        public string EditMask { get => _editMask; set { _editMask = value ?? string.Empty; _owner?.OnPropertiesChanged(); } }
        public MaskType MaskType { get => _maskType; set { _maskType = value; _owner?.OnPropertiesChanged(); } }
        public bool UseMaskAsDisplayFormat { get; set; }

        /// <summary>Whether a text matches the mask (regular-expression masks only; other kinds accept any text).</summary>
        internal bool Accepts(string text)
        {
            if (string.IsNullOrEmpty(_editMask) || string.IsNullOrEmpty(text)) return true;
            if (_maskType == MaskType.RegEx)
            {
                try { return System.Text.RegularExpressions.Regex.IsMatch(text, "^(?:" + _editMask + ")$"); }
                catch (ArgumentException) { return true; }
            }
            return true;
        }
    }

    /// <summary>The text box that takes the typing of a text editor.</summary>
    public class TextBoxMaskBox : TextBox
    {
        /// <summary>The editor this box belongs to (the stand-in editors are their own box).</summary>
        public virtual Control OwnerEdit => this;
    }
}
