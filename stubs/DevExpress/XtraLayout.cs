// Stand-in for the DevExpress library (DevExpress.XtraLayout: layout control, groups, items,
// splitters), built on plain Windows Forms. The layout control is a panel that places the controls of
// its items: the items' design rectangles are cut into rows and columns, hidden items (and items
// whose control the program hid) give their room to their neighbours, single-line editors and
// splitters keep their height/width, the rest share the space. Group frames, captions, tab headers
// and item texts are painted by the panel. Only the members the program uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }

    /// <summary>Indents around a layout item (left, right, top, bottom).</summary>
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }

        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int Width => Left + Right;
        public int Height => Top + Bottom;
    }
}

namespace DevExpress.XtraLayout
{
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    /// <summary>Base of layout items and groups: a rectangle of the layout.</summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        private Point _location;
        private Size _size;
        private LayoutVisibility _visibility = LayoutVisibility.Always;
        private string _text = string.Empty;
        private bool _textVisible = true;
        private Utils.Padding _padding = new Utils.Padding(2);

        /// <summary>The group this item is in (null for a root group).</summary>
        public LayoutControlGroup Parent { get; internal set; }

        internal virtual LayoutControl Owner => Parent?.Owner;

        /// <summary>True once Location was set (by the designer) rather than left for the layout to choose.</summary>
        internal bool HasLocation { get; private set; }

        public string Name { get; set; } = string.Empty;
        public string CustomizationFormText { get; set; } = string.Empty;
        public object Tag { get; set; }

        public Point Location { get => _location; set { _location = value; HasLocation = true; Changed(); } }
        public Size Size { get => _size; set { _size = value; Changed(); } }
        public int Width { get => _size.Width; set => Size = new Size(value, _size.Height); }
        public int Height { get => _size.Height; set => Size = new Size(_size.Width, value); }
        public int X => _location.X;
        public int Y => _location.Y;

        public virtual string Text { get => _text; set { _text = value ?? string.Empty; Changed(); } }
        public bool TextVisible { get => _textVisible; set { _textVisible = value; Changed(); } }
        public Utils.Padding Padding { get => _padding; set { _padding = value; Changed(); } }
        public Utils.Padding Spacing { get; set; }

        public LayoutVisibility Visibility { get => _visibility; set { _visibility = value; Changed(); } }
        public bool AllowHotTrack { get; set; }
        public int BestFitWeight { get; set; } = 100;
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();

        internal virtual bool IsShown => _visibility == LayoutVisibility.Always || _visibility == LayoutVisibility.OnlyInRuntime;

        /// <summary>Where the layout put this item on its control.</summary>
        public Rectangle Bounds { get; internal set; }

        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;

        internal void RaiseMouseDown(MouseEventArgs e) => MouseDown?.Invoke(this, e);
        internal void RaiseMouseUp(MouseEventArgs e) => MouseUp?.Invoke(this, e);

        internal void Changed() => Owner?.RequestLayout();

        /// <summary>Whether the item keeps its height when its group grows (single-line editors, splitters...).</summary>
        internal virtual bool FixedHeight => false;

        internal virtual bool FixedWidth => false;

        /// <summary>Height the item wants when it is added without a designed size.</summary>
        internal virtual int PreferredHeight => Math.Max(_size.Height, 20);

