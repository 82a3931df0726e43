/*
 * Lets the user edit the random-number macro argument as a lower and upper bound in two spin
 * editors. Load fills the editors from the current argument; closing with OK validates the bounds
 * and writes them back, or cancels the close when the range is inverted.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
	public class FormRandomNumber : FormMacroAbstract
	{
		public FormRandomNumber()
		{
			InitializeComponent();
			this.ErrorMessage = Lang.ErrorInvertedRange;
			this.HelpArgument = Help.MacroRandomNumber;
		}

        private void FormRandomNumber_Load(object sender, EventArgs e)
        {
            // Both editors accept 1 to 100000000 and step by one; the defaults are 1 and 10, and
            // they stay when the argument cannot be parsed.
            this.spnMin.SetupValues(1, 1, 100000000);
            this.spnMin.Properties.Increment = new decimal(1);
            this.spnMax.SetupValues(10, 1, 100000000);
            this.spnMax.Properties.Increment = new decimal(1);

            int start;
            int end;
            // A parsed range whose end is below its start is ignored, so the defaults stay in that
            // case too.
            if (RandomNumberMacro.GetNumbersFromArgument(this._mc.Argument, out start, out end) && end >= start)
            {
                this.spnMin.Value = start;
                this.spnMax.Value = end;
            }
        }

        private void FormRandomNumber_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only an OK close is validated; any other close leaves the argument untouched.
            if (this.DialogResult == DialogResult.OK)
            {
                if (!Validated())
                {
                    this.ShowErrorValidationMessage();
                    e.Cancel = true;
                }
            }
        }

        private bool Validated()
        {
            // Equal bounds pass; only a minimum above the maximum fails.
            if (this.spnMin.Value > this.spnMax.Value)
            {
                return false;
            }
            else
            {
                // Because the argument is written here, it changes only after a valid OK close, as
                // the two values joined by a hyphen.
                this._mc.Argument = string.Format("{0}-{1}", this.spnMin.Value, this.spnMax.Value);
                return true;
            }
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.lbMessage = new DevExpress.XtraEditors.LabelControl();
            this.spnMin = new DevExpress.XtraEditors.SpinEdit();
            this.spnMax = new DevExpress.XtraEditors.SpinEdit();
            this.lbLess = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnMax.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 70);
            this.pnlButtons.Size = new System.Drawing.Size(273, 34);
            // 
            // lbMessage
            // 
            this.lbMessage.Location = new System.Drawing.Point(12, 12);
            this.lbMessage.Name = "lbMessage";
            this.lbMessage.Size = new System.Drawing.Size(161, 13);
            this.lbMessage.TabIndex = 0;
            this.lbMessage.Text = "{0} Between values:";
            // 
            // spnMin
            // 
            this.spnMin.EditValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spnMin.Location = new System.Drawing.Point(38, 37);
            this.spnMin.Name = "spnMin";
            this.spnMin.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.spnMin.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnMin.Properties.DisplayFormat.FormatString = "n0";
            this.spnMin.Properties.EditFormat.FormatString = "n0";
            this.spnMin.Properties.Mask.EditMask = "n0";
            this.spnMin.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.spnMin.Size = new System.Drawing.Size(54, 20);
            this.spnMin.TabIndex = 2;
            // 
            // spnMax
            // 
            this.spnMax.EditValue = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.spnMax.Location = new System.Drawing.Point(130, 37);
            this.spnMax.Name = "spnMax";
            this.spnMax.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.spnMax.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnMax.Properties.DisplayFormat.FormatString = "n0";
            this.spnMax.Properties.EditFormat.FormatString = "n0";
            this.spnMax.Properties.Mask.EditMask = "n0";
            this.spnMax.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.spnMax.Size = new System.Drawing.Size(54, 20);
            this.spnMax.TabIndex = 4;
            // 
            // lbLess
            // 
            this.lbLess.Location = new System.Drawing.Point(16, 40);
            this.lbLess.Name = "lbLess";
            this.lbLess.Size = new System.Drawing.Size(16, 13);
            this.lbLess.TabIndex = 1;
            this.lbLess.Text = "and";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(108, 40);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(20, 13);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = "end;";
            // 
            // FormRandomNumber
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(273, 104);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lbLess);
            this.Controls.Add(this.spnMax);
            this.Controls.Add(this.spnMin);
            this.Controls.Add(this.lbMessage);
            this.Name = "FormRandomNumber";
            this.ShowButtonsPanel = true;
            this.Text = "Random Number";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormRandomNumber_FormClosing);
            this.Load += new System.EventHandler(this.FormRandomNumber_Load);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.lbMessage, 0);
            this.Controls.SetChildIndex(this.spnMin, 0);
            this.Controls.SetChildIndex(this.spnMax, 0);
            this.Controls.SetChildIndex(this.lbLess, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnMax.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		#region UIControls

		private DevExpress.XtraEditors.LabelControl lbMessage;
        private DevExpress.XtraEditors.SpinEdit spnMin;
        private DevExpress.XtraEditors.SpinEdit spnMax;
        private DevExpress.XtraEditors.LabelControl lbLess;
        private DevExpress.XtraEditors.LabelControl labelControl1;

		#endregion
	}
}
