/*
 * Decides whether a SQL Server named in a connection string runs on this machine, and checks,
 * creates, backs up, drops and validates the database named db1. Most SQL work is done by passing
 * a connection string and statement to AccessHelper; panduandb1 instead connects through SQLDMO.
 * wanzhengyanzheng uses GetAllTableName to compare the database's user tables with a fixed list of
 * required names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.IO;
namespace JALBELIO
{
    public partial class shujukuDAL
    {
          /// <summary>
          /// Returns true when the server is judged to be this machine, or for a dotted IP that
          /// does not start with 192., 171., 172. or 173.
          /// </summary>
          public bool shifoufuwuqi(string connectstring)
        {
            bool result = false;
            // Requires a ';' in the string, because Substring(0, -1) throws otherwise; "Data
            // Source=PC01;User Id=sa" gives "PC01".
            string fuwuqi = connectstring.Substring(0,connectstring.IndexOf(";"));
            fuwuqi = fuwuqi.Replace("Data Source=", " ").Trim();
            string benjimingcheng = Environment.MachineName;
            // Counts dots to separate plain machine names (fewer than 3 dots) from IP addresses
            // and dotted host names.
            int a = 0;
            foreach (char one in fuwuqi.ToCharArray())
            {
                if (one == '.')
                {
                    a++;
                }
            }
            if (a < 3)
            {
                // Exact, case-sensitive match against Environment.MachineName.
                if (fuwuqi == benjimingcheng)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            else
            {
                if (IsCorrectIP(fuwuqi) ||fuwuqi.Contains(".xicp.net") ||fuwuqi.Contains(".net") ||fuwuqi.Contains(".c"))
                {
                    if (!fuwuqi.Substring(0, 5).Contains("192."))
                    {
                        if ((!fuwuqi.Contains(".xicp.net") && !fuwuqi.Contains(".net") && !fuwuqi.Contains(".c")) && (!fuwuqi.Substring(0, 5).Contains("173.")) && (!fuwuqi.Substring(0, 5).Contains("172.")) && (!fuwuqi.Substring(0, 5).Contains("171.")))
                        {
                            result = true; goto A; 
                        }
                        else
                        {
                            result = false; goto A;
                        }
                         
                    }
                }
                // Resolves the address or name and compares the resolved host name with this
                // machine's name; a failed lookup throws out of the method.
                System.Net.IPHostEntry hostInfo = System.Net.Dns.GetHostEntry(fuwuqi);
                string fuwuqimingcheng = hostInfo.HostName.ToString();
                if (fuwuqimingcheng == benjimingcheng)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            A:
            return result;
        }
        public bool IsCorrectIP(string ip)
        {
            return System.Text.RegularExpressions.Regex.IsMatch(ip, @"^((2[0-4]\d|25[0-5]|[01]?\d\d?)\.){3}(2[0-4]\d|25[0-5]|[01]?\d\d?)$");
        }
        /// <summary>
        /// Result starts true, so a server reporting no databases returns true; otherwise it is
        /// false unless a database named "db1" is found, which ends the loop. A failed Connect
        /// throws to the caller.
        /// </summary>
        public bool panduandb1(string fuwuqi,string yonghu,string mima)
        {
            bool result = true;
            SQLDMO.Application sqlapp = new SQLDMO.ApplicationClass();
            SQLDMO.SQLServer sqlserver = new SQLDMO.SQLServerClass();
            sqlserver.Connect(fuwuqi, yonghu, mima);
            if (sqlserver.Databases.Count > 0)
            {
                foreach (SQLDMO.Database db in sqlserver.Databases)
                {
                    if (db.Name != null)
                    {
                        if (db.Name == "db1")
                        {
                            result=true;
                            break;
                        }
                        else
                        {
                            result = false;
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Lists database names from master's sysdatabases; any exception, such as bad credentials
        /// or an unreachable server, leaves the result false.
        /// </summary>
        public bool Judgedb1(string fuwuqi, string yonghuming, string mima)
       {
           bool result = false;
           string sqlconnection = "Data Source=" + fuwuqi + ";User Id=" + yonghuming + ";Password=" + mima + ";Initial Catalog=master";
                string strado = "select   name   from   sysdatabases";
           try
           {
               DataTable dt =AccessHelper.ExecuteDataTable(sqlconnection, strado);
               List<string> ls = new List<string>();
               foreach (DataRow dr in dt.Rows)
               {
                  ls.Add(dr[0].ToString());
               }

                for (int i = 0; i < ls.Count; i++)
                {
                    if (Convert.ToString(ls[i]) == "db1")
                    {
                        result = true;
                    }
                }
            }
           catch
           {
           }
            return result;
       }
        public void BenFenDatabase(string connectstirng, string lujing)
        {
             // The file is deleted first because BACKUP TO DISK appends to an existing backup file
             // by default.
             lujing += ".bak";
          if(File.Exists(lujing))
          {
              FileInfo  fi =new FileInfo(lujing);
              fi.Delete();
             }
            // Doubling single quotes keeps a path containing an apostrophe inside the SQL string
            // literal.
            string strado="BACKUP DATABASE db1 TO DISK = '"+lujing.Replace("'", "''")+"'";
            AccessHelper.ExecuteNonQuery(connectstirng,strado);
        }
        public  void DeleteDatabase(string sql)
           {
               string str = "DROP   DATABASE  db1 ";
               // Runs in master because a database cannot be dropped from a connection using it;
               // every "db1" in the string is replaced, e.g. "Initial Catalog=db1" becomes
               // "Initial Catalog=master".
               AccessHelper.ExecuteNonQuery(sql.Replace("db1","master"), str);
           }
            
        
          public  void creatDatabase(string fuwuqi,string yonghuming,string mima)
          {
              // Connects to master, since db1 does not exist yet.
              string sqlconnection = "Data Source=" + fuwuqi + ";Initial Catalog=master;User Id=" + yonghuming + ";Password=" + mima + "";
              string strado = "CREATE   DATABASE   db1";
              AccessHelper.ExecuteNonQuery(sqlconnection, strado);
          }
         public DataTable GetAllTableName(string connectstring)
         {
             // Type 'U' selects user tables; dtproperties is excluded from the list.
             string str = "SELECT name FROM sysobjects WHERE type = 'U' and name<>'dtproperties' ";
             DataTable dt = AccessHelper.ExecuteDataTable(connectstring,str);
             return dt;
         }
         /// <summary>
         /// 验证之前的数据库是否完整 
         /// </summary>
         public bool wanzhengyanzheng(string lianjie)
         {
             // Result stays true only if every required name is among the actual tables; extra
             // tables are ignored and List.Contains compares case-sensitively.
             bool result = true;
             List<string> ls = new List<string>();
             List<string> ls1 = new List<string>();
             DataTable dt = GetAllTableName(lianjie);

            foreach(DataRow  dr in  dt.Rows)
            {
                 // The cast assumes the name column holds strings.
                 ls1.Add((string)dr[0]);
             }
               // The 36 table names the database must contain.
               ls.Add("bei1");
               ls.Add("bei2");
               ls.Add("bei3");
               ls.Add("bei4");
               ls.Add("bei5");
               ls.Add("bei6");
               ls.Add("bei7");
               ls.Add("chaoxianxinxi");
               ls.Add("chechehao");
               ls.Add("chehao");
            ls.Add("cheliangxinxi");
               ls.Add("chenghao");
               ls.Add("chengzhong");
               ls.Add("chengzhong1");
               ls.Add("chengzhong2");
               ls.Add("Color");
               ls.Add("danwei");
               ls.Add("denglurizhi");
               ls.Add("emp");
               ls.Add("emp2");
                ls.Add("emplianwang");
               ls.Add("Gongsi");
               ls.Add("gongsiliebiao");
               ls.Add("guige");
               ls.Add("Jihaohuizong");
               ls.Add("jinchuhuo");
               ls.Add("jiquanxiaoxi");
               ls.Add("lingkoujiegou");
               ls.Add("liushuihao");
               ls.Add("pass");
               ls.Add("pinming");
               ls.Add("qita");
               ls.Add("xiaopiao");
               ls.Add("yucunkuan");
               ls.Add("zhineng");
               ls.Add("zhoushu");
               foreach (string s in ls)
               {
                   if (!ls1.Contains(s))
                   {
                       result = false;
                   }
               }
             return result;
         }
    }
}
