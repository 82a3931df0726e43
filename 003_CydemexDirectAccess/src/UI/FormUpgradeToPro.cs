/*
 * Dialog that offers the Pro version. SetMessage replaces the label text, and clicking the picture
 * opens the Pro comparison page through FileSystemHelper and then closes the dialog.
 */
using System;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess.UI
{
    public partial class FormUpgradeToPro : DevExpress.XtraEditors.XtraForm
    {
        public FormUpgradeToPro()
        {
            InitializeComponent();
        }

        public void SetMessage(string message)
        {
            this.labelControl1.Text = message;
        }

        void OpenBrowser()
        {
            FileSystemHelper.OpenProComparisonUrl();
            this.Close();
        }

        private void picProVersion_Click(object sender, EventArgs e)
        {
            OpenBrowser();
        }        
    }
}
