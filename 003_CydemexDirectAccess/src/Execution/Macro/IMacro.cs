using Cydemex.DirectAccess.Execution.Macro.Dialog;

namespace Cydemex.DirectAccess.Execution.Macro
{
    /// <summary>
    /// A macro as the engine, the editor and the importers see it. AbstractMacro implements every
    /// member.
    /// </summary>
    public interface IMacro
    {
        bool IsAvailableInStandardEdition { get; }

        AbstractMacro.MacroDialogShowType ShowsMacroDialog { get; }

        bool AllowedInRichText { get; }

        bool DoNotFocus { get; }

        MacroResult Execute(CommandExecutionContext context);

        IFormMacro GetEditingDialog();

        string GetDefaultValue(string textSelection);

        string AddMacroWrapperTag(string macroContents);

        string AddMacroWrapperTagUsingRtf(string macroContents);
    }
}
