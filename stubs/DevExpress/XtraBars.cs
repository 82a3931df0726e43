// Stand-in for the DevExpress library (DevExpress.XtraBars: bar manager, bars, bar items, popup
// menus), built on plain Windows Forms: a bar is a ToolStrip, a popup menu a ContextMenuStrip, an
// item a tool strip or menu item that raises ItemClick.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags]
    public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarButtonStyle { Default, Check, DropDown, CheckDropDown }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarItemPaintStyle { Standard, Caption, CaptionInMenu, CaptionGlyph }
    [Flags]
    public enum BarLinkUserDefines { None = 0, Caption = 1, Glyph = 2, PaintStyle = 4, Width = 8 }

    /// <summary>A key combination that clicks an item.</summary>
    public class BarShortcut
    {
        public BarShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
        public bool IsExist { get { return (Key & Keys.KeyCode) != Keys.None; } }
        public static readonly BarShortcut Empty = new BarShortcut(Keys.None);
        public override string ToString() { return IsExist ? new KeysConverter().ConvertToString(Key) : string.Empty; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public delegate void HighlightedLinkChangedEventHandler(object sender, HighlightedLinkChangedEventArgs e);

    public class HighlightedLinkChangedEventArgs : EventArgs
    {
        public HighlightedLinkChangedEventArgs(BarItemLink link, BarItemLink prevLink) { Link = link; PrevLink = prevLink; }
        public BarItemLink Link { get; }
        public BarItemLink PrevLink { get; }
    }

    /// <summary>A named group of items (kept for the designer; it does not change what is shown).</summary>
    [Serializable]
    public class BarManagerCategory
    {
        public BarManagerCategory() : this(string.Empty, Guid.NewGuid()) { }
        public BarManagerCategory(string name, Guid guid) { Name = name; Guid = guid; }
        public string Name { get; set; }
        public Guid Guid { get; set; }
        public override string ToString() { return Name; }
    }

    public class BarItemAppearances
    {
        internal BarItemAppearances(Action changed)
        {
            Normal = new AppearanceObject();
        }
        public AppearanceObject Normal { get; }
    }

    /// <summary>Base of all bar items: caption, glyph, hint, state and the ItemClick event.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public abstract class BarItem : Component
    {
        string caption = string.Empty, hint, description, name = string.Empty;
        Image glyph, largeGlyph;
        int imageIndex = -1, largeImageIndex = -1;
        bool enabled = true;
        BarItemVisibility visibility = BarItemVisibility.Always;
        BarShortcut shortcut = BarShortcut.Empty;
        SuperToolTip superTip;
        BarManager manager;
        internal readonly List<ToolStripItem> Views = new List<ToolStripItem>();
        internal readonly List<BarItemLink> OwnLinks = new List<BarItemLink>();

        protected BarItem() { Appearance = new AppearanceObject(); ItemAppearance = new BarItemAppearances(OnChanged); }
        protected BarItem(BarManager manager) : this() { if (manager != null) manager.Items.Add(this); }

        [Localizable(true)]
        public virtual string Caption { get { return caption; } set { caption = value ?? string.Empty; OnChanged(); } }
        [Localizable(true)]
        public string Hint { get { return hint; } set { hint = value; OnChanged(); } }
        [Localizable(true)]
        public string Description { get { return description; } set { description = value; OnChanged(); } }
        public Image Glyph { get { return glyph; } set { glyph = value; OnChanged(); } }
        public Image LargeGlyph { get { return largeGlyph; } set { largeGlyph = value; OnChanged(); } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; OnChanged(); } }
        public int LargeImageIndex { get { return largeImageIndex; } set { largeImageIndex = value; OnChanged(); } }
        public int Id { get; set; }
        public string Name { get { return name; } set { name = value ?? string.Empty; } }
        [Bindable(true), TypeConverter(typeof(StringConverter))]
        public object Tag { get; set; }
        public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; OnChanged(); } }
        public BarShortcut ItemShortcut { get { return shortcut; } set { shortcut = value ?? BarShortcut.Empty; OnChanged(); if (manager != null) manager.ShortcutsChanged(); } }
        public BarItemLinkAlignment Alignment { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public DevExpress.XtraBars.Ribbon.RibbonItemStyles RibbonStyle { get; set; }
        public AppearanceObject Appearance { get; }
        public BarItemAppearances ItemAppearance { get; }
        public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; } }
        public BarManager Manager { get { return manager; } set { if (manager != value) { manager = value; OnChanged(); } } }
        /// <summary>All links that show this item.</summary>
        public IList<BarItemLink> Links { get { return OwnLinks.AsReadOnly(); } }

        public event ItemClickEventHandler ItemClick;
        public event ItemClickEventHandler ItemDoubleClick;

        /// <summary>Clicks the item as if the user did.</summary>
        public void PerformClick() { PerformClick(OwnLinks.FirstOrDefault()); }
        public void PerformClick(BarItemLink link)
        {
            if (!Enabled) return;
            LinkBinder.RunClick(() => OnClick(link));
        }

        internal virtual void OnClick(BarItemLink link) { RaiseItemClick(link); }
        internal void RaiseItemClick(BarItemLink link)
        {
            var h = ItemClick;
            if (h != null) h((object)manager ?? this, new ItemClickEventArgs(this, link));
        }
        internal void RaiseItemDoubleClick(BarItemLink link)
        {
            var h = ItemDoubleClick;
            if (h != null && Enabled) h((object)manager ?? this, new ItemClickEventArgs(this, link));
        }

        internal bool IsVisible { get { return visibility == BarItemVisibility.Always || visibility == BarItemVisibility.OnlyInRuntime; } }

        /// <summary>Refreshes every tool strip item that shows this item.</summary>
        protected internal void OnChanged()
        {
            foreach (var v in Views.ToArray()) UpdateView(v);
        }

        internal Image GetImage(bool large)
        {
            if (large)
            {
                if (largeGlyph != null) return largeGlyph;
                var li = manager == null ? null : ImageHelper.Get(manager.LargeImagesCore, largeImageIndex);
                if (li != null) return li;
            }
            if (glyph != null) return glyph;
            var si = manager == null ? null : ImageHelper.Get(manager.Images, imageIndex);
            if (si != null) return si;
            return large ? null : largeGlyph;
        }

        internal ToolStripItem CreateView(BarItemLink link, bool inMenu, bool large)
        {
            var v = CreateViewCore(link, inMenu);
            v.Tag = new ViewState(link, inMenu, large);
            Views.Add(v);
            v.Disposed += (s, e) => Views.Remove(v);
            v.MouseEnter += (s, e) => { if (Manager != null) Manager.SetHighlighted(link); };
            v.MouseLeave += (s, e) => { if (Manager != null) Manager.SetHighlighted(null); };
            UpdateView(v);
            return v;
        }

        internal sealed class ViewState
        {
            public ViewState(BarItemLink link, bool inMenu, bool large) { Link = link; InMenu = inMenu; Large = large; }
            public readonly BarItemLink Link; public readonly bool InMenu, Large;
        }

        internal static BarItemLink LinkOf(ToolStripItem v) { var s = v.Tag as ViewState; return s == null ? null : s.Link; }

        internal virtual ToolStripItem CreateViewCore(BarItemLink link, bool inMenu)
        {
            ToolStripItem v = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            v.Click += (s, e) => PerformClick(link);
            v.DoubleClickEnabled = true;
            v.DoubleClick += (s, e) => RaiseItemDoubleClick(link);
            return v;
        }

        internal virtual void UpdateView(ToolStripItem v)
        {
            var state = (ViewState)v.Tag;
            v.Text = Caption;
            v.ToolTipText = !string.IsNullOrEmpty(hint) ? hint : description;
            v.Enabled = Enabled;
            v.Available = IsVisible && (state.Link == null || state.Link.Visible);
            var img = GetImage(state.Large);
            v.Image = img;
            if (state.Large && img != null && !state.InMenu)
            {
                v.ImageScaling = ToolStripItemImageScaling.None;
                v.TextImageRelation = TextImageRelation.ImageAboveText;
            }
            if (!state.InMenu)
            {
                v.DisplayStyle = img == null ? ToolStripItemDisplayStyle.Text
                    : (string.IsNullOrEmpty(Caption) || RibbonStyle == DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText) && PaintStyle != BarItemPaintStyle.CaptionGlyph
                        ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
                v.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            }
            var mi = v as ToolStripMenuItem;
            if (mi != null && shortcut.IsExist)
            {
                try { mi.ShortcutKeys = shortcut.Key; } catch (Exception) { mi.ShortcutKeyDisplayString = shortcut.ToString(); }
            }
            ApplyAppearance(v, ItemAppearance.Normal);
            ApplyAppearance(v, Appearance);
        }

        static void ApplyAppearance(ToolStripItem v, AppearanceObject a)
        {
            if (a == null) return;
            if (a.Options.UseFont && a.Font != null) v.Font = a.Font;
            if (a.Options.UseForeColor && !a.ForeColor.IsEmpty) v.ForeColor = a.ForeColor;
            if (a.Options.UseBackColor && !a.BackColor.IsEmpty) v.BackColor = a.BackColor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var l in OwnLinks.ToArray()) if (l.Owner != null) l.Owner.Remove(l);
                foreach (var v in Views.ToArray()) v.Dispose();
                if (manager != null) manager.Items.Remove(this);
            }
            base.Dispose(disposing);
        }

        public override string ToString() { return string.IsNullOrEmpty(name) ? Caption : name; }
    }

    /// <summary>Base of push and check buttons.</summary>
    public abstract class BarBaseButtonItem : BarItem
    {
        bool down;
        protected BarBaseButtonItem() { }
        protected BarBaseButtonItem(BarManager manager) : base(manager) { }
        /// <summary>Items with the same non-zero GroupIndex act as radio buttons.</summary>
        public int GroupIndex { get; set; }
        public BarButtonStyle ButtonStyle { get; set; }
        internal bool DownCore
        {
            get { return down; }
            set
            {
                if (down == value) return;
                down = value;
                if (down && GroupIndex != 0 && Manager != null)
                    foreach (var other in Manager.Items.OfType<BarBaseButtonItem>())
                        if (other != this && other.GroupIndex == GroupIndex) other.DownCore = false;
                OnChanged();
                OnDownChanged();
            }
        }
        internal virtual void OnDownChanged() { }
        internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            var b = v as ToolStripButton; if (b != null) b.Checked = down;
            var m = v as ToolStripMenuItem; if (m != null) m.Checked = down;
        }
    }

    /// <summary>A push button; with ButtonStyle DropDown and a DropDownControl it opens that menu.</summary>
    public class BarButtonItem : BarBaseButtonItem
    {
        PopupControl dropDown;
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) : base(manager) { Caption = caption; }
        /// <summary>When set, a click only opens the drop-down menu.</summary>
        public bool ActAsDropDown { get; set; }
        public PopupControl DropDownControl { get { return dropDown; } set { dropDown = value; OnChanged(); } }
        public bool Down { get { return DownCore; } set { DownCore = value; } }

        internal override void OnClick(BarItemLink link)
        {
            if (ButtonStyle == BarButtonStyle.Check || ButtonStyle == BarButtonStyle.CheckDropDown)
                DownCore = GroupIndex != 0 ? true : !DownCore;
            RaiseItemClick(link);
        }

        internal override ToolStripItem CreateViewCore(BarItemLink link, bool inMenu)
        {
            var popup = dropDown as PopupMenu;
            bool dd = popup != null && (ButtonStyle == BarButtonStyle.DropDown || ButtonStyle == BarButtonStyle.CheckDropDown || ActAsDropDown);
            if (!dd) return base.CreateViewCore(link, inMenu);
            ToolStripDropDownItem v;
            if (inMenu) v = new ToolStripMenuItem();
            else if (ActAsDropDown) v = new ToolStripDropDownButton();
            else
            {
                var sb = new ToolStripSplitButton();
                sb.ButtonClick += (s, e) => PerformClick(link);
                v = sb;
            }
            if (inMenu && !ActAsDropDown) v.Click += (s, e) => { if (!v.HasDropDownItems) PerformClick(link); };
            popup.AttachTo(v);
            return v;
        }
    }

    /// <summary>A check button or check menu item.</summary>
    public class BarCheckItem : BarBaseButtonItem
    {
        public BarCheckItem() { }
        public BarCheckItem(BarManager manager) : base(manager) { }
        public BarCheckItem(BarManager manager, bool check) : base(manager) { Checked = check; }
        public bool Checked { get { return DownCore; } set { DownCore = value; } }
        /// <summary>Raised after Checked changes.</summary>
        public event ItemClickEventHandler CheckedChanged;
        internal override void OnDownChanged()
        {
            var h = CheckedChanged;
            if (h != null) h((object)Manager ?? this, new ItemClickEventArgs(this, OwnLinks.FirstOrDefault()));
        }
        internal override void OnClick(BarItemLink link)
        {
            Checked = GroupIndex != 0 ? true : !Checked;
            RaiseItemClick(link);
        }
    }

    /// <summary>A text (and glyph) shown on a bar or status bar.</summary>
    public class BarStaticItem : BarItem
    {
        StringAlignment textAlignment = StringAlignment.Near;
        public BarStaticItem() { }
        public StringAlignment TextAlignment { get { return textAlignment; } set { textAlignment = value; OnChanged(); } }
        internal override ToolStripItem CreateViewCore(BarItemLink link, bool inMenu)
        {
            if (inMenu) return base.CreateViewCore(link, inMenu);
            var v = new ToolStripStatusLabel();
            v.Click += (s, e) => PerformClick(link);
            v.DoubleClickEnabled = true;
            v.DoubleClick += (s, e) => RaiseItemDoubleClick(link);
            return v;
        }
        internal override void UpdateView(ToolStripItem v)
        {
            base.UpdateView(v);
            if (!(v is ToolStripMenuItem))
                v.TextAlign = textAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight
                    : textAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
        }
    }

    /// <summary>A list of strings shown as menu entries (here: one entry with its caption).</summary>
    public class BarListItem : BarItem
    {
        public BarListItem() { }
    }

    /// <summary>An editor hosted on a bar; shows and takes EditValue as text.</summary>
    public class BarEditItem : BarItem
    {
        object editValue;
        int width = 100;
        public BarEditItem() { }
        public RepositoryItem Edit { get; set; }
        public int Width { get { return width; } set { width = value; OnChanged(); } }
        public object EditValue
        {
            get { return editValue; }
            set { if (!Equals(editValue, value)) { editValue = value; OnChanged(); EditValueChanged?.Invoke(this, EventArgs.Empty); } }
        }
        public event EventHandler EditValueChanged;
        internal override ToolStripItem CreateViewCore(BarItemLink link, bool inMenu)
        {
            if (inMenu) return base.CreateViewCore(link, inMenu);
            var v = new ToolStripTextBox();
            v.TextChanged += (s, e) => { if (!updating) EditValue = v.Text; };
            return v;
        }
        bool updating;
        internal override void UpdateView(ToolStripItem v)
        {
            updating = true;
            try
            {
                base.UpdateView(v);
                var tb = v as ToolStripTextBox;
                if (tb != null) { tb.Text = Convert.ToString(editValue); tb.Width = width; tb.ToolTipText = Caption; }
            }
            finally { updating = false; }
        }
    }

    /// <summary>Base of items that hold links to other items (sub menus).</summary>
    public abstract class BarCustomContainerItem : BarItem
    {
        protected BarCustomContainerItem()
        {
            ItemLinks = new BarItemLinkCollection(this, true);
            LinksPersistInfo = new LinksInfo(ItemLinks);
        }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }

        /// <summary>Raised before the sub menu is shown, so its items can be filled.</summary>
        public event EventHandler GetItemData;
        /// <summary>Raised when the sub menu opens.</summary>
        public event EventHandler Popup;
        /// <summary>Raised when the sub menu closes.</summary>
        public event EventHandler CloseUp;

        internal override ToolStripItem CreateViewCore(BarItemLink link, bool inMenu)
        {
            ToolStripDropDownItem v = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            bool raised = false;
            Action raise = () =>
            {
                if (raised) return;
                raised = true;
                GetItemData?.Invoke(this, EventArgs.Empty);
                Popup?.Invoke(this, EventArgs.Empty);
            };
            // Handlers fill the menu in Popup, so it is raised on hover too: an empty menu would
            // not open at all.
            v.MouseEnter += (s, e) => { if (Enabled && ItemLinks.Count == 0) raise(); };
            v.MouseLeave += (s, e) => { if (!v.DropDown.Visible && ItemLinks.Count == 0) raised = false; };
            v.DropDownOpening += (s, e) => raise();
            v.DropDownClosed += (s, e) => { raised = false; CloseUp?.Invoke(this, EventArgs.Empty); };
            new LinkBinder(ItemLinks, v.DropDownItems, v, true, false);
            return v;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) ItemLinks.Clear();
            base.Dispose(disposing);
        }
    }

    /// <summary>A sub menu.</summary>
    public class BarSubItem : BarCustomContainerItem
    {
        public BarSubItem() { }
        public BarSubItem(BarManager manager, string caption) { if (manager != null) manager.Items.Add(this); Caption = caption; }
    }

    /// <summary>One appearance of an item in a bar, menu, page group or status bar.</summary>
    public class BarItemLink
    {
        bool beginGroup, visible = true;
        internal BarItemLink(BarItem item, BarItemLinkCollection owner) { Item = item; Owner = owner; }
        public BarItem Item { get; }
        internal BarItemLinkCollection Owner { get; set; }
        /// <summary>Draws a separator before this link.</summary>
        public bool BeginGroup { get { return beginGroup; } set { if (beginGroup != value) { beginGroup = value; if (Owner != null) Owner.OnChanged(); } } }
        public bool Visible { get { return visible; } set { visible = value; Item.OnChanged(); } }
        /// <summary>True when the link belongs to a menu (popup menu, sub menu, application menu).</summary>
        public bool IsLinkInMenu { get { return Owner != null && Owner.IsMenu; } }
        /// <summary>The bar, menu, page group or status bar holding the link.</summary>
        public object LinkedObject { get { return Owner == null ? null : Owner.OwnerObject; } }
        public string Caption { get { return Item.Caption; } }
        public void Focus() { }
    }

    /// <summary>The links of a bar, menu, page group or status bar.</summary>
    public class BarItemLinkCollection : IEnumerable<BarItemLink>
    {
        readonly List<BarItemLink> list = new List<BarItemLink>();
        internal BarItemLinkCollection(object owner, bool isMenu) { OwnerObject = owner; IsMenu = isMenu; }
        internal object OwnerObject { get; }
        internal bool IsMenu { get; set; }
        internal event EventHandler Changed;
        internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        public int Count { get { return list.Count; } }
        public BarItemLink this[int index] { get { return list[index]; } }
        public BarItemLink Add(BarItem item) { return Insert(list.Count, item, false); }
        public BarItemLink Add(BarItem item, bool beginGroup) { return Insert(list.Count, item, beginGroup); }
        public BarItemLink Insert(int index, BarItem item) { return Insert(index, item, false); }
        BarItemLink Insert(int index, BarItem item, bool beginGroup)
        {
            if (item == null) throw new ArgumentNullException("item");
            var link = new BarItemLink(item, this);
            if (beginGroup) link.BeginGroup = true;
            list.Insert(index, link);
            item.OwnLinks.Add(link);
            OnChanged();
            return link;
        }
        public void Remove(BarItemLink link)
        {
            if (link != null && list.Remove(link)) { link.Item.OwnLinks.Remove(link); link.Owner = null; OnChanged(); }
        }
        public void Remove(BarItem item) { foreach (var l in list.Where(l => l.Item == item).ToArray()) Remove(l); }
        public void Clear()
        {
            if (list.Count == 0) return;
            foreach (var l in list) { l.Item.OwnLinks.Remove(l); l.Owner = null; }
            list.Clear();
            OnChanged();
        }
        public IEnumerator<BarItemLink> GetEnumerator() { return list.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>Designer description of one link; adding it to LinksPersistInfo adds the link.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public LinkPersistInfo(BarLinkUserDefines userDefines, bool beginGroup, BarItem item, bool visible)
            : this(item, beginGroup) { UserDefines = userDefines; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
        public BarLinkUserDefines UserDefines { get; }
    }

    public class LinksInfo : List<LinkPersistInfo>
    {
        readonly BarItemLinkCollection links;
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
        public new void Add(LinkPersistInfo info) { base.Add(info); links.Add(info.Item, info.BeginGroup); }
        public new void AddRange(IEnumerable<LinkPersistInfo> infos) { foreach (var i in infos) Add(i); }
    }

    public class BarOptions
    {
        public bool AllowCollapse { get; set; }
        public bool AllowDelete { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
        public bool MultiLine { get; set; }
    }

    /// <summary>A tool bar: shown as a ToolStrip in the BarDockControl of its DockStyle.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class Bar : Component
    {
        BarManager manager;
        bool visible = true;
        public Bar()
        {
            ItemLinks = new BarItemLinkCollection(this, false);
            LinksPersistInfo = new LinksInfo(ItemLinks);
            OptionsBar = new BarOptions();
            DockStyle = BarDockStyle.Top;
            CanDockStyle = BarCanDockStyle.All;
        }
        public Bar(BarManager manager) : this() { if (manager != null) manager.Bars.Add(this); }
        public Bar(BarManager manager, string name) : this(manager) { BarName = name; Text = name; }
        public string BarName { get; set; }
        [Localizable(true)]
        public string Text { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public BarOptions OptionsBar { get; }
        public BarManager Manager { get { return manager; } internal set { manager = value; } }
        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (Strip == null) return;
                Strip.Visible = value;
                var dock = Strip.Parent as BarDockControl;
                if (dock != null) dock.UpdateSize();
            }
        }
        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
        internal ToolStrip Strip;
        public override string ToString() { return BarName ?? Text ?? base.ToString(); }
    }

    /// <summary>A strip of the form's edge that holds the bars docked there.</summary>
    [ToolboxItem(false)]
    public class BarDockControl : Control
    {
        public BarDockControl() { SetStyle(ControlStyles.Selectable, false); TabStop = false; }
        public BarManager Manager { get; internal set; }
        bool Horizontal { get { return Dock != DockStyle.Left && Dock != DockStyle.Right; } }
        /// <summary>Whether a bar's strip is meant to show (Visible reads false while the form is hidden).</summary>
        static bool Shown(Control c) { var bar = c.Tag as Bar; return bar != null ? bar.Visible : true; }

        internal void UpdateSize()
        {
            int extent = 0;
            foreach (Control c in Controls)
                if (Shown(c)) extent += Horizontal ? c.PreferredSize.Height : c.PreferredSize.Width;
            if (Horizontal) Height = extent; else Width = extent;
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int pos = 0;
            foreach (Control c in Controls.Cast<Control>().OrderBy(c => c.Tag is Bar ? ((Bar)c.Tag).DockRow : 0)
                                                           .ThenBy(c => c.Tag is Bar ? ((Bar)c.Tag).DockCol : 0))
            {
                if (!Shown(c)) continue;
                if (Horizontal) { int h = c.PreferredSize.Height; c.SetBounds(0, pos, ClientSize.Width, h); pos += h; }
                else { int w = c.PreferredSize.Width; c.SetBounds(pos, 0, w, ClientSize.Height); pos += w; }
            }
        }
    }

    /// <summary>
    /// Owns the bars, items and popup menus of one form: builds the tool strips when
    /// initialisation ends and clicks items through their shortcuts.
    /// </summary>
    [ToolboxItem(false)]
    public class BarManager : Component, ISupportInitialize
    {
        Control form;
        int initCount;
        bool built;
        BarItemLink highlighted;
        ShortcutFilter filter;

        public BarManager() { Bars = new BarCollection(this); DockControls = new BarDockControlCollection(this); Items = new BarManagerItems(this); RepositoryItems = new List<RepositoryItem>(); }
        public BarManager(IContainer container) : this() { if (container != null) container.Add(this); }

        public bool AllowCustomization { get; set; } = true;
        public bool AllowMoveBarOnToolbar { get; set; } = true;
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowShowToolbarsPopup { get; set; } = true;
        public bool DockingEnabled { get; set; } = true;
        public bool UseAltKeyForMenu { get; set; } = true;
        public bool UseF10KeyForMenu { get; set; } = true;
        public BarCollection Bars { get; }
        public BarDockControlCollection DockControls { get; }
        public BarManagerItems Items { get; }
        public List<RepositoryItem> RepositoryItems { get; }
        /// <summary>ImageList or ImageCollection used by ImageIndex.</summary>
        public object Images { get; set; }
        public object LargeImages { get; set; }
        internal virtual object LargeImagesCore { get { return LargeImages; } }
        public int MaxItemId { get; set; }
        public Bar StatusBar { get; set; }
        public ToolTipController ToolTipController { get; set; }
        public Control Form
        {
            get { return form; }
            set { form = value; if (initCount == 0 && built) Build(); }
        }
        public bool IsLoading { get { return initCount > 0; } }

        public event HighlightedLinkChangedEventHandler HighlightedLinkChanged;

        public void BeginInit() { initCount++; }
        public void EndInit()
        {
            if (initCount > 0) initCount--;
            if (initCount == 0) Build();
        }
        public void ForceInitialize() { Build(); }

        /// <summary>Opens the menu when the control is right-clicked.</summary>
        public void SetPopupContextMenu(Control control, PopupMenu menu)
        {
            if (control == null) return;
            control.MouseUp -= ContextMouseUp;
            if (menu == null) { contextMenus.Remove(control); return; }
            contextMenus[control] = menu;
            control.MouseUp += ContextMouseUp;
        }
        public PopupMenu GetPopupContextMenu(Control control) { PopupMenu m; return control != null && contextMenus.TryGetValue(control, out m) ? m : null; }
        readonly Dictionary<Control, PopupMenu> contextMenus = new Dictionary<Control, PopupMenu>();
        void ContextMouseUp(object sender, MouseEventArgs e)
        {
            PopupMenu m;
            if (e.Button == MouseButtons.Right && contextMenus.TryGetValue((Control)sender, out m))
                m.ShowPopup(Control.MousePosition);
        }

        internal void SetHighlighted(BarItemLink link)
        {
            if (link == highlighted) return;
            var prev = highlighted;
            highlighted = link;
            HighlightedLinkChanged?.Invoke(this, new HighlightedLinkChangedEventArgs(link, prev));
        }

        /// <summary>Puts every bar into the dock control of its side as a tool strip.</summary>
        internal virtual void Build()
        {
            built = true;
            foreach (Bar bar in Bars)
            {
                if (bar.Strip != null || bar.DockStyle == BarDockStyle.None || bar.DockStyle == BarDockStyle.Standalone) continue;
                var dock = FindDockControl(bar.DockStyle);
                if (dock == null) continue;
                ToolStrip strip = bar == StatusBar ? new StatusStrip { SizingGrip = false } : new ToolStrip();
                strip.GripStyle = ToolStripGripStyle.Hidden;
                strip.Dock = DockStyle.None;
                strip.AutoSize = true;
                strip.Tag = bar;
                strip.Visible = bar.Visible;
                if (bar.DockStyle == BarDockStyle.Left || bar.DockStyle == BarDockStyle.Right)
                    strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
                new LinkBinder(bar.ItemLinks, strip.Items, strip, false, false);
                bar.Strip = strip;
                dock.Controls.Add(strip);
            }
            foreach (BarDockControl d in DockControls) d.UpdateSize();
            ShortcutsChanged();
        }

        BarDockControl FindDockControl(BarDockStyle style)
        {
            DockStyle want = style == BarDockStyle.Left ? DockStyle.Left : style == BarDockStyle.Right ? DockStyle.Right
                : style == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
            foreach (BarDockControl d in DockControls) if (d.Dock == want) return d;
            if (form == null) return null;
            var created = new BarDockControl { Dock = want };
            DockControls.Add(created);
            form.Controls.Add(created);
            return created;
        }

        internal void ShortcutsChanged()
        {
            if (filter != null || !built || Items.All(i => !i.ItemShortcut.IsExist)) return;
            filter = new ShortcutFilter(this);
            Application.AddMessageFilter(filter);
        }

        internal bool ProcessShortcut(Keys keys)
        {
            foreach (var item in Items.ToArray())
                if (item.ItemShortcut.Key == keys && item.ItemShortcut.IsExist && item.Enabled && item.IsVisible)
                {
                    item.PerformClick();
                    return true;
                }
            return false;
        }

        sealed class ShortcutFilter : IMessageFilter
        {
            readonly BarManager owner;
            public ShortcutFilter(BarManager owner) { this.owner = owner; }
            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg != 0x100 && m.Msg != 0x104) return false;
                var host = owner.form;
                if (host == null || host.IsDisposed) return false;
                var target = Control.FromChildHandle(m.HWnd);
                if (target == null) return false;
                var f1 = target.FindForm(); var f2 = host as Form ?? host.FindForm();
                if (f1 == null || f1 != f2) return false;
                var keys = (Keys)(int)m.WParam & Keys.KeyCode | Control.ModifierKeys;
                return owner.ProcessShortcut(keys);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && filter != null) { Application.RemoveMessageFilter(filter); filter = null; }
            base.Dispose(disposing);
        }
    }

    public class BarCollection : IEnumerable<Bar>
    {
        readonly List<Bar> list = new List<Bar>();
        readonly BarManager manager;
        internal BarCollection(BarManager manager) { this.manager = manager; }
        public int Count { get { return list.Count; } }
        public Bar this[int index] { get { return list[index]; } }
        public Bar this[string name] { get { return list.FirstOrDefault(b => b.BarName == name); } }
        public void Add(Bar bar) { if (!list.Contains(bar)) { list.Add(bar); bar.Manager = manager; } }
        public void AddRange(Bar[] bars) { foreach (var b in bars) Add(b); }
        public void Remove(Bar bar) { if (list.Remove(bar)) { if (bar.Strip != null) { bar.Strip.Dispose(); bar.Strip = null; } bar.Manager = null; } }
        public IEnumerator<Bar> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class BarDockControlCollection : IEnumerable<BarDockControl>
    {
        readonly List<BarDockControl> list = new List<BarDockControl>();
        readonly BarManager manager;
        internal BarDockControlCollection(BarManager manager) { this.manager = manager; }
        public int Count { get { return list.Count; } }
        public BarDockControl this[int index] { get { return list[index]; } }
        public void Add(BarDockControl control) { if (!list.Contains(control)) { list.Add(control); control.Manager = manager; } }
        public IEnumerator<BarDockControl> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class BarManagerItems : IEnumerable<BarItem>
    {
        readonly List<BarItem> list = new List<BarItem>();
        readonly BarManager manager;
        internal BarManagerItems(BarManager manager) { this.manager = manager; }
        public int Count { get { return list.Count; } }
        public BarItem this[int index] { get { return list[index]; } }
        public BarItem this[string name] { get { return list.FirstOrDefault(i => i.Name == name); } }
        public void Add(BarItem item)
        {
            if (item == null || list.Contains(item)) return;
            list.Add(item);
            item.Manager = manager;
            if (item.Id == 0 && manager.MaxItemId > 0) item.Id = manager.MaxItemId;
            if (item.Id >= manager.MaxItemId) manager.MaxItemId = item.Id + 1;
            if (item.ItemShortcut.IsExist) manager.ShortcutsChanged();
        }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public void Remove(BarItem item) { if (item != null && list.Remove(item) && item.Manager == manager) item.Manager = null; }
        public bool Contains(BarItem item) { return list.Contains(item); }
        public IEnumerator<BarItem> GetEnumerator() { return list.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>Base of popup menus and popup control containers.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public abstract class PopupControl : Component
    {
        public abstract void ShowPopup(Point screenPoint);
        public abstract void HidePopup();
        public virtual bool Visible { get { return false; } }
    }

    /// <summary>A context menu built from its item links.</summary>
    public class PopupMenu : PopupControl, ISupportInitialize
    {
        ContextMenuStrip menu;
        readonly List<ToolStripDropDownItem> attachedTo = new List<ToolStripDropDownItem>();
        public PopupMenu() { ItemLinks = new BarItemLinkCollection(this, true); LinksPersistInfo = new LinksInfo(ItemLinks); }
        public PopupMenu(IContainer container) : this() { if (container != null) container.Add(this); }
        public PopupMenu(BarManager manager) : this() { Manager = manager; }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo { get; }
        public BarManager Manager { get; set; }
        public DevExpress.XtraBars.Ribbon.RibbonControl Ribbon { get; set; }
        public string Name { get; set; }
        public BarItemLink AddItem(BarItem item) { return ItemLinks.Add(item); }
        public void AddItems(BarItem[] items) { foreach (var i in items) AddItem(i); }

        /// <summary>Raised before the menu opens; setting Cancel keeps it closed.</summary>
        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public override bool Visible { get { return menu != null && menu.Visible || attachedTo.Any(o => o.DropDown.Visible); } }

        internal bool RaiseOpening()
        {
            var ce = new CancelEventArgs();
            BeforePopup?.Invoke(this, ce);
            if (ce.Cancel) return false;
            Popup?.Invoke(this, EventArgs.Empty);
            return true;
        }
        internal void RaiseCloseUp() { CloseUp?.Invoke(this, EventArgs.Empty); }

        internal ContextMenuStrip Menu
        {
            get
            {
                if (menu == null)
                {
                    menu = new ContextMenuStrip();
                    new LinkBinder(ItemLinks, menu.Items, menu, true, false);
                    menu.Closed += (s, e) => RaiseCloseUp();
                    ExtendMenu(menu);
                }
                return menu;
            }
        }
        internal virtual void ExtendMenu(ContextMenuStrip m) { }

        /// <summary>Shows the menu at a screen point.</summary>
        public override void ShowPopup(Point screenPoint)
        {
            if (!RaiseOpening()) return;
            Menu.Show(screenPoint);
        }
        public void ShowPopup(BarManager manager, Point screenPoint) { if (Manager == null) Manager = manager; ShowPopup(screenPoint); }
        public override void HidePopup() { if (menu != null && menu.Visible) menu.Close(); attachedTo.ForEach(o => o.HideDropDown()); }

        /// <summary>Makes the drop-down of a button or menu item show this menu's links.</summary>
        internal void AttachTo(ToolStripDropDownItem owner)
        {
            attachedTo.Add(owner);
            new LinkBinder(ItemLinks, owner.DropDownItems, owner, true, false);
            owner.DropDownOpening += (s, e) => RaiseOpening();
            owner.DropDownClosed += (s, e) => RaiseCloseUp();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing && menu != null) { menu.Dispose(); menu = null; }
            base.Dispose(disposing);
        }
    }

    /// <summary>A panel of controls shown as a popup.</summary>
    [ToolboxItem(false)]
    public class PopupControlContainer : Panel, ISupportInitialize
    {
        ToolStripDropDown dropDown;
        public void BeginInit() { }
        public void EndInit() { }
        ToolStripControlHost host;
        public PopupControlContainer() { Appearance = new AppearanceObject(); Visible = false; }
        public PopupControlContainer(IContainer container) : this() { if (container != null) container.Add(this); }
        public AppearanceObject Appearance { get; }
        public new DevExpress.XtraEditors.Controls.BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; base.BorderStyle = value == DevExpress.XtraEditors.Controls.BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        DevExpress.XtraEditors.Controls.BorderStyles borderStyle;
        public DevExpress.XtraBars.Ribbon.RibbonControl Ribbon { get; set; }
        public BarManager Manager { get; set; }

        internal ToolStripControlHost Host
        {
            get
            {
                if (host == null)
                {
                    if (Parent != null) Parent.Controls.Remove(this);
                    Visible = true;
                    host = new ToolStripControlHost(this) { AutoSize = false, Size = Size, Margin = Padding.Empty, Padding = Padding.Empty };
                }
                return host;
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Appearance.Options.UseBackColor && !Appearance.BackColor.IsEmpty)
                using (var b = new SolidBrush(Appearance.BackColor)) e.Graphics.FillRectangle(b, ClientRectangle);
            else base.OnPaintBackground(e);
        }

        public void ShowPopup(Point screenPoint)
        {
            if (dropDown == null) { dropDown = new ToolStripDropDown { Padding = Padding.Empty }; dropDown.Items.Add(Host); }
            dropDown.Show(screenPoint);
        }
        public void HidePopup() { if (dropDown != null) dropDown.Close(); }
    }

    /// <summary>Keeps a tool strip item collection in step with a link collection.</summary>
    internal sealed class LinkBinder
    {
        static int clickDepth;
        static readonly List<LinkBinder> pending = new List<LinkBinder>();

        readonly BarItemLinkCollection links;
        readonly ToolStripItemCollection target;
        readonly bool inMenu, large;
        readonly List<ToolStripItem> created = new List<ToolStripItem>();
        readonly ToolStripItem anchor;
        bool detached;

        /// <summary>
        /// Binds the links into target, as one contiguous run: right after anchor when given,
        /// else where the previous run was (first build: at the end).
        /// </summary>
        public LinkBinder(BarItemLinkCollection links, ToolStripItemCollection target, object lifetimeOwner, bool inMenu, bool large, ToolStripItem anchor = null)
        {
            this.links = links; this.target = target; this.inMenu = inMenu; this.large = large; this.anchor = anchor;
            links.Changed += OnLinksChanged;
            var c = lifetimeOwner as Component;
            if (c != null) c.Disposed += (s, e) => { detached = true; links.Changed -= OnLinksChanged; };
            Rebuild();
        }

        /// <summary>Runs a click; menus changed by its handlers are rebuilt after it returns.</summary>
        public static void RunClick(Action click)
        {
            clickDepth++;
            try { click(); }
            finally
            {
                if (--clickDepth == 0 && pending.Count > 0)
                {
                    var todo = pending.ToArray(); pending.Clear();
                    Action rebuild = () => { foreach (var b in todo) if (!b.detached) b.Rebuild(); };
                    rebuild();
                }
            }
        }

        void OnLinksChanged(object sender, EventArgs e)
        {
            if (detached) return;
            if (clickDepth > 0) { if (!pending.Contains(this)) pending.Add(this); return; }
            Rebuild();
        }

        int insertAt;

        public void Rebuild()
        {
            insertAt = anchor != null ? target.IndexOf(anchor) + 1 : created.Count > 0 ? target.IndexOf(created[0]) : target.Count;
            if (insertAt < 0) insertAt = target.Count;
            foreach (var v in created) { target.Remove(v); v.Dispose(); }
            created.Clear();
            bool any = false;
            foreach (var link in links)
            {
                if (link.BeginGroup && any) Add(new ToolStripSeparator());
                Add(link.Item.CreateView(link, inMenu, large));
                if (link.Item.IsVisible) any = true;
            }
        }

        void Add(ToolStripItem v) { created.Add(v); target.Insert(Math.Min(insertAt++, target.Count), v); }
    }

    internal static class ImageHelper
    {
        public static Image Get(object images, int index)
        {
            if (images == null || index < 0) return null;
            var il = images as ImageList;
            if (il != null) return index < il.Images.Count ? il.Images[index] : null;
            var ic = images as ImageCollection;
            if (ic != null) return index < ic.Images.Count ? ic.Images[index] : null;
            var list = images as IList;
            if (list != null) return index < list.Count ? list[index] as Image : null;
            return null;
        }
    }
}

// The program names these namespaces in using directives only; an internal marker keeps each
// namespace present.
namespace DevExpress.XtraBars.Docking
{
    internal static class NamespaceMarker { }
}

namespace DevExpress.XtraBars.Commands
{
    internal static class NamespaceMarker { }
}
