/*
 * Edits an application-launch macro: Load fills a LaunchApplicationDetailsControl from the
 * inherited _mc, and closing with OK asks that control to validate. When validation fails, the
 * base error message is shown and the close is cancelled. Any other close result skips validation.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Cydemex.DirectAccess.Execution.Macro.Controls;
using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
    public class FormRun:FormMacroAbstract
    {
        private System.ComponentModel.IContainer components = null;
        private LaunchApplicationDetailsControl launchApplicationDetailsControl;

        public FormRun()
            : base()
        {
            InitializeComponent();
            HelpArgument = "macro_launch"; 
        }

        private void FormRun_Load(object sender, EventArgs e)
        {
            launchApplicationDetailsControl.LoadData(_mc);
        }

        private void FormRun_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                if (!launchApplicationDetailsControl.ValidateData())
                {
                    ShowErrorValidationMessage();
                    // Cancelling FormClosing keeps the dialog open so the user can correct the
                    // entries and press OK again.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormRun));
            this.launchApplicationDetailsControl = new LaunchApplicationDetailsControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            // 
            // launchApplicationDetailsControl
            // 
            resources.ApplyResources(this.launchApplicationDetailsControl, "launchApplicationDetailsControl");
            this.launchApplicationDetailsControl.Name = "launchApplicationDetailsControl";
            // 
            // FormRun
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.launchApplicationDetailsControl);
            this.Name = "FormRun";
            this.ShowButtonsPanel = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRun_FormClosing);
            this.Load += new System.EventHandler(this.FormRun_Load);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.launchApplicationDetailsControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
