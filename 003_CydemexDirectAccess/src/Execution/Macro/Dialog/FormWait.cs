/*
 * Edits a Wait macro's argument as a millisecond count in a spin editor. Load reads the current
 * value through WaitMacro.GetWaitValue, and closing with OK writes the spinner value back as the
 * argument text.
 */
#region

using System;
using System.Windows.Forms;
using Cydemex.DirectAccess.Helpers;
using DialogResult = System.Windows.Forms.DialogResult;

#endregion

namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
    /// <summary>
    /// Dialog to get the Wait parameter.
    /// </summary>
    public partial class FormWait : FormMacroAbstract
    {
        public FormWait()
        {
            InitializeComponent();
            HelpArgument = R.String.Help_Wait;
        }

        void FormWait_Load(object sender, EventArgs e)
        {
            TextBoxSpin.SetupValues(1000, 50, 20000);
            // The spinner steps in units of 50, for example 1000 to 1050.
            TextBoxSpin.Properties.Increment = 50;
            var waitValue = WaitMacro.GetWaitValue(_mc.Argument);

            TextBoxSpin.Value = waitValue;
        }

        void FormWait_FormClosing(object sender, FormClosingEventArgs e)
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
            // This never fails because the spinner does not allow null input; the decimal is
            // stored as text, for example 1500 becomes "1500".
            _mc.Argument = TextBoxSpin.Value.ToString();
            return true;
        }
    }
}
