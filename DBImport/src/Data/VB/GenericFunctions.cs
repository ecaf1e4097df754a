/*
 * Escapes strings for HTML, backslash quoting and SQL literals, runs OLE DB queries, maps DBNull
 * values to plain defaults, and swaps Latin capitals for the Greek capitals they look like; Assem
 * reads the executing assembly's attributes and version numbers. The four query helpers share one
 * connection rule. With no open connection passed, they open one from the connection string and
 * close it through Vars.CloseConn afterwards; otherwise they borrow the caller's connection and
 * leave it open. Convert_Field_to_Greek splits a field into words and hands each word that has
 * none of its Latin-only letters to Convert_to_Greek.
 */
using DBImport.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Data;
using System.Data.OleDb;
using System.Runtime.InteropServices;

namespace DBImport.Data.VB
{
    public class GenericFunctions
    {
    //---------------------------------------------------
    // CLASS: GenericFunctions
    //---------------------------------------------------

    protected const string quote = "\"";
    /// <summary>
    /// Only the two-character \r\n pair is matched by FormatForCr; a bare \r or \n is left as it
    /// is.
    /// </summary>
    protected const string cr = "\r\n";
    protected const string tab = "\t";
    // special characters
        public static string FormatForQuotes(string inputString)
        {
            // A start of 1 and count of -1 replace every occurrence. Single quotes become
            // backslash-quote, then double quotes become &quot;, so It's "x" becomes It\'s
            // &quot;x&quot;. Neither replacement produces the other's target, so the order does
            // not change the result.
            string result = Strings.Replace(inputString, "'", @"\'", 1, -1, CompareMethod.Binary);
            result = Strings.Replace(result, "\"", "&quot;", 1, -1, CompareMethod.Binary);

            return result;
        }

        public static string FormatForCr(string inputString)
        {
            // Example: "a\r\nb\nc" becomes "a<br>b\nc", because only the full pair is replaced.
            string result = Strings.Replace(inputString, cr, "<br>", 1, -1, CompareMethod.Binary);

            return result;
        }

        public static string FormatForSQL(string inputString)
        {
            // Doubling each single quote lets the text sit inside a single-quoted SQL literal:
            // O'Brien becomes O''Brien.
            string result = Strings.Replace(inputString, "'", "''", 1, -1, CompareMethod.Binary);

            return result;
        }
        /// <summary>
        /// Execute scalar query
        /// </summary>
        /// <param name="constring"></param>
        /// <param name="myOpenedConnection"></param>
        /// <returns>First value of the result</returns>
        /// <remarks></remarks>
        public static object ExecScalar(string constring, string selectField, string tableName, [Optional, DefaultParameterValue("")] string whereSection, [Optional, DefaultParameterValue(null)] ref OleDbConnection myOpenedConnection)
        {
            // Create Connection object
            OleDbConnection myConnection;
            // A null reference means the caller has no connection to share, so one is opened here
            // and owned by this call. Otherwise the caller's connection is used and stays open.
            if (myOpenedConnection == null)
            {
                myConnection = new OleDbConnection(constring);
                myConnection.Open();
            }
            else
            {
                myConnection = myOpenedConnection;
            }

            object sqlResult;
            try
            {
                // Create command object
                OleDbCommand myCommand = new OleDbCommand();

                // Configure command object
                myCommand.CommandType = CommandType.Text;
                // The pieces are inserted verbatim, so whereSection must carry its own WHERE
                // keyword or be empty, and any values in it must already be quoted and escaped.
                // Example: "name", "users", "WHERE id=5" gives SELECT  Top 1 name FROM users WHERE
                // id=5.
                myCommand.CommandText = @"SELECT  Top 1 " + selectField + " FROM " + tableName + " " + whereSection;
                myCommand.Connection = myConnection;
                // CommandTimeout is in seconds, so the query may run for up to ten minutes.
                myCommand.CommandTimeout = 600;

                // Execute query
                sqlResult = myCommand.ExecuteScalar();

                // A NULL column value arrives as DBNull and is returned as an empty string. When
                // no row matches, ExecuteScalar returns null, and that null is passed through
                // unchanged.
                if (sqlResult == DBNull.Value)
                    sqlResult = "";

                myCommand.Dispose();
            }
            finally
            {
                // The caller's reference is tested rather than myConnection, so only a connection
                // opened in this method is closed and a borrowed one survives for the caller's
                // next call.
                if (myOpenedConnection == null)
                    Vars.CloseConn(ref myConnection);
            }

