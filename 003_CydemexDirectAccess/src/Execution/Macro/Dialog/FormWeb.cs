/*
 * Edits a website-launch macro with the same wiring as the other macro dialogs. Load fills a
 * WebsiteDetailsControl from the inherited _mc, and an OK close is blocked with an error message
 * when that control's ValidateData returns false.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Cydemex.DirectAccess.Execution.Macro.Controls;
using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
    public class FormWeb:FormMacroAbstract
    {
        private System.ComponentModel.IContainer components = null;
        private WebsiteDetailsControl websiteDetailsControl;

        public FormWeb()
            : base()
        {
            InitializeComponent();
            HelpArgument = "macro_launch_website";
        }

        private void FormWeb_Load(object sender, EventArgs e)
        {
            websiteDetailsControl.LoadData(_mc);
        }

        private void FormWeb_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                if (!websiteDetailsControl.ValidateData())
                {
                    ShowErrorValidationMessage();
                    e.Cancel = true;
                }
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
            this.websiteDetailsControl = new WebsiteDetailsControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 173);
            this.pnlButtons.Size = new System.Drawing.Size(537, 34);
            // 
            // websiteDetailsControl
            // 
            this.websiteDetailsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.websiteDetailsControl.Location = new System.Drawing.Point(0, 0);
            this.websiteDetailsControl.Name = "websiteDetailsControl";
            this.websiteDetailsControl.Size = new System.Drawing.Size(537, 173);
            this.websiteDetailsControl.TabIndex = 0;
            // 
            // FormWeb
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(537, 207);
            this.Controls.Add(this.websiteDetailsControl);
            this.Name = "FormWeb";
            this.ShowButtonsPanel = true;
            this.Text = "Launch Website";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormWeb_FormClosing);
            this.Load += new System.EventHandler(this.FormWeb_Load);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.websiteDetailsControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
