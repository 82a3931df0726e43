/*
 * Runs a modal dialog where the user builds a hotkey from CTRL, ALT and Shift checkboxes plus one
 * key picked from a drop-down, and stores it as one integer of combined Keys flags. On load it
 * fills the drop-down from the configuration's special key list, behind an empty first entry, and
 * splits the incoming HotkeyKeycode back into checkboxes and key. When the dialog closes with OK,
 * the closing handler validates the choice and cancels the close on failure. HotkeyKeycode and
 * Operation are read during load and validation, so callers set them before showing the form.
 */
using System;
using System.Windows.Forms;
using A;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Configuration.Keyboard;

namespace Cydemex.DirectAccess.UI.Forms
{
    public class FormHotkey : FormDialogBase
    {
        private DevExpress.XtraEditors.ComboBoxEdit cbKeyCode;
        private DevExpress.XtraEditors.LabelControl lbKey;
        private DevExpress.XtraEditors.CheckEdit cbCTRL;
        private DevExpress.XtraEditors.CheckEdit cbALT;
        private DevExpress.XtraEditors.CheckEdit cbShift;
        private DevExpress.XtraEditors.SimpleButton btnClear;

        /// <summary>
        /// Modifier flags OR'd with the key code, e.g. Ctrl+A is Keys.Control (0x20000) | 0x41 =
        /// 0x20041; 0 means no hotkey.
        /// </summary>
        private int _keycode;
        /// <summary>
        /// Passed to the configuration's availability check so conflicts are judged for this hotkey
        /// type.
        /// </summary>
        private HotkeyTypes _type;

        public FormHotkey()
        {
            HotkeyKeycode = 0;
            InitializeComponent();
        }

        #region Public Properties

        public int HotkeyKeycode
        {
            get
            {
                return _keycode;
            }
            set
            {
                _keycode = value;
            }
        }

        public HotkeyTypes Operation
        {
            get { return _type;}
            set { _type = value;}
        }

        #endregion 

        #region Private Methods