            return sqlResult;
        }
        /// <summary>
        /// Runs the caller's complete statement with the same connection ownership and DBNull
        /// handling as ExecScalar. The result is the first column of the first row.
        /// </summary>
        public static object ExecGenScalar(string constring, string query, [Optional, DefaultParameterValue(null)] ref OleDbConnection myOpenedConnection)
        {
            // Create Connection object
            OleDbConnection myConnection;
            if (myOpenedConnection == null)
            {
                myConnection = new OleDbConnection(constring);
                myConnection.Open();
            }
            else
            {
                myConnection = myOpenedConnection;
            }

            object sqlResult;
            try
            {
                // Create command object
                OleDbCommand myCommand = new OleDbCommand();

                // Configure command object
                myCommand.CommandType = CommandType.Text;
                myCommand.CommandText = query;
                myCommand.Connection = myConnection;
                myCommand.CommandTimeout = 600;

                // Execute query
                sqlResult = myCommand.ExecuteScalar();

                if (sqlResult == DBNull.Value)
                    sqlResult = "";
            }
            finally
            {
                if (myOpenedConnection == null)
                    Vars.CloseConn(ref myConnection);
            }

            return sqlResult;
        }


        /// <summary>
        /// Returns the text "0" on success. If the command fails, it returns the exception message,
        /// source and stack trace joined by &lt;br&gt;, so callers compare the result with "0"
        /// instead of catching. Errors while opening a new connection happen before the try and
        /// still propagate.
        /// </summary>
        public static string execute_Non_Query(string ConnString, string query, [Optional, DefaultParameterValue(null)] ref OleDbConnection myOpenedConnection)
        {
            string ret = "";
            OleDbConnection myConnection;
            if (myOpenedConnection == null)
            {
                myConnection = new OleDbConnection(ConnString);
                myConnection.Open();
            }
            else
            {
                myConnection = myOpenedConnection;
            }
            OleDbCommand myCommand = new OleDbCommand();
            //  Configure command object
            try
            {
                string queryStr = query;
                myCommand.CommandType = CommandType.Text;
                myCommand.CommandText = query;
                myCommand.Connection = myConnection;
                // Allows up to 7200 seconds (two hours), far longer than the 600 seconds of the
                // scalar helpers, for long inserts or updates.
                myCommand.CommandTimeout = 7200;
                // Insert new Db record
                myCommand.ExecuteNonQuery();
                ret = "0";
            }
            catch (Exception ex)
            {
                ret = ex.Message + "<br>" + ex.Source + "<br>" + ex.StackTrace;
            }
            // A failure while disposing is swallowed so that the connection close below still
            // runs.
            try
            {
                myCommand.Dispose();
            }
            catch (Exception ex)
            {
            }
            if (myOpenedConnection == null) Vars.CloseConn(ref myConnection);
            return ret;
        }

        /// <summary>
        /// Fills a table named dsTableName inside a new DataSet with the query's rows. Any fill
        /// error is swallowed and reported only by a null return, so null means failure while an
        /// empty table means no rows.
        /// </summary>
        public static DataSet LoadQueryResultsInDataset(string query, string ConnString, string dsTableName, [Optional, DefaultParameterValue(null)] ref OleDbConnection myOpenedConnection)
        {
            bool isSuccessful = true;

            // Create Connection object
            OleDbConnection myConnection;
            if (myOpenedConnection == null)
            {
                myConnection = new OleDbConnection(ConnString);
                myConnection.Open();
            }
            else
            {
                myConnection = myOpenedConnection;
            }
            OleDbDataAdapter oledbDataAdapter = default(OleDbDataAdapter);
            DataSet dataSet = new DataSet();

            try
            {
                // Create Data Adapter
                oledbDataAdapter = new OleDbDataAdapter(query, myConnection);
                // Fill DataSet
                oledbDataAdapter.Fill(dataSet, dsTableName);
            }
            catch (Exception ex)
            {
                isSuccessful = false;
            }
            finally
            {
                oledbDataAdapter.Dispose();
            }

            if (myOpenedConnection == null) Vars.CloseConn(ref myConnection);

            // Only a successful fill returns the DataSet; a partly filled set from a failed fill
            // is dropped.
            if (isSuccessful)
                return dataSet;
            else
                return null;
        }

        /// <summary>
        /// Maps DBNull to a plain null and passes every other value through untouched.
        /// </summary>
        public static object FormatForDBNull(object value)
        {
            object result = null;
            if (value == DBNull.Value)
            {
            }
            else
            {
                result = value;
            }
            return result;
        }

        public static string FormatForDBNullString(object value)
        {
            // Both DBNull and null give an empty string; anything else goes through Visual Basic
            // string conversion.
            if ((value == DBNull.Value | value == null)) return ""; else return Conversions.ToString(value);
        }

