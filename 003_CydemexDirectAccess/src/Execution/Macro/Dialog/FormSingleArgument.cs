/*
 * Provides a generic dialog for macros that take one free-text argument; the caller supplies the
 * title and help topic and may set the description label. Load copies _mc.Argument into the memo
 * box. Closing with OK copies the memo text back, so the argument changes only on an OK close.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using Cydemex.DirectAccess.Execution.Macro.Controls;
using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
    public class FormSingleArgument:FormMacroAbstract
    {
        private System.ComponentModel.IContainer components = null;
        private LabelControl labelControl1;
        private MemoEdit memoEdit;

        public FormSingleArgument(string title, string helpTopic)
            : base()
        {
            InitializeComponent();
            // Set after InitializeComponent so it replaces the title applied from resources.
            this.Text = title;
            HelpArgument = helpTopic;
        }

        public void SetDescription(string desc)
        {
            this.labelControl1.Text = desc;
        }

        /// <summary>
        /// Never fails; its only effect is writing the memo text into _mc.Argument, so the error
        /// branch in FormClosing is never reached.
        /// </summary>
        private bool ValidateData()
        {
            _mc.Argument = this.memoEdit.Text;
            return true;
        }
        private void FormSingleArgument_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                if (!ValidateData())
                {
                    ShowErrorValidationMessage();
                    e.Cancel = true;
                }
            }
        }

        private void FormSingleArgument_Load(object sender, EventArgs e)
        {
            this.memoEdit.Text = _mc.Argument;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSingleArgument));
            this.labelControl1 = new LabelControl();
            this.memoEdit = new MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // memoEdit
            // 
            resources.ApplyResources(this.memoEdit, "memoEdit");
            this.memoEdit.Name = "memoEdit";
            // 
            // FormSingleArgument
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.memoEdit);
            this.Controls.Add(this.labelControl1);
            this.Name = "FormSingleArgument";
            this.ShowButtonsPanel = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSingleArgument_FormClosing);
            this.Load += new System.EventHandler(this.FormSingleArgument_Load);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.memoEdit, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
