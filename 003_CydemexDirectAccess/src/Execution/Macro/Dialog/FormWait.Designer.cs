namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
    partial class FormWait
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
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.TextBoxSpin = new DevExpress.XtraEditors.SpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBoxSpin.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlBottom
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 53);
            this.pnlButtons.Size = new System.Drawing.Size(273, 34);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(15, 19);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(129, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Enter Wait time (milliseconds):";
            // 
            // TextBoxSpin
            // 
            this.TextBoxSpin.EditValue = new decimal(new int[] {
                1000,
                0,
                0,
                0});
            this.TextBoxSpin.Location = new System.Drawing.Point(161, 16);
            this.TextBoxSpin.Name = "TextBoxSpin";
            this.TextBoxSpin.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.TextBoxSpin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton()});
            this.TextBoxSpin.Properties.DisplayFormat.FormatString = "D4";
            this.TextBoxSpin.Properties.EditFormat.FormatString = "D4";
            this.TextBoxSpin.Properties.Mask.EditMask = "D4";
            this.TextBoxSpin.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.TextBoxSpin.Size = new System.Drawing.Size(62, 20);
            this.TextBoxSpin.TabIndex = 3;
            // 
            // FormWait
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(273, 87);
            this.Controls.Add(this.TextBoxSpin);
            this.Controls.Add(this.labelControl1);
            this.Name = "FormWait";
            this.ShowButtonsPanel = true;
            this.Text = "Wait";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormWait_FormClosing);
            this.Load += new System.EventHandler(this.FormWait_Load);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.TextBoxSpin, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBoxSpin.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit TextBoxSpin;
    }
}
