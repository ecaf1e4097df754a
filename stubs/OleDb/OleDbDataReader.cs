// Stands in for System.Data.OleDb.OleDbDataReader: reads the rows of an SQLite query (Mono.Data.Sqlite) or
// of an Excel sheet. SQLite gives Int64 for every integer; as SQL Server and Jet give Int32 for int, values
// of columns declared INT/INTEGER and integer results of expressions (count(*), cntval + 1, select 1) that
// fit come back as Int32 (BIGINT stays Int64). GetSchemaTable describes the columns as far as SQLite can
// tell, with OleDbType codes as ProviderType.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : IDisposable
    {
        private readonly IDataReader inner;           // a SqliteDataReader, or a DataTableReader over a sheet
        private readonly OleDbConnection connection;
        private readonly bool closeConnection;
        private readonly string[] declared;           // the SQLite columns' declared types ("" for expressions)

        internal OleDbDataReader(IDataReader inner, OleDbConnection connection, bool closeConnection)
        {
            this.inner = inner;
            this.connection = connection;
            this.closeConnection = closeConnection;
            SqliteDataReader sqlite = inner as SqliteDataReader;
            if (sqlite != null)
            {
                declared = new string[sqlite.FieldCount];
                for (int i = 0; i < declared.Length; i++)
                    declared[i] = sqlite.GetDataTypeName(i) ?? "";
            }
        }

        public bool Read()
        {
            try
            {
                return inner.Read();
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message, ex);
            }
        }

        public object this[int i]
        {
            get { return GetValue(i); }
        }

        internal int FieldCount
        {
            get { return inner.FieldCount; }
        }

        internal string GetName(int i)
        {
            return inner.GetName(i);
        }

        internal Type GetFieldType(int i)
        {
            Type type = inner.GetFieldType(i);
            if (declared != null && (OleDbTypes.IsInt32(declared[i]) || (declared[i].Length == 0 && type == typeof(long))))
                return typeof(int);
            return type;
        }

        // a column of an expression (no declared type), which SQLite types by its value
        internal bool IsExpression(int i)
        {
            return declared != null && declared[i].Length == 0;
        }

        internal object GetValue(int i)
        {
            object value;
            try
            {
                value = inner.GetValue(i);
            }
            catch (FormatException)
            {
                // a date column holding text that is no date: the text as it is kept
                value = inner.GetString(i);
            }
            if (declared != null && value is long && (OleDbTypes.IsInt32(declared[i]) || declared[i].Length == 0) &&
                (long)value >= int.MinValue && (long)value <= int.MaxValue)
                return (int)(long)value;
            return value;
        }

        public DataTable GetSchemaTable()
        {
            DataTable source = inner.GetSchemaTable();
            DataTable schema = new DataTable("SchemaTable");
            object[] columns = { "ColumnName", typeof(string), "ColumnOrdinal", typeof(int), "ColumnSize", typeof(int),
                "NumericPrecision", typeof(short), "NumericScale", typeof(short), "DataType", typeof(Type), "ProviderType", typeof(int),
                "IsLong", typeof(bool), "AllowDBNull", typeof(bool), "IsReadOnly", typeof(bool), "IsRowVersion", typeof(bool),
                "IsUnique", typeof(bool), "IsKey", typeof(bool), "IsAutoIncrement", typeof(bool), "BaseSchemaName", typeof(string),
                "BaseCatalogName", typeof(string), "BaseTableName", typeof(string), "BaseColumnName", typeof(string) };
            for (int k = 0; k < columns.Length; k += 2)
                schema.Columns.Add((string)columns[k], (Type)columns[k + 1]);
            for (int i = 0; i < inner.FieldCount; i++)
            {
                DataRow row = schema.NewRow();
                foreach (DataColumn column in schema.Columns)
                    if (source.Columns.Contains(column.ColumnName) && column.ColumnName != "ProviderType" && column.ColumnName != "DataType")
                        row[column] = source.Rows[i][column.ColumnName];
                int code = OleDbTypes.Code(declared == null ? null : declared[i], GetFieldType(i), connection.Jet);
                row["DataType"] = GetFieldType(i);
                row["ProviderType"] = code;
                row["IsLong"] = OleDbTypes.IsLong(code);
                row["BaseCatalogName"] = (object)connection.Catalog ?? DBNull.Value;
                schema.Rows.Add(row);
            }
            schema.AcceptChanges();
            return schema;
        }

        public void Close()
        {
            inner.Close();
            if (closeConnection)
                connection.Close();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
