/*
 * Edits an e-mail macro in a dialog: on Load it hands the inherited _mc to an EmailDetailsControl,
 * and when the dialog closes with OK it asks that control to validate. A failed check shows the
 * base class error message and keeps the dialog open. After the details control is entered, focus
 * is moved into it.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Cydemex.DirectAccess.Execution.Macro.Controls;
using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
    public class FormMail:FormMacroAbstract
    {
        private System.ComponentModel.IContainer components = null;
        private EmailDetailsControl emailDetailsControl;

        public FormMail()
            : base()
        {
            InitializeComponent();
            // Topic name handed to the base class for this dialog's help.
            HelpArgument = "macro_mail"; 
        }

        private void FormMail_Load(object sender, EventArgs e)
        {
            emailDetailsControl.LoadData(_mc);
        }

        private void FormMail_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK close is checked; Cancel or the window's close box lets the form close
            // without validation.
            if (this.DialogResult == DialogResult.OK)
            {
                if (!emailDetailsControl.ValidateData())
                {
                    ShowErrorValidationMessage();
                    e.Cancel = true;
                }
            }
        }

        private void FormMail_Enter(object sender, EventArgs e)
        {
            // Entering the details control moves focus to its next tab stop, wrapping around, once
            // the entering is done (under Mono a move inside Enter enters the control again, endlessly).
            this.BeginInvoke(new MethodInvoker(() => this.emailDetailsControl.SelectNextControl(this.emailDetailsControl, true, true, true, true)));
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMail));
            this.emailDetailsControl = new EmailDetailsControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            this.SuspendLayout();
            // 
            // emailDetailsControl
            // 
            resources.ApplyResources(this.emailDetailsControl, "emailDetailsControl");
            this.emailDetailsControl.Name = "emailDetailsControl";
            this.emailDetailsControl.Enter += new System.EventHandler(this.FormMail_Enter);
            // 
            // FormMail
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.emailDetailsControl);
            this.Name = "FormMail";
            this.ShowButtonsPanel = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMail_FormClosing);
            this.Load += new System.EventHandler(this.FormMail_Load);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.emailDetailsControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
