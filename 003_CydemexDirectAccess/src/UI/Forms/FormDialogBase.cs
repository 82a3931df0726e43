using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using LogLibrary;

namespace Cydemex.DirectAccess.UI.Forms
{
    /// <summary>
    /// Base of the program's dialogs: a buttons panel docked at the bottom (pnlButtons) with OK,
    /// Cancel and Help, shown while ShowButtonsPanel is set; message boxes owned by the dialog
    /// (ShowMessage); and the help topic that the Help button and F1 open (HelpArgument).
    /// Dialogs with their own buttons switch the panel off.
    /// </summary>
    public class FormDialogBase : XtraForm
    {
        protected PanelControl pnlButtons;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private SimpleButton btnHelp;
        private bool _showButtonsPanel = true;

        public FormDialogBase()
        {
            InitializeButtonsPanel();
            HelpRequested += FormDialogBase_HelpRequested;
        }

        /// <summary>
        /// Shows or hides the buttons panel. While shown, its OK and Cancel are the dialog's
        /// accept and cancel buttons unless the dialog has set its own.
        /// </summary>
        public bool ShowButtonsPanel
        {
            get { return _showButtonsPanel; }
            set
            {
                _showButtonsPanel = value;
                pnlButtons.Visible = value;
                if (value)
                {
                    if (AcceptButton == null)
                        AcceptButton = btnOK;
                    if (CancelButton == null)
                        CancelButton = btnCancel;
                }
                else
                {
                    if (AcceptButton == btnOK)
                        AcceptButton = null;
                    if (CancelButton == btnCancel)
                        CancelButton = null;
                }
            }
        }

        /// <summary>
        /// The help topic of the dialog's current page; empty opens the help file at its start.
        /// </summary>
        public string HelpArgument { get; set; } = string.Empty;

        /// <summary>
        /// A message box owned by this dialog.
        /// </summary>
        public DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return XtraMessageBox.Show(this, text, caption, buttons, icon);
        }

        private void InitializeButtonsPanel()
        {
            pnlButtons = new PanelControl();
            btnOK = new SimpleButton();
            btnCancel = new SimpleButton();
            btnHelp = new SimpleButton();
            pnlButtons.SuspendLayout();
            SuspendLayout();

            pnlButtons.Dock = DockStyle.Bottom;
            pnlButtons.Height = 34;
            pnlButtons.Name = "pnlButtons";
            pnlButtons.TabIndex = 100;

            btnHelp.Name = "btnHelp";
            btnHelp.Text = "Help";
            btnHelp.Size = new System.Drawing.Size(75, 23);
            btnHelp.Location = new System.Drawing.Point(8, 6);
            btnHelp.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnHelp.TabIndex = 2;
            btnHelp.Click += (s, e) => OpenHelp();

            btnCancel.Name = "btnCancel";
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.TabIndex = 1;

            btnOK.Name = "btnOK";
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.TabIndex = 0;

            pnlButtons.Controls.Add(btnOK);
            pnlButtons.Controls.Add(btnCancel);
            pnlButtons.Controls.Add(btnHelp);
            PlaceButtons();
            pnlButtons.Resize += (s, e) => PlaceButtons();

            Controls.Add(pnlButtons);
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            pnlButtons.ResumeLayout(false);
            ResumeLayout(false);
        }

        // OK and Cancel sit at the right end of the panel, Help at the left.
        private void PlaceButtons()
        {
            int top = Math.Max(0, (pnlButtons.ClientSize.Height - btnOK.Height) / 2);
            btnCancel.Location = new System.Drawing.Point(Math.Max(0, pnlButtons.ClientSize.Width - btnCancel.Width - 8), top);
            btnOK.Location = new System.Drawing.Point(Math.Max(0, btnCancel.Left - btnOK.Width - 6), top);
            btnHelp.Location = new System.Drawing.Point(8, top);
        }

        private void FormDialogBase_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            hlpevent.Handled = true;
            OpenHelp();
        }

        /// <summary>
        /// Opens the program's help file (beside the program) at HelpArgument's topic. Failures
        /// are logged.
        /// </summary>
        private void OpenHelp()
        {
            string helpFile = Path.Combine(Application.StartupPath, Constants.HELP_FILENAME);
            try
            {
                if (string.IsNullOrEmpty(HelpArgument))
                    Help.ShowHelp(this, helpFile);
                else
                    Help.ShowHelp(this, helpFile, HelpNavigator.Topic, HelpArgument);
            }
            catch (Exception e)
            {
                Logger.Main.LogException("Help cannot be opened: " + helpFile, e);
            }
        }
    }
}
