namespace Cydemex.DirectAccess.UI.Forms
{
    partial class FormWizardExport
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private DevExpress.XtraWizard.WizardPage wizardPage1;
        private DevExpress.XtraWizard.WizardControl wizardControl1;
        private DevExpress.XtraEditors.LabelControl LDescribeCsvTypes;
        private DevExpress.XtraEditors.ComboBoxEdit csvCommas;
        private DevExpress.XtraEditors.CheckEdit cbCsv;
        private DevExpress.XtraEditors.CheckEdit cbTheCommands;
        private DevExpress.XtraEditors.CheckEdit cbGlossary;
        private DevExpress.XtraEditors.ButtonEdit bExportPath;
        private DevExpress.XtraEditors.LabelControl LSavePath;
        private DevExpress.XtraEditors.CheckEdit cbTempLinkFile;

        /// <summary>
        /// Disposes the form.
        /// </summary>
        /// <param name="disposing">true to dispose managed resources.</param>
        protected override void Dispose(bool disposing) 
        {
            if (disposing) 
            {
                if(components != null) 
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() 
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWizardExport));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.wizardPage1 = new DevExpress.XtraWizard.WizardPage();
            this.cbTempLinkFile = new DevExpress.XtraEditors.CheckEdit();
            this.bExportPath = new DevExpress.XtraEditors.ButtonEdit();
            this.LSavePath = new DevExpress.XtraEditors.LabelControl();
            this.LDescribeCsvTypes = new DevExpress.XtraEditors.LabelControl();
            this.csvCommas = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbCsv = new DevExpress.XtraEditors.CheckEdit();
            this.cbTheCommands = new DevExpress.XtraEditors.CheckEdit();
            this.cbGlossary = new DevExpress.XtraEditors.CheckEdit();
            this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
            this.wizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbTempLinkFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bExportPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.csvCommas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCsv.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTheCommands.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbGlossary.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
            this.wizardControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardPage1
            // 
            this.wizardPage1.Controls.Add(this.cbTempLinkFile);
            this.wizardPage1.Controls.Add(this.bExportPath);
            this.wizardPage1.Controls.Add(this.LSavePath);
            this.wizardPage1.Controls.Add(this.LDescribeCsvTypes);
            this.wizardPage1.Controls.Add(this.csvCommas);
            this.wizardPage1.Controls.Add(this.cbCsv);
            this.wizardPage1.Controls.Add(this.cbTheCommands);
            this.wizardPage1.Controls.Add(this.cbGlossary);
            this.wizardPage1.DescriptionText = "Specify what information you want to export and the desired export\\location.\\You" +
                " may cancel this wizard at any time by clicking on the Cancel button.";
            this.wizardPage1.Name = "wizardPage1";
            this.wizardPage1.Size = new System.Drawing.Size(503, 255);
            this.wizardPage1.Text = "Export Commands";
            // 
            // cbTempLinkFile
            // 
            this.cbTempLinkFile.Location = new System.Drawing.Point(27, 187);
            this.cbTempLinkFile.Name = "cbTempLinkFile";
            this.cbTempLinkFile.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.cbTempLinkFile.Properties.Appearance.Options.UseBackColor = true;
            this.cbTempLinkFile.Properties.AutoWidth = true;
            this.cbTempLinkFile.Properties.Caption = "Use a temporary file and make it accessible through a link";
            this.cbTempLinkFile.Properties.LookAndFeel.SkinName = "Visual Studio 2010";
            this.cbTempLinkFile.Size = new System.Drawing.Size(185, 19);
            this.cbTempLinkFile.TabIndex = 10;
            this.cbTempLinkFile.ToolTip = "Select this option if you plan to use the file only for viewing and printing purp" +
                "oses. This feature will be disabled when working in export mode.";
            // 
            // bExportPath
            // 
            this.bExportPath.Location = new System.Drawing.Point(26, 159);
            this.bExportPath.Name = "bExportPath";
            this.bExportPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("bExportPath.Properties.Buttons1"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.bExportPath.Size = new System.Drawing.Size(368, 22);
            this.bExportPath.TabIndex = 4;
            this.bExportPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.bExportPath_ButtonClick);
            // 
            // LSavePath
            // 
            this.LSavePath.Location = new System.Drawing.Point(26, 140);
            this.LSavePath.Name = "LSavePath";
            this.LSavePath.Size = new System.Drawing.Size(41, 13);
            this.LSavePath.TabIndex = 3;
            this.LSavePath.Text = "Location";
            // 
            // LDescribeCsvTypes
            // 
            this.LDescribeCsvTypes.Location = new System.Drawing.Point(47, 106);
            this.LDescribeCsvTypes.Name = "LDescribeCsvTypes";
            this.LDescribeCsvTypes.Size = new System.Drawing.Size(72, 13);
            this.LDescribeCsvTypes.TabIndex = 3;
            this.LDescribeCsvTypes.Text = "Value delimiter";
            // 
            // csvCommas
            // 
            this.csvCommas.Location = new System.Drawing.Point(125, 103);
            this.csvCommas.Name = "csvCommas";
            this.csvCommas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.csvCommas.Size = new System.Drawing.Size(75, 20);
            this.csvCommas.TabIndex = 2;
            // 
            // cbCsv
            // 
            this.cbCsv.Location = new System.Drawing.Point(27, 81);
            this.cbCsv.Name = "cbCsv";
            this.cbCsv.Properties.AutoWidth = true;
            this.cbCsv.Properties.Caption = "Csv type export file";
            this.cbCsv.Size = new System.Drawing.Size(204, 19);
            toolTipTitleItem1.Text = "This format is useful if you want to use these commands with other programs.";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "CSV stands for Comma Separated Values (although Tab and Space separators are sup" +
                "ported). Values delimiters are for importing CSV format files coming from other" +
                " applications.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.cbCsv.SuperTip = superToolTip1;
            this.cbCsv.TabIndex = 1;
            this.cbCsv.CheckedChanged += new System.EventHandler(this.cbGlosCsv_CheckedChanged);
            // 
            // cbTheCommands
            // 
            this.cbTheCommands.Location = new System.Drawing.Point(24, 37);
            this.cbTheCommands.Name = "cbTheCommands";
            this.cbTheCommands.Properties.AutoWidth = true;
            this.cbTheCommands.Properties.Caption = "Export the commands list";
            this.cbTheCommands.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cbTheCommands.Properties.RadioGroupIndex = 2;
            this.cbTheCommands.Size = new System.Drawing.Size(119, 19);
            this.cbTheCommands.TabIndex = 0;
            this.cbTheCommands.TabStop = false;
            this.cbTheCommands.CheckedChanged += new System.EventHandler(this.NotifyCommandsSelection_CheckedChanged);
            // 
            // cbGlossary
            // 
            this.cbGlossary.EditValue = true;
            this.cbGlossary.Location = new System.Drawing.Point(24, 12);
            this.cbGlossary.Name = "cbGlossary";
            this.cbGlossary.Properties.AutoWidth = true;
            this.cbGlossary.Properties.Caption = "Export commands to glossary";
            this.cbGlossary.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.cbGlossary.Properties.RadioGroupIndex = 2;
            this.cbGlossary.Size = new System.Drawing.Size(159, 19);
            this.cbGlossary.TabIndex = 0;
            this.cbGlossary.CheckedChanged += new System.EventHandler(this.cbGlossary_CheckedChanged);
            // 
            // wizardControl1
            // 
            this.wizardControl1.Controls.Add(this.wizardPage1);
            this.wizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wizardControl1.HeaderImage = global::A.GB.export48;
            this.wizardControl1.HelpVisible = true;
            this.wizardControl1.Location = new System.Drawing.Point(0, 0);
            this.wizardControl1.Name = "wizardControl1";
            this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.wizardPage1});
            this.wizardControl1.Size = new System.Drawing.Size(535, 400);
            this.wizardControl1.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_FinishClick);
            this.wizardControl1.HelpClick += new DevExpress.XtraWizard.WizardButtonClickEventHandler(this.wizardControl1_HelpClick);
            // 
            // FormWizardExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(535, 400);
            this.Controls.Add(this.wizardControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormWizardExport";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Export commands";
            this.Load += new System.EventHandler(this.Load_Handle);
            this.wizardPage1.ResumeLayout(false);
            this.wizardPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbTempLinkFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bExportPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.csvCommas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCsv.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbTheCommands.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbGlossary.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
            this.wizardControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
