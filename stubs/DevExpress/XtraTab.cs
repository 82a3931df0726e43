// Stand-in for the DevExpress library (DevExpress.XtraTab: tab control and tab pages), built on
// plain Windows Forms. Only the members the program uses.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    /// <summary>A tab page; its Image is shown in the tab header.</summary>
    public class XtraTabPage : TabPage
    {
        private Image _image;

        public XtraTabPage() { UseVisualStyleBackColor = true; }

        public Image Image
        {
            get => _image;
            set
            {
                _image = value;
                (Parent as XtraTabControl)?.UpdatePageImage(this);
            }
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>A tab control; SelectedTabPage/SelectedTabPageIndex select a page and raise SelectedPageChanged.</summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private XtraTabPage _pendingSelection;
        private XtraTabPage _lastPage;
        private ToolTipController _toolTipController;

        public XtraTabControl()
        {
            ImageList = new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
        }

        public XtraTabPage SelectedTabPage
        {
            get => SelectedTab as XtraTabPage;
            set
            {
                if (value != null && !TabPages.Contains(value)) { _pendingSelection = value; return; }
                SelectedTab = value;
                // Before its handle exists the tab control changes the page without telling.
                RaiseIfPageChanged();
            }
        }

        public int SelectedTabPageIndex
        {
            get => SelectedIndex;
            set { if (value >= 0 && value < TabPages.Count) SelectedIndex = value; }
        }

        public ToolTipController ToolTipController
        {
            get => _toolTipController;
            set { _toolTipController?.Detach(this); _toolTipController = value; _toolTipController?.Attach(this); }
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public event TabPageChangedEventHandler SelectedPageChanged;

        public void BeginInit() { }
        public void EndInit() { }

        // ImageList's collection cannot look an image up (IndexOf is not supported), so the index
        // each page image got is kept here.
        private readonly Dictionary<Image, int> _pageImageIndexes = new Dictionary<Image, int>();

        internal void UpdatePageImage(XtraTabPage page)
        {
            if (page.Image == null) { page.ImageIndex = -1; return; }
            int i;
            if (!_pageImageIndexes.TryGetValue(page.Image, out i))
            {
                ImageList.Images.Add(page.Image);
                i = ImageList.Images.Count - 1;
                _pageImageIndexes[page.Image] = i;
            }
            page.ImageIndex = i;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is XtraTabPage page)
            {
                UpdatePageImage(page);
                if (_pendingSelection == page)
                {
                    _pendingSelection = null;
                    SelectedTab = page;
                }
            }
            if (_lastPage == null) _lastPage = SelectedTab as XtraTabPage;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            RaiseIfPageChanged();
        }

        private void RaiseIfPageChanged()
        {
            var page = SelectedTab as XtraTabPage;
            if (page == _lastPage) return;
            var prev = _lastPage;
            _lastPage = page;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, page));
        }
    }
}
