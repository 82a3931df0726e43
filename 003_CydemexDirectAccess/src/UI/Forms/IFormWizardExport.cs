/*
 * Declares the export wizard view. Callers set counts and the glossary name that describe the
 * selection, and the view raises DataExporting with a DataExportEventArgs.
 */
using System;

using Cydemex.DirectAccess.UI.Events;

namespace Cydemex.DirectAccess.UI.Forms
{
    public interface IFormWizardExport
    {
        int SelectedCommands { get; set; }

        int NumSelectedGlossaries { get; set; }
        bool IsGroupSelection { get; set; }
        string SelectedGlossaryName { get; set; }

        event EventHandler<DataExportEventArgs> DataExporting;
    }


}
