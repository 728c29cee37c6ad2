// Stand-in for Microsoft Jet/OleDb: keeps each .mdb as an SQLite file (Mono.Data.Sqlite over Debian's libsqlite3).
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Linq;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand
    {
        public OleDbCommand() { }
        public OleDbCommand(string commandText) { CommandText = commandText; }
        public OleDbCommand(string commandText, OleDbConnection connection) { CommandText = commandText; Connection = connection; }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        /// <summary>
        /// CommandType is kept but never read, so StoredProcedure or TableDirect text is run as
        /// SQL, where the real OleDbCommand would call the named query or open the named table.
        /// </summary>
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        public new OleDbConnection Connection { get; set; }
        protected override DbConnection DbConnection { get => Connection; set => Connection = (OleDbConnection)value; }
        protected override DbTransaction DbTransaction { get; set; }
        public new OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();
        protected override DbParameterCollection DbParameterCollection => Parameters;
        protected override DbParameter CreateDbParameter() => new OleDbParameter();
        /// <summary>
        /// Cancel and Prepare do nothing in this stub; the real command hands both to the provider.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }

        List<SqliteCommand> Translate()
        {
            if (Connection?.Sq == null) throw new InvalidOperationException("The command requires an open and available Connection. The connection's current state is closed.");
            return JetSql.Translate(CommandText ?? "").Select(text =>
            {
                var c = new SqliteCommand(text, Connection.Sq) { CommandTimeout = CommandTimeout };
                for (int i = 0; i < Parameters.Count; i++) c.Parameters.Add(new SqliteParameter("@p" + i, JetSql.Param(Parameters[i].Value)));
                return c;
            }).ToList();
        }

        public override int ExecuteNonQuery() => OleDbException.Wrap(() =>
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

        public new OleDbDataReader ExecuteReader() => ExecuteReader(CommandBehavior.Default);
        public new OleDbDataReader ExecuteReader(CommandBehavior behavior) => (OleDbDataReader)ExecuteDbDataReader(behavior);

        /// <summary>
        /// Only the CloseConnection flag is acted on; the real command also honours flags such as
        /// SingleRow and SchemaOnly.
        /// </summary>
        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => OleDbException.Wrap(() =>
        {
            var cmds = Translate();
            foreach (var c in cmds.Take(cmds.Count - 1)) using (c) c.ExecuteNonQuery();
            var last = cmds.Last();
            return Connection.Reader = new OleDbDataReader(last, last.ExecuteReader(), (behavior & CommandBehavior.CloseConnection) != 0 ? Connection : null);
        });
    }

    public sealed class OleDbParameter : DbParameter
    {
        public OleDbParameter() { }
        public OleDbParameter(string name, object value) { ParameterName = name; Value = value; }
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

    // Jet binds "?" markers by position; names are kept only for lookup.
    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        readonly List<OleDbParameter> list = new List<OleDbParameter>();

        /// <summary>
        /// A null parameter, or one already in this or another collection, is added here without
        /// complaint; the real collection throws ArgumentNullException or ArgumentException.
        /// </summary>
        public OleDbParameter Add(OleDbParameter p) { list.Add(p); return p; }
        public OleDbParameter AddWithValue(string name, object value) => Add(new OleDbParameter(name, value));
        public new OleDbParameter this[int i] { get => list[i]; set => list[i] = value; }
        /// <summary>
        /// An unknown name gives an index of -1, so these lookups throw ArgumentOutOfRangeException
        /// from the list, where the real collection throws IndexOutOfRangeException.
        /// </summary>
        public new OleDbParameter this[string name] { get => list[IndexOf(name)]; set => list[IndexOf(name)] = value; }

        public override int Count => list.Count;
        public override object SyncRoot => list;
        public override bool IsFixedSize => false;
        public override bool IsReadOnly => false;
        public override bool IsSynchronized => false;
        public override int Add(object value) { Add((OleDbParameter)value); return list.Count - 1; }
        public override void AddRange(Array values) { foreach (OleDbParameter p in values) Add(p); }
        public override void Clear() => list.Clear();
        public override bool Contains(object value) => list.Contains(value);
        public override bool Contains(string name) => IndexOf(name) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)list).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => list.GetEnumerator();
        public override int IndexOf(object value) => list.IndexOf((OleDbParameter)value);
        public override int IndexOf(string name) => list.FindIndex(p => string.Equals(p.ParameterName, name, StringComparison.OrdinalIgnoreCase));
        public override void Insert(int index, object value) => list.Insert(index, (OleDbParameter)value);
        public override void Remove(object value) => list.Remove((OleDbParameter)value);
        public override void RemoveAt(int index) => list.RemoveAt(index);
        public override void RemoveAt(string name) => list.RemoveAt(IndexOf(name));
        protected override DbParameter GetParameter(int index) => list[index];
        protected override DbParameter GetParameter(string name) => list[IndexOf(name)];
        protected override void SetParameter(int index, DbParameter value) => list[index] = (OleDbParameter)value;
        protected override void SetParameter(string name, DbParameter value) => list[IndexOf(name)] = (OleDbParameter)value;
    }

    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }
        public new OleDbCommand SelectCommand { get => (OleDbCommand)base.SelectCommand; set => base.SelectCommand = value; }
    }
}
