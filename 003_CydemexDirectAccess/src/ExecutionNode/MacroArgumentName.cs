using Cydemex.DirectAccess.Execution.Macro;

namespace Cydemex.DirectAccess.ExecutionNode
{
    /// <summary>
    /// The run macro's parameters by their short names: %A the program's arguments, %C the
    /// folder it runs in, %S its window state (an <see cref="AppCommand"/> value).
    /// </summary>
    public static class MacroArgumentName
    {
        public const string A = RunMacro.PARAM_PARAMETERS;
        public const string C = RunMacro.PARAM_RUNIN;
        public const string S = RunMacro.PARAM_WINDOW;
    }
}
