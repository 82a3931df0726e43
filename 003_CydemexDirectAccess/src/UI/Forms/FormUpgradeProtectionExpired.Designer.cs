using System;
using System.Windows.Forms;

namespace Cydemex.DirectAccess.UI.Forms
{
    public class FormUpgradeProtectionExpired : FormDialogBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnUpdate;
        private DevExpress.XtraEditors.SimpleButton btnContactSales;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnLicenseInformation;
        private DevExpress.XtraEditors.PictureEdit picExclamation;
        private DevExpress.XtraEditors.LabelControl info;
        private DevExpress.XtraEditors.LabelControl label1;
        private System.DateTime m_expireDate;

        public FormUpgradeProtectionExpired()
        {
            InitializeComponent();
            this.ShowButtonsPanel = false;
        }

        public DateTime ExpireDate
        {
            get { return m_expireDate; }
            set { m_expireDate = value; }
        }

        void btnContactSales_Click(object sender, EventArgs e)
        {
            Cydemex.DirectAccess.Helpers.FileSystemHelper.SendSupportEmail(Constants.EMAIL_UPGRADEPROTECTION);
        }

        void btnUpdate_Click(object sender, EventArgs e)
        {
            Cydemex.DirectAccess.Helpers.FileSystemHelper.OpenUpgradeURL();
        }

        void FormUpgradeProtectionExpired_Load(object sender, EventArgs e)
        {
            string txt = string.Format(global::Cydemex.DirectAccess.Properties.Resources.SupportPeriodExpired, this.ExpireDate.ToShortDateString(), Application.ProductVersion);
            this.label1.Text = "<b><size=+2>" + txt + "</size></b>";
        }

        void btnLicenseInformation_Click(object sender, EventArgs e)
        {
            FormEnterLicense frm = new FormEnterLicense();
            DialogResult dr = frm.ShowDialog(this);
            if (frm.IsLicenseOK)
            {
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUpgradeProtectionExpired));
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btnContactSales = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.info = new DevExpress.XtraEditors.LabelControl();
            this.btnLicenseInformation = new DevExpress.XtraEditors.SimpleButton();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.picExclamation = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExclamation.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            // 
            // btnUpdate
            // 
            this.btnUpdate.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnUpdate.Appearance.Font")));
            this.btnUpdate.Appearance.Options.UseFont = true;
            this.btnUpdate.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnContactSales
            // 
            this.btnContactSales.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnContactSales, "btnContactSales");
            this.btnContactSales.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnContactSales.Name = "btnContactSales";
            this.btnContactSales.Click += new System.EventHandler(this.btnContactSales_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // info
            // 
            this.info.AllowHtmlString = true;
            this.info.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.info, "info");
            this.info.Name = "info";
            // 
            // btnLicenseInformation
            // 
            this.btnLicenseInformation.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnLicenseInformation, "btnLicenseInformation");
            this.btnLicenseInformation.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnLicenseInformation.Appearance.Font")));
            this.btnLicenseInformation.Appearance.Options.UseFont = true;
            this.btnLicenseInformation.Name = "btnLicenseInformation";
            this.btnLicenseInformation.Click += new System.EventHandler(this.btnLicenseInformation_Click);
            // 
            // label1
            // 
            this.label1.AllowHtmlString = true;
            this.label1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // picExclamation
            // 
            this.picExclamation.EditValue = global::Cydemex.DirectAccess.Properties.Resources.ticket_yellow;
            resources.ApplyResources(this.picExclamation, "picExclamation");
            this.picExclamation.Name = "picExclamation";
            this.picExclamation.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("picExclamation.Properties.Appearance.BackColor")));
            this.picExclamation.Properties.Appearance.Options.UseBackColor = true;
            this.picExclamation.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            // 
            // FormUpgradeProtectionExpired
            // 
            this.AcceptButton = this.btnUpdate;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picExclamation);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnLicenseInformation);
            this.Controls.Add(this.info);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnContactSales);
            this.Controls.Add(this.btnUpdate);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormUpgradeProtectionExpired";
            this.ShowButtonsPanel = true;
            this.ShowInTaskbar = true;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormUpgradeProtectionExpired_Load);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.btnUpdate, 0);
            this.Controls.SetChildIndex(this.btnContactSales, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.info, 0);
            this.Controls.SetChildIndex(this.btnLicenseInformation, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.picExclamation, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picExclamation.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
