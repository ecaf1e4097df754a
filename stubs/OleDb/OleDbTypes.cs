// Part of the OleDb stand-in (stubs/OleDb): stands in for the type information an OLE DB provider reports
// (OleDbType codes in GetSchemaTable's ProviderType, the DATA_TYPE, length, precision and flags of the
// Columns rowset), worked out from the column types declared in the SQLite file or from an Excel column's
// .NET type. Jet and Excel read TEXT as a short text and dates as DBTYPE_DATE; SQL Server reads TEXT as a
// long text and dates as DBTYPE_DBTIMESTAMP.
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class OleDbTypes
    {
        // "nvarchar(50)" -> "NVARCHAR", "int identity" -> "INT".
        private static string Word(string declared)
        {
            Match m = Regex.Match(declared ?? "", @"^\s*([A-Za-z_0-9]+)");
            return m.Success ? m.Groups[1].Value.ToUpperInvariant() : "";
        }

        // The numbers in the declared type's parentheses: "decimal(10,2)" -> {10, 2}; "varchar(max)" -> {-1}.
        private static int[] Sizes(string declared)
        {
            Match m = Regex.Match(declared ?? "", @"\(\s*(\d+|max)\s*(?:,\s*(\d+)\s*)?\)", RegexOptions.IgnoreCase);
            if (!m.Success)
                return new int[0];
            int first = m.Groups[1].Value.ToLowerInvariant() == "max" ? -1 : int.Parse(m.Groups[1].Value);
            return m.Groups[2].Success ? new[] { first, int.Parse(m.Groups[2].Value) } : new[] { first };
        }

        // The OleDbType code of a column: by its declared type, or by the type of its values when it has none.
        internal static int Code(string declared, Type type, bool jet)
        {
            int code = 0;
            switch (Word(declared))
            {
                case "BIGINT": code = 20; break;
                case "INT": case "INTEGER": case "MEDIUMINT": case "LONG": case "COUNTER": case "AUTOINCREMENT": code = 3; break;
                case "SMALLINT": case "SHORT": code = 2; break;
                case "TINYINT": case "BYTE": code = 17; break;
                case "BIT": case "BOOLEAN": case "BOOL": case "YESNO": case "LOGICAL": code = 11; break;
                case "DECIMAL": case "NUMERIC": code = 131; break;
                case "MONEY": case "SMALLMONEY": case "CURRENCY": code = 6; break;
                case "FLOAT": case "DOUBLE": code = 5; break;
                case "REAL": case "SINGLE": code = 4; break;
                case "DATETIME": case "DATE": case "SMALLDATETIME": case "DATETIME2": case "TIME": code = jet ? 7 : 135; break;
                case "CHAR": case "CHARACTER": code = 129; break;
                case "VARCHAR": code = 200; break;
                case "NCHAR": code = 130; break;
                case "NVARCHAR": code = 202; break;
                case "TEXT": code = jet ? 202 : 201; break;
                case "NTEXT": case "MEMO": case "LONGTEXT": case "CLOB": code = 203; break;
                case "UNIQUEIDENTIFIER": case "GUID": code = 72; break;
                case "BINARY": code = 128; break;
                case "VARBINARY": code = 204; break;
                case "IMAGE": case "BLOB": case "LONGBINARY": code = 205; break;
            }
            if ((code == 200 || code == 202 || code == 204) && Array.IndexOf(Sizes(declared), -1) == 0)
                return code + 1;                                   // varchar(max) and the like are long
            if (code != 0)
                return code;
            if (type == typeof(int)) return 3;
            if (type == typeof(long)) return 20;
            if (type == typeof(short)) return 2;
            if (type == typeof(byte)) return 17;
            if (type == typeof(bool)) return 11;
            if (type == typeof(decimal)) return 131;
            if (type == typeof(double)) return 5;
            if (type == typeof(float)) return 4;
            if (type == typeof(DateTime)) return jet ? 7 : 135;
            if (type == typeof(Guid)) return 72;
            if (type == typeof(byte[])) return 204;
            if (type == typeof(string)) return 202;
            return 12;                                             // Variant
        }

        // Columns declared INT or INTEGER give Int32, as SQL Server's and Jet's int columns do.
        internal static bool IsInt32(string declared)
        {
            return Code(declared, null, false) == 3;
        }

        internal static bool IsLong(int code)
        {
            return code == 201 || code == 203 || code == 205;
        }

        // The Columns rowset's DATA_TYPE is the DBTYPE: every kind of text is DBTYPE_STR or DBTYPE_WSTR,
        // every binary DBTYPE_BYTES.
        internal static int RowsetType(int code)
        {
            switch (code)
            {
                case 200: case 201: return 129;
                case 202: case 203: return 130;
                case 204: case 205: return 128;
                default: return code;
            }
        }

        // COLUMN_FLAGS: WRITEUNKNOWN, ISFIXEDLENGTH, ISNULLABLE + MAYBENULL, ISLONG.
        internal static long Flags(int code, bool nullable)
        {
            bool fixedLength = code != 200 && code != 202 && code != 204 && !IsLong(code);
            return 0x8 | (fixedLength ? 0x10 : 0) | (nullable ? 0x60 : 0) | (IsLong(code) ? 0x80 : 0);
        }

        // CHARACTER_MAXIMUM_LENGTH (or CHARACTER_OCTET_LENGTH) of a text or binary column, DBNull for others.
        internal static object Length(string declared, int code, bool octets)
        {
            int type = RowsetType(code);
            if (type != 129 && type != 130 && type != 128)
                return DBNull.Value;
            int[] sizes = Sizes(declared);
            long length = IsLong(code) ? (code == 203 ? 1073741823L : 2147483647L) : sizes.Length > 0 ? sizes[0] : 255;
            return octets && type == 130 ? Math.Min(length * 2, 2147483647L) : length;
        }

        internal static object Precision(string declared, int code)
        {
            int[] sizes = Sizes(declared);
            switch (code)
            {
                case 2: return 5;
                case 3: return 10;
                case 17: return 3;
                case 20: return 19;
                case 4: return 7;
                case 5: return 15;
                case 6: return 19;
                case 131: return sizes.Length > 0 ? sizes[0] : 18;
                default: return DBNull.Value;
            }
        }

        internal static object Scale(string declared, int code)
        {
            int[] sizes = Sizes(declared);
            if (code == 131)
                return (short)(sizes.Length > 1 ? sizes[1] : 0);
            return code == 6 ? (object)(short)4 : DBNull.Value;
        }

        // The type name an Excel column would be declared with.
        internal static string Declared(Type type)
        {
            if (type == typeof(double)) return "FLOAT";
            if (type == typeof(DateTime)) return "DATETIME";
            if (type == typeof(bool)) return "BIT";
            return "NVARCHAR(255)";
        }
    }
}
