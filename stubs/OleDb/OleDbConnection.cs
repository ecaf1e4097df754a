// Stands in for System.Data.OleDb.OleDbConnection (Mono implements System.Data.OleDb only as
// NotImplementedException). The connection string decides where the work goes:
//  - Provider=Microsoft.Jet.OLEDB.4.0 or Microsoft.ACE.OLEDB.12.0 with Extended Properties "Excel ...":
//    the workbook named by Data Source, read with ExcelDataReader (ExcelWorkbook.cs); every sheet is the
//    table "Name$"; HDR=YES (the default) takes the first row as column names, HDR=NO names them F1, F2, ...
//  - the same providers with any other Data Source (.mdb, .accdb): that file opened as an SQLite database.
//  - Provider=sqloledb: Data Source is the server, Initial Catalog the database, kept as the SQLite file
//    <root>/<server>/<catalog>.sqlite. The root is the folder named by the environment variable
//    DBIMPORT_SQLSERVER_ROOT (unset: <local application data>/DBImport/SqlServer); in the server folder's
//    name '\' and the other characters a folder name cannot hold become '_' (MYPC\SQLEXPRESS ->
//    MYPC_SQLEXPRESS); folder and file names are matched without regard to case. A server without a
//    folder or a catalog without a file cannot be opened, as with a server; without an Initial Catalog
//    (or with master, when it has no file) the server's default database is an empty one. The login
//    (User ID, Password, Integrated Security) is accepted as given.
// GetOleDbSchemaTable answers the Tables, Columns and Catalogs rowsets.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        internal const string SqlServerRootVariable = "DBIMPORT_SQLSERVER_ROOT";

        private readonly string connectionString;
        private string serverFolder;          // the SQL Server's folder, null for Jet and Excel
        internal SqliteConnection Sqlite;     // an open Jet file or SQL Server catalog
        internal List<DataTable> Sheets;      // an open Excel workbook
        internal bool Jet;                    // Access and Excel meaning of the type names
        internal string Catalog;              // the SQL Server catalog, null otherwise

        public OleDbConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public string ConnectionString
        {
            get { return connectionString; }
        }

        public ConnectionState State
        {
            get { return (Sqlite != null || Sheets != null) ? ConnectionState.Open : ConnectionState.Closed; }
        }

        public void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("The connection is already open.");
            DbConnectionStringBuilder settings = new DbConnectionStringBuilder();
            settings.ConnectionString = connectionString ?? "";
            string provider = Setting(settings, "Provider");
            string source = Setting(settings, "Data Source", "Server");
            if (provider.StartsWith("sqloledb", StringComparison.OrdinalIgnoreCase))
            {
                OpenSqlServer(source, Setting(settings, "Initial Catalog", "Database"));
                return;
            }
            if (!provider.StartsWith("Microsoft.Jet.OLEDB", StringComparison.OrdinalIgnoreCase) &&
                !provider.StartsWith("Microsoft.ACE.OLEDB", StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException("The '" + provider + "' provider is not registered on the local machine.");
            // The program writes Windows paths; the files are opened outside Mono's path mapping.
            string path = Path.DirectorySeparatorChar == '/' ? source.Replace('\\', '/') : source;
            if (!File.Exists(path))
                throw new OleDbException("Could not find file '" + source + "'.");
            Jet = true;
            string extended = Setting(settings, "Extended Properties");
            if (extended.IndexOf("Excel", StringComparison.OrdinalIgnoreCase) < 0)
            {
                OpenSqlite(path);
                return;
            }
            try
            {
                Sheets = ExcelWorkbook.Read(path, !Regex.IsMatch(extended, @"HDR\s*=\s*NO", RegexOptions.IgnoreCase));
            }
            catch (Exception ex)
            {
                Jet = false;
                throw new OleDbException("External table is not in the expected format: " + ex.Message, ex);
            }
        }

        private static string Setting(DbConnectionStringBuilder settings, params string[] keys)
        {
            object value;
            foreach (string key in keys)
                if (settings.TryGetValue(key, out value) && value != null)
                    return value.ToString().Trim();
            return "";
        }

        private void OpenSqlServer(string server, string catalog)
        {
            string root = Environment.GetEnvironmentVariable(SqlServerRootVariable);
            if (string.IsNullOrEmpty(root))
                root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DBImport", "SqlServer");
            string folder = Regex.Replace(server, "[\\\\/:*?\"<>|]", "_");
            string found = folder.Length == 0 ? null : Find(root, folder, true);
            if (found == null)
                throw new OleDbException("SQL Server '" + server + "' does not exist or access denied (no folder " + Path.Combine(root, folder) + ").");
            string file = catalog.Length == 0 ? null : Find(found, catalog + ".sqlite", false);
            if (file == null && catalog.Length > 0 && !catalog.Equals("master", StringComparison.OrdinalIgnoreCase))
                throw new OleDbException("Cannot open database \"" + catalog + "\" requested by the login. The login failed. (no file " + Path.Combine(found, catalog + ".sqlite") + ")");
            serverFolder = found;
            if (file == null)
            {
                OpenSqlite(":memory:");
                return;
            }
            Catalog = Path.GetFileNameWithoutExtension(file);
            OpenSqlite(file);
        }

        // The folder or file called name in folder, found without regard to case; null when there is none.
        private static string Find(string folder, string name, bool isFolder)
        {
            if (!Directory.Exists(folder))
                return null;
            foreach (string entry in isFolder ? Directory.GetDirectories(folder) : Directory.GetFiles(folder))
                if (string.Equals(Path.GetFileName(entry), name, StringComparison.OrdinalIgnoreCase))
                    return entry;
            return null;
        }

        private void OpenSqlite(string path)
        {
            SqliteConnectionStringBuilder settings = new SqliteConnectionStringBuilder();
            settings.DataSource = path;
            SqliteConnection sqlite = new SqliteConnection(settings.ToString());
            try
            {
                sqlite.Open();
                // Reading the schema fails here, not at the first query, when the file is no database.
                using (SqliteCommand probe = new SqliteCommand("select count(*) from sqlite_master", sqlite))
                    probe.ExecuteScalar();
            }
            catch (Exception ex)
            {
                sqlite.Dispose();
                Jet = false;
                Catalog = null;
                serverFolder = null;
                throw new OleDbException(ex.Message, ex);
            }
            Sqlite = sqlite;
        }

        public void Close()
        {
            if (Sqlite != null)
                Sqlite.Dispose();
            Sqlite = null;
            Sheets = null;
            Jet = false;
            Catalog = null;
            serverFolder = null;
        }

        public void Dispose()
        {
            Close();
        }

        // Restrictions follow the OLE DB rowsets: Tables {TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME, TABLE_TYPE},
        // Columns {TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME, COLUMN_NAME}, Catalogs {CATALOG_NAME}; a null or
        // missing entry restricts nothing.
        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
        {
            if (State != ConnectionState.Open)
                throw new InvalidOperationException("GetOleDbSchemaTable requires an open connection.");
            string[] only = new string[4];
            for (int i = 0; restrictions != null && i < restrictions.Length && i < only.Length; i++)
                only[i] = (restrictions[i] == null || restrictions[i] == DBNull.Value) ? null : restrictions[i].ToString();
            string schemaName = Catalog != null ? "dbo" : null;
            DataTable rowset;
            if (schema == OleDbSchemaGuid.Catalogs)
            {
                rowset = Rowset("Catalogs", "CATALOG_NAME", typeof(string), "DESCRIPTION", typeof(string));
                if (serverFolder != null)
                {
                    string[] files = Directory.GetFiles(serverFolder, "*.sqlite");
                    Array.Sort(files, StringComparer.OrdinalIgnoreCase);
                    foreach (string file in files)
                        if (Matches(only[0], Path.GetFileNameWithoutExtension(file)))
                            rowset.Rows.Add(Path.GetFileNameWithoutExtension(file), DBNull.Value);
                }
                return rowset;
            }
            bool columns = schema == OleDbSchemaGuid.Columns;
            if (columns)
                rowset = Rowset("Columns", "TABLE_CATALOG", typeof(string), "TABLE_SCHEMA", typeof(string), "TABLE_NAME", typeof(string),
                    "COLUMN_NAME", typeof(string), "ORDINAL_POSITION", typeof(long), "COLUMN_HASDEFAULT", typeof(bool),
                    "COLUMN_DEFAULT", typeof(string), "COLUMN_FLAGS", typeof(long), "IS_NULLABLE", typeof(bool),
                    "DATA_TYPE", typeof(int), "CHARACTER_MAXIMUM_LENGTH", typeof(long), "CHARACTER_OCTET_LENGTH", typeof(long),
                    "NUMERIC_PRECISION", typeof(int), "NUMERIC_SCALE", typeof(short), "DATETIME_PRECISION", typeof(long));
            else if (schema == OleDbSchemaGuid.Tables)
                rowset = Rowset("Tables", "TABLE_CATALOG", typeof(string), "TABLE_SCHEMA", typeof(string), "TABLE_NAME", typeof(string),
                    "TABLE_TYPE", typeof(string), "DESCRIPTION", typeof(string));
            else
                throw new ArgumentException("The schema rowset " + schema + " is not supported.");
            if (!Matches(only[0], Catalog) || !Matches(only[1], schemaName))
                return rowset;
            try
            {
                foreach (KeyValuePair<string, string> table in TableList())
                {
                    if (!Matches(only[2], table.Key))
                        continue;
                    if (!columns)
                    {
                        if (Matches(only[3], table.Value))
                            rowset.Rows.Add(Catalog, schemaName, table.Key, table.Value, DBNull.Value);
                        continue;
                    }
                    long ordinal = 0;
                    foreach (object[] column in ColumnList(table.Key))
                    {
                        ordinal++;
                        if (!Matches(only[3], (string)column[0]))
                            continue;
                        string declared = (string)column[1];
                        int code = OleDbTypes.Code(declared, null, Jet);
                        bool nullable = !(bool)column[2];
                        rowset.Rows.Add(Catalog, schemaName, table.Key, column[0], ordinal,
                            column[3] != DBNull.Value, column[3], OleDbTypes.Flags(code, nullable), nullable,
                            OleDbTypes.RowsetType(code), OleDbTypes.Length(declared, code, false), OleDbTypes.Length(declared, code, true),
                            OleDbTypes.Precision(declared, code), OleDbTypes.Scale(declared, code),
                            code == 135 ? (object)3L : code == 7 ? (object)0L : DBNull.Value);
                    }
                }
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message, ex);
            }
            rowset.AcceptChanges();
            return rowset;
        }

        private static DataTable Rowset(string name, params object[] columns)
        {
            DataTable rowset = new DataTable(name);
            for (int i = 0; i < columns.Length; i += 2)
                rowset.Columns.Add((string)columns[i], (Type)columns[i + 1]);
            return rowset;
        }

        private static bool Matches(string restriction, string value)
        {
            return restriction == null || string.Equals(restriction, value, StringComparison.OrdinalIgnoreCase);
        }

        // Table name -> TABLE_TYPE, by name.
        private List<KeyValuePair<string, string>> TableList()
        {
            List<KeyValuePair<string, string>> tables = new List<KeyValuePair<string, string>>();
            if (Sheets != null)
            {
                foreach (DataTable sheet in Sheets)
                    tables.Add(new KeyValuePair<string, string>(sheet.TableName, "TABLE"));
                return tables;
            }
            using (SqliteCommand command = new SqliteCommand("select name, type from sqlite_master where type in ('table', 'view') order by name", Sqlite))
            using (SqliteDataReader reader = command.ExecuteReader())
                while (reader.Read())
                {
                    string name = reader.GetString(0);
                    string type = reader.GetString(1) == "view" ? "VIEW" : name.StartsWith("sqlite_", StringComparison.OrdinalIgnoreCase) ? "SYSTEM TABLE" : "TABLE";
                    tables.Add(new KeyValuePair<string, string>(name, type));
                }
            return tables;
        }

        // {name, declared type, not null, default (DBNull when none)} for each column of the table, in order.
        private List<object[]> ColumnList(string table)
        {
            List<object[]> columns = new List<object[]>();
            if (Sheets != null)
            {
                foreach (DataColumn column in Sheets.Find(s => s.TableName == table).Columns)
                    columns.Add(new object[] { column.ColumnName, OleDbTypes.Declared(column.DataType), false, DBNull.Value });
                return columns;
            }
            using (SqliteCommand command = new SqliteCommand("pragma table_info(\"" + table.Replace("\"", "\"\"") + "\")", Sqlite))
            using (SqliteDataReader reader = command.ExecuteReader())
                while (reader.Read())
                    columns.Add(new object[] { reader["name"].ToString(), reader["type"].ToString(),
                        Convert.ToInt64(reader["notnull"]) != 0 || Convert.ToInt64(reader["pk"]) != 0,
                        reader["dflt_value"] == DBNull.Value ? DBNull.Value : (object)reader["dflt_value"].ToString() });
            return columns;
        }
    }
}
