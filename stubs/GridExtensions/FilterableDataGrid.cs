// Stand-in for the GridExtensions FilterableDataGrid control that DBImport's frmExtendedMapping uses to list
// the matched value pairs: a UserControl hosting a System.Windows.Forms.DataGrid (EmbeddedDataGrid.Grid)
// bound to the given DataView, with a row of filter boxes (one per column, made by FilterFactory) whose text
// sets the DataView's RowFilter. Written from its callers: AutoCreateTableStyles, FilterBoxPosition,
// FilterFactory, GridMode, FilterText, DataSource, EmbeddedDataGrid.Grid. Rows are selected and deleted with
// the DataGrid's own Delete key, and the caller's table styles (SizeColumnsToContent) apply to the grid.
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GridExtensions.GridFilterFactories;
using GridExtensions.GridFilters;

namespace GridExtensions
{
    public enum FilterPosition { Top, Bottom }

    public enum GridMode { FullControl }

    /// <summary>Makes the filter for one column.</summary>
    public interface IGridFilterFactory
    {
        IGridFilter CreateGridFilter(DataColumn column);
    }

    /// <summary>Holds the DataGrid that a FilterableDataGrid shows.</summary>
    public class EmbeddedDataGrid
    {
        private readonly DataGrid grid;

        internal EmbeddedDataGrid(DataGrid grid)
        {
            this.grid = grid;
        }

        public DataGrid Grid { get { return grid; } }
    }

    public class FilterableDataGrid : UserControl
    {
        private readonly DataGrid grid = new DataGrid();
        private readonly EmbeddedDataGrid embedded;
        private readonly FlowLayoutPanel filterBox = new FlowLayoutPanel();
        private readonly Label filterLabel = new Label();
        private readonly List<IGridFilter> filters = new List<IGridFilter>();
        private readonly List<Control> filterControls = new List<Control>();
        private DataView dataView;
        private FilterPosition filterPosition = FilterPosition.Top;

        public FilterableDataGrid()
        {
            embedded = new EmbeddedDataGrid(grid);
            grid.Dock = DockStyle.Fill;
            filterBox.Dock = DockStyle.Top;
            filterBox.AutoSize = true;
            filterBox.WrapContents = true;
            filterLabel.AutoSize = true;
            filterLabel.Text = "Filter:";
            filterLabel.Anchor = AnchorStyles.Left;
            filterBox.Controls.Add(filterLabel);
            Controls.Add(grid);
            Controls.Add(filterBox);
            FilterFactory = new DefaultGridFilterFactory();
            GridMode = GridMode.FullControl;
            AutoCreateTableStyles = true;
        }

        public EmbeddedDataGrid EmbeddedDataGrid { get { return embedded; } }

        /// <summary>Kept for the callers: the DataGrid makes its column styles itself when none match.</summary>
        public bool AutoCreateTableStyles { get; set; }

        public GridMode GridMode { get; set; }

        public IGridFilterFactory FilterFactory { get; set; }

        public FilterPosition FilterBoxPosition
        {
            get { return filterPosition; }
            set
            {
                filterPosition = value;
                filterBox.Dock = value == FilterPosition.Bottom ? DockStyle.Bottom : DockStyle.Top;
            }
        }

        /// <summary>The label in front of the filter boxes.</summary>
        public string FilterText
        {
            get { return filterLabel.Text; }
            set
            {
                filterLabel.Text = value;
                filterLabel.Visible = !string.IsNullOrEmpty(value);
            }
        }

        /// <summary>The rows shown; the filter boxes set its RowFilter.</summary>
        public DataView DataSource
        {
            get { return dataView; }
            set
            {
                dataView = value;
                foreach (Control c in filterControls)
                    c.Dispose();
                filterControls.Clear();
                filters.Clear();
                if (value != null && FilterFactory != null)
                {
                    foreach (DataColumn c in value.Table.Columns)
                    {
                        IGridFilter f = FilterFactory.CreateGridFilter(c);
                        f.Changed += delegate { ApplyFilter(); };
                        filters.Add(f);
                        Label name = new Label();
                        name.AutoSize = true;
                        name.Anchor = AnchorStyles.Left;
                        name.Text = c.ColumnName;
                        filterControls.Add(name);
                        filterControls.Add(f.FilterControl);
                        filterBox.Controls.Add(name);
                        filterBox.Controls.Add(f.FilterControl);
                    }
                }
                grid.DataSource = value;
            }
        }

        private void ApplyFilter()
        {
            List<string> parts = new List<string>();
            foreach (IGridFilter f in filters)
            {
                string criterion = f.GetFilter();
                if (!string.IsNullOrEmpty(criterion))
                    parts.Add(criterion);
            }
            if (dataView != null)
                dataView.RowFilter = string.Join(" AND ", parts);
        }
    }
}
