namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
    partial class FormStructuredData
    {
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormStructuredData));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.lblSource = new DevExpress.XtraEditors.LabelControl();
            this.cboSource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.txtInputFileName = new DevExpress.XtraEditors.ButtonEdit();
            this.txtNullReplacement = new DevExpress.XtraEditors.TextEdit();
            this.lblNullReplacement = new DevExpress.XtraEditors.LabelControl();
            this.chkHeader = new DevExpress.XtraEditors.CheckEdit();
            this.lblInputFileName = new DevExpress.XtraEditors.LabelControl();
            this.lblDelimiter = new DevExpress.XtraEditors.LabelControl();
            this.txtDelimiter = new DevExpress.XtraEditors.TextEdit();
            this.btnDelimiter = new DevExpress.XtraEditors.SimpleButton();
            this.btnNullValueMinus = new DevExpress.XtraEditors.SimpleButton();
            this.btnNullValueShort = new DevExpress.XtraEditors.SimpleButton();
            this.btnOk = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnTest = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelimiterMinus = new DevExpress.XtraEditors.SimpleButton();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.lblPropertiesToInclude = new DevExpress.XtraEditors.LabelControl();
            this.txtPropertiesToInclude = new DevExpress.XtraEditors.TextEdit();
            this.lblPropertiesToIncludeInfo = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputFileName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNullReplacement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHeader.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDelimiter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPropertiesToInclude.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            // 
            // lblSource
            // 
            resources.ApplyResources(this.lblSource, "lblSource");
            this.lblSource.Name = "lblSource";
            // 
            // cboSource
            // 
            resources.ApplyResources(this.cboSource, "cboSource");
            this.cboSource.Name = "cboSource";
            this.cboSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSource.Properties.Buttons"))))});
            this.cboSource.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cboSource.SelectedIndexChanged += new System.EventHandler(this.cboSource_SelectedIndexChanged);
            // 
            // txtInputFileName
            // 
            resources.ApplyResources(this.txtInputFileName, "txtInputFileName");
            this.txtInputFileName.Name = "txtInputFileName";
            this.txtInputFileName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtInputFileName.Properties.Buttons"))), resources.GetString("txtInputFileName.Properties.Buttons1"), ((int)(resources.GetObject("txtInputFileName.Properties.Buttons2"))), ((bool)(resources.GetObject("txtInputFileName.Properties.Buttons3"))), ((bool)(resources.GetObject("txtInputFileName.Properties.Buttons4"))), ((bool)(resources.GetObject("txtInputFileName.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("txtInputFileName.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("txtInputFileName.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("txtInputFileName.Properties.Buttons8"), resources.GetObject("txtInputFileName.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("txtInputFileName.Properties.Buttons10"))), ((bool)(resources.GetObject("txtInputFileName.Properties.Buttons11")))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("txtInputFileName.Properties.Buttons12"))), resources.GetString("txtInputFileName.Properties.Buttons13"), ((int)(resources.GetObject("txtInputFileName.Properties.Buttons14"))), ((bool)(resources.GetObject("txtInputFileName.Properties.Buttons15"))), ((bool)(resources.GetObject("txtInputFileName.Properties.Buttons16"))), ((bool)(resources.GetObject("txtInputFileName.Properties.Buttons17"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("txtInputFileName.Properties.Buttons18"))), global::A.GB.expand_macro, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, resources.GetString("txtInputFileName.Properties.Buttons19"), resources.GetObject("txtInputFileName.Properties.Buttons20"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("txtInputFileName.Properties.Buttons21"))), ((bool)(resources.GetObject("txtInputFileName.Properties.Buttons22"))))});
            this.txtInputFileName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.txtInputFileName_ButtonClick);
            this.txtInputFileName.TextChanged += new System.EventHandler(this.txtInputFileName_TextChanged);
            // 
            // txtNullReplacement
            // 
            resources.ApplyResources(this.txtNullReplacement, "txtNullReplacement");
            this.txtNullReplacement.Name = "txtNullReplacement";
            // 
            // lblNullReplacement
            // 
            resources.ApplyResources(this.lblNullReplacement, "lblNullReplacement");
            this.lblNullReplacement.Name = "lblNullReplacement";
            // 
            // chkHeader
            // 
            resources.ApplyResources(this.chkHeader, "chkHeader");
            this.chkHeader.Name = "chkHeader";
            this.chkHeader.Properties.Caption = resources.GetString("chkHeader.Properties.Caption");
            // 
            // lblInputFileName
            // 
            resources.ApplyResources(this.lblInputFileName, "lblInputFileName");
            this.lblInputFileName.Name = "lblInputFileName";
            // 
            // lblDelimiter
            // 
            resources.ApplyResources(this.lblDelimiter, "lblDelimiter");
            this.lblDelimiter.Name = "lblDelimiter";
            // 
            // txtDelimiter
            // 
            resources.ApplyResources(this.txtDelimiter, "txtDelimiter");
            this.txtDelimiter.Name = "txtDelimiter";
            // 
            // btnDelimiter
            // 
            resources.ApplyResources(this.btnDelimiter, "btnDelimiter");
            this.btnDelimiter.Name = "btnDelimiter";
            this.btnDelimiter.Click += new System.EventHandler(this.btnDelimiter_Click);
            // 
            // btnNullValueMinus
            // 
            resources.ApplyResources(this.btnNullValueMinus, "btnNullValueMinus");
            this.btnNullValueMinus.Name = "btnNullValueMinus";
            this.btnNullValueMinus.Click += new System.EventHandler(this.btnNullValueMinus_Click);
            // 
            // btnNullValueShort
            // 
            resources.ApplyResources(this.btnNullValueShort, "btnNullValueShort");
            this.btnNullValueShort.Name = "btnNullValueShort";
            this.btnNullValueShort.Click += new System.EventHandler(this.btnNullValueShort_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Name = "btnOk";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // btnTest
            // 
            resources.ApplyResources(this.btnTest, "btnTest");
            this.btnTest.Name = "btnTest";
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnDelimiterMinus
            // 
            resources.ApplyResources(this.btnDelimiterMinus, "btnDelimiterMinus");
            this.btnDelimiterMinus.Name = "btnDelimiterMinus";
            this.btnDelimiterMinus.Click += new System.EventHandler(this.btnDelimiterMinus_Click);
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // lblPropertiesToInclude
            // 
            resources.ApplyResources(this.lblPropertiesToInclude, "lblPropertiesToInclude");
            this.lblPropertiesToInclude.Name = "lblPropertiesToInclude";
            // 
            // txtPropertiesToInclude
            // 
            resources.ApplyResources(this.txtPropertiesToInclude, "txtPropertiesToInclude");
            this.txtPropertiesToInclude.Name = "txtPropertiesToInclude";
            // 
            // lblPropertiesToIncludeInfo
            // 
            this.lblPropertiesToIncludeInfo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblPropertiesToIncludeInfo, "lblPropertiesToIncludeInfo");
            this.lblPropertiesToIncludeInfo.Name = "lblPropertiesToIncludeInfo";
            // 
            // FormStructuredData
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPropertiesToIncludeInfo);
            this.Controls.Add(this.txtPropertiesToInclude);
            this.Controls.Add(this.lblPropertiesToInclude);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.btnDelimiterMinus);
            this.Controls.Add(this.btnNullValueMinus);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnNullValueShort);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDelimiter);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.txtDelimiter);
            this.Controls.Add(this.lblDelimiter);
            this.Controls.Add(this.lblInputFileName);
            this.Controls.Add(this.chkHeader);
            this.Controls.Add(this.lblNullReplacement);
            this.Controls.Add(this.txtNullReplacement);
            this.Controls.Add(this.txtInputFileName);
            this.Controls.Add(this.lblSource);
            this.Controls.Add(this.cboSource);
            this.Name = "FormStructuredData";
            this.ShowButtonsPanel = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormStructuredData_FormClosing);
            this.Load += new System.EventHandler(this.FormStructuredData_Load);
            this.Controls.SetChildIndex(this.cboSource, 0);
            this.Controls.SetChildIndex(this.lblSource, 0);
            this.Controls.SetChildIndex(this.txtInputFileName, 0);
            this.Controls.SetChildIndex(this.txtNullReplacement, 0);
            this.Controls.SetChildIndex(this.lblNullReplacement, 0);
            this.Controls.SetChildIndex(this.chkHeader, 0);
            this.Controls.SetChildIndex(this.lblInputFileName, 0);
            this.Controls.SetChildIndex(this.lblDelimiter, 0);
            this.Controls.SetChildIndex(this.txtDelimiter, 0);
            this.Controls.SetChildIndex(this.btnTest, 0);
            this.Controls.SetChildIndex(this.btnDelimiter, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnNullValueShort, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.Controls.SetChildIndex(this.btnNullValueMinus, 0);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.btnDelimiterMinus, 0);
            this.Controls.SetChildIndex(this.btnHelp, 0);
            this.Controls.SetChildIndex(this.lblPropertiesToInclude, 0);
            this.Controls.SetChildIndex(this.txtPropertiesToInclude, 0);
            this.Controls.SetChildIndex(this.lblPropertiesToIncludeInfo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtInputFileName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNullReplacement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkHeader.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDelimiter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPropertiesToInclude.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblSource;
        private DevExpress.XtraEditors.ComboBoxEdit cboSource;
        private DevExpress.XtraEditors.ButtonEdit txtInputFileName;
        private DevExpress.XtraEditors.TextEdit txtNullReplacement;
        private DevExpress.XtraEditors.LabelControl lblNullReplacement;
        private DevExpress.XtraEditors.CheckEdit chkHeader;
        private DevExpress.XtraEditors.LabelControl lblInputFileName;
        private DevExpress.XtraEditors.LabelControl lblDelimiter;
        private DevExpress.XtraEditors.TextEdit txtDelimiter;
        private DevExpress.XtraEditors.SimpleButton btnDelimiter;
        private DevExpress.XtraEditors.SimpleButton btnNullValueMinus;
        private DevExpress.XtraEditors.SimpleButton btnNullValueShort;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnTest;
        private DevExpress.XtraEditors.SimpleButton btnDelimiterMinus;
        private DevExpress.XtraEditors.SimpleButton btnHelp;
        private DevExpress.XtraEditors.LabelControl lblPropertiesToInclude;
        private DevExpress.XtraEditors.TextEdit txtPropertiesToInclude;
        private DevExpress.XtraEditors.LabelControl lblPropertiesToIncludeInfo;
    }
}
