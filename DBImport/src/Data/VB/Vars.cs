/*
 * Shared constants, OLE DB connection handling, value conversions and readers for XML
 * configuration and message files. Vars opens and closes connections; CloseConn is what the
 * GenericFunctions query helpers call on connections they own. Vars also writes booleans and dates
 * in the literal forms the "Access" and "SQL" database types take, and inserts rows into the caLog
 * table. XMLconfig scans /caVars/var nodes for one named value. XMLMsgs keeps a message Hashtable
 * that InitLanguage must fill before DecodeMessage can return real text, and InitMessages builds
 * such a table from a /msgs/message file.
 */
using DBImport.Data;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Runtime.InteropServices;

namespace DBImport.Data.VB
{
    /// <summary>
    /// Contains all constant values of the project
    /// </summary>
    public static class caConsts
                {
     public const string s_configFile = "/service/DBImport.xml";
     public const string s_Cr = "\r";
     public const string s_CrLf = "\r\n";
     public const string s_Lf = "\n";
     public const string s_NullChar = "\0";
     public const string s_Tab = "\t";
     /// <summary>
     /// These are the numeric truth values that toDBBool and convertBoolToByte write and that
     /// convToBool compares against. They are static fields, not constants, so assigning them
     /// elsewhere changes all of those methods.
     /// </summary>
     public static int caTrue = 1;
     public static int caFalse = 0;
   }

    //---------------------------------------------------
    // CLASS: RepositoryUtils
    //---------------------------------------------------
    public static class RepositoryUtils
    {
        //-----------------------------------------------
        // --> Contex: Public Members
        //-----------------------------------------------
        public static string LoadRepository()
        {
            string strRepository = null;
            return strRepository;
        }

        //-----------------------------------------------
        // --> Contex: Private Members
        //-----------------------------------------------
        private static string SerializeDbObject(clDatabase db)
        {
            string result;
            System.Runtime.Serialization.DataContractSerializer serializer;
            serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(clDatabase));
            System.IO.MemoryStream ms = new System.IO.MemoryStream();

            try
            {
                serializer.WriteObject(ms, db);
                result = Convert.ToBase64String(ms.ToArray());
            }
            catch (Exception ex)
            {
                // Catch any serialization error
                result = string.Empty;
            }
            finally
            {
                ms.Close();
            }
            return result;
        }

