// Stand-in for the JRO COM library: CompactDatabase compacts a Jet database into a new file. Here
// each .mdb is an SQLite file (see stubs/Jet), so compacting is SQLite's VACUUM INTO.
using System;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace JRO
{
    public interface JetEngine
    {
        void CompactDatabase(string SourceConnection, string Destconnection);
    }

    public class JetEngineClass : JetEngine
    {
        static string Lujing(string lianjie)
        {
            string path = Regex.Match(lianjie, @"Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase).Groups[1].Value.Trim();
            return Path.GetFullPath(path.Replace('\\', '/'));
        }

        public void CompactDatabase(string SourceConnection, string Destconnection)
        {
            string source = Lujing(SourceConnection), dest = Lujing(Destconnection);
            if (!File.Exists(source) || File.Exists(dest))
            {
                throw new IOException("不能压缩到 " + dest);
            }
            using (SqliteConnection conn = new SqliteConnection("Data Source=" + source + ";Version=3;"))
            {
                conn.Open();
                using (SqliteCommand cmd = new SqliteCommand("VACUUM INTO @dest", conn))
                {
                    cmd.Parameters.AddWithValue("@dest", dest);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
