/*
 * Pins down the program's import rules by example: computed columns from TblExprEvaluator
 * expressions, word reordering and graded Greek phrase matching, the SQL literal each field type
 * writes per database, and the log file's line format and size limit. Every case builds its own
 * table or field, so cases share no data. Only the log tests touch statics and files; they use a
 * fresh temp folder per test and restore Form1.maxLogFileSize afterwards.
 */
using System;
using System.Data;
using System.IO;
using DBImport.Classes;
using DBImport.Classes.StringUtil;
using DBImport.Data.VB;
using Xunit;

namespace DBImport.Tests
{
    // Computed columns of the rename screen (and calculated template fields): TblExprEvaluator.
    public class TblExprEvaluatorRulesTests
    {
        /// <summary>
        /// Row 0 has a CODE long enough for the slice cases and row 1 a one-letter CODE that is too
        /// short, so each case checks both outcomes. QTY times PRICE gives 2×3=6 and 4×5=20.
        /// </summary>
        static DataTable Table()
        {
            var dt = new DataTable("t");
            dt.Columns.Add("CODE");
            dt.Columns.Add("QTY");
            dt.Columns.Add("PRICE");
            dt.Rows.Add("AB1234", "2", "3");
            dt.Rows.Add("A", "4", "5");
            return dt;
        }

        /// <summary>
        /// A(007,5) counts 007, 012. C('CODE', 2, 3) takes three characters from position 2, so
        /// AB1234 gives B12, while A gives {?} and the count 1. QTY × 1.5 gives 3 and 6, followed
        /// by the upper-cased trailing text.
        /// </summary>
        [Theory]
        [InlineData("A(007,5)", "007", "012", 0)]                  // counter keeps the width of its start
        [InlineData("no-C('code')", "NO-AB1234", "NO-A", 0)]       // literal text upper-cased, column value appended
        [InlineData("C('CODE', 2, 3)", "B12", "{?}", 1)]           // slice; a value too short is tagged and counted
        [InlineData("C('QTY' * 'PRICE')", "6", "20", 0)]           // column by column
        [InlineData("C('QTY' * 1.5) kg.", "3 KG.", "6 KG.", 0)]    // column by a decimal number; text after it kept
        public void InsertTblColWithExpr_FillsTheNewColumnPerRow(string expr, string row0, string row1, int tagged)
        {
            var dt = Table();
            // The return value is the number of rows tagged {?}, not the number of rows filled.
            Assert.Equal(tagged, new TblExprEvaluator().InsertTblColWithExpr(dt, "NEW", expr));
            Assert.Equal(row0, dt.Rows[0]["NEW"]);
            Assert.Equal(row1, dt.Rows[1]["NEW"]);
        }

        [Fact]
        public void InsertTblColWithExpr_CalledAgain_StartsTheRowsFromEmpty()
        {
            var dt = Table();
            var evaluator = new TblExprEvaluator();
            // One evaluator is reused, so row 0 of the second column must show its own PRICE, 3,
            // with nothing carried over from the first call.
            evaluator.InsertTblColWithExpr(dt, "ONE", "C('QTY')");
            evaluator.InsertTblColWithExpr(dt, "TWO", "C('PRICE')");
            Assert.Equal("3", dt.Rows[0]["TWO"]);
        }

        [Theory]
        [InlineData("A(5)")]             // auto number without a step
        [InlineData("C(CODE)")]          // column name without quotes
        [InlineData("C('MISSING')")]     // no such column
        [InlineData("C('CODE', 0, 2)")]  // slice start below 1
        public void InsertTblColWithExpr_RejectsABadExpressionAndAddsNoColumn(string expr)
        {
            var dt = Table();
            // After the exception the NEW column must not exist, so a bad expression never leaves
            // a half-filled column in the table.
            Assert.Throws<ApplicationException>(() => new TblExprEvaluator().InsertTblColWithExpr(dt, "NEW", expr));
            Assert.False(dt.Columns.Contains("NEW"));
        }
    }

    // LOV auto-match: phrases compared after Greek normalisation (cS_Data), words ordered by StringReorderer.
    public class PhraseMatchRulesTests
    {
        /// <summary>
        /// Words are sorted by length, shortest first. A double space would yield an empty word,
        /// which must not reach the output.
        /// </summary>
        [Theory]
        [InlineData("ccc a bb", "a bb ccc")]
        [InlineData("bb  a", "a bb")]    // the empty word of a double space is dropped
        public void ReOrderString_PutsShorterWordsFirst(string input, string expected)
        {
            Assert.Equal(expected, new StringReorderer(input).ReOrderString());
        }

