// Part of the OleDb stand-in (stubs/OleDb): stands in for the Jet/ACE Excel driver. The workbook (.xls or
// .xlsx) is read with ExcelDataReader; every sheet becomes the table "Name$", from its first used cell to its
// last. With a header the first row gives the column names (a blank or repeated one becomes F<n>), without
// one the columns are F1, F2, ... A column whose cells all hold one type keeps it (Double, DateTime,
// Boolean, String); a mixed column is text. Empty cells are DBNull. "select * from [Name$]" returns a sheet.
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using ExcelDataReader;

namespace System.Data.OleDb
{
    internal static class ExcelWorkbook
    {
        internal static List<DataTable> Read(string path, bool header)
        {
            List<DataTable> sheets = new List<DataTable>();
            using (FileStream stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    List<object[]> rows = new List<object[]>();
                    while (reader.Read())
                    {
                        object[] cells = new object[reader.FieldCount];
                        for (int i = 0; i < cells.Length; i++)
                            cells[i] = reader.GetValue(i);
                        rows.Add(cells);
                    }
                    sheets.Add(Sheet(reader.Name + "$", rows, header));
                } while (reader.NextResult());
            }
            return sheets;
        }

        private static bool Empty(object cell)
        {
            return cell == null || cell == DBNull.Value || (cell is string && ((string)cell).Length == 0);
        }

        private static object Cell(List<object[]> rows, int row, int column)
        {
            return column < rows[row].Length && !Empty(rows[row][column]) ? rows[row][column] : null;
        }

        private static DataTable Sheet(string name, List<object[]> rows, bool header)
        {
            int width = 0, height = 0;
            for (int r = 0; r < rows.Count; r++)
                for (int c = 0; c < rows[r].Length; c++)
                    if (!Empty(rows[r][c]))
                    {
                        width = Math.Max(width, c + 1);
                        height = r + 1;
                    }
            int first = header && height > 0 ? 1 : 0;
            DataTable sheet = new DataTable(name);
            for (int c = 0; c < width; c++)
            {
                string column = first == 1 ? Convert.ToString(Cell(rows, 0, c)).Trim() : "";
                for (int n = c + 1; column.Length == 0 || sheet.Columns.Contains(column); n++)
                    column = "F" + n;
                Type type = null;
                for (int r = first; r < height; r++)
                {
                    object cell = Cell(rows, r, c);
                    if (cell != null)
                        type = (type == null || type == cell.GetType()) ? cell.GetType() : typeof(string);
                }
                sheet.Columns.Add(column, type ?? typeof(string));
            }
            for (int r = first; r < height; r++)
            {
                object[] values = new object[width];
                for (int c = 0; c < width; c++)
                {
                    object cell = Cell(rows, r, c);
                    values[c] = cell == null ? DBNull.Value : sheet.Columns[c].DataType == typeof(string) ? Convert.ToString(cell) : cell;
                }
                sheet.Rows.Add(values);
            }
            sheet.AcceptChanges();
            return sheet;
        }

        internal static DataTable Select(List<DataTable> sheets, string sql)
        {
            Match m = Regex.Match(sql ?? "", @"^\s*select\s+\*\s+from\s+(?:\[((?:[^\]]|\]\])*)\]|([^\s;]+))\s*;?\s*$", RegexOptions.IgnoreCase);
            if (!m.Success)
                throw new OleDbException("An Excel workbook answers only \"select * from [Sheet$]\": " + sql);
            string name = (m.Groups[1].Success ? m.Groups[1].Value.Replace("]]", "]") : m.Groups[2].Value).Trim('\'');
            DataTable sheet = sheets.Find(s => string.Equals(s.TableName, name, StringComparison.OrdinalIgnoreCase));
            if (sheet == null)
                throw new OleDbException("The sheet '" + name + "' is not in the workbook.");
            return sheet;
        }
    }
}
