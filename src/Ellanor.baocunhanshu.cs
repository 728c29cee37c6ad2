/*
 * Saves the weighing shown on the Ellanor form into the chengzhong table, copies its values into
 * every row of the emp table, and then locks the entry controls. A positive net weight in label23,
 * or the 代磅收费 case, takes the completion path: balance and cap checks, running totals, then either
 * an UPDATE of the existing row or an INSERT of a new one. Otherwise maopi chooses a
 * first-weighing path, "mz" or "pz", which leaves an open row (wancheng '0' or '2') that later
 * saves match by plate. Form fields such as maoi, pii, hetongyue, tiaomacode and liushuihaol carry
 * state between the steps. Several branches reset maoi or pii and call baocunhanshu again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO;
using JALBELIO;

namespace JALBELIO
{
    public partial class Ellanor : ImeForm
    {
        /// <summary>
        /// Takes no arguments and returns nothing. It reads its input from form controls, form
        /// fields and the settings on Form1denglu.main. It reports failures in message boxes rather
        /// than throwing. An early return after a dialog skips the cleanup that follows the outer
        /// catch. An exception caught by that catch still reaches the cleanup.
        /// </summary>
        private void baocunhanshu()
        {
            // Any exception that the inner blocks do not catch lands in the outer catch, which
            // shows ex.Message with the caption 保存失败!. Execution then continues with the steps
            // after that catch, so lab_kahao and shijianqidian are still reset after a failed
            // save. The only way to skip those steps is one of the explicit return statements.
            try
            {
                // label21, label22 and label23 are made visible before any branch is chosen, so
                // the weight labels show whichever path runs. label38 is shown only when
                // qiyonglingkou is not "0". The same setting later decides whether label38 or
                // label23 is added to the running weight total.
                label21.Visible = true;
                label22.Visible = true;
                label23.Visible = true;
                if (Form1denglu.main.qiyonglingkou != "0")
                {
                    label38.Visible = true;
                }
                // youcaozuo on Form1denglu.main is set to true before any check. It therefore
                // stays true even when a later dialog cancels the save with a return.
                Form1denglu.main.youcaozuo = true;
                // Blank numeric fields are filled with "0" before anything is built. The SQL
                // builders below call double.Parse on these texts, and double.Parse of an empty
                // string throws FormatException. That exception would reach the outer catch and
                // abort the save at the first empty box.
                if (label39.Text.Trim().Length == 0)
                {
                    label39.Text = "0";
                }
                if (label38.Text.Trim().Length == 0)
                {
                    label38.Text = "0";
                }
                // textBox5 and textBox4 get the same "0" default. textBox5 is later parsed and
                // multiplied by 1000 in the 相加 branches, so there an empty text would throw rather
                // than be stored as empty.
                if (textBox5.Text.Trim().Length == 0)
                {
                    textBox5.Text = "0";
                }
                if (textBox4.Text.Trim().Length == 0)
                {
                    textBox4.Text = "0";
                }
                // textBox11 is stored as text and never parsed here. Defaulting it still keeps the
                // zhefangxishu column at "0" rather than empty, and the emp builder then writes a
                // space for it because "0" counts as unset there.
                if (textBox11.Text.Trim().Length == 0)
                {
                    textBox11.Text = "0";
                }
                // kahao falls back to "_" when lab_kahao is blank, so the kahao column of every
                // INSERT below receives a non-empty value. lab_kahao itself is cleared near the
                // end of the method, after the save.
                string kahao = "";
                if (lab_kahao.Text.Trim().Length == 0)
                {
                    kahao = "_";
                }
                else
                {
                    kahao = lab_kahao.Text.Trim();
                }
                // textBox9 holds the amount. Nearly every later step parses it: the balance check,
                // the cap check, the totals and the feiyong column. Defaulting it to "0" lets all
                // of those run without a parse failure when no amount was entered.
                if (textBox9.Text.Trim().Length == 0)
                {
                    textBox9.Text = "0";
                }
                if (textBox12.Text.Trim().Length == 0)
                {
                    textBox12.Text = "0";
                }
                // textBox6 and textBox7 feed the yuanfa and sunhao columns. Both are parsed with
                // double.Parse, and outside the kg unit they are multiplied by 1000.
                if (textBox6.Text.Trim().Length == 0)
                {
                    textBox6.Text = "0";
                }
                if (textBox7.Text.Trim().Length == 0)
                {
                    textBox7.Text = "0";
                }
                // textBox37 and textBox39 are the freight values. They are parsed for the
                // yunfeidanjia and yunfeijine columns, and textBox39 is also compared with "0" to
                // decide whether fujian6 gets the shift value.
                if (textBox37.Text.Trim().Length == 0)
                {
                    textBox37.Text = "0";
                }
                if (textBox39.Text.Trim().Length == 0)
                {
                    textBox39.Text = "0";
                }
                // textBox2 is the source of the lingkou value computed just below, and textBox41
                // feeds kouyunfei. Both must parse once defaulted.
                if (textBox2.Text.Trim().Length == 0)
                {
                    textBox2.Text = "0";
                }
                if (textBox41.Text.Trim().Length == 0)
                {
                    textBox41.Text = "0";
                }
                // textBox46 feeds the qitafei column through double.Parse. The emp builder writes
                // it only when it is neither blank nor "0".
                if (textBox46.Text.Trim().Length == 0)
                {
                    textBox46.Text = "0";
                }
                if (textBox12.Text.Trim().Length == 0)
                {
                    textBox12.Text = "0";
                }
                // lingkou is the value written to the lingkou2 column. Only when wulianxiao is
                // "重量" and kgdun is "吨" is textBox2 multiplied by 1000, so 0.35 becomes 350. With
                // any other combination the parsed text is stored unchanged. A non-numeric
                // textBox2 throws here, before any SQL is run.
                double lingkou = 0;

                if (Form1denglu.main.wulianxiao == "重量" && Form1denglu.main.kgdun == "吨")
                {
                    lingkou = double.Parse(textBox2.Text.Trim()) * 1000;
                }
                else
                {
                    lingkou = double.Parse(textBox2.Text.Trim());
                }
                // The full plate is the trimmed chehaoBox prefix joined to the trimmed textBox3
                // number: prefix "A" and number "12345" give "A12345". The WHERE clauses below
                // match chehao against this joined value, while the zhenghao column and the maozhs
                // and pizhs lists use textBox3 alone.
                string chehao = chehaoBox.Text.Trim() + textBox3.Text.Trim();

                // Chooses between completing a weighing and storing a first weight. The test
                // groups as (label23 non-empty and positive) or (the 代磅收费 case with shoufeimoshi2
                // "0" and maopi "mz"). label23 is parsed only when it has text, but text that is
                // not a number throws into the outer catch. A zero or negative net with no 代磅收费
                // case goes to the first-weighing branch further down.
                if (label23.Text.Length > 0 && double.Parse(label23.Text) > 0 || (Form1denglu.main.shoufeimoshi2 == "0" && maopi == "mz" && comboBox4.Text.Trim() == "代磅收费"))
                {
                    // shipinxingshi marks a weighing completed in a single step. When it is true,
                    // the test before the write below fails, so a new chengzhong row is inserted
                    // instead of an existing one being updated, and the snapshots are registered
                    // with "insert".
                    bool shipinxingshi = false;
                    // In the 代磅收费 case the tare box and both net labels are set to "0". Both
                    // operator fields take the current user name and both time fields take the
                    // current clock, so the record counts as complete without a second weighing.
                    if (Form1denglu.main.shoufeimoshi2 == "0" && maopi == "mz" && comboBox4.Text.Trim() == "代磅收费")
                    {
                        textBox1.Text = "0";
                        label38.Text = "0";
                        label23.Text = "0";
                        shipinxingshi = true;
                        pizhongsibangl.Text = Form1denglu.main.name;
                        maozhongsibangl.Text = Form1denglu.main.name;
                        pizhongshijianl.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        maozhongshijianl.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    }

                    // With bei6jin "11" the unit's prepaid balance is checked. This check can end
                    // the save with a return before anything is written to the database.
                    if (Form1denglu.main.bei6jin == "11")
                    {
                        // For a unit whose name contains 磅房用卡, a Linshikatishi dialog runs first
                        // and hands back a reply in zifudanwei3. A reply of "0" cancels the save.
                        // Because return leaves the method at once, lab_kahao and shijianqidian
                        // keep their current values.
                        if (comboBox3.Text.Contains("磅房用卡"))
                        {
                            string zifudanwei3 = "";
                            Linshikatishi chongzhi = new Linshikatishi();
                            chongzhi.ShowDialog(this, ref zifudanwei3);
                            if (zifudanwei3 == "0")
                            {
                                return;
                            }
                        }
                        // The empty catch at the end of this block swallows any error in the
                        // lookup or the parsing. A failed query or a non-numeric amount therefore
                        // lets the save continue with no balance check at all.
                        try
                        {
                            // The balance is read from the danwei table again only when bei5jin is
                            // exactly two characters long and qiyongyucunkuan is "1". Otherwise
                            // hetongyue keeps whatever value the form held before this call, and
                            // the test below uses that value.
                            if (Form1denglu.main.bei5jin.Length == 2 && Form1denglu.main.qiyongyucunkuan == "1")
                            {
                                string chong_zhi1 = "0";
                                try
                                {
                                    // The unit name from comboBox3 goes into the SQL literal with
                                    // each single quote doubled, so a name containing a quote
                                    // stays inside the string. If no danwei row matches, the loop
                                    // never runs, chong_zhi1 stays "0", and the balance is treated
                                    // as zero below.
                                    string huoqu = "select liushui,yukuan from danwei where danweiname ='" + comboBox3.Text.Trim().Replace("'", "''") + "' ";
                                    DataTable chongzhi_table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, huoqu);
                                    // When several danwei rows share the name, each iteration
                                    // overwrites yucunliushui and the balance fields, so the last
                                    // row returned is the one used.
                                    foreach (DataRow chongzhi in chongzhi_table.Rows)
                                    {
                                        yucunliushui = chongzhi[0].ToString();
                                        // A yucunliushui longer than two characters, erhao "44"
                                        // and a user other than 管理员 together hide the price and
                                        // amount boxes. Any other combination shows them again, so
                                        // their visibility is reset on every save that reaches
                                        // this point.
                                        if (yucunliushui.Length > 2 && Form1denglu.main.erhao == "44" && Form1denglu.main.name != "管理员")
                                        {
                                            textBox22.Visible = false;
                                            textBox4.Visible = false;
                                            label35.Visible = false;
                                            textBox23.Visible = false;
                                            textBox9.Visible = false;
                                            label43.Visible = false;
                                        }
                                        else
                                        {
                                            textBox22.Visible = true;
                                            textBox4.Visible = true;
                                            label35.Visible = true;
                                            textBox23.Visible = true;
                                            textBox9.Visible = true;
                                            label43.Visible = true;
                                        }
                                        // A yukuan value that does not parse lands in the inner
                                        // catch, which zeroes both hetongyue and yukuan1.
                                        // chong_zhi1 still becomes "1", because that assignment
                                        // follows the inner try.
                                        try
                                        {
                                            yukuan1 = double.Parse(chongzhi[1].ToString());
                                            // hetongyue and label37 change only when wuquanbuxian
                                            // is true; otherwise they keep their earlier values. A
                                            // balance of exactly zero clears label37 instead of
                                            // showing 余额:0.
                                            if (Form1denglu.main.wuquanbuxian)
                                            {
                                                if (Form1denglu.main.qiyongyucunkuan == "1")
                                                {
                                                    if (yukuan1 != 0)
                                                    {
                                                        hetongyue = yukuan1;
                                                        label37.Text = "余额:" + yukuan1.ToString();
                                                    }
                                                    else
                                                    {
                                                        hetongyue = 0;
                                                        label37.Text = "";
                                                    }
                                                }
                                                else
                                                {
                                                    hetongyue = 0;
                                                    label37.Text = "";
                                                }
                                            }

                                        }
                                        catch
                                        {
                                            hetongyue = 0;
                                            yukuan1 = 0;
                                        }
                                        // chong_zhi1 "1" records that at least one danwei row was
                                        // read. The check just after the loop uses it to tell an
                                        // unknown unit from one whose balance is simply zero.
                                        chong_zhi1 = "1";
                                    }
                                }
                                catch
                                {
                                    // If the query itself fails, the balance is cleared and
                                    // label37 emptied. chong_zhi1 is still "0" in that case, so
                                    // the block below clears yukuan1 as well.
                                    hetongyue = 0;
                                    label37.Text = "";
                                }
                                // chong_zhi1 still "0" means no danwei row was read, so yukuan1,
                                // hetongyue and label37 are all reset to an empty balance.
                                if (chong_zhi1 == "0")
                                {
                                    yukuan1 = 0;
                                    hetongyue = 0;
                                    label37.Text = "";
                                }
                            }
                            // The balance test applies only when the amount in textBox9 is
                            // positive. It passes when hetongyue is positive and stays above zero
                            // after the amount is subtracted. Balance 100 with amount 30 leaves
                            // 70, and the save continues. Balance 20 with amount 30 leaves -10,
                            // and the save stops. Balance 30 with amount 30 leaves 0, which also
                            // stops it, because the test is strictly greater than zero.
                            if (System.Convert.ToDouble(textBox9.Text.Trim()) > 0)
                            {
                                if (!(hetongyue > 0 && hetongyue - System.Convert.ToDouble(textBox9.Text.Trim()) > 0))
                                {
                                    // A balance of zero or less shows one of two warnings. Which
                                    // one depends on whether the unit has a yucunliushui longer
                                    // than two characters. A positive but insufficient balance
                                    // shows the shortfall instead.
                                    if (hetongyue <= 0)
                                    {
                                        if (yucunliushui.Length > 2)
                                        {
                                            // Tishijinggaochuang receives the message text, the
                                            // balance as a number, and an empty third text. It is
                                            // shown modally, so the save waits until it is closed.
                                            Tishijinggaochuang t = new Tishijinggaochuang("余额:" + hetongyue.ToString().Replace(".00", "") + "元 请及时充值!", hetongyue, "");
                                            t.ShowDialog();
                                        }
                                        else
                                        {
                                            // The second warning is used when the unit has no
                                            // yucunliushui longer than two characters. It puts the
                                            // unit name from comboBox3 in front of the 未办卡! 未充值!
                                            // text.
                                            Tishijinggaochuang t = new Tishijinggaochuang(comboBox3.Text + " 未办卡! 未充值!", hetongyue, "");
                                            t.ShowDialog();
                                        }
                                    }
                                    else
                                    {
                                        // The third text is the balance minus the amount with two
                                        // decimals: balance 20 and amount 30 give 欠:-10.00. The
                                        // amount is shown with any ".00" removed from its text.
                                        Tishijinggaochuang t = new Tishijinggaochuang("本次" + textBox9.Text.Trim().Replace(".00", "") + "元", hetongyue, "欠:" + (hetongyue - System.Convert.ToDouble(textBox9.Text.Trim())).ToString("f2"));
                                        t.ShowDialog();
                                    }
                                    // Every branch of this warning ends the save here. Nothing has
                                    // been written yet, and the cleanup after the outer catch is
                                    // skipped because return leaves the method directly.
                                    return;
                                }
                            }
                        }
                        catch
                        {
                        }
                    }
                    // label2 is set to 过磅单 before the cap check. The title therefore stays changed
                    // even if the cap dialog then cancels the save.
                    label2.Text = "过磅单";
                    try
                    {
                        // With fajianbaocun "11" the amount in textBox9 is compared with a cap
                        // read from the database. The cap values are form fields, so when no row
                        // matches they keep their values from the previous save.
                        if (Form1denglu.main.fajianbaocun == "11")
                        {
                            string guige1 = "";
                            // A one-character bei5jin takes the cap from guige.jinchuleibie for
                            // the guige chosen in comboBox4. Any other length reads six values
                            // from the bei5 row named by comboBox9. guige1 holds the chosen name,
                            // which the cap dialog displays.
                            if (Form1denglu.main.bei5jin.Length == 1)
                            {
                                if (comboBox4.Text.Trim().Length > 0)
                                {
                                    string shuyingyong = "select jinchuleibie from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";
                                    DataTable yingyongtable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, shuyingyong);
                                    guige1 = comboBox4.Text.Trim();
                                    foreach (DataRow yingyong in yingyongtable.Rows)
                                    {
                                        // Only fengding is set on this path. fengding2 keeps its
                                        // earlier value, and that earlier value is what the 卖 test
                                        // below compares against.
                                        fengding = System.Convert.ToDouble(yingyong["jinchuleibie"].ToString());
                                    }
                                }
                            }
                            else
                            {
                                if (comboBox9.Text.Trim().Length > 0)
                                {
                                    string shuyingyong = "select fengding,fengding2,maijinpizhong,teshudanjia1,maichupizhong,teshudanjia2 from bei5 where name='" + comboBox9.Text.Trim().Replace("'", "''") + "' ";
                                    DataTable yingyongtable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, shuyingyong);
                                    guige1 = comboBox9.Text.Trim();
                                    foreach (DataRow yingyong in yingyongtable.Rows)
                                    {
                                        fengding = System.Convert.ToDouble(yingyong["fengding"].ToString());
                                        fengding2 = System.Convert.ToDouble(yingyong["fengding2"]);
                                        maijinpizhong = System.Convert.ToDouble(yingyong["maijinpizhong"]);
                                        teshudanjia1 = System.Convert.ToDouble(yingyong["teshudanjia1"]);
                                        maichupizhong = System.Convert.ToDouble(yingyong["maichupizhong"]);
                                        teshudanjia2 = System.Convert.ToDouble(yingyong["teshudanjia2"]);
                                    }
                                }
                            }
                            // The cap that applies depends on the guige text. Text containing 买 is
                            // compared against fengding, text containing 卖 against fengding2, and
                            // text containing neither is not capped. A zero cap or a zero amount
                            // also skips the check.
                            if (comboBox4.Text.Contains("买"))
                            {
                                double guigemaikou = System.Convert.ToDouble(textBox9.Text);
                                if (fengding != 0 && guigemaikou != 0)
                                {
                                    // Absolute values are compared, so negative amounts are capped
                                    // too. Amount -600 with cap 500 gives 600 > 500 and opens the
                                    // dialog. Amount 400 with cap -500 gives 400 < 500 and passes.
                                    if (Math.Abs(guigemaikou) > Math.Abs(fengding))
                                    {
                                        string fengdingtuichu = "";
                                        Fengdingtishi fengdingtishi = new Fengdingtishi(textBox9.Text, fengding.ToString(), guige1);
                                        // Fengdingtishi receives the amount text, the cap and the
                                        // guige name. A reply of "nono" cancels the save. Any
                                        // other reply becomes the new text of textBox9, and every
                                        // later statement uses that text.
                                        fengdingtishi.ShowDialog(this, ref fengdingtuichu);
                                        if (fengdingtuichu == "nono")
                                        {
                                            // This return happens before any write and before the
                                            // cleanup that follows the outer catch, so the form is
                                            // left exactly as the operator filled it.
                                            return;
                                        }
                                        else
                                        {
                                            // The reply is stored without being parsed. A reply
                                            // that is not a number throws at the next double.Parse
                                            // of textBox9, which happens in the totals or in the
                                            // SQL builder.
                                            textBox9.Text = fengdingtuichu;
                                        }
                                    }
                                }
                            }
                            else if (comboBox4.Text.Contains("卖"))
                            {
                                // The 卖 branch mirrors the 买 branch but uses fengding2. Because
                                // only the 买 text is tested first, a guige containing both words
                                // is checked against fengding alone.
                                double guigemaichu = System.Convert.ToDouble(textBox9.Text);
                                if (fengding2 != 0 && guigemaichu != 0)
                                {
                                    if (Math.Abs(guigemaichu) > Math.Abs(fengding2))
                                    {
                                        string fengdingtuichu = "";
                                        Fengdingtishi fengdingtishi = new Fengdingtishi(textBox9.Text, fengding2.ToString(), guige1);
                                        // The dialog is given fengding2 as the cap to display.
                                        // "nono" again cancels, and any other reply overwrites
                                        // textBox9.
                                        fengdingtishi.ShowDialog(this, ref fengdingtuichu);
                                        if (fengdingtuichu == "nono")
                                        {
                                            return;
                                        }
                                        else
                                        {
                                            textBox9.Text = fengdingtuichu;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    // shijianqidian on Form1denglu.main is rebuilt as a tag, then a time, then
                    // yuanlaiyunfeidaxie, and is written to the yunfeidaxie column. A non-empty
                    // value is reused as the time part. An empty value is replaced by the current
                    // time minus one minute.
                    if (Form1denglu.main.shijianqidian.Length > 0)
                    {
                        // The tag is the opposite of the one already in yuanlaiyunfeidaxie: if
                        // that text contains 毛重 the new tag is 皮重, and if it contains 皮重 the new
                        // tag is 毛重. When it contains neither, maopi "mz" gives 毛重 and any other
                        // maopi gives 皮重.
                        if (yuanlaiyunfeidaxie.Contains("毛重"))
                        {
                            Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
                        }
                        else if (yuanlaiyunfeidaxie.Contains("皮重"))
                        {
                            Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
                        }
                        else
                        {
                            if (maopi == "mz")
                            {
                                Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
                            }
                            else
                            {
                                Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
                            }
                        }
                    }
                    else
                    {
                        // The fallback time is one minute before now, formatted as yyyy-MM-dd
                        // HH:mm:ss, which is always 19 characters long.
                        DateTime yunshijian = System.DateTime.Now;
                        yunshijian = yunshijian.AddMinutes(-1);
                        if (yuanlaiyunfeidaxie.Contains("毛重"))
                        {
                            Form1denglu.main.shijianqidian = "皮重" + yunshijian.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                        }
                        else if (yuanlaiyunfeidaxie.Contains("皮重"))
                        {
                            Form1denglu.main.shijianqidian = "毛重" + yunshijian.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                        }
                        else
                        {
                            if (maopi == "mz")
                            {
                                Form1denglu.main.shijianqidian = "毛重" + yunshijian.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                            }
                            else
                            {
                                Form1denglu.main.shijianqidian = "皮重" + yunshijian.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                            }
                        }
                    }
                    // A two-character tag plus the 19-character time makes 21 characters. Any
                    // yuanlaiyunfeidaxie longer than 25 characters therefore pushes the total past
                    // 46, and the whole value is replaced by 零. A reused non-empty time part
                    // shortens that margin by its own length.
                    if (Form1denglu.main.shijianqidian.Length > 46)
                    {
                        Form1denglu.main.shijianqidian = "零";
                    }
                    // With qiyongshurupizhong "1", a non-zero net and no liushuihao yet, the
                    // weighing is treated as done in one step. shipinxingshi forces an INSERT, and
                    // both operator fields and both time fields take the current user and clock.
                    // If label23 does not parse, the empty catch leaves these fields unchanged.
                    try
                    {
                        if (Form1denglu.main.qiyongshurupizhong == "1" && label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) != 0 && liushuihaol.Text.Trim().Length == 0)
                        {
                            shipinxingshi = true;
                            pizhongsibangl.Text = Form1denglu.main.name;
                            maozhongsibangl.Text = Form1denglu.main.name;
                            pizhongshijianl.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            maozhongshijianl.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }
                    catch
                    {
                    }
                    // These are the running totals stored with the record: count, weight, volume
                    // and amount. They stay 0 when statistics are off or a required grouping
                    // choice is blank, and those zeros are written to the leiji columns.
                    double leijichecibiu = 0;
                    double leijijingzhong = 0;
                    double leijifangliangbiu = 0;
                    double leijijinebiu = 0;
                    // With qiyongtongji "1", tongjifangshi names the field the totals are grouped
                    // by. If that field is blank, the operator is told this weighing is left out
                    // of the totals. The message is only informational, and the save continues
                    // with zero totals.
                    if (Form1denglu.main.qiyongtongji == "1")
                    {
                        if (Form1denglu.main.tongjifangshi == "pinming" && comboBox2.Text.Trim().Length == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("您启用了按" + Form1denglu.main.pinmingname + "累计，但没选择" + Form1denglu.main.pinmingname + "本次过磅不纳入累计！", "按确定继续");
                        }
                        else if (Form1denglu.main.tongjifangshi == "danwei" && comboBox3.Text.Trim().Length == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("您启用了按" + Form1denglu.main.danweiname + "累计，但没选择" + Form1denglu.main.danweiname + "本次过磅不纳入累计！", "按确定继续");
                        }
                        else if (Form1denglu.main.tongjifangshi == "guige" && comboBox4.Text.Trim().Length == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("您启用了按" + Form1denglu.main.guigename + "累计，但没选择" + Form1denglu.main.guigename + "本次过磅不纳入累计！", "按确定继续");
                        }
                        else if (Form1denglu.main.tongjifangshi == "bei1" && comboBox5.Text.Trim().Length == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("您启用了按" + Form1denglu.main.bei1name + "累计，但没选择" + Form1denglu.main.bei1name + "本次过磅不纳入累计！", "按确定继续");
                        }
                        else if (Form1denglu.main.tongjifangshi == "bei2" && comboBox6.Text.Trim().Length == 0)
                        {
                            System.Windows.Forms.MessageBox.Show("您启用了按" + Form1denglu.main.bei2name + "累计，但没选择" + Form1denglu.main.bei2name + "本次过磅不纳入累计！", "按确定继续");
                        }
                        else
                        {
                            try
                            {
                                try
                                {
                                    // The query counts and sums finished rows only. With
                                    // suodingmaopi "1" a row counts when its jingzhong is
                                    // positive; otherwise it counts when wancheng is '1'. The
                                    // grouping value is then added as a further AND condition.
                                    string leijishuliang = "select count(*),sum(shizhong),sum(fangliang),sum(feiyong) from chengzhong where ";
                                    if (Form1denglu.main.suodingmaopi == "1")
                                    {
                                        leijishuliang += " jingzhong > 0 ";
                                    }
                                    else
                                    {
                                        leijishuliang += " wancheng='1' ";
                                    }
                                    if (Form1denglu.main.tongjifangshi == "pinming")
                                    {
                                        leijishuliang = leijishuliang + "and pinming = '" + comboBox2.Text.Trim().Replace("'", "''") + "' ";
                                    }
                                    else if (Form1denglu.main.tongjifangshi == "danwei")
                                    {
                                        leijishuliang = leijishuliang + "and danwei = '" + comboBox3.Text.Trim().Replace("'", "''") + "' ";
                                    }
                                    else if (Form1denglu.main.tongjifangshi == "guige")
                                    {
                                        leijishuliang = leijishuliang + "and guige = '" + comboBox4.Text.Trim().Replace("'", "''") + "' ";
                                    }
                                    else if (Form1denglu.main.tongjifangshi == "bei1")
                                    {
                                        leijishuliang = leijishuliang + "and bei1 = '" + comboBox5.Text.Trim().Replace("'", "''") + "' ";
                                    }
                                    else if (Form1denglu.main.tongjifangshi == "bei2")
                                    {
                                        leijishuliang = leijishuliang + "and bei2 = '" + comboBox6.Text.Trim().Replace("'", "''") + "' ";
                                    }
                                    else if (Form1denglu.main.tongjifangshi == "chehao")
                                    {
                                        // For the chehao grouping the match uses the joined plate
                                        // built at the top of the method, so prefix and number
                                        // must both agree.
                                        leijishuliang = leijishuliang + " and chehao = '" + chehao + "' ";
                                    }
                                    // dangriziduan is appended after " and " as raw SQL text. It
                                    // must therefore hold a complete condition, or the whole query
                                    // fails and drops into the catch below.
                                    leijishuliang = leijishuliang + " and " + Form1denglu.main.dangriziduan;
                                    DataTable leijishuliangTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, leijishuliang);
                                    foreach (DataRow leijijiu in leijishuliangTable.Rows)
                                    {
                                        // The current weighing is not in the table yet, so one is
                                        // added to the count. Four matching rows make this the
                                        // fifth, and leijichecibiu becomes 5. The current net
                                        // weight is then added to the summed shizhong column.
                                        leijichecibiu = double.Parse(leijijiu[0].ToString()) + 1;
                                        // With kgdun "kg" the label value is added as it is. Any
                                        // other unit multiplies it by 1000, so the stored totals
                                        // use the smaller unit: a sum of 20000 plus a net of 12.5
                                        // gives 32500. qiyonglingkou "0" picks label23, and any
                                        // other value picks label38.
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            if (Form1denglu.main.qiyonglingkou == "0")
                                            {
                                                leijijingzhong = double.Parse(leijijiu[1].ToString()) + double.Parse(label23.Text.ToString());
                                            }
                                            else
                                            {
                                                leijijingzhong = double.Parse(leijijiu[1].ToString()) + double.Parse(label38.Text.ToString());
                                            }
                                        }
                                        else
                                        {
                                            if (Form1denglu.main.qiyonglingkou == "0")
                                            {
                                                leijijingzhong = double.Parse(leijijiu[1].ToString()) + double.Parse(label23.Text.ToString()) * 1000;
                                            }
                                            else
                                            {
                                                leijijingzhong = double.Parse(leijijiu[1].ToString()) + double.Parse(label38.Text.ToString()) * 1000;
                                            }
                                        }
                                        // Volume and amount are added without unit scaling: a
                                        // volume sum of 30 plus 4.5 in textBox12 gives 34.5. If
                                        // either sum is NULL this line throws, and the catch below
                                        // takes over.
                                        leijifangliangbiu = double.Parse(leijijiu[2].ToString()) + double.Parse(textBox12.Text.ToString());
                                        leijijinebiu = double.Parse(leijijiu[3].ToString()) + double.Parse(textBox9.Text.ToString());
                                    }
                                }
                                catch
                                {
                                    // When no row matches, count(*) returns 0, so leijichecibiu is
                                    // already 1. The NULL sum of shizhong then becomes an empty
                                    // string, and double.Parse throws. Arriving here with
                                    // leijichecibiu at 1 therefore means this is the first record
                                    // of its group, and the totals become this weighing's own
                                    // values.
                                    try
                                    {
                                        if (leijichecibiu == 1)
                                        {
                                            leijichecibiu = 1;
                                            try
                                            {
                                                // The weight chosen follows the same rules as the
                                                // normal case: label23 or label38 according to
                                                // qiyonglingkou, multiplied by 1000 when kgdun is
                                                // not "kg". A parse failure only leaves
                                                // leijijingzhong at 0.
                                                if (Form1denglu.main.qiyonglingkou == "0")
                                                {
                                                    if (Form1denglu.main.kgdun == "kg")
                                                    {
                                                        leijijingzhong = double.Parse(label23.Text.ToString());
                                                    }
                                                    else
                                                    {
                                                        leijijingzhong = double.Parse(label23.Text.ToString()) * 1000;
                                                    }
                                                }
                                                else
                                                {
                                                    if (Form1denglu.main.kgdun == "kg")
                                                    {
                                                        leijijingzhong = double.Parse(label38.Text.ToString());
                                                    }
                                                    else
                                                    {
                                                        leijijingzhong = double.Parse(label38.Text.ToString()) * 1000;
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }
                                            // If the failure came from some other cause,
                                            // leijichecibiu is still 0, this block is skipped, and
                                            // every total stays 0.
                                            leijifangliangbiu = double.Parse(textBox12.Text.ToString());
                                            leijijinebiu = double.Parse(textBox9.Text.ToString());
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
                            try
                            {
                                // With suodingmaopi "1", jinxiaoneil is built from the count.
                                // Style "1" gives today's date as yyyy-MM-dd, a space and four
                                // digits, so count 5 ends in 0005. Style "3" strips "-" and " 00"
                                // from liushuihaol and appends " #" and three digits. Any other
                                // style gives the four digits alone.
                                if (Form1denglu.main.suodingmaopi == "1")
                                {
                                    if (Form1denglu.main.liushuiyangshi == "1")
                                    {
                                        jinxiaoneil.Text = System.DateTime.Now.ToString("yyyy-MM-dd ") + leijichecibiu.ToString().PadLeft(4, '0');
                                    }
                                    else if (Form1denglu.main.liushuiyangshi == "3")
                                    {
                                        jinxiaoneil.Text = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #" + leijichecibiu.ToString().PadLeft(3, '0');
                                    }
                                    else
                                    {
                                        // PadLeft only pads and never cuts: a count of 12345 stays
                                        // "12345". A count of 0, which is left when the totals
                                        // were skipped, prints as "0000".
                                        jinxiaoneil.Text = leijichecibiu.ToString().PadLeft(4, '0');
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    // The deposit step chuliyucun runs when the unit has a name and either the
                    // money-deposit conditions or the weight-deposit conditions hold. The empty
                    // catch means a failing deposit step does not stop the save.
                    try
                    {
                        if (Form1denglu.main.qiyongyucunkuan == "1" && comboBox3.Text.Trim().Length > 0)
                        {
                            // For money deposits, charging (kaiqishoufei not "0") or unit price
                            // (qiyongdanjia "1") must be on. The amount must be non-empty and
                            // positive unless bei5jin is two characters long. The net must be
                            // positive, or the 代磅收费 case must apply.
                            if ((Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia == "1") && textBox9.Text.Trim().Length > 0 && (double.Parse(textBox9.Text) > 0 || Form1denglu.main.bei5jin.Length == 2) && (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0 || (Form1denglu.main.shoufeimoshi2 == "0" && maopi == "mz" && comboBox4.Text.Trim() == "代磅收费")))
                            {
                                chuliyucun();
                            }
                        }
                        else if (Form1denglu.main.qiyongyucundun == "1" && comboBox3.Text.Trim().Length > 0 && label38.Text.Trim().Length > 0 && double.Parse(label38.Text.Trim()) > 0)
                        {
                            // Weight deposits are tried only when money deposits are off or the
                            // unit is blank. They need qiyongyucundun "1" and a positive value in
                            // label38.
                            chuliyucun();
                        }
                    }
                    catch
                    {
                    }
                    // yichangxinxi is capped before it is written: a value longer than 238
                    // characters is cut to its first 230. A value between 231 and 238 characters
                    // is kept whole.
                    if (ycxinxi.Length > 238)
                        ycxinxi = ycxinxi.Substring(0, 230);
                    // The existing row is updated in place when liushuihaol does not contain 预存,
                    // the weighing was not completed in one step, and either lishipi is false or
                    // liushuihaol is non-empty. Otherwise a new liushuihao is generated and a
                    // complete row is inserted.
                    if (liushuihaol.Text.Trim().Contains("预存") == false && !shipinxingshi && (lishipi == false || liushuihaol.Text.Trim().Length > 0))
                    {
                        // linshiyucunliushui keeps the number as it stood before any regeneration.
                        // The snapshot step further down tests it for 预存 to choose between
                        // "update" and "insert" for imgToDB.
                        linshiyucunliushui = liushuihaol.Text.Trim();
                        // The UPDATE is built in pieces and ends with a WHERE on liushuihao.
                        // Numeric fields pass through double.Parse while the text is built, so a
                        // non-numeric entry throws before the statement runs, and the outer catch
                        // reports the failure.
                        string bianliU1 = "UPDATE chengzhong set qitafei='" + double.Parse(textBox46.Text) + "',beiyongjine ='" + chalv.ToString("f2") + "',tiaoma='" + tiaomacode + "',fajian1 = '" + bencicunshu + "',";
                        bianliU1 += "fajian2 = '" + leijifahuo + "',tebieshu1 = '" + tebieshu1 + "',tebieshu2 = '" + tebieshu2 + "',tebiewenzi='" + chazhangliushui.Text.Trim() + "',";
                        bianliU1 += "shijiliushui='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "',jinxiaoliushui='" + jinxiaoneil.Text.Trim().Replace("'", "''") + "',leixing='" + comboBox10.Text.Trim().Replace("'", "''") + "',jiesuan='_',bei3='" + comboBox7.Text.Trim().Replace("'", "''") + "',bei4='" + comboBox8.Text.Trim().Replace("'", "''") + "',bei5='" + comboBox9.Text.Trim().Replace("'", "''") + "',zidingliushui ='" + zidingliushui.Text.Replace("'", "''") + "',diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "',pizhongyichang = '" + pzyichang + "',yichangxinxi = '" + ycxinxi + "',yucunliushui = '" + yucunliushui + "',";
                        // fahuoyuan gets the current value of getzhibanliushui only when the
                        // record had no amount before (yuanlaifeiyong 0) and now has one. fujian6
                        // follows the same rule for freight, using yuanlaiyunfei and textBox39.
                        if ((yuanlaifeiyong == 0 && textBox9.Text != "0"))
                        {
                            bianliU1 = bianliU1 + "fahuoyuan='" + Form1denglu.main.getzhibanliushui() + "',";
                        }
                        if ((yuanlaiyunfei == "0" && textBox39.Text != "0"))
                        {
                            bianliU1 = bianliU1 + "fujian6='" + Form1denglu.main.getzhibanliushui() + "',";
                        }
                        // This piece writes hetongyue into shuifenkouzhong and the freight fields,
                        // and puts the rebuilt shijianqidian into yunfeidaxie. The freight values
                        // are parsed, so their defaults of "0" above matter here.
                        bianliU1 = bianliU1 + "shuifenkouzhong='" + hetongyue + "',bei6='" + comboBox11.Text.Trim().Replace("'", "''") + "',bei7='" + comboBox12.Text.Trim().Replace("'", "''") + "',yunfeidanjia='" + double.Parse(textBox37.Text.Trim()) + "',yingjieyunfei='" + double.Parse(textBox48.Text.Trim()) + "',yunfeijine='" + double.Parse(textBox39.Text.Trim()) + "',yunfeidaxie='" + Form1denglu.main.shijianqidian + "',kouyunfei='" + double.Parse(textBox41.Text.Trim()) + "',kouhuokuan='" + double.Parse(textBox43.Text.Trim()) + "',";
                        // With kgdun "kg" the weights are stored as entered. Any other unit
                        // multiplies each weight by 1000 before storage, so 12.5 becomes 12500.
                        // The running totals are stored without further scaling, because they were
                        // already scaled when computed.
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            bianliU1 = bianliU1 + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) + "',sunhao='" + double.Parse(textBox7.Text.Trim()) + "',leijicheci='" + leijichecibiu + "',leijifang='" + leijifangliangbiu + "',leijizhong='" + leijijingzhong + "',leijijine='" + leijijinebiu + "',lingkou2='" + lingkou + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='" + double.Parse(textBox8.Text) + "',pizhong='" + double.Parse(textBox1.Text) + "',jingzhong='" + double.Parse(label23.Text) + "',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + maozhongshijianl.Text + "',pizhongshijian='" + pizhongshijianl.Text + "',riqi='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie='" + label25.Text.Trim() + "',feiyong2='" + double.Parse(label39.Text.Trim()) + "',zhongliang='" + zhongliang + "',shijikouliang='" + shijikouliang + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',shizhong='" + double.Parse(label38.Text) + "' ,wancheng='1',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "'";
                        }
                        else
                        {
                            // Under 相加 the deduction in textBox5 is parsed and multiplied by 1000.
                            // In the other mode it is stored as text without scaling. In both
                            // non-kg modes shijikouliang is parsed and scaled, so it must hold a
                            // number there.
                            if (Form1denglu.main.gongshikouzhong == "相加")
                            {
                                bianliU1 = bianliU1 + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000 + "',sunhao = '" + double.Parse(textBox7.Text.Trim()) * 1000 + "',leijicheci='" + leijichecibiu + "',leijifang='" + leijifangliangbiu + "',leijizhong='" + leijijingzhong + "',leijijine='" + leijijinebiu + "',lingkou2='" + lingkou + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text);
                                bianliU1 = bianliU1 + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='" + double.Parse(textBox8.Text) * 1000;
                                bianliU1 = bianliU1 + "',pizhong='" + double.Parse(textBox1.Text) * 1000 + "',jingzhong='" + double.Parse(label23.Text) * 1000 + "',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + maozhongshijianl.Text + "',pizhongshijian='" + pizhongshijianl.Text + "',riqi='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie='" + label25.Text.Trim() + "',feiyong2='" + double.Parse(label39.Text.Trim()) + "',zhongliang='" + zhongliang + "',shijikouliang='" + double.Parse(shijikouliang.Trim()) * 1000;
                                bianliU1 = bianliU1 + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + double.Parse(textBox5.Text.Trim()) * 1000 + "',shizhong='" + double.Parse(label38.Text) * 1000 + "' ,wancheng='1',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "'";
                            }
                            else
                            {
                                bianliU1 = bianliU1 + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000 + "',sunhao = '" + double.Parse(textBox7.Text.Trim()) * 1000 + "',leijicheci='" + leijichecibiu + "',leijifang='" + leijifangliangbiu + "',leijizhong='" + leijijingzhong + "',leijijine='" + leijijinebiu + "',lingkou2='" + lingkou + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text);
                                bianliU1 = bianliU1 + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='" + double.Parse(textBox8.Text) * 1000;
                                bianliU1 = bianliU1 + "',pizhong='" + double.Parse(textBox1.Text) * 1000 + "',jingzhong='" + double.Parse(label23.Text) * 1000 + "',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + maozhongshijianl.Text + "',pizhongshijian='" + pizhongshijianl.Text + "',riqi='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie='" + label25.Text.Trim() + "',feiyong2='" + double.Parse(label39.Text.Trim()) + "',zhongliang='" + zhongliang + "',shijikouliang='" + double.Parse(shijikouliang.Trim()) * 1000;
                                bianliU1 = bianliU1 + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',shizhong='" + double.Parse(label38.Text) * 1000 + "' ,wancheng='1',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "'";
                            }
                        }
                        // The feiyong column is left out only when zongzhongshoufei is "1",
                        // charging or unit price is on, and maopi is "pz". That case sets
                        // shimaoshipi to pishoufei instead. Every other combination writes feiyong
                        // from textBox9.
                        if (Form1denglu.main.zongzhongshoufei == "1")
                        {
                            if (Form1denglu.main.qiyongdanjia != "0" || Form1denglu.main.kaiqishoufei != "0")
                            {
                                if (maopi == "pz")
                                {
                                    Form1denglu.main.shimaoshipi = "pishoufei";
                                }
                                else
                                {
                                    bianliU1 = bianliU1 + ",feiyong='" + double.Parse(textBox9.Text) + "'";
                                }
                            }
                            else
                            {
                                bianliU1 = bianliU1 + ",feiyong='" + double.Parse(textBox9.Text) + "'";
                            }
                        }
                        else
                        {
                            bianliU1 = bianliU1 + ",feiyong='" + double.Parse(textBox9.Text) + "'";
                        }
                        // The UPDATE targets the row whose liushuihao equals the trimmed
                        // liushuihaol. If no row matches, the statement changes nothing and raises
                        // no error, so the save still appears to succeed.
                        bianliU1 = bianliU1 + " where liushuihao='" + liushuihaol.Text.Trim() + "'";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, bianliU1);
                        // Once the record is complete, its number is removed from the list of the
                        // opposite side: maozhs after a "pz" save, pizhs after an "mz" save. Only
                        // textBox3 is used as the key, not the prefixed plate.
                        if (maopi == "pz")
                        {
                            Form1denglu.main.maozhs.Remove(textBox3.Text.Trim());
                        }
                        else
                        {
                            Form1denglu.main.pizhs.Remove(textBox3.Text.Trim());
                        }
                    }
                    else
                    {
                        // linshiyucunliushui keeps the number as it was before chanshengliushuihao
                        // replaces liushuihaol. The INSERT then uses the newly generated number.
                        linshiyucunliushui = liushuihaol.Text.Trim();
                        chanshengliushuihao();
                        try
                        {
                            // The column list and the value list must stay in the same order.
                            // fujian6 gets the shift value parsed as a double, while fahuoyuan at
                            // the end gets the same value as text. A failure here shows 保存失败!, but
                            // the method then goes on to update emp and lock the form.
                            string bianliCZ = "INSERT INTO chengzhong(fujian6,qitafei,zhuangtai,kahao,zhenghao,tiaoma,fajian1,fajian2,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,bei3,bei4,bei5,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yucunliushui,shuifenkouzhong,yuanfa,sunhao,leijicheci,leijifang,leijizhong,leijijine,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,shijikouliang,shizhong,lingkou,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,maozhongsibang,lingkoupinming,maozhongshijian,pizhongsibang,danjia,bei1,feiyong2,bei2,guige,jinedaxie,fahuoyuan)";
                            // zhuangtai takes chengzhongzhuangtai as it currently stands, and
                            // kahao takes the value chosen at the top ("_" when no card was read).
                            bianliCZ += "values('" + double.Parse(Form1denglu.main.getzhibanliushui()) + "','" + double.Parse(textBox46.Text) + "','" + chengzhongzhuangtai + "','" + kahao + "','" + textBox3.Text.Trim().Replace("'", "''") + "','" + tiaomacode + "','";
                            bianliCZ += bencicunshu + "','" + leijifahuo + "','" + chalv + "','" + tebieshu1 + "','" + tebieshu2 + "','" + chazhangliushui.Text.Trim() + "','" + System.DateTime.Now.ToString("yyyy-MM-dd") + "','";
                            bianliCZ += jinxiaoneil.Text.Trim() + "','" + comboBox10.Text.Trim().Replace("'", "''") + "','" + comboBox11.Text.Trim().Replace("'", "''") + "','" + comboBox12.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox37.Text.Trim()) + "','";
                            bianliCZ += double.Parse(textBox48.Text.Trim()) + "','" + double.Parse(textBox39.Text.Trim()) + "','" + Form1denglu.main.shijianqidian + "','" + double.Parse(textBox41.Text.Trim()) + "','" + double.Parse(textBox43.Text.Trim()) + "','_','";
                            bianliCZ += comboBox7.Text.Trim().Replace("'", "''") + "','" + comboBox8.Text.Trim().Replace("'", "''") + "','" + comboBox9.Text.Trim().Replace("'", "''") + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','";
                            bianliCZ += Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "','" + yucunliushui + "','" + hetongyue + "',";
                            // Unit scaling matches the UPDATE: kg keeps the values, other units
                            // multiply the weights by 1000, and only 相加 scales the deduction in
                            // textBox5 as well.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                bianliCZ += "'" + double.Parse(textBox6.Text.Trim()) + "','" + double.Parse(textBox7.Text.Trim()) + "','" + leijichecibiu + "','" + leijifangliangbiu + "','" + leijijingzhong + "','" + leijijinebiu + "','" + lingkou + "','" + liushuihaol.Text.Trim() + "','" + chehao.Trim().Replace("'", "''") + "','";
                                bianliCZ += comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox8.Text) + "','" + double.Parse(textBox1.Text) + "','" + double.Parse(label23.Text) + "','";
                                bianliCZ += shijikouliang + "','" + double.Parse(label38.Text) + "','" + textBox5.Text.Trim().Replace("'", "''") + "'";
                            }
                            else
                            {
                                if (Form1denglu.main.gongshikouzhong == "相加")
                                {
                                    bianliCZ += "'" + double.Parse(textBox6.Text.Trim()) * 1000 + "','" + double.Parse(textBox7.Text.Trim()) * 1000 + "','" + leijichecibiu + "','" + leijifangliangbiu + "','" + leijijingzhong + "','" + leijijinebiu + "','" + lingkou + "','" + liushuihaol.Text.Trim() + "','" + chehao.Trim().Replace("'", "''") + "','";
                                    bianliCZ += comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox8.Text) * 1000 + "','" + double.Parse(textBox1.Text) * 1000 + "','" + double.Parse(label23.Text) * 1000 + "','";
                                    bianliCZ += double.Parse(shijikouliang.Trim()) * 1000 + "','" + double.Parse(label38.Text) * 1000 + "','" + double.Parse(textBox5.Text.Trim()) * 1000 + "'";
                                }
                                else
                                {
                                    bianliCZ += "'" + double.Parse(textBox6.Text.Trim()) * 1000 + "','" + double.Parse(textBox7.Text.Trim()) * 1000 + "','" + leijichecibiu + "','" + leijifangliangbiu + "','" + leijijingzhong + "','" + leijijinebiu + "','" + lingkou + "','" + liushuihaol.Text.Trim() + "','" + chehao.Trim().Replace("'", "''") + "','";
                                    bianliCZ += comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox8.Text) * 1000 + "','" + double.Parse(textBox1.Text) * 1000 + "','" + double.Parse(label23.Text) * 1000 + "','";
                                    bianliCZ += double.Parse(shijikouliang.Trim()) * 1000 + "','" + double.Parse(label38.Text) * 1000 + "','" + textBox5.Text.Trim().Replace("'", "''") + "'";
                                }
                            }
                            // wancheng is written as '1', so the inserted row already counts as
                            // finished for the running totals of later saves.
                            bianliCZ += ",'" + pizhongshijianl.Text + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + label25.Text.Trim() + "','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox9.Text) + "','1','";
                            bianliCZ += zhongliang + "','" + maozhongsibangl.Text + "','" + comboBox1.Text.Trim().Replace("'", "''") + "','" + maozhongshijianl.Text + "','" + pizhongsibangl.Text + "','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") + "','";
                            bianliCZ += double.Parse(label39.Text) + "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Replace("'", "''") + "','" + JinDaxie.ConvertSum(textBox9.Text) + "','" + Form1denglu.main.getzhibanliushui() + "')";
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, bianliCZ);
                        }
                        catch (Exception ex)
                        {
                            System.Windows.Forms.MessageBox.Show(ex.Message, "保存失败!");
                        }
                    }
                    // dayincishu1 is one more than the form's dayincishu, so 0 becomes 1. Only the
                    // emp copy gets the new count; dayincishu itself is not changed here.
                    double dayincishu1 = dayincishu + 1;
                    // emp is updated without a WHERE clause, so every row of that table receives
                    // these values. It is reached through strDSNbendi, not through the SQL
                    // connection used for chengzhong.
                    string EMPU1 = "UPDATE emp set tiaoma='" + tiaomacode + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',shijiliushui='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "',jinxiaoliushui='" + jinxiaoneil.Text.Trim() + "',leixing='" + comboBox10.Text.Trim().Replace("'", "''") + "',jiesuan=' ',bei3='" + comboBox7.Text.Trim().Replace("'", "''") + "',bei4='" + comboBox8.Text.Trim().Replace("'", "''") + "',bei5='" + comboBox9.Text.Trim().Replace("'", "''") + "',leijicheci='" + leijichecibiu + "',leijifang='" + leijifangliangbiu + "',leijizhong='" + leijijingzhong + "',leijijine='" + leijijinebiu + "',dayincishu='" + dayincishu1 + "',kgdun='" + Form1denglu.main.kgdun + "',";
                    // A chehaoBox prefix of exactly 牛 writes 数量 as guigename instead of the
                    // configured name. The comparison is on the untrimmed text.
                    if (chehaoBox.Text == "牛")
                    {
                        EMPU1 = EMPU1 + "guigename = '数量',";
                    }
                    else
                    {
                        EMPU1 = EMPU1 + "guigename='" + Form1denglu.main.guigename + "',";
                    }
                    // The header fields (bangfeiname, danweiname, dianhua and the others) are
                    // copied straight from Form1denglu.main without doubling quotes, so a setting
                    // containing a quote breaks the statement.
                    EMPU1 = EMPU1 + "bangfeiname='" + Form1denglu.main.bangfeiname + "',danweiname='" + Form1denglu.main.danweiname + "',dianhua='" + Form1denglu.main.dianhua + "',dibuwenzi='" + Form1denglu.main.dibuwenzi + "',jianbang='" + Form1denglu.main.jianbang + "',baoguan='" + Form1denglu.main.baoguan + "',siji='" + Form1denglu.main.siji + "',yilian='" + Form1denglu.main.yilian + "',erlian='" + Form1denglu.main.erlian + "',sanlian='" + Form1denglu.main.sanlian + "',silian='" + Form1denglu.main.silian + "',wulian='" + Form1denglu.main.wulian + "',";
                    EMPU1 = EMPU1 + "bei6='" + comboBox11.Text.Trim().Replace("'", "''") + "',bei7='" + comboBox12.Text.Trim().Replace("'", "''") + "',";
                    // With gongshikouzhong 相乘 (compared after Trim) the deduction label comes from
                    // comboBox1. Any other mode uses kouliangname.
                    if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                    {
                        EMPU1 = EMPU1 + "kouliangname = '" + comboBox1.Text.Replace("'", "''") + "',";
                    }
                    else
                    {
                        EMPU1 = EMPU1 + "kouliangname = '" + Form1denglu.main.kouliangname + "',";
                    }
                    EMPU1 = EMPU1 + "zidingliushui ='" + zidingliushui.Text + "',diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "',yichangxinxi = '" + ycxinxi + "',";

                    // The number written to emp, and which of noduan or nochang holds "No:",
                    // depend on liushuiguize, suodingmaopi and liushuiyangshi. chazhang uses
                    // chazhangliushui. Unlocked style "0" takes the part of the number starting at
                    // the index kongge returns. Other unlocked styles use the whole number. Locked
                    // styles use jinxiaoneil.
                    if (Form1denglu.main.liushuiguize == "chazhang")
                    {
                        EMPU1 = EMPU1 + "noduan='No:',nochang = ' ',liushuihao='" + chazhangliushui.Text.Trim() + "',";
                    }
                    else if (Form1denglu.main.suodingmaopi == "0")
                    {
                        // In the unlocked case, liushuiguize riqi takes its number from
                        // liushuihaol, and any other rule takes it from zidingliushui.
                        if (Form1denglu.main.liushuiyangshi == "0")
                        {
                            if (Form1denglu.main.liushuiguize == "riqi")
                            {
                                EMPU1 = EMPU1 + "noduan='No:',nochang = ' ',liushuihao='" + liushuihaol.Text.Substring(kongge(liushuihaol.Text)) + "',";
                            }
                            else
                            {
                                EMPU1 = EMPU1 + "noduan='No:',nochang = ' ',liushuihao='" + zidingliushui.Text.Substring(kongge(zidingliushui.Text)) + "',";
                            }
                        }
                        else
                        {
                            if (Form1denglu.main.liushuiguize == "riqi")
                            {
                                EMPU1 = EMPU1 + "noduan=' ',nochang = 'No:',liushuihao='" + liushuihaol.Text + "',";
                            }
                            else
                            {
                                EMPU1 = EMPU1 + "noduan=' ',nochang = 'No:',liushuihao='" + zidingliushui.Text + "',";
                            }
                        }
                    }
                    else
                    {
                        // Styles "1" and "3" put "No:" in nochang, and any other locked style puts
                        // it in noduan. The value is jinxiaoneil in every case.
                        if (Form1denglu.main.liushuiyangshi == "1")
                        {
                            EMPU1 = EMPU1 + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                        }
                        else if (Form1denglu.main.liushuiyangshi == "3")
                        {
                            EMPU1 = EMPU1 + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                        }
                        else
                        {
                            EMPU1 = EMPU1 + "noduan='No:',nochang = ' ',liushuihao='" + jinxiaoneil.Text + "',";
                        }
                    }

                    // Each money or weight field is written as its text when it is neither blank
                    // nor "0", and as a single space otherwise. If something fails part way
                    // through, the clauses already added stay, the rest are skipped, and the
                    // statement is still completed and run.
                    try
                    {
                        if (textBox46.Text.Trim().Length != 0 && textBox46.Text.Trim() != "0")
                        {
                            EMPU1 = EMPU1 + "qitafei='" + textBox46.Text.Replace("'", "''") + "',";
                        }
                        else
                        {
                            EMPU1 = EMPU1 + "qitafei=' ',";
                        }

                        // bencicunshu and leijifahuo are numeric form fields, so zero is tested as
                        // a number rather than as text.
                        if (bencicunshu == 0)
                        {
                            EMPU1 = EMPU1 + "fajian1=' ',";
                        }
                        else
                        {
                            EMPU1 = EMPU1 + "fajian1='" + bencicunshu.ToString() + "',";
                        }
                        if (leijifahuo == 0)
                        {
                            EMPU1 = EMPU1 + "fajian2=' ',";
                        }
                        else
                        {
                            EMPU1 = EMPU1 + "fajian2='" + leijifahuo.ToString() + "',";
                        }
                        if (textBox6.Text.Trim().Length != 0 && textBox6.Text.Trim() != "0")
                        {
                            EMPU1 = EMPU1 + "yuanfa='" + textBox6.Text.Replace("'", "''") + "',";
                        }
                        else
                        {
                            EMPU1 = EMPU1 + "yuanfa=' ',";
                        }
                        if (textBox37.Text.Trim().Length != 0 && textBox37.Text.Trim() != "0")
                        {
                            EMPU1 = EMPU1 + "yunfeidanjia='" + textBox37.Text.Trim().Replace("'", "''") + "',";
                        }
                        else
                        {
                            EMPU1 = EMPU1 + "yunfeidanjia=' ',";

                        }
                        if (textBox48.Text.Trim().Length != 0 && textBox48.Text.Trim() != "0")
                        {
                            EMPU1 = EMPU1 + "yingjieyunfei='" + textBox48.Text.Trim().Replace("'", "''") + "',";
                        }
                        else
                        {
                            EMPU1 = EMPU1 + "yingjieyunfei=' ',";

                        }
                        // Freight written to emp also carries its text form from
                        // JinDaxie.ConvertSum in yunfeidaxie. Both columns are blanked together
                        // when the freight is unset.
                        if (textBox39.Text.Trim().Length != 0 && textBox39.Text.Trim() != "0")
                        {
                            EMPU1 = EMPU1 + "yunfeijine='" + textBox39.Text.Trim().Replace("'", "''") + "',yunfeidaxie='" + JinDaxie.ConvertSum(textBox39.Text.Trim()) + "',";
                        }
                        else
                        {
                            EMPU1 = EMPU1 + "yunfeijine=' ',yunfeidaxie=' ',";
                        }
                        if (textBox41.Text.Trim().Length != 0 && textBox41.Text.Trim() != "0")
                        {
                            EMPU1 = EMPU1 + "kouyunfei='" + textBox41.Text.Trim().Replace("'", "''") + "',";
                        }
                        else
                        {
                            EMPU1 = EMPU1 + "kouyunfei=' ',";
                        }
                        // hetongyue is written with its default ToString format, so a balance of
                        // 12.5 appears as 12.5 with no padding to two decimals.
                        if (hetongyue == 0)
                        {
                            EMPU1 = EMPU1 + "hetongyue=' ',";
                        }
                        else
                        {
                            EMPU1 = EMPU1 + "hetongyue='" + hetongyue.ToString() + "',";
                        }
                        if (textBox7.Text.Trim().Length != 0 && textBox7.Text.Trim() != "0")
                        {
                            EMPU1 = EMPU1 + "sunhao='" + textBox7.Text.Replace("'", "''") + "',";
                        }
                        else
                        {
                            EMPU1 = EMPU1 + "sunhao=' ',";
                        }

                        // For prepaid units (a yucunliushui longer than two characters) with erhao
                        // "44", every price and amount field in emp is blanked. Unlike the earlier
                        // check that hides the boxes, this test does not look at the user name.
                        if (yucunliushui.Length > 2 && Form1denglu.main.erhao == "44")
                        {
                            EMPU1 = EMPU1 + "danjia=' ',kouhuokuan=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
                        }
                        else
                        {
                            if (textBox4.Text.Trim().Length != 0 && textBox4.Text.Trim() != "0")
                            {
                                EMPU1 = EMPU1 + "danjia='" + textBox4.Text.Replace("'", "''") + "',";
                            }
                            else
                            {
                                EMPU1 = EMPU1 + "danjia=' ',";

                            }
                            if (textBox43.Text.Trim().Length != 0 && textBox43.Text.Trim() != "0")
                            {
                                EMPU1 = EMPU1 + "kouhuokuan='" + textBox43.Text.Trim().Replace("'", "''") + "',";
                            }
                            else
                            {
                                EMPU1 = EMPU1 + "kouhuokuan=' ',";

                            }
                            // The amount and its text form from JinDaxie.ConvertSum are written or
                            // blanked together, so emp never holds one without the other.
                            if (textBox9.Text.Trim().Length != 0 && textBox9.Text.Trim() != "0")
                            {
                                EMPU1 = EMPU1 + "jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',feiyong='" + textBox9.Text.Replace("'", "''") + "',";
                            }
                            else
                            {
                                EMPU1 = EMPU1 + "jinedaxie=' ',feiyong=' ',";

                            }
                            if (label39.Text.Trim().Length != 0 && label39.Text.Trim() != "0")
                            {
                                EMPU1 = EMPU1 + "feiyong2='" + label39.Text.Trim() + "',";
                            }
                            else
                            {
                                EMPU1 = EMPU1 + "feiyong2=' ',";
                            }

                        }
                        if (textBox2.Text.Trim().Length != 0 && textBox2.Text.Trim() != "0")
                        {
                            EMPU1 = EMPU1 + "lingkou2='" + textBox2.Text.Replace("'", "''") + "',";
                        }
                        else
                        {
                            EMPU1 = EMPU1 + "lingkou2=' ',";
                        }
                        if (textBox11.Text.Trim().Length != 0 && textBox11.Text.Trim() != "0")
                        {
                            EMPU1 = EMPU1 + "zhefangxishu='" + textBox11.Text.Replace("'", "''") + "',";
                        }
                        else
                        {
                            EMPU1 = EMPU1 + "zhefangxishu=' ',";

                        }
                        if (textBox12.Text.Trim().Length != 0 && textBox12.Text.Trim() != "0")
                        {
                            EMPU1 = EMPU1 + "fangliang='" + textBox12.Text.Replace("'", "''") + "',";
                        }
                        else
                        {
                            EMPU1 = EMPU1 + "fangliang=' ',";

                        }
                        if (textBox1.Text.Trim().Length != 0 && textBox1.Text.Trim() != "0")
                        {
                            EMPU1 = EMPU1 + "pizhong='" + textBox1.Text.Replace("'", "''") + "',";
                        }
                        else
                        {
                            EMPU1 = EMPU1 + "pizhong=' ',";

                        }
                        // The net weight and the text in label25 go together: both are written, or
                        // both are blanked. The value is stored as shown in the label, without
                        // unit scaling.
                        if (label23.Text.Trim().Length != 0 && label23.Text.Trim() != "0")
                        {
                            EMPU1 = EMPU1 + "jingzhong='" + label23.Text + "',daxie='" + label25.Text.Trim() + "',";
                        }
                        else
                        {
                            EMPU1 = EMPU1 + "jingzhong=' ',daxie=' ',";
                        }
                        if (textBox8.Text.Trim().Length != 0 && textBox8.Text.Trim() != "0")
                        {
                            EMPU1 = EMPU1 + "maozhong='" + textBox8.Text.Replace("'", "''") + "',";
                        }
                        else
                        {
                            EMPU1 = EMPU1 + "maozhong=' ',";
                        }
                        if (textBox5.Text.Trim().Length != 0 && textBox5.Text.Trim() != "0")
                        {
                            EMPU1 = EMPU1 + "lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',";
                        }
                        else
                        {
                            EMPU1 = EMPU1 + "lingkou=' ',";

                        }
                        // shijikouliang is a string and is compared with "0" exactly, so a value
                        // of "0.0" is still written as it stands.
                        if (shijikouliang == "0")
                        {
                            EMPU1 = EMPU1 + "shijikouliang=' ',";
                        }
                        else
                        {
                            EMPU1 = EMPU1 + "shijikouliang='" + shijikouliang + "',";

                        }
                        if (label38.Text.Trim().Length != 0 && label38.Text.Trim() != "0")
                        {
                            EMPU1 = EMPU1 + "shizhong='" + label38.Text + "',";
                        }
                        else
                        {
                            EMPU1 = EMPU1 + "shizhong=' ',";
                        }

                    }
                    catch
                    {
                    }
                    // The clauses end here without a trailing comma. That is why the time pair and
                    // the final bei1, bei2 and guige piece each begin with one.
                    EMPU1 = EMPU1 + "chehao='" + chehao.Trim().Replace("'", "''") + "',bilishoufei='" + Form1denglu.main.bilishoufei.ToString() + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',";
                    EMPU1 = EMPU1 + "danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + maozhongshijianl.Text + "',pizhongshijian='" + pizhongshijianl.Text + "',riqi='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',";
                    EMPU1 = EMPU1 + "gongsiname='" + Form1denglu.main.gongsiname + "',zhongliang='" + zhongliang + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "'";
                    // The later of the two weighing times goes to chuchangshijian and the earlier
                    // to ruchangshijian. If one time is blank, chuchangshijian is blank and
                    // ruchangshijian takes the other. If DateTime.Parse rejects a time, both
                    // columns are left out of the statement.
                    try
                    {
                        if (maozhongshijianl.Text.Trim().Length == 0)
                        {
                            EMPU1 = EMPU1 + ",chuchangshijian=' ',ruchangshijian='" + pizhongshijianl.Text + "'";
                        }
                        else if (pizhongshijianl.Text.Trim().Length == 0)
                        {
                            EMPU1 = EMPU1 + ",chuchangshijian=' ',ruchangshijian='" + maozhongshijianl.Text + "'";
                        }
                        else
                        {
                            DateTime dt1 = System.DateTime.Parse(maozhongshijianl.Text);
                            DateTime dt2 = System.DateTime.Parse(pizhongshijianl.Text);
                            // When both times are equal, the else branch runs and pizhongshijianl
                            // fills chuchangshijian.
                            if (dt1 > dt2)
                            {
                                EMPU1 = EMPU1 + ",chuchangshijian='" + maozhongshijianl.Text + "',ruchangshijian='" + pizhongshijianl.Text + "'";
                            }
                            else
                            {
                                EMPU1 = EMPU1 + ",chuchangshijian='" + pizhongshijianl.Text + "',ruchangshijian='" + maozhongshijianl.Text + "'";
                            }
                        }
                    }
                    catch
                    {
                    }
                    EMPU1 = EMPU1 + ",bei1='" + comboBox5.Text.Replace("'", "''") + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "'";
                    // emp is written once every clause is in place. buchongpaishe and
                    // zidongzhuangtai run afterwards, so they see the saved state.
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, EMPU1);
                    buchongpaishe();
                    zidongzhuangtai();
                    // All entry boxes become read-only with white backgrounds. button4 and button5
                    // are disabled and button6 becomes the focused, highlighted next step. Code
                    // further down tests button5.Enabled == false to tell whether a save branch
                    // ran.
                    textBox6.ReadOnly = true;
                    textBox7.ReadOnly = true;
                    textBox1.ReadOnly = true;
                    textBox4.ReadOnly = true;
                    textBox12.ReadOnly = true;
                    textBox11.ReadOnly = true;
                    textBox9.ReadOnly = true;
                    textBox8.ReadOnly = true;
                    textBox2.ReadOnly = true;
                    textBox5.ReadOnly = true;
                    textBox43.ReadOnly = true;
                    textBox37.ReadOnly = true;
                    textBox39.ReadOnly = true;
                    textBox41.ReadOnly = true;
                    textBox5.BackColor = System.Drawing.Color.White;
                    textBox6.BackColor = System.Drawing.Color.White;
                    textBox7.BackColor = System.Drawing.Color.White;
                    textBox1.BackColor = System.Drawing.Color.White;
                    textBox8.BackColor = System.Drawing.Color.White;
                    textBox4.BackColor = System.Drawing.Color.White;
                    textBox12.BackColor = System.Drawing.Color.White;
                    textBox11.BackColor = System.Drawing.Color.White;
                    textBox9.BackColor = System.Drawing.Color.White;
                    button4.Enabled = false;
                    button5.Enabled = false;
                    button4.BackColor = System.Drawing.Color.Transparent;
                    button5.BackColor = System.Drawing.Color.Transparent;
                    button6.Enabled = true;
                    button6.Focus();
                    button6.BackColor = System.Drawing.Color.PaleGreen;
                    // With shipin "1", this weighing's snapshots are copied from the linshi folder
                    // to the zhuapai folder. Both folders are named by the part of liushuihaol
                    // before the index kongge returns. Each file name is the full liushuihaol
                    // followed by mao1 to mao4 or pi1 to pi4 and .JPG.
                    if (Form1denglu.main.shipin == "1")
                    {
                        if (maopi == "mz")
                        {
                            // maopibangfei is set to "mao" for a completion saved with maopi "mz"
                            // and to "pi" otherwise, before any file is touched.
                            Form1denglu.main.maopibangfei = "mao";
                            try
                            {
                                string jishujiu = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                string copy_name = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                try
                                {
                                    // Each copy overwrites an existing file and has its own try,
                                    // so a missing snapshot skips only itself and the remaining
                                    // copies still run.
                                    File.Copy(jishujiu + "\\" + liushuihaol.Text + "mao1.JPG", copy_name + "\\" + liushuihaol.Text + "mao1.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Copy(jishujiu + "\\" + liushuihaol.Text + "mao2.JPG", copy_name + "\\" + liushuihaol.Text + "mao2.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Copy(jishujiu + "\\" + liushuihaol.Text + "mao3.JPG", copy_name + "\\" + liushuihaol.Text + "mao3.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Copy(jishujiu + "\\" + liushuihaol.Text + "mao4.JPG", copy_name + "\\" + liushuihaol.Text + "mao4.JPG", true);
                                }
                                catch
                                {
                                }
                                // With maopiriqi "11", imgToDB registers the copied images. It
                                // uses "update" when the chengzhong row was updated above, tested
                                // with the same conditions applied to linshiyucunliushui, and
                                // "insert" when a new row was inserted.
                                if (Form1denglu.main.maopiriqi == "11")
                                {
                                    if (linshiyucunliushui.Trim().Contains("预存") == false && !shipinxingshi && lishipi == false)
                                    {
                                        Form1denglu.main.imgToDB(liushuihaol.Text, copy_name, "mao", "update");
                                    }
                                    else
                                    {
                                        Form1denglu.main.imgToDB(liushuihaol.Text, copy_name, "mao", "insert");
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            // The pi branch mirrors the mao branch, using the pi1 to pi4 files and
                            // the "pi" kind for imgToDB.
                            Form1denglu.main.maopibangfei = "pi";
                            try
                            {
                                string jishujiu = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                string copy_name = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                try
                                {
                                    File.Copy(jishujiu + "\\" + liushuihaol.Text + "pi1.JPG", copy_name + "\\" + liushuihaol.Text + "pi1.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Copy(jishujiu + "\\" + liushuihaol.Text + "pi2.JPG", copy_name + "\\" + liushuihaol.Text + "pi2.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Copy(jishujiu + "\\" + liushuihaol.Text + "pi3.JPG", copy_name + "\\" + liushuihaol.Text + "pi3.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Copy(jishujiu + "\\" + liushuihaol.Text + "pi4.JPG", copy_name + "\\" + liushuihaol.Text + "pi4.JPG", true);
                                }
                                catch
                                {
                                }
                                if (Form1denglu.main.maopiriqi == "11")
                                {
                                    // Because linshiyucunliushui was captured before any new
                                    // number was generated, this test follows the same branch as
                                    // the UPDATE-or-INSERT choice above.
                                    if (linshiyucunliushui.Trim().Contains("预存") == false && !shipinxingshi && lishipi == false)
                                    {
                                        Form1denglu.main.imgToDB(liushuihaol.Text, copy_name, "pi", "update");
                                    }
                                    else
                                    {
                                        Form1denglu.main.imgToDB(liushuihaol.Text, copy_name, "pi", "insert");
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                    // With qiyongkoujia "11" and checkBox3 ticked, a second row is inserted that
                    // holds only this record's tare, left open with wancheng '2' under a newly
                    // generated liushuihao. The "pz" path matches open rows by plate and wancheng
                    // '2'.
                    if (Form1denglu.main.qiyongkoujia == "11" && checkBox3.Checked)
                    {
                        // Column order matters: shuifenkouzhong first and yichangxinxi last. The
                        // value list is built in the same order across the lines below.
                        string bianli2 = "INSERT INTO chengzhong(shuifenkouzhong,kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei3,jiesuan,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,feiyong,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";
                        // chanshengliushuihao runs after the first record was saved, so
                        // liushuihaol now holds a new number, and the snapshot copies below look
                        // for files under that new number.
                        chanshengliushuihao();
                        // zhuangtaihao fills the wancheng column of the extra row. The value "2"
                        // marks it as an open tare.
                        string zhuangtaihao = "2";
                        // fajian1 and fajian2 are "0" here, and yunfeidaxie carries the
                        // shijianqidian built for the main record.
                        bianli2 = bianli2 + "values('" + hetongyue + "','" + kahao + "','" + tiaomacode + "','0','0','" + Form1denglu.main.shijianqidian + "','" + tebieshu1 + "','" + tebieshu2 + "','" + chazhangliushui.Text.Trim() + "','" + System.DateTime.Now.ToString("yyyy-MM-dd") + "','" + yucunliushui + "','";
                        bianli2 = bianli2 + jinxiaoneil.Text.Trim() + "','" + comboBox10.Text.Replace("'", "''") + "','" + comboBox7.Text.Replace("'", "''") + "','_',";
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            bianli2 = bianli2 + "'0','0','0','" + liushuihaol.Text.Trim() + "','" + chehao.Trim().Replace("'", "''") + "','";
                            // maozhong and jingzhong are '0', and pizhong carries textBox1; for
                            // units other than kg the tare is multiplied by 1000. maozhongsibang
                            // is an empty string.
                            bianli2 = bianli2 + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','0','" + double.Parse(textBox1.Text) + "','0','',";
                            // Both time columns take pizhongshijianl. riqi is two seconds after
                            // now, which makes it later than the riqi stored on the record just
                            // saved.
                            bianli2 = bianli2 + "'" + pizhongsibangl.Text + "','" + pizhongshijianl.Text.Trim() + "','" + pizhongshijianl.Text.Trim() + "','" + System.DateTime.Now.AddSeconds(2).ToString("yyyy-MM-dd HH:mm:ss") + "','零','";
                            bianli2 = bianli2 + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "','0','0',";
                            bianli2 = bianli2 + "'" + comboBox1.Text.Trim().Replace("'", "''") + "','0','0','" + zhuangtaihao + "','0','" + comboBox5.Text.Replace("'", "''") + "',";
                            bianli2 = bianli2 + "'0','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','零','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "'";
                        }
                        else
                        {
                            bianli2 = bianli2 + "'0','0','0','" + liushuihaol.Text.Trim() + "','" + chehao.Trim().Replace("'", "''") + "','";
                            bianli2 = bianli2 + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','0','" + double.Parse(textBox1.Text) * 1000 + "','0','',";
                            bianli2 = bianli2 + "'" + pizhongsibangl.Text + "','" + pizhongshijianl.Text.Trim() + "','" + pizhongshijianl.Text.Trim() + "','" + System.DateTime.Now.AddSeconds(2).ToString("yyyy-MM-dd HH:mm:ss") + "','零','";
                            bianli2 = bianli2 + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "','0','0',";
                            bianli2 = bianli2 + "'" + comboBox1.Text.Trim().Replace("'", "''") + "','0','0','" + zhuangtaihao + "','0','" + comboBox5.Text.Replace("'", "''") + "',";
                            bianli2 = bianli2 + "'0','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','零','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "'";
                        }
                        // The extra row ends with feiyong '0' and the same zidingliushui, location
                        // fields and exception data as the main record.
                        bianli2 = bianli2 + ",'0','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "')";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, bianli2);
                        // buchongpaishe runs again for the extra row, after the one already run
                        // for the main record.
                        buchongpaishe();
                        if (Form1denglu.main.shipin == "1")
                        {
                            try
                            {
                                string jishujiu = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                string copy_name = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                try
                                {
                                    File.Copy(jishujiu + "\\" + liushuihaol.Text + "pi1.JPG", copy_name + "\\" + liushuihaol.Text + "pi1.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Copy(jishujiu + "\\" + liushuihaol.Text + "pi2.JPG", copy_name + "\\" + liushuihaol.Text + "pi2.JPG", true);
                                }
                                catch
                                {
                                }
                                // Snapshots 3 and 4 are copied only when lushu parses to more than
                                // 2. A lushu that does not parse throws, which skips the rest of
                                // this block, including imgToDB.
                                if (int.Parse(Form1denglu.main.lushu) > 2)
                                {
                                    try
                                    {
                                        File.Copy(jishujiu + "\\" + liushuihaol.Text + "pi3.JPG", copy_name + "\\" + liushuihaol.Text + "pi3.JPG", true);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        File.Copy(jishujiu + "\\" + liushuihaol.Text + "pi4.JPG", copy_name + "\\" + liushuihaol.Text + "pi4.JPG", true);
                                    }
                                    catch
                                    {
                                    }
                                }
                                if (Form1denglu.main.maopiriqi == "11")
                                {
                                    Form1denglu.main.imgToDB(liushuihaol.Text, copy_name, "pi", "insert");
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                else
                {
                    // This is the first-weighing path. Failures inside it are reported with 保存失败!
                    // by the catch that closes it, and execution then continues after the branch.
                    try
                    {
                        // For maopi "mz" each required selection is checked in order. The first
                        // one missing shows a message and nothing is saved, and button5 is not
                        // disabled on that path.
                        if (maopi == "mz")
                        {
                            // pinmingbixu is compared with Equals and danweibixu with ==. Both are
                            // string comparisons against "1".
                            if (comboBox2.Text.Trim().Length == 0 && Form1denglu.main.pinmingbixu.Equals("1"))
                            {
                                System.Windows.Forms.MessageBox.Show("请选择" + Form1denglu.main.pinmingname + "！");
                            }
                            else if (comboBox3.Text.Trim().Length == 0 && Form1denglu.main.danweibixu == "1")
                            {
                                System.Windows.Forms.MessageBox.Show("请选择" + Form1denglu.main.danweiname + "！");
                            }
                            else if (Form1denglu.main.qiyongguige == "1" && comboBox4.Text.Trim().Length == 0 && Form1denglu.main.guigebixu == "1")
                            {
                                System.Windows.Forms.MessageBox.Show("请填写" + Form1denglu.main.guigename + "！");
                            }
                            else if (Form1denglu.main.qiyongbei1 == "1" && comboBox5.Text.Trim().Length == 0 && Form1denglu.main.bei1bixu == "1")
                            {
                                System.Windows.Forms.MessageBox.Show("请填写" + Form1denglu.main.bei1name + "！");
                            }
                            else if (Form1denglu.main.qiyongbei2 == "1" && comboBox6.Text.Trim().Length == 0 && Form1denglu.main.bei2bixu == "1")
                            {
                                System.Windows.Forms.MessageBox.Show("请填写" + Form1denglu.main.bei2name + "！");
                            }
                            else if (Form1denglu.main.qiyongbei3 == "1" && comboBox7.Text.Trim().Length == 0 && Form1denglu.main.bei3bixu == "1")
                            {
                                System.Windows.Forms.MessageBox.Show("请填写" + Form1denglu.main.bei3name + "！");
                            }
                            else if (Form1denglu.main.qiyongbei4 == "1" && comboBox8.Text.Trim().Length == 0 && Form1denglu.main.bei4bixu == "1")
                            {
                                System.Windows.Forms.MessageBox.Show("请填写" + Form1denglu.main.bei4name + "！");
                            }
                            else if (Form1denglu.main.qiyongbei5 == "1" && comboBox9.Text.Trim().Length == 0 && Form1denglu.main.bei5bixu == "1")
                            {
                                System.Windows.Forms.MessageBox.Show("请填写" + Form1denglu.main.bei5name + "！");
                            }
                            else if (Form1denglu.main.qiyongbei6 == "1" && comboBox11.Text.Trim().Length == 0 && Form1denglu.main.bei6bixu == "1")
                            {
                                System.Windows.Forms.MessageBox.Show("请填写" + Form1denglu.main.bei6name + "！");
                            }
                            else if (Form1denglu.main.qiyongbei7 == "1" && comboBox12.Text.Trim().Length == 0 && Form1denglu.main.bei7bixu == "1")
                            {
                                System.Windows.Forms.MessageBox.Show("请填写" + Form1denglu.main.bei7name + "！");
                            }
                            else
                            {
                                // A card number longer than four characters is stored through
                                // SaveCard, but only when qiyongneidao is 55, 44 or 33.
                                if (lab_kahao.Text.Trim().Length > 4)
                                {
                                    if (Form1denglu.main.qiyongneidao == "55" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "33")
                                    {
                                        SaveCard(lab_kahao.Text);
                                    }
                                }
                                // Unlike the completion path, the fallback tag here is always 毛重
                                // when yuanlaiyunfeidaxie holds neither tag, whatever maopi is.
                                if (Form1denglu.main.shijianqidian.Length > 0)
                                {
                                    if (yuanlaiyunfeidaxie.Contains("毛重"))
                                    {
                                        Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
                                    }
                                    else if (yuanlaiyunfeidaxie.Contains("皮重"))
                                    {
                                        Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
                                    }
                                    else
                                    {
                                        Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
                                    }
                                }
                                else
                                {
                                    DateTime yunshijian = System.DateTime.Now;
                                    yunshijian = yunshijian.AddMinutes(-1);
                                    if (yuanlaiyunfeidaxie.Contains("毛重"))
                                    {
                                        Form1denglu.main.shijianqidian = "皮重" + yunshijian.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                                    }
                                    else if (yuanlaiyunfeidaxie.Contains("皮重"))
                                    {
                                        Form1denglu.main.shijianqidian = "毛重" + yunshijian.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                                    }
                                    else
                                    {
                                        Form1denglu.main.shijianqidian = "毛重" + yunshijian.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                                    }
                                }
                                if (Form1denglu.main.shijianqidian.Length > 46)
                                {
                                    Form1denglu.main.shijianqidian = "零";
                                }
                                // The column list fixes the order for all three unit variants of
                                // the value list below. A column added here must be added at the
                                // same position in each variant.
                                string bianli = "INSERT INTO chengzhong(fujian6,zhuangtai,kahao,tiaoma,fajian1,fajian2,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,bei3,bei4,bei5,shuifenkouzhong,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";
                                try
                                {
                                    // maoi 0 inserts a new open record. A non-zero maoi is settled
                                    // by the chongfu setting: "2" closes the earlier open record,
                                    // "3" overwrites it, "1" deletes it, and "4" cancels.
                                    if (maoi == 0)
                                    {
                                        // A fresh number is generated first, so liushuihaol, which
                                        // both the INSERT and the snapshot paths use, already
                                        // holds it.
                                        chanshengliushuihao();
                                        string fangsupi = "0";
                                        // A 牛 prefix completes the record at once: the gross in
                                        // label21 is copied into both net labels, and fangsupi
                                        // becomes "1". For any other plate the nets are "0", and
                                        // the second operator field is a single space.
                                        if (chehaoBox.Text == "牛")
                                        {
                                            fangsupi = "1";
                                            label23.Text = label21.Text;
                                            label38.Text = label21.Text;
                                            pizhongsibangl.Text = maozhongsibangl.Text;

                                        }
                                        else
                                        {
                                            pizhongsibangl.Text = " ";
                                            label23.Text = "0";
                                            label38.Text = "0";
                                        }
                                        // fangsupi fills the wancheng column. With a positive
                                        // amount, it becomes "1" when shoufeimoshi2 is "2" and
                                        // either bei33 is "1" or charging is on, or when unit
                                        // price is on together with zongzhongshoufei "1".
                                        // Otherwise the record stays open with "0" until the
                                        // second weighing.
                                        if (textBox9.Text.Trim().Length > 0 && double.Parse(textBox9.Text) > 0)
                                        {
                                            if ((Form1denglu.main.bei33.ToString() == "1" || Form1denglu.main.kaiqishoufei != "0"))
                                            {
                                                if (Form1denglu.main.shoufeimoshi2 == "2")
                                                {
                                                    fangsupi = "1";
                                                }
                                            }
                                            if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zongzhongshoufei == "1")
                                            {
                                                fangsupi = "1";
                                            }
                                        }
                                        // pizhong is fixed at '0', and pizhongshijian repeats
                                        // maozhongshijian. daxie and the freight text use 零 and
                                        // shijianqidian respectively.
                                        bianli = bianli + "values('" + double.Parse(Form1denglu.main.getzhibanliushui()) + "','" + chengzhongzhuangtai + "','" + kahao + "','" + tiaomacode + "','" + bencicunshu + "','" + leijifahuo + "','" + chalv.ToString("f2") + "','" + tebieshu1 + "','" + tebieshu2 + "','" + chazhangliushui.Text.Trim() + "','" + System.DateTime.Now.ToString("yyyy-MM-dd") + "','" + yucunliushui + "','" + jinxiaoneil.Text.Trim() + "','" + comboBox10.Text.Trim().Replace("'", "''") + "','" + comboBox11.Text.Trim().Replace("'", "''") + "','" + comboBox12.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox37.Text.Trim()) + "','" + double.Parse(textBox48.Text.Trim()) + "','" + double.Parse(textBox39.Text.Trim()) + "','" + Form1denglu.main.shijianqidian + "','" + double.Parse(textBox41.Text.Trim()) + "','" + double.Parse(textBox43.Text.Trim()) + "','_','" + comboBox7.Text.Trim().Replace("'", "''") + "','" + comboBox8.Text.Trim().Replace("'", "''") + "','" + comboBox9.Text.Trim().Replace("'", "''") + "','" + hetongyue + "',";
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            bianli = bianli + "'" + double.Parse(textBox6.Text.Trim()) + "','" + double.Parse(textBox7.Text.Trim()) + "','" + lingkou + "','" + liushuihaol.Text.Trim() + "','" + chehao.Trim().Replace("'", "''") + "','";
                                            // In the kg variant label23 is inserted as text
                                            // without parsing, while label38 is parsed. A
                                            // non-numeric label38 throws here.
                                            bianli = bianli + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox8.Text) + "','0','" + label23.Text + "','";
                                            bianli = bianli + maozhongsibangl.Text + "','" + pizhongsibangl.Text.Trim() + "','" + maozhongshijianl.Text + "','" + maozhongshijianl.Text + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零','";
                                            bianli = bianli + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox9.Text) + "','" + fangsupi + "','" + zhongliang + "','" + shijikouliang + "','" + comboBox1.Text.Trim().Replace("'", "''") + "','"
                                                + textBox5.Text.Trim().Replace("'", "''") + "','" + double.Parse(label38.Text) + "','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") + "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text.Replace("'", "''") + "','"
                                                + comboBox4.Text.Trim().Replace("'", "''") + "','" + JinDaxie.ConvertSum(textBox9.Text) + "','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','"
                                                + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "')";
                                        }
                                        else
                                        {
                                            if (Form1denglu.main.gongshikouzhong == "相加")
                                            {
                                                // The 相加 variant multiplies gross, net, shizhong,
                                                // shijikouliang and the textBox5 deduction by 1000.
                                                // lingkou was already scaled at the top when
                                                // wulianxiao applied.
                                                bianli = bianli + "'" + double.Parse(textBox6.Text.Trim()) * 1000 + "','" + double.Parse(textBox7.Text.Trim()) * 1000 + "','" + lingkou + "','" + liushuihaol.Text.Trim() + "','" + chehao.Trim().Replace("'", "''") + "','";
                                                bianli = bianli + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox8.Text) * 1000 + "','0','" + double.Parse(label23.Text) * 1000 + "','";
                                                bianli = bianli + maozhongsibangl.Text + "','" + pizhongsibangl.Text.Trim() + "','" + maozhongshijianl.Text + "','" + maozhongshijianl.Text + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零','";
                                                bianli = bianli + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox9.Text) + "','" + fangsupi + "','" + zhongliang + "','" + double.Parse(shijikouliang.Trim()) * 1000 + "','" + comboBox1.Text.Trim().Replace("'", "''") + "','"
                                                    + double.Parse(textBox5.Text.Trim()) * 1000 + "','" + double.Parse(label38.Text) * 1000 + "','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") + "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text.Replace("'", "''") + "','"
                                                    + comboBox4.Text.Trim().Replace("'", "''") + "','" + JinDaxie.ConvertSum(textBox9.Text) + "','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','"
                                                    + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "')";
                                            }
                                            else
                                            {
                                                // This variant differs from 相加 only in storing
                                                // textBox5 as text rather than multiplying it by
                                                // 1000.
                                                bianli = bianli + "'" + double.Parse(textBox6.Text.Trim()) * 1000 + "','" + double.Parse(textBox7.Text.Trim()) * 1000 + "','" + lingkou + "','" + liushuihaol.Text.Trim() + "','" + chehao.Trim().Replace("'", "''") + "','";
                                                bianli = bianli + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox8.Text) * 1000 + "','0','" + double.Parse(label23.Text) * 1000 + "','";
                                                bianli = bianli + maozhongsibangl.Text + "','" + pizhongsibangl.Text.Trim() + "','" + maozhongshijianl.Text + "','" + maozhongshijianl.Text + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零','";
                                                bianli = bianli + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox9.Text) + "','" + fangsupi + "','" + zhongliang + "','" + double.Parse(shijikouliang.Trim()) * 1000 + "','" + comboBox1.Text.Trim().Replace("'", "''") + "','"
                                                    + textBox5.Text.Trim().Replace("'", "''") + "','" + double.Parse(label38.Text) * 1000 + "','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") + "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text.Replace("'", "''") + "','"
                                                    + comboBox4.Text.Trim().Replace("'", "''") + "','" + JinDaxie.ConvertSum(textBox9.Text) + "','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','"
                                                    + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "')";
                                            }
                                        }

                                        // zidongzhuangtai runs straight after the insert. On this
                                        // path buchongpaishe is not called yet; it runs after the
                                        // emp update further down.
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, bianli);
                                        zidongzhuangtai();
                                        textBox6.ReadOnly = true;
                                        textBox7.ReadOnly = true;
                                        textBox8.ReadOnly = true;
                                        textBox1.ReadOnly = true;
                                        textBox4.ReadOnly = true;
                                        textBox12.ReadOnly = true;
                                        textBox11.ReadOnly = true;
                                        textBox9.ReadOnly = true;
                                        textBox5.ReadOnly = true;
                                        textBox43.ReadOnly = true;
                                        textBox37.ReadOnly = true;
                                        textBox39.ReadOnly = true;
                                        textBox41.ReadOnly = true;
                                        textBox2.ReadOnly = true;
                                        textBox5.BackColor = System.Drawing.Color.White;
                                        textBox6.BackColor = System.Drawing.Color.White;
                                        textBox7.BackColor = System.Drawing.Color.White;
                                        textBox1.BackColor = System.Drawing.Color.White;
                                        textBox8.BackColor = System.Drawing.Color.White;
                                        textBox4.BackColor = System.Drawing.Color.White;
                                        textBox12.BackColor = System.Drawing.Color.White;
                                        textBox11.BackColor = System.Drawing.Color.White;
                                        textBox9.BackColor = System.Drawing.Color.White;
                                        button4.Enabled = false;
                                        button5.Enabled = false;
                                        button4.BackColor = System.Drawing.Color.Transparent;
                                        button5.BackColor = System.Drawing.Color.Transparent;
                                        button6.Enabled = true;
                                        button6.BackColor = System.Drawing.Color.PaleGreen;
                                    }
                                    else if (Form1denglu.main.chongfu == "2")
                                    {
                                        // chongfu "2": open rows for this plate (wancheng '0') are
                                        // marked finished with the current tiaoma and counters.
                                        // maoi is then cleared and baocunhanshu is called again.
                                        // The inner call takes the maoi 0 branch, inserts a new
                                        // record, runs its own cleanup and returns here, and this
                                        // call then continues with the emp update.
                                        string dada11 = "UPDATE chengzhong set tiaoma='" + tiaomacode + "',fajian1 = '" + bencicunshu + "',fajian2 = '" + leijifahuo + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',wancheng = '1' where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim().Replace("'", "''") + "' and wancheng = '0'";
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, dada11);
                                        maoi = 0;
                                        baocunhanshu();
                                        // These steps run after the inner call has already locked
                                        // the form and updated emp, so they repeat that work on
                                        // the same controls.
                                        zidongzhuangtai();
                                        textBox43.ReadOnly = true;
                                        textBox37.ReadOnly = true;
                                        textBox39.ReadOnly = true;
                                        textBox41.ReadOnly = true;
                                        textBox2.ReadOnly = true;
                                        textBox6.ReadOnly = true;
                                        textBox7.ReadOnly = true;
                                        textBox8.ReadOnly = true;
                                        textBox1.ReadOnly = true;
                                        textBox4.ReadOnly = true;
                                        textBox12.ReadOnly = true;
                                        textBox11.ReadOnly = true;
                                        textBox9.ReadOnly = true;
                                        textBox5.ReadOnly = true;
                                        textBox5.BackColor = System.Drawing.Color.White;
                                        textBox6.BackColor = System.Drawing.Color.White;
                                        textBox7.BackColor = System.Drawing.Color.White;
                                        textBox1.BackColor = System.Drawing.Color.White;
                                        textBox8.BackColor = System.Drawing.Color.White;
                                        textBox4.BackColor = System.Drawing.Color.White;
                                        textBox12.BackColor = System.Drawing.Color.White;
                                        textBox11.BackColor = System.Drawing.Color.White;
                                        textBox9.BackColor = System.Drawing.Color.White;
                                        button4.Enabled = false;
                                        button5.Enabled = false;
                                        button4.BackColor = System.Drawing.Color.Transparent;
                                        button5.BackColor = System.Drawing.Color.Transparent;
                                        button6.Enabled = true;
                                        button6.BackColor = System.Drawing.Color.PaleGreen;
                                    }
                                    else if (Form1denglu.main.chongfu == "3")
                                    {
                                        // chongfu "3": the numbers of the open record are loaded
                                        // into the form, and that row is overwritten with this
                                        // weighing while keeping its liushuihao. If more than one
                                        // open row exists, the last one read decides which row is
                                        // updated.
                                        string clata11 = "select liushuihao,zidingliushui,jinxiaoliushui,tiaoma from chengzhong where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim().Replace("'", "''") + "' and wancheng='0' ";
                                        try
                                        {
                                            DataTable attccBB = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, clata11);
                                            foreach (DataRow BB11 in attccBB.Rows)
                                            {
                                                liushuihaol.Text = BB11[0].ToString();
                                                zidingliushui.Text = BB11[1].ToString();
                                                jinxiaoneil.Text = BB11[2].ToString();
                                                // With qiyongtiaoma "1" the stored barcode is
                                                // reused. A stored "0" is replaced by
                                                // tiaomaqianzhui, today as yyMMdd, tiaomahouzhui and
                                                // the tail of liushuihao with " 0" removed.
                                                if (Form1denglu.main.qiyongtiaoma == "1")
                                                {
                                                    tiaomacode = BB11["tiaoma"].ToString();
                                                    if (tiaomacode.Trim() == "0")
                                                    {
                                                        string mains = liushuihaol.Text.Substring(kongge(liushuihaol.Text));
                                                        mains = mains.Replace(" 0", "");
                                                        tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + System.DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + mains.Trim();
                                                    }
                                                }
                                            }
                                            // yunfeidaxie is written as 毛重 followed by the time
                                            // one minute ago, not as the shijianqidian built
                                            // above.
                                            string _cha_xun21 = "毛重" + System.DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss");
                                            string dada111 = "UPDATE chengzhong set beiyongjine='" + chalv.ToString("f2") + "',tiaoma='" + tiaomacode + "',fajian1 = '" + bencicunshu + "',fajian2 = '" + leijifahuo + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',shijiliushui='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "',yucunliushui='" + yucunliushui + "',leixing='" + comboBox10.Text.Trim().Replace("'", "''") + "',jiesuan='_',bei3='" + comboBox7.Text.Trim().Replace("'", "''") + "',bei4='" + comboBox8.Text.Trim().Replace("'", "''") + "',bei5='" + comboBox9.Text.Trim().Replace("'", "''") + "',zidingliushui ='" + zidingliushui.Text + "',diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "',pizhongyichang = '" + pzyichang + "',yichangxinxi = '" + ycxinxi + "',";
                                            string dada1113 = dada111 + "shuifenkouzhong='" + hetongyue + "',bei6='" + comboBox11.Text.Trim().Replace("'", "''") + "',bei7='" + comboBox12.Text.Trim().Replace("'", "''") + "',yunfeidanjia='" + double.Parse(textBox37.Text.Trim()) + "',yingjieyunfei='" + double.Parse(textBox48.Text.Trim()) + "',yunfeijine='" + double.Parse(textBox39.Text.Trim()) + "',yunfeidaxie='" + _cha_xun21 + "',kouyunfei='" + double.Parse(textBox41.Text.Trim()) + "',kouhuokuan='" + double.Parse(textBox43.Text.Trim()) + "',";
                                            if ((yuanlaifeiyong == 0 && textBox9.Text != "0"))
                                            {
                                                dada1113 = dada1113 + "fahuoyuan='" + Form1denglu.main.getzhibanliushui() + "',";
                                            }
                                            if ((yuanlaiyunfei == "0" && textBox39.Text != "0"))
                                            {
                                                dada1113 = dada1113 + "fujian6='" + Form1denglu.main.getzhibanliushui() + "',";
                                            }
                                            string dada12;
                                            if (Form1denglu.main.kgdun == "kg")
                                            {
                                                // The overwrite zeroes pizhong, jingzhong and
                                                // shizhong and blanks pizhongsibang and daxie, while
                                                // pizhongshijian copies maozhongshijian. The WHERE
                                                // uses the liushuihao just loaded; with no open row
                                                // it still holds the earlier number.
                                                dada12 = dada1113 + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) + "',sunhao= '" + double.Parse(textBox7.Text.Trim()) + "',lingkou2='" + lingkou + "',zhenghao='" + textBox3.Text.Trim().Replace("'", "''") + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='" + double.Parse(textBox8.Text) + "',pizhong='0',jingzhong='0',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang=' ',maozhongshijian='" + maozhongshijianl.Text + "',pizhongshijian='" + maozhongshijianl.Text + "',riqi='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie=' ',feiyong='" + double.Parse(textBox9.Text) + "',zhongliang='" + zhongliang + "',shijikouliang='" + shijikouliang + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',shizhong='0',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',feiyong2='" + double.Parse(label39.Text.Trim()) + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "' where liushuihao='" + liushuihaol.Text.Trim() + "'";
                                            }
                                            else
                                            {
                                                if (Form1denglu.main.gongshikouzhong == "相加")
                                                {
                                                    dada12 = dada1113 + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000 + "',sunhao= '" + double.Parse(textBox7.Text.Trim()) * 1000 + "',lingkou2='" + lingkou + "',zhenghao='" + textBox3.Text.Trim().Replace("'", "''") + "',zhefangxishu='" + textBox11.Text.Trim();
                                                    dada12 = dada12 + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='" + double.Parse(textBox8.Text) * 1000;
                                                    dada12 = dada12 + "',pizhong='0',jingzhong='0',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang=' ',maozhongshijian='" + maozhongshijianl.Text + "',pizhongshijian='" + maozhongshijianl.Text + "',riqi='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie=' ',feiyong='" + double.Parse(textBox9.Text);
                                                    dada12 = dada12 + "',zhongliang='" + zhongliang + "',shijikouliang='" + double.Parse(shijikouliang.Trim()) * 1000 + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + double.Parse(textBox5.Text.Trim()) * 1000;
                                                    dada12 = dada12 + "',shizhong='0',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',feiyong2='" + double.Parse(label39.Text.Trim()) + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "' where liushuihao='" + liushuihaol.Text.Trim() + "'";
                                                }
                                                else
                                                {
                                                    dada12 = dada1113 + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000 + "',sunhao= '" + double.Parse(textBox7.Text.Trim()) * 1000 + "',lingkou2='" + lingkou + "',zhenghao='" + textBox3.Text.Trim().Replace("'", "''") + "',zhefangxishu='" + textBox11.Text.Trim();
                                                    dada12 = dada12 + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='" + double.Parse(textBox8.Text) * 1000;
                                                    dada12 = dada12 + "',pizhong='0',jingzhong='0',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang=' ',maozhongshijian='" + maozhongshijianl.Text + "',pizhongshijian='" + maozhongshijianl.Text + "',riqi='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie=' ',feiyong='" + double.Parse(textBox9.Text);
                                                    dada12 = dada12 + "',zhongliang='" + zhongliang + "',shijikouliang='" + double.Parse(shijikouliang.Trim()) * 1000 + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + textBox5.Text.Trim();
                                                    dada12 = dada12 + "',shizhong='0',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',feiyong2='" + double.Parse(label39.Text.Trim()) + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "' where liushuihao='" + liushuihaol.Text.Trim() + "'";
                                                }
                                            }
                                            // A failing UPDATE is reported with 保存失败!. A failing
                                            // lookup falls into the silent catch below. In both
                                            // cases the method continues with the emp update.
                                            try
                                            {
                                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, dada12);
                                            }
                                            catch (Exception ex)
                                            {
                                                System.Windows.Forms.MessageBox.Show(ex.Message, "保存失败!");
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                        }
                                        zidongzhuangtai();
                                        if (Form1denglu.main.shipin == "1")
                                        {
                                            // zhuatupian receives "mao", the number, the full
                                            // plate, the tare text and jinxiaoneil, and
                                            // maopibangfei is then set to "mao".
                                            Form1denglu.main.zhuatupian("mao", liushuihaol.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, jinxiaoneil.Text);
                                            Form1denglu.main.maopibangfei = "mao";
                                        }
                                        textBox6.ReadOnly = true;
                                        textBox7.ReadOnly = true;
                                        textBox1.ReadOnly = true;
                                        textBox8.ReadOnly = true;
                                        textBox4.ReadOnly = true;
                                        textBox12.ReadOnly = true;
                                        textBox11.ReadOnly = true;
                                        textBox9.ReadOnly = true;
                                        textBox5.ReadOnly = true;
                                        textBox43.ReadOnly = true;
                                        textBox37.ReadOnly = true;
                                        textBox39.ReadOnly = true;
                                        textBox41.ReadOnly = true;
                                        textBox2.ReadOnly = true;
                                        textBox5.BackColor = System.Drawing.Color.White;
                                        textBox6.BackColor = System.Drawing.Color.White;
                                        textBox7.BackColor = System.Drawing.Color.White;
                                        textBox1.BackColor = System.Drawing.Color.White;
                                        textBox8.BackColor = System.Drawing.Color.White;
                                        textBox4.BackColor = System.Drawing.Color.White;
                                        textBox12.BackColor = System.Drawing.Color.White;
                                        textBox11.BackColor = System.Drawing.Color.White;
                                        textBox9.BackColor = System.Drawing.Color.White;
                                        button4.Enabled = false;
                                        button5.Enabled = false;
                                        button4.BackColor = System.Drawing.Color.Transparent;
                                        button5.BackColor = System.Drawing.Color.Transparent;
                                        button6.Enabled = true;
                                        button6.BackColor = System.Drawing.Color.PaleGreen;
                                    }
                                    else if (Form1denglu.main.chongfu == "1")
                                    {
                                        // chongfu "1": the open rows for the plate are deleted,
                                        // with quotes in the joined plate doubled, and
                                        // baocunhanshu runs again with maoi 0 to insert a fresh
                                        // record.
                                        string dada5 = "DELETE FROM chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng='0'";
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, dada5);
                                        maoi = 0;
                                        baocunhanshu();
                                        zidongzhuangtai();
                                        textBox6.ReadOnly = true;
                                        textBox7.ReadOnly = true;
                                        textBox1.ReadOnly = true;
                                        textBox8.ReadOnly = true;
                                        textBox4.ReadOnly = true;
                                        textBox12.ReadOnly = true;
                                        textBox11.ReadOnly = true;
                                        textBox9.ReadOnly = true;
                                        textBox5.ReadOnly = true;
                                        textBox43.ReadOnly = true;
                                        textBox37.ReadOnly = true;
                                        textBox39.ReadOnly = true;
                                        textBox41.ReadOnly = true;
                                        textBox2.ReadOnly = true;
                                        textBox5.BackColor = System.Drawing.Color.White;
                                        textBox6.BackColor = System.Drawing.Color.White;
                                        textBox7.BackColor = System.Drawing.Color.White;
                                        textBox1.BackColor = System.Drawing.Color.White;
                                        textBox8.BackColor = System.Drawing.Color.White;
                                        textBox4.BackColor = System.Drawing.Color.White;
                                        textBox12.BackColor = System.Drawing.Color.White;
                                        textBox11.BackColor = System.Drawing.Color.White;
                                        textBox9.BackColor = System.Drawing.Color.White;
                                        button4.Enabled = false;
                                        button5.Enabled = false;
                                        button4.BackColor = System.Drawing.Color.Transparent;
                                        button5.BackColor = System.Drawing.Color.Transparent;
                                        button6.Enabled = true;
                                        button6.BackColor = System.Drawing.Color.PaleGreen;
                                    }
                                    else if (Form1denglu.main.chongfu == "4")
                                    {
                                        // chongfu "4" ends the save without writing. The cleanup
                                        // after the outer catch is skipped as well, so lab_kahao
                                        // and shijianqidian keep their values.
                                        return;
                                    }
                                    // This point is reached for maoi 0, for chongfu 1, 2 and 3,
                                    // and for any other chongfu value. In that last case no
                                    // chengzhong row was written, yet emp is still updated. taoda
                                    // is set to "0" for a gross-first save.
                                    Form1denglu.main.taoda = "0";
                                    double dayincishu1 = dayincishu + 1;
                                    // This emp update mirrors the completion version, but
                                    // dayincishu and the unit follow later in the final clause
                                    // rather than in this first segment.
                                    string EMPU1 = "UPDATE emp set tiaoma='" + tiaomacode + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',shijiliushui='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "',jinxiaoliushui='" + jinxiaoneil.Text.Trim() + "',leixing='" + comboBox10.Text.Trim().Replace("'", "''") + "',jiesuan=' ',bei3='" + comboBox7.Text.Trim().Replace("'", "''") + "',bei4='" + comboBox8.Text.Trim().Replace("'", "''") + "',bei5='" + comboBox9.Text.Trim().Replace("'", "''") + "',";

                                    if (chehaoBox.Text == "牛")
                                    {
                                        EMPU1 = EMPU1 + "guigename = '数量',";
                                    }
                                    else
                                    {
                                        EMPU1 = EMPU1 + "guigename='" + Form1denglu.main.guigename + "',";
                                    }
                                    EMPU1 = EMPU1 + "bangfeiname='" + Form1denglu.main.bangfeiname + "',danweiname='" + Form1denglu.main.danweiname + "',dianhua='" + Form1denglu.main.dianhua + "',dibuwenzi='" + Form1denglu.main.dibuwenzi + "',jianbang='" + Form1denglu.main.jianbang + "',baoguan='" + Form1denglu.main.baoguan + "',siji='" + Form1denglu.main.siji + "',yilian='" + Form1denglu.main.yilian + "',erlian='" + Form1denglu.main.erlian + "',sanlian='" + Form1denglu.main.sanlian + "',silian='" + Form1denglu.main.silian + "',wulian='" + Form1denglu.main.wulian + "',";
                                    EMPU1 = EMPU1 + " bei6='" + comboBox11.Text.Trim().Replace("'", "''") + "',bei7='" + comboBox12.Text.Trim().Replace("'", "''") + "',";
                                    if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                                    {
                                        EMPU1 = EMPU1 + "kouliangname = '" + comboBox1.Text.Replace("'", "''") + "',";
                                    }
                                    else
                                    {
                                        EMPU1 = EMPU1 + "kouliangname = '" + Form1denglu.main.kouliangname + "',";
                                    }
                                    EMPU1 = EMPU1 + "zidingliushui ='" + zidingliushui.Text + "',diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "',yichangxinxi = '" + ycxinxi + "',";

                                    if (Form1denglu.main.liushuiguize == "chazhang")
                                    {
                                        EMPU1 = EMPU1 + "noduan='No:',nochang = ' ',liushuihao='" + chazhangliushui.Text.Trim() + "',";
                                    }
                                    else if (Form1denglu.main.suodingmaopi == "0")
                                    {
                                        if (Form1denglu.main.liushuiyangshi == "0")
                                        {
                                            if (Form1denglu.main.liushuiguize == "riqi")
                                            {
                                                EMPU1 = EMPU1 + "noduan='No:',nochang = ' ',liushuihao='" + liushuihaol.Text.Substring(kongge(liushuihaol.Text)) + "',";
                                            }
                                            else
                                            {
                                                EMPU1 = EMPU1 + "noduan='No:',nochang = ' ',liushuihao='" + zidingliushui.Text.Substring(kongge(zidingliushui.Text)) + "',";
                                            }
                                        }
                                        else
                                        {
                                            if (Form1denglu.main.liushuiguize == "riqi")
                                            {
                                                EMPU1 = EMPU1 + "noduan=' ',nochang = 'No:',liushuihao='" + liushuihaol.Text + "',";
                                            }
                                            else
                                            {
                                                EMPU1 = EMPU1 + "noduan=' ',nochang = 'No:',liushuihao='" + zidingliushui.Text + "',";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.liushuiyangshi == "1")
                                        {
                                            EMPU1 = EMPU1 + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                                        }
                                        else if (Form1denglu.main.liushuiyangshi == "3")
                                        {
                                            EMPU1 = EMPU1 + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                                        }
                                        else
                                        {
                                            EMPU1 = EMPU1 + "noduan='No:',nochang = ' ',liushuihao='" + jinxiaoneil.Text + "',";
                                        }
                                    }
                                    // Unlike the completion builder, fajian1 and fajian2 are
                                    // written first here, and qitafei comes after yuanfa. Each
                                    // value still becomes a single space when it is zero or blank.
                                    try
                                    {
                                        if (bencicunshu == 0)
                                        {
                                            EMPU1 = EMPU1 + "fajian1=' ',";
                                        }
                                        else
                                        {
                                            EMPU1 = EMPU1 + "fajian1='" + bencicunshu.ToString() + "',";
                                        }
                                        if (leijifahuo == 0)
                                        {
                                            EMPU1 = EMPU1 + "fajian2=' ',";
                                        }
                                        else
                                        {
                                            EMPU1 = EMPU1 + "fajian2='" + leijifahuo.ToString() + "',";
                                        }
                                        if (textBox6.Text.Trim().Length != 0 && textBox6.Text.Trim() != "0")
                                        {
                                            EMPU1 = EMPU1 + "yuanfa='" + textBox6.Text.Replace("'", "''") + "',";
                                        }
                                        else
                                        {
                                            EMPU1 = EMPU1 + "yuanfa=' ',";
                                        }
                                        if (textBox46.Text.Trim().Length != 0 && textBox46.Text.Trim() != "0")
                                        {
                                            EMPU1 = EMPU1 + "qitafei='" + textBox46.Text.Replace("'", "''") + "',";
                                        }
                                        else
                                        {
                                            EMPU1 = EMPU1 + "qitafei=' ',";
                                        }
                                        if (textBox37.Text.Trim().Length != 0 && textBox37.Text.Trim() != "0")
                                        {
                                            EMPU1 = EMPU1 + "yunfeidanjia='" + textBox37.Text.Trim().Replace("'", "''") + "',";
                                        }
                                        else
                                        {
                                            EMPU1 = EMPU1 + "yunfeidanjia=' ',";
                                        }
                                        if (textBox48.Text.Trim().Length != 0 && textBox48.Text.Trim() != "0")
                                        {
                                            EMPU1 = EMPU1 + "yingjieyunfei='" + textBox48.Text.Trim().Replace("'", "''") + "',";
                                        }
                                        else
                                        {

                                            EMPU1 = EMPU1 + "yingjieyunfei=' ',";
                                        }
                                        if (textBox39.Text.Trim().Length != 0 && textBox39.Text.Trim() != "0")
                                        {
                                            EMPU1 = EMPU1 + "yunfeijine='" + textBox39.Text.Trim().Replace("'", "''") + "',yunfeidaxie='" + JinDaxie.ConvertSum(textBox39.Text.Trim()) + "',";
                                        }
                                        else
                                        {
                                            EMPU1 = EMPU1 + "yunfeijine=' ',yunfeidaxie=' ',";
                                        }
                                        if (textBox41.Text.Trim().Length != 0 && textBox41.Text.Trim() != "0")
                                        {
                                            EMPU1 = EMPU1 + "kouyunfei='" + textBox41.Text.Trim().Replace("'", "''") + "',";
                                        }
                                        else
                                        {
                                            EMPU1 = EMPU1 + "kouyunfei=' ',";
                                        }
                                        if (hetongyue == 0)
                                        {
                                            EMPU1 = EMPU1 + "hetongyue=' ',";
                                        }
                                        else
                                        {
                                            EMPU1 = EMPU1 + "hetongyue='" + hetongyue.ToString() + "',";
                                        }
                                        if (textBox7.Text.Trim().Length != 0 && textBox7.Text.Trim() != "0")
                                        {
                                            EMPU1 = EMPU1 + "sunhao='" + textBox7.Text.Replace("'", "''") + "',";
                                        }
                                        else
                                        {
                                            EMPU1 = EMPU1 + "sunhao=' ',";
                                        }
                                        // The prepaid blanking rule is the same as on the
                                        // completion path: a yucunliushui longer than two
                                        // characters with erhao "44" blanks every money field in
                                        // emp.
                                        if (yucunliushui.Length > 2 && Form1denglu.main.erhao == "44")
                                        {
                                            EMPU1 = EMPU1 + "danjia=' ',kouhuokuan=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
                                        }
                                        else
                                        {
                                            if (textBox4.Text.Trim().Length != 0 && textBox4.Text.Trim() != "0")
                                            {
                                                EMPU1 = EMPU1 + "danjia='" + textBox4.Text.Replace("'", "''") + "',";
                                            }
                                            else
                                            {
                                                EMPU1 = EMPU1 + "danjia=' ',";
                                            }
                                            if (textBox43.Text.Trim().Length != 0 && textBox43.Text.Trim() != "0")
                                            {
                                                EMPU1 = EMPU1 + "kouhuokuan='" + textBox43.Text.Trim().Replace("'", "''") + "',";
                                            }
                                            else
                                            {
                                                EMPU1 = EMPU1 + "kouhuokuan=' ',";
                                            }
                                            if (textBox9.Text.Trim().Length != 0 && textBox9.Text.Trim() != "0")
                                            {
                                                EMPU1 = EMPU1 + "jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',feiyong='" + textBox9.Text.Replace("'", "''") + "',";
                                            }
                                            else
                                            {
                                                EMPU1 = EMPU1 + "jinedaxie=' ',feiyong=' ',";
                                            }
                                            if (label39.Text.Trim().Length != 0 && label39.Text.Trim() != "0")
                                            {
                                                EMPU1 = EMPU1 + "feiyong2='" + label39.Text.Trim() + "',";
                                            }
                                            else
                                            {
                                                EMPU1 = EMPU1 + "feiyong2=' ',";
                                            }
                                        }
                                        if (textBox2.Text.Trim().Length != 0 && textBox2.Text.Trim() != "0")
                                        {
                                            EMPU1 = EMPU1 + "lingkou2='" + textBox2.Text.Replace("'", "''") + "',";
                                        }
                                        else
                                        {
                                            EMPU1 = EMPU1 + "lingkou2=' ',";
                                        }
                                        if (textBox11.Text.Trim().Length != 0 && textBox11.Text.Trim() != "0")
                                        {
                                            EMPU1 = EMPU1 + "zhefangxishu='" + textBox11.Text.Replace("'", "''") + "',";
                                        }
                                        else
                                        {
                                            EMPU1 = EMPU1 + "zhefangxishu=' ',";
                                        }
                                        if (textBox12.Text.Trim().Length != 0 && textBox12.Text.Trim() != "0")
                                        {
                                            EMPU1 = EMPU1 + "fangliang='" + textBox12.Text.Replace("'", "''") + "',";
                                        }
                                        else
                                        {
                                            EMPU1 = EMPU1 + "fangliang=' ',";
                                        }
                                        if (textBox1.Text.Trim().Length != 0 && textBox1.Text.Trim() != "0")
                                        {
                                            EMPU1 = EMPU1 + "pizhong='" + textBox1.Text.Replace("'", "''") + "',";
                                        }
                                        else
                                        {
                                            EMPU1 = EMPU1 + "pizhong=' ',";
                                        }
                                        if (label23.Text.Trim().Length != 0 && label23.Text.Trim() != "0")
                                        {
                                            EMPU1 = EMPU1 + "jingzhong='" + label23.Text + "',daxie='" + label25.Text.Trim() + "',";
                                        }
                                        else
                                        {
                                            EMPU1 = EMPU1 + "jingzhong=' ',daxie=' ',";
                                        }
                                        if (textBox8.Text.Trim().Length != 0 && textBox8.Text.Trim() != "0")
                                        {
                                            EMPU1 = EMPU1 + "maozhong='" + textBox8.Text.Replace("'", "''") + "',";
                                        }
                                        else
                                        {
                                            EMPU1 = EMPU1 + "maozhong=' ',";
                                        }
                                        if (textBox5.Text.Trim().Length != 0 && textBox5.Text.Trim() != "0")
                                        {
                                            EMPU1 = EMPU1 + "lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',";
                                        }
                                        else
                                        {
                                            EMPU1 = EMPU1 + "lingkou=' ',";
                                        }
                                        if (shijikouliang == "0")
                                        {
                                            EMPU1 = EMPU1 + "shijikouliang=' ',";
                                        }
                                        else
                                        {
                                            EMPU1 = EMPU1 + "shijikouliang='" + shijikouliang + "',";

                                        }
                                        if (label38.Text.Trim().Length != 0 && label38.Text.Trim() != "0")
                                        {
                                            EMPU1 = EMPU1 + "shizhong='" + label38.Text + "',";
                                        }
                                        else
                                        {
                                            EMPU1 = EMPU1 + "shizhong=' ',";
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    // For a first gross weighing, emp gets a blank pizhongsibang
                                    // and pizhongshijian. Only the gross side is filled.
                                    EMPU1 = EMPU1 + "dayincishu='" + dayincishu1 + "',kgdun='" + Form1denglu.main.kgdun + "',chehao='" + chehao.Trim().Replace("'", "''") + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',bilishoufei='" + Form1denglu.main.bilishoufei.ToString() + "',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang=' ',maozhongshijian='" + maozhongshijianl.Text + "',pizhongshijian=' ',riqi='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',gongsiname='" + Form1denglu.main.gongsiname + "',zhongliang='" + zhongliang + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "'";
                                    try
                                    {
                                        if (maozhongshijianl.Text.Trim().Length == 0)
                                        {
                                            EMPU1 = EMPU1 + ",chuchangshijian=' ',ruchangshijian='" + pizhongshijianl.Text + "'";
                                        }
                                        else if (pizhongshijianl.Text.Trim().Length == 0)
                                        {
                                            EMPU1 = EMPU1 + ",chuchangshijian=' ',ruchangshijian='" + maozhongshijianl.Text + "'";
                                        }
                                        else
                                        {
                                            DateTime dt1 = System.DateTime.Parse(maozhongshijianl.Text);
                                            DateTime dt2 = System.DateTime.Parse(pizhongshijianl.Text);
                                            if (dt1 > dt2)
                                            {
                                                EMPU1 = EMPU1 + ",chuchangshijian='" + maozhongshijianl.Text + "',ruchangshijian='" + pizhongshijianl.Text + "'";
                                            }
                                            else
                                            {
                                                EMPU1 = EMPU1 + ",chuchangshijian='" + pizhongshijianl.Text + "',ruchangshijian='" + maozhongshijianl.Text + "'";
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }
                                    EMPU1 = EMPU1 + ",bei1='" + comboBox5.Text.Replace("'", "''") + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Trim().Replace("'", "''") + "'";
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, EMPU1);
                                    // buchongpaishe runs after emp is written, and maopibangfei is
                                    // set to "mao" whether or not snapshots are enabled.
                                    buchongpaishe();
                                    Form1denglu.main.maopibangfei = "mao";
                                    // Existing mao snapshots in zhuapai are deleted before
                                    // copying, so a failed copy leaves no file at all rather than
                                    // an older one. imgToDB always registers these with "insert".
                                    if (Form1denglu.main.shipin == "1")
                                    {
                                        try
                                        {
                                            string copy_name = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                            string mao1 = copy_name + "\\" + liushuihaol.Text.Trim() + "mao1.JPG";
                                            string mao2 = copy_name + "\\" + liushuihaol.Text.Trim() + "mao2.JPG";
                                            string mao3 = copy_name + "\\" + liushuihaol.Text.Trim() + "mao3.JPG";
                                            string mao4 = copy_name + "\\" + liushuihaol.Text.Trim() + "mao4.JPG";
                                            if (File.Exists(mao1))
                                            {
                                                File.Delete(mao1);
                                            }
                                            if (File.Exists(mao2))
                                            {
                                                File.Delete(mao2);
                                            }
                                            if (File.Exists(mao3))
                                            {
                                                File.Delete(mao3);
                                            }
                                            if (File.Exists(mao4))
                                            {
                                                File.Delete(mao4);
                                            }
                                            try
                                            {
                                                string jishujiu = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                                try
                                                {
                                                    File.Copy(jishujiu + "\\" + liushuihaol.Text + "mao1.JPG", copy_name + "\\" + liushuihaol.Text + "mao1.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    File.Copy(jishujiu + "\\" + liushuihaol.Text + "mao2.JPG", copy_name + "\\" + liushuihaol.Text + "mao2.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    File.Copy(jishujiu + "\\" + liushuihaol.Text + "mao3.JPG", copy_name + "\\" + liushuihaol.Text + "mao3.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    File.Copy(jishujiu + "\\" + liushuihaol.Text + "mao4.JPG", copy_name + "\\" + liushuihaol.Text + "mao4.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                if (Form1denglu.main.maopiriqi == "11")
                                                {
                                                    Form1denglu.main.imgToDB(liushuihaol.Text, copy_name, "mao", "insert");
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    // The plate number is moved into maozhs by removing it first
                                    // and then adding it, so a number already present is not added
                                    // a second time.
                                    Form1denglu.main.maozhs.Remove(textBox3.Text.Trim());
                                    Form1denglu.main.maozhs.Add(textBox3.Text.Trim());
                                }
                                catch (Exception ex)
                                {
                                    System.Windows.Forms.MessageBox.Show(ex.Message, "保存失败!");
                                }
                            }
                        }
                        else if (maopi == "pz")
                        {
                            // The tare-first path takes the same card step as the gross path but
                            // has no required-field checks.
                            if (lab_kahao.Text.Trim().Length > 4)
                            {
                                if (Form1denglu.main.qiyongneidao == "55" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "33")
                                {
                                    SaveCard(lab_kahao.Text);
                                }
                            }
                            // taoda is set to "2" for a tare-first save. The gross path sets "0".
                            Form1denglu.main.taoda = "2";
                            // When yuanlaiyunfeidaxie holds neither tag, the fallback tag on this
                            // path is 皮重.
                            if (Form1denglu.main.shijianqidian.Length > 0)
                            {
                                if (yuanlaiyunfeidaxie.Contains("毛重"))
                                {
                                    Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
                                }
                                else if (yuanlaiyunfeidaxie.Contains("皮重"))
                                {
                                    Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
                                }
                                else
                                {
                                    Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
                                }
                            }
                            else
                            {
                                DateTime yunshijian1 = System.DateTime.Now;
                                yunshijian1 = yunshijian1.AddMinutes(-1);
                                if (yuanlaiyunfeidaxie.Contains("毛重"))
                                {
                                    Form1denglu.main.shijianqidian = "皮重" + yunshijian1.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                                }
                                else if (yuanlaiyunfeidaxie.Contains("皮重"))
                                {
                                    Form1denglu.main.shijianqidian = "毛重" + yunshijian1.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                                }
                                else
                                {
                                    Form1denglu.main.shijianqidian = "皮重" + yunshijian1.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                                }
                            }
                            if (Form1denglu.main.shijianqidian.Length > 46)
                            {
                                Form1denglu.main.shijianqidian = "零";
                            }
                            // pii 0 first looks in chechehao for a stored tare for this plate. A
                            // non-zero pii is settled by chongfu as on the gross path, except that
                            // there is no "4" case.
                            if (pii == 0)
                            {
                                string _cha_xun = "select liushuihao,pizhong,pizhongshijian from chechehao where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim().Replace("'", "''") + "'";
                                string liushuihaol1 = "";
                                string pizhongsibangl1 = "";
                                double ji_lv_ce = 0;
                                DataTable cha_xun_table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, _cha_xun);
                                // If several rows match, the last one wins. The pizhongshijian
                                // column is read into pizhongsibangl1, and the dialog receives
                                // that time.
                                foreach (DataRow jiancha in cha_xun_table.Rows)
                                {
                                    liushuihaol1 = jiancha["liushuihao"].ToString();
                                    // A pizhong that does not convert throws out to the catch that
                                    // closes the first-weighing path, which shows 保存失败!.
                                    ji_lv_ce = System.Convert.ToDouble(jiancha["pizhong"].ToString());
                                    pizhongsibangl1 = jiancha["pizhongshijian"].ToString();
                                }
                                // A stored row counts only when its liushuihao is not blank and
                                // does not contain 车辆.
                                if (liushuihaol1.Trim().Length != 0 && !liushuihaol1.Contains("车辆"))
                                {
                                    string tuichu3 = "1";
                                    // The stored tare is in the smaller unit, so for 吨 it is
                                    // divided by 1000 before display: 15000 becomes 15.
                                    if (Form1denglu.main.kgdun == "吨")
                                    {
                                        ji_lv_ce = ji_lv_ce / 1000;
                                    }
                                    yucuntishi c = new yucuntishi(chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, ji_lv_ce.ToString(), pizhongsibangl1);
                                    c.ShowDialog(this, ref tuichu3);
                                    // A reply of "1" reuses the stored number for all three number
                                    // fields and updates the chechehao row with the new tare and
                                    // the current user and time. No chengzhong row is written on
                                    // this branch. Any other reply clears the form.
                                    if (tuichu3 == "1")
                                    {
                                        liushuihaol.Text = liushuihaol1;
                                        zidingliushui.Text = liushuihaol1;
                                        jinxiaoneil.Text = liushuihaol1;
                                        Form1denglu.main.zhuatupian("pi", liushuihaol.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, jinxiaoneil.Text);
                                        Form1denglu.main.maopibangfei = "pi";
                                        string bianli2 = "UPDATE chechehao set diqu = '" + Form1denglu.main.diqu + "',gongsi = '" + Form1denglu.main.gongsi + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',guige='" + comboBox4.Text.Trim().Replace("'", "''") + "',bei1='" + comboBox5.Text.Trim().Replace("'", "''") + "',bei2='" + comboBox6.Text.Trim().Replace("'", "''") + "',bei3='" + comboBox7.Text.Trim().Replace("'", "''") + "',";
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            // With kg the tare is stored as entered; any other
                                            // unit multiplies it by 1000, so 15 becomes 15000.
                                            bianli2 = bianli2 + "pizhong='" + double.Parse(textBox1.Text.Trim()) + "',";
                                        }
                                        else
                                        {
                                            bianli2 = bianli2 + "pizhong='" + double.Parse(textBox1.Text.Trim()) * 1000 + "',";
                                        }
                                        // pizhongsibang takes the current user name, and
                                        // pizhongshijian the current time, not the values in the
                                        // form's labels.
                                        bianli2 = bianli2 + "pizhongsibang='" + Form1denglu.main.name + "',pizhongshijian='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                        bianli2 = bianli2 + " where liushuihao='" + liushuihaol1 + "'";
                                        try
                                        {
                                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, bianli2);
                                            zidongzhuangtai();
                                            textBox6.ReadOnly = true;
                                            textBox7.ReadOnly = true;
                                            textBox1.ReadOnly = true;
                                            textBox8.ReadOnly = true;
                                            textBox4.ReadOnly = true;
                                            textBox12.ReadOnly = true;
                                            textBox11.ReadOnly = true;
                                            textBox9.ReadOnly = true;
                                            textBox5.ReadOnly = true;
                                            textBox5.BackColor = System.Drawing.Color.White;
                                            textBox6.BackColor = System.Drawing.Color.White;
                                            textBox7.BackColor = System.Drawing.Color.White;
                                            textBox1.BackColor = System.Drawing.Color.White;
                                            textBox8.BackColor = System.Drawing.Color.White;
                                            textBox4.BackColor = System.Drawing.Color.White;
                                            textBox12.BackColor = System.Drawing.Color.White;
                                            textBox11.BackColor = System.Drawing.Color.White;
                                            textBox9.BackColor = System.Drawing.Color.White;
                                            comboBox7.Enabled = false;
                                            button4.Enabled = false;
                                            button5.Enabled = false;
                                            button4.BackColor = System.Drawing.Color.Transparent;
                                            button5.BackColor = System.Drawing.Color.Transparent;
                                            button6.Enabled = true;
                                            button6.BackColor = System.Drawing.Color.PaleGreen;
                                            // Old pi snapshots are deleted before the copy so that
                                            // the zhuapai folder holds only this weighing's images
                                            // under the reused number.
                                            if (Form1denglu.main.shipin == "1")
                                            {
                                                string copy_name2 = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                                string pi1 = copy_name2 + "\\" + liushuihaol.Text.Trim() + "pi1.JPG";
                                                string pi2 = copy_name2 + "\\" + liushuihaol.Text.Trim() + "pi2.JPG";
                                                string pi3 = copy_name2 + "\\" + liushuihaol.Text.Trim() + "pi3.JPG";
                                                string pi4 = copy_name2 + "\\" + liushuihaol.Text.Trim() + "pi4.JPG";
                                                if (File.Exists(pi1))
                                                {
                                                    File.Delete(pi1);
                                                }
                                                if (File.Exists(pi2))
                                                {
                                                    File.Delete(pi2);
                                                }
                                                if (File.Exists(pi3))
                                                {
                                                    File.Delete(pi3);
                                                }
                                                if (File.Exists(pi4))
                                                {
                                                    File.Delete(pi4);
                                                }
                                                try
                                                {
                                                    string jishujiu = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                                    string copy_name = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                                    try
                                                    {
                                                        File.Copy(jishujiu + "\\" + liushuihaol.Text + "pi1.JPG", copy_name + "\\" + liushuihaol.Text + "pi1.JPG", true);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    try
                                                    {
                                                        File.Copy(jishujiu + "\\" + liushuihaol.Text + "pi2.JPG", copy_name + "\\" + liushuihaol.Text + "pi2.JPG", true);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    try
                                                    {
                                                        File.Copy(jishujiu + "\\" + liushuihaol.Text + "pi3.JPG", copy_name + "\\" + liushuihaol.Text + "pi3.JPG", true);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    try
                                                    {
                                                        File.Copy(jishujiu + "\\" + liushuihaol.Text + "pi4.JPG", copy_name + "\\" + liushuihaol.Text + "pi4.JPG", true);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    if (Form1denglu.main.maopiriqi == "11")
                                                    {
                                                        Form1denglu.main.imgToDB(liushuihaol.Text, copy_name, "pi", "insert");
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                        catch (Exception ex)
                                        {
                                        }
                                    }
                                    else
                                    {
                                        // On refusal qingchu runs and the plate box is emptied.
                                        // button6 is disabled and both button5 and button6 lose
                                        // their colour; button5.Enabled is not changed here.
                                        qingchu();
                                        textBox3.Text = "";
                                        button5.BackColor = System.Drawing.Color.Transparent;
                                        button6.BackColor = System.Drawing.Color.Transparent;
                                        button6.Enabled = false;
                                    }
                                }
                                else
                                {
                                    // With no stored tare, a new tare-first row is inserted. Its
                                    // column order differs from the gross-first INSERT, so the two
                                    // lists must not be swapped.
                                    string _bian_li = "INSERT INTO chengzhong(fujian6,zhuangtai,kahao,tiaoma,fajian1,fajian2,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,bei3,bei4,bei5,shuifenkouzhong,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,feiyong,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";
                                    chanshengliushuihao();
                                    // zhuangtaihao fills the wancheng column. It defaults to "2",
                                    // an open tare that the next gross save or the completion path
                                    // can match.
                                    string zhuangtaihao = "2";
                                    // With a positive amount, the same charging rules that set
                                    // fangsupi on the gross path set zhuangtaihao to "1" here, so
                                    // the tare record is stored as finished.
                                    if (textBox9.Text.Trim().Length > 0 && double.Parse(textBox9.Text) > 0)
                                    {
                                        if ((Form1denglu.main.bei33.ToString() == "1" || Form1denglu.main.kaiqishoufei != "0"))
                                        {
                                            if (Form1denglu.main.shoufeimoshi2 == "2")
                                            {
                                                zhuangtaihao = "1";
                                            }
                                        }
                                        if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zongzhongshoufei == "1")
                                        {
                                            zhuangtaihao = "1";
                                        }
                                    }
                                    _bian_li = _bian_li + "values('" + double.Parse(Form1denglu.main.getzhibanliushui()) + "','" + chengzhongzhuangtai + "','" + kahao + "','" + tiaomacode + "','" + bencicunshu + "','" + leijifahuo + "','" + tebieshu1 + "','" + tebieshu2 + "','" + chazhangliushui.Text.Trim() + "','" + System.DateTime.Now.ToString("yyyy-MM-dd") + "','" + yucunliushui + "','";
                                    _bian_li = _bian_li + jinxiaoneil.Text.Trim() + "','" + comboBox10.Text.Trim().Replace("'", "''") + "','" + comboBox11.Text.Trim().Replace("'", "''") + "','" + comboBox12.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox37.Text.Trim()) + "','" + double.Parse(textBox48.Text.Trim()) + "','" + double.Parse(textBox39.Text.Trim()) + "','" + Form1denglu.main.shijianqidian + "','" + double.Parse(textBox41.Text.Trim()) + "','" + double.Parse(textBox43.Text.Trim()) + "','_','" + comboBox7.Text.Trim().Replace("'", "''") + "','" + comboBox8.Text.Trim().Replace("'", "''") + "','" + comboBox9.Text.Trim().Replace("'", "''") + "','" + hetongyue + "',";
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        _bian_li = _bian_li + "'" + double.Parse(textBox6.Text.Trim()) + "','" + double.Parse(textBox7.Text.Trim()) + "','" + lingkou + "','" + liushuihaol.Text.Trim() + "','" + chehao.Trim().Replace("'", "''") + "','";
                                        _bian_li = _bian_li + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim();
                                        // maozhong and jingzhong are '0', pizhong carries
                                        // textBox1, and maozhongsibang is an empty string. Both
                                        // time columns take pizhongshijianl.
                                        _bian_li = _bian_li + "','0','" + double.Parse(textBox1.Text) + "','0','" + "','" + pizhongsibangl.Text;
                                        _bian_li = _bian_li + "','" + pizhongshijianl.Text + "','" + pizhongshijianl.Text + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','";
                                        _bian_li = _bian_li + textBox12.Text.Trim().Replace("'", "''") + "','" + zhongliang + "','" + shijikouliang + "','";
                                        _bian_li = _bian_li + comboBox1.Text.Trim().Replace("'", "''") + "','" + textBox5.Text.Trim().Replace("'", "''") + "','0','" + zhuangtaihao + "','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") + "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','";
                                        _bian_li = _bian_li + JinDaxie.ConvertSum(textBox9.Text) + "','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "'";
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.gongshikouzhong == "相加")
                                        {
                                            _bian_li = _bian_li + "'" + double.Parse(textBox6.Text.Trim()) * 1000 + "','" + double.Parse(textBox7.Text.Trim()) * 1000 + "','" + lingkou + "','" + liushuihaol.Text.Trim() + "','" + chehao.Trim().Replace("'", "''") + "','";
                                            _bian_li = _bian_li + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim();
                                            _bian_li = _bian_li + "','0','" + double.Parse(textBox1.Text) * 1000 + "','0','" + "','" + pizhongsibangl.Text;
                                            _bian_li = _bian_li + "','" + pizhongshijianl.Text + "','" + pizhongshijianl.Text + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','";
                                            _bian_li = _bian_li + textBox12.Text.Trim().Replace("'", "''") + "','" + zhongliang + "','" + double.Parse(shijikouliang.Trim()) * 1000 + "','";
                                            _bian_li = _bian_li + comboBox1.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox5.Text.Trim()) * 1000 + "','0','" + zhuangtaihao + "','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") + "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','";
                                            _bian_li = _bian_li + JinDaxie.ConvertSum(textBox9.Text) + "','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "'";
                                        }
                                        else
                                        {
                                            _bian_li = _bian_li + "'" + double.Parse(textBox6.Text.Trim()) * 1000 + "','" + double.Parse(textBox7.Text.Trim()) * 1000 + "','" + lingkou + "','" + liushuihaol.Text.Trim() + "','" + chehao.Trim().Replace("'", "''") + "','";
                                            _bian_li = _bian_li + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim();
                                            _bian_li = _bian_li + "','0','" + double.Parse(textBox1.Text) * 1000 + "','0','" + "','" + pizhongsibangl.Text;
                                            _bian_li = _bian_li + "','" + pizhongshijianl.Text + "','" + pizhongshijianl.Text + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','";
                                            _bian_li = _bian_li + textBox12.Text.Trim().Replace("'", "''") + "','" + zhongliang + "','" + double.Parse(shijikouliang.Trim()) * 1000 + "','";
                                            _bian_li = _bian_li + comboBox1.Text.Trim().Replace("'", "''") + "','" + textBox5.Text.Trim().Replace("'", "''") + "','0','" + zhuangtaihao + "','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") + "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','";
                                            _bian_li = _bian_li + JinDaxie.ConvertSum(textBox9.Text) + "','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "'";
                                        }
                                    }
                                    // The closing value list is chosen by the charging rules. With
                                    // zongzhongshoufei "1" and charging or unit price on, a "pz"
                                    // save stores feiyong '0' and sets shimaoshipi to pishoufei;
                                    // the other cases store the parsed amount.
                                    if (Form1denglu.main.zongzhongshoufei == "1")
                                    {
                                        if (Form1denglu.main.qiyongdanjia != "0" || Form1denglu.main.kaiqishoufei != "0")
                                        {
                                            if (maopi == "pz")
                                            {
                                                Form1denglu.main.shimaoshipi = "pishoufei";
                                                _bian_li = _bian_li + ",'0','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "')";
                                            }
                                            else
                                            {
                                                _bian_li = _bian_li + ",'" + double.Parse(textBox9.Text) + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "')";
                                            }
                                        }
                                        else
                                        {
                                            _bian_li = _bian_li + ",'" + double.Parse(textBox9.Text) + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "')";
                                        }
                                    }
                                    else
                                    {
                                        _bian_li = _bian_li + ",'" + double.Parse(textBox9.Text) + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "')";
                                    }
                                    // The row is written before buchongpaishe and zidongzhuangtai
                                    // run, and then the form is locked as on the other save
                                    // branches.
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, _bian_li);
                                    buchongpaishe();
                                    zidongzhuangtai();
                                    textBox6.ReadOnly = true;
                                    textBox7.ReadOnly = true;
                                    textBox1.ReadOnly = true;
                                    textBox8.ReadOnly = true;
                                    textBox4.ReadOnly = true;
                                    textBox12.ReadOnly = true;
                                    textBox11.ReadOnly = true;
                                    textBox9.ReadOnly = true;
                                    textBox5.ReadOnly = true;
                                    textBox43.ReadOnly = true;
                                    textBox37.ReadOnly = true;
                                    textBox39.ReadOnly = true;
                                    textBox41.ReadOnly = true;
                                    textBox2.ReadOnly = true;
                                    textBox5.BackColor = System.Drawing.Color.White;
                                    textBox6.BackColor = System.Drawing.Color.White;
                                    textBox7.BackColor = System.Drawing.Color.White;
                                    textBox1.BackColor = System.Drawing.Color.White;
                                    textBox8.BackColor = System.Drawing.Color.White;
                                    textBox4.BackColor = System.Drawing.Color.White;
                                    textBox12.BackColor = System.Drawing.Color.White;
                                    textBox11.BackColor = System.Drawing.Color.White;
                                    textBox9.BackColor = System.Drawing.Color.White;
                                    button4.Enabled = false;
                                    button5.Enabled = false;
                                    button4.BackColor = System.Drawing.Color.Transparent;
                                    button5.BackColor = System.Drawing.Color.Transparent;
                                    button6.Enabled = true;
                                    button6.BackColor = System.Drawing.Color.PaleGreen;
                                    if (Form1denglu.main.shipin == "1")
                                    {
                                        try
                                        {
                                            string jishujiu = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                            string copy_name = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                            try
                                            {
                                                File.Copy(jishujiu + "\\" + liushuihaol.Text + "pi1.JPG", copy_name + "\\" + liushuihaol.Text + "pi1.JPG", true);
                                            }
                                            catch
                                            {
                                            }
                                            try
                                            {
                                                File.Copy(jishujiu + "\\" + liushuihaol.Text + "pi2.JPG", copy_name + "\\" + liushuihaol.Text + "pi2.JPG", true);
                                            }
                                            catch
                                            {
                                            }
                                            try
                                            {
                                                File.Copy(jishujiu + "\\" + liushuihaol.Text + "pi3.JPG", copy_name + "\\" + liushuihaol.Text + "pi3.JPG", true);
                                            }
                                            catch
                                            {
                                            }
                                            try
                                            {
                                                File.Copy(jishujiu + "\\" + liushuihaol.Text + "pi4.JPG", copy_name + "\\" + liushuihaol.Text + "pi4.JPG", true);
                                            }
                                            catch
                                            {
                                            }
                                            if (Form1denglu.main.maopiriqi == "11")
                                            {
                                                Form1denglu.main.imgToDB(liushuihaol.Text, copy_name, "pi", "insert");
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                            else if (Form1denglu.main.chongfu == "2")
                            {
                                // chongfu "2" for a tare: open rows with wancheng '2' for the
                                // plate are marked '1', pii is cleared, and baocunhanshu runs
                                // again to take the pii 0 branch with its chechehao lookup.
                                string dada11 = "UPDATE chengzhong set tiaoma='" + tiaomacode + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',wancheng = '1' where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim().Replace("'", "''") + "' and wancheng='2' ";
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, dada11);
                                pii = 0;
                                baocunhanshu();
                                zidongzhuangtai();
                            }
                            else if (Form1denglu.main.chongfu == "3")
                            {

                                // chongfu "3" for a tare: the open tare row's numbers are loaded,
                                // and that row is overwritten with the new tare under its existing
                                // liushuihao.
                                string clata11 = "select liushuihao,zidingliushui,jinxiaoliushui,tiaoma from chengzhong where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim().Replace("'", "''") + "' and wancheng='2' ";
                                try
                                {
                                    DataTable attccBB = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, clata11);
                                    foreach (DataRow BB11 in attccBB.Rows)
                                    {
                                        liushuihaol.Text = BB11[0].ToString();
                                        zidingliushui.Text = BB11[1].ToString();
                                        jinxiaoneil.Text = BB11[2].ToString();
                                        if (Form1denglu.main.qiyongtiaoma == "1")
                                        {
                                            tiaomacode = BB11["tiaoma"].ToString();
                                            if (tiaomacode.Trim() == "0")
                                            {
                                                string mains = liushuihaol.Text.Substring(kongge(liushuihaol.Text));
                                                mains = mains.Replace(" 0", "");
                                                tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + System.DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + mains.Trim();
                                            }
                                        }
                                    }
                                    // yunfeidaxie becomes 皮重 with the time one minute ago.
                                    string _cha_xun21 = "皮重" + System.DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss");
                                    // This builder also writes tebiewenzi from chazhangliushui;
                                    // the gross-side overwrite leaves that column unchanged.
                                    string dada111 = "UPDATE chengzhong set beiyongjine ='" + chalv.ToString("f2") + "',tiaoma='" + tiaomacode + "',fajian1 = '" + bencicunshu + "',fajian2 = '" + leijifahuo + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',tebiewenzi='" + chazhangliushui.Text.Trim() + "',shijiliushui='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "',yucunliushui='" + yucunliushui + "',leixing='" + comboBox10.Text.Trim().Replace("'", "''") + "',jiesuan='_',bei3='" + comboBox7.Text.Trim().Replace("'", "''") + "',bei4='" + comboBox8.Text.Trim().Replace("'", "''") + "',bei5='" + comboBox9.Text.Trim().Replace("'", "''") + "',zidingliushui ='" + zidingliushui.Text + "',diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "',pizhongyichang = '" + pzyichang + "',yichangxinxi = '" + ycxinxi + "',";
                                    string dada1113 = dada111 + "shuifenkouzhong='" + hetongyue + "',bei6='" + comboBox11.Text.Trim().Replace("'", "''") + "',bei7='" + comboBox12.Text.Trim().Replace("'", "''") + "',yunfeidanjia='" + double.Parse(textBox37.Text.Trim()) + "',yingjieyunfei='" + double.Parse(textBox48.Text.Trim()) + "',yunfeijine='" + double.Parse(textBox39.Text.Trim()) + "',yunfeidaxie='" + _cha_xun21 + "',kouyunfei='" + double.Parse(textBox41.Text.Trim()) + "',kouhuokuan='" + double.Parse(textBox43.Text.Trim()) + "',";
                                    if ((yuanlaifeiyong == 0 && textBox9.Text != "0"))
                                    {
                                        dada1113 = dada1113 + "fahuoyuan='" + Form1denglu.main.getzhibanliushui() + "',";
                                    }
                                    if ((yuanlaiyunfei == "0" && textBox39.Text != "0"))
                                    {
                                        dada1113 = dada1113 + "fujian6='" + Form1denglu.main.getzhibanliushui() + "',";
                                    }
                                    string dada12;
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        // The overwrite zeroes maozhong, jingzhong and shizhong
                                        // and blanks maozhongsibang and daxie, while
                                        // maozhongshijian copies pizhongshijian.
                                        dada12 = dada1113 + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) + "',sunhao = '" + double.Parse(textBox7.Text.Trim()) + "',lingkou2='" + lingkou + "',zhenghao='" + textBox3.Text.Trim().Replace("'", "''") + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='0',pizhong='" + double.Parse(textBox1.Text) + "',jingzhong='0',maozhongsibang=' ',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + pizhongshijianl.Text + "',pizhongshijian='" + pizhongshijianl.Text + "',riqi='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie=' ',feiyong2='" + double.Parse(label39.Text.Trim()) + "',zhongliang='" + zhongliang + "',shijikouliang='" + shijikouliang + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',shizhong='0',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',feiyong='" + double.Parse(textBox9.Text) + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "' where liushuihao='" + liushuihaol.Text.Trim() + "'";
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.gongshikouzhong == "相加")
                                        {
                                            dada12 = dada1113 + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000 + "',sunhao = '" + double.Parse(textBox7.Text.Trim()) * 1000 + "',lingkou2='" + lingkou + "',zhenghao='" + textBox3.Text.Trim().Replace("'", "''") + "',zhefangxishu='" + textBox11.Text.Trim();
                                            dada12 = dada12 + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='0',pizhong='" + double.Parse(textBox1.Text) * 1000;
                                            dada12 = dada12 + "',jingzhong='0',maozhongsibang=' ',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + pizhongshijianl.Text + "',pizhongshijian='" + pizhongshijianl.Text + "',riqi='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie=' ',feiyong2='" + double.Parse(label39.Text.Trim());
                                            dada12 = dada12 + "',zhongliang='" + zhongliang + "',shijikouliang='" + double.Parse(shijikouliang.Trim()) * 1000 + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + double.Parse(textBox5.Text.Trim()) * 1000;
                                            dada12 = dada12 + "',shizhong='0',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',feiyong='" + double.Parse(textBox9.Text) + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "' where liushuihao='" + liushuihaol.Text.Trim() + "'";
                                        }
                                        else
                                        {
                                            dada12 = dada1113 + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000 + "',sunhao = '" + double.Parse(textBox7.Text.Trim()) * 1000 + "',lingkou2='" + lingkou + "',zhenghao='" + textBox3.Text.Trim().Replace("'", "''") + "',zhefangxishu='" + textBox11.Text.Trim();
                                            dada12 = dada12 + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='0',pizhong='" + double.Parse(textBox1.Text) * 1000;
                                            dada12 = dada12 + "',jingzhong='0',maozhongsibang=' ',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + pizhongshijianl.Text + "',pizhongshijian='" + pizhongshijianl.Text + "',riqi='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie=' ',feiyong2='" + double.Parse(label39.Text.Trim());
                                            dada12 = dada12 + "',zhongliang='" + zhongliang + "',shijikouliang='" + double.Parse(shijikouliang.Trim()) * 1000 + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + textBox5.Text.Trim();
                                            dada12 = dada12 + "',shizhong='0',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',feiyong='" + double.Parse(textBox9.Text) + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "' where liushuihao='" + liushuihaol.Text.Trim() + "'";
                                        }
                                    }
                                    try
                                    {
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, dada12);
                                        buchongpaishe();
                                        textBox6.ReadOnly = true;
                                        textBox7.ReadOnly = true;
                                        textBox1.ReadOnly = true;
                                        textBox8.ReadOnly = true;
                                        textBox4.ReadOnly = true;
                                        textBox12.ReadOnly = true;
                                        textBox11.ReadOnly = true;
                                        textBox9.ReadOnly = true;
                                        textBox5.ReadOnly = true;
                                        textBox43.ReadOnly = true;
                                        textBox37.ReadOnly = true;
                                        textBox39.ReadOnly = true;
                                        textBox41.ReadOnly = true;
                                        textBox2.ReadOnly = true;
                                        textBox5.BackColor = System.Drawing.Color.White;
                                        textBox6.BackColor = System.Drawing.Color.White;
                                        textBox7.BackColor = System.Drawing.Color.White;
                                        textBox1.BackColor = System.Drawing.Color.White;
                                        textBox8.BackColor = System.Drawing.Color.White;
                                        textBox4.BackColor = System.Drawing.Color.White;
                                        textBox12.BackColor = System.Drawing.Color.White;
                                        textBox11.BackColor = System.Drawing.Color.White;
                                        textBox9.BackColor = System.Drawing.Color.White;
                                        button4.Enabled = false;
                                        button5.Enabled = false;
                                        button4.BackColor = System.Drawing.Color.Transparent;
                                        button5.BackColor = System.Drawing.Color.Transparent;
                                        button6.Enabled = true;
                                        button6.BackColor = System.Drawing.Color.PaleGreen;
                                        // With shipin "1", zhuatupian receives "pi" and the
                                        // current values, after which old pi snapshots are deleted
                                        // and copied again from linshi.
                                        if (Form1denglu.main.shipin == "1")
                                        {
                                            Form1denglu.main.zhuatupian("pi", liushuihaol.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, jinxiaoneil.Text);
                                            Form1denglu.main.maopibangfei = "pi";
                                            string copy_name = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                            string pi1 = copy_name + "\\" + liushuihaol.Text.Trim() + "pi1.JPG";
                                            string pi2 = copy_name + "\\" + liushuihaol.Text.Trim() + "pi2.JPG";
                                            string pi3 = copy_name + "\\" + liushuihaol.Text.Trim() + "pi3.JPG";
                                            string pi4 = copy_name + "\\" + liushuihaol.Text.Trim() + "pi4.JPG";
                                            try
                                            {
                                                if (File.Exists(pi1))
                                                {
                                                    File.Delete(pi1);
                                                }
                                                if (File.Exists(pi2))
                                                {
                                                    File.Delete(pi2);
                                                }
                                                if (File.Exists(pi3))
                                                {
                                                    File.Delete(pi3);
                                                }
                                                if (File.Exists(pi4))
                                                {
                                                    File.Delete(pi4);
                                                }
                                            }
                                            catch
                                            {
                                            }
                                            try
                                            {
                                                string jishujiu = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                                string copy_name1 = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                                try
                                                {
                                                    File.Copy(jishujiu + "\\" + liushuihaol.Text + "pi1.JPG", copy_name1 + "\\" + liushuihaol.Text + "pi1.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    File.Copy(jishujiu + "\\" + liushuihaol.Text + "pi2.JPG", copy_name1 + "\\" + liushuihaol.Text + "pi2.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    File.Copy(jishujiu + "\\" + liushuihaol.Text + "pi3.JPG", copy_name1 + "\\" + liushuihaol.Text + "pi3.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    File.Copy(jishujiu + "\\" + liushuihaol.Text + "pi4.JPG", copy_name1 + "\\" + liushuihaol.Text + "pi4.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                if (Form1denglu.main.maopiriqi == "11")
                                                {
                                                    Form1denglu.main.imgToDB(liushuihaol.Text, copy_name1, "pi", "insert");
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        System.Windows.Forms.MessageBox.Show(ex.Message, "保存失败!");
                                    }
                                }
                                catch (Exception ex)
                                {


                                }
                                // zidongzhuangtai runs whether or not the overwrite succeeded,
                                // because it sits after both catches.
                                zidongzhuangtai();

                            }
                            else if (Form1denglu.main.chongfu == "1")
                            {
                                // chongfu "1" for a tare deletes the open wancheng '2' rows for
                                // the plate and saves again with pii 0.
                                string dada5 = "DELETE FROM chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "'and wancheng='2'";
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, dada5);
                                pii = 0;
                                baocunhanshu();
                                buchongpaishe();
                                zidongzhuangtai();
                                textBox6.ReadOnly = true;
                                textBox7.ReadOnly = true;
                                textBox1.ReadOnly = true;
                                textBox8.ReadOnly = true;
                                textBox4.ReadOnly = true;
                                textBox12.ReadOnly = true;
                                textBox11.ReadOnly = true;
                                textBox9.ReadOnly = true;
                                textBox5.ReadOnly = true;
                                textBox43.ReadOnly = true;
                                textBox37.ReadOnly = true;
                                textBox39.ReadOnly = true;
                                textBox41.ReadOnly = true;
                                textBox2.ReadOnly = true;
                                textBox5.BackColor = System.Drawing.Color.White;
                                textBox6.BackColor = System.Drawing.Color.White;
                                textBox7.BackColor = System.Drawing.Color.White;
                                textBox1.BackColor = System.Drawing.Color.White;
                                textBox8.BackColor = System.Drawing.Color.White;
                                textBox4.BackColor = System.Drawing.Color.White;
                                textBox12.BackColor = System.Drawing.Color.White;
                                textBox11.BackColor = System.Drawing.Color.White;
                                textBox9.BackColor = System.Drawing.Color.White;
                                button4.Enabled = false;
                                button5.Enabled = false;
                                button4.BackColor = System.Drawing.Color.Transparent;
                                button5.BackColor = System.Drawing.Color.Transparent;
                                button6.Enabled = true;
                                button6.BackColor = System.Drawing.Color.PaleGreen;
                            }
                            // The tare-first emp update writes the money and weight fields before
                            // the number clauses, which is the reverse of the gross-first order.
                            double dayincishu1 = dayincishu + 1;
                            string EMPU1 = "UPDATE emp set tiaoma='" + tiaomacode + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',shijiliushui='" + System.DateTime.Now.ToString("yyyy-MM-dd") + "',jinxiaoliushui='" + jinxiaoneil.Text.Trim() + "',leixing='" + comboBox10.Text.Trim().Replace("'", "''") + "',jiesuan=' ',bei3='" + comboBox7.Text.Trim().Replace("'", "''") + "',bei4='" + comboBox8.Text.Trim().Replace("'", "''") + "',bei5='" + comboBox9.Text.Trim().Replace("'", "''") + "',";
                            if (chehaoBox.Text == "牛")
                            {
                                EMPU1 = EMPU1 + "guigename = '数量',";
                            }
                            else
                            {
                                EMPU1 = EMPU1 + "guigename='" + Form1denglu.main.guigename + "',";
                            }
                            EMPU1 = EMPU1 + "bangfeiname='" + Form1denglu.main.bangfeiname + "',danweiname='" + Form1denglu.main.danweiname + "',dianhua='" + Form1denglu.main.dianhua + "',dibuwenzi='" + Form1denglu.main.dibuwenzi + "',jianbang='" + Form1denglu.main.jianbang + "',baoguan='" + Form1denglu.main.baoguan + "',siji='" + Form1denglu.main.siji + "',yilian='" + Form1denglu.main.yilian + "',erlian='" + Form1denglu.main.erlian + "',sanlian='" + Form1denglu.main.sanlian + "',silian='" + Form1denglu.main.silian + "',wulian='" + Form1denglu.main.wulian + "',";
                            EMPU1 = EMPU1 + " bei6='" + comboBox11.Text.Trim().Replace("'", "''") + "',bei7='" + comboBox12.Text.Trim().Replace("'", "''") + "',";
                            if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                            {
                                EMPU1 = EMPU1 + "kouliangname = '" + comboBox1.Text.Replace("'", "''") + "',";
                            }
                            else
                            {
                                EMPU1 = EMPU1 + "kouliangname = '" + Form1denglu.main.kouliangname + "',";
                            }
                            EMPU1 = EMPU1 + "zidingliushui ='" + zidingliushui.Text + "',diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "',yichangxinxi = '" + ycxinxi + "',";
                            try
                            {
                                if (bencicunshu == 0)
                                {
                                    EMPU1 = EMPU1 + "fajian1=' ',";
                                }
                                else
                                {
                                    EMPU1 = EMPU1 + "fajian1='" + bencicunshu.ToString() + "',";
                                }
                                if (leijifahuo == 0)
                                {
                                    EMPU1 = EMPU1 + "fajian2=' ',";
                                }
                                else
                                {
                                    EMPU1 = EMPU1 + "fajian2='" + leijifahuo.ToString() + "',";
                                }
                                if (textBox46.Text.Trim().Length != 0 && textBox46.Text.Trim() != "0")
                                {
                                    EMPU1 = EMPU1 + "qitafei='" + textBox46.Text.Replace("'", "''") + "',";
                                }
                                else
                                {
                                    EMPU1 = EMPU1 + "qitafei=' ',";
                                }
                                if (textBox6.Text.Trim().Length != 0 && textBox6.Text.Trim() != "0")
                                {
                                    EMPU1 = EMPU1 + "yuanfa='" + textBox6.Text.Replace("'", "''") + "',";
                                }
                                else
                                {
                                    EMPU1 = EMPU1 + "yuanfa=' ',";
                                }
                                if (textBox37.Text.Trim().Length != 0 && textBox37.Text.Trim() != "0")
                                {
                                    EMPU1 = EMPU1 + "yunfeidanjia='" + textBox37.Text.Trim().Replace("'", "''") + "',";
                                }
                                else
                                {
                                    EMPU1 = EMPU1 + "yunfeidanjia=' ',";
                                }
                                if (textBox48.Text.Trim().Length != 0 && textBox48.Text.Trim() != "0")
                                {
                                    EMPU1 = EMPU1 + "yingjieyunfei='" + textBox48.Text.Trim().Replace("'", "''") + "',";
                                }
                                else
                                {
                                    EMPU1 = EMPU1 + "yingjieyunfei=' ',";
                                }
                                if (textBox39.Text.Trim().Length != 0 && textBox39.Text.Trim() != "0")
                                {
                                    EMPU1 = EMPU1 + "yunfeijine='" + textBox39.Text.Trim().Replace("'", "''") + "',yunfeidaxie='" + JinDaxie.ConvertSum(textBox39.Text.Trim()) + "',";
                                }
                                else
                                {
                                    EMPU1 = EMPU1 + "yunfeijine=' ',yunfeidaxie=' ',";
                                }
                                if (textBox41.Text.Trim().Length != 0 && textBox41.Text.Trim() != "0")
                                {
                                    EMPU1 = EMPU1 + "kouyunfei='" + textBox41.Text.Trim().Replace("'", "''") + "',";
                                }
                                else
                                {
                                    EMPU1 = EMPU1 + "kouyunfei=' ',";
                                }
                                if (hetongyue == 0)
                                {
                                    EMPU1 = EMPU1 + "hetongyue=' ',";
                                }
                                else
                                {
                                    EMPU1 = EMPU1 + "hetongyue='" + hetongyue.ToString() + "',";
                                }
                                if (textBox7.Text.Trim().Length != 0 && textBox7.Text.Trim() != "0")
                                {
                                    EMPU1 = EMPU1 + "sunhao='" + textBox7.Text.Replace("'", "''") + "',";
                                }
                                else
                                {
                                    EMPU1 = EMPU1 + "sunhao=' ',";
                                }
                                if (yucunliushui.Length > 2 && Form1denglu.main.erhao == "44")
                                {
                                    EMPU1 = EMPU1 + "danjia=' ',kouhuokuan=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
                                }
                                else
                                {

                                    if (textBox4.Text.Trim().Length != 0 && textBox4.Text.Trim() != "0")
                                    {
                                        EMPU1 = EMPU1 + "danjia='" + textBox4.Text.Replace("'", "''") + "',";
                                    }
                                    else
                                    {
                                        EMPU1 = EMPU1 + "danjia=' ',";
                                    }
                                    if (textBox43.Text.Trim().Length != 0 && textBox43.Text.Trim() != "0")
                                    {
                                        EMPU1 = EMPU1 + "kouhuokuan='" + textBox43.Text.Trim().Replace("'", "''") + "',";
                                    }
                                    else
                                    {
                                        EMPU1 = EMPU1 + "kouhuokuan=' ',";
                                    }
                                    if (textBox9.Text.Trim().Length != 0 && textBox9.Text.Trim() != "0")
                                    {
                                        EMPU1 = EMPU1 + "jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',feiyong='" + textBox9.Text.Replace("'", "''") + "',";
                                    }
                                    else
                                    {
                                        EMPU1 = EMPU1 + "jinedaxie=' ',feiyong=' ',";
                                    }
                                    if (label39.Text.Trim().Length != 0 && label39.Text.Trim() != "0")
                                    {
                                        EMPU1 = EMPU1 + "feiyong2='" + label39.Text.Trim() + "',";
                                    }
                                    else
                                    {
                                        EMPU1 = EMPU1 + "feiyong2=' ',";
                                    }

                                }
                                if (textBox2.Text.Trim().Length != 0 && textBox2.Text.Trim() != "0")
                                {
                                    EMPU1 = EMPU1 + "lingkou2='" + textBox2.Text.Replace("'", "''") + "',";
                                }
                                else
                                {
                                    EMPU1 = EMPU1 + "lingkou2=' ',";
                                }
                                if (textBox11.Text.Trim().Length != 0 && textBox11.Text.Trim() != "0")
                                {
                                    EMPU1 = EMPU1 + "zhefangxishu='" + textBox11.Text.Replace("'", "''") + "',";
                                }
                                else
                                {
                                    EMPU1 = EMPU1 + "zhefangxishu=' ',";
                                }
                                if (textBox12.Text.Trim().Length != 0 && textBox12.Text.Trim() != "0")
                                {
                                    EMPU1 = EMPU1 + "fangliang='" + textBox12.Text.Replace("'", "''") + "',";
                                }
                                else
                                {
                                    EMPU1 = EMPU1 + "fangliang=' ',";
                                }
                                if (textBox1.Text.Trim().Length != 0 && textBox1.Text.Trim() != "0")
                                {
                                    EMPU1 = EMPU1 + "pizhong='" + textBox1.Text.Replace("'", "''") + "',";
                                }
                                else
                                {
                                    EMPU1 = EMPU1 + "pizhong=' ',";
                                }
                                if (label23.Text.Trim().Length != 0 && label23.Text.Trim() != "0")
                                {
                                    EMPU1 = EMPU1 + "jingzhong='" + label23.Text + "',daxie='" + label25.Text.Trim() + "',";
                                }
                                else
                                {
                                    EMPU1 = EMPU1 + "jingzhong=' ',daxie=' ',";
                                }
                                if (textBox8.Text.Trim().Length != 0 && textBox8.Text.Trim() != "0")
                                {
                                    EMPU1 = EMPU1 + "maozhong='" + textBox8.Text.Replace("'", "''") + "',";
                                }
                                else
                                {
                                    EMPU1 = EMPU1 + "maozhong=' ',";
                                }
                                if (textBox5.Text.Trim().Length != 0 && textBox5.Text.Trim() != "0")
                                {
                                    EMPU1 = EMPU1 + "lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',";
                                }
                                else
                                {
                                    EMPU1 = EMPU1 + "lingkou=' ',";
                                }
                                if (shijikouliang == "0")
                                {
                                    EMPU1 = EMPU1 + "shijikouliang=' ',";
                                }
                                else
                                {
                                    EMPU1 = EMPU1 + "shijikouliang='" + shijikouliang + "',";

                                }
                                if (label38.Text.Trim().Length != 0 && label38.Text.Trim() != "0")
                                {
                                    EMPU1 = EMPU1 + "shizhong='" + label38.Text + "',";
                                }
                                else
                                {
                                    EMPU1 = EMPU1 + "shizhong=' ',";
                                }
                            }
                            catch
                            {
                            }
                            if (Form1denglu.main.liushuiguize == "chazhang")
                            {
                                EMPU1 = EMPU1 + "noduan='No:',nochang = ' ',liushuihao='" + chazhangliushui.Text.Trim() + "',";
                            }
                            else if (Form1denglu.main.suodingmaopi == "0")
                            {
                                if (Form1denglu.main.liushuiyangshi == "0")
                                {
                                    if (Form1denglu.main.liushuiguize == "riqi")
                                    {
                                        EMPU1 = EMPU1 + "noduan='No:',nochang = ' ',liushuihao='" + liushuihaol.Text.Substring(kongge(liushuihaol.Text)) + "',";
                                    }
                                    else
                                    {
                                        EMPU1 = EMPU1 + "noduan='No:',nochang = ' ',liushuihao='" + zidingliushui.Text.Substring(kongge(zidingliushui.Text)) + "',";
                                    }
                                }
                                else
                                {
                                    if (Form1denglu.main.liushuiguize == "riqi")
                                    {
                                        EMPU1 = EMPU1 + "noduan=' ',nochang = 'No:',liushuihao='" + liushuihaol.Text + "',";
                                    }
                                    else
                                    {
                                        EMPU1 = EMPU1 + "noduan=' ',nochang = 'No:',liushuihao='" + zidingliushui.Text + "',";
                                    }
                                }
                            }
                            else
                            {
                                if (Form1denglu.main.liushuiyangshi == "1")
                                {
                                    EMPU1 = EMPU1 + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                                }
                                else if (Form1denglu.main.liushuiyangshi == "3")
                                {
                                    EMPU1 = EMPU1 + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                                }
                                else
                                {
                                    EMPU1 = EMPU1 + "noduan='No:',nochang = ' ',liushuihao='" + jinxiaoneil.Text + "',";
                                }
                            }

                            // For a first tare, emp gets a blank maozhongsibang and
                            // maozhongshijian. Only the tare side is filled.
                            EMPU1 = EMPU1 + "dayincishu='" + dayincishu1 + "',kgdun='" + Form1denglu.main.kgdun + "',chehao='" + chehao.Trim().Replace("'", "''") + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',bilishoufei='" + Form1denglu.main.bilishoufei.ToString() + "',maozhongsibang=' ',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian=' ',pizhongshijian='" + pizhongshijianl.Text + "',riqi='" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',gongsiname='" + Form1denglu.main.gongsiname + "',zhongliang='" + zhongliang + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "'";
                            try
                            {
                                if (maozhongshijianl.Text.Trim().Length == 0)
                                {
                                    EMPU1 = EMPU1 + ",chuchangshijian=' ',ruchangshijian='" + pizhongshijianl.Text + "'";
                                }
                                else if (pizhongshijianl.Text.Trim().Length == 0)
                                {
                                    EMPU1 = EMPU1 + ",chuchangshijian=' ',ruchangshijian='" + maozhongshijianl.Text + "'";
                                }
                                else
                                {
                                    DateTime dt1 = System.DateTime.Parse(maozhongshijianl.Text);
                                    DateTime dt2 = System.DateTime.Parse(pizhongshijianl.Text);
                                    if (dt1 > dt2)
                                    {
                                        EMPU1 = EMPU1 + ",chuchangshijian='" + maozhongshijianl.Text + "',ruchangshijian='" + pizhongshijianl.Text + "'";
                                    }
                                    else
                                    {
                                        EMPU1 = EMPU1 + ",chuchangshijian='" + pizhongshijianl.Text + "',ruchangshijian='" + maozhongshijianl.Text + "'";
                                    }
                                }
                            }
                            catch
                            {
                            }
                            EMPU1 = EMPU1 + ",bei1='" + comboBox5.Text.Replace("'", "''") + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "'";
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, EMPU1);
                            // The plate number is moved into pizhs by removing it first and then
                            // adding it, and maopibangfei is set to "pi".
                            Form1denglu.main.pizhs.Remove(textBox3.Text.Trim());
                            Form1denglu.main.pizhs.Add(textBox3.Text.Trim());
                            Form1denglu.main.maopibangfei = "pi";
                        }
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message, "保存失败!");
                    }
                }

                // button5 is disabled by each save branch above, so the deposit notice and the
                // optional extra record follow only after one of those branches ran.
                if (button5.Enabled == false)
                {
                    // After a deposit was processed (yucunyichulu), bei7namenei "1" always shows
                    // the Tishi summary, while "11" shows it only when hetongyue is negative.
                    if (yucunyichulu == true)
                    {
                        if (Form1denglu.main.bei7namenei == "1")
                        {
                            Tishi tishi = new Tishi(comboBox3.Text, ccd.ToString(), textBox9.Text.Trim(), em.ToString(), yudundun.ToString(), label38.Text.Trim(), dun.ToString("f2").Replace(".00", ""), comboBox2.Text, yukuantixing, yuduntixing);
                            tishi.ShowDialog();
                        }
                        else if (Form1denglu.main.bei7namenei == "11")
                        {
                            if (hetongyue < 0)
                            {
                                Tishi tishi = new Tishi(comboBox3.Text, ccd.ToString(), textBox9.Text.Trim(), em.ToString(), yudundun.ToString(), label38.Text.Trim(), dun.ToString("f2").Replace(".00", ""), comboBox2.Text, yukuantixing, yuduntixing);
                                tishi.ShowDialog();
                            }
                        }
                    }
                    // checkBox2 stores the opposite weight of a completed weighing as an open
                    // record for the next visit. It acts only when the net in label23 is positive.
                    if (checkBox2.Checked == true)
                    {
                        // The gross side is saved as a new tare when maopi is "mz" without
                        // zhuanhuanguo, or "pz" with it. The else branch covers "pz" without
                        // zhuanhuanguo.
                        if ((maopi == "mz" && zhuanhuanguo == false) || (maopi == "pz" && zhuanhuanguo == true))
                        {
                            try
                            {
                                if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
                                {
                                    string zhushi = "";
                                    // When label44 shows 预存, the dialog also gets a note with the
                                    // stored tare and the unit.
                                    if (label44.Text.Contains("预存"))
                                    {
                                        zhushi = "该车已预存皮重: " + textBox1.Text + " " + Form1denglu.main.kgdun;
                                    }
                                    // zifutuichu starts at "8", and only a reply of "1" stores the
                                    // extra row. Any other reply unticks and disables checkBox2
                                    // and reports that only the net was saved.
                                    string zifutuichu = "8";
                                    Duocizhuangxie tishi1 = new Duocizhuangxie(chehao, textBox8.Text, textBox1.Text, label23.Text, zhushi, pizhongshijianl.Text);
                                    tishi1.ShowDialog(this, ref zifutuichu);
                                    if (zifutuichu == "1")
                                    {
                                        // A new number is generated for the extra row, and its
                                        // empty deduction, original-weight and loss boxes are set
                                        // to "0".
                                        chanshengliushuihao();
                                        if (textBox5.Text.Trim().Length == 0)
                                        {
                                            textBox5.Text = "0";
                                        }
                                        if (textBox6.Text.Trim().Length == 0)
                                        {
                                            textBox6.Text = "0";
                                        }
                                        if (textBox7.Text.Trim().Length == 0)
                                        {
                                            textBox7.Text = "0";
                                        }
                                        string dabiaosb = "";
                                        // With suodingmaopi "1", the jinxiaoliushui of the extra
                                        // row uses "----" placeholders in place of the count, in
                                        // the same three styles as the totals: dated, #-suffixed,
                                        // or bare. Otherwise it takes liushuihaol.
                                        if (Form1denglu.main.suodingmaopi == "1")
                                        {
                                            if (Form1denglu.main.liushuiyangshi == "1")
                                            {
                                                dabiaosb = System.DateTime.Now.ToString("yyyy-MM-dd ----");
                                            }
                                            else if (Form1denglu.main.liushuiyangshi == "3")
                                            {
                                                dabiaosb = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #---";
                                            }
                                            else
                                            {
                                                dabiaosb = "----";
                                            }
                                        }
                                        else
                                        {
                                            dabiaosb = liushuihaol.Text;
                                        }
                                        string _cha_xun2 = "皮重" + System.DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss");
                                        // The gross from textBox8 goes into the pizhong column of
                                        // a new row with wancheng '2', so the next weighing of
                                        // this plate finds it as an open tare. The tebieshu1
                                        // column receives '0', and tebieshu2 receives tebieshu1.
                                        string bianli = "INSERT INTO chengzhong(shuifenkouzhong,kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,jiesuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values('" + hetongyue + "','" + kahao + "','" + tiaomacode + "','" + bencicunshu + "','" + leijifahuo + "','" + _cha_xun2 + "','0','" + tebieshu1 + "','" + chazhangliushui.Text.Trim() + "','" + System.DateTime.Now.ToString("yyyy-MM-dd") + "','" + yucunliushui + "','" + dabiaosb + "','" + comboBox10.Text.Trim().Replace("'", "''") + "','_','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "','0','0','0','" + liushuihaol.Text + "','" + chehao.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','0','";
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            bianli = bianli + "" + double.Parse(textBox8.Text) + "','";
                                        }
                                        else
                                        {
                                            // With any unit other than kg the gross is multiplied
                                            // by 1000, matching the scale of the other rows.
                                            bianli = bianli + "" + double.Parse(textBox8.Text) * 1000 + "','";
                                        }
                                        bianli = bianli + "0','','" + pizhongsibangl.Text + "','" + pizhongshijianl.Text + "','" + pizhongshijianl.Text + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "','0','0','0',' ','0','0','2','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") + "','0','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','零','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "')";
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, bianli);
                                        System.Windows.Forms.MessageBox.Show("保存成功! 同时把本次" + Form1denglu.main.maozhongname + ":" + textBox8.Text.Trim() + " 存为下次称重用的" + Form1denglu.main.pizhongname, "保存成功!同时保存两条数据!");
                                        // checkBox2 is unticked and disabled after a successful
                                        // extra save, so the same completion cannot store the row
                                        // twice.
                                        checkBox2.Checked = false;
                                        checkBox2.Enabled = false;
                                    }
                                    else
                                    {
                                        checkBox2.Checked = false;
                                        checkBox2.Enabled = false;
                                        System.Windows.Forms.MessageBox.Show("保存净重成功！", "取消同时存为皮重");
                                    }
                                }

                            }
                            catch
                            {
                            }
                        }
                        else if (maopi == "pz")
                        {
                            try
                            {
                                // The tare is saved as an open gross-first record with wancheng
                                // '0'. This runs without a confirmation dialog, unlike the
                                // gross-as-tare case.
                                if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
                                {
                                    chanshengliushuihao();
                                    if (textBox5.Text.Trim().Length == 0)
                                    {
                                        textBox5.Text = "0";
                                    }
                                    string dabiaosb = "";
                                    if (Form1denglu.main.suodingmaopi == "1")
                                    {
                                        if (Form1denglu.main.liushuiyangshi == "1")
                                        {
                                            dabiaosb = System.DateTime.Now.ToString("yyyy-MM-dd ----");
                                        }
                                        else if (Form1denglu.main.liushuiyangshi == "3")
                                        {
                                            dabiaosb = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #---";
                                        }
                                        else
                                        {
                                            dabiaosb = "----";
                                        }
                                    }
                                    else
                                    {
                                        dabiaosb = liushuihaol.Text;
                                    }
                                    string _cha_xun21 = "毛重" + System.DateTime.Now.AddMinutes(-1).ToString("yyyy-MM-dd HH:mm:ss");
                                    // The tare from textBox1 goes into the maozhong column, and
                                    // both times come from maozhongshijianl. tebieshu1 receives
                                    // tebieshu2, and tebieshu2 receives '0'.
                                    string bianli = "INSERT INTO chengzhong(shuifenkouzhong,kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,jiesuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values('" + hetongyue + "','" + kahao + "','" + tiaomacode + "','" + bencicunshu + "','" + leijifahuo + "','" + _cha_xun21 + "','" + tebieshu2 + "','0','" + chazhangliushui.Text.Trim() + "','" + System.DateTime.Now.ToString("yyyy-MM-dd") + "','" + yucunliushui + "','" + dabiaosb + "','" + comboBox10.Text.Trim().Replace("'", "''") + "','_','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "','0','0','0','" + liushuihaol.Text + "','" + chehao.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','";
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        bianli = bianli + "" + double.Parse(textBox1.Text) + "','";
                                    }
                                    else
                                    {
                                        bianli = bianli + "" + double.Parse(textBox1.Text) * 1000 + "','";
                                    }
                                    bianli = bianli + "0','0','" + maozhongsibangl.Text + "','','" + maozhongshijianl.Text + "','" + maozhongshijianl.Text + "','" + System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "','0','0','0',' ','0','0','0','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") + "','0','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','零','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "')";
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, bianli);
                                    System.Windows.Forms.MessageBox.Show("保存成功!  同时把本次" + Form1denglu.main.pizhongname + ":" + textBox1.Text.Trim() + " 存为下次称重用的" + Form1denglu.main.maozhongname, "保存成功!  同时保存两条数据!");
                                }

                            }
                            catch
                            {
                            }

                        }
                    }


                }
                // checkBox1 is unticked and disabled on every path that reaches this line, whether
                // or not anything was saved.
                checkBox1.Checked = false;
                checkBox1.Enabled = false;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "保存失败!");
            }
            // From here on, the code runs after both a successful save and a caught failure. Only
            // the explicit returns above skip it.
            lab_kahao.Text = string.Empty;
            // shijianqidian is cleared so that the next save builds its tag from the current time
            // instead of reusing this one.
            Form1denglu.main.shijianqidian = "";
            // With jiluB "1", the save flag of the scale named in textBox10 is cleared: baocunblg2
            // for 2号秤, baocunblg otherwise.
            if (Form1denglu.main.jiluB == "1")
            {
                if (textBox10.Text == "2号秤")
                {
                    Form1denglu.main.baocunblg2 = false;
                }
                else
                {
                    Form1denglu.main.baocunblg = false;
                }
            }
            // The follow-up steps run only when a save branch disabled button5.
            if (button5.Enabled == false)
            {
                try
                {
                    // zhixingLED runs in its own try, so a failure there does not stop the steps
                    // after it.
                    zhixingLED();
                }
                catch
                {
                }
                // gengxinbaocunshijian runs outside any inner try, so an exception from it
                // propagates out of this method.
                gengxinbaocunshijian();
                try
                {
                    // With qiyongxp "2", yuzhuang rows for the plate with beiyong3 '0' are marked
                    // '1', and the number is removed from pizhs.
                    if (Form1denglu.main.qiyongxp == "2")
                    {
                        string _xiuGai = "UPDATE yuzhuang set beiyong3='1' where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim().Replace("'", "''") + "' and beiyong3 = '0'";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, _xiuGai);
                        Form1denglu.main.pizhs.Remove(textBox3.Text.Trim());
                    }
                }
                catch
                {
                }
                if (Form1denglu.main.qiyonghetong == "1")
                {
                    gengxinhetong();
                }
                // The selection boxes and the buttons next to them are disabled and focus returns
                // to button6, so the saved values cannot be changed before the next step.
                comboBox1.Enabled = false;
                comboBox2.Enabled = false;
                comboBox3.Enabled = false;
                comboBox4.Enabled = false;
                comboBox5.Enabled = false;
                comboBox6.Enabled = false;
                comboBox7.Enabled = false;
                comboBox8.Enabled = false;
                comboBox9.Enabled = false;
                comboBox11.Enabled = false;
                comboBox12.Enabled = false;
                button10.Enabled = false;
                button11.Enabled = false;
                button12.Enabled = false;
                button13.Enabled = false;
                button14.Enabled = false;
                button16.Enabled = false;
                button17.Enabled = false;
                button18.Enabled = false;
                button6.Focus();
                // Remote upload is flagged only when qiyongyuancheng is "1", shangchuanmoshi is
                // "0" and label23 has text. The flags are set on Form1denglu.main, and nothing is
                // sent from this method.
                if (Form1denglu.main.qiyongyuancheng == "1" && Form1denglu.main.shangchuanmoshi == "0" && label23.Text.Trim().Length > 0)
                {
                    Form1denglu.main.Runningshangchuan = true;
                    Form1denglu.main.shangchuan = true;
                }
                // bobaohanshu runs only when bei3nei is "1".
                if (Form1denglu.main.bei3nei == "1")
                {
                    bobaohanshu();
                }
                // With baocunguanbi "1" and the double-direction control, yincanganniu runs first.
                // The form then closes after a success message, but only when label23 is blank and
                // a number exists.
                if (Form1denglu.main.baocunguanbi == "1")
                {
                    if (Form1denglu.main.qiyongkongzhi == "1" && Form1denglu.main.danshuangxiang == "shuang")
                    {
                        Form1denglu.main.yincanganniu();
                    }
                    if (label23.Text.Trim().Length == 0 && liushuihaol.Text.Length > 0)
                    {
                        if (button5.Enabled == false)
                        {
                            System.Windows.Forms.MessageBox.Show("保存成功!");
                            Close();
                        }
                    }
                }
                // data() on Form1denglu.main runs after each successful save unless the form was
                // closed just above.
                Form1denglu.main.data();
            }
            // With qiyongxiaoshou not "0" and a non-blank huayanlishui, ChangeZhuangTai receives
            // that number. This runs even when nothing was saved.
            if (Form1denglu.main.qiyongxiaoshou != "0")
            {
                if (huayanlishui.Trim().Length > 0)
                {
                    ChangeZhuangTai(huayanlishui);
                }
            }
            try
            {
                lab_kahao.Text = "";
                // With moshi "2", duankaiflg00 is cleared and the fixed command string is passed
                // to zhixingPLCzhiling unchanged. Any failure is swallowed.
                if (Form1denglu.main.moshi == "2")
                {
                    Form1denglu.main.duankaiflg00 = false;
                    Form1denglu.main.zhixingPLCzhiling("@00KSCIO 010000");
                }
            }
            catch
            {
            }
            // kongxianflg is set when either Ledneirong1[0] is "11" or Ledneirong1[2] is "1". The
            // array must have at least three entries, or the index throws here, outside any try.
            if (Form1denglu.main.Ledneirong1[0] == "11" || Form1denglu.main.Ledneirong1[2] == "1")
            {
                Form1denglu.main.kongxianflg = true;
            }
            // textBox46 is disabled at the very end, after every path that does not return early.
            textBox46.Enabled = false;
        }
    }
}
