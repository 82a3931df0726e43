using System;
using System.Windows.Forms;

namespace Cydemex.DirectAccess.UI.Forms
{
    public class FormMoreLicensesRequired : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private DevExpress.XtraEditors.SimpleButton btnUpdate;
        private DevExpress.XtraEditors.SimpleButton btnContactSales;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnLicenseInformation;
        private DevExpress.XtraEditors.PictureEdit picExclamation;
        private DevExpress.XtraEditors.LabelControl info;

        public FormMoreLicensesRequired()
        {
            InitializeComponent();
        }

        void btnContactSales_Click(object sender, EventArgs e)
        {
            Cydemex.DirectAccess.Helpers.FileSystemHelper.SendSupportEmail(
                Cydemex.DirectAccess.Helpers.FileSystemHelper.GetLocalizableResource(LocalizableResources.RequestSupportSales));
        }

        void btnUpdate_Click(object sender, EventArgs e)
        {
            Cydemex.DirectAccess.Helpers.FileSystemHelper.OpenBuyNowURL();
        }

        void FormMoreLicensesRequired_Load(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMoreLicensesRequired));
            this.label1 = new System.Windows.Forms.Label();
            this.btnLicenseInformation = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpdate = new DevExpress.XtraEditors.SimpleButton();
            this.btnContactSales = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.picExclamation = new DevExpress.XtraEditors.PictureEdit();
            this.info = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.picExclamation.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // btnLicenseInformation
            // 
            resources.ApplyResources(this.btnLicenseInformation, "btnLicenseInformation");
            this.btnLicenseInformation.Name = "btnLicenseInformation";
            this.btnLicenseInformation.Click += new System.EventHandler(this.btnLicenseInformation_Click);
            // 
            // btnUpdate
            // 
            resources.ApplyResources(this.btnUpdate, "btnUpdate");
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnContactSales
            // 
            resources.ApplyResources(this.btnContactSales, "btnContactSales");
            this.btnContactSales.Name = "btnContactSales";
            this.btnContactSales.Click += new System.EventHandler(this.btnContactSales_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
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
            // info
            // 
            this.info.AllowHtmlString = true;
            resources.ApplyResources(this.info, "info");
            this.info.Name = "info";
            //
            //  FormMoreLicensesRequired
            //
            this.AcceptButton = this.btnUpdate;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.info);
            this.Controls.Add(this.picExclamation);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnContactSales);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnLicenseInformation);
            this.Controls.Add(this.label1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMoreLicensesRequired";
            this.Load += new System.EventHandler(this.FormMoreLicensesRequired_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picExclamation.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
