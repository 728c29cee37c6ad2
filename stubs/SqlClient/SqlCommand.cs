// Stand-in for SQL Server / System.Data.SqlClient (see SqlConnection.cs): commands over SQLite.
// Rows are read through the Jet stand-in's reader, which types each column by its declared type.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    // Rewrites the T-SQL forms this program sends into SQLite; anything else passes unchanged.
    internal static class TSql
    {
        const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        static readonly Regex Quoted = new Regex(@"'(?:[^']|'')*'");
        static readonly Regex Top = new Regex(@"^\s*select\s+(distinct\s+)?top\s+(\d+)\s+(.*)$", I);
        static readonly Regex Alter = new Regex(@"^\s*alter\s+table\s*(\[[^\]]*\]|[^\s\[]+)\s+(add|alter)\s+(?:column\s+)?(.*)$", I);
        static readonly Regex AutoKey = new Regex(@"\b(?:int\s+)?identity\s*\(\s*\d+\s*,\s*\d+\s*\)(?:\s+primary\s+key)?", I);
        // CREATE TRIGGER n ON t FOR update AS <statement> (the statement may join the INSERTED rows)
        static readonly Regex Trigger = new Regex(@"^\s*create\s+trigger\s+(\S+)\s+on\s+(\S+)\s+for\s+(insert|update|delete)\s+as\s+(.*)$", I);
        static readonly Regex Inserted = new Regex(@"\s+from\s+[^\s,]+\s*,\s*(?:inserted|deleted)\s+(\w+)\s+where\s", I);
        internal static readonly Regex Database = new Regex(@"^\s*(create|drop|backup)\s+database\s+\[?(\w+)\]?\s*(?:to\s+disk\s*=\s*'((?:[^']|'')*)')?\s*;?\s*$", I);

        internal static IEnumerable<string> Translate(string sql)
        {
            var s = Outside(sql.Trim().TrimEnd(';'), part =>
            {
                part = Regex.Replace(part, @"(\[dbo\]|\bdbo)\.", "", I);
                part = Regex.Replace(part, @"\bgetdate\s*\(\s*\)", "(datetime('now','localtime'))", I);
                return AutoKey.Replace(part, "INTEGER PRIMARY KEY AUTOINCREMENT");
            });
            var trigger = Trigger.Match(s);
            if (trigger.Success)
            {
                var body = trigger.Groups[4].Value;
                var alias = Inserted.Match(body);
                if (alias.Success)
                    body = Regex.Replace(body.Remove(alias.Index, alias.Length).Insert(alias.Index, " where "), @"\b" + alias.Groups[1].Value + @"\.", trigger.Groups[3].Value.ToLowerInvariant() == "delete" ? "OLD." : "NEW.");
                return new[] { "CREATE TRIGGER " + trigger.Groups[1].Value + " AFTER " + trigger.Groups[3].Value + " ON " + trigger.Groups[2].Value + " FOR EACH ROW BEGIN " + body + "; END" };
            }
            var top = Top.Match(s);
            if (top.Success) return new[] { "select " + top.Groups[1].Value + top.Groups[3].Value + " limit " + top.Groups[2].Value };
            var alter = Alter.Match(s);
            if (!alter.Success) return new[] { s };
            if (alter.Groups[2].Value.ToLowerInvariant() == "alter") return new[] { "select 0 where 0" };
            return Columns(alter.Groups[3].Value).Select(c => "ALTER TABLE " + alter.Groups[1].Value + " ADD COLUMN " + c);
        }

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

        // T-SQL's ADD takes several columns at once; SQLite wants one ALTER per column.
        static IEnumerable<string> Columns(string list)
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

        internal static object Param(object v) =>
            v is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : v ?? DBNull.Value;
    }

    public sealed class SqlCommand : DbCommand
    {
        public SqlCommand() { }
        public SqlCommand(string commandText) { CommandText = commandText; }
        public SqlCommand(string commandText, SqlConnection connection) { CommandText = commandText; Connection = connection; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        /// <summary>
        /// CommandType is only stored, so StoredProcedure text still runs as a plain statement,
        /// whereas SqlClient calls the named procedure.
        /// </summary>
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new SqlConnection Connection { get; set; }
        protected override DbConnection DbConnection { get => Connection; set => Connection = (SqlConnection)value; }
        /// <summary>
        /// A transaction set here is kept but never given to the SQLite commands, unlike SqlClient,
        /// which runs the command inside it.
        /// </summary>
        protected override DbTransaction DbTransaction { get; set; }
        public new SqlParameterCollection Parameters { get; } = new SqlParameterCollection();
        protected override DbParameterCollection DbParameterCollection => Parameters;
        protected override DbParameter CreateDbParameter() => new SqlParameter();
        /// <summary>
        /// Cancel does nothing in this stub; SqlClient tries to stop the running command.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }

        List<SqliteCommand> Translate()
        {
            if (Connection?.Sq == null) throw new InvalidOperationException("ExecuteReader 要求已打开且可用的连接。连接的当前状态为已关闭。");
            // A missing CommandText is passed on as empty text instead of being rejected up front,
            // as SqlClient does with InvalidOperationException.
            return TSql.Translate(CommandText ?? "").Select(text =>
            {
                var c = new SqliteCommand(text, Connection.Sq) { CommandTimeout = CommandTimeout };
                foreach (SqlParameter p in Parameters)
                    if (text.Contains(p.ParameterName)) c.Parameters.Add(new SqliteParameter(p.ParameterName, TSql.Param(p.Value)));
                return c;
            }).ToList();
        }

        // CREATE / DROP / BACKUP DATABASE act on the files in the server folder.
        bool Shujuku()
        {
            var m = TSql.Database.Match(CommandText ?? "");
            if (!m.Success) return false;
            if (Connection?.Sq == null) throw new InvalidOperationException("ExecuteNonQuery 要求已打开且可用的连接。连接的当前状态为已关闭。");
            var name = m.Groups[2].Value;
            var path = SqlServerMulu.Wenjian(name);
            switch (m.Groups[1].Value.ToLowerInvariant())
            {
                case "create":
                    if (File.Exists(path)) throw new SqlException(1801, "数据库 '" + name + "' 已存在。请选择其他数据库名称。");
                    using (var c = new SqliteConnection("Data Source=" + path + ";Version=3;")) { c.Open(); }
                    break;
                case "drop":
                    if (!File.Exists(path)) throw new SqlException(3701, "无法对 数据库 '" + name + "' 执行 删除，因为它不存在，或者您没有所需的权限。");
                    if (name.Equals(Connection.Shujuku, StringComparison.OrdinalIgnoreCase)) throw new SqlException(3702, "无法删除数据库 \"" + name + "\"，因为该数据库当前正在使用。");
                    SqliteConnection.ClearAllPools();
                    File.Delete(path);
                    break;
                default:
                    if (!File.Exists(path)) throw new SqlException(911, "数据库 '" + name + "' 不存在。");
                    var dao = m.Groups[3].Value.Replace("''", "'").Replace('\\', '/');
                    using (var c = new SqliteConnection("Data Source=" + path + ";Version=3;"))
                    using (var cmd = new SqliteCommand("VACUUM INTO @d", c))
                    {
                        c.Open();
                        cmd.Parameters.Add(new SqliteParameter("@d", Path.GetFullPath(dao)));
                        SqlException.Wrap(() => cmd.ExecuteNonQuery());
                    }
                    break;
            }
            return true;
        }

        public override int ExecuteNonQuery() => Shujuku() ? -1 : SqlException.Wrap(() =>
        {
            var cmds = Translate();
            int n = 0;
            using (var tx = cmds.Count > 1 ? Connection.Sq.BeginTransaction() : null)
            {
                foreach (var c in cmds) using (c) n += Math.Max(0, c.ExecuteNonQuery());
                tx?.Commit();
            }
            return n;
        });

        public override object ExecuteScalar()
        {
            using (var r = ExecuteReader()) return r.Read() ? r.GetValue(0) : null;
        }

        public new SqlDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);
        public new SqlDataReader ExecuteReader(CommandBehavior behavior) => (SqlDataReader)ExecuteDbDataReader(behavior);

        /// <summary>
        /// Of the CommandBehavior flags only CloseConnection is honoured; SchemaOnly, SingleRow and
        /// the rest are ignored, which SqlClient acts on.
        /// </summary>
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => SqlException.Wrap(() =>
        {
            var cmds = Translate();
            foreach (var c in cmds.Take(cmds.Count - 1)) using (c) c.ExecuteNonQuery();
            var last = cmds.Last();
            return Connection.Reader = new SqlDataReader(new OleDbDataReader(last, last.ExecuteReader(), null), (behavior & CommandBehavior.CloseConnection) != 0 ? Connection : null);
        });
    }

    public sealed class SqlParameter : DbParameter
    {
        public SqlParameter() { }
        public SqlParameter(string name, object value) { ParameterName = name; Value = value; }
        public SqlDbType SqlDbType { get; set; } = SqlDbType.NVarChar;
        public override DbType DbType { get; set; } = DbType.Object;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override void ResetDbType() => DbType = DbType.Object;
    }

    // SQL Server binds parameters by name.
    public sealed class SqlParameterCollection : DbParameterCollection
    {
        readonly List<SqlParameter> list = new List<SqlParameter>();

        public SqlParameter Add(SqlParameter p) { list.Add(p); return p; }
        public SqlParameter Add(string name, SqlDbType type) => Add(new SqlParameter { ParameterName = name, SqlDbType = type });
        public SqlParameter AddWithValue(string name, object value) => Add(new SqlParameter(name, value));
        public new SqlParameter this[int i] { get => list[i]; set => list[i] = value; }
        public new SqlParameter this[string name] { get => list[IndexOf(name)]; set => list[IndexOf(name)] = value; }

        public override int Count => list.Count;
        public override object SyncRoot => list;
        public override bool IsFixedSize => false;
        public override bool IsReadOnly => false;
        public override bool IsSynchronized => false;
        public override int Add(object value) { Add((SqlParameter)value); return list.Count - 1; }
        public override void AddRange(Array values) { foreach (SqlParameter p in values) Add(p); }
        public override void Clear() => list.Clear();
        public override bool Contains(object value) => list.Contains(value);
        public override bool Contains(string name) => IndexOf(name) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)list).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => list.GetEnumerator();
        public override int IndexOf(object value) => list.IndexOf((SqlParameter)value);
        public override int IndexOf(string name) => list.FindIndex(p => string.Equals(p.ParameterName, name, StringComparison.OrdinalIgnoreCase));
        public override void Insert(int index, object value) => list.Insert(index, (SqlParameter)value);
        public override void Remove(object value) => list.Remove((SqlParameter)value);
        public override void RemoveAt(int index) => list.RemoveAt(index);
        public override void RemoveAt(string name) => list.RemoveAt(IndexOf(name));
        protected override DbParameter GetParameter(int index) => list[index];
        protected override DbParameter GetParameter(string name) => list[IndexOf(name)];
        protected override void SetParameter(int index, DbParameter value) => list[index] = (SqlParameter)value;
        protected override void SetParameter(string name, DbParameter value) => list[IndexOf(name)] = (SqlParameter)value;
    }

    public sealed class SqlDataAdapter : DbDataAdapter
    {
        public SqlDataAdapter(SqlCommand selectCommand) { SelectCommand = selectCommand; }
        public new SqlCommand SelectCommand { get => (SqlCommand)base.SelectCommand; set => base.SelectCommand = value; }
    }

    public sealed class SqlDataReader : DbDataReader
    {
        readonly OleDbDataReader r;
        readonly SqlConnection closeWith;

        internal SqlDataReader(OleDbDataReader r, SqlConnection closeWith) { this.r = r; this.closeWith = closeWith; }

        public override object GetValue(int i) => r.GetValue(i);
        public override int GetValues(object[] values) => r.GetValues(values);
        public override object this[int i] => r[i];
        public override object this[string name] => r[name];
        public override int FieldCount => r.FieldCount;
        public override int Depth => 0;
        public override bool HasRows => r.HasRows;
        public override bool IsClosed => r.IsClosed;
        public override int RecordsAffected => r.RecordsAffected;
        public override bool Read() => r.Read();
        /// <summary>
        /// Statements before the last in a batch run without results, so there is never a next
        /// result set, unlike SqlClient, which gives one per SELECT in the batch.
        /// </summary>
        public override bool NextResult() => false;
        public override string GetName(int i) => r.GetName(i);
        public override string GetDataTypeName(int i) => r.GetDataTypeName(i);
        public override Type GetFieldType(int i) => r.GetFieldType(i);
        public override bool IsDBNull(int i) => r.IsDBNull(i);
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
        public override int GetOrdinal(string name) => r.GetOrdinal(name);
        public override string GetString(int i) => r.GetString(i);
        public override bool GetBoolean(int i) => r.GetBoolean(i);
        public override byte GetByte(int i) => r.GetByte(i);
        public override char GetChar(int i) => r.GetChar(i);
        public override short GetInt16(int i) => r.GetInt16(i);
        public override int GetInt32(int i) => r.GetInt32(i);
        public override long GetInt64(int i) => r.GetInt64(i);
        public override float GetFloat(int i) => r.GetFloat(i);
        public override double GetDouble(int i) => (double)r.GetValue(i);
        public override decimal GetDecimal(int i) => r.GetDecimal(i);
        public override DateTime GetDateTime(int i) => r.GetDateTime(i);
        public override Guid GetGuid(int i) => r.GetGuid(i);
        public override long GetBytes(int i, long offset, byte[] buffer, int at, int length) => r.GetBytes(i, offset, buffer, at, length);
        public override long GetChars(int i, long offset, char[] buffer, int at, int length) => r.GetChars(i, offset, buffer, at, length);
        public override DataTable GetSchemaTable() => r.GetSchemaTable();

        public override void Close()
        {
            r.Close();
            closeWith?.Close();
        }
    }
}
