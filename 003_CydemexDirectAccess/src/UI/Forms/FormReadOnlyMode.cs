/*
 * Warning dialog for read-only mode. On load, the designer's title is used as a format string
 * filled with a menu-item text, and DontShow exposes the checkbox state to the caller.
 */
using System;
using System.Windows.Forms;
using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess.UI.Forms
{
    public partial class FormReadOnlyMode : DevExpress.XtraEditors.XtraForm
    {
        public bool DontShow
        {
            get { return chkDontShow.Checked; }
        }

        public FormReadOnlyMode()
        {
            InitializeComponent();
            this.Icon = Helpers.GraphicsBank.MainIcon16;
        }
        
        private void FormReadOnlyMode_Load(object sender, EventArgs e)
        {
            this.Text = string.Format(this.Text, MessageBank.FormUpgradeReadMode_MenuItem);
        }

        private void chkDontShow_CheckedChanged(object sender, EventArgs e)
        {
        }

    }
}
