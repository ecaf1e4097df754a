// Stand-in for the GridExtensions filter types that DBImport's frmExtendedMapping configures:
// GridFilters.TextGridFilter (a text box whose text keeps the rows whose column contains it) and
// GridFilterFactories.DefaultGridFilterFactory (DefaultGridFilterType, HandleEnumerationTypes). Written
// from those callers.
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace GridExtensions.GridFilters
{
    /// <summary>A filter for one column: its control, its criterion for DataView.RowFilter.</summary>
    public interface IGridFilter
    {
        Control FilterControl { get; }
        /// <summary>The RowFilter criterion, or "" for none.</summary>
        string GetFilter();
        event EventHandler Changed;
    }

    public class TextGridFilter : IGridFilter
    {
        private readonly TextBox box = new TextBox();
        private readonly string columnName;

        public event EventHandler Changed;

        public TextGridFilter(DataColumn column)
        {
            columnName = column.ColumnName;
            box.Width = 120;
            box.TextChanged += delegate { if (Changed != null) Changed(this, EventArgs.Empty); };
        }

        public Control FilterControl { get { return box; } }

        public string GetFilter()
        {
            if (box.Text.Length == 0)
                return "";
            StringBuilder sb = new StringBuilder();
            foreach (char ch in box.Text)
            {
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
                    sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    sb.Append("''");
                else
                    sb.Append(ch);
            }
            string column = columnName.Replace("\\", "\\\\").Replace("]", "\\]");
            return "Convert([" + column + "], 'System.String') LIKE '%" + sb + "%'";
        }
    }
}

namespace GridExtensions.GridFilterFactories
{
    using GridExtensions.GridFilters;

    public class DefaultGridFilterFactory : IGridFilterFactory
    {
        public DefaultGridFilterFactory()
        {
            DefaultGridFilterType = typeof(TextGridFilter);
        }

        /// <summary>The IGridFilter made for each column; it takes the DataColumn in its constructor.</summary>
        public Type DefaultGridFilterType { get; set; }

        /// <summary>Kept for the callers: enumeration columns are filtered by their text like any other.</summary>
        public bool HandleEnumerationTypes { get; set; }

        public IGridFilter CreateGridFilter(DataColumn column)
        {
            return (IGridFilter)Activator.CreateInstance(DefaultGridFilterType, column);
        }
    }
}
