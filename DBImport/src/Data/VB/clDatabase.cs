/*
 * Reads a database's tables and their columns through OleDb into clTable objects, which callers
 * find in pTables by upper-case table name. The constructor opens one connection, lists the
 * tables, and calls ReadFields for each one. The connection is closed in a finally block.
 * ReadFields fills each field in two passes. A schema-only query supplies the field list, types
 * and key flags. The Columns schema rowset then adds the pe_* attributes to the fields the first
 * pass created.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;


namespace DBImport.Data.VB
{
	public class clDatabase
	{

		//Database Object: the tables of a database and their fields,
		//read through OleDb when the object is created

		private string pConnectionString;
		private string pDBname;

		//clTable objects by upper-case table name
		public Hashtable pTables;

		public string VConnectionString
		{
			get
			{
				return pConnectionString;
			}
			set
			{
				pConnectionString = value;
			}
		}

		public string VDBname
		{
			get
			{
				return pDBname;
			}
			set
			{
				pDBname = value;
			}
		}

		//The schema is read the same way whatever the database type; dbName is kept as
		//given and does not restrict the tables (the connection string names the database).
		//A connection that cannot be opened throws to the caller.
		public clDatabase(string connectionString, cboEnums.DATABASE_TYPE dbType, string dbName) : base()
		{
			pConnectionString = connectionString;
			pDBname = dbName;
			pTables = new Hashtable();

			OleDbConnection conn = Vars.OpenConn(connectionString);
			try
			{
				// The restrictions are catalog, schema, table name and table type. Only rows whose
				// type is "TABLE" are listed, so views and other table types are left out.
				DataTable tables = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] { null, null, null, "TABLE" });
				foreach (DataRow tableRow in tables.Rows)
				{
					clTable table = new clTable(tableRow["TABLE_NAME"].ToString());
					ReadFields(conn, table, tableRow);
					// Two names that differ only in case share one key, and the table read later
					// replaces the earlier one.
					pTables[table.VCTableName.ToUpper()] = table;
				}
			}
			finally
			{
				// This also runs when ReadFields throws partway through, so a failed schema read
				// still releases the connection.
				Vars.CloseConn(ref conn);
			}
		}

		//Fills the table's fields: the reader's schema table gives the .NET type, size and flags,
		//the Columns rowset the OLE DB attributes (pe_*)
		private static void ReadFields(OleDbConnection conn, clTable table, DataRow tableRow)
		{
			// A closing bracket in the name is doubled so it stays inside the quoted identifier.
			// For example, a]b becomes [a]]b].
			OleDbCommand cmd = new OleDbCommand("SELECT * FROM [" + table.VCTableName.Replace("]", "]]") + "]", conn);
			DataTable schema;
			// SchemaOnly fetches no rows. KeyInfo makes the provider fill IsKey and the Base*
			// columns used below.
			OleDbDataReader reader = cmd.ExecuteReader(CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo);
			try
			{
				schema = reader.GetSchemaTable();
			}
			finally
			{
				// The reader is closed before the Columns rowset is queried on the same
				// connection.
				reader.Close();
				cmd.Dispose();
			}

			foreach (DataRow col in schema.Rows)
			{
				clFields fld = new clFields();
				fld.pColumnName = GenericFunctions.Null2Str(Value(col, "ColumnName"));
				fld.pColumnOrdinal = GenericFunctions.Null2IntZero(Value(col, "ColumnOrdinal"));
				fld.pColumnSize = GenericFunctions.Null2IntZero(Value(col, "ColumnSize"));
				fld.pNumericPrecision = GenericFunctions.Null2IntZero(Value(col, "NumericPrecision"));
				fld.pNumericScale = GenericFunctions.Null2IntZero(Value(col, "NumericScale"));
				Type dataType = Value(col, "DataType") as Type;
				// The type is kept as its full name, for example "System.Int32". It stays null
				// when the provider gives no DataType.
				fld.pDataType = dataType == null ? null : dataType.FullName;
				fld.pProviderType = GenericFunctions.Null2IntZero(Value(col, "ProviderType"));
				fld.pIsLong = GenericFunctions.Null2BoolFalse(Value(col, "IsLong"));
				fld.pAllowDBNull = GenericFunctions.Null2BoolFalse(Value(col, "AllowDBNull"));
				fld.pIsReadOnly = GenericFunctions.Null2BoolFalse(Value(col, "IsReadOnly"));
				fld.pIsRowVersion = GenericFunctions.Null2BoolFalse(Value(col, "IsRowVersion"));
				fld.pIsUnique = GenericFunctions.Null2BoolFalse(Value(col, "IsUnique"));
				fld.pIsKey = GenericFunctions.Null2BoolFalse(Value(col, "IsKey"));
				fld.pIsAutoIncrement = GenericFunctions.Null2BoolFalse(Value(col, "IsAutoIncrement"));
				fld.pBaseSchemaName = GenericFunctions.Null2Str(Value(col, "BaseSchemaName"));
				fld.pBaseCatalogName = GenericFunctions.Null2Str(Value(col, "BaseCatalogName"));
				fld.pBaseTableName = GenericFunctions.Null2Str(Value(col, "BaseTableName"));
				fld.pBaseColumnName = GenericFunctions.Null2Str(Value(col, "BaseColumnName"));
				table.pInsertFieldInTable(fld);

				// Key columns are joined with commas in the order the schema table lists them. For
				// example, two key columns OrderId and LineNo give "OrderId,LineNo".
				if (fld.pIsKey)
					table.pPrimaryKey = table.pPrimaryKey == null ? fld.pColumnName : table.pPrimaryKey + "," + fld.pColumnName;
			}

			// The table's own catalog and schema are passed along with its name, so that a table
			// of the same name in another schema adds no columns.
			DataTable columns = conn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] {
				GenericFunctions.FormatForDBNull(tableRow["TABLE_CATALOG"]),
				GenericFunctions.FormatForDBNull(tableRow["TABLE_SCHEMA"]),
				table.VCTableName, null });
			foreach (DataRow col in columns.Rows)
			{
				clFields fld = table.pReturnField(col["COLUMN_NAME"].ToString().ToLower());
				// A column in the rowset that the reader did not report gets no pe_* values and
				// creates no field.
				if (fld == null)
					continue;
				fld.pe_COLUMN_HASDEFAULT = GenericFunctions.Null2BoolFalse(Value(col, "COLUMN_HASDEFAULT"));
				fld.pe_COLUMN_DEFAULT = GenericFunctions.Null2Str(Value(col, "COLUMN_DEFAULT"));
				fld.pe_COLUMN_FLAGS = GenericFunctions.Null2LongZero(Value(col, "COLUMN_FLAGS"));
				fld.pe_IS_NULLABLE = GenericFunctions.Null2BoolFalse(Value(col, "IS_NULLABLE"));
				fld.pe_DATA_TYPE = GenericFunctions.Null2IntZero(Value(col, "DATA_TYPE"));
				fld.pe_CHARACTER_MAXIMUM_LENGTH = GenericFunctions.Null2LongZero(Value(col, "CHARACTER_MAXIMUM_LENGTH"));
				fld.pe_CHARACTER_OCTET_LENGTH = GenericFunctions.Null2LongZero(Value(col, "CHARACTER_OCTET_LENGTH"));
				fld.pe_NUMERIC_PRECISION = GenericFunctions.Null2IntZero(Value(col, "NUMERIC_PRECISION"));
				fld.pe_NUMERIC_SCALE = GenericFunctions.Null2IntZero(Value(col, "NUMERIC_SCALE"));
				fld.pe_DATETIME_PRECISION = GenericFunctions.Null2IntZero(Value(col, "DATETIME_PRECISION"));
			}
		}

		//A column a provider does not give reads as DBNull
		private static object Value(DataRow row, string columnName)
		{
			return row.Table.Columns.Contains(columnName) ? row[columnName] : DBNull.Value;
		}
	}
}