        public static string returnStrBetweenTags(string initString, string startTag, string endTag, int startindex)
        {
            // The start tag is searched from startindex and the end tag from startindex + 1, and
            // the substring runs between them. Example: "<a>hi</a>", "<a>", "</a>", 0 finds the
            // start at 0 and the end at 5, giving length 5 - 0 - 3 = 2, so the result is "hi". If
            // either tag is absent, IndexOf gives -1 and Substring throws.
            string result = initString.Substring(initString.IndexOf(startTag, startindex) + startTag.Length, (initString.IndexOf(endTag, startindex + 1) - initString.IndexOf(startTag, startindex) - startTag.Length));
            return result;
        }

        public static string Null2Str(object input)
        {
            if (input == DBNull.Value)
                return "";
            else
                return Conversions.ToString(input);
        }

        /// <summary>
        /// Returns -1 for a database NULL, so a stored -1 and a NULL look the same to the caller.
        /// </summary>
        public static int Null2Int(object input)
        {
            if (input == DBNull.Value)
                return -1;
            else
                return Conversions.ToInteger(input);
        }

        /// <summary>
        /// Same conversion, with 0 standing for a database NULL.
        /// </summary>
        public static int Null2IntZero(object input)
        {
            if (input == DBNull.Value)
                return 0;
            else
                return Conversions.ToInteger(input);
        }

        /// <summary>
        /// The long counterparts follow the same pattern: -1 here and 0 in Null2LongZero stand for
        /// NULL.
        /// </summary>
        public static long Null2Long(object input)
        {
            if (input == DBNull.Value)
                return -1;
            else
                return Conversions.ToLong(input);
        }

        public static long Null2LongZero(object input)
        {
            if (input == DBNull.Value)
                return 0;
            else
                return Conversions.ToLong(input);
        }

        /// <summary>
        /// The return type is object so that a NULL can come back as null; any other value comes
        /// back as a boxed DateTime.
        /// </summary>
        public static object Null2Date(object input)
        {
            if (input == DBNull.Value)
                return null;
            else
                return Conversions.ToDate(input);
        }

        /// <summary>
        /// DateTime.MinValue stands for a database NULL when the caller needs a non-nullable
        /// DateTime.
        /// </summary>
        public static DateTime Null2MinDate(object input)
        {
            if (input == DBNull.Value)
                return DateTime.MinValue;
            else
                return Conversions.ToDate(input);
        }


        public static bool Null2BoolFalse(object input)
        {
            if (input == DBNull.Value)
                return false;
            else
                return Conversions.ToBoolean(input);
        }
        public static string FormatStringForSQL(string input)
        {
            // Same doubling as FormatForSQL, but a null input becomes an empty string.
            if (input!=null)
                input = input.Replace("'", "''"); // Replace char ' with '' so it can be sent to SQL server without error
            else input = "";
            return input;
        }


        /// <summary>
        /// Converts the words of a field that have no Latin-only capital, and keeps the others
        /// unchanged and in order. The two ref counters let a caller total results across many
        /// fields. Example: "KAI ROAD" gives "ΚΑΙ ROAD": KAI is converted, ROAD keeps its R,
        /// counter_words rises by 1 and counter_records by 1.
        /// </summary>
        public static string Convert_Field_to_Greek(string input, ref int counter_words, ref int counter_records)
        {
            string str = "";
            // A word containing any of these capitals is kept as Latin. None of them appear among
            // the fourteen letters Convert_to_Greek maps, and lowercase letters do not count.
            char[] c = new char[] { 'Q', 'W', 'R', 'U', 'S', 'D', 'F', 'G', 'J', 'L', 'C', 'V' };
            char[] spl = new char[] { ' ' };
            string[] words;
            bool jmp = false;

            // Trims the ends, then pads parentheses so that a bracketed part splits off as its own
            // word.
            input = input.TrimStart(new char[] { ' ' });
            input = input.TrimEnd();
            // insert space before and after parentheses to make word seperation
            input = input.Replace("(", " (");
            input = input.Replace(")", ") ");
            // split input in order to find english words
            words = input.Split(spl);
            bool first = true;
            // Empty tokens from repeated spaces or a trailing ")" contain none of the Latin-only
            // letters, so they take the Greek branch and also add to counter_words.
            foreach (string s in words)
            {
                // if not containing any english char
                if (s.IndexOfAny(c) == -1)
                {
                    // convert to greek
                    str += " " + Convert_to_Greek(s);
                    // remove extra space before and after parentheses
                    str = str.Replace(" (", "(");
                    str = str.Replace(") ", ")");
                    str.TrimEnd();
                    str.TrimStart();
                    // counter_words counts every token sent to Convert_to_Greek. counter_records
                    // rises at most once per call, and only when at least one token was converted.
                    counter_words += 1;
                    jmp = true;
                    first = false;
                }
                else
                {
                    // A Latin word that comes first replaces the still-empty result, avoiding a
                    // leading space. A converted word also clears the flag, and its own leading
                    // space is removed by the final Trim.
                    if (first)
                    {
                        str = s;
                        first = false;
                    }

                    else
                        str += " " + s;
                }
            }
            if (jmp)
                counter_records += 1;
            // trim whitespaces on both ends
            str = str.Trim();
            return str;
        }

