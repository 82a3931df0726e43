// Stand-in for the DevExpress library (DevExpress.Data: data-related enums of the grids), built
// for plain Windows Forms. Only the members the program uses.
namespace DevExpress.Data
{
    public enum UnboundColumnType { Bound, Integer, Decimal, DateTime, String, Boolean, Object }
    public enum ColumnSortOrder { None, Ascending, Descending }
}
