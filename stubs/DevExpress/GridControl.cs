// Stand-in for the DevExpress XtraGrid GridControl members DBImport's uc_filterDataset calls: DataSource,
// MainView, ViewCollection, ExportToCsv, ExportToXlsx and the KeyDown of the grid. Written from those
// callers, on a WinForms DataGridView bound to the DataView: an auto-filter row of text boxes (one per
// column) sets the DataView's RowFilter, cells are editable, a new-item row of text boxes adds a row with
// Enter (the DataGridView's own new row is off: under Mono it adds empty rows to the table as the current
// row moves over it), the Delete key is left to the KeyDown handlers (the grid itself deletes nothing), and
// the exports write the header and the rows that pass the filter (the .xlsx through DocumentFormat.OpenXml).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class ViewCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views)
        {
            foreach (BaseView v in views)
                Add(v);
        }
    }

    public class GridControl : UserControl, ISupportInitialize
    {
        private readonly DataGridView grid = new DataGridView();
        private readonly Panel filterRow = new Panel();
        private readonly List<TextBox> filterBoxes = new List<TextBox>();
        private readonly Panel newItemRow = new Panel();
        private readonly List<TextBox> newItemBoxes = new List<TextBox>();
        private readonly ViewCollection views = new ViewCollection();
        private object dataSource;
        private DataView dataView;
        private BaseView mainView;

        public GridControl()
        {
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToDeleteRows = false;
            grid.AllowUserToAddRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.KeyDown += delegate(object s, KeyEventArgs e) { OnKeyDown(e); };
            grid.RowPostPaint += grid_RowPostPaint;
            grid.ColumnWidthChanged += delegate { LayoutBoxRows(); };
            grid.ColumnAdded += delegate { LayoutBoxRows(); };
            grid.RowHeadersWidthChanged += delegate { LayoutBoxRows(); };
            grid.Scroll += delegate { LayoutBoxRows(); };
            grid.DataBindingComplete += delegate { LayoutBoxRows(); };
            foreach (Panel row in new[] { filterRow, newItemRow })
            {
                row.Dock = DockStyle.Top;
                row.Height = new TextBox().PreferredHeight;
                row.Visible = false;
            }
            newItemRow.Controls.Add(new Label { Text = "*", Location = new Point(4, 3), AutoSize = true });
            Controls.Add(grid);
            Controls.Add(newItemRow);
            Controls.Add(filterRow);
        }

        internal DataGridView InnerGrid { get { return grid; } }

        /// <summary>The DataView the grid shows (a DataTable is shown through its DefaultView).</summary>
        internal DataView BoundView { get { return dataView; } }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, unlike the DevExpress control, which
        /// holds back its updates until EndInit is called.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        public ViewCollection ViewCollection { get { return views; } }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null)
                    value.GridControl = this;
            }
        }

        private GridView View { get { return mainView as GridView; } }

        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                dataView = value as DataView;
                // Only a DataView or a DataTable gets shown here. Any other source, such as a list
                // or a BindingSource, leaves the grid empty in this stub, while DevExpress binds
                // those too.
                if (dataView == null && value is DataTable)
                    dataView = ((DataTable)value).DefaultView;
                grid.DataSource = null;
                if (mainView != null)
                    mainView.OnDataSourceChanged(dataView);
                ApplyOptions();
                BuildBoxRow(filterRow, filterBoxes, delegate { ApplyFilter(); }, null);
                BuildBoxRow(newItemRow, newItemBoxes, null, newItemBox_KeyDown);
                LayoutBoxRows();
                if (dataView != null)
                    grid.DataSource = dataView;
            }
        }

        private void ApplyOptions()
        {
            GridView v = View;
            if (v == null)
                return;
            grid.MultiSelect = v.OptionsSelection.MultiSelect;
            newItemRow.Visible = v.OptionsView.NewItemRowPosition != NewItemRowPosition.None
                && dataView != null && dataView.AllowNew;
            newItemRow.Dock = v.OptionsView.NewItemRowPosition == NewItemRowPosition.Top ? DockStyle.Top : DockStyle.Bottom;
            grid.AutoSizeColumnsMode = v.OptionsView.ColumnAutoWidth
                ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (v.Appearance.Row.Options.UseFont && v.Appearance.Row.Font != null)
                grid.DefaultCellStyle.Font = v.Appearance.Row.Font;
            if (v.Appearance.HeaderPanel.Options.UseFont && v.Appearance.HeaderPanel.Font != null)
                grid.ColumnHeadersDefaultCellStyle.Font = v.Appearance.HeaderPanel.Font;
            filterRow.Visible = v.OptionsView.ShowAutoFilterRow;
        }

        #region auto-filter row and new-item row
        /// <summary>Makes one text box per column of the bound table in row.</summary>
        private void BuildBoxRow(Panel row, List<TextBox> boxes, EventHandler textChanged, KeyEventHandler keyDown)
        {
            foreach (TextBox box in boxes)
                box.Dispose();
            boxes.Clear();
            if (dataView == null)
                return;
            foreach (DataColumn c in dataView.Table.Columns)
            {
                TextBox box = new TextBox();
                box.Tag = c.ColumnName;
                if (textChanged != null)
                    box.TextChanged += textChanged;
                if (keyDown != null)
                    box.KeyDown += keyDown;
                boxes.Add(box);
                row.Controls.Add(box);
            }
        }

        private void LayoutBoxRows()
        {
            LayoutBoxRow(filterRow, filterBoxes);
            LayoutBoxRow(newItemRow, newItemBoxes);
        }

        /// <summary>Puts each box of row above or below its column.</summary>
        private void LayoutBoxRow(Panel row, List<TextBox> boxes)
        {
            int x = (grid.RowHeadersVisible ? grid.RowHeadersWidth : 0) - grid.HorizontalScrollingOffset + 1;
            if (grid.Columns.Count > 0)
            {
                foreach (TextBox box in boxes)
                    box.Visible = false;
                foreach (DataGridViewColumn c in grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex))
                {
                    if (!c.Visible)
                        continue;
                    TextBox box = boxes.FirstOrDefault(b => (string)b.Tag == c.DataPropertyName);
                    if (box != null)
                    {
                        box.SetBounds(x, 0, c.Width, row.Height);
                        box.Visible = true;
                    }
                    x += c.Width;
                }
            }
            else
            {
                // Columns not created yet (no parent): lay the boxes side by side.
                foreach (TextBox box in boxes)
                {
                    box.SetBounds(x, 0, 100, row.Height);
                    x += 100;
                }
            }
        }

        /// <summary>Enter in the new-item row adds a row with the typed values (empty boxes give null).</summary>
        private void newItemBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || dataView == null)
                return;
            e.SuppressKeyPress = true;
            DataRow row = dataView.Table.NewRow();
            try
            {
                foreach (TextBox box in newItemBoxes)
                    if (box.Text.Length > 0)
                        row[(string)box.Tag] = box.Text;
                dataView.Table.Rows.Add(row);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            foreach (TextBox box in newItemBoxes)
                box.Text = "";
        }

        /// <summary>
        /// Keeps the rows whose column text contains what is typed in its filter box (all boxes must match).
        /// </summary>
        private void ApplyFilter()
        {
            if (dataView == null)
                return;
            List<string> parts = new List<string>();
            foreach (TextBox box in filterBoxes)
            {
                if (box.Text.Length == 0)
                    continue;
                string column = ((string)box.Tag).Replace("\\", "\\\\").Replace("]", "\\]");
                parts.Add("Convert([" + column + "], 'System.String') LIKE '%" + EscapeLike(box.Text) + "%'");
            }
            grid.EndEdit();
            dataView.RowFilter = string.Join(" AND ", parts);
        }

        private static string EscapeLike(string text)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char ch in text)
            {
                if (ch == '*' || ch == '%' || ch == '[' || ch == ']')
                    sb.Append('[').Append(ch).Append(']');
                else if (ch == '\'')
                    sb.Append("''");
                else
                    sb.Append(ch);
            }
            return sb.ToString();
        }
        #endregion

        private void grid_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            GridView v = View;
            if (v == null || !grid.RowHeadersVisible)
                return;
            RowIndicatorCustomDrawEventArgs args =
                new RowIndicatorCustomDrawEventArgs(grid.Rows[e.RowIndex].IsNewRow ? -1 : e.RowIndex);
            v.RaiseCustomDrawRowIndicator(args);
            if (!string.IsNullOrEmpty(args.Info.DisplayText))
            {
                Rectangle r = new Rectangle(e.RowBounds.Left, e.RowBounds.Top, grid.RowHeadersWidth - 2, e.RowBounds.Height);
                TextRenderer.DrawText(e.Graphics, args.Info.DisplayText, grid.RowHeadersDefaultCellStyle.Font ?? grid.Font,
                    r, grid.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            }
        }

        #region export
        /// <summary>The shown columns' names and the rows that pass the filter.</summary>
        private void GetShownData(out List<string> columns, out List<DataRow> rows)
        {
            columns = new List<string>();
            rows = new List<DataRow>();
            if (dataView == null)
                return;
            GridView v = View;
            if (v != null)
            {
                foreach (DevExpress.XtraGrid.Columns.GridColumn c in v.VisibleColumns)
                    columns.Add(c.FieldName);
                for (int i = 0; i < v.DataRowCount; i++)
                    rows.Add(v.GetDataRow(i));
            }
            else
            {
                foreach (DataColumn c in dataView.Table.Columns)
                    columns.Add(c.ColumnName);
                foreach (DataRowView drv in dataView)
                    if (!drv.IsNew)
                        rows.Add(drv.Row);
            }
        }

        /// <summary>Writes a header line and the shown rows, comma separated, UTF-8.</summary>
        public void ExportToCsv(string filePath)
        {
            List<string> columns;
            List<DataRow> rows;
            GetShownData(out columns, out rows);
            using (StreamWriter w = new StreamWriter(filePath, false, new UTF8Encoding(true)))
            {
                w.WriteLine(string.Join(",", columns.Select(CsvField)));
                foreach (DataRow row in rows)
                    w.WriteLine(string.Join(",", columns.Select(c => CsvField(Convert.ToString(row[c], CultureInfo.CurrentCulture)))));
            }
        }

        private static string CsvField(string value)
        {
            if (value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0)
                return value;
            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>Writes one worksheet: a header row and the shown rows; numbers stay numbers.</summary>
        public void ExportToXlsx(string filePath)
        {
            List<string> columns;
            List<DataRow> rows;
            GetShownData(out columns, out rows);
            using (SpreadsheetDocument doc = SpreadsheetDocument.Create(filePath, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart book = doc.AddWorkbookPart();
                book.Workbook = new Workbook();
                WorksheetPart sheetPart = book.AddNewPart<WorksheetPart>();
                SheetData data = new SheetData();
                sheetPart.Worksheet = new Worksheet(data);

                Row header = new Row();
                foreach (string c in columns)
                    header.Append(TextCell(c));
                data.Append(header);
                foreach (DataRow row in rows)
                {
                    Row r = new Row();
                    foreach (string c in columns)
                        r.Append(ValueCell(row[c]));
                    data.Append(r);
                }

                string name = dataView == null ? "" : Regex.Replace(dataView.Table.TableName, @"[\[\]:*?/\\]", "");
                if (name.Length == 0)
                    name = "Sheet1";
                if (name.Length > 31)
                    name = name.Substring(0, 31);
                book.Workbook.AppendChild(new Sheets()).Append(
                    new Sheet { Id = book.GetIdOfPart(sheetPart), SheetId = 1, Name = name });
            }
        }

        private static Cell TextCell(string text)
        {
            return new Cell { DataType = CellValues.InlineString, InlineString = new InlineString(new Text(text)) };
        }

        private static Cell ValueCell(object value)
        {
            if (value == null || value == DBNull.Value)
                return new Cell();
            if (value is byte || value is short || value is int || value is long
                || value is float || value is double || value is decimal)
                return new Cell { DataType = CellValues.Number, CellValue = new CellValue(Convert.ToString(value, CultureInfo.InvariantCulture)) };
            return TextCell(Convert.ToString(value, CultureInfo.CurrentCulture));
        }
        #endregion
    }
}
