// Part of the OleDb stand-in (stubs/OleDb): stands in for the SQL Server dialect where SQLite has a direct
// equivalent of what the program and the plug-ins send; everything else goes to SQLite as written.
//   select [distinct] top n ...                            -> select [distinct] ... LIMIT n
//   CONVERT(DATETIME, 'dd/mm/yyyy[ hh:mi[:ss][am|pm]]', 103) -> 'yyyy-mm-dd hh:mi:ss' (the form in which
//                                                             Mono.Data.Sqlite keeps dates)
//   if exists (q) select a [else if exists (q2) select b] [else select c]
//                                  -> SELECT CASE WHEN EXISTS (q) THEN (select a) [WHEN ...] [ELSE (select c)] END
//   declare @v type; select @v = e from ...; if @v is not null select @v else select x
//                                  -> SELECT COALESCE((select e from ...), x)
// Other batches with T-SQL variables (declare @x ...) are not run: they fail with OleDbException, as a
// server's error would.
using System.Globalization;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class SqlServerSyntax
    {
        internal static string Rewrite(string sql)
        {
            sql = Regex.Replace(sql, @"convert\s*\(\s*datetime\s*,\s*'([^']*)'\s*,\s*103\s*\)", DateLiteral, RegexOptions.IgnoreCase);
            Match variable = Regex.Match(sql, @"^\s*declare\s+@(\w+)\s+[^;]+;\s*select\s+@\1\s*=\s*([^;]+?)\s*;" +
                @"\s*if\s+@\1\s+is\s+not\s+null\s+select\s+@\1\s+else\s+select\s+([^;]+?)\s*;?\s*$", RegexOptions.IgnoreCase);
            if (variable.Success)
                return "SELECT COALESCE((select " + variable.Groups[2].Value + "), " + variable.Groups[3].Value + ")";
            if (Regex.IsMatch(sql, @"\bdeclare\s+@", RegexOptions.IgnoreCase))
                throw new OleDbException("T-SQL variables (DECLARE @...) are not supported by this database; the batch was not run.");
            string branches = IfExists(sql);
            if (branches != null)
                return "SELECT CASE " + branches;
            Match top = Regex.Match(sql, @"^\s*select\s+(distinct\s+)?top\s*(?:\(\s*(\d+)\s*\)|(\d+)\b)\s*", RegexOptions.IgnoreCase);
            if (top.Success)
            {
                string rest = sql.Substring(top.Length).TrimEnd(' ', '\t', '\r', '\n', ';');
                if (rest.IndexOf(';') < 0)
                    return "select " + top.Groups[1].Value + rest + " LIMIT " + (top.Groups[2].Success ? top.Groups[2].Value : top.Groups[3].Value);
            }
            return sql;
        }

        // Style 103 is dd/mm/yyyy; a text that is no such date stays, and fails in SQLite as it would on a server.
        private static string DateLiteral(Match convert)
        {
            Match m = Regex.Match(convert.Groups[1].Value,
                @"^\s*(\d{1,2})[/.-](\d{1,2})[/.-](\d{4})(?:\s+(\d{1,2}):(\d{2})(?::(\d{2}))?(?:\.\d+)?\s*([AaPp][Mm])?)?\s*$");
            if (!m.Success)
                return convert.Value;
            int hour = m.Groups[4].Success ? int.Parse(m.Groups[4].Value) : 0;
            if (m.Groups[7].Success && hour <= 12)
                hour = hour % 12 + (char.ToLowerInvariant(m.Groups[7].Value[0]) == 'p' ? 12 : 0);
            try
            {
                DateTime date = new DateTime(int.Parse(m.Groups[3].Value), int.Parse(m.Groups[2].Value), int.Parse(m.Groups[1].Value), hour,
                    m.Groups[5].Success ? int.Parse(m.Groups[5].Value) : 0, m.Groups[6].Success ? int.Parse(m.Groups[6].Value) : 0);
                return "'" + date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
            }
            catch (ArgumentOutOfRangeException)
            {
                return convert.Value;
            }
        }

        // "WHEN EXISTS (q) THEN (select a) ... [ELSE (select c)] END" for an if-exists statement, or null.
        private static string IfExists(string sql)
        {
            Match m = Regex.Match(sql, @"^\s*if\s+exists\s*\(", RegexOptions.IgnoreCase);
            if (!m.Success)
                return null;
            int open = m.Length - 1;
            int close = End(sql, open);
            if (close < 0)
                return null;
            int otherwise = ElseAt(sql, close);
            string then = Branch(otherwise < 0 ? sql.Substring(close) : sql.Substring(close, otherwise - close));
            if (then == null)
                return null;
            string rest = "END";
            if (otherwise >= 0)
            {
                string tail = sql.Substring(otherwise + 4);
                rest = IfExists(tail);
                if (rest == null)
                {
                    string last = Branch(tail);
                    if (last == null)
                        return null;
                    rest = "ELSE " + last + " END";
                }
            }
            return "WHEN EXISTS " + sql.Substring(open, close - open) + " THEN " + then + " " + rest;
        }

        // "select ..." (a trailing ';' dropped) as a scalar subquery, or null for any other statement.
        private static string Branch(string statement)
        {
            statement = statement.Trim().TrimEnd(';').Trim();
            return Regex.IsMatch(statement, @"^select\b", RegexOptions.IgnoreCase) ? "(" + statement + ")" : null;
        }

        // The index just after the ')', quote or ']' that closes the one at start; -1 when it is not closed.
        private static int End(string sql, int start)
        {
            char open = sql[start];
            char close = open == '(' ? ')' : open == '[' ? ']' : open;
            for (int i = start + 1; i < sql.Length; i++)
            {
                if (open == '(' && (sql[i] == '(' || sql[i] == '\'' || sql[i] == '"' || sql[i] == '['))
                {
                    int end = End(sql, i);
                    if (end < 0)
                        return -1;
                    i = end - 1;
                }
                else if (sql[i] == close)
                {
                    if (open != '(' && i + 1 < sql.Length && sql[i + 1] == close)
                        i++;                                        // '' or ]] inside
                    else
                        return i + 1;
                }
            }
            return -1;
        }

        // The index of the first "else" from start that is outside brackets, quotes and case ... end; -1 if none.
        private static int ElseAt(string sql, int start)
        {
            int cases = 0;
            for (int i = start; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '(' || c == '\'' || c == '"' || c == '[')
                {
                    int end = End(sql, i);
                    if (end < 0)
                        return -1;
                    i = end - 1;
                }
                else if (char.IsLetter(c) && (i == 0 || !IsWordChar(sql[i - 1])))
                {
                    int j = i;
                    while (j < sql.Length && IsWordChar(sql[j]))
                        j++;
                    string word = sql.Substring(i, j - i).ToLowerInvariant();
                    if (word == "case")
                        cases++;
                    else if (word == "end" && cases > 0)
                        cases--;
                    else if (word == "else" && cases == 0)
                        return i;
                    i = j - 1;
                }
            }
            return -1;
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$';
        }
    }
}
