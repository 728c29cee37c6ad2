// Stand-in for Microsoft Jet/OleDb: keeps each .mdb as an SQLite file (Mono.Data.Sqlite over Debian's libsqlite3).
using System.Data.Common;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbException : DbException
    {
        public OleDbException(string message, Exception inner = null) : base(message, inner) { }

        /// <summary>
        /// The message is SQLite's text, not Jet's, and the real OleDbException's Errors collection
        /// is absent.
        /// </summary>
        internal static T Wrap<T>(Func<T> f)
        {
            try { return f(); }
            catch (SqliteException e) { throw new OleDbException(e.Message, e); }
        }
    }

    public sealed class OleDbConnection : DbConnection
    {
        internal SqliteConnection Sq;
        internal OleDbDataReader Reader;
        string path;

        public OleDbConnection() { }
        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        /// <summary>
        /// Can be reassigned while open here, unlike the real connection, which throws
        /// InvalidOperationException.
        /// </summary>
        public override string ConnectionString { get; set; }
        public override string Database => "";
        public override string DataSource => path;
        public override string ServerVersion => "04.00.0000";
        public override ConnectionState State => Sq == null ? ConnectionState.Closed : ConnectionState.Open;

        // Jet's "Data Source" may carry a leading space and Windows separators; a missing .mdb is
        // built from the .sql script of the same name beside it (a new data\db1.mdb brings shezhi\db1.mdb with it).
        public override void Open()
        {
            if (Sq != null) throw new InvalidOperationException("The connection is already open.");
            // Only Data Source is read; a missing or unknown Provider is ignored, where the real
            // connection throws.
            var ds = Regex.Match(ConnectionString ?? "", @"(?i)(?:^|;)\s*Data Source\s*=([^;]*)").Groups[1].Value.Trim().Replace('\\', '/');
            if (ds.Length == 0) throw new OleDbException("No Data Source in the connection string.");
            path = Path.GetFullPath(ds);
            if (!File.Exists(path))
            {
                var script = Path.ChangeExtension(path, ".sql");
                if (!File.Exists(script)) throw new OleDbException("Could not find file '" + path + "'.");
                try
                {
                    using (var c = new SqliteConnection("Data Source=" + path + ";Version=3;"))
                    using (var cmd = new SqliteCommand(File.ReadAllText(script), c)) { c.Open(); cmd.ExecuteNonQuery(); }
                }
                catch (SqliteException e) { File.Delete(path); throw new OleDbException(e.Message, e); }
                // an install carries the blank template shezhi\db1.mdb beside data\db1.mdb, and the program copies it as a file
                var moban = Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(path)), "shezhi", Path.GetFileName(path));
                if (Path.GetFileName(Path.GetDirectoryName(path)) == "data" && File.Exists(Path.ChangeExtension(moban, ".sql")) && !File.Exists(moban))
                    using (var c = new OleDbConnection("Data Source=" + moban)) c.Open();
            }
            var sq = new SqliteConnection("Data Source=" + path + ";Version=3;");
            OleDbException.Wrap(() => { sq.Open(); return 0; });
            Sq = sq;
        }

        public override void Close()
        {
            Reader?.Close();
            Sq?.Dispose();
            Sq = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        public new OleDbCommand CreateCommand() => new OleDbCommand(null, this);
        protected override DbCommand CreateDbCommand() => CreateCommand();
        /// <summary>
        /// Transactions are not available here, while the real OleDbConnection.BeginTransaction
        /// starts a Jet transaction.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel level) => throw new NotSupportedException();
        public override void ChangeDatabase(string name) => throw new NotSupportedException();
    }
}
