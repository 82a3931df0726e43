using System.Drawing;

namespace Cydemex.DirectAccess.Execution.Macro.ManualInput.Selection
{
    /// <summary>
    /// A choice control of a fill-in field (list or grid of choices).
    /// </summary>
    public interface ISelectionControl
    {
        int Width { get; }

        int OptimalWidth { get; }

        int RequiredHeight { get; }

        void LoadData(MacroContext ctx, Font currentFont);

        void CalculateControlSize();

        string GetResults();
    }
}
