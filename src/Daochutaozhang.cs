/*
 * Builds an export copy of the weighing data in a separate Access file, temp\db1.mdb. On load, the
 * form may add two columns to the main chengzhong table. It then hides tab pages and the import
 * button according to flags on Form1denglu.main. Unless sanhao is "99", it copies the template
 * db1.mdb from the shezhi folder into temp and empties every table in the copy. jiance counts the
 * records in the chosen time range using the main connection Form1denglu.main.SQL. The daochu
 * methods read rows or in-memory settings and write them into the copy through zhixingcanshu, so
 * the copy must be prepared first. A disabled button3 marks an export as running, and both jiance
 * and button2_Click check for it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Daochutaozhang : Form
    {
        List<String> sqlstringchechehao = new List<string>();
        List<String> sqlstringyucunkuan = new List<string>();
        List<String> sqlstring = new List<string>();
        List<String> sqlstringhuayan = new List<string>();

        /// <summary>
        /// Full path of the export copy. It must name the same file as the Data Source in
        /// lianjiestring, because chushidongzuo creates the file here and every insert opens
        /// lianjiestring.
        /// </summary>
        string daochuluing = Application.StartupPath + "\\temp\\db1.mdb";
        string wenjianjia = "";
        /// <summary>
        /// Opens the export copy through the Jet 4.0 provider. Each zhixingcanshu call uses this
        /// string, while reads go to Form1denglu.main.SQL.
        /// </summary>
        string lianjiestring = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + Application.StartupPath + @"\temp\db1.mdb;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";

        public Daochutaozhang()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Closes the form, or restarts the whole program if an export is running. This is the only
        /// way out, because the load handler hides the window's control box.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // An export counts as running when button3 is disabled and lab_count shows a number
            // other than zero. With lab_count empty or "0", the form simply closes, even if
            // button3 is disabled.
            if (!this.button3.Enabled && this.lab_count.Text.Length > 0 && this.lab_count.Text != "0")
            {
                bool flag = MessageBox.Show("正在执行导出数据!!! 您是否执意要退出???!", "慎重操作!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                if (flag)
                {
                    // Clears the three running flags on the shared main form before
                    // Application.Restart relaunches the program. The user must answer Yes first;
                    // No leaves everything as it is.
                    Form1denglu.main.bRunning = false;
                    Form1denglu.main.bRunning2 = false;
                    Form1denglu.main.bRunning3 = false;
                    Application.Restart();
                }
            }
            else
            {
                base.Close();
            }
        }

        /// <summary>
        /// Rebuilds the export copy from the template so each export starts with empty tables. The
        /// load handler calls it only when sanhao is not "99".
        /// </summary>
        public void chushidongzuo()
        {
            try
            {
                // Errors from deleting the old copy are ignored, because File.Copy with overwrite
                // set to true replaces it anyway. If the file is locked, the copy throws and the
                // outer catch reports it.
                try
                {
                    bool flag = File.Exists(this.daochuluing);
                    if (flag)
                    {
                        File.Delete(this.daochuluing);
                    }
                }
                catch { }
                string sourceFileName = Application.StartupPath + "\\shezhi\\db1.mdb";
                // Copies from the shezhi template into temp. If the template is missing, the
                // exception skips every delete below and is shown by the outer catch.
                File.Copy(sourceFileName, this.daochuluing, true);
                try
                {
                    // Sets the copy's attributes to Normal, which clears a read-only flag it may
                    // carry over from the template, so the delete and insert statements can write
                    // to the file.
                    File.SetAttributes(this.daochuluing, FileAttributes.Normal);
                }
                catch { }
                bool exists = File.Exists(this.daochuluing);
                if (exists)
                {
                    try
                    {
                        // Each table is emptied in its own try block, so one missing or failing
                        // table does not stop the rest. Only a failure on bei1 is shown to the
                        // user; the others are silent.
                        string cmdText = "delete from bei1";
                        AccessHelper.ExecuteNonQuery(this.lianjiestring, cmdText);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.ToString());
                    }
                    try
                    {
                        string cmdText = "delete from bei2";
                        AccessHelper.ExecuteNonQuery(this.lianjiestring, cmdText);
                    }
                    catch { }
                    try
                    {
                        string cmdText = "delete from bei3";
                        AccessHelper.ExecuteNonQuery(this.lianjiestring, cmdText);
                    }
                    catch { }
                    try
                    {
                        string cmdText = "delete from bei4";
                        AccessHelper.ExecuteNonQuery(this.lianjiestring, cmdText);
                    }
                    catch { }
                    try
                    {
                        string cmdText = "delete from bei5";
                        AccessHelper.ExecuteNonQuery(this.lianjiestring, cmdText);
                    }
                    catch { }
                    try
                    {
                        string cmdText = "delete from bei6";
                        AccessHelper.ExecuteNonQuery(this.lianjiestring, cmdText);
                    }
                    catch { }
                    try
                    {
                        string cmdText = "delete from bei7";
                        AccessHelper.ExecuteNonQuery(this.lianjiestring, cmdText);
                    }
                    catch { }
                    try
                    {
                        string cmdText = "delete from chechehao";
                        AccessHelper.ExecuteNonQuery(this.lianjiestring, cmdText);
                    }
                    catch { }
                    try
                    {
                        string cmdText = "delete from chengzhong";
                        AccessHelper.ExecuteNonQuery(this.lianjiestring, cmdText);
                    }
                    catch { }
                    try
                    {
                        string cmdText = "delete from chengzhong1";
                        AccessHelper.ExecuteNonQuery(this.lianjiestring, cmdText);
                    }
                    catch { }
                    try
                    {
                        string cmdText = "delete from chengzhong2";
                        AccessHelper.ExecuteNonQuery(this.lianjiestring, cmdText);
                    }
                    catch { }
                    try
                    {
                        string cmdText = "delete from Color";
                        AccessHelper.ExecuteNonQuery(this.lianjiestring, cmdText);
                    }
                    catch { }
                    try
                    {
                        string cmdText = "delete from danwei";
                        AccessHelper.ExecuteNonQuery(this.lianjiestring, cmdText);
                    }
                    catch { }
                    try
                    {
                        string cmdText = "delete from Gongsi";
                        AccessHelper.ExecuteNonQuery(this.lianjiestring, cmdText);
                    }
                    catch { }
                    try
                    {
                        string cmdText = "delete from guige";
                        AccessHelper.ExecuteNonQuery(this.lianjiestring, cmdText);
                    }
                    catch { }
                    try
                    {
                        string cmdText = "delete from huayan";
                        AccessHelper.ExecuteNonQuery(this.lianjiestring, cmdText);
                    }
                    catch { }
                    try
                    {
                        string cmdText = "delete from huayanshezhi";
                        AccessHelper.ExecuteNonQuery(this.lianjiestring, cmdText);
                    }
                    catch { }
                    try
                    {
                        string cmdText = "delete from jinchuhuo";
                        AccessHelper.ExecuteNonQuery(this.lianjiestring, cmdText);
                    }
                    catch { }
                    try
                    {
                        string cmdText = "delete from liushuihao";
                        AccessHelper.ExecuteNonQuery(this.lianjiestring, cmdText);
                    }
                    catch { }
                    try
                    {
                        string cmdText = "delete from pinming";
                        AccessHelper.ExecuteNonQuery(this.lianjiestring, cmdText);
                    }
                    catch { }
                    try
                    {
                        string cmdText = "delete from yucunkuan";
                        AccessHelper.ExecuteNonQuery(this.lianjiestring, cmdText);
                    }
                    catch { }
                    try
                    {
                        string cmdText = "delete from yuzhuang";
                        AccessHelper.ExecuteNonQuery(this.lianjiestring, cmdText);
                    }
                    catch { }
                }
            }
            catch (Exception ex2)
            {
                MessageBox.Show(ex2.ToString());
            }
        }

        /// <summary>
        /// Sets up the form: ensures the chengzhong columns exist, applies the role and mode
        /// restrictions, prepares the export copy and fills the default date range.
        /// </summary>
        private void Dochutaozhang_Load(object sender, EventArgs e)
        {
            // Hides the window's close box so the user must leave through button2_Click, which
            // checks for a running export.
            base.ControlBox = false;
            try
            {
                // For connections other than Jet, the code probes the jiesuanliushui column. If
                // the column is missing, the select throws and the catch adds both columns. For a
                // Jet connection no probe runs, so the catch is not reached from here.
                bool flag = !Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0");
                if (flag)
                {
                    string cmdText = "select top 1 jiesuanliushui from chengzhong";
                    string a = Convert.ToString(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, cmdText));
                }
            }
            catch
            {
                try
                {
                    // Adds both columns with '_' as the default. The following update then writes
                    // '_' into every existing row.
                    string cmdText = "alter table chengzhong add jiesuanliushui nvarchar(20) default '_',piciliushui nvarchar(20) default '_'";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, cmdText);
                    cmdText = "update chengzhong set jiesuanliushui='_',piciliushui='_'";
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, cmdText);
                }
                catch { }
            }

            // Removing tabs shifts the later pages down one index. With pages A, B, C and D, a
            // standalone machine with sanhao "99" removes index 0 and then index 1, leaving B and
            // D. A networked or crm machine removes index 1 twice, leaving A and D.
            bool flag2 = !Form1denglu.main.lianwangkehuduan && !Form1denglu.main.crm;
            if (flag2)
            {
                bool flag3 = Form1denglu.main.sanhao == "99";
                if (flag3)
                {
                    this.tabControl1.TabPages.RemoveAt(0);
                    this.tabControl1.TabPages.RemoveAt(1);
                }
            }
            else
            {
                this.tabControl1.TabPages.RemoveAt(1);
                this.tabControl1.TabPages.RemoveAt(1);
            }
            // The three checks below all disable button4. The first assigns label23 and the next
            // two append to it, so several reasons can show together, in this order.
            bool lianwangkehuduan = Form1denglu.main.lianwangkehuduan;
            if (lianwangkehuduan)
            {
                this.label23.Text = "联网查询端 不允许导入数据!";
                this.button4.Enabled = false;
            }
            bool flag4 = Form1denglu.main.name != "管理员";
            if (flag4)
            {
                this.label23.Text += "非管理员! 无权导入数据!";
                this.button4.Enabled = false;
            }
            bool crm = Form1denglu.main.crm;
            if (crm)
            {
                this.label23.Text += "正常过磅电脑!导入数据!需联系开发人员!以免数据混乱!";
                this.button4.Enabled = false;
            }
            // When sanhao is "99", the export copy is neither recreated nor emptied, so the
            // existing temp file is kept as it is.
            bool flag5 = Form1denglu.main.sanhao != "99";
            if (flag5)
            {
                this.chushidongzuo();
            }


            // The fee total is shown only when qiyongdanjia is not "0". jiance still fills
            // lab_feiyong either way.
            bool flag6 = Form1denglu.main.qiyongdanjia != "0";
            if (flag6)
            {
                this.lab_feiyong.Visible = true;
                this.label12.Visible = true;
            }
            else
            {
                this.lab_feiyong.Visible = false;
                this.label12.Visible = false;
            }
            try
            {
                DateTime now = DateTime.Now;
                // In mode "11", the time pickers take the stored silianxiao and silianjin values,
                // and the range runs from day 1 of this month to day 1 of next month. AddMonths
                // rolls December over into January of the next year.
                bool flag7 = Form1denglu.main.kouyunfeixiao == "11";
                if (flag7)
                {
                    this.dateTimePicker4.Text = Form1denglu.main.silianxiao;
                    this.dateTimePicker3.Text = Form1denglu.main.silianjin;
                    DateTime d = new DateTime(now.Year, now.Month, 1);
                    DateTime dateTime = d.AddMonths(1);
                    // The start date is built as text "year-month-1" and parsed with
                    // Convert.ToDateTime. If parsing fails, the outer catch skips the rest of this
                    // block, including the icon and daochubiaoshi.
                    this.dateTimePicker1.Value = Convert.ToDateTime(now.Year.ToString() + "-" + now.Month.ToString() + "-1");
                    this.dateTimePicker2.Value = Convert.ToDateTime(dateTime.ToString("yyyy-MM-dd"));
                }
                else
                {
                    // Otherwise, the range covers the whole current month. The first day of next
                    // month minus one day gives the last day. In a 30-day month, dateTime3 formats
                    // as "-30", so the range runs from day 1 00:00:00 to day 30 23:59:59.
                    DateTime d = new DateTime(now.Year, now.Month, 1);
                    DateTime dateTime2 = d.AddMonths(1);
                    DateTime dateTime3 = dateTime2.AddDays(-1.0);
                    this.dateTimePicker1.Value = Convert.ToDateTime(now.Year.ToString() + "-" + now.Month.ToString() + "-1");
                    this.dateTimePicker2.Value = Convert.ToDateTime(now.Year.ToString() + "-" + now.Month.ToString() + dateTime3.ToString("-dd"));
                    this.dateTimePicker3.Text = "00:00:00";
                    this.dateTimePicker4.Text = "23:59:59";
                }
                this.button29.BackColor = Color.PowderBlue;
                this.button28.BackColor = Color.AliceBlue;
                try
                {
                    // A missing or unreadable icon file leaves the default icon.
                    base.Icon = new Icon(Application.StartupPath + "\\ico\\apple.ico");
                }
                catch { }
                try
                {
                    // Records the start month in the yyyy年MM月 pattern. jiance clears this value
                    // whenever the range is recalculated.
                    this.daochubiaoshi = this.dateTimePicker1.Value.ToString("yyyy年MM月");
                }
                catch { }
            }
            catch { }
        }

        /// <summary>
        /// Recomputes the record count, total net weight and total fee for the chosen range, and
        /// counts the chechehao table. The results show in the labels.
        /// </summary>
        private void jiance()
        {
            // While an export runs (button3 disabled), the range is not recalculated, so the
            // counts on screen stay tied to the export in progress.
            bool flag = !button3.Enabled;
            if (flag)
            {
                MessageBox.Show("正在执行导出任务! 不能随意切换时间点!");
            }
            else
            {
                daochubiaoshi = "";
                label19.Text = "";
                // Joins each picker's date text with its time text before parsing. This parse sits
                // outside any try block, so an unparsable value throws to the caller.
                DateTime dateTime = Convert.ToDateTime(dateTimePicker1.Text + " " + dateTimePicker3.Text);
                DateTime dateTime2 = Convert.ToDateTime(dateTimePicker2.Text + " " + dateTimePicker4.Text);
                try
                {
                    label10.Text = dateTime.ToString("yyyy-MM-dd HH:mm:ss");
                    label18.Text = dateTime2.ToString("yyyy-MM-dd HH:mm:ss");
                }
                catch { }

                try
                {
                    // The sum of shizhong is divided by 1000 for display in tonnes. For example, 2
                    // rows of 15000 and 25000 give 40. BETWEEN includes both ends of the range.
                    string cmdText = "select count(*) as tiaoshu,sum(shizhong)/1000 as shizhong,sum(feiyong) as feiyong from chengzhong where ";
                    // Jet needs # around date literals, while other providers get the same
                    // formatted text in single quotes.
                    bool flag2 = Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0");
                    if (flag2)
                    {
                        cmdText = cmdText + " riqi between #" + dateTime.ToString("yyyy-MM-dd HH:mm:ss") + "# and #" + dateTime2.ToString("yyyy-MM-dd HH:mm:ss") + "#";
                    }
                    else
                    {
                        cmdText += " riqi between '" + dateTime.ToString("yyyy-MM-dd HH:mm:ss") + "' and '" + dateTime2.ToString("yyyy-MM-dd HH:mm:ss") + "'";
                    }

                    // The aggregate query returns a single row. With zero matching rows, the sums
                    // come back empty, which is why the labels are set to "0" instead.
                    DataTable table2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText); //过磅单据查询
                    foreach (DataRow row3 in table2.Rows)
                    {
                        this.SumCount = Convert.ToInt32(row3["tiaoshu"]);
                        lab_count.Text = row3["tiaoshu"].ToString();
                        if (SumCount == 0)
                        {
                            lab_shizhong.Text = "0";
                            lab_feiyong.Text = "0";
                        }
                        else
                        {
                            lab_shizhong.Text = row3["shizhong"].ToString() + " 吨";
                            lab_feiyong.Text = row3["feiyong"].ToString() + " 元";
                        }
                    }

                }
                catch { }

                try
                {
                    // Counts the whole chechehao table without any date filter. SumCount is
                    // overwritten here, so after both queries succeed it holds this count, not the
                    // weighing count.
                    string cmdText = "select count(*) as tiaoshu from chechehao";
                    DataTable table2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText);//车牌号查询
                    foreach (DataRow row3 in table2.Rows)
                    {
                        this.SumCount = Convert.ToInt32(row3["tiaoshu"]);
                        this.label31.Text = this.SumCount.ToString() + " 条";
                    }
                }
                catch
                {
                    // A failed query, such as a missing table, shows zero records.
                    label31.Text = "0 条";
                }
            }
        }

        /// <summary>
        /// Completes an insert by appending "values(" and one ? per value. For example, three
        /// values give "values(?,?,?)". toubu must end with the closing bracket of its column list,
        /// and zhi must hold exactly one value per column, in column order.
        /// </summary>
        private void zhixingcanshu(string toubu, object[] zhi)
        {
            string[] wenhao = new string[zhi.Length];
            for (int i = 0; i < wenhao.Length; i++)
            {
                wenhao[i] = "?";
            }
            string cmdText = toubu + "values(" + string.Join(",", wenhao) + ")";
            // Opens a new connection to the export copy for every call and disposes it afterwards,
            // so each row is its own statement and commit.
            using (OleDbConnection conn = new OleDbConnection(this.lianjiestring))
            using (OleDbCommand cmd = new OleDbCommand(cmdText, conn))
            {
                foreach (object item in zhi)
                {
                    // OleDb binds parameters by position and ignores their names, so every
                    // parameter can be called "?". Every value is sent as text. Convert.ToString
                    // turns null and DBNull into an empty string, and Access converts the text to
                    // the column's type.
                    cmd.Parameters.AddWithValue("?", Convert.ToString(item));
                }
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Copies every liushuihao row from the main database into the export copy, one insert per
        /// row.
        /// </summary>
        public void daochuliushuihao()
        {
            try
            {
                // Lists the columns explicitly so that the positions in zhi match the insert
                // column list below.
                string cmdText = "select zuida,liushuihao,liushuihao2,yucunliushui,pingzhengbianhao,jinliu,xiaoliu,neiliu,jinshi,xiaoshi,neishi,zuidashi,xitongshijian,bianhao,gongsi,diqu from liushuihao";
                DataTable table2 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText);
                foreach (DataRow row3 in table2.Rows)
                {
                    // The order of the values must match the insert column list below exactly,
                    // because parameters are positional. Convert.ToInt32 and Convert.ToDateTime
                    // throw on a non-convertible field, and the outer catch then reports the error
                    // and skips the remaining rows.
                    object[] zhi = new object[]
                    {
                        Convert.ToInt32(row3["zuida"]), row3["liushuihao"].ToString(), row3["liushuihao2"].ToString(), Convert.ToInt32(row3["yucunliushui"]), Convert.ToInt32(row3["pingzhengbianhao"]), Convert.ToInt32(row3["jinliu"]), Convert.ToInt32(row3["xiaoliu"]), Convert.ToInt32(row3["neiliu"]), row3["jinshi"].ToString(), Convert.ToInt32(row3["xiaoshi"]), Convert.ToInt32(row3["neishi"]), Convert.ToInt32(row3["zuidashi"]), Convert.ToDateTime(row3["xitongshijian"]).ToString("yyyy-MM-dd HH:mm:ss"), row3["bianhao"].ToString(), row3["gongsi"].ToString(), row3["diqu"].ToString()
                    };
                    this.zhixingcanshu("insert into liushuihao(zuida,liushuihao,liushuihao2,yucunliushui,pingzhengbianhao,jinliu,xiaoliu,neiliu,jinshi,xiaoshi,neishi,zuidashi,xitongshijian,bianhao,gongsi,diqu)", zhi);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Writes a single Color row into the export copy. The values come from the settings held
        /// in memory on Form1denglu.main, not from a table read.
        /// </summary>
        public void daochuColor()
        {
            try
            {
                // The value array below must follow this column order exactly. The names do not
                // always match: tupiandaxiao receives xianzhitiaoshu, quedingR/G/B receive
                // bangdanleixing, bangdankuan and bangdangao, and bianhao and crm2 both receive
                // the literal "1".
                string text = "INSERT INTO Color(maozhongR,maozhongG,maozhongB,pizhongR,pizhongG,pizhongB,beijingR,beijingG,beijingB,zitimaoR,zitimaoG,zitimaoB,zitipiR,zitipiG,zitipiB,tupianlujing,zhuomianlujing,bangdanlujing,tupiandaxiao,shezhilujing,jiluR,quedingR,quedingG,quedingB,zhinengziduannames,zhinenghanzimings,zhinengshijiziduans,zhinengtaitou,ziR,ziG,ziB,qiyongkoulv,yasuo,jiluG,qiyongpaiche, paichedayinji, paichetaitou, paicheyangshi, paichezidingyibangdan, paichekuan, paichegao, paicheleixing, qiyongpaichezidingyi,xiaopiaokuan, xiaopiaogao, xiaopiaoleixing,xiaopiaozidingyibangdan,qiyongxiaopiaozidingyi,qiyongshurupizhong,chehaozuishao,quedingtishiR,quedingtishiG,quedingtishiB,qijiankou,qijiakou,jiakoukg,jiakoubai,jiankoubai,jiankoukg,qiyongjia,qiyongjian,qiyongbei3, qiyongbei4, qiyongbei5, bei3bixu, bei4bixu, bei5bixu, bei3zhuji, bei4zhuji,bei5zhuji,bei3name,bei4name,bei5name,diqu,quhao,gongsi,jingshiri,yanlijingshi,zidingliushui,liushuiguize,qiangzhicoms,comsshijian,shijianyujing,zengjiabei3,zengjiabei4,zengjiabei5,bei3xiala, bei4xiala, bei5xiala,pinmingcixu,danweicixu,guigecixu,bei1cixu,qiyongguanlian,guanlianguige,guanlianbei1,guanlianbei2,guanlianbei3,guanlianbei4,guanlianbei5,yibiaoname,yibiaoname2,coms,coms2,xiaoshuweis,xiaoshuweis2,botes,botes2,danshuang,qiyonghetong,chaoxiansuoding,xiugailiudang,xiugaiyuanyin,kongzhiduankou, moshi, danshuangxiang, morenfangxiang, qiyongkongzhi,xieruyichang,morendanjia,shoufeimoshi2,fuwukaishi,fuwujieshu,fuwuqi,fuwiqiip,qiyongyuancheng,shangchuanmoshi,fuwumima,fuwubeiyong1,fuwubeiyong2,fuwushujuliang,shifoufuwuqi,qiyongjinchuhuo,duodanjia,kehuliandanjia,anniuming,dayintishi,morenanniu,yuzhuangdan,guigeduodanjia,bianhao,crm2,suodingmaopi,dayinmoshi,dayinji1,dayinji2,jiluB)";
                // The two service dates are parsed and reformatted as yyyy-MM-dd HH:mm:ss text. If
                // either stored value does not parse, the catch reports it and no row is written.
                object[] zhi = new object[]
                {
                    Form1denglu.main.maozhongR, Form1denglu.main.maozhongG, Form1denglu.main.maozhongB,
                    Form1denglu.main.pizhongR, Form1denglu.main.pizhongG, Form1denglu.main.pizhongB,
                    Form1denglu.main.beijingR, Form1denglu.main.beijingG, Form1denglu.main.beijingB,
                    Form1denglu.main.zitimaoR, Form1denglu.main.zitimaoG, Form1denglu.main.zitimaoB,
                    Form1denglu.main.zitipiR, Form1denglu.main.zitipiG, Form1denglu.main.zitipiB,
                    Form1denglu.main.tupianlujing, Form1denglu.main.zhuomianlujing, Form1denglu.main.bangdanlujing, Form1denglu.main.xianzhitiaoshu,
                    Form1denglu.main.shezhilujing, Form1denglu.main.jiluR, Form1denglu.main.bangdanleixing, Form1denglu.main.bangdankuan, Form1denglu.main.bangdangao,
                    Form1denglu.main.zhinengziduannames, Form1denglu.main.zhinenghanzimings, Form1denglu.main.zhinengshijiziduans, Form1denglu.main.zhinengtaitou, Form1denglu.main.ziR,
                    Form1denglu.main.ziG, Form1denglu.main.ziB, Form1denglu.main.qiyongkoulv, Form1denglu.main.yasuo, Form1denglu.main.jiluG,
                    Form1denglu.main.qiyongpaiche, Form1denglu.main.paichedayinji, Form1denglu.main.paichetaitou, Form1denglu.main.paicheyangshi, Form1denglu.main.paichezidingyibangdan,
                    Form1denglu.main.paichekuan, Form1denglu.main.paichegao, Form1denglu.main.paicheleixing, Form1denglu.main.qiyongpaichezidingyi, Form1denglu.main.xiaopiaokuan,
                    Form1denglu.main.xiaopiaogao, Form1denglu.main.xiaopiaoleixing, Form1denglu.main.xiaopiaozidingyibangdan, Form1denglu.main.qiyongxiaopiaozidingyi, Form1denglu.main.qiyongshurupizhong,
                    Form1denglu.main.chehaozuishao, Form1denglu.main.quedingtishiR, Form1denglu.main.quedingtishiG, Form1denglu.main.quedingtishiB, Form1denglu.main.qijiankou,
                    Form1denglu.main.qijiakou, Form1denglu.main.jiakoukg, Form1denglu.main.jiakoubai, Form1denglu.main.jiankoubai, Form1denglu.main.jiankoukg,
                    Form1denglu.main.qiyongjia, Form1denglu.main.qiyongjian, Form1denglu.main.qiyongbei3, Form1denglu.main.qiyongbei4, Form1denglu.main.qiyongbei5,
                    Form1denglu.main.bei3bixu, Form1denglu.main.bei4bixu, Form1denglu.main.bei5bixu, Form1denglu.main.bei3zhuji, Form1denglu.main.bei4zhuji,
                    Form1denglu.main.bei5zhuji, Form1denglu.main.bei3name, Form1denglu.main.bei4name, Form1denglu.main.bei5name, Form1denglu.main.diqu,
                    Form1denglu.main.quhao, Form1denglu.main.gongsi, Form1denglu.main.jingshiri, Form1denglu.main.yanlijingshi, Form1denglu.main.zidingliushui,
                    Form1denglu.main.liushuiguize, Form1denglu.main.qiangzhicoms, Form1denglu.main.comsshijian, Form1denglu.main.shijianyujing, Form1denglu.main.zengjiabei3,
                    Form1denglu.main.zengjiabei4, Form1denglu.main.zengjiabei5, Form1denglu.main.bei3xiala, Form1denglu.main.bei4xiala, Form1denglu.main.bei5xiala,
                    Form1denglu.main.pinmingcixu, Form1denglu.main.danweicixu, Form1denglu.main.guigecixu, Form1denglu.main.bei1cixu, Form1denglu.main.qiyongguanlian,
                    Form1denglu.main.guanlianguige, Form1denglu.main.guanlianbei1, Form1denglu.main.guanlianbei2, Form1denglu.main.guanlianbei3, Form1denglu.main.guanlianbei4,
                    Form1denglu.main.guanlianbei5, Form1denglu.main.yibiaoname, Form1denglu.main.yibiaoname2, Form1denglu.main.coms, Form1denglu.main.coms2,
                    Form1denglu.main.xiaoshuweis, Form1denglu.main.xiaoshuweis2, Form1denglu.main.botes, Form1denglu.main.botes2, Form1denglu.main.danshuang,
                    Form1denglu.main.qiyonghetong, Form1denglu.main.chaoxiansuoding, Form1denglu.main.xiugailiudang, Form1denglu.main.xiugaiyuanyin, Form1denglu.main.kongzhiduankou,
                    Form1denglu.main.moshi, Form1denglu.main.danshuangxiang, Form1denglu.main.morenfangxiang, Form1denglu.main.qiyongkongzhi, Form1denglu.main.xieruyichang,
                    Form1denglu.main.morendanjia, Form1denglu.main.shoufeimoshi2,
                    Convert.ToDateTime(Form1denglu.main.fuwukaishi).ToString("yyyy-MM-dd HH:mm:ss"),
                    Convert.ToDateTime(Form1denglu.main.fuwujieshu).ToString("yyyy-MM-dd HH:mm:ss"),
                    Form1denglu.main.fuwuqi,
                    Form1denglu.main.fuwiqiip, Form1denglu.main.qiyongyuancheng, Form1denglu.main.shangchuanmoshi, Form1denglu.main.fuwumima, Form1denglu.main.fuwubeiyong1,
                    Form1denglu.main.fuwubeiyong2, Form1denglu.main.fuwushujuliang, Form1denglu.main.shifoufuwuqi, Form1denglu.main.qiyongjinchuhuo, Form1denglu.main.duodanjia,
                    Form1denglu.main.kehuliandanjia, Form1denglu.main.anniuming, Form1denglu.main.dayintishi, Form1denglu.main.morenanniu, Form1denglu.main.yuzhuangdan, Form1denglu.main.guigeduodanjia,
                    "1", "1",
                    Form1denglu.main.suodingmaopi, Form1denglu.main.dayinmoshi, Form1denglu.main.dayinji1, Form1denglu.main.dayinji2, Form1denglu.main.jiluB
                };
                // The progress bar moves to 60 only after the insert succeeds. On any exception,
                // both the jindu field and the bar keep their earlier values.
                this.zhixingcanshu(text, zhi);
                this.jindu = 60;
                this.progressBar1.Value = this.jindu;
            }
            catch (Exception ex)
            {
                // The full exception text is shown, and the method returns without writing a Color
                // row.
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
