// Part of the OleDb stand-in (stubs/OleDb): stands in for the SQL Server dialect where SQLite has a direct
// equivalent of what the program and the plug-ins send; everything else goes to SQLite as written.
//   select [distinct] top n ...                            -> select [distinct] ... LIMIT n
//   CONVERT(DATETIME, 'dd/mm/yyyy[ hh:mi[:ss][am|pm]]', 103) -> 'yyyy-mm-dd hh:mi:ss' (the form in which
//                                                             Mono.Data.Sqlite keeps dates)
//   len(, isnull(, convert(varchar(n), x), + joining a string literal -> length(, ifnull(, cast(x as varchar(n)), ||
//   DATEADD(D,-1,DATEADD(MM, DATEDIFF(M,0,x)+1,0)) (the last day of x's month)
//                                  -> date(x, 'start of month', '+1 month', '-1 day')
//   (select ...) UNION (select ...)                        -> select ... UNION select ...
//   a batch of declare @v, select [top n] @v = e ..., if c s [else s], begin ... end and select statements
//                                  -> one SELECT, in which each variable stands for COALESCE((select e ...),
//                                     its value before) and an if for CASE WHEN c THEN ... ELSE ... END
// Other batches with T-SQL variables (declare @x ...) are not run: they fail with OleDbException, as a
// server's error would.
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class SqlServerSyntax
    {
        private static readonly Regex Functions = new Regex(@"'(?:[^']|'')*'|\blen\s*\(|\bisnull\s*\(|\+(?=\s*')|(?<='\s*)\+|" +
            @"\bconvert\s*\(\s*varchar\s*\(\s*(?<n>\d+)\s*\)\s*,\s*(?<x>[\w.]+)\s*\)|\bdateadd\s*\(\s*d\s*,\s*-1\s*,\s*dateadd\s*\(" +
            @"\s*mm\s*,\s*datediff\s*\(\s*m\s*,\s*0\s*,\s*(?<month>[\w.]+)\s*\)\s*\+\s*1\s*,\s*0\s*\)\s*\)", RegexOptions.IgnoreCase);

        private static readonly Regex Member = new Regex(@"\(\s*select\b", RegexOptions.IgnoreCase);

        internal static string Rewrite(string sql)
        {
            sql = Regex.Replace(sql, @"convert\s*\(\s*datetime\s*,\s*'([^']*)'\s*,\s*103\s*\)", DateLiteral, RegexOptions.IgnoreCase);
            sql = UnionMembers(Functions.Replace(sql, Function));
            string batch = Regex.IsMatch(sql, @"^\s*(declare|if)\b", RegexOptions.IgnoreCase) ? Batch(sql) : null;
            if (batch != null)
                return batch;
            if (Regex.IsMatch(sql, @"\bdeclare\s+@", RegexOptions.IgnoreCase))
                throw new OleDbException("T-SQL variables (DECLARE @...) are not supported by this database; the batch was not run.");
            return Top(sql);
        }

        // "select [distinct] top n ..." as "select [distinct] ... LIMIT n"; any other text as it is.
        private static string Top(string sql)
        {
            Match top = Regex.Match(sql, @"^\s*select\s+(distinct\s+)?top\s*(?:\(\s*(\d+)\s*\)|(\d+)\b)\s*", RegexOptions.IgnoreCase);
            if (top.Success)
            {
                string rest = sql.Substring(top.Length).TrimEnd(' ', '\t', '\r', '\n', ';');
                if (rest.IndexOf(';') < 0)
                    return "select " + top.Groups[1].Value + rest + " LIMIT " + (top.Groups[2].Success ? top.Groups[2].Value : top.Groups[3].Value);
            }
            return sql;
        }

        // The SQLite form of a function or operator that Functions found; a string literal stays as it is.
        private static string Function(Match m)
        {
            if (m.Value[0] == '\'')
                return m.Value;
            if (m.Value == "+")
                return "||";
            if (m.Groups["x"].Success)
                return "cast(" + m.Groups["x"].Value + " as varchar(" + m.Groups["n"].Value + "))";
            if (m.Groups["month"].Success)
                return "date(" + m.Groups["month"].Value + ", 'start of month', '+1 month', '-1 day')";
            return m.Value.ToLowerInvariant().StartsWith("len") ? "length(" : "ifnull(";
        }

        // Drops the brackets around each "(select ...)" that a UNION follows or precedes.
        private static string UnionMembers(string sql)
        {
            if (sql.IndexOf("union", StringComparison.OrdinalIgnoreCase) < 0)
                return sql;
            for (Match m = Member.Match(sql); m.Success; m = Member.Match(sql, m.Index + 1))
            {
                int close = End(sql, m.Index);
                if (close > 0 && (Regex.IsMatch(sql.Substring(close), @"^\s*union\b", RegexOptions.IgnoreCase) ||
                    Regex.IsMatch(sql.Substring(0, m.Index), @"\bunion(\s+all)?\s*$", RegexOptions.IgnoreCase)))
                    sql = sql.Substring(0, m.Index) + " " + sql.Substring(m.Index + 1, close - m.Index - 2) + " " + sql.Substring(close);
            }
            return sql;
        }

        // The batch as one SELECT of the result of its first result statement; null when a statement is none of
        // those that the header lists.
        private static string Batch(string sql)
        {
            Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string result = null;
            int at = 0;
            while (result == null && Peek(sql, ref at) != null)
            {
                if (!Statement(sql, ref at, values, ref result))
                    return null;
            }
            return result == null ? null : "SELECT " + result;
        }

        // Reads the statement at 'at' into the variables' values, or into result when it returns rows.
        private static bool Statement(string sql, ref int at, Dictionary<string, string> values, ref string result)
        {
            string word = Peek(sql, ref at) ?? "";
            if (word == "declare")
            {
                Match declare = Regex.Match(sql.Substring(at), @"^declare\s+@(\w+)\s+\w+(\s*\([\s\d,]*\))?", RegexOptions.IgnoreCase);
                if (declare.Success)
                    values[declare.Groups[1].Value] = "NULL";
                at += declare.Length;
                return declare.Success;
            }
            if (word == "begin")
            {
                at += 5;
                while ((word = Peek(sql, ref at)) != "end")
                {
                    if (word == null || !Statement(sql, ref at, values, ref result))
                        return false;
                }
                at += 3;
                return true;
            }
            int end = Until(sql, at + word.Length, word == "if" ? new[] { "select", "begin" } : new[] { "else", "end", "if" });
            if (end < 0)
                return false;
            string text = sql.Substring(at + word.Length, end - at - word.Length).Trim();
            at = end;
            if (word == "if")
            {
                string condition = Variables(text, values);
                Dictionary<string, string> then = new Dictionary<string, string>(values, StringComparer.OrdinalIgnoreCase);
                Dictionary<string, string> otherwise = new Dictionary<string, string>(values, StringComparer.OrdinalIgnoreCase);
                string thenResult = null, elseResult = null;
                if (end == sql.Length || sql[end] == ';' || !Statement(sql, ref at, then, ref thenResult))
                    return false;
                if (Peek(sql, ref at) == "else")
                {
                    at += 4;
                    if (!Statement(sql, ref at, otherwise, ref elseResult))
                        return false;
                }
                foreach (string name in new List<string>(values.Keys))
                    values[name] = then[name] == otherwise[name] ? then[name] : "CASE WHEN " + condition + " THEN " + then[name] + " ELSE " + otherwise[name] + " END";
                if (thenResult != null || elseResult != null)
                    result = "CASE WHEN " + condition + " THEN " + (thenResult ?? "NULL") + " ELSE " + (elseResult ?? "NULL") + " END";
                return true;
            }
            if (word != "select")
                return false;
            Match set = Regex.Match(text, @"^(top\s*(?:\(\s*\d+\s*\)|\d+)\s*)?@(\w+)\s*=\s*", RegexOptions.IgnoreCase);
            if (!set.Success)
                result = "(" + Top("select " + Variables(text, values)) + ")";
            else if (values.ContainsKey(set.Groups[2].Value))
                values[set.Groups[2].Value] = "COALESCE((" + Top("select " + set.Groups[1].Value + Variables(text.Substring(set.Length), values)) + "), " +
                    values[set.Groups[2].Value] + ")";
            return result != null || values.ContainsKey(set.Groups[2].Value);
        }

        // The text with each known variable, outside string literals, replaced by its value in brackets.
        private static string Variables(string text, Dictionary<string, string> values)
        {
            return Regex.Replace(text, @"'(?:[^']|'')*'|@(\w+)", m => m.Groups[1].Success && values.ContainsKey(m.Groups[1].Value) ?
                "(" + values[m.Groups[1].Value] + ")" : m.Value);
        }

        // Skips blanks and ';' and gives the word that follows in lower case ("" for none), or null at the end.
        private static string Peek(string sql, ref int at)
        {
            while (at < sql.Length && (char.IsWhiteSpace(sql[at]) || sql[at] == ';'))
                at++;
            int j = at;
            while (j < sql.Length && IsWordChar(sql[j]))
                j++;
            return at == sql.Length ? null : sql.Substring(at, j - at).ToLowerInvariant();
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

        // The index of the first ';' or of one of the words from start that is outside brackets, quotes and
        // case ... end; the text's length when there is none, -1 when a bracket or quote is not closed.
        private static int Until(string sql, int start, string[] words)
        {
            int cases = 0;
            for (int i = start; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == ';')
                    return i;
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
                    else if (cases == 0 && Array.IndexOf(words, word) >= 0)
                        return i;
                    i = j - 1;
                }
            }
            return sql.Length;
        }

        private static bool IsWordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$';
        }
    }
}
