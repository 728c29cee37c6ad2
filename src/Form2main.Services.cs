using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using System.Media;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;

namespace JALBELIO
{
    /// <summary>
    /// 主窗体给其它窗体调用的方法：值班流水、记录数、LED汉字数、上网判断与远程上传、隐藏数据恢复、声音、删除文件夹。
    /// </summary>
    public partial class Form2main
    {
        // 本次登录的值班流水（denglurizhi 的 ID），第一次取用时登记
        private string zhibanliushuihao = "";
        // null: 还没测过；"": 能上网；其它: 不能上网的原因
        private string wangluojieguo;
        private Thread shengyinxiancheng;
        private Thread shangchuanxiancheng;

        /// <summary>
        /// 值班流水：本次登录在 denglurizhi(值班日志) 里那一行的 ID。本次登录第一次取用时登记一行
        /// (name 操作员, dengluriqi 现在, zhuangtai '值班', gongsi, diqu)，以后返回同一个号；登记失败返回 "0"，下次再登记。
        /// </summary>
        public string getzhibanliushui()
        {
            if (zhibanliushuihao.Length > 0)
            {
                return zhibanliushuihao;
            }
            string jieguo = "0";
            try
            {
                string caozuoyuan = name ?? "";
                if (caozuoyuan.Length > 5)
                {
                    caozuoyuan = caozuoyuan.Substring(0, 5);
                }
                canshuzhixing(SQL, "INSERT INTO denglurizhi(name,dengluriqi,zhuangtai,gongsi,diqu) values(?,?,?,?,?)",
                    caozuoyuan, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "值班", gongsi ?? "", diqu ?? "");
                object id = canshuchaxun(SQL, "select max(ID) from denglurizhi where name=?", caozuoyuan);
                if (id != null && id != DBNull.Value)
                {
                    zhibanliushuihao = Convert.ToInt64(id).ToString();
                    jieguo = zhibanliushuihao;
                }
            }
            catch
            {
            }
            return jieguo;
        }

        /// <summary>
        /// 称重记录的条数；读不出时为 0。
        /// </summary>
        public int getshuliang()
        {
            int shuliang = 0;
            try
            {
                shuliang = Convert.ToInt32(AccessHelper.ExecuteScalar(SQL, "select count(*) from chengzhong"));
            }
            catch
            {
            }
            return shuliang;
        }

