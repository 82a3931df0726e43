/*
 * Launches a file or program named by the macro argument, with optional parameters, working
 * folder, window style and elevation read from the macro data. When path autotyping is enabled and
 * focus is in a common dialog edit box, the cleaned path is returned as text instead of being
 * launched.
 */
using System;
using Cydemex.DirectAccess.Execution.Macro.Dialog;
using Cydemex.DirectAccess.Helpers;
using LogLibrary;
using System.Diagnostics;
using Cydemex.DirectAccess.Configuration;

namespace Cydemex.DirectAccess.Execution.Macro
{
    public class RunMacro : AbstractMacro
    {
        /// <summary>
        /// Parameter names read from the macro data; "window" holds one of the IT_WINDOW_SIZE_
        /// numbers.
        /// </summary>
        public const string PARAM_ADMIN = "admin";
        public const string PARAM_PARAMETERS = "param";
        public const string PARAM_RUNIN = "runIn";
        public const string PARAM_WINDOW = "window";

        public const int IT_WINDOW_SIZE_NORMAL = 0;
        public const int IT_WINDOW_SIZE_MINIMIZED = 1;
        public const int IT_WINDOW_SIZE_MAXIMIZED = 2;

        public RunMacro()
            : base()
        {
            this._marker = @"PExe";
            this.ShowsMacroDialog = AbstractMacro.MacroDialogShowType.Always;
            this.DoNotFocus = true;
        }

        public override MacroResult Execute(CommandExecutionContext context)
        {
            MacroContext mc = new MacroContext(context.Data);
            string use_params = mc.GetParameterValue(PARAM_PARAMETERS);
            string run_in = mc.GetParameterValue(PARAM_RUNIN);
            string window_size = mc.GetParameterValue(PARAM_WINDOW);

            int ws;
            // A missing or non-numeric value leaves ws at 0, so it falls to Normal, as does any
            // number outside 0 to 2.
            bool success = Int32.TryParse(window_size, out ws);

            ProcessWindowStyle window;
            switch (ws)
            {
                case IT_WINDOW_SIZE_NORMAL:
                    window = ProcessWindowStyle.Normal;
                    break;
                case IT_WINDOW_SIZE_MINIMIZED:
                    window = ProcessWindowStyle.Minimized;
                    break;
                case IT_WINDOW_SIZE_MAXIMIZED:
                    window = ProcessWindowStyle.Maximized;
                    break;
                default:
                    window = ProcessWindowStyle.Normal;
                    break;
            }

            WindowAppearance appearance = new WindowAppearance(window);

            bool admin = mc.GetParameterValueAsBoolean(PARAM_ADMIN);

            // Double quotes are stripped from the argument before use, so a quoted path is
            // launched or typed without them.
            mc.Argument = mc.Argument.RemoveDoubleQuotes();

            MacroResult result = new MacroResult();
            if (!AutotypeTextEditAsAction())
            {
                FileSystemHelper.LaunchFile(mc.Argument, run_in, use_params, appearance, admin, false);
            }
            else
            {
                result.DataProcessed = mc.Argument;
            }
            return result;
        }

       
        public override IFormMacro GetEditingDialog()
        {
            return new FormRun();
        }
        
        /// <summary>
        /// True only when the PathAutotype setting is on and focus is in a common dialog edit
        /// field. In that case Execute returns the path as data instead of launching it.
        /// </summary>
        private bool AutotypeTextEditAsAction()
        {
            bool autotypeAction = ConfigurationManager.Instance().GeneralConfigInfo.PathAutotype && WindowAPI.IsInCommonDialogEdit();
            return autotypeAction;
        }
    }
}
