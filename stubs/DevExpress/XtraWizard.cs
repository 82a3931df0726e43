// Stand-in for the DevExpress library (DevExpress.XtraWizard: wizard control and pages), built on
// plain Windows Forms: a header (page title, description, image), the current page, and Help, Back,
// Next/Finish and Cancel buttons that raise the wizard's events. Only the members the program uses.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraWizard
{
    /// <summary>Base of the pages of a wizard.</summary>
    public class BaseWizardPage : Panel
    {
        private string _descriptionText = string.Empty;

        public BaseWizardPage() { Dock = DockStyle.Fill; }

        public string DescriptionText
        {
            get => _descriptionText;
            set { _descriptionText = value ?? string.Empty; (Parent as WizardControl)?.UpdateHeader(); }
        }

        public override string Text
        {
            get => base.Text;
            set { base.Text = value; (Parent as WizardControl)?.UpdateHeader(); }
        }

        public bool AllowNext { get; set; } = true;
        public bool AllowBack { get; set; } = true;
    }

    /// <summary>A wizard page with a header.</summary>
    public class WizardPage : BaseWizardPage
    {
    }

    public class WizardButtonClickEventArgs : EventArgs
    {
        public WizardButtonClickEventArgs(BaseWizardPage page) { Page = page; }
        public BaseWizardPage Page { get; }
        public bool Handled { get; set; }
    }

    public delegate void WizardButtonClickEventHandler(object sender, WizardButtonClickEventArgs e);

    public class WizardPageChangedEventArgs : EventArgs
    {
        public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public BaseWizardPage PrevPage { get; }
        public BaseWizardPage Page { get; }
    }

    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);

    public class WizardPageCollection : CollectionBase
    {
        private readonly WizardControl _owner;

        internal WizardPageCollection(WizardControl owner) { _owner = owner; }

        public BaseWizardPage this[int index] => (BaseWizardPage)List[index];

        public int Add(BaseWizardPage page) => List.Add(page);

        public void AddRange(BaseWizardPage[] pages)
        {
            if (pages == null) return;
            foreach (var p in pages) if (!List.Contains(p)) List.Add(p);
        }

        public int IndexOf(BaseWizardPage page) => List.IndexOf(page);
        public bool Contains(BaseWizardPage page) => List.Contains(page);

        protected override void OnInsertComplete(int index, object value) => _owner.OnPageAdded((BaseWizardPage)value);
        protected override void OnRemoveComplete(int index, object value) => _owner.OnPageRemoved((BaseWizardPage)value);
    }

    /// <summary>
    /// A wizard: shows one page at a time with Back, Next, Finish, Cancel and Help buttons. Finish and
    /// Cancel close the form it is on (unless the event's Cancel is set).
    /// </summary>
    public class WizardControl : Control, ISupportInitialize
    {
        private readonly Panel _header = new Panel { Dock = DockStyle.Top, Height = 64, BackColor = SystemColors.Window };
        private readonly Label _title = new Label { AutoSize = false, Font = new Font(Control.DefaultFont, FontStyle.Bold) };
        private readonly Label _description = new Label { AutoSize = false };
        private readonly PictureBox _headerImage = new PictureBox { SizeMode = PictureBoxSizeMode.CenterImage, Width = 56, Dock = DockStyle.Right };
        private readonly Panel _footer = new Panel { Dock = DockStyle.Bottom, Height = 44 };
        private readonly Button _help = new Button { Width = 75 };
        private readonly Button _back = new Button { Width = 75 };
        private readonly Button _next = new Button { Width = 75 };
        private readonly Button _cancel = new Button { Width = 75 };
        private BaseWizardPage _selected;
        private bool _initializing;

        public WizardControl()
        {
            Pages = new WizardPageCollection(this);
            _title.SetBounds(12, 8, 400, 18);
            _description.SetBounds(24, 28, 400, 32);
            _header.Controls.Add(_headerImage);
            _header.Controls.Add(_title);
            _header.Controls.Add(_description);
            _header.Resize += (s, e) =>
            {
                _title.Width = Math.Max(10, _header.Width - _headerImage.Width - 20);
                _description.Width = Math.Max(10, _header.Width - _headerImage.Width - 32);
            };
            foreach (var b in new[] { _help, _back, _next, _cancel }) _footer.Controls.Add(b);
            _footer.Resize += (s, e) => LayoutButtons();
            _help.Click += (s, e) => OnHelpClick();
            _back.Click += (s, e) => GoBack();
            _next.Click += (s, e) => GoNext();
            _cancel.Click += (s, e) => OnCancelClick();
            Controls.Add(_header);
            Controls.Add(_footer);
            UpdateButtons();
        }

        public WizardPageCollection Pages { get; }

        public Image HeaderImage { get => _headerImage.Image; set => _headerImage.Image = value; }

        public bool HelpVisible { get => _help.Visible; set { _help.Visible = value; LayoutButtons(); } }

        public string HelpText { get => _help.Text; set => _help.Text = value; }
        public string PreviousText { get; set; } = "< Back";
        public string NextText { get; set; } = "Next >";
        public string FinishText { get; set; } = "Finish";
        public string CancelText { get => _cancel.Text; set => _cancel.Text = value; }

        public BaseWizardPage SelectedPage
        {
            get => _selected;
            set
            {
                if (value == _selected || (value != null && !Pages.Contains(value))) return;
                var prev = _selected;
                _selected = value;
                foreach (BaseWizardPage p in Pages) p.Visible = p == value;
                value?.BringToFront();
                UpdateHeader();
                UpdateButtons();
                SelectedPageChanged?.Invoke(this, new WizardPageChangedEventArgs(prev, value));
            }
        }

        public int SelectedPageIndex => _selected == null ? -1 : Pages.IndexOf(_selected);

        public event WizardButtonClickEventHandler NextClick;
        public event WizardButtonClickEventHandler PrevClick;
        public event WizardButtonClickEventHandler HelpClick;
        public event CancelEventHandler FinishClick;
        public event CancelEventHandler CancelClick;
        public event WizardPageChangedEventHandler SelectedPageChanged;

        public void BeginInit() => _initializing = true;

        public void EndInit()
        {
            _initializing = false;
            if (_selected == null && Pages.Count > 0) SelectedPage = Pages[0];
            UpdateHeader();
            UpdateButtons();
        }

        internal void OnPageAdded(BaseWizardPage page)
        {
            if (page.Parent != this) Controls.Add(page);
            page.Visible = false;
            if (_selected == null && !_initializing) SelectedPage = page;
            else UpdateButtons();
        }

        internal void OnPageRemoved(BaseWizardPage page)
        {
            if (page.Parent == this) Controls.Remove(page);
            if (_selected == page) SelectedPage = Pages.Count > 0 ? Pages[0] : null;
            UpdateButtons();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is BaseWizardPage page)
            {
                page.Dock = DockStyle.Fill;
                page.BringToFront();
                if (!Pages.Contains(page)) Pages.Add(page);
            }
        }

        internal void UpdateHeader()
        {
            _title.Text = _selected?.Text ?? string.Empty;
            _description.Text = _selected?.DescriptionText ?? string.Empty;
        }

        private bool IsLast => _selected == null || Pages.IndexOf(_selected) == Pages.Count - 1;

        private void UpdateButtons()
        {
            int i = SelectedPageIndex;
            _back.Text = PreviousText;
            _next.Text = IsLast ? FinishText : NextText;
            if (string.IsNullOrEmpty(_cancel.Text)) _cancel.Text = "Cancel";
            if (string.IsNullOrEmpty(_help.Text)) _help.Text = "Help";
            _back.Enabled = i > 0 && (_selected?.AllowBack ?? true);
            _next.Enabled = _selected == null || _selected.AllowNext || IsLast;
            LayoutButtons();
        }

        private void LayoutButtons()
        {
            int y = (_footer.Height - 23) / 2, x = _footer.Width - 8;
            foreach (var b in new[] { _cancel, _next, _back })
            {
                x -= b.Width;
                b.SetBounds(x, y, b.Width, 23);
                x -= 6;
            }
            _help.SetBounds(8, y, _help.Width, 23);
        }

        public void GoNext()
        {
            if (_selected == null) return;
            if (IsLast) { OnFinishClick(); return; }
            var args = new WizardButtonClickEventArgs(_selected);
            NextClick?.Invoke(this, args);
            if (!args.Handled) SelectedPage = Pages[SelectedPageIndex + 1];
        }

        public void GoBack()
        {
            int i = SelectedPageIndex;
            if (i <= 0) return;
            var args = new WizardButtonClickEventArgs(_selected);
            PrevClick?.Invoke(this, args);
            if (!args.Handled) SelectedPage = Pages[i - 1];
        }

        protected virtual void OnFinishClick()
        {
            var args = new CancelEventArgs();
            FinishClick?.Invoke(this, args);
            if (args.Cancel) return;
            CloseForm(DialogResult.OK);
        }

        protected virtual void OnCancelClick()
        {
            var args = new CancelEventArgs();
            CancelClick?.Invoke(this, args);
            if (args.Cancel) return;
            CloseForm(DialogResult.Cancel);
        }

        protected virtual void OnHelpClick() => HelpClick?.Invoke(this, new WizardButtonClickEventArgs(_selected));

        private void CloseForm(DialogResult result)
        {
            Form form = FindForm();
            if (form == null) return;
            form.DialogResult = result;
            if (!form.Modal) form.Close();
        }
    }
}
