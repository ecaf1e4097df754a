// Stand-in for the DevExpress XtraGrid view members DBImport's uc_filterDataset calls: BaseView, GridView
// (DataRowCount, GetDataRow, VisibleColumns, Columns, DeleteSelectedRows, IndicatorWidth, the option and
// appearance objects its designer code sets, CustomDrawRowIndicator), NewItemRowPosition and the row
// indicator event types. Written from those callers. The rows are those of the bound DataView that pass the
// auto-filter row, read from the DataView itself so that they are right before the grid has a parent.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        public string Name { get; set; }

        /// <summary>The control that shows this view.</summary>
        public GridControl GridControl { get; set; }

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Called by the GridControl when a new data source is bound.</summary>
        internal virtual void OnDataSourceChanged(DataView view) { }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    public enum NewItemRowPosition { None, Top, Bottom }

    public class GridOptionsView
    {
        public GridOptionsView()
        {
            ColumnAutoWidth = true;
            ShowGroupPanel = true;
        }

        public bool ColumnAutoWidth { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        /// <summary>Shows a row of filter boxes, one per column, above the rows.</summary>
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowGroupPanel { get; set; }
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
    }

    public class GridOptionsPrint
    {
        public bool AutoWidth { get; set; }
        public bool ExpandAllGroups { get; set; }
        public bool PrintFooter { get; set; }
        public bool PrintGroupFooter { get; set; }
    }

    public class GridViewAppearances
    {
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButtonActive { get; } = new AppearanceObject();
        public AppearanceObject CustomizationFormHint { get; } = new AppearanceObject();
        public AppearanceObject DetailTip { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FilterCloseButton { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject RowSeparator { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
    }

    public class GridViewPrintAppearances
    {
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Lines { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class IndicatorObjectInfoArgs
    {
        public bool IsRowIndicator { get; set; }
        public string DisplayText { get; set; }
    }

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        private readonly IndicatorObjectInfoArgs info = new IndicatorObjectInfoArgs();

        public RowIndicatorCustomDrawEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
            info.IsRowIndicator = true;
        }

        /// <summary>Index of the row among the visible rows; negative for the new-item row.</summary>
        public int RowHandle { get; private set; }
        public IndicatorObjectInfoArgs Info { get { return info; } }
    }

    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public class GridView : BaseView
    {
        private readonly GridColumnCollection columns = new GridColumnCollection();
        private int indicatorWidth = -1;

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridViewPrintAppearances AppearancePrint { get; } = new GridViewPrintAppearances();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;

        public GridColumnCollection Columns { get { return columns; } }

        /// <summary>The columns shown: one per column of the bound table.</summary>
        public ReadOnlyCollection<GridColumn> VisibleColumns
        {
            get { return new ReadOnlyCollection<GridColumn>(columns.ToList()); }
        }

        /// <summary>Width of the row-header column; -1 leaves the grid's own.</summary>
        public int IndicatorWidth
        {
            get { return indicatorWidth; }
            set
            {
                indicatorWidth = value;
                if (GridControl != null && value > 0)
                    GridControl.InnerGrid.RowHeadersWidth = Math.Max(4, value);
            }
        }

        private DataView Data
        {
            get { return GridControl == null ? null : GridControl.BoundView; }
        }

        /// <summary>Number of rows that pass the filter, without a new row being added.</summary>
        public int DataRowCount
        {
            get
            {
                DataView dv = Data;
                if (dv == null)
                    return 0;
                int n = dv.Count;
                // A DataView keeps a pending new row (AddNew) at its end.
                if (n > 0 && dv[n - 1].IsNew)
                    n--;
                return n;
            }
        }

        /// <summary>The DataRow of the rowHandle-th row that passes the filter, or null.</summary>
        public DataRow GetDataRow(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= DataRowCount)
                return null;
            return Data[rowHandle].Row;
        }

        /// <summary>Deletes the DataRows of the selected rows (the current row when none is selected).</summary>
        public void DeleteSelectedRows()
        {
            if (GridControl == null)
                return;
            DataGridView grid = GridControl.InnerGrid;
            List<DataRow> rows = new List<DataRow>();
            foreach (DataGridViewRow r in grid.SelectedRows)
                AddRow(rows, r);
            if (rows.Count == 0)
                AddRow(rows, grid.CurrentRow);
            foreach (DataRow row in rows)
                row.Delete();
        }

        private static void AddRow(List<DataRow> rows, DataGridViewRow r)
        {
            if (r == null || r.IsNewRow)
                return;
            DataRowView drv = r.DataBoundItem as DataRowView;
            if (drv != null && !drv.IsNew && !rows.Contains(drv.Row))
                rows.Add(drv.Row);
        }

        internal override void OnDataSourceChanged(DataView view)
        {
            columns.Clear();
            if (view == null)
                return;
            foreach (DataColumn c in view.Table.Columns)
                columns.Add(new GridColumn { FieldName = c.ColumnName, Caption = c.ColumnName });
        }

        internal void RaiseCustomDrawRowIndicator(RowIndicatorCustomDrawEventArgs e)
        {
            if (CustomDrawRowIndicator != null)
                CustomDrawRowIndicator(this, e);
        }
    }
}
