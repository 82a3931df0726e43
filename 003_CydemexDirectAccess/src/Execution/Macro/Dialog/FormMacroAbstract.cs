using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Cydemex.DirectAccess.DataLayer;
using Cydemex.DirectAccess.UI.Events;

namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
    /// <summary>
    /// Base of the macro editing dialogs. It holds the macro context the dialog edits (_mc), the
    /// bottom panel with the OK, Cancel and Help buttons, and what the phrase editor reads back
    /// after the dialog closes (switch to another fill-in field, edit another phrase).
    /// Derived dialogs validate in FormClosing when DialogResult is OK, and cancel the close with
    /// ShowErrorValidationMessage when the data is wrong.
    /// </summary>
    public class FormMacroAbstract : XtraForm, IFormMacro
    {
        /// <summary>Parameter holding how many times a fill-in field repeats.</summary>
        protected const string PARAM_IS_REPETITION_ELEMENT = "repeat";

        protected MacroContext _mc = new MacroContext(string.Empty);
        protected ImageCollection _imgCollection;
        protected PanelControl pnlButtons;
        protected SimpleButton btnOK;
        protected SimpleButton btnCancel;
        protected SimpleButton btnHelpDialog;

        private bool showButtonsPanel = true;

        public event EventHandler<SingleCommandDataEventArgs> OnSelectPhraseInEditMode;

        public FormMacroAbstract()
        {
            this.pnlButtons = new PanelControl();
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.btnHelpDialog = new SimpleButton();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();

            this.btnOK.Text = "OK";
            this.btnOK.Name = "btnOK";
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            this.btnCancel.Text = "Cancel";
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;

            this.btnHelpDialog.Text = "Help";
            this.btnHelpDialog.Name = "btnHelpDialog";
            this.btnHelpDialog.Size = new Size(75, 23);
            this.btnHelpDialog.Location = new Point(8, 6);
            this.btnHelpDialog.Anchor = AnchorStyles.Top | AnchorStyles.Left;
            this.btnHelpDialog.Click += new EventHandler(this.btnHelpDialog_Click);

            this.pnlButtons.Name = "pnlButtons";
            this.pnlButtons.Dock = DockStyle.Bottom;
            this.pnlButtons.Height = 34;
            this.pnlButtons.Controls.Add(this.btnHelpDialog);
            this.pnlButtons.Controls.Add(this.btnOK);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Resize += new EventHandler(this.pnlButtons_Resize);

            this.Controls.Add(this.pnlButtons);
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.pnlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.pnlButtons_Resize(this, EventArgs.Empty);
        }

        /// <summary>Help page of the dialog.</summary>
        public string HelpArgument { get; set; }

        /// <summary>Text shown when the dialog's data does not validate.</summary>
        public string ErrorMessage { get; set; }

        /// <summary>Caption of the validation message; the dialog's title when empty.</summary>
        public string ErrorTitle { get; set; }

        public bool ShowButtonsPanel
        {
            get { return this.showButtonsPanel; }
            set
            {
                this.showButtonsPanel = value;
                this.pnlButtons.Visible = value;
            }
        }

        public bool AvailableInProOnly { get; protected set; }

        public bool RequestSwitchMacro { get; protected set; }

        public int RequestedMacroId { get; protected set; }

        public int SelectedManualInputInPhrase { get; set; }

        public List<InteractiveMacroInfo> ManualInputsInPhrase { get; set; }

        /// <summary>
        /// The dialog edits this context in place: the caller reads it back after OK.
        /// </summary>
        public virtual void SetMacroContext(MacroContext ctx)
        {
            this._mc = ctx;
        }

        public void SetImageCollection(ImageCollection imgCollection)
        {
            this._imgCollection = imgCollection;
        }

        protected void ShowErrorValidationMessage()
        {
            string title = string.IsNullOrEmpty(this.ErrorTitle) ? this.Text : this.ErrorTitle;
            XtraMessageBox.Show(this, this.ErrorMessage ?? string.Empty, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Asks the phrase editor to open the given phrase; the dialog closes with Cancel.
        /// </summary>
        protected void RequestCommandEdit(ICommandInfo command)
        {
            if (this.OnSelectPhraseInEditMode != null)
            {
                this.OnSelectPhraseInEditMode(this, new SingleCommandDataEventArgs(command));
            }
        }

        private void btnHelpDialog_Click(object sender, EventArgs e)
        {
            this.OnHelpRequested(new HelpEventArgs(Point.Empty));
        }

        private void pnlButtons_Resize(object sender, EventArgs e)
        {
            int right = this.pnlButtons.ClientSize.Width - 8;
            this.btnCancel.Location = new Point(right - this.btnCancel.Width, 6);
            this.btnOK.Location = new Point(this.btnCancel.Left - 6 - this.btnOK.Width, 6);
        }
    }
}
