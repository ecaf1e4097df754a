/*
 * Reads a delimited text file into a DataTable with one column per TextField and one row per
 * record, the first line included (a header line is the caller's to remove).
 * A value may be enclosed in double quotes; inside them a doubled quote stands for one quote, and
 * the delimiter and line breaks are part of the value. With the tab as delimiter a run of tabs
 * separates two values, as the header is counted in uc_csv. Empty lines are skipped.
 * A record that cannot be read (wrong number of values, a quote left open, a value that is not of
 * its field's type) is left out and raises RecordFailed; the handler sets Continue to false to stop
 * reading there. With no handler the failure throws a FormatException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Text;

namespace DBImport.FileParsers
{
    public delegate void RecordFailedHandler(ref int CurrentLineNumber, string LineText, string ErrorMessage, ref bool Continue);

    public class TextFieldParser
    {
        private const char Quote = '"';
        private const string QuoteNotClosed = "A quoted value is not closed.";

        private string fileName;

        public char Delimeter = ',';
        public TextFieldCollection TextFields = new TextFieldCollection();

        public event RecordFailedHandler RecordFailed;

        public TextFieldParser(string fileName)
        {
            this.fileName = fileName;
        }

        public DataTable ParseToDataTable(Encoding encoding)
        {
            DataTable table = new DataTable(Path.GetFileNameWithoutExtension(fileName));
            foreach (TextField field in TextFields)
            {
                table.Columns.Add(field.Name, Type.GetType("System." + field.DataType));
            }

            using (StreamReader reader = new StreamReader(fileName, encoding))
            {
                int lineNumber = 0;
                string line;
                List<string> values = new List<string>();
                List<bool> quoted = new List<bool>();
                while ((line = reader.ReadLine()) != null)
                {
                    lineNumber++;
                    if (line.Length == 0)
                        continue;

                    string record = line;
                    string error = Split(record, values, quoted);
                    while (error == QuoteNotClosed && (line = reader.ReadLine()) != null)
                    {
                        lineNumber++;
                        record += "\n" + line;
                        error = Split(record, values, quoted);
                    }

                    object[] items = null;
                    if (error == null)
                        error = ToItems(values, quoted, out items);

                    if (error == null)
                    {
                        table.Rows.Add(items);
                    }
                    else
                    {
                        if (RecordFailed == null)
                            throw new FormatException("Line " + lineNumber + ": " + error);
                        bool goOn = true;
                        RecordFailed(ref lineNumber, record, error, ref goOn);
                        if (!goOn)
                            break;
                    }
                }
            }

            table.AcceptChanges();
            return table;
        }

        // Splits one record into its values, noting which were quoted; returns null, or why the
        // record cannot be read.
        private string Split(string record, List<string> values, List<bool> quoted)
        {
            values.Clear();
            quoted.Clear();
            int i = 0;
            while (true)
            {
                if (i < record.Length && record[i] == Quote)
                {
                    StringBuilder value = new StringBuilder();
                    i++;
                    while (true)
                    {
                        if (i >= record.Length)
                            return QuoteNotClosed;
                        if (record[i] == Quote)
                        {
                            if (i + 1 < record.Length && record[i + 1] == Quote)
                            {
                                value.Append(Quote);
                                i += 2;
                                continue;
                            }
                            i++;
                            break;
                        }
                        value.Append(record[i++]);
                    }
                    values.Add(value.ToString());
                    quoted.Add(true);
                    if (i < record.Length && record[i] != Delimeter)
                        return "Value " + values.Count + " goes on after its closing quote.";
                }
                else
                {
                    int end = record.IndexOf(Delimeter, i);
                    if (end < 0)
                        end = record.Length;
                    values.Add(record.Substring(i, end - i));
                    quoted.Add(false);
                    i = end;
                }

                if (i >= record.Length)
                    return null;
                i++;
                if (Delimeter == '\t')
                {
                    while (i < record.Length && record[i] == '\t')
                        i++;
                }
            }
        }

        // The row values in the fields' types (an empty value of a type other than String is
        // DBNull); returns null, or why the values do not fit the fields.
        private string ToItems(List<string> values, List<bool> quoted, out object[] items)
        {
            items = null;
            if (values.Count != TextFields.Count)
                return "The line has " + values.Count + " values; " + TextFields.Count + " are expected.";

            object[] row = new object[values.Count];
            for (int i = 0; i < values.Count; i++)
            {
                TextField field = TextFields[i];
                if (field.Quoted && !quoted[i])
                    return "The value of " + field.Name + " is not in quotes.";

                if (field.DataType == TypeCode.String)
                {
                    row[i] = values[i];
                }
                else if (values[i].Length == 0)
                {
                    row[i] = DBNull.Value;
                }
                else
                {
                    try
                    {
                        row[i] = Convert.ChangeType(values[i], field.DataType, CultureInfo.CurrentCulture);
                    }
                    catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is InvalidCastException)
                    {
                        return "The value '" + values[i] + "' of " + field.Name + " is not of type " + field.DataType + ".";
                    }
                }
            }
            items = row;
            return null;
        }
    }
}
