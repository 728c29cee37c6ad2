using System; 
using System.Drawing; 
using System.Windows.Forms;
using System.Data.SqlClient;

namespace JALBELIO
{
	public partial class Duoji : ImeForm
	{

        /// <summary>
        /// This doubles single quotes so a value can sit inside a quoted SQL literal. For example,
        /// O'Neil becomes O''Neil. Null becomes an empty string.
        /// </summary>
        private static string zhuanyi(string zhi)
        {
            return zhi == null ? "" : zhi.Replace("'", "''");
        }

        //第三套的保存代码
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            chuanjindu = 0;
            if (textBox37.Text.Length == 0)
            {
                textBox37.Text = "未设置";
            }
            if (textBox38.Text.Length == 0)
            {
                textBox38.Text = "未设置";
            }

            // At least one of the three modes must be ticked. gengxinbendi maps checkBox5 to '11',
            // checkBox6 to '22' and anything else to '0'.
            if (checkBox6.Checked == false && checkBox2.Checked == false && checkBox5.Checked == false)
            {
                    checkBox2.Checked = true;
            }


            // checkBox5 cannot stay on with the default host. It falls back to checkBox2, and
            // checkBox6 is left as it was.
            if (textBox13.Text.Contains("server1.remotehost.example") && checkBox5.Checked == true)
            {
                    checkBox2.Checked = true;
                    checkBox5.Checked = false;
            }

            if (textBox36.Text.Length == 0)
            {
                textBox36.Text = "未设置";
            }
            // jishu counts how many of company, region and site code are still "未设置". Any non-zero
            // count blocks a remote save at the check further down.
            int jishu = 0;
            if (textBox37.Text == "未设置")
            {
                jishu++;
            }
            if (textBox36.Text == "未设置")
            {
                jishu++;
            }
            if (textBox38.Text == "未设置")
            {
                jishu++;
            }
            // An empty image-server user, password or address becomes "未设置". When both the user
            // and the address are the marker, the first server row that has an image server
            // supplies them.
            if (textBox20.Text.Length == 0)
            {
                textBox20.Text = "未设置";
            }
            if (textBox21.Text.Length == 0)
            {
                textBox21.Text = "未设置";
            }
            if (textBox22.Text.Length == 0)
            {
                textBox22.Text = "未设置";
            }
            // This value doubles as a status. "不存在该公司" means no server row matched. The lookup
            // overwrites it with the region. "连接出错" marks a failed server call and is tested again
            // in the branches below.
            string chaxunbendigongsi = "不存在该公司";

            if (this.checkBox1.Checked == true)//开启的远程联网功能，。判断保存远程途径。
            {
                Form1denglu.main.pintong();//更新是否可以上网 shifoukeshangwang()

                // A non-empty result from shifoukeshangwang() is treated as no connectivity. That
                // refusal only applies while the stored server address contains the default host.
                if (Form1denglu.main.shifoukeshangwang().Length > 0 && Form1denglu.main.fuwiqiip.Contains("remotehost.example"))
                {
                    // "0" means remote sync was never enabled. On that first attempt the box is
                    // unticked so the form does not show it as on.
                    if (Form1denglu.main.qiyongyuancheng == "0")//如果，本来没有开通，这一次是第一次设置，那么就判断，这一地关闭掉
                    {
                        checkBox1.Checked = false;
                        MessageBox.Show("你的电脑连接互联网失败！无法上网！请先确保您的电脑可以上网！", "远程联网开启失败！！！！！！！！！");
                        return;
                    }
                    else
                    {
                        MessageBox.Show("你的电脑连接互联网失败！无法上网！请先确保您的电脑可以上网！", "设置失败！");
                        return;
                    }
                }
                if (Form1denglu.main.shifoukeshangwang().Length == 0)
                {
                    neibutiqiance();//更新地址： Form1denglu.main.FuwuqiSql,Form1denglu.main.zijiSql,Form1denglu.main.benfendezhi
                }
            }


