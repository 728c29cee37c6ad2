/*
 * Runs one SQL statement per call against Access or SQL Server, picking the provider from the
 * connection string. CreateCommand builds a command bound to a new, unopened connection. Each
 * public method disposes both the command and that connection before it returns, so no connection
 * is shared between calls.
 */
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace JALBELIO
{
    /// <summary>
    /// 数据库访问：Jet(Access)连接串走OleDb，其余连接串走SQL Server。
    /// </summary>
    public static class AccessHelper
    {
        static DbCommand CreateCommand(string connectionString, string sql)
        {
            DbConnection conn;
            // A plain substring test: any connection string containing this Jet provider text gets
            // an OleDb connection, and every other string is treated as SQL Server.
            if (connectionString.Contains("Microsoft.Jet.OLEDB"))
            {
                conn = new OleDbConnection(connectionString);
            }
            else
            {
                conn = new SqlConnection(connectionString);
            }
            DbCommand cmd = conn.CreateCommand();
            cmd.CommandText = sql;
            return cmd;
        }

        public static int ExecuteNonQuery(string connectionString, string sql)
        {
            // The second using disposes the connection as well, because disposing the command
            // alone does not close the connection it created.
            using (DbCommand cmd = CreateCommand(connectionString, sql))
            using (cmd.Connection)
            {
                cmd.Connection.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        public static object ExecuteScalar(string connectionString, string sql)
        {
            using (DbCommand cmd = CreateCommand(connectionString, sql))
            using (cmd.Connection)
            {
                cmd.Connection.Open();
                return cmd.ExecuteScalar();
            }
        }

        public static DataTable ExecuteDataTable(string connectionString, string sql)
        {
            using (DbCommand cmd = CreateCommand(connectionString, sql))
            using (cmd.Connection)
            {
                DbDataAdapter adapter;
                if (cmd is OleDbCommand)
                {
                    adapter = new OleDbDataAdapter((OleDbCommand)cmd);
                }
                else
                {
                    adapter = new SqlDataAdapter((SqlCommand)cmd);
                }
                DataTable table = new DataTable();
                // No Open call is needed here, because Fill opens a closed connection itself and
                // closes it again when it finishes.
                adapter.Fill(table);
                return table;
            }
        }
    }
}
