/*
 * Writes timestamped lines to a text log file, opening and closing it on every write so that no
 * file handle is held between calls. The constructor only checks that the file can be opened for
 * appending and records its path; the text "false" or an empty name turns logging off. WriteTolog
 * reopens the file each time, and logTypeToString supplies the key for each kind of entry.
 */
using System;
using System.IO;
using System.Text;

namespace DBImport.Classes
{
    public class c_log
    {
        public string logFile;
        private StreamWriter LogWriter;
        public enum logType { Ok, Error, Info, Warning, AddedToTableCollection, AddedToIndexCollection, ParentAdded, RelatedTableAdded };
        /// <summary>
        /// Each enum value maps to a fixed key; any value outside the enum, such as a cast integer,
        /// falls through to the default key.
        /// </summary>
        private string logTypeToString(logType _logType)
        {

            switch (_logType)
            {
                case logType.Ok:
                    return "l_Ok";
                case logType.Error:
                    return "l_Error";
                case logType.Info:
                    return "l_Info";
                case logType.Warning:
                    return "l_Warning";
                case logType.AddedToTableCollection:
                    return "l_Added To Table Collection";
                case logType.AddedToIndexCollection:
                    return "l_Added To Index Collection";
                case logType.ParentAdded:
                    return "l_Parent Added";
                case logType.RelatedTableAdded:
                    return "l_Related Table Added";
                default:
                    return "l_Invalid log type";
            }
        }

        public c_log(string filename)
        {
            try
            {
                // A null name throws here. The catch then leaves logFile null, and later writes
                // fail inside their own try and return an empty string.
                if ((filename != "false") & (filename.Length > 0))
                {
                    // The file is opened in append mode only to create or test it, then closed at
                    // once.
                    this.LogWriter = new StreamWriter(filename, true, Encoding.UTF8);
                    this.logFile = filename;
                    this.LogWriter.Flush();
                    this.LogWriter.Close();
                }
                else
                {
                    this.logFile = "false";
                }
            }
            catch
            {
                //Some error happened while opening LogWriter... do nothing                
            }
        }

        public string WriteTolog(logType lType, string logMessage)
        {
            try
            {
                if (this.logFile != "false")
                {
                    FileInfo tmpFileInfo = new FileInfo(this.logFile);
                    bool Append = true;
                    // The size limit is in kilobytes: with maxLogFileSize 100, a file over 102400
                    // bytes is overwritten from the start instead of appended to.
                    if (tmpFileInfo.Length > Form1.maxLogFileSize * 1024)
                    {
                        Append = false;
                    }
                    string retVal = "";
                    this.LogWriter = new StreamWriter(this.logFile, Append, Encoding.UTF8);
                    try
                    {
                        // The returned text leaves out the timestamp, while the file line gets
                        // time, date, key and message. If building either one fails, an empty
                        // string is returned.
                        retVal = retVal + Form1.dm(this.logTypeToString(lType)) + ": " + logMessage;
                        this.LogWriter.WriteLine(DateTime.Now.ToLongTimeString() + " " + DateTime.Now.ToShortDateString() + ": " + Form1.dm(this.logTypeToString(lType)) + ": " + logMessage);
                    }
                    catch
                    {
                        retVal = "";
                    }
                    this.LogWriter.Flush();
                    this.LogWriter.Close();
                    return retVal;
                }
                else                
                    return "";
            }
            catch
            {
                //error while writing to log.. do nothing..
                return "";
            }
        }       

        public void CloseLog()
        {
            try
            {
                // Each write already closes the writer, so these calls usually hit a closed or
                // null writer, and the catch absorbs the exception.
                this.LogWriter.Flush();
                this.LogWriter.Close();
            }
            catch
            {
                //Do nothing, the data has been completed already
            }
        }
    }
}
