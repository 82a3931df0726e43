/*
 * Edits the import settings kept as parameters of the macro context _mc. On load the source list
 * and fields are filled from the context, and closing with OK validates the fields and writes them
 * back through SaveDataTo. The source choice drives the rest: the file name box and the header
 * check box are shown, saved and validated only when the Clipboard source is selected. The test
 * button writes the current fields into a clone of the context and runs
 * FormStructuredDataExecution in preview mode, so the real context is changed only by an OK close.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using LogLibrary;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Helpers;
using Cydemex.DirectAccess.Properties;


namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
    public partial class FormStructuredData : FormMacroAbstract
    {
        #region Forms Methods
        public FormStructuredData()
        {
            InitializeComponent();
            
            // HelpArgument is what btnHelp_Click passes to DisplayHelpByPage.
            HelpArgument = MTN_STRING.ImportExport_StructuredArguments;
           
        }

        private void FormStructuredData_Load(object sender, EventArgs e)
        {
            // The designer turns ShowButtonsPanel on; the panel is hidden here, and the form's own
            // OK and Cancel buttons close it with their DialogResult.
            this.pnlButtons.Visible = false;

            this.LoadImportInfo();
        }

        private void FormStructuredData_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                // Setting e.Cancel keeps the dialog open with the user's entries, and SaveDataTo
                // is reached only after validation passes; a Cancel close writes nothing.
                if (!this.ValidateData())
                {
                    ShowErrorValidationMessage();
                    e.Cancel = true;
                    return;
                }

                this.SaveDataTo(this._mc);
            }
        }
       #endregion

        #region Forms Properties

        private void cboSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SourceChanged();
        }

        private void btnNullValueShort_Click(object sender, EventArgs e)
        {
            this.txtNullReplacement.Text = MTN_STRING.Empty;
            this.txtNullReplacement.Focus();
        }

        private void btnNullValueMinus_Click(object sender, EventArgs e)
        {
            // The minus buttons put Constant.NullReplacementCharacter into their box, while the
            // other two clear it; each then returns focus to the box.
            this.txtNullReplacement.Text = Constant.NullReplacementCharacter;
            bool _focus = this.txtNullReplacement.Focus();
        }

        private void btnDelimiter_Click(object sender, EventArgs e)
        {
            this.txtDelimiter.Text = MTN_STRING.Empty;
            bool _focus = this.txtDelimiter.Focus();
        }

        private void btnDelimiterMinus_Click(object sender, EventArgs e)
        {
            this.txtDelimiter.Text = Constant.NullReplacementCharacter;
            bool _focus = this.txtDelimiter.Focus();
        }
        #endregion

        #region Program Testing

        
        private void btnTest_Click(object sender, EventArgs e)
        {
            // Saving into a clone lets the preview run with unsaved entries while _mc stays as it
            // was if the user later cancels.
            MacroContext _ctx = this._mc.CloneObject();
            SaveDataTo(_ctx);
            FormStructuredDataExecution _form = null;
            try
            {
                _form = new FormStructuredDataExecution();
                _form.PreviewMode = true;
                _form.LoadData(_ctx);
                _form.StartPosition = FormStartPosition.CenterParent;
                _form.ShowDialog(this);
                MacroResult _result = _form.GetResult();
            }
            finally
            {
                // The finally block disposes the preview form even when LoadData or ShowDialog
                // throws.
                if (_form != null)
                    _form.Dispose();
            }
        }
        #endregion

      
        #region Forms Properties
        private void txtInputFileName_TextChanged(object sender, EventArgs e)
        {
            // The second button, which launches the file, is shown only while a file name is
            // present.
            txtInputFileName.Properties.Buttons[1].Visible = !CommandHelper.IsNullOrEmpty(txtInputFileName.Text);
        }

        private void txtInputFileName_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // Button 0 browses for a file and keeps the current text when the dialog returns
            // empty; button 1 launches the named file with its quotes removed and its directory
            // passed as the second argument.
            if (e.Button.Index == 0)
            {
                string _fileName = String.Empty;
                _fileName = this.SelectFromFileSystem(this.txtInputFileName.Text);
                if (!CommandHelper.IsNullOrEmpty(_fileName))
                {
                    this.txtInputFileName.Text = _fileName;
                }
            }
            else if (e.Button.Index == 1)
            {
                ProcessWindowStyle _windowStyle = ProcessWindowStyle.Normal;
                string _fileName = this.txtInputFileName.Text.RemoveDoubleQuotes();
                try
                {
                    FileSystemHelper.LaunchFile(_fileName, Path.GetDirectoryName(_fileName), String.Empty, new WindowAppearance(_windowStyle), false, false);
                }
                catch (global::A.QD)
                {
                    this.ShowFileNotFoundMessage(_fileName);
                }
            }
        }

        private void ShowFileNotFoundMessage(string _fileName)
        {
            string _message = String.Format(Strings.MsgInputFileNotFound, _fileName);
            DevExpress.XtraEditors.XtraMessageBox.Show(this, _message, Constant.AppExecute, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
        }
        #endregion

        #region Private Methods
        private void SourceChanged()
        {
            // SelectedItem is null when nothing is selected, which also counts as not Clipboard
            // and hides the fields.
            string _source = (string)this.cboSource.SelectedItem;

            if (_source == Constant.SourceClipboard)
            {
                this.lblInputFileName.Visible = true;
                this.txtInputFileName.Visible = true;
                this.chkHeader.Visible = true;
            }
            else
            {
                this.lblInputFileName.Visible = false;
                this.txtInputFileName.Visible = false;
                this.chkHeader.Visible = false;
            }
        }

        private void LoadImportInfo()
        {
            // Items are added in the order Clipboard, File, Active Document, so index 0 is the
            // Clipboard source used as the fallback below.
            this.cboSource.Properties.Items.Add(Constant.SourceClipboard);
            int indexFile       = this.cboSource.Properties.Items.Add(Constant.SourceFile);
            int indexActiveDoc  = this.cboSource.Properties.Items.Add(Constant.SourceActiveDocument);

            string fileName             = this._mc.GetParameterValue(MacroContext.IMPORT_Source_FileName);
            string source               = this._mc.GetParameterValue(MacroContext.IMPORT_Source);
            string nullReplacement      = this._mc.GetParameterValue(MacroContext.IMPORT_NULL_REPLACEMENT);
            string separator            = this._mc.GetParameterValue(MacroContext.IMPORT_Separator);
            string propertiesToInclude  = this._mc.GetParameterValue(MacroContext.IMPORT_INCLUDES);
            this.txtPropertiesToInclude.Text = propertiesToInclude;

            // The header check box is loaded from and saved to the IMPORT_CONTINUE_ON_ERROR
            // parameter.
            bool skipsFileHeader = this._mc.GetParameterValueAsBoolean(MacroContext.IMPORT_CONTINUE_ON_ERROR);

            // An empty stored separator falls back to the configured CSV separator, so a new macro
            // starts with it filled in.
            if (CommandHelper.IsNullOrEmpty(separator))
            {
                separator = ConfigurationManager.Instance().GeneralConfigInfo.ImportCsvSeparator;
            }

            if (CommandHelper.IsNullOrEmpty(nullReplacement))
            {
                nullReplacement = MTN_STRING.Empty;
            }

            // A stored source that is missing or not in the list leaves SelectedIndex at -1, so
            // the first item is chosen; the selection change runs SourceChanged through the event
            // handler, which sets the visibility of the file fields.
            this.cboSource.SelectedItem = source;
            if (this.cboSource.SelectedIndex == -1)
            {
                this.cboSource.SelectedIndex = 0;
            }

            this.txtDelimiter.Text = separator;
            this.txtInputFileName.Text = fileName;
            this.chkHeader.Checked = skipsFileHeader;
            this.txtNullReplacement.Text = nullReplacement;
        }

        private void SaveDataTo(MacroContext _mc)
        {
            // The context is a parameter so btnTest_Click can fill a clone while FormClosing fills
            // _mc.
            string source = (string)this.cboSource.SelectedItem;
            _mc.SetParameterValue(MacroContext.IMPORT_Source, source);
            if (source == Constant.SourceClipboard)
            {
                _mc.SetParameterValue(MacroContext.IMPORT_Source_FileName, this.txtInputFileName.Text);
                _mc.SetParameterValueAsBoolean(MacroContext.IMPORT_CONTINUE_ON_ERROR, this.chkHeader.Checked, false);
            }
            else
            {
                // For other sources the file name and header parameters are removed, so earlier
                // values do not stay in the context.
                _mc.RemoveParameter(MacroContext.IMPORT_Source_FileName);
                _mc.RemoveParameter(MacroContext.IMPORT_CONTINUE_ON_ERROR);
            }

            _mc.SetParameterValue(MacroContext.IMPORT_Separator, this.txtDelimiter.Text);
            _mc.SetParameterValue(MacroContext.IMPORT_NULL_REPLACEMENT, this.txtNullReplacement.Text);
            // An empty include list removes the parameter rather than storing an empty string.
            if (!CommandHelper.IsNullOrEmpty(this.txtPropertiesToInclude.Text))
                _mc.SetParameterValue(MacroContext.IMPORT_INCLUDES, this.txtPropertiesToInclude.Text);
            else
                _mc.RemoveParameter(MacroContext.IMPORT_INCLUDES);

        }


        #endregion

        #region Private Objects

        private bool ValidateData()
        {
            // ErrorMessage is reset first so a message from an earlier failed check does not
            // remain.
            ErrorMessage = String.Empty;
            if ((string)this.cboSource.SelectedItem == Constant.SourceClipboard)
            {
                // Only the first missing field is reported: the delimiter is checked only when a
                // file name is present, and other sources pass without checks.
                if (CommandHelper.IsNullOrEmpty(this.txtInputFileName.Text))
                {
                    ErrorMessage = Strings.MsgMandatoryInputFileName;
                }
                else if (CommandHelper.IsNullOrEmpty(this.txtDelimiter.Text))
                {
                    ErrorMessage = Strings.MsgMandatoryDelimiter;
                }

                if (!CommandHelper.IsNullOrEmpty(ErrorMessage))
                    return false;
            }
            return true;
        }
        private string SelectFromFileSystem(string fileName)
        {
            using (OpenFileDialog _dlg = new OpenFileDialog())
            {
                _dlg.Title = Strings.MsgSelectLocationFile;
                _dlg.AddExtension = true;
                _dlg.CheckFileExists = true;
                _dlg.Filter = global::A.GB.FileType_CSV;

                // If reading the directory throws, the error is logged and no initial directory is
                // set.
                if (!CommandHelper.IsNullOrEmpty(fileName))
                {
                    try
                    {
                        _dlg.InitialDirectory = System.IO.Path.GetDirectoryName(fileName);
                    }
                    catch (Exception ex)
                    {
                        Logger.Main.LogException("Dir: " + fileName, ex);
                    }

                }

                // Any result other than OK returns an empty string, which the caller treats as no
                // selection.
                switch (_dlg.ShowDialog())
                {
                    case DialogResult.OK:
                        return _dlg.FileName;
                }
                return String.Empty;
            }
        }
        #endregion

        private void btnHelp_Click(object sender, EventArgs e)
        {
            FileSystemHelper.DisplayHelpByPage(this, this.HelpArgument);
        }
    }
}
