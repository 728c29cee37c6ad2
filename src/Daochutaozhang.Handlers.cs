/*
 * Event handlers for a form that imports an Access .mdb file into the local database and sets the
 * date and time range for an export. The import button validates the path, reads the earliest
 * chengzhong row from the file, and counts local rows with the same liushuihao. It asks the user
 * to confirm, then disables the main buttons and hands the work to daorushuju on a background
 * thread. The period buttons fill dateTimePicker1/2 with dates and dateTimePicker3/4 with times,
 * collapse expandablePanel2 and store a period label in daochubiaoshi. When
 * Form1denglu.main.kouyunfeixiao is "11", a range ends on the first day of the next period and
 * uses times from silianjin and silianxiao; otherwise it ends on the period's last day and runs
 * from 00:00:00 to 23:59:59.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.Data.OleDb;

namespace JALBELIO
{
    public partial class Daochutaozhang : Form
    {
        /// <summary>
        /// Starts an import of the chosen .mdb file. The checks run in order: non-empty path,
        /// existing file, path containing ".mdb", then a merge confirmation. After that, the file's
        /// earliest row is checked against local data before the import thread starts. Exceptions
        /// thrown on this thread before the thread starts are caught below. Exceptions inside
        /// daorushuju run on the other thread and never reach this catch.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            // The four collections are emptied on every click, even one that stops at a check
            // below, so nothing gathered by an earlier attempt carries into this one.
            sqlstringyucunkuan.Clear();
            sqlstring.Clear();
            sqlstringchechehao.Clear();
            sqlstringhuayan.Clear();
            // An empty path stops here with an error box, before File.Exists is called.
            if (textBox1.Text == "")
            {
                MessageBox.Show("导入路径不能为空!", "错误提示!");
                return;
            }
            try
            {
                // A path that does not name an existing file falls through to the message in the
                // else branch further down.
                if (File.Exists(textBox1.Text))
                {
                    // This is a substring test on the path text, so any path containing ".mdb"
                    // anywhere passes; the file's content is first read by the queries below.
                    if (textBox1.Text.Contains(".mdb"))
                    {
                        // Answering No leaves the form unchanged, with no labels shown and the
                        // buttons still enabled.
                        if (MessageBox.Show("确定将文件 " + textBox1.Text + " 导入吗?导入后将会和现有数据合并!", "慎重操作!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Both progress labels show the same text before any query runs; the
                            // catch below hides them again if a query throws.
                            label34.Visible = true; label34.Text = "正在导入:";
                            label33.Visible = true; label33.Text = "正在导入:";

                            // The query below returns at most one row, the earliest by riqi in the
                            // file's chengzhong table, so the loop runs zero or one times. That
                            // row's liushuihao, chehao and danwei are kept for the prompt. Its
                            // liushuihao is counted in the local database named by
                            // Form1denglu.main.SQL, with single quotes doubled so a quote in the
                            // value stays inside the string literal. If the file's table is empty,
                            // count stays 0 and the duplicate prompt is skipped.
                            int count = 0;
                            //保存第一条流水号供查询使用
                            string liushuihao = "";
                            //保存第一条车号供查询使用
                            string chehao = "";
                            //保存第一条单位供查询使用
                            string danwei = "";
                            //数据库连接字符串,直接使用OleDB
                            string AccessConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + textBox1.Text + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
                            //设置查询字段
                            string selectstring = "select top 1 * from chengzhong order by riqi asc ";
                            //开始查询并且保存到表中
                            DataTable chátable = AccessHelper.ExecuteDataTable(AccessConnectionString, selectstring);
                            //遍历查询出来的记录集
                            foreach (DataRow row in chátable.Rows)
                            {
                                //保存查询到的流水号,方便查询
                                liushuihao = row["liushuihao"].ToString();
                                //保存查询到的车号
                                chehao = row["chehao"].ToString();
                                //保存收货或者发货
                                danwei = row["danwei"].ToString();
                                //在本地Sql数据库中检查是否有和当前流水号相同的数据
                                string selectstring2 = "Select count(*) from chengzhong where liushuihao='" + row["liushuihao"].ToString().Replace("'", "''") + "'";
                                //执行查询
                                count = Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, selectstring2));
                            }
                            //如果查询到数量大于0
                            if (count > 0)
                            {
                                //给出提示
                                if (MessageBox.Show("检测到当前导入的第一条数据:  流水号是: " + liushuihao + "," + Form1denglu.main.danweiname + "是" + danwei + "," + Form1denglu.main.chehaoname + "是:" + chehao + "  的数据在本地数据库中已经存在!后续可能还会有重复!您确定继续操作吗?继续操作将修改和替换现有数据!", "操作提示!", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                                {
                                    //如果选择不是就返回
                                    return;
                                }

                            }
                            //禁用主要按钮
                            button4.Enabled = false;
                            // A disabled button5 is one of the two signals button7 reads to tell
                            // that an import is running; the other is text in lab_daorucount.
                            // Nothing in this handler enables the buttons again.
                            button5.Enabled = false;
                            //创建二级线程
                            Thread t = new Thread(daorushuju);
                            // A background thread does not keep the process alive after the forms
                            // close. Application.Restart in button7 therefore ends it along with
                            // the process.
                            t.IsBackground = true;
                            // Start returns at once, so this handler ends while daorushuju is
                            // still running.
                            t.Start();

                        }
                    }
                    else
                    {
                        // Reached when the file exists but its path does not contain ".mdb".
                        MessageBox.Show("请选择正确的数据库文件!", "操作提示!");
                    }
                }
                else
                {
                    // Reached when textBox1 does not name an existing file.
                    MessageBox.Show("文件路径不正确!请重新选择!", "操作提示!");
                }
            }
            catch (Exception ex)
            {
                // Hides the labels shown when the import was confirmed, so a failed check or query
                // does not leave the form looking busy.
                label34.Visible = false;
                label33.Visible = false;
                // The exception's message is appended to the failure text so the cause is visible
                // to the user.
                MessageBox.Show("导入失败!" + ex.Message, "错误提示!");
            }
        }

        /// <summary>
        /// Exit button. An import counts as running when button5 is disabled and lab_daorucount
        /// holds any text. In that case the user must confirm, and Yes restarts the whole
        /// application instead of closing only this form. Answering No leaves the form open and the
        /// import running. In every other case the form simply closes.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            if (!button5.Enabled && lab_daorucount.Text.Length > 0)
            {
                if (MessageBox.Show("正在执行导入!!! 您是否执意要退出???!", "慎重操作!", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Restarting ends this process, including the background import thread, and
                    // starts a new instance.
                    Application.Restart();
                }
            }
            else
            {
                Close();
            }
        }
  
     
        /// <summary>
        /// Each of the four pickers passes its change to jiance and discards any exception.
        /// WinForms raises ValueChanged when Value or a parsed Text is set from code, so every
        /// preset button below can call jiance once for each picker whose value actually changes.
        /// </summary>
        private void dateTimePicker1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                jiance();
            }
            catch
            {
               
            }
        }

        /// <summary>
        /// Same forwarding for the end-date picker, which every preset sets.
        /// </summary>
        private void dateTimePicker2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                jiance();
            }
            catch
            {
              
            }
        }

        /// <summary>
        /// Same forwarding for dateTimePicker3, which the presets fill with the start-time text.
        /// </summary>
        private void dateTimePicker3_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                jiance();
            }
            catch
            {
               
            }
        }

        /// <summary>
        /// Same forwarding for dateTimePicker4, which the presets fill with the end-time text.
        /// </summary>
        private void dateTimePicker4_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                jiance();
            }
            catch
            {
                
            }
        }

      
       

        /// <summary>
        /// January preset. In mode "11" the range runs from January 1 to February 1 of the current
        /// year, with times taken from silianjin and silianxiao. Otherwise it runs from January 1
        /// to January 31, 00:00:00 to 23:59:59.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            if (Form1denglu.main.kouyunfeixiao == "11")
            {
                // Dates are built as text such as year-1-1 and parsed by Convert.ToDateTime; only
                // the year comes from the clock, so the preset always refers to the current year.
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 1 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 2 + "-" + 1);
                // A time text the picker cannot parse is ignored, and the earlier times stay in
                // place.
                try
                {
                    dateTimePicker3.Text = Form1denglu.main.silianjin;
                    dateTimePicker4.Text = Form1denglu.main.silianxiao;
                }
                catch
                {

                }
            }
            else
            {
                // Outside mode "11", the end date is the last calendar day of the month and the
                // times cover the whole day.
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 1 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 1 + "-" + 31);
                dateTimePicker3.Text = "00:00:00";
                dateTimePicker4.Text = "23:59:59";
            }

            // Every preset collapses expandablePanel2 once its range is set.
            expandablePanel2.Expanded = false;
            // Clears the PowderBlue highlight that button29 and button28 set on themselves, since
            // a fixed month now defines the range.
            button29.BackColor = Color.AliceBlue;
            button28.BackColor = Color.AliceBlue;
            //获取对应的日期字符串
            try
            {
                // daochubiaoshi becomes the start date as a four-digit year, 年, a two-digit month
                // and 月. If formatting throws, the earlier label is kept.
                daochubiaoshi = dateTimePicker1.Value.ToString("yyyy年MM月");
            }
            catch
            {

            }
        }

        /// <summary>
        /// February preset, the only single-month preset whose normal-mode end day depends on the
        /// year.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            button29.BackColor = Color.AliceBlue;
            button28.BackColor = Color.AliceBlue;
            // In this preset's mode "11" branch, the two time texts are assigned outside the try.
            // A time text that cannot be parsed raises out of the handler before the dates, the
            // panel and the label change.
            if (Form1denglu.main.kouyunfeixiao == "11")
            {
                dateTimePicker3.Text = Form1denglu.main.silianjin;
                dateTimePicker4.Text = Form1denglu.main.silianxiao;
                try
                {
                    // Mode "11" uses February 1 to March 1, so no leap-year rule is needed in this
                    // branch.
                    dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 2 + "-" + 1);
                    dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 3 + "-" + 1);
                }
                catch
                {

                }
            }
            else
            {
                // Only the clock's year is used, to pick the last day of February.
                DateTime dt = System.DateTime.Now;
                int year = dt.Year;
                // Each listed year ends the range on February 29; all of them are divisible by
                // four and are leap years.
                if (year == 2008)
                {
                    dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 2 + "-" + 1);
                    dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 2 + "-" + 29);
                }
                else if (year == 2012)
                {
                    dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 2 + "-" + 1);
                    dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 2 + "-" + 29);
                }
                else if (year == 2016)
                {
                    dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 2 + "-" + 1);
                    dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 2 + "-" + 29);
                }
                else if (year == 2016)
                {
                    dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 2 + "-" + 1);
                    dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 2 + "-" + 29);
                }
                else if (year == 2020)
                {
                    dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 2 + "-" + 1);
                    dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 2 + "-" + 29);
                }
                else if (year == 2024)
                {
                    dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 2 + "-" + 1);
                    dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 2 + "-" + 29);
                }
                else if (year == 2028)
                {
                    dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 2 + "-" + 1);
                    dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 2 + "-" + 29);
                }
                else
                {
                    // Any year not listed gets its last day from DateTime.DaysInMonth: 28 in a
                    // common year, 29 in a leap year. Unlisted leap years therefore also end on
                    // the 29th.
                    dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 2 + "-" + 1);
                    dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 2 + "-" + DateTime.DaysInMonth(year, 2));
                }
                // Whole-day times, as in every normal-mode preset.
                dateTimePicker3.Text = "00:00:00";
                dateTimePicker4.Text = "23:59:59";
            }
            // Collapses the panel whichever branch ran above.
            expandablePanel2.Expanded = false;
            //获取对应的日期字符串
            try
            {
                daochubiaoshi = dateTimePicker1.Value.ToString("yyyy年MM月");
            }
            catch
            {

            }
        }

        /// <summary>
        /// March preset: March 1 to April 1 in mode "11", otherwise March 1 to March 31.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            button29.BackColor = Color.AliceBlue;
            button28.BackColor = Color.AliceBlue;
            if (Form1denglu.main.kouyunfeixiao == "11")
            {
                // Mode "11" ranges end on the first of the next month, paired with the silianjin
                // and silianxiao times.
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 3 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 4 + "-" + 1);
                try
                {
                    dateTimePicker3.Text = Form1denglu.main.silianjin;
                    dateTimePicker4.Text = Form1denglu.main.silianxiao;
                }
                catch
                {

                }

            }
            else
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 3 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 3 + "-" + 31);
                dateTimePicker3.Text = "00:00:00";
                dateTimePicker4.Text = "23:59:59";
            }
            expandablePanel2.Expanded = false;
            // Stores the month label for March in daochubiaoshi.
            try
            {
                daochubiaoshi = dateTimePicker1.Value.ToString("yyyy年MM月");
            }
            catch
            {

            }
        }

        /// <summary>
        /// April preset: April 1 to May 1 in mode "11", otherwise April 1 to April 30.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            button29.BackColor = Color.AliceBlue;
            button28.BackColor = Color.AliceBlue;
            if (Form1denglu.main.kouyunfeixiao == "11")
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 4 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 5 + "-" + 1);
                try
                {
                    dateTimePicker3.Text = Form1denglu.main.silianjin;
                    dateTimePicker4.Text = Form1denglu.main.silianxiao;
                }
                catch
                {

                }

            }
            else
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 4 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 4 + "-" + 30);
                dateTimePicker3.Text = "00:00:00";
                dateTimePicker4.Text = "23:59:59";
            }
            expandablePanel2.Expanded = false;
            try
            {
                daochubiaoshi = dateTimePicker1.Value.ToString("yyyy年MM月");
            }
            catch
            {

            }
        }

        /// <summary>
        /// May preset: May 1 to June 1 in mode "11", otherwise May 1 to May 31.
        /// </summary>
        private void button13_Click(object sender, EventArgs e)
        {
            button29.BackColor = Color.AliceBlue;
            button28.BackColor = Color.AliceBlue;
            if (Form1denglu.main.kouyunfeixiao == "11")
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 5 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 6 + "-" + 1);
                try
                {
                    dateTimePicker3.Text = Form1denglu.main.silianjin;
                    dateTimePicker4.Text = Form1denglu.main.silianxiao;
                }
                catch
                {

                }

            }
            else
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 5 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 5 + "-" + 31);
                dateTimePicker3.Text = "00:00:00";
                dateTimePicker4.Text = "23:59:59";
            }
            expandablePanel2.Expanded = false;
            try
            {
                daochubiaoshi = dateTimePicker1.Value.ToString("yyyy年MM月");
            }
            catch
            {

            }
        }

        /// <summary>
        /// June preset: June 1 to July 1 in mode "11", otherwise June 1 to June 30.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            button29.BackColor = Color.AliceBlue;
            button28.BackColor = Color.AliceBlue;
            if (Form1denglu.main.kouyunfeixiao == "11")
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 6 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 7 + "-" + 1);
                try
                {
                    dateTimePicker3.Text = Form1denglu.main.silianjin;
                    dateTimePicker4.Text = Form1denglu.main.silianxiao;
                }
                catch
                {

                }
            }
            else
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 6 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 6 + "-" + 30);
                dateTimePicker3.Text = "00:00:00";
                dateTimePicker4.Text = "23:59:59";
            }
            expandablePanel2.Expanded = false;
            try
            {
                daochubiaoshi = dateTimePicker1.Value.ToString("yyyy年MM月");
            }
            catch
            {

            }
        }

        /// <summary>
        /// July preset: July 1 to August 1 in mode "11", otherwise July 1 to July 31.
        /// </summary>
        private void button11_Click(object sender, EventArgs e)
        {
            button29.BackColor = Color.AliceBlue;
            button28.BackColor = Color.AliceBlue;
            if (Form1denglu.main.kouyunfeixiao == "11")
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 7 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 8 + "-" + 1);
                try
                {
                    dateTimePicker3.Text = Form1denglu.main.silianjin;
                    dateTimePicker4.Text = Form1denglu.main.silianxiao;
                }
                catch
                {

                }

            }
            else
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 7 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 7 + "-" + 31);
                dateTimePicker3.Text = "00:00:00";
                dateTimePicker4.Text = "23:59:59";
            }
            expandablePanel2.Expanded = false;
            try
            {
                daochubiaoshi = dateTimePicker1.Value.ToString("yyyy年MM月");
            }
            catch
            {

            }
        }

        /// <summary>
        /// August preset: August 1 to September 1 in mode "11", otherwise August 1 to August 31.
        /// </summary>
        private void button10_Click(object sender, EventArgs e)
        {
            button29.BackColor = Color.AliceBlue;
            button28.BackColor = Color.AliceBlue;
            if (Form1denglu.main.kouyunfeixiao == "11")
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 8 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 9 + "-" + 1);
                try
                {
                    dateTimePicker3.Text = Form1denglu.main.silianjin;
                    dateTimePicker4.Text = Form1denglu.main.silianxiao;
                }
                catch
                {

                }

            }
            else
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 8 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 8 + "-" + 31);
                dateTimePicker3.Text = "00:00:00";
                dateTimePicker4.Text = "23:59:59";
            }
            expandablePanel2.Expanded = false;
            try
            {
                daochubiaoshi = dateTimePicker1.Value.ToString("yyyy年MM月");
            }
            catch
            {

            }
        }

        /// <summary>
        /// September preset: September 1 to October 1 in mode "11", otherwise September 1 to
        /// September 30.
        /// </summary>
        private void button17_Click(object sender, EventArgs e)
        {
            button29.BackColor = Color.AliceBlue;
            button28.BackColor = Color.AliceBlue;
            if (Form1denglu.main.kouyunfeixiao == "11")
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 9 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 10 + "-" + 1);
                try
                {
                    dateTimePicker3.Text = Form1denglu.main.silianjin;
                    dateTimePicker4.Text = Form1denglu.main.silianxiao;
                }
                catch
                {

                }
            }
            else
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 9 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 9 + "-" + 30);
                dateTimePicker3.Text = "00:00:00";
                dateTimePicker4.Text = "23:59:59";
            }
            expandablePanel2.Expanded = false;
            try
            {
                daochubiaoshi = dateTimePicker1.Value.ToString("yyyy年MM月");
            }
            catch
            {

            }
        }

        /// <summary>
        /// October preset: October 1 to November 1 in mode "11", otherwise October 1 to October 31.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {
            button29.BackColor = Color.AliceBlue;
            button28.BackColor = Color.AliceBlue;
            if (Form1denglu.main.kouyunfeixiao == "11")
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 10 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 11 + "-" + 1);
                try
                {
                    dateTimePicker3.Text = Form1denglu.main.silianjin;
                    dateTimePicker4.Text = Form1denglu.main.silianxiao;
                }
                catch
                {

                }

            }
            else
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 10 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 10 + "-" + 31);
                dateTimePicker3.Text = "00:00:00";
                dateTimePicker4.Text = "23:59:59";
            }
            expandablePanel2.Expanded = false;
            try
            {
                daochubiaoshi = dateTimePicker1.Value.ToString("yyyy年MM月");
            }
            catch
            {

            }
        }

        /// <summary>
        /// November preset: November 1 to December 1 in mode "11", otherwise November 1 to November
        /// 30.
        /// </summary>
        private void button15_Click(object sender, EventArgs e)
        {
            button29.BackColor = Color.AliceBlue;
            button28.BackColor = Color.AliceBlue;
            if (Form1denglu.main.kouyunfeixiao == "11")
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 11 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 12 + "-" + 1);
                try
                {
                    dateTimePicker3.Text = Form1denglu.main.silianjin;
                    dateTimePicker4.Text = Form1denglu.main.silianxiao;
                }
                catch
                {

                }

            }
            else
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 11 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 11 + "-" + 30);
                dateTimePicker3.Text = "00:00:00";
                dateTimePicker4.Text = "23:59:59";
            }
            expandablePanel2.Expanded = false;
            try
            {
                daochubiaoshi = dateTimePicker1.Value.ToString("yyyy年MM月");
            }
            catch
            {

            }
        }

        /// <summary>
        /// December preset. In mode "11" the end date rolls into January 1 of the following year;
        /// otherwise the range ends on December 31 of the current year.
        /// </summary>
        private void button14_Click(object sender, EventArgs e)
        {
            button29.BackColor = Color.AliceBlue;
            button28.BackColor = Color.AliceBlue;
            if (Form1denglu.main.kouyunfeixiao == "11")
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 12 + "-" + 1);

                // The end year comes from AddYears(1) on the current time, because the month after
                // December belongs to the next year.
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.AddYears(1).Year.ToString() + "-" + 1 + "-" + 1);
                try
                {
                    dateTimePicker3.Text = Form1denglu.main.silianjin;
                    dateTimePicker4.Text = Form1denglu.main.silianxiao;
                }
                catch
                {

                }

            }
            else
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 12 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 12 + "-" + 31);
                // The end time is set before the start time here, the reverse of the other
                // presets; this changes only which picker raises ValueChanged first.
                dateTimePicker4.Text = "23:59:59";
                dateTimePicker3.Text = "00:00:00";
            }
            expandablePanel2.Expanded = false;
            try
            {
                daochubiaoshi = dateTimePicker1.Value.ToString("yyyy年MM月");
            }
            catch
            {

            }
        }

        /// <summary>
        /// First-quarter preset: January 1 to April 1 in mode "11", otherwise January 1 to March
        /// 31. The panel is collapsed inside each branch instead of after it, which has the same
        /// effect.
        /// </summary>
        private void button18_Click(object sender, EventArgs e)
        {
            button29.BackColor = Color.AliceBlue;
            button28.BackColor = Color.AliceBlue;
            if (Form1denglu.main.kouyunfeixiao == "11")
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 1 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 4 + "-" + 1);
                expandablePanel2.Expanded = false;
                try
                {
                    dateTimePicker3.Text = Form1denglu.main.silianjin;
                    dateTimePicker4.Text = Form1denglu.main.silianxiao;
                }
                catch
                {

                }

            }
            else
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 1 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 3 + "-" + 31);
                expandablePanel2.Expanded = false;
                dateTimePicker3.Text = "00:00:00";
                dateTimePicker4.Text = "23:59:59";
            }
            //获取对应的日期字符串
            try
            {
                // Quarter presets label daochubiaoshi with the year followed by the quarter text,
                // not by a month, so the label does not depend on which month starts the range.
                daochubiaoshi = dateTimePicker1.Value.ToString("yyyy年") + "第一季度";
            }
            catch
            {

            }
        }

        /// <summary>
        /// Second-quarter preset: April 1 to July 1 in mode "11", otherwise April 1 to June 30.
        /// </summary>
        private void button19_Click(object sender, EventArgs e)
        {
            button29.BackColor = Color.AliceBlue;
            button28.BackColor = Color.AliceBlue;
            if (Form1denglu.main.kouyunfeixiao == "11")
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 4 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 7 + "-" + 1);
                expandablePanel2.Expanded = false;
                try
                {
                    dateTimePicker3.Text = Form1denglu.main.silianjin;
                    dateTimePicker4.Text = Form1denglu.main.silianxiao;
                }
                catch
                {

                }

            }
            else
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 4 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 6 + "-" + 30);
                expandablePanel2.Expanded = false;
                dateTimePicker3.Text = "00:00:00";
                dateTimePicker4.Text = "23:59:59";
            }
            //获取对应的日期字符串
            try
            {
                // Label is the start year plus the second-quarter text.
                daochubiaoshi = dateTimePicker1.Value.ToString("yyyy年") + "第二季度";
            }
            catch
            {

            }
        }

        /// <summary>
        /// Third-quarter preset: July 1 to October 1 in mode "11", otherwise July 1 to September
        /// 30.
        /// </summary>
        private void button20_Click(object sender, EventArgs e)
        {
            button29.BackColor = Color.AliceBlue;
            button28.BackColor = Color.AliceBlue;
            if (Form1denglu.main.kouyunfeixiao == "11")
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 7 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 10 + "-" + 1);
                expandablePanel2.Expanded = false;
                try
                {
                    dateTimePicker3.Text = Form1denglu.main.silianjin;
                    dateTimePicker4.Text = Form1denglu.main.silianxiao;
                }
                catch
                {

                }

            }
            else
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 7 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 9 + "-" + 30);
                expandablePanel2.Expanded = false;
                dateTimePicker3.Text = "00:00:00";
                dateTimePicker4.Text = "23:59:59";
            }
            //获取对应的日期字符串
            try
            {
                // Label is the start year plus the third-quarter text.
                daochubiaoshi = dateTimePicker1.Value.ToString("yyyy年") + "第三季度";
            }
            catch
            {

            }
        }

        /// <summary>
        /// Fourth-quarter preset: October 1 to January 1 of the next year in mode "11", otherwise
        /// October 1 to December 31.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            button29.BackColor = Color.AliceBlue;
            button28.BackColor = Color.AliceBlue;
            if (Form1denglu.main.kouyunfeixiao == "11")
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 10 + "-" + 1);
                // As in the December preset, the end year is taken from AddYears(1) so the range
                // crosses into the next year.
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.AddYears(1).Year.ToString() + "-" + 1 + "-" + 1);

                expandablePanel2.Expanded = false;
                try
                {
                    dateTimePicker3.Text = Form1denglu.main.silianjin;
                    dateTimePicker4.Text = Form1denglu.main.silianxiao;
                }
                catch
                {

                }

            }
            else
            {
                dateTimePicker1.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 10 + "-" + 1);
                dateTimePicker2.Value = Convert.ToDateTime(DateTime.Now.Year.ToString() + "-" + 12 + "-" + 31);
                expandablePanel2.Expanded = false;
                dateTimePicker3.Text = "00:00:00";
                dateTimePicker4.Text = "23:59:59";
            }
            //获取对应的日期字符串
            try
            {
                // Label is the start year plus the fourth-quarter text.
                daochubiaoshi = dateTimePicker1.Value.ToString("yyyy年") + "第四季度";
            }
            catch
            {

            }
        }

        /// <summary>
        /// Current-month preset. Unlike the fixed-month buttons, it reads the month from the clock
        /// and highlights itself until another preset clears the highlight.
        /// </summary>
        private void button29_Click(object sender, EventArgs e)
        {
            DateTime dt = System.DateTime.Now;
            if (Form1denglu.main.kouyunfeixiao == "11")
            {
                try
                {
                    dateTimePicker3.Text = Form1denglu.main.silianjin;
                    dateTimePicker4.Text = Form1denglu.main.silianxiao;
                }
                catch
                {

                }
                //当前月的第一天
                DateTime firstDayOfMonth = new DateTime(dt.Year, dt.Month, 1);
                //下个月的第一天
                DateTime lastDayOfMonth = firstDayOfMonth.AddMonths(1);
     
                // The start date is rebuilt as text from the clock's year and month and equals
                // firstDayOfMonth.
                dateTimePicker1.Value = Convert.ToDateTime(dt.Year.ToString() + "-" + dt.Month.ToString() + "-1");
                // The end date is the first of the next month. AddMonths rolls a December start
                // into January of the next year, and the yyyy-MM-dd text is parsed back.
                dateTimePicker2.Value = Convert.ToDateTime(lastDayOfMonth.ToString("yyyy-MM-dd"));

            }
            else
            {
                //当前月的第一天
                DateTime firstDayOfMonth = new DateTime(dt.Year, dt.Month, 1);
                //当前月的下个月的第一天
                DateTime firstDayOfMonth1 = firstDayOfMonth.AddMonths(1);
                //当前月的最后一天
                DateTime lastDayOfMonth = firstDayOfMonth1.AddDays(-1);
                // The start date is the first of the current month, the same as in the mode "11"
                // branch.
                dateTimePicker1.Value = Convert.ToDateTime(dt.Year.ToString() + "-" + dt.Month.ToString() + "-1");
                // The end text joins the current year and month with the "-dd" of the month's last
                // day. In a common-year February, the first of March minus one day is the 28th,
                // giving year-2-28. lastDayOfMonth always lies in the same month as dt, so the
                // year and month parts agree.
                dateTimePicker2.Value = Convert.ToDateTime(dt.Year.ToString() + "-" + dt.Month.ToString() + lastDayOfMonth.ToString("-dd"));
                dateTimePicker3.Text = "00:00:00";
                dateTimePicker4.Text = "23:59:59";
            }
            // Marks this preset as active and clears the last-month highlight; the fixed presets
            // reset both buttons to AliceBlue.
            button29.BackColor = Color.PowderBlue;
            button28.BackColor = Color.AliceBlue;
            //获取对应的日期字符串
            try
            {
                // Month label of the current month.
                daochubiaoshi = dateTimePicker1.Value.ToString("yyyy年MM月");
            }
            catch
            {

            }
        }

        /// <summary>
        /// Last-month preset. dt is the clock moved back one month. AddMonths clamps the day, for
        /// example a 31st becomes the last day of a shorter month, but only Year and Month are used
        /// afterwards, so the clamp has no effect. In January, dt falls in December of the previous
        /// year.
        /// </summary>
        private void button28_Click(object sender, EventArgs e)
        {
            DateTime dt = System.DateTime.Now.AddMonths(-1);
            if (Form1denglu.main.kouyunfeixiao == "11")
            {
                try
                {
                    dateTimePicker3.Text = Form1denglu.main.silianjin;
                    dateTimePicker4.Text = Form1denglu.main.silianxiao;
                }
                catch
                {

                }
                //上个月的第一天
                DateTime firstDayOfMonth = new DateTime(dt.Year, dt.Month, 1);
                //当前月的第一天
                DateTime lastDayOfMonth = firstDayOfMonth.AddMonths(1);
             
                // The year is taken from firstDayOfMonth rather than the clock, so running in
                // January gives a range in the previous year's December.
                dateTimePicker1.Value = Convert.ToDateTime(firstDayOfMonth.Year.ToString() + "-" + firstDayOfMonth.Month.ToString() + "-1");
                // The mode "11" end date is the first of the current month, one month after the
                // start.
                dateTimePicker2.Value = Convert.ToDateTime(lastDayOfMonth.ToString("yyyy-MM-dd"));

            }
            else
            {
                //上个月的第一天
                DateTime firstDayOfMonth = new DateTime(dt.Year, dt.Month, 1);
                //上个月的下个月的第一天
                DateTime firstDayOfMonth1 = firstDayOfMonth.AddMonths(1);
                //上个月的最后一天
                DateTime lastDayOfMonth = firstDayOfMonth1.AddDays(-1);
                // The start is the first day of last month, built from its own year and month.
                dateTimePicker1.Value = Convert.ToDateTime(firstDayOfMonth.Year.ToString() + "-" + firstDayOfMonth.Month.ToString() + "-1");
                // The end text joins last month's year and month with the "-dd" of its last day.
                // Running in March of a common year gives February with day 28.
                dateTimePicker2.Value = Convert.ToDateTime(firstDayOfMonth.Year.ToString() + "-" + firstDayOfMonth.Month.ToString() + lastDayOfMonth.ToString("-dd"));
                dateTimePicker3.Text = "00:00:00";
                dateTimePicker4.Text = "23:59:59";
            }
            // Marks this preset as active and clears the current-month highlight.
            button28.BackColor = Color.PowderBlue;
            button29.BackColor = Color.AliceBlue;
            //获取对应的日期字符串
            try
            {
                // Month label of last month, which can carry the previous year when run in
                // January.
                daochubiaoshi = dateTimePicker1.Value.ToString("yyyy年MM月");
            }
            catch
            {

            }
        }

        /// <summary>
        /// Menu item that closes the form directly, without the running-import prompt that button7
        /// shows.
        /// </summary>
        private void toolStripMenuItem8_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
