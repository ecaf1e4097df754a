// Stands in for System.Data.OleDb.OleDbDataAdapter: Fill runs the select text through the stand-in's
// OleDbCommand and loads the rows (columns typed as the reader types them, INT columns as Int32), opening
// and closing the connection itself when it finds it closed. A column without a declared type (an expression)
// is typed from all its rows: whole numbers an integer type, any fraction Double, any text String.
using System.Collections.Generic;

namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter : IDisposable
    {
        private readonly string selectCommandText;
        private readonly OleDbConnection selectConnection;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            this.selectCommandText = selectCommandText;
            this.selectConnection = selectConnection;
        }

        public int Fill(DataSet dataSet)
        {
            return Fill(dataSet, "Table");
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            return Fill(dataSet.Tables.Contains(srcTable) ? dataSet.Tables[srcTable] : dataSet.Tables.Add(srcTable));
        }

        public int Fill(DataTable dataTable)
        {
            bool open = selectConnection.State == ConnectionState.Closed;
            if (open)
                selectConnection.Open();
            try
            {
                OleDbDataReader reader = new OleDbCommand(selectCommandText, selectConnection).ExecuteReader();
                try
                {
                    DataColumn[] columns = new DataColumn[reader.FieldCount];
                    Type[] types = new Type[columns.Length], valueTypes = new Type[columns.Length];
                    for (int i = 0; i < columns.Length; i++)
                        types[i] = reader.GetFieldType(i);
                    List<object[]> rows = new List<object[]>();
                    while (reader.Read())
                    {
                        object[] values = new object[columns.Length];
                        for (int i = 0; i < columns.Length; i++)
                        {
                            values[i] = reader[i] ?? DBNull.Value;
                            valueTypes[i] = Wider(valueTypes[i], values[i]);
                        }
                        rows.Add(values);
                    }
                    // A name met again in the result becomes name1, name2, ...
                    HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 0; i < columns.Length; i++)
                    {
                        string name = string.IsNullOrEmpty(reader.GetName(i)) ? "Column" : reader.GetName(i);
                        string unique = name;
                        for (int n = 1; !names.Add(unique); n++)
                            unique = name + n;
                        columns[i] = dataTable.Columns.Contains(unique) ? dataTable.Columns[unique] : dataTable.Columns.Add(unique, reader.IsExpression(i) && valueTypes[i] != null ? valueTypes[i] : types[i]);
                    }
                    foreach (object[] values in rows)
                    {
                        DataRow row = dataTable.NewRow();
                        for (int i = 0; i < columns.Length; i++)
                            row[columns[i]] = values[i];
                        dataTable.Rows.Add(row);
                        row.AcceptChanges();
                    }
                    return rows.Count;
                }
                finally
                {
                    reader.Close();
                }
            }
            finally
            {
                if (open)
                    selectConnection.Close();
            }
        }

        // the type that holds both the values seen so far and this one
        private static Type Wider(Type type, object value)
        {
            Type other = value.GetType();
            if (value is DBNull || other == type || type == null)
                return value is DBNull ? type : other;
            if (other == typeof(string) || type == typeof(string))
                return typeof(string);
            return other == typeof(double) || type == typeof(double) ? typeof(double) : typeof(long);
        }

        public void Dispose()
        {
        }
    }
}
