// Stand-in for the SQL-DMO COM library over the SQL Server stand-in's store (stubs/SqlClient): the server
// is this machine, its databases are the <name>.mdf files in the folder named by JALBELIO_SQLSERVER (else
// "sqlserver" beside the exe), its logins the syslogins table of master.mdf there. Connect to another
// machine, or with a wrong login, fails as it does when the server cannot be reached or refuses the login.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using Mono.Data.Sqlite;

namespace SQLDMO
{
    public interface Application
    {
    }

    public class ApplicationClass : Application
    {
    }

    public interface Database
    {
        string Name { get; }
    }

    class DatabaseClass : Database
    {
        public string Name { get; set; }
    }

    public class Databases : IEnumerable
    {
        internal readonly List<Database> list = new List<Database>();

        public int Count
        {
            get { return list.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    public interface SQLServer
    {
        Databases Databases { get; }
        void Connect(object ServerName, object Login, object Password);
    }

    public class SQLServerClass : SQLServer
    {
        public Databases Databases { get; } = new Databases();

        static string Mulu =>
            Environment.GetEnvironmentVariable("JALBELIO_SQLSERVER") is string s && s.Length > 0 ? s : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sqlserver");

        static bool Benji(string s)
        {
            s = s.Trim().Split(',', '\\')[0].Trim();
            if (s == "." || s.Equals("(local)", StringComparison.OrdinalIgnoreCase) || s.Equals("localhost", StringComparison.OrdinalIgnoreCase)
                || s.Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase)) return true;
            if (!IPAddress.TryParse(s, out var ip)) return false;
            return IPAddress.IsLoopback(ip) || NetworkInterface.GetAllNetworkInterfaces().SelectMany(n => n.GetIPProperties().UnicastAddresses).Any(a => a.Address.Equals(ip));
        }

        public void Connect(object ServerName, object Login, object Password)
        {
            var master = Path.Combine(Mulu, "master.mdf");
            if (!Benji(Convert.ToString(ServerName)) || !File.Exists(master))
                throw new InvalidOperationException("[SQL-DMO]无法连接到服务器 " + ServerName);
            using (var c = new SqliteConnection("Data Source=" + master + ";Version=3;"))
            using (var cmd = new SqliteCommand("select password from syslogins where name = @n", c))
            {
                c.Open();
                cmd.Parameters.Add(new SqliteParameter("@n", Convert.ToString(Login)));
                if (Convert.ToString(cmd.ExecuteScalar()) != Convert.ToString(Password) || cmd.ExecuteScalar() == null)
                    throw new InvalidOperationException("[SQL-DMO]用户 '" + Login + "' 登录失败。");
            }
            Databases.list.Clear();
            foreach (var f in Directory.GetFiles(Mulu, "*.mdf")) Databases.list.Add(new DatabaseClass { Name = Path.GetFileNameWithoutExtension(f) });
        }
    }
}
