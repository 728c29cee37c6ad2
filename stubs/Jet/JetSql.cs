// Stand-in for Microsoft Jet/OleDb: keeps each .mdb as an SQLite file (Mono.Data.Sqlite over Debian's libsqlite3).
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    // Rewrites the Jet SQL forms this program sends into SQLite; anything else passes unchanged.
    internal static class JetSql
    {
        const string Stamp = "yyyy-MM-dd HH:mm:ss";
        const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        static readonly Regex Quoted = new Regex(@"'(?:[^']|'')*'|\[[^\]]*\]");
        static readonly Regex Top = new Regex(@"^\s*select\s+(distinct\s+)?top\s+(\d+)\s+(.*)$", I);
        static readonly Regex Alter = new Regex(@"^\s*alter\s+table\s*(\[[^\]]*\]|[^\s\[]+)\s+(add|alter)\s+(?:column\s+)?(.*)$", I);
        /// <summary>
        /// Jet's COUNTER(seed, increment) starts at the seed and steps by the increment, and a
        /// COUNTER column need not be the key; this rewrite drops both numbers and makes the column
        /// SQLite's INTEGER PRIMARY KEY AUTOINCREMENT.
        /// </summary>
        static readonly Regex AutoKey = new Regex(@"\b(?:(?:int|integer|long)\s+)?(?:identity|counter|autoincrement)(?:\s*\(\s*\d+\s*,\s*\d+\s*\))?(?:\s+primary\s+key)?", I);

        internal static IEnumerable<string> Translate(string sql)
        {
            bool ddl = Regex.IsMatch(sql, @"^\s*(create|alter)\s+table\b", I);
            int n = 0;
            var s = Outside(sql.Trim().TrimEnd(';'), part =>
            {
                part = Regex.Replace(part, "#([^#]+)#", m => ParseDate(m.Groups[1].Value) is DateTime d ? "'" + d.ToString(Stamp, CultureInfo.InvariantCulture) + "'" : m.Value);
                part = Regex.Replace(part, @"\?", m => "@p" + n++);
                return ddl ? AutoKey.Replace(part, "INTEGER PRIMARY KEY AUTOINCREMENT") : part;
            });
            var top = Top.Match(s);
            if (top.Success) return new[] { "select " + top.Groups[1].Value + top.Groups[3].Value + " limit " + top.Groups[2].Value };
            var alter = Alter.Match(s);
            if (!alter.Success) return new[] { s };
            // Jet's ALTER COLUMN changes a column's type or size; here it becomes a statement that
            // matches no row, so the column keeps its old declaration.
            if (alter.Groups[2].Value.ToLowerInvariant() == "alter") return new[] { "select 0 where 0" };
            return SplitColumns(alter.Groups[3].Value).Select(c => "ALTER TABLE " + alter.Groups[1].Value + " ADD COLUMN " + c);
        }

        // Applies f to the text between quoted strings and [names], leaving those untouched.
        static string Outside(string sql, Func<string, string> f)
        {
            var sb = new StringBuilder();
            int at = 0;
            foreach (Match m in Quoted.Matches(sql))
            {
                sb.Append(f(sql.Substring(at, m.Index - at))).Append(m.Value);
                at = m.Index + m.Length;
            }
            return sb.Append(f(sql.Substring(at))).ToString();
        }

        // Jet's ADD takes several columns at once; SQLite wants one ALTER per column.
        static IEnumerable<string> SplitColumns(string list)
        {
            int depth = 0, start = 0;
            char quote = '\0';
            for (int i = 0; i <= list.Length; i++)
            {
                char c = i < list.Length ? list[i] : ',';
                if (quote != '\0') { if (c == quote) quote = '\0'; }
                else if (c == '\'') quote = '\'';
                else if (c == '[') quote = ']';
                else if (c == '(') depth++;
                else if (c == ')') depth--;
                else if (c == ',' && depth == 0) { yield return list.Substring(start, i - start).Trim(); start = i + 1; }
            }
        }

        internal static DateTime? ParseDate(string s) =>
            DateTime.TryParse(s.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ||
            DateTime.TryParse(s.Trim(), CultureInfo.CurrentCulture, DateTimeStyles.None, out d) ? d : (DateTime?)null;

        internal static object Param(object v) => v is DateTime d ? d.ToString(Stamp, CultureInfo.InvariantCulture) : v ?? DBNull.Value;
    }
}
