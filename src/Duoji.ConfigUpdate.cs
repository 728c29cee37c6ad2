using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Net;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Duoji : ImeForm
    {
        // F10/F11/F12 共用的按键计数
        private int xxxx = 0;
        // 首传进度 0~100，显示在 progressBar1
        private int chuanjindu = 0;

        /// <summary>
        /// 执行配址更新。"shouchuan"(首传)：把本机的 Gongsi、Color、jinchuhuo 设置行和 pass 用户放到服务器上(替换服务器上本公司、本地区原有的行，
        /// 只传服务器表里有的列)，再上传完成的称重记录 (Form2main.shangchuanshuju)。
        /// </summary>
        private void zhixingpeizhigengxin(string leibie)
        {
            if (leibie != "shouchuan")
            {
                return;
            }
            chuanjindu = 0;
            string[] biaos = new string[] { "Gongsi", "Color", "jinchuhuo", "pass" };
            try
            {
                using (SqlConnection con = new SqlConnection(Form1denglu.main.FuwuqiSql))
                {
                    con.Open();
                    foreach (string biao in biaos)
                    {
                        DataTable fuwu = new DataTable();
                        new SqlDataAdapter(new SqlCommand("select * from " + biao + " where 1=0", con)).Fill(fuwu);
                        DataTable bendi = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select * from " + biao);
                        foreach (DataRow row in bendi.Rows)
                        {
                            SqlCommand shanchu = new SqlCommand("DELETE FROM " + biao + " where gongsi=@gongsi and diqu=@diqu", con);
                            shanchu.Parameters.AddWithValue("@gongsi", row["gongsi"]);
                            shanchu.Parameters.AddWithValue("@diqu", row["diqu"]);
                            shanchu.ExecuteNonQuery();
                        }
                        foreach (DataRow row in bendi.Rows)
                        {
                            List<string> lie = new List<string>();
                            List<string> canshu = new List<string>();
                            SqlCommand charu = new SqlCommand("", con);
                            foreach (DataColumn c in bendi.Columns)
                            {
                                if (c.ColumnName == "ID" || !fuwu.Columns.Contains(c.ColumnName))
                                {
                                    continue;
                                }
                                lie.Add("[" + c.ColumnName + "]");
                                canshu.Add("@p" + canshu.Count);
                                charu.Parameters.AddWithValue(canshu[canshu.Count - 1], row[c]);
                            }
                            charu.CommandText = "INSERT INTO " + biao + "(" + string.Join(",", lie.ToArray()) + ") values(" + string.Join(",", canshu.ToArray()) + ")";
                            charu.ExecuteNonQuery();
                        }
                        chuanjindu = chuanjindu + 20;
                        progressBar1.Value = chuanjindu;
                    }
                }
                Form1denglu.main.shangchuanshuju();
                chuanjindu = 100;
                progressBar1.Value = chuanjindu;
            }
            catch (SqlException ex)
            {
                MessageBox.Show(ex.Message, "远程配置更新失败！");
            }
        }

        /// <summary>
        /// 创建远程图片服务器目录[远程联网保存专用]：启用远程图片且图片服务器地址已设置 (6 个字符以上) 时，
        /// 在图片服务器 (textBox22，用户 textBox20，密码 textBox21) 上建以本公司流水号为名的目录。
        /// </summary>
        private void chuangjiantupianfuwuqi(string liushuihao)
        {
            if (!checkBox4.Checked || textBox22.Text.Trim().Length < 6)
            {
                return;
            }
            try
            {
                FtpWebRequest ftp = (FtpWebRequest)WebRequest.Create("ftp://" + textBox22.Text.Trim() + "/" + liushuihao);
                ftp.Method = WebRequestMethods.Ftp.MakeDirectory;
                ftp.Credentials = new NetworkCredential(textBox20.Text.Trim(), textBox21.Text.Trim());
                ftp.Timeout = 5000;
                ftp.GetResponse().Close();
            }
            catch (WebException ex)
            {
                MessageBox.Show(ex.Message, "远程图片服务器目录创建失败！");
            }
        }
    }
}
