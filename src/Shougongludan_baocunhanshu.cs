/*
 * Saves a manually entered weighing slip from the Shougongludan form. The slip goes into the
 * chengzhong table through the Form1denglu.main.SQL connection, and the same values are copied
 * into the emp table through strDSNbendi. baocunhanshu first fills blank entry boxes with "0",
 * fixes the record date and the running totals, and builds a sequence label. A cap dialog, a card
 * dialog or a balance warning can stop it before anything is written. maopibb then picks the write
 * path: a new INSERT, yuzhipizhongbaocun for "yuzhi", or an UPDATE of the row keyed by liushuihaol
 * for "mao" or "pi". Afterwards it locks the inputs, refreshes the main form, copies JPG images
 * when enabled and clears the card label.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.ComponentModel;
using System.Data;
using System.Media;
using System.Runtime.InteropServices;

namespace JALBELIO
{
    public partial class Shougongludan : ImeForm
    {
        /// <summary>
        /// baocunhanshu - 保存函数方法
        /// </summary>
        private void baocunhanshu()
        {
            // Text longer than 238 characters is cut to its first 230, so 240 characters become
            // 230 while exactly 238 stay as they are. The check runs before the suffix "
            // 此单据为手工录入！" is appended further down. That suffix is 10 characters, so the stored
            // yichangxinxi can reach 238 + 10 = 248 characters.
            if (ycxinxi.Length > 238)
            {
                ycxinxi = ycxinxi.Substring(0, 230);
            }
            // kahaoSS feeds the kahao column of both the INSERT and the chengzhong UPDATE. A card
            // label that is empty or holds only spaces is stored as "_", not as an empty string.
            if (lab_kahao.Text.Trim().Length == 0)
            {
                kahaoSS = "_";
            }
            else
            {
                kahaoSS = lab_kahao.Text.Trim();
            }
            // The default business date is today in yyyy-MM-dd form. It is replaced by the form's
            // own date fields when liushuiguize is "dangri", and it ends up in the shijiliushui
            // column of chengzhong and, in most branches, of emp.
            string riqiString = DateTime.Now.ToString("yyyy-MM-dd");
            // textBox2 is defaulted here, ahead of the block of defaults below, because it is
            // parsed at once. Text that is not a number in the current culture still makes
            // double.Parse throw. No try surrounds this point, so that exception leaves
            // baocunhanshu before anything is saved.
            if (textBox2.Text.Trim().Length == 0)
            {
                textBox2.Text = "0";
            }
            // lingkou2Zhi is the value written to lingkou2 in the INSERT and in the chengzhong
            // UPDATE. It is multiplied by 1000 only when wulianxiao is "重量" and kgdun is "吨", so
            // 1.5 becomes 1500. In every other combination the typed number is kept, so 1.5 stays
            // 1.5.
            double lingkou2Zhi = 0.0;
            if (Form1denglu.main.wulianxiao == "重量" && Form1denglu.main.kgdun == "吨")
            {
                lingkou2Zhi = double.Parse(textBox2.Text.Trim()) * 1000.0;
            }
            else
            {
                lingkou2Zhi = double.Parse(textBox2.Text.Trim());
            }
            try
            {
                if (textBox6.Text.Trim().Length == 0)
                {
                    textBox6.Text = "0";
                }
                if (textBox7.Text.Trim().Length == 0)
                {
                    textBox7.Text = "0";
                }
                if (textBox5.Text.Trim().Length == 0)
                {
                    textBox5.Text = "0";
                }
                if (textBox10.Text.Trim().Length == 0)
                {
                    textBox10.Text = "0";
                }
                if (textBox9.Text.Trim().Length == 0)
                {
                    textBox9.Text = "0";
                }
                // With liushuiguize "dangri" the date string is the texts of nianl, yuel and ril
                // joined by hyphens, exactly as typed. No padding or validation happens here, so
                // that text goes into shijiliushui unchanged.
                if (Form1denglu.main.liushuiguize == "dangri")
                {
                    riqiString = nianl.Text + "-" + yuel.Text + "-" + ril.Text;
                }
                // This flag on the shared main form is raised before any of the early exits below.
                // It stays true even when a dialog cancels the save or a write fails.
                Form1denglu.main.youcaozuo = true;
                if (textBox8.Text.Trim().Length == 0)
                {
                    textBox8.Text = "0";
                }
                if (textBox13.Text.Trim().Length == 0)
                {
                    textBox13.Text = "0";
                }
                if (textBox32.Text.Trim().Length == 0)
                {
                    textBox32.Text = "0";
                }
                if (textBox34.Text.Trim().Length == 0)
                {
                    textBox34.Text = "0";
                }
                if (textBox2.Text.Trim().Length == 0)
                {
                    textBox2.Text = "0";
                }
                if (textBox11.Text.Trim().Length == 0)
                {
                    textBox11.Text = "0";
                }
                if (textBox35.Text.Trim().Length == 0)
                {
                    textBox35.Text = "0";
                }
                if (textBox53.Text.Trim().Length == 0)
                {
                    textBox53.Text = "0";
                }
                if (textBox51.Text.Trim().Length == 0)
                {
                    textBox51.Text = "0";
                }
                if (textBox49.Text.Trim().Length == 0)
                {
                    textBox49.Text = "0";
                }
                if (textBox48.Text.Trim().Length == 0)
                {
                    textBox48.Text = "0";
                }
                // label21 is a label rather than a text box, but its text is parsed as the
                // feiyong2 amount in several statements, so it gets the same "0" default.
                if (label21.Text.Trim().Length == 0)
                {
                    label21.Text = "0";
                }
                if (textBox46.Text.Trim().Length == 0)
                {
                    textBox46.Text = "0";
                }
                if (textBox43.Text.Trim().Length == 0)
                {
                    textBox43.Text = "0";
                }
                if (textBox55.Text.Trim().Length == 0)
                {
                    textBox55.Text = "0";
                }
            }
            catch
            {
            }
            // Both branches leave pzyichang as "1" and append the suffix. Every record saved
            // through this method therefore carries pizhongyichang '1' and the marker text at the
            // end of yichangxinxi.
            if (pzyichang == "1")
            {
                pzyichang = "1";
                // The appended text starts with a space, which keeps it apart from an existing
                // message. When ycxinxi was empty, the stored text begins with that space.
                ycxinxi += " 此单据为手工录入！";
            }
            else
            {
                pzyichang = "1";
                ycxinxi += " 此单据为手工录入！";
            }
            // riqiTime becomes the riqi column, written as yyyy-MM-dd HH:mm:ss. When
            // qiyongyuancheng is "1" and riqigeshi is not "dangri", the clock time of the save is
            // used. Otherwise the later of the two weighing moments entered on the form is taken.
            DateTime riqiTime;
            if (Form1denglu.main.qiyongyuancheng == "1" && Form1denglu.main.riqigeshi != "dangri")
            {
                // DateTime.Now keeps the seconds, and the riqi format writes them out.
                riqiTime = DateTime.Now;
            }
            else
            {
                // Each moment is built from one picker's date plus the time text of a second
                // picker, then parsed with the current culture. No try surrounds this, so time
                // text that does not parse throws out of the method. Same date with times 08:10
                // and 09:30 gives 09:30. Two equal moments take the
                // dateTimePicker2/dateTimePicker3 value.
                DateTime maozhongTime = DateTime.Parse(dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim());
                DateTime pizhongTime = DateTime.Parse(dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim());
                if (maozhongTime > pizhongTime)
                {
                    riqiTime = maozhongTime;
                }
                else
                {
                    riqiTime = pizhongTime;
                }
            }
            // chehaoQuan joins chehaoBox and textBox3 with no separator, so "A" and "123" give
            // "A123". The joined text is what the chehao column stores and what the "chehao"
            // grouping filter compares.
            string chehaoQuan = chehaoBox.Text + textBox3.Text;
            // These are the running totals of the slip: count, fangliang, weight and fee. They
            // stay 0 unless qiyongtongji is "1", textBox8 is positive and the field needed by
            // tongjifangshi is filled. If they stay 0, 0 is what gets written to the leiji
            // columns.
            double leijiCheci = 0.0;
            double leijiFang = 0.0;
            double leijiZhong = 0.0;
            double leijiJine = 0.0;
            // Totals are computed only when statistics are on. The same block also rebuilds
            // jinxiaoneil when suodingmaopi is "1". When qiyongtongji is not "1", jinxiaoneil
            // keeps whatever text it already had.
            if (Form1denglu.main.qiyongtongji == "1")
            {
                // textBox8 was already set to "0" when blank. A blank box therefore lands in the
                // else branch further down, where the sequence label is padded with '-' instead of
                // '0'.
                if (textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0.0)
                {
                    // Each grouping mode needs its field to be non-empty. If it is empty, a
                    // MessageBox tells the operator and the slip is still saved, with all four
                    // totals at 0. A tongjifangshi value outside these five checks, including
                    // "chehao", goes straight to the query.
                    if (Form1denglu.main.tongjifangshi == "pinming" && comboBox4.Text.Trim().Length == 0)
                    {
                        // The message is built from the configured field name, here
                        // Form1denglu.main.pinmingname, placed on both sides of the fixed wording.
                        // The four branches below do the same with their own configured names.
                        MessageBox.Show("您启用了按" + Form1denglu.main.pinmingname + "累计，但没选择" + Form1denglu.main.pinmingname + "本次过磅不纳入累计！", "按确定继续");
                    }
                    else if (Form1denglu.main.tongjifangshi == "danwei" && comboBox5.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("您启用了按" + Form1denglu.main.danweiname + "累计，但没选择" + Form1denglu.main.danweiname + "本次过磅不纳入累计！", "按确定继续");
                    }
                    else if (Form1denglu.main.tongjifangshi == "guige" && comboBox6.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("您启用了按" + Form1denglu.main.guigename + "累计，但没选择" + Form1denglu.main.guigename + "本次过磅不纳入累计！", "按确定继续");
                    }
                    else if (Form1denglu.main.tongjifangshi == "bei1" && comboBox7.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("您启用了按" + Form1denglu.main.bei1name + "累计，但没选择" + Form1denglu.main.bei1name + "本次过磅不纳入累计！", "按确定继续");
                    }
                    else if (Form1denglu.main.tongjifangshi == "bei2" && comboBox8.Text.Trim().Length == 0)
                    {
                        MessageBox.Show("您启用了按" + Form1denglu.main.bei2name + "累计，但没选择" + Form1denglu.main.bei2name + "本次过磅不纳入累计！", "按确定继续");
                    }
                    else
                    {
                        try
                        {
                            try
                            {
                                // The query returns one aggregate row: the count of slips and the
                                // sums of shizhong, fangliang and feiyong over earlier chengzhong
                                // rows. With suodingmaopi "1", rows count once jingzhong is
                                // positive. Otherwise only rows marked wancheng='1' count.
                                string tongjiSql = "select count(*),sum(shizhong),sum(fangliang),sum(feiyong) from chengzhong where ";
                                if (Form1denglu.main.suodingmaopi == "1")
                                {
                                    tongjiSql += " jingzhong > 0 ";
                                }
                                else
                                {
                                    tongjiSql += " wancheng='1' ";
                                }
                                // The grouping value is matched by equality, with single quotes
                                // doubled inside the literal, so a'b becomes a''b. For "chehao"
                                // the joined plate text chehaoQuan is matched. Any other mode adds
                                // no grouping condition.
                                if (Form1denglu.main.tongjifangshi == "pinming")
                                {
                                    tongjiSql += "and pinming = '" + comboBox4.Text.Trim().Replace("'", "''") + "' ";
                                }
                                else if (Form1denglu.main.tongjifangshi == "danwei")
                                {
                                    tongjiSql += "and danwei = '" + comboBox5.Text.Trim().Replace("'", "''") + "' ";
                                }
                                else if (Form1denglu.main.tongjifangshi == "guige")
                                {
                                    tongjiSql += "and guige = '" + comboBox6.Text.Trim().Replace("'", "''") + "' ";
                                }
                                else if (Form1denglu.main.tongjifangshi == "bei1")
                                {
                                    tongjiSql += "and bei1 = '" + comboBox7.Text.Trim().Replace("'", "''") + "' ";
                                }
                                else if (Form1denglu.main.tongjifangshi == "bei2")
                                {
                                    tongjiSql += "and bei2 = '" + comboBox8.Text.Trim().Replace("'", "''") + "' ";
                                }
                                else if (Form1denglu.main.tongjifangshi == "chehao")
                                {
                                    tongjiSql += "and chehao = '" + chehaoQuan.Replace("'", "''") + "' ";
                                }
                                // dangriziduan is appended as it stands after " and ", so it must
                                // be a complete SQL condition. An empty value leaves the statement
                                // ending in "and", and the query fails into the catch below.
                                tongjiSql += " and " + Form1denglu.main.dangriziduan;
                                // ExecuteDataTable uses the Form1denglu.main.SQL connection, the
                                // same one the INSERT and the chengzhong UPDATE use later. The emp
                                // statements go to strDSNbendi instead.
                                DataTable tongjiTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, tongjiSql);
                                // An aggregate query without GROUP BY yields exactly one row even
                                // when nothing matches, so this loop body runs once.
                                foreach (DataRow row in tongjiTable.Rows)
                                {
                                    // Adding 1 to count(*) counts the slip being saved, so 4
                                    // earlier matching rows give leijiCheci 5. This assignment
                                    // runs before the sums are parsed, and the catch below relies
                                    // on that.
                                    leijiCheci = double.Parse(row[0].ToString()) + 1.0;
                                    // Weight totals are summed in the unit of the stored rows.
                                    // With kgdun "kg" the current value is added as typed;
                                    // otherwise it is multiplied by 1000 first. qiyonglingkou "0"
                                    // adds textBox8, any other value adds textBox9. A stored sum
                                    // of 12000 in non-kg mode with textBox9 at 2.5 gives 12000 +
                                    // 2500 = 14500.
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        if (Form1denglu.main.qiyonglingkou == "0")
                                        {
                                            leijiZhong = double.Parse(row[1].ToString()) + double.Parse(textBox8.Text.ToString());
                                        }
                                        else
                                        {
                                            leijiZhong = double.Parse(row[1].ToString()) + double.Parse(textBox9.Text.ToString());
                                        }
                                    }
                                    else if (Form1denglu.main.qiyonglingkou == "0")
                                    {
                                        leijiZhong = double.Parse(row[1].ToString()) + double.Parse(textBox8.Text.ToString()) * 1000.0;
                                    }
                                    else
                                    {
                                        leijiZhong = double.Parse(row[1].ToString()) + double.Parse(textBox9.Text.ToString()) * 1000.0;
                                    }
                                    // The volume and fee totals add textBox34 and textBox13 as
                                    // typed, with no unit scaling. Stored fees of 800 plus a fee
                                    // of 150 give 950.
                                    leijiFang = double.Parse(row[2].ToString()) + double.Parse(textBox34.Text.ToString());
                                    leijiJine = double.Parse(row[3].ToString()) + double.Parse(textBox13.Text.ToString());
                                }
                            }
                            catch
                            {
                                // With no matching rows, SUM returns NULL, whose ToString is
                                // empty. The first double.Parse of a sum then throws, after
                                // leijiCheci was already set to 0 + 1. A leijiCheci of 1 therefore
                                // marks the first slip of its group, and the totals fall back to
                                // this slip's own values. If the query itself failed, leijiCheci
                                // is still 0 and all totals stay 0.
                                try
                                {
                                    if (leijiCheci == 1.0)
                                    {
                                        leijiCheci = 1.0;
                                        try
                                        {
                                            // This uses the same unit rule as above, with nothing
                                            // stored to add to. In non-kg mode with qiyonglingkou
                                            // "0" and textBox8 at 3.2, leijiZhong becomes 3200.
                                            if (Form1denglu.main.qiyonglingkou == "0")
                                            {
                                                if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    leijiZhong = double.Parse(textBox8.Text.ToString());
                                                }
                                                else
                                                {
                                                    leijiZhong = double.Parse(textBox8.Text.ToString()) * 1000.0;
                                                }
                                            }
                                            else if (Form1denglu.main.kgdun == "kg")
                                            {
                                                leijiZhong = double.Parse(textBox9.Text.ToString());
                                            }
                                            else
                                            {
                                                leijiZhong = double.Parse(textBox9.Text.ToString()) * 1000.0;
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        // These two parses sit outside the inner try. A
                                        // non-numeric textBox34 or textBox13 drops to the empty
                                        // outer catch, leaving leijiFang and leijiJine at 0 while
                                        // leijiZhong keeps its value.
                                        leijiFang = double.Parse(textBox34.Text.ToString());
                                        leijiJine = double.Parse(textBox13.Text.ToString());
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
                    // jinxiaoneil is rebuilt only when suodingmaopi is "1", using leijiCheci.
                    // Style "1" writes today's date, a space and the count padded to 4 digits, so
                    // 7 becomes "0007" after the date. Style "3" is described below. Any other
                    // style writes the padded count alone, such as "0007".
                    try
                    {
                        if (Form1denglu.main.suodingmaopi == "1")
                        {
                            if (Form1denglu.main.liushuiyangshi == "1")
                            {
                                jinxiaoneil.Text = DateTime.Now.ToString("yyyy-MM-dd ") + leijiCheci.ToString().PadLeft(4, '0');
                            }
                            else if (Form1denglu.main.liushuiyangshi == "3")
                            {
                                // Style "3" removes every "-" and then every " 00" from
                                // liushuihaol, and appends " #" plus the count padded to 3 digits.
                                // "12-34 005" becomes "1234 005", then "12345". A count of 7 then
                                // adds " #007".
                                jinxiaoneil.Text = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #" + leijiCheci.ToString().PadLeft(3, '0');
                            }
                            else
                            {
                                jinxiaoneil.Text = leijiCheci.ToString().PadLeft(4, '0');
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    // This branch runs when statistics are on but textBox8 is not positive.
                    // leijiCheci is still 0 here, so the same layouts come out padded with '-':
                    // "---0" for the plain style, and "--0" after " #" for style "3".
                    try
                    {
                        if (Form1denglu.main.suodingmaopi == "1")
                        {
                            if (Form1denglu.main.liushuiyangshi == "1")
                            {
                                jinxiaoneil.Text = DateTime.Now.ToString("yyyy-MM-dd ") + leijiCheci.ToString().PadLeft(4, '-');
                            }
                            else if (Form1denglu.main.liushuiyangshi == "3")
                            {
                                jinxiaoneil.Text = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #" + leijiCheci.ToString().PadLeft(3, '-');
                            }
                            else
                            {
                                jinxiaoneil.Text = leijiCheci.ToString().PadLeft(4, '-');
                            }
                        }
                    }
                    catch
                    {
                    }
                }
            }
            // fajianbaocun "11" turns on a cap check of the fee in textBox13. This method never
            // resets fengding and fengding2. If the chosen box is empty or no row matches, the
            // caps from an earlier call are used.
            try
            {
                if (Form1denglu.main.fajianbaocun == "11")
                {
                    string fengdingName = "";
                    // bei5jin's length selects where the cap comes from. Exactly one character
                    // means the guige table's jinchuleibie, looked up by comboBox6. Any other
                    // length, including 0, means the bei5 table's fengding and fengding2, looked
                    // up by comboBox11.
                    if (Form1denglu.main.bei5jin.Length == 1)
                    {
                        if (comboBox6.Text.Trim().Length > 0)
                        {
                            fengdingName = comboBox6.Text.Trim();
                            string guigeSql = "select jinchuleibie from guige where name='" + comboBox6.Text.Trim().Replace("'", "''") + "' ";
                            DataTable guigeTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, guigeSql);
                            foreach (DataRow row in guigeTable.Rows)
                            {
                                fengding = Convert.ToDouble(row["jinchuleibie"].ToString());
                            }
                        }
                    }
                    else if (comboBox11.Text.Trim().Length > 0)
                    {
                        fengdingName = comboBox11.Text.Trim();
                        string bei5Sql = "select fengding,fengding2 from bei5 where name='" + comboBox11.Text.Trim().Replace("'", "''") + "' ";
                        DataTable bei5Table = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, bei5Sql);
                        foreach (DataRow row in bei5Table.Rows)
                        {
                            fengding = Convert.ToDouble(row["fengding"].ToString());
                            fengding2 = Convert.ToDouble(row["fengding2"].ToString());
                        }
                    }
                    // benciFeiyong is the fee being checked. If it does not convert, control jumps
                    // to the empty catch and the save continues with no cap check.
                    double benciFeiyong = Convert.ToDouble(textBox13.Text);
                    // Which cap applies depends on comboBox6: text containing "买" is compared with
                    // fengding. A cap of zero or a fee of zero means no check. Absolute values are
                    // compared, so a fee of -1200 against a cap of 1000 still opens the dialog.
                    if (comboBox6.Text.Contains("买"))
                    {
                        if (fengding != 0.0 && benciFeiyong != 0.0 && Math.Abs(benciFeiyong) > Math.Abs(fengding))
                        {
                            string fengdingResult = "";
                            // Fengdingtishi receives the current fee text, the cap as text, and
                            // fengdingName, the box text used for the lookup.
                            Fengdingtishi fengdingForm = new Fengdingtishi(textBox13.Text, fengding.ToString(), fengdingName);
                            // The dialog reports its outcome through the ref string. "nono"
                            // abandons the whole save before anything is written. Any other result
                            // replaces textBox13, and that new text later becomes the feiyong
                            // value.
                            fengdingForm.ShowDialog(this, ref fengdingResult);
                            if (fengdingResult == "nono")
                            {
                                return;
                            }
                            textBox13.Text = fengdingResult;
                        }
                    }
                    else if (comboBox6.Text.Contains("卖") && fengding2 != 0.0 && benciFeiyong != 0.0 && Math.Abs(benciFeiyong) > Math.Abs(fengding2))
                    {
                        string fengdingResult2 = "";
                        Fengdingtishi fengdingForm2 = new Fengdingtishi(textBox13.Text, fengding2.ToString(), fengdingName);
                        fengdingForm2.ShowDialog(this, ref fengdingResult2);
                        if (fengdingResult2 == "nono")
                        {
                            return;
                        }
                        textBox13.Text = fengdingResult2;
                    }
                }
            }
            catch
            {
            }
            // bei6jin "11" turns on the card and prepaid-balance gate. Any return inside it leaves
            // the slip unsaved and the card label still filled.
            if (Form1denglu.main.bei6jin == "11")
            {
                // A comboBox3 text containing "磅房用卡" needs confirmation in Linshikatishi, and a
                // result of "0" stops the save.
                if (comboBox3.Text.Contains("磅房用卡"))
                {
                    string linshikaResult = "";
                    Linshikatishi linshikaForm = new Linshikatishi();
                    linshikaForm.ShowDialog(this, ref linshikaResult);
                    if (linshikaResult == "0")
                    {
                        return;
                    }
                }
                // The balance lookup runs only when bei5jin has exactly two characters and
                // qiyongyucunkuan is "1". The danwei row whose danweiname equals comboBox5
                // supplies yucunliushui from its first column and the balance from its second. If
                // several rows match, the last one wins.
                if (Form1denglu.main.bei5jin.Length == 2 && Form1denglu.main.qiyongyucunkuan == "1")
                {
                    try
                    {
                        string found = "0";
                        string danweiSql = "select liushui,yukuan from danwei where danweiname ='" + comboBox5.Text.Trim().Replace("'", "''") + "' ";
                        DataTable danweiTable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, danweiSql);
                        foreach (DataRow row in danweiTable.Rows)
                        {
                            // yucunliushui is set before the balance is parsed. It therefore keeps
                            // the row's value even when the balance text does not parse.
                            yucunliushui = row[0].ToString();
                            found = "1";
                            try
                            {
                                double yukuan = double.Parse(row[1].ToString());
                                // hetongyue and label23 are refreshed from the balance only when
                                // wuquanbuxian is true. When it is false, both keep the values
                                // they held before this call.
                                if (Form1denglu.main.wuquanbuxian)
                                {
                                    if (Form1denglu.main.qiyongyucunkuan == "1")
                                    {
                                        if (yukuan != 0.0)
                                        {
                                            // label23 shows the balance through default double
                                            // formatting, so 350.5 reads "余额:350.5". A zero
                                            // balance clears the label instead.
                                            hetongyue = yukuan;
                                            label23.Text = "余额:" + yukuan;
                                        }
                                        else
                                        {
                                            hetongyue = 0.0;
                                            label23.Text = "";
                                        }
                                    }
                                    else
                                    {
                                        hetongyue = 0.0;
                                        label23.Text = "";
                                    }
                                }
                            }
                            catch
                            {
                                // A balance that does not parse is treated as 0.
                                hetongyue = 0.0;
                            }
                        }
                        // When no danwei row matches comboBox5, the balance is treated as 0 and
                        // label23 is cleared. yucunliushui then keeps whatever it held before.
                        if (found == "0")
                        {
                            hetongyue = 0.0;
                            label23.Text = "";
                        }
                    }
                    catch
                    {
                        hetongyue = 0.0;
                        label23.Text = "";
                    }
                }
                try
                {
                    // The save is refused when the fee is positive and the balance would not stay
                    // above 0. A balance of 300 with a fee of 300 gives 0 and blocks; a fee of 299
                    // passes. A fee of 0 never blocks. Parse errors land in the empty catch and
                    // let the save go ahead.
                    if (double.Parse(textBox13.Text.ToString()) > 0.0 && (hetongyue <= 0.0 || hetongyue - Convert.ToDouble(textBox13.Text.Trim()) <= 0.0))
                    {
                        // For a balance of zero or less, a yucunliushui longer than 2 characters
                        // brings up the "请及时充值!" message with the balance. Anything shorter shows
                        // comboBox5 with "未办卡! 未充值!".
                        if (hetongyue <= 0.0)
                        {
                            if (yucunliushui.Length > 2)
                            {
                                Tishijinggaochuang tishiForm = new Tishijinggaochuang("余额:" + hetongyue.ToString().Replace(".00", "") + "元 请及时充值!", hetongyue, "");
                                tishiForm.ShowDialog();
                            }
                            else
                            {
                                Tishijinggaochuang tishiForm = new Tishijinggaochuang(comboBox5.Text + " 未办卡! 未充值!", hetongyue, "");
                                tishiForm.ShowDialog();
                            }
                        }
                        else
                        {
                            // For a positive balance that is too small, the dialog shows the fee
                            // and the difference with two decimals. A balance of 200 and a fee of
                            // 350 give "欠:-150.00". Every branch of this check ends in the return
                            // below, so nothing is written.
                            Tishijinggaochuang tishiForm2 = new Tishijinggaochuang("本次" + textBox13.Text.Trim().Replace(".00", "") + "元", hetongyue, "欠:" + (hetongyue - Convert.ToDouble(textBox13.Text.Trim())).ToString("f2"));
                            tishiForm2.ShowDialog();
                        }
                        return;
                    }
                }
                catch
                {
                }
            }
            // Everything from here through the refresh of the main form is one try. An exception
            // shows "保存失败!" and returns, skipping whatever has not run yet, including
            // buchongpaishe, the image copies and the card-label reset.
            try
            {
                // maopibb chooses the write path. Any value other than "mao", "pi" and "yuzhi"
                // creates a new chengzhong row. "yuzhi" goes to yuzhipizhongbaocun. "mao" or "pi"
                // completes the existing row whose liushuihao equals liushuihaol.
                if (maopibb != "mao" && maopibb != "pi" && maopibb != "yuzhi")
                {
                    // A new row with a positive textBox6 is a full slip when textBox8 is positive
                    // too; otherwise it holds only the textBox6 weight. A non-numeric textBox6
                    // throws here and ends in the outer catch.
                    if (textBox6.Text.Trim().Length > 0 && double.Parse(textBox6.Text.Trim()) > 0.0)
                    {
                        // Both calls run before any SQL text is built. The statements therefore
                        // pick up whatever these calls leave in liushuihaol, zidingliushui,
                        // bencicunshu, leijifahuo, yucunliushui and the other members read below.
                        diaoquchuliyucun();
                        chanshengliushuihao();
                        string updateSql = "";
                        // The INSERT lists its columns once, and the values follow in the same
                        // order. This first part covers qitafei through shuifenkouzhong, which
                        // receives hetongyue. Numbers pass through double.Parse and back to text
                        // in the current culture, so "05" in textBox55 is stored as '5'. jiesuan
                        // is fixed at '_', and chalv is written with two decimals, so 0.5 becomes
                        // '0.50'.
                        string insertSql = "INSERT INTO chengzhong(qitafei,kahao,beiyongjine,tiaoma,fajian1,fajian2,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,bei3,bei4,bei5,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yucunliushui,shuifenkouzhong,yuanfa,sunhao,leijicheci,leijifang,leijizhong,leijijine,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,guige,bei2,jinedaxie,zhenghao,fahuoyuan,zhuangtai)values('" + double.Parse(textBox55.Text.Trim()) + "','" + kahaoSS + "','" + chalv.ToString("f2") + "','" + tiaomacode + "','" + bencicunshu + "','" + leijifahuo + "','" + tebieshu1 + "','" + tebieshu2 + "','" + chazhangliushui.Text.Trim() + "',"
                            + "'" + riqiString + "','" + jinxiaoneil.Text.Trim() + "','" + zhuanyi(comboBox12.Text.Trim()) + "','" + zhuanyi(comboBox13.Text.Trim()) + "','" + zhuanyi(comboBox14.Text.Trim()) + "','" + double.Parse(textBox43.Text.Trim()) + "','" + double.Parse(textBox48.Text.Trim()) + "','" + double.Parse(textBox49.Text.Trim()) + "','" + JinDaxie.ConvertSum(textBox49.Text.Trim()) + "','" + double.Parse(textBox46.Text.Trim()) + "','" + double.Parse(textBox53.Text.Trim()) + "',"
                            + "'_','" + zhuanyi(comboBox9.Text) + "','" + zhuanyi(comboBox10.Text) + "','" + zhuanyi(comboBox11.Text) + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "','" + yucunliushui + "','" + hetongyue + "',";
                        // Three unit variants follow. With kgdun "kg", weights go in as typed.
                        // Otherwise each weight column is multiplied by 1000, so 12.5 in textBox6
                        // becomes 12500. With gongshikouzhong "相加", lingkou (textBox5) is scaled
                        // too; the last variant keeps it as typed. lingkou2 takes lingkou2Zhi,
                        // which was already scaled earlier.
                        if (textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0.0)
                        {
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                // In the kg full slip, maozhong, pizhong and jingzhong come from
                                // textBox6, textBox7 and textBox8. maozhongshijian and
                                // pizhongshijian come from the two picker pairs in yyyy-MM-dd plus
                                // time form, daxie from label25, and wancheng is '1'. zhefangxishu
                                // and fangliang go in as text rather than parsed numbers.
                                insertSql = insertSql + "'" + double.Parse(textBox11.Text.ToString().Trim()) + "','" + double.Parse(textBox35.Text.ToString().Trim()) + "','" + leijiCheci + "','" + leijiFang + "','" + leijiZhong + "','" + leijiJine + "','" + lingkou2Zhi + "','" + liushuihaol.Text.Trim() + "','" + zhuanyi(chehaoQuan.Trim()) + "','" + zhuanyi(comboBox4.Text.Trim()) + "','" + zhuanyi(comboBox5.Text.Trim()) + "','" + double.Parse(textBox6.Text.Trim()) + "','" + double.Parse(textBox7.Text.Trim()) + "','" + double.Parse(textBox8.Text.Trim()) + "','" + zhuanyi(comboBox1.Text.Trim()) + "','" + zhuanyi(comboBox2.Text.Trim()) + "','"
                                    + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "','" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + riqiTime.ToString("yyyy-MM-dd HH:mm:ss") + "','" + label25.Text.Trim() + "','" + zhuanyi(textBox32.Text.Trim()) + "','" + zhuanyi(textBox34.Text.Trim()) + "','" + double.Parse(textBox13.Text.Trim()) + "','1','" + zhongliang + "','" + shijikouliang + "','" + zhuanyi(comboBox3.Text.Trim()) + "','" + zhuanyi(textBox5.Text.Trim()) + "','" + double.Parse(textBox9.Text.Trim()) + "'";
                            }
                            else if (Form1denglu.main.gongshikouzhong == "相加")
                            {
                                // The "相加" variant also multiplies shijikouliang and textBox5 by
                                // 1000 before writing them as text, so a shijikouliang of "0.3" is
                                // stored as "300". shijikouliang must therefore parse as a number
                                // on this path.
                                insertSql = insertSql + "'" + double.Parse(textBox11.Text.ToString().Trim()) * 1000.0 + "','" + double.Parse(textBox35.Text.ToString().Trim()) * 1000.0 + "','" + leijiCheci + "','" + leijiFang + "','" + leijiZhong + "','" + leijiJine + "','" + lingkou2Zhi + "','" + liushuihaol.Text.Trim() + "','" + zhuanyi(chehaoQuan.Trim()) + "','" + zhuanyi(comboBox4.Text.Trim()) + "','" + zhuanyi(comboBox5.Text.Trim()) + "','" + double.Parse(textBox6.Text.Trim()) * 1000.0 + "','" + double.Parse(textBox7.Text.Trim()) * 1000.0 + "','" + double.Parse(textBox8.Text.Trim()) * 1000.0 + "','" + zhuanyi(comboBox1.Text.Trim()) + "','" + zhuanyi(comboBox2.Text.Trim()) + "','"
                                    + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "','" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + riqiTime.ToString("yyyy-MM-dd HH:mm:ss") + "','" + label25.Text.Trim() + "','" + zhuanyi(textBox32.Text.Trim()) + "','" + zhuanyi(textBox34.Text.Trim()) + "','" + double.Parse(textBox13.Text.Trim()) + "','1','" + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000.0).ToString() + "','" + zhuanyi(comboBox3.Text.Trim()) + "','" + (double.Parse(textBox5.Text.Trim()) * 1000.0).ToString() + "','" + double.Parse(textBox9.Text.Trim()) * 1000.0 + "'";
                            }
                            else
                            {
                                // This variant matches "相加" except that lingkou keeps textBox5's
                                // unscaled text; shijikouliang is still multiplied by 1000.
                                insertSql = insertSql + "'" + double.Parse(textBox11.Text.ToString().Trim()) * 1000.0 + "','" + double.Parse(textBox35.Text.ToString().Trim()) * 1000.0 + "','" + leijiCheci + "','" + leijiFang + "','" + leijiZhong + "','" + leijiJine + "','" + lingkou2Zhi + "','" + liushuihaol.Text.Trim() + "','" + zhuanyi(chehaoQuan.Trim()) + "','" + zhuanyi(comboBox4.Text.Trim()) + "','" + zhuanyi(comboBox5.Text.Trim()) + "','" + double.Parse(textBox6.Text.Trim()) * 1000.0 + "','" + double.Parse(textBox7.Text.Trim()) * 1000.0 + "','" + double.Parse(textBox8.Text.Trim()) * 1000.0 + "','" + zhuanyi(comboBox1.Text.Trim()) + "','" + zhuanyi(comboBox2.Text.Trim()) + "','"
                                    + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "','" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + riqiTime.ToString("yyyy-MM-dd HH:mm:ss") + "','" + label25.Text.Trim() + "','" + zhuanyi(textBox32.Text.Trim()) + "','" + zhuanyi(textBox34.Text.Trim()) + "','" + double.Parse(textBox13.Text.Trim()) + "','1','" + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000.0).ToString() + "','" + zhuanyi(comboBox3.Text.Trim()) + "','" + zhuanyi(textBox5.Text.Trim()) + "','" + double.Parse(textBox9.Text.Trim()) * 1000.0 + "'";
                            }
                            // dayincishu in emp is written as the field plus 1, so 2 becomes 3.
                            // The field itself is not changed here.
                            double dayinCount = dayincishu + 1.0;
                            // This UPDATE has no WHERE clause, so it sets these columns on every
                            // row of emp in the strDSNbendi database. The fragments below are
                            // appended in order, each ending in a comma, until the last fixed
                            // fragment.
                            updateSql = updateSql + "UPDATE emp set tiaoma='" + tiaomacode + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',shijiliushui='" + riqiString + "',jinxiaoliushui='" + jinxiaoneil.Text.Trim() + "',jiesuan=' ',";
                            // A chehaoBox text of exactly "牛" writes the fixed text "数量" into
                            // guigename instead of the configured Form1denglu.main.guigename.
                            if (chehaoBox.Text == "牛")
                            {
                                updateSql += "guigename = '数量',";
                            }
                            else
                            {
                                updateSql = updateSql + "guigename='" + Form1denglu.main.guigename + "',";
                            }
                            // Settings held on Form1denglu.main are copied into emp as stored,
                            // alongside the slip's values.
                            updateSql = updateSql + "bangfeiname='" + Form1denglu.main.bangfeiname + "',danweiname='" + Form1denglu.main.danweiname + "',dianhua='" + Form1denglu.main.dianhua + "',dibuwenzi='" + Form1denglu.main.dibuwenzi + "',jianbang='" + Form1denglu.main.jianbang + "',baoguan='" + Form1denglu.main.baoguan + "',siji='" + Form1denglu.main.siji + "',yilian='" + Form1denglu.main.yilian + "',erlian='" + Form1denglu.main.erlian + "',sanlian='" + Form1denglu.main.sanlian + "',silian='" + Form1denglu.main.silian + "',wulian='" + Form1denglu.main.wulian + "',";
                            updateSql = updateSql + "leixing='" + zhuanyi(comboBox12.Text.Trim()) + "',bei6='" + zhuanyi(comboBox13.Text.Trim()) + "',bei7='" + zhuanyi(comboBox14.Text.Trim()) + "',";
                            // When the trimmed gongshikouzhong is "相乘", kouliangname takes the
                            // comboBox3 text; otherwise it takes the configured kouliangname.
                            if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                            {
                                updateSql = updateSql + "kouliangname = '" + zhuanyi(comboBox3.Text) + "',";
                            }
                            else
                            {
                                updateSql = updateSql + "kouliangname = '" + Form1denglu.main.kouliangname + "',";
                            }
                            updateSql = updateSql + "bei3 = '" + zhuanyi(comboBox9.Text) + "',bei4 = '" + zhuanyi(comboBox10.Text) + "',bei5 = '" + zhuanyi(comboBox11.Text) + "',";
                            // Optional columns follow one rule: the value is written when the
                            // trimmed text is non-empty and not exactly "0"; otherwise a single
                            // space is written. "0" gives ' ', while "0.0" or "00" are written as
                            // they are. An exception inside this try drops the remaining optional
                            // fragments, and the statement continues without them.
                            try
                            {
                                // bencicunshu and leijifahuo are numbers. A value of 0 writes a
                                // space; anything else is written with default double formatting.
                                if (bencicunshu == 0.0)
                                {
                                    updateSql += "fajian1=' ',";
                                }
                                else
                                {
                                    updateSql = updateSql + "fajian1='" + bencicunshu + "',";
                                }
                                if (leijifahuo == 0.0)
                                {
                                    updateSql += "fajian2=' ',";
                                }
                                else
                                {
                                    updateSql = updateSql + "fajian2='" + leijifahuo + "',";
                                }
                                // qitafei in emp keeps textBox55's text as typed, passed through
                                // zhuanyi, whereas chengzhong received the parsed number.
                                if (textBox55.Text.Trim().Length != 0 && !(textBox55.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "qitafei='" + zhuanyi(textBox55.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "qitafei=' ',";
                                }
                                // yuanfa and sunhao go into emp untrimmed and unscaled. In non-kg
                                // mode chengzhong stored them multiplied by 1000.
                                if (textBox11.Text.Trim().Length != 0 && !(textBox11.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "yuanfa='" + zhuanyi(textBox11.Text) + "',";
                                }
                                else
                                {
                                    updateSql += "yuanfa=' ',";
                                }
                                if (textBox35.Text.Trim().Length != 0 && !(textBox35.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "sunhao='" + zhuanyi(textBox35.Text) + "',";
                                }
                                else
                                {
                                    updateSql += "sunhao=' ',";
                                }
                                // When yucunliushui is longer than 2 characters and erhao is "44",
                                // danjia, jinedaxie, feiyong and feiyong2 in emp are written as
                                // spaces, whatever the fee boxes hold. chengzhong still receives
                                // the fee values.
                                if (yucunliushui.Length > 2 && Form1denglu.main.erhao == "44")
                                {
                                    updateSql += "danjia=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
                                }
                                else
                                {
                                    // danjia takes textBox10's untrimmed text, while the blank
                                    // test uses the trimmed text.
                                    if (textBox10.Text.Trim().Length != 0 && !(textBox10.Text.Trim() == "0"))
                                    {
                                        updateSql = updateSql + "danjia='" + zhuanyi(textBox10.Text) + "',";
                                    }
                                    else
                                    {
                                        updateSql += "danjia=' ',";
                                    }
                                    if (textBox13.Text.Trim().Length != 0 && !(textBox13.Text.Trim() == "0"))
                                    {
                                        // jinedaxie comes from JinDaxie.ConvertSum of the trimmed
                                        // fee text. feiyong gets the parsed fee, so "150.50" is
                                        // written as 150.5.
                                        updateSql = updateSql + "jinedaxie='" + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "',feiyong='" + double.Parse(textBox13.Text.Trim()) + "',";
                                    }
                                    else
                                    {
                                        updateSql += "jinedaxie=' ',feiyong=' ',";
                                    }
                                    // feiyong2 in emp takes label21's trimmed text without parsing
                                    // it.
                                    if (label21.Text.Trim().Length != 0 && !(label21.Text.Trim() == "0"))
                                    {
                                        updateSql = updateSql + "feiyong2='" + label21.Text.Trim() + "',";
                                    }
                                    else
                                    {
                                        updateSql += "feiyong2=' ',";
                                    }
                                }
                                if (textBox43.Text.Trim().Length != 0 && !(textBox43.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "yunfeidanjia='" + zhuanyi(textBox43.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "yunfeidanjia=' ',";
                                }
                                if (textBox49.Text.Trim().Length != 0 && !(textBox49.Text.Trim() == "0"))
                                {
                                    // Only textBox49 is tested. When it passes, yingjieyunfei
                                    // takes textBox48, yunfeijine takes textBox49 and yunfeidaxie
                                    // takes ConvertSum of textBox49. Otherwise all three are
                                    // written as spaces together.
                                    updateSql = updateSql + "yingjieyunfei='" + zhuanyi(textBox48.Text.Trim()) + "',yunfeijine='" + zhuanyi(textBox49.Text.Trim()) + "',yunfeidaxie='" + JinDaxie.ConvertSum(textBox49.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "yingjieyunfei=' ',yunfeijine=' ',yunfeidaxie=' ',";
                                }
                                // lingkou2 in emp is textBox2's typed text, not the scaled
                                // lingkou2Zhi written to chengzhong. A typed 1.5 is stored as
                                // "1.5" here but as 1500 there in "吨" weight mode.
                                if (textBox2.Text.Trim().Length != 0 && !(textBox2.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "lingkou2='" + zhuanyi(textBox2.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "lingkou2=' ',";
                                }
                                // zhefangxishu and fangliang are written as typed text in both
                                // tables.
                                if (textBox32.Text.Trim().Length != 0 && !(textBox32.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "zhefangxishu='" + zhuanyi(textBox32.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "zhefangxishu=' ',";
                                }
                                if (textBox34.Text.Trim().Length != 0 && !(textBox34.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "fangliang='" + zhuanyi(textBox34.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "fangliang=' ',";
                                }
                                // In emp the weights stay as typed in every unit mode; only
                                // chengzhong receives the multiplied figures.
                                if (textBox6.Text.Trim().Length != 0 && !(textBox6.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "maozhong='" + zhuanyi(textBox6.Text.ToString().Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "maozhong=' ',";
                                }
                                if (textBox7.Text.Trim().Length != 0 && !(textBox7.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "pizhong='" + zhuanyi(textBox7.Text.ToString().Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "pizhong=' ',";
                                }
                                if (textBox8.Text.Trim().Length != 0 && !(textBox8.Text.Trim() == "0"))
                                {
                                    // jingzhong and daxie go together: a non-blank textBox8 other
                                    // than "0" writes both, and otherwise both are written as
                                    // spaces.
                                    updateSql = updateSql + "jingzhong='" + zhuanyi(textBox8.Text.ToString().Trim()) + "',daxie='" + label25.Text.Trim() + "',";
                                }
                                else
                                {
                                    updateSql += "jingzhong=' ',daxie=' ',";
                                }
                                if (textBox9.Text.Trim().Length != 0 && !(textBox9.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "shizhong='" + zhuanyi(textBox9.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "shizhong=' ',";
                                }
                                if (textBox5.Text.Trim().Length != 0 && !(textBox5.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "lingkou='" + zhuanyi(textBox5.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "lingkou=' ',";
                                }
                                // shijikouliang is a string member, so it is tested and written
                                // here without parsing. In the non-kg chengzhong variants it had
                                // to parse for the scaling by 1000.
                                if (shijikouliang.Trim().Length != 0 && !(shijikouliang.Trim() == "0"))
                                {
                                    updateSql = updateSql + "shijikouliang='" + shijikouliang + "',";
                                }
                                else
                                {
                                    updateSql += "shijikouliang=' ',";
                                }
                                if (textBox53.Text.Trim().Length != 0 && !(textBox53.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "kouhuokuan='" + zhuanyi(textBox53.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "kouhuokuan=' ',";
                                }
                                if (textBox46.Text.Trim().Length != 0 && !(textBox46.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "kouyunfei='" + zhuanyi(textBox46.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "kouyunfei=' ',";
                                }
                                // hetongyue is written with default formatting unless it is
                                // exactly 0, which is written as ' '.
                                if (hetongyue == 0.0)
                                {
                                    updateSql += "hetongyue=' ',";
                                }
                                else
                                {
                                    updateSql = updateSql + "hetongyue='" + hetongyue + "',";
                                }
                            }
                            catch
                            {
                            }
                            // ycxinxi already ends with the suffix appended near the start of the
                            // method.
                            updateSql = updateSql + "zidingliushui ='" + zidingliushui.Text + "',diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "',yichangxinxi = '" + ycxinxi + "',";
                            // This fragment chooses what is written to liushuihao in emp.
                            // liushuiguize "chazhang" uses chazhangliushui, with 'No:' in noduan,
                            // whatever the other settings are. Otherwise suodingmaopi "0" takes
                            // liushuihaol or zidingliushui, and any other suodingmaopi takes
                            // jinxiaoneil; the details follow below.
                            if (Form1denglu.main.liushuiguize == "chazhang")
                            {
                                updateSql = updateSql + "noduan='No:',nochang = ' ',liushuihao='" + chazhangliushui.Text.Trim() + "',";
                            }
                            else if (Form1denglu.main.suodingmaopi == "0")
                            {
                                if (Form1denglu.main.liushuiyangshi == "0")
                                {
                                    if (Form1denglu.main.liushuiguize == "riqi")
                                    {
                                        // Style "0" keeps the text from the index kongge returns
                                        // onward. That index must lie between 0 and the text's
                                        // length, or Substring throws and the outer catch reports
                                        // "保存失败!".
                                        updateSql = updateSql + "noduan='No:',nochang = ' ',liushuihao='" + liushuihaol.Text.Substring(kongge(liushuihaol.Text)) + "',";
                                    }
                                    else
                                    {
                                        updateSql = updateSql + "noduan='No:',nochang = ' ',liushuihao='" + zidingliushui.Text.Substring(kongge(zidingliushui.Text)) + "',";
                                    }
                                }
                                else if (Form1denglu.main.liushuiguize == "riqi")
                                {
                                    // Any style other than "0" writes the whole text without
                                    // calling kongge, and puts 'No:' in nochang.
                                    updateSql = updateSql + "noduan=' ',nochang = 'No:',liushuihao='" + liushuihaol.Text + "',";
                                }
                                else
                                {
                                    updateSql = updateSql + "noduan=' ',nochang = 'No:',liushuihao='" + zidingliushui.Text + "',";
                                }
                            }
                            else if (Form1denglu.main.liushuiyangshi == "1")
                            {
                                // With suodingmaopi not "0", the number is jinxiaoneil as built
                                // from leijiCheci earlier. Styles "1" and "3" put 'No:' in
                                // nochang.
                                updateSql = updateSql + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                            }
                            else if (Form1denglu.main.liushuiyangshi == "3")
                            {
                                updateSql = updateSql + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                            }
                            else
                            {
                                // Any other style, including "0", puts 'No:' in noduan.
                                updateSql = updateSql + "noduan='No:',nochang = ' ',liushuihao='" + jinxiaoneil.Text + "',";
                            }
                            // The last fixed fragment adds the totals, dayinCount, kgdun,
                            // dangqianbili as bilishoufei, the plate, both weighing times and
                            // riqi. It ends without a comma, so every later addition starts with
                            // one.
                            updateSql = updateSql + "leijicheci='" + leijiCheci + "',leijifang='" + leijiFang + "',leijizhong='" + leijiZhong + "',leijijine='" + leijiJine + "',dayincishu='" + dayinCount + "',kgdun='" + Form1denglu.main.kgdun + "',bilishoufei='" + dangqianbili + "',chehao='" + zhuanyi(chehaoQuan.Trim()) + "',pinming='" + zhuanyi(comboBox4.Text.Trim()) + "',danwei='" + zhuanyi(comboBox5.Text.Trim()) + "',maozhongsibang='" + zhuanyi(comboBox1.Text.Trim()) + "',pizhongsibang='" + zhuanyi(comboBox2.Text.Trim()) + "',maozhongshijian='"
                                + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "',pizhongshijian='" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "',riqi='" + riqiTime.ToString("yyyy-MM-dd HH:mm:ss") + "',gongsiname='" + Form1denglu.main.gongsiname + "',zhongliang='" + zhongliang + "',lingkoupinming='" + zhuanyi(comboBox3.Text.Trim()) + "',bei1='" + zhuanyi(comboBox7.Text.Trim()) + "',guige='" + zhuanyi(comboBox6.Text.Trim()) + "',bei2='" + zhuanyi(comboBox8.Text.Trim()) + "'";
                            // ruchangshijian gets the earlier of the two weighing moments and
                            // chuchangshijian the later. dateTimePicker1/dateTimePicker5 at 10:00
                            // and dateTimePicker2/dateTimePicker3 at 08:00 put the 08:00 moment
                            // into ruchangshijian. These columns use the pickers' Text rather than
                            // the yyyy-MM-dd form used elsewhere. A parse failure leaves both
                            // columns out.
                            try
                            {
                                DateTime shijian1 = DateTime.Parse(dateTimePicker1.Text + " " + dateTimePicker5.Text);
                                DateTime shijian2 = DateTime.Parse(dateTimePicker2.Text + " " + dateTimePicker3.Text);
                                if (shijian1 > shijian2)
                                {
                                    updateSql = updateSql + ",ruchangshijian='" + dateTimePicker2.Text + " " + dateTimePicker3.Text + "',chuchangshijian='" + dateTimePicker1.Text + " " + dateTimePicker5.Text + "'";
                                }
                                else
                                {
                                    updateSql = updateSql + ",ruchangshijian='" + dateTimePicker1.Text + " " + dateTimePicker5.Text + "',chuchangshijian='" + dateTimePicker2.Text + " " + dateTimePicker3.Text + "'";
                                }
                            }
                            catch
                            {
                            }
                            // These are the closing values for danjia through zhuangtai. With
                            // kaiqishoufei "0" and qiyongdanjia not "1", feiyong2 is '0';
                            // otherwise label21 must parse as a number. zhenghao gets textBox3,
                            // fahuoyuan gets getzhibanliushui(), and zhuangtai is fixed to '手工录单'.
                            if (Form1denglu.main.kaiqishoufei == "0" && Form1denglu.main.qiyongdanjia != "1")
                            {
                                insertSql += ",'" + zhuanyi(textBox10.Text) + "','" + zhuanyi(comboBox7.Text) + "','0','" + zhuanyi(comboBox6.Text.Trim()) + "','" + zhuanyi(comboBox8.Text.Trim()) + "','" + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "','" + zhuanyi(textBox3.Text.Trim()) + "','" + Form1denglu.main.getzhibanliushui() + "','手工录单')";
                            }
                            else
                            {
                                insertSql += ",'" + zhuanyi(textBox10.Text) + "','" + zhuanyi(comboBox7.Text) + "','" + double.Parse(label21.Text.Trim()) + "','" + zhuanyi(comboBox6.Text.Trim()) + "','" + zhuanyi(comboBox8.Text.Trim()) + "','" + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "','" + zhuanyi(textBox3.Text.Trim()) + "','" + Form1denglu.main.getzhibanliushui() + "','手工录单')";
                            }
                        }
                        else
                        {
                            // For a slip with only the textBox6 weight, wancheng starts at "0". It
                            // becomes "1" when the fee is positive and either shoufeimoshi2 is "2"
                            // with bei33 "1" or kaiqishoufei not "0", or both qiyongdanjia and
                            // zongzhongshoufei are "1". A fee of 0 keeps "0" whatever the
                            // settings.
                            string wanchengBiaoji = "0";
                            if (textBox13.Text.Trim().Length > 0 && double.Parse(textBox13.Text.Trim()) > 0.0)
                            {
                                if ((Convert.ToString(Form1denglu.main.bei33) == "1" || Form1denglu.main.kaiqishoufei != "0") && Form1denglu.main.shoufeimoshi2 == "2")
                                {
                                    wanchengBiaoji = "1";
                                }
                                if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zongzhongshoufei == "1")
                                {
                                    wanchengBiaoji = "1";
                                }
                            }
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                // pizhong and jingzhong are stored as '0', and pizhongsibang and
                                // daxie as a space. Both time columns take the same
                                // dateTimePicker1/dateTimePicker5 moment.
                                insertSql = insertSql + "'" + double.Parse(textBox11.Text.ToString().Trim()) + "','" + double.Parse(textBox35.Text.ToString().Trim()) + "','" + leijiCheci + "','" + leijiFang + "','" + leijiZhong + "','" + leijiJine + "','" + lingkou2Zhi + "','" + liushuihaol.Text.Trim() + "','" + zhuanyi(chehaoQuan.Trim()) + "','" + zhuanyi(comboBox4.Text.Trim()) + "','" + zhuanyi(comboBox5.Text.Trim()) + "','" + double.Parse(textBox6.Text.Trim()) + "','0','0','" + zhuanyi(comboBox1.Text.Trim()) + "',' ','"
                                    + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "','" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "','" + riqiTime.ToString("yyyy-MM-dd HH:mm:ss") + "',' ','" + zhuanyi(textBox32.Text.Trim()) + "','" + zhuanyi(textBox34.Text.Trim()) + "','" + double.Parse(textBox13.Text.Trim()) + "','" + wanchengBiaoji + "','" + zhongliang + "','" + shijikouliang + "','" + zhuanyi(comboBox3.Text.Trim()) + "','" + zhuanyi(textBox5.Text.Trim()) + "','" + double.Parse(textBox9.Text.Trim()) + "'";
                            }
                            else if (Form1denglu.main.gongshikouzhong == "相加")
                            {
                                // In the non-kg "相加" variant of the single-weight row, textBox6,
                                // textBox11, textBox35, shijikouliang, textBox5 and textBox9 are
                                // multiplied by 1000, so 8 in textBox6 becomes 8000.
                                insertSql = insertSql + "'" + double.Parse(textBox11.Text.ToString().Trim()) * 1000.0 + "','" + double.Parse(textBox35.Text.ToString().Trim()) * 1000.0 + "','" + leijiCheci + "','" + leijiFang + "','" + leijiZhong + "','" + leijiJine + "','" + lingkou2Zhi + "','" + liushuihaol.Text.Trim() + "','" + zhuanyi(chehaoQuan.Trim()) + "','" + zhuanyi(comboBox4.Text.Trim()) + "','" + zhuanyi(comboBox5.Text.Trim()) + "','" + double.Parse(textBox6.Text.Trim()) * 1000.0 + "','0','0','" + zhuanyi(comboBox1.Text.Trim()) + "',' ','"
                                    + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "','" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "','" + riqiTime.ToString("yyyy-MM-dd HH:mm:ss") + "',' ','" + zhuanyi(textBox32.Text.Trim()) + "','" + zhuanyi(textBox34.Text.Trim()) + "','" + double.Parse(textBox13.Text.Trim()) + "','" + wanchengBiaoji + "','" + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000.0).ToString() + "','" + zhuanyi(comboBox3.Text.Trim()) + "','" + (double.Parse(textBox5.Text.Trim()) * 1000.0).ToString() + "','" + double.Parse(textBox9.Text.Trim()) * 1000.0 + "'";
                            }
                            else
                            {
                                // The non-kg variant without "相加" scales the same columns except
                                // lingkou, which keeps textBox5's text.
                                insertSql = insertSql + "'" + double.Parse(textBox11.Text.ToString().Trim()) * 1000.0 + "','" + double.Parse(textBox35.Text.ToString().Trim()) * 1000.0 + "','" + leijiCheci + "','" + leijiFang + "','" + leijiZhong + "','" + leijiJine + "','" + lingkou2Zhi + "','" + liushuihaol.Text.Trim() + "','" + zhuanyi(chehaoQuan.Trim()) + "','" + zhuanyi(comboBox4.Text.Trim()) + "','" + zhuanyi(comboBox5.Text.Trim()) + "','" + double.Parse(textBox6.Text.Trim()) * 1000.0 + "','0','0','" + zhuanyi(comboBox1.Text.Trim()) + "',' ','"
                                    + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "','" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "','" + riqiTime.ToString("yyyy-MM-dd HH:mm:ss") + "',' ','" + zhuanyi(textBox32.Text.Trim()) + "','" + zhuanyi(textBox34.Text.Trim()) + "','" + double.Parse(textBox13.Text.Trim()) + "','" + wanchengBiaoji + "','" + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000.0).ToString() + "','" + zhuanyi(comboBox3.Text.Trim()) + "','" + zhuanyi(textBox5.Text.Trim()) + "','" + double.Parse(textBox9.Text.Trim()) * 1000.0 + "'";
                            }
                            // The emp statement below repeats the full-slip version and its column
                            // rules. It differs in pizhongsibang and the two time columns near its
                            // end.
                            double dayinCount = dayincishu + 1.0;
                            updateSql = updateSql + "UPDATE emp set tiaoma='" + tiaomacode + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',shijiliushui='" + riqiString + "',jinxiaoliushui='" + jinxiaoneil.Text.Trim() + "',jiesuan=' ',";
                            if (chehaoBox.Text == "牛")
                            {
                                updateSql += "guigename = '数量',";
                            }
                            else
                            {
                                updateSql = updateSql + "guigename='" + Form1denglu.main.guigename + "',";
                            }
                            updateSql = updateSql + "bangfeiname='" + Form1denglu.main.bangfeiname + "',danweiname='" + Form1denglu.main.danweiname + "',dianhua='" + Form1denglu.main.dianhua + "',dibuwenzi='" + Form1denglu.main.dibuwenzi + "',jianbang='" + Form1denglu.main.jianbang + "',baoguan='" + Form1denglu.main.baoguan + "',siji='" + Form1denglu.main.siji + "',yilian='" + Form1denglu.main.yilian + "',erlian='" + Form1denglu.main.erlian + "',sanlian='" + Form1denglu.main.sanlian + "',silian='" + Form1denglu.main.silian + "',wulian='" + Form1denglu.main.wulian + "',";
                            updateSql = updateSql + "leixing='" + zhuanyi(comboBox12.Text.Trim()) + "',bei6='" + zhuanyi(comboBox13.Text.Trim()) + "',bei7='" + zhuanyi(comboBox14.Text.Trim()) + "',";
                            if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                            {
                                updateSql = updateSql + "kouliangname = '" + zhuanyi(comboBox3.Text) + "',";
                            }
                            else
                            {
                                updateSql = updateSql + "kouliangname = '" + Form1denglu.main.kouliangname + "',";
                            }
                            updateSql = updateSql + "bei3 = '" + zhuanyi(comboBox9.Text) + "',bei4 = '" + zhuanyi(comboBox10.Text) + "',bei5 = '" + zhuanyi(comboBox11.Text) + "',";
                            updateSql = updateSql + "zidingliushui ='" + zidingliushui.Text + "',diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "',yichangxinxi = '" + ycxinxi + "',";
                            // The optional columns follow the same rule as before. emp still takes
                            // pizhong and jingzhong from the text of textBox7 and textBox8, even
                            // though this chengzhong row stores '0' for both.
                            try
                            {
                                if (bencicunshu == 0.0)
                                {
                                    updateSql += "fajian1=' ',";
                                }
                                else
                                {
                                    updateSql = updateSql + "fajian1='" + bencicunshu + "',";
                                }
                                if (leijifahuo == 0.0)
                                {
                                    updateSql += "fajian2=' ',";
                                }
                                else
                                {
                                    updateSql = updateSql + "fajian2='" + leijifahuo + "',";
                                }
                                if (textBox55.Text.Trim().Length != 0 && !(textBox55.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "qitafei='" + zhuanyi(textBox55.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "qitafei=' ',";
                                }
                                if (textBox11.Text.Trim().Length != 0 && !(textBox11.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "yuanfa='" + zhuanyi(textBox11.Text) + "',";
                                }
                                else
                                {
                                    updateSql += "yuanfa=' ',";
                                }
                                if (textBox35.Text.Trim().Length != 0 && !(textBox35.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "sunhao='" + zhuanyi(textBox35.Text) + "',";
                                }
                                else
                                {
                                    updateSql += "sunhao=' ',";
                                }
                                if (yucunliushui.Length > 2 && Form1denglu.main.erhao == "44")
                                {
                                    updateSql += "danjia=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
                                }
                                else
                                {
                                    if (textBox10.Text.Trim().Length != 0 && !(textBox10.Text.Trim() == "0"))
                                    {
                                        updateSql = updateSql + "danjia='" + zhuanyi(textBox10.Text) + "',";
                                    }
                                    else
                                    {
                                        updateSql += "danjia=' ',";
                                    }
                                    if (textBox13.Text.Trim().Length != 0 && !(textBox13.Text.Trim() == "0"))
                                    {
                                        updateSql = updateSql + "jinedaxie='" + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "',feiyong='" + double.Parse(textBox13.Text.Trim()) + "',";
                                    }
                                    else
                                    {
                                        updateSql += "jinedaxie=' ',feiyong=' ',";
                                    }
                                    if (label21.Text.Trim().Length != 0 && !(label21.Text.Trim() == "0"))
                                    {
                                        updateSql = updateSql + "feiyong2='" + label21.Text.Trim() + "',";
                                    }
                                    else
                                    {
                                        updateSql += "feiyong2=' ',";
                                    }
                                }
                                if (textBox43.Text.Trim().Length != 0 && !(textBox43.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "yunfeidanjia='" + zhuanyi(textBox43.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "yunfeidanjia=' ',";
                                }
                                if (textBox49.Text.Trim().Length != 0 && !(textBox49.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "yingjieyunfei='" + zhuanyi(textBox48.Text.Trim()) + "',yunfeijine='" + zhuanyi(textBox49.Text.Trim()) + "',yunfeidaxie='" + JinDaxie.ConvertSum(textBox49.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "yingjieyunfei=' ',yunfeijine=' ',yunfeidaxie=' ',";
                                }
                                if (textBox2.Text.Trim().Length != 0 && !(textBox2.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "lingkou2='" + zhuanyi(textBox2.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "lingkou2=' ',";
                                }
                                if (textBox32.Text.Trim().Length != 0 && !(textBox32.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "zhefangxishu='" + zhuanyi(textBox32.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "zhefangxishu=' ',";
                                }
                                if (textBox34.Text.Trim().Length != 0 && !(textBox34.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "fangliang='" + zhuanyi(textBox34.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "fangliang=' ',";
                                }
                                if (textBox6.Text.Trim().Length != 0 && !(textBox6.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "maozhong='" + zhuanyi(textBox6.Text.ToString().Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "maozhong=' ',";
                                }
                                if (textBox7.Text.Trim().Length != 0 && !(textBox7.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "pizhong='" + zhuanyi(textBox7.Text.ToString().Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "pizhong=' ',";
                                }
                                if (textBox8.Text.Trim().Length != 0 && !(textBox8.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "jingzhong='" + zhuanyi(textBox8.Text.ToString().Trim()) + "',daxie='" + label25.Text.Trim() + "',";
                                }
                                else
                                {
                                    updateSql += "jingzhong=' ',daxie=' ',";
                                }
                                if (textBox9.Text.Trim().Length != 0 && !(textBox9.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "shizhong='" + zhuanyi(textBox9.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "shizhong=' ',";
                                }
                                if (textBox5.Text.Trim().Length != 0 && !(textBox5.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "lingkou='" + zhuanyi(textBox5.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "lingkou=' ',";
                                }
                                if (shijikouliang.Trim().Length != 0 && !(shijikouliang.Trim() == "0"))
                                {
                                    updateSql = updateSql + "shijikouliang='" + shijikouliang + "',";
                                }
                                else
                                {
                                    updateSql += "shijikouliang=' ',";
                                }
                                if (textBox53.Text.Trim().Length != 0 && !(textBox53.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "kouhuokuan='" + zhuanyi(textBox53.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "kouhuokuan=' ',";
                                }
                                if (textBox46.Text.Trim().Length != 0 && !(textBox46.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "kouyunfei='" + zhuanyi(textBox46.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "kouyunfei=' ',";
                                }
                                if (hetongyue == 0.0)
                                {
                                    updateSql += "hetongyue=' ',";
                                }
                                else
                                {
                                    updateSql = updateSql + "hetongyue='" + hetongyue + "',";
                                }
                            }
                            catch
                            {
                            }
                            if (Form1denglu.main.liushuiguize == "chazhang")
                            {
                                updateSql = updateSql + "noduan='No:',nochang = ' ',liushuihao='" + chazhangliushui.Text.Trim() + "',";
                            }
                            else if (Form1denglu.main.suodingmaopi == "0")
                            {
                                if (Form1denglu.main.liushuiyangshi == "0")
                                {
                                    if (Form1denglu.main.liushuiguize == "riqi")
                                    {
                                        updateSql = updateSql + "noduan='No:',nochang = ' ',liushuihao='" + liushuihaol.Text.Substring(kongge(liushuihaol.Text)) + "',";
                                    }
                                    else
                                    {
                                        updateSql = updateSql + "noduan='No:',nochang = ' ',liushuihao='" + zidingliushui.Text.Substring(kongge(zidingliushui.Text)) + "',";
                                    }
                                }
                                else if (Form1denglu.main.liushuiguize == "riqi")
                                {
                                    updateSql = updateSql + "noduan=' ',nochang = 'No:',liushuihao='" + liushuihaol.Text + "',";
                                }
                                else
                                {
                                    updateSql = updateSql + "noduan=' ',nochang = 'No:',liushuihao='" + zidingliushui.Text + "',";
                                }
                            }
                            else if (Form1denglu.main.liushuiyangshi == "1")
                            {
                                updateSql = updateSql + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                            }
                            else if (Form1denglu.main.liushuiyangshi == "3")
                            {
                                updateSql = updateSql + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                            }
                            else
                            {
                                updateSql = updateSql + "noduan='No:',nochang = ' ',liushuihao='" + jinxiaoneil.Text + "',";
                            }
                            // pizhongsibang is written as a space, and maozhongshijian and
                            // pizhongshijian both take the dateTimePicker1/dateTimePicker5 moment,
                            // matching this branch's INSERT.
                            updateSql = updateSql + "leijicheci='" + leijiCheci + "',leijifang='" + leijiFang + "',leijizhong='" + leijiZhong + "',leijijine='" + leijiJine + "',dayincishu='" + dayinCount + "',kgdun='" + Form1denglu.main.kgdun + "',bilishoufei='" + dangqianbili + "',chehao='" + zhuanyi(chehaoQuan.Trim()) + "',pinming='" + zhuanyi(comboBox4.Text.Trim()) + "',danwei='" + zhuanyi(comboBox5.Text.Trim()) + "',maozhongsibang='" + zhuanyi(comboBox1.Text.Trim()) + "',pizhongsibang=' ',maozhongshijian='"
                                + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "',pizhongshijian='" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "',riqi='" + riqiTime.ToString("yyyy-MM-dd HH:mm:ss") + "',gongsiname='" + Form1denglu.main.gongsiname + "',zhongliang='" + zhongliang + "',lingkoupinming='" + zhuanyi(comboBox3.Text.Trim()) + "',bei1='" + zhuanyi(comboBox7.Text.Trim()) + "',guige='" + zhuanyi(comboBox6.Text.Trim()) + "',bei2='" + zhuanyi(comboBox8.Text.Trim()) + "'";
                            // The in and out times are still derived from both picker pairs, so
                            // emp gets both moments while chengzhong stores only one.
                            try
                            {
                                DateTime shijian1 = DateTime.Parse(dateTimePicker1.Text + " " + dateTimePicker5.Text);
                                DateTime shijian2 = DateTime.Parse(dateTimePicker2.Text + " " + dateTimePicker3.Text);
                                if (shijian1 > shijian2)
                                {
                                    updateSql = updateSql + ",ruchangshijian='" + dateTimePicker2.Text + " " + dateTimePicker3.Text + "',chuchangshijian='" + dateTimePicker1.Text + " " + dateTimePicker5.Text + "'";
                                }
                                else
                                {
                                    updateSql = updateSql + ",ruchangshijian='" + dateTimePicker1.Text + " " + dateTimePicker5.Text + "',chuchangshijian='" + dateTimePicker2.Text + " " + dateTimePicker3.Text + "'";
                                }
                            }
                            catch
                            {
                            }
                            // The closing values match the full slip: feiyong2 is '0' when
                            // charging is off and is parsed from label21 otherwise.
                            if (Form1denglu.main.kaiqishoufei == "0" && Form1denglu.main.qiyongdanjia != "1")
                            {
                                insertSql += ",'" + zhuanyi(textBox10.Text) + "','" + zhuanyi(comboBox7.Text) + "','0','" + zhuanyi(comboBox6.Text.Trim()) + "','" + zhuanyi(comboBox8.Text.Trim()) + "','" + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "','" + zhuanyi(textBox3.Text.Trim()) + "','" + Form1denglu.main.getzhibanliushui() + "','手工录单')";
                            }
                            else
                            {
                                insertSql += ",'" + zhuanyi(textBox10.Text) + "','" + zhuanyi(comboBox7.Text) + "','" + double.Parse(label21.Text.Trim()) + "','" + zhuanyi(comboBox6.Text.Trim()) + "','" + zhuanyi(comboBox8.Text.Trim()) + "','" + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "','" + zhuanyi(textBox3.Text.Trim()) + "','" + Form1denglu.main.getzhibanliushui() + "','手工录单')";
                            }
                        }
                        // maopibangfei on the shared main form is set to "mao" before the writes.
                        // The INSERT goes to Form1denglu.main.SQL first and the emp UPDATE to
                        // strDSNbendi second. A failing INSERT throws to the outer catch, so the
                        // emp UPDATE never runs.
                        Form1denglu.main.maopibangfei = "mao";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, insertSql);
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, updateSql);
                    }
                    else if (textBox7.Text.Trim().Length > 0 && double.Parse(textBox7.Text.Trim()) > 0.0)
                    {
                        diaoquchuliyucun();
                        chanshengliushuihao();
                        string updateSql = "";
                        // The INSERT head is the same as in the branch above, built across two
                        // statements.
                        string insertSql = "INSERT INTO chengzhong(qitafei,kahao,beiyongjine,tiaoma,fajian1,fajian2,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,bei3,bei4,bei5,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yucunliushui,shuifenkouzhong,yuanfa,sunhao,leijicheci,leijifang,leijizhong,leijijine,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,guige,bei2,jinedaxie,zhenghao,fahuoyuan,zhuangtai)values('" + double.Parse(textBox55.Text.Trim()) + "','" + kahaoSS + "','" + chalv.ToString("f2") + "','" + tiaomacode + "','" + bencicunshu + "','" + leijifahuo + "','" + tebieshu1 + "','" + tebieshu2 + "','" + chazhangliushui.Text.Trim() + "',";
                        insertSql = insertSql + "'" + riqiString + "','" + jinxiaoneil.Text.Trim() + "','" + zhuanyi(comboBox12.Text.Trim()) + "','" + zhuanyi(comboBox13.Text.Trim()) + "','" + zhuanyi(comboBox14.Text.Trim()) + "','" + double.Parse(textBox43.Text.Trim()) + "','" + double.Parse(textBox48.Text.Trim()) + "','" + double.Parse(textBox49.Text.Trim()) + "','" + JinDaxie.ConvertSum(textBox49.Text.Trim()) + "','" + double.Parse(textBox46.Text.Trim()) + "','" + double.Parse(textBox53.Text.Trim()) + "','_','" + zhuanyi(comboBox9.Text) + "','" + zhuanyi(comboBox10.Text) + "','" + zhuanyi(comboBox11.Text) + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "','" + yucunliushui + "','" + hetongyue + "',";
                        if (textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0.0)
                        {
                            // For a full slip in this branch, maopibangfei is set to "mao" already
                            // here, before the SQL is built. The single-weight case below sets
                            // "pi".
                            Form1denglu.main.maopibangfei = "mao";
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                // The value layout matches the full-slip INSERT above, including
                                // wancheng '1'.
                                insertSql = insertSql + "'" + double.Parse(textBox11.Text.ToString().Trim()) + "','" + double.Parse(textBox35.Text.ToString().Trim()) + "','" + leijiCheci + "','" + leijiFang + "','" + leijiZhong + "','" + leijiJine + "','" + lingkou2Zhi + "','" + liushuihaol.Text.Trim() + "','" + zhuanyi(chehaoQuan.Trim()) + "','" + zhuanyi(comboBox4.Text.Trim()) + "','" + zhuanyi(comboBox5.Text.Trim()) + "','" + double.Parse(textBox6.Text.Trim()) + "','" + double.Parse(textBox7.Text.Trim()) + "','" + double.Parse(textBox8.Text.Trim()) + "','" + zhuanyi(comboBox1.Text.Trim()) + "','" + zhuanyi(comboBox2.Text.Trim()) + "','"
                                    + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "','" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + riqiTime.ToString("yyyy-MM-dd HH:mm:ss") + "','" + label25.Text.Trim() + "','" + zhuanyi(textBox32.Text.Trim()) + "','" + zhuanyi(textBox34.Text.Trim()) + "','" + double.Parse(textBox13.Text.Trim()) + "','1','" + zhongliang + "','" + shijikouliang + "','" + zhuanyi(comboBox3.Text.Trim()) + "','" + zhuanyi(textBox5.Text.Trim()) + "','" + double.Parse(textBox9.Text.Trim()) + "'";
                            }
                            else if (Form1denglu.main.gongshikouzhong == "相加")
                            {
                                insertSql = insertSql + "'" + double.Parse(textBox11.Text.ToString().Trim()) * 1000.0 + "','" + double.Parse(textBox35.Text.ToString().Trim()) * 1000.0 + "','" + leijiCheci + "','" + leijiFang + "','" + leijiZhong + "','" + leijiJine + "','" + lingkou2Zhi + "','" + liushuihaol.Text.Trim() + "','" + zhuanyi(chehaoQuan.Trim()) + "','" + zhuanyi(comboBox4.Text.Trim()) + "','" + zhuanyi(comboBox5.Text.Trim()) + "','" + double.Parse(textBox6.Text.Trim()) * 1000.0 + "','" + double.Parse(textBox7.Text.Trim()) * 1000.0 + "','" + double.Parse(textBox8.Text.Trim()) * 1000.0 + "','" + zhuanyi(comboBox1.Text.Trim()) + "','" + zhuanyi(comboBox2.Text.Trim()) + "','"
                                    + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "','" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + riqiTime.ToString("yyyy-MM-dd HH:mm:ss") + "','" + label25.Text.Trim() + "','" + zhuanyi(textBox32.Text.Trim()) + "','" + zhuanyi(textBox34.Text.Trim()) + "','" + double.Parse(textBox13.Text.Trim()) + "','1','" + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000.0).ToString() + "','" + zhuanyi(comboBox3.Text.Trim()) + "','" + (double.Parse(textBox5.Text.Trim()) * 1000.0).ToString() + "','" + double.Parse(textBox9.Text.Trim()) * 1000.0 + "'";
                            }
                            else
                            {
                                insertSql = insertSql + "'" + double.Parse(textBox11.Text.ToString().Trim()) * 1000.0 + "','" + double.Parse(textBox35.Text.ToString().Trim()) * 1000.0 + "','" + leijiCheci + "','" + leijiFang + "','" + leijiZhong + "','" + leijiJine + "','" + lingkou2Zhi + "','" + liushuihaol.Text.Trim() + "','" + zhuanyi(chehaoQuan.Trim()) + "','" + zhuanyi(comboBox4.Text.Trim()) + "','" + zhuanyi(comboBox5.Text.Trim()) + "','" + double.Parse(textBox6.Text.Trim()) * 1000.0 + "','" + double.Parse(textBox7.Text.Trim()) * 1000.0 + "','" + double.Parse(textBox8.Text.Trim()) * 1000.0 + "','" + zhuanyi(comboBox1.Text.Trim()) + "','" + zhuanyi(comboBox2.Text.Trim()) + "','"
                                    + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "','" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + riqiTime.ToString("yyyy-MM-dd HH:mm:ss") + "','" + label25.Text.Trim() + "','" + zhuanyi(textBox32.Text.Trim()) + "','" + zhuanyi(textBox34.Text.Trim()) + "','" + double.Parse(textBox13.Text.Trim()) + "','1','" + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000.0).ToString() + "','" + zhuanyi(comboBox3.Text.Trim()) + "','" + zhuanyi(textBox5.Text.Trim()) + "','" + double.Parse(textBox9.Text.Trim()) * 1000.0 + "'";
                            }
                            // dayinCount is again dayincishu plus 1.
                            double dayinCount = dayincishu + 1.0;
                            updateSql = updateSql + "UPDATE emp set tiaoma='" + tiaomacode + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',jinxiaoliushui='" + jinxiaoneil.Text.Trim() + "',jiesuan=' ',";
                            if (chehaoBox.Text == "牛")
                            {
                                updateSql += "guigename = '数量',";
                            }
                            else
                            {
                                updateSql = updateSql + "guigename='" + Form1denglu.main.guigename + "',";
                            }
                            updateSql = updateSql + "bangfeiname='" + Form1denglu.main.bangfeiname + "',danweiname='" + Form1denglu.main.danweiname + "',dianhua='" + Form1denglu.main.dianhua + "',dibuwenzi='" + Form1denglu.main.dibuwenzi + "',jianbang='" + Form1denglu.main.jianbang + "',baoguan='" + Form1denglu.main.baoguan + "',siji='" + Form1denglu.main.siji + "',yilian='" + Form1denglu.main.yilian + "',erlian='" + Form1denglu.main.erlian + "',sanlian='" + Form1denglu.main.sanlian + "',silian='" + Form1denglu.main.silian + "',wulian='" + Form1denglu.main.wulian + "',";
                            updateSql = updateSql + "leixing='" + zhuanyi(comboBox12.Text.Trim()) + "',bei6='" + zhuanyi(comboBox13.Text.Trim()) + "',bei7='" + zhuanyi(comboBox14.Text.Trim()) + "',";
                            if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                            {
                                updateSql = updateSql + "kouliangname = '" + zhuanyi(comboBox3.Text) + "',";
                            }
                            else
                            {
                                updateSql = updateSql + "kouliangname = '" + Form1denglu.main.kouliangname + "',";
                            }
                            updateSql = updateSql + "bei3 = '" + zhuanyi(comboBox9.Text) + "',bei4 = '" + zhuanyi(comboBox10.Text) + "',bei5 = '" + zhuanyi(comboBox11.Text) + "',";
                            updateSql = updateSql + "zidingliushui ='" + zidingliushui.Text + "',diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "',yichangxinxi = '" + ycxinxi + "',";
                            // The optional columns follow the same rule. emp maozhong comes from
                            // textBox6's text even though its value was not positive.
                            try
                            {
                                if (bencicunshu == 0.0)
                                {
                                    updateSql += "fajian1=' ',";
                                }
                                else
                                {
                                    updateSql = updateSql + "fajian1='" + bencicunshu + "',";
                                }
                                if (leijifahuo == 0.0)
                                {
                                    updateSql += "fajian2=' ',";
                                }
                                else
                                {
                                    updateSql = updateSql + "fajian2='" + leijifahuo + "',";
                                }
                                if (textBox55.Text.Trim().Length != 0 && !(textBox55.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "qitafei='" + zhuanyi(textBox55.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "qitafei=' ',";
                                }
                                if (textBox11.Text.Trim().Length != 0 && !(textBox11.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "yuanfa='" + zhuanyi(textBox11.Text) + "',";
                                }
                                else
                                {
                                    updateSql += "yuanfa=' ',";
                                }
                                if (textBox35.Text.Trim().Length != 0 && !(textBox35.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "sunhao='" + zhuanyi(textBox35.Text) + "',";
                                }
                                else
                                {
                                    updateSql += "sunhao=' ',";
                                }
                                if (yucunliushui.Length > 2 && Form1denglu.main.erhao == "44")
                                {
                                    updateSql += "danjia=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
                                }
                                else
                                {
                                    if (textBox10.Text.Trim().Length != 0 && !(textBox10.Text.Trim() == "0"))
                                    {
                                        updateSql = updateSql + "danjia='" + zhuanyi(textBox10.Text) + "',";
                                    }
                                    else
                                    {
                                        updateSql += "danjia=' ',";
                                    }
                                    if (textBox13.Text.Trim().Length != 0 && !(textBox13.Text.Trim() == "0"))
                                    {
                                        updateSql = updateSql + "jinedaxie='" + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "',feiyong='" + double.Parse(textBox13.Text.Trim()) + "',";
                                    }
                                    else
                                    {
                                        updateSql += "jinedaxie=' ',feiyong=' ',";
                                    }
                                    if (label21.Text.Trim().Length != 0 && !(label21.Text.Trim() == "0"))
                                    {
                                        updateSql = updateSql + "feiyong2='" + label21.Text.Trim() + "',";
                                    }
                                    else
                                    {
                                        updateSql += "feiyong2=' ',";
                                    }
                                }
                                if (textBox43.Text.Trim().Length != 0 && !(textBox43.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "yunfeidanjia='" + zhuanyi(textBox43.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "yunfeidanjia=' ',";
                                }
                                if (textBox49.Text.Trim().Length != 0 && !(textBox49.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "yingjieyunfei='" + zhuanyi(textBox48.Text.Trim()) + "',yunfeijine='" + zhuanyi(textBox49.Text.Trim()) + "',yunfeidaxie='" + JinDaxie.ConvertSum(textBox49.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "yingjieyunfei=' ',yunfeijine=' ',yunfeidaxie=' ',";
                                }
                                if (textBox2.Text.Trim().Length != 0 && !(textBox2.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "lingkou2='" + zhuanyi(textBox2.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "lingkou2=' ',";
                                }
                                if (textBox32.Text.Trim().Length != 0 && !(textBox32.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "zhefangxishu='" + zhuanyi(textBox32.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "zhefangxishu=' ',";
                                }
                                if (textBox34.Text.Trim().Length != 0 && !(textBox34.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "fangliang='" + zhuanyi(textBox34.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "fangliang=' ',";
                                }
                                if (textBox6.Text.Trim().Length != 0 && !(textBox6.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "maozhong='" + zhuanyi(textBox6.Text.ToString().Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "maozhong=' ',";
                                }
                                if (textBox7.Text.Trim().Length != 0 && !(textBox7.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "pizhong='" + zhuanyi(textBox7.Text.ToString().Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "pizhong=' ',";
                                }
                                if (textBox8.Text.Trim().Length != 0 && !(textBox8.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "jingzhong='" + zhuanyi(textBox8.Text.ToString().Trim()) + "',daxie='" + label25.Text.Trim() + "',";
                                }
                                else
                                {
                                    updateSql += "jingzhong=' ',daxie=' ',";
                                }
                                if (textBox9.Text.Trim().Length != 0 && !(textBox9.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "shizhong='" + zhuanyi(textBox9.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "shizhong=' ',";
                                }
                                if (textBox5.Text.Trim().Length != 0 && !(textBox5.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "lingkou='" + zhuanyi(textBox5.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "lingkou=' ',";
                                }
                                if (shijikouliang.Trim().Length != 0 && !(shijikouliang.Trim() == "0"))
                                {
                                    updateSql = updateSql + "shijikouliang='" + shijikouliang + "',";
                                }
                                else
                                {
                                    updateSql += "shijikouliang=' ',";
                                }
                                if (textBox53.Text.Trim().Length != 0 && !(textBox53.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "kouhuokuan='" + zhuanyi(textBox53.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "kouhuokuan=' ',";
                                }
                                if (textBox46.Text.Trim().Length != 0 && !(textBox46.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "kouyunfei='" + zhuanyi(textBox46.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "kouyunfei=' ',";
                                }
                                if (hetongyue == 0.0)
                                {
                                    updateSql += "hetongyue=' ',";
                                }
                                else
                                {
                                    updateSql = updateSql + "hetongyue='" + hetongyue + "',";
                                }
                            }
                            catch
                            {
                            }
                            // The same liushuihao selection as in the earlier branches is used,
                            // with jinxiaoneil as built from leijiCheci.
                            if (Form1denglu.main.liushuiguize == "chazhang")
                            {
                                updateSql = updateSql + "noduan='No:',nochang = ' ',liushuihao='" + chazhangliushui.Text.Trim() + "',";
                            }
                            else if (Form1denglu.main.suodingmaopi == "0")
                            {
                                if (Form1denglu.main.liushuiyangshi == "0")
                                {
                                    if (Form1denglu.main.liushuiguize == "riqi")
                                    {
                                        updateSql = updateSql + "noduan='No:',nochang = ' ',liushuihao='" + liushuihaol.Text.Substring(kongge(liushuihaol.Text)) + "',";
                                    }
                                    else
                                    {
                                        updateSql = updateSql + "noduan='No:',nochang = ' ',liushuihao='" + zidingliushui.Text.Substring(kongge(zidingliushui.Text)) + "',";
                                    }
                                }
                                else if (Form1denglu.main.liushuiguize == "riqi")
                                {
                                    updateSql = updateSql + "noduan=' ',nochang = 'No:',liushuihao='" + liushuihaol.Text + "',";
                                }
                                else
                                {
                                    updateSql = updateSql + "noduan=' ',nochang = 'No:',liushuihao='" + zidingliushui.Text + "',";
                                }
                            }
                            else if (Form1denglu.main.liushuiyangshi == "1")
                            {
                                updateSql = updateSql + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                            }
                            else if (Form1denglu.main.liushuiyangshi == "3")
                            {
                                updateSql = updateSql + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                            }
                            else
                            {
                                updateSql = updateSql + "noduan='No:',nochang = ' ',liushuihao='" + jinxiaoneil.Text + "',";
                            }
                            // This closing fragment stops at lingkoupinming. bei1, guige and bei2
                            // are appended once, after the if/else, for both sub-branches.
                            updateSql = updateSql + "leijicheci='" + leijiCheci + "',leijifang='" + leijiFang + "',leijizhong='" + leijiZhong + "',leijijine='" + leijiJine + "',dayincishu='" + dayinCount + "',kgdun='" + Form1denglu.main.kgdun + "',bilishoufei='" + dangqianbili + "',chehao='" + zhuanyi(chehaoQuan.Trim()) + "',pinming='" + zhuanyi(comboBox4.Text.Trim()) + "',danwei='" + zhuanyi(comboBox5.Text.Trim()) + "',maozhongsibang='" + zhuanyi(comboBox1.Text.Trim()) + "',pizhongsibang='" + zhuanyi(comboBox2.Text.Trim()) + "',maozhongshijian='"
                                + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "',pizhongshijian='" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "',riqi='" + riqiTime.ToString("yyyy-MM-dd HH:mm:ss") + "',gongsiname='" + Form1denglu.main.gongsiname + "',zhongliang='" + zhongliang + "',lingkoupinming='" + zhuanyi(comboBox3.Text.Trim()) + "'";
                            try
                            {
                                DateTime shijian1 = DateTime.Parse(dateTimePicker1.Text + " " + dateTimePicker5.Text);
                                DateTime shijian2 = DateTime.Parse(dateTimePicker2.Text + " " + dateTimePicker3.Text);
                                if (shijian1 > shijian2)
                                {
                                    updateSql = updateSql + ",ruchangshijian='" + dateTimePicker2.Text + " " + dateTimePicker3.Text + "',chuchangshijian='" + dateTimePicker1.Text + " " + dateTimePicker5.Text + "'";
                                }
                                else
                                {
                                    updateSql = updateSql + ",ruchangshijian='" + dateTimePicker1.Text + " " + dateTimePicker5.Text + "',chuchangshijian='" + dateTimePicker2.Text + " " + dateTimePicker3.Text + "'";
                                }
                            }
                            catch
                            {
                            }
                            // The fee columns match the branches above, except that comboBox6 and
                            // comboBox8 reach zhuanyi without Trim.
                            if (Form1denglu.main.kaiqishoufei == "0" && Form1denglu.main.qiyongdanjia != "1")
                            {
                                insertSql += ",'" + zhuanyi(textBox10.Text) + "','" + zhuanyi(comboBox7.Text) + "','0','" + zhuanyi(comboBox6.Text) + "','" + zhuanyi(comboBox8.Text) + "','" + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "','" + zhuanyi(textBox3.Text.Trim()) + "','" + Form1denglu.main.getzhibanliushui() + "','手工录单')";
                            }
                            else
                            {
                                insertSql += ",'" + zhuanyi(textBox10.Text) + "','" + zhuanyi(comboBox7.Text) + "','" + double.Parse(label21.Text.Trim()) + "','" + zhuanyi(comboBox6.Text) + "','" + zhuanyi(comboBox8.Text) + "','" + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "','" + zhuanyi(textBox3.Text.Trim()) + "','" + Form1denglu.main.getzhibanliushui() + "','手工录单')";
                            }
                        }
                        else
                        {
                            // For a slip holding only textBox7, maopibangfei becomes "pi" and
                            // wancheng starts at "2". It is raised to "1" by the same fee and
                            // setting rules used for the textBox6-only slip.
                            Form1denglu.main.maopibangfei = "pi";
                            string wanchengBiaoji = "2";
                            if (textBox13.Text.Trim().Length > 0 && double.Parse(textBox13.Text.Trim()) > 0.0)
                            {
                                if ((Convert.ToString(Form1denglu.main.bei33) == "1" || Form1denglu.main.kaiqishoufei != "0") && Form1denglu.main.shoufeimoshi2 == "2")
                                {
                                    wanchengBiaoji = "1";
                                }
                                if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zongzhongshoufei == "1")
                                {
                                    wanchengBiaoji = "1";
                                }
                            }
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                // maozhong and jingzhong are '0', pizhong takes textBox7, and
                                // maozhongsibang and daxie are a space. Both time columns take the
                                // dateTimePicker2/dateTimePicker3 moment.
                                insertSql = insertSql + "'" + double.Parse(textBox11.Text.ToString().Trim()) + "','" + double.Parse(textBox35.Text.ToString().Trim()) + "','" + leijiCheci + "','" + leijiFang + "','" + leijiZhong + "','" + leijiJine + "','" + lingkou2Zhi + "','" + liushuihaol.Text.Trim() + "','" + zhuanyi(chehaoQuan.Trim()) + "','" + zhuanyi(comboBox4.Text.Trim()) + "','" + zhuanyi(comboBox5.Text.Trim()) + "','0','" + double.Parse(textBox7.Text.Trim()) + "','0',' ','" + zhuanyi(comboBox2.Text.Trim()) + "','"
                                    + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + riqiTime.ToString("yyyy-MM-dd HH:mm:ss") + "',' ','" + zhuanyi(textBox32.Text.Trim()) + "','" + zhuanyi(textBox34.Text.Trim()) + "','" + double.Parse(textBox13.Text.Trim()) + "','" + wanchengBiaoji + "','" + zhongliang + "','" + shijikouliang + "','" + zhuanyi(comboBox3.Text.Trim()) + "','" + zhuanyi(textBox5.Text.Trim()) + "','" + double.Parse(textBox9.Text.Trim()) + "'";
                            }
                            else if (Form1denglu.main.gongshikouzhong == "相加")
                            {
                                // In the non-kg "相加" variant, textBox7 is stored multiplied by
                                // 1000, so 6.5 becomes 6500, along with the other scaled columns.
                                insertSql = insertSql + "'" + double.Parse(textBox11.Text.ToString().Trim()) * 1000.0 + "','" + double.Parse(textBox35.Text.ToString().Trim()) * 1000.0 + "','" + leijiCheci + "','" + leijiFang + "','" + leijiZhong + "','" + leijiJine + "','" + lingkou2Zhi + "','" + liushuihaol.Text.Trim() + "','" + zhuanyi(chehaoQuan.Trim()) + "','" + zhuanyi(comboBox4.Text.Trim()) + "','" + zhuanyi(comboBox5.Text.Trim()) + "','0','" + double.Parse(textBox7.Text.Trim()) * 1000.0 + "','0',' ','" + zhuanyi(comboBox2.Text.Trim()) + "','"
                                    + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + riqiTime.ToString("yyyy-MM-dd HH:mm:ss") + "',' ','" + zhuanyi(textBox32.Text.Trim()) + "','" + zhuanyi(textBox34.Text.Trim()) + "','" + double.Parse(textBox13.Text.Trim()) + "','" + wanchengBiaoji + "','" + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000.0).ToString() + "','" + zhuanyi(comboBox3.Text.Trim()) + "','" + (double.Parse(textBox5.Text.Trim()) * 1000.0).ToString() + "','" + double.Parse(textBox9.Text.Trim()) * 1000.0 + "'";
                            }
                            else
                            {
                                // In the non-kg variant without "相加", lingkou keeps textBox5's
                                // text while the weights are multiplied by 1000.
                                insertSql = insertSql + "'" + double.Parse(textBox11.Text.ToString().Trim()) * 1000.0 + "','" + double.Parse(textBox35.Text.ToString().Trim()) * 1000.0 + "','" + leijiCheci + "','" + leijiFang + "','" + leijiZhong + "','" + leijiJine + "','" + lingkou2Zhi + "','" + liushuihaol.Text.Trim() + "','" + zhuanyi(chehaoQuan.Trim()) + "','" + zhuanyi(comboBox4.Text.Trim()) + "','" + zhuanyi(comboBox5.Text.Trim()) + "','0','" + double.Parse(textBox7.Text.Trim()) * 1000.0 + "','0',' ','" + zhuanyi(comboBox2.Text.Trim()) + "','"
                                    + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + riqiTime.ToString("yyyy-MM-dd HH:mm:ss") + "',' ','" + zhuanyi(textBox32.Text.Trim()) + "','" + zhuanyi(textBox34.Text.Trim()) + "','" + double.Parse(textBox13.Text.Trim()) + "','" + wanchengBiaoji + "','" + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000.0).ToString() + "','" + zhuanyi(comboBox3.Text.Trim()) + "','" + zhuanyi(textBox5.Text.Trim()) + "','" + double.Parse(textBox9.Text.Trim()) * 1000.0 + "'";
                            }
                            double dayinCount = dayincishu + 1.0;
                            // The emp update for the textBox7-only slip follows the same fragment
                            // order and optional-column rules as the other new-row branches.
                            updateSql = updateSql + "UPDATE emp set tiaoma='" + tiaomacode + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',shijiliushui='" + riqiString + "',jinxiaoliushui='" + jinxiaoneil.Text.Trim() + "',jiesuan=' ',";
                            if (chehaoBox.Text == "牛")
                            {
                                updateSql += "guigename = '数量',";
                            }
                            else
                            {
                                updateSql = updateSql + "guigename='" + Form1denglu.main.guigename + "',";
                            }
                            updateSql = updateSql + "bangfeiname='" + Form1denglu.main.bangfeiname + "',danweiname='" + Form1denglu.main.danweiname + "',dianhua='" + Form1denglu.main.dianhua + "',dibuwenzi='" + Form1denglu.main.dibuwenzi + "',jianbang='" + Form1denglu.main.jianbang + "',baoguan='" + Form1denglu.main.baoguan + "',siji='" + Form1denglu.main.siji + "',yilian='" + Form1denglu.main.yilian + "',erlian='" + Form1denglu.main.erlian + "',sanlian='" + Form1denglu.main.sanlian + "',silian='" + Form1denglu.main.silian + "',wulian='" + Form1denglu.main.wulian + "',";
                            updateSql = updateSql + "leixing='" + zhuanyi(comboBox12.Text.Trim()) + "',bei6='" + zhuanyi(comboBox13.Text.Trim()) + "',bei7='" + zhuanyi(comboBox14.Text.Trim()) + "',";
                            if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                            {
                                updateSql = updateSql + "kouliangname = '" + zhuanyi(comboBox3.Text) + "',";
                            }
                            else
                            {
                                updateSql = updateSql + "kouliangname = '" + Form1denglu.main.kouliangname + "',";
                            }
                            updateSql = updateSql + "bei3 = '" + zhuanyi(comboBox9.Text) + "',bei4 = '" + zhuanyi(comboBox10.Text) + "',bei5 = '" + zhuanyi(comboBox11.Text) + "',";
                            updateSql = updateSql + "zidingliushui ='" + zidingliushui.Text + "',diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "',yichangxinxi = '" + ycxinxi + "',";
                            // The optional-column rules repeat. maozhong and jingzhong in emp
                            // follow their boxes' text, while this chengzhong row stores '0' for
                            // them.
                            try
                            {
                                if (bencicunshu == 0.0)
                                {
                                    updateSql += "fajian1=' ',";
                                }
                                else
                                {
                                    updateSql = updateSql + "fajian1='" + bencicunshu + "',";
                                }
                                if (leijifahuo == 0.0)
                                {
                                    updateSql += "fajian2=' ',";
                                }
                                else
                                {
                                    updateSql = updateSql + "fajian2='" + leijifahuo + "',";
                                }
                                if (textBox55.Text.Trim().Length != 0 && !(textBox55.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "qitafei='" + zhuanyi(textBox55.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "qitafei=' ',";
                                }
                                if (textBox11.Text.Trim().Length != 0 && !(textBox11.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "yuanfa='" + zhuanyi(textBox11.Text) + "',";
                                }
                                else
                                {
                                    updateSql += "yuanfa=' ',";
                                }
                                if (textBox35.Text.Trim().Length != 0 && !(textBox35.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "sunhao='" + zhuanyi(textBox35.Text) + "',";
                                }
                                else
                                {
                                    updateSql += "sunhao=' ',";
                                }
                                if (yucunliushui.Length > 2 && Form1denglu.main.erhao == "44")
                                {
                                    updateSql += "danjia=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
                                }
                                else
                                {
                                    if (textBox10.Text.Trim().Length != 0 && !(textBox10.Text.Trim() == "0"))
                                    {
                                        updateSql = updateSql + "danjia='" + zhuanyi(textBox10.Text) + "',";
                                    }
                                    else
                                    {
                                        updateSql += "danjia=' ',";
                                    }
                                    if (textBox13.Text.Trim().Length != 0 && !(textBox13.Text.Trim() == "0"))
                                    {
                                        updateSql = updateSql + "jinedaxie='" + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "',feiyong='" + double.Parse(textBox13.Text.Trim()) + "',";
                                    }
                                    else
                                    {
                                        updateSql += "jinedaxie=' ',feiyong=' ',";
                                    }
                                    if (label21.Text.Trim().Length != 0 && !(label21.Text.Trim() == "0"))
                                    {
                                        updateSql = updateSql + "feiyong2='" + label21.Text.Trim() + "',";
                                    }
                                    else
                                    {
                                        updateSql += "feiyong2=' ',";
                                    }
                                }
                                if (textBox43.Text.Trim().Length != 0 && !(textBox43.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "yunfeidanjia='" + zhuanyi(textBox43.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "yunfeidanjia=' ',";
                                }
                                if (textBox49.Text.Trim().Length != 0 && !(textBox49.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "yingjieyunfei='" + zhuanyi(textBox48.Text.Trim()) + "',yunfeijine='" + zhuanyi(textBox49.Text.Trim()) + "',yunfeidaxie='" + JinDaxie.ConvertSum(textBox49.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "yingjieyunfei=' ',yunfeijine=' ',yunfeidaxie=' ',";
                                }
                                if (textBox2.Text.Trim().Length != 0 && !(textBox2.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "lingkou2='" + zhuanyi(textBox2.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "lingkou2=' ',";
                                }
                                if (textBox32.Text.Trim().Length != 0 && !(textBox32.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "zhefangxishu='" + zhuanyi(textBox32.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "zhefangxishu=' ',";
                                }
                                if (textBox34.Text.Trim().Length != 0 && !(textBox34.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "fangliang='" + zhuanyi(textBox34.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "fangliang=' ',";
                                }
                                if (textBox6.Text.Trim().Length != 0 && !(textBox6.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "maozhong='" + zhuanyi(textBox6.Text.ToString().Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "maozhong=' ',";
                                }
                                if (textBox7.Text.Trim().Length != 0 && !(textBox7.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "pizhong='" + zhuanyi(textBox7.Text.ToString().Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "pizhong=' ',";
                                }
                                if (textBox8.Text.Trim().Length != 0 && !(textBox8.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "jingzhong='" + zhuanyi(textBox8.Text.ToString().Trim()) + "',daxie='" + label25.Text.Trim() + "',";
                                }
                                else
                                {
                                    updateSql += "jingzhong=' ',daxie=' ',";
                                }
                                if (textBox9.Text.Trim().Length != 0 && !(textBox9.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "shizhong='" + zhuanyi(textBox9.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "shizhong=' ',";
                                }
                                if (textBox5.Text.Trim().Length != 0 && !(textBox5.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "lingkou='" + zhuanyi(textBox5.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "lingkou=' ',";
                                }
                                if (shijikouliang.Trim().Length != 0 && !(shijikouliang.Trim() == "0"))
                                {
                                    updateSql = updateSql + "shijikouliang='" + shijikouliang + "',";
                                }
                                else
                                {
                                    updateSql += "shijikouliang=' ',";
                                }
                                if (textBox53.Text.Trim().Length != 0 && !(textBox53.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "kouhuokuan='" + zhuanyi(textBox53.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "kouhuokuan=' ',";
                                }
                                if (textBox46.Text.Trim().Length != 0 && !(textBox46.Text.Trim() == "0"))
                                {
                                    updateSql = updateSql + "kouyunfei='" + zhuanyi(textBox46.Text.Trim()) + "',";
                                }
                                else
                                {
                                    updateSql += "kouyunfei=' ',";
                                }
                                if (hetongyue == 0.0)
                                {
                                    updateSql += "hetongyue=' ',";
                                }
                                else
                                {
                                    updateSql = updateSql + "hetongyue='" + hetongyue + "',";
                                }
                            }
                            catch
                            {
                            }
                            if (Form1denglu.main.liushuiguize == "chazhang")
                            {
                                updateSql = updateSql + "noduan='No:',nochang = ' ',liushuihao='" + chazhangliushui.Text.Trim() + "',";
                            }
                            else if (Form1denglu.main.suodingmaopi == "0")
                            {
                                if (Form1denglu.main.liushuiyangshi == "0")
                                {
                                    if (Form1denglu.main.liushuiguize == "riqi")
                                    {
                                        updateSql = updateSql + "noduan='No:',nochang = ' ',liushuihao='" + liushuihaol.Text.Substring(kongge(liushuihaol.Text)) + "',";
                                    }
                                    else
                                    {
                                        updateSql = updateSql + "noduan='No:',nochang = ' ',liushuihao='" + zidingliushui.Text.Substring(kongge(zidingliushui.Text)) + "',";
                                    }
                                }
                                else if (Form1denglu.main.liushuiguize == "riqi")
                                {
                                    updateSql = updateSql + "noduan=' ',nochang = 'No:',liushuihao='" + liushuihaol.Text + "',";
                                }
                                else
                                {
                                    updateSql = updateSql + "noduan=' ',nochang = 'No:',liushuihao='" + zidingliushui.Text + "',";
                                }
                            }
                            else if (Form1denglu.main.liushuiyangshi == "1")
                            {
                                updateSql = updateSql + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                            }
                            else if (Form1denglu.main.liushuiyangshi == "3")
                            {
                                updateSql = updateSql + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                            }
                            else
                            {
                                updateSql = updateSql + "noduan='No:',nochang = ' ',liushuihao='" + jinxiaoneil.Text + "',";
                            }
                            // maozhongsibang is written as a space, and both time columns come
                            // from dateTimePicker2 and dateTimePicker3, matching the INSERT.
                            updateSql = updateSql + "leijicheci='" + leijiCheci + "',leijifang='" + leijiFang + "',leijizhong='" + leijiZhong + "',leijijine='" + leijiJine + "',dayincishu='" + dayinCount + "',kgdun='" + Form1denglu.main.kgdun + "',bilishoufei='" + dangqianbili + "',chehao='" + zhuanyi(chehaoQuan.Trim()) + "',pinming='" + zhuanyi(comboBox4.Text.Trim()) + "',danwei='" + zhuanyi(comboBox5.Text.Trim()) + "',maozhongsibang=' ',pizhongsibang='" + zhuanyi(comboBox2.Text.Trim()) + "',maozhongshijian='"
                                + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "',pizhongshijian='" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "',riqi='" + riqiTime.ToString("yyyy-MM-dd HH:mm:ss") + "',gongsiname='" + Form1denglu.main.gongsiname + "',zhongliang='" + zhongliang + "',lingkoupinming='" + zhuanyi(comboBox3.Text.Trim()) + "'";
                            try
                            {
                                DateTime shijian1 = DateTime.Parse(dateTimePicker1.Text + " " + dateTimePicker5.Text);
                                DateTime shijian2 = DateTime.Parse(dateTimePicker2.Text + " " + dateTimePicker3.Text);
                                if (shijian1 > shijian2)
                                {
                                    updateSql = updateSql + ",ruchangshijian='" + dateTimePicker2.Text + " " + dateTimePicker3.Text + "',chuchangshijian='" + dateTimePicker1.Text + " " + dateTimePicker5.Text + "'";
                                }
                                else
                                {
                                    updateSql = updateSql + ",ruchangshijian='" + dateTimePicker1.Text + " " + dateTimePicker5.Text + "',chuchangshijian='" + dateTimePicker2.Text + " " + dateTimePicker3.Text + "'";
                                }
                            }
                            catch
                            {
                            }
                            // Both branches here write the parsed label21 into feiyong2, so
                            // label21 must be numeric whatever the charging settings are. It was
                            // set to "0" earlier when blank.
                            if (Form1denglu.main.kaiqishoufei == "0" && Form1denglu.main.qiyongdanjia != "1")
                            {
                                insertSql += ",'" + zhuanyi(textBox10.Text) + "','" + zhuanyi(comboBox7.Text) + "','" + double.Parse(label21.Text.Trim()) + "','" + zhuanyi(comboBox6.Text) + "','" + zhuanyi(comboBox8.Text) + "','" + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "','" + zhuanyi(textBox3.Text.Trim()) + "','" + Form1denglu.main.getzhibanliushui() + "','手工录单')";
                            }
                            else
                            {
                                insertSql += ",'" + zhuanyi(textBox10.Text) + "','" + zhuanyi(comboBox7.Text) + "','" + double.Parse(label21.Text.Trim()) + "','" + zhuanyi(comboBox6.Text) + "','" + zhuanyi(comboBox8.Text) + "','" + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "','" + zhuanyi(textBox3.Text.Trim()) + "','" + Form1denglu.main.getzhibanliushui() + "','手工录单')";
                            }
                        }
                        // This is appended once for both sub-branches of the textBox7 path. It
                        // starts with a comma because the last emp fragment ended without one.
                        updateSql = updateSql + ",bei1='" + zhuanyi(comboBox7.Text) + "',guige='" + zhuanyi(comboBox6.Text) + "',bei2='" + zhuanyi(comboBox8.Text) + "'";
                        // The INSERT runs first on Form1denglu.main.SQL, then the emp UPDATE on
                        // strDSNbendi. An INSERT failure reaches the outer catch before emp is
                        // touched.
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, insertSql);
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, updateSql);
                    }
                }
                else if (maopibb != "mao" && maopibb != "pi")
                {
                    yuzhipizhongbaocun();
                }
                else
                {
                    // This completes an existing row. The chengzhong UPDATE is keyed by
                    // liushuihaol and sets wancheng '1' and jiesuan '_'. diaoquchuliyucun runs
                    // first; chanshengliushuihao is not called on this path.
                    diaoquchuliyucun();
                    // The INSERT's value rules apply: numbers through double.Parse, text through
                    // zhuanyi, hetongyue into shuifenkouzhong, and yucunliushui as held in the
                    // member.
                    string chengzhongSql = "UPDATE chengzhong set qitafei='" + double.Parse(textBox55.Text.Trim()) + "',kahao='" + kahaoSS + "',beiyongjine ='" + chalv.ToString("f2") + "',tiaoma='" + tiaomacode + "',fajian1 = '" + bencicunshu + "',fajian2 = '" + leijifahuo + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',tebiewenzi='" + chazhangliushui.Text.Trim() + "',shijiliushui='" + riqiString + "',jinxiaoliushui='" + jinxiaoneil.Text.Trim() + "',leixing='" + zhuanyi(comboBox12.Text.Trim()) + "',bei6='" + zhuanyi(comboBox13.Text.Trim()) + "',bei7='" + zhuanyi(comboBox14.Text.Trim()) + "',yunfeidanjia='" + double.Parse(textBox43.Text.Trim()) + "',yingjieyunfei='" + double.Parse(textBox48.Text.Trim()) + "',yunfeijine='" + double.Parse(textBox49.Text.Trim()) + "',yunfeidaxie='" + JinDaxie.ConvertSum(textBox49.Text.Trim()) + "',kouyunfei='" + double.Parse(textBox46.Text.Trim()) + "',kouhuokuan='" + double.Parse(textBox53.Text.Trim()) + "',";
                    chengzhongSql = chengzhongSql + "shuifenkouzhong='" + hetongyue + "',yucunliushui = '" + yucunliushui + "',jiesuan='_',fangliang='" + zhuanyi(textBox34.Text) + "',zhefangxishu ='" + zhuanyi(textBox32.Text) + "',bei3 = '" + zhuanyi(comboBox9.Text) + "',bei4 = '" + zhuanyi(comboBox10.Text) + "',bei5 = '" + zhuanyi(comboBox11.Text) + "',zidingliushui ='" + zidingliushui.Text + "',diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "',pizhongyichang = '" + pzyichang + "',yichangxinxi = '" + ycxinxi + "',leijicheci='" + leijiCheci + "',leijifang='" + leijiFang + "',leijizhong='" + leijiZhong + "',leijijine='" + leijiJine + "',wancheng='1',danjia='" + zhuanyi(textBox10.Text) + "',bei1='" + zhuanyi(comboBox7.Text) + "',guige='" + zhuanyi(comboBox6.Text.Trim()) + "',bei2='" + zhuanyi(comboBox8.Text.Trim()) + "',zhuangtai='手工录单',fahuoyuan='" + Form1denglu.main.getzhibanliushui() + "',zhenghao='" + zhuanyi(textBox3.Text.Trim()) + "',jinedaxie='" + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "',pinming='" + zhuanyi(comboBox4.Text.Trim()) + "',danwei='" + zhuanyi(comboBox5.Text.Trim()) + "',maozhongsibang='" + zhuanyi(comboBox1.Text.Trim()) + "',pizhongsibang='" + zhuanyi(comboBox2.Text.Trim()) + "',maozhongshijian='"
                        + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "',pizhongshijian='" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "',riqi='" + riqiTime.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie='" + label25.Text.Trim() + "',zhongliang='" + zhongliang + "',lingkoupinming='" + zhuanyi(comboBox3.Text.Trim()) + "',";
                    // The weight columns use the INSERT's three unit variants. In kg they are
                    // written as parsed; otherwise they are multiplied by 1000, with lingkou
                    // scaled only under "相加".
                    if (Form1denglu.main.kgdun == "kg")
                    {
                        chengzhongSql = chengzhongSql + "yuanfa='" + double.Parse(textBox11.Text.ToString().Trim()) + "',sunhao='" + double.Parse(textBox35.Text.ToString().Trim()) + "',lingkou2='" + lingkou2Zhi + "',maozhong='" + double.Parse(textBox6.Text.ToString().Trim()) + "',pizhong='" + double.Parse(textBox7.Text.ToString().Trim()) + "',jingzhong='" + double.Parse(textBox8.Text.ToString().Trim()) + "',shijikouliang='" + shijikouliang + "',lingkou='" + zhuanyi(textBox5.Text.Trim()) + "',shizhong='" + double.Parse(textBox9.Text.Trim()) + "'";
                    }
                    else if (Form1denglu.main.gongshikouzhong == "相加")
                    {
                        chengzhongSql = chengzhongSql + "yuanfa='" + double.Parse(textBox11.Text.ToString().Trim()) * 1000.0 + "',sunhao='" + double.Parse(textBox35.Text.ToString().Trim()) * 1000.0 + "',lingkou2='" + lingkou2Zhi + "',maozhong='" + double.Parse(textBox6.Text.ToString().Trim()) * 1000.0 + "',pizhong='" + double.Parse(textBox7.Text.ToString().Trim()) * 1000.0 + "',jingzhong='" + double.Parse(textBox8.Text.ToString().Trim()) * 1000.0 + "',shijikouliang='" + (double.Parse(shijikouliang.Trim()) * 1000.0).ToString() + "',lingkou='" + (double.Parse(textBox5.Text.Trim()) * 1000.0).ToString() + "',shizhong='" + double.Parse(textBox9.Text.Trim()) * 1000.0 + "'";
                    }
                    else
                    {
                        chengzhongSql = chengzhongSql + "yuanfa='" + double.Parse(textBox11.Text.ToString().Trim()) * 1000.0 + "',sunhao='" + double.Parse(textBox35.Text.ToString().Trim()) * 1000.0 + "',lingkou2='" + lingkou2Zhi + "',maozhong='" + double.Parse(textBox6.Text.ToString().Trim()) * 1000.0 + "',pizhong='" + double.Parse(textBox7.Text.ToString().Trim()) * 1000.0 + "',jingzhong='" + double.Parse(textBox8.Text.ToString().Trim()) * 1000.0 + "',shijikouliang='" + (double.Parse(shijikouliang.Trim()) * 1000.0).ToString() + "',lingkou='" + zhuanyi(textBox5.Text.Trim()) + "',shizhong='" + double.Parse(textBox9.Text.Trim()) * 1000.0 + "'";
                    }
                    // emp is updated on this path too. It writes no guigename and has no "牛"
                    // special case.
                    double dayinCount = dayincishu + 1.0;
                    string updateSql = "UPDATE emp set  tiaoma='" + tiaomacode + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',shijiliushui='" + riqiString + "',jinxiaoliushui='" + jinxiaoneil.Text.Trim() + "',jiesuan=' ',";
                    updateSql = updateSql + "bangfeiname='" + Form1denglu.main.bangfeiname + "',danweiname='" + Form1denglu.main.danweiname + "',dianhua='" + Form1denglu.main.dianhua + "',dibuwenzi='" + Form1denglu.main.dibuwenzi + "',jianbang='" + Form1denglu.main.jianbang + "',baoguan='" + Form1denglu.main.baoguan + "',siji='" + Form1denglu.main.siji + "',yilian='" + Form1denglu.main.yilian + "',erlian='" + Form1denglu.main.erlian + "',sanlian='" + Form1denglu.main.sanlian + "',silian='" + Form1denglu.main.silian + "',wulian='" + Form1denglu.main.wulian + "',";
                    updateSql = updateSql + "leixing='" + zhuanyi(comboBox12.Text.Trim()) + "',bei6='" + zhuanyi(comboBox13.Text.Trim()) + "',bei7='" + zhuanyi(comboBox14.Text.Trim()) + "',";
                    if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                    {
                        updateSql = updateSql + "kouliangname = '" + zhuanyi(comboBox3.Text) + "',";
                    }
                    else
                    {
                        updateSql = updateSql + "kouliangname = '" + Form1denglu.main.kouliangname + "',";
                    }
                    updateSql = updateSql + "bei3 = '" + zhuanyi(comboBox9.Text) + "',bei4 = '" + zhuanyi(comboBox10.Text) + "',bei5 = '" + zhuanyi(comboBox11.Text) + "',";
                    // The same optional-column rule applies; qitafei comes after sunhao here,
                    // which does not change the result.
                    try
                    {
                        if (bencicunshu == 0.0)
                        {
                            updateSql += "fajian1=' ',";
                        }
                        else
                        {
                            updateSql = updateSql + "fajian1='" + bencicunshu + "',";
                        }
                        if (leijifahuo == 0.0)
                        {
                            updateSql += "fajian2=' ',";
                        }
                        else
                        {
                            updateSql = updateSql + "fajian2='" + leijifahuo + "',";
                        }
                        if (textBox11.Text.Trim().Length != 0 && !(textBox11.Text.Trim() == "0"))
                        {
                            updateSql = updateSql + "yuanfa='" + zhuanyi(textBox11.Text) + "',";
                        }
                        else
                        {
                            updateSql += "yuanfa=' ',";
                        }
                        if (textBox35.Text.Trim().Length != 0 && !(textBox35.Text.Trim() == "0"))
                        {
                            updateSql = updateSql + "sunhao='" + zhuanyi(textBox35.Text) + "',";
                        }
                        else
                        {
                            updateSql += "sunhao=' ',";
                        }
                        if (textBox55.Text.Trim().Length != 0 && !(textBox55.Text.Trim() == "0"))
                        {
                            updateSql = updateSql + "qitafei='" + zhuanyi(textBox55.Text.Trim()) + "',";
                        }
                        else
                        {
                            updateSql += "qitafei=' ',";
                        }
                        if (yucunliushui.Length > 2 && Form1denglu.main.erhao == "44")
                        {
                            updateSql += "danjia=' ',jinedaxie=' ',feiyong=' ',feiyong2=' ',";
                        }
                        else
                        {
                            if (textBox10.Text.Trim().Length != 0 && !(textBox10.Text.Trim() == "0"))
                            {
                                updateSql = updateSql + "danjia='" + zhuanyi(textBox10.Text) + "',";
                            }
                            else
                            {
                                updateSql += "danjia=' ',";
                            }
                            if (textBox13.Text.Trim().Length != 0 && !(textBox13.Text.Trim() == "0"))
                            {
                                updateSql = updateSql + "jinedaxie='" + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "',feiyong='" + double.Parse(textBox13.Text.Trim()) + "',";
                            }
                            else
                            {
                                updateSql += "jinedaxie=' ',feiyong=' ',";
                            }
                            if (label21.Text.Trim().Length != 0 && !(label21.Text.Trim() == "0"))
                            {
                                updateSql = updateSql + "feiyong2='" + label21.Text.Trim() + "',";
                            }
                            else
                            {
                                updateSql += "feiyong2=' ',";
                            }
                        }
                        if (textBox43.Text.Trim().Length != 0 && !(textBox43.Text.Trim() == "0"))
                        {
                            updateSql = updateSql + "yunfeidanjia='" + zhuanyi(textBox43.Text.Trim()) + "',";
                        }
                        else
                        {
                            updateSql += "yunfeidanjia=' ',";
                        }
                        if (textBox49.Text.Trim().Length != 0 && !(textBox49.Text.Trim() == "0"))
                        {
                            updateSql = updateSql + "yingjieyunfei='" + zhuanyi(textBox48.Text.Trim()) + "',yunfeijine='" + zhuanyi(textBox49.Text.Trim()) + "',yunfeidaxie='" + JinDaxie.ConvertSum(textBox49.Text.Trim()) + "',";
                        }
                        else
                        {
                            updateSql += "yingjieyunfei=' ',yunfeijine=' ',yunfeidaxie=' ',";
                        }
                        if (textBox2.Text.Trim().Length != 0 && !(textBox2.Text.Trim() == "0"))
                        {
                            updateSql = updateSql + "lingkou2='" + zhuanyi(textBox2.Text.Trim()) + "',";
                        }
                        else
                        {
                            updateSql += "lingkou2=' ',";
                        }
                        if (textBox32.Text.Trim().Length != 0 && !(textBox32.Text.Trim() == "0"))
                        {
                            updateSql = updateSql + "zhefangxishu='" + zhuanyi(textBox32.Text.Trim()) + "',";
                        }
                        else
                        {
                            updateSql += "zhefangxishu=' ',";
                        }
                        if (textBox34.Text.Trim().Length != 0 && !(textBox34.Text.Trim() == "0"))
                        {
                            updateSql = updateSql + "fangliang='" + zhuanyi(textBox34.Text.Trim()) + "',";
                        }
                        else
                        {
                            updateSql += "fangliang=' ',";
                        }
                        if (textBox6.Text.Trim().Length != 0 && !(textBox6.Text.Trim() == "0"))
                        {
                            updateSql = updateSql + "maozhong='" + zhuanyi(textBox6.Text.ToString().Trim()) + "',";
                        }
                        else
                        {
                            updateSql += "maozhong=' ',";
                        }
                        if (textBox7.Text.Trim().Length != 0 && !(textBox7.Text.Trim() == "0"))
                        {
                            updateSql = updateSql + "pizhong='" + zhuanyi(textBox7.Text.ToString().Trim()) + "',";
                        }
                        else
                        {
                            updateSql += "pizhong=' ',";
                        }
                        if (textBox8.Text.Trim().Length != 0 && !(textBox8.Text.Trim() == "0"))
                        {
                            updateSql = updateSql + "jingzhong='" + zhuanyi(textBox8.Text.ToString().Trim()) + "',daxie='" + label25.Text.Trim() + "',";
                        }
                        else
                        {
                            updateSql += "jingzhong=' ',daxie=' ',";
                        }
                        if (textBox9.Text.Trim().Length != 0 && !(textBox9.Text.Trim() == "0"))
                        {
                            updateSql = updateSql + "shizhong='" + zhuanyi(textBox9.Text.Trim()) + "',";
                        }
                        else
                        {
                            updateSql += "shizhong=' ',";
                        }
                        if (textBox5.Text.Trim().Length != 0 && !(textBox5.Text.Trim() == "0"))
                        {
                            updateSql = updateSql + "lingkou='" + zhuanyi(textBox5.Text.Trim()) + "',";
                        }
                        else
                        {
                            updateSql += "lingkou=' ',";
                        }
                        if (shijikouliang.Trim().Length != 0 && !(shijikouliang.Trim() == "0"))
                        {
                            updateSql = updateSql + "shijikouliang='" + shijikouliang + "',";
                        }
                        else
                        {
                            updateSql += "shijikouliang=' ',";
                        }
                        if (textBox53.Text.Trim().Length != 0 && !(textBox53.Text.Trim() == "0"))
                        {
                            updateSql = updateSql + "kouhuokuan='" + zhuanyi(textBox53.Text.Trim()) + "',";
                        }
                        else
                        {
                            updateSql += "kouhuokuan=' ',";
                        }
                        if (textBox46.Text.Trim().Length != 0 && !(textBox46.Text.Trim() == "0"))
                        {
                            updateSql = updateSql + "kouyunfei='" + zhuanyi(textBox46.Text.Trim()) + "',";
                        }
                        else
                        {
                            updateSql += "kouyunfei=' ',";
                        }
                        if (hetongyue == 0.0)
                        {
                            updateSql += "hetongyue=' ',";
                        }
                        else
                        {
                            updateSql = updateSql + "hetongyue='" + hetongyue + "',";
                        }
                    }
                    catch
                    {
                    }
                    updateSql = updateSql + "zidingliushui ='" + zidingliushui.Text + "',diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "',yichangxinxi = '" + ycxinxi + "',";
                    // liushuihao in emp is chosen by the same rules as in the new-row paths.
                    if (Form1denglu.main.liushuiguize == "chazhang")
                    {
                        updateSql = updateSql + "noduan='No:',nochang = ' ',liushuihao='" + chazhangliushui.Text.Trim() + "',";
                    }
                    else if (Form1denglu.main.suodingmaopi == "0")
                    {
                        if (Form1denglu.main.liushuiyangshi == "0")
                        {
                            if (Form1denglu.main.liushuiguize == "riqi")
                            {
                                updateSql = updateSql + "noduan='No:',nochang = ' ',liushuihao='" + liushuihaol.Text.Substring(kongge(liushuihaol.Text)) + "',";
                            }
                            else
                            {
                                updateSql = updateSql + "noduan='No:',nochang = ' ',liushuihao='" + zidingliushui.Text.Substring(kongge(zidingliushui.Text)) + "',";
                            }
                        }
                        else if (Form1denglu.main.liushuiguize == "riqi")
                        {
                            updateSql = updateSql + "noduan=' ',nochang = 'No:',liushuihao='" + liushuihaol.Text + "',";
                        }
                        else
                        {
                            updateSql = updateSql + "noduan=' ',nochang = 'No:',liushuihao='" + zidingliushui.Text + "',";
                        }
                    }
                    else if (Form1denglu.main.liushuiyangshi == "1")
                    {
                        updateSql = updateSql + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                    }
                    else if (Form1denglu.main.liushuiyangshi == "3")
                    {
                        updateSql = updateSql + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                    }
                    else
                    {
                        updateSql = updateSql + "noduan='No:',nochang = ' ',liushuihao='" + jinxiaoneil.Text + "',";
                    }
                    updateSql = updateSql + "leijicheci='" + leijiCheci + "',leijifang='" + leijiFang + "',leijizhong='" + leijiZhong + "',leijijine='" + leijiJine + "',dayincishu='" + dayinCount + "',kgdun='" + Form1denglu.main.kgdun + "',bilishoufei='" + dangqianbili + "',chehao='" + zhuanyi(chehaoQuan.Trim()) + "',pinming='" + zhuanyi(comboBox4.Text.Trim()) + "',danwei='" + zhuanyi(comboBox5.Text.Trim()) + "',maozhongsibang='" + zhuanyi(comboBox1.Text.Trim()) + "',pizhongsibang='" + zhuanyi(comboBox2.Text.Trim()) + "',maozhongshijian='"
                        + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "',pizhongshijian='" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "',riqi='" + riqiTime.ToString("yyyy-MM-dd HH:mm:ss") + "',gongsiname='" + Form1denglu.main.gongsiname + "',zhongliang='" + zhongliang + "',lingkoupinming='" + zhuanyi(comboBox3.Text.Trim()) + "'";
                    try
                    {
                        // The in and out times work as before: the earlier moment goes into
                        // ruchangshijian, and a parse failure leaves both out.
                        DateTime shijian1 = DateTime.Parse(dateTimePicker1.Text + " " + dateTimePicker5.Text);
                        DateTime shijian2 = DateTime.Parse(dateTimePicker2.Text + " " + dateTimePicker3.Text);
                        if (shijian1 > shijian2)
                        {
                            updateSql = updateSql + ",ruchangshijian='" + dateTimePicker2.Text + " " + dateTimePicker3.Text + "',chuchangshijian='" + dateTimePicker1.Text + " " + dateTimePicker5.Text + "'";
                        }
                        else
                        {
                            updateSql = updateSql + ",ruchangshijian='" + dateTimePicker1.Text + " " + dateTimePicker5.Text + "',chuchangshijian='" + dateTimePicker2.Text + " " + dateTimePicker3.Text + "'";
                        }
                    }
                    catch
                    {
                    }
                    // bei1, guige and bei2 close the emp SET list.
                    updateSql = updateSql + ",bei1='" + zhuanyi(comboBox7.Text) + "',guige='" + zhuanyi(comboBox6.Text.Trim()) + "',bei2='" + zhuanyi(comboBox8.Text.Trim()) + "'";
                    // The fee columns come last: both are '0' when kaiqishoufei is "0" and
                    // qiyongdanjia is not "1". Otherwise they are the parsed textBox13 and
                    // label21.
                    if (Form1denglu.main.kaiqishoufei == "0" && Form1denglu.main.qiyongdanjia != "1")
                    {
                        chengzhongSql += ",feiyong='0',feiyong2='0'";
                    }
                    else
                    {
                        chengzhongSql = chengzhongSql + ",feiyong='" + double.Parse(textBox13.Text.Trim()) + "',feiyong2='" + double.Parse(label21.Text.ToString().Trim()) + "'";
                    }
                    // maopibangfei on the main form is set to the opposite of maopibb: "mao" leads
                    // to "pi", and "pi" leads to "mao".
                    if (maopibb == "mao")
                    {
                        Form1denglu.main.maopibangfei = "pi";
                    }
                    else if (maopibb == "pi")
                    {
                        Form1denglu.main.maopibangfei = "mao";
                    }
                    // The WHERE clause matches liushuihao to the trimmed liushuihaol. This method
                    // does not check how many rows the UPDATE changed.
                    chengzhongSql = chengzhongSql + " where liushuihao='" + liushuihaol.Text.Trim() + "'";
                    // A failed chengzhong UPDATE shows the exception's message and stops before
                    // emp is touched or any control is locked. A failed emp UPDATE is ignored.
                    try
                    {
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, chengzhongSql);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "保存失败!");
                        return;
                    }
                    try
                    {
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, updateSql);
                    }
                    catch
                    {
                    }
                }
                // Once a path has finished, the weight, fee and freight boxes become read-only and
                // most get a white background, so the saved values can no longer be edited there.
                // button5 is disabled, while button6 is enabled and coloured PaleGreen.
                comboBox14.Enabled = false;
                comboBox13.Enabled = false;
                comboBox1.Enabled = false;
                comboBox2.Enabled = false;
                textBox46.ReadOnly = true;
                textBox43.ReadOnly = true;
                textBox53.ReadOnly = true;
                textBox49.ReadOnly = true;
                textBox48.ReadOnly = true;
                textBox51.ReadOnly = true;
                textBox2.ReadOnly = true;
                textBox6.ReadOnly = true;
                textBox7.ReadOnly = true;
                textBox8.ReadOnly = true;
                textBox9.ReadOnly = true;
                textBox5.ReadOnly = true;
                textBox11.ReadOnly = true;
                textBox10.ReadOnly = true;
                textBox13.ReadOnly = true;
                textBox32.ReadOnly = true;
                textBox34.ReadOnly = true;
                textBox35.ReadOnly = true;
                textBox2.BackColor = Color.White;
                textBox6.BackColor = Color.White;
                textBox7.BackColor = Color.White;
                textBox8.BackColor = Color.White;
                textBox9.BackColor = Color.White;
                textBox5.BackColor = Color.White;
                textBox11.BackColor = Color.White;
                textBox10.BackColor = Color.White;
                textBox13.BackColor = Color.White;
                textBox32.BackColor = Color.White;
                textBox34.BackColor = Color.White;
                textBox35.BackColor = Color.White;
                button5.BackColor = Color.Transparent;
                button5.Enabled = false;
                button6.Enabled = true;
                button6.BackColor = Color.PaleGreen;
                // button9 through button18 are disabled together.
                button9.Enabled = false;
                button10.Enabled = false;
                button11.Enabled = false;
                button12.Enabled = false;
                button13.Enabled = false;
                button14.Enabled = false;
                button15.Enabled = false;
                button16.Enabled = false;
                button17.Enabled = false;
                button18.Enabled = false;
                // yucunyichulu decides whether a Tishi dialog appears. With bei7namenei "1" it
                // always appears; with "11" it appears only when hetongyue is negative.
                if (yucunyichulu)
                {
                    if (Form1denglu.main.bei7namenei == "1")
                    {
                        // dun is passed with two decimals, with ".00" removed, so 3 gives "3" and
                        // 3.5 gives "3.50". textBox13 and textBox9 are passed as trimmed text.
                        Tishi tishiForm = new Tishi(comboBox5.Text, ccd.ToString(), textBox13.Text.Trim(), em.ToString(), yudundun.ToString(), textBox9.Text.Trim(), dun.ToString("f2").Replace(".00", ""), comboBox4.Text, yukuantixing, yuduntixing);
                        tishiForm.ShowDialog();
                    }
                    else if (Form1denglu.main.bei7namenei == "11" && hetongyue < 0.0)
                    {
                        Tishi tishiForm2 = new Tishi(comboBox5.Text, ccd.ToString(), textBox13.Text.Trim(), em.ToString(), yudundun.ToString(), textBox9.Text.Trim(), dun.ToString("f2").Replace(".00", ""), comboBox4.Text, yukuantixing, yuduntixing);
                        tishiForm2.ShowDialog();
                    }
                }
                try
                {
                    // The card is saved only when the trimmed card label is longer than 4
                    // characters, so "12345" is saved but "1234" is not. Any exception from
                    // SaveCard is ignored.
                    if (lab_kahao.Text.Trim().Length > 4)
                    {
                        SaveCard(lab_kahao.Text.Trim());
                    }
                }
                catch
                {
                }
                // Both calls sit inside the outer try. An exception here shows "保存失败!" even though
                // the statements above have already run.
                gengxinbaocunshijian();
                Form1denglu.main.data();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "保存失败!");
                return;
            }
            // This is reached only when the try finished without returning. buchongpaishe runs
            // after the records are written, and then the date pickers and selection boxes are
            // disabled.
            buchongpaishe();
            // textBox55 is disabled here instead of being made read-only like the boxes locked
            // inside the try.
            textBox55.Enabled = false;
            dateTimePicker1.Enabled = false;
            dateTimePicker2.Enabled = false;
            dateTimePicker3.Enabled = false;
            dateTimePicker5.Enabled = false;
            comboBox4.Enabled = false;
            comboBox5.Enabled = false;
            comboBox6.Enabled = false;
            comboBox7.Enabled = false;
            comboBox8.Enabled = false;
            comboBox9.Enabled = false;
            comboBox10.Enabled = false;
            comboBox11.Enabled = false;
            // With shipin "1", JPG images are copied from the linshi folder to the zhuapai folder
            // under tupianduanfile. The file names are the liushuihaol text plus mao1 to mao3 and
            // pi1 to pi3. mao4 and pi4 are added when lushu is "4".
            if (Form1denglu.main.shipin == "1")
            {
                // Both paths use the same subfolder name: liushuihaol up to the index kongge
                // returns, so an index of 8 keeps the first 8 characters. These two lines are
                // outside any try, so an index beyond the text length throws out of the method.
                string linshiPath = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                string zhuapaiPath = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                try
                {
                    // Each copy has its own try. A missing source file, or a missing target
                    // folder, since File.Copy creates no directories, skips only that image;
                    // overwrite: true replaces an existing copy.
                    File.Copy(linshiPath + "\\" + liushuihaol.Text + "mao1.JPG", zhuapaiPath + "\\" + liushuihaol.Text + "mao1.JPG", overwrite: true);
                }
                catch
                {
                }
                try
                {
                    File.Copy(linshiPath + "\\" + liushuihaol.Text + "mao2.JPG", zhuapaiPath + "\\" + liushuihaol.Text + "mao2.JPG", overwrite: true);
                }
                catch
                {
                }
                try
                {
                    File.Copy(linshiPath + "\\" + liushuihaol.Text + "mao3.JPG", zhuapaiPath + "\\" + liushuihaol.Text + "mao3.JPG", overwrite: true);
                }
                catch
                {
                }
                // The fourth mao image, like the fourth pi image below, is copied only when lushu
                // is exactly "4".
                if (Form1denglu.main.lushu == "4")
                {
                    try
                    {
                        File.Copy(linshiPath + "\\" + liushuihaol.Text + "mao4.JPG", zhuapaiPath + "\\" + liushuihaol.Text + "mao4.JPG", overwrite: true);
                    }
                    catch
                    {
                    }
                }
                // The pi images follow the same pattern, each in its own try.
                try
                {
                    File.Copy(linshiPath + "\\" + liushuihaol.Text + "pi1.JPG", zhuapaiPath + "\\" + liushuihaol.Text + "pi1.JPG", overwrite: true);
                }
                catch
                {
                }
                try
                {
                    File.Copy(linshiPath + "\\" + liushuihaol.Text + "pi2.JPG", zhuapaiPath + "\\" + liushuihaol.Text + "pi2.JPG", overwrite: true);
                }
                catch
                {
                }
                try
                {
                    File.Copy(linshiPath + "\\" + liushuihaol.Text + "pi3.JPG", zhuapaiPath + "\\" + liushuihaol.Text + "pi3.JPG", overwrite: true);
                }
                catch
                {
                }
                if (Form1denglu.main.lushu == "4")
                {
                    try
                    {
                        File.Copy(linshiPath + "\\" + liushuihaol.Text + "pi4.JPG", zhuapaiPath + "\\" + liushuihaol.Text + "pi4.JPG", overwrite: true);
                    }
                    catch
                    {
                    }
                }
            }
            // ChangeZhuangTai runs with huayanlishui when qiyongxiaoshou is anything but "0" and
            // huayanlishui is not blank.
            if (Form1denglu.main.qiyongxiaoshou != "0" && huayanlishui.Trim().Length > 0)
            {
                ChangeZhuangTai(huayanlishui);
            }
            // The card label is cleared only here at the very end; every early return above leaves
            // it filled.
            lab_kahao.Text = "";
        }
    }
}
