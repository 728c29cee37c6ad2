using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Linq.Expressions;

namespace JALBELIO
{
    public partial class Liangshi : ImeForm
    {
        //判断车号正确 (taken from Ellanor's shuruchehao, adapted to this screen's controls)
        public void shuruchehao()
        {
            // The plate length is turned into a string and parsed back, so the branches below
            // compare plain character counts, for example 7 for a seven-character plate.
            string shuzucouch;
            shuzucouch = textBox3.Text.Length.ToString();

            // An eight- or nine-character plate with bei6jin "11" and zhuanzhang "1" leaves the
            // method here. Nothing is cleared and no field is unlocked.
            if (int.Parse(shuzucouch) == 8 || int.Parse(shuzucouch) == 9)
            {
                if (Form1denglu.main.bei6jin == "11" && Form1denglu.main.zhuanzhang == "1")
                {
                    return;
                }
            }

            // A plate shorter than chehaozuishao clears the form and stops, unless the prefix box
            // holds "牛". Any exception from the clear is swallowed, so a short plate never raises
            // out of this method.
            if (int.Parse(shuzucouch) < Form1denglu.main.chehaozuishao && !(chehaoBox.Text == "牛"))
            {
                try
                {
                    // Clearing here has no retry; the early return below runs whether or not
                    // qingchu succeeded.
                    qingchu();
                }
                catch
                {
                }

                return;
            }
            else
            {
                // Every lookup below fills only fields that are empty, so the form is cleared
                // first; otherwise values left from the previous truck would block the new ones.
                qingchu();
                // With lingkou enabled and the 相乘 formula, the lingkou box needs a value. Its
                // first list item is the default.
                if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.gongshikouzhong == "相乘")
                {
                    try
                    {
                        // Items[0] throws when the list is empty. The catch leaves the box blank
                        // in that case.
                        if (this.comboBox1.Text.Trim().Length == 0)
                        {
                            comboBox1.Text = comboBox1.Items[0].ToString();
                        }
                    }
                    catch
                    {
                    }
                }
                // From here on the entry controls are unlocked for both weighing branches. Each
                // branch unlocks more controls near its end.
                this.textBox43.ReadOnly = false;
                this.textBox37.ReadOnly = false;
                // textBox39 stays read-only when kou1xiao is "11". The same setting guards its
                // Enabled state in both branches below.
                if (Form1denglu.main.kou1xiao != "11")
                {
                    this.textBox39.ReadOnly = false;
                }
                this.textBox41.ReadOnly = false;
                this.textBox2.ReadOnly = false;
                this.textBox6.ReadOnly = false;
                this.textBox7.ReadOnly = false;
                this.textBox1.ReadOnly = false;
                this.textBox8.ReadOnly = false;
                this.textBox4.ReadOnly = false;
                this.textBox12.ReadOnly = false;
                this.textBox11.ReadOnly = false;
                this.textBox9.ReadOnly = false;
                this.textBox5.ReadOnly = false;
                this.textBox6.Enabled = true;
                this.textBox7.Enabled = true;
                this.textBox5.Enabled = true;
                this.comboBox1.Enabled = true;
                label21.BackColor = System.Drawing.Color.PaleGreen;
                label22.BackColor = System.Drawing.Color.PaleGreen;
                label23.BackColor = System.Drawing.Color.PaleGreen;

                string shouji;
                // shouji is the full plate, prefix plus number. Queries trim it and double its
                // single quotes before putting it into SQL.
                shouji = chehaoBox.Text.Trim() + textBox3.Text;
                button4.Enabled = true;
                button4.BackColor = System.Drawing.Color.PaleGreen;
                button6.BackColor = System.Drawing.Color.Transparent;
                // maopi decides which record is sought. "mz" looks for a record that has its tare
                // and waits for the gross; "pz" looks for one that has its gross and waits for the
                // tare. Any other value skips both branches and only runs the tail of the method.
                if (maopi == "mz")
                {
                    textBox8.Enabled = true;
                    //毛重过磅
                    if (Form1denglu.main.qiyongchaoxian != "0")
                    {
                        //先获取上限值。可以重新自动获取上限
                        string cha;
                        // Doubling single quotes keeps a quote typed in the plate from ending the
                        // SQL literal early.
                        cha = "select shangxian from chaoxianxinxi where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "'";
                        DataTable dcha = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cha);

                        // If several rows match, the last one wins. If none match, chaoxianzhong
                        // keeps whatever value it already had.
                        foreach (DataRow drcha in dcha.Rows)
                        {
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                // In kg mode the stored limit is scaled by 1000, for example 49
                                // becomes 49000.
                                chaoxianzhong = double.Parse(drcha[0].ToString()) * 1000;
                            }
                            else
                            {
                                chaoxianzhong = double.Parse(drcha[0].ToString());
                            }
                        }
                    }
                    // The lab-order lookup runs when qiyongxiaoshou is anything but "0". The pz
                    // branch below requires exactly "11".
                    if (Form1denglu.main.qiyongxiaoshou != "0")
                    {
                        string sel_huayan = "";
                        DateTime dt = DateTime.Now;
                        // The Jet OLE DB provider needs # around date literals; other providers
                        // get quoted strings. Both forms print DateTime with the current culture.
                        if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                        {
                            // Only lab orders marked 未过磅 from the last two days up to now are
                            // taken. For example, a query run at 10:00 covers 10:00 two days
                            // earlier to 10:00 now.
                            sel_huayan = "select * from huayan where chehao='" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and biaoji='未过磅' and riqi between #" + dt.AddDays(-2) + "# and #" + dt + "#";
                        }
                        else
                        {
                            sel_huayan = "select * from huayan where chehao='" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and biaoji='未过磅' and riqi between '" + dt.AddDays(-2) + "' and '" + dt + "'";
                        }

                        // Any failure in the lab-order read, such as a null in kou1 or yuanfa,
                        // stops filling from that row. Fields already set stay set.
                        try
                        {
                            DataTable dahuayan = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sel_huayan);
                            // Lab-order values are written unconditionally, and a later row
                            // overwrites an earlier one. The sources read after this one fill only
                            // fields still empty, so a lab order takes precedence over them.
                            foreach (DataRow darhd in dahuayan.Rows)
                            {
                                this.comboBox2.Text = darhd["pinming"].ToString();
                                // huayanlishui being non-empty later switches off the last-trip
                                // memory fill, so a lab order is not overwritten by older habits.
                                this.huayanlishui = darhd["liushuihao"].ToString();
                                label2.Text = huayanlishui;
                                label2.Location = new System.Drawing.Point(180, 19);
                                this.comboBox3.Text = darhd["danwei"].ToString();
                                this.comboBox4.Text = darhd["guige"].ToString();
                                this.comboBox5.Text = darhd["bei1"].ToString();
                                this.comboBox6.Text = darhd["bei2"].ToString();
                                this.comboBox7.Text = darhd["bei3"].ToString();
                                this.comboBox8.Text = darhd["bei4"].ToString();
                                this.comboBox9.Text = darhd["bei5"].ToString();
                                this.comboBox11.Text = darhd["bei6"].ToString();
                                this.comboBox12.Text = darhd["bei7"].ToString();
                                // Under 相加, kou1 is a weight. It is divided by 1000 in tonne mode,
                                // so 1500 becomes 1.5. Under any other formula it is copied
                                // unchanged.
                                if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                                {
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        textBox5.Text = Convert.ToString(darhd["kou1"]);
                                    }
                                    else
                                    {
                                        textBox5.Text = Convert.ToString(Convert.ToDouble(darhd["kou1"]) / 1000);
                                    }
                                    
                                }
                                else
                                {
                                    textBox5.Text = Convert.ToString(darhd["kou1"]);
                                }
                                // yuanfa is stored in kg. In tonne mode it is shown divided by
                                // 1000, so 30000 becomes 30.
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    textBox6.Text = Convert.ToString(darhd["yuanfa"]);
                                }
                                else
                                {
                                    textBox6.Text = Convert.ToString(Convert.ToDouble(darhd["yuanfa"]) / 1000);
                                }
                                this.textBox4.Text = Convert.ToString(darhd["danjia"]);
                                this.textBox37.Text = Convert.ToString(darhd["yunfeidanjia"]);
                                this.textBox9.Text = Convert.ToString(darhd["jine"]);
                                this.textBox39.Text = Convert.ToString(darhd["yunfei"]);
                            }
                        }
                        catch
                        {
                        }
                    }

                    //开启临口贸易的一些功能
                    if (Form1denglu.main.qiyongxp =="2")
                    {
                        try
                        {
                            string xinxi2;
                            xinxi2 = "select pinming,danwei,guige,bei1,bei2,bei3,pizhong,riqi,name from yuzhuang ";
                            xinxi2 = xinxi2 + " where chehao ='" + shouji.Trim().Replace("'", "''") + "' and beiyong3 = 0";

                            DataTable dxp = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, xinxi2);

                            foreach (DataRow drxp in dxp.Rows)
                            {
                                // Each field is filled only when still empty, so a lab order or an
                                // earlier row of this loop wins over later rows.
                                if (comboBox2.Text.Trim().Length == 0)
                                {
                                    // For drop-down fields, the value is removed and added again
                                    // so that it appears once, at the end of the list, before it
                                    // is selected. An empty value falls through to setting Text.
                                    if (Form1denglu.main.pinmingxiala == "1" && drxp["pinming"].ToString().Length > 0)
                                    {
                                        this.comboBox2.Items.Remove(drxp["pinming"].ToString());
                                        this.comboBox2.Items.Add(drxp["pinming"].ToString());
                                        this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(drxp["pinming"].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox2.Text = drxp["pinming"].ToString();
                                    }
                                }
                                if (comboBox3.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.danweixiala == "1" && drxp["danwei"].ToString().Length > 0)
                                    {
                                        this.comboBox3.Items.Remove(drxp["danwei"].ToString());
                                        this.comboBox3.Items.Add(drxp["danwei"].ToString());
                                        this.comboBox3.SelectedIndex = this.comboBox3.Items.IndexOf(drxp["danwei"].ToString());

                                    }
                                    else
                                    {
                                        this.comboBox3.Text = drxp["danwei"].ToString();
                                    }
                                }
                                if (comboBox4.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.guigexiala == "1" && drxp["guige"].ToString().Length > 0)
                                    {
                                        this.comboBox4.Items.Remove(drxp["guige"].ToString());
                                        this.comboBox4.Items.Add(drxp["guige"].ToString());
                                        this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(drxp["guige"].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox4.Text = drxp["guige"].ToString();
                                    }
                                }
                                if (comboBox5.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei1xiala == "1" && drxp["bei1"].ToString().Length > 0)
                                    {
                                        this.comboBox5.Items.Remove(drxp["bei1"].ToString());
                                        this.comboBox5.Items.Add(drxp["bei1"].ToString());
                                        this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(drxp["bei1"].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox5.Text = drxp["bei1"].ToString();
                                    }
                                }
                                if (comboBox6.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei2xiala == "1" && drxp["bei2"].ToString().Length > 0)
                                    {
                                        this.comboBox6.Items.Remove(drxp["bei2"].ToString());
                                        this.comboBox6.Items.Add(drxp["bei2"].ToString());
                                        this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(drxp["bei2"].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox6.Text = drxp["bei2"].ToString();
                                    }
                                }
                                if (comboBox7.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei3xiala == "1" && drxp["bei3"].ToString().Length > 0)
                                    {
                                        this.comboBox7.Items.Remove(drxp["bei3"].ToString());
                                        this.comboBox7.Items.Add(drxp["bei3"].ToString());
                                        this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(drxp["bei3"].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox7.Text = drxp["bei3"].ToString();
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }

                    //正常称存的处理
                    try
                    {
                        string xinxi;
                        xinxi = "select liushuihao,pinming,danwei,pizhong,pizhongshijian,pizhongsibang,lingkoupinming,lingkou,zhongliang,shijikouliang,shizhong,danjia,bei1,feiyong2,bei2,guige,feiyong,erpdouble,zhefangxishu,fangliang,lingkou2,yuanfa,zidingliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,bei6,bei7,yunfeidanjia,leixing,jinxiaoliushui,tebiewenzi,tebieshu1,tebieshu2,yunfeijine,yunfeidaxie,kouhuokuan,tiaoma,kahao,liuliang,liusunhao,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6 from chengzhong ";
                        // When beijingshezhi is "√", the day condition in dangriziduan is added to
                        // the query as raw SQL text, ahead of the plate test.
                        if (beijingshezhi == "√")
                        {
                            // wancheng='2' picks the records that already hold a tare and are
                            // waiting for the gross.
                            xinxi = xinxi + " where " + Form1denglu.main.dangriziduan + " and chehao ='" + shouji.Trim().Replace("'", "''") + "' and wancheng='2'";
                        }
                        else
                        {
                            xinxi = xinxi + " where chehao ='" + shouji.Trim().Replace("'", "''") + "' and wancheng='2'";
                        }

                        // xinxi always holds the select text here, so this test always passes.
                        if (xinxi.Length > 0)
                        {
                            try
                            {
                                DataTable dcl = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, xinxi);
                                foreach (DataRow drcl in dcl.Rows)
                                {

                                    liushuihaol.Text = drcl[0].ToString();
                                    pizhongshijias = drcl[4].ToString();
                                    // A missing or unparsable tare time throws here; the catch
                                    // below clears the form.
                                    DateTime dt1 = DateTime.Parse(drcl[4].ToString());

                                    if (comboBox2.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.pinmingxiala == "1" && drcl[1].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox2.Items.Remove(drcl[1].ToString());
                                            this.comboBox2.Items.Add(drcl[1].ToString());
                                            this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(drcl[1].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox2.Text = drcl[1].ToString();
                                        }
                                    }
                                    if (comboBox3.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.danweixiala == "1" && drcl[2].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox3.Items.Remove(drcl[2].ToString());
                                            this.comboBox3.Items.Add(drcl[2].ToString());
                                            this.comboBox3.SelectedIndex = this.comboBox3.Items.IndexOf(drcl[2].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox3.Text = drcl[2].ToString();
                                        }
                                    }
                                    // Tare is stored in kg. In tonne mode it is shown divided by
                                    // 1000, so 15200 becomes 15.2.
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        textBox1.Text = drcl[3].ToString();
                                    }
                                    else
                                    {
                                        textBox1.Text = (double.Parse(drcl[3].ToString()) / 1000).ToString();
                                    }

                                    // label22 mirrors the tare text.
                                    this.label22.Text = textBox1.Text;
                                    pizhongsibangl.Text = drcl[5].ToString();
                                    this.comboBox1.Text = drcl[6].ToString();

                                    // lingkou is divided by 1000 only in tonne mode under 相加. In
                                    // kg mode, or under another formula, it is only reformatted
                                    // through double.Parse.
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        textBox5.Text = double.Parse(drcl[7].ToString()).ToString();
                                    }
                                    else if (Form1denglu.main.gongshikouzhong == "相加")
                                    {
                                        textBox5.Text = (double.Parse(drcl[7].ToString()) / 1000).ToString();
                                    }
                                    else
                                    {
                                        textBox5.Text = double.Parse(drcl[7].ToString()).ToString();
                                    }

                                    // The shizhong value goes to label38 as stored, with no unit
                                    // conversion.
                                    label38.Text = drcl[10].ToString();                                    
                                    this.textBox4.Text = drcl[11].ToString();
                                    
                                    try
                                    {
                                        // yiqian* keep the price, goods and customer as loaded, so
                                        // later code can compare against what was on the record.
                                        // An empty or unparsable price resets all three.
                                        if (this.textBox4.Text.Trim().Length > 0)
                                        {
                                            yiqiandanjia = double.Parse(textBox4.Text.Trim());
                                            yiqianpinming = comboBox2.Text.Trim();
                                            yiqiandanwei = comboBox3.Text.Trim();
                                        }
                                        else
                                        {
                                            yiqianpinming = "";
                                            yiqiandanjia = 0;
                                            yiqiandanwei = "";
                                        }
                                    }
                                    catch
                                    {
                                        yiqianpinming = "";
                                        yiqiandanjia = 0;
                                        yiqiandanwei = "";
                                    }
                                    
                                    if (comboBox5.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei1xiala == "1" && drcl[12].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox5.Items.Remove(drcl[12].ToString());
                                            this.comboBox5.Items.Add(drcl[12].ToString());
                                            this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(drcl[12].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox5.Text = drcl[12].ToString();
                                        }
                                    }
                                    this.label39.Text = drcl[13].ToString();
                                    if (comboBox6.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei2xiala == "1" && drcl[14].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox6.Items.Remove(drcl[14].ToString());
                                            this.comboBox6.Items.Add(drcl[14].ToString());
                                            this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(drcl[14].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox6.Text = drcl[14].ToString();
                                        }
                                    }
                                    if (comboBox4.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.guigexiala == "1" && drcl[15].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox4.Items.Remove(drcl[15].ToString());
                                            this.comboBox4.Items.Add(drcl[15].ToString());
                                            this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(drcl[15].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox4.Text = drcl[15].ToString();
                                        }
                                    }


                                    this.textBox9.Text = drcl[16].ToString();
                                    // feiyong must be numeric. An empty value throws, and the
                                    // catch below clears the form.
                                    yuanlaifeiyong = double.Parse(drcl[16].ToString());
                                    // erpdouble is read by name. It is column 17 in the select
                                    // list, which no index above uses.
                                    dayincishu = double.Parse(drcl["erpdouble"].ToString());

                                    this.textBox11.Text = drcl[18].ToString();
                                    this.textBox12.Text = drcl[19].ToString();
                                    // In kg mode lingkou2, yuanfa, liuliang and liusunhao are shown as stored.
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        this.textBox2.Text = drcl[20].ToString();
                                        this.textBox6.Text = drcl[21].ToString();
                                        this.textBox55.Text = drcl["liuliang"].ToString();
                                        this.textBox57.Text = drcl["liusunhao"].ToString();

                                    }
                                    else
                                    {
                                        // In tonne mode lingkou2 is divided by 1000 only when
                                        // wulianxiao is "重量". Otherwise it is shown as stored.
                                        // yuanfa, liuliang and liusunhao are always divided.
                                        if (Form1denglu.main.wulianxiao=="重量")
                                        {
                                            this.textBox2.Text = (double.Parse(drcl[20].ToString()) / 1000).ToString();
                                        }
                                        else
                                        {
                                            this.textBox2.Text = drcl[20].ToString();
                                        }
                                            this.textBox6.Text = (double.Parse(drcl[21].ToString()) / 1000).ToString();
                                            this.textBox55.Text = (double.Parse(drcl["liuliang"].ToString()) / 1000).ToString();
                                            this.textBox57.Text = (double.Parse(drcl["liusunhao"].ToString()) / 1000).ToString();

                                    }
                                    this.textBox60.Text = drcl["fujian1"].ToString();
                                    this.textBox62.Text = drcl["fujian2"].ToString();
                                    this.textBox64.Text = drcl["fujian3"].ToString();
                                    this.textBox66.Text = drcl["fujian4"].ToString();
                                    this.textBox68.Text = drcl["fujian5"].ToString();
                                    this.textBox70.Text = drcl["fujian6"].ToString();
                                    this.zidingliushui.Text = drcl[22].ToString();
                                    if (comboBox7.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei3xiala == "1" && drcl[23].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox7.Items.Remove(drcl[23].ToString());
                                            this.comboBox7.Items.Add(drcl[23].ToString());
                                            this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(drcl[23].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox7.Text = drcl[23].ToString();
                                        }
                                    }
                                    if (comboBox8.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei4xiala == "1" && drcl[24].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox8.Items.Remove(drcl[24].ToString());
                                            this.comboBox8.Items.Add(drcl[24].ToString());
                                            this.comboBox8.SelectedIndex = this.comboBox8.Items.IndexOf(drcl[24].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox8.Text = drcl[24].ToString();
                                        }
                                    }
                                    // Unlike the neighbouring fields, comboBox9 is filled from
                                    // this record without checking whether it is already set.
                                    if (Form1denglu.main.bei5xiala == "1" && drcl[25].ToString().Trim().Length > 0)
                                    {
                                        this.comboBox9.Items.Remove(drcl[25].ToString());
                                        this.comboBox9.Items.Add(drcl[25].ToString());
                                        this.comboBox9.SelectedIndex = this.comboBox9.Items.IndexOf(drcl[25].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox9.Text = drcl[25].ToString();
                                    }
                                    pzyichang = drcl[26].ToString();
                                    ycxinxi = drcl[27].ToString();
                                    // Underscores are removed from bei6 and bei7 before display.
                                    this.comboBox11.Text = drcl[28].ToString().Replace("_","");
                                    this.comboBox12.Text = drcl[29].ToString().Replace("_", "");
                                    this.textBox37.Text = drcl[30].ToString();
                                    this.jinxiaoneil.Text = drcl[32].ToString();
                                    this.chazhangliushui.Text = drcl[33].ToString();
                                    // tebieshu1 and tebieshu2 must be numeric. Either throws on an
                                    // empty value, and the catch below clears the form.
                                    tebieshu1 = double.Parse(drcl[34].ToString());
                                    tebieshu2 = double.Parse(drcl[35].ToString());
                                    this.textBox39.Text = drcl[36].ToString();
                                    // yuanlaiyunfei and yuanlaiyunfeidaxie keep the freight as
                                    // loaded, apart from the editable textBox39.
                                    yuanlaiyunfei = this.textBox39.Text;
                                    yuanlaiyunfeidaxie = drcl[37].ToString();
                                    textBox43.Text = drcl["kouhuokuan"].ToString();
                                    if (Form1denglu.main.qiyongtiaoma == "1")
                                    {
                                        tiaomacode = drcl["tiaoma"].ToString();
                                        // A stored barcode of "0" means none was set yet. A new
                                        // one is built from the prefix, today as yyMMdd, the
                                        // suffix, and the part of the flow number from the index
                                        // kongge returns, with " 0" removed. For example, prefix
                                        // "P", suffix "S" and tail "12" give "P", then six date
                                        // digits, then "S12".
                                        if (tiaomacode.Trim() == "0")
                                        {
                                            string jiequhao;
                                            // Substring throws if kongge returns an index past the
                                            // end, and the catch below clears the form.
                                            jiequhao = liushuihaol.Text.Substring(kongge(liushuihaol.Text));
                                            jiequhao = jiequhao.Replace(" 0", "");
                                            tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + jiequhao.Trim();
                                        }
                                    }

                                    // When danshuang is "2", tebieshu2 values 1 to 4 show as
                                    // circled digits. Any other value clears the label.
                                    if (Form1denglu.main.danshuang == "2")
                                    {
                                        if (tebieshu2==1)
                                        {
                                            label36.Text = "①";
                                        }
                                        else if (tebieshu2 == 2)
                                        {
                                            label36.Text = "②";
                                        }
                                        else if (tebieshu2 == 3)
                                        {
                                            label36.Text = "③";
                                        }
                                        else if (tebieshu2 == 4)
                                        {
                                            label36.Text = "④";
                                        }
                                        else
                                        {
                                            label36.Text = "";
                                        }
                                        
                                    }

                                    try
                                    {
                                        // A stored zero is shown as an empty box, so the operator
                                        // types over a blank rather than over "0".
                                        if (this.textBox11.Text.Trim() == "0")
                                        {
                                            this.textBox11.Text = "";
                                        }
                                        if (this.textBox37.Text.Trim() == "0")
                                        {
                                            this.textBox37.Text = "";
                                        }
                                        if (textBox4.Text.Trim() == "0")
                                        {
                                            textBox4.Text = "";
                                        }
                                        if (this.textBox12.Text.Trim() == "0")
                                        {
                                            this.textBox12.Text = "";
                                        }
                                        // This sits in the try so that a date that cannot be
                                        // formatted falls back to the current time in the catch.
                                        this.pizhongshijianl.Text = dt1.ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    catch
                                    {
                                        DateTime dtime = DateTime.Now;
                                        this.pizhongshijianl.Text = dtime.ToString("yyyy-MM-dd HH:mm:ss");
                                    }
                                    
                                    
                                    this.checkBox2.Enabled = true;
                                    // taoda is shared through Form1denglu.main; "填上毛重" records
                                    // that the gross is what remains to be filled.
                                    Form1denglu.main.taoda = "填上毛重";

                                    //自动调取前照片
                                    if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.shipin == "1")
                                    {
                                        Form1denglu.main.diaoqutupian(liushuihaol.Text,"pi");
                                    
                                    }
                                    try
                                    {
                                        string kah = drcl["kahao"].ToString();
                                        // A card number of five or more characters is looked up
                                        // for the holder's name, address and photo.
                                        if (kah.Trim().Length > 4)
                                        {
                                            string str = "select xingming,dizhi,tupian from chechehao where kahao='" + kah.Replace("'", "''") + "'";
                                            DataTable dt3 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str);
                                            foreach (DataRow dr in dt3.Rows)
                                            {
                                                // The holder panel is shown only for qiyongneidao
                                                // values "33", "44" and "55".
                                                if (Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55")
                                                {
                                                    string picPath = "";
                                                    // The address is cut to its first 15 characters so
                                                    // the label stays short. The length test uses the
                                                    // trimmed text, but the cut uses the untrimmed text.
                                                    if (dr["dizhi"].ToString().Trim().Length > 15)
                                                    {
                                                        label8.Text = dr["xingming"].ToString() + " " + Convert.ToString(dr["dizhi"]).Substring(0, 15);
                                                    }
                                                    else
                                                    {
                                                        label8.Text = dr["xingming"].ToString() + " " + Convert.ToString(dr["dizhi"]);
                                                    }
                                                    this.label8.Visible = true;
                                                    if (dr["tupian"] != DBNull.Value)
                                                    {
                                                        byte[] bFoot1 = (byte[])dr["tupian"];
                                                        // The photo bytes go to one fixed temp file. Every
                                                        // lookup in this method reuses that path.
                                                        picPath = (Application.StartupPath + "\\temp\\123.bmp").ToString();
                                                        // Image.FromFile keeps its file open until the image
                                                        // is disposed. Both images are released before the
                                                        // file is deleted and rewritten; otherwise the
                                                        // delete would fail.
                                                        if (showPicture != null) { showPicture.Dispose(); }
                                                        if (this.pictureBox2.Image != null) {this.pictureBox2.Image.Dispose(); }
                                                        if (File.Exists(picPath)) { File.Delete(picPath); }
                                                        FileStream picStream = new FileStream(picPath, FileMode.Create, FileAccess.Write);
                                                        picStream.Write(bFoot1, 0, bFoot1.Length);
                                                        picStream.Flush();
                                                        picStream.Close();

                                                    }
                                                    // When tupian is null, picPath is still empty,
                                                    // FromFile throws, and the catch leaves the previous
                                                    // picture showing.
                                                    showPicture = System.Drawing.Image.FromFile(picPath);
                                                    this.pictureBox2.Image = showPicture;
                                                    this.pictureBox2.Visible = true;
                                                }
                                            }
                                        }

                                    }
                                    catch
                                    {
                                    }

                                }
                            }
                            catch
                            {
                                // A failure loading the open record clears the whole form.
                                qingchu();
                            }
                        }
                        // With no open record found, the vehicle master table supplies defaults.
                        // Its flow number is kept only for a 预存 entry.
                        if (liushuihaol.Text.Trim().Length == 0)
                        {
                            string xinxi3;
                            xinxi3 = "select * from chechehao where chehao ='" + shouji.Trim().Replace("'", "''") + "'";

                            try
                            {
                                DataTable dch = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, xinxi3);
                                foreach (DataRow drch in dch.Rows)
                                {
                                    if (comboBox3.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.danweixiala == "1" && drch["danwei"].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox3.Items.Remove(drch["danwei"].ToString());
                                            this.comboBox3.Items.Add(drch["danwei"].ToString());
                                            this.comboBox3.SelectedIndex = this.comboBox3.Items.IndexOf(drch["danwei"].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox3.Text = drch["danwei"].ToString();
                                        }
                                    }

                                    pizhongsibangl.Text = drch["pizhongsibang"].ToString();
                                    // A missing or unparsable tare time throws here. The catch
                                    // below skips the rest of the master data.
                                    pizhongshijianl.Text = Convert.ToDateTime(drch["pizhongshijian"].ToString()).ToString("yyyy-MM-dd HH:mm:ss");

                                    liushuihaol.Text = drch["liushuihao"].ToString();
                                    // A flow number containing 预存 marks a stored tare. It is
                                    // copied to every flow label, and its tare is loaded as if a
                                    // record were open.
                                    if (drch["liushuihao"].ToString().Contains("预存"))
                                    {
                                        
                                        liushuihaol.Text = drch["liushuihao"].ToString();
                                        chazhangliushui.Text = liushuihaol.Text;
                                        zidingliushui.Text = liushuihaol.Text;
                                        jinxiaoneil.Text = liushuihaol.Text;
                                        
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            this.textBox1.Text = drch["pizhong"].ToString();
                                        }
                                        else
                                        {
                                            this.textBox1.Text = (double.Parse(drch["pizhong"].ToString()) / 1000).ToString();
                                        }

                                        // label22 gets the stored tare only when
                                        // qiyongshurupizhong is "1".
                                        if (Form1denglu.main.qiyongshurupizhong == "1")
                                        {
                                            this.label22.Text = this.textBox1.Text;
                                        }
                                    }
                                    else
                                    {
                                        // Any other flow number from the master table is dropped,
                                        // so the record is treated as new.
                                        liushuihaol.Text = "";
                                    }

                                    if (comboBox2.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.pinmingxiala == "1" && drch["pinming"].ToString().Length > 0)
                                        {
                                            this.comboBox2.Items.Remove(drch["pinming"].ToString());
                                            this.comboBox2.Items.Add(drch["pinming"].ToString());
                                            this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(drch["pinming"].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox2.Text = drch["pinming"].ToString();
                                        }
                                    }
                                    if (comboBox5.Text.Trim().Length == 0)
                                    {
                                        // Here an underscore-only value counts as empty. For
                                        // example, "__" falls back to setting Text instead of
                                        // adding a list item.
                                        if (Form1denglu.main.bei1xiala == "1" && drch["bei1"].ToString().Replace("_","").Length > 0)
                                        {
                                            this.comboBox5.Items.Remove(drch["bei1"].ToString());
                                            this.comboBox5.Items.Add(drch["bei1"].ToString());
                                            this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(drch["bei1"].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox5.Text = drch["bei1"].ToString();
                                        }
                                    }
                                    // There is no record fee from the master table, so label39
                                    // shows zero.
                                    label39.Text = "0";
                                    if (this.comboBox4.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.guigexiala == "1" && drch["guige"].ToString().Replace("_", "").Length > 0)
                                        {
                                            this.comboBox4.Items.Remove(drch["guige"].ToString());
                                            this.comboBox4.Items.Add(drch["guige"].ToString());
                                            this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(drch["guige"].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox4.Text = drch["guige"].ToString();
                                        }
                                    }
                                    if (this.comboBox6.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei2xiala == "1" && drch["bei2"].ToString().Replace("_", "").Length > 0)
                                        {
                                            this.comboBox6.Items.Remove(drch["bei2"].ToString());
                                            this.comboBox6.Items.Add(drch["bei2"].ToString());
                                            this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(drch["bei2"].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox6.Text = drch["bei2"].ToString();
                                        }
                                    }
                                    if (this.comboBox7.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei3xiala == "1" && drch["bei3"].ToString().Replace("_", "").Length > 0)
                                        {
                                            this.comboBox7.Items.Remove(drch["bei3"].ToString());
                                            this.comboBox7.Items.Add(drch["bei3"].ToString());
                                            this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(drch["bei3"].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox7.Text = drch["bei3"].ToString();
                                        }
                                    }
                                    if (this.comboBox8.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei4xiala == "1" && drch["bei4"].ToString().Replace("_", "").Length > 0)
                                        {
                                            this.comboBox8.Items.Remove(drch["bei4"].ToString());
                                            this.comboBox8.Items.Add(drch["bei4"].ToString());
                                            this.comboBox8.SelectedIndex = this.comboBox8.Items.IndexOf(drch["bei4"].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox8.Text = drch["bei4"].ToString();
                                        }
                                    }
                                    if (this.comboBox11.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei6xiala == "1" && drch["bei6"].ToString().Replace("_", "").Length > 0)
                                        {
                                            this.comboBox11.Items.Remove(drch["bei6"].ToString());
                                            this.comboBox11.Items.Add(drch["bei6"].ToString());
                                            this.comboBox11.SelectedIndex = this.comboBox11.Items.IndexOf(drch["bei6"].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox11.Text = drch["bei6"].ToString().Replace("_", "");
                                        }
                                    }

                                    if (this.comboBox12.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei7xiala == "1" && drch["bei7"].ToString().Replace("_", "").Length > 0)
                                        {
                                            this.comboBox12.Items.Remove(drch["bei7"].ToString());
                                            this.comboBox12.Items.Add(drch["bei7"].ToString());
                                            this.comboBox12.SelectedIndex = this.comboBox12.Items.IndexOf(drch["bei7"].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox12.Text = drch["bei7"].ToString().Replace("_", "");
                                        }
                                    }

                                    //户户车牌匹配
                                    if (Form1denglu.main.qiyongneidao != "0" && drch["kahao"].ToString().Length > 2)
                                    {
                                        lab_kahao.Text = drch["kahao"].ToString();
                                    }

                                    try
                                    {
                                        if (Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55")
                                        {
                                            string picPath = "";
                                            if (drch["dizhi"].ToString().Trim().Length > 15)
                                            {
                                                label8.Text = drch["xingming"].ToString() + " " + Convert.ToString(drch["dizhi"]).Substring(0, 15);
                                            }
                                            else
                                            {
                                                label8.Text = drch["xingming"].ToString() + " " + Convert.ToString(drch["dizhi"]);
                                            }
                                            this.label8.Visible = true;

                                            if (drch["tupian"] != DBNull.Value)
                                            {
                                                byte[] bFoot1 = (byte[])drch["tupian"];
                                                picPath = (Application.StartupPath + "\\temp\\123.bmp").ToString();
                                                if (showPicture != null) { showPicture.Dispose(); }
                                                if (this.pictureBox2.Image != null) { this.pictureBox2.Image.Dispose(); }
                                                if (File.Exists(picPath)) { File.Delete(picPath); }
                                                FileStream picStream = new FileStream(picPath, FileMode.Create, FileAccess.Write);
                                                picStream.Write(bFoot1, 0, bFoot1.Length);
                                                picStream.Flush();
                                                picStream.Close();

                                            }
                                            showPicture = System.Drawing.Image.FromFile(picPath);
                                            this.pictureBox2.Image = showPicture;
                                            this.pictureBox2.Visible = true;

                                        }
                                    }
                                    catch
                                    {
                                    }

                                    // Master-table rows carry no special numbers. Both are reset
                                    // to zero, so the check below always clears label36.
                                    tebieshu1 = 0;
                                    tebieshu2 = 0;
                                    yuanlaiyunfeidaxie = "";
                                    if (Form1denglu.main.danshuang == "2")
                                    {
                                        if (tebieshu2 == 1)
                                        {
                                            label36.Text = "①";
                                        }
                                        else if (tebieshu2 == 2)
                                        {
                                            label36.Text = "②";
                                        }
                                        else if (tebieshu2 == 3)
                                        {
                                            label36.Text = "③";
                                        }
                                        else if (tebieshu2 == 4)
                                        {
                                            label36.Text = "④";
                                        }
                                        else
                                        {
                                            label36.Text = "";
                                        }
                                    }
                                    // There is no actual weight from the master table, so label38
                                    // shows zero.
                                    label38.Text = "0";
                                    this.checkBox2.Enabled = true;
                                    label45.Text = liushuihaol.Text;
                                    chazhangliushui.Text = liushuihaol.Text;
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
                                        if (this.textBox37.Text.Trim() == "0")
                                        {
                                            this.textBox37.Text = "";
                                        }
                                        if (this.textBox12.Text.Trim() == "0")
                                        {
                                            this.textBox12.Text = "";
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    Form1denglu.main.taoda = "填上毛重";

                                    //自动调取前照片
                                    if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.shipin == "1")
                                    {
                                        Form1denglu.main.diaoqutupian(liushuihaol.Text, "pi");
                                    }

                                    if (comboBox9.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei5xiala == "1" && drch["bei5"].ToString().Replace("_","").Length > 0)
                                        {

                                            this.comboBox9.Items.Remove(drch["bei5"].ToString());
                                            this.comboBox9.Items.Add(drch["bei5"].ToString());
                                            this.comboBox9.SelectedIndex = this.comboBox9.Items.IndexOf(drch["bei5"].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox9.Text = drch["bei5"].ToString();
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    catch
                    {
                        // Any failure outside the inner catches clears the whole form. A partly
                        // filled screen does not remain.
                        qingchu();
                    }

                    //上次毛重单
                    if (liushuihaol.Text.Trim().Length == 0 || liushuihaol.Text.Contains("预存"))
                    {
                        try
                        {
                            string xinxi5;
                            // "top 1 … order by maozhongshijian desc" takes the trip with the
                            // latest gross time. This is T-SQL/Access syntax.
                            xinxi5 = "select top 1 maozhong,maozhongshijian,danjia,danwei,guige,bei1,bei2,pinming,liushuihao,zidingliushui,bei3,bei4,bei5,bei6,bei7,yunfeidanjia,zhefangxishu,leijicheci,kouhuokuan";
                            xinxi5 = xinxi5 + " from chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' order by maozhongshijian desc ";

                            DataTable dmz = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, xinxi5);
                            foreach (DataRow dmi in dmz.Rows)
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    label29.Text = dmi[0].ToString() + "kg";
                                }
                                else
                                {
                                    label29.Text = (double.Parse(dmi[0].ToString()) / 1000).ToString() + "吨";
                                }
                                // An unparsable gross time throws, and the catch skips everything
                                // else from the last trip.
                                DateTime dt1 = DateTime.Parse(dmi[1].ToString());
                                label31.Text = dt1.ToString("yyyy-MM-dd HH:mm:ss");

                                shangcipiliu = dmi["liushuihao"].ToString();
                                shangcizidingliu = dmi["zidingliushui"].ToString();

                                // Last-trip values are copied only when zidongjiyi is "1" and no
                                // lab order was loaded. Each field has its own "11" setting.
                                if (Form1denglu.main.zidongjiyi == "1" && this.huayanlishui.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.danjiaxiao == "11")
                                    {
                                        textBox4.Text = dmi[2].ToString();
                                    }
                                    try
                                    {
                                        if (Form1denglu.main.danweixiao == "11" && comboBox3.Text.Trim().Length == 0)
                                        {
                                            if (Form1denglu.main.danweixiala == "1" && dmi[3].ToString().Trim().Length > 0)
                                            {
                                                this.comboBox3.Items.Remove(dmi[3].ToString());
                                                this.comboBox3.Items.Add(dmi[3].ToString());
                                                this.comboBox3.SelectedIndex = this.comboBox3.Items.IndexOf(dmi[3].ToString());
                                            }
                                            else
                                            {
                                                this.comboBox3.Text = dmi[3].ToString();
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        if (Form1denglu.main.pinmingnei == "11" && comboBox4.Text.Trim().Length == 0)
                                        {
                                            if (Form1denglu.main.guigexiala == "1" && dmi[4].ToString().Trim().Length > 0)
                                            {
                                                this.comboBox4.Items.Remove(dmi[4].ToString());
                                                this.comboBox4.Items.Add(dmi[4].ToString());
                                                this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(dmi[4].ToString());
                                            }
                                            else
                                            {
                                                this.comboBox4.Text = dmi[4].ToString();
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        if (Form1denglu.main.danweinei == "11" && comboBox5.Text.Trim().Length == 0)
                                        {
                                            if (Form1denglu.main.bei1xiala == "1" && dmi[5].ToString().Trim().Length > 0)
                                            {
                                                this.comboBox5.Items.Remove(dmi[5].ToString());
                                                this.comboBox5.Items.Add(dmi[5].ToString());
                                                this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(dmi[5].ToString());
                                            }
                                            else
                                            {
                                                this.comboBox5.Text = dmi[5].ToString();
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    if (Form1denglu.main.yuanfanei == "11")
                                    {
                                        if (comboBox6.Text.Trim().Length == 0)
                                        {
                                            if (Form1denglu.main.bei2xiala == "1" && dmi[6].ToString().Trim().Length > 0)
                                            {
                                                this.comboBox6.Items.Remove(dmi[6].ToString());
                                                this.comboBox6.Items.Add(dmi[6].ToString());
                                                this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(dmi[6].ToString());
                                            }
                                            else
                                            {
                                                this.comboBox6.Text = dmi[6].ToString();
                                            }
                                        }
                                    }
                                    try
                                    {
                                        if (Form1denglu.main.pinmingxiao == "11" && comboBox2.Text.Trim().Length == 0)
                                        {
                                            if (Form1denglu.main.pinmingxiala == "1" && dmi[7].ToString().Trim().Length > 0)
                                            {
                                                this.comboBox2.Items.Remove(dmi[7].ToString());
                                                this.comboBox2.Items.Add(dmi[7].ToString());
                                                this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(dmi[7].ToString());
                                            }
                                            else
                                            {
                                                this.comboBox2.Text = dmi[7].ToString();
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    if (Form1denglu.main.yuanfaxiao == "11" && comboBox7.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei3xiala == "1" && dmi[10].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox7.Items.Remove(dmi[10].ToString());
                                            this.comboBox7.Items.Add(dmi[10].ToString());
                                            this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(dmi[10].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox7.Text = dmi[10].ToString();
                                        }
                                    }
                                    // bei4 and bei5 are remembered only when bei5jin is one
                                    // character long. The same length test gates comboBox9
                                    // everywhere.
                                    if (Form1denglu.main.fangxinei == "11" && Form1denglu.main.bei5jin.Length == 1 && comboBox8.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei4xiala == "1" && dmi[11].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox8.Items.Remove(dmi[11].ToString());
                                            this.comboBox8.Items.Add(dmi[11].ToString());
                                            this.comboBox8.SelectedIndex = this.comboBox8.Items.IndexOf(dmi[11].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox8.Text = dmi[11].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.bei5jin.Length == 1 && Form1denglu.main.danjianei == "11" && comboBox9.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei5xiala == "1" && dmi[12].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox9.Items.Remove(dmi[12].ToString());
                                            this.comboBox9.Items.Add(dmi[12].ToString());
                                            this.comboBox9.SelectedIndex = this.comboBox9.Items.IndexOf(dmi[12].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox9.Text = dmi[12].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.kou2nei == "11" && comboBox11.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei6xiala == "1" && dmi[13].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox11.Items.Remove(dmi[13].ToString());
                                            this.comboBox11.Items.Add(dmi[13].ToString());
                                            this.comboBox11.SelectedIndex = this.comboBox11.Items.IndexOf(dmi[13].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox11.Text = dmi[13].ToString().Replace("_", "");
                                        }
                                    }
                                    if (Form1denglu.main.kou1nei == "11" && comboBox12.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei7xiala == "1" && dmi[14].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox12.Items.Remove(dmi[14].ToString());
                                            this.comboBox12.Items.Add(dmi[14].ToString());
                                            this.comboBox12.SelectedIndex = this.comboBox12.Items.IndexOf(dmi[14].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox12.Text = dmi[14].ToString().Replace("_", "");
                                        }
                                    }
                                    if (Form1denglu.main.fangxixiao == "11")
                                    {
                                        textBox11.Text = dmi[16].ToString();
                                    }
                                    // An empty leijicheci throws here. The catch then skips
                                    // kouhuokuan below.
                                    leijichecc = Convert.ToInt32(dmi["leijicheci"].ToString());
                                    if (leijichecc > 0)
                                    {
                                        // The running trip count is shown only when above zero.
                                        label42.Text = "当日累计车次:" + leijichecc;
                                    }
                                    if (Form1denglu.main.bei6jin == "11")
                                    {
                                        textBox43.Text = dmi["kouhuokuan"].ToString();
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }

                    try
                    {
                        // jiancepinpin runs for a new record, or for an open record whose price is
                        // empty or zero.
                        if (liushuihaol.Text.Trim().Length == 0)
                        {
                            jiancepinpin();
                        }
                        else
                        {
                            // A non-numeric price throws. The catch then skips all the enabling
                            // below, so those controls keep their earlier state.
                            if (this.textBox4.Text.Trim().Length == 0 || double.Parse(this.textBox4.Text.Trim()) == 0)
                            {
                                jiancepinpin();
                            }
                        }
                        this.textBox1.Enabled = true;
                        this.textBox2.Enabled = true;
                        this.textBox8.Enabled = true;
                        this.textBox11.Enabled = true;
                        this.textBox12.Enabled = true;
                        this.comboBox3.Enabled = true;
                        this.comboBox2.Enabled = true;

                        // xiugaidanjia first sets whether the price box can be edited.
                        if (Form1denglu.main.xiugaidanjia == "1")
                        {
                            this.textBox4.Enabled = true;
                            this.textBox4.ReadOnly = false;
                        }
                        else
                        {
                            this.textBox4.Enabled = false;
                        }
                        // canshu overrides that: when canshu is not "1", the price and textBox11
                        // are disabled whatever xiugaidanjia allowed.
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
                        this.textBox37.Enabled = true;
                        this.textBox41.Enabled = true;
                        if (Form1denglu.main.kou1xiao != "11")
                        {
                            this.textBox39.Enabled = true;
                        }
                        this.textBox43.Enabled = true;
                        this.comboBox11.Enabled = true;
                        this.comboBox12.Enabled = true;
                        this.comboBox5.Enabled = true;
                        this.comboBox6.Enabled = true;
                        this.comboBox4.Enabled = true;
                        this.comboBox7.Enabled = true;
                        this.comboBox8.Enabled = true;
                        if (Form1denglu.main.bei5jin.Length == 1)
                        {
                            this.comboBox9.Enabled = true;
                        }
                        this.button10.Enabled = true;
                        this.button11.Enabled = true;
                        this.button12.Enabled = true;
                        this.button13.Enabled = true;
                        this.button14.Enabled = true;
                        // chexingxuan is set before chexingjiance is called.
                        chexingxuan = true;
                        chexingjiance();
                    }
                    catch
                    {
                    }

                    // The customer price link runs only once a customer is filled in, and only
                    // when either related setting is "1".
                    if (comboBox3.Text.Trim().Length>0)
                    {
                        //关联价格
                        if (Form1denglu.main.qiyongguanlian == "1" || Form1denglu.main.qiyongyucunkuan == "1")
                        {
                            chakehuguanlian();          
                        }                  
                    }

                    //开启根据上次客户单价锁定单价功能
                    if (Form1denglu.main.kehuliandanjia == "1"&& comboBox2.Text.Length > 0&& comboBox3.Text.Length > 0)
                    {
                        jiancekehudanjia(this.textBox4.Text, "shangcidanjia");
                    }
                }
                else if (maopi == "pz")
                {
                    // In this branch the limit is fetched again only when qiyongchaoxian is "3".
                    // Any failure, including no row, leaves chaoxianzhong unchanged.
                    if (Form1denglu.main.qiyongchaoxian == "3")
                    {
                        //皮重过磅，如果设置自动获取上限值，重新获取
                        try
                        {
                            string cha;
                            cha = "select shangxian from chaoxianxinxi where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "'";
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                chaoxianzhong = double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, cha).ToString()) * 1000;
                            }
                            else
                            {
                                chaoxianzhong = double.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, cha).ToString());
                            }
                        }
                        catch
                        { }
                    }
                    // This branch takes lab orders only when qiyongxiaoshou is exactly "11".
                    if (Form1denglu.main.qiyongxiaoshou == "11")
                    {
                        string sel_huayan = "";
                        DateTime dt = DateTime.Now;
                        if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                        {
                            sel_huayan = "select * from huayan where chehao='" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and biaoji='未过磅' and riqi between #" + dt.AddDays(-2) + "# and #" + dt + "#";
                        }
                        else
                        {
                            sel_huayan = "select * from huayan where chehao='" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and biaoji='未过磅' and riqi between '" + dt.AddDays(-2) + "' and '" + dt + "'";
                        }

                        try
                        {
                            DataTable dahuayan = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sel_huayan);
                            foreach (DataRow darhd in dahuayan.Rows)
                            {
                                this.comboBox2.Text = darhd["pinming"].ToString();
                                this.huayanlishui = darhd["liushuihao"].ToString();
                                label2.Text = huayanlishui;
                                label2.Location = new System.Drawing.Point(180, 19);
                                this.comboBox3.Text = darhd["danwei"].ToString();
                                this.comboBox4.Text = darhd["guige"].ToString();
                                this.comboBox5.Text = darhd["bei1"].ToString();
                                this.comboBox6.Text = darhd["bei2"].ToString();
                                this.comboBox7.Text = darhd["bei3"].ToString();
                                this.comboBox8.Text = darhd["bei4"].ToString();
                                this.comboBox9.Text = darhd["bei5"].ToString();
                                this.comboBox11.Text = darhd["bei6"].ToString();
                                this.comboBox12.Text = darhd["bei7"].ToString();
                                if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
                                {
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        textBox5.Text = Convert.ToString(darhd["kou1"]);
                                    }
                                    else
                                    {
                                        textBox5.Text = Convert.ToString(Convert.ToDouble(darhd["kou1"]) / 1000);
                                    }

                                }
                                else
                                {
                                    textBox5.Text = Convert.ToString(darhd["kou1"]);
                                }
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    textBox6.Text = Convert.ToString(darhd["yuanfa"]);
                                }
                                else
                                {
                                    textBox6.Text = Convert.ToString(Convert.ToDouble(darhd["yuanfa"]) / 1000);
                                }

                                this.textBox4.Text = Convert.ToString(darhd["danjia"]);
                                this.textBox37.Text = Convert.ToString(darhd["yunfeidanjia"]);
                                this.textBox9.Text = Convert.ToString(darhd["jine"]);
                                this.textBox39.Text = Convert.ToString(darhd["yunfei"]);
                            }
                        }
                        catch
                        {
                        }
                    }
                    //判断皮重单
                    if (Form1denglu.main.quedingtishiR == "1" || liushuihaol.Text.Trim().Length == 0)
                    {
                        try
                        {
                            string xinxi2;
                            xinxi2 = "select top 1 pizhong,pizhongshijian,danjia,danwei,guige,bei1,bei2,pinming,liushuihao,zidingliushui,bei3,bei4,bei5,bei6,bei7,yunfeidanjia,leijicheci,kouhuokuan";
                            // Records with wancheng '4' or '0' are skipped. The latest tare time
                            // among the rest is used.
                            xinxi2 = xinxi2 + " from chengzhong where chehao= '" + (chehaoBox.Text.Trim()+textBox3.Text.Trim()).Replace("'", "''")+"' and wancheng <> '4' and wancheng <> '0' ";
                            xinxi2 = xinxi2 + " order by pizhongshijian desc ";

                            DataTable dp = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, xinxi2);
                            foreach (DataRow dpi in dp.Rows)
                            {
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    label29.Text = dpi[0].ToString() + "kg";
                                }
                                else
                                {
                                    label29.Text = (double.Parse(dpi[0].ToString()) / 1000).ToString() + "吨";
                                }
                                DateTime dt1 = DateTime.Parse(dpi[1].ToString());
                                label31.Text = dt1.ToString("yyyy-MM-dd HH:mm:ss");

                                shangcipiliu = dpi["liushuihao"].ToString();
                                shangcizidingliu = dpi["zidingliushui"].ToString();

                                if (Form1denglu.main.zidongjiyi == "1" && this.huayanlishui.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.danjiaxiao == "11")
                                    {
                                        textBox4.Text = dpi[2].ToString();
                                    }
                                    // Unlike the gross branch, these memory fields are written
                                    // even when the box already holds a value.
                                    if (Form1denglu.main.danweixiao == "11")
                                    {
                                        if (Form1denglu.main.danweixiala == "1" && dpi[3].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox3.Items.Remove(dpi[3].ToString());
                                            this.comboBox3.Items.Add(dpi[3].ToString());
                                            this.comboBox3.SelectedIndex = this.comboBox3.Items.IndexOf(dpi[3].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox3.Text = dpi[3].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.pinmingnei == "11")
                                    {
                                        if (Form1denglu.main.guigexiala == "1" && dpi[4].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox4.Items.Remove(dpi[4].ToString());
                                            this.comboBox4.Items.Add(dpi[4].ToString());
                                            this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(dpi[4].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox4.Text = dpi[4].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.danweinei == "11")
                                    {
                                        if (Form1denglu.main.bei1xiala == "1" && dpi[5].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox5.Items.Remove(dpi[5].ToString());
                                            this.comboBox5.Items.Add(dpi[5].ToString());
                                            this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(dpi[5].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox5.Text = dpi[5].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.yuanfanei == "11")
                                    {
                                        if (Form1denglu.main.bei2xiala == "1" && dpi[6].ToString().Trim().Length > 0)
                                        {

                                            this.comboBox6.Items.Remove(dpi[6].ToString());
                                            this.comboBox6.Items.Add(dpi[6].ToString());
                                            this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(dpi[6].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox6.Text = dpi[6].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.pinmingxiao == "11")
                                    {
                                        if (Form1denglu.main.pinmingxiala == "1" && dpi[7].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox2.Items.Remove(dpi[7].ToString());
                                            this.comboBox2.Items.Add(dpi[7].ToString());
                                            this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(dpi[7].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox2.Text = dpi[7].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.yuanfaxiao == "11")
                                    {
                                        if (Form1denglu.main.bei3xiala == "1" && dpi[10].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox7.Items.Remove(dpi[10].ToString());
                                            this.comboBox7.Items.Add(dpi[10].ToString());
                                            this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(dpi[10].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox7.Text = dpi[10].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.fangxinei == "11"&& Form1denglu.main.bei5jin.Length == 1)
                                    {
                                        if (Form1denglu.main.bei4xiala == "1" && dpi[11].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox8.Items.Remove(dpi[11].ToString());
                                            this.comboBox8.Items.Add(dpi[11].ToString());
                                            this.comboBox8.SelectedIndex = this.comboBox8.Items.IndexOf(dpi[11].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox8.Text = dpi[11].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.bei5jin.Length == 1&& Form1denglu.main.danjianei == "11")
                                    {
                                        if (Form1denglu.main.bei5xiala == "1" && dpi[12].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox9.Items.Remove(dpi[12].ToString());
                                            this.comboBox9.Items.Add(dpi[12].ToString());
                                            this.comboBox9.SelectedIndex = this.comboBox9.Items.IndexOf(dpi[12].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox9.Text = dpi[12].ToString();
                                        }
                                    }
                                    if (Form1denglu.main.kou2nei == "11")
                                    {
                                        if (Form1denglu.main.bei6xiala == "1" && dpi[13].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox11.Items.Remove(dpi[13].ToString());
                                            this.comboBox11.Items.Add(dpi[13].ToString());
                                            this.comboBox11.SelectedIndex = this.comboBox11.Items.IndexOf(dpi[13].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox11.Text = dpi[13].ToString().Replace("_", "");
                                        }
                                    }

                                    if (Form1denglu.main.kou1nei == "11")
                                    {
                                        if (Form1denglu.main.bei7xiala == "1" && dpi[14].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox12.Items.Remove(dpi[14].ToString());
                                            this.comboBox12.Items.Add(dpi[14].ToString());
                                            this.comboBox12.SelectedIndex = this.comboBox12.Items.IndexOf(dpi[14].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox12.Text = dpi[14].ToString().Replace("_", "");
                                        }
                                    }
                                    leijichecc = Convert.ToInt32(dpi["leijicheci"].ToString());
                                    if (leijichecc > 0)
                                    {
                                        label42.Text = "当日累计车次:" + leijichecc;
                                    }
                                    if (Form1denglu.main.bei6jin == "11")
                                    {
                                        textBox43.Text = dpi["kouhuokuan"].ToString();
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    //过磅的称存信息
                    string xinxi;
                    // The same column order as the tare-side query is used, but with gross
                    // columns, so the indexes below line up with it.
                    xinxi = "select liushuihao,pinming,danwei,maozhong,maozhongshijian,maozhongsibang,lingkoupinming,lingkou,zhongliang,shijikouliang,shizhong,danjia,bei1,feiyong2,bei2,guige,feiyong,erpdouble,zhefangxishu,fangliang,lingkou2,yuanfa,zidingliushui,bei3,bei4,bei5,pizhongyichang,yichangxinxi,bei6,bei7,yunfeidanjia,leixing,jinxiaoliushui,tebiewenzi,tebieshu1,tebieshu2,yunfeijine,yunfeidaxie,kouhuokuan,tiaoma,kahao,liuliang,liusunhao,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6 from chengzhong ";
                    if (beijingshezhi == "√")
                    {
                        // wancheng='0' picks records that hold a gross and are waiting for the
                        // tare.
                        xinxi = xinxi + " where " + Form1denglu.main.dangriziduan + " and  chehao = '" + shouji.Trim().Replace("'", "''") + "' and wancheng='0' ";
                    }
                    else
                    {
                        xinxi = xinxi + " where chehao = '" + shouji.Trim().Replace("'", "''") + "' and wancheng='0' ";
                    }

                    if (xinxi.Length > 0)
                    {
                        try
                        {
                            DataTable dc = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, xinxi);
                            foreach (DataRow dri in dc.Rows)
                            {
                                maozhongshijias = dri[4].ToString();
                                DateTime dt1 = DateTime.Parse(dri[4].ToString());

                                liushuihaol.Text = dri[0].ToString();
                                // Here the open record overwrites goods, customer and the other
                                // fields with no emptiness check, so it replaces anything filled
                                // before.
                                if (Form1denglu.main.pinmingxiala == "1" && dri[1].ToString().Trim().Length > 0)
                                {
                                    this.comboBox2.Items.Remove(dri[1].ToString());
                                    this.comboBox2.Items.Add(dri[1].ToString());
                                    this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(dri[1].ToString());
                                }
                                else
                                {
                                    this.comboBox2.Text = dri[1].ToString();
                                }
                                if (Form1denglu.main.danweixiala == "1" && dri[2].ToString().Trim().Length > 0)
                                {
                                    this.comboBox3.Items.Remove(dri[2].ToString());
                                    this.comboBox3.Items.Add(dri[2].ToString());
                                    this.comboBox3.SelectedIndex = this.comboBox3.Items.IndexOf(dri[2].ToString());
                                }
                                else
                                {
                                    this.comboBox3.Text = dri[2].ToString();
                                }
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    this.textBox8.Text = dri[3].ToString();
                                }
                                else
                                {
                                    // Gross is stored in kg. In tonne mode it is shown divided by
                                    // 1000, so 42300 becomes 42.3.
                                    this.textBox8.Text = (double.Parse(dri[3].ToString()) / 1000).ToString();
                                }
                                // label21 mirrors the gross.
                                this.label21.Text = this.textBox8.Text;
                                maozhongsibangl.Text = dri[5].ToString();
                                maozhongshijianl.Text = dt1.ToString("yyyy-MM-dd HH:mm:ss");
                                comboBox1.Text = dri[6].ToString();

                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    textBox5.Text = double.Parse(dri[7].ToString()).ToString();
                                }
                                else if (Form1denglu.main.gongshikouzhong == "相加")
                                {
                                    textBox5.Text = (double.Parse(dri[7].ToString()) / 1000).ToString();
                                }
                                else
                                {
                                    textBox5.Text = double.Parse(dri[7].ToString()).ToString();
                                }

                                this.label38.Text = dri[10].ToString();

                                this.textBox4.Text = dri[11].ToString();
                                try
                                {
                                    if (this.textBox4.Text.Trim().Length > 0)
                                    {
                                        yiqiandanjia = double.Parse(textBox4.Text.Trim());
                                        yiqianpinming = comboBox2.Text.Trim();
                                        yiqiandanwei = comboBox3.Text.Trim();
                                    }
                                    else
                                    {
                                        yiqianpinming = "";
                                        yiqiandanjia = 0;
                                        yiqiandanwei = "";
                                    }
                                }
                                catch
                                {
                                    yiqianpinming = "";
                                    yiqiandanjia = 0;
                                    yiqiandanwei = "";
                                }

                                if (Form1denglu.main.bei1xiala == "1" && dri[12].ToString().Trim().Length > 0)
                                {
                                    this.comboBox5.Items.Remove(dri[12].ToString());
                                    this.comboBox5.Items.Add(dri[12].ToString());
                                    this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(dri[12].ToString());
                                }
                                else
                                {
                                    this.comboBox5.Text = dri[12].ToString();
                                }
                                this.label39.Text = dri[13].ToString();

                                if (Form1denglu.main.bei2xiala == "1" && dri[14].ToString().Trim().Length > 0)
                                {
                                    this.comboBox6.Items.Remove(dri[14].ToString());
                                    this.comboBox6.Items.Add(dri[14].ToString());
                                    this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(dri[14].ToString());
                                }
                                else
                                {
                                    this.comboBox6.Text = dri[14].ToString();
                                }

                                if (Form1denglu.main.guigexiala == "1" && dri[15].ToString().Trim().Length > 0)
                                {
                                    this.comboBox4.Items.Remove(dri[15].ToString());
                                    this.comboBox4.Items.Add(dri[15].ToString());
                                    this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(dri[15].ToString());
                                }
                                else
                                {
                                    this.comboBox4.Text = dri[15].ToString();
                                }

                                this.textBox9.Text = dri[16].ToString();
                                yuanlaifeiyong = double.Parse(dri[16].ToString());
                                dayincishu = double.Parse(dri["erpdouble"].ToString());
                                this.textBox11.Text = dri[18].ToString();
                                this.textBox12.Text = dri[19].ToString();
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    this.textBox2.Text = dri[20].ToString();
                                    this.textBox6.Text = dri[21].ToString();
                                    this.textBox55.Text = dri["liuliang"].ToString();
                                    this.textBox57.Text = dri["liusunhao"].ToString();
                                }
                                else
                                {
                                    if (Form1denglu.main.wulianxiao == "重量")
                                    {
                                        this.textBox2.Text = (double.Parse(dri[20].ToString()) / 1000).ToString();
                                    }
                                    else
                                    {
                                        this.textBox2.Text = dri[20].ToString();
                                    }
                                    this.textBox6.Text = (double.Parse(dri[21].ToString()) / 1000).ToString();
                                    this.textBox55.Text = (double.Parse(dri["liuliang"].ToString()) / 1000).ToString();
                                    this.textBox57.Text = (double.Parse(dri["liusunhao"].ToString()) / 1000).ToString();
                                }
                                this.textBox60.Text = dri["fujian1"].ToString();
                                this.textBox62.Text = dri["fujian2"].ToString();
                                this.textBox64.Text = dri["fujian3"].ToString();
                                this.textBox66.Text = dri["fujian4"].ToString();
                                this.textBox68.Text = dri["fujian5"].ToString();
                                this.textBox70.Text = dri["fujian6"].ToString();
                                this.zidingliushui.Text = dri[22].ToString();

                                if (Form1denglu.main.bei3xiala == "1" && dri[23].ToString().Trim().Length > 0)
                                {
                                    this.comboBox7.Items.Remove(dri[23].ToString());
                                    this.comboBox7.Items.Add(dri[23].ToString());
                                    this.comboBox7.SelectedIndex = this.comboBox7.Items.IndexOf(dri[23].ToString());
                                }
                                else
                                {
                                    this.comboBox7.Text = dri[23].ToString();
                                }

                                if (Form1denglu.main.bei4xiala == "1" && dri[24].ToString().Trim().Length > 0)
                                {
                                    this.comboBox8.Items.Remove(dri[24].ToString());
                                    this.comboBox8.Items.Add(dri[24].ToString());
                                    this.comboBox8.SelectedIndex = this.comboBox8.Items.IndexOf(dri[24].ToString());
                                }
                                else
                                {
                                    this.comboBox8.Text = dri[24].ToString();
                                }

                                if (Form1denglu.main.bei5xiala == "1" && dri[25].ToString().Trim().Length > 0)
                                {
                                    this.comboBox9.Items.Remove(dri[25].ToString());
                                    this.comboBox9.Items.Add(dri[25].ToString());
                                    this.comboBox9.SelectedIndex = this.comboBox9.Items.IndexOf(dri[25].ToString());
                                }
                                else
                                {
                                    this.comboBox9.Text = dri[25].ToString();
                                }
                                pzyichang = dri[26].ToString();
                                ycxinxi = dri[27].ToString();

                                if (Form1denglu.main.bei6xiala == "1" && dri[28].ToString().Trim().Length > 0)
                                {
                                    this.comboBox11.Items.Remove(dri[28].ToString());
                                    this.comboBox11.Items.Add(dri[28].ToString());
                                    this.comboBox11.SelectedIndex = this.comboBox11.Items.IndexOf(dri[28].ToString());
                                }
                                else
                                {
                                    this.comboBox11.Text = dri[28].ToString().Replace("_", "");
                                }

                                if (Form1denglu.main.bei7xiala == "1" && dri[29].ToString().Trim().Length > 0)
                                {
                                    this.comboBox12.Items.Remove(dri[29].ToString());
                                    this.comboBox12.Items.Add(dri[29].ToString());
                                    this.comboBox12.SelectedIndex = this.comboBox12.Items.IndexOf(dri[29].ToString());
                                }
                                else
                                {
                                    this.comboBox12.Text = dri[29].ToString().Replace("_", "");
                                }
                                this.textBox37.Text = dri[30].ToString();
                                this.jinxiaoneil.Text = dri[32].ToString();
                                this.chazhangliushui.Text = dri[33].ToString();

                                tebieshu1 = double.Parse(dri[34].ToString());
                                tebieshu2 = double.Parse(dri[35].ToString());
                                this.textBox39.Text = dri[36].ToString();
                                yuanlaiyunfei = this.textBox39.Text;
                                yuanlaiyunfeidaxie = dri[37].ToString();
                                textBox43.Text = dri["kouhuokuan"].ToString();

                                if (Form1denglu.main.qiyongtiaoma == "1")
                                {
                                    tiaomacode = dri["tiaoma"].ToString();
                                    if (tiaomacode.Trim() == "0")
                                    {
                                        string jiequhao;
                                        jiequhao = liushuihaol.Text.Substring(kongge(liushuihaol.Text));
                                        jiequhao = jiequhao.Replace(" 0", "");
                                        tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + jiequhao.Trim();
                                    }

                                }

                            
                                // On this side the circled digit comes from tebieshu1 and goes to
                                // label33, the gross-side counterpart of label36.
                                if (Form1denglu.main.danshuang == "2")
                                {
                                    if (tebieshu1 ==1)
                                    {
                                        label33.Text = "①";
                                    }
                                    else if (tebieshu1 == 2)
                                    {
                                        label33.Text = "②";
                                    }
                                    else if (tebieshu1 == 3)
                                    {
                                        label33.Text = "③";
                                    }
                                    else if (tebieshu1 == 4)
                                    {
                                        label33.Text = "④";
                                    }
                                    else
                                    {
                                        label33.Text = "";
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
                                    if (this.textBox37.Text.Trim() == "0")
                                    {
                                        this.textBox37.Text = "";
                                    }
                                    if (this.textBox12.Text.Trim() == "0")
                                    {
                                        this.textBox12.Text = "";
                                    }

                                    //自动调取前照片
                                    if (Form1denglu.main.maopiriqi == "11" && Form1denglu.main.shipin == "1")
                                    {
                                        // "mao" fetches the gross-side pictures for this flow
                                        // number.
                                        Form1denglu.main.diaoqutupian(liushuihaol.Text, "mao");

                                    }
                                }
                                catch
                                {
                                }
                                this.textBox8.Enabled = true;
                                this.checkBox2.Enabled = true;
                                // taoda "填上皮重" records that the tare is what remains to be filled.
                                Form1denglu.main.taoda = "填上皮重";

                                try
                                {
                                    string kah = dri["kahao"].ToString();
                                    if (kah.Trim().Length > 4)
                                    {
                                        string str = "select xingming,dizhi,tupian from chechehao where kahao='" + kah.Replace("'", "''") + "'";
                                        DataTable dt3 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, str);
                                        foreach (DataRow dr in dt3.Rows)
                                        {
                                            if (Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55")
                                            {
                                                string picPath = "";
                                                if (dr["dizhi"].ToString().Trim().Length > 15)
                                                {
                                                    label8.Text = dr["xingming"].ToString() + " " + Convert.ToString(dr["dizhi"]).Substring(0, 15);
                                                }
                                                else
                                                {
                                                    label8.Text = dr["xingming"].ToString() + " " + Convert.ToString(dr["dizhi"]);
                                                }
                                                this.label8.Visible = true;

                                                if (dr["tupian"] != DBNull.Value)
                                                {
                                                    byte[] bFoot1 = (byte[])dr["tupian"];
                                                    picPath = (Application.StartupPath + "\\temp\\123.bmp").ToString();
                                                    if (showPicture != null) { showPicture.Dispose(); }
                                                    if (this.pictureBox2.Image != null) { this.pictureBox2.Image.Dispose(); }
                                                    if (File.Exists(picPath)) { File.Delete(picPath); }
                                                    FileStream picStream = new FileStream(picPath, FileMode.Create, FileAccess.Write);
                                                    picStream.Write(bFoot1, 0, bFoot1.Length);
                                                    picStream.Flush();
                                                    picStream.Close();

                                                }
                                                showPicture = System.Drawing.Image.FromFile(picPath);
                                                this.pictureBox2.Image = showPicture;
                                                this.pictureBox2.Visible = true;

                                            }
                                        }
                                    }

                                }
                                catch
                                {
                                }
                            }
                        }
                        catch
                        {
                            // A failure loading the open record clears the whole form.
                            qingchu();
                        }
                    }
                    if (liushuihaol.Text.Trim().Length == 0)
                    {
                        string xinxi3;
                        xinxi3 = "select * from chechehao where chehao = '" + shouji.Trim().Replace("'", "''") + "'";
                        // This query sits outside the try, so a database error here leaves the
                        // method.
                        DataTable dch = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, xinxi3);

                        try
                        {
                            foreach (DataRow drch in dch.Rows)
                            {
                                // When bei5jin is not one character, only comboBox9 is filled from
                                // the master row.
                                if (Form1denglu.main.bei5jin.Length == 1)
                                {
                                    if (comboBox3.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.danweixiala == "1" && drch["danwei"].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox3.Items.Remove(drch["danwei"].ToString());
                                            this.comboBox3.Items.Add(drch["danwei"].ToString());
                                            this.comboBox3.SelectedIndex = this.comboBox3.Items.IndexOf(drch["danwei"].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox3.Text = drch["danwei"].ToString();
                                        }
                                    }
                                    if (comboBox2.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.pinmingxiala == "1" && drch["pinming"].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox2.Items.Remove(drch["pinming"].ToString());
                                            this.comboBox2.Items.Add(drch["pinming"].ToString());
                                            this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(drch["pinming"].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox2.Text = drch["pinming"].ToString();
                                        }
                                    }


                                    if (this.comboBox5.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei1xiala == "1" && drch["bei1"].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox5.Items.Remove(drch["bei1"].ToString());
                                            this.comboBox5.Items.Add(drch["bei1"].ToString());
                                            this.comboBox5.SelectedIndex = this.comboBox5.Items.IndexOf(drch["bei1"].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox5.Text = drch["bei1"].ToString();
                                        }
                                    }
                                    if (this.comboBox4.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.guigexiala == "1" && drch["guige"].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox4.Items.Remove(drch["guige"].ToString());
                                            this.comboBox4.Items.Add(drch["guige"].ToString());
                                            this.comboBox4.SelectedIndex = this.comboBox4.Items.IndexOf(drch["guige"].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox4.Text = drch["guige"].ToString();
                                        }
                                    }
                                    if (this.comboBox6.Text.Trim().Length == 0)
                                    {
                                        if (Form1denglu.main.bei2xiala == "1" && drch["bei2"].ToString().Trim().Length > 0)
                                        {
                                            this.comboBox6.Items.Remove(drch["bei2"].ToString());
                                            this.comboBox6.Items.Add(drch["bei2"].ToString());
                                            this.comboBox6.SelectedIndex = this.comboBox6.Items.IndexOf(drch["bei2"].ToString());
                                        }
                                        else
                                        {
                                            this.comboBox6.Text = drch["bei2"].ToString();
                                        }
                                    }
                                    // Here a card number needs more than three characters. It also
                                    // sets shuaguozheng, which the gross branch does not.
                                    if (Form1denglu.main.qiyongneidao != "0" && drch["kahao"].ToString().Trim().Length > 3)
                                    {
                                        lab_kahao.Text = drch["kahao"].ToString();
                                        shuaguozheng = true;
                                    }

                                    try
                                    {
                                        if (Form1denglu.main.qiyongneidao == "33" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "55")
                                        {
                                            string picPath = "";
                                            if (drch["dizhi"].ToString().Trim().Length > 15)
                                            {
                                                label8.Text = drch["xingming"].ToString() + " " + Convert.ToString(drch["dizhi"]).Substring(0, 15);
                                            }
                                            else
                                            {
                                                label8.Text = drch["xingming"].ToString() + " " + Convert.ToString(drch["dizhi"]);
                                            }
                                            this.label8.Visible = true;

                                            if (drch["tupian"] != DBNull.Value)
                                            {
                                                byte[] bFoot1 = (byte[])drch["tupian"];
                                                picPath = (Application.StartupPath + "\\temp\\123.bmp").ToString();
                                                if (showPicture != null) { showPicture.Dispose(); }
                                                if (this.pictureBox2.Image != null) { this.pictureBox2.Image.Dispose(); }
                                                if (File.Exists(picPath)) { File.Delete(picPath); }
                                                FileStream picStream = new FileStream(picPath, FileMode.Create, FileAccess.Write);
                                                picStream.Write(bFoot1, 0, bFoot1.Length);
                                                picStream.Flush();
                                                picStream.Close();

                                            }
                                            showPicture = System.Drawing.Image.FromFile(picPath);
                                            this.pictureBox2.Image = showPicture;
                                            this.pictureBox2.Visible = true;

                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                if (comboBox9.Text.Trim().Length == 0)
                                {
                                    if (Form1denglu.main.bei5xiala == "1" && drch["bei5"].ToString().Replace("_", "").Length > 0)
                                    {
                                        this.comboBox9.Items.Remove(drch["bei5"].ToString());
                                        this.comboBox9.Items.Add(drch["bei5"].ToString());
                                        this.comboBox9.SelectedIndex = this.comboBox9.Items.IndexOf(drch["bei5"].ToString());
                                    }
                                    else
                                    {
                                        this.comboBox9.Text = drch["bei5"].ToString();
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    try
                    {
                        if (liushuihaol.Text.Trim().Length == 0)
                        {
                            jiancepinpin();
                        }
                        else
                        {
                            if (this.textBox4.Text.Trim().Length == 0 || double.Parse(this.textBox4.Text.Trim()) == 0)
                            {
                                jiancepinpin();
                            }
                        }
                        this.textBox37.Enabled = true;
                        this.textBox41.Enabled = true;
                        if (Form1denglu.main.kou1xiao != "11")
                        {
                            this.textBox39.Enabled = true;
                        }
                        this.textBox43.Enabled = true;
                        this.comboBox11.Enabled = true;
                        this.comboBox12.Enabled = true;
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
                        this.comboBox8.Enabled = true;
                        if (Form1denglu.main.bei5jin.Length == 1)
                        {
                            this.comboBox9.Enabled = true;
                        }
                        this.button10.Enabled = true;
                        this.button11.Enabled = true;
                        this.button12.Enabled = true;
                        this.button13.Enabled = true;
                        this.button14.Enabled = true;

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
                        chexingxuan = true;
                        chexingjiance();
                    }
                    catch
                    {
                    }

                    if (comboBox3.Text.Trim().Length > 0)
                    {
                        //关联价格
                        if (Form1denglu.main.qiyongguanlian == "1" || Form1denglu.main.qiyongyucunkuan == "1")
                        {
                            chakehuguanlian();
                        }
                    }

                    if (Form1denglu.main.kehuliandanjia == "1" && comboBox2.Text.Length > 0 && comboBox3.Text.Length > 0)
                    {
                        jiancekehudanjia(this.textBox4.Text, "shangcidanjia");
                    }
                }

                // cheche and shougongxiala are reset only on the path that got past the
                // plate-length check. Both early returns above leave them as they were.
                cheche = "";
                shougongxiala = false;
            }
        }
    }
}
