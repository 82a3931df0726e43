using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Cydemex.DirectAccess.Execution.Macro.Controls
{
    /// <summary>
    /// The fields of an e-mail phrase: recipients (to, cc, bcc), subject, attachment and body,
    /// stored as the e-mail macro's parameters.
    /// </summary>
    public sealed class EmailDetailsControl : XtraUserControl
    {
        private readonly TextEdit txtTo;
        private readonly TextEdit txtCc;
        private readonly TextEdit txtBcc;
        private readonly TextEdit txtSubject;
        private readonly TextEdit txtAttachment;
        private readonly MemoEdit memoBody;

        /// <summary>
        /// Holds the MacroContext the control edits.
        /// </summary>
        private MacroContext mContext = null;

        public EmailDetailsControl()
        {
            this.txtTo = new TextEdit();
            this.txtCc = new TextEdit();
            this.txtBcc = new TextEdit();
            this.txtSubject = new TextEdit();
            this.txtAttachment = new TextEdit();
            this.memoBody = new MemoEdit();
            this.SuspendLayout();
            int top = 0;
            top = this.AddRow("To:", this.txtTo, top, "txtTo");
            top = this.AddRow("Cc:", this.txtCc, top, "txtCc");
            top = this.AddRow("Bcc:", this.txtBcc, top, "txtBcc");
            top = this.AddRow("Subject:", this.txtSubject, top, "txtSubject");
            top = this.AddRow("Attachment:", this.txtAttachment, top, "txtAttachment");
            this.AddRow("Body:", this.memoBody, top, "memoBody");
            this.memoBody.Height = 90;
            this.memoBody.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.Name = "EmailDetailsControl";
            this.Size = new Size(400, 250);
            this.ResumeLayout(false);
        }

        private int AddRow(string caption, Control editor, int top, string name)
        {
            var label = new LabelControl();
            label.Text = caption;
            label.Location = new Point(0, top + 3);
            label.AutoSize = true;
            editor.Name = name;
            editor.Location = new Point(80, top);
            editor.Width = 315;
            editor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            editor.TabIndex = this.Controls.Count;
            this.Controls.Add(label);
            this.Controls.Add(editor);
            return top + 26;
        }

        public void LoadData(MacroContext mc)
        {
            mContext = mc;
            this.txtTo.Text = mc.GetParameterValue(EmailMacro.PARAM_TO);
            this.txtCc.Text = mc.GetParameterValue(EmailMacro.PARAM_CC);
            this.txtBcc.Text = mc.GetParameterValue(EmailMacro.PARAM_BCC);
            this.txtSubject.Text = mc.GetParameterValue(EmailMacro.PARAM_SUBJECT);
            this.txtAttachment.Text = mc.GetParameterValue(EmailMacro.PARAM_ATTACHMENT);
            this.memoBody.Text = mc.GetParameterValue(EmailMacro.PARAM_BODY);
        }

        /// <summary>
        /// Stores the fields in the macro context. The mail needs at least one recipient.
        /// </summary>
        public bool ValidateData()
        {
            mContext.SetParameterValue(EmailMacro.PARAM_TO, this.txtTo.Text);
            mContext.SetParameterValue(EmailMacro.PARAM_CC, this.txtCc.Text);
            mContext.SetParameterValue(EmailMacro.PARAM_BCC, this.txtBcc.Text);
            mContext.SetParameterValue(EmailMacro.PARAM_SUBJECT, this.txtSubject.Text);
            mContext.SetParameterValue(EmailMacro.PARAM_ATTACHMENT, this.txtAttachment.Text);
            mContext.SetParameterValue(EmailMacro.PARAM_BODY, this.memoBody.Text);
            return !String.IsNullOrEmpty(this.txtTo.Text) || !String.IsNullOrEmpty(this.txtCc.Text) || !String.IsNullOrEmpty(this.txtBcc.Text);
        }
    }
}
