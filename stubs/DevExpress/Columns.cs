// Stand-in for DevExpress.XtraGrid.Columns as DBImport's uc_filterDataset uses it: the view's column list,
// which it clears before re-binding and counts (VisibleColumns.Count) as the number of table columns.
// Written from those callers; GridView regenerates one column per DataColumn when data is bound.
using System.Collections.ObjectModel;

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        public string FieldName { get; set; }
        public string Caption { get; set; }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
    }
}
