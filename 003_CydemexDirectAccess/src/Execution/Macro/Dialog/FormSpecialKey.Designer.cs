namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
    partial class FormSpecialKey
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSpecialKey));
            this.cboKey = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cboSpecialKey = new DevExpress.XtraEditors.ComboBoxEdit();
            this.TextBoxSpin = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.chkWindowsKey = new DevExpress.XtraEditors.CheckEdit();
            this.chkShiftKey = new DevExpress.XtraEditors.CheckEdit();
            this.chkCtrlKey = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSpecialKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBoxSpin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWindowsKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShiftKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCtrlKey.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            resources.ApplyResources(this.pnlButtons, "pnlBottom");
            // 
            // cboKey
            // 
            resources.ApplyResources(this.cboKey, "cboKey");
            this.cboKey.Name = "cboKey";
            this.cboKey.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboKey.Properties.Buttons"))))});
            this.cboKey.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // cboSpecialKey
            // 
            resources.ApplyResources(this.cboSpecialKey, "cboSpecialKey");
            this.cboSpecialKey.Name = "cboSpecialKey";
            this.cboSpecialKey.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cboSpecialKey.Properties.Buttons"))))});
            this.cboSpecialKey.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // TextBoxSpin
            // 
            resources.ApplyResources(this.TextBoxSpin, "TextBoxSpin");
            this.TextBoxSpin.Name = "TextBoxSpin";
            this.TextBoxSpin.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.TextBoxSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TextBoxSpin.Properties.IsFloatValue = false;
            this.TextBoxSpin.Properties.Mask.EditMask = resources.GetString("TextBoxSpin.Properties.Mask.EditMask");
            this.TextBoxSpin.Properties.MaxValue = new decimal(new int[] {
                99,
                0,
                0,
                0});
            this.TextBoxSpin.Properties.MinValue = new decimal(new int[] {
                1,
                0,
                0,
                0});
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // labelControl2
            // 
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // chkWindowsKey
            // 
            resources.ApplyResources(this.chkWindowsKey, "chkWindowsKey");
            this.chkWindowsKey.Name = "chkWindowsKey";
            this.chkWindowsKey.Properties.Caption = resources.GetString("chkWindowsKey.Properties.Caption");
            // 
            // chkShiftKey
            // 
            resources.ApplyResources(this.chkShiftKey, "chkShiftKey");
            this.chkShiftKey.Name = "chkShiftKey";
            this.chkShiftKey.Properties.Caption = resources.GetString("chkShiftKey.Properties.Caption");
            // 
            // chkCtrlKey
            // 
            resources.ApplyResources(this.chkCtrlKey, "chkCtrlKey");
            this.chkCtrlKey.Name = "chkCtrlKey";
            this.chkCtrlKey.Properties.Caption = resources.GetString("chkCtrlKey.Properties.Caption");
            // 
            // FormSpecialKey
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboKey);
            this.Controls.Add(this.cboSpecialKey);
            this.Controls.Add(this.TextBoxSpin);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.chkWindowsKey);
            this.Controls.Add(this.chkShiftKey);
            this.Controls.Add(this.chkCtrlKey);
            this.Name = "FormSpecialKey";
            this.ShowButtonsPanel = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSpecialKey_FormClosing);
            this.Load += new System.EventHandler(this.FormSpecialKey_Load);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.chkCtrlKey, 0);
            this.Controls.SetChildIndex(this.chkShiftKey, 0);
            this.Controls.SetChildIndex(this.chkWindowsKey, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.TextBoxSpin, 0);
            this.Controls.SetChildIndex(this.cboSpecialKey, 0);
            this.Controls.SetChildIndex(this.cboKey, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cboSpecialKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBoxSpin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkWindowsKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShiftKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCtrlKey.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.ComboBoxEdit cboSpecialKey;
        private DevExpress.XtraEditors.ComboBoxEdit cboKey;
        private DevExpress.XtraEditors.SpinEdit TextBoxSpin;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.CheckEdit chkWindowsKey;
        private DevExpress.XtraEditors.CheckEdit chkShiftKey;
        private DevExpress.XtraEditors.CheckEdit chkCtrlKey;
    }
}
