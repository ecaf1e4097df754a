// Stands in for System.Data.OleDb.OleDbCommand and OleDbParameterCollection: runs the command text on the
// connection's SQLite database (after SqlServerSyntax.Rewrite) or, for an Excel workbook, answers
// "select * from [Sheet$]". The "?" placeholders take the values added with AddWithValue in order.
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Each execute call first checks through OpenConnection that the connection is set and open,
    /// then either reads a sheet or builds a fresh SqliteCommand with Prepare; ExecuteReader strips
    /// CloseConnection from the SQLite behavior and passes it to OleDbDataReader instead.
    /// </summary>
    public sealed class OleDbCommand : IDisposable
    {
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
            CommandText = "";
            CommandType = CommandType.Text;
            CommandTimeout = 30;
        }

        public OleDbCommand(string commandText, OleDbConnection connection) : this()
        {
            CommandText = commandText;
            Connection = connection;
        }

        public string CommandText { get; set; }

        public CommandType CommandType { get; set; }

        public int CommandTimeout { get; set; }

        public OleDbConnection Connection { get; set; }

        public OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        public OleDbDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            OleDbConnection connection = OpenConnection("ExecuteReader");
            bool closeConnection = (behavior & CommandBehavior.CloseConnection) != 0;
            if (connection.Sheets != null)
                return new OleDbDataReader(new DataTableReader(ExcelWorkbook.Select(connection.Sheets, CommandText)), connection, closeConnection);
            SqliteCommand command = Prepare(connection);
            try
            {
                return new OleDbDataReader(command.ExecuteReader(behavior & ~CommandBehavior.CloseConnection), connection, closeConnection);
            }
            catch (SqliteException ex)
            {
                throw new OleDbException(ex.Message, ex);
            }
        }

        public object ExecuteScalar()
        {
            OleDbDataReader reader = ExecuteReader();
            try
            {
                return reader.Read() ? reader[0] : null;
            }
            finally
            {
                reader.Close();
            }
        }

        public int ExecuteNonQuery()
        {
            OleDbConnection connection = OpenConnection("ExecuteNonQuery");
            if (connection.Sheets != null)
                throw new OleDbException("Operation must use an updateable query: the Excel workbook is only read.");
            using (SqliteCommand command = Prepare(connection))
            {
                try
                {
                    return command.ExecuteNonQuery();
                }
                catch (SqliteException ex)
                {
                    throw new OleDbException(ex.Message, ex);
                }
            }
        }

        private OleDbConnection OpenConnection(string method)
        {
            if (Connection == null)
                throw new InvalidOperationException(method + ": Connection property has not been initialized.");
            if (Connection.State != ConnectionState.Open)
                throw new InvalidOperationException(method + " requires an open and available Connection.");
            return Connection;
        }

        private SqliteCommand Prepare(OleDbConnection connection)
        {
            SqliteCommand command = connection.Sqlite.CreateCommand();
            command.CommandText = SqlServerSyntax.Rewrite(CommandText ?? "");
            command.CommandTimeout = CommandTimeout;
            foreach (object value in parameters.Values)
            {
                SqliteParameter parameter = new SqliteParameter();
                parameter.Value = value ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        /// <summary>
        /// Disposing does nothing in this stub.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public sealed class OleDbParameterCollection
    {
        internal readonly List<object> Values = new List<object>();

        // The name is not used: OLE DB binds the "?" placeholders by position.
        public void AddWithValue(string parameterName, object value)
        {
            // Nothing is returned here, unlike the public AddWithValue, which returns the
            // OleDbParameter it adds.
            Values.Add(value);
        }
    }
}
