/*
 * Edits a keyboard macro argument made of up to two keys from the configured special-key list,
 * three modifier checkboxes and a repeat count. The constructor fills both combo boxes with an
 * empty entry followed by every entry of ConfigurationManager.SpecialKeysList. Load reads the
 * Loops parameter and splits the stored argument into the controls through PopulateArgs. On OK,
 * UpdateMacroData rebuilds the argument with GetShortkeyDescription and cancels closing if nothing
 * at all is chosen.
 */
#region

using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Cydemex.DirectAccess.Configuration;
using Cydemex.DirectAccess.Configuration.Keyboard;
using Cydemex.DirectAccess.Helpers;
using StringResources = Cydemex.DirectAccess.R.String;

#endregion

namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
    /// <summary>
    /// This dialog provides the macro to insert a special key (Alt, Ctrl, Shitf, etc.)
    /// and normal keyboard.
    /// </summary>
    public partial class FormSpecialKey : FormMacroAbstract
    {
        public FormSpecialKey()
        {
            InitializeComponent();
            TextBoxSpin.SetupValues(1, 1, 50);
            ErrorMessage = StringResources.InvalidKeyCombinationMessage;
            HelpArgument = R.String.Help_Special_Key;
            List<SpecialKeyData> specialKeysList = ConfigurationManager.SpecialKeysList;
            // The leading empty item lets the user clear a combo; its SelectedItem is then a
            // string, so the SpecialKeyData cast in UpdateMacroData gives null.
            cboSpecialKey.Properties.Items.Add(string.Empty);
            cboKey.Properties.Items.Add(string.Empty);
            foreach (SpecialKeyData keyData in specialKeysList)
            {
                cboSpecialKey.Properties.Items.Add(keyData);
                cboKey.Properties.Items.Add(keyData);
            }
        }

        void FormSpecialKey_Load(object sender, EventArgs e)
        {
            // An absent Loops parameter yields 1, the same count that UpdateMacroData stores by
            // removing the parameter.
            int loops = _mc.GetParameterValueAsInteger(Constants.Keyboard.Macros.Args.Loops, 1, 1, 50);
            TextBoxSpin.Value = loops;
            PopulateArgs(_mc.Argument);
        }

        /// <summary>
        /// Populates the specified code.
        /// </summary>
        /// <param name="code">The code.</param>
        void PopulateArgs(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return;
            }
            bool ctrl = false;
            bool shift = false;
            bool windows = false;
            SpecialKeyData keyData = null;
            // Modifier tokens only set flags; every other token takes the next slot in order, the
            // first for cboSpecialKey and the second for cboKey.
            string[] args = code.Split(new[] { ' ' });
            int partIndex = 0;
            foreach (string part in args)
            {
                switch (part)
                {
                    case Constants.Keyboard.Codes.CtrlKey:
                        ctrl = true;
                        continue;
                    case Constants.Keyboard.Codes.WinKey:
                        windows = true;
                        continue;
                    case Constants.Keyboard.Codes.ShiftKey:
                        shift = true;
                        continue;
                    // The Alt token is consumed without effect, since the form has no control for
                    // it.
                    case Constants.Keyboard.Codes.AltKey:
                        continue;
                }

                // Only the first three non-modifier tokens advance the counter, and only the first
                // two can fill a combo; later ones are skipped.
                if (partIndex >= 3)
                    continue;

                // A token that matches no placeholder still uses up its slot, so it leaves that
                // combo unchanged and the next token goes to the following slot.
                keyData = GetSpecialKeyData(part);
                // First field is special key
                if (partIndex == 0 && keyData != null)
                {
                    cboSpecialKey.SelectedItem = keyData;
                }
                else if (partIndex == 1 && keyData != null)
                {
                    cboKey.SelectedItem = keyData;
                }

                partIndex++;
            }
            chkCtrlKey.Checked = ctrl;
            chkShiftKey.Checked = shift;
            chkWindowsKey.Checked = windows;
        }

        /// <summary>
        /// Retrieves the specials the key data.
        /// </summary>
        /// <param name="argument">The argument.</param>
        /// <returns></returns>
        SpecialKeyData GetSpecialKeyData(string argument)
        {
            List<SpecialKeyData> specialKeys = ConfigurationManager.SpecialKeysList;
            // Only the argument is upper-cased, so a placeholder is matched only if it is stored
            // in upper case; no match returns null.
            return specialKeys.FirstOrDefault(d => d.Placeholder == argument.ToUpper());
        }

        void FormSpecialKey_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                if (!UpdateMacroData())
                {
                    ShowErrorValidationMessage();
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Updates the macro data.
        /// </summary>
        bool UpdateMacroData()
        {
            bool ws = chkCtrlKey.Checked;
            bool ctrl = chkWindowsKey.Checked;
            bool alt = chkShiftKey.Checked;

            SpecialKeyData wSpecialKeyData = cboSpecialKey.SelectedItem as SpecialKeyData;

            string shortkey = string.Empty;
            if (wSpecialKeyData != null)
            {
                shortkey = wSpecialKeyData.Placeholder;
            }

            SpecialKeyData keyData = cboKey.SelectedItem as SpecialKeyData;
            if (keyData != null)
                shortkey = shortkey + Constants.Keyboard.Codes.Space + keyData.Placeholder;

            // Rejected only when all three checkboxes are clear and both combos are empty; a
            // single checked box is enough to pass.
            if (!ws && !ctrl && !alt && wSpecialKeyData == null && keyData == null)
            {
                return false;
            }

            shortkey = shortkey.Trim(' ');

            // The result replaces the whole argument, so modifiers that were parsed on load but
            // are now unchecked are dropped.
            var arg = ConfigurationManager.Instance().GetShortkeyDescription(shortkey, alt, ctrl, ws, null);
            _mc.Argument = arg;

            // A count of 1 writes no Loops parameter and drops an earlier one, since loading falls back to 1 anyway.
            if (TextBoxSpin.Value > 1)
            {
                _mc.SetParameterValue(Constants.Keyboard.Macros.Args.Loops, (TextBoxSpin.Value).ToString());
            }
            else
            {
                _mc.RemoveParameter(Constants.Keyboard.Macros.Args.Loops);
            }

            return true;
        }
    }
}
