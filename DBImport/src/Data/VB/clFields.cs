/*
 * Holds the schema description of one database column, in public fields that callers fill and read
 * directly. The indexer reads any of those fields by attribute name. IsFieldEqualTo compares two
 * columns and reports the differences. FormatForDatabase uses pDataType, pAllowDBNull and the
 * target database type to turn a raw input string into the text of a SQL literal.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

using System;


namespace DBImport.Data.VB
{
	public class clFields
	{

		public string pColumnName;
		public int pColumnOrdinal;
		public int pColumnSize;
		public int pNumericPrecision;
		public int pNumericScale;
		public string pDataType;
		public int pProviderType;
		public bool pIsLong;
		public bool pAllowDBNull;
		public bool pIsReadOnly;
		public bool pIsRowVersion;
		public bool pIsUnique;
		public bool pIsKey;
		public bool pIsAutoIncrement;
		public string pBaseSchemaName;
		public string pBaseCatalogName;
		public string pBaseTableName;
		public string pBaseColumnName;

		public bool pIndexed;
		public bool pIndexDuplicatedOK;
		public bool pe_COLUMN_HASDEFAULT;
		public string pe_COLUMN_DEFAULT;
		public long pe_COLUMN_FLAGS;
		public bool pe_IS_NULLABLE;
		public int pe_DATA_TYPE;
		public long pe_CHARACTER_MAXIMUM_LENGTH;
		public long pe_CHARACTER_OCTET_LENGTH;
		public int pe_NUMERIC_PRECISION;
		public int pe_NUMERIC_SCALE;
		public int pe_DATETIME_PRECISION;

		public clFields() : base()
		{
			this.pIndexed = false;
		}

		/// <summary>
		/// Reads a field by an exact, case-sensitive attribute name and returns it boxed as object,
		/// so "ColumnSize" gives a boxed int. An unknown name falls to the default case and returns
		/// null. IndexerName sets the name other .NET languages see for this indexer.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("ReturnAttributeValue")]
		public object this[string attributeName]
		{

			//Returns a column attribute value
			get
			{
				object Result = null;
				switch (attributeName)
				{
					case "ColumnName":
						Result = this.pColumnName;
						break;
					case "ColumnOrdinal":
						Result = this.pColumnOrdinal;
						break;
					case "ColumnSize":
						Result = this.pColumnSize;
						break;
					case "NumericPrecision":
						Result = this.pNumericPrecision;
						break;
					case "NumericScale":
						Result = this.pNumericScale;
						break;
					case "DataType":
						Result = this.pDataType;
						break;
					case "ProviderType":
						Result = this.pProviderType;
						break;
					case "IsLong":
						Result = this.pIsLong;
						break;
					case "AllowDBNull":
						Result = this.pAllowDBNull;
						break;
					case "IsReadOnly":
						Result = this.pIsReadOnly;
						break;
					case "IsRowVersion":
						Result = this.pIsRowVersion;
						break;
					case "IsUnique":
						Result = this.pIsUnique;
						break;
					case "IsKey":
						Result = this.pIsKey;
						break;
					case "IsAutoIncrement":
						Result = this.pIsAutoIncrement;
						break;
					case "BaseSchemaName":
						Result = this.pBaseSchemaName;
						break;
					case "BaseCatalogName":
						Result = this.pBaseCatalogName;
						break;
					case "BaseTableName":
						Result = this.pBaseTableName;
						break;
					case "BaseColumnName":
						Result = this.pBaseColumnName;
						break;
					case "Indexed":
						Result = this.pIndexed;
						break;
					case "IndexDuplicatedOK":
						Result = this.pIndexDuplicatedOK;
						break;
					case "COLUMN_HASDEFAULT":
						Result = this.pe_COLUMN_HASDEFAULT;
						break;
					case "COLUMN_DEFAULT":
						Result = this.pe_COLUMN_DEFAULT;
						break;
					case "COLUMN_FLAGS":
						Result = this.pe_COLUMN_FLAGS;
						break;
					case "IS_NULLABLE":
						Result = this.pe_IS_NULLABLE;
						break;
					case "DATA_TYPE":
						Result = this.pe_DATA_TYPE;
						break;
					case "CHARACTER_MAXIMUM_LENGTH":
						Result = this.pe_CHARACTER_MAXIMUM_LENGTH;
						break;
					case "CHARACTER_OCTET_LENGTH":
						Result = this.pe_CHARACTER_OCTET_LENGTH;
						break;
					case "NUMERIC_PRECISION":
						Result = this.pe_NUMERIC_PRECISION;
						break;
					case "NUMERIC_SCALE":
						Result = this.pe_NUMERIC_SCALE;
						break;
					case "DATETIME_PRECISION":
						Result = this.pe_DATETIME_PRECISION;
						break;
					default:
						break;
				}
				return Result;
			}
		}


		/// <summary>
		/// Returns a hashtable keyed by attribute name that holds secondField's value for every
		/// field whose value differs; an empty table means all fields match. For example,
		/// ColumnSize 50 here and 100 in secondField adds the entry ColumnSize = 100. A null
		/// secondField throws NullReferenceException on the first comparison.
		/// </summary>
		public System.Collections.Hashtable IsFieldEqualTo(clFields secondField)
		{
			global::System.Collections.Hashtable Result = new global::System.Collections.Hashtable();
			if (!(this.pAllowDBNull == secondField.pAllowDBNull))
				Result.Add("AllowDBNull", secondField.pAllowDBNull);
			// CompareString with TextCompare false compares in binary, case-sensitive order, and
			// it treats null and "" as equal, so a null name against an empty one is not reported.
			if (Operators.CompareString(this.pBaseCatalogName, secondField.pBaseCatalogName, false) != 0)
				Result.Add("BaseCatalogName", secondField.pBaseCatalogName);
			if (Operators.CompareString(this.pBaseColumnName, secondField.pBaseColumnName, false) != 0)
				Result.Add("BaseColumnName", secondField.pBaseColumnName);
			if (Operators.CompareString(this.pBaseSchemaName, secondField.pBaseSchemaName, false) != 0)
				Result.Add("BaseSchemaName", secondField.pBaseSchemaName);
			if (Operators.CompareString(this.pBaseTableName, secondField.pBaseTableName, false) != 0)
				Result.Add("BaseTableName", secondField.pBaseTableName);
			if (Operators.CompareString(this.pColumnName, secondField.pColumnName, false) != 0)
				Result.Add("ColumnName", secondField.pColumnName);
			if (!(this.pColumnOrdinal == secondField.pColumnOrdinal))
				Result.Add("ColumnOrdinal", secondField.pColumnOrdinal);
			if (!(this.pColumnSize == secondField.pColumnSize))
				Result.Add("ColumnSize", secondField.pColumnSize);
			if (Operators.CompareString(this.pDataType, secondField.pDataType, false) != 0)
				Result.Add("DataType", secondField.pDataType);
			if (!(this.pIndexDuplicatedOK == secondField.pIndexDuplicatedOK))
				Result.Add("IndexDuplicatedOK", secondField.pIndexDuplicatedOK);
			if (!(this.pIndexed == secondField.pIndexed))
				Result.Add("Indexed", secondField.pIndexed);
			if (!(this.pIsAutoIncrement == secondField.pIsAutoIncrement))
				Result.Add("IsAutoIncrement", secondField.pIsAutoIncrement);
			if (!(this.pIsKey == secondField.pIsKey))
				Result.Add("IsKey", secondField.pIsKey);
			if (!(this.pIsLong == secondField.pIsLong))
				Result.Add("IsLong", secondField.pIsLong);
			if (!(this.pIsReadOnly == secondField.pIsReadOnly))
				Result.Add("IsReadOnly", secondField.pIsReadOnly);
			if (!(this.pIsRowVersion == secondField.pIsRowVersion))
				Result.Add("IsRowVersion", secondField.pIsRowVersion);
			if (!(this.pIsUnique == secondField.pIsUnique))
				Result.Add("IsUnique", secondField.pIsUnique);
			if (!(this.pNumericPrecision == secondField.pNumericPrecision))
				Result.Add("NumericPrecision", secondField.pNumericPrecision);
			if (!(this.pNumericScale == secondField.pNumericScale))
				Result.Add("NumericScale", secondField.pNumericScale);
			if (!(this.pProviderType == secondField.pProviderType))
				Result.Add("ProviderType", secondField.pProviderType);
			if (!(this.pe_CHARACTER_MAXIMUM_LENGTH == secondField.pe_CHARACTER_MAXIMUM_LENGTH))
				Result.Add("CHARACTER_MAXIMUM_LENGTH", secondField.pe_CHARACTER_MAXIMUM_LENGTH);
			if (!(this.pe_CHARACTER_OCTET_LENGTH == secondField.pe_CHARACTER_OCTET_LENGTH))
				Result.Add("CHARACTER_OCTET_LENGTH", secondField.pe_CHARACTER_OCTET_LENGTH);
			if (Operators.CompareString(this.pe_COLUMN_DEFAULT, secondField.pe_COLUMN_DEFAULT, false) != 0)
				Result.Add("COLUMN_DEFAULT", secondField.pe_COLUMN_DEFAULT);
			if (!(this.pe_COLUMN_FLAGS == secondField.pe_COLUMN_FLAGS))
				Result.Add("COLUMN_FLAGS", secondField.pe_COLUMN_FLAGS);
			if (!(this.pe_COLUMN_HASDEFAULT == secondField.pe_COLUMN_HASDEFAULT))
				Result.Add("COLUMN_HASDEFAULT", secondField.pe_COLUMN_HASDEFAULT);
			if (!(this.pe_DATA_TYPE == secondField.pe_DATA_TYPE))
				Result.Add("DATA_TYPE", secondField.pe_DATA_TYPE);
			if (!(this.pe_DATETIME_PRECISION == secondField.pe_DATETIME_PRECISION))
				Result.Add("DATETIME_PRECISION", secondField.pe_DATETIME_PRECISION);
			if (!(this.pe_IS_NULLABLE == secondField.pe_IS_NULLABLE))
				Result.Add("IS_NULLABLE", secondField.pe_IS_NULLABLE);
			if (!(this.pe_NUMERIC_PRECISION == secondField.pe_NUMERIC_PRECISION))
				Result.Add("NUMERIC_PRECISION", secondField.pe_NUMERIC_PRECISION);
			if (!(this.pe_NUMERIC_SCALE == secondField.pe_NUMERIC_SCALE))
				Result.Add("NUMERIC_SCALE", secondField.pe_NUMERIC_SCALE);
			return Result;
		}


		/// <summary>
		/// Returns the literal exactly as it goes into SQL text, quotes included. A pDataType that
		/// no case names, or a DateTime or Boolean column with a database type other than MS_ACCESS
		/// or MSSQL, leaves Result null.
		/// </summary>
		public string FormatForDatabase(string input, cboEnums.DATABASE_TYPE dbtype)
		{
			string Result = null;

			//Formats input string according to field's datatype


			switch (pDataType)
			{
				case "System.String":
				case "System.Char":
					{
						// An empty input becomes the literal null only when the column allows
						// nulls. Otherwise it is wrapped in quotes like any other string.
						if (pAllowDBNull & (input == null || input.Length == 0))
						{
							Result = "null";
						}
						else
						{
							Result = "'" + Vars.FormatForSQL(input) + "'";
						}
						break;
					}


				case "System.Int16":
				case "System.Int32":
				case "System.Int64":
				case "System.Byte":
				case "System.Single":
					{
						if (pAllowDBNull & (input == null || input.Length == 0))
						{
							Result = "null";
						}
						else
						{
							// Input that parses as a whole number is written back in normalised
							// form, e.g. " 42" gives "42", and a null input gives "0" because
							// Convert.ToInt64 returns 0 for null. On a parse failure, a
							// numeric-looking input such as "3.5" is kept as written, while "abc"
							// or "" becomes a quoted literal with its quotes doubled: 'abc' or ''.
							try
							{
								Result = Convert.ToInt64(input).ToString();
							}
							catch (Exception)
							{
								Result = Information.IsNumeric(input) ? input : "'" + input.Replace("'", "''") + "'";
							}
						}
						break;
					}


				case "System.DateTime":
					{
						if (pAllowDBNull & (input == null || input.Length == 0))
						{
							Result = "null";
							break;
						}
						// Single quotes are doubled before the value is wrapped in the date
						// function. A non-nullable column with a null input is formatted as an
						// empty string.
						switch (dbtype)
						{
							case cboEnums.DATABASE_TYPE.MS_ACCESS:
								{
									//Access functions only support us-format dates
									Result = "DateValue('" + (input ?? "").Replace("'", "''") + "')";
									break;
								}


							case cboEnums.DATABASE_TYPE.MSSQL:
								{
									// Style 103 makes SQL Server read the text in day/month/year
									// order.
									Result = "CONVERT(DATETIME, '" + (input ?? "").Replace("'", "''") + "', 103)";
									break;
								}
						}
						break;
					}


				case "System.Decimal":
				case "System.Double":
					{
						if (pAllowDBNull & (input == null || input.Length == 0))
						{
							Result = "null";
						}
						else
						{
							// The number is sent as a quoted string, so the database performs the
							// conversion. For example, 12.5 becomes '12.5'.
							Result = "'" + (input ?? "").Replace("'", "''") + "'";
						}
						break;
					}


				// Conversions.ToBoolean accepts "True"/"False" in any case and numeric strings,
				// where any non-zero value is true. Other text throws InvalidCastException, which
				// this method does not catch.
				case "System.Boolean":
					{
						switch (dbtype)
						{
							case cboEnums.DATABASE_TYPE.MS_ACCESS:
								{
									//Yes/No in access means -1/0, so answer from the DAL
									//function is written as -1/0

									if (input == null || input.Length == 0)
									{
										// For Access, nullability is not checked: a null or empty
										// input is returned unchanged as null or "".
										Result = input;
									}
									else
									{
										// For example, "1" or "True" gives "-1", and "0" or
										// "False" gives "0".
										Result = Conversions.ToBoolean(input) ? "-1" : "0";
									}
									break;
								}
							case cboEnums.DATABASE_TYPE.MSSQL:
								{
									//Yes/No in MSSQL means 1/0, an empty value null where the column allows it, else 0
									if (pAllowDBNull & (input == null || input.Length == 0))
									{
										// A non-nullable column with an empty input falls through
										// to caFalse rather than null.
										Result = "null";
									}
									else if (input != null && input.Length > 0 && Conversions.ToBoolean(input))
									{
										Result = Conversions.ToString(caConsts.caTrue);
									}
									else
									{
										Result = Conversions.ToString(caConsts.caFalse);
									}

									break;
								}
						}
						break;
					}
			}

			return Result;
		}
	}
}
