// Stand-in for the DevExpress library (DevExpress.XtraBars.Ribbon: ribbon form, ribbon control,
// pages, page groups, status bar, application menu), built on plain Windows Forms: the ribbon is a
// tab strip whose pages hold one tool strip each, the application menu a drop-down menu.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    [Flags]
    public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, MacOffice, TabletOffice }
    public enum RibbonQuickAccessToolbarLocation { Default, Above, Below, Hidden }

    public delegate void RibbonCustomizationMenuEventHandler(object sender, RibbonCustomizationMenuEventArgs e);

    public class RibbonCustomizationMenuEventArgs : EventArgs
    {
        public RibbonCustomizationMenuEventArgs(BarItemLink link) { Link = link; ShowCustomizationMenu = true; }
        public BarItemLink Link { get; }
        public bool ShowCustomizationMenu { get; set; }
    }

    /// <summary>The main window of a ribbon application.</summary>
    public class RibbonForm : DevExpress.XtraEditors.XtraForm
    {
        public RibbonForm() { }
        RibbonControl ribbon;
        /// <summary>The ribbon set by the designer, else the first ribbon control among the form's controls.</summary>
        public RibbonControl Ribbon { get { return ribbon ?? Controls.OfType<RibbonControl>().FirstOrDefault(); } set { ribbon = value; } }
        /// <summary>The status bar set by the designer.</summary>
        public RibbonStatusBar StatusBar { get; set; }
    }

    /// <summary>The bar manager behind a ribbon: its items and highlight events.</summary>
    public class RibbonBarManager : BarManager
    {
        internal RibbonBarManager(RibbonControl ribbon) { Ribbon = ribbon; }
        public RibbonControl Ribbon { get; }
        internal override object LargeImagesCore { get { return Ribbon.LargeImages; } }
        internal override void Build() { }
    }

    public class RibbonPageCollection : IEnumerable<RibbonPage>
    {
        readonly List<RibbonPage> list = new List<RibbonPage>();
        readonly RibbonControl ribbon;
        internal RibbonPageCollection(RibbonControl ribbon) { this.ribbon = ribbon; }
        public int Count { get { return list.Count; } }
        public RibbonPage this[int index] { get { return list[index]; } }
        public RibbonPage this[string text] { get { return list.FirstOrDefault(p => p.Text == text); } }
        public void Add(RibbonPage page) { if (!list.Contains(page)) { list.Add(page); page.Ribbon = ribbon; ribbon.RebuildPages(); } }
        public void AddRange(RibbonPage[] pages) { foreach (var p in pages) if (!list.Contains(p)) { list.Add(p); p.Ribbon = ribbon; } ribbon.RebuildPages(); }
        public void Remove(RibbonPage page) { if (list.Remove(page)) { page.Ribbon = null; ribbon.RebuildPages(); } }
        public IEnumerator<RibbonPage> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public class RibbonPageGroupCollection : IEnumerable<RibbonPageGroup>
    {
        readonly List<RibbonPageGroup> list = new List<RibbonPageGroup>();
        readonly RibbonPage page;
        internal RibbonPageGroupCollection(RibbonPage page) { this.page = page; }
        public int Count { get { return list.Count; } }
        public RibbonPageGroup this[int index] { get { return list[index]; } }
        public void Add(RibbonPageGroup group) { if (!list.Contains(group)) { list.Add(group); group.Page = page; page.OnChanged(); } }
        public void AddRange(RibbonPageGroup[] groups) { foreach (var g in groups) Add(g); }
        public void Remove(RibbonPageGroup group) { if (list.Remove(group)) { group.Page = null; page.OnChanged(); } }
        public IEnumerator<RibbonPageGroup> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>One tab of the ribbon; its groups are shown side by side on one tool strip.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class RibbonPage : Component
    {
        string text = string.Empty;
        bool visible = true;
        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }
        public RibbonPage(string text) : this() { Text = text; }
        public RibbonPageGroupCollection Groups { get; }
        public string Name { get; set; }
        [Localizable(true)]
        public string Text { get { return text; } set { text = value ?? string.Empty; if (TabPage != null) TabPage.Text = text; } }
        public bool Visible { get { return visible; } set { visible = value; if (Ribbon != null) Ribbon.RebuildPages(); } }
        public object Tag { get; set; }
        public RibbonControl Ribbon { get; internal set; }
        internal TabPage TabPage;
        internal void OnChanged() { if (Ribbon != null) Ribbon.RebuildPage(this); }
        public override string ToString() { return Text; }
    }

    /// <summary>A captioned group of item links on a ribbon page.</summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class RibbonPageGroup : Component
    {
        string text = string.Empty;
        bool visible = true;
        public RibbonPageGroup() { ItemLinks = new BarItemLinkCollection(this, false); }
        public RibbonPageGroup(string text) : this() { Text = text; }
        public BarItemLinkCollection ItemLinks { get; }
        public string Name { get; set; }
        [Localizable(true)]
        public string Text { get { return text; } set { text = value ?? string.Empty; if (Page != null) Page.OnChanged(); } }
        public bool Visible { get { return visible; } set { visible = value; if (Page != null) Page.OnChanged(); } }
        public bool ShowCaptionButton { get; set; } = true;
        public RibbonPage Page { get; internal set; }
        public override string ToString() { return Text; }
    }

    public class RibbonQuickAccessToolbar
    {
        internal RibbonQuickAccessToolbar() { ItemLinks = new BarItemLinkCollection(this, false); }
        public bool ShowCustomizeItem { get; set; } = true;
        public BarItemLinkCollection ItemLinks { get; }
    }

    /// <summary>
    /// The ribbon: an application button with its menu and the page header links on top, below
    /// them a tab strip with one tool strip per page.
    /// </summary>
    [ToolboxItem(false)]
    public class RibbonControl : Control, ISupportInitialize
    {
        readonly ToolStrip header;
        readonly ToolStripDropDownButton appButton;
        readonly TabControl tabs;
        readonly Dictionary<RibbonPage, LinkBinderGroup> pageStrips = new Dictionary<RibbonPage, LinkBinderGroup>();
        PopupControl appMenu;
        RibbonStatusBar statusBar;
        int initCount;

        public RibbonControl()
        {
            Manager = new RibbonBarManager(this);
            Pages = new RibbonPageCollection(this);
            PageHeaderItemLinks = new BarItemLinkCollection(this, false);
            Toolbar = new RibbonQuickAccessToolbar();
            Categories = new List<BarManagerCategory>();
            ExpandCollapseItem = new BarButtonItem { Visibility = BarItemVisibility.Never };
            ExpandCollapseItem.ItemClick += (s, e) => Minimized = !Minimized;

            header = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
            appButton = new ToolStripDropDownButton { Text = "\u2261", DisplayStyle = ToolStripItemDisplayStyle.Text, Available = false };
            header.Items.Add(appButton);
            new LinkBinder(PageHeaderItemLinks, header.Items, header, false, false, appButton);
            tabs = new TabControl { Dock = DockStyle.Fill };
            Controls.Add(tabs);
            Controls.Add(header);
            Dock = DockStyle.Top;
            UpdateHeight();
        }

        public RibbonBarManager Manager { get; }
        public RibbonPageCollection Pages { get; }
        public BarManagerItems Items { get { return Manager.Items; } }
        public List<RepositoryItem> RepositoryItems { get { return Manager.RepositoryItems; } }
        public List<BarManagerCategory> Categories { get; }
        public BarItemLinkCollection PageHeaderItemLinks { get; }
        public RibbonQuickAccessToolbar Toolbar { get; }
        /// <summary>Hidden button that folds the page area; kept as item 0 by the designer.</summary>
        public BarButtonItem ExpandCollapseItem { get; }
        public object Images { get { return Manager.Images; } set { Manager.Images = value; } }
        public object LargeImages { get; set; }
        public int MaxItemId { get { return Manager.MaxItemId; } set { Manager.MaxItemId = value; } }
        public RibbonControlStyle RibbonStyle { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; } = true;
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }
        public ToolTipController ToolTipController { get { return Manager.ToolTipController; } set { Manager.ToolTipController = value; } }
        public event RibbonCustomizationMenuEventHandler ShowCustomizationMenu;

        public RibbonStatusBar StatusBar
        {
            get { return statusBar; }
            set { statusBar = value; if (value != null && value.Ribbon != this) value.Ribbon = this; }
        }

        /// <summary>The menu opened by the application button (an ApplicationMenu or PopupMenu).</summary>
        public PopupControl ApplicationButtonDropDownControl
        {
            get { return appMenu; }
            set
            {
                appMenu = value;
                appButton.DropDownItems.Clear();
                var menu = value as PopupMenu;
                appButton.Available = menu != null;
                if (menu != null)
                {
                    var app = menu as ApplicationMenu;
                    if (app != null) app.Ribbon = this;
                    menu.AttachTo(appButton);
                    if (app != null) app.AttachPanes(appButton);
                }
            }
        }

        public RibbonPage SelectedPage
        {
            get { var t = tabs.SelectedTab; return t == null ? null : t.Tag as RibbonPage; }
            set { if (value != null && value.TabPage != null) tabs.SelectedTab = value.TabPage; }
        }
        public event EventHandler SelectedPageChanged
        {
            add { tabs.SelectedIndexChanged += value; }
            remove { tabs.SelectedIndexChanged -= value; }
        }

        bool minimized;
        public bool Minimized { get { return minimized; } set { minimized = value; UpdateHeight(); } }

        public void BeginInit() { initCount++; Manager.BeginInit(); }
        public void EndInit()
        {
            Manager.EndInit();
            if (initCount > 0) initCount--;
            if (initCount == 0) RebuildPages();
        }
        public void ForceInitialize() { RebuildPages(); }

        internal void RaiseShowCustomizationMenu(BarItemLink link)
        {
            var e = new RibbonCustomizationMenuEventArgs(link);
            ShowCustomizationMenu?.Invoke(this, e);
        }

        internal void RebuildPages()
        {
            if (initCount > 0) return;
            tabs.SuspendLayout();
            var selected = SelectedPage;
            foreach (var p in pageStrips.Keys.ToArray()) if (!Pages.Contains(p) || !p.Visible) RemovePage(p);
            int index = 0;
            foreach (var page in Pages)
            {
                if (!page.Visible) continue;
                if (page.TabPage == null)
                {
                    page.TabPage = new TabPage(page.Text) { Tag = page, Padding = Padding.Empty };
                    RebuildPage(page);
                }
                if (tabs.TabPages.IndexOf(page.TabPage) != index)
                {
                    tabs.TabPages.Remove(page.TabPage);
                    tabs.TabPages.Insert(index, page.TabPage);
                }
                index++;
            }
            tabs.ResumeLayout();
            if (selected != null) SelectedPage = selected;
            UpdateHeight();
        }

        void RemovePage(RibbonPage p)
        {
            LinkBinderGroup g;
            if (pageStrips.TryGetValue(p, out g)) { g.Strip.Dispose(); pageStrips.Remove(p); }
            if (p.TabPage != null) { tabs.TabPages.Remove(p.TabPage); p.TabPage.Dispose(); p.TabPage = null; }
        }

        /// <summary>Lays out a page's groups on one tool strip, a separator between groups.</summary>
        internal void RebuildPage(RibbonPage page)
        {
            if (page.TabPage == null || initCount > 0) return;
            LinkBinderGroup old;
            if (pageStrips.TryGetValue(page, out old)) { old.Strip.Dispose(); pageStrips.Remove(page); }
            var strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Fill, ImageScalingSize = new Size(16, 16) };
            foreach (var group in page.Groups)
            {
                if (!group.Visible) continue;
                if (strip.Items.Count > 0) strip.Items.Add(new ToolStripSeparator());
                var caption = new ToolStripLabel(group.Text) { ForeColor = SystemColors.GrayText };
                strip.Items.Add(caption);
                new LinkBinder(group.ItemLinks, strip.Items, strip, false, false, caption);
            }
            page.TabPage.Controls.Add(strip);
            pageStrips[page] = new LinkBinderGroup(strip);
            UpdateHeight();
        }

        void UpdateHeight()
        {
            int stripHeight = 0;
            foreach (var g in pageStrips.Values) stripHeight = Math.Max(stripHeight, g.Strip.PreferredSize.Height);
            if (stripHeight == 0) stripHeight = 25;
            int tabHeader = tabs.TabPages.Count > 0 ? tabs.DisplayRectangle.Top + 4 : 24;
            Height = header.PreferredSize.Height + (minimized ? tabHeader : tabHeader + stripHeight + 4);
        }

        sealed class LinkBinderGroup
        {
            public LinkBinderGroup(ToolStrip strip) { Strip = strip; }
            public readonly ToolStrip Strip;
        }

    }

    /// <summary>The status bar of a ribbon form: a status strip showing its item links.</summary>
    [ToolboxItem(false)]
    public class RibbonStatusBar : Control
    {
        readonly StatusStrip strip;
        RibbonControl ribbon;
        public RibbonStatusBar()
        {
            ItemLinks = new BarItemLinkCollection(this, false);
            strip = new StatusStrip { Dock = DockStyle.Fill, SizingGrip = false };
            new LinkBinder(ItemLinks, strip.Items, strip, false, false);
            Controls.Add(strip);
            Dock = DockStyle.Bottom;
            Height = strip.PreferredSize.Height;
        }
        public BarItemLinkCollection ItemLinks { get; }
        public RibbonControl Ribbon
        {
            get { return ribbon; }
            set { ribbon = value; if (value != null && value.StatusBar != this) value.StatusBar = this; }
        }
    }

    /// <summary>The menu of the ribbon's application button, with optional side and bottom panes.</summary>
    public class ApplicationMenu : PopupMenu
    {
        public ApplicationMenu() { }
        public ApplicationMenu(IContainer container) : base(container) { }
        public PopupControlContainer BottomPaneControlContainer { get; set; }
        public PopupControlContainer RightPaneControlContainer { get; set; }
        public bool ShowRightPane { get; set; }

        internal override void ExtendMenu(ContextMenuStrip m) { AddPanes(m.Items, m); }

        internal void AttachPanes(ToolStripDropDownItem owner)
        {
            owner.DropDownOpening += (s, e) => AddPanes(owner.DropDownItems, owner);
        }

        void AddPanes(ToolStripItemCollection items, object owner)
        {
            var panes = new List<PopupControlContainer>();
            if (ShowRightPane && RightPaneControlContainer != null) panes.Add(RightPaneControlContainer);
            if (BottomPaneControlContainer != null) panes.Add(BottomPaneControlContainer);
            foreach (var p in panes)
            {
                var host = p.Host;
                if (!items.Contains(host)) { items.Add(new ToolStripSeparator()); items.Add(host); }
            }
        }
    }
}
