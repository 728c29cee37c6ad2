// Stand-in for SQL Server / System.Data.SqlClient: the server is this machine. One folder (setting:
// environment variable JALBELIO_SQLSERVER, else "sqlserver" beside the exe) holds one SQLite file per
// database, <name>.mdf; master.mdf keeps the logins (syslogins: name, password; first made with sa / sa).
// A server address that is not this machine is refused as unreachable; no network call is made.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlException : DbException
    {
        internal SqlException(int number, string message, Exception inner = null) : base(message, inner) { Number = number; }

        public int Number { get; }

        internal static T Wrap<T>(Func<T> f)
        {
            // Every SQLite error comes out as number 50000, whereas SqlClient's Number is the
            // server's own code for the error.
            try { return f(); }
            catch (SqliteException e) { throw new SqlException(50000, e.Message, e); }
        }
    }

    internal static class SqlServerMulu
    {
        internal static string Mulu =>
            Environment.GetEnvironmentVariable("JALBELIO_SQLSERVER") is string s && s.Length > 0 ? s : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sqlserver");

        internal static string Wenjian(string shujuku) => Path.Combine(Mulu, shujuku + ".mdf");

        internal static IEnumerable<string> Shujukus() => Directory.GetFiles(Mulu, "*.mdf").Select(Path.GetFileNameWithoutExtension);

        internal static void Master()
        {
            Directory.CreateDirectory(Mulu);
            if (File.Exists(Wenjian("master"))) return;
            using (var c = new SqliteConnection("Data Source=" + Wenjian("master") + ";Version=3;"))
            using (var cmd = new SqliteCommand("CREATE TABLE syslogins (name nvarchar(128) PRIMARY KEY, password nvarchar(128)); INSERT INTO syslogins VALUES ('sa', 'sa');", c))
            {
                c.Open();
                cmd.ExecuteNonQuery();
            }
        }

        // ".", "(local)", localhost, this machine's name or one of its addresses, with or without \instance and ,port.
        internal static bool Benji(string server)
        {
            var s = server.Trim().Trim('\'', '"').Trim();
            if (s.StartsWith("tcp:", StringComparison.OrdinalIgnoreCase)) s = s.Substring(4);
            s = s.Split(',', '\\')[0].Trim();
            if (s == "." || s.Equals("(local)", StringComparison.OrdinalIgnoreCase) || s.Equals("localhost", StringComparison.OrdinalIgnoreCase)
                || s.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase)) return true;
            if (!IPAddress.TryParse(s, out var ip)) return false;
            if (IPAddress.IsLoopback(ip)) return true;
            try
            {
                return NetworkInterface.GetAllNetworkInterfaces().SelectMany(n => n.GetIPProperties().UnicastAddresses).Any(a => a.Address.Equals(ip));
            }
            catch (NetworkInformationException) { return false; }
        }
    }

    public sealed class SqlConnection : DbConnection
    {
        internal SqliteConnection Sq;
        internal SqlDataReader Reader;
        internal string Shujuku = "master";
        string server = "";

        public SqlConnection() { }
        public SqlConnection(string connectionString) { ConnectionString = connectionString; }

        /// <summary>
        /// Stored unchecked; SqlClient parses the string on assignment and throws ArgumentException
        /// for an unknown keyword.
        /// </summary>
        public override string ConnectionString { get; set; }
        /// <summary>
        /// Gives "master" until Open, while SqlClient reports the connection string's Initial
        /// Catalog even when closed.
        /// </summary>
        public override string Database => Shujuku;
        /// <summary>
        /// Empty until Open, unlike SqlClient, which gives the connection string's Data Source
        /// before opening.
        /// </summary>
        public override string DataSource => server;
        /// <summary>
        /// A fixed string, where SqlClient reports the version of the server it reached.
        /// </summary>
        public override string ServerVersion => "08.00.2039";
        public override ConnectionState State => Sq == null ? ConnectionState.Closed : ConnectionState.Open;

        string Zhi(params string[] jians)
        {
            foreach (var duan in (ConnectionString ?? "").Split(';'))
            {
                int i = duan.IndexOf('=');
                if (i > 0 && jians.Contains(duan.Substring(0, i).Trim().ToLowerInvariant())) return duan.Substring(i + 1).Trim().Trim('\'', '"');
            }
            return null;
        }

        public override void Open()
        {
            if (Sq != null) throw new InvalidOperationException("The connection is already open.");
            server = Zhi("server", "data source", "address", "addr", "network address") ?? "";
            if (!SqlServerMulu.Benji(server))
                throw new SqlException(53, "在与 SQL Server 建立连接时出现与网络相关的或特定于实例的错误。未找到或无法访问服务器。(provider: Named Pipes Provider, error: 40 - 无法打开到 SQL Server 的连接)");
            SqlServerMulu.Master();
            var yonghu = Zhi("uid", "user id", "user") ?? "";
            var mima = Zhi("pwd", "password") ?? "";
            var xinren = (Zhi("integrated security", "trusted_connection") ?? "").ToLowerInvariant();
            if (xinren != "sspi" && xinren != "true" && xinren != "yes")
            {
                object cun;
                using (var c = new SqliteConnection("Data Source=" + SqlServerMulu.Wenjian("master") + ";Version=3;"))
                using (var cmd = new SqliteCommand("select password from syslogins where name = @n", c))
                {
                    c.Open();
                    cmd.Parameters.Add(new SqliteParameter("@n", yonghu));
                    cun = cmd.ExecuteScalar();
                }
                if (cun == null || Convert.ToString(cun) != mima) throw new SqlException(18456, "用户 '" + yonghu + "' 登录失败。");
            }
            var db = Zhi("database", "initial catalog");
            Shujuku = string.IsNullOrEmpty(db) ? "master" : db;
            var path = SqlServerMulu.Wenjian(Shujuku);
            if (!File.Exists(path)) throw new SqlException(4060, "无法打开登录所请求的数据库 \"" + Shujuku + "\"。登录失败。");
            var sq = new SqliteConnection("Data Source=" + path + ";Version=3;");
            SqlException.Wrap(() =>
            {
                sq.Open();
                var xitong = "CREATE TEMP VIEW sysobjects AS SELECT name, CASE type WHEN 'table' THEN 'U' WHEN 'trigger' THEN 'TR' WHEN 'view' THEN 'V' ELSE 'K' END AS type FROM main.sqlite_master WHERE name NOT LIKE 'sqlite%';";
                if (Shujuku.Equals("master", StringComparison.OrdinalIgnoreCase))
                    xitong += "CREATE TEMP TABLE sysdatabases (name nvarchar(128));" + string.Concat(SqlServerMulu.Shujukus().Select(n => "INSERT INTO sysdatabases VALUES ('" + n.Replace("'", "''") + "');"));
                using (var cmd = new SqliteCommand(xitong, sq)) cmd.ExecuteNonQuery();
                return 0;
            });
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

        public new SqlCommand CreateCommand() => new SqlCommand(null, this);
        protected override DbCommand CreateDbCommand() => CreateCommand();
        /// <summary>
        /// Throws here; SqlClient starts a server transaction.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel level) => throw new NotSupportedException();
        /// <summary>
        /// Throws here; SqlClient switches the open connection's database.
        /// </summary>
        public override void ChangeDatabase(string name) => throw new NotSupportedException();
    }
}