        /// <summary>
        /// Reverses SerializeDbObject: Base64 text to bytes to object. Invalid Base64 throws before
        /// the try, and read errors are not caught, so both reach the caller.
        /// </summary>
        private static clDatabase DeserializeDbObject(string db)
        {
            System.Runtime.Serialization.DataContractSerializer serializer;
            serializer = new System.Runtime.Serialization.DataContractSerializer(typeof(clDatabase));
            System.IO.MemoryStream ms;
            ms = new System.IO.MemoryStream(Convert.FromBase64String(db));
            try
            {
                return (clDatabase)serializer.ReadObject(ms);
            }
            finally
            {
                if (ms != null)
                {
                    ms.Close();
                }
            }
        }
    }
    //---------------------------------------------------
    // CLASS: Vars
    //---------------------------------------------------
    public static class Vars
    {
    public static string defaultAppPath;

    // OLE DB for JET
    public static string db_str1 = "PROVIDER=Microsoft.Jet.OLEDB.4.0;DATA SOURCE=";
    public static string db_str2 = "/service/database/";
    public static string db_str3 = "/service/database/";

  /// <summary>
  /// The dbType match is exact and case-sensitive. "Access" returns the boxed bool, "SQL" returns
  /// caTrue or caFalse (1 or 0), and any other text returns null, which WriteToLog concatenates as
  /// an empty string.
  /// </summary>
  public static object toDBBool(bool value, string dbType)
  {
    object result = null;
    switch (dbType)
    {
      case "Access":

        result = value;

        break;

      case "SQL":

        if (value)
        {
          result = caConsts.caTrue;
        }
        else
        {
          result = caConsts.caFalse;
        }

        break;

      default:

        break;
    }
    return result;
  }

  /// <summary>
  /// Enum form of the same mapping; any enum value other than MS_ACCESS or MSSQL returns null.
  /// </summary>
  public static object toDBBool(bool value, cboEnums.DATABASE_TYPE dbType)
  {
    object result = null;
    
    switch (dbType)
    {
      case cboEnums.DATABASE_TYPE.MS_ACCESS:

        result = value;

        break;

      case cboEnums.DATABASE_TYPE.MSSQL:

        if (value)
        {
          result = caConsts.caTrue;
        }
        else
        {
          result = caConsts.caFalse;
        }

        break;

     
    }
    return result;
  }


  /// <summary>
  /// Converts caTrue or caFalse to a byte; Convert.ToByte would throw if either were set outside 0
  /// to 255.
  /// </summary>
  public static byte convertBoolToByte(bool myBool)
  {
    if (myBool)
        return System.Convert.ToByte(caConsts.caTrue);
    else
        return System.Convert.ToByte(caConsts.caFalse);
  }

  /// <summary>
  /// Reads a boolean from a database value. DBNull gives false and a boolean comes back as itself.
  /// Any other value is true only when it compares equal to caTrue, so 1 gives true. If the first
  /// comparison throws, the catch repeats the caTrue test.
  /// </summary>
  public static bool convToBool(object input)
  {
    bool result;
    // Allow conversion from DBNull when reading from recordset
    if (input == DBNull.Value)
      return false;
    else
    {
      try
      {
        if (Conversions.ToBoolean((Operators.OrObject(Operators.CompareObjectEqual(input, true, false), Operators.CompareObjectEqual(input, false, false)))))

        {
          result = Conversions.ToBoolean(input);
        }
        else
          result = Operators.ConditionalCompareObjectEqual(input, caConsts.caTrue, false);
      }
      catch (Exception e)
      {
        if (Operators.ConditionalCompareObjectEqual(input, caConsts.caTrue, false))
          return true;
        else
          return false;
      }
    }
    return result;
  }

  // Convert special characters
  public static string FormatForSQL(string inputString)
        {
            // Same quote doubling as GenericFunctions.FormatForSQL: O'Brien becomes O''Brien.
            string result = Strings.Replace(inputString, "'", "''", 1, -1, CompareMethod.Binary);
            return result;
        }


        /// <summary>
        /// Wraps the value's own string form without reformatting it. "25/12/2006" becomes
        /// DateValue('25/12/2006') for Access or CONVERT(DATETIME, '25/12/2006', 103) for SQL,
        /// where style 103 reads day/month/year. Any other dbType returns null.
        /// </summary>
        public static string toDBDate(object value, string dbType)
        {
            string result = null;
            switch (dbType)
            {
                case "Access":

                    result = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("DateValue('", value), "')"));

                    break;

                case "SQL":
                    //CONVERT(DATETIME, '11/12/2006 10:00:00', 103)
                    result = Conversions.ToString(Operators.ConcatenateObject(Operators.ConcatenateObject("CONVERT(DATETIME, '", value), "', 103)"));
                    break;
            }
            return result;
        }

        /// <summary>
        /// Seconds are always dropped. For "SQL", 25 Dec 2006 10:30:45 becomes CONVERT(DATETIME,
        /// '25/12/2006 10:30:00', 103), written in invariant day-first order. For "Access", the
        /// date part uses ToShortDateString and so follows the current culture, inside #
        /// delimiters.
        /// </summary>
        public static string toDBDateTime(object value, string dbType)
        {
            string result = null;
            switch (dbType)
            {
                case "Access":

                    DateTime myDateTime = new DateTime(Conversions.ToDate(value).Year, Conversions.ToDate(value).Month, Conversions.ToDate(value).Day, Conversions.ToDate(value).Hour, Conversions.ToDate(value).Minute, 0);
                    result = "#" + myDateTime.ToShortDateString() + " " + Strings.Format(myDateTime, "HH:mm:ss") + "#";
                    break;

                case "SQL":
                    //CONVERT(DATETIME, '11/12/2006 10:00:00', 103)
                    DateTime mDateTime = new DateTime(Conversions.ToDate(value).Year, Conversions.ToDate(value).Month, Conversions.ToDate(value).Day, Conversions.ToDate(value).Hour, Conversions.ToDate(value).Minute, 0);
                    result = "CONVERT(DATETIME, '" + mDateTime.ToString("dd/MM/yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "', 103)";
                    break;
            }
            return result;
        }

        // Connection handling functions    
        public static OleDbConnection OpenConn(string constring)
        {
            OleDbConnection conn = new OleDbConnection(constring);
            conn.Open();
            return conn;
        }

        /// <summary>
        /// Closes and disposes the connection, then clears the caller's variable through ref. Any
        /// exception is swallowed, so calling it on a variable that is already null has no visible
        /// effect.
        /// </summary>
        public static void CloseConn(ref OleDbConnection myConnection)
        {
            try
            {
                myConnection.Close();
                myConnection.Dispose();
                myConnection = null;
            }
            catch (Exception ex)
            {
            }

        }
        //get input from user
        public static string getUserInput(string input)
        {
            // Strips "--", ";" and single quotes, and removes " and " and " or " in any case
            // because of the Text comparison; the Binary AND/OR lines match the same text.
            // Removing a connective joins its neighbours: "cats and dogs" becomes "catsdogs".
            // "<SCRIPT>" in any case becomes "[SCRIPT]".
            string output = input;
            output = Strings.Replace(output, "--", "", 1, -1, CompareMethod.Binary);
            output = Strings.Replace(output, ";", "", 1, -1, CompareMethod.Binary);
            output = Strings.Replace(output, "<SCRIPT>", "[SCRIPT]", 1, -1, CompareMethod.Text);
            output = Strings.Replace(output, "'", "", 1, -1, CompareMethod.Binary);
            output = Strings.Replace(output, " and ", "", 1, -1, CompareMethod.Text);
            output = Strings.Replace(output, " or ", "", 1, -1, CompareMethod.Text);
            output = Strings.Replace(output, " AND ", "", 1, -1, CompareMethod.Binary);
            output = Strings.Replace(output, " OR ", "", 1, -1, CompareMethod.Binary);
            return output;
        }

        /// <summary>
        /// Returns the largest value of IDName in table_name. Any failure while opening, querying
        /// or converting returns 0, so callers cannot tell an error apart from a real 0.
        /// </summary>
        public static long find_lastID_fromtable(string table_name, string IDName, string db_str)
        {

            long ret;
            string constring = db_str;
            OleDbConnection conn = new OleDbConnection(constring);
            try
            {
                OleDbCommand myCommand = new OleDbCommand("SELECT max(" + IDName + ") FROM " + table_name, conn);
                myCommand.Connection.Open();
                ret = Conversions.ToLong(myCommand.ExecuteScalar());
            }
            catch (Exception ex)
            {
                ret = 0;
            }
            finally
            {
                CloseConn(ref conn);
            }

            return ret;
        }

        /// <summary>
        /// Enters a record in the Log table
        /// </summary>
        /// <param name="constring"></param>
        /// <param name="dbType">The database type eg MS Access or MS SQL</param>
        /// <param name="log_admin_id">The Id of the user that causes log to be written</param>
        /// <param name="log_type">Log true indicated Error</param>
        /// <param name="log_message">Message</param>
        /// <param name="log_from_scheduler">True indicates that log is written from a scheduled task</param>
        /// <param name="myOpenedConnection">If opened connection should be reused it can be added</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static bool WriteToLog(string constring, string dbType, long log_admin_id, long log_type, string log_message, [Optional, DefaultParameterValue(false)] bool log_from_scheduler, [Optional, DefaultParameterValue(null)] ref OleDbConnection myOpenedConnection, string log_SystemMessage = "")
        {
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
            bool isSuccessful = true;
            try
            {
                string query;
                string qString = "Insert Into caLog (log_admin_id, log_type, log_message,log_from_scheduler,log_SystemMessage";
                // The IDs go into the text as numbers, while both messages are passed as ?
                // parameters. Example: 5, 1, true with "SQL" gives ") Values (5, 1, ?,1,?".
                qString = qString + ") Values (" + log_admin_id + ", " + log_type + ", ?," + toDBBool(log_from_scheduler, dbType) + ",?";
                qString = qString + ")";
                query = qString;
                OleDbCommand myCommand = new OleDbCommand();
                // Configure command object
                myCommand.CommandType = CommandType.Text;
                myCommand.CommandText = query;
                myCommand.Connection = myConnection;
                // OLE DB binds ? placeholders by position, not by name, so these two parameters
                // must stay in the same order as the ? marks. A null message becomes an empty
                // string.
                myCommand.Parameters.AddWithValue("@log_message", log_message ?? "");
                myCommand.Parameters.AddWithValue("@log_SystemMessage", log_SystemMessage ?? "");
                // Insert new Db record
                myCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                isSuccessful = false;
            }

            if (myOpenedConnection == null) CloseConn(ref myConnection);

            return isSuccessful;
        }
  }

    //---------------------------------------------------
    // CLASS: XMLconfig
    //---------------------------------------------------
    /// <summary>
    /// </summary>
    /// <remarks></remarks>
    public static class XMLconfig
    {
        /// <summary>
        /// read configuration element from XML
        /// </summary>
        /// <param name="xmlFileNameAndPath">XML file name and path</param>
        /// <param name="elementName">element name</param>
        /// <returns>element value from xml</returns>
        /// <remarks></remarks>

        public static string ReadConfigElement(string xmlFileNameAndPath, string elementName)
        {
            string val = "";
            try
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                // Clearing the resolver stops the document from loading external DTDs or entities
                // while it parses.
                doc.XmlResolver = null;
                doc.Load(xmlFileNameAndPath);
                System.Xml.XmlNodeList vars = doc.SelectNodes("/caVars/var");
                foreach (System.Xml.XmlNode node in vars)
                {
                    string name = node.ChildNodes.Item(0).InnerText.Trim();
                    string temp = node.ChildNodes.Item(1).InnerText.Trim();
                    if (name.ToLower() == elementName.ToLower())
                    {
                        val = temp;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
            }
            return val;
        }
    }

    //---------------------------------------------------
    // CLASS: XMLMsgs
    //---------------------------------------------------
    /// <summary>
    /// Load system messages, custom public member 
    /// </summary>
    /// <remarks></remarks>
    public static class XMLMsgs
    {
 /// <summary>
 /// Stays null until InitLanguage runs.
 /// </summary>
 public static Hashtable Msgs;

 public static void InitLanguage()
    {
        caLangMessages msg = new caLangMessages();
        Msgs = msg.Messages;
    }


  public static string DecodeMessage(string _key)
  {
    // A missing or empty key returns this fallback text. If Msgs is still null, the indexer throws
    // and the catch returns the same text.
    string ret = "Msg.Error: " + _key + " not found";
    try
    {
      if (!string.IsNullOrEmpty(_key))
        ret = Convert.ToString(Msgs[_key] ?? ret);
      return ret;
    }
    catch (Exception ex)
    {
      return ret;
    }
  }

  /// <summary>
  /// Builds a name-to-text table from /msgs/message nodes, each with the name as its first child
  /// and the text as its second. Entries with empty names are skipped. Hashtable.Add throws on a
  /// repeated name, so the first occurrence is kept. A load or structure error returns whatever was
  /// added up to that point.
  /// </summary>
  public static Hashtable InitMessages(string xmlFileNameAndPath)
  {
    // Load XML file containing system messages (one file per language)
    Hashtable Messages = new Hashtable();
    try
    {
      System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
      doc.XmlResolver = null;
      doc.Load(xmlFileNameAndPath);
      System.Xml.XmlNodeList msgs = doc.SelectNodes("/msgs/message");
      foreach (System.Xml.XmlNode node in msgs)
      {
        System.Xml.XmlNodeList fields = node.ChildNodes;
        string name = fields.Item(0).InnerText.Trim();
        string text = fields.Item(1).InnerText.Trim();
        if (name.Length > 0)
        {
          try
          {
            Messages.Add(name, text);
          }
          catch (Exception ex)
          {
            // ignore duplicate key
          }
        }
      }
    }
    catch (Exception ex)
    {
    }
    return Messages;
  }
}
}
