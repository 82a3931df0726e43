/*
 * A settings dialog for one manual input element, reading and writing its parameters through the
 * shared macro context _mc. Form_Load copies the stored default text, repetition count,
 * allow-ignore flag and significance flag into the controls. When the dialog closes with OK,
 * Form_FormClosing calls ValidateChildren, which writes the control values back through
 * SaveToObject. The two methods use the same parameter names, so values saved here reload the same
 * way next time.
 */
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
    public class FormInput : FormMacroAbstract {
        #region Windows Form Designer generated code
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInput));
            this.lblDefaultValue = new DevExpress.XtraEditors.LabelControl();
            this.txtDefaultValue = new DevExpress.XtraEditors.TextEdit();
            this.popupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.barManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.lblRepetitionCount = new DevExpress.XtraEditors.LabelControl();
            this.lblInstructions = new DevExpress.XtraEditors.LabelControl();
            this.spnRepetitionCount = new DevExpress.XtraEditors.SpinEdit();
            this.chkShowSignificance = new DevExpress.XtraEditors.CheckEdit();
            this.chkAllowIgnore = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnRepetitionCount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowSignificance.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowIgnore.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 161);
            this.pnlButtons.Size = new System.Drawing.Size(438, 34);
            this.pnlButtons.TabIndex = 6;
            // 
            // lblDefaultValue
            // 
            this.lblDefaultValue.Location = new System.Drawing.Point(11, 55);
            this.lblDefaultValue.Name = "AC";
            this.lblDefaultValue.Size = new System.Drawing.Size(24, 13);
            this.lblDefaultValue.TabIndex = 1;
            this.lblDefaultValue.Text = "Name";
            this.lblDefaultValue.ToolTip = "Element template in general or a specific context.";
            // 
            // txtDefaultValue
            // 
            this.txtDefaultValue.Location = new System.Drawing.Point(78, 53);
            this.txtDefaultValue.Name = "UB";
            this.txtDefaultValue.Size = new System.Drawing.Size(348, 20);
            this.txtDefaultValue.TabIndex = 2;
            this.txtDefaultValue.ToolTip = "Text that will be inserted if the user chooses this option.";
            // 
            // popupMenu
            // 
            this.popupMenu.Name = "BC";
            // 
            // barManager
            // 
            this.barManager.DockControls.Add(this.barDockControlTop);
            this.barManager.DockControls.Add(this.barDockControlBottom);
            this.barManager.DockControls.Add(this.barDockControlLeft);
            this.barManager.DockControls.Add(this.barDockControlRight);
            this.barManager.Form = this;
            this.barManager.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(438, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 195);
            this.barDockControlBottom.Size = new System.Drawing.Size(438, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 195);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(438, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 195);
            // 
            // lblRepetitionCount
            // 
            this.lblRepetitionCount.Location = new System.Drawing.Point(11, 85);
            this.lblRepetitionCount.Name = "IC";
            this.lblRepetitionCount.Size = new System.Drawing.Size(55, 13);
            this.lblRepetitionCount.TabIndex = 3;
            this.lblRepetitionCount.Text = "How Many";
            // 
            // lblInstructions
            // 
            this.lblInstructions.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblInstructions.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblInstructions.Location = new System.Drawing.Point(13, 8);
            this.lblInstructions.Name = "DB";
            this.lblInstructions.Size = new System.Drawing.Size(413, 29);
            this.lblInstructions.TabIndex = 0;
            this.lblInstructions.Text = "     Complete the fields below:                                  (hover the m" +
    "ouse over fields for descriptions)";
            // 
            // spnRepetitionCount
            // 
            this.spnRepetitionCount.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spnRepetitionCount.Location = new System.Drawing.Point(78, 79);
            this.spnRepetitionCount.Name = "JC";
            this.spnRepetitionCount.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.spnRepetitionCount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spnRepetitionCount.Properties.IsFloatValue = false;
            this.spnRepetitionCount.Properties.Mask.EditMask = "n0";
            this.spnRepetitionCount.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spnRepetitionCount.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spnRepetitionCount.Properties.NullText = "(No input)";
            this.spnRepetitionCount.Size = new System.Drawing.Size(75, 20);
            this.spnRepetitionCount.TabIndex = 4;
            this.spnRepetitionCount.ToolTip = "This element is treated as a repetition control; specify the maximum number of ti" +
    "mes this ip may be repeated. Leave blank to show only a single input field.";
            this.spnRepetitionCount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.spnRepetitionCount_KeyDown);
            // 
            // chkShowSignificance
            // 
            this.chkShowSignificance.Location = new System.Drawing.Point(76, 115);
            this.chkShowSignificance.MenuManager = this.barManager;
            this.chkShowSignificance.Name = "KC";
            this.chkShowSignificance.Properties.AutoWidth = true;
            this.chkShowSignificance.Properties.Caption = "Show significance input? (How may times should it show?)";
            this.chkShowSignificance.Size = new System.Drawing.Size(224, 19);
            this.chkShowSignificance.TabIndex = 5;
            this.chkShowSignificance.ToolTip = resources.GetString("KC.ToolTip");
            // 
            // chkAllowIgnore
            // 
            this.chkAllowIgnore.Location = new System.Drawing.Point(76, 136);
            this.chkAllowIgnore.MenuManager = this.barManager;
            this.chkAllowIgnore.Name = "LC";
            this.chkAllowIgnore.Properties.AutoWidth = true;
            this.chkAllowIgnore.Properties.Caption = "Allow the user to ignore this field";
            this.chkAllowIgnore.Size = new System.Drawing.Size(255, 19);
            this.chkAllowIgnore.TabIndex = 11;
            this.chkAllowIgnore.ToolTip = "If checked, the user may leave this field without entering a value.";
            // 
            // FormInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(438, 195);
            this.Controls.Add(this.chkAllowIgnore);
            this.Controls.Add(this.chkShowSignificance);
            this.Controls.Add(this.spnRepetitionCount);
            this.Controls.Add(this.lblInstructions);
            this.Controls.Add(this.txtDefaultValue);
            this.Controls.Add(this.lblRepetitionCount);
            this.Controls.Add(this.lblDefaultValue);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FormInput";
            this.ShowButtonsPanel = true;
            this.Text = "Manually Enter Named Item";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.lblDefaultValue, 0);
            this.Controls.SetChildIndex(this.lblRepetitionCount, 0);
            this.Controls.SetChildIndex(this.txtDefaultValue, 0);
            this.Controls.SetChildIndex(this.lblInstructions, 0);
            this.Controls.SetChildIndex(this.spnRepetitionCount, 0);
            this.Controls.SetChildIndex(this.chkShowSignificance, 0);
            this.Controls.SetChildIndex(this.chkAllowIgnore, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefaultValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spnRepetitionCount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowSignificance.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAllowIgnore.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
                               
        #region Events
        /// <summary>
        /// Only an OK close saves; Cancel or the close box leaves _mc unchanged.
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

        /// <summary>
        /// Saves the controls into _mc and reports success, so an OK close goes ahead.
        /// </summary>
        private bool ValidateChildren() {
            SaveToObject(_mc);

            return true;
        }

        private void SaveToObject(MacroContext mc) {
            // Removing the parameter first means a blank or zero count leaves no repetition
            // parameter at all; for example, a count of 3 is stored as "3".
            mc.RemoveParameter(PARAM_IS_REPETITION_ELEMENT);
            if (this.spnRepetitionCount.EditValue != null) {
                if (this.spnRepetitionCount.Value > 0) {
                    mc.SetParameterValue(PARAM_IS_REPETITION_ELEMENT, this.spnRepetitionCount.Value.ToString());
                }
            }

            mc.SetParameterValue(InputFormMacro.PARAM_DEFAULT_VALUE, this.txtDefaultValue.Text);

            mc.SetParameterValueAsBoolean(ManualInputChoiceMacro.PARAM_ALLOWIGNORE, this.chkAllowIgnore.Checked);
            // Significance is stored only while checked; when unchecked the parameter is removed.
            if (chkShowSignificance.Checked) {
                mc.SetParameterValueAsBoolean(ManualInputChoiceMacro.PARAM_SHOW_SIGNIFICANCE_MODIFIER, this.chkShowSignificance.Checked);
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
            
            // This replaces the designer's 1..10 range before any stored value is applied, so
            // counts up to 2000 and a zero value are accepted.
            this.spnRepetitionCount.Properties.MinValue = 0;
            this.spnRepetitionCount.Properties.MaxValue = 2000;
            // A stored value that is not positive leaves the spin at its designer value of 0,
            // while no stored value clears it so it shows "(No input)".
            if (!CommandHelper.IsNullOrEmpty(temp)) {
                int isRepetitionValue = _mc.GetParameterValueAsInteger(PARAM_IS_REPETITION_ELEMENT, 0);
                if (isRepetitionValue > 0) {
                    this.spnRepetitionCount.Value = isRepetitionValue;
                }
            }
            else {
                this.spnRepetitionCount.EditValue = null;
            }

            this.chkAllowIgnore.Checked = allowIgnore;
            this.chkShowSignificance.Checked = showSignificance;
            this.txtDefaultValue.Text = defaultValue;
        }

        /// <summary>
        /// Ctrl+Delete clears the count back to "(No input)"; Handled stops the editor from also
        /// acting on the Delete key.
        /// </summary>
        private void spnRepetitionCount_KeyDown(object sender, KeyEventArgs e) {
            if (e.Control) {
                if (e.KeyCode == Keys.Delete) {
                    this.spnRepetitionCount.EditValue = null;
                    this.spnRepetitionCount.IsModified = false;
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

        private DevExpress.XtraEditors.LabelControl lblDefaultValue;
        private DevExpress.XtraEditors.TextEdit txtDefaultValue;
        private DevExpress.XtraBars.PopupMenu popupMenu;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.LabelControl lblRepetitionCount;
        private DevExpress.XtraEditors.LabelControl lblInstructions;
        private DevExpress.XtraEditors.SpinEdit spnRepetitionCount;
        private DevExpress.XtraEditors.CheckEdit chkShowSignificance;
        private DevExpress.XtraEditors.CheckEdit chkAllowIgnore;

        #endregion
                     
    }
}
