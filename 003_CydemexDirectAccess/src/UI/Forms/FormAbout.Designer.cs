namespace Cydemex.DirectAccess.UI.Forms
{
    partial class FormAbout
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAbout));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnRegister = new DevExpress.XtraEditors.SimpleButton();
            this.btnUpgrade = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.lblCopyright = new DevExpress.XtraEditors.LabelControl();
            this.lblAllRightsReserved = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.pnlHeader = new System.Windows.Forms.Panel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.picWarning = new System.Windows.Forms.PictureBox();
            this.lblExpires = new DevExpress.XtraEditors.LabelControl();
            this.lblUsers = new DevExpress.XtraEditors.LabelControl();
            this.lblVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblEmailOrganization = new DevExpress.XtraEditors.LabelControl();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.lblWebsite = new DevExpress.XtraEditors.LabelControl();
            this.lblEmail = new DevExpress.XtraEditors.LabelControl();
            this.lblPEPro = new DevExpress.XtraEditors.LabelControl();
            this.pnlHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Name = "btnOK";
            // 
            // btnRegister
            // 
            resources.ApplyResources(this.btnRegister, "btnRegister");
            this.btnRegister.Image = UI.Resources.keys16;
            this.btnRegister.Name = "btnRegister";
            this.btnRegister.Click += new System.EventHandler(this.btnRegister_Click);
            // 
            // btnUpgrade
            // 
            resources.ApplyResources(this.btnUpgrade, "btnUpgrade");
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // lblCopyright
            // 
            this.lblCopyright.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.lblCopyright.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            resources.ApplyResources(this.lblCopyright, "lblCopyright");
            this.lblCopyright.Name = "lblCopyright";
            // 
            // lblAllRightsReserved
            // 
            resources.ApplyResources(this.lblAllRightsReserved, "lblAllRightsReserved");
            this.lblAllRightsReserved.Name = "lblAllRightsReserved";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = System.Drawing.Color.White;
            this.pnlHeader.Controls.Add(this.picLogo);
            this.pnlHeader.Controls.Add(this.picWarning);
            this.pnlHeader.Controls.Add(this.lblExpires);
            this.pnlHeader.Controls.Add(this.lblUsers);
            this.pnlHeader.Controls.Add(this.lblVersion);
            this.pnlHeader.Controls.Add(this.labelControl3);
            this.pnlHeader.Controls.Add(this.lblEmailOrganization);
            resources.ApplyResources(this.pnlHeader, "pnlHeader");
            this.pnlHeader.Name = "pnlHeader";
            // 
            // picLogo
            // 
            this.picLogo.Image = UI.Resources.phrase_expander_logo;
            resources.ApplyResources(this.picLogo, "picLogo");
            this.picLogo.Name = "picLogo";
            this.picLogo.TabStop = false;
            // 
            // picWarning
            // 
            this.picWarning.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picWarning.Image = UI.Resources.warning16;
            resources.ApplyResources(this.picWarning, "picWarning");
            this.picWarning.Name = "picWarning";
            this.picWarning.TabStop = false;
            // 
            // lblExpires
            // 
            this.lblExpires.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblExpires.Appearance.Font")));
            this.lblExpires.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblExpires.Appearance.ForeColor")));
            this.lblExpires.Cursor = System.Windows.Forms.Cursors.Arrow;
            resources.ApplyResources(this.lblExpires, "lblExpires");
            this.lblExpires.Name = "lblExpires";
            this.lblExpires.Click += new System.EventHandler(this.lblExpires_Click);
            // 
            // lblUsers
            // 
            this.lblUsers.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblUsers.Appearance.Font")));
            this.lblUsers.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblUsers.Appearance.ForeColor")));
            resources.ApplyResources(this.lblUsers, "lblUsers");
            this.lblUsers.Name = "lblUsers";
            // 
            // lblVersion
            // 
            this.lblVersion.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("lblVersion.Appearance.BackColor")));
            resources.ApplyResources(this.lblVersion, "lblVersion");
            this.lblVersion.Name = "lblVersion";
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("labelControl3.Appearance.BackColor")));
            resources.ApplyResources(this.labelControl3, "labelControl3");
            this.labelControl3.Name = "labelControl3";
            // 
            // lblEmailOrganization
            // 
            this.lblEmailOrganization.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblEmailOrganization.Appearance.Font")));
            this.lblEmailOrganization.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblEmailOrganization.Appearance.ForeColor")));
            this.lblEmailOrganization.AutoEllipsis = true;
            resources.ApplyResources(this.lblEmailOrganization, "lblEmailOrganization");
            this.lblEmailOrganization.Name = "lblEmailOrganization";
            // 
            // lblWebsite
            // 
            this.lblWebsite.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblWebsite.Appearance.Font")));
            this.lblWebsite.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblWebsite.Appearance.ForeColor")));
            this.lblWebsite.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lblWebsite, "lblWebsite");
            this.lblWebsite.Name = "lblWebsite";
            this.lblWebsite.Click += new System.EventHandler(this.lnkWebsite_Click);
            // 
            // lblEmail
            // 
            this.lblEmail.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblEmail.Appearance.Font")));
            this.lblEmail.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblEmail.Appearance.ForeColor")));
            this.lblEmail.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lblEmail, "lblEmail");
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Click += new System.EventHandler(this.lnkEmail_Click);
            // 
            // lblPEPro
            // 
            this.lblPEPro.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblPEPro.Appearance.Font")));
            this.lblPEPro.Appearance.ForeColor = ((System.Drawing.Color)(resources.GetObject("lblPEPro.Appearance.ForeColor")));
            this.lblPEPro.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.lblPEPro, "lblPEPro");
            this.lblPEPro.Name = "lblPEPro";
            this.lblPEPro.Click += new System.EventHandler(this.lblSwitchToPro_Click);
            // 
            // FormAbout
            // 
            this.AcceptButton = this.btnOK;
            this.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("$this.Appearance.BackColor")));
            this.Appearance.Options.UseBackColor = true;
            this.CancelButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblPEPro);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblWebsite);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblAllRightsReserved);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnUpgrade);
            this.Controls.Add(this.btnRegister);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormAbout";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.FormAbout_Load);
            this.pnlHeader.ResumeLayout(false);
            this.pnlHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblAllRightsReserved;
        private DevExpress.XtraEditors.LabelControl lblCopyright;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton btnUpgrade;
        private DevExpress.XtraEditors.SimpleButton btnRegister;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private System.Windows.Forms.Panel pnlHeader;
        private System.Windows.Forms.PictureBox picLogo;
        private System.Windows.Forms.PictureBox picWarning;
        private DevExpress.XtraEditors.LabelControl lblExpires;
        private DevExpress.XtraEditors.LabelControl lblUsers;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl lblEmailOrganization;
        private DevExpress.XtraEditors.LabelControl lblVersion;
        private DevExpress.XtraEditors.LabelControl lblWebsite;
        private DevExpress.XtraEditors.LabelControl lblEmail;
        private DevExpress.XtraEditors.LabelControl lblPEPro;
        private DevExpress.Utils.ToolTipController toolTipController1;
    }
}
