// Stand-in for the DevExpress library (DevExpress.XtraEditors.Repository: the property sets of the
// editors, shared by standalone editors, grid columns and bar items), built on plain Windows Forms.
// Only the members the program uses. Every setter keeps its value and tells the owning editor,
// which applies what Windows Forms has a counterpart for.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public enum ScrollThumbStyle { Rectangle, ArrowDownRight }

    /// <summary>Base of all editor property sets.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private int _initCount;
        private bool _readOnly;
        private bool _allowFocused = true;
        private bool _autoHeight = true;
        private string _nullText = string.Empty;
        private AppearanceObject _appearance;

        public RepositoryItem()
        {
            _appearance = new AppearanceObject();
            _appearance.Changed += (s, e) => OnPropertiesChanged();
        }

        /// <summary>Raised when a property changes (owning editors re-apply their properties).</summary>
        internal event EventHandler PropertiesChanged;

        /// <summary>The control this property set belongs to (null for a grid or bar repository item).</summary>
        public Control OwnerEdit { get; internal set; }

        public string Name { get; set; } = string.Empty;
        public object Tag { get; set; }

        public AppearanceObject Appearance => _appearance;
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public bool ReadOnly { get => _readOnly; set { _readOnly = value; OnPropertiesChanged(); } }
        public bool AllowFocused { get => _allowFocused; set { _allowFocused = value; OnPropertiesChanged(); } }
        public bool AutoHeight { get => _autoHeight; set { _autoHeight = value; OnPropertiesChanged(); } }
        /// <summary>The width a grid column with this editor takes when fitted; -1 leaves it to the column.</summary>
        public int BestFitWidth { get; set; } = -1;
        public virtual string NullText { get => _nullText; set { _nullText = value ?? string.Empty; OnPropertiesChanged(); } }

        public int EditValueChangedDelay { get; set; }
        public EditValueChangedFiringMode EditValueChangedFiringMode { get; set; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event EventHandler Click;

        internal void RaiseEditValueChanged(object sender, EventArgs e) => EditValueChanged?.Invoke(sender, e);
        internal void RaiseEditValueChanging(object sender, ChangingEventArgs e) => EditValueChanging?.Invoke(sender, e);
        internal void RaiseClick(object sender, EventArgs e) => Click?.Invoke(sender, e);

        public bool IsLoading => _initCount > 0;

        public virtual void BeginInit() => _initCount++;

        public virtual void EndInit()
        {
            if (_initCount > 0) _initCount--;
            if (_initCount == 0) OnPropertiesChanged();
        }

        internal void OnPropertiesChanged()
        {
            if (_initCount > 0) return;
            PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>A copy of this property set, detached from any editor.</summary>
        public virtual object Clone()
        {
            var copy = (RepositoryItem)Activator.CreateInstance(GetType());
            copy.Assign(this);
            return copy;
        }

        public virtual void Assign(RepositoryItem item)
        {
            if (item == null) return;
            Name = item.Name;
            Tag = item.Tag;
            _readOnly = item._readOnly;
            _allowFocused = item._allowFocused;
            _autoHeight = item._autoHeight;
            _nullText = item._nullText;
            EditValueChangedDelay = item.EditValueChangedDelay;
            EditValueChangedFiringMode = item.EditValueChangedFiringMode;
            _appearance.Assign(item._appearance);
            OnPropertiesChanged();
        }

        /// <summary>A standalone editor that uses a copy of these properties (in-place editing in grids and bars).</summary>
        public virtual Control CreateEditor() => new TextEdit();

        /// <summary>The text shown for a value of this editor.</summary>
        public virtual string GetDisplayText(object editValue) =>
            editValue == null || editValue is DBNull ? NullText : Convert.ToString(editValue);
    }

    /// <summary>How a value is formatted for display or editing.</summary>
    public class FormatInfo
    {
        public string FormatString { get; set; } = string.Empty;

        internal string Format(object value)
        {
            if (value == null) return string.Empty;
            if (string.IsNullOrEmpty(FormatString)) return Convert.ToString(value);
            if (value is IFormattable f) return f.ToString(FormatString, null);
            return Convert.ToString(value);
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int _maxLength;
        private CharacterCasing _casing;
        private string _nullValuePrompt = string.Empty;

        public RepositoryItemTextEdit()
        {
            Mask = new MaskProperties(this);
        }

        public int MaxLength { get => _maxLength; set { _maxLength = value; OnPropertiesChanged(); } }
        public CharacterCasing CharacterCasing { get => _casing; set { _casing = value; OnPropertiesChanged(); } }
        public MaskProperties Mask { get; }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public string NullValuePrompt { get => _nullValuePrompt; set { _nullValuePrompt = value ?? string.Empty; OnPropertiesChanged(); } }
        public bool NullValuePromptShowForEmptyValue { get; set; }

        public override Control CreateEditor() { var e = new TextEdit(); e.Properties.Assign(this); return e; }

        public override void Assign(RepositoryItem item)
        {
            if (item is RepositoryItemTextEdit t)
            {
                _maxLength = t._maxLength;
                _casing = t._casing;
                _nullValuePrompt = t._nullValuePrompt;
                NullValuePromptShowForEmptyValue = t.NullValuePromptShowForEmptyValue;
                Mask.EditMask = t.Mask.EditMask;
                Mask.MaskType = t.Mask.MaskType;
                Mask.UseMaskAsDisplayFormat = t.Mask.UseMaskAsDisplayFormat;
                DisplayFormat.FormatString = t.DisplayFormat.FormatString;
                EditFormat.FormatString = t.EditFormat.FormatString;
            }
            base.Assign(item);
        }

        public override string GetDisplayText(object editValue)
        {
            if (editValue == null || editValue is DBNull) return NullText;
            return DisplayFormat.Format(editValue);
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private bool _acceptsReturn = true, _acceptsTab, _wordWrap = true;
        private ScrollBars _scrollBars = ScrollBars.Vertical;

        public bool AcceptsReturn { get => _acceptsReturn; set { _acceptsReturn = value; OnPropertiesChanged(); } }
        public bool AcceptsTab { get => _acceptsTab; set { _acceptsTab = value; OnPropertiesChanged(); } }
        public bool WordWrap { get => _wordWrap; set { _wordWrap = value; OnPropertiesChanged(); } }
        public ScrollBars ScrollBars { get => _scrollBars; set { _scrollBars = value; OnPropertiesChanged(); } }

        public override Control CreateEditor() { var e = new MemoEdit(); e.Properties.Assign(this); return e; }

        public override void Assign(RepositoryItem item)
        {
            if (item is RepositoryItemMemoEdit m)
            {
                _acceptsReturn = m._acceptsReturn; _acceptsTab = m._acceptsTab; _wordWrap = m._wordWrap; _scrollBars = m._scrollBars;
            }
            base.Assign(item);
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles _textEditStyle = TextEditStyles.Standard;

        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
            Buttons.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public EditorButtonCollection Buttons { get; }
        public TextEditStyles TextEditStyle { get => _textEditStyle; set { _textEditStyle = value; OnPropertiesChanged(); } }

        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) => ButtonClick?.Invoke(sender, e);

        public override Control CreateEditor() { var e = new ButtonEdit(); e.Properties.Assign(this); return e; }

        public override void Assign(RepositoryItem item)
        {
            if (item is RepositoryItemButtonEdit b)
            {
                _textEditStyle = b._textEditStyle;
                Buttons.Clear();
                foreach (EditorButton button in b.Buttons) Buttons.Add(button);
            }
            base.Assign(item);
        }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public int PopupWidth { get; set; }
        public bool PopupSizeable { get; set; } = true;
        public AppearanceObject AppearanceDropDown { get; } = new AppearanceObject();
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox()
        {
            Items = new ComboBoxItemCollection();
            Items.CollectionChanged += (s, e) => OnPropertiesChanged();
            AppearanceDropDown.Changed += (s, e) => OnPropertiesChanged();
        }

        public ComboBoxItemCollection Items { get; }
        public int DropDownRows { get; set; } = 7;

        public override Control CreateEditor() { var e = new ComboBoxEdit(); e.Properties.Assign(this); return e; }

        public override void Assign(RepositoryItem item)
        {
            if (item is RepositoryItemComboBox c && !ReferenceEquals(c, this))
            {
                Items.Clear();
                foreach (object o in c.Items) Items.Add(o);
                DropDownRows = c.DropDownRows;
            }
            base.Assign(item);
        }
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        private object _smallImages;

        public RepositoryItemImageComboBox()
        {
            Items = new ImageComboBoxItemCollection();
            Items.CollectionChanged += (s, e) => OnPropertiesChanged();
        }

        public new ImageComboBoxItemCollection Items { get; }

        /// <summary>An ImageList or an ImageCollection.</summary>
        public object SmallImages { get => _smallImages; set { _smallImages = value; OnPropertiesChanged(); } }

        public override Control CreateEditor() { var e = new ImageComboBoxEdit(); e.Properties.Assign(this); return e; }

        public override void Assign(RepositoryItem item)
        {
            if (item is RepositoryItemImageComboBox c && !ReferenceEquals(c, this))
            {
                Items.Clear();
                foreach (ImageComboBoxItem o in c.Items) Items.Add(o);
                _smallImages = c._smallImages;
            }
            base.Assign(item);
        }

        public override string GetDisplayText(object editValue)
        {
            foreach (ImageComboBoxItem i in Items)
                if (Equals(i.Value, editValue)) return i.Description;
            return base.GetDisplayText(editValue);
        }
    }

    public class RepositoryItemFontEdit : RepositoryItemComboBox
    {
        public RepositoryItemFontEdit()
        {
            foreach (FontFamily f in FontFamily.Families) Items.Add(f.Name);
        }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
        private object _dataSource;
        private string _displayMember = string.Empty, _valueMember = string.Empty;

        public RepositoryItemLookUpEdit()
        {
            Columns = new LookUpColumnInfoCollection();
        }

        public object DataSource { get => _dataSource; set { _dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get => _displayMember; set { _displayMember = value ?? string.Empty; OnPropertiesChanged(); } }
        public string ValueMember { get => _valueMember; set { _valueMember = value ?? string.Empty; OnPropertiesChanged(); } }
        public LookUpColumnInfoCollection Columns { get; }
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public BestFitMode BestFitMode { get; set; }
        public int DropDownRows { get; set; } = 7;
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;

        public override Control CreateEditor() { var e = new LookUpEdit(); e.Properties.Assign(this); return e; }

        public override void Assign(RepositoryItem item)
        {
            if (item is RepositoryItemLookUpEdit l)
            {
                _dataSource = l._dataSource; _displayMember = l._displayMember; _valueMember = l._valueMember;
                ShowHeader = l.ShowHeader; ShowFooter = l.ShowFooter; DropDownRows = l.DropDownRows; AllowNullInput = l.AllowNullInput;
            }
            base.Assign(item);
        }

        /// <summary>The display text of the data source row whose value member equals the value.</summary>
        public override string GetDisplayText(object editValue)
        {
            if (_dataSource is IEnumerable list && !string.IsNullOrEmpty(_valueMember))
            {
                foreach (object row in list)
                {
                    if (Equals(GetMember(row, _valueMember), editValue))
                        return Convert.ToString(string.IsNullOrEmpty(_displayMember) ? row : GetMember(row, _displayMember));
                }
            }
            return base.GetDisplayText(editValue);
        }

        internal static object GetMember(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            var prop = TypeDescriptor.GetProperties(row)[member];
            return prop != null ? prop.GetValue(row) : null;
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal _minValue, _maxValue, _increment = 1;
        private bool _isFloatValue = true;

        public decimal MinValue { get => _minValue; set { _minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get => _maxValue; set { _maxValue = value; OnPropertiesChanged(); } }
        public decimal Increment { get => _increment; set { _increment = value; OnPropertiesChanged(); } }
        public bool IsFloatValue { get => _isFloatValue; set { _isFloatValue = value; OnPropertiesChanged(); } }
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;

        public override Control CreateEditor() { var e = new SpinEdit(); e.Properties.Assign(this); return e; }

        public override void Assign(RepositoryItem item)
        {
            if (item is RepositoryItemSpinEdit s)
            {
                _minValue = s._minValue; _maxValue = s._maxValue; _increment = s._increment; _isFloatValue = s._isFloatValue;
                AllowNullInput = s.AllowNullInput;
            }
            base.Assign(item);
        }
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit()
        {
            VistaTimeProperties = new RepositoryItemTimeEdit();
        }

        public RepositoryItemTimeEdit VistaTimeProperties { get; }

        public override Control CreateEditor() { var e = new DateEdit(); e.Properties.Assign(this); return e; }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public override Control CreateEditor() { var e = new ColorEdit(); e.Properties.Assign(this); return e; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption = string.Empty;
        private CheckStyles _checkStyle = CheckStyles.Standard;
        private int _radioGroupIndex = -1;
        private bool _autoWidth;
        private HorzAlignment _glyphAlignment = HorzAlignment.Default;

        public string Caption { get => _caption; set { _caption = value ?? string.Empty; OnPropertiesChanged(); } }
        public CheckStyles CheckStyle { get => _checkStyle; set { _checkStyle = value; OnPropertiesChanged(); } }
        public int RadioGroupIndex { get => _radioGroupIndex; set { _radioGroupIndex = value; OnPropertiesChanged(); } }
        public bool AutoWidth { get => _autoWidth; set { _autoWidth = value; OnPropertiesChanged(); } }
        public HorzAlignment GlyphAlignment { get => _glyphAlignment; set { _glyphAlignment = value; OnPropertiesChanged(); } }

        public override Control CreateEditor() { var e = new CheckEdit(); e.Properties.Assign(this); return e; }

        public override void Assign(RepositoryItem item)
        {
            if (item is RepositoryItemCheckEdit c)
            {
                _caption = c._caption; _checkStyle = c._checkStyle; _radioGroupIndex = c._radioGroupIndex;
                _autoWidth = c._autoWidth; _glyphAlignment = c._glyphAlignment;
            }
            base.Assign(item);
        }

        public override string GetDisplayText(object editValue) => editValue is bool b ? (b ? "True" : "False") : base.GetDisplayText(editValue);
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private ContentAlignment _pictureAlignment = ContentAlignment.MiddleCenter;
        private BorderStyles _borderStyle = BorderStyles.Default;
        private bool _showScrollBars;

        public ContentAlignment PictureAlignment { get => _pictureAlignment; set { _pictureAlignment = value; OnPropertiesChanged(); } }
        public BorderStyles BorderStyle { get => _borderStyle; set { _borderStyle = value; OnPropertiesChanged(); } }
        public bool ShowMenu { get; set; } = true;
        public bool ShowScrollBars { get => _showScrollBars; set { _showScrollBars = value; OnPropertiesChanged(); } }

        public override Control CreateEditor() { var e = new PictureEdit(); e.Properties.Assign(this); return e; }

        public override void Assign(RepositoryItem item)
        {
            if (item is RepositoryItemPictureEdit p)
            {
                _pictureAlignment = p._pictureAlignment; _borderStyle = p._borderStyle; ShowMenu = p.ShowMenu; _showScrollBars = p._showScrollBars;
            }
            base.Assign(item);
        }
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        private int _minimum, _maximum = 10, _smallChange = 1, _largeChange = 5, _tickFrequency = 1;

        public int Minimum { get => _minimum; set { _minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get => _maximum; set { _maximum = value; OnPropertiesChanged(); } }
        public int SmallChange { get => _smallChange; set { _smallChange = value; OnPropertiesChanged(); } }
        public int LargeChange { get => _largeChange; set { _largeChange = value; OnPropertiesChanged(); } }
        public int TickFrequency { get => _tickFrequency; set { _tickFrequency = value; OnPropertiesChanged(); } }
        public bool ShowValueToolTip { get; set; }
        public bool AutoSize { get; set; } = true;

        public override Control CreateEditor() { var e = new TrackBarControl(); e.Properties.Assign(this); return e; }

        public override void Assign(RepositoryItem item)
        {
            if (item is RepositoryItemTrackBar t)
            {
                _minimum = t._minimum; _maximum = t._maximum; _smallChange = t._smallChange; _largeChange = t._largeChange;
                _tickFrequency = t._tickFrequency; ShowValueToolTip = t.ShowValueToolTip; AutoSize = t.AutoSize;
            }
            base.Assign(item);
        }
    }

    public class RepositoryItemZoomTrackBar : RepositoryItemTrackBar
    {
        public int Middle { get; set; }
        public ScrollThumbStyle ScrollThumbStyle { get; set; }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        private int _minimum, _maximum = 100;

        public int Minimum { get => _minimum; set { _minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get => _maximum; set { _maximum = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
    }
}