        internal virtual IEnumerable<Control> OwnControls => Enumerable.Empty<Control>();
    }

    /// <summary>An item of a layout: a rectangle that may hold a control, and a text beside it.</summary>
    public class LayoutItem : BaseLayoutItem
    {
    }

    /// <summary>A layout item that places a control, with its Text as a label (left, right or top).</summary>
    public class LayoutControlItem : LayoutItem
    {
        private Control _control;
        private Size _textSize;
        private int _textToControlDistance = 5;
        private Locations _textLocation = Locations.Default;

        public LayoutControlItem() { }

        public LayoutControlItem(LayoutControl layoutControl, Control control)
        {
            Control = control;
            layoutControl?.Root?.AddItem(this);
        }

        public Control Control
        {
            get => _control;
            set
            {
                _control = value;
                var owner = Owner;
                if (owner != null && value != null && value.Parent != owner) owner.Controls.Add(value);
                Changed();
            }
        }

        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public Size TextSize { get => _textSize; set { _textSize = value; Changed(); } }
        public int TextToControlDistance { get => _textToControlDistance; set { _textToControlDistance = value; Changed(); } }
        public Locations TextLocation { get => _textLocation; set { _textLocation = value; Changed(); } }
        public Rectangle TextBounds { get; internal set; }

        internal bool ShowsText => TextVisible && !string.IsNullOrEmpty(Text);

        internal override bool IsShown => base.IsShown && Owner?.HiddenByProgram(_control) != true;

        private static bool IsSingleLine(Control c) =>
            c is TextBoxBase tb ? !tb.Multiline
            : c is ComboBox || c is NumericUpDown || c is CheckBox || c is RadioButton || c is Label || c is ButtonBase || c is DateTimePicker;

        internal override bool FixedHeight =>
            (SizeConstraintsType == SizeConstraintsType.Custom && MaxSize.Height > 0 && MaxSize.Height == MinSize.Height)
            || _control == null || IsSingleLine(_control);

        internal override bool FixedWidth =>
            (SizeConstraintsType == SizeConstraintsType.Custom && MaxSize.Width > 0 && MaxSize.Width == MinSize.Width) || _control == null;

        internal override int PreferredHeight
        {
            get
            {
                if (Size.Height > 0) return Size.Height;
                int h = _control != null ? Math.Max(_control.Height, _control.MinimumSize.Height) : 20;
                if (ShowsText && (_textLocation == Locations.Top || _textLocation == Locations.Bottom)) h += Control.DefaultFont.Height + _textToControlDistance;
                return h + Padding.Height;
            }
        }

        internal override IEnumerable<Control> OwnControls => _control == null ? base.OwnControls : new[] { _control };
    }

    /// <summary>A bar between items that the user drags to resize them.</summary>
    public class SplitterItem : LayoutControlItem
    {
        public SplitterItem() { TextVisible = false; }

        /// <summary>Set by the layout: true when the splitter stands between columns.</summary>
        internal bool Vertical { get; set; }

        internal override bool FixedHeight => true;
        internal override bool FixedWidth => true;
        internal override int PreferredHeight => Size.Height > 0 ? Size.Height : 6;
    }

    /// <summary>An empty item that takes up room.</summary>
    public class EmptySpaceItem : LayoutControlItem
    {
    }

    public class LayoutGroupItemCollection : CollectionBase
    {
        private readonly LayoutControlGroup _owner;

        internal LayoutGroupItemCollection(LayoutControlGroup owner) { _owner = owner; }

        public BaseLayoutItem this[int index] => (BaseLayoutItem)List[index];

        public int Add(BaseLayoutItem item) => List.Contains(item) ? List.IndexOf(item) : List.Add(item);

        public void AddRange(BaseLayoutItem[] items)
        {
            if (items == null) return;
            foreach (var i in items) Add(i);
        }

        public bool Contains(BaseLayoutItem item) => List.Contains(item);
        public void Remove(BaseLayoutItem item) => List.Remove(item);

        protected override void OnInsertComplete(int index, object value) => _owner.OnItemAdded((BaseLayoutItem)value);
        protected override void OnRemoveComplete(int index, object value) => _owner.OnItemRemoved((BaseLayoutItem)value);
    }

    /// <summary>A group of layout items, with a frame and caption (unless GroupBordersVisible is off).</summary>
    public class LayoutControlGroup : BaseLayoutItem, ISupportInitialize
    {
        internal LayoutControl RootOwner;
        private bool _groupBordersVisible = true;
        private bool _expanded = true;

        public LayoutControlGroup()
        {
            Items = new LayoutGroupItemCollection(this);
        }

        internal override LayoutControl Owner => RootOwner ?? TabOwner?.Owner ?? base.Owner;

        public LayoutGroupItemCollection Items { get; }

        public bool GroupBordersVisible { get => _groupBordersVisible; set { _groupBordersVisible = value; Changed(); } }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; } = DefaultBoolean.Default;
        public ExpandButtonMode ExpandButtonMode { get; set; }
        public bool ExpandButtonVisible { get; set; }
        public bool Expanded { get => _expanded; set { _expanded = value; Changed(); } }
        public AppearanceObject AppearanceGroup { get; } = new AppearanceObject();

        /// <summary>The tabbed group this group is a page of.</summary>
        internal TabbedControlGroup TabOwner { get; set; }

        public void BeginInit() { }
        public void EndInit() => Changed();

        /// <summary>Adds an item below the items already there.</summary>
        public LayoutControlItem AddItem(LayoutControlItem item)
        {
            Items.Add(item);
            return item;
        }

        public LayoutControlItem AddItem(string text, Control control)
        {
            var item = new LayoutControlItem { Text = text ?? string.Empty, Control = control };
            return AddItem(item);
        }

        public LayoutControlGroup AddGroup(LayoutControlGroup group)
        {
            Items.Add(group);
            return group;
        }

        public LayoutControlGroup AddGroup(string text)
        {
            var group = new LayoutControlGroup { Text = text ?? string.Empty };
            return AddGroup(group);
        }

        internal void OnItemAdded(BaseLayoutItem item)
        {
            item.Parent = this;
            if (!item.HasLocation)
            {
                // Stacked below the content already there, across the group's width.
                int bottom = 0, width = 0;
                foreach (BaseLayoutItem other in Items)
                {
                    if (other == item) continue;
                    bottom = Math.Max(bottom, other.Location.Y + other.Size.Height);
                    width = Math.Max(width, other.Location.X + other.Size.Width);
                }
                if (width == 0) width = Math.Max(Size.Width, 100);
                int h = item.PreferredHeight;
                item.Location = new Point(0, bottom);
                item.Size = new Size(width, h);
            }
            GrowToFit();
            var owner = Owner;
            if (owner != null) owner.Adopt(item);
            Changed();
        }

        /// <summary>Makes the group tall enough for its items, moving the items below it in its own group down.</summary>
        private void GrowToFit()
        {
            int content = 0;
            foreach (BaseLayoutItem i in Items) content = Math.Max(content, i.Location.Y + i.Size.Height);
            int needed = content + Padding.Height + (GroupBordersVisible && Parent != null ? (TextVisible ? LayoutControl.CaptionHeight : 2) + 2 : 0);
            int delta = needed - Size.Height;
            if (delta <= 0 || Parent == null) return;
            int oldBottom = Location.Y + Size.Height;
            Size = new Size(Size.Width, needed);
            foreach (BaseLayoutItem sibling in Parent.Items)
                if (sibling != this && sibling.Location.Y >= oldBottom) sibling.Location = new Point(sibling.Location.X, sibling.Location.Y + delta);
            Parent.GrowToFit();
        }

        internal void OnItemRemoved(BaseLayoutItem item)
        {
            if (item.Parent == this) item.Parent = null;
            Changed();
        }

        internal override bool FixedHeight
        {
            get
            {
                var shown = Items.Cast<BaseLayoutItem>().Where(i => i.IsShown).ToList();
                return !_expanded || (shown.Count > 0 && shown.All(i => i.FixedHeight));
            }
        }

        internal override int PreferredHeight
        {
            get
            {
                if (Size.Height > 0) return Size.Height;
                int h = 0;
                foreach (BaseLayoutItem i in Items) h = Math.Max(h, i.Location.Y + i.PreferredHeight);
                return h + Padding.Height + (GroupBordersVisible ? LayoutControl.CaptionHeight + 4 : 0);
            }
        }

        internal override IEnumerable<Control> OwnControls => Items.Cast<BaseLayoutItem>().SelectMany(i => i.OwnControls);
    }

    public class TabbedGroupPageCollection : CollectionBase
    {
        private readonly TabbedControlGroup _owner;

        internal TabbedGroupPageCollection(TabbedControlGroup owner) { _owner = owner; }

        public LayoutControlGroup this[int index] => (LayoutControlGroup)List[index];

        public int Add(LayoutControlGroup page) => List.Contains(page) ? List.IndexOf(page) : List.Add(page);

        public void AddRange(BaseLayoutItem[] pages)
        {
            if (pages == null) return;
            foreach (var p in pages) if (p is LayoutControlGroup g) Add(g);
        }

        public int IndexOf(LayoutControlGroup page) => List.IndexOf(page);

        protected override void OnInsertComplete(int index, object value) => _owner.OnPageAdded((LayoutControlGroup)value);
    }

    /// <summary>Groups shown as tab pages, one at a time.</summary>
    public class TabbedControlGroup : BaseLayoutItem
    {
        private LayoutControlGroup _pendingSelection;
        private int _selectedIndex = -1;

        public TabbedControlGroup()
        {
            TabPages = new TabbedGroupPageCollection(this);
        }

        public TabbedGroupPageCollection TabPages { get; }

        public LayoutControlGroup SelectedTabPage
        {
            get => _selectedIndex >= 0 && _selectedIndex < TabPages.Count ? TabPages[_selectedIndex] : null;
            set
            {
                int i = value == null ? -1 : TabPages.IndexOf(value);
                if (value != null && i < 0) { _pendingSelection = value; return; }
                SelectedTabPageIndex = i;
            }
        }

        public int SelectedTabPageIndex
        {
            get => _selectedIndex;
            set
            {
                if (value == _selectedIndex) return;
                var prev = SelectedTabPage;
                _selectedIndex = value;
                Changed();
                SelectedPageChanged?.Invoke(this, new LayoutTabPageChangedEventArgs(prev, SelectedTabPage));
            }
        }

        public event LayoutTabPageChangedEventHandler SelectedPageChanged;

        internal Rectangle HeaderBounds { get; set; }
        internal List<Rectangle> TabRects { get; } = new List<Rectangle>();

        internal void OnPageAdded(LayoutControlGroup page)
        {
            page.Parent = null;
            page.TabOwner = this;
            page.GroupBordersVisible = false;
            Owner?.Adopt(page);
            if (_pendingSelection == page) { _pendingSelection = null; SelectedTabPage = page; }
            else if (_selectedIndex < 0) _selectedIndex = 0;
            Changed();
        }

        internal override IEnumerable<Control> OwnControls => TabPages.Cast<LayoutControlGroup>().SelectMany(p => p.OwnControls);
    }

    public class LayoutTabPageChangedEventArgs : EventArgs
    {
        public LayoutTabPageChangedEventArgs(LayoutControlGroup prevPage, LayoutControlGroup page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public LayoutControlGroup PrevPage { get; }
        public LayoutControlGroup Page { get; }
    }

    public delegate void LayoutTabPageChangedEventHandler(object sender, LayoutTabPageChangedEventArgs e);

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    /// <summary>A panel that places the controls of its layout items.</summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        internal const int CaptionHeight = 20;
        private const int TabHeaderHeight = 22;

        private LayoutControlGroup _root;
        private int _initCount;
        private bool _layoutPending;
        private bool _inLayout;
        private readonly List<BaseLayoutItem> _painted = new List<BaseLayoutItem>();
        private SplitterItem _dragSplitter;
        private Point _dragStart;
        private BaseLayoutItem _pressedItem;
        private readonly HashSet<Control> _hiddenByLayout = new HashSet<Control>();

        public LayoutControl()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            Root = new LayoutControlGroup { GroupBordersVisible = false, TextVisible = false };
        }

        public LayoutControlGroup Root
        {
            get => _root;
            set
            {
                if (_root != null) _root.RootOwner = null;
                _root = value;
                if (_root != null)
                {
                    _root.RootOwner = this;
                    _root.Parent = null;
                    Adopt(_root);
                }
                RequestLayout();
            }
        }

        public bool AllowCustomizationMenu { get; set; } = true;
        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();

        public void BeginInit() => _initCount++;

        public void EndInit()
        {
            if (_initCount > 0) _initCount--;
            RequestLayout();
        }

        public LayoutControlItem AddItem(LayoutControlItem item) => Root.AddItem(item);
        public LayoutControlItem AddItem(string text, Control control) => Root.AddItem(text, control);
        public LayoutControlGroup AddGroup(LayoutControlGroup group) => Root.AddGroup(group);
        public LayoutControlGroup AddGroup(string text) => Root.AddGroup(text);

        /// <summary>Puts the controls of an item (and of the items inside it) on this panel.</summary>
        internal void Adopt(BaseLayoutItem item)
        {
            foreach (var c in item.OwnControls)
                if (c.Parent != this) Controls.Add(c);
        }

        /// <summary>True when the program hid the control itself (while the layout control shows).</summary>
        internal bool HiddenByProgram(Control c) => c != null && Visible && !c.Visible && !_hiddenByLayout.Contains(c);

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            e.Control.VisibleChanged += (s, a) => RequestLayout();
        }

        internal void RequestLayout()
        {
            if (_initCount > 0 || _inLayout) return;
            if (!IsHandleCreated) { DoLayoutItems(); return; }
            if (_layoutPending) return;
            _layoutPending = true;
            BeginInvoke((Action)(() => { _layoutPending = false; DoLayoutItems(); }));
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            DoLayoutItems();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            DoLayoutItems();
        }

        private void DoLayoutItems()
        {
            if (_root == null || _inLayout || _initCount > 0) return;
            _inLayout = true;
            try
            {
                _painted.Clear();
                var area = ClientRectangle;
                PlaceGroupContent(_root, area);
                Invalidate();
            }
            finally { _inLayout = false; }
        }

        // ---- placing ------------------------------------------------------------------------------

        private void PlaceItem(BaseLayoutItem item, Rectangle r)
        {
            item.Bounds = r;
            if (!item.IsShown) { Hide(item); return; }
            _painted.Add(item);
            switch (item)
            {
                case TabbedControlGroup tabs: PlaceTabs(tabs, r); break;
                case LayoutControlGroup group:
                    Rectangle inner = r;
                    if (group.GroupBordersVisible)
                    {
                        inner = new Rectangle(r.X + 2, r.Y + (group.TextVisible ? CaptionHeight : 2), r.Width - 4, r.Height - (group.TextVisible ? CaptionHeight : 2) - 2);
                    }
                    inner = Deflate(inner, group.Padding);
                    if (group.Expanded) PlaceGroupContent(group, inner);
                    else foreach (BaseLayoutItem i in group.Items) Hide(i);
                    break;
                case LayoutControlItem ci: PlaceControlItem(ci, r); break;
            }
        }

        private static Rectangle Deflate(Rectangle r, Utils.Padding p) =>
            new Rectangle(r.X + p.Left, r.Y + p.Top, Math.Max(0, r.Width - p.Width), Math.Max(0, r.Height - p.Height));

        private void Hide(BaseLayoutItem item)
        {
            foreach (var c in item.OwnControls)
                if (!HiddenByProgram(c)) { _hiddenByLayout.Add(c); c.Visible = false; }
        }

        private void PlaceControlItem(LayoutControlItem item, Rectangle r)
        {
            if (item is SplitterItem) return;
            Rectangle inner = Deflate(r, item.Padding);
            item.TextBounds = Rectangle.Empty;
            if (item.ShowsText)
            {
                Size ts = item.TextSize.Width > 0 ? item.TextSize : TextRenderer.MeasureText(item.Text, Font);
                switch (item.TextLocation)
                {
                    case Locations.Top:
                        item.TextBounds = new Rectangle(inner.X, inner.Y, inner.Width, ts.Height);
                        inner = new Rectangle(inner.X, inner.Y + ts.Height + item.TextToControlDistance, inner.Width, Math.Max(0, inner.Height - ts.Height - item.TextToControlDistance));
                        break;
                    case Locations.Right:
                        item.TextBounds = new Rectangle(inner.Right - ts.Width, inner.Y, ts.Width, inner.Height);
                        inner = new Rectangle(inner.X, inner.Y, Math.Max(0, inner.Width - ts.Width - item.TextToControlDistance), inner.Height);
                        break;
                    default:
                        item.TextBounds = new Rectangle(inner.X, inner.Y, ts.Width, Math.Min(inner.Height, Math.Max(ts.Height, item.Control?.Height ?? ts.Height)));
                        inner = new Rectangle(inner.X + ts.Width + item.TextToControlDistance, inner.Y, Math.Max(0, inner.Width - ts.Width - item.TextToControlDistance), inner.Height);
                        break;
                }
            }
            var c = item.Control;
            if (c == null) return;
            if (c.Parent != this) Controls.Add(c);
            if (_hiddenByLayout.Remove(c)) c.Visible = true;
            int h = inner.Height;
            if (item.FixedHeight && !(item.SizeConstraintsType == SizeConstraintsType.Custom)) h = Math.Min(h, c.Height > 0 ? c.Height : h);
            c.SetBounds(inner.X, inner.Y, Math.Max(0, inner.Width), Math.Max(0, h));
        }

        private void PlaceTabs(TabbedControlGroup tabs, Rectangle r)
        {
            tabs.HeaderBounds = new Rectangle(r.X, r.Y, r.Width, TabHeaderHeight);
            tabs.TabRects.Clear();
            int x = r.X + 2;
            foreach (LayoutControlGroup page in tabs.TabPages)
            {
                int w = TextRenderer.MeasureText(page.Text ?? string.Empty, Font).Width + 16;
                tabs.TabRects.Add(new Rectangle(x, r.Y + 2, w, TabHeaderHeight - 2));
                x += w;
            }
            Rectangle body = Deflate(new Rectangle(r.X + 1, r.Y + TabHeaderHeight, r.Width - 2, r.Height - TabHeaderHeight - 1), tabs.Padding);
            var selected = tabs.SelectedTabPage;
            foreach (LayoutControlGroup page in tabs.TabPages)
            {
                if (page == selected) PlaceGroupContent(page, body);
                else { page.Bounds = Rectangle.Empty; foreach (BaseLayoutItem i in page.Items) Hide(i); }
            }
        }

        /// <summary>Lays the items of a group out in an area, cutting their design rectangles into columns and rows.</summary>
        private void PlaceGroupContent(LayoutControlGroup group, Rectangle area)
        {
            var items = group.Items.Cast<BaseLayoutItem>().ToList();
            if (items.Count == 0) return;
            PlaceSet(items, area);
        }

        private static Rectangle Design(BaseLayoutItem i) => new Rectangle(i.Location, i.Size);

        private void PlaceSet(List<BaseLayoutItem> items, Rectangle area)
        {
            if (items.Count == 1)
            {
                PlaceItem(items[0], area);
                return;
            }
            var columns = Split(items, true);
            if (columns != null) { PlaceParts(columns, area, true); return; }
            var rows = Split(items, false);
            if (rows != null) { PlaceParts(rows, area, false); return; }

            // Overlapping design rectangles: scale them into the area.
            Rectangle bounds = items.Select(Design).Aggregate(Rectangle.Union);
            double sx = bounds.Width > 0 ? (double)area.Width / bounds.Width : 1, sy = bounds.Height > 0 ? (double)area.Height / bounds.Height : 1;
            foreach (var i in items)
            {
                var d = Design(i);
                PlaceItem(i, new Rectangle(area.X + (int)((d.X - bounds.X) * sx), area.Y + (int)((d.Y - bounds.Y) * sy), (int)(d.Width * sx), (int)(d.Height * sy)));
            }
        }

        /// <summary>Cuts the items into columns (or rows) along lines that no item crosses; null when there is no such line.</summary>
        private static List<List<BaseLayoutItem>> Split(List<BaseLayoutItem> items, bool vertical)
        {
            int Start(BaseLayoutItem i) => vertical ? i.Location.X : i.Location.Y;
            int End(BaseLayoutItem i) => vertical ? i.Location.X + i.Size.Width : i.Location.Y + i.Size.Height;
            var sorted = items.OrderBy(Start).ThenBy(End).ToList();
            var parts = new List<List<BaseLayoutItem>>();
            var current = new List<BaseLayoutItem>();
            int reach = int.MinValue;
            foreach (var i in sorted)
            {
                if (current.Count > 0 && Start(i) >= reach)
                {
                    parts.Add(current);
                    current = new List<BaseLayoutItem>();
                }
                current.Add(i);
                reach = Math.Max(reach, End(i));
            }
            parts.Add(current);
            return parts.Count > 1 ? parts : null;
        }

        private void PlaceParts(List<List<BaseLayoutItem>> parts, Rectangle area, bool vertical)
        {
            int total = vertical ? area.Width : area.Height;
            var design = new int[parts.Count];
            var fixedPart = new bool[parts.Count];
            for (int k = 0; k < parts.Count; k++)
            {
                var part = parts[k];
                var shown = part.Where(i => i.IsShown).ToList();
                if (shown.Count == 0) { design[k] = 0; fixedPart[k] = true; continue; }
                int start = part.Min(i => vertical ? i.Location.X : i.Location.Y);
                int end = part.Max(i => vertical ? i.Location.X + i.Size.Width : i.Location.Y + i.Size.Height);
                design[k] = Math.Max(0, end - start);
                fixedPart[k] = vertical ? shown.All(i => i.FixedWidth) : shown.All(i => i.FixedHeight);
                if (vertical) foreach (var s in shown.OfType<SplitterItem>()) s.Vertical = true;
                if (!vertical) foreach (var s in shown.OfType<SplitterItem>()) s.Vertical = false;
                if (fixedPart[k] && !vertical)
                {
                    var constrained = shown.OfType<LayoutControlItem>().FirstOrDefault(i => i.SizeConstraintsType == SizeConstraintsType.Custom && i.MaxSize.Height > 0 && i.MaxSize.Height == i.MinSize.Height);
                    if (constrained != null) design[k] = constrained.MaxSize.Height + constrained.Padding.Height;
                }
                if (fixedPart[k] && vertical)
                {
                    var constrained = shown.OfType<LayoutControlItem>().FirstOrDefault(i => i.SizeConstraintsType == SizeConstraintsType.Custom && i.MaxSize.Width > 0 && i.MaxSize.Width == i.MinSize.Width);
                    if (constrained != null) design[k] = constrained.MaxSize.Width + constrained.Padding.Width;
                }
            }
            int fixedSum = 0, flexSum = 0;
            for (int k = 0; k < parts.Count; k++) { if (fixedPart[k]) fixedSum += design[k]; else flexSum += design[k]; }
            bool anyFlex = parts.Where((p, k) => !fixedPart[k]).Any();
            if (!anyFlex)
            {
                // Nothing stretches: the last shown part takes what is left over.
                for (int k = parts.Count - 1; k >= 0; k--)
                    if (parts[k].Any(i => i.IsShown) && !(parts[k].All(i => i is SplitterItem))) { fixedPart[k] = false; fixedSum -= design[k]; flexSum += design[k]; anyFlex = true; break; }
            }
            int room = Math.Max(0, total - fixedSum);
            int pos = vertical ? area.X : area.Y;
            int flexLeft = room, flexCount = parts.Where((p, k) => !fixedPart[k]).Count(), flexSeen = 0;
            for (int k = 0; k < parts.Count; k++)
            {
                int size;
                if (fixedPart[k]) size = design[k];
                else
                {
                    flexSeen++;
                    size = flexSeen == flexCount ? flexLeft : (flexSum > 0 ? (int)((long)room * design[k] / flexSum) : room / Math.Max(1, flexCount));
                    flexLeft -= size;
                }
                var r = vertical ? new Rectangle(pos, area.Y, size, area.Height) : new Rectangle(area.X, pos, area.Width, size);
                PlacePart(parts[k], r, vertical);
                pos += size;
            }
        }

        /// <summary>Places one column (or row): its items' design rectangles are shifted to the part's origin.</summary>
        private void PlacePart(List<BaseLayoutItem> part, Rectangle r, bool vertical)
        {
            if (part.Count == 1)
            {
                var item = part[0];
                if (!item.IsShown) { item.Bounds = Rectangle.Empty; Hide(item); return; }
                PlaceItem(item, r);
                return;
            }
            PlaceSet(part, r);
        }

        // ---- painting -----------------------------------------------------------------------------

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var g = e.Graphics;
            foreach (var item in _painted)
            {
                var r = item.Bounds;
                if (r.Width <= 0 || r.Height <= 0) continue;
                switch (item)
                {
                    case TabbedControlGroup tabs:
                        ControlPaint.DrawBorder(g, new Rectangle(r.X, r.Y + TabHeaderHeight - 1, r.Width, r.Height - TabHeaderHeight + 1), SystemColors.ControlDark, ButtonBorderStyle.Solid);
                        for (int k = 0; k < tabs.TabRects.Count && k < tabs.TabPages.Count; k++)
                        {
                            var tr = tabs.TabRects[k];
                            bool sel = k == tabs.SelectedTabPageIndex;
                            using (var b = new SolidBrush(sel ? SystemColors.Window : SystemColors.Control)) g.FillRectangle(b, tr);
                            g.DrawRectangle(SystemPens.ControlDark, tr);
                            TextRenderer.DrawText(g, tabs.TabPages[k].Text, Font, tr, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                        }
                        break;
                    case LayoutControlGroup group when group.GroupBordersVisible && group != _root && group.TabOwner == null:
                        var frame = new Rectangle(r.X, r.Y, r.Width - 1, r.Height - 1);
                        g.DrawRectangle(SystemPens.ControlDark, frame);
                        if (group.TextVisible)
                        {
                            var cap = new Rectangle(r.X + 1, r.Y + 1, r.Width - 2, CaptionHeight - 2);
                            g.FillRectangle(SystemBrushes.ControlLight, cap);
                            TextRenderer.DrawText(g, group.Text, new Font(Font, FontStyle.Bold), new Rectangle(cap.X + 4, cap.Y, cap.Width - 4, cap.Height), ForeColor,
                                TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                        }
                        break;
                    case SplitterItem splitter:
                        g.FillRectangle(SystemBrushes.Control, r);
                        break;
                    case LayoutControlItem ci when ci.ShowsText && ci.TextBounds.Width > 0:
                        TextRenderer.DrawText(g, ci.Text, Font, ci.TextBounds, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                        break;
                }
            }
        }

        // ---- mouse: tabs, splitters and item mouse events -----------------------------------------

        private BaseLayoutItem HitItem(Point p)
        {
            for (int k = _painted.Count - 1; k >= 0; k--)
            {
                var item = _painted[k];
                if (item is LayoutControlGroup) continue;
                if (item.Bounds.Contains(p)) return item;
            }
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            foreach (var tabs in _painted.OfType<TabbedControlGroup>())
            {
                for (int k = 0; k < tabs.TabRects.Count; k++)
                    if (tabs.TabRects[k].Contains(e.Location)) { tabs.SelectedTabPageIndex = k; return; }
            }
            var hit = HitItem(e.Location);
            if (hit is SplitterItem s) { _dragSplitter = s; _dragStart = e.Location; Capture = true; return; }
            _pressedItem = hit;
            hit?.RaiseMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (_dragSplitter != null)
            {
                int delta = _dragSplitter.Vertical ? e.X - _dragStart.X : e.Y - _dragStart.Y;
                if (delta != 0) { MoveSplitter(_dragSplitter, delta); _dragStart = e.Location; }
                return;
            }
            var hit = HitItem(e.Location);
            Cursor = hit is SplitterItem sp ? (sp.Vertical ? Cursors.VSplit : Cursors.HSplit) : Cursors.Default;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (_dragSplitter != null) { _dragSplitter = null; Capture = false; return; }
            (_pressedItem ?? HitItem(e.Location))?.RaiseMouseUp(e);
            _pressedItem = null;
        }

        /// <summary>Moves a splitter: the items ending at it grow, the items starting after it shrink.</summary>
        private void MoveSplitter(SplitterItem splitter, int delta)
        {
            var group = splitter.Parent;
            if (group == null) return;
            bool v = splitter.Vertical;
            int cut = v ? splitter.Location.X : splitter.Location.Y;
            int after = v ? splitter.Location.X + splitter.Size.Width : splitter.Location.Y + splitter.Size.Height;
            var before = group.Items.Cast<BaseLayoutItem>().Where(i => (v ? i.Location.X + i.Size.Width : i.Location.Y + i.Size.Height) == cut).ToList();
            var next = group.Items.Cast<BaseLayoutItem>().Where(i => (v ? i.Location.X : i.Location.Y) == after).ToList();
            if (before.Count == 0 || next.Count == 0) return;
            int minBefore = before.Min(i => v ? i.Size.Width : i.Size.Height), minNext = next.Min(i => v ? i.Size.Width : i.Size.Height);
            delta = Math.Max(-(minBefore - 20), Math.Min(minNext - 20, delta));
            if (delta == 0) return;
            foreach (var i in before) i.Size = v ? new Size(i.Size.Width + delta, i.Size.Height) : new Size(i.Size.Width, i.Size.Height + delta);
            foreach (var i in next)
            {
                i.Location = v ? new Point(i.Location.X + delta, i.Location.Y) : new Point(i.Location.X, i.Location.Y + delta);
                i.Size = v ? new Size(i.Size.Width - delta, i.Size.Height) : new Size(i.Size.Width, i.Size.Height - delta);
            }
            splitter.Location = v ? new Point(splitter.Location.X + delta, splitter.Location.Y) : new Point(splitter.Location.X, splitter.Location.Y + delta);
            DoLayoutItems();
        }
    }
}
