using Cydemex.DirectAccess.Execution.Macro;

namespace Cydemex.DirectAccess.ExecutionNode
{
    /// <summary>
    /// The window state a launched program starts in, as the run macro reads it from its window
    /// parameter (<see cref="MacroArgumentName.S"/>).
    /// </summary>
    public enum AppCommand
    {
        SHOWNORMAL = RunMacro.IT_WINDOW_SIZE_NORMAL,
        SHOWMINIMIZED = RunMacro.IT_WINDOW_SIZE_MINIMIZED,
        SHOWMAXIMIZED = RunMacro.IT_WINDOW_SIZE_MAXIMIZED,
    }
}
