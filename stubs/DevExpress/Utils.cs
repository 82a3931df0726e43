// Stand-in for the DevExpress library (DevExpress.Utils: appearances, image collections, tool tips),
// built on plain Windows Forms. Only the members the program uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum Trimming { Default, None, Character, Word, EllipsisCharacter, EllipsisWord, EllipsisPath }
    public enum Locations { Default, Left, Top, Right, Bottom }
    public enum ToolTipType { Default, Standard, SuperTip }
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }

    /// <summary>Which appearance values are in force (a value counts only when its Use flag is set).</summary>
    public class AppearanceOptions
    {
        private readonly AppearanceObject _owner;
        private bool _useBackColor, _useForeColor, _useFont, _useImage, _useBorderColor, _useTextOptions;

        internal AppearanceOptions(AppearanceObject owner) { _owner = owner; }

        public bool UseBackColor { get => _useBackColor; set { _useBackColor = value; _owner?.OnChanged(); } }
        public bool UseForeColor { get => _useForeColor; set { _useForeColor = value; _owner?.OnChanged(); } }
        public bool UseFont { get => _useFont; set { _useFont = value; _owner?.OnChanged(); } }
        public bool UseImage { get => _useImage; set { _useImage = value; _owner?.OnChanged(); } }
        public bool UseBorderColor { get => _useBorderColor; set { _useBorderColor = value; _owner?.OnChanged(); } }
        public bool UseTextOptions { get => _useTextOptions; set { _useTextOptions = value; _owner?.OnChanged(); } }
    }

    /// <summary>Text layout of an appearance.</summary>
    public class TextOptions
    {
        private readonly AppearanceObject _owner;
        private HorzAlignment _h;
        private VertAlignment _v;
        private WordWrap _wrap;
        private Trimming _trimming;

        internal TextOptions(AppearanceObject owner) { _owner = owner; }

        public HorzAlignment HAlignment { get => _h; set { _h = value; Use(); } }
        public VertAlignment VAlignment { get => _v; set { _v = value; Use(); } }
        public WordWrap WordWrap { get => _wrap; set { _wrap = value; Use(); } }
        public Trimming Trimming { get => _trimming; set { _trimming = value; Use(); } }

        private void Use()
        {
            if (_owner == null) return;
            _owner.Options.UseTextOptions = true;
        }

        /// <summary>The WinForms content alignment for these options.</summary>
        internal ContentAlignment ToContentAlignment(ContentAlignment fallback)
        {
            int col = _h == HorzAlignment.Center ? 1 : _h == HorzAlignment.Far ? 2 : _h == HorzAlignment.Near ? 0 : -1;
            int row = _v == VertAlignment.Center ? 1 : _v == VertAlignment.Bottom ? 2 : _v == VertAlignment.Top ? 0 : -1;
            int fb = (int)fallback;
            int fbCol = 0, fbRow = 0;
            for (int i = 0; i < 12; i++) if ((fb >> i & 1) != 0) { fbRow = i / 4; fbCol = i % 4; }
            if (col < 0) col = fbCol;
            if (row < 0) row = fbRow;
            return (ContentAlignment)(1 << (row * 4 + col));
        }

        internal StringFormat ToStringFormat()
        {
            var sf = new StringFormat();
            sf.Alignment = _h == HorzAlignment.Center ? StringAlignment.Center : _h == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            sf.LineAlignment = _v == VertAlignment.Top ? StringAlignment.Near : _v == VertAlignment.Bottom ? StringAlignment.Far : StringAlignment.Center;
            if (_wrap == WordWrap.NoWrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
            switch (_trimming)
            {
                case Trimming.None: sf.Trimming = StringTrimming.None; break;
                case Trimming.Word: sf.Trimming = StringTrimming.Word; break;
                case Trimming.EllipsisCharacter: sf.Trimming = StringTrimming.EllipsisCharacter; break;
                case Trimming.EllipsisWord: sf.Trimming = StringTrimming.EllipsisWord; break;
                case Trimming.EllipsisPath: sf.Trimming = StringTrimming.EllipsisPath; break;
                default: sf.Trimming = StringTrimming.Character; break;
            }
            return sf;
        }
    }

    /// <summary>
    /// Colours, font, image and text layout of a control or of a part of one. Setting a value marks
    /// it in use (as the Use flags in Options); the owning control applies what is in use.
    /// </summary>
    public class AppearanceObject
    {
        private Color _backColor = Color.Empty, _backColor2 = Color.Empty, _foreColor = Color.Empty, _borderColor = Color.Empty;
        private Font _font;
        private Image _image;
        private LinearGradientMode _gradientMode;
        private ContentAlignment _imageAlign = ContentAlignment.MiddleLeft;

        public AppearanceObject()
        {
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions(this);
        }

        /// <summary>Raised whenever a value or a Use flag changes.</summary>
        public event EventHandler Changed;

        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }

        public Color BackColor { get => _backColor; set { _backColor = value; Options.UseBackColor = value != Color.Empty; } }
        public Color BackColor2 { get => _backColor2; set { _backColor2 = value; OnChanged(); } }
        public Color ForeColor { get => _foreColor; set { _foreColor = value; Options.UseForeColor = value != Color.Empty; } }
        public Color BorderColor { get => _borderColor; set { _borderColor = value; Options.UseBorderColor = value != Color.Empty; } }
        public Font Font { get => _font ?? Control.DefaultFont; set { _font = value; Options.UseFont = value != null; } }
        public Image Image { get => _image; set { _image = value; Options.UseImage = value != null; } }
        public LinearGradientMode GradientMode { get => _gradientMode; set { _gradientMode = value; OnChanged(); } }
        public ContentAlignment ImageAlign { get => _imageAlign; set { _imageAlign = value; OnChanged(); } }

        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        /// <summary>Writes the values in use onto a WinForms control.</summary>
        internal void ApplyTo(Control control)
        {
            if (control == null) return;
            if (Options.UseBackColor && !_backColor.IsEmpty && !(_backColor.A < 255 && !SupportsTransparency(control))) control.BackColor = _backColor;
            if (Options.UseForeColor && !_foreColor.IsEmpty) control.ForeColor = _foreColor;
            if (Options.UseFont && _font != null) control.Font = _font;
        }

        private static bool SupportsTransparency(Control c) => c is Label || c is Panel || c is ButtonBase || c is PictureBox || c is UserControl;

        public Font GetFont() => Font;
        public Color GetForeColor() => _foreColor.IsEmpty ? SystemColors.ControlText : _foreColor;
        public Color GetBackColor() => _backColor.IsEmpty ? SystemColors.Window : _backColor;

        public void FillRectangle(GraphicsCache cache, Rectangle bounds)
        {
            if (cache == null) return;
            Brush brush;
            if (!_backColor2.IsEmpty && bounds.Width > 0 && bounds.Height > 0)
                brush = new LinearGradientBrush(bounds, GetBackColor(), _backColor2, _gradientMode);
            else
                brush = new SolidBrush(GetBackColor());
            using (brush) cache.Graphics.FillRectangle(brush, bounds);
        }

        public void DrawString(GraphicsCache cache, string text, Rectangle bounds, Font font, Brush foreBrush, StringFormat format)
        {
            if (cache == null || text == null) return;
            cache.Graphics.DrawString(text, font ?? Font, foreBrush, bounds, format);
        }

        public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
        {
            if (cache == null || text == null) return;
            using (var brush = new SolidBrush(GetForeColor()))
            using (var sf = TextOptions.ToStringFormat())
                cache.Graphics.DrawString(text, Font, brush, bounds, sf);
        }

        public void Assign(AppearanceObject source)
        {
            if (source == null) return;
            _backColor = source._backColor; _backColor2 = source._backColor2; _foreColor = source._foreColor;
            _borderColor = source._borderColor; _font = source._font; _image = source._image;
            _gradientMode = source._gradientMode; _imageAlign = source._imageAlign;
            Options.UseBackColor = source.Options.UseBackColor; Options.UseForeColor = source.Options.UseForeColor;
            Options.UseFont = source.Options.UseFont; Options.UseImage = source.Options.UseImage;
            Options.UseBorderColor = source.Options.UseBorderColor; Options.UseTextOptions = source.Options.UseTextOptions;
            TextOptions.HAlignment = source.TextOptions.HAlignment; TextOptions.VAlignment = source.TextOptions.VAlignment;
            TextOptions.WordWrap = source.TextOptions.WordWrap; TextOptions.Trimming = source.TextOptions.Trimming;
            OnChanged();
        }
    }

    /// <summary>An appearance that the designer keeps as an object of its own (editor buttons).</summary>
    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    /// <summary>A keyboard shortcut.</summary>
    public class KeyShortcut
    {
        public static readonly KeyShortcut Empty = new KeyShortcut(Keys.None);

        public KeyShortcut(Keys key) { Key = key; }

        public Keys Key { get; }
        public bool IsExist => Key != Keys.None;

        public override string ToString()
        {
            if (Key == Keys.None) return string.Empty;
            return new KeysConverter().ConvertToString(Key);
        }
    }

    /// <summary>The serialized image list that the designer reads from a form's resources.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer() { }

        public ImageCollectionStreamer(IEnumerable<Image> images)
        {
            if (images != null) Images.AddRange(images);
        }

        public List<Image> Images { get; } = new List<Image>();
    }

    /// <summary>The images of an ImageCollection, by index and by key.</summary>
    public class ImageCollectionImages : IEnumerable<Image>
    {
        private readonly ImageCollection _owner;
        private readonly List<Image> _images = new List<Image>();
        private readonly List<string> _keys = new List<string>();

        internal ImageCollectionImages(ImageCollection owner) { _owner = owner; }

        public int Count => _images.Count;

        public Image this[int index]
        {
            get => index >= 0 && index < _images.Count ? _images[index] : null;
            set { if (index >= 0 && index < _images.Count) { _images[index] = value; _owner.OnChanged(); } }
        }

        public Image this[string key]
        {
            get { int i = _keys.IndexOf(key); return i >= 0 ? _images[i] : null; }
        }

        public int Add(Image image) => Add(image, string.Empty);

        public int Add(Image image, string key)
        {
            _images.Add(image);
            _keys.Add(key ?? string.Empty);
            _owner.OnChanged();
            return _images.Count - 1;
        }

        public void AddRange(IEnumerable<Image> images)
        {
            foreach (var image in images) { _images.Add(image); _keys.Add(string.Empty); }
            _owner.OnChanged();
        }

        public void SetKeyName(int index, string key)
        {
            // The designer names images that its stream held; a stream that held fewer images
            // (blank resources) gets the missing places filled with blank images.
            while (_images.Count <= index)
            {
                _images.Add(new Bitmap(Math.Max(1, _owner.ImageSize.Width), Math.Max(1, _owner.ImageSize.Height)));
                _keys.Add(string.Empty);
            }
            _keys[index] = key ?? string.Empty;
            _owner.OnChanged();
        }

        public string GetKeyName(int index) => index >= 0 && index < _keys.Count ? _keys[index] : string.Empty;

        public int IndexOf(Image image) => _images.IndexOf(image);

        public void Remove(Image image)
        {
            int i = _images.IndexOf(image);
            if (i < 0) return;
            _images.RemoveAt(i);
            _keys.RemoveAt(i);
            _owner.OnChanged();
        }

        public void Clear()
        {
            _images.Clear();
            _keys.Clear();
            _owner.OnChanged();
        }

        public IEnumerator<Image> GetEnumerator() => _images.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _images.GetEnumerator();
    }

    /// <summary>A list of images shared by controls (menu and button glyphs, row icons).</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        private ImageList _imageList;
        private Size _imageSize = new Size(16, 16);

        public ImageCollection() { Images = new ImageCollectionImages(this); }

        public ImageCollection(IContainer container) : this() { container?.Add(this); }

        public ImageCollectionImages Images { get; }

        public event EventHandler Changed;

        public Size ImageSize
        {
            get => _imageSize;
            set { _imageSize = value; OnChanged(); }
        }

        public ImageCollectionStreamer ImageStream
        {
            get => new ImageCollectionStreamer(Images);
            set
            {
                Images.Clear();
                if (value != null) Images.AddRange(value.Images);
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        internal void OnChanged()
        {
            _imageList = null;
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The same images as a WinForms image list, for controls that take one.</summary>
        internal ImageList ToImageList()
        {
            if (_imageList != null) return _imageList;
            var list = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = _imageSize };
            for (int i = 0; i < Images.Count; i++)
            {
                Image img = Images[i] ?? new Bitmap(_imageSize.Width, _imageSize.Height);
                string key = Images.GetKeyName(i);
                if (string.IsNullOrEmpty(key)) list.Images.Add(img); else list.Images.Add(key, img);
            }
            _imageList = list;
            return list;
        }

        /// <summary>An image from an ImageCollection or an ImageList, as the DX controls accept both.</summary>
        internal static Image GetImage(object images, int index)
        {
            if (index < 0) return null;
            if (images is ImageCollection ic) return ic.Images[index];
            if (images is ImageList il) return index < il.Images.Count ? il.Images[index] : null;
            return null;
        }
    }

    // ---- super tool tips -------------------------------------------------------------------------

    public abstract class BaseToolTipItem
    {
        internal abstract string PlainText { get; }
    }

    public class ToolTipItem : BaseToolTipItem
    {
        public string Text { get; set; } = string.Empty;
        public Image Image { get; set; }
        public int LeftIndent { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        internal override string PlainText => (LeftIndent > 0 ? new string(' ', Math.Min(LeftIndent / 4, 8)) : string.Empty) + Text;
    }

    public class ToolTipTitleItem : ToolTipItem
    {
        internal override string PlainText => Text;
    }

    public class ToolTipSeparatorItem : BaseToolTipItem
    {
        internal override string PlainText => string.Empty;
    }

    public class ToolTipItemCollection : IEnumerable<BaseToolTipItem>
    {
        private readonly List<BaseToolTipItem> _items = new List<BaseToolTipItem>();

        public int Count => _items.Count;
        public BaseToolTipItem this[int index] => _items[index];

        public int Add(BaseToolTipItem item) { if (item == null) return -1; _items.Add(item); return _items.Count - 1; }

        public ToolTipItem Add(string text)
        {
            var item = new ToolTipItem { Text = text ?? string.Empty };
            _items.Add(item);
            return item;
        }

        public ToolTipTitleItem AddTitle(string text)
        {
            var item = new ToolTipTitleItem { Text = text ?? string.Empty };
            _items.Add(item);
            return item;
        }

        public ToolTipSeparatorItem AddSeparator()
        {
            var item = new ToolTipSeparatorItem();
            _items.Add(item);
            return item;
        }

        public void Clear() => _items.Clear();

        public IEnumerator<BaseToolTipItem> GetEnumerator() => _items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => _items.GetEnumerator();
    }

    /// <summary>A tool tip made of a title, text items and separators; shown as plain lines.</summary>
    public class SuperToolTip
    {
        public ToolTipItemCollection Items { get; } = new ToolTipItemCollection();
        public DefaultBoolean AllowHtmlText { get; set; } = DefaultBoolean.Default;
        public int MaxWidth { get; set; }

        public bool IsEmpty => Items.Count == 0;

        /// <summary>Title and items joined line by line (a separator is a blank line).</summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            foreach (var item in Items)
            {
                if (sb.Length > 0) sb.AppendLine();
                sb.Append(item.PlainText);
            }
            string text = sb.ToString();
            if (AllowHtmlText == DefaultBoolean.True) text = StripHtml(text);
            return text;
        }

        internal static string StripHtml(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            return System.Text.RegularExpressions.Regex.Replace(text.Replace("<br>", "\n"), "<[^>]+>", string.Empty);
        }
    }

    /// <summary>What a tool tip controller shows for the object under the mouse.</summary>
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo() { }

        public ToolTipControlInfo(object @object, string text)
        {
            Object = @object;
            Text = text;
        }

        public ToolTipControlInfo(object @object, string text, string title) : this(@object, text) { Title = title; }

        public object Object { get; set; }
        public string Text { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public ToolTipIconType IconType { get; set; }
    }

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, object selectedObject, ToolTipControlInfo info, Point controlMousePosition)
        {
            SelectedControl = control;
            SelectedObject = selectedObject;
            Info = info;
            ControlMousePosition = controlMousePosition;
        }

        public Control SelectedControl { get; }
        public object SelectedObject { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public ToolTipControllerShowEventArgs() { }

        public Control SelectedControl { get; set; }
        public object SelectedObject { get; set; }
        public string ToolTip { get; set; }
        public string Title { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public bool AutoHide { get; set; } = true;
        public ToolTipIconType IconType { get; set; }
        public bool Show { get; set; } = true;

        internal string DisplayText
        {
            get
            {
                string text = SuperTip != null && (ToolTipType == ToolTipType.SuperTip || string.IsNullOrEmpty(ToolTip)) && !SuperTip.IsEmpty
                    ? SuperTip.ToString() : ToolTip;
                if (!string.IsNullOrEmpty(Title) && !string.IsNullOrEmpty(text)) text = Title + Environment.NewLine + text;
                else if (string.IsNullOrEmpty(text)) text = Title;
                return text ?? string.Empty;
            }
        }
    }

    public delegate void ToolTipControllerBeforeShowEventHandler(object sender, ToolTipControllerShowEventArgs e);

    /// <summary>
    /// Shows tool tips for the controls it serves, through a WinForms ToolTip. Per-control texts
    /// come from SetToolTip/SetSuperTip; controls attached through their ToolTipController property
    /// are asked for the object under the mouse through GetActiveObjectInfo.
    /// </summary>
    public class ToolTipController : Component
    {
        private static ToolTipController _default;

        private readonly ToolTip _toolTip = new ToolTip();
        private readonly Dictionary<Control, string> _texts = new Dictionary<Control, string>();
        private readonly Dictionary<Control, SuperToolTip> _superTips = new Dictionary<Control, SuperToolTip>();
        private readonly HashSet<Control> _attached = new HashSet<Control>();
        private object _activeObject;
        private Control _activeControl;

        public ToolTipController() { _toolTip.ShowAlways = true; }

        public ToolTipController(IContainer container) : this() { container?.Add(this); }

        /// <summary>The controller that serves controls which name none.</summary>
        public static ToolTipController DefaultController => _default ?? (_default = new ToolTipController());

        public bool AllowHtmlText { get; set; }
        public ToolTipType ToolTipType { get; set; }
        public bool Active { get => _toolTip.Active; set => _toolTip.Active = value; }

        public int AutoPopDelay { get => _toolTip.AutoPopDelay; set => _toolTip.AutoPopDelay = value; }
        public int InitialDelay { get => _toolTip.InitialDelay; set => _toolTip.InitialDelay = value; }
        public int ReshowDelay { get => _toolTip.ReshowDelay; set => _toolTip.ReshowDelay = value; }

        public event ToolTipControllerBeforeShowEventHandler BeforeShow;
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        public void SetToolTip(Control control, string text)
        {
            if (control == null) return;
            if (string.IsNullOrEmpty(text)) _texts.Remove(control); else _texts[control] = text;
            Refresh(control);
        }

        public string GetToolTip(Control control) => control != null && _texts.TryGetValue(control, out var t) ? t : string.Empty;

        public void SetSuperTip(Control control, SuperToolTip superTip)
        {
            if (control == null) return;
            if (superTip == null) _superTips.Remove(control); else _superTips[control] = superTip;
            Refresh(control);
        }

        public SuperToolTip GetSuperTip(Control control) => control != null && _superTips.TryGetValue(control, out var t) ? t : null;

        private void Refresh(Control control)
        {
            string text = _texts.TryGetValue(control, out var t) ? t : null;
            if (_superTips.TryGetValue(control, out var st) && !st.IsEmpty)
                text = string.IsNullOrEmpty(text) ? st.ToString() : text + Environment.NewLine + st.ToString();
            if (AllowHtmlText) text = SuperToolTip.StripHtml(text);
            _toolTip.SetToolTip(control, text);
        }

        /// <summary>Serves a control that names this controller: asks GetActiveObjectInfo as the mouse moves.</summary>
        internal void Attach(Control control)
        {
            if (control == null || !_attached.Add(control)) return;
            control.MouseMove += OnAttachedMouseMove;
            control.MouseLeave += OnAttachedMouseLeave;
        }

        internal void Detach(Control control)
        {
            if (control == null || !_attached.Remove(control)) return;
            control.MouseMove -= OnAttachedMouseMove;
            control.MouseLeave -= OnAttachedMouseLeave;
        }

        private void OnAttachedMouseMove(object sender, MouseEventArgs e)
        {
            var control = (Control)sender;
            if (GetActiveObjectInfo == null) return;
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(control, null, null, e.Location);
            GetActiveObjectInfo(this, args);
            var info = args.Info;
            if (info == null)
            {
                if (_activeObject != null) HideHint();
                return;
            }
            if (_activeControl == control && Equals(_activeObject, info.Object)) return;
            _activeControl = control;
            _activeObject = info.Object;
            var show = new ToolTipControllerShowEventArgs
            {
                SelectedControl = control,
                SelectedObject = info.Object,
                ToolTip = info.Text,
                Title = info.Title,
                SuperTip = info.SuperTip,
                ToolTipType = info.ToolTipType,
                IconType = info.IconType
            };
            ShowHint(show, new Point(e.X + 16, e.Y + 16));
        }

        private void OnAttachedMouseLeave(object sender, EventArgs e) => HideHint();

        public void ShowHint(ToolTipControllerShowEventArgs e)
        {
            Control target = e?.SelectedControl ?? _activeControl ?? Form.ActiveForm;
            Point pos = target != null ? target.PointToClient(Cursor.Position) : Cursor.Position;
            ShowHint(e, new Point(pos.X + 16, pos.Y + 16));
        }

        public void ShowHint(string text)
        {
            ShowHint(new ToolTipControllerShowEventArgs { ToolTip = text });
        }

        private void ShowHint(ToolTipControllerShowEventArgs e, Point clientPosition)
        {
            if (e == null) return;
            BeforeShow?.Invoke(this, e);
            if (!e.Show) return;
            string text = e.DisplayText;
            if (AllowHtmlText) text = SuperToolTip.StripHtml(text);
            if (string.IsNullOrEmpty(text)) return;
            Control target = e.SelectedControl ?? _activeControl ?? Form.ActiveForm;
            if (target == null || target.IsDisposed || !target.IsHandleCreated) return;
            if (e.AutoHide) _toolTip.Show(text, target, clientPosition, _toolTip.AutoPopDelay);
            else _toolTip.Show(text, target, clientPosition);
            _activeControl = target;
        }

        public void HideHint()
        {
            if (_activeControl != null && !_activeControl.IsDisposed) _toolTip.Hide(_activeControl);
            _activeObject = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var c in new List<Control>(_attached)) Detach(c);
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>Gives controls without a controller of their own the default one.</summary>
    public class DefaultToolTipController : Component
    {
        private readonly Dictionary<Control, DefaultBoolean> _allowHtml = new Dictionary<Control, DefaultBoolean>();

        public DefaultToolTipController() { }

        public DefaultToolTipController(IContainer container) : this() { container?.Add(this); }

        public ToolTipController DefaultController => ToolTipController.DefaultController;

        public void SetAllowHtmlText(Control control, DefaultBoolean value)
        {
            if (control != null) _allowHtml[control] = value;
        }

        public DefaultBoolean GetAllowHtmlText(Control control) =>
            control != null && _allowHtml.TryGetValue(control, out var v) ? v : DefaultBoolean.Default;

        public void SetToolTip(Control control, string text) => DefaultController.SetToolTip(control, text);
        public void SetSuperTip(Control control, SuperToolTip superTip) => DefaultController.SetSuperTip(control, superTip);
    }
}

namespace DevExpress.Utils.Controls
{
    public enum ExpandButtonMode { Normal, Inverted }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>A Graphics with the brushes drawn through it.</summary>
    public class GraphicsCache : IDisposable
    {
        private readonly Dictionary<Color, SolidBrush> _brushes = new Dictionary<Color, SolidBrush>();
        private readonly bool _ownsGraphics;

        public GraphicsCache(Graphics graphics) { Graphics = graphics; }

        public GraphicsCache(PaintEventArgs e) : this(e.Graphics) { }

        internal GraphicsCache(Graphics graphics, bool ownsGraphics) : this(graphics) { _ownsGraphics = ownsGraphics; }

        public Graphics Graphics { get; }

        public Brush GetSolidBrush(Color color)
        {
            if (!_brushes.TryGetValue(color, out var b)) _brushes[color] = b = new SolidBrush(color);
            return b;
        }

        public void FillRectangle(Brush brush, Rectangle rect) => Graphics.FillRectangle(brush, rect);
        public void FillRectangle(Color color, Rectangle rect) => Graphics.FillRectangle(GetSolidBrush(color), rect);

        public void DrawString(string text, Font font, Brush brush, Rectangle bounds, StringFormat format) =>
            Graphics.DrawString(text, font, brush, bounds, format);

        public void Dispose()
        {
            foreach (var b in _brushes.Values) b.Dispose();
            _brushes.Clear();
            if (_ownsGraphics) Graphics?.Dispose();
        }
    }

    /// <summary>Bounds of an element being laid out or drawn.</summary>
    public class ObjectInfoArgs
    {
        public ObjectInfoArgs() { }

        public Rectangle Bounds { get; set; }
        public GraphicsCache Cache { get; set; }
        public Graphics Graphics => Cache?.Graphics;
    }

    /// <summary>A Graphics borrowed for measuring; AddGraphics(null) makes one of its own.</summary>
    public class GraphicsInfo
    {
        private Bitmap _bitmap;
        private bool _owned;

        public Graphics Graphics { get; private set; }

        public void AddGraphics(Graphics graphics)
        {
            if (graphics != null)
            {
                Graphics = graphics;
                _owned = false;
                return;
            }
            _bitmap = new Bitmap(1, 1);
            Graphics = Graphics.FromImage(_bitmap);
            _owned = true;
        }

        public void ReleaseGraphics()
        {
            if (_owned)
            {
                Graphics?.Dispose();
                _bitmap?.Dispose();
            }
            Graphics = null;
            _bitmap = null;
            _owned = false;
        }
    }
}

namespace DevExpress.Utils.Paint
{
    /// <summary>Painting helpers: text drawn with a highlighted part.</summary>
    public class XPaint
    {
        private static XPaint _graphics;

        public static XPaint Graphics => _graphics ?? (_graphics = new XPaint());

        /// <summary>
        /// Draws <paramref name="text"/> in <paramref name="bounds"/>, the first occurrence of
        /// <paramref name="highlightText"/> (ignoring case) in the highlight colours, the rest in the
        /// appearance's colours.
        /// </summary>
        public void DrawMultiColorString(GraphicsCache cache, Rectangle bounds, string text, string highlightText,
            AppearanceObject appearance, Color highlightForeColor, Color highlightBackColor, bool invert)
        {
            if (cache == null || string.IsNullOrEmpty(text)) return;
            var g = cache.Graphics;
            appearance = appearance ?? new AppearanceObject();
            Font font = appearance.GetFont();
            Color fore = appearance.GetForeColor();
            int start = string.IsNullOrEmpty(highlightText) ? -1 : text.IndexOf(highlightText, StringComparison.OrdinalIgnoreCase);
            var flags = TextFormatFlags.NoPrefix | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding | TextFormatFlags.SingleLine;
            if (start < 0)
            {
                TextRenderer.DrawText(g, text, font, bounds, fore, flags | TextFormatFlags.EndEllipsis);
                return;
            }
            string[] parts = { text.Substring(0, start), text.Substring(start, highlightText.Length), text.Substring(start + highlightText.Length) };
            int x = bounds.X + 2;
            for (int i = 0; i < parts.Length; i++)
            {
                if (parts[i].Length == 0) continue;
                Size size = TextRenderer.MeasureText(g, parts[i], font, new Size(int.MaxValue, bounds.Height), flags);
                var r = new Rectangle(x, bounds.Y, Math.Max(0, Math.Min(size.Width, bounds.Right - x)), bounds.Height);
                if (r.Width <= 0) break;
                bool hl = i == 1;
                if (hl && !highlightBackColor.IsEmpty) g.FillRectangle(cache.GetSolidBrush(highlightBackColor), r);
                TextRenderer.DrawText(g, parts[i], font, r, hl ? highlightForeColor : fore, flags);
                x += size.Width;
            }
        }
    }
}

namespace DevExpress.Utils.Win
{
    /// <summary>The window a ToolTipController shows its hints in.</summary>
    public class ToolTipControllerWindow : Form
    {
    }

    /// <summary>The window a super tool tip is shown in.</summary>
    public class SuperToolTipWindow : ToolTipControllerWindow
    {
    }
}
