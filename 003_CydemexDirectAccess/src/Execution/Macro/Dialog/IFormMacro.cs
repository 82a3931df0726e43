using System;
using System.Collections.Generic;
using DevExpress.Utils;
using Cydemex.DirectAccess.UI.Events;

namespace Cydemex.DirectAccess.Execution.Macro.Dialog
{
    /// <summary>
    /// The editing dialog of a macro. The editor hands it the macro context, shows it, and on OK
    /// inserts the context the dialog has filled in.
    /// </summary>
    public interface IFormMacro : IDisposable
    {
        event EventHandler<SingleCommandDataEventArgs> OnSelectPhraseInEditMode;

        bool AvailableInProOnly { get; }

        bool RequestSwitchMacro { get; }

        int RequestedMacroId { get; }

        int SelectedManualInputInPhrase { set; }

        List<InteractiveMacroInfo> ManualInputsInPhrase { set; }

        void SetMacroContext(MacroContext ctx);

        void SetImageCollection(ImageCollection imgCollection);
    }
}
