// Stand-in for DevExpress.Data.ColumnSortOrder (sort order of a list column).
namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending
    }
}
