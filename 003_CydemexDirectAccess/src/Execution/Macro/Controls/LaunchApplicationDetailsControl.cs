/*
 * Edits the settings of a launch-application macro step: target, working directory, arguments,
 * window style and, on Vista or later, whether to start a new process. LoadData copies a
 * MacroContext into the editors and keeps it, and ValidateData writes the editors back into that
 * same context, so LoadData must run first. The file chooser fills all fields at once, and the
 * target text decides which buttons and options are enabled. Execute and View launch through
 * FileSystemHelper and report validation failures in a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Helpers;
using Cydemex.LogLibrary;

namespace Cydemex.DirectAccess.Execution.Macro.Controls
{
    /// <summary>
    /// Summary description for LaunchApplicationDetailsControl.
    /// </summary>
    public class LaunchApplicationDetailsControl : DevExpress.XtraEditors.XtraUserControl
    {
        #region Variables

        /// <summary>
        /// Null until LoadData stores the context; ValidateData writes into it.
        /// </summary>
        private MacroContext mc = null;
        private object lockThis;
        private DevExpress.XtraEditors.SimpleButton btView;
        private DevExpress.XtraEditors.SimpleButton btExecute;
        private DevExpress.XtraEditors.ComboBoxEdit cbWindowStyle;
        private ChooseFileFolderControl chooseFileFolder1;
        private DevExpress.XtraEditors.TextEdit txtWorkingDirectory;
        private DevExpress.XtraEditors.LabelControl lbTarget;
        private DevExpress.XtraEditors.LabelControl lbArguments;
        private DevExpress.XtraEditors.LabelControl label3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtTargetFolder;
        private DevExpress.XtraEditors.CheckEdit chkCreateNewProcess;
        private DevExpress.XtraEditors.MemoEdit memoEdit1;
        private System.Windows.Forms.TextBox textBox1;
        /// <summary>
        /// Carries the path from LaunchExtrenalApplication to the worker thread in ThreadProc, with
        /// surrounding double quotes already removed.
        /// </summary>
        private string _inputText = String.Empty;

        #endregion

        /// <summary>
        /// Initializes a new instance of the controls.
        /// </summary>
        public LaunchApplicationDetailsControl()
        {
            InitializeComponent();
            LoadWindowStyles();
            lockThis = new object();

            // The new-process option is shown only when the configuration reports Vista or later;
            // when it is hidden, ValidateData still saves its checked state.
            this.chkCreateNewProcess.Visible = ConfigurationManager.Instance().IsWindowVistaOrAbove();
            txtTargetFolder.ToolTip = Properties.Resources.ChooseTheFileDocumentOrFolderToOpenTooltip;
            chooseFileFolder1.ListActiveWindows = true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Besides the layout, this wires the View, Execute, target-text, file-selection and Load
        /// handlers that the rest of the class depends on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LaunchApplicationDetailsControl));
            Cydemex.DirectAccess.Execution.Macro.Controls.ChooseFileFolderControl.SelectedFileInfo selectedFileInfo1 = new Cydemex.DirectAccess.Execution.Macro.Controls.ChooseFileFolderControl.SelectedFileInfo();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btView = new DevExpress.XtraEditors.SimpleButton();
            this.btExecute = new DevExpress.XtraEditors.SimpleButton();
            this.cbWindowStyle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtWorkingDirectory = new DevExpress.XtraEditors.TextEdit();
            this.lbTarget = new DevExpress.XtraEditors.LabelControl();
            this.lbArguments = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtTargetFolder = new DevExpress.XtraEditors.TextEdit();
            this.chkCreateNewProcess = new DevExpress.XtraEditors.CheckEdit();
            this.memoEdit1 = new DevExpress.XtraEditors.MemoEdit();
            this.chooseFileFolder1 = new Cydemex.DirectAccess.Execution.Macro.Controls.ChooseFileFolderControl();
            ((System.ComponentModel.ISupportInitialize)(this.cbWindowStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkingDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTargetFolder.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreateNewProcess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.TabStop = false;
            // 
            // btView
            // 
            resources.ApplyResources(this.btView, "btView");
            this.btView.Image = Properties.Resources.folder161;
            this.btView.Name = "btView";
            this.btView.Click += new System.EventHandler(this.btView_Click);
            // 
            // btExecute
            // 
            resources.ApplyResources(this.btExecute, "btExecute");
            this.btExecute.Image = Properties.Resources.media_play16;
            this.btExecute.Name = "btExecute";
            this.btExecute.Click += new System.EventHandler(this.btExecute_Click);
            // 
            // cbWindowStyle
            // 
            resources.ApplyResources(this.cbWindowStyle, "cbWindowStyle");
            this.cbWindowStyle.Name = "cbWindowStyle";
            this.cbWindowStyle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbWindowStyle.Properties.Buttons"))))});
            this.cbWindowStyle.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // txtWorkingDirectory
            // 
            resources.ApplyResources(this.txtWorkingDirectory, "txtWorkingDirectory");
            this.txtWorkingDirectory.Name = "txtWorkingDirectory";
            // 
            // lbTarget
            // 
            resources.ApplyResources(this.lbTarget, "lbTarget");
            this.lbTarget.Name = "lbTarget";
            // 
            // lbArguments
            // 
            resources.ApplyResources(this.lbArguments, "lbArguments");
            this.lbArguments.Name = "lbArguments";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // txtTargetFolder
            // 
            resources.ApplyResources(this.txtTargetFolder, "txtTargetFolder");
            this.txtTargetFolder.Name = "txtTargetFolder";
            this.txtTargetFolder.TextChanged += new System.EventHandler(this.txtTargetFolder_TextChanged);
            // 
            // chkCreateNewProcess
            // 
            resources.ApplyResources(this.chkCreateNewProcess, "chkCreateNewProcess");
            this.chkCreateNewProcess.Name = "chkCreateNewProcess";
            this.chkCreateNewProcess.Properties.Caption = resources.GetString("resource.Properties.Caption");
            // 
            // memoEdit1
            // 
            resources.ApplyResources(this.memoEdit1, "memoEdit1");
            this.memoEdit1.Name = "memoEdit1";
            this.memoEdit1.Properties.AcceptsReturn = false;
            this.memoEdit1.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            // 
            // chooseFileFolder1
            // 
            resources.ApplyResources(this.chooseFileFolder1, "chooseFileFolder1");
            this.chooseFileFolder1.MinimumSize = new System.Drawing.Size(0, 22);
            this.chooseFileFolder1.Name = "chooseFileFolder1";
            selectedFileInfo1.Arguments = "";
            selectedFileInfo1.RunIn = "";
            selectedFileInfo1.Target = "";
            selectedFileInfo1.WindowStyle = 0;
            this.chooseFileFolder1.Selfile = selectedFileInfo1;
            this.chooseFileFolder1.OnNotifyFileSelection += new System.EventHandler<Cydemex.DirectAccess.Execution.Macro.Controls.ChooseFileFolderControl.SelectedFileEventArgs>(this.chooseFileFolder1_OnNotifyFileSelection);
            // 
            // LaunchApplicationDetailsControl
            // 
            this.Controls.Add(this.memoEdit1);
            this.Controls.Add(this.btView);
            this.Controls.Add(this.btExecute);
            this.Controls.Add(this.cbWindowStyle);
            this.Controls.Add(this.chooseFileFolder1);
            this.Controls.Add(this.txtWorkingDirectory);
            this.Controls.Add(this.lbTarget);
            this.Controls.Add(this.lbArguments);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtTargetFolder);
            this.Controls.Add(this.chkCreateNewProcess);
            this.Controls.Add(this.textBox1);
            this.Name = "LaunchApplicationDetailsControl";
            resources.ApplyResources(this, "$this");
            this.Load += new System.EventHandler(this.LaunchApplicationDetailsControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.cbWindowStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWorkingDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTargetFolder.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCreateNewProcess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Loads the items of the style details list.
        /// </summary>
        private void LoadWindowStyles()
        {
            // The order of these three items sets the index mapping 0 Normal, 1 Minimized, 2
            // Maximized, which btExecute_Click, LoadData, ValidateData and
            // WindowAppearance.GetIndex all rely on.
            cbWindowStyle.Properties.Items.Clear();
            int index = cbWindowStyle.Properties.Items.Add(new WindowAppearance(ProcessWindowStyle.Normal));
            int iconindex = cbWindowStyle.Properties.Items.Add(new WindowAppearance(ProcessWindowStyle.Minimized));
            int imageindex = cbWindowStyle.Properties.Items.Add(new WindowAppearance(ProcessWindowStyle.Maximized));
        }
        /// <summary>
        /// Updates the buttons and the new-process option when the target changes.
        /// </summary>
        private void txtTargetFolder_TextChanged(Object sender, EventArgs e)
        {
            // emptyField is true when the target has text, and both buttons are enabled only then;
            // they are made visible whatever the text.
            bool emptyField = !CommandHelper.IsNullOrEmpty(txtTargetFolder.Text);
            btView.Visible = true;
            btExecute.Visible = true;
            btView.Enabled = emptyField;
            btExecute.Enabled = emptyField;
            // The new-process option applies only to targets ending in .exe, compared
            // case-insensitively: C:\Tools\App.EXE enables it, while notes.txt or an empty target
            // disables and unchecks it.
            if (emptyField&&txtTargetFolder.Text.EndsWith(".exe", true, CultureInfo.InvariantCulture))
            {
                chkCreateNewProcess.Enabled = true;
            }
            else
            {
                chkCreateNewProcess.Enabled = false;
                chkCreateNewProcess.Checked = false;
            }
        }
        /// <summary>
        /// Handles the Load event of the control.
        /// </summary>
        private void LaunchApplicationDetailsControl_Load(Object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Launch external application.
        /// </summary>
        /// <param name="path"></param>
        private void LaunchExtrenalApplication(string path)
        {
            // Strips leading and trailing double quotes, so a quoted C:\My App\run.exe becomes the
            // bare path, then hands it to a new STA thread through _inputText.
            string pathLocal = path;
            pathLocal = pathLocal.Trim(new char[] { '\"' });
             _inputText = pathLocal;

            Thread myThread = new Thread(ThreadProc);
            bool result = myThread.TrySetApartmentState(ApartmentState.STA);
            myThread.Start();

        }
        private void btView_Click(object sender, EventArgs e){
            string filePath = string.Empty;
            try
            {
                // View opens the folder that contains the target, e.g. C:\Tools\App.exe gives
                // C:\Tools, with no arguments and a normal window.
                filePath = Path.GetDirectoryName(txtTargetFolder.Text);
                FileSystemHelper.LaunchFile(filePath, "", "", new WindowAppearance(ProcessWindowStyle.Normal), false, false);
            }
            catch (FileValidationException)
            {
                ShowFileValidationMessageBox(filePath);
            }
            catch (Exception ex)
            {
                Logger.Main.LogError("Could not launch application with parameters " + filePath, ex);
                ShowFileValidationMessageBox(filePath);
            }
        }
       private void btExecute_Click(object sender, EventArgs e){
            
            // A SelectedIndex of -1 (nothing chosen) or anything outside 0 to 2 falls through to
            // Normal.
            int comboBoxValue = cbWindowStyle.SelectedIndex;
            WindowAppearance window;
            switch (comboBoxValue)
            {
                case 0: window = new WindowAppearance(ProcessWindowStyle.Normal);
                    break;
                case 1: window = new WindowAppearance(ProcessWindowStyle.Minimized);
                    break;
                case 2: window = new WindowAppearance(ProcessWindowStyle.Maximized);
                    break;
                default:
                    window = new WindowAppearance(ProcessWindowStyle.Normal);
                    break;
            }
            string filePath = txtTargetFolder.Text.RemoveDoubleQuotes();
            try {
                
                // Uses the current editor values rather than the saved context, so a test run
                // reflects unsaved edits; only FileValidationException is caught here, and other
                // exceptions reach the caller.
                FileSystemHelper.LaunchFile(filePath, txtWorkingDirectory.Text, memoEdit1.Text, window, chkCreateNewProcess.Checked,false);
            }
            catch (FileValidationException){
                ShowFileValidationMessageBox(filePath);
                return;
            }
        }

        private void chooseFileFolder1_OnNotifyFileSelection(object sender, ChooseFileFolderControl.SelectedFileEventArgs e){
            // Assigning the target raises txtTargetFolder_TextChanged, which updates the buttons
            // and the new-process option before the other fields are filled.
            this.txtTargetFolder.Text = e.SelectedFile.Target;
            this.txtWorkingDirectory.Text = e.SelectedFile.RunIn;
            this.memoEdit1.Text = e.SelectedFile.Arguments;
            // The chooser's WindowStyle is used directly as a combo index, so it must follow the 0
            // to 2 order from LoadWindowStyles.
            this.cbWindowStyle.SelectedIndex = e.SelectedFile.WindowStyle;
            this.txtTargetFolder.SelectAll();
            bool success = this.txtTargetFolder.Focus();
        }
       
        private void wizardPage1_Validating(object sender, EventArgs e){
            
        }

         public bool ValidateData()
        {
            // Throws NullReferenceException if LoadData has not supplied mc; the method always
            // returns true.
            this.mc.Argument = this.txtTargetFolder.Text;
            this.mc.SetParameterValue(Execution.Constants.ARGVARGUMENTS, this.memoEdit1.Text);
            this.mc.SetParameterValue(Execution.Constants.ARGVWORKINGDIR, this.txtWorkingDirectory.Text);
            this.mc.SetParameterValueAsBoolean(Execution.Constants.ARGVUSENEWPROCESS,this.chkCreateNewProcess.Checked,false);
           
            // Normal (index 0) is stored as an empty string, which LoadData reads back as Normal;
            // Maximized is stored as 2.
            string windowStyleTemp = (this.cbWindowStyle.SelectedIndex == 0) ? string.Empty : cbWindowStyle.SelectedIndex.ToString();
            
            this.mc.SetParameterValue(Execution.Constants.ARGVWINDOWSTYLE, windowStyleTemp);
            return true;
        }

        public void LoadData(MacroContext mcInput)
        {
            mc = mcInput;
            this.txtTargetFolder.Text = mcInput.Argument;
            this.memoEdit1.Text = mcInput.GetParameterValue(Execution.Constants.ARGVARGUMENTS);
            this.txtWorkingDirectory.Text = mcInput.GetParameterValue(Execution.Constants.ARGVWORKINGDIR);
            string windowStyleTemp = mcInput.GetParameterValue(Execution.Constants.ARGVWINDOWSTYLE);
            string createNewProcess = mcInput.GetParameterValue(Execution.Constants.ARGVUSENEWPROCESS);
            int selectedIndex;
            // A missing or non-numeric style leaves selectedIndex at 0, because TryParse writes 0
            // on failure; values outside 0 to 2, e.g. 5, are also forced to Normal.
            int.TryParse(windowStyleTemp, out selectedIndex);
            if (selectedIndex > 2 || selectedIndex < 0) selectedIndex = 0;
            this.cbWindowStyle.SelectedIndex = selectedIndex;
            bool checkValue;
            // Any text other than true or false, including null, yields false. This runs after the
            // target is set, so the stored value overrides the uncheck done by
            // txtTargetFolder_TextChanged.
            bool result = bool.TryParse(createNewProcess, out checkValue);
            this.chkCreateNewProcess.Checked = checkValue;
        }

         /// <summary>
         /// Shows the user a message-box with appropriate information.
         /// </summary>
         private void ShowFileValidationMessageBox(string filePath)
         {
             String message = String.Format(Properties.Resources.ErrorLaunchingFile, new object[] { filePath });
             DialogResult resultDialogResult = XtraMessageBox.Show(this, message, Properties.Resources.DirectView, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
         }

         private void ThreadProc()
         {
             // Reads the path before taking the lock; LaunchExtrenalApplication sets _inputText
             // just before it starts this thread.
             string filePath = this._inputText;

             lock (lockThis)
             {
                 // If the selection is empty, then exit
                 if (filePath.Length == 0)
                     return;


                 // Return if the url is a HTTP url that is not an existing file or folder.
                 if (filePath.StartsWith("http"))
                 {
                     // A path starting with http gets past this check only if it also exists as a
                     // local file or folder.
                     if ((!File.Exists(filePath)) && (!Directory.Exists(filePath)))
                     {
                         return;
                     }
                 }
             }
         }
    }
}