        /// <summary>
        /// The same pair, KATO and κάτω, grades differently by factor, so a change to either
        /// normalisation shows here. An empty side gives noMatch rather than a partial grade.
        /// </summary>
        [Theory]
        [InlineData("Αθήνα", "ΑΘΗΝΑ", cS_Data.NormalizeFactor.exact, c_ComplexWord.c_ComplexWordCompareResults.exactMatch)]      // accents and case
        [InlineData("άνω πόλη", "Πόλη  Άνω", cS_Data.NormalizeFactor.exact, c_ComplexWord.c_ComplexWordCompareResults.exactMatch)] // word order, spaces
        [InlineData("ΠΑΤΡΩΝ", "ΠΑΤΡΑ", cS_Data.NormalizeFactor.exact, c_ComplexWord.c_ComplexWordCompareResults.exactMatch)]      // case endings
        [InlineData("KATO", "κάτω", cS_Data.NormalizeFactor.exact, c_ComplexWord.c_ComplexWordCompareResults.similarMatch)]      // ΚΑΤ(Ο) only a prefix of ΚΑΤΩ when exact
        [InlineData("KATO", "κάτω", cS_Data.NormalizeFactor.clever, c_ComplexWord.c_ComplexWordCompareResults.exactMatch)]       // Latin look-alikes, Ω sounds as Ο
        [InlineData("ΑΘΗΝΑ", "", cS_Data.NormalizeFactor.exact, c_ComplexWord.c_ComplexWordCompareResults.noMatch)]             // nothing to match
        public void CompareNormalizedPhrases_GradesTheMatch(string ph1, string ph2, cS_Data.NormalizeFactor nf, c_ComplexWord.c_ComplexWordCompareResults expected)
        {
            Assert.Equal(expected, cS_Data.CompareNormalizedPhrases(ph1, ph2, nf));
        }

        /// <summary>
        /// Both cases trim, collapse spaces and upper-case. Without level1 the accents stay (ΝΈΑ).
        /// With it they go, the words are put shortest first and ΝΕΑ loses its ending, giving ΝΕ
        /// ΣΜΥΡΝΗ from the reversed input.
        /// </summary>
        [Theory]
        [InlineData(" νέα   σμύρνη ", false, "ΝΈΑ ΣΜΎΡΝΗ")]
        [InlineData(" σμύρνη   νέα ", true, "ΝΕ ΣΜΥΡΝΗ")]
        public void QuickNormalize_GivesTheStrictMatchKey(string input, bool level1, string expected)
        {
            Assert.Equal(expected, cS_Data.QuickNormalize(input, level1));
        }
    }

    // Values written into the insert statements, per field type and database type.
    public class FormatForDatabaseRulesTests
    {
        /// <summary>
        /// Strings are single-quoted with inner quotes doubled, and an empty value of a nullable
        /// field becomes null. An Int32 that parses stays bare, but x'1 is quoted like a string,
        /// and Decimal 1.5 is quoted. Dates use CONVERT style 103 on SQL Server and DateValue on
        /// Access. Booleans are 1/0 on SQL Server and -1 for true on Access; an empty non-nullable
        /// boolean writes 0.
        /// </summary>
        [Theory]
        [InlineData("System.String", false, "O'Brien", cboEnums.DATABASE_TYPE.MSSQL, "'O''Brien'")]
        [InlineData("System.String", true, "", cboEnums.DATABASE_TYPE.MSSQL, "null")]
        [InlineData("System.Int32", false, "42", cboEnums.DATABASE_TYPE.MSSQL, "42")]
        [InlineData("System.Int32", false, "x'1", cboEnums.DATABASE_TYPE.MSSQL, "'x''1'")]
        [InlineData("System.Decimal", false, "1.5", cboEnums.DATABASE_TYPE.MSSQL, "'1.5'")]
        [InlineData("System.Double", true, "", cboEnums.DATABASE_TYPE.MSSQL, "null")]
        [InlineData("System.DateTime", false, "05/03/2024", cboEnums.DATABASE_TYPE.MSSQL, "CONVERT(DATETIME, '05/03/2024', 103)")]
        [InlineData("System.DateTime", false, "05/03/2024", cboEnums.DATABASE_TYPE.MS_ACCESS, "DateValue('05/03/2024')")]
        [InlineData("System.DateTime", true, "", cboEnums.DATABASE_TYPE.MSSQL, "null")]
        [InlineData("System.Boolean", false, "True", cboEnums.DATABASE_TYPE.MSSQL, "1")]
        [InlineData("System.Boolean", false, "False", cboEnums.DATABASE_TYPE.MSSQL, "0")]
        [InlineData("System.Boolean", false, "True", cboEnums.DATABASE_TYPE.MS_ACCESS, "-1")]
        [InlineData("System.Boolean", true, "", cboEnums.DATABASE_TYPE.MSSQL, "null")]
        [InlineData("System.Boolean", false, "", cboEnums.DATABASE_TYPE.MSSQL, "0")]
        public void FormatForDatabase_WritesTheLiteral(string dataType, bool allowNull, string input, cboEnums.DATABASE_TYPE db, string expected)
        {
            var field = new clFields { pDataType = dataType, pAllowDBNull = allowNull };
            Assert.Equal(expected, field.FormatForDatabase(input, db));
        }
    }