        /// <summary>
        /// Convenience overload for callers that do not need the counters; they are discarded.
        /// </summary>
        public static string Convert_Field_to_Greek(string input)
        {
            int dum_count1 = default(int), dum_count2 = default(int);
            return Convert_Field_to_Greek(input, ref dum_count1, ref dum_count2);
        }
        /// <summary>
        /// Replaces each of fourteen uppercase Latin letters with the identical-looking Greek
        /// capital, leaving lowercase and every other character alone, so "Kappa" becomes "Κappa".
        /// No Greek output matches a later Latin input, so the replacement order does not matter.
        /// </summary>
        public static string Convert_to_Greek(string word)
        {
            // Letters analogous in Greek and Latin: E, Y, T, I, O, P, A, H, K, Z, X, B, N, M
            // lower-case (ψ) and lower-case final (ς) Greek characters don't have latin analogous
            // upper-case Greek characters that don't have latin analogous: Φ, Γ, Ι, Σ, Θ, Ω (not present in Vote Names, only in Title and ProposerNames)

            word = word.Replace("E", "Ε");
            word = word.Replace("Y", "Υ");
            word = word.Replace("T", "Τ");
            word = word.Replace("I", "Ι");
            word = word.Replace("O", "Ο");
            word = word.Replace("P", "Ρ");
            word = word.Replace("A", "Α");
            word = word.Replace("H", "Η");
            word = word.Replace("K", "Κ");
            word = word.Replace("Z", "Ζ");
            word = word.Replace("X", "Χ");
            word = word.Replace("B", "Β");
            word = word.Replace("N", "Ν");
            word = word.Replace("M", "Μ");

            return word;
        }
    }

    /// <summary>
    /// Create Version object that contains the version information of the assembly
    /// </summary>
    public class Assem
    {
        public Assem()
        {
        }
        public string ProjectDescription
        {
            get
            {
                // The attribute lookups return null when the executing assembly lacks that
                // attribute. This property and the four below therefore require the attribute to
                // be declared.
                System.Reflection.AssemblyDescriptionAttribute objAttribute = (System.Reflection.AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(System.Reflection.Assembly.GetExecutingAssembly(), typeof(System.Reflection.AssemblyDescriptionAttribute));
                return (objAttribute.Description);
            }
        }
        public string Copyright
        {
            get
            {
                System.Reflection.AssemblyCopyrightAttribute objAttribute = (System.Reflection.AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(System.Reflection.Assembly.GetExecutingAssembly(), typeof(System.Reflection.AssemblyCopyrightAttribute));
                return (objAttribute.Copyright);
            }
        }
        public string Company
        {
            get
            {
                System.Reflection.AssemblyCompanyAttribute objAttribute = (System.Reflection.AssemblyCompanyAttribute)Attribute.GetCustomAttribute(System.Reflection.Assembly.GetExecutingAssembly(), typeof(System.Reflection.AssemblyCompanyAttribute));
                return (objAttribute.Company);
            }
        }
        public string Title
        {
            get
            {
                System.Reflection.AssemblyTitleAttribute objAttribute = (System.Reflection.AssemblyTitleAttribute)Attribute.GetCustomAttribute(System.Reflection.Assembly.GetExecutingAssembly(), typeof(System.Reflection.AssemblyTitleAttribute));
                return (objAttribute.Title);
            }
        }
        public string Trademark
        {
            get
            {
                System.Reflection.AssemblyTrademarkAttribute objAttribute = (System.Reflection.AssemblyTrademarkAttribute)Attribute.GetCustomAttribute(System.Reflection.Assembly.GetExecutingAssembly(), typeof(System.Reflection.AssemblyTrademarkAttribute));
                return (objAttribute.Trademark);
            }
        }
        public string VersionMajor
        {
            get
            {
                // Each version property reads the assembly name of the executing assembly, which
                // is the one containing this class and not the entry application.
                return Conversions.ToString(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major);
            }
        }
        public string VersionMinor
        {
            get
            {
                return Conversions.ToString(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor);
            }
        }
        public string VersionBuild
        {
            get
            {
                return Conversions.ToString(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build);
            }
        }
        public string VersionRevision
        {
            get
            {
                return Conversions.ToString(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Revision);
            }
        }
        public string Version
        {
            get
            {
                string Major = Conversions.ToString(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major);
                string Minor = Conversions.ToString(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor);
                string Build = Conversions.ToString(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Build);
                string Revision = Conversions.ToString(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Revision);
                return (Major + "." + Minor + "." + Build + "." + Revision);
            }
        }
        public void Dispose()
        {
        }

    }
}
