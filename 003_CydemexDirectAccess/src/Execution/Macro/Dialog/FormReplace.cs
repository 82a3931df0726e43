/*
 * Dialog that edits a replace macro command. On load it copies the command's argument and its
 * ReplaceFor, ReplaceTip and ShowTipAutomatically parameters into the editors, and on an OK close
 * it writes the editors back under the same keys. If the write-back reports failure, a validation
 * message is shown and the close is cancelled so the user can keep editing. The clear button
 * resets only the text to be replaced.
 */
using System;
using A;

namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
    /// <summary>
    /// Summary description for FormReplace.
    /// </summary>
    public class FormReplace : FormMacroAbstract
    {
        #region Variables

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Label and memo for the text to be replaced; the memo maps to the command's Argument.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblToReplace;
        private DevExpress.XtraEditors.MemoEdit txtToReplace;
        /// <summary>
        /// Label and memo for the replacement text, stored under ReplaceFor. The memo does not
        /// accept Return.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblReplaceFor;
        private DevExpress.XtraEditors.LabelControl lblReplaceToolTip;
        /// <summary>
        /// Holds the ReplaceFor value.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit txtReplaceFor;
        /// <summary>
        /// Memo for the tip text, stored under ReplaceTip; it does not accept Return either.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit txtReplaceTip;
        /// <summary>
        /// Stored under ShowTipAutomatically.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit chkShowTipAutomatically;
        /// <summary>
        /// Wired in InitializeComponent to btnClear_Click.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btnClear;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="FormReplace"/> class.
        /// </summary>
        public FormReplace()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            //Set the help argument
            HelpArgument = "37A23FA2-E24A-4ceb-8589-DD048DF87217";
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the FormClosing event of the FormReplace control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.FormClosingEventArgs"/> instance containing the event data.</param>
        private void FormReplace_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Values are saved only when the dialog closes with OK; any other result leaves the
            // command unchanged.
            if (this.DialogResult == System.Windows.Forms.DialogResult.OK)
            {
                // A false result keeps the dialog open with the user's entries intact.
                if (!LoadMacroCommandObject())
                {
                    ShowErrorValidationMessage();

                    //Cancel the closing method (done in order to not close the dialog if the user is editing
                    //a macro command and not everything is OK
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Loads the macro command object.
        /// </summary>
        /// <returns></returns>
        private bool LoadMacroCommandObject()
        {
            // The editors are written under the same keys that FormReplace_Load reads, so renaming
            // a key means changing it in both methods.
            _mc.Argument = this.txtToReplace.Text;

            _mc.SetParameterValue("ReplaceFor", txtReplaceFor.Text);
            _mc.SetParameterValue("ReplaceTip", txtReplaceTip.Text);
            _mc.SetParameterValueAsBoolean("ShowTipAutomatically", chkShowTipAutomatically.Checked, true);

            return true;
        }

        /// <summary>
        /// Handles the Load event of the FormReplace control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void FormReplace_Load(object sender, System.EventArgs e)
        {
            // Runs on Load, so _mc must be set before the form is shown.
            this.txtToReplace.Text = _mc.Argument;

            this.txtReplaceFor.Text = _mc.GetParameterValue("ReplaceFor");
            this.txtReplaceTip.Text = _mc.GetParameterValue("ReplaceTip");
            this.chkShowTipAutomatically.Checked = _mc.GetParameterValueAsBoolean("ShowTipAutomatically");
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Sets the memo to the string returned by DL.B(6630) and puts focus back in it for
            // typing.
            txtToReplace.Text = DL.B(6630);
            txtToReplace.Focus();
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true, meaning a call from Dispose
            // rather than from a finalizer; the base class is called in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        #region InitializeComponent()

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormReplace ) );
            this.lblToReplace = new DevExpress.XtraEditors.LabelControl();
            this.txtToReplace = new DevExpress.XtraEditors.MemoEdit();
            this.lblReplaceFor = new DevExpress.XtraEditors.LabelControl();
            this.lblReplaceToolTip = new DevExpress.XtraEditors.LabelControl();
            this.txtReplaceFor = new DevExpress.XtraEditors.MemoEdit();
            this.txtReplaceTip = new DevExpress.XtraEditors.MemoEdit();
            this.chkShowTipAutomatically = new DevExpress.XtraEditors.CheckEdit();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            ( (System.ComponentModel.ISupportInitialize) ( this.pnlButtons ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize) ( this.txtToReplace.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize) ( this.txtReplaceFor.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize) ( this.txtReplaceTip.Properties ) ).BeginInit();
            ( (System.ComponentModel.ISupportInitialize) ( this.chkShowTipAutomatically.Properties ) ).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            resources.ApplyResources( this.pnlButtons, "pnlButtons" );
            // 
            // lblToReplace
            // 
            resources.ApplyResources( this.lblToReplace, "lblToReplace" );
            this.lblToReplace.Name = "lblToReplace";
            // 
            // txtToReplace
            // 
            resources.ApplyResources( this.txtToReplace, "txtToReplace" );
            this.txtToReplace.Name = "txtToReplace";
            // 
            // lblReplaceFor
            // 
            resources.ApplyResources( this.lblReplaceFor, "lblReplaceFor" );
            this.lblReplaceFor.Name = "lblReplaceFor";
            // 
            // lblReplaceToolTip
            // 
            resources.ApplyResources( this.lblReplaceToolTip, "lblReplaceToolTip" );
            this.lblReplaceToolTip.Name = "lblReplaceToolTip";
            // 
            // txtReplaceFor
            // 
            resources.ApplyResources( this.txtReplaceFor, "txtReplaceFor" );
            this.txtReplaceFor.Name = "txtReplaceFor";
            this.txtReplaceFor.Properties.AcceptsReturn = false;
            // 
            // txtReplaceTip
            // 
            resources.ApplyResources( this.txtReplaceTip, "txtReplaceTip" );
            this.txtReplaceTip.Name = "txtReplaceTip";
            this.txtReplaceTip.Properties.AcceptsReturn = false;
            // 
            // chkShowTipAutomatically
            // 
            resources.ApplyResources( this.chkShowTipAutomatically, "chkShowTipAutomatically" );
            this.chkShowTipAutomatically.Name = "chkShowTipAutomatically";
            this.chkShowTipAutomatically.Properties.Caption = resources.GetString( "chkShowTipAutomatically.Properties.Caption" );
            // 
            // btnClear
            // 
            resources.ApplyResources( this.btnClear, "btnClear" );
            this.btnClear.Name = "btnClear";
            this.btnClear.Click += new EventHandler( this.btnClear_Click );
            // 
            // FormReplace
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add( this.btnClear );
            this.Controls.Add( this.chkShowTipAutomatically );
            this.Controls.Add( this.txtReplaceTip );
            this.Controls.Add( this.txtReplaceFor );
            this.Controls.Add( this.lblReplaceToolTip );
            this.Controls.Add( this.lblReplaceFor );
            this.Controls.Add( this.txtToReplace );
            this.Controls.Add( this.lblToReplace );
            this.Name = "FormReplace";
            this.ShowButtonsPanel = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.FormReplace_FormClosing );
            this.Load += new System.EventHandler( this.FormReplace_Load );
            this.Controls.SetChildIndex( this.lblToReplace, 0 );
            this.Controls.SetChildIndex( this.txtToReplace, 0 );
            this.Controls.SetChildIndex( this.pnlButtons, 0 );
            this.Controls.SetChildIndex( this.lblReplaceFor, 0 );
            this.Controls.SetChildIndex( this.lblReplaceToolTip, 0 );
            this.Controls.SetChildIndex( this.txtReplaceFor, 0 );
            this.Controls.SetChildIndex( this.txtReplaceTip, 0 );
            this.Controls.SetChildIndex( this.chkShowTipAutomatically, 0 );
            this.Controls.SetChildIndex( this.btnClear, 0 );
            ( (System.ComponentModel.ISupportInitialize) ( this.pnlButtons ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize) ( this.txtToReplace.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize) ( this.txtReplaceFor.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize) ( this.txtReplaceTip.Properties ) ).EndInit();
            ( (System.ComponentModel.ISupportInitialize) ( this.chkShowTipAutomatically.Properties ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }
        #endregion

        #endregion
    }
}