    // The project log: c_log.
    public class LogRulesTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance per test, so each test writes into its own empty folder,
        /// which Dispose deletes with its contents.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "dbimport-log-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Form1.maxLogFileSize is static and shared across tests; the value saved here is put back
        /// in Dispose.
        /// </summary>
        readonly int maxSize = Form1.maxLogFileSize;

        public LogRulesTests()
        {
            Directory.CreateDirectory(folder);
            // XMLMsgs.Msgs is static too; it is loaded from the service folder under the test's
            // base directory before any log is written.
            XMLMsgs.Msgs = XMLMsgs.InitMessages(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "service", "msgs_en.xml"));
        }

        public void Dispose()
        {
            Form1.maxLogFileSize = maxSize;
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// WriteTolog returns the type text and the message. The file line puts a long time, one
        /// separator character and a short date in front of them. An undefined type value such as
        /// 99 writes Invalid log type instead of failing.
        /// </summary>
        [Theory]
        [InlineData(c_log.logType.Ok, "OK")]
        [InlineData(c_log.logType.Error, "Error")]
        [InlineData(c_log.logType.Info, "Info")]
        [InlineData(c_log.logType.Warning, "Warning")]
        [InlineData(c_log.logType.AddedToTableCollection, "Added to table collection")]
        [InlineData(c_log.logType.AddedToIndexCollection, "Added to index collection")]
        [InlineData(c_log.logType.ParentAdded, "Parent added")]
        [InlineData(c_log.logType.RelatedTableAdded, "Related table added")]
        [InlineData((c_log.logType)99, "Invalid log type")]
        public void WriteTolog_AppendsATimestampedLineWithTheTypeText(c_log.logType type, string text)
        {
            // A limit of 1024 is far above two short lines, so nothing restarts the file here.
            Form1.maxLogFileSize = 1024;
            string file = Path.Combine(folder, "p.log");
            var log = new c_log(file);
            Assert.Equal("OK: first", log.WriteTolog(c_log.logType.Ok, "first"));
            Assert.Equal(text + ": second", log.WriteTolog(type, "second"));
            string[] lines = File.ReadAllLines(file);
            Assert.Equal(2, lines.Length);
            Assert.EndsWith(": " + text + ": second", lines[1]);
            Assert.StartsWith(DateTime.Now.ToShortDateString(), lines[1].Substring(DateTime.Now.ToLongTimeString().Length + 1));
        }

        /// <summary>
        /// With maxLogFileSize 1 the limit is 1024 bytes. A file of exactly 1024 bytes gets the new
        /// line appended, making 2 lines. At 1025 bytes the file is replaced, leaving only the new
        /// line.
        /// </summary>
        [Theory]
        [InlineData(1024, 2)]   // at the limit (1 KB): appended
        [InlineData(1025, 1)]   // past it: the file starts again
        public void WriteTolog_StartsTheFileAgainPastMaxLogFileSize(int existingBytes, int lines)
        {
            Form1.maxLogFileSize = 1;
            string file = Path.Combine(folder, "p.log");
            // existingBytes − 1 letters plus a newline make one line of exactly existingBytes
            // bytes.
            File.WriteAllText(file, new string('x', existingBytes - 1) + "\n");
            new c_log(file).WriteTolog(c_log.logType.Info, "after");
            string[] text = File.ReadAllLines(file);
            Assert.Equal(lines, text.Length);
            Assert.EndsWith("Info: after", text[lines - 1]);
        }
    }
}
