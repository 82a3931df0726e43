/*
 * A fixed, topmost notice dialog: on load its title, taken from resources as a format pattern,
 * gets one name filled in, and DontShow exposes the checkbox state to the caller.
 */
using System;
using System.Windows.Forms;

namespace Cydemex.DirectAccess.UI.Forms
{
    public partial class FormPhraseExpressActive : DevExpress.XtraEditors.XtraForm
    {
        public FormPhraseExpressActive()
        {
            InitializeComponent();
            this.Icon = Cydemex.DirectAccess.Resources.GlobalResources.MainIcon16;
        }

        public bool DontShow { get { return checkDontShow.Checked; } }

        private void FormPhraseExpressActive_Load(object sender, EventArgs e)
        {
            string PhraseExpress = global::A.DL.B(43144);
            // The resource title must use only the {0} placeholder; a higher index would make
            // string.Format throw a FormatException.
            this.Text = string.Format(this.Text, PhraseExpress);
        }
    }
}
