using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Daochutaozhang : Form
    {
        // 所选时间段的记录条数 (jiance 算出)，导入时为要导入的总条数
        int SumCount = 0;
        // 导出套账的名称，如 "2024年02月"、"2024年第一季度"
        string daochubiaoshi = "";
        // 进度 0~100，显示在 progressBar1
        int jindu = 0;

        /// <summary>
        /// 导出：把所选时间段的过磅记录 (chengzhong、huayan) 和车号档案、预存款、流水号、设置行放进空白套账 temp\db1.mdb，
        /// 再复制到所选文件夹，名为 "导出套账名称套账.mdb"。
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (wenjianjia.Length == 0)
            {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                fbd.Description = "选择导出套账存放的文件夹";
                if (fbd.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                wenjianjia = fbd.SelectedPath;
            }
            button3.Enabled = false;
            try
            {
                chushidongzuo();
                jindu = 0;
                progressBar1.Value = jindu;
                DateTime kaishi = Convert.ToDateTime(dateTimePicker1.Text + " " + dateTimePicker3.Text);
                DateTime jieshu = Convert.ToDateTime(dateTimePicker2.Text + " " + dateTimePicker4.Text);
                string tiaojian;
                if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                {
                    tiaojian = " where riqi between #" + kaishi.ToString("yyyy-MM-dd HH:mm:ss") + "# and #" + jieshu.ToString("yyyy-MM-dd HH:mm:ss") + "#";
                }
                else
                {
                    tiaojian = " where riqi between '" + kaishi.ToString("yyyy-MM-dd HH:mm:ss") + "' and '" + jieshu.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                }
                int shu = daochubiao("chengzhong", "select * from chengzhong" + tiaojian);
                jindu = 30;
                progressBar1.Value = jindu;
                daochubiao("huayan", "select * from huayan" + tiaojian);
                daochubiao("chechehao", "select * from chechehao");
                daochubiao("yucunkuan", "select * from yucunkuan");
                jindu = 50;
                progressBar1.Value = jindu;
                daochuliushuihao();
                daochuColor();
                string mingcheng = daochubiaoshi.Length > 0 ? daochubiaoshi : DateTime.Now.ToString("yyyyMMddHHmmss");
                string mubiao = Path.Combine(wenjianjia, mingcheng + "套账.mdb");
                File.Copy(daochuluing, mubiao, true);
                jindu = 100;
                progressBar1.Value = jindu;
                label19.Text = mubiao;
                MessageBox.Show("导出成功! " + mingcheng + " 共导出过磅记录 " + shu + " 条!\r\n" + mubiao, "导出套账");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "导出失败!");
            }
            finally
            {
                button3.Enabled = true;
            }
        }

        // 一张表的行放进导出套账 (两边都有的列；空值不写，留给套账的默认值)，返回行数
        private int daochubiao(string biao, string sql)
        {
            DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
            DataTable taozhang = AccessHelper.ExecuteDataTable(lianjiestring, "select * from " + biao + " where 1=0");
            foreach (DataRow row in dt.Rows)
            {
                List<string> lie = new List<string>();
                List<object> zhi = new List<object>();
                foreach (DataColumn c in dt.Columns)
                {
                    if (c.ColumnName == "ID" || c.ColumnName == "编号" || row[c] == DBNull.Value || !taozhang.Columns.Contains(c.ColumnName))
                    {
                        continue;
                    }
                    lie.Add("[" + c.ColumnName + "]");
                    zhi.Add(row[c] is DateTime ? ((DateTime)row[c]).ToString("yyyy-MM-dd HH:mm:ss") : row[c]);
                }
                zhixingcanshu("insert into " + biao + "(" + string.Join(",", lie.ToArray()) + ")", zhi.ToArray());
            }
            return dt.Rows.Count;
        }

        private void button4_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "套账文件(*.mdb)|*.mdb";
            if (ofd.ShowDialog(this) == DialogResult.OK)
            {
                textBox1.Text = ofd.FileName;
            }
        }

        /// <summary>
        /// 导入线程：把套账文件 (textBox1) 的过磅记录、化验记录、车号档案、预存款并入本机数据库；同流水号 (车号、单位) 的原有数据被替换。
        /// </summary>
        private void daorushuju()
        {
            string laiyuan = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + textBox1.Text + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
            int shu = 0;
            string jieguo;
            try
            {
                string[] biaos = new string[] { "chengzhong", "huayan", "chechehao", "yucunkuan" };
                string[] jians = new string[] { "liushuihao", "liushuihao", "chehao", "danwei" };
                List<string>[] yidaoru = new List<string>[] { sqlstring, sqlstringhuayan, sqlstringchechehao, sqlstringyucunkuan };
                DataTable[] dts = new DataTable[biaos.Length];
                SumCount = 0;
                for (int b = 0; b < biaos.Length; b++)
                {
                    dts[b] = AccessHelper.ExecuteDataTable(laiyuan, "select * from " + biaos[b]);
                    SumCount = SumCount + dts[b].Rows.Count;
                }
                for (int b = 0; b < biaos.Length; b++)
                {
                    DataTable bendi = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select * from " + biaos[b] + " where 1=0");
                    foreach (DataRow row in dts[b].Rows)
                    {
                        daoruhang(biaos[b], jians[b], row, bendi);
                        yidaoru[b].Add(row[jians[b]].ToString());
                        shu++;
                        jindu = shu * 100 / SumCount;
                        BeginInvoke((Action)delegate
                        {
                            lab_daorucount.Text = shu + "/" + SumCount;
                            progressBar1.Value = jindu;
                        });
                    }
                }
                jieguo = "导入成功! 共导入过磅记录 " + sqlstring.Count + " 条!";
            }
            catch (Exception ex)
            {
                jieguo = "导入失败! " + ex.Message;
            }
            BeginInvoke((Action)delegate
            {
                lab_daorucount.Text = shu + "/" + SumCount;
                MessageBox.Show(jieguo, "导入套账");
            });
        }

        private void daoruhang(string biao, string jian, DataRow row, DataTable bendi)
        {
            zhixingbendi("DELETE FROM " + biao + " where " + jian + "=?", new object[] { row[jian] });
            List<string> lie = new List<string>();
            List<string> wenhao = new List<string>();
            List<object> zhi = new List<object>();
            foreach (DataColumn c in row.Table.Columns)
            {
                if (c.ColumnName == "ID" || c.ColumnName == "编号" || row[c] == DBNull.Value || !bendi.Columns.Contains(c.ColumnName))
                {
                    continue;
                }
                lie.Add("[" + c.ColumnName + "]");
                wenhao.Add("?");
                zhi.Add(row[c] is DateTime ? ((DateTime)row[c]).ToString("yyyy-MM-dd HH:mm:ss") : row[c]);
            }
            zhixingbendi("INSERT INTO " + biao + "(" + string.Join(",", lie.ToArray()) + ") values(" + string.Join(",", wenhao.ToArray()) + ")", zhi.ToArray());
        }

        // 在本机数据库上执行带 ? 参数的语句：Jet 用 OleDb，SQL Server 把 ? 依次换成 @p0、@p1…
        private void zhixingbendi(string sql, object[] zhi)
        {
            DbCommand cmd;
            if (Form1denglu.main.SQL.Contains("Microsoft.Jet.OLEDB"))
            {
                cmd = new OleDbCommand(sql, new OleDbConnection(Form1denglu.main.SQL));
                foreach (object z in zhi)
                {
                    ((OleDbCommand)cmd).Parameters.AddWithValue("?", z);
                }
            }
            else
            {
                string[] duan = sql.Split('?');
                string wenben = duan[0];
                for (int i = 1; i < duan.Length; i++)
                {
                    wenben = wenben + "@p" + (i - 1) + duan[i];
                }
                cmd = new SqlCommand(wenben, new SqlConnection(Form1denglu.main.SQL));
                for (int i = 0; i < zhi.Length; i++)
                {
                    ((SqlCommand)cmd).Parameters.AddWithValue("@p" + i, zhi[i]);
                }
            }
            using (cmd)
            using (cmd.Connection)
            {
                cmd.Connection.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
