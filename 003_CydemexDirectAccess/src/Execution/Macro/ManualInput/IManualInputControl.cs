using System;
using System.Drawing;

namespace Cydemex.DirectAccess.Execution.Macro.ManualInput
{
    /// <summary>
    /// One fill-in field on the fill-in form: it loads its macro context, reports the size it
    /// needs, and returns the text the user entered.
    /// </summary>
    public interface IManualInputControl
    {
        /// <summary>Raised when the field's height changes, so the form can re-layout.</summary>
        event EventHandler OnRecalcultateFormHeight;

        /// <summary>Raised when the user asks to edit this field's macro in the phrase editor.</summary>
        event EventHandler OnRequestManualInputEdit;

        /// <summary>The full macro expression the field stands for in the phrase text.</summary>
        string AssociatedMacroText { get; set; }

        bool IsFirstDisplayedElement { set; }

        string Title { get; }

        int OptimalWidth { get; }

        int RequestedHeight { get; }

        void LoadData(MacroContext ctx, bool singleElement, bool hideCheckBoxes);

        Size GetControlSize();

        string GetResults();
    }
}