            // When offline with a different host, this branch is skipped and control reaches the
            // local-only save below, with checkBox1 still ticked.
            if (this.checkBox1.Checked == true && Form1denglu.main.shifoukeshangwang().Length == 0)//启用远程服务
            {
                // tag is set only when a value that was already set is changed to another set
                // value. A first setup, where the stored or typed value is still "未设置", is not
                // treated as a rename.
                bool tag = false;
                if (Form1denglu.main.gongsi != textBox37.Text)
                {
                    if (Form1denglu.main.gongsi != "未设置" && textBox37.Text != "未设置")//本机设置过什么原来的设置，就只能从这个里面判断
                    {
                        tag = true;
                    }
                }
                if (Form1denglu.main.diqu != textBox36.Text)
                {
                    if (Form1denglu.main.diqu != "未设置" && textBox36.Text != "未设置")//本机设置过什么原来的设置，就只能从这个里面判断
                    {
                        tag = true;
                    }
                }
                if (Form1denglu.main.quhao != textBox38.Text)
                {
                    if (Form1denglu.main.quhao != "未设置" && textBox38.Text != "未设置")//本机设置过什么原来的设置，就只能从这个里面判断
                    {
                        tag = true;
                    }
                }
                string aaaa = "server=" + textBox13.Text.Trim() + ";uid=" + textBox17.Text.Trim() + ";pwd=" + textBox16.Text.Trim() + ";database=" + textBox12.Text.Trim() + "";
                string a = "select diqu,liushuihao from gongsiliebiao where gongsi=@gongsi";
                string chaxungongsi = "";
                // For a rename, look up the old name. The serial number read into textBox18 is
                // then the key for the rename UPDATE. For a new site, look up the typed name.
                if (tag)
                {
                    chaxungongsi = Form1denglu.main.gongsi;
                }
                else
                {
                    chaxungongsi = textBox37.Text;
                }
                SqlConnection con = new SqlConnection(aaaa);              
                try
                {                    
                    con.Open();
                    SqlCommand mycommand = new SqlCommand(a, con);
                    mycommand.Parameters.AddWithValue("@gongsi", chaxungongsi ?? "");
                    SqlDataReader myreader = mycommand.ExecuteReader();
                    // If several rows match, the last one wins. If none match, chaxunbendigongsi
                    // keeps its "not found" value and textBox18 keeps whatever it held.
                    while (myreader.Read())
                    {
                        chaxunbendigongsi = myreader.GetValue(0).ToString();//返回地区
                        textBox18.Text = myreader.GetValue(1).ToString();//返回ID 流水号
                    }
                    myreader.Close();
                    con.Close();

                }
                catch
                {
                    chaxunbendigongsi = "连接出错";
                }
                finally 
                {
                    con.Close();
                }


                if (chaxunbendigongsi == "连接出错")
                {
                    MessageBox.Show("服务器连接失败！请确认本机是否能上网？或者服务器名是否正确？", "保存失败！也可再次尝试！");
                    return;
                }


                if (this.checkBox1.Checked == true && this.checkBox4.Checked == true && textBox22.Text.Trim() == "未设置" && textBox20.Text.Trim() == "未设置")
                {
                    string csjk = "server=" + textBox13.Text.Trim() + ";uid=" + textBox17.Text.Trim() + ";pwd=" + textBox16.Text.Trim() + ";database=" + textBox12.Text.Trim() + "";

                    string sq33 = "select top 1 ftpServerIP,ftpPassword,ftpUser,ftpwwwcom from gongsiliebiao where ftpServerIP <> '未设置'";
                    SqlConnection con11 = new SqlConnection(csjk);
                    try
                    {
                        con11.Open();
                        SqlCommand mycommand = new SqlCommand(sq33, con11);
                        SqlDataReader myreader = mycommand.ExecuteReader();
                        while (myreader.Read())
                        {
                            textBox22.Text = myreader.GetValue(0).ToString();//返回ftp服务器地址
                            textBox21.Text = myreader.GetValue(1).ToString();//返回ftp密码
                            textBox20.Text = myreader.GetValue(2).ToString();//返回ftp用户
                            textBox26.Text = myreader.GetValue(3).ToString();//返回ftp网址
                        }
                        myreader.Close();
                        con11.Close();

                    }
                    catch
                    {
                        // A failure here overwrites the region found above. A new-site save then
                        // ends at "远程连接出错" instead of inserting.
                        chaxunbendigongsi = "连接出错";
                    }
                    finally 
                    {
                        con11.Close();
                    }

                }


                // This check runs after the server lookups, so textBox18 and the image-server
                // fields may already have been filled even though the save is refused.
                if (jishu > 0)
                {
                    MessageBox.Show("公司简称，地区，编码，，必须一起设置好！而且以后不允许随意修改！以免数据上报统计不准！", "保存失败！如简称:示例一号公司 地区:彰武 编码:002 ");
                    return;
                }

                // An image-server address shorter than 6 characters turns the image feature off,
                // and the save carries on.
                if (this.checkBox1.Checked == true && this.checkBox4.Checked == true && textBox22.Text.Trim().Length < 6)
                {
                    MessageBox.Show("启用远程图片功能需先设置好远程图片服务器！", "启用远程图片功能失败！图片远程已关闭 如需协助联系开发人员www.vendor-support.example");
                    checkBox4.Checked = false;
                }


                // "未开通" is the marker the local-only branch writes, so it counts as no database or
                // server.
                if (textBox12.Text.Trim().Length > 0 && textBox12.Text.Trim() != "未开通" && textBox13.Text.Trim().Length > 0 && textBox13.Text.Trim() != "未开通")
                {
                    if (textBox16.Text.Trim().Length > 0)
                    {
                        if (tag)//修改
                        {
                            string[] arrs = new string[2];
                            Xiugaishezhi1 xgsz1 = new Xiugaishezhi1();
                            // Only "1" in the first slot continues the rename. Any other answer
                            // leaves the method without saving or closing.
                            xgsz1.ShowDialog(this, ref arrs);
                            if (arrs[0] == "1")
                            {
                                if (Form1denglu.main.qiyongyuancheng == "1")//如果已经启用了远程服务
                                {
                                    SqlConnection sq232 = new SqlConnection(aaaa);
                                    // "555" stays only if no server row has the new name.
                                    string chaxunfenyong1 = "555";
                                    try
                                    {
                                        string djsh = "select liushuihao from gongsiliebiao where gongsi = @gongsi";
                                        SqlCommand sqlcom111 = new SqlCommand(djsh, sq232);
                                        sqlcom111.Parameters.AddWithValue("@gongsi", textBox37.Text.Trim());
                                        sq232.Open();
                                        SqlDataReader myreader = sqlcom111.ExecuteReader();
                                        while (myreader.Read())
                                        {
                                            chaxunfenyong1 = myreader.GetValue(0).ToString();
                                        }
                                        myreader.Close();
                                        sq232.Close();

                                    }
                                    catch
                                    {
                                        chaxunfenyong1 = "连接出错";
                                    }
                                    finally
                                    { sq232.Close(); }




                                    if (chaxunfenyong1 != "连接出错")
                                    {
                                        // Refuse when the new name already exists on the server,
                                        // unless textBox19 equals the serial held in textBox18.
                                        if (chaxunfenyong1 != "555" && textBox19.Text != textBox18.Text)
                                        {
                                            MessageBox.Show("您想将【" + Form1denglu.main.gongsi + "】 改为 【" + textBox37.Text.Trim() + "】但是 服务器上已存在【" + textBox37.Text.Trim() + "】！", "严重警告提示！！！！保 存 失 败！！！！");
                                            return;
                                        }
                                        if (MessageBox.Show("严重警告提示！！您确定仍要继续设置吗？？？？", "您想将本地数据和远程服务器数据的公司名称【" + Form1denglu.main.gongsi + "】 都将更改为【" + textBox37.Text.Trim() + "】么 ！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) ==
                                            DialogResult.Yes)
                                        {
                                            SqlConnection sq2 = new SqlConnection(aaaa);
                                            try
                                            {
                                                // The previous name, region and code go into the *2
                                                // columns, so the server keeps both. The row is
                                                // chosen by the serial in textBox18.
                                                String ssq = "UPDATE gongsiliebiao SET diqu = @diqu,gongsi = @gongsi,quhao = @quhao,diqu2 = @diqu2,gongsi2 = @gongsi2,quhao2 = @quhao2 where liushuihao=@liushuihao";
                                                SqlCommand sqlcom111 = new SqlCommand(ssq, sq2);
                                                sqlcom111.Parameters.AddWithValue("@diqu", textBox36.Text.Trim());
                                                sqlcom111.Parameters.AddWithValue("@gongsi", textBox37.Text.Trim());
                                                sqlcom111.Parameters.AddWithValue("@quhao", textBox38.Text.Trim());
                                                sqlcom111.Parameters.AddWithValue("@diqu2", Form1denglu.main.diqu ?? "");
                                                sqlcom111.Parameters.AddWithValue("@gongsi2", Form1denglu.main.gongsi ?? "");
                                                sqlcom111.Parameters.AddWithValue("@quhao2", Form1denglu.main.quhao ?? "");
                                                sqlcom111.Parameters.AddWithValue("@liushuihao", textBox18.Text);
                                                sq2.Open();
                                                sqlcom111.ExecuteNonQuery();
                                                sq2.Close();
                                            }
                                            catch
                                            {
                                                MessageBox.Show("服务器连接失败！请确认本机是否能上网？或者服务器名是否正确？", "保存失败！也可再次尝试！");
                                                return;
                                            }
                                            finally { sq2.Close(); }
                                            try
                                            {
                                                // The same rename is applied to the local
                                                // gongsiliebiao through quoted literals, so every
                                                // value passes through zhuanyi.
                                                String sq3 = "UPDATE gongsiliebiao SET diqu = '" + zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + zhuanyi(textBox37.Text.Trim()) + "',quhao = '" + zhuanyi(textBox38.Text.Trim()) + "',diqu2 = '" + zhuanyi(Form1denglu.main.diqu) + "',gongsi2 = '" + zhuanyi(Form1denglu.main.gongsi) + "',quhao2 = '" + zhuanyi(Form1denglu.main.quhao) + "' where liushuihao='" + zhuanyi(textBox18.Text) + "'";
                                               AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sq3);
                                            }
                                            catch { }
                                            // Run both writes before jibenbaocunyuancheng. That
                                            // method overwrites Form1denglu.main.gongsi, diqu and
                                            // quhao with the new values, and the UPDATEs above
                                            // read those fields as the old name, region and code
                                            // for the *2 columns.
                                            gengxinbendi();
                                            jibenbaocunyuancheng();
                                            Close();
                                            return;
                                        }
                                        else
                                        {
                                            return;
                                        }
                                    }
                                }
                                else
                                {
                                    gengxinbendi();
                                    jibenbaocunyuancheng();
                                    Close();
                                    return;
                                }
                            }
                        }
                        else
                        {
                            // These are fallbacks: a 50000 limit and a 2011-01-01 date. The check
                            // at 363 aborts while the date is still this default.
                            string shangcifuwu = "2011-01-01";
                            string zhongcifuwu = "2011-01-01";
                            double yuanshixianzhi = 50000;
                            // With checkBox3 and a working connection, the server is not read. A
                            // 50,000,000 limit and fixed dates are used, and the text boxes get
                            // the two-digit-year form "29-11-11".
                            if (this.checkBox3.Checked == true && Form1denglu.main.shifoukeshangwang().Length == 0)
                            {
                                Form1denglu.main.lianwangliushuiceguo = true;
                                textBox24.Text = "50000000";
                                textBox25.Text = "29-11-11";
                                textBox23.Text = "29-11-11";
                                yuanshixianzhi = 50000000;
                                shangcifuwu = "2029-11-11";
                                zhongcifuwu = "2029-11-11";
                            }
                            else
                            {
                                //构建连接查询起止日期，和限定流水
                                string c8sql = "select top 1 zongshu,weitiaoshijian,gengxinshijian from gongsiliebiao where liushuihao = '000'";//该地区对应流水号最新，查询此地区最新截止服务日期
                                SqlConnection telecom = new SqlConnection(aaaa);
                                try
                                {
                                    telecom.Open();
                                    SqlCommand command = new SqlCommand(c8sql, telecom);
                                    SqlDataReader dr = command.ExecuteReader();
                                    while (dr.Read())
                                    {
                                        // If any field of the row fails (GetDouble throws when
                                        // zongshu is not a float), all three values revert
                                        // together, so a half-read row is never used.
                                        try
                                        {
                                            yuanshixianzhi = dr.GetDouble(0);
                                            shangcifuwu = dr.GetValue(1).ToString();
                                            zhongcifuwu = dr.GetValue(2).ToString();
                                            shangcifuwu = shangcifuwu.Substring(0, Form1denglu.main.kongge(shangcifuwu));
                                            zhongcifuwu = zhongcifuwu.Substring(0, Form1denglu.main.kongge(zhongcifuwu));
                                        }
                                        catch
                                        {
                                            yuanshixianzhi = 50000;
                                            shangcifuwu = "2011-01-01";
                                            zhongcifuwu = "2011-01-01";
                                        }
                                    }
                                    dr.Close();
                                    telecom.Close();
                                }
                                catch { }
                                finally
                                { telecom.Close(); }
                                textBox24.Text = yuanshixianzhi.ToString();
                                textBox25.Text = shangcifuwu;
                                textBox23.Text = zhongcifuwu;
                            }

                            // "11-01-01" matches the 2011-01-01 fallback. The save stops when the
                            // dates could not be read from the server.
                            if (zhongcifuwu.Contains("11-01-01"))
                            {
                                MessageBox.Show("保存失败！请联系www.vendor-support.example 协助您初始化设置 服务器起止日期！");
                                return;
                            }

                            chuanjindu = 0;

                            // Serial "000" is the configuration row, so it never counts as this
                            // site's own. For a site that already has a company, there are three
                            // cases. If its server row is gone, the row is re-added under the old
                            // serial. If the serials match, only the local data is synced.
                            // Otherwise the name belongs to another site and the save is refused.
                            if (Form1denglu.main.gongsi != "未设置" && textBox19.Text != "000")
                            {
                                if (textBox18.Text.Trim().Length == 0 && textBox19.Text.Trim().Length > 4)
                                {
                                    if (MessageBox.Show("远程联网端，已经将您这个公司名，从列表里删除了，您确定要继续增加吗？",
                                        "异常警告提示", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                    {
                                        SqlConnection sq22 = new SqlConnection(aaaa);

                                        try
                                        {
                                            string sq11 = "INSERT INTO gongsiliebiao(liushuihao,diqu,quhao,gongsi,diqu2,quhao2,gongsi2" +
                                                ",ftpServerIP,ftpPassword,ftpUser,zongshu,weitiaoshijian,gengxinshijian,ftpwwwcom)values(@liushuihao,@diqu,@quhao,@gongsi,'未修改','未修改','未修改'," +
                                                "@ftpServerIP,@ftpPassword,@ftpUser,@zongshu,@weitiaoshijian,@gengxinshijian,@ftpwwwcom)";
                                            // textBox24 was last written from a double, at 318 or
                                            // 358, so this parse uses the same culture and reads
                                            // it back.
                                            double zongshu = double.Parse(textBox24.Text);
                                       
                                            sq22.Open();
                                            SqlCommand sqlcom111 = new SqlCommand(sq11, sq22);
                                            sqlcom111.Parameters.AddWithValue("@liushuihao", textBox19.Text.Trim());
                                            sqlcom111.Parameters.AddWithValue("@diqu", textBox36.Text);
                                            sqlcom111.Parameters.AddWithValue("@quhao", textBox38.Text);
                                            sqlcom111.Parameters.AddWithValue("@gongsi", textBox37.Text);
                                            sqlcom111.Parameters.AddWithValue("@ftpServerIP", textBox22.Text);
                                            sqlcom111.Parameters.AddWithValue("@ftpPassword", textBox21.Text);
                                            sqlcom111.Parameters.AddWithValue("@ftpUser", textBox20.Text);
                                            sqlcom111.Parameters.AddWithValue("@zongshu", zongshu);
                                            // A fixed time is appended to each date, e.g.
                                            // "2029-11-11" becomes "2029-11-11 11:11:11".
                                            sqlcom111.Parameters.AddWithValue("@weitiaoshijian", shangcifuwu + " 11:11:11");
                                            sqlcom111.Parameters.AddWithValue("@gengxinshijian", zhongcifuwu + " 11:11:11");
                                            sqlcom111.Parameters.AddWithValue("@ftpwwwcom", textBox26.Text);
                                            sqlcom111.ExecuteNonQuery();
                                            sq22.Close();
                                        }
                                        catch (SqlException)
                                        {
                                            chaxunbendigongsi = "连接出错";
                                        }
                                        finally 
                                        {
                                            sq22.Close();
                                        }
                                        // The image directory and local stamp are done even if the
                                        // insert failed. The trigger and the sync start only after
                                        // a successful insert.
                                        chuangjiantupianfuwuqi(textBox19.Text.Trim());//创建远程图片服务器目录[远程联网保存专用]
                                        gengxinbendi();//设置本地数据的公司信息。 把三个策略公司设置为保存的公司
                                        jibenbaocunyuancheng();//把，地区，分点，端口，ftp连接放进程序类里
                                        if (chaxunbendigongsi != "连接出错")
                                        {
                                            Form1denglu.main.FuwuqiSql = aaaa;
                                            chuangjianchufaqi();
                                        }
                                        if (chaxunbendigongsi != "连接出错")
                                        {
                                            Form1denglu.main.FuwuqiSql = aaaa;
                                            progressBar1.Maximum = 100;
                                            progressBar1.Visible = true;//显示进度条。
                                            zhixingpeizhigengxin("shouchuan");//执行配址更新。
                                        }
                                        return;
                                    }
                                }
                                else if (textBox18.Text.Trim() == textBox19.Text.Trim())
                                {
                                    gengxinbendi();//设置本地数据的公司信息。 把三个策略公司设置为保存的公司
                                    jibenbaocunyuancheng();//把，地区，分点，端口，ftp连接放进程序类里
                                    if (chaxunbendigongsi != "连接出错")
                                    {
                                        Form1denglu.main.FuwuqiSql = aaaa;
                                        chuangjianchufaqi();
                                    }
                                    if (chaxunbendigongsi != "连接出错")
                                    {
                                        Form1denglu.main.FuwuqiSql = aaaa;
                                        progressBar1.Maximum = 100;
                                        progressBar1.Visible = true;//显示进度条。
                                        zhixingpeizhigengxin("shouchuan");//执行配址更新。
                                    }
                                    return;
                                }
                                else
                                {
                                    MessageBox.Show("--服务器已有一个分点：" + textBox37.Text.Trim() + " 正在上传数据，经验证与您的数据库不符！", "保存失败！");
                                    return;
                                }
                            }
                            else//其他情况保存时 首次启用远程功能，并连接数据库成功  保存时，联系人，地区，分点没有被使用 则自动建立连接 并将数据填入数据表。
                            {
                                // This is first registration: either no company is stored yet, or
                                // the stored serial is "000".
                                if (chaxunbendigongsi != "连接出错")
                                {
                                    if (chaxunbendigongsi == "不存在该公司")
                                    {
                                        SqlConnection sq2 = new SqlConnection(aaaa);
                                        DateTime adt = System.DateTime.Now;
                                        // The new serial is the local time as 14 digits, year
                                        // through second, so it is distinct only to the second.
                                        string gsliushuihao = adt.ToString("yyyyMMddHHmmss");
                                        try
                                        {
                                            string sq1 = "INSERT INTO gongsiliebiao(liushuihao,diqu,quhao,gongsi,diqu2,quhao2,gongsi2" +
                                                ",ftpServerIP,ftpPassword,ftpUser,zongshu,weitiaoshijian,gengxinshijian,ftpwwwcom)values(@liushuihao,@diqu,@quhao,@gongsi,'未修改','未修改','未修改'," +
                                                "@ftpServerIP,@ftpPassword,@ftpUser,@zongshu,@weitiaoshijian,@gengxinshijian,@ftpwwwcom)";
                                            double zongshu = double.Parse(textBox24.Text);
                                            sq2.Open();
                                            SqlCommand sqlcom111 = new SqlCommand(sq1, sq2);
                                            sqlcom111.Parameters.AddWithValue("@liushuihao", gsliushuihao);
                                            sqlcom111.Parameters.AddWithValue("@diqu", textBox36.Text);
                                            sqlcom111.Parameters.AddWithValue("@quhao", textBox38.Text);
                                            sqlcom111.Parameters.AddWithValue("@gongsi", textBox37.Text);
                                            sqlcom111.Parameters.AddWithValue("@ftpServerIP", textBox22.Text);
                                            sqlcom111.Parameters.AddWithValue("@ftpPassword", textBox21.Text);
                                            sqlcom111.Parameters.AddWithValue("@ftpUser", textBox20.Text);
                                            sqlcom111.Parameters.AddWithValue("@zongshu", zongshu);
                                            sqlcom111.Parameters.AddWithValue("@weitiaoshijian", shangcifuwu + " 11:11:11");
                                            sqlcom111.Parameters.AddWithValue("@gengxinshijian", zhongcifuwu + " 11:11:11");
                                            sqlcom111.Parameters.AddWithValue("@ftpwwwcom", textBox26.Text);
                                            sqlcom111.ExecuteNonQuery();
                                            sq2.Close();
                                        }
                                        catch (SqlException)
                                        {
                                            chaxunbendigongsi = "连接出错";
                                        }
                                        finally 
                                        {
                                            sq2.Close();
                                        }

                                        if (chaxunbendigongsi != "连接出错")
                                        {
                                            try
                                            {
                                                // There is no WHERE clause, so every row of the
                                                // local gongsiliebiao takes the new serial and
                                                // names.
                                                string ssq = "UPDATE gongsiliebiao set liushuihao= '" + gsliushuihao + "',diqu='" + zhuanyi(textBox36.Text) + "',quhao='" + zhuanyi(textBox38.Text) + "',gongsi='" + zhuanyi(textBox37.Text) + "',diqu2='未修改',quhao2='未修改',gongsi2='未修改'";
                                                // The image-server columns are added only when
                                                // banbenhao parses above 10.46. A non-numeric
                                                // banbenhao throws, and the whole local update is
                                                // skipped.
                                                if (double.Parse(Form1denglu.main.banbenhao) > 10.46)
                                                {
                                                    string quhao = textBox21.Text;
                                                    ssq = ssq + ",ftpServerIP='" + zhuanyi(textBox22.Text) + "',ftpPassword='" + zhuanyi(quhao)  +"',ftpUser='" + zhuanyi(textBox20.Text) + "',ftpwwwcom = '" + zhuanyi(textBox26.Text) + "'";
                                                }
                                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, ssq);
                                            }
                                            catch (Exception) { }

                                            gengxinbendi();//设置本地数据的公司信息。 把三个策略公司设置为保存的公司
                                        }
                                        else
                                        {
                                            MessageBox.Show("远程连接出错!", "保存失败!");
                                        }

                                        // These are set whether or not the server insert
                                        // succeeded.
                                        Form2main.ftpServerIP = textBox22.Text;
                                        Form2main.ftpUser = textBox20.Text;
                                        // The "未设置" marker is never handed on as a password. A
                                        // fixed default is used in its place.
                                        if (textBox21.Text == "未设置")
                                        {
                                            Form2main.ftpPassword = "DEFAULT_PASSWORD_PLACEHOLDER";
                                        }
                                        else
                                        {
                                            Form2main.ftpPassword = textBox21.Text;
                                        }


                                        chuangjiantupianfuwuqi(gsliushuihao);//创建远程图片服务器目录[远程联网保存专用]
                                        if (chaxunbendigongsi != "连接出错")
                                        {
                                            Form1denglu.main.FuwuqiSql = aaaa;
                                            chuangjianchufaqi();
                                        }

                                        jibenbaocunyuancheng();//把，地区，分点，端口，ftp连接放进程序类里
                                        if (chaxunbendigongsi != "连接出错")
                                        {
                                            Form1denglu.main.FuwuqiSql = aaaa;
                                            progressBar1.Maximum = 100;
                                            progressBar1.Visible = true;//显示进度条。
                                            zhixingpeizhigengxin("shouchuan");//执行配址更新。
                                        }
                                        return;
                                    }
                                    else
                                    {
                                        // The name is already registered on the server but this
                                        // site has no record of it, so saving would take over
                                        // another site's row.
                                        MessageBox.Show(textBox37.Text + "  该公司名称！已存在！请务重复添加！如您是重装了系统，请用备份恢复功能，恢复数据库！调取以前的保存设置！", "保存失败！");
                                        return;
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("远程连接出错!", "保存失败!");
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        MessageBox.Show("数据密码没有输入", "远程联网保存失败！");
                        return;
                    }

                }
              
            }
            else
            {
                // Empty server fields get markers. "未开通" makes the remote-field check fail on the
                // next save until real values are entered.
                if (textBox12.Text.Trim().Length == 0)
                {
                    textBox12.Text = "未开通";
                }

                if (textBox13.Text.Trim().Length == 0)
                {
                    textBox13.Text = "server1.remotehost.example";
                }

                if (textBox16.Text.Trim().Length == 0)
                {
                    textBox16.Text = "DEFAULT_PASSWORD_PLACEHOLDER";
                }


                
                // Turning remote sync off needs confirmation. If it is declined, nothing is saved
                // and the form stays open.
                if (Form1denglu.main.qiyongyuancheng == "1"//原来是启用远程服务 并且 这次点击保存时 删除了服务器母节点  或者 只勾掉了那一个启用远程联网播放
                    && this.checkBox1.Checked == false)//点击保存远程服务器信息放弃设置
                {
                    if (MessageBox.Show("您确定不再使用远程联网了吗？", "关闭远程联网提示！！", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        gengxinbendi();//把三个策略公司设置为保存的公司
                        jibenbaocunyuancheng();//把，地区，分点，端口，ftp连接放进程序类里
                        MessageBox.Show("保存成功！");
                        // The program is restarted so every form reloads the settings just
                        // written.
                        System.Windows.Forms.Application.Restart();
                        return;
                    }
                }
                else//未开通远程服务 保存本机内容
                {
                    gengxinbendi();//把三个策略公司设置为保存的公司
                    jibenbaocunyuancheng();//把，地区，分点，端口，ftp连接放进程序类里
                    MessageBox.Show("保存成功！");
                    System.Windows.Forms.Application.Restart();
                }
            }

        }

        //本机保存
        private void jibenbaocunyuancheng()
        {

            // The Color row is rebuilt from the form. The in-memory fields on Form1denglu.main are
            // changed before the statement runs, so they hold the new values even if the write
            // fails.
            try
            {
                try 
                {
                    //保存启用远程服务功能的母表。
                    String sq3 = "";
                    // There is no WHERE clause, so every Color row is updated.
                    sq3 = "UPDATE Color set fuwuqi= '" + zhuanyi(textBox12.Text) + "',fuwiqiip = '" + zhuanyi(textBox13.Text) + "',";
                    Form1denglu.main.xiugailiudang = "1";
                    sq3 = sq3 + "xiugailiudang ='1',";
                    Form1denglu.main.xiugaiyuanyin = "1";
                    sq3 = sq3 + "xiugaiyuanyin ='1',";
                    // The server login from textBox17 is stored in bangdanlujing.
                    sq3 = sq3 + "bangdanlujing ='" + zhuanyi(textBox17.Text) + "',";
                    Form1denglu.main.bangdanlujing = textBox17.Text;
                    sq3 = sq3 + "diqu ='" + zhuanyi(textBox36.Text) + "',";
                    sq3 = sq3 + "gongsi ='" + zhuanyi(textBox37.Text) + "',";
                    sq3 = sq3 + "quhao ='" + zhuanyi(textBox38.Text) + "',";
                    sq3 = sq3 + "fuwumima ='" + zhuanyi(textBox16.Text) + "',";
                    Form1denglu.main.fuwumima = textBox16.Text;
                    Form1denglu.main.diqu = textBox36.Text;
                    Form1denglu.main.gongsi = textBox37.Text;
                    Form1denglu.main.quhao = textBox38.Text;
                    if (this.checkBox1.Checked == true)
                    {
                        sq3 = sq3 + "qiyongyuancheng = '1',";
                        Form1denglu.main.qiyongyuancheng = "1";
                    }
                    else
                    {
                        sq3 = sq3 + "qiyongyuancheng = '0',";
                        Form1denglu.main.qiyongyuancheng = "0";
                    }

                    if (this.radioButton1.Checked == true)
                    {
                        // This is the last column and has no trailing comma. Any column added
                        // later must go before it.
                        sq3 = sq3 + "shangchuanmoshi = '0'";
                        Form1denglu.main.shangchuanmoshi = "0";
                    }
                    else
                    {
                        sq3 = sq3 + "shangchuanmoshi = '1'";
                        Form1denglu.main.shangchuanmoshi = "1";
                    }

                    Form1denglu.main.fuwuqi = textBox12.Text;//服务器连接文件名
                    Form1denglu.main.fuwiqiip = textBox13.Text;//服务器ip地址
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sq3);
                    //把流水，地区，分点，端口，  写进母表

                }
                catch
                {
                }
            }
            catch
            {
                MessageBox.Show("数据连接不可用！是否没有互联网？或者没有开通此服务？", "远程联网保存失败！");
                Close();
            }
        }


        /// <summary>
        /// This stamps region and company on every row of each local table; only chengzhong also
        /// gets the site code. An exception from an unwrapped statement reaches the caller and
        /// skips the remaining tables. Failures for bei6, Color, pass and yuzhuang are ignored.
        /// </summary>
        private void gengxinbendi()
        {
            string s3 = "UPDATE chengzhong set diqu = '" + zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + zhuanyi(textBox37.Text.Trim()) + "',quhao = '" + zhuanyi(textBox38.Text.Trim()) + "'";
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, s3);

            string sss3 = "UPDATE danwei set diqu = '" + zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + zhuanyi(textBox37.Text.Trim()) + "'";
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sss3);

            string wwss3 = "UPDATE chengzhong1 set diqu = '" + zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + zhuanyi(textBox37.Text.Trim()) + "'";
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, wwss3);

            string qwws3 = "UPDATE chengzhong2 set diqu = '" + zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + zhuanyi(textBox37.Text.Trim()) + "'";
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, qwws3);

            string bssb36 = "UPDATE pinming set diqu = '" + zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + zhuanyi(textBox37.Text.Trim()) + "'";
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, bssb36);

