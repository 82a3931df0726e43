/*
 * A modal prompt that asks whether clipboard text being added should be kept as rich text or
 * converted to plain text. Each of the two buttons sets DialogResult to OK, records the choice in
 * UseRich, and closes the form; callers read UseRich after the dialog returns. When the checkbox
 * is ticked, the choice is also written into the general configuration's rich-text paste action.
 * Pressing Enter triggers the rich-text button.
 */
using System;

using Cydemex.DirectAccess.Configuration;
using System.Windows.Forms;

namespace Cydemex.DirectAccess.UI.Forms
{
    public class FormClipboardFormatConfirm : FormDialogBase
    {
        /// <summary>
        /// Remains false if the window is closed without either button, in which case DialogResult
        /// is not OK.
        /// </summary>
        private bool _useRich;
        public bool UseRich { get { return this._useRich; } }

        public FormClipboardFormatConfirm()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent, which turns the base button panel on; hiding it here
            // leaves the two format buttons as the only way to confirm the dialog.
            this.ShowButtonsPanel = false;
            this.pnlButtons.Visible = false;
        }

        private void btnPlainText_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this._useRich = false;
            if (this.chkSaveAction.Checked)
            {
                ConfigurationManager.Instance().GeneralConfigInfo.ActionAddingPhraseInRichText = ActionOnRichTextPaste.ConvertToPlainText;
            }
            this.Close();
        }

        private void btnRichText_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this._useRich = true;
            if (this.chkSaveAction.Checked)
            {
                ConfigurationManager.Instance().GeneralConfigInfo.ActionAddingPhraseInRichText = ActionOnRichTextPaste.LeaveAsRichText;
            }
            this.Close();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnPlainText = new DevExpress.XtraEditors.SimpleButton();
            this.btnRichText = new DevExpress.XtraEditors.SimpleButton();
            this.lblMessage = new DevExpress.XtraEditors.LabelControl();
            this.chkSaveAction = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaveAction.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 149);
            this.pnlButtons.Size = new System.Drawing.Size(266, 34);
            this.pnlButtons.Visible = false;
            // 
            // btnRichText
            // 
            this.btnRichText.Image = Properties.Resources.text_rich_colored32;
            this.btnRichText.Location = new System.Drawing.Point(39, 106);
            this.btnRichText.Name = "btnRichText";
            this.btnRichText.Size = new System.Drawing.Size(177, 42);
            this.btnRichText.TabIndex = 1;
            this.btnRichText.Text = "Add to Selection in Rich Text format";
            this.btnRichText.Click += new System.EventHandler(this.btnRichText_Click);
            // 
            // btnPlainText
            // 
            this.btnPlainText.Image = Properties.Resources.plaintext32;
            this.btnPlainText.Location = new System.Drawing.Point(39, 57);
            this.btnPlainText.Name = "btnPlainText";
            this.btnPlainText.Size = new System.Drawing.Size(177, 43);
            this.btnPlainText.TabIndex = 0;
            this.btnPlainText.Text = "Add to Selection in Plain Text format";
            this.btnPlainText.Click += new System.EventHandler(this.btnPlainText_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblMessage.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(248, 39);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "The text you are adding to PhraseExpander as been identified as having Rich Text (wordprocessing formats). How do you want to store this information?";
            // 
            // chkSaveAction
            // 
            this.chkSaveAction.Location = new System.Drawing.Point(37, 154);
            this.chkSaveAction.Name = "chkSaveAction";
            this.chkSaveAction.Properties.Caption = "Do not ask option again for this action";
            this.chkSaveAction.Size = new System.Drawing.Size(129, 19);
            this.chkSaveAction.TabIndex = 2;
            // 
            // FormClipboardFormatConfirm
            // 
            this.AcceptButton = this.btnRichText;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(266, 183);
            this.Controls.Add(this.chkSaveAction);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnRichText);
            this.Controls.Add(this.btnPlainText);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormClipboardFormatConfirm";
            this.ShowButtonsPanel = true;
            this.Text = "Select Clipboard Content Format";
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.btnPlainText, 0);
            this.Controls.SetChildIndex(this.btnRichText, 0);
            this.Controls.SetChildIndex(this.lblMessage, 0);
            this.Controls.SetChildIndex(this.chkSaveAction, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSaveAction.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.SimpleButton btnRichText;
        private DevExpress.XtraEditors.SimpleButton btnPlainText;
        private DevExpress.XtraEditors.LabelControl lblMessage;
        private DevExpress.XtraEditors.CheckEdit chkSaveAction;
        #endregion
    }
}
