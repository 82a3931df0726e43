using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Cydemex.DirectAccess.UI.Forms
{
    /// <summary>
    /// The small "please wait" window BackgroundThreadStatusDialog runs on its own thread while a
    /// long operation goes on: a marquee bar under the operation's description (Message).
    /// </summary>
    public class FormGenericWait : XtraForm
    {
        private readonly LabelControl _label = new LabelControl();
        private readonly ProgressBar _progress = new ProgressBar();

        public FormGenericWait()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(320, 76);
            _label.AutoSizeMode = LabelAutoSizeMode.None;
            _label.SetBounds(12, 12, 296, 22);
            _progress.Style = ProgressBarStyle.Marquee;
            _progress.SetBounds(12, 42, 296, 18);
            Controls.Add(_label);
            Controls.Add(_progress);
        }

        /// <summary>The description of the operation being waited for.</summary>
        public string Message
        {
            get { return _label.Text; }
            set { _label.Text = value; Text = value; }
        }
    }
}
