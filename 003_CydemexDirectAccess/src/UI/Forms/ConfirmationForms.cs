using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Cydemex.DirectAccess.UI.Forms
{
    /// <summary>
    /// Base of the confirmations the main window shows before it sends a phrase (FormGlobal's
    /// Show...Confirm methods): the text to send in a memo above the OK/Cancel panel. The memo is
    /// read-only unless editing is allowed; ConfirmedText is what OK sends.
    /// </summary>
    public class FormConfirmation : FormDialogBase
    {
        protected readonly MemoEdit memoText;

        public FormConfirmation()
        {
            memoText = new MemoEdit();
            memoText.Dock = DockStyle.Fill;
            memoText.Name = "memoText";
            memoText.Properties.ReadOnly = true;
            Controls.Add(memoText);
            memoText.BringToFront();
            ClientSize = new Size(420, 220);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            TopMost = true;
            ShowButtonsPanel = true;
        }

        public string ConfirmedText { get { return memoText.Text; } }
    }

    /// <summary>
    /// Confirms an autocorrection: one line per replacement offered. ItemCount is the number of
    /// non-empty lines; with none there is nothing to accept.
    /// </summary>
    public class AutoCorrectConfirmation : FormConfirmation
    {
        public AutoCorrectConfirmation() : this(string.Empty, false)
        {
        }

        public AutoCorrectConfirmation(string text, bool allowedit)
        {
            memoText.Text = text ?? string.Empty;
            memoText.Properties.ReadOnly = !allowedit;
        }

        public int ItemCount
        {
            get { return memoText.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries).Length; }
        }
    }

    /// <summary>Confirms pasting a clipboard history item: its description and target window.</summary>
    public class ClipboardHistoryConfirmation : FormConfirmation
    {
        public ClipboardHistoryConfirmation(ExecutionConfirmData data)
        {
            Text = data.TargetWindowsName ?? string.Empty;
            memoText.Text = data.CommandDescription ?? string.Empty;
            memoText.Properties.ReadOnly = !data.AllowEdit;
        }
    }

    /// <summary>
    /// Creates several phrases at once: one phrase per line pasted into the memo. Lines is what
    /// OK confirms.
    /// </summary>
    public class FormQuickImport : FormConfirmation
    {
        public FormQuickImport()
        {
            memoText.Properties.ReadOnly = false;
        }

        public string[] Lines
        {
            get { return memoText.Text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries); }
        }
    }
}
