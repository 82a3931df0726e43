using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using Cydemex.DirectAccess.Execution.Macro.Dialog;
using Cydemex.DirectAccess.Helpers;

namespace Cydemex.DirectAccess.Execution.Macro.ManualInput {
    /// <summary>
    /// Editing dialog for one manual input field. It loads the field's parameters from the macro
    /// context and writes them back only when the dialog closes with OK.
    /// </summary>
    public class FormInput : FormMacroAbstract {
        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInput));
            this.AC = new DevExpress.XtraEditors.LabelControl();
            this.UB = new DevExpress.XtraEditors.TextEdit();
            this.BC = new DevExpress.XtraBars.PopupMenu(this.components);
            this.DC = new DevExpress.XtraBars.BarManager(this.components);
            this.EC = new DevExpress.XtraBars.BarDockControl();
            this.FC = new DevExpress.XtraBars.BarDockControl();
            this.GC = new DevExpress.XtraBars.BarDockControl();
            this.HC = new DevExpress.XtraBars.BarDockControl();
            this.IC = new DevExpress.XtraEditors.LabelControl();
            this.DB = new DevExpress.XtraEditors.LabelControl();
            this.JC = new DevExpress.XtraEditors.SpinEdit();
            this.KC = new DevExpress.XtraEditors.CheckEdit();
            this.LC = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.JC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KC.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LC.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 161);
            this.pnlButtons.Size = new System.Drawing.Size(438, 34);
            this.pnlButtons.TabIndex = 6;
            // 
            // AC
            // 
            this.AC.Location = new System.Drawing.Point(11, 55);
            this.AC.Name = "AC";
            this.AC.Size = new System.Drawing.Size(24, 13);
            this.AC.TabIndex = 1;
            this.AC.Text = "Name";
            this.AC.ToolTip = "Element template in general or a specific context.";
            // 
            // UB
            // 
            this.UB.Location = new System.Drawing.Point(78, 53);
            this.UB.Name = "UB";
            this.UB.Size = new System.Drawing.Size(348, 20);
            this.UB.TabIndex = 2;
            this.UB.ToolTip = "Text that will be inserted if the user chooses this option.";
            // 
            // BC
            // 
            this.BC.Name = "BC";
            // 
            // DC
            // 
            this.DC.DockControls.Add(this.EC);
            this.DC.DockControls.Add(this.FC);
            this.DC.DockControls.Add(this.GC);
            this.DC.DockControls.Add(this.HC);
            this.DC.Form = this;
            this.DC.MaxItemId = 0;
            // 
            // EC
            // 
            this.EC.CausesValidation = false;
            this.EC.Dock = System.Windows.Forms.DockStyle.Top;
            this.EC.Location = new System.Drawing.Point(0, 0);
            this.EC.Size = new System.Drawing.Size(438, 0);
            // 
            // FC
            // 
            this.FC.CausesValidation = false;
            this.FC.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.FC.Location = new System.Drawing.Point(0, 195);
            this.FC.Size = new System.Drawing.Size(438, 0);
            // 
            // GC
            // 
            this.GC.CausesValidation = false;
            this.GC.Dock = System.Windows.Forms.DockStyle.Left;
            this.GC.Location = new System.Drawing.Point(0, 0);
            this.GC.Size = new System.Drawing.Size(0, 195);
            // 
            // HC
            // 
            this.HC.CausesValidation = false;
            this.HC.Dock = System.Windows.Forms.DockStyle.Right;
            this.HC.Location = new System.Drawing.Point(438, 0);
            this.HC.Size = new System.Drawing.Size(0, 195);
            // 
            // IC
            // 
            this.IC.Location = new System.Drawing.Point(11, 85);
            this.IC.Name = "IC";
            this.IC.Size = new System.Drawing.Size(55, 13);
            this.IC.TabIndex = 3;
            this.IC.Text = "How Many";
            // 
            // DB
            // 
            this.DB.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.DB.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.DB.Location = new System.Drawing.Point(13, 8);
            this.DB.Name = "DB";
            this.DB.Size = new System.Drawing.Size(413, 29);
            this.DB.TabIndex = 0;
            this.DB.Text = "     Complete the fields below:                                  (hover the m" +
    "ouse over fields for descriptions)";
            // 
            // JC
            // 
            this.JC.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.JC.Location = new System.Drawing.Point(78, 79);
            this.JC.Name = "JC";
            this.JC.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.JC.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.JC.Properties.IsFloatValue = false;
            this.JC.Properties.Mask.EditMask = "n0";
            this.JC.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.JC.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.JC.Properties.NullText = "(No input)";
            this.JC.Size = new System.Drawing.Size(75, 20);
            this.JC.TabIndex = 4;
            this.JC.ToolTip = "This element is treated as a repetition control; specify the maximum number of ti" +
    "mes this ip may be repeated. Leave blank to show only a single input field.";
            this.JC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.JC_KeyDown);
            // 
            // KC
            // 
            this.KC.Location = new System.Drawing.Point(76, 115);
            this.KC.MenuManager = this.DC;
            this.KC.Name = "KC";
            this.KC.Properties.AutoWidth = true;
            this.KC.Properties.Caption = "Show significance input? (How may times should it show?)";
            this.KC.Size = new System.Drawing.Size(224, 19);
            this.KC.TabIndex = 5;
            this.KC.ToolTip = resources.GetString("KC.ToolTip");
            // 
            // LC
            // 
            this.LC.Location = new System.Drawing.Point(76, 136);
            this.LC.MenuManager = this.DC;
            this.LC.Name = "LC";
            this.LC.Properties.AutoWidth = true;
            this.LC.Properties.Caption = "Allow the user to ignore this field";
            this.LC.Size = new System.Drawing.Size(255, 19);
            this.LC.TabIndex = 11;
            this.LC.ToolTip = "If checked, the user may leave this field without entering a value.";
            // 
            // FormInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(438, 195);
            this.Controls.Add(this.LC);
            this.Controls.Add(this.KC);
            this.Controls.Add(this.JC);
            this.Controls.Add(this.DB);
            this.Controls.Add(this.UB);
            this.Controls.Add(this.IC);
            this.Controls.Add(this.AC);
            this.Controls.Add(this.GC);
            this.Controls.Add(this.HC);
            this.Controls.Add(this.FC);
            this.Controls.Add(this.EC);
            this.Name = "FormInput";
            this.ShowButtonsPanel = true;
            this.Text = "Manually Enter Named Item";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.Controls.SetChildIndex(this.EC, 0);
            this.Controls.SetChildIndex(this.FC, 0);
            this.Controls.SetChildIndex(this.HC, 0);
            this.Controls.SetChildIndex(this.GC, 0);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.AC, 0);
            this.Controls.SetChildIndex(this.IC, 0);
            this.Controls.SetChildIndex(this.UB, 0);
            this.Controls.SetChildIndex(this.DB, 0);
            this.Controls.SetChildIndex(this.JC, 0);
            this.Controls.SetChildIndex(this.KC, 0);
            this.Controls.SetChildIndex(this.LC, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.JC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KC.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LC.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
                               
        #region Events
        /// <summary>
        /// Closing any other way skips the save. Edits are then discarded and the context keeps its
        /// earlier parameters.
        /// </summary>
        private void Form_FormClosing(object sender, FormClosingEventArgs e) {
            if (this.DialogResult == DialogResult.OK) {
                // validate everything before closing
                if (!ValidateChildren()) {
                    // don't allow it to close
                    ShowErrorValidationMessage();
                    e.Cancel = true;
                }               
            }
        }

        private bool ValidateChildren() {
            SaveToObject(_mc);

            return true;
        }

        private void SaveToObject(MacroContext mc) {
            // Removed first so that a blank or zero count leaves no stale value; only a positive
            // count is stored.
            mc.RemoveParameter(PARAM_IS_REPETITION_ELEMENT);
            if (this.JC.EditValue != null) {
                if (this.JC.Value > 0) {
                    mc.SetParameterValue(PARAM_IS_REPETITION_ELEMENT, this.JC.Value.ToString());
                }
            }

            mc.SetParameterValue(InputFormMacro.PARAM_DEFAULT_VALUE, this.UB.Text);

            mc.SetParameterValueAsBoolean(ManualInputChoiceMacro.PARAM_ALLOWIGNORE, this.LC.Checked);
            // The significance flag is stored only when checked; unchecking removes it rather than
            // writing false.
            if (KC.Checked) {
                mc.SetParameterValueAsBoolean(ManualInputChoiceMacro.PARAM_SHOW_SIGNIFICANCE_MODIFIER, this.KC.Checked);
            }
            else {
                mc.RemoveParameter(ManualInputChoiceMacro.PARAM_SHOW_SIGNIFICANCE_MODIFIER);
            }
        }

        private void Form_Load(object sender, System.EventArgs e) {
            string defaultValue = _mc.GetParameterValue(InputFormMacro.PARAM_DEFAULT_VALUE);
            string temp = _mc.GetParameterValue(PARAM_IS_REPETITION_ELEMENT);
            bool allowIgnore = _mc.GetParameterValueAsBoolean(ManualInputChoiceMacro.PARAM_ALLOWIGNORE);
            bool showSignificance = _mc.GetParameterValueAsBoolean(ManualInputChoiceMacro.PARAM_SHOW_SIGNIFICANCE_MODIFIER);
            
            // Widens the designer's range of 1 to 10 to 0 to 2000, so stored counts up to 2000 fit
            // the editor.
            this.JC.Properties.MinValue = 0;
            this.JC.Properties.MaxValue = 2000;
            if (!CommandHelper.IsNullOrEmpty(temp)) {
                // A stored count of zero or less leaves the editor at its designer value of 0,
                // which is not saved back.
                int isRepetitionValue = _mc.GetParameterValueAsInteger(PARAM_IS_REPETITION_ELEMENT, 0);
                if (isRepetitionValue > 0) {
                    this.JC.Value = isRepetitionValue;
                }
            }
            else {
                // No stored count shows the editor blank, meaning a single input field.
                this.JC.EditValue = null;
            }

            this.LC.Checked = allowIgnore;
            this.KC.Checked = showSignificance;
            this.UB.Text = defaultValue;
        }

        /// <summary>
        /// The designer disallows null input, so Ctrl+Delete is the way to blank the count. The key
        /// is marked handled so the editor does not apply its own Delete.
        /// </summary>
        private void JC_KeyDown(object sender, KeyEventArgs e) {
            if (e.Control) {
                if (e.KeyCode == Keys.Delete) {
                    this.JC.EditValue = null;
                    this.JC.IsModified = false;
                    e.Handled = true;
                }
            }

        }

        #endregion

        #region Code for the form
        public FormInput() {
            InitializeComponent();

            HelpArgument = "ManualInput";
        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (this.components != null) {
                    this.components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion

        private System.ComponentModel.IContainer components;      

        private DevExpress.XtraEditors.LabelControl AC;
        private DevExpress.XtraEditors.TextEdit UB;
        private DevExpress.XtraBars.PopupMenu BC;
        private DevExpress.XtraBars.BarManager DC;
        private DevExpress.XtraBars.BarDockControl EC;
        private DevExpress.XtraBars.BarDockControl FC;
        private DevExpress.XtraBars.BarDockControl GC;
        private DevExpress.XtraBars.BarDockControl HC;
        private DevExpress.XtraEditors.LabelControl IC;
        private DevExpress.XtraEditors.LabelControl DB;
        private DevExpress.XtraEditors.SpinEdit JC;
        private DevExpress.XtraEditors.CheckEdit KC;
        private DevExpress.XtraEditors.CheckEdit LC;

        #endregion
                     
    }
}
