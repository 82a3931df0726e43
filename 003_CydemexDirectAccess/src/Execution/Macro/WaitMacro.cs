using System;
using Cydemex.DirectAccess.Execution.Macro.Dialog;

namespace Cydemex.DirectAccess.Execution.Macro
{
    /// <summary>
    /// Wait macro class
    /// </summary>
    public class WaitMacro : AbstractMacro
    {
        #region Constants and Fields

        /// <summary>
        /// Max wait time in milliseconds
        /// </summary>
        // max wait is 20 seconds
        public const int MAX_WAIT = 20000;

        /// <summary>
        /// Min wait is 50 milliseconds
        /// </summary>
        public const int MIN_WAIT = 50;

        /// <summary>
        /// Default wait is 1 second
        /// </summary>
        public const int DEFAULT_WAIT = 1000;

        /// <summary>
        /// Increment is 50 milliseconds
        /// </summary>
        public const int INCREMENT = 50;
        #endregion
        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WaitMacro"/> class.
        /// </summary>
        public WaitMacro()
        {
            _marker = "wait";
            ShowsMacroDialog = MacroDialogShowType.Always;
            // Shown as "1000", the default of one second.
            DefaultArgument = DEFAULT_WAIT.ToString();
        }
        #endregion
        #region Public Methods

        /// <summary>
        /// Executes the specified context.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns></returns>
        public override MacroResult Execute(CommandExecutionContext context)
        {
            var macroContext = new MacroContext(context.Data);
            var retval = new MacroResult();

            int waitTime = GetWaitValue(macroContext.Argument);

            // Blocks for the clamped time, between 50 and 20000 milliseconds.
            Cydemex.DirectAccess.Helpers.FileSystemHelper.Wait(waitTime, "Wait macro");
            return retval;
        }
        #endregion

        /// <summary>
        /// Gets the wait value.
        /// </summary>
        /// <param name="argument">The argument.</param>
        /// <returns></returns>
        public static int GetWaitValue(string argument)
        {
            // Zero is checked first, so "0" and unparsable text both give the default of 1000
            // rather than the minimum. Values above 20000 become 20000. Values below 50, negatives
            // included, become 50. For example, "-5" gives 50 and "30000" gives 20000.
            int waitTime;
            bool success = Int32.TryParse(argument, out waitTime);
            if (waitTime == 0)
            {
                waitTime = DEFAULT_WAIT;
            }
            else if (waitTime > MAX_WAIT)
            {
                waitTime = MAX_WAIT;
            }
            else if (waitTime < MIN_WAIT)
            {
                waitTime = MIN_WAIT;
            }
            return waitTime;
        }

        /// <summary>
        /// Gets the editing dialog.
        /// </summary>
        /// <returns></returns>
        public override IFormMacro GetEditingDialog()
        {
            FormWait form = new FormWait();
            return form;
        }
    }
}
