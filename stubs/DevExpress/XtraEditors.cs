// Stand-in for the DevExpress library (DevExpress.XtraEditors: forms, editors, labels, buttons,
// panels), built on plain Windows Forms. Each editor derives from its Windows Forms counterpart and
// does that control's work; EditValue, Properties and Appearance keep what is set and apply it where
// Windows Forms has the same thing. Only the members the program uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum ImageAlignToText { None, LeftTop, LeftCenter, LeftBottom, RightTop, RightCenter, RightBottom, TopLeft, TopCenter, TopRight, BottomLeft, BottomCenter, BottomRight }
    public enum DropDownArrowStyle { Default, Show, SplitButton, Hide }
    public enum LineLocation { Default, Left, Right, Top, Bottom, Center }

    /// <summary>Tool tip, super tip and tool tip controller of a control, shared by all the editors.</summary>
    internal sealed class TipState
    {
        private readonly Control _owner;
        private string _toolTip = string.Empty;
        private SuperToolTip _superTip;
        private ToolTipController _controller;

        public TipState(Control owner) { _owner = owner; }

        public string ToolTip { get => _toolTip; set { _toolTip = value ?? string.Empty; Apply(); } }
        public SuperToolTip SuperTip { get => _superTip; set { _superTip = value; Apply(); } }

        public ToolTipController Controller
        {
            get => _controller;
            set
            {
                if (_controller == value) return;
                Current.SetToolTip(_owner, null);
                Current.SetSuperTip(_owner, null);
                _controller?.Detach(_owner);
                _controller = value;
                _controller?.Attach(_owner);
                Apply();
            }
        }

        private ToolTipController Current => _controller ?? ToolTipController.DefaultController;

        private void Apply()
        {
            Current.SetToolTip(_owner, _toolTip);
            Current.SetSuperTip(_owner, _superTip);
        }
    }

    /// <summary>Raises EditValueChanged at once, or after the buffering delay when the properties ask for it.</summary>
    internal sealed class EditValueNotifier : IDisposable
    {
        private readonly Func<RepositoryItem> _properties;
        private readonly Action _raise;
        private Timer _timer;

        public EditValueNotifier(Func<RepositoryItem> properties, Action raise)
        {
            _properties = properties;
            _raise = raise;
        }

        public void Notify()
        {
            var p = _properties();
            if (p != null && p.EditValueChangedFiringMode == EditValueChangedFiringMode.Buffered && p.EditValueChangedDelay > 0)
            {
                if (_timer == null)
                {
                    _timer = new Timer();
                    _timer.Tick += (s, e) => { _timer.Stop(); _raise(); };
                }
                _timer.Stop();
                _timer.Interval = p.EditValueChangedDelay;
                _timer.Start();
                return;
            }
            _raise();
        }

        public void Dispose() => _timer?.Dispose();
    }

    // ---- forms -----------------------------------------------------------------------------------

    /// <summary>A form whose Appearance sets its colours and font.</summary>
    public class XtraForm : Form
    {
        public XtraForm()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public new AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>
        /// A borderless form has no frame, as on Windows: Mono gives a form without icon a dialog
        /// frame (WS_EX_DLGMODALFRAME, 3 pixels a side) even when borderless, so a borderless form
        /// sized lower than the frame got a negative client area, and painting it failed.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                if (FormBorderStyle == FormBorderStyle.None) cp.ExStyle &= ~0x1;
                return cp;
            }
        }
    }

    /// <summary>A user control whose Appearance sets its colours and font.</summary>
    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    /// <summary>Message boxes.</summary>
    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(text, caption, buttons, icon, defaultButton);
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(owner, text, caption, buttons);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
    }

    // ---- labels, buttons, panels ----------------------------------------------------------------

    /// <summary>A label: Appearance sets colours, font, image and alignment; AutoSizeMode sizes it.</summary>
    public class LabelControl : Label, ISupportInitialize
    {
        private readonly TipState _tips;
        private LabelAutoSizeMode _autoSizeMode = LabelAutoSizeMode.Default;
        private BorderStyles _borderStyle = BorderStyles.Default;
        private bool _allowHtmlString;
        private string _rawText = string.Empty;
        private bool _lineVisible;
        private LineLocation _lineLocation;

        public LabelControl()
        {
            _tips = new TipState(this);
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => ApplyAppearance();
            base.AutoSize = true;
        }

        public new AppearanceObject Appearance { get; }

        public bool AllowHtmlString
        {
            get => _allowHtmlString;
            set { _allowHtmlString = value; base.Text = ShownText(_rawText); }
        }

        public override string Text
        {
            get => _rawText;
            set { _rawText = value ?? string.Empty; base.Text = ShownText(_rawText); AdjustHeight(); }
        }

        private string ShownText(string text) => _allowHtmlString ? SuperToolTip.StripHtml(text) : text;

        public new LabelAutoSizeMode AutoSizeMode
        {
            get => _autoSizeMode;
            set
            {
                _autoSizeMode = value;
                base.AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
                AdjustHeight();
            }
        }

        public new BorderStyles BorderStyle
        {
            get => _borderStyle;
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D
                    : value == BorderStyles.NoBorder || value == BorderStyles.Default ? System.Windows.Forms.BorderStyle.None
                    : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public ImageAlignToText ImageAlignToText { get; set; }
        public bool LineVisible { get => _lineVisible; set { _lineVisible = value; Invalidate(); } }
        public LineLocation LineLocation { get => _lineLocation; set { _lineLocation = value; Invalidate(); } }

        public string ToolTip { get => _tips.ToolTip; set => _tips.ToolTip = value; }
        public SuperToolTip SuperTip { get => _tips.SuperTip; set => _tips.SuperTip = value; }
        public ToolTipController ToolTipController { get => _tips.Controller; set => _tips.Controller = value; }

        public void BeginInit() { }
        public void EndInit() { }

        private void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            Image = Appearance.Image;
            ImageAlign = Appearance.ImageAlign;
            if (Appearance.Options.UseTextOptions) TextAlign = Appearance.TextOptions.ToContentAlignment(TextAlign);
            AdjustHeight();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            AdjustHeight();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            AdjustHeight();
        }

        /// <summary>Vertical auto size: the height follows the text wrapped to the current width.</summary>
        private bool _adjusting;
        private void AdjustHeight()
        {
            if (_autoSizeMode != LabelAutoSizeMode.Vertical || _adjusting || Width <= 0) return;
            _adjusting = true;
            try
            {
                var size = TextRenderer.MeasureText(base.Text ?? string.Empty, Font, new Size(Math.Max(1, Width - Padding.Horizontal), int.MaxValue),
                    TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix);
                int h = Math.Max(size.Height, Font.Height) + Padding.Vertical;
                if (Height != h) Height = h;
            }
            finally { _adjusting = false; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!_lineVisible) return;
            var textSize = TextRenderer.MeasureText(e.Graphics, base.Text ?? string.Empty, Font);
            int y = Height / 2;
            using (var pen = new Pen(SystemColors.ControlDark))
            {
                if (_lineLocation == LineLocation.Left) e.Graphics.DrawLine(pen, 0, y, Math.Max(0, Width - textSize.Width - 4), y);
                else if (_lineLocation == LineLocation.Bottom) e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
                else if (_lineLocation == LineLocation.Top) e.Graphics.DrawLine(pen, 0, 0, Width, 0);
                else e.Graphics.DrawLine(pen, Math.Min(Width, textSize.Width + 4), y, Width, y);
            }
        }
    }

    /// <summary>A push button; Appearance sets its colours and font, ImageList also takes an ImageCollection.</summary>
    public class SimpleButton : Button, ISupportInitialize
    {
        private readonly TipState _tips;
        private bool _allowFocus = true;
        private object _imageList;
        private int _imageIndex = -1;
        private ImageLocation _imageLocation;

        public SimpleButton()
        {
            _tips = new TipState(this);
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            UseVisualStyleBackColor = true;
        }

        public new AppearanceObject Appearance { get; }

        public bool AllowFocus
        {
            get => _allowFocus;
            set { _allowFocus = value; SetStyle(ControlStyles.Selectable, value); TabStop = value && TabStop; }
        }

        /// <summary>An ImageList or an ImageCollection.</summary>
        public new object ImageList
        {
            get => _imageList;
            set
            {
                _imageList = value;
                base.ImageList = value is ImageCollection ic ? ic.ToImageList() : value as ImageList;
                ImageIndex = _imageIndex;
            }
        }

        /// <summary>An index past the image list shows no image, as DevExpress shows none.</summary>
        public new int ImageIndex
        {
            get => _imageIndex;
            set
            {
                _imageIndex = value;
                base.ImageIndex = value < (base.ImageList?.Images.Count ?? 0) ? value : -1;
            }
        }

        public ImageLocation ImageLocation
        {
            get => _imageLocation;
            set
            {
                _imageLocation = value;
                switch (value)
                {
                    case ImageLocation.MiddleCenter: ImageAlign = ContentAlignment.MiddleCenter; TextImageRelation = TextImageRelation.Overlay; break;
                    case ImageLocation.MiddleRight: ImageAlign = ContentAlignment.MiddleRight; TextImageRelation = TextImageRelation.TextBeforeImage; break;
                    case ImageLocation.TopCenter: ImageAlign = ContentAlignment.TopCenter; TextImageRelation = TextImageRelation.ImageAboveText; break;
                    case ImageLocation.BottomCenter: ImageAlign = ContentAlignment.BottomCenter; TextImageRelation = TextImageRelation.TextAboveImage; break;
                    default: ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; break;
                }
            }
        }

        public string ToolTip { get => _tips.ToolTip; set => _tips.ToolTip = value; }
        public SuperToolTip SuperTip { get => _tips.SuperTip; set => _tips.SuperTip = value; }
        public ToolTipController ToolTipController { get => _tips.Controller; set => _tips.Controller = value; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A button that opens its DropDownControl (a popup menu or popup container) below it.</summary>
    public class DropDownButton : SimpleButton
    {
        private const int ArrowWidth = 16;
        private DropDownArrowStyle _arrowStyle;

        public DropDownArrowStyle DropDownArrowStyle { get => _arrowStyle; set { _arrowStyle = value; Invalidate(); } }

        /// <summary>A PopupMenu, PopupControlContainer or ContextMenuStrip.</summary>
        public object DropDownControl { get; set; }

        private bool ShowsArrow => DropDownControl != null && _arrowStyle != DropDownArrowStyle.Hide;

        protected override void OnClick(EventArgs e)
        {
            Point p = PointToClient(Cursor.Position);
            if (DropDownControl != null && (_arrowStyle != DropDownArrowStyle.SplitButton || p.X >= Width - ArrowWidth))
            {
                ShowDropDown();
                if (_arrowStyle == DropDownArrowStyle.SplitButton) return;
            }
            base.OnClick(e);
        }

        public void ShowDropDown()
        {
            Point screen = PointToScreen(new Point(0, Height));
            switch (DropDownControl)
            {
                case DevExpress.XtraBars.PopupControl popup: popup.ShowPopup(screen); break;
                case DevExpress.XtraBars.PopupControlContainer container: container.ShowPopup(screen); break;
                case ContextMenuStrip strip: strip.Show(this, new Point(0, Height)); break;
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (!ShowsArrow) return;
            int cx = Width - ArrowWidth / 2 - 2, cy = Height / 2;
            var pts = new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) };
            using (var b = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText)) pevent.Graphics.FillPolygon(b, pts);
        }
    }

    /// <summary>A panel with a DX border style and an Appearance.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles _borderStyle = BorderStyles.Default;

        public PanelControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => { Appearance.ApplyTo(this); Invalidate(); };
            BorderStyle = BorderStyles.Default;
        }

        public AppearanceObject Appearance { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public new BorderStyles BorderStyle
        {
            get => _borderStyle;
            set
            {
                _borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
                    : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D
                    : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() => SuspendLayout();
        public void EndInit() => ResumeLayout(true);

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Appearance.Options.UseBackColor && !Appearance.BackColor2.IsEmpty && Width > 0 && Height > 0)
            {
                using (var cache = new DevExpress.Utils.Drawing.GraphicsCache(e.Graphics))
                    Appearance.FillRectangle(cache, ClientRectangle);
                return;
            }
            base.OnPaintBackground(e);
        }
    }

    /// <summary>A group box with a caption (its Text).</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public GroupControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            AppearanceCaption = new AppearanceObject();
        }

        public AppearanceObject Appearance { get; }
        public AppearanceObject AppearanceCaption { get; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public void BeginInit() => SuspendLayout();
        public void EndInit() => ResumeLayout(true);
    }

    // ---- text editors ---------------------------------------------------------------------------

    /// <summary>A single-line text box; EditValue is its text.</summary>
    public class TextEdit : TextBoxMaskBox, ISupportInitialize
    {
        private readonly RepositoryItemTextEdit _properties;
        private readonly TipState _tips;
        private readonly EditValueNotifier _notifier;
        private string _lastValidText = string.Empty;

        public TextEdit()
        {
            _tips = new TipState(this);
            _properties = CreateRepositoryItem();
            _properties.OwnerEdit = this;
            _properties.PropertiesChanged += (s, e) => ApplyProperties();
            _notifier = new EditValueNotifier(() => _properties, RaiseEditValueChanged);
            ApplyProperties();
        }

        protected virtual RepositoryItemTextEdit CreateRepositoryItem() => new RepositoryItemTextEdit();

        public RepositoryItemTextEdit Properties => _properties;

        public virtual object EditValue
        {
            get => Text;
            set => Text = value == null || value is DBNull ? string.Empty : Convert.ToString(value);
        }

        public object MenuManager { get; set; }
        public bool IsModified { get => Modified; set => Modified = value; }

        public string ToolTip { get => _tips.ToolTip; set => _tips.ToolTip = value; }
        public SuperToolTip SuperTip { get => _tips.SuperTip; set => _tips.SuperTip = value; }
        public ToolTipController ToolTipController { get => _tips.Controller; set => _tips.Controller = value; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public void BeginInit() => _properties.BeginInit();
        public void EndInit() => _properties.EndInit();

        protected virtual void ApplyProperties()
        {
            base.MaxLength = _properties.MaxLength > 0 ? _properties.MaxLength : 32767;
            base.ReadOnly = _properties.ReadOnly;
            base.CharacterCasing = _properties.CharacterCasing;
            if (!_properties.AllowFocused) TabStop = false;
            _properties.Appearance.ApplyTo(this);
            if (_properties.Appearance.Options.UseTextOptions)
            {
                var h = _properties.Appearance.TextOptions.HAlignment;
                TextAlign = h == HorzAlignment.Center ? HorizontalAlignment.Center : h == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!_properties.Mask.Accepts(Text))
            {
                int sel = Math.Max(0, SelectionStart - 1);
                Text = _lastValidText;
                SelectionStart = Math.Min(sel, Text.Length);
                return;
            }
            if (Text != _lastValidText)
            {
                var args = new ChangingEventArgs(_lastValidText, Text);
                EditValueChanging?.Invoke(this, args);
                _properties.RaiseEditValueChanging(this, args);
                if (args.Cancel)
                {
                    Text = _lastValidText;
                    return;
                }
            }
            _lastValidText = Text;
            base.OnTextChanged(e);
            _notifier.Notify();
        }

        private void RaiseEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            _properties.RaiseEditValueChanged(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _notifier.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A multi-line text box.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            ApplyProperties();
        }

        protected override RepositoryItemTextEdit CreateRepositoryItem() => new RepositoryItemMemoEdit();

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (!(base.Properties is RepositoryItemMemoEdit p)) return;
            Multiline = true;
            AcceptsReturn = p.AcceptsReturn;
            AcceptsTab = p.AcceptsTab;
            WordWrap = p.WordWrap;
            ScrollBars = p.ScrollBars;
        }

        /// <summary>Layout figures of the memo: client and text areas and the border around them.</summary>
        public MemoEditViewInfo GetViewInfo() => new MemoEditViewInfo(this);
    }

    /// <summary>A text box with buttons (ellipsis, drop-down...) at its right that raise ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly List<Button> _buttonControls = new List<Button>();

        public ButtonEdit()
        {
            ApplyProperties();
        }

        protected override RepositoryItemTextEdit CreateRepositoryItem() => new RepositoryItemButtonEdit();

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        public event ButtonPressedEventHandler ButtonClick;

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (!(base.Properties is RepositoryItemButtonEdit p)) return;
            if (p.TextEditStyle != TextEditStyles.Standard) base.ReadOnly = true;
            RebuildButtons(p);
        }

        private void RebuildButtons(RepositoryItemButtonEdit p)
        {
            foreach (var b in _buttonControls) { Controls.Remove(b); b.Dispose(); }
            _buttonControls.Clear();
            foreach (EditorButton eb in p.Buttons)
            {
                if (!eb.Visible) continue;
                var button = new Button
                {
                    Text = eb.Image == null ? eb.DisplayText : string.Empty,
                    Image = eb.Image,
                    Enabled = eb.Enabled,
                    Dock = eb.IsLeft ? DockStyle.Left : DockStyle.Right,
                    Width = eb.Width > 0 ? eb.Width : 20,
                    Cursor = Cursors.Default,
                    TabStop = false,
                    FlatStyle = FlatStyle.Flat,
                    Tag = eb
                };
                button.FlatAppearance.BorderSize = 0;
                button.Click += (s, e) => OnEditorButtonClick((EditorButton)((Control)s).Tag);
                _buttonControls.Add(button);
                Controls.Add(button);
            }
        }

        protected virtual void OnEditorButtonClick(EditorButton button)
        {
            var args = new ButtonPressedEventArgs(button);
            ButtonClick?.Invoke(this, args);
            Properties.RaiseButtonClick(this, args);
        }

        public void PerformClick(EditorButton button) => OnEditorButtonClick(button);
    }

    /// <summary>A numeric up-down box; Value and EditValue are its number, Properties.MinValue/MaxValue its range (both 0: no range).</summary>
    public class SpinEdit : NumericUpDown, ISupportInitialize
    {
        private readonly RepositoryItemSpinEdit _properties = new RepositoryItemSpinEdit();
        private readonly TipState _tips;
        private readonly EditValueNotifier _notifier;
        private bool _isNull;

        public SpinEdit()
        {
            _tips = new TipState(this);
            _properties.OwnerEdit = this;
            _properties.PropertiesChanged += (s, e) => ApplyProperties();
            _notifier = new EditValueNotifier(() => _properties, RaiseEditValueChanged);
            ApplyProperties();
        }

        public RepositoryItemSpinEdit Properties => _properties;

        public object EditValue
        {
            get => _isNull ? null : (object)Value;
            set
            {
                if (value == null || value is DBNull)
                {
                    _isNull = true;
                    Text = _properties.NullText;
                    _notifier.Notify();
                    return;
                }
                _isNull = false;
                decimal d = Convert.ToDecimal(value);
                Value = Math.Max(Minimum, Math.Min(Maximum, d));
            }
        }

        /// <summary>The number; a value outside the range is brought into it.</summary>
        public new decimal Value
        {
            get => base.Value;
            set => base.Value = Math.Max(Minimum, Math.Min(Maximum, value));
        }

        public object MenuManager { get; set; }
        public bool IsModified { get; set; }

        public string ToolTip { get => _tips.ToolTip; set => _tips.ToolTip = value; }
        public SuperToolTip SuperTip { get => _tips.SuperTip; set => _tips.SuperTip = value; }
        public ToolTipController ToolTipController { get => _tips.Controller; set => _tips.Controller = value; }

        public event EventHandler EditValueChanged;

        void ISupportInitialize.BeginInit() { BeginInit(); _properties.BeginInit(); }
        void ISupportInitialize.EndInit() { _properties.EndInit(); EndInit(); }

        private void ApplyProperties()
        {
            decimal min = _properties.MinValue, max = _properties.MaxValue;
            if (min == 0 && max == 0) { min = decimal.MinValue; max = decimal.MaxValue; }
            else if (max < min) max = decimal.MaxValue;
            // Widen first, then narrow, so that the order of the two limits never conflicts.
            Minimum = Math.Min(Minimum, min);
            Maximum = Math.Max(Maximum, max);
            Minimum = min;
            Maximum = max;
            Increment = Math.Max(0, _properties.Increment);
            DecimalPlaces = _properties.IsFloatValue ? MaskDecimals(_properties.Mask.EditMask) : 0;
            ReadOnly = _properties.ReadOnly;
            InterceptArrowKeys = !_properties.ReadOnly;
            _properties.Appearance.ApplyTo(this);
        }

        private static int MaskDecimals(string mask)
        {
            if (string.IsNullOrEmpty(mask) || mask.Length < 2) return 2;
            char k = char.ToLowerInvariant(mask[0]);
            if ((k == 'n' || k == 'f') && int.TryParse(mask.Substring(1), out int d)) return Math.Max(0, Math.Min(10, d));
            return 0;
        }

        protected override void OnValueChanged(EventArgs e)
        {
            _isNull = false;
            IsModified = true;
            base.OnValueChanged(e);
            _notifier.Notify();
        }

        protected override void UpdateEditText()
        {
            if (_isNull) { Text = _properties.NullText; return; }
            string format = _properties.DisplayFormat.FormatString;
            if (!string.IsNullOrEmpty(format))
            {
                try
                {
                    // "D" formats apply to whole numbers only.
                    Text = char.ToUpperInvariant(format[0]) == 'D' ? decimal.ToInt64(decimal.Truncate(Value)).ToString(format) : Value.ToString(format);
                    return;
                }
                catch (FormatException) { }
            }
            base.UpdateEditText();
        }

        private void RaiseEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            _properties.RaiseEditValueChanged(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _notifier.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A check box; Properties.Caption is its text, EditValue its check state. Radio style with a
    /// RadioGroupIndex makes it one of a group of which only one is checked.</summary>
    public class CheckEdit : CheckBox, ISupportInitialize
    {
        private readonly RepositoryItemCheckEdit _properties = new RepositoryItemCheckEdit();
        private readonly TipState _tips;
        private bool _applying;

        public CheckEdit()
        {
            _tips = new TipState(this);
            _properties.OwnerEdit = this;
            _properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public RepositoryItemCheckEdit Properties => _properties;

        public object EditValue
        {
            get => Checked;
            set => Checked = value != null && !(value is DBNull) && Convert.ToBoolean(value);
        }

        public object MenuManager { get; set; }
        public bool IsModified { get; set; }

        public string ToolTip { get => _tips.ToolTip; set => _tips.ToolTip = value; }
        public SuperToolTip SuperTip { get => _tips.SuperTip; set => _tips.SuperTip = value; }
        public ToolTipController ToolTipController { get => _tips.Controller; set => _tips.Controller = value; }

        public event EventHandler EditValueChanged;

        public void BeginInit() => _properties.BeginInit();
        public void EndInit() => _properties.EndInit();

        public override string Text
        {
            get => base.Text;
            set
            {
                base.Text = value;
                if (!_applying && _properties.Caption != (value ?? string.Empty)) _properties.Caption = value;
            }
        }

        private bool InRadioGroup => _properties.CheckStyle == CheckStyles.Radio && _properties.RadioGroupIndex >= 0;

        private void ApplyProperties()
        {
            _applying = true;
            try
            {
                base.Text = _properties.Caption;
                AutoSize = _properties.AutoWidth;
                AutoCheck = !_properties.ReadOnly && !InRadioGroup;
                _properties.Appearance.ApplyTo(this);
                if (!_properties.AllowFocused) TabStop = false;
                CheckAlign = _properties.GlyphAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
                if (_properties.GlyphAlignment == HorzAlignment.Far) TextAlign = ContentAlignment.MiddleLeft;
            }
            finally { _applying = false; }
        }

        protected override void OnClick(EventArgs e)
        {
            if (InRadioGroup && !_properties.ReadOnly) Checked = true;
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked && InRadioGroup && Parent != null)
            {
                foreach (Control c in Parent.Controls)
                {
                    if (c != this && c is CheckEdit other && other.InRadioGroup && other._properties.RadioGroupIndex == _properties.RadioGroupIndex)
                        other.Checked = false;
                }
            }
            IsModified = true;
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            _properties.RaiseEditValueChanged(this, EventArgs.Empty);
        }
    }

    // ---- list editors ---------------------------------------------------------------------------

    /// <summary>A combo box whose Properties.Items fill its list; EditValue is the selected item (or the typed text).</summary>
    public class ComboBoxEdit : ComboBox, ISupportInitialize
    {
        private readonly RepositoryItemComboBox _properties;
        private readonly TipState _tips;
        private readonly EditValueNotifier _notifier;
        private object _lastValue;
        private object _freeValue;
        private bool _syncing;

        public ComboBoxEdit()
        {
            _tips = new TipState(this);
            _properties = CreateRepositoryItem();
            _properties.OwnerEdit = this;
            _properties.PropertiesChanged += (s, e) => ApplyProperties();
            _notifier = new EditValueNotifier(() => _properties, RaiseEditValueChanged);
            ApplyProperties();
        }

        protected virtual RepositoryItemComboBox CreateRepositoryItem() => new RepositoryItemComboBox();

        public RepositoryItemComboBox Properties => _properties;

        public virtual object EditValue
        {
            get => SelectedIndex >= 0 ? SelectedItem : (DropDownStyle == ComboBoxStyle.DropDown && Text.Length > 0 ? Text : _freeValue);
            set
            {
                _freeValue = null;
                int i = value == null ? -1 : base.Items.IndexOf(value);
                if (i < 0 && value != null)
                {
                    string s = Convert.ToString(value);
                    for (int k = 0; k < base.Items.Count; k++)
                        if (Convert.ToString(base.Items[k]) == s) { i = k; break; }
                }
                if (i >= 0) SelectedIndex = i;
                else
                {
                    SelectedIndex = -1;
                    // A value that is not in the list is kept (a drop-down list cannot show it as text).
                    _freeValue = value;
                    if (DropDownStyle == ComboBoxStyle.DropDown) Text = value == null ? string.Empty : Convert.ToString(value);
                    CheckEditValueChanged();
                }
            }
        }

        public object MenuManager { get; set; }
        public bool IsModified { get; set; }

        public string ToolTip { get => _tips.ToolTip; set => _tips.ToolTip = value; }
        public SuperToolTip SuperTip { get => _tips.SuperTip; set => _tips.SuperTip = value; }
        public ToolTipController ToolTipController { get => _tips.Controller; set => _tips.Controller = value; }

        public event EventHandler EditValueChanged;

        public void BeginInit() => _properties.BeginInit();
        public void EndInit() => _properties.EndInit();

        protected virtual void ApplyProperties()
        {
            DropDownStyle = _properties.TextEditStyle == TextEditStyles.Standard && !_properties.ReadOnly ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            if (_properties.MaxLength > 0 && DropDownStyle == ComboBoxStyle.DropDown) MaxLength = _properties.MaxLength;
            MaxDropDownItems = Math.Max(1, _properties.DropDownRows);
            _properties.Appearance.ApplyTo(this);
            SyncItems();
        }

        /// <summary>Copies Properties.Items into the list, keeping the selection where the item is still there.</summary>
        protected virtual void SyncItems()
        {
            if (_syncing) return;
            _syncing = true;
            try
            {
                object selected = SelectedItem;
                string text = Text;
                BeginUpdate();
                base.Items.Clear();
                foreach (object o in _properties.Items) base.Items.Add(o);
                EndUpdate();
                int i = selected == null ? -1 : base.Items.IndexOf(selected);
                if (i >= 0) SelectedIndex = i;
                else if (DropDownStyle == ComboBoxStyle.DropDown) Text = text;
            }
            finally { _syncing = false; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!_syncing) CheckEditValueChanged();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (!_syncing && DropDownStyle == ComboBoxStyle.DropDown) CheckEditValueChanged();
        }

        private void CheckEditValueChanged()
        {
            object v = EditValue;
            if (Equals(v, _lastValue)) return;
            _lastValue = v;
            IsModified = true;
            _notifier.Notify();
        }

        private void RaiseEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            _properties.RaiseEditValueChanged(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _notifier.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A combo box of image items (image from Properties.SmallImages and description); EditValue is the selected item's Value.</summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public ImageComboBoxEdit()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        protected override RepositoryItemComboBox CreateRepositoryItem() => new RepositoryItemImageComboBox();

        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;

        public override object EditValue
        {
            get => SelectedItem is ImageComboBoxItem item ? item.Value : null;
            set
            {
                for (int i = 0; i < base.Items.Count; i++)
                {
                    if (base.Items[i] is ImageComboBoxItem item && Equals(item.Value, value)) { SelectedIndex = i; return; }
                }
                SelectedIndex = -1;
            }
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            DropDownStyle = ComboBoxStyle.DropDownList;
        }

        protected override void SyncItems()
        {
            if (!(base.Properties is RepositoryItemImageComboBox p)) { base.SyncItems(); return; }
            object selected = SelectedItem;
            BeginUpdate();
            base.Items.Clear();
            foreach (ImageComboBoxItem o in p.Items) base.Items.Add(o);
            EndUpdate();
            int i = selected == null ? -1 : base.Items.IndexOf(selected);
            if (i >= 0) SelectedIndex = i;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < base.Items.Count && base.Items[e.Index] is ImageComboBoxItem item)
            {
                int x = e.Bounds.X + 2;
                Image img = ImageCollection.GetImage(Properties.SmallImages, item.ImageIndex);
                if (img != null)
                {
                    int size = Math.Min(16, e.Bounds.Height - 2);
                    e.Graphics.DrawImage(img, new Rectangle(x, e.Bounds.Y + (e.Bounds.Height - size) / 2, size, size));
                    x += size + 4;
                }
                TextRenderer.DrawText(e.Graphics, item.ToString(), e.Font ?? Font, new Rectangle(x, e.Bounds.Y, e.Bounds.Right - x, e.Bounds.Height),
                    (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    /// <summary>A drop-down list filled from Properties.DataSource; the rows show DisplayMember and EditValue is the chosen row's ValueMember.</summary>
    public class LookUpEdit : ComboBox, ISupportInitialize
    {
        private sealed class Row
        {
            public object Value;
            public string Display;
            public override string ToString() => Display;
        }

        private readonly RepositoryItemLookUpEdit _properties = new RepositoryItemLookUpEdit();
        private readonly TipState _tips;
        private int _lastIndex = -1;
        private bool _reverting;
        private object _pendingValue;

        public LookUpEdit()
        {
            _tips = new TipState(this);
            DropDownStyle = ComboBoxStyle.DropDownList;
            _properties.OwnerEdit = this;
            _properties.PropertiesChanged += (s, e) => ApplyProperties();
        }

        public RepositoryItemLookUpEdit Properties => _properties;

        public object EditValue
        {
            get => SelectedItem is Row r ? r.Value : _pendingValue;
            set
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    if (Equals(((Row)Items[i]).Value, value)) { SelectedIndex = i; _pendingValue = null; return; }
                }
                _pendingValue = value;
                SelectedIndex = -1;
            }
        }

        public int ItemIndex { get => SelectedIndex; set => SelectedIndex = value < Items.Count ? value : -1; }

        public object MenuManager { get; set; }
        public bool IsModified { get; set; }

        public string ToolTip { get => _tips.ToolTip; set => _tips.ToolTip = value; }
        public SuperToolTip SuperTip { get => _tips.SuperTip; set => _tips.SuperTip = value; }
        public ToolTipController ToolTipController { get => _tips.Controller; set => _tips.Controller = value; }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public void BeginInit() => _properties.BeginInit();
        public void EndInit() => _properties.EndInit();

        public object GetSelectedDataRow() => SelectedIndex >= 0 && _properties.DataSource is IList list && SelectedIndex < list.Count ? list[SelectedIndex] : null;

        private void ApplyProperties()
        {
            object current = EditValue;
            _reverting = true;
            try
            {
                Items.Clear();
                if (_properties.DataSource is IEnumerable rows)
                {
                    foreach (object row in rows)
                    {
                        object value = string.IsNullOrEmpty(_properties.ValueMember) ? row : RepositoryItemLookUpEdit.GetMember(row, _properties.ValueMember);
                        object display = string.IsNullOrEmpty(_properties.DisplayMember) ? row : RepositoryItemLookUpEdit.GetMember(row, _properties.DisplayMember);
                        Items.Add(new Row { Value = value, Display = Convert.ToString(display) });
                    }
                }
                MaxDropDownItems = Math.Max(1, _properties.DropDownRows);
                Enabled = Enabled;
                _properties.Appearance.ApplyTo(this);
                _lastIndex = -1;
                for (int i = 0; i < Items.Count; i++)
                    if (current != null && Equals(((Row)Items[i]).Value, current)) { SelectedIndex = i; _lastIndex = i; _pendingValue = null; break; }
            }
            finally { _reverting = false; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (_reverting) { base.OnSelectedIndexChanged(e); return; }
            object oldValue = _lastIndex >= 0 && _lastIndex < Items.Count ? ((Row)Items[_lastIndex]).Value : null;
            object newValue = EditValue;
            var args = new ChangingEventArgs(oldValue, newValue);
            EditValueChanging?.Invoke(this, args);
            _properties.RaiseEditValueChanging(this, args);
            if (args.Cancel || (_properties.ReadOnly && _lastIndex >= 0))
            {
                _reverting = true;
                try { SelectedIndex = _lastIndex < Items.Count ? _lastIndex : -1; }
                finally { _reverting = false; }
                return;
            }
            _lastIndex = SelectedIndex;
            IsModified = true;
            base.OnSelectedIndexChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            _properties.RaiseEditValueChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>A colour picker: a drop-down list of colour swatches whose last entry opens the colour dialog.</summary>
    public class ColorEdit : ComboBox, ISupportInitialize
    {
        private static readonly Color[] Palette =
        {
            Color.Black, Color.White, Color.Gray, Color.Silver, Color.Maroon, Color.Red, Color.Olive, Color.Yellow,
            Color.Green, Color.Lime, Color.Teal, Color.Aqua, Color.Navy, Color.Blue, Color.Purple, Color.Fuchsia
        };

        private const string CustomEntry = "...";
        private readonly RepositoryItemColorEdit _properties = new RepositoryItemColorEdit();
        private readonly TipState _tips;
        private Color _color = Color.Empty;
        private bool _updating;

        public ColorEdit()
        {
            _tips = new TipState(this);
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
            _properties.OwnerEdit = this;
            FillList();
        }

        public RepositoryItemColorEdit Properties => _properties;

        public Color Color
        {
            get => _color;
            set
            {
                if (_color == value) return;
                _color = value;
                FillList();
                OnColorChanged(EventArgs.Empty);
            }
        }

        public object EditValue { get => _color; set => Color = value is Color c ? c : Color.Empty; }

        public object MenuManager { get; set; }
        public bool IsModified { get; set; }
        public string ToolTip { get => _tips.ToolTip; set => _tips.ToolTip = value; }
        public SuperToolTip SuperTip { get => _tips.SuperTip; set => _tips.SuperTip = value; }

        public event EventHandler ColorChanged;
        public event EventHandler EditValueChanged;

        public void BeginInit() => _properties.BeginInit();
        public void EndInit() => _properties.EndInit();

        protected virtual void OnColorChanged(EventArgs e)
        {
            IsModified = true;
            ColorChanged?.Invoke(this, e);
            EditValueChanged?.Invoke(this, e);
            _properties.RaiseEditValueChanged(this, e);
        }

        private void FillList()
        {
            _updating = true;
            try
            {
                Items.Clear();
                bool inPalette = false;
                foreach (var c in Palette) { Items.Add(c); if (c.ToArgb() == _color.ToArgb() && !_color.IsEmpty) inPalette = true; }
                if (!_color.IsEmpty && !inPalette) Items.Insert(0, _color);
                Items.Add(CustomEntry);
                SelectedIndex = -1;
                for (int i = 0; i < Items.Count; i++)
                    if (Items[i] is Color c && !_color.IsEmpty && c.ToArgb() == _color.ToArgb()) { SelectedIndex = i; break; }
            }
            finally { _updating = false; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (_updating || SelectedIndex < 0) return;
            if (SelectedItem is Color c) { Color = c; return; }
            using (var dlg = new ColorDialog { Color = _color.IsEmpty ? Color.Black : _color, FullOpen = true })
            {
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK) Color = dlg.Color;
                else FillList();
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                var r = e.Bounds;
                if (Items[e.Index] is Color c)
                {
                    var sw = new Rectangle(r.X + 2, r.Y + 2, 20, r.Height - 4);
                    using (var b = new SolidBrush(c)) e.Graphics.FillRectangle(b, sw);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, sw);
                    TextRenderer.DrawText(e.Graphics, c.IsNamedColor ? c.Name : "#" + (c.ToArgb() & 0xFFFFFF).ToString("X6"), Font,
                        new Rectangle(r.X + 26, r.Y, r.Width - 26, r.Height), (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor,
                        TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix);
                }
                else
                {
                    TextRenderer.DrawText(e.Graphics, Convert.ToString(Items[e.Index]), Font, r,
                        (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
                }
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    /// <summary>A date picker; DateTime and EditValue are its date.</summary>
    public class DateEdit : DateTimePicker, ISupportInitialize
    {
        private readonly RepositoryItemDateEdit _properties = new RepositoryItemDateEdit();

        public DateEdit() { _properties.OwnerEdit = this; }

        public RepositoryItemDateEdit Properties => _properties;

        public DateTime DateTime { get => Value; set => Value = value < MinDate ? MinDate : value > MaxDate ? MaxDate : value; }
        public object EditValue { get => Value; set { if (value is DateTime d) DateTime = d; } }
        public object MenuManager { get; set; }

        public event EventHandler EditValueChanged;

        public void BeginInit() => _properties.BeginInit();
        public void EndInit() => _properties.EndInit();

        protected override void OnValueChanged(EventArgs eventargs)
        {
            base.OnValueChanged(eventargs);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            _properties.RaiseEditValueChanged(this, EventArgs.Empty);
        }
    }

    /// <summary>A list box.</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A checked list box; SetItemCheckStateCore is where every check change (user or code) goes through.</summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        private bool _inCore;
        private BaseControlPainter _painter;

        public CheckedListBoxControl() { }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>The painter of the items (Windows Forms draws a checked list itself; the painter is kept for its settings).</summary>
        protected virtual BaseControlPainter CreatePainter() => new PainterCheckedListBox();

        internal BaseControlPainter Painter => _painter ?? (_painter = CreatePainter());

        public CheckedListBoxViewInfo GetViewInfo() => new CheckedListBoxViewInfo(this);

        public new void SetItemCheckState(int index, CheckState value)
        {
            bool old = _inCore;
            _inCore = true;
            try { SetItemCheckStateCore(index, value); }
            finally { _inCore = old; }
        }

        public new void SetItemChecked(int index, bool value) => SetItemCheckState(index, value ? CheckState.Checked : CheckState.Unchecked);

        protected virtual void SetItemCheckStateCore(int index, CheckState value)
        {
            bool old = _inCore;
            _inCore = true;
            try { base.SetItemCheckState(index, value); }
            finally { _inCore = old; }
        }

        public void UnCheckAll()
        {
            bool old = _inCore;
            _inCore = true;
            try
            {
                for (int i = 0; i < Items.Count; i++)
                    if (GetItemCheckState(i) != CheckState.Unchecked) base.SetItemCheckState(i, CheckState.Unchecked);
            }
            finally { _inCore = old; }
        }

        public void CheckAll()
        {
            for (int i = 0; i < Items.Count; i++) SetItemCheckState(i, CheckState.Checked);
        }

        protected override void OnItemCheck(ItemCheckEventArgs ice)
        {
            if (!_inCore)
            {
                // A click: let SetItemCheckStateCore see the change first (it may clear other items).
                _inCore = true;
                try { SetItemCheckStateCore(ice.Index, ice.NewValue); }
                finally { _inCore = false; }
            }
            base.OnItemCheck(ice);
        }
    }

    /// <summary>Event data of a list box item being drawn.</summary>
    public class ListBoxDrawItemEventArgs : EventArgs
    {
        public ListBoxDrawItemEventArgs(Graphics graphics, Rectangle bounds, int index, object item, DrawItemState state)
        {
            Graphics = graphics;
            Bounds = bounds;
            Index = index;
            Item = item;
            State = state;
        }

        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public int Index { get; }
        public object Item { get; }
        public DrawItemState State { get; }
        public bool Handled { get; set; }
    }

    // ---- other editors --------------------------------------------------------------------------

    /// <summary>A track bar; Properties set its range and steps, EditValue is its value.</summary>
    public class TrackBarControl : TrackBar, ISupportInitialize
    {
        private readonly RepositoryItemTrackBar _properties = new RepositoryItemTrackBar();
        private readonly TipState _tips;
        private readonly ToolTip _valueTip = new ToolTip();

        public TrackBarControl()
        {
            _tips = new TipState(this);
            _properties.OwnerEdit = this;
            _properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public RepositoryItemTrackBar Properties => _properties;

        public object EditValue
        {
            get => Value;
            set => Value = value == null || value is DBNull ? Minimum : Convert.ToInt32(value);
        }

        /// <summary>The position; a value outside the range is brought into it.</summary>
        public new int Value
        {
            get => base.Value;
            set => base.Value = Math.Max(Minimum, Math.Min(Maximum, value));
        }

        public object MenuManager { get; set; }
        public bool IsModified { get; set; }
        public string ToolTip { get => _tips.ToolTip; set => _tips.ToolTip = value; }
        public SuperToolTip SuperTip { get => _tips.SuperTip; set => _tips.SuperTip = value; }

        public event EventHandler EditValueChanged;

        void ISupportInitialize.BeginInit() { BeginInit(); _properties.BeginInit(); }
        void ISupportInitialize.EndInit() { _properties.EndInit(); EndInit(); }

        private void ApplyProperties()
        {
            SetRange(_properties.Minimum, Math.Max(_properties.Minimum, _properties.Maximum));
            SmallChange = Math.Max(0, _properties.SmallChange);
            LargeChange = Math.Max(0, _properties.LargeChange);
            TickFrequency = Math.Max(1, _properties.TickFrequency);
            Enabled = Enabled;
        }

        protected override void OnValueChanged(EventArgs e)
        {
            IsModified = true;
            base.OnValueChanged(e);
            if (_properties.ShowValueToolTip && IsHandleCreated) _valueTip.Show(Value.ToString(), this, PointToClient(Cursor.Position), 1000);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            _properties.RaiseEditValueChanged(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) _valueTip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A progress bar; Properties set its range, EditValue is its position.</summary>
    public class ProgressBarControl : ProgressBar, ISupportInitialize
    {
        private readonly RepositoryItemProgressBar _properties = new RepositoryItemProgressBar();

        public ProgressBarControl()
        {
            _properties.OwnerEdit = this;
            _properties.PropertiesChanged += (s, e) => { Minimum = Math.Max(0, Math.Min(_properties.Minimum, _properties.Maximum)); Maximum = Math.Max(Minimum, _properties.Maximum); };
            Minimum = 0;
            Maximum = 100;
        }

        public RepositoryItemProgressBar Properties => _properties;

        public object EditValue
        {
            get => Value;
            set => Value = Math.Max(Minimum, Math.Min(Maximum, value == null || value is DBNull ? Minimum : Convert.ToInt32(value)));
        }

        public void BeginInit() => _properties.BeginInit();
        public void EndInit() => _properties.EndInit();
    }

    /// <summary>A progress bar that runs a marquee while it is shown.</summary>
    public class MarqueeProgressBarControl : ProgressBar, ISupportInitialize
    {
        private readonly RepositoryItemMarqueeProgressBar _properties = new RepositoryItemMarqueeProgressBar();

        public MarqueeProgressBarControl()
        {
            _properties.OwnerEdit = this;
            Style = ProgressBarStyle.Marquee;
            MarqueeAnimationSpeed = 50;
        }

        public RepositoryItemMarqueeProgressBar Properties => _properties;
        public object EditValue { get; set; }

        public void BeginInit() => _properties.BeginInit();
        public void EndInit() => _properties.EndInit();
    }

    /// <summary>A picture box; EditValue is its image (an Image or image bytes), NullText is shown when there is none.</summary>
    public class PictureEdit : PictureBox, ISupportInitialize
    {
        private readonly RepositoryItemPictureEdit _properties = new RepositoryItemPictureEdit();
        private readonly TipState _tips;
        private object _editValue;

        public PictureEdit()
        {
            _tips = new TipState(this);
            _properties.OwnerEdit = this;
            _properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public RepositoryItemPictureEdit Properties => _properties;

        public object EditValue
        {
            get => _editValue;
            set
            {
                _editValue = value;
                Image img = value as Image;
                if (img == null && value is byte[] bytes && bytes.Length > 0)
                {
                    try { img = Image.FromStream(new System.IO.MemoryStream(bytes)); }
                    catch (ArgumentException) { img = null; }
                }
                base.Image = img;
                IsModified = true;
                Invalidate();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
                _properties.RaiseEditValueChanged(this, EventArgs.Empty);
            }
        }

        public new Image Image { get => base.Image; set => EditValue = value; }

        public object MenuManager { get; set; }
        public bool IsModified { get; set; }
        public string ToolTip { get => _tips.ToolTip; set => _tips.ToolTip = value; }
        public SuperToolTip SuperTip { get => _tips.SuperTip; set => _tips.SuperTip = value; }
        public ToolTipController ToolTipController { get => _tips.Controller; set => _tips.Controller = value; }

        public event EventHandler EditValueChanged;

        void ISupportInitialize.BeginInit() => _properties.BeginInit();
        void ISupportInitialize.EndInit() => _properties.EndInit();

        private void ApplyProperties()
        {
            base.BorderStyle = _properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None
                : _properties.BorderStyle == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
            SizeMode = _properties.PictureAlignment == ContentAlignment.MiddleCenter ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.Normal;
            _properties.Appearance.ApplyTo(this);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            if (base.Image == null && !string.IsNullOrEmpty(_properties.NullText))
                TextRenderer.DrawText(pe.Graphics, _properties.NullText, Font, ClientRectangle, SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
        }
    }
}