            string bssg36 = "UPDATE guige set diqu = '" + zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + zhuanyi(textBox37.Text.Trim()) + "'";
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, bssg36);

            string bsssk36 = "UPDATE yucunkuan set diqu = '" + zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + zhuanyi(textBox37.Text.Trim()) + "'";
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, bsssk36);

            string bsssg36 = "UPDATE Gongsi set diqu = '" + zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + zhuanyi(textBox37.Text.Trim()) + "'";
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, bsssg36);

            string bssg3637 = "UPDATE jinchuhuo set diqu = '" + zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + zhuanyi(textBox37.Text.Trim()) + "'";
            // checkBox5 takes precedence over checkBox6. koujianei is '11' only while the image
            // feature is ticked.
            if (this.checkBox5.Checked == true)
            {
                bssg3637 = bssg3637 + ",liushuiysxiao = '11'";
                Form1denglu.main.liushuiysxiao = "11";
            }
            else if (this.checkBox6.Checked == true)
            {
                bssg3637 = bssg3637 + ",liushuiysxiao = '22'";
                Form1denglu.main.liushuiysxiao = "22";
            }
            else
            {
                bssg3637 = bssg3637 + ",liushuiysxiao = '0'";
                Form1denglu.main.liushuiysxiao = "0";
            }

            if (this.checkBox4.Checked == true)
            {
                bssg3637 = bssg3637 + ",koujianei = '11'";
                Form1denglu.main.koujianei = "11";
            }
            else
            {
                bssg3637 = bssg3637 + ",koujianei = '0'";
                Form1denglu.main.koujianei = "0";
            }
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, bssg3637);

            string sddsssa36 = "UPDATE liushuihao set diqu = '" + zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + zhuanyi(textBox37.Text.Trim()) + "'";
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sddsssa36);

            string sddsssa = "UPDATE zhineng set diqu = '" + zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + zhuanyi(textBox37.Text.Trim()) + "'";
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sddsssa);

            string bss36 = "UPDATE bei1 set diqu = '" + zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + zhuanyi(textBox37.Text.Trim()) + "'";
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, bss36);

            string bsss36 = "UPDATE bei2 set diqu = '" + zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + zhuanyi(textBox37.Text.Trim()) + "'";
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, bsss36);

            string bssad36 = "UPDATE bei3 set diqu = '" + zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + zhuanyi(textBox37.Text.Trim()) + "'";
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, bssad36);

            string bsssaf36 = "UPDATE bei4 set diqu = '" + zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + zhuanyi(textBox37.Text.Trim()) + "'";
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, bsssaf36);

            string bsssaf3 = "UPDATE bei5 set diqu = '" + zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + zhuanyi(textBox37.Text.Trim()) + "'";
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, bsssaf3);


            try 
            {
                string bsssaf3e = "UPDATE bei6 set diqu = '" + zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + zhuanyi(textBox37.Text.Trim()) + "'";
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, bsssaf3e);
            }
            catch
            { }

            string bsssaf3f = "UPDATE bei7 set diqu = '" + zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + zhuanyi(textBox37.Text.Trim()) + "'";

            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, bsssaf3f);

            try
            {
                string bsssaf3fd = "UPDATE Color set diqu = '" + zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + zhuanyi(textBox37.Text.Trim()) + "'";
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, bsssaf3fd);
            }
            catch { }




            try 
            {
                string bsssaf3fda = "UPDATE pass set diqu = '" + zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + zhuanyi(textBox37.Text.Trim()) + "'";
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, bsssaf3fda);
            
            }
            catch 
            { }

            // A failed update is taken to mean the table does not exist, so it is created. New
            // rows get "未设置" for company and region until the next save.
            try
            {
                string bsssaf3fdab = "UPDATE yuzhuang set diqu = '" + zhuanyi(textBox36.Text.Trim()) + "',gongsi = '" + zhuanyi(textBox37.Text.Trim()) + "'";
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, bsssaf3fdab);
            }
            catch
            {
                try 
                {
                    string bsssaf3fdf = "CREATE TABLE [yuzhuang] (\r\n                [ID] int identity(1,1) primary key NOT NULL,\r\n" +
                "                [liushuihao] nvarchar (18) NULL,\r\n                [chehao] nvarchar (20) NULL,\r\n                " +
                "[pinming] nvarchar (30) NULL,\r\n                [danwei] nvarchar (30) NULL,\r\n                " +
                "[guige] nvarchar (30) NULL,\r\n                [bei1] nvarchar (30) NULL,\r\n                " +
                "[bei2] nvarchar (30) NULL,\r\n                [bei3] nvarchar (30) NULL,\r\n                " +
                "[pizhong] float default 0,\r\n                [riqi] datetime,\r\n                [maozhong] " +
                "float default 0,\r\n                [danjia] float default 0,\r\n                [name] " +
                "nvarchar (6),\r\n                [beiyong2] nvarchar (10) default '0',\r\n                " +
                "[beiyong3] float default 0,\r\n                [xpdayincishu] float default 0,\r\n                " +
                "[kahaoepc] nvarchar (32) default '_',\r\n                [bei4] nvarchar (30) NULL,\r\n                " +
                "[bei5] nvarchar (30) NULL,\r\n                [bei6] nvarchar (30) NULL,\r\n                " +
                "[bei7] nvarchar (30) NULL,\r\n                [gongsi] nvarchar (15) default '未设置',\r\n                " +
                "[diqu] nvarchar (10) default '未设置',\r\n                [shangchuan] nvarchar (6) default '未上传'\r\n                )";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, bsssaf3fdf);
                }
                catch 
                { }
            }
        

        }

    }
}
