using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Skins;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;

namespace Cydemex.DirectAccess.UI
{
    partial class FormUpgradeToPro
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.SimpleButton btnClose;
        private System.Windows.Forms.PictureBox picProVersion;
        private DevExpress.XtraEditors.LabelControl labelControl1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormUpgradeToPro));
		    this.btnClose = new DevExpress.XtraEditors.SimpleButton();
		    this.picProVersion = new System.Windows.Forms.PictureBox();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.picProVersion)).BeginInit();
            this.SuspendLayout();

			this.btnClose.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Right));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(493, 298);
			this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 0;
			this.btnClose.Text = MessageBank.FormChangeToPro_CloseButton;

			//
			// pic
			//
            this.picProVersion.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picProVersion.Image = (Image)Helpers.GraphicsBank.learn_more_pro;
			this.picProVersion.Location = new System.Drawing.Point(0, 57);
			this.picProVersion.Name = "picProVersion";
			this.picProVersion.Size = new System.Drawing.Size(573, 233);
			this.picProVersion.TabIndex = 2;
			this.picProVersion.TabStop = false;
            this.picProVersion.Click += new EventHandler(picProVersion_Click);

            //
            // labelControl1
            //
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new Point(5, 4);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(563, 16);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = MessageBank.Expire_NowExpired_Message;

			//
			// FormUpgradeToPro
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(574, 329);
            this.Controls.Add(labelControl1);
			this.Controls.Add(this.picProVersion);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormUpgradeToPro";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = MessageBank.FormKeyword_ProFormTitle;
            ((System.ComponentModel.ISupportInitialize)(this.picProVersion)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
