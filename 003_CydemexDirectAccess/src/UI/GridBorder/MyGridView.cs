using DevExpress.XtraGrid.Views.Grid;

namespace Cydemex.DirectAccess.UI.GridBorder
{
    /// <summary>
    /// The view of the suggestion list's grid (CustomGrid.MyGridControl): a grid view the list
    /// shows without a border of its own (the pop-up draws the border).
    /// </summary>
    public class MyGridView : GridView
    {
    }
}