        /// <summary>
        /// Checks run in order, and the first failure shows a warning and returns false; an
        /// entirely empty selection succeeds and stores 0.
        /// </summary>
        private bool ValidateForm()
        {
            if (ClearSelected())
            {
                HotkeyKeycode = 0;
                return true;
            }


            bool ctrl = cbCTRL.Checked;
            bool alt = cbALT.Checked;
            bool shift = cbShift.Checked;

            SpecialKeyData specialkeyData = cbKeyCode.SelectedItem as SpecialKeyData;


            // Rejects the empty entry, which is not SpecialKeyData and so casts to null, and any
            // letter or digit without CTRL or ALT, e.g. Shift+A fails while Ctrl+A passes.
            if (specialkeyData == null || (!ctrl && !alt &&
                ((specialkeyData.Keycode >= (int)Keys.A && specialkeyData.Keycode <= (int)Keys.Z) || 
                (specialkeyData.Keycode >= (int)Keys.D0 && specialkeyData.Keycode <= (int)Keys.D9))))
            {
                ShowMessage(GB.ValidKeyALTCTRLMessage, GB.InvalidKeyCombination, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
                return false;

            }

            // Keys such as F5 get past the previous check, but still need at least one modifier.
            if (!ctrl && !alt && !shift)
            {
                ShowMessage(GB.ValidKeyALTCTRLSHIFTMessage, GB.InvalidKeyCombination, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
                return false;
            }

            // Keys.NumPad0 is 96 and NumPad9 is 105, so Shift with a numpad digit is refused and
            // the Shift box is unchecked.
            if (shift && specialkeyData.Keycode >= (int)Keys.NumPad0)
            {
                if (specialkeyData.Keycode >= 96 && specialkeyData.Keycode <= 105)
                {
                    ShowMessage(GB.ValidKeyNumpadShift, GB.InvalidKeyCombination, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cbShift.Checked = false;
                    return false;
                }
            }


            // Modifier flags sit above the low key-code bits, so OR-ing them with the key keeps
            // both recoverable.
            Keys keyvalue = Keys.None;

            if (ctrl)
            {
                keyvalue |= Keys.Control;
            }

            if (shift)
            {
                keyvalue |= Keys.Shift;
            }

            if (alt)
            {
                keyvalue |= Keys.Alt;
            }

            Keys keys = (Keys)specialkeyData.Keycode;

            keyvalue |= keys;

            // Stored before the availability check, so a refused combination still remains in
            // HotkeyKeycode.
            HotkeyKeycode = (int)keyvalue;

            if (!IsHotkeyAvailable(HotkeyKeycode))
            {
                ShowMessage(GB.ShortcutInUseMessage, GB.InvalidKeyCombination, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                DialogResult = DialogResult.None;
                return false;
            }

            return true;
        }

        private bool IsHotkeyAvailable(int key)
        {
            return ConfigurationManager.Instance().IsSystemHotkeyAvailable(Operation, key);
        }

        /// <summary>
        /// Only OK closes are validated; setting e.Cancel keeps the dialog open for correction.
        /// </summary>
        private void OnClosingForm(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                bool Isvalid = ValidateForm();
                e.Cancel = !Isvalid;
            }
        }


        private void OnDataFormLoad(object sender, EventArgs e)
        {
            var specialkeys = ConfigurationManager.SpecialKeyListForHotkey;

            // Index 0 stays blank so ClearSelected can treat it as no key chosen.
            cbKeyCode.Properties.Items.Add(string.Empty);

            foreach (var specialkey in specialkeys)
            {
                 cbKeyCode.Properties.Items.Add(specialkey);
            }

            Keys hotkey = (Keys)HotkeyKeycode;

            bool isctrl;
            bool isalt;
            bool isshift;
            SpecialKeyData sData;

            // Decodes the stored combination into the matching drop-down item and the three
            // modifier states.
            ConfigurationManager.Instance().GetSpecialKeyData(hotkey, out sData, out isctrl, out isalt, out isshift);

            cbALT.Checked = isalt;
            cbShift.Checked = isshift;
            cbCTRL.Checked = isctrl;
            cbKeyCode.SelectedItem = sData;
        }


        /// <summary>
        /// Index -1 and unchecked boxes make ClearSelected true, so a following OK stores 0.
        /// </summary>
        private void OnClick_btnClear(object sender, System.EventArgs e)
        {
            cbALT.Checked = false;
            cbShift.Checked = false;
            cbCTRL.Checked = false;
            cbKeyCode.SelectedIndex = -1;

        }
        #endregion
        
        private bool ClearSelected()
        {
            // True when no modifier is checked and the key is either unselected (-1) or the blank
            // first entry (0).
            if (!cbALT.Checked && !cbShift.Checked && !cbCTRL.Checked && cbKeyCode.SelectedIndex <= 0)
            {
                return true;
            }
            return false;
        }

        #region Public Methods


        public void HideClearButton()
        {
            btnClear.Visible = false;
        }

        #endregion 

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;		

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

        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.cbKeyCode = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbKey = new DevExpress.XtraEditors.LabelControl();
            this.cbCTRL = new DevExpress.XtraEditors.CheckEdit();
            this.cbALT = new DevExpress.XtraEditors.CheckEdit();
            this.cbShift = new DevExpress.XtraEditors.CheckEdit();
            this.btnClear = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbKeyCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCTRL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbALT.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShift.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlButtons
            // 
            this.pnlButtons.Location = new System.Drawing.Point(0, 74);
            this.pnlButtons.Size = new System.Drawing.Size(369, 34);
            this.pnlButtons.TabIndex = 6;
            // 
            // cbKeyCode
            // 
            this.cbKeyCode.Location = new System.Drawing.Point(209, 35);
            this.cbKeyCode.Name = "cbKeyCode";
            this.cbKeyCode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbKeyCode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbKeyCode.Size = new System.Drawing.Size(114, 20);
            this.cbKeyCode.TabIndex = 4;
            // 
            // lbKey
            // 
            this.lbKey.Location = new System.Drawing.Point(12, 12);
            this.lbKey.Name = "lbKey";
            this.lbKey.Size = new System.Drawing.Size(139, 13);
            this.lbKey.TabIndex = 0;
            this.lbKey.Text = "Press Hotkeys and select Key:";
            // 
            // cbCTRL
            // 
            this.cbCTRL.Location = new System.Drawing.Point(20, 36);
            this.cbCTRL.Name = "cbCTRL";
            this.cbCTRL.Properties.Caption = "CTRL";
            this.cbCTRL.Size = new System.Drawing.Size(51, 19);
            this.cbCTRL.TabIndex = 1;
            // 
            // cbALT
            // 
            this.cbALT.Location = new System.Drawing.Point(88, 36);
            this.cbALT.Name = "cbALT";
            this.cbALT.Properties.Caption = "ALT";
            this.cbALT.Size = new System.Drawing.Size(44, 19);
            this.cbALT.TabIndex = 2;
            // 
            // cbShift
            // 
            this.cbShift.Location = new System.Drawing.Point(142, 36);
            this.cbShift.Name = "cbShift";
            this.cbShift.Properties.Caption = "Shift";
            this.cbShift.Size = new System.Drawing.Size(55, 19);
            this.cbShift.TabIndex = 3;
            // 
            // btnClear
            // 
            this.btnClear.Image = global::A.GB.delete16;
            this.btnClear.Location = new System.Drawing.Point(336, 36);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(24, 20);
            toolTipItem1.Text = "Clear Selected";
            superToolTip1.Items.Add(toolTipItem1);
            this.btnClear.SuperTip = superToolTip1;
            this.btnClear.TabIndex = 5;
            this.btnClear.ToolTip = "Clear Selected";
            this.btnClear.Click += new System.EventHandler(this.OnClick_btnClear);
            // 
            // FormHotkey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(369, 108);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.cbKeyCode);
            this.Controls.Add(this.lbKey);
            this.Controls.Add(this.cbCTRL);
            this.Controls.Add(this.cbALT);
            this.Controls.Add(this.cbShift);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormHotkey";
            this.ShowButtonsPanel = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hotkeys";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnClosingForm);
            this.Load += new System.EventHandler(this.OnDataFormLoad);
            this.Controls.SetChildIndex(this.pnlButtons, 0);
            this.Controls.SetChildIndex(this.cbShift, 0);
            this.Controls.SetChildIndex(this.cbALT, 0);
            this.Controls.SetChildIndex(this.cbCTRL, 0);
            this.Controls.SetChildIndex(this.lbKey, 0);
            this.Controls.SetChildIndex(this.cbKeyCode, 0);
            this.Controls.SetChildIndex(this.btnClear, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pnlButtons)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbKeyCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbCTRL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbALT.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbShift.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
