/*
 * Fills the weighing form after a plate number is typed. Once the suffix in textBox3 reaches the
 * minimum length, shuruchehao clears the form with qingchu and unlocks the inputs. Then, depending
 * on whether maopi is "mz" or "pz", it reads several tables through AccessHelper (chaoxianxinxi,
 * huayan, yuzhuang, chengzhong and chechehao) to prefill weights, goods fields, prices and a
 * card-holder photo. String flags on Form1denglu.main gate many of the steps, and many fills only
 * touch fields that are still empty, so the order of the lookups decides which value wins. Input
 * that is too short just clears the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
public partial class Qiyeban : ImeForm
{

#region 输入车号
    /// <summary>
    /// 输入车号操作
    /// </summary>
    public void shuruchehao()
    {
        // Locals are declared up front and several are shared by different blocks. The byte array
        // buffer, for example, holds the card photo in three of the four photo blocks, and each
        // block assigns it before writing the file.
        string hulves;
        DataTable datatable3;
        double num7;
        DataTable datatable12;
        double num11;
        DataTable datatable15;
        string str25;
        byte[] buffer;
        DataTable datatable17;
        double num12;
        // This is the temp bitmap that the card-photo blocks write the stored image to and then
        // load from. Every photo block uses the same file name under the startup folder, so each
        // load replaces the previous file.
        string path = Application.StartupPath + @"\temp\123.bmp";
        DataTable datatable18;
        string str24;
        DataTable datatable20;
        string str26;
        DataTable datatable21;
        DataTable datatable22;
        double num16;
        string str30;
        DataTable datatable23;
        string str31;
        byte[] buffer3;
        // The length is turned into text and parsed back. The test therefore compares the raw,
        // untrimmed character count of textBox3 with the configured minimum; for example "A1234 "
        // with a trailing space counts as 6.
        string str = textBox3.Text.Length.ToString();
        // Only a suffix that is long enough starts the lookups; anything shorter goes to the final
        // else, which just clears the form. With chehaozuishao at 5, "1234" clears the form and
        // "12345" loads.
        if (int.Parse(str) >= Form1denglu.main.chehaozuishao)
        {
            // qingchu runs first, so every lookup below starts from the state it leaves. The
            // empty-field checks further down depend on that state.
            qingchu();
            // With lingkou enabled and the 相乘 formula active, comboBox1 gets its first item as a
            // default if it is blank. An empty item list makes Items[0] throw; the exception is
            // swallowed and the box stays blank.
            if ((Form1denglu.main.qiyonglingkou == "1") && (Form1denglu.main.gongshikouzhong == "相乘"))
            {
                try
                {
                    if (comboBox1.Text.Trim().Length == 0)
                    {
                        comboBox1.Text = comboBox1.Items[0].ToString();
                    }
                }
                catch
                {
                }
            }
            // These lines unlock the entry controls for this weighing. Buttons 21 and 22 become
            // enabled but are drawn in DimGray.
            comboBox8.Enabled = true;
            button21.Enabled = true;
            button22.Enabled = true;
            button21.ForeColor = Color.DimGray;
            button22.ForeColor = Color.DimGray;
            textBox6.ReadOnly = false;
            textBox7.ReadOnly = false;
            textBox1.ReadOnly = false;
            textBox8.ReadOnly = false;
            textBox4.ReadOnly = false;
            textBox12.ReadOnly = false;
            textBox11.ReadOnly = false;
            textBox9.ReadOnly = false;
            textBox5.ReadOnly = false;
            textBox6.Enabled = true;
            textBox7.Enabled = true;
            textBox5.Enabled = true;
            comboBox1.Enabled = true;
            // The three labels turn PaleGreen as soon as the plate passes the length test, before
            // any record has been looked up.
            label21.BackColor = Color.PaleGreen;
            label22.BackColor = Color.PaleGreen;
            label23.BackColor = Color.PaleGreen;
            // str3 is the full plate: the trimmed prefix from chehaoBox followed by the suffix as
            // typed, so "AB" and "123" give "AB123". Queries built from str3 trim only its two
            // ends.
            string str3 = this.chehaoBox.Text.Trim() + this.textBox3.Text;
            // button4 is enabled and highlighted in PaleGreen, while button6 goes back to a
            // transparent background.
            this.button4.Enabled = true;
            this.button4.BackColor = Color.PaleGreen;
            this.button6.BackColor = Color.Transparent;
            // The "mz" branch loads records whose tare columns are filled, putting pizhong into
            // textBox1. The "pz" branch below mirrors it with the maozhong columns and textBox8.
            // Any other maopi value skips both branches, leaving only the enabling above and the
            // resets at the end.
            if (this.maopi == "mz")
            {
                textBox8.Enabled = true;


        
                // The overload limit for this plate is loaded whenever qiyongchaoxian is not "0".
                // In kg mode the stored shangxian is multiplied by 1000, so 49 becomes 49000;
                // otherwise it is used as stored.
                if (Form1denglu.main.qiyongchaoxian != "0")
                {
                    // If the plate has no row, or the value does not parse, the exception is
                    // swallowed and chaoxianzhong keeps whatever value it had before this call.
                    try
                    {
                        // The plate is rebuilt from both trimmed parts, and each single quote is
                        // doubled so that a quote typed in the plate stays inside the SQL string
                        // literal. The same escaping is used in every query below.
                        string cmdText = "select shangxian from chaoxianxinxi where chehao= '" + (this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim()).Replace("'", "''") + "'";
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            this.chaoxianzhong = (double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, cmdText).ToString()) * 1000.0);
                        }
                        else
                        {
                            this.chaoxianzhong = double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, cmdText).ToString());
                        }
                    }
                    catch
                    {
                    }
                }
                // This looks for pending lab records: huayan rows for this plate marked 未过磅 whose
                // riqi lies within the last two days. In this branch any qiyongxiaoshou other than
                // "0" turns it on, while the "pz" branch needs exactly "11".
                if (Form1denglu.main.qiyongxiaoshou != "0")
                {
                    string str8 = "";
                    // One captured now is used for both ends of the window, so the range runs
                    // exactly two days back from the moment of the call.
                    DateTime now = DateTime.Now;
                    // Jet connection strings get #-delimited date literals and every other
                    // provider gets quoted strings. Both embed DateTime's default ToString text,
                    // so the literal format follows the current culture.
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        str8 = "select * from huayan where chehao='" + (this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim()).Replace("'", "''") + "' and biaoji='未过磅' and riqi between #" + now.AddDays(-2.0) + "# and #" + now + "#";
                    }
                    else
                    {
                        str8 = "select * from huayan where chehao='" + (this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim()).Replace("'", "''") + "' and biaoji='未过磅' and riqi between '" + now.AddDays(-2.0) + "' and '" + now + "'";
                    }
                    try
                    {
                        // Each matching row overwrites these fields, so when several rows come
                        // back the last one wins. These assignments ignore whatever the fields
                        // held before and are not limited to empty ones.
                        foreach (DataRow row in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str8).Rows)
                        {
                            this.comboBox2.Text = row["pinming"].ToString();
                            // huayanlishui keeps the lab record number. While it is non-empty, the
                            // remembered defaults later in this branch are skipped, so lab values
                            // are not replaced by history.
                            this.huayanlishui = row["liushuihao"].ToString();
                            this.label2.Text = this.huayanlishui;
                            // label2 shows the lab record number and is moved to the fixed point
                            // (0xb0, 12).
                            this.label2.Location = new Point(0xb0, 12);
                            this.comboBox3.Text = row["danwei"].ToString();
                            this.comboBox4.Text = row["guige"].ToString();
                            this.comboBox5.Text = row["bei1"].ToString();
                            this.comboBox6.Text = row["bei2"].ToString();
                            this.comboBox7.Text = row["bei3"].ToString();
                            // In 相加 mode, kou1 is divided by 1000 outside kg mode, so 250 becomes
                            // 0.25. In any other formula mode the value is copied unchanged,
                            // whatever the unit setting.
                            if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    this.textBox5.Text = Convert.ToString(row["kou1"]);
                                }
                                else
                                {
                                    this.textBox5.Text = Convert.ToString((double)(Convert.ToDouble(row["kou1"]) / 1000.0));
                                }
                            }
                            else
                            {
                                this.textBox5.Text = Convert.ToString(row["kou1"]);
                            }
                            this.textBox4.Text = Convert.ToString(row["danjia"]);
                        }
                    }
                    catch
                    {
                    }
                }
                // With qiyongxp set to "2", a yuzhuang row for this plate with beiyong3 = 0
                // supplies goods fields, but only into combo boxes that are still empty after the
                // lab lookup.
                if (Form1denglu.main.qiyongxp == "2")
                {
                    try
                    {
                        string cmd = "select pinming,danwei,guige,bei1,bei2,bei3,pizhong,riqi,name from yuzhuang ";
                        cmd += " where chehao ='" + str3.Trim().Replace("'", "''") + "' and beiyong3 = 0";
                        datatable3 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmd);
                        foreach (DataRow row2 in datatable3.Rows)
                        {
                            // The empty check gives priority to values already present, such as
                            // those from huayan. With several yuzhuang rows, the first row that
                            // reaches an empty field fills it and later rows leave it alone.
                            if (this.comboBox2.Text.Trim().Length == 0)
                            {
                                // When the list flag is "1" and the value is non-empty, the value
                                // is removed and then appended, so the list holds it exactly once,
                                // at its end, and it is selected by index. For example, items A, B
                                // with value A become B, A and index 1 is selected. Otherwise Text
                                // is set directly, which also lets an empty value through.
                                if ((Form1denglu.main.pinmingxiala == "1") && (row2["pinming"].ToString().Length > 0))
                                {
                                    this.comboBox2.Items.Remove(row2["pinming"].ToString());
                                    this.comboBox2.Items.Add(row2["pinming"].ToString());
                                    this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(row2["pinming"].ToString());
                                }
                                else
                                {
                                    // Without the list flag, setting Text leaves the item list
                                    // untouched, even when the value is not among its items.
                                    this.comboBox2.Text = row2["pinming"].ToString();
                                }
                            }
                            if (this.comboBox3.Text.Trim().Length == 0)
                            {
                                if ((Form1denglu.main.danweixiala == "1") && (row2["danwei"].ToString().Length > 0))
                                {
                                    this.comboBox3.Items.Remove(row2["danwei"].ToString());
                                    this.comboBox3.Items.Add(row2["danwei"].ToString());
                                    this.comboBox3.SelectedIndex = this.comboBox3.Items.IndexOf(row2["danwei"].ToString());
                                }
                                else
                                {
                                    this.comboBox3.Text = row2["danwei"].ToString();
                                }
                            }
                            if (this.comboBox4.Text.Trim().Length == 0)
                            {
                                if ((Form1denglu.main.guigexiala == "1") && (row2["guige"].ToString().Length > 0))
                                {
                                    this.comboBox4.Items.Remove(row2["guige"].ToString());
                                    this.comboBox4.Items.Add(row2["guige"].ToString());
                                    this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(row2["guige"].ToString());
                                }
                                else
                                {
                                    this.comboBox4.Text = row2["guige"].ToString();
                                }
                            }
                            if (this.comboBox5.Text.Trim().Length == 0)
                            {
                                if ((Form1denglu.main.bei1xiala == "1") && (row2["bei1"].ToString().Length > 0))
                                {
                                    this.comboBox5.Items.Remove(row2["bei1"].ToString());
                                    this.comboBox5.Items.Add(row2["bei1"].ToString());
                                    this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(row2["bei1"].ToString());
                                }
                                else
                                {
                                    this.comboBox5.Text = row2["bei1"].ToString();
                                }
                            }
                            if (this.comboBox6.Text.Trim().Length == 0)
                            {
                                if ((Form1denglu.main.bei2xiala == "1") && (row2["bei2"].ToString().Length > 0))
                                {
                                    this.comboBox6.Items.Remove(row2["bei2"].ToString());
                                    this.comboBox6.Items.Add(row2["bei2"].ToString());
                                    this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(row2["bei2"].ToString());
                                }
                                else
                                {
                                    this.comboBox6.Text = row2["bei2"].ToString();
                                }
                            }
                            if (this.comboBox7.Text.Trim().Length == 0)
                            {
                                if ((Form1denglu.main.bei3xiala == "1") && (row2["bei3"].ToString().Length > 0))
                                {
                                    this.comboBox7.Items.Remove(row2["bei3"].ToString());
                                    this.comboBox7.Items.Add(row2["bei3"].ToString());
                                    this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(row2["bei3"].ToString());
                                }
                                else
                                {
                                    this.comboBox7.Text = row2["bei3"].ToString();
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // This is the open-record lookup: chengzhong rows for this plate whose wancheng is
                // '2'. Any exception that escapes the inner handlers lands in the catch at the end
                // of this block, which clears the form with qingchu.
                try
                {
                    // Columns are read by position as well as by name, so this column list and the
                    // indexes used below must change together. Index 0 is liushuihao, 3 pizhong, 4
                    // pizhongshijian, 7 lingkou, 11 danjia, 16 feiyong, 32 tiaoma and 33 kahao.
                    hulves = "select liushuihao,pinming,danwei,pizhong,pizhongshijian,pizhongsibang,lingkoupinming,lingkou,zhongliang,shijikouliang,shizhong,danjia,bei1,feiyong2,bei2,guige,feiyong,erpdouble,zhefangxishu,fangliang,lingkou2,";
                    hulves += "yuanfa,zidingliushui,pizhongyichang,yichangxinxi,bei3,leixing,jinxiaoliushui,tebiewenzi,tebieshu1,tebieshu2,yunfeidaxie,";
                    hulves += "tiaoma,kahao from chengzhong ";
                    // When beijingshezhi is √, the text of dangriziduan from Form1denglu.main is
                    // inserted verbatim as an extra predicate ahead of the plate condition.
                    if (beijingshezhi == "√")
                    {
                        hulves += " where " + Form1denglu.main.dangriziduan + " and chehao ='" + str3.Trim().Replace("'", "''") + "' and wancheng='2'";
                    }
                    else
                    {
                        hulves += " where chehao ='" + str3.Trim().Replace("'", "''") + "' and wancheng='2'";
                    }

                    try
                    {
                        // Each row overwrites the text boxes and labels, so the last row read wins
                        // there. The guarded combo boxes instead keep the first value that filled
                        // them.
                        datatable12 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, hulves);
                        // riqitishi collects the clock warning, which is shown only after the loop
                        // has ended.
                        string riqitishi = "";
                        foreach (DataRow row12 in datatable12.Rows)
                        {
                            DateTime now2 = DateTime.Now;
                            // Column 4 is pizhongshijian. A null or unparsable time throws, and
                            // the outer catch of this block then clears the form.
                            DateTime time3 = DateTime.Parse(row12[4].ToString());
                            TimeSpan span = now2.Subtract(time3);
                            // For 95.5 minutes, str9 is "95.5", the dot is at index 2 and num4
                            // becomes 95. A negative span keeps its sign, so -3.25 gives -3.
                            // However, -0.5 gives "-0", which parses to 0 and is not treated as
                            // negative.
                            string str9 = span.TotalMinutes.ToString();
                            int startIndex = 0;
                            span = now2.Subtract(time3);
                            // The text before "." is found with IndexOf. If the text has no "."
                            // the length is -1, Substring throws, and the catch at the end of this
                            // block stops the whole loop and clears the form.
                            int num4 = int.Parse(str9.Substring(startIndex, span.TotalMinutes.ToString().IndexOf(".")));
                            // The record number is set before the clock check. When the check
                            // below breaks out of the loop, liushuihaol already holds this row's
                            // number while the other fields stay unfilled.
                            this.liushuihaol.Text = row12[0].ToString();
                            // A xianzhishijian of 0 turns off both the negative-age check and the
                            // minimum-interval check.
                            if (xianzhishijian != 0)
                            {
                                // A negative age means the stored tare time is later than the
                                // current clock. The warning text is recorded and break stops
                                // reading any further rows.
                                if (num4 < 0)
                                {
                                    riqitishi = "上次过磅时间：" + time3.ToString() + "！本次过磅时间" + now2.ToString() + "！  当前日期小于历史日期，不合逻辑！请不要随便更改系统日期！以免出现类似情况！";
                                    break;
                                }
                                // With xianzhishijian at 10 and an age of 7 minutes, the message
                                // is stored in xianzhixinxi. This method keeps loading the record
                                // anyway.
                                if (num4 < xianzhishijian)
                                {
                                    this.xianzhixinxi = "本车: 上次过磅时间：" + time3.ToString() + "！本次过磅时间" + now2.ToString() + "！  " + xianzhishijian + "分钟内不允许二次称重!";
                                }
                            }
                            // Goods fields from the record fill only combo boxes that are still
                            // empty, so values from the lab lookup or from yuzhuang take priority
                            // here.
                            if (this.comboBox2.Text.Trim().Length == 0)
                            {
                                if ((Form1denglu.main.pinmingxiala == "1") && (row12[1].ToString().Length > 0))
                                {
                                    this.comboBox2.Items.Remove(row12[1].ToString());
                                    this.comboBox2.Items.Add(row12[1].ToString());
                                    this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(row12[1].ToString());
                                }
                                else
                                {
                                    this.comboBox2.Text = row12[1].ToString();
                                }
                            }
                            if (this.comboBox3.Text.Trim().Length == 0)
                            {
                                if ((Form1denglu.main.danweixiala == "1") && (row12[2].ToString().Length > 0))
                                {
                                    this.comboBox3.Items.Remove(row12[2].ToString());
                                    this.comboBox3.Items.Add(row12[2].ToString());
                                    this.comboBox3.SelectedIndex = this.comboBox3.Items.IndexOf(row12[2].ToString());
                                }
                                else
                                {
                                    this.comboBox3.Text = row12[2].ToString();
                                }
                            }
                            // textBox1 takes the tare weight. It is copied as stored in kg mode
                            // and otherwise divided by 1000, so 15300 shows as 15.3.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                this.textBox1.Text = row12[3].ToString();
                            }
                            else
                            {
                                this.textBox1.Text = (double.Parse(row12[3].ToString()) / 1000.0).ToString();
                            }
                            this.textBox1.Text = this.textBox1.Text.Trim();
                            // pizhongsibangl shows column 5. comboBox1 takes lingkoupinming from
                            // column 6, replacing any default picked at the start.
                            this.pizhongsibangl.Text = row12[5].ToString();
                            this.comboBox1.Text = row12[6].ToString();
                            // Column 7, lingkou, fills textBox5. In kg mode it is parsed and
                            // printed again, so "200.0" shows as 200. Outside kg mode, only the 相加
                            // formula divides it by 1000.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                this.textBox5.Text = double.Parse(row12[7].ToString()).ToString();
                            }
                            else
                            {
                                if (Form1denglu.main.gongshikouzhong == "相加")
                                {
                                    this.textBox5.Text = (double.Parse(row12[7].ToString()) / 1000.0).ToString();
                                }
                                else
                                {
                                    this.textBox5.Text = double.Parse(row12[7].ToString()).ToString();
                                }
                            }
                            // label38 shows shizhong from column 10 and textBox4 the stored unit
                            // price danjia from column 11.
                            this.label38.Text = row12[10].ToString();
                            this.textBox4.Text = row12[11].ToString();
                            // The yiqian fields save the price together with the product and
                            // customer values currently in comboBox2 and comboBox3, which an
                            // earlier lookup may have filled instead of this row. An empty or
                            // non-numeric price resets all three fields.
                            try
                            {
                                if (this.textBox4.Text.Trim().Length > 0)
                                {
                                    this.yiqiandanjia = double.Parse(this.textBox4.Text.Trim());
                                    this.yiqianpinming = this.comboBox2.Text.Trim();
                                    this.yiqiandanwei = this.comboBox3.Text.Trim();
                                }
                                else
                                {
                                    this.yiqianpinming = "";
                                    this.yiqiandanjia = 0.0;
                                    this.yiqiandanwei = "";
                                }
                            }
                            catch
                            {
                                this.yiqianpinming = "";
                                this.yiqiandanjia = 0.0;
                                this.yiqiandanwei = "";
                            }
                            // bei1 comes from column 12 and, like the other guarded lists, is
                            // written only if comboBox5 is still empty.
                            if (this.comboBox5.Text.Trim().Length == 0)
                            {
                                if ((Form1denglu.main.bei1xiala == "1") && (row12[12].ToString().Length > 0))
                                {
                                    this.comboBox5.Items.Remove(row12[12].ToString());
                                    this.comboBox5.Items.Add(row12[12].ToString());
                                    this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(row12[12].ToString());
                                }
                                else
                                {
                                    this.comboBox5.Text = row12[12].ToString();
                                }
                            }
                            // label39 shows feiyong2 from column 13 whether or not it already had
                            // text.
                            this.label39.Text = row12[13].ToString();
                            if (this.comboBox6.Text.Trim().Length == 0)
                            {
                                if ((Form1denglu.main.bei2xiala == "1") && (row12[14].ToString().Length > 0))
                                {
                                    this.comboBox6.Items.Remove(row12[14].ToString());
                                    this.comboBox6.Items.Add(row12[14].ToString());
                                    this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(row12[14].ToString());
                                }
                                else
                                {
                                    this.comboBox6.Text = row12[14].ToString();
                                }
                            }
                            // guige comes from column 15. Its list branch tests the trimmed
                            // length, so a value made only of spaces goes through the direct Text
                            // assignment.
                            if (this.comboBox4.Text.Trim().Length == 0)
                            {
                                if ((Form1denglu.main.guigexiala == "1") && (row12[15].ToString().Trim().Length > 0))
                                {
                                    this.comboBox4.Items.Remove(row12[15].ToString());
                                    this.comboBox4.Items.Add(row12[15].ToString());
                                    this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(row12[15].ToString());
                                }
                                else
                                {
                                    this.comboBox4.Text = row12[15].ToString();
                                }
                            }
                            // From here the indexes follow the select list: 16 feiyong goes to
                            // textBox9, 17 erpdouble to dayincishu, 18 zhefangxishu to textBox11
                            // and 19 fangliang to textBox12.
                            this.textBox9.Text = row12[0x10].ToString();
                            // dayincishu is parsed strictly. A null or non-numeric value throws,
                            // and the outer catch ends the loop and clears the form.
                            this.dayincishu = double.Parse(row12[0x11].ToString());
                            this.textBox11.Text = row12[0x12].ToString();
                            this.textBox12.Text = row12[0x13].ToString();
                            // Columns 20 (lingkou2) and 21 (yuanfa) are copied as stored in kg
                            // mode. Otherwise lingkou2 is divided by 1000 only when wulianxiao is
                            // 重量, while yuanfa is always divided, so 30000 shows as 30.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                this.textBox2.Text = row12[0x14].ToString();
                                this.textBox6.Text = row12[0x15].ToString();
                            }
                            else
                            {
                                if (Form1denglu.main.wulianxiao == "重量")
                                {
                                    this.textBox2.Text = (double.Parse(row12[0x14].ToString()) / 1000.0).ToString();
                                }
                                else
                                {
                                    this.textBox2.Text = row12[0x14].ToString();
                                }
                                this.textBox6.Text = (double.Parse(row12[0x15].ToString()) / 1000.0).ToString();
                            }
                            // Columns 22 to 24 go, in order, to the zidingliushui label and to the
                            // pzyichang and ycxinxi fields.
                            this.zidingliushui.Text = row12[0x16].ToString();
                            this.pzyichang = row12[0x17].ToString();
                            this.ycxinxi = row12[0x18].ToString();
                            // bei3 behaves differently from the other lists: with its flag set to
                            // "1", the value is added and selected even when it is empty.
                            if (this.comboBox7.Text.Trim().Length == 0)
                            {
                                if (Form1denglu.main.bei3xiala == "1")
                                {
                                    this.comboBox7.Items.Remove(row12[0x19].ToString());
                                    this.comboBox7.Items.Add(row12[0x19].ToString());
                                    this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(row12[0x19].ToString());
                                }
                                else
                                {
                                    this.comboBox7.Text = row12[0x19].ToString();
                                }
                            }
                            // Column 26 (leixing) is not read. Column 27 (jinxiaoliushui) goes to
                            // jinxiaoneil and column 28 (tebiewenzi) to chazhangliushui.
                            this.jinxiaoneil.Text = row12[0x1b].ToString();
                            this.chazhangliushui.Text = row12[0x1c].ToString();
                            // tebieshu1 and tebieshu2 (columns 29 and 30) are parsed strictly, so
                            // a null value throws and the outer catch clears the form. Column 31
                            // is kept as yuanlaiyunfeidaxie.
                            this.tebieshu1 = double.Parse(row12[0x1d].ToString());
                            this.tebieshu2 = double.Parse(row12[30].ToString());
                            this.yuanlaiyunfeidaxie = row12[0x1f].ToString();
                            // With barcodes on, the stored tiaoma is reused. A stored "0" builds a
                            // new code instead: trimmed tiaomaqianzhui, today's date as six digits
                            // (yyMMdd), trimmed tiaomahouzhui, and then the tail of the record
                            // number.
                            if (Form1denglu.main.qiyongtiaoma == "1")
                            {
                                this.tiaomacode = row12["tiaoma"].ToString();
                                if (this.tiaomacode.Trim() == "0")
                                {
                                    // The tail starts at the index that kongge returns for the
                                    // record number, and every " 0" inside it is removed, so a
                                    // tail of " 0012" becomes "012" before it is trimmed and
                                    // appended.
                                    string str32 = this.liushuihaol.Text.Substring(kongge(this.liushuihaol.Text));
                                    str32 = str32.Replace(" 0", "");
                                    this.tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + str32.Trim();
                                }
                            }
                            // With maopiriqi set to "11" and shipin set to "1", diaoqutupian on
                            // the main form gets the record number and "pi". The "pz" branch
                            // passes "mao" instead.
                            if ((Form1denglu.main.maopiriqi == "11") && (Form1denglu.main.shipin == "1"))
                            {
                                Form1denglu.main.diaoqutupian(this.liushuihaol.Text, "pi");
                            }

                            // In danshuang mode "2", tebieshu2 values 1 to 4 show as circled
                            // digits in label7. Any other value, including 0 or a fraction such as
                            // 1.5, blanks the label.
                            if (Form1denglu.main.danshuang == "2")
                            {
                                if (this.tebieshu2 == 1.0)
                                {
                                    this.label7.Text = "①";
                                }
                                else if (this.tebieshu2 == 2.0)
                                {
                                    this.label7.Text = "②";
                                }
                                else if (this.tebieshu2 == 3.0)
                                {
                                    this.label7.Text = "③";
                                }
                                else if (this.tebieshu2 == 4.0)
                                {
                                    this.label7.Text = "④";
                                }
                                else
                                {
                                    this.label7.Text = "";
                                }

                            }
                            // Zeros stored for zhefangxishu, the price and fangliang are shown as
                            // empty boxes rather than "0".
                            try
                            {
                                if (this.textBox11.Text.Trim() == "0")
                                {
                                    this.textBox11.Text = "";
                                }
                                if (this.textBox4.Text.Trim() == "0")
                                {
                                    this.textBox4.Text = "";
                                }
                                if (this.textBox12.Text.Trim() == "0")
                                {
                                    this.textBox12.Text = "";
                                }
                                // The tare time is shown in the yyyy-MM-dd HH:mm:ss pattern. The
                                // catch falls back to the current time if formatting fails.
                                this.pizhongshijianl.Text = time3.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            catch
                            {
                                this.pizhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            // Once a tare record has been loaded, checkBox2 is unlocked and the
                            // main form's taoda is set to 填上毛重.
                            this.checkBox2.Enabled = true;
                            Form1denglu.main.taoda = "填上毛重";

                                // When the record carries a card number longer than four trimmed
                                // characters, the card holder is looked up in chechehao. Failures
                                // here are swallowed and do not clear the form.
                                try
                                {
                                    string str23 = row12["kahao"].ToString();
                                    if (str23.Trim().Length > 4)
                                    {
                                        str24 = "select xingming,dizhi,tupian from chechehao where kahao='" + str23.Replace("'", "''") + "'";
                                        datatable17 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str24);
                                        foreach (DataRow row17 in datatable17.Rows)
                                        {
                                            // Only neidao modes "33", "44" and "55" show the
                                            // holder: the name plus at most the first 15
                                            // characters of dizhi, so a 20-character address is
                                            // cut to 15.
                                            if (((Form1denglu.main.qiyongneidao == "33") || (Form1denglu.main.qiyongneidao == "44")) || (Form1denglu.main.qiyongneidao == "55"))
                                            {
                                                // path is cleared first. When tupian is null, no
                                                // file is written and loading "" throws; the catch
                                                // swallows that after the name label is already
                                                // visible, leaving the earlier picture in place.
                                                path = "";
                                                if (row17["dizhi"].ToString().Trim().Length > 15)
                                                {
                                                    this.label10.Text = row17["xingming"].ToString() + " " + Convert.ToString(row17["dizhi"]).Substring(0, 15);
                                                }
                                                else
                                                {
                                                    this.label10.Text = row17["xingming"].ToString() + " " + Convert.ToString(row17["dizhi"]);
                                                }
                                                this.label10.Visible = true;
                                                if (row17["tupian"] != DBNull.Value)
                                                {
                                                    buffer = (byte[])row17["tupian"];
                                                    path = Application.StartupPath + @"\temp\123.bmp";
                                                    // Both image objects are disposed before the file is
                                                    // deleted, because an image from Image.FromFile
                                                    // keeps its file locked while it lives, and deleting
                                                    // a locked file would throw.
                                                    if (showPicture != null)
                                                    {
                                                        showPicture.Dispose();
                                                    }
                                                    if (pictureBox2.Image != null)
                                                    {
                                                        pictureBox2.Image.Dispose();
                                                    }
                                                    if (System.IO.File.Exists(path))
                                                    {
                                                        System.IO.File.Delete(path);
                                                    }
                                                    // The raw bytes are written unchanged and then read
                                                    // back with Image.FromFile, so the stored column
                                                    // must hold an image format that GDI+ can open.
                                                    System.IO.FileStream stream = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                                                    stream.Write(buffer, 0, buffer.Length);
                                                    stream.Flush();
                                                    stream.Close();
                                                }
                                                // showPicture keeps a reference to the loaded image
                                                // so that the next photo block can dispose it before
                                                // reusing the same temp file.
                                                showPicture = Image.FromFile(path);
                                                this.pictureBox2.Image = showPicture;
                                                this.pictureBox2.Visible = true;
                                                this.panel6.Visible = true;
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                }
                        }
                        // The clock warning is shown once, after the loop, not once per row.
                        if (riqitishi.Length > 0)
                        {
                            MessageBox.Show(riqitishi, "［二次称重限制提示］");
                        }
                    }
                    catch
                    {
                        // Any error in the open-record load clears everything filled so far,
                        // including values from the lab lookup and yuzhuang.
                        this.qingchu();
                    }
                        // When no open record set a number, the chechehao rows for this plate are
                        // used as a fallback. The query runs outside the inner try, so its failure
                        // reaches the outer catch and clears the form.
                        if (this.liushuihaol.Text.Trim().Length == 0)
                        {
                            str30 = "select * from chechehao where chehao = '" + str3.Trim().Replace("'", "''") + "' ";
                            datatable23 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str30);
                            try
                            {
                            // Each chechehao row is applied in turn. Guarded combo boxes keep the
                            // first value, while the labels and times end with the last row's
                            // values.
                            foreach (DataRow row23 in datatable23.Rows)
                            {
                                if (this.comboBox3.Text.Trim().Length == 0)
                                {
                                    if ((Form1denglu.main.danweixiala == "1") && (row23["danwei"].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox3.Items.Remove(row23["danwei"].ToString());
                                        this.comboBox3.Items.Add(row23["danwei"].ToString());
                                        this.comboBox3.SelectedIndex = this.comboBox3.Items.IndexOf(row23["danwei"].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox3.Text = row23["danwei"].ToString();
                                    }
                                }
                                // pizhongsibang and the tare time are taken from every row. Goods
                                // fields are filled only while still empty.
                                this.pizhongsibangl.Text = row23["pizhongsibang"].ToString();
                                if (Form1denglu.main.qiyongshurupizhong == "1")
                                {
                                    this.textBox1.Text = this.textBox1.Text;
                                }   
                                // An empty or invalid pizhongshijian throws here. The inner catch
                                // then skips the rest of this row and any later rows, without
                                // clearing the form.
                                this.pizhongshijianl.Text = Convert.ToDateTime(row23["pizhongshijian"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");
                                // A liushuihao containing 预存 is adopted as this weighing's record
                                // number in four places, and its pizhong becomes the tare. The
                                // memory lookup that follows still runs, because it also accepts
                                // 预存 numbers.
                                if (row23["liushuihao"].ToString().Contains("预存"))
                                {
                                    this.liushuihaol.Text = row23["liushuihao"].ToString();
                                    this.chazhangliushui.Text = this.liushuihaol.Text;
                                    this.zidingliushui.Text = this.liushuihaol.Text;
                                    this.jinxiaoneil.Text = this.liushuihaol.Text;
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        this.textBox1.Text = row23["pizhong"].ToString();
                                    }
                                    else
                                    {
                                        // Outside kg mode the stored tare is divided by 1000, so
                                        // 8000 shows as 8.
                                        num7 = double.Parse(row23["pizhong"].ToString()) / 1000.0;
                                        this.textBox1.Text = num7.ToString();
                                    }
                                }
                                if (this.comboBox2.Text.Trim().Length == 0)
                                {
                                    if ((Form1denglu.main.pinmingxiala == "1") && (row23["pinming"].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox2.Items.Remove(row23["pinming"].ToString());
                                        this.comboBox2.Items.Add(row23["pinming"].ToString());
                                        this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(row23["pinming"].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox2.Text = row23["pinming"].ToString();
                                    }
                                }
                                if (this.comboBox5.Text.Trim().Length == 0)
                                {
                                    if ((Form1denglu.main.bei1xiala == "1") && (row23["bei1"].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox5.Items.Remove(row23["bei1"].ToString());
                                        this.comboBox5.Items.Add(row23["bei1"].ToString());
                                        this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(row23["bei1"].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox5.Text = row23["bei1"].ToString();
                                    }
                                }
                                // Data from chechehao carries no fee values, so label39 is set to
                                // "0" here and label38 a little further down.
                                this.label39.Text = "0";
                                if (this.comboBox4.Text.Trim().Length == 0)
                                {
                                    if ((Form1denglu.main.guigexiala == "1") && (row23["guige"].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox4.Items.Remove(row23["guige"].ToString());
                                        this.comboBox4.Items.Add(row23["guige"].ToString());
                                        this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(row23["guige"].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox4.Text = row23["guige"].ToString();
                                    }
                                }
                                if (this.comboBox6.Text.Trim().Length == 0)
                                {
                                    if ((Form1denglu.main.bei2xiala == "1") && (row23["bei2"].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox6.Items.Remove(row23["bei2"].ToString());
                                        this.comboBox6.Items.Add(row23["bei2"].ToString());
                                        this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(row23["bei2"].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox6.Text = row23["bei2"].ToString();
                                    }
                                }
                                // The card number is kept only when it is longer than two
                                // characters; the "pz" fallback needs more than three trimmed
                                // characters. shuaguozheng is set true together with lab_kahao.
                                if ((Form1denglu.main.qiyongneidao != "0") && (row23["kahao"].ToString().Length > 2))
                                {
                                    this.lab_kahao.Text = row23["kahao"].ToString();
                                    shuaguozheng = true;
                                }
                                try
                                {
                                    // These are the same neidao modes as above. The name and
                                    // address come straight from this chechehao row, with no
                                    // second query by card number.
                                    if (((Form1denglu.main.qiyongneidao == "33") || (Form1denglu.main.qiyongneidao == "44")) || (Form1denglu.main.qiyongneidao == "55"))
                                    {
                                        // str31 stays empty without a photo, so Image.FromFile
                                        // throws into the swallowing catch, just as in the card
                                        // lookup above.
                                        str31 = "";
                                        if (row23["dizhi"].ToString().Trim().Length > 15)
                                        {
                                            this.label10.Text = row23["xingming"].ToString() + " " + Convert.ToString(row23["dizhi"]).Substring(0, 15);
                                        }
                                        else
                                        {
                                            this.label10.Text = row23["xingming"].ToString() + " " + Convert.ToString(row23["dizhi"]);
                                        }
                                        this.label10.Visible = true;
                                        if (row23["tupian"] != DBNull.Value)
                                        {
                                            buffer3 = (byte[])row23["tupian"];
                                            str31 = Application.StartupPath + @"\temp\123.bmp";
                                            if (showPicture != null)
                                            {
                                                showPicture.Dispose();
                                            }
                                            if (this.pictureBox2.Image != null)
                                            {
                                                this.pictureBox2.Image.Dispose();
                                            }
                                            if (System.IO.File.Exists(str31))
                                            {
                                                System.IO.File.Delete(str31);
                                            }
                                            System.IO.FileStream stream3 = new System.IO.FileStream(str31, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                                            stream3.Write(buffer3, 0, buffer3.Length);
                                            stream3.Flush();
                                            stream3.Close();
                                        }
                                        showPicture = Image.FromFile(str31);
                                        this.pictureBox2.Image = showPicture;
                                        this.pictureBox2.Visible = true;
                                        this.panel6.Visible = true;
                                    }
                                }
                                catch
                                {
                                }
                                // chechehao supplies no tebieshu values, so both are zeroed and
                                // yuanlaiyunfeidaxie is emptied.
                                this.tebieshu1 = 0.0;
                                this.tebieshu2 = 0.0;
                                this.yuanlaiyunfeidaxie = "";
                                if (!(Form1denglu.main.danshuang != "2"))
                                {
                                    if (this.tebieshu2 == 1.0)
                                    {
                                        this.label7.Text = "①";
                                    }
                                    else if (this.tebieshu2 == 2.0)
                                    {
                                        this.label7.Text = "②";
                                    }
                                    else if (this.tebieshu2 == 3.0)
                                    {
                                        this.label7.Text = "③";
                                    }
                                    else if (this.tebieshu2 == 4.0)
                                    {
                                        this.label7.Text = "④";
                                    }
                                    else
                                    {
                                        this.label7.Text = "";
                                    }
                                }
                                else
                                {
                                    this.label7.Text = "";
                                }
                                this.label38.Text = "0";
                                this.checkBox2.Enabled = true;
                                // label45 and chazhangliushui copy the record number, which stays
                                // empty unless a 预存 row was adopted.
                                this.label45.Text = this.liushuihaol.Text;
                                this.chazhangliushui.Text = this.liushuihaol.Text;
                                try
                                {
                                    if (this.textBox11.Text.Trim() == "0")
                                    {
                                        this.textBox11.Text = "";
                                    }
                                    if (this.textBox4.Text.Trim() == "0")
                                    {
                                        this.textBox4.Text = "";
                                    }
                                    if (this.textBox12.Text.Trim() == "0")
                                    {
                                        this.textBox12.Text = "";
                                    }
                                    // diaoqutupian is called here even when the record number is
                                    // empty.
                                    if ((Form1denglu.main.maopiriqi == "11") && (Form1denglu.main.shipin == "1"))
                                    {
                                        Form1denglu.main.diaoqutupian(this.liushuihaol.Text, "pi");
                                    }
                                }
                                catch
                                {
                                }
                                Form1denglu.main.taoda = "填上毛重";
                            }
                            }
                            catch
                            {
                            }
                        }
                }
                catch
                {
                    // Any error that escapes the open-record block, including one from the
                    // chechehao query, clears the form.
                    this.qingchu();
                }
                // When no record was found, or only a 预存 one, the newest chengzhong row for the
                // plate is used: ordered by maozhongshijian, with no wancheng filter. It supplies
                // the last gross weight and time and, optionally, remembered defaults.
                if ((this.liushuihaol.Text.Trim().Length == 0) || this.liushuihaol.Text.Contains("预存"))
                {
                    try
                    {
                        // Indexes follow this list: 0 maozhong, 1 maozhongshijian, 2 danjia, 3
                        // danwei, 4 guige, 5 bei1, 6 bei2, 7 pinming, 10 bei3 and 11 zhefangxishu.
                        string cmdText = "select top 1 maozhong,maozhongshijian,danjia,danwei,guige,bei1,bei2,pinming,liushuihao,zidingliushui,bei3,zhefangxishu,leijicheci";
                        cmdText = cmdText + " from chengzhong where chehao= '" + (this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim()).Replace("'", "''") + "'  ";
                        cmdText += " order by maozhongshijian desc ";

                        datatable15 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cmdText);
                        // top 1 returns at most one row, so this loop body runs once or not at
                        // all.
                        foreach (DataRow row15 in datatable15.Rows)
                        {
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                // label29 shows the weight with its unit: 49000 becomes "49000kg"
                                // in kg mode and "49吨" otherwise.
                                this.label29.Text = row15[0].ToString() + "kg";
                            }
                            else
                            {
                                num11 = double.Parse(row15[0].ToString()) / 1000.0;
                                this.label29.Text =  num11.ToString() + "吨";
                            }
                            // A null or invalid maozhongshijian throws here, and the swallowing
                            // catch skips the remaining defaults.
                            DateTime time15 = DateTime.Parse(row15[1].ToString());
                            this.label31.Text = time15.ToString("yyyy-MM-dd HH:mm:ss");
                            // shangcipiliu and shangcizidingliu keep the previous record's two
                            // numbers for use outside this method.
                            this.shangcipiliu = row15["liushuihao"].ToString();
                            this.shangcizidingliu = row15["zidingliushui"].ToString();
                            // Remembered defaults apply only when zidongjiyi is "1" and no lab
                            // record was found.
                            if ((Form1denglu.main.zidongjiyi == "1") && (this.huayanlishui.Trim().Length == 0))
                            {
                                // danjiaxiao "11" copies the old price even over an existing one.
                                // Each field below needs its own "11" flag and is filled only
                                // while empty.
                                if (Form1denglu.main.danjiaxiao == "11")
                                {
                                    this.textBox4.Text = row15[2].ToString();
                                }
                                if ((Form1denglu.main.danweixiao == "11") && (this.comboBox3.Text.Trim().Length == 0))
                                {
                                    if ((Form1denglu.main.danweixiala == "1") && (row15[3].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox3.Items.Remove(row15[3].ToString());
                                        this.comboBox3.Items.Add(row15[3].ToString());
                                        this.comboBox3.SelectedIndex = this.comboBox3.Items.IndexOf(row15[3].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox3.Text = row15[3].ToString();
                                    }
                                }
                                // pinmingnei gates column 4 (guige) into comboBox4, and danweinei
                                // gates column 5 (bei1) into comboBox5.
                                if ((Form1denglu.main.pinmingnei == "11") && (this.comboBox4.Text.Trim().Length == 0))
                                {
                                    if ((Form1denglu.main.guigexiala == "1") && (row15[4].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox4.Items.Remove(row15[4].ToString());
                                        this.comboBox4.Items.Add(row15[4].ToString());
                                        this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(row15[4].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox4.Text = row15[4].ToString();
                                    }
                                }
                                if ((Form1denglu.main.danweinei == "11") && (this.comboBox5.Text.Trim().Length == 0))
                                {
                                    if ((Form1denglu.main.bei1xiala == "1") && (row15[5].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox5.Items.Remove(row15[5].ToString());
                                        this.comboBox5.Items.Add(row15[5].ToString());
                                        this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(row15[5].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox5.Text = row15[5].ToString();
                                    }
                                }
                                // yuanfanei gates column 6 (bei2) into comboBox6, and pinmingxiao
                                // gates column 7 (pinming) into comboBox2.
                                if ((Form1denglu.main.yuanfanei == "11") && (this.comboBox6.Text.Trim().Length == 0))
                                {
                                    if ((Form1denglu.main.bei2xiala == "1") && (row15[6].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox6.Items.Remove(row15[6].ToString());
                                        this.comboBox6.Items.Add(row15[6].ToString());
                                        this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(row15[6].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox6.Text = row15[6].ToString();
                                    }
                                }
                                if ((Form1denglu.main.pinmingxiao == "11") && (this.comboBox2.Text.Trim().Length == 0))
                                {
                                    if ((Form1denglu.main.pinmingxiala == "1") && (row15[7].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox2.Items.Remove(row15[7].ToString());
                                        this.comboBox2.Items.Add(row15[7].ToString());
                                        this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(row15[7].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox2.Text = row15[7].ToString();
                                    }
                                }
                                // yuanfaxiao gates column 10 (bei3) into comboBox7. With its list
                                // flag on, even an empty value is added and selected.
                                if ((Form1denglu.main.yuanfaxiao == "11") && (this.comboBox7.Text.Trim().Length == 0))
                                {
                                    if (Form1denglu.main.bei3xiala == "1")
                                    {
                                        this.comboBox7.Items.Remove(row15[10].ToString());
                                        this.comboBox7.Items.Add(row15[10].ToString());
                                        this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(row15[10].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox7.Text = row15[10].ToString();
                                    }
                                }
                                // fangxixiao copies zhefangxishu from column 11 into textBox11,
                                // with no check on what the box already holds.
                                if (Form1denglu.main.fangxixiao == "11")
                                {
                                    this.textBox11.Text = row15[11].ToString();
                                }
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                // jiancepinpin runs when there is no record number, or when the price is empty or
                // zero. A non-numeric price makes double.Parse throw, and the catch then skips all
                // the enabling below as well as chexingjiance.
                try
                {
                    if (this.liushuihaol.Text.Trim().Length == 0)
                    {
                        this.jiancepinpin();
                    }
                    else if ((this.textBox4.Text.Trim().Length == 0) || (double.Parse(this.textBox4.Text.Trim()) == 0.0))
                    {
                        this.jiancepinpin();
                    }
                    this.textBox1.Enabled = true;
                    this.textBox2.Enabled = true;
                    this.textBox8.Enabled = true;
                    this.textBox11.Enabled = true;
                    this.textBox12.Enabled = true;
                    this.comboBox3.Enabled = true;
                    this.comboBox2.Enabled = true;
                    // canshu is applied after xiugaidanjia and decides textBox4 in the end. With
                    // xiugaidanjia "1" and canshu "0", textBox4 ends up disabled.
                    if (Form1denglu.main.xiugaidanjia == "1")
                    {
                        this.textBox4.Enabled = true;
                        this.textBox4.ReadOnly = false;
                    }
                    else
                    {
                        this.textBox4.Enabled = false;
                    }
                    if (Form1denglu.main.canshu == "1")
                    {
                        this.textBox4.Enabled = true;
                        this.textBox4.ReadOnly = false;
                        this.textBox11.Enabled = true;
                        this.textBox11.ReadOnly = false;
                    }
                    else
                    {
                        this.textBox4.Enabled = false;
                        this.textBox11.Enabled = false;
                    }
                    this.comboBox7.Enabled = true;
                    this.comboBox5.Enabled = true;
                    this.comboBox6.Enabled = true;
                    this.comboBox4.Enabled = true;
                    this.button10.Enabled = true;
                    this.button11.Enabled = true;
                    this.button12.Enabled = true;
                    this.button13.Enabled = true;
                    this.button14.Enabled = true;
                    this.button16.Enabled = true;
                    // chexingxuan is set true before chexingjiance is called, and any failure in
                    // that call is swallowed.
                    this.chexingxuan = true;
                    this.chexingjiance();
                }
                catch
                {
                }


                // The link lookup needs comboBox3 to have non-blank text and either qiyongguanlian
                // or qiyongyucunkuan to be "1".
                if (this.comboBox3.Text.Trim().Length > 0)
                {
                    if ((Form1denglu.main.qiyongguanlian == "1") || (Form1denglu.main.qiyongyucunkuan == "1"))
                    {
                        this.chakehuguanlian();
                    }
                }
                // The price check receives the current textBox4 text and "shangcidanjia". It needs
                // both comboBox2 and comboBox3 non-empty, measured on their untrimmed length.
                if (((Form1denglu.main.kehuliandanjia == "1") && (this.comboBox2.Text.Length > 0)) && (this.comboBox3.Text.Length > 0))
                {
                    this.jiancekehudanjia(this.textBox4.Text, "shangcidanjia");
                }
            }
            else if (this.maopi == "pz")
            {
                // In this branch the overload limit is loaded only when qiyongchaoxian is exactly
                // "3". The kg conversion is the same as in the "mz" branch.
                if (Form1denglu.main.qiyongchaoxian == "3")
                {
                    try
                    {
                        string str4 = "select shangxian from chaoxianxinxi where chehao= '" + (this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim()).Replace("'", "''") + "'";
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            this.chaoxianzhong = (double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, str4).ToString()) * 1000.0);
                        }
                        else
                        {
                            this.chaoxianzhong = double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, str4).ToString());
                        }
                    }
                    catch
                    {
                    }
                }
                // The lab lookup here needs qiyongxiaoshou to be "11". Otherwise it works as in
                // the "mz" branch, with the last matching row winning.
                if (Form1denglu.main.qiyongxiaoshou == "11")
                {
                    string str11 = "";
                    DateTime time6 = DateTime.Now;
                    if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        str11 = "select * from huayan where chehao='" + (this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim()).Replace("'", "''") + "' and biaoji='未过磅' and riqi between #" + time6.AddDays(-2.0) + "# and #" + time6 + "#";
                    }
                    else
                    {
                        str11 = "select * from huayan where chehao='" + (this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim()).Replace("'", "''") + "' and biaoji='未过磅' and riqi between '" + time6.AddDays(-2.0) + "' and '" + time6 + "'";
                    }
                    try
                    {
                        // Each row overwrites the goods fields and price, and huayanlishui keeps
                        // the lab number, which later suppresses the remembered defaults.
                        foreach (DataRow row6 in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str11).Rows)
                        {
                            this.comboBox2.Text = row6["pinming"].ToString();
                            this.huayanlishui = row6["liushuihao"].ToString();
                            this.label2.Text = this.huayanlishui;
                            this.label2.Location = new Point(0xb0, 12);
                            this.comboBox3.Text = row6["danwei"].ToString();
                            this.comboBox4.Text = row6["guige"].ToString();
                            this.comboBox5.Text = row6["bei1"].ToString();
                            this.comboBox6.Text = row6["bei2"].ToString();
                            this.comboBox7.Text = row6["bei3"].ToString();
                            if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    this.textBox5.Text = Convert.ToString(row6["kou1"]);
                                }
                                else
                                {
                                    this.textBox5.Text = Convert.ToString((double)(Convert.ToDouble(row6["kou1"]) / 1000.0));
                                }
                            }
                            else
                            {
                                this.textBox5.Text = Convert.ToString(row6["kou1"]);
                            }
                            this.textBox4.Text = Convert.ToString(row6["danjia"]);
                        }
                    }
                    catch
                    {
                    }
                }
                // Unlike the "mz" branch, the remembered defaults are read before the open record,
                // and also whenever quedingtishiR is "1". The newest row by pizhongshijian whose
                // wancheng is neither '4' nor '0' is used.
                if ((Form1denglu.main.quedingtishiR == "1") || (this.liushuihaol.Text.Trim().Length == 0))
                {
                    try
                    {
                        // Indexes follow this list: 0 pizhong, 1 pizhongshijian, 2 danjia, 3
                        // danwei, 4 guige, 5 bei1, 6 bei2, 7 pinming and 10 bei3.
                        string str12 = "select top 1 pizhong,pizhongshijian,danjia,danwei,guige,bei1,bei2,pinming,liushuihao,zidingliushui,bei3";
                        str12 = str12 + " from chengzhong where chehao= '" + (this.chehaoBox.Text.Trim() + this.textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng <> '4' and wancheng <> '0' ";

                        str12 += " order by pizhongshijian desc ";
                        

                        datatable20 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str12);
                        // label29 and label31 show the last tare weight and time, with 8000
                        // becoming "8吨" outside kg mode.
                        foreach (DataRow row20 in datatable20.Rows)
                        {
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                this.label29.Text = row20[0].ToString() + "kg";
                            }
                            else
                            {
                                num16 = double.Parse(row20[0].ToString()) / 1000.0;
                                this.label29.Text = num16.ToString() + "吨";
                            }
                            DateTime time10 = DateTime.Parse(row20[1].ToString());
                            this.label31.Text = time10.ToString("yyyy-MM-dd HH:mm:ss");
                            this.shangcipiliu = row20["liushuihao"].ToString();
                            this.shangcizidingliu = row20["zidingliushui"].ToString();
                            if ((Form1denglu.main.zidongjiyi == "1") && (this.huayanlishui.Trim().Length == 0))
                            {
                                if (Form1denglu.main.danjiaxiao == "11")
                                {
                                    this.textBox4.Text = row20[2].ToString();
                                }
                                // These fills have no empty-field check, so each one overwrites
                                // its field whenever its flag is "11".
                                if (Form1denglu.main.danweixiao == "11")
                                {
                                    if ((Form1denglu.main.danweixiala == "1") && (row20[3].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox3.Items.Remove(row20[3].ToString());
                                        this.comboBox3.Items.Add(row20[3].ToString());
                                        this.comboBox3.SelectedIndex = this.comboBox3.Items.IndexOf(row20[3].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox3.Text = row20[3].ToString();
                                    }
                                }
                                if (Form1denglu.main.pinmingnei == "11")
                                {
                                    if ((Form1denglu.main.guigexiala == "1") && (row20[4].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox4.Items.Remove(row20[4].ToString());
                                        this.comboBox4.Items.Add(row20[4].ToString());
                                        this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(row20[4].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox4.Text = row20[4].ToString();
                                    }
                                }
                                if (Form1denglu.main.danweinei == "11")
                                {
                                    if ((Form1denglu.main.bei1xiala == "1") && (row20[5].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox5.Items.Remove(row20[5].ToString());
                                        this.comboBox5.Items.Add(row20[5].ToString());
                                        this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(row20[5].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox5.Text = row20[5].ToString();
                                    }
                                }
                                if (Form1denglu.main.yuanfanei == "11")
                                {
                                    if ((Form1denglu.main.bei2xiala == "1") && (row20[6].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox6.Items.Remove(row20[6].ToString());
                                        this.comboBox6.Items.Add(row20[6].ToString());
                                        this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(row20[6].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox6.Text = row20[6].ToString();
                                    }
                                }
                                if (Form1denglu.main.pinmingxiao == "11")
                                {
                                    if ((Form1denglu.main.pinmingxiala == "1") && (row20[7].ToString().Trim().Length > 0))
                                    {
                                        this.comboBox2.Items.Remove(row20[7].ToString());
                                        this.comboBox2.Items.Add(row20[7].ToString());
                                        this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(row20[7].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox2.Text = row20[7].ToString();
                                    }
                                }
                                if (Form1denglu.main.yuanfaxiao == "11")
                                {
                                    if (Form1denglu.main.bei3xiala == "1")
                                    {
                                        this.comboBox7.Items.Remove(row20[10].ToString());
                                        this.comboBox7.Items.Add(row20[10].ToString());
                                        this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(row20[10].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox7.Text = row20[10].ToString();
                                    }
                                }
                            }
                        }

                    }
                    catch
                    {
                    }
                }
                // The open-record query mirrors the "mz" one, using maozhong columns and wancheng
                // '0'. The positions match, so index 3 is maozhong and 4 is maozhongshijian.
                string str13 = "select liushuihao,pinming,danwei,maozhong,maozhongshijian,maozhongsibang,lingkoupinming,lingkou,zhongliang,shijikouliang,shizhong,danjia,bei1,feiyong2,";
                str13 += "bei2,guige,feiyong,erpdouble,zhefangxishu,fangliang,lingkou2,yuanfa,zidingliushui,pizhongyichang,yichangxinxi,bei3,leixing,jinxiaoliushui,tebiewenzi,tebieshu1,";
                str13 += "tebieshu2,yunfeidaxie,tiaoma,kahao from chengzhong ";
                if (beijingshezhi == "√")
                {
                    str13 += " where " + Form1denglu.main.dangriziduan + " and  chehao = '" + str3.Trim().Replace("'", "''") + "' and wancheng='0' ";
                }
                else
                {
                    str13 += " where chehao = '" + str3.Trim().Replace("'", "''") + "' and wancheng='0' ";
                }
                if (str13.Length > 0)
                {
                    try
                    {
                        // This load runs after the remembered defaults, and most of its fills are
                        // unguarded, so the open record's product, customer, spec and remark
                        // values replace the remembered ones.
                        datatable21 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str13);
                        string riqitishi2 = "";
                        foreach (DataRow row21 in datatable21.Rows)
                        {
                            DateTime now3 = DateTime.Now;
                            DateTime time16 = DateTime.Parse(row21[4].ToString());
                            TimeSpan span = now3.Subtract(time16);
                            string str15 = span.TotalMinutes.ToString();
                            int num13 = 0;
                            span = now3.Subtract(time16);
                            // Whole minutes are cut from the text as in the "mz" branch, so 95.5
                            // gives 95 and an exact whole number without a dot throws.
                            int num14 = int.Parse(str15.Substring(num13, span.TotalMinutes.ToString().IndexOf(".")));
                            if (xianzhishijian != 0)
                            {
                                if (num14 < 0)
                                {
                                    riqitishi2 = "上次过磅时间：" + time16.ToString() + "！本次过磅时间" + now3.ToString() + "！  当前日期小于历史日期，不合逻辑！请不要随便更改系统日期！以免出现类似情况！";
                                    break;
                                }
                                if (num14 < xianzhishijian)
                                {
                                    this.xianzhixinxi = "该车号:上次过磅时间：" + time16.ToString() + "！本次过磅时间" + now3.ToString() + "！  " + xianzhishijian + "分钟内不允许二次称重!";
                                }
                            }
                            // Here the record number is set after the clock check. A break
                            // therefore leaves liushuihaol unchanged, and if it is still empty the
                            // chechehao fallback below runs.
                            this.liushuihaol.Text = row21[0].ToString();
                            if ((Form1denglu.main.pinmingxiala == "1") && (row21[1].ToString().Trim().Length > 0))
                            {
                                this.comboBox2.Items.Remove(row21[1].ToString());
                                this.comboBox2.Items.Add(row21[1].ToString());
                                this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(row21[1].ToString());
                            }
                            else
                            {
                                this.comboBox2.Text = row21[1].ToString();
                            }
                            if ((Form1denglu.main.danweixiala == "1") && (row21[2].ToString().Trim().Length > 0))
                            {
                                this.comboBox3.Items.Remove(row21[2].ToString());
                                this.comboBox3.Items.Add(row21[2].ToString());
                                this.comboBox3.SelectedIndex = this.comboBox3.Items.IndexOf(row21[2].ToString());
                            }
                            else
                            {
                                this.comboBox3.Text = row21[2].ToString();
                            }
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                // textBox8 takes the gross weight, with 49000 showing as 49
                                // outside kg mode. Columns 5 and 4 go to the maozhong sibang and
                                // time labels.
                                this.textBox8.Text = row21[3].ToString();
                            }
                            else
                            {
                                num12 = double.Parse(row21[3].ToString()) / 1000.0;
                                this.textBox8.Text = num12.ToString();
                            }
                            this.maozhongsibangl.Text = row21[5].ToString();
                            this.maozhongshijianl.Text = time16.ToString("yyyy-MM-dd HH:mm:ss");
                            this.comboBox1.Text = row21[6].ToString();
                            // lingkou follows the same unit rule as the "mz" branch: it is divided
                            // only outside kg mode and only with the 相加 formula.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                this.textBox5.Text = double.Parse(row21[7].ToString()).ToString();
                            }
                            else
                            {
                                if (Form1denglu.main.gongshikouzhong == "相加")
                                {
                                    this.textBox5.Text = (double.Parse(row21[7].ToString()) / 1000.0).ToString();
                                }
                                else
                                {
                                    this.textBox5.Text = double.Parse(row21[7].ToString()).ToString();
                                }
                            }
                            this.label38.Text = row21[10].ToString();
                            this.textBox4.Text = row21[11].ToString();
                            // The price snapshot now uses comboBox2 and comboBox3 as just set from
                            // this row, because those fills above are unguarded.
                            try
                            {
                                if (this.textBox4.Text.Trim().Length > 0)
                                {
                                    this.yiqiandanjia = double.Parse(this.textBox4.Text.Trim());
                                    this.yiqianpinming = this.comboBox2.Text.Trim();
                                    this.yiqiandanwei = this.comboBox3.Text.Trim();
                                }
                                else
                                {
                                    this.yiqianpinming = "";
                                    this.yiqiandanjia = 0.0;
                                    this.yiqiandanwei = "";
                                }
                            }
                            catch
                            {
                                this.yiqianpinming = "";
                                this.yiqiandanjia = 0.0;
                                this.yiqiandanwei = "";
                            }
                            if ((Form1denglu.main.bei1xiala == "1") && (row21[12].ToString().Trim().Length > 0))
                            {
                                this.comboBox5.Items.Remove(row21[12].ToString());
                                this.comboBox5.Items.Add(row21[12].ToString());
                                this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(row21[12].ToString());
                            }
                            else
                            {
                                this.comboBox5.Text = row21[12].ToString();
                            }
                            this.label39.Text = row21[13].ToString();
                            if ((Form1denglu.main.bei2xiala == "1") && (row21[14].ToString().Trim().Length > 0))
                            {
                                this.comboBox6.Items.Remove(row21[14].ToString());
                                this.comboBox6.Items.Add(row21[14].ToString());
                                this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(row21[14].ToString());
                            }
                            else
                            {
                                this.comboBox6.Text = row21[14].ToString();
                            }
                            if ((Form1denglu.main.guigexiala == "1") && (row21[15].ToString().Trim().Length > 0))
                            {
                                this.comboBox4.Items.Remove(row21[15].ToString());
                                this.comboBox4.Items.Add(row21[15].ToString());
                                this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(row21[15].ToString());
                            }
                            else
                            {
                                this.comboBox4.Text = row21[15].ToString();
                            }
                            // Columns 16 to 25 map exactly as in the "mz" branch, including the
                            // strict parse of erpdouble into dayincishu.
                            this.textBox9.Text = row21[0x10].ToString();
                            this.dayincishu = double.Parse(row21[0x11].ToString());
                            this.textBox11.Text = row21[0x12].ToString();
                            this.textBox12.Text = row21[0x13].ToString();
                            // Unit handling for lingkou2 and yuanfa matches the "mz" branch: only
                            // yuanfa is always divided outside kg mode.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                this.textBox2.Text = row21[0x14].ToString();
                                this.textBox6.Text = row21[0x15].ToString();
                            }
                            else
                            {
                                if (Form1denglu.main.wulianxiao == "重量")
                                {
                                    this.textBox2.Text = (double.Parse(row21[0x14].ToString()) / 1000.0).ToString();
                                }
                                else
                                {
                                    this.textBox2.Text = row21[0x14].ToString();
                                }
                                this.textBox6.Text = (double.Parse(row21[0x15].ToString()) / 1000.0).ToString();
                            }
                            this.zidingliushui.Text = row21[0x16].ToString();
                            this.pzyichang = row21[0x17].ToString();
                            this.ycxinxi = row21[0x18].ToString();
                            if (Form1denglu.main.bei3xiala == "1")
                            {
                                this.comboBox7.Items.Remove(row21[0x19].ToString());
                                this.comboBox7.Items.Add(row21[0x19].ToString());
                                this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(row21[0x19].ToString());
                            }
                            else
                            {
                                this.comboBox7.Text = row21[0x19].ToString();
                            }
                            this.jinxiaoneil.Text = row21[0x1b].ToString();
                            this.chazhangliushui.Text = row21[0x1c].ToString();
                            // The strict parse applies here too: a null tebieshu value throws and
                            // the outer catch clears the form.
                            this.tebieshu1 = double.Parse(row21[0x1d].ToString());
                            this.tebieshu2 = double.Parse(row21[30].ToString());
                            this.yuanlaiyunfeidaxie = row21[0x1f].ToString();
                            // The barcode is built as in the "mz" branch when the stored tiaoma is
                            // "0".
                            if (Form1denglu.main.qiyongtiaoma == "1")
                            {
                                this.tiaomacode = row21["tiaoma"].ToString();
                                if (this.tiaomacode.Trim() == "0")
                                {
                                    string str14 = this.liushuihaol.Text.Substring(kongge(this.liushuihaol.Text));
                                    str14 = str14.Replace(" 0", "");
                                    this.tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + str14.Trim();
                                }
                            }
                            // In this branch tebieshu1 drives label6 with the same circled digits
                            // for values 1 to 4.
                            if (Form1denglu.main.danshuang == "2")
                            {
                                if (this.tebieshu1 == 1.0)
                                {
                                    this.label6.Text = "①";
                                }
                                else if (this.tebieshu1 == 2.0)
                                {
                                    this.label6.Text = "②";
                                }
                                else if (this.tebieshu1 == 3.0)
                                {
                                    this.label6.Text = "③";
                                }
                                else if (this.tebieshu1 == 4.0)
                                {
                                    this.label6.Text = "④";
                                }
                                else
                                {
                                    this.label6.Text = "";
                                }
                            }
                            try
                            {
                                if (this.textBox11.Text.Trim() == "0")
                                {
                                    this.textBox11.Text = "";
                                }
                                if (this.textBox4.Text.Trim() == "0")
                                {
                                    this.textBox4.Text = "";
                                }
                                if (this.textBox12.Text.Trim() == "0")
                                {
                                    this.textBox12.Text = "";
                                }
                                // diaoqutupian is passed "mao" here, inside a catch that swallows
                                // its errors.
                                if ((Form1denglu.main.maopiriqi == "11") && (Form1denglu.main.shipin == "1"))
                                {
                                    Form1denglu.main.diaoqutupian(this.liushuihaol.Text, "mao");
                                }
                            }
                            catch
                            {
                            }

                            this.textBox8.Enabled = true;
                            this.checkBox2.Enabled = true;
                            // Once a gross-side record has been loaded, taoda becomes 填上皮重 and
                            // textBox8 stays enabled.
                            Form1denglu.main.taoda = "填上皮重";

                                // Card holder and photo are handled as in the "mz" branch, with
                                // the same four-character minimum on the card number.
                                try
                                {
                                    string str19 = row21["kahao"].ToString();
                                    if (str19.Trim().Length > 4)
                                    {
                                        str25 = "select xingming,dizhi,tupian from chechehao where kahao='" + str19.Replace("'", "''") + "'";
                                        datatable18 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str25);
                                        foreach (DataRow row18 in datatable18.Rows)
                                        {
                                            if (((Form1denglu.main.qiyongneidao == "33") || (Form1denglu.main.qiyongneidao == "44")) || (Form1denglu.main.qiyongneidao == "55"))
                                            {
                                                path = "";
                                                if (row18["dizhi"].ToString().Trim().Length > 15)
                                                {
                                                    this.label10.Text = row18["xingming"].ToString() + " " + Convert.ToString(row18["dizhi"]).Substring(0, 15);
                                                }
                                                else
                                                {
                                                    this.label10.Text = row18["xingming"].ToString() + " " + Convert.ToString(row18["dizhi"]);
                                                }
                                                this.label10.Visible = true;
                                                if (row18["tupian"] != DBNull.Value)
                                                {
                                                    buffer = (byte[])row18["tupian"];
                                                    path = Application.StartupPath + @"\temp\123.bmp";
                                                    if (showPicture != null)
                                                    {
                                                        showPicture.Dispose();
                                                    }
                                                    if (pictureBox2.Image != null)
                                                    {
                                                        pictureBox2.Image.Dispose();
                                                    }
                                                    if (System.IO.File.Exists(path))
                                                    {
                                                        System.IO.File.Delete(path);
                                                    }
                                                    System.IO.FileStream stream4 = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                                                    stream4.Write(buffer, 0, buffer.Length);
                                                    stream4.Flush();
                                                    stream4.Close();
                                                }
                                                showPicture = Image.FromFile(path);
                                                this.pictureBox2.Image = showPicture;
                                                this.pictureBox2.Visible = true;
                                                this.panel6.Visible = true;
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                }
                        }
                        // The clock warning is shown once after the loop, even when the loop
                        // stopped at a negative age.
                        if (riqitishi2.Length > 0)
                        {
                            MessageBox.Show(riqitishi2, "［二次称重限制提示］");
                        }
                    }
                    catch
                    {
                        // Errors in this load clear the form, as in the "mz" branch.
                        this.qingchu();
                    }
                }
                // With no open record, chechehao fills only empty goods fields and the card data.
                // Unlike the "mz" fallback, no 预存 number or times are taken. This query runs
                // outside any try, so a failure propagates out of shuruchehao.
                if (this.liushuihaol.Text.Trim().Length == 0)
                {
                    string str22 = "select * from chechehao where chehao = '" + str3.Trim().Replace("'", "''") + "'";
                    datatable22 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str22);
                    try
                    {
                    // The loop body has its own catch, which only stops filling and does not clear
                    // the form.
                    foreach (DataRow row22 in datatable22.Rows)
                    {
                        if (this.comboBox3.Text.Trim().Length == 0)
                        {
                            if ((Form1denglu.main.danweixiala == "1") && (row22["danwei"].ToString().Trim().Length > 0))
                            {
                                this.comboBox3.Items.Remove(row22["danwei"].ToString());
                                this.comboBox3.Items.Add(row22["danwei"].ToString());
                                this.comboBox3.SelectedIndex = this.comboBox3.Items.IndexOf(row22["danwei"].ToString());
                            }
                            else
                            {
                                this.comboBox3.Text = row22["danwei"].ToString();
                            }
                        }
                        if (this.comboBox2.Text.Trim().Length == 0)
                        {
                            if ((Form1denglu.main.pinmingxiala == "1") && (row22["pinming"].ToString().Trim().Length > 0))
                            {
                                this.comboBox2.Items.Remove(row22["pinming"].ToString());
                                this.comboBox2.Items.Add(row22["pinming"].ToString());
                                this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(row22["pinming"].ToString());
                            }
                            else
                            {
                                this.comboBox2.Text = row22["pinming"].ToString();
                            }
                        }
                        if (this.comboBox5.Text.Trim().Length == 0)
                        {
                            if ((Form1denglu.main.bei1xiala == "1") && (row22["bei1"].ToString().Trim().Length > 0))
                            {
                                this.comboBox5.Items.Remove(row22["bei1"].ToString());
                                this.comboBox5.Items.Add(row22["bei1"].ToString());
                                this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(row22["bei1"].ToString());
                            }
                            else
                            {
                                this.comboBox5.Text = row22["bei1"].ToString();
                            }
                        }
                        if (this.comboBox4.Text.Trim().Length == 0)
                        {
                            if ((Form1denglu.main.guigexiala == "1") && (row22["guige"].ToString().Trim().Length > 0))
                            {
                                this.comboBox4.Items.Remove(row22["guige"].ToString());
                                this.comboBox4.Items.Add(row22["guige"].ToString());
                                this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(row22["guige"].ToString());
                            }
                            else
                            {
                                this.comboBox4.Text = row22["guige"].ToString();
                            }
                        }
                        if (this.comboBox6.Text.Trim().Length == 0)
                        {
                            if ((Form1denglu.main.bei2xiala == "1") && (row22["bei2"].ToString().Trim().Length > 0))
                            {
                                this.comboBox6.Items.Remove(row22["bei2"].ToString());
                                this.comboBox6.Items.Add(row22["bei2"].ToString());
                                this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(row22["bei2"].ToString());
                            }
                            else
                            {
                                this.comboBox6.Text = row22["bei2"].ToString();
                            }
                        }
                        // Here the card number needs more than three trimmed characters before
                        // lab_kahao and shuaguozheng are set.
                        if ((Form1denglu.main.qiyongneidao != "0") && (row22["kahao"].ToString().Trim().Length > 3))
                        {
                            this.lab_kahao.Text = row22["kahao"].ToString();
                            shuaguozheng = true;
                        }
                        try
                        {
                            if (((Form1denglu.main.qiyongneidao == "33") || (Form1denglu.main.qiyongneidao == "44")) || (Form1denglu.main.qiyongneidao == "55"))
                            {
                                if (row22["dizhi"].ToString().Trim().Length > 15)
                                {
                                    this.label10.Text = row22["xingming"].ToString() + " " + Convert.ToString(row22["dizhi"]).Substring(0, 15);
                                }
                                else
                                {
                                    this.label10.Text = row22["xingming"].ToString() + " " + Convert.ToString(row22["dizhi"]);
                                }
                                this.label10.Visible = true;
                                // str26 stays empty when there is no photo, so the load throws
                                // into the swallowing catch and the name label stays visible.
                                str26 = "";
                                if (row22["tupian"] != DBNull.Value)
                                {
                                    buffer = (byte[])row22["tupian"];
                                    str26 = Application.StartupPath + @"\temp\123.bmp";
                                    if (showPicture != null)
                                    {
                                        showPicture.Dispose();
                                    }
                                    if (pictureBox2.Image != null)
                                    {
                                        pictureBox2.Image.Dispose();
                                    }
                                    if (System.IO.File.Exists(str26))
                                    {
                                        System.IO.File.Delete(str26);
                                    }
                                    System.IO.FileStream stream5 = new System.IO.FileStream(str26, System.IO.FileMode.Create, System.IO.FileAccess.Write);
                                    stream5.Write(buffer, 0, buffer.Length);
                                    stream5.Flush();
                                    stream5.Close();
                                }
                                showPicture = Image.FromFile(str26);
                                this.pictureBox2.Image = showPicture;
                                this.pictureBox2.Visible = true;
                                this.panel6.Visible = true;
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
                }
                // Enabling works as in the "mz" branch: jiancepinpin runs for a missing record or
                // a zero price, and a non-numeric price skips everything that follows in this try.
                try
                {
                    if (this.liushuihaol.Text.Trim().Length == 0)
                    {
                        this.jiancepinpin();
                    }
                    else if ((this.textBox4.Text.Trim().Length == 0) || (double.Parse(this.textBox4.Text.Trim()) == 0.0))
                    {
                        this.jiancepinpin();
                    }
                    this.textBox8.Enabled = true;
                    this.textBox1.Enabled = true;
                    this.textBox2.Enabled = true;
                    this.textBox11.Enabled = true;
                    this.textBox12.Enabled = true;
                    this.comboBox3.Enabled = true;
                    this.comboBox2.Enabled = true;
                    this.comboBox5.Enabled = true;
                    this.comboBox6.Enabled = true;
                    this.comboBox4.Enabled = true;
                    this.comboBox7.Enabled = true;
                    this.button10.Enabled = true;
                    this.button11.Enabled = true;
                    this.button12.Enabled = true;
                    this.button13.Enabled = true;
                    this.button14.Enabled = true;
                    this.button16.Enabled = true;
                    // As in the "mz" branch, canshu is checked last and overrides xiugaidanjia for
                    // textBox4.
                    if (Form1denglu.main.xiugaidanjia == "1")
                    {
                        this.textBox4.Enabled = true;
                        this.textBox4.ReadOnly = false;
                    }
                    else
                    {
                        this.textBox4.Enabled = false;
                    }
                    if (Form1denglu.main.canshu == "1")
                    {
                        this.textBox4.Enabled = true;
                        this.textBox4.ReadOnly = false;
                        this.textBox11.Enabled = true;
                        this.textBox11.ReadOnly = false;
                    }
                    else
                    {
                        this.textBox4.Enabled = false;
                        this.textBox11.Enabled = false;
                    }
                    this.chexingxuan = true;
                    this.chexingjiance();
                }
                catch
                {
                }
                // The customer link check and the price check run under the same conditions as in
                // the "mz" branch.
                if (this.comboBox3.Text.Trim().Length > 0)
                {
                    if ((Form1denglu.main.qiyongguanlian == "1") || (Form1denglu.main.qiyongyucunkuan == "1"))
                    {
                        this.chakehuguanlian();
                    }
                }
                if (((Form1denglu.main.kehuliandanjia == "1") && (this.comboBox2.Text.Length > 0)) && (this.comboBox3.Text.Length > 0))
                {
                    this.jiancekehudanjia(this.textBox4.Text, "shangcidanjia");
                }
            }
            // cheche is emptied and shougongxiala is reset after any plate that passed the length
            // test, whichever branch ran.
            this.cheche = "";
            this.shougongxiala = false;
        }
        else
        {
            // Input that is too short only clears the form; any error from qingchu is swallowed.
            try
            {
                this.qingchu();
            }
            catch
            {
            }
        }
    }
#endregion

}
}
