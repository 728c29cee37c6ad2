// Stand-in for the SQL-DMO COM library: there is no SQL Server on this machine, so Connect fails
// as it does when the server cannot be reached.
using System;
using System.Collections;
using System.Collections.Generic;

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

    public class Databases : IEnumerable
    {
        readonly List<Database> list = new List<Database>();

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

        public void Connect(object ServerName, object Login, object Password)
        {
            throw new InvalidOperationException("[SQL-DMO]无法连接到服务器 " + ServerName);
        }
    }
}
