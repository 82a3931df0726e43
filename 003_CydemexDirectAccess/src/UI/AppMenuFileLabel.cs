using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Cydemex.DirectAccess.UI
{
    /// <summary>
    /// One entry of the application menu's recent-files list (MruArrayList): the number caption, the
    /// file's name and glyph; the image switches to SelectedImage while the mouse is over it, and a
    /// click raises LabelClick.
    /// </summary>
    public class AppMenuFileLabel : LabelControl
    {
        private string _caption = string.Empty;
        private string _fileText = string.Empty;
        private Image _image;
        private Image _selectedImage;

        public event EventHandler LabelClick;

        public AppMenuFileLabel()
        {
            Cursor = Cursors.Hand;
            Padding = new Padding(2);
        }

        public string Caption { get { return _caption; } set { _caption = value ?? string.Empty; Refresh(); } }
        public override string Text { get { return _fileText; } set { _fileText = value ?? string.Empty; Refresh(); } }
        public Image Glyph { get; set; }
        public bool ShowCheckButton { get; set; }
        public bool AutoHeight { get { return AutoSize; } set { AutoSize = value; } }
        public new Image Image { get { return _image; } set { _image = value; base.Image = value; } }
        public Image SelectedImage { get { return _selectedImage; } set { _selectedImage = value; } }

        public override void Refresh()
        {
            base.Text = _caption.Length > 0 ? _caption + "  " + _fileText : _fileText;
            base.Refresh();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            if (_selectedImage != null) base.Image = _selectedImage;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            base.Image = _image;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (LabelClick != null) LabelClick(this, e);
        }
    }
}
