/*
 * Loads a set of options into this form's controls from two sources, the shared Form1denglu.main
 * object and every row of the Gongsi table read through AccessHelper, and on save normalizes,
 * validates and conflict-checks those controls before calling baocunhanshu. Duiwaishoufei_Load
 * fills the controls in a fixed order in which later steps overwrite earlier ones.
 * toolStripButton1_Click reads the same controls back, clears dependent checkboxes whose parent
 * options are off, turns blank numeric boxes into "0", cleans the name in textBox27, then stops at
 * the first failed rule with a message box. A parse failure anywhere in its checks shows one
 * generic format error.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Drawing.Text;
using System.Drawing;
using System.Drawing.Drawing2D;



namespace JALBELIO
{
    public partial class Duiwaishoufei : ImeForm
    {
        public Duiwaishoufei()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: radioButton3 may be hidden and unchecked from qiyongfangliang, then
        /// checked again inside the Gongsi loop; and bei33 == 1 forces checkBox21, checkBox18 and
        /// checkBox2 on after the database values are applied, overriding them.
        /// </summary>
        private void Duiwaishoufei_Load(object sender, EventArgs e)
        {
            try
            {
                // A missing or unreadable icon file is swallowed by the empty catch, so the form
                // keeps its default icon and loading carries on.
                this.Icon = new Icon(Application.StartupPath + "\\ico\\apple.ico");
            }
            catch { }

            // checkBox16 is only ever made visible here; when bei6jin is not "11" it keeps the
            // visibility set by the designer.
            if (Form1denglu.main.bei6jin == "11")//判断是否用料单
            {
                checkBox16.Visible = true;
            }
            this.label58.Text = "启用【" + Form1denglu.main.guigename + "】 关联" + Form1denglu.main.bangfeiname + "封顶";
            this.textBox27.Text = Form1denglu.main.koukuanname;
            // Value "1" checks checkBox15 and "2" checks checkBox12; any other value clears only
            // checkBox15 and leaves checkBox12 as designed.
            if (Form1denglu.main.qiyongkouhuokuan == "1")//启用扣货款
            {
                this.checkBox15.Checked = true;
            }
            else if (Form1denglu.main.qiyongkouhuokuan == "2")
            {
                this.checkBox12.Checked = true;
            }
            else
            {
                this.checkBox15.Checked = false;
            }

            this.textBox25.Text = Form1denglu.main.bei4jin;
            if (Form1denglu.main.fajianbaocun == "11")
            {
                this.checkBox14.Checked = true;
            }
            else
            {
                this.checkBox14.Checked = false;
            }
            // Same three-way pattern: "1" checks checkBox13, "2" checks checkBox16, anything else
            // clears both.
            if (Form1denglu.main.qiyonglingdan == "1")
            {
                this.checkBox13.Checked = true;
            }
            else if (Form1denglu.main.qiyonglingdan == "2")
            {
                this.checkBox16.Checked = true;
            }
            else
            {
                this.checkBox16.Checked = false;
                this.checkBox13.Checked = false;
            }
            #region 
            // Exactly one of the three radio buttons is chosen: "0" gives radioButton12, "1" gives
            // radioButton10, and any other value, including null, falls to radioButton11.
            if (Form1denglu.main.shoufeimoshi2 == "0")
            {
                radioButton12.Checked = true;
            }
            else if (Form1denglu.main.shoufeimoshi2 == "1")
            {
                radioButton10.Checked = true;
            }
            else
            {
                radioButton11.Checked = true;
            }
            if (Form1denglu.main.guigeduodanjia == "1")//启用一个规格对应多个单价
            {
                this.checkBox10.Checked = true;
            }
            else
            {
                this.checkBox10.Checked = false;
            }
            if (Form1denglu.main.duodanjia == "1")       //启动了一个钢厂品名对应不同单价
            {
                this.checkBox9.Checked = true;
            }
            else
            {
                this.checkBox9.Checked = false;
            }
            if (Form1denglu.main.shijindanjia == "1")      //启动实时单价
            {
                this.checkBox5.Checked = true;
            }
            else
            {
                this.checkBox5.Checked = false;
            }
            // When the option is off, radioButton3 is both hidden and unchecked so a stale choice
            // cannot stay selected out of sight.
            if (Form1denglu.main.qiyongfangliang == "1")   //启用方量
            {
                this.radioButton3.Visible = true;
            }
            else
            {
                this.radioButton3.Visible = false;
                this.radioButton3.Checked = false;
            }
            // With qiyongchexing at "1" the two inner tests can only check their boxes, never
            // clear them; clearing happens only in the else branch.
            if (Form1denglu.main.qiyongchexing == "1")   //启用车型固定运费
            {
                if (Form1denglu.main.qiyongdanjia == "1")  //启用同时启用了单价
                {
                    this.checkBox6.Checked = true;
                }
                if (Form1denglu.main.kaiqishoufei != "0")   //启用收费,同时启用了车型关联车型单价
                {
                    this.checkBox11.Checked = true;
                }
            }
            else
            {
                this.checkBox11.Checked = false;
                this.checkBox6.Checked = false;
            }
            if (Form1denglu.main.kehuliandanjia == "1")
            {
                this.checkBox17.Checked = true;
            }
            else
            {
                this.checkBox17.Checked = false;
            }
            if (Form1denglu.main.maozhongshoufei == "1")
            {
                this.radioButton8.Checked = true;
            }
            this.textBox21.Text = Form1denglu.main.morendanjia.ToString();
            #endregion

            try
            {
                // Each item[n] below reads by position, so the column order in this select list is
                // the mapping to the controls; reordering it would shift every value. There is no
                // WHERE clause, so every Gongsi row is visited and the last row's values win.
                string cha = "select kaiqishoufei,jingzhongshoufei,zongzhongshoufei,bilishoufei,baodi11,baodi12,baodifei1,baodi21,baodi22,baodifei2,fenduan7,fenduan9,qian2,fenduan11,fenduan13,qian3,qiyongdanjia,kgdunshoufei,zhijiedanjia,jinexiaoshuwei,renqing,renqing11 from Gongsi ";
                string shoufeimoshi;
                // A failure in the query or in any row lands in the empty catch below, leaving the
                // controls filled so far and skipping the segment clean-up that follows the loop.
                DataTable data = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cha);
                string dd;
                string dd2;
                foreach (DataRow item in data.Rows)
                {
                    // kaiqishoufei of "3" is the only value that checks checkBox18; every other
                    // value clears it.
                    dd = item[0].ToString();
                    if (dd == "3")
                    {
                        this.checkBox18.Checked = true;
                    }
                    else
                    {
                        this.checkBox18.Checked = false;
                    }

                    if (item[1].ToString() == "1")
                    {
                        this.radioButton6.Checked = true;
                    }
                    else
                    {
                        this.radioButton6.Checked = false;
                    }
                    if (item[2].ToString() == "1")
                    {
                        this.radioButton7.Checked = true;
                    }
                    else
                    {
                        this.radioButton7.Checked = false;
                    }
                    // Columns 4 to 15 come in four groups of three, mapped to textBox67/66/68,
                    // textBox64/63/65, textBox61/60/62 and textBox58/57/59; the third box of each
                    // group is the one the later checks treat as the on/off value for that
                    // segment.
                    this.textBox69.Text = item[3].ToString();

                    this.textBox67.Text = item[4].ToString();
                    this.textBox66.Text = item[5].ToString();
                    this.textBox68.Text = item[6].ToString();
                    this.textBox64.Text = item[7].ToString();
                    this.textBox63.Text = item[8].ToString();
                    this.textBox65.Text = item[9].ToString();
                    this.textBox61.Text = item[10].ToString();
                    this.textBox60.Text = item[11].ToString();
                    this.textBox62.Text = item[12].ToString();
                    this.textBox58.Text = item[13].ToString();
                    this.textBox57.Text = item[14].ToString();

                    this.textBox59.Text = item[15].ToString();
                    if (item[16].ToString() == "1")
                    {
                        this.checkBox21.Checked = true;
                    }
                    else
                    {
                        this.checkBox21.Checked = false;
                    }
                    // Only the exact text "kg" picks radioButton1; anything else, including an
                    // empty value, picks radioButton2.
                    if (item[17].ToString() == "kg")
                    {
                        this.radioButton1.Checked = true;
                    }
                    else
                    {
                        this.radioButton2.Checked = true;   //计价单位： 吨
                    }

                    // zhijiedanjia "0" selects radioButton4, "2" radioButton5, "3" radioButton9;
                    // any other value also selects radioButton5, the same as "2".
                    shoufeimoshi = item[18].ToString();
                    if (shoufeimoshi == "0")//按毛重
                    {
                        radioButton4.Checked = true;
                    }
                    else if (shoufeimoshi == "2")//按净重
                    {
                        radioButton5.Checked = true;
                    }
                    else if (shoufeimoshi == "3")//按方量
                    {
                        radioButton9.Checked = true;
                    }
                    else
                    {
                        this.radioButton5.Checked = true;
                    }
                    // This test reads Form1denglu.main rather than the row, so it gives the same
                    // result on every pass of the loop.
                    if (Form1denglu.main.qiyongdanjia == "1")//启用了车型固定金额
                    {
                        if (Form1denglu.main.jiluG == "1")
                        {
                            this.radioButton3.Checked = true;
                        }
                        else
                        {
                            this.radioButton3.Checked = false;
                        }
                    }

                    this.comboBox1.Text = item[19].ToString();
                    // renqing values 1 to 4 each check one box and nothing is unchecked here, so
                    // across several rows more than one of the four could end up checked; other
                    // values leave them as designed.
                    dd2 = item[20].ToString();
                    if (dd2 == "1")
                    {
                        this.checkBox4.Checked = true;
                    }
                    else if (dd2 == "2")
                    {
                        this.checkBox3.Checked = true;
                    }
                    else if (dd2 == "3")
                    {
                        this.checkBox7.Checked = true;
                    }
                    else if (dd2 == "4")
                    {
                        this.checkBox8.Checked = true;
                    }

                    if (item[21].ToString() == "1")
                    {
                        this.checkBox1.Checked = true;
                    }
                    else
                    {
                        this.checkBox1.Checked = false;
                    }
                }

                // A zero in textBox65 hides that box together with label105 and label103.
                if (textBox65.Text.Trim() == "0")
                {
                    this.textBox65.Visible = false;
                    this.label105.Visible = false;
                    this.label103.Visible = false;
                }

                // Each zero segment value empties its neighbouring boxes. Example: textBox68 "0"
                // and textBox65 "5" clears textBox63 and textBox66 but keeps textBox60. The
                // emptied boxes are refilled with "0" when saving.
                if (textBox68.Text.Trim() == "0")
                {////第一个段不用，则第二段的金额和第一段金额不用
                    this.textBox63.Text = "";
                    this.textBox66.Text = "";
                }
                if (textBox65.Text.Trim() == "0")
                {////第二个段不用，则第二段的金额和第一段金额不用
                    this.textBox60.Text = "";
                    this.textBox63.Text = "";
                }
                if (textBox62.Text.Trim() == "0")
                {////第二个段不用，则第二段的金额和第一段金额不用
                    this.textBox57.Text = "";
                    this.textBox60.Text = "";
                }
                if (textBox59.Text.Trim() == "0")
                {////第二个段不用，则第二段的金额和第一段金额不用
                    this.textBox57.Text = "";
                }
            }
            catch
            { }


            // Compared as a number, unlike the string flags above; runs after the database values
            // so it always overrides them.
            if (Form1denglu.main.bei33 == 1)
            {
                this.checkBox21.Checked = true;
                this.checkBox18.Checked = true;
                this.checkBox2.Checked = true;
            }
            // These six boxes hold the fifth and sixth segment values that the save checks
            // compare; if one conversion throws, the remaining boxes stay unfilled.
            try
            {
                this.textBox7.Text = Form1denglu.main.fenduan15.ToString();
                this.textBox1.Text = Form1denglu.main.fenduan17.ToString();
                this.textBox19.Text = Form1denglu.main.fenduan19.ToString();
                this.textBox15.Text = Form1denglu.main.fenduan21.ToString();
                this.textBox8.Text = Form1denglu.main.qian55.ToString();
                this.textBox20.Text = Form1denglu.main.qian66.ToString();
            }
            catch { }
        }

        /// <summary>
        /// Closes the form without running any of the save checks.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Normalization runs before validation so that the parses and name comparisons below see
        /// the corrected control state.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // When none of the three parent options is checked, the options that depend on them
            // are cleared so they cannot be saved on their own.
            if (checkBox21.Checked == false && checkBox18.Checked == false && checkBox2.Checked == false)
            {
                checkBox14.Checked = false;
                checkBox11.Checked = false;
                checkBox6.Checked = false;
            }
            // Choosing radioButton7 clears radioButton6 and both clears and hides checkBox6; the
            // else branch shows label32 again but does not make checkBox6 visible.
            if (radioButton7.Checked == true)
            {
                radioButton6.Checked = false;
                this.checkBox6.Checked = false;
                this.checkBox6.Visible = false;
                this.label32.Visible = false;
            }
            else
            {
                this.label32.Visible = true;
            }
            if (checkBox18.Checked == false)
            {
                this.checkBox11.Checked = false;
            }
            if (checkBox21.Checked == false)
            {
                this.checkBox6.Checked = false;
            }
            // checkBox5 being checked forces radioButton1, whatever unit was chosen.
            if (checkBox5.Checked == true)
            {
                radioButton1.Checked = true;
            }
            // Blank boxes become "0" so the double.Parse calls below do not throw on them;
            // non-numeric text still throws and reaches the catch at the end.
            if (textBox25.Text.Trim().Length == 0)
            {
                this.textBox25.Text = "0";
            }
            if (textBox57.Text.Trim().Length == 0)
            {
                this.textBox57.Text = "0";
            }
            if (textBox58.Text.Trim().Length == 0)
            {
                this.textBox58.Text = "0";
            }
            if (textBox59.Text.Trim().Length == 0)
            {
                this.textBox59.Text = "0";
            }
            if (textBox60.Text.Trim().Length == 0)
            {
                this.textBox60.Text = "0";
            }
            if (textBox61.Text.Trim().Length == 0)
            {
                this.textBox61.Text = "0";
            }
            if (textBox62.Text.Trim().Length == 0)
            {
                this.textBox62.Text = "0";
            }
            if (textBox63.Text.Trim().Length == 0)
            {
                this.textBox63.Text = "0";
            }
            if (textBox64.Text.Trim().Length == 0)
            {
                this.textBox64.Text = "0";
            }
            if (textBox65.Text.Trim().Length == 0)
            {
                this.textBox65.Text = "0";
            }
            if (textBox66.Text.Trim().Length == 0)
            {
                this.textBox66.Text = "0";
            }
            if (textBox67.Text.Trim().Length == 0)
            {
                this.textBox67.Text = "0";
            }
            if (textBox68.Text.Trim().Length == 0)
            {
                this.textBox68.Text = "0";
            }
            if (textBox69.Text.Trim().Length == 0)
            {
                this.textBox69.Text = "0";
            }
            if (textBox7.Text.Trim().Length == 0)
            {
                this.textBox7.Text = "0";
            }
            if (textBox1.Text.Trim().Length == 0)
            {
                this.textBox1.Text = "0";
            }
            if (textBox8.Text.Trim().Length == 0)
            {
                this.textBox8.Text = "0";
            }
            if (textBox19.Text.Trim().Length == 0)
            {
                this.textBox19.Text = "0";
            }
            if (textBox15.Text.Trim().Length == 0)
            {
                this.textBox15.Text = "0";
            }
            if (textBox20.Text.Trim().Length == 0)
            {
                this.textBox20.Text = "0";
            }
            if (textBox21.Text.Trim().Length == 0)
            {
                this.textBox21.Text = "0";
            }
            // An empty name falls back to a default before the name checks, so it can never be
            // blank when compared.
            if (textBox27.Text.Trim().Length == 0)
            {
                this.textBox27.Text = "卸车扣费";
            }
            // Spaces are removed and ASCII symbols swapped for full-width or Chinese characters,
            // e.g. "a+b" becomes "a＋b" and both "-" and "－" become "一". This runs before the
            // comparisons, so the cleaned name is the one checked.
            textBox27.Text = textBox27.Text.Replace(" ", "").Replace("+", "＋").Replace("-", "一").Replace("－", "一").Replace(".", "。").Replace("=", "等").Replace("*", "×").Replace("%", "％").Replace("/", "斜").Replace(">", "大");
            // Repeats the earlier clearing using only checkBox18 and checkBox21, so checkBox2
            // alone no longer keeps checkBox6 and checkBox11 on.
            if (checkBox18.Checked == false && checkBox21.Checked == false)
            {
                this.checkBox6.Checked = false;
                this.checkBox11.Checked = false;
            }
            try
            {
                // Each test compares a segment's boundary with the previous one only when both
                // segments' enable values are positive. Example: textBox68 = 1, textBox65 = 1,
                // textBox66 = 100, textBox63 = 50 gives 50 < 100 and the save is refused. Because
                // of else-if, only the first failing rule is reported.
                if ((double.Parse(textBox68.Text.Trim()) > 0 && double.Parse(textBox65.Text.Trim()) > 0 && double.Parse(textBox63.Text.Trim()) < double.Parse(textBox66.Text.Trim())))
                {
                    MessageBox.Show("请检查分段二的重量比分段一　还要小？？", "保存失败！");
                }
                else if (double.Parse(textBox65.Text.Trim()) > 0 && double.Parse(textBox62.Text.Trim()) > 0 && double.Parse(textBox60.Text.Trim()) < double.Parse(textBox63.Text.Trim()))
                {
                    MessageBox.Show("请检查分段三的重量比分段二　还要小？？", "保存失败！");
                }
                else if (double.Parse(textBox59.Text.Trim()) > 0 && double.Parse(textBox62.Text.Trim()) > 0 && double.Parse(textBox57.Text.Trim()) < double.Parse(textBox60.Text.Trim()))
                {
                    MessageBox.Show("请检查分段四的重量比分段三　还要小？？", "保存失败！");
                }
                else if (double.Parse(textBox8.Text.Trim()) > 0 && double.Parse(textBox59.Text.Trim()) > 0 && double.Parse(textBox1.Text.Trim()) < double.Parse(textBox57.Text.Trim()))
                {
                    MessageBox.Show("请检查分段五的重量比分段四　还要小？？", "保存失败！");
                }
                else if (double.Parse(textBox20.Text.Trim()) > 0 && double.Parse(textBox8.Text.Trim()) > 0 && double.Parse(textBox15.Text.Trim()) < double.Parse(textBox1.Text.Trim()))
                {
                    MessageBox.Show("请检查分段六的重量比分段五　还要小？？", "保存失败！");
                }
                else if ("应付款" == textBox27.Text.Trim())
                {
                    MessageBox.Show("应付款 这个名称！ 已经用过了！此名称为软件卸车扣费 保留字段，请更换其他名字！", " 保存失败！名称重复！");
                }
                else if (textBox27.Text == Form1denglu.main.yunfeiname || textBox27.Text == Form1denglu.main.kouyunfeiname || textBox27.Text == Form1denglu.main.yundanjianame)
                {
                    MessageBox.Show("请检查字段[" + textBox27.Text + "] 与运费设置里的字段有重名！会影响查询！", "保存失败！");
                }


                else if (textBox27.Text == Form1denglu.main.pinmingname || textBox27.Text == Form1denglu.main.danweiname || textBox27.Text == Form1denglu.main.guigename
                    || textBox27.Text == Form1denglu.main.bei1name || textBox27.Text == Form1denglu.main.bei2name || textBox27.Text == Form1denglu.main.bei3name
                    || textBox27.Text == Form1denglu.main.bei4name || textBox27.Text == Form1denglu.main.bei5name || textBox27.Text == Form1denglu.main.danjianame
                    || textBox27.Text == Form1denglu.main.bei6name || textBox27.Text == Form1denglu.main.bei7name || textBox27.Text == Form1denglu.main.bangfeiname
                    || textBox27.Text == Form1denglu.main.kouliangname || textBox27.Text == Form1denglu.main.lingkou2name || textBox27.Text == Form1denglu.main.shizhongname
                    || textBox27.Text == Form1denglu.main.maozhongname || textBox27.Text == Form1denglu.main.jingzhongname || textBox27.Text == Form1denglu.main.pizhongname
                    || textBox27.Text == Form1denglu.main.yuanfaname || textBox27.Text == Form1denglu.main.sunhaoname || textBox27.Text == Form1denglu.main.fangliangname
                    || textBox27.Text == Form1denglu.main.fangliangxishuname)
                {
                    MessageBox.Show("[ " + textBox27.Text + " ]这个名称！已存在！！ 与综合设置界面设置里的 [" + textBox27.Text + "] 重名！", "保存失败！重名！会影响查询！");
                }
                else
                {
                    // Each conflict branch shows a message and changes some controls instead of
                    // saving, so the user has to click save again with the adjusted state before
                    // baocunhanshu runs.
                    if (checkBox6.Checked == true && checkBox21.Checked == true && radioButton9.Checked == true)
                    {
                        MessageBox.Show("车型固定金额 和 *规格关联单价 有功能冲突！！", " 保存失败！建议选择 品名关联单价！");
                        this.checkBox10.Checked = false;
                        this.radioButton5.Checked = true;
                    }
                    else if (checkBox18.Checked == true && checkBox11.Checked == true && checkBox21.Checked == true && radioButton9.Checked == true)
                    {
                        MessageBox.Show("车型固定金额 和 *规格关联单价 有功能冲突！！", " 保存失败！建议选择 品名关联单价！");
                        this.checkBox10.Checked = false;
                        this.radioButton5.Checked = true;
                    }
                    else if (Form1denglu.main.yunfeixiao == "1" && checkBox21.Checked == true && radioButton9.Checked == true)
                    {
                        MessageBox.Show("您在【高端定制】【运费设置】里启用了【车型关联固定" + Form1denglu.main.yunfeiname + "】和 当前启用的【 规格关联单价】  功能有冲突！！！", "保存失败！建议选择 品名关联单价！");
                        this.radioButton5.Checked = true;
                        this.radioButton9.Checked = false;
                    }
                    else if (checkBox2.Checked == true && radioButton9.Checked == true)
                    {
                        MessageBox.Show("如您坚持要启用两套模式！！ 再次点保存将 采用品名关联单价方式！", "保存失败！功能冲突！");
                        this.radioButton5.Checked = true;
                    }
                    else
                    {
                        // Reached only when every format, order, name and conflict rule above has
                        // passed.
                        baocunhanshu();
                    }
                }
            }
            catch
            {
                // Any exception inside the try, from a bad number or from baocunhanshu itself,
                // ends here with the same format message.
                MessageBox.Show("请检查输入数据的格式！", "保存失败！");
            }
        }

    }
}
