/*
 * Lets the user pick or type an environment variable name as a macro's argument. On load it reads
 * the process environment variables, sorts their names and fills the combo box, then shows the
 * macro's current argument. When the selection changes, the label shows that variable's value
 * through EnvironmentVarMacro. On OK, closing is cancelled with an error message unless the name
 * is non-empty, in which case it is written back to the macro's Argument.
 */
#region

using System;
using System.Collections;
using System.Windows.Forms;
using Cydemex.DirectAccess.Helpers;
using DialogResult = System.Windows.Forms.DialogResult;

#endregion

namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
    public partial class FormEnvironmentVariable : FormMacroAbstract
    {
        public FormEnvironmentVariable()
        {
            InitializeComponent();
            HelpArgument = R.String.Help_Code_Env_Var;
        }

        void FormEnvironmentVariable_Load(object sender, EventArgs e)
        {
            IDictionary vars = Environment.GetEnvironmentVariables();
            // Set here so that ShowErrorValidationMessage has this text when closing is refused.
            ErrorMessage = R.String.InvalidEnvVariableMessage;

            // The keys are copied into an array so they can be sorted before they go into the
            // combo box.
            string[] names = new string[vars.Count];
            int index = 0;
            foreach (DictionaryEntry entry in vars)
            {
                names[index] = entry.Key as string;
                index++;
            }
            Array.Sort(names);

            TextBoxName.Properties.Items.AddRange(names);
            TextBoxName.SelectedIndex = 0;
            // Set after SelectedIndex so the stored argument replaces the first list entry, even
            // if it is a name not in the list.
            TextBoxName.Text = _mc.Argument;
        }

        void FormEnvironmentVariable_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult.OK == DialogResult)
            {
                if (!UpdateMacroData())
                {
                    ShowErrorValidationMessage();
                    e.Cancel = true;
                }
            }
        }

        bool UpdateMacroData()
        {
            // Only null or empty text is rejected; a name that does not exist in the environment
            // is still accepted.
            if (!string.IsNullOrEmpty(TextBoxName.Text))
            {
                _mc.Argument = TextBoxName.Text;
                return true;
            }
            return false;
        }

        void TextBoxName_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!CommandHelper.IsNullOrEmpty(TextBoxName.Text))
            {
                labelControl2.Text = EnvironmentVarMacro.GetEnvironmentValue(TextBoxName.Text);
            }
            else
            {
                labelControl2.Text = string.Empty;
            }
        }
    }
}