        /// <summary>
        /// 汉字 (\u4e00-\u9fa5) 的个数。
        /// </summary>
        public int JudgeChinese(string str)
        {
            int shu = 0;
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] >= '\u4e00' && str[i] <= '\u9fa5')
                {
                    shu++;
                }
            }
            return shu;
        }

        /// <summary>
        /// 第一个半角空格的位置，没有时为 -1。
        /// </summary>
        public int kongge(string sss)
        {
            return sss.IndexOf(" ");
        }

        /// <summary>
        /// 测一次能否上网，结果给 shifoukeshangwang()：设了远程服务器 (FuwuqiSql 的 server，没有时用 fuwiqiip) 时 ping 它，
        /// 1.5 秒内有回答算能上网；没设服务器时有可用的网络就算能上网。
        /// </summary>
        public void pintong()
        {
            string jieguo = "无法连接互联网！";
            try
            {
                string zhuji = fuwuqidizhi(FuwuqiSql);
                if (zhuji.Length == 0)
                {
                    zhuji = fuwuqidizhi("server=" + fuwiqiip);
                }
                if (zhuji.Contains(","))
                {
                    zhuji = zhuji.Substring(0, zhuji.IndexOf(",")).Trim();
                }
                if (zhuji.Contains("\\"))
                {
                    zhuji = zhuji.Substring(0, zhuji.IndexOf("\\"));
                }
                if (zhuji == "." || zhuji == "(local)")
                {
                    zhuji = "127.0.0.1";
                }
                if (NetworkInterface.GetIsNetworkAvailable())
                {
                    if (zhuji.Length == 0 || zhuji == "未开通" || zhuji == "未设置")
                    {
                        jieguo = "";
                    }
                    else
                    {
                        using (Ping ping = new Ping())
                        {
                            if (ping.Send(zhuji, 1500).Status == IPStatus.Success)
                            {
                                jieguo = "";
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            wangluojieguo = jieguo;
        }

        /// <summary>
        /// 空串：能上网；否则是不能上网的原因。还没测过时先 pintong()。
        /// </summary>
        public string shifoukeshangwang()
        {
            if (wangluojieguo == null)
            {
                pintong();
            }
            return wangluojieguo;
        }

        /// <summary>
        /// 已能上网：远程服务器已经答复过，记为能上网。
        /// </summary>
        public void yinengshangwang()
        {
            wangluojieguo = "";
        }

        /// <summary>
        /// 上传到远程服务器：完成的称重记录 (wancheng='1') 中未上传的，逐条替换服务器上同流水号、同公司、同地区的记录，
        /// 本地标记 '已上传'；预存款改过 (gaibiancunkuan 'yuncunkuangai') 或只传预存款 (zhichuankehu 'zhichuanyucunkuan') 时传全部预存款。
        /// 没开远程、没有服务器连接或不能上网时什么也不做；出错时停下，不抛出。
        /// </summary>
        public void shangchuanshuju()
        {
            string yuancheng = yuanchenglianjie();
            if (yuancheng.Length == 0)
            {
                return;
            }
            try
            {
                if (zhichuankehu != "zhichuanyucunkuan")
                {
                    DataTable dt = AccessHelper.ExecuteDataTable(SQL, "select * from chengzhong where wancheng='1' and (shangchuan='未上传' or shangchuan is null)");
                    foreach (DataRow row in dt.Rows)
                    {
                        string shijian = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        shangchuanyihang(yuancheng, "chengzhong", "ID", row, new string[] { "liushuihao", "gongsi", "diqu" }, shijian);
                        canshuzhixing(SQL, "UPDATE chengzhong set shangchuan='已上传',shangchuanshijian=? where ID=?", shijian, row["ID"]);
                    }
                }
                if (zhichuankehu == "zhichuanyucunkuan" || gaibiancunkuan == "yuncunkuangai")
                {
                    shangchuanyucunkuan(yuancheng);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 上传作废与预存款的改动：本地 '已上传又作废' 的记录，把状态、完成标记、作废时间改到服务器的同一条上，本地改回 '已上传'；
        /// 预存款改过时同 shangchuanshuju 传预存款。全部成功后清 feibiaozhi。
        /// </summary>
        public void shangchuangaifeicun()
        {
            string yuancheng = yuanchenglianjie();
            if (yuancheng.Length == 0)
            {
                return;
            }
            try
            {
                DataTable dt = AccessHelper.ExecuteDataTable(SQL, "select ID,liushuihao,zhuangtai,wancheng,zuofeishijian,gongsi,diqu from chengzhong where shangchuan='已上传又作废'");
                foreach (DataRow row in dt.Rows)
                {
                    canshuzhixing(yuancheng, "UPDATE chengzhong set zhuangtai=?,wancheng=?,zuofeishijian=?,shangchuan=? where liushuihao=? and gongsi=? and diqu=?",
                        row["zhuangtai"], row["wancheng"], row["zuofeishijian"], "已上传又作废", row["liushuihao"], row["gongsi"], row["diqu"]);
                    canshuzhixing(SQL, "UPDATE chengzhong set shangchuan='已上传' where ID=?", row["ID"]);
                }
                if (gaibiancunkuan == "yuncunkuangai")
                {
                    shangchuanyucunkuan(yuancheng);
                }
                feibiaozhi = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 隐藏数据恢复：F8 隐藏的称重记录 (wancheng='8') 恢复为完成 (wancheng='1')。
        /// </summary>
        public void jiesuo()
        {
            try
            {
                AccessHelper.ExecuteNonQuery(SQL, "UPDATE chengzhong set wancheng='1' where wancheng='8'");
            }
            catch
            {
            }
        }

        /// <summary>
        /// 记录查询隐藏/恢复数据后调用；调用处看不出它要填什么，这里不做事。
        /// </summary>
        public void tianqiankuan()
        {
        }

        /// <summary>
        /// 重新连接身份证阅读器 (qiyongneidao "33")；这里没有阅读器和它的接口库，不做事。
        /// </summary>
        public void lianjie()
        {
        }

        /// <summary>
        /// 重新连接普天身份证阅读器 (qiyongneidao "55")；这里没有阅读器和它的接口库，不做事。
        /// </summary>
        public void putianlianjie()
        {
        }

        /// <summary>
        /// 重新初始化新中新身份证阅读器 (qiyongneidao "44")；这里没有阅读器和它的接口库，不做事。
        /// </summary>
        public void xinzhongxinchushi()
        {
        }

        /// <summary>
        /// 读卡器 (rfidDAL)：设置里填了 IP 的网口读卡器在主窗体打开时连上。
        /// </summary>
        public rfidDAL duka = new rfidDAL();

        /// <summary>
        /// 连接设置里填了 IP、还没连上的网口读卡器；返回连不上的读卡器和 rfidDAL 给的原因，都连上或都没设时为空。
        /// </summary>
        public string lianjieduka()
        {
            string tishi = "";
            if (IPAddress != null && IPAddress.Trim().Length > 0 && !duka.ComOpen)
            {
                string jieguo = duka.connection();
                tishi += duka.ComOpen ? "" : "读卡器1：" + jieguo + "\r\n";
            }
            if (IPAddress2 != null && IPAddress2.Trim().Length > 0 && !duka.ComOpen2)
            {
                string jieguo = duka.connection2();
                tishi += duka.ComOpen2 ? "" : "读卡器2：" + jieguo + "\r\n";
            }
            if (fu1IPAddress != null && fu1IPAddress.Trim().Length > 0 && !duka.ComOpen3)
            {
                string jieguo = duka.connection3();
                tishi += duka.ComOpen3 ? "" : "副读卡器1：" + jieguo + "\r\n";
            }
            if (fu2IPAddress != null && fu2IPAddress.Trim().Length > 0 && !duka.ComOpen4)
            {
                string jieguo = duka.connection4();
                tishi += duka.ComOpen4 ? "" : "副读卡器2：" + jieguo + "\r\n";
            }
            return tishi;
        }

        /// <summary>
        /// 读卡：依次在连上的读卡器上盘存，返回读到的卡号 (EPC)；没有卡或没有读卡器时为空。称重窗体刷卡时调用。
        /// </summary>
        public string dukahao()
        {
            string kahao = "";
            if (duka.ComOpen)
            {
                kahao = duka.Inventory(false);
            }
            if (kahao.Length == 0 && duka.ComOpen2)
            {
                kahao = duka.Inventory2(false);
            }
            if (kahao.Length == 0 && duka.ComOpen3)
            {
                kahao = duka.Inventory3(false);
            }
            if (kahao.Length == 0 && duka.ComOpen4)
            {
                kahao = duka.Inventory4(false);
            }
            return kahao;
        }

        /// <summary>
        /// 卡绑定的车号：车号管理 chechehao 里 kahaoepc 为这张卡的那一行；没有绑定时为空。
        /// </summary>
        public string kahaochehao(string kahao)
        {
            object chehao = canshuchaxun(SQL, "select chehao from chechehao where kahaoepc=?", kahao);
            return chehao == null || chehao == DBNull.Value ? "" : chehao.ToString();
        }

        /// <summary>
        /// 控制箱没有答复时调用：记为控制箱没有运行，让控制箱检查重新开始。
        /// </summary>
        public void zhixingkaijiyichang()
        {
            kongzhiyunxing = false;
        }

        /// <summary>
        /// 双向控制箱、保存即关闭时，称重保存后把主窗口的称重入口变灰，直到控制箱判断车已离开再打开。
        /// </summary>
        public void yincanganniu()
        {
            try
            {
                chengzhongToolStripMenuItem.Enabled = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// 删除文件夹和里面的全部文件、子文件夹；文件夹不存在时不做事。
        /// </summary>
        public void DeleteFolder(string dir)
        {
            if (Directory.Exists(dir))
            {
                foreach (string d in Directory.GetFileSystemEntries(dir))
                {
                    if (File.Exists(d))
                    {
                        File.SetAttributes(d, FileAttributes.Normal);
                        File.Delete(d);
                    }
                    else
                    {
                        DeleteFolder(d);
                    }
                }
                Directory.Delete(dir);
            }
        }

        /// <summary>
        /// 在后台线程播放 wav；上一个还没放完时不再放。文件不存在或没有声卡时不抛出。
        /// (Mono 的 SoundPlayer.Play() 找不到文件时在线程池里抛出、结束程序，没有声卡时 PlaySync 一直不返回，所以自己开线程。)
        /// </summary>
        public void PlaySound(string wavPath)
        {
            try
            {
                if (shengyinxiancheng != null && shengyinxiancheng.IsAlive)
                {
                    return;
                }
                shengyinxiancheng = new Thread(delegate ()
                {
                    try
                    {
                        using (SoundPlayer player = new SoundPlayer(wavPath))
                        {
                            player.PlaySync();
                        }
                    }
                    catch
                    {
                    }
                });
                shengyinxiancheng.IsBackground = true;
                shengyinxiancheng.Start();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 称重窗体保存完一车 (启用远程、保存即上传时) 置上 Runningshangchuan 和 shangchuan；主窗口的 timer1 见到后在后台线程上传一次。
        /// </summary>
        public void shangchuanjiance()
        {
            if (!Runningshangchuan || !shangchuan || (shangchuanxiancheng != null && shangchuanxiancheng.IsAlive))
            {
                return;
            }
            shangchuan = false;
            shangchuanxiancheng = new Thread(shangchuanshuju);
            shangchuanxiancheng.IsBackground = true;
            shangchuanxiancheng.Start();
        }

        private string yuanchenglianjie()
        {
            if (qiyongyuancheng != "1" || string.IsNullOrEmpty(FuwuqiSql))
            {
                return "";
            }
            if (shifoukeshangwang().Length > 0)
            {
                return "";
            }
            return FuwuqiSql;
        }

        private void shangchuanyucunkuan(string yuancheng)
        {
            DataTable dt = AccessHelper.ExecuteDataTable(SQL, "select * from yucunkuan");
            foreach (DataRow row in dt.Rows)
            {
                shangchuanyihang(yuancheng, "yucunkuan", "编号", row, new string[] { "yucunliushui", "danwei", "gongsi", "diqu" }, null);
                canshuzhixing(SQL, "UPDATE yucunkuan set shangchuan='已上传' where 编号=?", row["编号"]);
            }
            gaibiancunkuan = "";
        }

        private void shangchuanyihang(string yuancheng, string biao, string zhujian, DataRow row, string[] tiaojian, string shijian)
        {
            string shanchu = "DELETE FROM " + biao + " where ";
            object[] tiaojianzhi = new object[tiaojian.Length];
            for (int i = 0; i < tiaojian.Length; i++)
            {
                if (i > 0)
                {
                    shanchu = shanchu + " and ";
                }
                shanchu = shanchu + tiaojian[i] + "=?";
                tiaojianzhi[i] = row[tiaojian[i]];
            }
            canshuzhixing(yuancheng, shanchu, tiaojianzhi);

            // 只传服务器表里有的列 (本机升级时加的列，如 jiesuanliushui，服务器表可能没有)
            DataTable fuwu = AccessHelper.ExecuteDataTable(yuancheng, "select * from " + biao + " where 1=0");
            List<string> lie = new List<string>();
            List<string> wenhao = new List<string>();
            List<object> zhi = new List<object>();
            foreach (DataColumn c in row.Table.Columns)
            {
                if (c.ColumnName == zhujian || !fuwu.Columns.Contains(c.ColumnName))
                {
                    continue;
                }
                lie.Add("[" + c.ColumnName + "]");
                wenhao.Add("?");
                if (c.ColumnName == "shangchuan")
                {
                    zhi.Add("已上传");
                }
                else if (c.ColumnName == "shangchuanshijian" && shijian != null)
                {
                    zhi.Add(shijian);
                }
                else
                {
                    zhi.Add(row[c]);
                }
            }
            canshuzhixing(yuancheng, "INSERT INTO " + biao + "(" + string.Join(",", lie.ToArray()) + ") values(" + string.Join(",", wenhao.ToArray()) + ")", zhi.ToArray());
        }

        // server= / data source= 的值
        private static string fuwuqidizhi(string lianjie)
        {
            if (string.IsNullOrEmpty(lianjie))
            {
                return "";
            }
            foreach (string duan in lianjie.Split(';'))
            {
                int dengyu = duan.IndexOf("=");
                if (dengyu < 0)
                {
                    continue;
                }
                string jian = duan.Substring(0, dengyu).Trim().ToLower();
                if (jian == "server" || jian == "data source" || jian == "address" || jian == "addr" || jian == "network address")
                {
                    string zhi = duan.Substring(dengyu + 1).Trim().Trim('\'', '"').Trim();
                    if (zhi.ToLower().StartsWith("tcp:"))
                    {
                        zhi = zhi.Substring(4);
                    }
                    return zhi;
                }
            }
            return "";
        }

        // Jet 连接串用 OleDb 和 ?，其余用 SqlClient，? 依次换成 @p0、@p1…
        internal static DbCommand canshumingling(string lianjie, string sql, object[] zhi)
        {
            if (lianjie.Contains("Microsoft.Jet.OLEDB"))
            {
                OleDbCommand cmd = new OleDbCommand(sql, new OleDbConnection(lianjie));
                foreach (object z in zhi)
                {
                    cmd.Parameters.AddWithValue("?", z ?? DBNull.Value);
                }
                return cmd;
            }
            string[] duan = sql.Split('?');
            string sqlwenben = duan[0];
            for (int i = 1; i < duan.Length; i++)
            {
                sqlwenben = sqlwenben + "@p" + (i - 1) + duan[i];
            }
            SqlCommand scmd = new SqlCommand(sqlwenben, new SqlConnection(lianjie));
            for (int i = 0; i < zhi.Length; i++)
            {
                scmd.Parameters.AddWithValue("@p" + i, zhi[i] ?? DBNull.Value);
            }
            return scmd;
        }

        public static int canshuzhixing(string lianjie, string sql, params object[] zhi)
        {
            using (DbCommand cmd = canshumingling(lianjie, sql, zhi))
            using (cmd.Connection)
            {
                cmd.Connection.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        internal static object canshuchaxun(string lianjie, string sql, params object[] zhi)
        {
            using (DbCommand cmd = canshumingling(lianjie, sql, zhi))
            using (cmd.Connection)
            {
                cmd.Connection.Open();
                return cmd.ExecuteScalar();
            }
        }

        //取出号码中空格后的数字里最大的一个，没有时为 0 (称重窗体产生流水号用)
        public int zuidahao(string sql, string tiaojian)
        {
            int zuida = 0;
            foreach (DataRow dr in canshubiao(SQL, sql, tiaojian).Rows)
            {
                string hao = dr[0].ToString();
                int n;
                if (kongge(hao) >= 0 && int.TryParse(hao.Substring(kongge(hao) + 1), out n) && n > zuida)
                {
                    zuida = n;
                }
            }
            return zuida;
        }

        internal static DataTable canshubiao(string lianjie, string sql, params object[] zhi)
        {
            using (DbCommand cmd = canshumingling(lianjie, sql, zhi))
            using (cmd.Connection)
            {
                DataTable dt = new DataTable();
                if (cmd is OleDbCommand)
                {
                    new OleDbDataAdapter((OleDbCommand)cmd).Fill(dt);
                }
                else
                {
                    new SqlDataAdapter((SqlCommand)cmd).Fill(dt);
                }
                return dt;
            }
        }
    }
}
