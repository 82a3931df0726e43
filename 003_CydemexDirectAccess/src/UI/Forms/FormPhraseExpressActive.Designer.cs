namespace Cydemex.DirectAccess.UI.Forms
{
    partial class FormPhraseExpressActive
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPhraseExpressActive));
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.pictureWarning = new System.Windows.Forms.PictureBox();
            this.checkDontShow = new DevExpress.XtraEditors.CheckEdit();
            this.memoMessage = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDontShow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoMessage.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnOk, global::A.DL.B(6360));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Name = global::A.DL.B(6360);
            // 
            // pictureWarning
            // 
            this.pictureWarning.Image = Cydemex.DirectAccess.Resources.GlobalResources.warning;
            resources.ApplyResources(this.pictureWarning, global::A.DL.B(50402));
            this.pictureWarning.Name = global::A.DL.B(50402);
            this.pictureWarning.TabStop = false;
            // 
            // checkDontShow
            // 
            resources.ApplyResources(this.checkDontShow, global::A.DL.B(88681));
            this.checkDontShow.Name = global::A.DL.B(88681);
            this.checkDontShow.Properties.AutoWidth = true;
            this.checkDontShow.Properties.Caption = resources.GetString(global::A.DL.B(88706));
            // 
            // memoMessage
            // 
            resources.ApplyResources(this.memoMessage, global::A.DL.B(148969));
            this.memoMessage.Name = global::A.DL.B(148969);
            this.memoMessage.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject(global::A.DL.B(149016))));
            this.memoMessage.Properties.Appearance.Options.UseBackColor = true;
            this.memoMessage.Properties.ReadOnly = true;
            this.memoMessage.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoMessage.TabStop = false;
            // 
            // FormPhraseExpressActive
            // 
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, global::A.DL.B(6151));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOk;
            this.Controls.Add(this.checkDontShow);
            this.Controls.Add(this.pictureWarning);
            this.Controls.Add(this.memoMessage);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = global::A.DL.B(149127);
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormPhraseExpressActive_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDontShow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoMessage.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.SimpleButton btnOk;
        private System.Windows.Forms.PictureBox pictureWarning;
        private DevExpress.XtraEditors.CheckEdit checkDontShow;
        private DevExpress.XtraEditors.MemoEdit memoMessage;
    }
}
