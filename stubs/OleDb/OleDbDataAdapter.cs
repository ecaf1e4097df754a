// Stands in for System.Data.OleDb.OleDbDataAdapter: Fill runs the select text through the stand-in's
// OleDbCommand and loads the rows (columns typed as the reader types them, INT columns as Int32), opening
// and closing the connection itself when it finds it closed.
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
                    // A name met again in the result becomes name1, name2, ...
                    DataColumn[] columns = new DataColumn[reader.FieldCount];
                    HashSet<string> names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 0; i < columns.Length; i++)
                    {
                        string name = string.IsNullOrEmpty(reader.GetName(i)) ? "Column" : reader.GetName(i);
                        string unique = name;
                        for (int n = 1; !names.Add(unique); n++)
                            unique = name + n;
                        columns[i] = dataTable.Columns.Contains(unique) ? dataTable.Columns[unique] : dataTable.Columns.Add(unique, reader.GetFieldType(i));
                    }
                    int count = 0;
                    while (reader.Read())
                    {
                        DataRow row = dataTable.NewRow();
                        for (int i = 0; i < columns.Length; i++)
                            row[columns[i]] = reader[i] ?? DBNull.Value;
                        dataTable.Rows.Add(row);
                        row.AcceptChanges();
                        count++;
                    }
                    return count;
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

        public void Dispose()
        {
        }
    }
}
