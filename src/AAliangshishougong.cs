/*
 * Fills the manual weighing form for the vehicle plate formed by the chehaoBox prefix plus the
 * textBox3 text. The method first clears the form and rejects a plate shorter than the configured
 * minimum. For a longer plate it enables the editing controls and reads up to four sources in a
 * fixed order: huayan lab rows from the last two days, the chechehao preset-tare table, chengzhong
 * rows with wancheng '2' read for their tare columns, and chengzhong rows with wancheng '0' read
 * for their gross columns. Later sources overwrite most controls written by earlier ones, and
 * maopibb records which source matched last. A trailing block can copy selected fields from the
 * newest finished record when auto-recall is on and no serial number was found.
 */
namespace JALBELIO
{
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.IO;
	using System.IO.Ports;
	using System.Data.OleDb;
	using Microsoft.Win32;
	using System.Windows.Forms;
	using System.Security.Principal;
	using DevComponents.DotNetBar;
	using NPOI.HSSF.Util;
	using NPOI.HSSF.UserModel;
	using NPOI.POIFS.FileSystem;
	using JRO;


	public partial class AAliangshishougong : ImeForm
	{
		/// <summary>
		/// Called with the plate already typed. It relies on qingchu to reset the form, on kongge
		/// to give a split index inside date-time and serial text, and on the shared fields
		/// huayanbiaoji, maopibb, yuanpizhong, yuanmaozhong and the yiqian* trio, which later steps
		/// of the weighing form read.
		/// </summary>
		void shuruchehao()
		{
            // Only the length of the typed plate body matters for the minimum check; it is turned
            // into a string and parsed back to the same integer in the test below.
            int changdu = this.textBox3.Text.Length;
            string checi = changdu.ToString();
            // Clearing first means every lookup below starts from an empty form, so fields left
            // over from the previous plate can never leak into this one.
            this.qingchu();

            // Example: with chehaozuishao 5 and textBox3 holding "A123", the length 4 is below 5,
            // so the plate is rejected unless the prefix is "牛", which skips the length rule
            // entirely.
            if (int.Parse(checi) < Form1denglu.main.chehaozuishao && (chehaoBox.Text != "牛"))
            {
                this.qingchu();
                this.textBox3.Focus();
                // Keeps focus in the plate box and moves the caret one position right so the
                // operator can go on typing the plate.
                this.textBox3.SelectionStart = this.textBox3.SelectionStart + 1;
            }
            else
            {
                // A default weigher is only needed when the deduction options are enabled and the
                // formula setting is "相乘".
                if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "相乘")
                {
                    try
                    {
                        // If comboBox1 has no items, Items[0] throws and the empty catch leaves
                        // comboBox1 blank instead of aborting the whole lookup.
                        if (comboBox1.Text.Trim().Length == 0)
                        {
                            comboBox1.Text = comboBox1.Items[0].ToString();
                        }
                    }
                    catch
                    {
                    }
                }
                // Unlocks the price, remark, attachment and deduction inputs and the action
                // buttons for any plate that passes the length check, before it is known whether
                // any record exists.
                textBox75.Enabled = true;
                textBox76.Enabled = true;
                comboBox1.Enabled = true;
                comboBox2.Enabled = true;
                comboBox14.Enabled = true;
                comboBox13.Enabled = true;
                textBox46.Enabled = true;
                textBox43.Enabled = true;
                textBox53.Enabled = true;
                textBox49.Enabled = true;
                textBox48.Enabled = true;
                textBox51.Enabled = true;
                textBox46.ReadOnly = false;
                textBox43.ReadOnly = false;
                textBox53.ReadOnly = false;
                textBox49.ReadOnly = false;
                textBox2.ReadOnly = false;
                textBox6.ReadOnly = false;
                textBox7.ReadOnly = false;
                textBox8.ReadOnly = false;
                textBox9.ReadOnly = false;
                textBox5.ReadOnly = false;
                textBox11.ReadOnly = false;
                textBox10.ReadOnly = false;
                textBox13.ReadOnly = false;
                textBox32.ReadOnly = false;
                textBox34.ReadOnly = false;
                textBox35.ReadOnly = false;
                textBox11.Enabled = true;
                textBox35.Enabled = true;
                textBox2.Enabled = true;
                textBox10.Enabled = true;
                comboBox7.Enabled = true;
                comboBox6.Enabled = true;
                comboBox8.Enabled = true;
                comboBox9.Enabled = true;
                comboBox10.Enabled = true;
                comboBox11.Enabled = true;
                this.button9.Enabled = true;
                this.button15.Enabled = true;
                this.textBox67.Enabled = true;
                this.button7.Enabled = true;
                this.button8.Enabled = true;
                this.button16.Enabled = true;
                this.textBox66.Enabled = true;
                this.textBox64.Enabled = true;
                this.textBox61.Enabled = true;
                this.textBox58.Enabled = true;
                this.textBox57.Enabled = true;
                this.textBox56.Enabled = true;
                this.textBox63.Enabled = true;
                this.button10.Enabled = true;
                this.button11.Enabled = true;
                this.button12.Enabled = true;
                this.button13.Enabled = true;
                this.button14.Enabled = true;
                // strSQL holds the full plate text, not a query; each query below trims it and
                // doubles any single quote so the plate stays inside its quoted SQL literal.
                string strSQL = this.chehaoBox.Text + this.textBox3.Text;
                this.button4.Enabled = true;
                // button4 is shown highlighted and buttons 5 and 6 are reset, marking which action
                // is current after a plate is entered.
                this.button4.BackColor = System.Drawing.Color.PaleGreen;
                this.button5.BackColor = System.Drawing.Color.Transparent;
                this.button6.BackColor = System.Drawing.Color.Transparent;
                // The lab lookup is skipped when the qiyongxiaoshou setting is "0".
                if (Form1denglu.main.qiyongxiaoshou != "0")
                {
                    string SQLhuayan = "";
                    DateTime dqSJ = DateTime.Now;
                    // The connection string is checked for the Jet provider because Access SQL
                    // needs dates wrapped in #, while the other branch wraps them in quotes. Both
                    // insert DateTime default text in the current culture, covering the 48 hours
                    // up to now.
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        // Only lab rows still marked '未过磅' for this plate are matched.
                        SQLhuayan = "select * from huayan where chehao='" + (this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim()).Replace("'", "''") + "' and biaoji='未过磅' and riqi between #" + dqSJ.AddDays(-2.0) + "# and #" + dqSJ + "#";
                    }
                    else
                    {
                        SQLhuayan = "select * from huayan where chehao='" + (this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim()).Replace("'", "''") + "' and biaoji='未过磅' and riqi between '" + dqSJ.AddDays(-2.0) + "' and '" + dqSJ + "'";
                    }
                    // A bad value in any converted column (for example a DBNull or non-numeric
                    // kou2) throws, and the empty catch ends the lab fill at that column, leaving
                    // the later controls as they were.
                    try
                    {
                        System.Data.DataTable tb = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, SQLhuayan);
                        // Every returned row writes the same controls, so when several lab rows
                        // match, the last row in the result wins.
                        foreach (System.Data.DataRow row in tb.Rows)
                        {
                            this.comboBox4.Text = row["pinming"].ToString();
                            // The lab serial is kept in huayanlishui as well as shown in
                            // textBox41.
                            huayanlishui = row["liushuihao"].ToString();
                            this.textBox41.Text = huayanlishui;
                            this.comboBox5.Text = row["danwei"].ToString();
                            this.comboBox6.Text = row["guige"].ToString();
                            this.comboBox7.Text = row["bei1"].ToString();
                            this.comboBox8.Text = row["bei2"].ToString();
                            this.comboBox9.Text = row["bei3"].ToString();
                            this.comboBox10.Text = row["bei4"].ToString();
                            this.comboBox11.Text = row["bei5"].ToString();
                            this.comboBox13.Text = row["bei6"].ToString();
                            this.comboBox14.Text = row["bei7"].ToString();
                            this.textBox66.Text = Convert.ToString(row["fujian1"]);
                            this.textBox58.Text = Convert.ToString(row["fujian2"]);
                            this.textBox76.Text = Convert.ToString(row["fujian3"]);
                            this.textBox64.Text = Convert.ToString(row["fujian4"]);
                            this.textBox57.Text = Convert.ToString(row["fujian5"]);
                            this.textBox75.Text = Convert.ToString(row["fujian6"]);
                            // Set as soon as one lab row is reached. The chengzhong branches below
                            // test this flag so that lab attachment values (fujian1 to fujian6)
                            // are not overwritten by weighing records.
                            huayanbiaoji = true;
                            // kou1 is divided by 1000 only under the "相加" formula in non-kg mode;
                            // under any other formula it is copied unchanged. Example: 250 shown
                            // in tonne mode becomes 0.25.
                            if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    this.textBox5.Text = Convert.ToString(row["kou1"]);
                                }
                                else
                                {
                                    this.textBox5.Text = Convert.ToString(Convert.ToDouble(row["kou1"]) / 1000.0);
                                }
                            }
                            else
                            {
                                this.textBox5.Text = Convert.ToString(row["kou1"]);
                            }
                            // In kg mode kou2 and yuanfa are copied as stored.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                this.textBox2.Text = row["kou2"].ToString();
                                this.textBox11.Text = Convert.ToString(row["yuanfa"]);
                            }
                            else
                            {
                                // kou2 is scaled to tonnes only when wulianxiao is "重量"; with any
                                // other setting it is shown unscaled even in tonne mode.
                                if (Form1denglu.main.wulianxiao == "重量")
                                {
                                    this.textBox2.Text = (double.Parse(row["kou2"].ToString()) / 1000.0).ToString();
                                }
                                else
                                {
                                    this.textBox2.Text = row["kou2"].ToString();
                                }
                                // yuanfa is always divided by 1000 in tonne mode; 1200 becomes
                                // 1.2.
                                this.textBox11.Text = Convert.ToString(Convert.ToDouble(row["yuanfa"]) / 1000.0);
                            }
                            // Unit price and freight price are copied without unit conversion.
                            this.textBox10.Text = Convert.ToString(row["danjia"]);
                            this.textBox43.Text = Convert.ToString(row["yunfeidanjia"]);
                        }

                    }
                    catch
                    {
                    }
                }
                // Covers the preset-tare lookup and the tare-record search; a failure here that is
                // not caught inside falls to the catch that clears the form.
                try
                {
                    // The chechehao table is looked up by exact plate, using the trimmed,
                    // quote-doubled plate text.
                    string strIO = "select * from chechehao where chehao ='" + strSQL.Trim().Replace("'", "''") + "'";
                    // A failure in the preset fill (for example a non-numeric pizhong) is
                    // swallowed here and stops only this preset row.
                    try
                    {
                        System.Data.DataTable tb = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, strIO);
                        foreach (System.Data.DataRow row in tb.Rows)
                        {
                            // "yuzhi" marks that a preset tare was found; later branches replace
                            // it when an open weighing record is matched.
                            maopibb = "yuzhi";
                            // When the pinmingxiala option is "1" and the value is non-blank, the
                            // value is removed and re-added so it appears exactly once, at the end
                            // of the drop-down list, then selected by index. Otherwise only the
                            // text is set. Every combo below uses the same pattern with its own
                            // option.
                            if (Form1denglu.main.pinmingxiala == "1" && row["pinming"].ToString().Trim().Length > 0)
                            {
                                this.comboBox4.Items.Remove(row["pinming"].ToString());
                                this.comboBox4.Items.Add(row["pinming"].ToString());
                                this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(row["pinming"].ToString());
                            }
                            else
                            {
                                this.comboBox4.Text = row["pinming"].ToString();
                            }
                            if (Form1denglu.main.danweixiala == "1" && row["danwei"].ToString().Trim().Length > 0)
                            {
                                this.comboBox5.Items.Remove(row["danwei"].ToString());
                                this.comboBox5.Items.Add(row["danwei"].ToString());
                                this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(row["danwei"].ToString());
                            }
                            else
                            {
                                this.comboBox5.Text = row["danwei"].ToString();
                            }
                            // Tare is stored in kg; 15320 is shown as 15.32 in tonne mode.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                this.textBox7.Text = row["pizhong"].ToString();
                            }
                            else
                            {
                                this.textBox7.Text = (double.Parse(row["pizhong"].ToString()) / 1000.0).ToString();
                            }

                            // yuanpizhong keeps the preset tare in the displayed unit; the
                            // tare-record branch below only sets it when it is still 0.
                            yuanpizhong = double.Parse(this.textBox7.Text);
                            // pizhongshijian is expected to hold a date and a time separated at
                            // the index kongge returns.
                            string dqSJ = row["pizhongshijian"].ToString().Trim();
                            // The text before that index goes to dateTimePicker1 as the date and
                            // the rest goes to dateTimePicker5. A text with no usable split makes
                            // Substring or Parse throw, ending this row in the catch.
                            this.dateTimePicker1.Value = DateTime.Parse(dqSJ.Substring(0, kongge(dqSJ)).Trim());
                            this.dateTimePicker5.Value = DateTime.Parse(dqSJ.Substring(kongge(dqSJ)).Trim());
                            // The preset's weigher goes to comboBox2, the same control the
                            // tare-record branch fills.
                            this.comboBox2.Text = row["pizhongsibang"].ToString().Trim();
                            this.liushuihaol.Text = row["liushuihao"].ToString();
                            // chazhangliushui starts as a copy of the preset serial; the
                            // chengzhong branches later overwrite it with tebiewenzi.
                            this.chazhangliushui.Text = liushuihaol.Text;
                            this.textBox10.Text = row["danjia"].ToString();
                            if (Form1denglu.main.bei1xiala == "1" && row["bei1"].ToString().Trim().Length > 0)
                            {
                                this.comboBox7.Items.Remove(row["bei1"].ToString());
                                this.comboBox7.Items.Add(row["bei1"].ToString());
                                this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(row["bei1"].ToString());
                            }
                            else
                            {
                                this.comboBox7.Text = row["bei1"].ToString();
                            }
                            if (Form1denglu.main.guigexiala == "1" && row["guige"].ToString().Trim().Length > 0)
                            {
                                this.comboBox6.Items.Remove(row["guige"].ToString());
                                this.comboBox6.Items.Add(row["guige"].ToString());
                                this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(row["guige"].ToString());
                            }
                            else
                            {
                                this.comboBox6.Text = row["guige"].ToString();
                            }
                            if (Form1denglu.main.bei2xiala == "1" && row["bei2"].ToString().Trim().Length > 0)
                            {
                                this.comboBox8.Items.Remove(row["bei2"].ToString());
                                this.comboBox8.Items.Add(row["bei2"].ToString());
                                this.comboBox8.SelectedIndex = this.comboBox8.Items.IndexOf(row["bei2"].ToString());
                            }
                            else
                            {
                                this.comboBox8.Text = row["bei2"].ToString();
                            }
                            // The card number is shown only when the card mode is not "0" and the
                            // stored value is longer than two characters.
                            if (Form1denglu.main.qiyongneidao != "0" && row["kahao"].ToString().Length > 2)
                            {
                                this.lab_kahao.Text = row["kahao"].ToString();//给卡号赋值。
                            }
                            this.textBox5.Enabled = true;
                            this.comboBox3.Enabled = true;
                            this.textBox5.ReadOnly = false;
                            try
                            {
                                // Customer name, address and photo are shown only in card modes
                                // "33", "44" and "55"; any failure in this part is swallowed by
                                // its own catch.
                                if (Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55")
                                {
                                    string temp1 = "";
                                    // Addresses longer than 15 characters are cut to their first
                                    // 15 so they fit the label.
                                    if (row["dizhi"].ToString().Trim().Length > 15)
                                    {
                                        label36.Text = row["xingming"].ToString() + " " + Convert.ToString(row["dizhi"]).Substring(0, 15);//地址内容显示在的地方，如果地址过长，界面内显示不下，截取显示。
                                    }
                                    else
                                    {
                                        label36.Text = row["xingming"].ToString() + " " + Convert.ToString(row["dizhi"]);
                                    }

                                    label36.Visible = true;
                                    // The photo bytes are written to a fixed temporary file so
                                    // they can be loaded with Image.FromFile.
                                    if (row["tupian"] != DBNull.Value)
                                    {//获取客户图片
                                        byte[] MyData = (byte[])row["tupian"];
                                        temp1 = Application.StartupPath + "\\temp\\123.bmp";
                                        // Image.FromFile keeps its source file locked until the
                                        // image is disposed, so both the previous image and the
                                        // picture box image are disposed before the file is
                                        // deleted and rewritten.
                                        if (showPicture != null)
                                        {
                                            showPicture.Dispose();
                                        }
                                        if (pictureBox1.Image != null)
                                        {
                                            pictureBox1.Image.Dispose();
                                        }

                                        // The same temp\123.bmp under the startup folder is reused
                                        // for every plate, so the old file is removed first.
                                        if (File.Exists(temp1))
                                        {
                                            File.Delete(temp1);
                                        }
                                        //image图片存放到临时文件夹并改名字为123.bmp,picturebox控件显示
                                        FileStream fs = new FileStream(temp1, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                                        fs.Write(MyData, 0, MyData.Length);
                                        fs.Flush();
                                        fs.Close();

                                    }
                                    // The freshly written file is loaded and kept in showPicture
                                    // so it can be disposed on the next lookup.
                                    this.showPicture = System.Drawing.Image.FromFile(temp1);
                                    this.pictureBox1.Image = this.showPicture;
                                    this.pictureBox1.Visible = true;
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
                    // Tare records are searched only when the preset gave no tare or a tare of 0
                    // or less. A non-numeric textBox7 throws here, and the outer catch clears the
                    // form and skips the enabling steps below.
                    if (this.textBox7.Text.Trim().Length <= 0 || double.Parse(this.textBox7.Text.Trim()) <= 0.0)
                    {
                        // The column order is fixed; the loop below reads most columns by
                        // position, so row[3] is pizhong, row[14] is lingkou2, row[27] is lingkou
                        // and so on.
                        string strCX = "select liushuihao,pinming,danwei,pizhong,pizhongshijian,pizhongsibang,danjia,bei1,feiyong2,guige,bei2,erpdouble,zhefangxishu,fangliang,lingkou2,bei3,bei4,bei5,zidingliushui,bei6,bei7,yunfeidanjia,leixing,jinxiaoliushui,tebiewenzi,tebieshu1,tebieshu2,lingkou,liuliang,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,tiaoma from chengzhong ";
                        // When beijingshezhi is "√", the condition text held in dangriziduan is
                        // placed in front of the plate filter as-is, narrowing which records
                        // match.
                        if (Form1denglu.main.beijingshezhi != "√")
                        {
                            strCX += "where chehao ='" + strSQL.Trim().Replace("'", "''") + "' and wancheng='2'";
                        }
                        else
                        {
                            strCX += "where " + Form1denglu.main.dangriziduan + " and chehao ='" + strSQL.Trim().Replace("'", "''") + "' and wancheng='2'";
                        }
                        try
                        {
                            // A conversion failure anywhere in a row is swallowed by the empty
                            // catch and stops filling from that point on.
                            System.Data.DataTable tb = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, strCX);
                            foreach (System.Data.DataRow row in tb.Rows)
                            {
                                // "pi" marks that an open record with its tare already weighed was
                                // found for this plate.
                                maopibb = "pi";
                                DateTime dqShijian = DateTime.Now;
                                // row[4] is pizhongshijian, the time of the earlier weighing.
                                DateTime lishiShijian = Convert.ToDateTime(row[4]);
                                TimeSpan sjc = dqShijian.Subtract(lishiShijian);
                                // Whole minutes are taken by cutting the decimal text of
                                // TotalMinutes at the ".": 75.4 minutes becomes "75" and then 75.
                                int shijiancha = int.Parse(sjc.TotalMinutes.ToString().Substring(0, sjc.TotalMinutes.ToString().IndexOf(".")));
                                // In this branch the serial is shown before the time check, so it
                                // stays on the form even when the check below stops the loop.
                                this.liushuihaol.Text = row[0].ToString();
                                // A limit of 0 turns the repeat-weighing time check off.
                                if (Form1denglu.main.xianzhishijian != 0)
                                {
                                    // A negative difference means the system clock is earlier than
                                    // the stored weighing; the message is shown and break leaves
                                    // the loop with the rest of the row unfilled.
                                    if (shijiancha < 0)
                                    {
                                        System.Windows.Forms.MessageBox.Show("上次过磅时间：" + lishiShijian.ToString() + "！本次过磅时间" + dqShijian.ToString() + "！  当前日期小于历史日期，不合逻辑！请不要随便更改系统日期！以免出现类似情况！", "［二次称重限制提示］");//二次称重时间限制。
                                        break;
                                    }
                                    // Example: limit 10, earlier weighing at 10:00, now 10:07
                                    // gives 7, which is below 10, so the second weighing is
                                    // refused and the remaining fields stay empty.
                                    if (shijiancha < Form1denglu.main.xianzhishijian)
                                    {
                                        System.Windows.Forms.MessageBox.Show("上次过磅时间：" + lishiShijian.ToString() + "！本次过磅时间" + dqShijian.ToString() + "！  " + Form1denglu.main.xianzhishijian + "分钟内不允许二次称重!", "［二次称重限制提示］");//二次称重时间限制。
                                        break;
                                    }
                                }
                                // Product and unit are filled from the record only when still
                                // empty, so values from the lab or preset lookup take precedence.
                                if (comboBox4.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.pinmingxiala == "1" && row[1].ToString().Trim().Length > 0)
                                    {
                                        this.comboBox4.Items.Remove(row[1].ToString());
                                        this.comboBox4.Items.Add(row[1].ToString());
                                        this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(row[1].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox4.Text = row[1].ToString();
                                    }
                                }
                                if (comboBox5.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.danweixiala == "1" && row[2].ToString().Trim().Length > 0)
                                    {
                                        this.comboBox5.Items.Remove(row[2].ToString());
                                        this.comboBox5.Items.Add(row[2].ToString());
                                        this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(row[2].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox5.Text = row[2].ToString();
                                    }
                                }
                                // In kg mode lingkou2 goes to textBox2 and pizhong to textBox7 as
                                // stored; tonne mode divides pizhong by 1000 and lingkou2 only
                                // when wulianxiao is "重量".
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    this.textBox2.Text = row[14].ToString();
                                    this.textBox7.Text = row[3].ToString();//皮重
                                }
                                else
                                {
                                    if (Form1denglu.main.wulianxiao == "重量")
                                    {
                                        this.textBox2.Text = (double.Parse(row[14].ToString()) / 1000.0).ToString();
                                    }
                                    else
                                    {
                                        this.textBox2.Text = row[14].ToString();
                                    }
                                    this.textBox7.Text = (Convert.ToDouble(row[3]) / 1000.0).ToString();//皮重

                                }
                                // A preset tare found earlier keeps priority as the original tare;
                                // only a zero value is replaced by the record's tare.
                                if (yuanpizhong == 0)
                                {
                                    yuanpizhong = double.Parse(this.textBox7.Text);
                                }
                                this.comboBox2.Text = row[5].ToString();//司磅员
                                this.textBox10.Text = row[6].ToString();
                                // The price, product and unit shown now are kept as the previous
                                // values for later comparison. An empty price clears all three,
                                // and an unparsable price does the same in the catch.
                                try
                                {
                                    if (this.textBox10.Text.Trim().Length > 0)
                                    {
                                        yiqiandanjia = double.Parse(this.textBox10.Text.Trim());
                                        yiqianpinming = comboBox4.Text.Trim();
                                        yiqiandanwei = comboBox5.Text.Trim();
                                    }
                                    else
                                    {
                                        yiqianpinming = "";
                                        yiqiandanjia = 0.0;
                                        yiqiandanwei = "";
                                    }
                                }
                                catch
                                {
                                    yiqianpinming = "";
                                    yiqiandanjia = 0.0;
                                    yiqiandanwei = "";
                                }
                                if (Form1denglu.main.bei1xiala == "1" && row[7].ToString().Trim().Length > 0)
                                {
                                    this.comboBox7.Items.Remove(row[7].ToString());
                                    this.comboBox7.Items.Add(row[7].ToString());
                                    this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(row[7].ToString());
                                }
                                else
                                {
                                    this.comboBox7.Text = row[7].ToString();
                                }
                                this.label22.Text = Convert.ToDouble(row[8]).ToString();
                                if (Form1denglu.main.guigexiala == "1" && row[9].ToString().Trim().Length > 0)
                                {
                                    this.comboBox6.Items.Remove(row[9].ToString());
                                    this.comboBox6.Items.Add(row[9].ToString());
                                    this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(row[9].ToString());
                                }
                                else
                                {
                                    this.comboBox6.Text = row[9].ToString();//规格
                                }
                                if (Form1denglu.main.bei2xiala == "1" && row[10].ToString().Trim().Length > 0)
                                {
                                    this.comboBox8.Items.Remove(row[10].ToString());
                                    this.comboBox8.Items.Add(row[10].ToString());
                                    this.comboBox8.SelectedIndex = this.comboBox8.Items.IndexOf(row[10].ToString());
                                }
                                else
                                {
                                    this.comboBox8.Text = row[10].ToString();
                                }
                                // The erpdouble column is read into dayincishu.
                                dayincishu = Convert.ToDouble(row[11]);
                                // zhefangxishu goes to textBox32 and fangliang to textBox34.
                                this.textBox32.Text = row[12].ToString();
                                this.textBox34.Text = row[13].ToString();
                                if (Form1denglu.main.bei3xiala == "1" && row[15].ToString().Trim().Length > 0)
                                {
                                    this.comboBox9.Items.Remove(row[15].ToString());
                                    this.comboBox9.Items.Add(row[15].ToString());
                                    this.comboBox9.SelectedIndex = this.comboBox9.Items.IndexOf(row[15].ToString());
                                }
                                else
                                {
                                    this.comboBox9.Text = row[15].ToString();
                                }
                                if (Form1denglu.main.bei4xiala == "1" && row[16].ToString().Trim().Length > 0)
                                {
                                    this.comboBox10.Items.Remove(row[16].ToString());
                                    this.comboBox10.Items.Add(row[16].ToString());
                                    this.comboBox10.SelectedIndex = this.comboBox10.Items.IndexOf(row[16].ToString());
                                }
                                else
                                {
                                    this.comboBox10.Text = row[16].ToString();
                                }
                                if (Form1denglu.main.bei5xiala == "1" && row[17].ToString().Trim().Length > 0)
                                {
                                    this.comboBox11.Items.Remove(row[17].ToString());
                                    this.comboBox11.Items.Add(row[17].ToString());
                                    this.comboBox11.SelectedIndex = this.comboBox11.Items.IndexOf(row[17].ToString());
                                }
                                else
                                {
                                    this.comboBox11.Text = row[17].ToString();
                                }
                                this.zidingliushui.Text = row[18].ToString();

                                if (Form1denglu.main.bei6xiala == "1" && row[19].ToString().Trim().Length > 0)
                                {
                                    this.comboBox13.Items.Remove(row[19].ToString());
                                    this.comboBox13.Items.Add(row[19].ToString());
                                    this.comboBox13.SelectedIndex = this.comboBox13.Items.IndexOf(row[19].ToString());
                                }
                                else
                                {
                                    this.comboBox13.Text = row[19].ToString();
                                }
                                if (Form1denglu.main.bei7xiala == "1" && row[20].ToString().Trim().Length > 0)
                                {
                                    this.comboBox14.Items.Remove(row[20].ToString());
                                    this.comboBox14.Items.Add(row[20].ToString());
                                    this.comboBox14.SelectedIndex = this.comboBox14.Items.IndexOf(row[20].ToString());
                                }
                                else
                                {
                                    this.comboBox14.Text = row[20].ToString();
                                }
                                this.textBox43.Text = row[21].ToString();
                                // row[22] (leixing) is selected but not read; row[23] is
                                // jinxiaoliushui and row[24] is tebiewenzi.
                                this.jinxiaoneil.Text = row[23].ToString();
                                this.chazhangliushui.Text = row[24].ToString();
                                // tebieshu1 and tebieshu2 are read as numbers; a DBNull value
                                // throws and ends the fill here.
                                tebieshu1 = Convert.ToDouble(row[25]);
                                tebieshu2 = Convert.ToDouble(row[26]);
                                // The last weighing time is split at kongge's index into date and
                                // time pickers 2 and 3; a failed split is swallowed locally so the
                                // rest of the row still loads.
                                string sjdate = lishiShijian.ToString();
                                try
                                {
                                    this.dateTimePicker2.Value = DateTime.Parse(sjdate.Substring(0, kongge(sjdate)).Trim());//最后一次称重日期
                                    this.dateTimePicker3.Value = DateTime.Parse(sjdate.Substring(kongge(sjdate)).Trim());//最后一次称重时间
                                }
                                catch
                                {
                                }
                                // lingkou is divided by 1000 only for the "相加" formula in tonne
                                // mode, while liuliang is always divided in tonne mode; 3000
                                // becomes 3.
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    this.textBox5.Text = double.Parse(row[27].ToString()).ToString();
                                    this.textBox67.Text = double.Parse(row["liuliang"].ToString()).ToString();
                                }
                                else
                                {
                                    if (Form1denglu.main.gongshikouzhong == "相加")
                                    {
                                        this.textBox5.Text = (double.Parse(row[27].ToString()) / 1000.0).ToString();//扣杂
                                    }
                                    else
                                    {
                                        this.textBox5.Text = double.Parse(row[27].ToString()).ToString();//扣杂
                                    }
                                    this.textBox67.Text = (double.Parse(row["liuliang"].ToString()) / 1000.0).ToString();
                                }


                                // Attachment fields come from this record only when no lab row was
                                // read.
                                if (huayanbiaoji == false)
                                {
                                    this.textBox66.Text = Convert.ToString(row["fujian1"]);
                                    this.textBox58.Text = Convert.ToString(row["fujian2"]);
                                    this.textBox76.Text = Convert.ToString(row["fujian3"]);
                                    this.textBox64.Text = Convert.ToString(row["fujian4"]);
                                    this.textBox57.Text = Convert.ToString(row["fujian5"]);
                                    this.textBox75.Text = Convert.ToString(row["fujian6"]);
                                }
                                // With barcodes on, the stored code is used unless it is "0",
                                // which means none is stored.
                                if (Form1denglu.main.qiyongtiaoma == "1")
                                {
                                    tiaomacode = row["tiaoma"].ToString();
                                    if (tiaomacode.Trim() == "0")
                                    {
                                        // The serial's tail from kongge's index has every " 0"
                                        // removed, then is trimmed. Example: a tail of " 0012"
                                        // becomes "012", giving prefix + six-digit day stamp +
                                        // suffix + "012".
                                        string jiajii = liushuihaol.Text.Substring(kongge(liushuihaol.Text));
                                        jiajii = jiajii.Replace(" 0", "");
                                        tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + jiajii.Trim();
                                    }
                                }
                                // Stored pictures are fetched for this serial with the "pi" tag
                                // only when maopiriqi is "11" and shipin is "1".
                                if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.shipin == "1")
                                {
                                    Form1denglu.main.diaoqutupian(this.liushuihaol.Text, "pi");
                                }
                                this.textBox5.Enabled = true;
                                this.comboBox3.Enabled = true;
                                this.textBox5.ReadOnly = false;
                            }

                        }
                        catch
                        {

                        }
                    }
                    // Product, unit and the weight inputs are opened for editing after the preset
                    // and tare lookups; this is skipped when the outer catch runs.
                    this.comboBox5.Enabled = true;
                    this.comboBox4.Enabled = true;

                    this.textBox6.Enabled = true;
                    this.textBox7.Enabled = true;
                    this.textBox8.Enabled = true;
                    this.textBox9.Enabled = true;
                    this.textBox6.ReadOnly = false;
                    this.textBox7.ReadOnly = false;
                    this.textBox8.ReadOnly = false;
                    this.textBox9.ReadOnly = false;

                    this.textBox32.Enabled = true;
                    this.textBox34.Enabled = true;
                }
                catch
                {
                    // Any failure that escapes the inner handlers, such as a non-numeric tare
                    // text, resets the whole form, including values the lab lookup had filled.
                    this.qingchu();
                }
                // The gross-record lookup runs next, whether or not the tare lookups matched, and
                // it overwrites most of the same controls.
                try
                {
                    // Same column order as the tare query except that positions 3 to 5 and 8 hold
                    // maozhong, maozhongshijian, maozhongsibang and feiyong.
                    string strCX = "select liushuihao,pinming,danwei,maozhong,maozhongshijian,maozhongsibang,danjia,bei1,feiyong,guige,bei2,erpdouble,zhefangxishu,fangliang,lingkou2,bei3,bei4,bei5,zidingliushui,bei6,bei7,yunfeidanjia,leixing,jinxiaoliushui,tebiewenzi,tebieshu1,tebieshu2,lingkou,liuliang,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,tiaoma from chengzhong ";
                    // The same optional condition from dangriziduan applies; only records with
                    // wancheng '0' are matched here.
                    if (Form1denglu.main.beijingshezhi != "√")
                    {
                        strCX += "where chehao = '" + strSQL.Trim().Replace("'", "''") + "' and wancheng='0' ";
                    }
                    else
                    {
                        strCX += "where " + Form1denglu.main.dangriziduan + " and chehao = '" + strSQL.Trim().Replace("'", "''") + "' and wancheng='0' ";
                    }

                    // The whole gross fill shares the single catch below, so any conversion
                    // failure clears the form through qingchu.
                    System.Data.DataTable tb = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, strCX);
                    foreach (System.Data.DataRow row in tb.Rows)
                    {
                        // "mao" marks that an open record with its gross already weighed was
                        // found.
                        maopibb = "mao";
                        DateTime dqShijian = DateTime.Now;
                        DateTime lishiShijian = Convert.ToDateTime(row[4]);
                        TimeSpan sjc = dqShijian.Subtract(lishiShijian);
                        // Minutes are cut at the decimal point as in the tare branch.
                        int shijiancha = int.Parse(sjc.TotalMinutes.ToString().Substring(0, sjc.TotalMinutes.ToString().IndexOf(".")));
                        // The same time limit applies; a refused record breaks out before the
                        // serial or any field is written, so the form keeps whatever earlier
                        // lookups left.
                        if (Form1denglu.main.xianzhishijian != 0)
                        {
                            if (shijiancha < 0)
                            {
                                System.Windows.Forms.MessageBox.Show("上次过磅时间：" + lishiShijian.ToString() + "！本次过磅时间" + dqShijian.ToString() + "！  当前日期小于历史日期，不合逻辑！请不要随便更改系统日期！以免出现类似情况！", "［二次称重限制提示］");//二次称重时间限制。
                                break;
                            }
                            if (shijiancha < Form1denglu.main.xianzhishijian)
                            {
                                System.Windows.Forms.MessageBox.Show("上次过磅时间：" + lishiShijian.ToString() + "！本次过磅时间" + dqShijian.ToString() + "！  " + Form1denglu.main.xianzhishijian + "分钟内不允许二次称重!", "［二次称重限制提示］");//二次称重时间限制。
                                break;
                            }
                        }
                        // Unlike the tare branch, the serial is written only after the time check
                        // has passed.
                        this.liushuihaol.Text = row[0].ToString();
                        if (Form1denglu.main.pinmingxiala == "1" && row[1].ToString().Trim().Length > 0)
                        {
                            this.comboBox4.Items.Remove(row[1].ToString());
                            this.comboBox4.Items.Add(row[1].ToString());
                            this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(row[1].ToString());
                        }
                        else
                        {
                            this.comboBox4.Text = row[1].ToString();
                        }
                        if (Form1denglu.main.danweixiala == "1" && row[2].ToString().Trim().Length > 0)
                        {
                            this.comboBox5.Items.Remove(row[2].ToString());
                            this.comboBox5.Items.Add(row[2].ToString());
                            this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(row[2].ToString());
                        }
                        else
                        {
                            this.comboBox5.Text = row[2].ToString();
                        }
                        // Gross weight goes to textBox6 (row[3] is maozhong), divided by 1000 in
                        // tonne mode; lingkou2 follows the same rule as in the tare branch.
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            this.textBox2.Text = row[14].ToString();
                            this.textBox6.Text = row[3].ToString();//毛重
                        }
                        else
                        {
                            if (Form1denglu.main.wulianxiao == "重量")
                            {
                                this.textBox2.Text = (double.Parse(row[14].ToString()) / 1000.0).ToString();
                            }
                            else
                            {
                                this.textBox2.Text = row[14].ToString();
                            }
                            this.textBox6.Text = (Convert.ToDouble(row[3]) / 1000.0).ToString();//毛重
                        }
                        // yuanmaozhong keeps the loaded gross in the displayed unit.
                        yuanmaozhong = double.Parse(this.textBox6.Text);
                        // The gross weigher goes to comboBox1, while the tare branch writes its
                        // weigher to comboBox2.
                        this.comboBox1.Text = row[5].ToString();//司磅员
                        string dqSJ = lishiShijian.ToString();
                        // The gross time is split at kongge's index into pickers 1 and 5,
                        // replacing any preset tare time placed there.
                        this.dateTimePicker1.Value = DateTime.Parse(dqSJ.Substring(0, kongge(dqSJ)).Trim());
                        this.dateTimePicker5.Value = DateTime.Parse(dqSJ.Substring(kongge(dqSJ)).Trim());
                        this.textBox10.Text = row[6].ToString();
                        // Same previous price, product and unit snapshot as in the tare branch.
                        try
                        {
                            if (this.textBox10.Text.Trim().Length > 0)
                            {
                                yiqiandanjia = double.Parse(this.textBox10.Text.Trim());
                                yiqianpinming = comboBox4.Text.Trim();
                                yiqiandanwei = comboBox5.Text.Trim();
                            }
                            else
                            {
                                yiqianpinming = "";
                                yiqiandanjia = 0.0;
                                yiqiandanwei = "";
                            }
                        }
                        catch
                        {
                            yiqianpinming = "";
                            yiqiandanjia = 0.0;
                            yiqiandanwei = "";
                        }
                        if (Form1denglu.main.bei1xiala == "1" && row[7].ToString().Trim().Length > 0)
                        {
                            this.comboBox7.Items.Remove(row[7].ToString());
                            this.comboBox7.Items.Add(row[7].ToString());
                            this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(row[7].ToString());
                        }
                        else
                        {
                            this.comboBox7.Text = row[7].ToString();
                        }
                        // label21 shows feiyong for gross records, where the tare branch uses
                        // label22 for feiyong2.
                        this.label21.Text = Convert.ToDouble(row[8]).ToString();
                        if (Form1denglu.main.guigexiala == "1" && row[9].ToString().Trim().Length > 0)
                        {
                            this.comboBox6.Items.Remove(row[9].ToString());
                            this.comboBox6.Items.Add(row[9].ToString());
                            this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(row[9].ToString());
                        }
                        else
                        {
                            this.comboBox6.Text = row[9].ToString();
                        }
                        if (Form1denglu.main.bei2xiala == "1" && row[10].ToString().Trim().Length > 0)
                        {
                            this.comboBox8.Items.Remove(row[10].ToString());
                            this.comboBox8.Items.Add(row[10].ToString());
                            this.comboBox8.SelectedIndex = this.comboBox8.Items.IndexOf(row[10].ToString());
                        }
                        else
                        {
                            this.comboBox8.Text = row[10].ToString();
                        }
                        // Printing count, conversion factor and volume are read from the same
                        // positions as in the tare branch.
                        dayincishu = Convert.ToDouble(row[11]);
                        this.textBox32.Text = row[12].ToString();
                        this.textBox34.Text = row[13].ToString();
                        if (Form1denglu.main.bei3xiala == "1" && row[15].ToString().Trim().Length > 0)
                        {
                            this.comboBox9.Items.Remove(row[15].ToString());
                            this.comboBox9.Items.Add(row[15].ToString());
                            this.comboBox9.SelectedIndex = this.comboBox9.Items.IndexOf(row[15].ToString());
                        }
                        else
                        {
                            this.comboBox9.Text = row[15].ToString();
                        }
                        if (Form1denglu.main.bei4xiala == "1" && row[16].ToString().Trim().Length > 0)
                        {
                            this.comboBox10.Items.Remove(row[16].ToString());
                            this.comboBox10.Items.Add(row[16].ToString());
                            this.comboBox10.SelectedIndex = this.comboBox10.Items.IndexOf(row[16].ToString());
                        }
                        else
                        {
                            this.comboBox10.Text = row[16].ToString();
                        }
                        if (Form1denglu.main.bei5xiala == "1" && row[17].ToString().Trim().Length > 0)
                        {
                            this.comboBox11.Items.Remove(row[17].ToString());
                            this.comboBox11.Items.Add(row[17].ToString());
                            this.comboBox11.SelectedIndex = this.comboBox11.Items.IndexOf(row[17].ToString());
                        }
                        else
                        {
                            this.comboBox11.Text = row[17].ToString();
                        }
                        this.zidingliushui.Text = row[18].ToString();
                        if (Form1denglu.main.bei6xiala == "1" && row[19].ToString().Trim().Length > 0)
                        {
                            this.comboBox13.Items.Remove(row[19].ToString());
                            this.comboBox13.Items.Add(row[19].ToString());
                            this.comboBox13.SelectedIndex = this.comboBox13.Items.IndexOf(row[19].ToString());
                        }
                        else
                        {
                            this.comboBox13.Text = row[19].ToString();
                        }
                        if (Form1denglu.main.bei7xiala == "1" && row[20].ToString().Trim().Length > 0)
                        {
                            this.comboBox14.Items.Remove(row[20].ToString());
                            this.comboBox14.Items.Add(row[20].ToString());
                            this.comboBox14.SelectedIndex = this.comboBox14.Items.IndexOf(row[20].ToString());
                        }
                        else
                        {
                            this.comboBox14.Text = row[20].ToString();
                        }
                        this.textBox43.Text = row[21].ToString();
                        this.jinxiaoneil.Text = row[23].ToString();
                        this.chazhangliushui.Text = row[24].ToString();
                        tebieshu1 = Convert.ToDouble(row[25]);
                        tebieshu2 = Convert.ToDouble(row[26]);
                        // liuliang is always divided by 1000 in tonne mode, while lingkou is
                        // divided only under the "相加" formula.
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            this.textBox67.Text = double.Parse(row["liuliang"].ToString()).ToString();
                            this.textBox5.Text = double.Parse(row[27].ToString()).ToString();//扣杂
                        }
                        else
                        {
                            this.textBox67.Text = (double.Parse(row["liuliang"].ToString()) / 1000.0).ToString();
                            if (Form1denglu.main.gongshikouzhong == "相加")
                            {
                                this.textBox5.Text = (double.Parse(row[27].ToString()) / 1000.0).ToString();//扣杂
                            }
                            else
                            {
                                this.textBox5.Text = double.Parse(row[27].ToString()).ToString();//扣杂
                            }
                        }


                        // Lab attachment values found earlier are kept and not replaced by this
                        // record.
                        if (huayanbiaoji == false)
                        {
                            this.textBox66.Text = Convert.ToString(row["fujian1"]);
                            this.textBox58.Text = Convert.ToString(row["fujian2"]);
                            this.textBox76.Text = Convert.ToString(row["fujian3"]);
                            this.textBox64.Text = Convert.ToString(row["fujian4"]);
                            this.textBox57.Text = Convert.ToString(row["fujian5"]);
                            this.textBox75.Text = Convert.ToString(row["fujian6"]);

                        }
                        // A stored barcode of "0" is rebuilt from the settings prefix, today's
                        // yyMMdd stamp, the suffix and the serial tail, as in the tare branch.
                        if (Form1denglu.main.qiyongtiaoma == "1")
                        {
                            tiaomacode = row["tiaoma"].ToString();
                            if (tiaomacode.Trim() == "0")
                            {
                                string jiajii = liushuihaol.Text.Substring(kongge(liushuihaol.Text));
                                jiajii = jiajii.Replace(" 0", "");
                                tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + jiajii.Trim();
                            }
                        }
                        // Conversion factor, volume, deduction and comboBox3 are unlocked only
                        // when a gross record row is loaded.
                        this.textBox32.Enabled = true;
                        this.textBox34.Enabled = true;
                        this.textBox5.Enabled = true;
                        this.comboBox3.Enabled = true;
                        this.textBox5.ReadOnly = false;
                        // Stored pictures are fetched with the "mao" tag under the same two
                        // settings.
                        if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.shipin == "1")
                        {
                            Form1denglu.main.diaoqutupian(this.liushuihaol.Text, "mao");
                        }
                    }
                }
                catch
                {
                    this.qingchu();
                }
                // With no serial shown after all lookups, the state becomes "wu"; a preset match
                // always leaves its serial, so "yuzhi" survives here.
                if (liushuihaol.Text.Trim().Length == 0)
                {
                    this.maopibb = "wu";
                }
                // Both checks run on the final price text, after every source has had its chance
                // to fill textBox10.
                jiancekehudanjia(textBox10.Text, "shangcidanjia");//计算客户单价
                chexingjiance();
                
            }
			
            {
                // This block follows the if-else, so it also runs after a plate rejected as too
                // short, and its failures are swallowed by the empty catch.
                try
                {
                    // Auto-recall applies only when the zidongjiyi setting is "1" and no lookup
                    // above left a serial number.
                    if (Form1denglu.main.zidongjiyi == "1" && this.liushuihaol.Text.Trim().Length == 0)
                    {//自动记忆

                        try
                        {

                            // top 1 with order by riqi desc picks the newest finished record
                            // (wancheng '1'); no weight columns are copied from it.
                            string strCX = "select top 1 liushuihao,pinming,danwei,maozhong,maozhongshijian,maozhongsibang,danjia,bei1,feiyong,guige,bei2,erpdouble,zhefangxishu,fangliang,lingkou2,bei3,bei4,bei5,zidingliushui,bei6,bei7,yunfeidanjia,leixing from chengzhong ";
                            strCX += "where chehao = '" + (this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng='1' order by riqi desc";
                            System.Data.DataTable tb = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, strCX);
                            // The plate condition uses the trimmed, quote-doubled prefix plus
                            // textBox3 text, like the other queries.
                            foreach (System.Data.DataRow row in tb.Rows)
                            {
                                // A recalled record is not an open weighing, so the state stays
                                // "wu".
                                maopibb = "wu";
                                // Each recalled field is copied only when its own option equals
                                // "11". The pairing is fixed in code: pinmingxiao guards product,
                                // danweixiao unit, danweinei bei1, pinmingnei guige, yuanfanei
                                // bei2, yuanfaxiao bei3, fangxinei bei4, danjianei bei5, kou2nei
                                // bei6 and kou1nei bei7.
                                if (Form1denglu.main.pinmingxiao == "11")
                                {
                                    if (Form1denglu.main.pinmingxiala == "1" && row[1].ToString().Trim().Length > 0)
                                    {
                                        this.comboBox4.Items.Remove(row[1].ToString());
                                        this.comboBox4.Items.Add(row[1].ToString());
                                        this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(row[1].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox4.Text = row[1].ToString();
                                    }
                                }
                                if (Form1denglu.main.danweixiao == "11")
                                {
                                    if (Form1denglu.main.danweixiala == "1" && row[2].ToString().Trim().Length > 0)
                                    {
                                        this.comboBox5.Items.Remove(row[2].ToString());
                                        this.comboBox5.Items.Add(row[2].ToString());
                                        this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(row[2].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox5.Text = row[2].ToString();
                                    }
                                }
                                // The snapshot uses whatever textBox10 already holds, because this
                                // record's price column (row[6]) is not copied into the form.
                                try
                                {
                                    if (this.textBox10.Text.Trim().Length > 0)
                                    {
                                        yiqiandanjia = double.Parse(this.textBox10.Text.Trim());
                                        yiqianpinming = comboBox4.Text.Trim();
                                        yiqiandanwei = comboBox5.Text.Trim();
                                    }
                                    else
                                    {
                                        yiqianpinming = "";
                                        yiqiandanjia = 0.0;
                                        yiqiandanwei = "";
                                    }
                                }
                                catch
                                {
                                    yiqianpinming = "";
                                    yiqiandanjia = 0.0;
                                    yiqiandanwei = "";
                                }
                                if (Form1denglu.main.danweinei == "11")
                                {
                                    if (Form1denglu.main.bei1xiala == "1" && row[7].ToString().Trim().Length > 0)
                                    {
                                        this.comboBox7.Items.Remove(row[7].ToString());
                                        this.comboBox7.Items.Add(row[7].ToString());
                                        this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(row[7].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox7.Text = row[7].ToString();
                                    }
                                }
                                if (Form1denglu.main.pinmingnei == "11")
                                {
                                    if (Form1denglu.main.guigexiala == "1" && row[9].ToString().Trim().Length > 0)
                                    {
                                        this.comboBox6.Items.Remove(row[9].ToString());
                                        this.comboBox6.Items.Add(row[9].ToString());
                                        this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(row[9].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox6.Text = row[9].ToString();
                                    }
                                }
                                if (Form1denglu.main.yuanfanei == "11")
                                {
                                    if (Form1denglu.main.bei2xiala == "1" && row[10].ToString().Trim().Length > 0)
                                    {
                                        this.comboBox8.Items.Remove(row[10].ToString());
                                        this.comboBox8.Items.Add(row[10].ToString());
                                        this.comboBox8.SelectedIndex = this.comboBox8.Items.IndexOf(row[10].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox8.Text = row[10].ToString();
                                    }
                                }
                                if (Form1denglu.main.yuanfaxiao == "11")
                                {
                                    if (Form1denglu.main.bei3xiala == "1" && row[15].ToString().Trim().Length > 0)
                                    {
                                        this.comboBox9.Items.Remove(row[15].ToString());
                                        this.comboBox9.Items.Add(row[15].ToString());
                                        this.comboBox9.SelectedIndex = this.comboBox9.Items.IndexOf(row[15].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox9.Text = row[15].ToString();
                                    }
                                }
                                if (Form1denglu.main.fangxinei == "11")
                                {
                                    if (Form1denglu.main.bei4xiala == "1" && row[16].ToString().Trim().Length > 0)
                                    {
                                        this.comboBox10.Items.Remove(row[16].ToString());
                                        this.comboBox10.Items.Add(row[16].ToString());
                                        this.comboBox10.SelectedIndex = this.comboBox10.Items.IndexOf(row[16].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox10.Text = row[16].ToString();
                                    }
                                }
                                if (Form1denglu.main.danjianei == "11")
                                {
                                    if (Form1denglu.main.bei5xiala == "1" && row[17].ToString().Trim().Length > 0)
                                    {
                                        this.comboBox11.Items.Remove(row[17].ToString());
                                        this.comboBox11.Items.Add(row[17].ToString());
                                        this.comboBox11.SelectedIndex = this.comboBox11.Items.IndexOf(row[17].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox11.Text = row[17].ToString();
                                    }
                                }
                                if (Form1denglu.main.kou2nei == "11")
                                {
                                    if (Form1denglu.main.bei6xiala == "1" && row[19].ToString().Trim().Length > 0)
                                    {
                                        this.comboBox13.Items.Remove(row[19].ToString());
                                        this.comboBox13.Items.Add(row[19].ToString());
                                        this.comboBox13.SelectedIndex = this.comboBox13.Items.IndexOf(row[19].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox13.Text = row[19].ToString();
                                    }
                                }
                                if (Form1denglu.main.kou1nei == "11")
                                {
                                    if (Form1denglu.main.bei7xiala == "1" && row[20].ToString().Trim().Length > 0)
                                    {
                                        this.comboBox14.Items.Remove(row[20].ToString());
                                        this.comboBox14.Items.Add(row[20].ToString());
                                        this.comboBox14.SelectedIndex = this.comboBox14.Items.IndexOf(row[20].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox14.Text = row[20].ToString();
                                    }
                                }

                                // shougongxiala is cleared for each recalled row and again after
                                // the loop, so it ends false whenever this block runs without
                                // failing.
                                this.shougongxiala = false;
                                this.textBox32.Enabled = true;
                                this.textBox34.Enabled = true;
                                this.textBox5.Enabled = true;
                                this.comboBox3.Enabled = true;
                                this.textBox5.ReadOnly = false;

                            }

                        }
                        catch
                        {
                            // A failed recall query or conversion clears the form.
                            this.qingchu();
                        }
                        if (liushuihaol.Text.Trim().Length == 0)
                        {
                            this.maopibb = "wu";
                        }
                        // These calls run again after recall; on a full-length plate with no
                        // serial found, the price and vehicle checks therefore run twice per
                        // lookup.
                        this.shougongxiala = false;
                        jiancekehudanjia(textBox10.Text, "shangcidanjia");//计算客户单价
                        chexingjiance();
                    }

                }
                catch
                {
                }
            }
        }
	}
}
