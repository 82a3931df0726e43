using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Cydemex.DirectAccess.UI.Forms
{
    partial class FormReadOnlyMode
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.SimpleButton btnOk;
        private System.Windows.Forms.PictureBox picWarning;
        private DevExpress.XtraEditors.CheckEdit chkDontShow;
        private DevExpress.XtraEditors.MemoEdit memoMessage;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormReadOnlyMode));
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.picWarning = new System.Windows.Forms.PictureBox();
            this.chkDontShow = new DevExpress.XtraEditors.CheckEdit();
            this.memoMessage = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDontShow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoMessage.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // btnOk
            //
            this.btnOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnOk.Name = "btnOk";
            //
            // picWarning
            //
            this.picWarning.Image = (Image)Helpers.GraphicsBank.warning;
            resources.ApplyResources(this.picWarning, "picWarning");
            this.picWarning.Name = "picWarning";
            this.picWarning.TabStop = false;
            //
            // chkDontShow
            //
            resources.ApplyResources(this.chkDontShow, "chkDontShow");
            this.chkDontShow.Name = "chkDontShow";
            this.chkDontShow.Properties.AutoWidth = true;
            this.chkDontShow.Properties.Caption = resources.GetString("chkDontShow.Properties.Caption");
            this.chkDontShow.CheckedChanged += new System.EventHandler(this.chkDontShow_CheckedChanged);
            //
            // memoMessage
            //
            resources.ApplyResources(this.memoMessage, "memoMessage");
            this.memoMessage.Name = "memoMessage";
            this.memoMessage.Properties.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("memoMessage.Properties.Appearance.BackColor")));
            this.memoMessage.Properties.Appearance.Options.UseBackColor = true;
            this.memoMessage.Properties.ReadOnly = true;
            this.memoMessage.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.memoMessage.TabStop = false;
            //
            // FormReadOnlyMode
            //
            this.AcceptButton = this.btnOk;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnOk;
            this.Controls.Add(this.chkDontShow);
            this.Controls.Add(this.picWarning);
            this.Controls.Add(this.memoMessage);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormReadOnlyMode";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FormReadOnlyMode_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDontShow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoMessage.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
