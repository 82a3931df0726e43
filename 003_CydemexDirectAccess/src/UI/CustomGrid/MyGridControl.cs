using System.ComponentModel;
using DevExpress.XtraGrid;

namespace Cydemex.DirectAccess.UI.CustomGrid
{
    /// <summary>
    /// The grid of the suggestion list (AutosuggestMatchControl): a grid control whose main view is
    /// a GridBorder.MyGridView.
    /// </summary>
    [ToolboxItem(false)]
    public class MyGridControl : GridControl
    {
    }
}
