/*
 * Saves the record on the Qiyeban form in one pass. Blank inputs become "0", then balance and cap
 * checks run. Then either a record is completed (label23 has text) or a one-sided pending record
 * is stored for the plate, chosen by maopi. Completed saves update the chengzhong row named by
 * liushuihaol, or insert a new one, and may add follow-up rows. Pending saves insert, update,
 * delete or re-enter per chongfu, matching rows by their wancheng value. Each path copies values
 * into emp on strDSNbendi, copies photos from linshi to zhuapai, and locks the inputs; state
 * shared with later passes lives in fields and on Form1denglu.main.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using System.IO;

namespace JALBELIO
{
	public partial class Qiyeban : JALBELIO.ImeForm
	{
        
		/// <summary>
		/// Takes no parameters and returns nothing; it reads the form's controls, class fields and
		/// settings on Form1denglu.main. Inside the outer try the order is: normalise inputs, check
		/// balance and caps, write chengzhong, write emp, run the buchongpaishe and photo steps,
		/// then add optional follow-up rows. After the catch come data refresh, LED, upload,
		/// contract and PLC steps. Most of these run only when a save left button5 disabled.
		/// Several return statements leave the method before that closing part runs.
		/// </summary>
		private void baocunhanshu()
		{
			// The outer try covers everything from input normalisation to the follow-up rows. Its
			// catch only reports the message, after which control continues to the reset of
			// shijianqidian and the closing steps.
			try
			{
                // button21 and button22 are disabled at the start and not re-enabled anywhere in
                // this method. Every path leaves them disabled, including the early returns for
                // the card dialog, balance and duplicate checks.
                button21.Enabled = false;
                button22.Enabled = false;
                   
                // label21 to label23 are made visible for every save, and label38 only when
                // qiyonglingkou is not "0". The cumulative weight below uses the same switch:
                // label38 instead of label23 when qiyonglingkou is not "0".
                label21.Visible = true;
                label22.Visible = true;
                label23.Visible = true;
                if (Form1denglu.main.qiyonglingkou != "0")
                {
                    label38.Visible = true;
 
                }
                // card is the lab_kahao text, or "_" when that text is blank after trimming. It
                // fills the kahao column of each chengzhong insert built below, so none of those
                // inserts stores an empty card value.
                string card = "";
                if (lab_kahao.Text.Trim().Length == 0)
                {
                    card = "_";
                }
                else
                {
                    card = lab_kahao.Text;
                }
                // Blank numeric boxes become "0" because the statements below call double.Parse on
                // these texts, and double.Parse throws on an empty string. With "0" a blank box is
                // saved as 0 instead of sending control to the outer catch. Only blankness is
                // tested, so non-numeric text such as "abc" passes unchanged and still fails at
                // its parse.
                if (textBox5.Text.Trim().Length == 0)
                {
                    textBox5.Text = "0";
                }
                if (textBox4.Text.Trim().Length == 0)
                {
                    textBox4.Text = "0";
                }   
                if (textBox11.Text.Trim().Length == 0)
                {
                    textBox11.Text = "0";
                }
                if (textBox9.Text.Trim().Length == 0)
                {
                    textBox9.Text = "0";

                }
                if (textBox12.Text.Trim().Length == 0)
                {
                    textBox12.Text = "0";
                }
                if (textBox6.Text.Trim().Length == 0)
                {
                    textBox6.Text = "0";
                }
                if (textBox7.Text.Trim().Length == 0)
                {
                    textBox7.Text = "0";
                }
                if (textBox8.Text.Trim().Length == 0)
                {
                    textBox8.Text = "0";
                }
                // label39 and label38 are defaulted as well because their texts are parsed for
                // feiyong2 and shizhong. The test uses Trim, so a label holding only spaces is
                // also replaced by "0".
                if (label39.Text.Trim().Length == 0)
                {
                    label39.Text = "0";
                }
                if (label38.Text.Trim().Length == 0)
                {
                    label38.Text = "0";
                }
                if (textBox4.Text.Trim().Length == 0)
                {
                    textBox4.Text = "0";
                }
                if (textBox2.Text.Trim().Length == 0)
                {
                    textBox2.Text = "0";
                }
                // lingkou2 is textBox2 as a number, multiplied by 1000 only when wulianxiao is
                // "重量" and kgdun is "吨". For example "1.5" becomes 1500 under those settings and
                // stays 1.5 under any others. An empty box already reads "0" here. Non-numeric
                // text throws to the outer catch before any row is written.
                double lingkou2 = 0;
                if (Form1denglu.main.wulianxiao == "重量" && Form1denglu.main.kgdun == "吨")
                {
                    lingkou2 = double.Parse(textBox2.Text.Trim()) * 1000;
                }
                else
                {
                    lingkou2 = double.Parse(textBox2.Text.Trim());
                }
                // When kouleduoshao is not 0 and ankoubiaoji is true, pzyichang is set to "1" and
                // the amount is appended to ycxinxi. Both values feed the pizhongyichang and
                // yichangxinxi columns of the chengzhong inserts and updates built below.
                if ((Form1denglu.main.kouleduoshao != 0) && (Form1denglu.main.ankoubiaoji))
                {
                    pzyichang = "1";
                    ycxinxi = ycxinxi + "本车扣重:" + Form1denglu.main.kouleduoshao;
                } 
                // ycxinxi is cut only when it is longer than 238 characters, and then down to its
                // first 230. A 240-character text becomes 230 characters long, while a
                // 235-character text is left unchanged. ycxinxi is a field, so the shortened text
                // remains for later saves.
                if (ycxinxi.Length > 238)
                {
                    ycxinxi = ycxinxi.Substring(0, 230);
                }
                // qicheName joins the trimmed chehaoBox and textBox3 texts with no separator, so
                // "AB" and "1234" give "AB1234". It fills the chehao column of inserts and serves
                // as the filter for the "chehao" grouping. The pending-side queries below rebuild
                // the same join inline.
                string qicheName = chehaoBox.Text.Trim() + textBox3.Text.Trim();
                #region //余额不足
                // A non-empty label23 selects the completing path, which writes rows with wancheng
                // '1'. An empty label23 takes the else branch, which stores a pending single-sided
                // row according to maopi. The test uses the raw Length, so a label holding only
                // spaces still takes this path.
                if (label23.Text.Length > 0)
                {
                    // With bei6jin set to "11", a completing save is first checked against the
                    // balance in hetongyue, and the method may end there without saving anything.
                    if (Form1denglu.main.bei6jin == "11")
                    {
                        // When the comboBox3 text contains "磅房用卡", a Linshikatishi dialog runs
                        // first and writes its answer into shifouzairu by reference. An answer of
                        // "0" returns at once. That return skips the reset of shijianqidian and
                        // every step after the outer catch.
                        if (comboBox3.Text.Contains("磅房用卡"))
                        {
                            string shifouzairu = "";
                            Linshikatishi kk = new Linshikatishi();
                            kk.ShowDialog(this, ref shifouzairu);
                            if (shifouzairu == "0")
                            {
                                return;
                            }

                        }

                        // The balance checks sit in their own try with an empty catch. If textBox9
                        // cannot be converted, the checks are skipped and the save continues
                        // without them.
                        try
                        {
                            // A balance of zero or less stops the save: Tishijinggaochuang shows
                            // the balance text and the method returns. For example, hetongyue 0 is
                            // shown as "0", and the Replace on ".00" has no effect on it.
                            if (hetongyue <= 0)
                            {
                                Tishijinggaochuang jj = new Tishijinggaochuang("余额:" + hetongyue.ToString().Replace(".00", "") + "元 请及时充值!", hetongyue, "");
                                jj.ShowDialog();
                                return;
                            }
                            else if (!(hetongyue - System.Convert.ToDouble(textBox9.Text.Trim()) > 0))
                            {
                                // Reached when the balance is positive but not larger than this
                                // charge. The third argument is the difference with two decimals,
                                // so hetongyue 100 and textBox9 "120" give "欠:-20.00". A charge
                                // exactly equal to the balance also lands here, because 100 - 100
                                // = 0 is not greater than 0. The method then returns without
                                // saving.
                                Tishijinggaochuang jj = new Tishijinggaochuang("本次" + textBox9.Text.Trim().Replace(".00", "") + "元", hetongyue, "欠:" + (hetongyue - System.Convert.ToDouble(textBox9.Text.Trim())).ToString("f2"));
                                jj.ShowDialog();
                                return;
                            }
                        }
                        catch
                        {
                        }

                    }

                    // With fajianbaocun "11" and a comboBox4 value, the charge in textBox9 is
                    // capped by the jinchuleibie value stored in guige for that name. Any
                    // exception inside, such as non-numeric jinchuleibie or textBox9 text, is
                    // swallowed and the cap is skipped.
                    try
                    {
                        if (Form1denglu.main.fajianbaocun == "11")
                        {
                            if (comboBox4.Text.Trim().Length > 0)
                            {
                                // Single quotes in the comboBox4 text are doubled so that the name
                                // stays within the SQL string literal. The same Replace("'", "''")
                                // pattern recurs in most text values written below.
                                string yichulei = "select jinchuleibie from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") + "' ";
                                System.Data.DataTable yichuleita = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, yichulei);
                                // Each returned row overwrites fengding, so with several matches
                                // the last row wins. With no rows, fengding keeps whatever value
                                // the field already held, because it is not reset here.
                                foreach (System.Data.DataRow yichuleeir in yichuleita.Rows)
                                {
                                    fengding = System.Convert.ToDouble(yichuleeir["jinchuleibie"].ToString());
                                }
                                double currentjine = System.Convert.ToDouble(textBox9.Text);
                                // The cap applies only when fengding is positive, the charge is
                                // positive and the charge exceeds fengding. With fengding 500 and
                                // textBox9 "800", Fengdingtishi is shown and textBox9 becomes
                                // "500". A textBox9 of "400", or a fengding of 0, leaves the
                                // charge as it is.
                                if (fengding > 0)
                                {
                                    if (currentjine > 0)
                                    {
                                        if (currentjine > fengding)
                                        {
                                            string trystr = "";
                                            Fengdingtishi Fengdingtishi = new Fengdingtishi(textBox9.Text,fengding.ToString(),comboBox4.Text);
                                            // The trystr answer from Fengdingtishi is not read
                                            // afterwards, so textBox9 is set to the cap whatever
                                            // the user does in that dialog.
                                            Fengdingtishi.ShowDialog(this, ref trystr);
                                            textBox9.Text = fengding.ToString();
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                    }



                    // label2 is retitled before the completing write; within this method it is
                    // only ever written here.
                    label2.Text = "过磅单";
                    // yucun is set only by the check a few lines below. While it is true, the save
                    // takes the insert branch instead of updating by liushuihao, and the photo
                    // step passes "insert" to imgToDB.
                    bool yucun = false;
                    // shijianqidian on Form1denglu.main becomes the yunfeidaxie text: a
                    // two-character prefix, then the existing shijianqidian text or a timestamp,
                    // then yuanlaiyunfeidaxie. It is reset to "" after the outer catch, so a save
                    // builds on whatever value was placed there since the previous save.
                    if (Form1denglu.main.shijianqidian.Length > 0)
                    {
                        // The prefix is the opposite of the marker found in yuanlaiyunfeidaxie:
                        // text containing "毛重" gets "皮重", and text containing "皮重" gets "毛重". "毛重"
                        // is tested first, so text containing both markers gets "皮重". Only when
                        // neither appears does maopi decide: "mz" gives "毛重" and any other value
                        // gives "皮重".
                        if (yuanlaiyunfeidaxie.Contains("毛重"))
                        {
                            Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
                        }
                        else if (yuanlaiyunfeidaxie.Contains("皮重"))
                        {
                            Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
                        }
                        else if (maopi == "mz")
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
                        // With no shijianqidian yet, the middle part is the current time minus two
                        // minutes in yyyy-MM-dd HH:mm:ss form. That is 19 characters, so prefix
                        // and time together take 21 of the 46 characters allowed below.
                        DateTime shijianqidiantt = DateTime.Now.AddMinutes(-2);
                        if (yuanlaiyunfeidaxie.Contains("毛重"))
                        {
                            Form1denglu.main.shijianqidian = "皮重" + shijianqidiantt.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                        }
                        else if (yuanlaiyunfeidaxie.Contains("皮重"))
                        {
                            Form1denglu.main.shijianqidian = "毛重" + shijianqidiantt.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                        }
                        else if (maopi == "mz")
                        {
                            Form1denglu.main.shijianqidian = "毛重" + shijianqidiantt.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;

                        }
                        else
                        {
                            Form1denglu.main.shijianqidian = "皮重" + shijianqidiantt.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                        }
                    }
                    // A text longer than 46 characters is replaced by "零" rather than shortened.
                    // With the 21-character prefix and time, a yuanlaiyunfeidaxie of exactly 25
                    // characters still fits (46), while 26 characters push the result to 47 and
                    // trigger the replacement.
                    if (Form1denglu.main.shijianqidian.Length > 46)
                    {
                        Form1denglu.main.shijianqidian = "零";
                    }
                    #region //检查忽略
                    try
                    {
                        // yucun is set when qiyongshurupizhong is "1", label23 parses to a nonzero
                        // number and liushuihaol is empty, so there is no liushuihao to update.
                        // The && chain stops at an empty label23 before double.Parse. Non-numeric
                        // label23 text throws into the empty catch and leaves yucun false.
                        if (Form1denglu.main.qiyongshurupizhong == "1" && label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) != 0 && liushuihaol.Text.Trim().Length ==0)
                        {
                            yucun = true;
                            // In this case both operator labels get main.name and both time labels
                            // get the same current timestamp. These labels are what the insert
                            // below stores in maozhongsibang, pizhongsibang, maozhongshijian and
                            // pizhongshijian.
                            pizhongsibangl.Text = Form1denglu.main.name;
                            maozhongsibangl.Text = Form1denglu.main.name;
                            pizhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            maozhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        }
                    }
                    catch
                    {
                    }
                    #endregion
                    // Running totals for the leiji columns. They stay 0 when cumulative counting
                    // is off, when the grouping field is empty or when the query fails, and those
                    // zeros are still written to leijicheci, leijifang, leijizhong and leijijine.
                    double chengci = 0;
                    double jingzhongleiji = 0;
                    double fangji = 0;
                    double jin = 0;
                    #region//本次累计
                    // Cumulative totals are computed only when qiyongtongji is "1". tongjifangshi
                    // picks the column that groups earlier records with this one.
                    if (Form1denglu.main.qiyongtongji == "1")
                    {
                        // If the control for the chosen grouping field is empty, a message box
                        // reports it and the totals stay 0, but the save itself continues. The
                        // field names in the messages come from the configurable name settings on
                        // main, such as pinmingname and danweiname. The "chehao" grouping has no
                        // emptiness check here.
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
                            #region//累计

                            try
                            {
                                try
                                {
                                    // The select returns the count and the sums of shizhong,
                                    // fangliang and feiyong as columns 0 to 3. The loop below
                                    // reads them by index, so the order of this select list must
                                    // not change.
                                    string chengcisql = "select count(*),sum(shizhong),sum(fangliang),sum(feiyong) from chengzhong where ";
                                    // With suodingmaopi "1", earlier records are those with
                                    // jingzhong > 0; otherwise they are those with wancheng='1'.
                                    // Each fragment starts with a space and each grouping clause
                                    // with "and", so the pieces only join into valid SQL in this
                                    // order.
                                    if (Form1denglu.main.suodingmaopi == "1")
                                    {
                                        chengcisql = chengcisql + " jingzhong > 0 ";
                                    }
                                    else
                                    {
                                        chengcisql = chengcisql + " wancheng='1' ";
                                    }
                                    // Adds the equality filter for the grouping field. pinming,
                                    // danwei, guige, bei1 and bei2 use their combo box text;
                                    // "chehao" uses qicheName. A tongjifangshi value matching none
                                    // of these adds no filter, so the totals span every record
                                    // passing the base and dangriziduan conditions.
                                    if (Form1denglu.main.tongjifangshi == "pinming")
                                    {
                                        chengcisql = chengcisql + "and pinming = '" + comboBox2.Text.Trim().Replace("'", "''") + "' ";
                                    }
                                    else if (Form1denglu.main.tongjifangshi == "danwei")
                                    {
                                        chengcisql = chengcisql + "and danwei = '" + comboBox3.Text.Trim().Replace("'", "''") + "' ";
                                    }
                                    else if (Form1denglu.main.tongjifangshi == "guige")
                                    {
                                        chengcisql = chengcisql + "and guige = '" + comboBox4.Text.Trim().Replace("'", "''") + "' ";
                                    }
                                    else if (Form1denglu.main.tongjifangshi == "bei1")
                                    {
                                        chengcisql = chengcisql + "and bei1 = '" + comboBox5.Text.Trim().Replace("'", "''") + "' ";
                                    }
                                    else if (Form1denglu.main.tongjifangshi == "bei2")
                                    {
                                        chengcisql = chengcisql + "and bei2 = '" + comboBox6.Text.Trim().Replace("'", "''") + "' ";
                                    }
                                    else if (Form1denglu.main.tongjifangshi == "chehao")
                                    {
                                        chengcisql = chengcisql + "and chehao = '" + qicheName + "' ";
                                    }
                                    // dangriziduan is appended word for word after " and ", so it
                                    // must be a complete SQL condition. If it is empty the
                                    // statement ends in a bare "and", the query throws, chengci
                                    // stays 0 and the totals stay 0.
                                    chengcisql = chengcisql + " and " + Form1denglu.main.dangriziduan;
                                    System.Data.DataTable cgt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, chengcisql);
                                    // An aggregate query returns one row, so the loop body runs
                                    // once. chengci is the count plus one, so 3 earlier records
                                    // give chengci 4. Every total adds this record's own value to
                                    // the earlier sum, so the stored totals include the current
                                    // save.
                                    foreach (System.Data.DataRow cghang in cgt.Rows)
                                    {
                                        chengci = double.Parse(cghang[0].ToString()) + 1;
                                        // With kgdun "kg" the current weight is added as it is;
                                        // otherwise it is multiplied by 1000 first. A stored sum
                                        // of 45000 with label38 "20" therefore gives
                                        // jingzhongleiji 65000. qiyonglingkou "0" takes the
                                        // current weight from label23, and any other value takes
                                        // it from label38.
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            if (Form1denglu.main.qiyonglingkou == "0")
                                            {
                                                jingzhongleiji = double.Parse(cghang[1].ToString()) + double.Parse(label23.Text.ToString());
                                            }
                                            else
                                            {
                                                jingzhongleiji = double.Parse(cghang[1].ToString()) + double.Parse(label38.Text.ToString());
                                            }
                                        }
                                        else
                                        {
                                            if (Form1denglu.main.qiyonglingkou == "0")
                                            {
                                                jingzhongleiji = double.Parse(cghang[1].ToString()) + double.Parse(label23.Text.ToString()) * 1000;
                                            }
                                            else
                                            {
                                                jingzhongleiji = double.Parse(cghang[1].ToString()) + double.Parse(label38.Text.ToString()) * 1000;
                                            }
                                        }
                                        // fangji and jin add this record's textBox12 and textBox9
                                        // values to the earlier sums without any unit scaling.
                                        fangji = double.Parse(cghang[2].ToString()) + double.Parse(textBox12.Text.ToString());
                                        jin = double.Parse(cghang[3].ToString()) + double.Parse(textBox9.Text.ToString());
                                    }
                                }
                                catch
                                {
                                    //没记录
                                    try
                                    {
                                        // When no earlier record matches, the count is 0 but SQL
                                        // returns NULL for the sums. DBNull.ToString gives "", so
                                        // double.Parse throws after chengci has already been set
                                        // to 1; this test detects that state and restarts the
                                        // totals from this record alone. If the query itself
                                        // failed, chengci is still 0 and the totals stay 0.
                                        if (chengci == 1)
                                        {
                                            chengci = 1;
                                            try
                                            {
                                                // Same unit rule as the main path: label23 or
                                                // label38 chosen by qiyonglingkou, times 1000 unless
                                                // kgdun is "kg". A parse failure here leaves
                                                // jingzhongleiji 0, but fangji and jin below are
                                                // still set.
                                                if (Form1denglu.main.qiyonglingkou == "0")
                                                {
                                                    if (Form1denglu.main.kgdun == "kg")
                                                    {
                                                        jingzhongleiji = double.Parse(label23.Text.ToString());
                                                    }
                                                    else
                                                    {
                                                        jingzhongleiji = double.Parse(label23.Text.ToString()) * 1000;
                                                    }
                                                }
                                                else
                                                {
                                                    if (Form1denglu.main.kgdun == "kg")
                                                    {
                                                        jingzhongleiji = double.Parse(label38.Text.ToString());
                                                    }
                                                    else
                                                    {
                                                        jingzhongleiji = double.Parse(label38.Text.ToString()) * 1000;
                                                    }
                                                }
                                            }
                                            catch
                                            { }
                                            fangji = double.Parse(textBox12.Text.ToString());
                                            jin = double.Parse(textBox9.Text.ToString());
                                        }
                                    }
                                    catch
                                    { }
                                }
                            }
                            catch
                            { }
                            #endregion
                            #region//累计磅号
                            try
                            {
                                // With suodingmaopi "1", the cumulative count also becomes the
                                // jinxiaoneil number, formatted by liushuiyangshi. Otherwise
                                // jinxiaoneil keeps its current text.
                                if ((Form1denglu.main.suodingmaopi == "1"))
                                {
                                    if (Form1denglu.main.liushuiyangshi == "1")
                                    {
                                        // Style "1": the current date as yyyy-MM-dd, a space, then
                                        // chengci padded to four digits, so chengci 4 ends in "
                                        // 0004". PadLeft never shortens, so a count of 12345 stays
                                        // 12345.
                                        jinxiaoneil.Text = DateTime.Now.ToString("yyyy-MM-dd ") + chengci.ToString().PadLeft(4, '0');
                                    }
                                    else if (Form1denglu.main.liushuiyangshi == "3")
                                    {
                                        // Style "3": liushuihaol with every "-" and every " 00"
                                        // removed, then " #" and chengci padded to three digits,
                                        // so chengci 7 ends in " #007".
                                        jinxiaoneil.Text = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #" + chengci.ToString().PadLeft(3, '0');
                                    }
                                    else
                                    {
                                        // Any other style uses only the count padded to four
                                        // digits, so chengci 4 gives "0004".
                                        jinxiaoneil.Text = chengci.ToString().PadLeft(4, '0');
                                    }
                                }
                            }
                            catch
                            { }
                            #endregion
                        }
                    }
                    #endregion
                    #region//预存使用
                    try
                    {
                        // chuliyucun runs for one of two prepaid setups. The first needs
                        // qiyongyucunkuan "1" and a comboBox3 value. The second is tried only when
                        // that outer test fails, and needs qiyongyucundun "1", both comboBox3 and
                        // comboBox2 filled and a positive label38. Any exception, including a
                        // failed parse, skips the deduction silently.
                        if (Form1denglu.main.qiyongyucunkuan == "1" && comboBox3.Text.Trim().Length > 0)
                        {
                            // Charging must be enabled and textBox9 must be positive. Because &&
                            // binds tighter than ||, the last part reads: (label23 positive and
                            // jingzhongshoufei "1") or (zongzhongshoufei "1", textBox8 filled, and
                            // label23 empty or "0"). So a record with a positive label23 is
                            // charged only under jingzhongshoufei, and one without only under
                            // zongzhongshoufei.
                            if ((Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia == "1")//启用收费
                                && textBox9.Text.Trim().Length > 0 && double.Parse(textBox9.Text) > 0 //单价或金额大于0
                                && (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0 && Form1denglu.main.jingzhongshoufei == "1" ||//净重大于0
                                    Form1denglu.main.zongzhongshoufei == "1" && textBox8.Text.Trim().Length > 0 && (label23.Text.Trim().Length == 0 || label23.Text == "0")))
                            {
                                // chuliyucun runs before the chengzhong write, so anything it
                                // changes in form controls or in fields such as yucunliushui is
                                // what the statements below store.
                                chuliyucun();//扣除预存  
                            }

                        }
                        else if (Form1denglu.main.qiyongyucundun == "1" && comboBox3.Text.Trim().Length > 0 && comboBox2.Text.Trim().Length > 0 &&
                           label38.Text.Trim().Length > 0 && double.Parse(label38.Text.Trim()) > 0)
                        {
                            chuliyucun();//扣除预存  
                        }
                    }
                    catch
                    {
                    }
                    #endregion

                    // The existing row named by liushuihaol is updated unless the number contains
                    // "预存", yucun was set above or lishipi is true. Any of those sends the save to
                    // the insert branch, which calls chanshengliushuihao before building its
                    // statement.
                    if (!liushuihaol.Text.Trim().Contains("预存") && yucun == false && lishipi == false)
                    {
                        string xiugaiword;
                        // The first half of the SET list is built in three branches by kgdun and
                        // gongshikouzhong. The unit-dependent columns follow in a second half
                        // below, so the first half must keep ending with a comma that the second
                        // half continues.
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            xiugaiword = "UPDATE chengzhong set fajian3='" + Form1denglu.main.kouleduoshao + "'," +
                                "beiyongjine ='" + chalv.ToString("f2") + "'," +
                                "tiaoma='" + tiaomacode + "'," +
                                 "fajian1 = '" + bencicunshu + "',fajian2 = '" + leijifahuo + "'," +
                                 "shuifenkouzhong='" + hetongyue + "',"
                                 + "yunfeidaxie='" + Form1denglu.main.shijianqidian + "'," +
                                 "tebieshu1='" + tebieshu1 + "'," +
                                 "tebieshu2='" + tebieshu2 + "'," +
                                 "tebiewenzi='" + chazhangliushui.Text.Trim() + "'," +
                                 "shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd") + "'," +
                                 "jinxiaoliushui='" + jinxiaoneil.Text.Trim() + "'," +
                                 "leixing='" + comboBox10.Text.Replace("'", "''") + "'," +
                                 "bei3='" + comboBox7.Text.Replace("'", "''") + "'," +
                                 "jiesuan='_',zidingliushui ='" + zidingliushui.Text + "'," +
                                  "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                                  "pizhongyichang = '" + pzyichang + "',yichangxinxi = '" + ycxinxi + "',yucunliushui = '" + yucunliushui + "',";
                        }
                        else
                        {
                            if (Form1denglu.main.gongshikouzhong == "相加")
                            {
                                xiugaiword = "UPDATE chengzhong set fajian3='" + Form1denglu.main.kouleduoshao + "'," +
                                       "beiyongjine ='" + chalv.ToString("f2") + "'," +
                                       "tiaoma='" + tiaomacode + "'," +
                                        "fajian1 = '" + bencicunshu + "',fajian2 = '" + leijifahuo + "'," +
                                        "shuifenkouzhong='" + hetongyue + "'," +
                                    "yunfeidaxie='" + Form1denglu.main.shijianqidian + "'," +
                                    "tebieshu1='" + tebieshu1 + "'," +
                                        "tebieshu2='" + tebieshu2 + "'," +
                                        "tebiewenzi='" + chazhangliushui.Text.Trim() + "'," +
                                        "shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd") + "'," +
                                        "jinxiaoliushui='" + jinxiaoneil.Text.Trim() + "'," +
                                        "leixing='" + comboBox10.Text.Replace("'", "''") + "'," +
                                        "bei3='" + comboBox7.Text.Replace("'", "''") + "'," +
                                        "jiesuan='_',zidingliushui ='" + zidingliushui.Text + "'," +
                                        "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                                        "pizhongyichang = '" + pzyichang + "',yichangxinxi = '" + ycxinxi + "',yucunliushui = '" + yucunliushui + "',";
                            }
                            else
                            {
                                xiugaiword = "UPDATE chengzhong set fajian3='" + Form1denglu.main.kouleduoshao + "'," +
                                        "beiyongjine ='" + chalv.ToString("f2") + "'," +
                                        "tiaoma='" + tiaomacode + "'," +
                                        "fajian1 = '" + bencicunshu + "',fajian2 = '" + leijifahuo + "'," +
                                        "shuifenkouzhong='" + hetongyue + "'," + "yunfeidaxie='" + Form1denglu.main.shijianqidian + "'," +
                                        "tebieshu1='" + tebieshu1 + "'," +
                                        "tebieshu2='" + tebieshu2 + "'," +
                                        "tebiewenzi='" + chazhangliushui.Text.Trim() + "'," +
                                        "shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd") + "'," +
                                        "jinxiaoliushui='" + jinxiaoneil.Text.Trim() + "'," +
                                        "leixing='" + comboBox10.Text.Replace("'", "''") + "'," +
                                        "bei3='" + comboBox7.Text.Replace("'", "''") + "'," +
                                        "jiesuan='_',zidingliushui ='" + zidingliushui.Text + "'," +
                                        "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                                        "pizhongyichang = '" + pzyichang + "',yichangxinxi = '" + ycxinxi + "',yucunliushui = '" + yucunliushui + "',";
                            }

                        }

                        // Second half for kgdun "kg": weights, yuanfa, sunhao, lingkou and
                        // shizhong are stored unscaled. The numeric boxes go through double.Parse,
                        // so "12.50" is written as 12.5. wancheng becomes '1', the value the
                        // cumulative query counts when suodingmaopi is not "1".
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            xiugaiword = xiugaiword + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) + "',sunhao='" + double.Parse(textBox7.Text.Trim()) + "'," +
                                "leijicheci='" + chengci + "'," +
                                "leijifang='" + fangji + "'," +
                                "leijizhong='" + jingzhongleiji + "'," +
                                "leijijine='" + jin + "'," +
                                "lingkou2='" + lingkou2 + "'," +
                                 "fahuoyuan = '" + Form1denglu.main.getzhibanliushui() + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "'," +
                                 "fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "'," +
                                 "jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "'," +
                                 "pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "'," +
                                 "danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "'," +
                                 "maozhong='" + double.Parse(textBox8.Text) +
                                     "',pizhong='" + double.Parse(textBox1.Text) +
                                     "',jingzhong='" + double.Parse(label23.Text) +
                                     "',maozhongsibang='" + maozhongsibangl.Text + "'," +
                                    "pizhongsibang='" + pizhongsibangl.Text + "'," +
                                    "maozhongshijian='" + maozhongshijianl.Text.Trim() + "'," +
                                    "pizhongshijian='" + pizhongshijianl.Text.Trim() + "'," +
                                    "riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," +
                                    "daxie='" + label25.Text.Trim() + "'," +
                                    "feiyong2='" + double.Parse(label39.Text.Trim()) + "'," +
                                    "zhongliang='" + zhongliang + "'," +
                                    "shijikouliang='" + shijikouliang + "'," +
                                    "lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "'," +
                                    "lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "'," +
                                    "shizhong='" + double.Parse(label38.Text) + "' ,wancheng='1',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "'";
                        }
                        else
                        {
                            // Non-kg units with gongshikouzhong "相加": yuanfa, sunhao, maozhong,
                            // pizhong, jingzhong, shijikouliang, lingkou and shizhong are all
                            // multiplied by 1000, so textBox8 "30.5" is stored as 30500. lingkou2
                            // and the leiji totals were already scaled earlier and are used as
                            // they are.
                            if (Form1denglu.main.gongshikouzhong == "相加")
                            {
                                xiugaiword = xiugaiword + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000 + "',sunhao = '" + double.Parse(textBox7.Text.Trim()) * 1000 + "'," +
                                "leijicheci='" + chengci + "'," +
                                "leijifang='" + fangji + "'," +
                                "leijizhong='" + jingzhongleiji + "'," +
                                "leijijine='" + jin + "'," +
                                "lingkou2='" + lingkou2 + "'," +
                                 "fahuoyuan = '" + Form1denglu.main.getzhibanliushui() + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "'," +
                                 "fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "'," +
                                 "jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "'," +
                                 "pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "'," +
                                 "danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "'," +
                                 "maozhong='" + double.Parse(textBox8.Text) * 1000 +
                                     "',pizhong='" + double.Parse(textBox1.Text) * 1000 +
                                     "',jingzhong='" + double.Parse(label23.Text) * 1000 +
                                     "',maozhongsibang='" + maozhongsibangl.Text + "'," +
                                    "pizhongsibang='" + pizhongsibangl.Text + "'," +
                                    "maozhongshijian='" + maozhongshijianl.Text.Trim() + "'," +
                                    "pizhongshijian='" + pizhongshijianl.Text.Trim() + "'," +
                                    "riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," +
                                    "daxie='" + label25.Text.Trim() + "'," +
                                    "feiyong2='" + double.Parse(label39.Text.Trim()) + "'," +
                                    "zhongliang='" + zhongliang + "'," +
                                    "shijikouliang='" + double.Parse(shijikouliang.Trim()) * 1000 + "'," +
                                    "lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "'," +
                                    "lingkou='" + double.Parse(textBox5.Text.Trim()) * 1000 + "'," +
                                    "shizhong='" + double.Parse(label38.Text) * 1000 + "' ,wancheng='1',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "'";
                            }
                            else
                            {
                                // Other gongshikouzhong values match the "相加" branch except for
                                // lingkou, which is stored as the raw textBox5 text without
                                // scaling.
                                xiugaiword = xiugaiword + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000 + "',sunhao = '" + double.Parse(textBox7.Text.Trim()) * 1000 + "'," +
                               "leijicheci='" + chengci + "'," +
                               "leijifang='" + fangji + "'," +
                               "leijizhong='" + jingzhongleiji + "'," +
                               "leijijine='" + jin + "'," +
                               "lingkou2='" + lingkou2 + "'," +
                                "fahuoyuan = '" + Form1denglu.main.getzhibanliushui() + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "'," +
                                "fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "'," +
                                "jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "'," +
                                "pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "'," +
                                "danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "'," +
                                "maozhong='" + double.Parse(textBox8.Text) * 1000 +
                                    "',pizhong='" + double.Parse(textBox1.Text) * 1000 +
                                    "',jingzhong='" + double.Parse(label23.Text) * 1000 +
                                    "',maozhongsibang='" + maozhongsibangl.Text + "'," +
                                   "pizhongsibang='" + pizhongsibangl.Text + "'," +
                                   "maozhongshijian='" + maozhongshijianl.Text.Trim() + "'," +
                                   "pizhongshijian='" + pizhongshijianl.Text.Trim() + "'," +
                                   "riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," +
                                   "daxie='" + label25.Text.Trim() + "'," +
                                   "feiyong2='" + double.Parse(label39.Text.Trim()) + "'," +
                                   "zhongliang='" + zhongliang + "'," +
                                   "shijikouliang='" + double.Parse(shijikouliang.Trim()) * 1000 + "'," +
                                   "lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "'," +
                                   "lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "'," +
                                   "shizhong='" + double.Parse(label38.Text) * 1000 + "' ,wancheng='1',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "'";
                            }
                        }
                        // feiyong is appended last. It is left out only when zongzhongshoufei is
                        // "1", charging is enabled through qiyongdanjia or kaiqishoufei, and maopi
                        // is "pz"; the row then keeps its stored feiyong and shimaoshipi becomes
                        // "pishoufei". Every other combination writes textBox9 as a number.
                        if (Form1denglu.main.zongzhongshoufei == "1")
                        {
                            if (Form1denglu.main.qiyongdanjia != "0" || Form1denglu.main.kaiqishoufei != "0")
                            {
                                if (maopi == "pz")
                                {
                                    Form1denglu.main.shimaoshipi = "pishoufei";
                                }
                                else
                                    xiugaiword = xiugaiword + ",feiyong='" + double.Parse(textBox9.Text) + "'";
                            }
                            else
                            {
                                xiugaiword = xiugaiword + ",feiyong='" + double.Parse(textBox9.Text) + "'";
                            }
                        }
                        else
                        {
                            xiugaiword = xiugaiword + ",feiyong='" + double.Parse(textBox9.Text) + "'";
                        }
                        // The row is matched by liushuihao equal to the trimmed liushuihaol text.
                        // If no row has that number the UPDATE changes nothing and raises no
                        // error, and the steps below still run.
                        xiugaiword = xiugaiword + " where liushuihao='" + liushuihaol.Text.Trim() + "'";
                        // chengzhong is written through main.SQL, while emp below uses
                        // strDSNbendi. The two statements run separately with no shared
                        // transaction, so a failure in the emp update leaves this chengzhong
                        // change in place.
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, xiugaiword);
                        // After the update, the textBox3 text is removed from maozhs when maopi is
                        // "pz" and from pizhs for any other maopi.
                        if (maopi == "pz")
                        {
                            Form1denglu.main.maozhs.Remove(textBox3.Text.Trim());
                        }
                        else
                        {
                            Form1denglu.main.pizhs.Remove(textBox3.Text.Trim());
                        }

                    }
                    //本次称重
                    else
                    {
                        // The current number is kept in linshiyucunliushui before
                        // chanshengliushuihao runs. The mz photo step later uses this saved value
                        // to choose between imgToDB "update" and "insert".
                        linshiyucunliushui = liushuihaol.Text.Trim();
                        // The insert reads liushuihaol after this call, so whatever number
                        // chanshengliushuihao leaves there is the one stored in liushuihao and
                        // used for the photo folders.
                        chanshengliushuihao();
                        try
                        {
                            // Columns and values are matched by position. The 24 values built here
                            // cover fajian3 through yucunliushui, and the unit branches below
                            // continue from yuanfa. Adding or moving a column means editing the
                            // column list and all three value branches together.
                            string cunchusql = "INSERT INTO chengzhong(" +
                                "fajian3,kahao,zhenghao,tiaoma,fajian1,fajian2,shuifenkouzhong,beiyongjine,yunfeidaxie," +
                                "tebieshu1,tebieshu2,tebiewenzi,shijiliushui,jinxiaoliushui,leixing,bei3,jiesuan" +
                                ",zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yucunliushui,yuanfa,sunhao,leijicheci,leijifang,leijizhong,leijijine,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang," +
                                "maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,jinedaxie,fahuoyuan)" +
                                "values('" + Form1denglu.main.kouleduoshao + "','" + card + "','" + textBox3.Text.Trim().Replace("'", "''") + "','" + tiaomacode + "','" + bencicunshu + "','" + leijifahuo + "','" + hetongyue + "','" + chalv.ToString("f2") + "','" + Form1denglu.main.shijianqidian + "','" + tebieshu1 + "','" + tebieshu2 + "','" + chazhangliushui.Text.Trim() +
                                "','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + jinxiaoneil.Text.Trim() + "','" + comboBox10.Text.Replace("'", "''") + "','" + comboBox7.Text.Replace("'", "''") + "','_','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "'"
                                + ",'" + yucunliushui + "',";


                            // kg branch: the values continue from yuanfa in column order. textBox9
                            // fills feiyong and a literal '1' fills wancheng, between fangliang
                            // and zhongliang. Weights are stored unscaled.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                cunchusql = cunchusql + "'" + double.Parse(textBox6.Text) +
                                    "','" + double.Parse(textBox7.Text) +
                                    "','" + chengci +
                                    "','" + fangji +
                                    "','" + jingzhongleiji +
                                    "','" + jin +
                                    "','" + lingkou2 +
                                    "','" + liushuihaol.Text +
                                    "','" + qicheName +
                                    "','" + comboBox2.Text.Replace("'", "''") +
                                    "','" + comboBox3.Text.Replace("'", "''") + "','" + double.Parse(textBox8.Text.ToString().Trim()) +
                                    "','" + double.Parse(textBox1.Text) +
                                    "','" + double.Parse(label23.Text) +
                                    "','" + maozhongsibangl.Text +
                                    "','" + pizhongsibangl.Text +
                                    "','" + maozhongshijianl.Text +
                                    "','" + pizhongshijianl.Text +
                                    "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                                    "','" + label25.Text.Trim() +
                                    "','" + textBox11.Text.Trim().Replace("'", "''") +
                                    "','" + textBox12.Text.Trim().Replace("'", "''") +
                                    "','" + double.Parse(textBox9.Text) + "','1','" + zhongliang +
                                    "','" + shijikouliang +
                                    "','" + comboBox1.Text.Trim().Replace("'", "''") +
                                    "','" + textBox5.Text.Trim().Replace("'", "''") +
                                    "','" + double.Parse(label38.Text) +
                                    "','" + textBox4.Text.Replace("'", "''") +
                                    "','" + comboBox5.Text.Replace("'", "''") + "','" + double.Parse(label39.Text) + "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text
                                    + "','" + JinDaxie.ConvertSum(textBox9.Text) + "','" + Form1denglu.main.getzhibanliushui() + "')";
                            }
                            else
                            {
                                // Non-kg with gongshikouzhong "相加": same order, with yuanfa,
                                // sunhao, maozhong, pizhong, jingzhong, shijikouliang, lingkou and
                                // shizhong multiplied by 1000. feiyong and feiyong2 stay unscaled.
                                if (Form1denglu.main.gongshikouzhong == "相加")
                                {
                                    cunchusql = cunchusql + "'" + double.Parse(textBox6.Text) * 1000 + "','" + double.Parse(textBox7.Text) * 1000 +
                                        "','" + chengci + "','" + fangji + "','" + jingzhongleiji + "','" + jin + "','" + lingkou2 + "','" + liushuihaol.Text.Trim() + "','" + qicheName +
                                        "','" + comboBox2.Text.Trim().Replace("'", "''") +
                                        "','" + comboBox3.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox8.Text) * 1000 +
                                        "','" + double.Parse(textBox1.Text) * 1000 +
                                        "','" + double.Parse(label23.Text) * 1000 +
                                        "','" + maozhongsibangl.Text +
                                        "','" + pizhongsibangl.Text +
                                        "','" + maozhongshijianl.Text.Trim() +
                                        "','" + pizhongshijianl.Text.Trim() +
                                        "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                                        "','" + label25.Text.Trim() + "','" + textBox11.Text.Trim().Replace("'", "''") +
                                        "','" + textBox12.Text.Trim().Replace("'", "''") +
                                        "','" + double.Parse(textBox9.Text) + "','1','" + zhongliang +
                                        "','" + double.Parse(shijikouliang.Trim()) * 1000 +
                                        "','" + comboBox1.Text.Trim().Replace("'", "''") +
                                        "','" + double.Parse(textBox5.Text.Trim()) * 1000 +
                                       "','" + double.Parse(label38.Text) * 1000 +
                                        "','" + textBox4.Text.Replace("'", "''") +
                                        "','" + comboBox5.Text.Replace("'", "''") + "','" + double.Parse(label39.Text) +
                                       "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Replace("'", "''") + "'"
                                       + ",'" + JinDaxie.ConvertSum(textBox9.Text) + "','" + Form1denglu.main.getzhibanliushui() + "')";

                                }
                                else
                                {
                                    // Other gongshikouzhong values: as in the "相加" branch, except
                                    // that lingkou is the raw textBox5 text.
                                    cunchusql = cunchusql + "'" + double.Parse(textBox6.Text) * 1000 + "','" + double.Parse(textBox7.Text) * 1000 +
                                      "','" + chengci + "','" + fangji + "','" + jingzhongleiji + "','" + jin + "','" + lingkou2 + "','" + liushuihaol.Text.Trim() + "','" + qicheName +
                                      "','" + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox8.Text) * 1000 +
                                      "','" + double.Parse(textBox1.Text) * 1000 +
                                      "','" + double.Parse(label23.Text) * 1000 +
                                      "','" + maozhongsibangl.Text + "','" + pizhongsibangl.Text + "','" + maozhongshijianl.Text.Trim() + "','" + pizhongshijianl.Text.Trim() + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                                      "','" + label25.Text.Trim() + "','" + textBox11.Text.Trim().Replace("'", "''") +
                                      "','" + textBox12.Text.Trim().Replace("'", "''") +
                                      "','" + double.Parse(textBox9.Text) + "','1','" + zhongliang + "','" + double.Parse(shijikouliang.Trim()) * 1000 +
                                      "','" + comboBox1.Text.Trim().Replace("'", "''") +
                                      "','" + textBox5.Text.Trim().Replace("'", "''") +
                                       "','" + double.Parse(label38.Text) * 1000 +
                                      "','" + textBox4.Text.Replace("'", "''") +
                                      "','" + comboBox5.Text.Replace("'", "''") + "','" + double.Parse(label39.Text) +
                                      "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Replace("'", "''") + "'"
                                      + ",'" + JinDaxie.ConvertSum(textBox9.Text) + "','" + Form1denglu.main.getzhibanliushui() + "')";
                                }

                            }
                            // Unlike the update branch, the insert always writes feiyong from
                            // textBox9, whatever zongzhongshoufei says.
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, cunchusql);
                        }
                        catch (Exception e9)
                        {
                            // A failed insert shows its error under "保存失败!" but does not end the
                            // method. emp is still updated, buchongpaishe and the photo copy still
                            // run, and the inputs are still locked.
                            System.Windows.Forms.MessageBox.Show(e9.Message, "保存失败!");
                        }
                    }

                    //存储点多功能表中的字段==========================================
                    double daying = dayincishu + 1;
                    // emp gets a copy of the saved values through strDSNbendi. The UPDATE has no
                    // WHERE clause, so every emp row receives them. The statement is assembled
                    // piece by piece, each piece ending with a comma except the final
                    // bei1/bei2/guige part, and new pieces must keep that pattern.
                    string chuchugongnengs = "UPDATE emp set tiaoma='" + tiaomacode +
                      "',tebieshu1='" + tebieshu1 +
                      "',tebieshu2='" + tebieshu2 +
                      "',shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd") +
                      "',jinxiaoliushui='" + jinxiaoneil.Text.Trim() +
                      "',leixing='" + comboBox10.Text.Replace("'", "''") +
                      "',bei3='" + comboBox7.Text.Replace("'", "''") +
                                        "',jiesuan=' ',";
                    // The leiji totals computed above are copied here as well, so when cumulative
                    // counting was off or skipped these emp columns become 0.
                    chuchugongnengs = chuchugongnengs + "leijicheci='" + chengci +
                      "',";
                    // dayincishu receives daying, which is the dayincishu field plus one. The
                    // field itself is not incremented in this method, so repeated passes without
                    // reloading it write the same number.
                    chuchugongnengs = chuchugongnengs + "leijifang='" + fangji +
                    "',leijizhong='" + jingzhongleiji +
                    "',leijijine='" + jin +
                    "',zhefangxishu='" + textBox11.Text.Replace("'", "''") +
                    "',dayincishu='" + daying +
                    "',kgdun='" + Form1denglu.main.kgdun +
                    "',";

                    // A zero balance is written as a single space rather than "0", the same
                    // blank-for-zero convention used for most emp values below.
                    if (hetongyue == 0)
                    {
                        chuchugongnengs = chuchugongnengs + "hetongyue=' ',";
                    }
                    else
                    {
                        chuchugongnengs = chuchugongnengs + "hetongyue='" + hetongyue.ToString() +
                     "',";
                    }
                    // These settings are copied word for word from Form1denglu.main into emp
                    // columns of the same names.
                    chuchugongnengs = chuchugongnengs + "bangfeiname='" + Form1denglu.main.bangfeiname +
                     "',danweiname='" + Form1denglu.main.danweiname +
                     "',dianhua='" + Form1denglu.main.dianhua +
                     "',dibuwenzi='" + Form1denglu.main.dibuwenzi +
                     "',jianbang='" + Form1denglu.main.jianbang +
                     "',baoguan='" + Form1denglu.main.baoguan +
                     "',siji='" + Form1denglu.main.siji +
                     "',yilian='" + Form1denglu.main.yilian +
                     "',erlian='" + Form1denglu.main.erlian +
                     "',sanlian='" + Form1denglu.main.sanlian +
                     "',silian='" + Form1denglu.main.silian +
                     "',wulian='" + Form1denglu.main.wulian + "',";

                    // kouliangname comes from comboBox1 when the trimmed gongshikouzhong is "相乘",
                    // and from main.kouliangname otherwise.
                    if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                    {
                        chuchugongnengs = chuchugongnengs + "kouliangname = '" + comboBox1.Text.Replace("'", "''") + "',";
                    }
                    else
                    {
                        chuchugongnengs = chuchugongnengs + "kouliangname = '" + Form1denglu.main.kouliangname + "',";
                    }

                    // The emp liushuihao and the noduan/nochang pair depend on the numbering
                    // settings. liushuiguize "chazhang" uses chazhangliushui; otherwise
                    // suodingmaopi "0" uses liushuihaol or zidingliushui, and any other
                    // suodingmaopi uses jinxiaoneil. In each branch one of noduan and nochang
                    // holds "No:" and the other a single space.
                    if (Form1denglu.main.liushuiguize == "chazhang")
                    {
                        chuchugongnengs = chuchugongnengs + "noduan='No:',nochang = ' ',liushuihao='" + chazhangliushui.Text.Trim() + "'," +
                         "zidingliushui ='" + zidingliushui.Text + "'," +
                         "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                         "yichangxinxi = '" + ycxinxi + "',";
                    }
                    else if (Form1denglu.main.suodingmaopi == "0")
                    {

                        // With liushuiyangshi "0", only the part of the number from the index
                        // kongge returns onward is kept. It is taken from liushuihaol when
                        // liushuiguize is "riqi" and from zidingliushui otherwise, with "No:" in
                        // noduan.
                        if (Form1denglu.main.liushuiyangshi == "0")
                        {
                            if (Form1denglu.main.liushuiguize == "riqi")
                            {
                                chuchugongnengs = chuchugongnengs + "noduan='No:',nochang = ' ',liushuihao='" + liushuihaol.Text.Substring(kongge(liushuihaol.Text)) + "'," +
                                     "zidingliushui ='" + zidingliushui.Text + "'," +
                                     "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                                     "yichangxinxi = '" + ycxinxi + "',";

                            }
                            else
                            {
                                chuchugongnengs = chuchugongnengs + "noduan='No:',nochang = ' ',liushuihao='" + zidingliushui.Text.Substring(kongge(zidingliushui.Text)) + "'," +
                               "zidingliushui ='" + zidingliushui.Text + "'," +
                               "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                               "yichangxinxi = '" + ycxinxi + "',";
                            }
                        }
                        else
                        {
                            // Other liushuiyangshi values keep the whole liushuihaol or
                            // zidingliushui text and put "No:" in nochang instead of noduan.
                            if (Form1denglu.main.liushuiguize == "riqi")
                            {
                                chuchugongnengs = chuchugongnengs + "noduan=' ',nochang = 'No:',liushuihao='" + liushuihaol.Text + "'," +
                                     "zidingliushui ='" + zidingliushui.Text + "'," +
                                     "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                                     "yichangxinxi = '" + ycxinxi + "',";
                            }
                            else
                            {
                                chuchugongnengs = chuchugongnengs + "noduan=' ',nochang = 'No:',liushuihao='" + zidingliushui.Text + "'," +
                          "zidingliushui ='" + zidingliushui.Text + "'," +
                          "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                          "yichangxinxi = '" + ycxinxi + "',";
                            }
                        }
                    }
                    else
                    {
                        // With suodingmaopi other than "0", the emp liushuihao is jinxiaoneil, the
                        // cumulative number built earlier. Styles "1" and "3" put "No:" in
                        // nochang; any other style puts it in noduan.
                        if (Form1denglu.main.liushuiyangshi == "1")
                        {
                            chuchugongnengs = chuchugongnengs + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "'," +
                             "zidingliushui ='" + zidingliushui.Text + "'," +
                             "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                             "yichangxinxi = '" + ycxinxi + "',";
                        }
                        else if (Form1denglu.main.liushuiyangshi == "3")
                        {
                            chuchugongnengs = chuchugongnengs + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "'," +
                             "zidingliushui ='" + zidingliushui.Text + "'," +
                             "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                            "yichangxinxi = '" + ycxinxi + "',";
                        }
                        else
                        {
                            chuchugongnengs = chuchugongnengs + "noduan='No:',nochang = ' ',liushuihao='" + jinxiaoneil.Text + "'," +
                            "zidingliushui ='" + zidingliushui.Text + "'," +
                            "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                            "yichangxinxi = '" + ycxinxi + "',";
                        }
                    }
                    //1月26日增加判断为空方法
                    try
                    {
                        // From here each value is written only if it is nonzero, and otherwise as
                        // a single space. For text boxes the test compares text, so "" and "0"
                        // become a space but "0.0" is written as typed. All of these sit in one
                        // try, so an exception partway leaves the later columns out of the
                        // statement.
                        if (bencicunshu == 0)
                        {
                            chuchugongnengs = chuchugongnengs + "fajian1=' ',";
                        }
                        else
                        {
                            chuchugongnengs = chuchugongnengs + "fajian1='" + bencicunshu.ToString() + "',";
                        }
                        if (leijifahuo == 0)
                        {
                            chuchugongnengs = chuchugongnengs + "fajian2=' ',";
                        }
                        else
                        {
                            chuchugongnengs = chuchugongnengs + "fajian2='" + leijifahuo.ToString() + "',";
                        }
                        // shijikouliang is a string compared with "0", so "0.00" counts as nonzero
                        // and is written as it is.
                        if (shijikouliang == "0")
                        {
                            chuchugongnengs = chuchugongnengs + "shijikouliang=' ',";
                        }
                        else
                        {
                            chuchugongnengs = chuchugongnengs + "shijikouliang='" + shijikouliang + "',";
                        }
                        if (textBox6.Text.Trim().Length != 0 && textBox6.Text.Trim() != "0")
                        {
                            chuchugongnengs = chuchugongnengs + "yuanfa='" + textBox6.Text.Replace("'", "''") + "',";
                        }
                        else
                        {
                            chuchugongnengs = chuchugongnengs + "yuanfa=' ',";
                        }
                        if (textBox7.Text.Trim().Length != 0 && textBox7.Text.Trim() != "0")
                        {
                            chuchugongnengs = chuchugongnengs + "sunhao='" + textBox7.Text.Replace("'", "''") + "',";
                        }
                        else
                        {
                            chuchugongnengs = chuchugongnengs + "sunhao=' ',";
                        }
                        if (textBox2.Text.Trim().Length != 0 && textBox2.Text.Trim() != "0")
                        {
                            chuchugongnengs = chuchugongnengs + "lingkou2='" + textBox2.Text.Replace("'", "''") + "',";
                        }
                        else
                        {
                            chuchugongnengs = chuchugongnengs + "lingkou2=' ',";
                        }
                        if (textBox8.Text.Trim().Length != 0 && textBox8.Text.Trim() != "0")
                        {
                            chuchugongnengs = chuchugongnengs + "maozhong='" + textBox8.Text.Replace("'", "''") + "',";
                        }
                        else
                        {
                            chuchugongnengs = chuchugongnengs + "maozhong=' ',";
                        }
                        if (textBox12.Text.Trim().Length != 0 && textBox12.Text.Trim() != "0")
                        {
                            chuchugongnengs = chuchugongnengs + "fangliang='" + textBox12.Text.Replace("'", "''") + "',";
                        }
                        else
                        {
                            chuchugongnengs = chuchugongnengs + "fangliang=' ',";
                        }
                        // When yucunliushui is longer than two characters and erhao is "44",
                        // jinedaxie, feiyong, danjia and feiyong2 are all blanked, whatever
                        // textBox9, textBox4 and label39 hold.
                        if (yucunliushui.Length > 2 && Form1denglu.main.erhao == "44")
                        {
                            chuchugongnengs = chuchugongnengs + "jinedaxie=' ',feiyong=' ',danjia=' ',feiyong2=' ',";
                        }
                        else
                        {
                            if (textBox9.Text.Trim().Length != 0 && textBox9.Text.Trim() != "0")
                            {
                                chuchugongnengs = chuchugongnengs + "jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',feiyong='" + textBox9.Text.Replace("'", "''") + "',";
                            }
                            else
                            {
                                chuchugongnengs = chuchugongnengs + "jinedaxie=' ',feiyong=' ',";
                            }
                            if (textBox4.Text.Trim().Length != 0 && textBox4.Text.Trim() != "0")
                            {
                                chuchugongnengs = chuchugongnengs + "danjia='" + textBox4.Text.Replace("'", "''") + "',";
                            }
                            else
                            {
                                chuchugongnengs = chuchugongnengs + "danjia=' ',";
                            }
                            if (label39.Text.Trim().Length != 0 && label39.Text.Trim() != "0")
                            {
                                chuchugongnengs = chuchugongnengs + "feiyong2='" + label39.Text.Trim() + "',";
                            }
                            else
                            {
                                chuchugongnengs = chuchugongnengs + "feiyong2=' ',";
                            }
                        }
                        // jingzhong and daxie (from label25) are written or blanked together,
                        // based on label23 alone.
                        if (label23.Text.Trim().Length != 0 && label23.Text.Trim() != "0")
                        {
                            chuchugongnengs = chuchugongnengs + "jingzhong='" + label23.Text + "',daxie='" + label25.Text.Trim() + "',";
                        }
                        else
                        {
                            chuchugongnengs = chuchugongnengs + "jingzhong=' ',daxie=' ',";
                        }
                        if (label38.Text.Trim().Length != 0 && label38.Text.Trim() != "0")
                        {
                            chuchugongnengs = chuchugongnengs + "shizhong='" + label38.Text + "',";
                        }
                        else
                        {
                            chuchugongnengs = chuchugongnengs + "shizhong=' ',";
                        }
                        if (textBox5.Text.Trim().Length != 0 && textBox5.Text.Trim() != "0")
                        {
                            chuchugongnengs = chuchugongnengs + " lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',";
                        }
                        else
                        {
                            chuchugongnengs = chuchugongnengs + "lingkou=' ',";
                        }
                        if (textBox1.Text.Trim().Length != 0 && textBox1.Text.Trim() != "0")
                        {
                            chuchugongnengs = chuchugongnengs + "pizhong='" + textBox1.Text.Replace("'", "''") + "',";
                        }
                        else
                        {
                            chuchugongnengs = chuchugongnengs + "pizhong=' ',";
                        }
                    }
                    catch { }
                    // The columns from here on are always written. pinming and danwei are trimmed
                    // and quote-doubled, while the operator and time labels are copied as they
                    // are.
                    chuchugongnengs = chuchugongnengs + "chehao='" + qicheName +
                     "',bilishoufei='" + dangqianbili +
                     "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") +
                     "',";
                    chuchugongnengs = chuchugongnengs + "danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',";
                    chuchugongnengs = chuchugongnengs + "maozhongsibang='" + maozhongsibangl.Text +
                   "',pizhongsibang='" + pizhongsibangl.Text +
                 "',maozhongshijian='" + maozhongshijianl.Text.Trim() +
                 "',pizhongshijian='" + pizhongshijianl.Text.Trim() +
                 "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                 "',zhongliang='" + zhongliang + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "' ";

                    // chuchangshijian gets the later of the two times and ruchangshijian the
                    // earlier. If one time is empty, ruchangshijian takes the other and
                    // chuchangshijian is a space. Example: maozhongshijian 10:05 and
                    // pizhongshijian 09:40 on the same day put the 10:05 time in chuchangshijian.
                    // If either time fails to parse, the catch leaves both columns out and emp
                    // keeps its old values.
                    try
                    {
                        if (maozhongshijianl.Text.Trim().Length == 0)
                        {
                            chuchugongnengs = chuchugongnengs + ",chuchangshijian=' ',ruchangshijian='" + pizhongshijianl.Text.Trim() + "'";
                        }
                        else if (pizhongshijianl.Text.Trim().Length == 0)
                        {
                            chuchugongnengs = chuchugongnengs + ",chuchangshijian=' ',ruchangshijian='" + maozhongshijianl.Text.Trim() + "'";
                        }
                        else
                        {
                            DateTime maot = System.DateTime.Parse(maozhongshijianl.Text.Trim());
                            DateTime pit = System.DateTime.Parse(pizhongshijianl.Text.Trim());
                            if (maot > pit)
                            {
                                chuchugongnengs = chuchugongnengs + ",chuchangshijian='" + maozhongshijianl.Text.Trim() +
                                 "',ruchangshijian='" + pizhongshijianl.Text.Trim() + "'";
                            }
                            else
                            {
                                chuchugongnengs = chuchugongnengs + ",chuchangshijian='" + pizhongshijianl.Text.Trim() +
                                 "',ruchangshijian='" + maozhongshijianl.Text.Trim() + "'";
                            }
                        }
                    }
                    catch { }
                    chuchugongnengs = chuchugongnengs + ",bei1='" + comboBox5.Text.Replace("'", "''") +
                      "',bei2='" + comboBox6.Text.Replace("'", "''") +
                      "',guige='" + comboBox4.Text.Replace("'", "''") +
                      "'";
                    // This write uses strDSNbendi and has no inner try. A failure jumps to the
                    // outer catch and skips buchongpaishe, the input locking, the photo copy and
                    // the follow-up row.
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, chuchugongnengs);

                    #region//保存完发卡机
                    // buchongpaishe runs only after both the chengzhong and emp statements have
                    // executed.
                    buchongpaishe();
                    #endregion

                    // After zidongzhuangtai the value boxes become read-only with white
                    // backgrounds, and button4 and button5 are disabled. A disabled button5 is
                    // what the checkBox2 block and the closing steps test to know that a save went
                    // through.
                    zidongzhuangtai();
                    //保存以后暂时不允许修改
                    textBox6.ReadOnly = true;
                    textBox7.ReadOnly = true;
                    textBox1.ReadOnly = true;
                    textBox4.ReadOnly = true;
                    textBox12.ReadOnly = true;
                    textBox11.ReadOnly = true;
                    textBox9.ReadOnly = true; textBox8.ReadOnly = true;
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
                    button4.BackColor = Color.Transparent;
                    button5.BackColor = Color.Transparent;
                    // button6 is left as the only enabled action button; it gets focus and turns
                    // PaleGreen.
                    button6.Enabled = true;
                    button6.Focus();
                    button6.BackColor = Color.PaleGreen;

                    // With shipin "1", this side's photos are copied into the record's folder.
                    // maopi "mz" handles the mao1 to mao4 files, any other value the pi1 to pi4
                    // files, and maopibangfei records which side was used.
                    if (Form1denglu.main.shipin == "1")
                    {
                        if (maopi == "mz")
                        {
                            Form1denglu.main.maopibangfei = "mao";
                            try
                            {

                                // Both folders sit under tupianduanfile, with linshi as the source
                                // and zhuapai as the target. The subfolder is the part of
                                // liushuihaol before the index kongge returns. Each file name is
                                // the full liushuihaol text plus a suffix such as "mao1.JPG".
                                string xuanzeshipinwenjia = Form1denglu.main.tupianduanfile + "\\linshi\\" +
                                liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                // 根据选择的文件名创建新的文件存储位置
                                string shipinwenjiandizhi = Form1denglu.main.tupianduanfile + "\\zhuapai\\" +
                                    liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));

                                try
                                {
                                    // Each copy has its own empty catch, so a missing source file
                                    // or target folder skips only that file. Existing targets are
                                    // overwritten because the third argument is true.
                                    System.IO.File.Copy(xuanzeshipinwenjia + "\\" + liushuihaol.Text + "mao1.JPG",
                                        shipinwenjiandizhi + "\\" + liushuihaol.Text + "mao1.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    System.IO.File.Copy(xuanzeshipinwenjia + "\\" + liushuihaol.Text + "mao2.JPG",
                                        shipinwenjiandizhi + "\\" + liushuihaol.Text + "mao2.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    System.IO.File.Copy(xuanzeshipinwenjia + "\\" + liushuihaol.Text + "mao3.JPG",
                                        shipinwenjiandizhi + "\\" + liushuihaol.Text + "mao3.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    System.IO.File.Copy(xuanzeshipinwenjia + "\\" + liushuihaol.Text + "mao4.JPG",
                                        shipinwenjiandizhi + "\\" + liushuihaol.Text + "mao4.JPG", true);
                                }
                                catch
                                {
                                }
                                // With maopiriqi "11", the folder also goes to imgToDB. The
                                // update/insert choice repeats the condition from the chengzhong
                                // write, testing linshiyucunliushui (the number kept before
                                // chanshengliushuihao) so that it follows the branch taken there.
                                if (Form1denglu.main.maopiriqi == "11")
                                {
                                    if (!linshiyucunliushui.Trim().Contains("预存") && yucun == false && lishipi == false)
                                    {
                                        Form1denglu.main.imgToDB(liushuihaol.Text, shipinwenjiandizhi, "mao", "update");
                                    }
                                    else
                                    {
                                        Form1denglu.main.imgToDB(liushuihaol.Text, shipinwenjiandizhi, "mao", "insert");
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            // Every maopi other than "mz" goes through the pi branch, including
                            // values that are neither "mz" nor "pz".
                            Form1denglu.main.maopibangfei = "pi";
                            try
                            {
                                string xuanzeshipinwenjia = Form1denglu.main.tupianduanfile + "\\linshi\\" +
                                liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                // 根据选择的文件名创建新的文件存储位置
                                string shipinwenjiandizhi = Form1denglu.main.tupianduanfile + "\\zhuapai\\" +
                                    liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));

                                try
                                {
                                    System.IO.File.Copy(xuanzeshipinwenjia + "\\" + liushuihaol.Text + "pi1.JPG",
                                        shipinwenjiandizhi + "\\" + liushuihaol.Text + "pi1.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    System.IO.File.Copy(xuanzeshipinwenjia + "\\" + liushuihaol.Text + "pi2.JPG",
                                        shipinwenjiandizhi + "\\" + liushuihaol.Text + "pi2.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    System.IO.File.Copy(xuanzeshipinwenjia + "\\" + liushuihaol.Text + "pi3.JPG",
                                        shipinwenjiandizhi + "\\" + liushuihaol.Text + "pi3.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    System.IO.File.Copy(xuanzeshipinwenjia + "\\" + liushuihaol.Text + "pi4.JPG",
                                        shipinwenjiandizhi + "\\" + liushuihaol.Text + "pi4.JPG", true);
                                }
                                catch
                                {
                                }
                                if (Form1denglu.main.maopiriqi == "11")
                                {
                                    if (!liushuihaol.Text.Trim().Contains("预存") && yucun == false && lishipi == false)
                                    {
                                        Form1denglu.main.imgToDB(liushuihaol.Text, shipinwenjiandizhi, "pi", "update");
                                    }
                                    else
                                    {
                                        Form1denglu.main.imgToDB(liushuihaol.Text, shipinwenjiandizhi, "pi", "insert");
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    } //照片
                    #region//skj
                    // With qiyongkoujia "11" and checkBox3 checked, a second chengzhong row
                    // follows the completed one. It holds only textBox1 as pizhong, with maozhong
                    // and jingzhong 0 and wancheng "2".
                    if (Form1denglu.main.qiyongkoujia == "11" && checkBox3.Checked == true)
                    {
                        string skj = "INSERT INTO chengzhong(" +
                                       "kahao,tiaoma,fajian1,fajian2,yunfeidaxie," +
                                      "tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei3,jiesuan" +
                                      ",yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang," +
                                      "maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,feiyong,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";

                        // chanshengliushuihao runs again, so the second row is stored under
                        // whatever number that call leaves in liushuihaol. The photo copy below
                        // uses that number too.
                        chanshengliushuihao();
                        // tihuolv fills the wancheng column of this row. "2" is the value the
                        // pending pz count (wancheng='2') looks for, so a later pz save for the
                        // same plate finds this row.
                        string tihuolv = "2";
                        skj = skj + "values('" + card + "','" + tiaomacode + "','0','0','" + Form1denglu.main.shijianqidian + "','" + tebieshu1 + "','" + tebieshu2 + "','" + chazhangliushui.Text.Trim() +
                            "','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + yucunliushui + "','" + jinxiaoneil.Text.Trim() + "','" + comboBox10.Text.Replace("'", "''") + "','" + comboBox7.Text.Replace("'", "''") + "','_',";
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            // Values follow the column list: three zeros for yuanfa, sunhao and
                            // lingkou2, then number, plate, pinming, danwei, '0' maozhong,
                            // pizhong, '0' jingzhong, an empty maozhongsibang and pizhongshijianl
                            // for both time columns. riqi is the current time plus two seconds, so
                            // it is later than the riqi written for the completed row just before.
                            skj = skj + "'0','0','0','" + liushuihaol.Text.Trim() + "','" + qicheName + "','" + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "',"
                           + "'0','" + double.Parse(textBox1.Text) + "','0','','"
                           + pizhongsibangl.Text + "','" + pizhongshijianl.Text.Trim() + "','" + pizhongshijianl.Text.Trim() + "','" + DateTime.Now.AddSeconds(2).ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','"
                            + textBox12.Text.Trim().Replace("'", "''") + "','0','0','" + comboBox1.Text.Trim().Replace("'", "''") + "','0','0','" + tihuolv + "','0','" + comboBox5.Text.Replace("'", "''") + "','0','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','零','" + textBox3.Text.Trim()
                             + "','" + Form1denglu.main.getzhibanliushui() + "'";
                        }
                        else
                        {
                            skj = skj + "'0','0','0','" + liushuihaol.Text.Trim() + "','" + qicheName + "','" + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "',"
                        + "'0','" + double.Parse(textBox1.Text) * 1000 + "','0','','"
                        + pizhongsibangl.Text + "','" + pizhongshijianl.Text.Trim() + "','" + pizhongshijianl.Text.Trim() + "','" + DateTime.Now.AddSeconds(2).ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','"
                        + textBox12.Text.Trim().Replace("'", "''") + "','0','0','" + comboBox1.Text.Trim().Replace("'", "''") + "','0','0','" + tihuolv + "','0','" + comboBox5.Text.Replace("'", "''") + "','0','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','零','" + textBox3.Text.Trim()
                        + "','" + Form1denglu.main.getzhibanliushui() + "'";
                        }
                        // The tail supplies feiyong '0' and the shared zidingliushui, diqu, quhao,
                        // gongsi, pizhongyichang and yichangxinxi values, then closes the values
                        // list.
                        skj = skj + ",'0','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "'," + "'" + pzyichang + "','" + ycxinxi + "')";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, skj);

                        #region//保存完发卡机
                        // buchongpaishe runs a second time, after the added row has been inserted.
                        buchongpaishe();
                        #endregion

                        if (Form1denglu.main.shipin == "1")
                        {
                            try
                            {
                                string xuanzeshipinwenjia = Form1denglu.main.tupianduanfile + "\\linshi\\" +
                                liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                string shipinwenjiandizhi = Form1denglu.main.tupianduanfile + "\\zhuapai\\" +
                                    liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));

                                try
                                {
                                    System.IO.File.Copy(xuanzeshipinwenjia + "\\" + liushuihaol.Text + "pi1.JPG",
                                        shipinwenjiandizhi + "\\" + liushuihaol.Text + "pi1.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    System.IO.File.Copy(xuanzeshipinwenjia + "\\" + liushuihaol.Text + "pi2.JPG",
                                        shipinwenjiandizhi + "\\" + liushuihaol.Text + "pi2.JPG", true);
                                }
                                catch
                                {
                                }
                                // pi3 and pi4 are copied only when lushu parses to a value above
                                // 2. A non-numeric lushu throws into the surrounding catch, which
                                // also skips the imgToDB call.
                                if (int.Parse(Form1denglu.main.lushu) > 2)
                                {
                                    try
                                    {
                                        System.IO.File.Copy(xuanzeshipinwenjia + "\\" + liushuihaol.Text + "pi3.JPG",
                                            shipinwenjiandizhi + "\\" + liushuihaol.Text + "pi3.JPG", true);
                                    }
                                    catch
                                    {
                                    }
                                    try
                                    {
                                        System.IO.File.Copy(xuanzeshipinwenjia + "\\" + liushuihaol.Text + "pi4.JPG",
                                            shipinwenjiandizhi + "\\" + liushuihaol.Text + "pi4.JPG", true);
                                    }
                                    catch
                                    {
                                    }
                                }
                                if (Form1denglu.main.maopiriqi == "11")
                                {
                                    Form1denglu.main.imgToDB(liushuihaol.Text, shipinwenjiandizhi, "pi", "insert");
                                }
                            }
                            catch
                            {
                            }

                        }

                    }
                    #endregion
                    //已完成
                }
                #endregion
                #region //待称
                else  //存车次号暂时数据库
                {
                    //重复称重，合并
                    try
                    {
                        // Pending path with an empty label23: maopi "mz" stores one side, "pz" the
                        // other, and any other maopi value stores nothing. Exceptions not caught
                        // further in are reported by the catch at the end of this branch.
                        if (maopi == "mz")
                        {
                            // Required fields are checked in a fixed order, and only the first
                            // empty one is reported. The save is then dropped, but the method
                            // still goes on to the yucunyichulu, checkBox2 and closing steps.
                            // guige, bei1, bei2 and bei3 are required only when both their qiyong
                            // flag and their bixu flag are "1".
                            if (comboBox2.Text.Trim().Length == 0 && Form1denglu.main.pinmingbixu == "1")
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
                            else
                            {
                                #region //将卡号保存
                                // A card number longer than four characters is passed to SaveCard
                                // when qiyongneidao is "55", "44" or "33".
                                if (lab_kahao.Text.Trim().Length > 4)
                                {
                                    if (Form1denglu.main.qiyongneidao == "55" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "33")
                                    {
                                        SaveCard(lab_kahao.Text);
                                    }
                                }
                                #endregion
                                // Same yunfeidaxie rule as the completing path, except that a
                                // yuanlaiyunfeidaxie with neither marker always gets "毛重", without
                                // checking maopi.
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
                                    DateTime shijianqidiantt = DateTime.Now.AddMinutes(-2);
                                    if (yuanlaiyunfeidaxie.Contains("毛重"))
                                    {
                                        Form1denglu.main.shijianqidian = "皮重" + shijianqidiantt.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                                    }
                                    else if (yuanlaiyunfeidaxie.Contains("皮重"))
                                    {
                                        Form1denglu.main.shijianqidian = "毛重" + shijianqidiantt.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                                    }
                                    else
                                    {
                                        Form1denglu.main.shijianqidian = "毛重" + shijianqidiantt.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                                    }
                                }
                                if (Form1denglu.main.shijianqidian.Length > 46)
                                {
                                    Form1denglu.main.shijianqidian = "零";
                                }

                                // Column list for a new pending mz row; the values appended below
                                // must follow it position by position.
                                string cunchusql = "INSERT INTO chengzhong(" +
                               "fajian3,kahao,tiaoma,fajian1,fajian2,beiyongjine,yunfeidaxie," +
                              "tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei3,jiesuan" +
                              ",yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang," +
                              "maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";
                                try
                                {
                                    //0毛重保存 1皮重保存
                                    if (maoi == 0)
                                    {
                                        // maoi 0 selects a fresh insert. The chongfu modes below
                                        // set maoi back to 0 and call this method again, so after
                                        // merging or deleting an older pending row the next pass
                                        // arrives here.
                                        chanshengliushuihao();
                                        // tihuolv becomes the wancheng value: "0" by default, or
                                        // "1" when textBox9 is positive and either (bei33 "1" or
                                        // kaiqishoufei not "0") with shoufeimoshi2 "2", or
                                        // qiyongdanjia and zongzhongshoufei both "1". The mz
                                        // duplicate lookups search for wancheng '0', so a row
                                        // saved with "1" is not found by them.
                                        string tihuolv = "0";
                                        //20100818添加收费计算
                                        if ((textBox9.Text.Trim().Length > 0 && double.Parse(textBox9.Text) > 0))
                                        {
                                            if ((System.Convert.ToString(Form1denglu.main.bei33) == "1" || Form1denglu.main.kaiqishoufei != "0"))
                                            {
                                                if (Form1denglu.main.shoufeimoshi2 == "2")
                                                {
                                                    tihuolv = "1";
                                                }
                                            }
                                            if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zongzhongshoufei == "1")
                                            {
                                                tihuolv = "1";
                                            }
                                        }
                                        // Values here run from fajian3 to jiesuan. pizhong and
                                        // jingzhong go in as '0', pizhongsibang as an empty
                                        // string, and maozhongshijianl fills both maozhongshijian
                                        // and pizhongshijian. daxie is "零".
                                        string xiugaigongneng = cunchusql +
                                              "values('" + Form1denglu.main.kouleduoshao + "','" + card + "','" + tiaomacode + "','" + bencicunshu + "','" + leijifahuo + "','" + chalv.ToString("f2") + "','" + Form1denglu.main.shijianqidian + "','" + tebieshu1 + "','" + tebieshu2 + "','" + chazhangliushui.Text.Trim() +
                                              "','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + yucunliushui + "','" + jinxiaoneil.Text.Trim() + "','" + comboBox10.Text.Replace("'", "''") + "','" + comboBox7.Text.Replace("'", "''") + "','_',";
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            // kg: yuanfa, sunhao and maozhong are stored unscaled,
                                            // lingkou is the textBox5 text and shizhong is '0'.
                                            xiugaigongneng = xiugaigongneng + "'" + double.Parse(textBox6.Text.Trim()) + "','" + double.Parse(textBox7.Text.Trim()) +
                                                "','" + lingkou2 +
                                                "','" + liushuihaol.Text.Trim() +
                                                "','" + qicheName +
                                                "','" + comboBox2.Text.Trim().Replace("'", "''") +
                                                "','" + comboBox3.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox8.Text) +
                                                "','0','0','" + maozhongsibangl.Text +
                                                "',''" + ",'" + maozhongshijianl.Text.Trim() + "','" + maozhongshijianl.Text.Trim() +
                                                "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                                                "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") +
                                                "','" + double.Parse(textBox9.Text) + "','" + tihuolv + "','" + zhongliang +
                                                "','" + shijikouliang + "','" + comboBox1.Text.Trim().Replace("'", "''") +
                                                "','" + textBox5.Text.Trim().Replace("'", "''") + "','0','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") +
                                                "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim()
                                                 + "','" + JinDaxie.ConvertSum(textBox9.Text)
                                                 + "','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "'," + "'" + pzyichang + "','" + ycxinxi + "')";
                                        }
                                        else
                                        {
                                            // Non-kg "相加": yuanfa, sunhao, maozhong, shijikouliang
                                            // and lingkou are multiplied by 1000. The other
                                            // gongshikouzhong branch is the same except that
                                            // lingkou keeps the textBox5 text.
                                            if (Form1denglu.main.gongshikouzhong == "相加")
                                            {
                                                xiugaigongneng = xiugaigongneng + "'" + double.Parse(textBox6.Text.Trim()) * 1000 + "','" + double.Parse(textBox7.Text.Trim()) * 1000 +
                                              "','" + lingkou2 +
                                              "','" + liushuihaol.Text.Trim() +
                                              "','" + qicheName +
                                              "','" + comboBox2.Text.Trim().Replace("'", "''") +
                                              "','" + comboBox3.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox8.Text) * 1000 +
                                              "','0','0','" + maozhongsibangl.Text +
                                              "',''" + ",'" + maozhongshijianl.Text.Trim() + "','" + maozhongshijianl.Text.Trim() +
                                              "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                                              "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") +
                                              "','" + double.Parse(textBox9.Text) + "','" + tihuolv + "','" + zhongliang +
                                              "','" + double.Parse(shijikouliang.Trim()) * 1000 + "','" + comboBox1.Text.Trim().Replace("'", "''") +
                                              "','" + double.Parse(textBox5.Text.Trim()) * 1000 + "','0','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") +
                                              "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim()
                                               + "','" + JinDaxie.ConvertSum(textBox9.Text) + "'" +
                                              ",'" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "'," + "'" + pzyichang + "','" + ycxinxi + "')";
                                            }
                                            else
                                            {
                                                xiugaigongneng = xiugaigongneng + "'" + double.Parse(textBox6.Text.Trim()) * 1000 + "','" + double.Parse(textBox7.Text.Trim()) * 1000 +
                                              "','" + lingkou2 +
                                              "','" + liushuihaol.Text.Trim() +
                                              "','" + qicheName +
                                              "','" + comboBox2.Text.Trim().Replace("'", "''") +
                                              "','" + comboBox3.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox8.Text) * 1000 +
                                              "','0','0','" + maozhongsibangl.Text +
                                              "',''" + ",'" + maozhongshijianl.Text.Trim() + "','" + maozhongshijianl.Text.Trim() +
                                              "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                                              "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") +
                                              "','" + double.Parse(textBox9.Text) + "','" + tihuolv + "','" + zhongliang +
                                              "','" + double.Parse(shijikouliang.Trim()) * 1000 + "','" + comboBox1.Text.Trim().Replace("'", "''") +
                                              "','" + textBox5.Text.Trim().Replace("'", "''") + "','0','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") +
                                              "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim()
                                               + "','" + JinDaxie.ConvertSum(textBox9.Text) + "'" +
                                              ",'" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "'," + "'" + pzyichang + "','" + ycxinxi + "')";
                                            }
                                        }
                                        // An exception here jumps to the catch after the chongfu
                                        // chain, which skips emp, buchongpaishe and the photos for
                                        // this pass.
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, xiugaigongneng);

                                        //保存以后暂时不允许修改
                                        textBox6.ReadOnly = true;
                                        // Inputs are locked right after this insert; the update
                                        // and delete modes do their own locking on their own
                                        // paths.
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
                                        comboBox7.Enabled = false;
                                        button4.Enabled = false;
                                        button5.Enabled = false;
                                        button4.BackColor = Color.Transparent;
                                        button5.BackColor = Color.Transparent;
                                        button6.Enabled = true;
                                        button6.BackColor = Color.PaleGreen;

                                    }
                                    else if (Form1denglu.main.chongfu == "2")//修改原数据库中数据
                                    {
                                        // chongfu "2": each pending mz row for the plate (wancheng
                                        // '0') gets the current barcode, tebieshu, tebiewenzi and
                                        // lingkou2 values and becomes wancheng '1'. maoi is then
                                        // cleared and the method calls itself, so the current
                                        // weighing is inserted as a new row.
                                        string chongfu = "UPDATE chengzhong set tiaoma='" + tiaomacode +
                          "',fajian1 = '" + bencicunshu + "',fajian2 = '" + leijifahuo + "'," +
                            "tebieshu1='" + tebieshu1 +
                              "',tebieshu2='" + tebieshu2 +
                              "',tebiewenzi='" + chazhangliushui.Text.Trim() +
     "',lingkou2='" + lingkou2 +
                              "',wancheng = '1' where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim().Replace("'", "''") + "' and wancheng = '0'";
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, chongfu);
                                        maoi = 0;
                                        // The nested call repeats the whole save with maoi 0,
                                        // including dialogs, the cumulative query and closing
                                        // steps. The return that follows stops this pass from
                                        // running its own emp update and closing steps again.
                                        baocunhanshu();
                                        return;

                                        comboBox7.Enabled = false;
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
                                        button4.BackColor = Color.Transparent;
                                        button5.BackColor = Color.Transparent;
                                        button6.Enabled = true;
                                        button6.BackColor = Color.PaleGreen;
                                    }
                                    else if (Form1denglu.main.chongfu == "3")//修改数据库中原数据
                                    {

                                        // chongfu "3": the existing pending row for the plate is
                                        // reused. Its liushuihao, zidingliushui and jinxiaoliushui
                                        // are loaded into the form, and the row is overwritten
                                        // with the current values instead of inserting a new one.
                                        string sqls = "select liushuihao,zidingliushui,jinxiaoliushui,tiaoma from chengzhong where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim().Replace("'", "''") + "' and wancheng = '0' ";

                                        try
                                        {
                                            System.Data.DataTable dannian = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqls);
                                            // With several pending rows each pass overwrites the
                                            // labels, so the last row returned is the one updated.
                                            // With none, the labels keep their current text and
                                            // the UPDATE matches by that text.
                                            foreach (System.Data.DataRow dariqi in dannian.Rows)
                                            {
                                                liushuihaol.Text = dariqi[0].ToString();
                                                zidingliushui.Text = dariqi[1].ToString();
                                                jinxiaoneil.Text = dariqi[2].ToString();
                                                if (Form1denglu.main.qiyongtiaoma == "1")
                                                {
                                                    tiaomacode = dariqi["tiaoma"].ToString();
                                                    // A stored tiaoma of "0" is rebuilt from
                                                    // tiaomaqianzhui, the date as yyMMdd, tiaomahouzhui,
                                                    // and the part of liushuihaol from the index kongge
                                                    // returns, with every " 0" removed and the result
                                                    // trimmed.
                                                    if (tiaomacode.Trim() == "0")
                                                    {
                                                        string cunzairiqi = liushuihaol.Text.Substring(kongge(liushuihaol.Text));
                                                        cunzairiqi = cunzairiqi.Replace(" 0", "");
                                                        tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + cunzairiqi.Trim();
                                                    }
                                                }
                                            }
                                            // yunfeidaxie here is "毛重" plus the current time minus
                                            // two minutes, not the shijianqidian text built above.
                                            string maozhongname = "毛重";
                                            string maozhongbeizhu = maozhongname + DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm:ss");
                                            // The SET list mirrors a fresh mz insert. pizhong,
                                            // jingzhong and shizhong are '0', pizhongsibang is
                                            // blank and maozhongshijianl fills both time columns.
                                            // The unit branches apply the same 1000 scaling as the
                                            // insert.
                                            string chongfu = "UPDATE chengzhong set beiyongjine='" + chalv.ToString("f2") +
                            "',tiaoma='" + tiaomacode +
                                                "',fajian1 = '" + bencicunshu + "',fajian2 = '" + leijifahuo + "'," +
                            "yunfeidaxie='" + maozhongbeizhu +
                                "',tebieshu1='" + tebieshu1 + "'," +
                                                "tebieshu2='" + tebieshu2 +
                                                "',shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd") +
                            "',yucunliushui='" + yucunliushui +
                                "',leixing='" + comboBox10.Text.Replace("'", "''") +
                                "',bei3='" + comboBox7.Text.Replace("'", "''") +
                                                "',jiesuan='_',zidingliushui ='" + zidingliushui.Text + "'," +
                                  "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                                  "pizhongyichang = '" + pzyichang + "',yichangxinxi = '" + ycxinxi + "',";
                                            if (Form1denglu.main.kgdun == "kg")
                                            {
                                                chongfu = chongfu + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) + "',sunhao= '" + double.Parse(textBox7.Text.Trim()) +
                                             "',lingkou2='" + lingkou2 +
                                              "',fahuoyuan = '" + Form1denglu.main.getzhibanliushui() + "',zhenghao='" + textBox3.Text.Trim().Replace("'", "''") + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "'," +
                                             "fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "'," +
                                             "jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "'," +
                                             "pinming='" + comboBox2.Text.Trim().Replace("'", "''") +
                                             "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "'," +
                                             "maozhong='" + double.Parse(textBox8.Text) +
                                      "',pizhong='0',jingzhong='0',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang=' ',maozhongshijian='" + maozhongshijianl.Text.Trim() + "'," +
                                      "pizhongshijian='" + maozhongshijianl.Text.Trim() + "'," +
                                      "riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," +
                                             "daxie=' ',feiyong='" + double.Parse(textBox9.Text) + "'," +
                                            "zhongliang='" + zhongliang + "',shijikouliang='" + shijikouliang + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "'," +
                                            "shizhong='0',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',feiyong2='" + double.Parse(label39.Text.Trim()) +
                                            "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "' where liushuihao='" + liushuihaol.Text.Trim() + "'";
                                            }
                                            else
                                            {
                                                if (Form1denglu.main.gongshikouzhong == "相加")
                                                {
                                                    chongfu = chongfu + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000 + "',sunhao= '" + double.Parse(textBox7.Text.Trim()) * 1000 +
                                                 "',lingkou2='" + lingkou2 +
                                                  "',fahuoyuan = '" + Form1denglu.main.getzhibanliushui() + "',zhenghao='" + textBox3.Text.Trim().Replace("'", "''") + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "'," +
                                                 "fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "'," +
                                                 "jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "'," +
                                                 "pinming='" + comboBox2.Text.Trim().Replace("'", "''") +
                                                 "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "'," +
                                                 "maozhong='" + double.Parse(textBox8.Text) * 1000 +
                                          "',pizhong='0',jingzhong='0',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang=' ',maozhongshijian='" + maozhongshijianl.Text.Trim() + "'," +
                                      "pizhongshijian='" + maozhongshijianl.Text.Trim() +
                                          "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," +
                                                 "daxie=' ',feiyong='" + double.Parse(textBox9.Text) + "'," +
                                                "zhongliang='" + zhongliang + "',shijikouliang='" + double.Parse(shijikouliang.Trim()) * 1000 + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + double.Parse(textBox5.Text.Trim()) * 1000 + "'," +
                                                "shizhong='0',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") +
                                                "',feiyong2='" + double.Parse(label39.Text.Trim()) + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "' where liushuihao='" + liushuihaol.Text.Trim() + "'";
                                                }
                                                else
                                                {
                                                    chongfu = chongfu + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000 + "',sunhao= '" + double.Parse(textBox7.Text.Trim()) * 1000 +
                                             "',lingkou2='" + lingkou2 +
                                              "',fahuoyuan = '" + Form1denglu.main.getzhibanliushui() + "',zhenghao='" + textBox3.Text.Trim().Replace("'", "''") + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "'," +
                                             "fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "'," +
                                             "jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "'," +
                                             "pinming='" + comboBox2.Text.Trim().Replace("'", "''") +
                                             "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "'," +
                                             "maozhong='" + double.Parse(textBox8.Text) * 1000 +
                                      "',pizhong='0',jingzhong='0',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang=' ',maozhongshijian='" + maozhongshijianl.Text.Trim() + "'," +
                                      "pizhongshijian='" + maozhongshijianl.Text.Trim() +
                                      "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," +
                                             "daxie=' ',feiyong='" + double.Parse(textBox9.Text) + "'," +
                                            "zhongliang='" + zhongliang + "',shijikouliang='" + double.Parse(shijikouliang.Trim()) * 1000 + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "'," +
                                            "shizhong='0',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',feiyong2='" + double.Parse(label39.Text.Trim()) +
                                            "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "' where liushuihao='" + liushuihaol.Text.Trim() + "'";
                                                }
                                            }
                                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, chongfu);
                                        }
                                        catch (Exception ex)
                                        {
                                            // An update failure is reported, but photo capture,
                                            // the maopibangfei flag and the locking still follow.
                                            System.Windows.Forms.MessageBox.Show(ex.Message, "保存失败!");
                                        }
                                        // zhuatupian gets the side "mao", the number, the plate,
                                        // textBox1 and a second number. That second number is
                                        // zidingliushui when liushuiguize is "dangri" and
                                        // jinxiaoneil otherwise.
                                        if (Form1denglu.main.liushuiguize == "dangri")
                                        {
                                            Form1denglu.main.zhuatupian("mao", liushuihaol.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, zidingliushui.Text.Trim());
                                        }
                                        else
                                        {
                                            Form1denglu.main.zhuatupian("mao", liushuihaol.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, jinxiaoneil.Text);
                                        }


                                        Form1denglu.main.maopibangfei = "mao";

                                        comboBox7.Enabled = false;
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
                                        button4.Enabled = false;
                                        button5.Enabled = false;
                                        button4.BackColor = Color.Transparent;
                                        button5.BackColor = Color.Transparent;
                                        button6.Enabled = true;
                                        button6.BackColor = Color.PaleGreen;

                                    }
                                    else if (Form1denglu.main.chongfu == "1")//数据库中数据删除
                                    {
                                        // chongfu "1": the plate's pending mz rows are deleted,
                                        // maoi is cleared and the method is entered again, so the
                                        // current weighing is inserted as a new row. The return
                                        // then skips the rest of this pass.
                                        string chongfu = "DELETE FROM chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng='0'";
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, chongfu);
                                        maoi = 0;
                                        baocunhanshu();
                                        return;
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
                                        button4.Enabled = false;
                                        button5.Enabled = false;
                                        button4.BackColor = Color.Transparent;
                                        button5.BackColor = Color.Transparent;
                                        button6.Enabled = true;
                                        button6.BackColor = Color.PaleGreen;
                                        comboBox7.Enabled = false;
                                    }
                                    else if (Form1denglu.main.chongfu == "4")
                                    {
                                        // chongfu "4" refuses the save. The message names the
                                        // plate, maozhongname and label29, the caption shows
                                        // label31, and the return leaves before emp and the
                                        // closing steps.
                                        System.Windows.Forms.MessageBox.Show(chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.maozhongname + ":" + label29.Text + " 已经存在！请先查询处理以前的过磅记录再过磅! ", "保存失败! 上次过磅时间:" + label31.Text);
                                        return;
                                    }
                                    #region //存储点多功能表中的字段========
                                    // Reached after the maoi 0 insert and after chongfu "3". It is
                                    // also reached when maoi is nonzero and chongfu matches none
                                    // of the handled values, in which case no chengzhong row was
                                    // written. taoda is "0" for this side, while the pz side sets
                                    // "2".
                                    Form1denglu.main.taoda = "0";

                                    // As in the completing path, emp gets dayincishu plus one and
                                    // a copy of the current values. This statement has no WHERE
                                    // clause either.
                                    double daying = dayincishu + 1;
                                    string chuchugongnengs = "UPDATE emp set tiaoma='" + tiaomacode +
                                      "',tebieshu1='" + tebieshu1 +
                                      "',tebieshu2='" + tebieshu2 +
                                      "',shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd") +
                                      "',jinxiaoliushui='" + jinxiaoneil.Text.Trim() +
                                      "',leixing='" + comboBox10.Text.Replace("'", "''") +
                                      "',bei3='" + comboBox7.Text.Replace("'", "''") +
                                                        "',jiesuan=' ',";
                                    if (hetongyue == 0)
                                    {
                                        chuchugongnengs = chuchugongnengs + "hetongyue=' ',";
                                    }
                                    else
                                    {
                                        chuchugongnengs = chuchugongnengs + "hetongyue='" + hetongyue.ToString() +
                                     "',";
                                    }
                                    chuchugongnengs = chuchugongnengs + "bangfeiname='" + Form1denglu.main.bangfeiname +
                                     "',danweiname='" + Form1denglu.main.danweiname +
                                     "',dianhua='" + Form1denglu.main.dianhua +
                                     "',dibuwenzi='" + Form1denglu.main.dibuwenzi +
                                     "',jianbang='" + Form1denglu.main.jianbang +
                                     "',baoguan='" + Form1denglu.main.baoguan +
                                     "',siji='" + Form1denglu.main.siji +
                                     "',yilian='" + Form1denglu.main.yilian +
                                     "',erlian='" + Form1denglu.main.erlian +
                                     "',sanlian='" + Form1denglu.main.sanlian +
                                     "',silian='" + Form1denglu.main.silian +
                                     "',wulian='" + Form1denglu.main.wulian + "',";
                                    if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                                    {
                                        chuchugongnengs = chuchugongnengs + "kouliangname = '" + comboBox1.Text.Replace("'", "''") + "',";
                                    }
                                    else
                                    {
                                        chuchugongnengs = chuchugongnengs + "kouliangname = '" + Form1denglu.main.kouliangname + "',";
                                    }
                                    // Same blank-for-zero rules as the completing path, inside one
                                    // try with an empty catch.
                                    try
                                    {
                                        if (bencicunshu == 0)
                                        {
                                            chuchugongnengs = chuchugongnengs + "fajian1=' ',";
                                        }
                                        else
                                        {
                                            chuchugongnengs = chuchugongnengs + "fajian1='" + bencicunshu.ToString() + "',";
                                        }
                                        if (leijifahuo == 0)
                                        {
                                            chuchugongnengs = chuchugongnengs + "fajian2=' ',";
                                        }
                                        else
                                        {
                                            chuchugongnengs = chuchugongnengs + "fajian2='" + leijifahuo.ToString() + "',";
                                        }
                                        if (shijikouliang == "0")
                                        {
                                            chuchugongnengs = chuchugongnengs + "shijikouliang=' ',";
                                        }
                                        else
                                        {
                                            chuchugongnengs = chuchugongnengs + "shijikouliang='" + shijikouliang + "',";
                                        }
                                        if (textBox6.Text.Trim().Length != 0 && textBox6.Text.Trim() != "0")
                                        {
                                            chuchugongnengs = chuchugongnengs + "yuanfa='" + textBox6.Text.Replace("'", "''") + "',";
                                        }
                                        else
                                        {
                                            chuchugongnengs = chuchugongnengs + "yuanfa=' ',";
                                        }
                                        if (textBox7.Text.Trim().Length != 0 && textBox7.Text.Trim() != "0")
                                        {
                                            chuchugongnengs = chuchugongnengs + "sunhao='" + textBox7.Text.Replace("'", "''") + "',";
                                        }
                                        else
                                        {
                                            chuchugongnengs = chuchugongnengs + "sunhao=' ',";
                                        }
                                        if (textBox2.Text.Trim().Length != 0 && textBox2.Text.Trim() != "0")
                                        {
                                            chuchugongnengs = chuchugongnengs + "lingkou2='" + textBox2.Text.Replace("'", "''") + "',";
                                        }
                                        else
                                        {
                                            chuchugongnengs = chuchugongnengs + "lingkou2=' ',";
                                        }
                                        if (textBox8.Text.Trim().Length != 0 && textBox8.Text.Trim() != "0")
                                        {
                                            chuchugongnengs = chuchugongnengs + "maozhong='" + textBox8.Text.Replace("'", "''") + "',";
                                        }
                                        else
                                        {
                                            chuchugongnengs = chuchugongnengs + "maozhong=' ',";
                                        }
                                        if (textBox12.Text.Trim().Length != 0 && textBox12.Text.Trim() != "0")
                                        {
                                            chuchugongnengs = chuchugongnengs + "fangliang='" + textBox12.Text.Replace("'", "''") + "',";
                                        }
                                        else
                                        {
                                            chuchugongnengs = chuchugongnengs + "fangliang=' ',";
                                        }
                                        if (yucunliushui.Length > 2 && Form1denglu.main.erhao == "44")
                                        {
                                            chuchugongnengs = chuchugongnengs + "jinedaxie=' ',feiyong=' ',danjia=' ',feiyong2=' ',";
                                        }
                                        else
                                        {
                                            if (textBox9.Text.Trim().Length != 0 && textBox9.Text.Trim() != "0")
                                            {
                                                chuchugongnengs = chuchugongnengs + "jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',feiyong='" + textBox9.Text.Replace("'", "''") + "',";
                                            }
                                            else
                                            {
                                                chuchugongnengs = chuchugongnengs + "jinedaxie=' ',feiyong=' ',";
                                            }
                                            if (textBox4.Text.Trim().Length != 0 && textBox4.Text.Trim() != "0")
                                            {
                                                chuchugongnengs = chuchugongnengs + "danjia='" + textBox4.Text.Replace("'", "''") + "',";
                                            }
                                            else
                                            {
                                                chuchugongnengs = chuchugongnengs + "danjia=' ',";
                                            }
                                            if (label39.Text.Trim().Length != 0 && label39.Text.Trim() != "0")
                                            {
                                                chuchugongnengs = chuchugongnengs + "feiyong2='" + label39.Text.Trim() + "',";
                                            }
                                            else
                                            {
                                                chuchugongnengs = chuchugongnengs + "feiyong2=' ',";
                                            }
                                        }
                                        if (label23.Text.Trim().Length != 0 && label23.Text.Trim() != "0")
                                        {
                                            chuchugongnengs = chuchugongnengs + "jingzhong='" + label23.Text + "',daxie='" + label25.Text.Trim() + "',";
                                        }
                                        else
                                        {
                                            chuchugongnengs = chuchugongnengs + "jingzhong=' ',daxie=' ',";
                                        }
                                        if (label38.Text.Trim().Length != 0 && label38.Text.Trim() != "0")
                                        {
                                            chuchugongnengs = chuchugongnengs + "shizhong='" + label38.Text + "',";
                                        }
                                        else
                                        {
                                            chuchugongnengs = chuchugongnengs + "shizhong=' ',";
                                        }
                                        if (textBox5.Text.Trim().Length != 0 && textBox5.Text.Trim() != "0")
                                        {
                                            chuchugongnengs = chuchugongnengs + "lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',";
                                        }
                                        else
                                        {
                                            chuchugongnengs = chuchugongnengs + "lingkou=' ',";
                                        }
                                        if (textBox1.Text.Trim().Length != 0 && textBox1.Text.Trim() != "0")
                                        {
                                            chuchugongnengs = chuchugongnengs + "pizhong='" + textBox1.Text.Replace("'", "''") + "',";
                                        }
                                        else
                                        {
                                            chuchugongnengs = chuchugongnengs + "pizhong=' ',";
                                        }
                                    }
                                    catch { }

                                    if (Form1denglu.main.liushuiguize == "chazhang")
                                    {
                                        chuchugongnengs = chuchugongnengs + "noduan='No:',nochang = ' ',liushuihao='" + chazhangliushui.Text.Trim() + "'," +
                                         "zidingliushui ='" + zidingliushui.Text + "'," +
                                         "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                                         "yichangxinxi = '" + ycxinxi + "',";
                                    }
                                    else if (Form1denglu.main.suodingmaopi == "0")
                                    {

                                        if (Form1denglu.main.liushuiyangshi == "0")
                                        {
                                            if (Form1denglu.main.liushuiguize == "riqi")
                                            {
                                                chuchugongnengs = chuchugongnengs + "noduan='No:',nochang = ' ',liushuihao='" + liushuihaol.Text.Substring(kongge(liushuihaol.Text)) + "'," +
                                                     "zidingliushui ='" + zidingliushui.Text + "'," +
                                                     "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                                                     "yichangxinxi = '" + ycxinxi + "',";
                                            }
                                            else
                                            {
                                                chuchugongnengs = chuchugongnengs + "noduan='No:',nochang = ' ',liushuihao='" + zidingliushui.Text.Substring(kongge(zidingliushui.Text)) + "'," +
                                           "zidingliushui ='" + zidingliushui.Text + "'," +
                                           "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                                           "yichangxinxi = '" + ycxinxi + "',";
                                            }
                                        }
                                        else
                                        {
                                            if (Form1denglu.main.liushuiguize == "riqi")
                                            {
                                                chuchugongnengs = chuchugongnengs + "noduan=' ',nochang = 'No:',liushuihao='" + liushuihaol.Text + "'," +
                                                     "zidingliushui ='" + zidingliushui.Text + "'," +
                                                     "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                                                     "yichangxinxi = '" + ycxinxi + "',";
                                            }
                                            else
                                            {
                                                chuchugongnengs = chuchugongnengs + "noduan=' ',nochang = 'No:',liushuihao='" + zidingliushui.Text + "'," +
                                          "zidingliushui ='" + zidingliushui.Text + "'," +
                                          "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                                          "yichangxinxi = '" + ycxinxi + "',";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.liushuiyangshi == "1")
                                        {
                                            chuchugongnengs = chuchugongnengs + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "'," +
                                             "zidingliushui ='" + zidingliushui.Text + "'," +
                                             "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                                             "yichangxinxi = '" + ycxinxi + "',";
                                        }
                                        else if (Form1denglu.main.liushuiyangshi == "3")
                                        {
                                            chuchugongnengs = chuchugongnengs + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "'," +
                                             "zidingliushui ='" + zidingliushui.Text + "'," +
                                             "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                                            "yichangxinxi = '" + ycxinxi + "',";
                                        }
                                        else
                                        {
                                            chuchugongnengs = chuchugongnengs + "noduan='No:',nochang = ' ',liushuihao='" + jinxiaoneil.Text + "'," +
                                            "zidingliushui ='" + zidingliushui.Text + "'," +
                                            "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                                            "yichangxinxi = '" + ycxinxi + "',";
                                        }
                                    }
                                    // Unlike the completing path, pizhongsibang and pizhongshijian
                                    // are blanked here, and the leiji totals are not written.
                                    chuchugongnengs = chuchugongnengs + "zhefangxishu='" + textBox11.Text.Replace("'", "''") +
                                                            "',dayincishu='" + daying +
                                                            "',kgdun='" + Form1denglu.main.kgdun +
                                                              "',chehao='" + qicheName +
                                 "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") +
                                 "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") +
                                 "',bilishoufei='" + dangqianbili +
                                 "',maozhongsibang='" + maozhongsibangl.Text +
                                 "',pizhongsibang=' ',maozhongshijian='" + maozhongshijianl.Text +
                                "',pizhongshijian=' ',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                                 "',zhongliang='" + zhongliang + "',lingkoupinming='" + comboBox1.Text.Replace("'", "''") + "'";

                                    // chuchangshijian and ruchangshijian are chosen as in the
                                    // completing path. With the pizhongshijianl label empty,
                                    // ruchangshijian takes maozhongshijianl and chuchangshijian is
                                    // a space.
                                    try
                                    {
                                        if (maozhongshijianl.Text.Trim().Length == 0)
                                        {
                                            chuchugongnengs = chuchugongnengs + ",chuchangshijian=' ',ruchangshijian='" + pizhongshijianl.Text + "'";
                                        }
                                        else if (pizhongshijianl.Text.Trim().Length == 0)
                                        {
                                            chuchugongnengs = chuchugongnengs + ",chuchangshijian=' ',ruchangshijian='" + maozhongshijianl.Text + "'";
                                        }
                                        else
                                        {
                                            DateTime maot = System.DateTime.Parse(maozhongshijianl.Text.Trim());
                                            DateTime pit = System.DateTime.Parse(pizhongshijianl.Text.Trim());
                                            if (maot > pit)
                                            {
                                                chuchugongnengs = chuchugongnengs + ",chuchangshijian='" + maozhongshijianl.Text.Trim() +
                                                 "',ruchangshijian='" + pizhongshijianl.Text.Trim() + "'";
                                            }
                                            else
                                            {
                                                chuchugongnengs = chuchugongnengs + ",chuchangshijian='" + pizhongshijianl.Text.Trim() +
                                                 "',ruchangshijian='" + maozhongshijianl.Text.Trim() + "'";
                                            }
                                        }
                                    }
                                    catch { }
                                    chuchugongnengs = chuchugongnengs + ",bei1='" + comboBox5.Text.Replace("'", "''") +
                                    "',bei2='" + comboBox6.Text.Replace("'", "''") +
                                    "',guige='" + comboBox4.Text.Trim().Replace("'", "''") +
                                    "'";
                                    try
                                    {

                                        // textBox3 is moved in maozhs only after the emp write
                                        // succeeds. Remove before Add keeps repeated saves for the
                                        // same text from adding extra copies, and a failure in any
                                        // of these calls is swallowed by the empty catch.
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, chuchugongnengs);
                                        Form1denglu.main.maozhs.Remove(textBox3.Text.Trim());
                                        Form1denglu.main.maozhs.Add(textBox3.Text.Trim());
                                    }
                                    catch (Exception e13)
                                    {

                                    }
                                    #endregion
                                    #region //保存完发卡机
                                    // buchongpaishe runs for the mz pending save whether or not
                                    // the emp write above succeeded.
                                    buchongpaishe();
                                    #endregion

                                    Form1denglu.main.maopibangfei = "mao";
                                    if (Form1denglu.main.shipin == "1")
                                    {

                                        try
                                        {

                                            // The zhuapai folder is cleared of this number's mao1
                                            // to mao4 before fresh copies come from linshi, so
                                            // files that no longer exist in linshi do not survive
                                            // from an earlier save. A failed delete jumps to the
                                            // outer empty catch and skips the copies.
                                            string xuanzeshipinwenjia = Form1denglu.main.tupianduanfile + "\\zhuapai\\" +
                                                liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                            string linshishipinwenjiandizhi = Form1denglu.main.tupianduanfile + "\\linshi\\" +
                                               liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                            string tupian1 = xuanzeshipinwenjia + "\\" + liushuihaol.Text.Trim() + "mao1.JPG";
                                            string tupian2 = xuanzeshipinwenjia + "\\" + liushuihaol.Text.Trim() + "mao2.JPG";
                                            string tupian3 = xuanzeshipinwenjia + "\\" + liushuihaol.Text.Trim() + "mao3.JPG";
                                            string tupian4 = xuanzeshipinwenjia + "\\" + liushuihaol.Text.Trim() + "mao4.JPG";
                                            if (System.IO.File.Exists(tupian1))
                                            {
                                                System.IO.File.Delete(tupian1);
                                            }
                                            if (System.IO.File.Exists(tupian2))
                                            {
                                                System.IO.File.Delete(tupian2);
                                            }
                                            if (System.IO.File.Exists(tupian3))
                                            {
                                                System.IO.File.Delete(tupian3);
                                            }
                                            if (System.IO.File.Exists(tupian4))
                                            {
                                                System.IO.File.Delete(tupian4);
                                            }
                                            try
                                            {
                                                try
                                                {
                                                    System.IO.File.Copy(linshishipinwenjiandizhi + "\\" + liushuihaol.Text + "mao1.JPG",
                                                        xuanzeshipinwenjia + "\\" + liushuihaol.Text + "mao1.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    System.IO.File.Copy(linshishipinwenjiandizhi + "\\" + liushuihaol.Text + "mao2.JPG",
                                                        xuanzeshipinwenjia + "\\" + liushuihaol.Text + "mao2.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    System.IO.File.Copy(linshishipinwenjiandizhi + "\\" + liushuihaol.Text + "mao3.JPG",
                                                       xuanzeshipinwenjia + "\\" + liushuihaol.Text + "mao3.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    System.IO.File.Copy(linshishipinwenjiandizhi + "\\" + liushuihaol.Text + "mao4.JPG",
                                                      xuanzeshipinwenjia + "\\" + liushuihaol.Text + "mao4.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                // On this side imgToDB always receives "insert" when
                                                // maopiriqi is "11".
                                                if (Form1denglu.main.maopiriqi == "11")
                                                {
                                                    Form1denglu.main.imgToDB(liushuihaol.Text, xuanzeshipinwenjia, "mao", "insert");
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
                                }
                                catch (Exception ex)
                                {
                                    System.Windows.Forms.MessageBox.Show(ex.Message, "保存失败!");
                                }
                                // zidongzhuangtai runs after any mz pending attempt that passed
                                // validation, including one whose write failed into the catch
                                // above.
                                zidongzhuangtai();
                            }
                        }
                        else if (maopi == "pz")
                        {

                            #region //将卡号保存
                            // pz: card saving follows the mz rule, and the yunfeidaxie text below
                            // differs only in its default. A yuanlaiyunfeidaxie with neither
                            // marker gets "皮重".
                            if (lab_kahao.Text.Trim().Length > 4)
                            {
                                if (Form1denglu.main.qiyongneidao == "55" || Form1denglu.main.qiyongneidao == "44" || Form1denglu.main.qiyongneidao == "33")
                                {
                                    SaveCard(lab_kahao.Text);
                                }
                            }
                            #endregion
                            #region//皮重存储
                            // taoda is set to "2" before any check, so it stays "2" even when the
                            // save is refused further down.
                            Form1denglu.main.taoda = "2";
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
                                DateTime shijianqidiantt = DateTime.Now.AddMinutes(-2);
                                if (yuanlaiyunfeidaxie.Contains("毛重"))
                                {
                                    Form1denglu.main.shijianqidian = "皮重" + shijianqidiantt.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                                }
                                else if (yuanlaiyunfeidaxie.Contains("皮重"))
                                {
                                    Form1denglu.main.shijianqidian = "毛重" + shijianqidiantt.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                                }
                                else
                                {
                                    Form1denglu.main.shijianqidian = "皮重" + shijianqidiantt.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                                }
                            }
                            if (Form1denglu.main.shijianqidian.Length > 46)
                            {
                                Form1denglu.main.shijianqidian = "零";
                            }


                            
                            // Counts the plate's pending rows with wancheng '2'. Zero means there
                            // is no earlier row to merge, so the chechehao store is checked; a
                            // nonzero count hands control to the chongfu modes. The scalar result
                            // goes through ToString and int.Parse.
                            string jiancha = "select count(*) from chengzhong where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim().Replace("'", "''") + "' and wancheng='2' ";
                            int isyuzhuang = int.Parse(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, jiancha).ToString());
                            if (isyuzhuang == 0)
                            {
                                string queryyucun = "select liushuihao,pizhong,pizhongshijian from chechehao where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim().Replace("'", "''") + "'";
                                string yuczhongneilushui = "";
                                string yucunshijian = "";
                                double yucunzhongchi = 0;
                                System.Data.DataTable ychh = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, queryyucun);
                                foreach (System.Data.DataRow ychhang in ychh.Rows)
                                {
                                    yuczhongneilushui = ychhang["liushuihao"].ToString();
                                    yucunzhongchi = System.Convert.ToDouble(ychhang["pizhong"].ToString());
                                    yucunshijian = ychhang["pizhongshijian"].ToString();

                                }
                                // A stored number is used only when it is non-empty and does not
                                // contain "车辆". Otherwise the current weighing is inserted as a
                                // new pending row.
                                if (!(yuczhongneilushui.Trim().Length == 0 || yuczhongneilushui.Contains("车辆")))//有记录
                                {
                                    // a5tracker starts as "1", so unless yucuntishi writes another
                                    // value through the ref argument, the stored record is
                                    // accepted.
                                    string a5tracker = "1";
                                    // The stored pizhong is divided by 1000 for the dialog when
                                    // kgdun is "吨", so 15000 appears as 15. Only the value shown
                                    // changes.
                                    if (Form1denglu.main.kgdun == "吨")
                                    {
                                        yucunzhongchi = yucunzhongchi / 1000;
                                    }
                                    yucuntishi yuc = new yucuntishi(chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, yucunzhongchi.ToString(), yucunshijian);
                                    yuc.ShowDialog(this, ref a5tracker);
                                    if (a5tracker == "1")
                                    {
                                        // Accepting copies the stored number into liushuihaol,
                                        // zidingliushui and jinxiaoneil, so photos, emp and the
                                        // closing steps all use it. No chengzhong row is inserted
                                        // on this path; only chechehao is updated.
                                        liushuihaol.Text = yuczhongneilushui;
                                        zidingliushui.Text = yuczhongneilushui;
                                        jinxiaoneil.Text = yuczhongneilushui;
                                        if (Form1denglu.main.liushuiguize == "dangri")
                                        {
                                            Form1denglu.main.zhuatupian("pi", liushuihaol.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, zidingliushui.Text.Trim());
                                        }
                                        else
                                        {
                                            Form1denglu.main.zhuatupian("pi", liushuihaol.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, jinxiaoneil.Text);
                                        }
                                        Form1denglu.main.maopibangfei = "pi";
                                        // The chechehao row found above gets the current combo
                                        // values, the diqu and gongsi settings, the new pizhong,
                                        // main.name as operator and the current time. It is
                                        // matched by its liushuihao.
                                        string gengxinchechehao = "UPDATE chechehao set diqu = '" + Form1denglu.main.diqu + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                                          "pinming='" + comboBox2.Text.Trim().Replace("'", "''") +
                                          "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") +
                                          "',guige='" + comboBox4.Text.Trim().Replace("'", "''") +
                                          "',bei1='" + comboBox5.Text.Trim().Replace("'", "''") +
                                          "',bei2='" + comboBox6.Text.Trim().Replace("'", "''") +
                                          "',bei3='" + comboBox7.Text.Trim().Replace("'", "''") +
                                          "',";
                                        // pizhong is stored as typed for kg and multiplied by 1000
                                        // otherwise, so "15.2" becomes 15200.
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            gengxinchechehao = gengxinchechehao + "pizhong='" + double.Parse(textBox1.Text.Trim()) +
                                  "',";
                                        }
                                        else
                                        {
                                            gengxinchechehao = gengxinchechehao + "pizhong='" + double.Parse(textBox1.Text.Trim()) * 1000 +
                                                "',";
                                        }

                                        gengxinchechehao = gengxinchechehao + "pizhongsibang='" + Form1denglu.main.name +
                                                "',pizhongshijian='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' ";
                                        gengxinchechehao = gengxinchechehao + " where liushuihao='" + yuczhongneilushui + "'";
                                        try
                                        {
                                            // The update, buchongpaishe, locking and photo copy
                                            // share one try with an empty catch. A failure at any
                                            // step silently skips the rest of them, but
                                            // zidongzhuangtai after the try still runs.
                                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, gengxinchechehao);
                                            #region//保存完发卡机
                                            buchongpaishe();
                                            #endregion
                                            //保存以后暂时不允许修改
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
                                            button4.BackColor = Color.Transparent;
                                            button5.BackColor = Color.Transparent;
                                            button6.Enabled = true;
                                            button6.BackColor = Color.PaleGreen;
                                            if (Form1denglu.main.shipin == "1")
                                            {

                                                // Photos for the adopted number go into zhuapai: old
                                                // pi1 to pi4 are deleted, fresh ones are copied from
                                                // linshi, and imgToDB gets "insert" when maopiriqi
                                                // is "11". The deletes are outside the inner try, so
                                                // a failed delete skips the copying.
                                                string xuanzeshipinwenjia = Form1denglu.main.tupianduanfile + "\\zhuapai\\" +
                                                liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                                string tupian1 = xuanzeshipinwenjia + "\\" + liushuihaol.Text.Trim() + "pi1.JPG";
                                                string tupian2 = xuanzeshipinwenjia + "\\" + liushuihaol.Text.Trim() + "pi2.JPG";
                                                string tupian3 = xuanzeshipinwenjia + "\\" + liushuihaol.Text.Trim() + "pi3.JPG";
                                                string tupian4 = xuanzeshipinwenjia + "\\" + liushuihaol.Text.Trim() + "pi4.JPG";
                                                if (System.IO.File.Exists(tupian1))
                                                {
                                                    System.IO.File.Delete(tupian1);
                                                }
                                                if (System.IO.File.Exists(tupian2))
                                                {
                                                    System.IO.File.Delete(tupian2);
                                                }
                                                if (System.IO.File.Exists(tupian3))
                                                {
                                                    System.IO.File.Delete(tupian3);
                                                }
                                                if (System.IO.File.Exists(tupian4))
                                                {
                                                    System.IO.File.Delete(tupian4);
                                                }
                                                try
                                                {
                                                    string linshishipinwenjiandizhi = Form1denglu.main.tupianduanfile + "\\linshi\\" +
                                                   liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                                    try
                                                    {
                                                        System.IO.File.Copy(linshishipinwenjiandizhi + "\\" + liushuihaol.Text + "pi1.JPG",
                                                            xuanzeshipinwenjia + "\\" + liushuihaol.Text + "pi1.JPG", true);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    try
                                                    {
                                                        System.IO.File.Copy(linshishipinwenjiandizhi + "\\" + liushuihaol.Text + "pi2.JPG",
                                                            xuanzeshipinwenjia + "\\" + liushuihaol.Text + "pi2.JPG", true);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    try
                                                    {
                                                        System.IO.File.Copy(linshishipinwenjiandizhi + "\\" + liushuihaol.Text + "pi3.JPG",
                                                           xuanzeshipinwenjia + "\\" + liushuihaol.Text + "pi3.JPG", true);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    try
                                                    {
                                                        System.IO.File.Copy(linshishipinwenjiandizhi + "\\" + liushuihaol.Text + "pi4.JPG",
                                                          xuanzeshipinwenjia + "\\" + liushuihaol.Text + "pi4.JPG", true);
                                                    }
                                                    catch
                                                    {
                                                    }
                                                    if (Form1denglu.main.maopiriqi == "11")
                                                    {
                                                        Form1denglu.main.imgToDB(liushuihaol.Text, xuanzeshipinwenjia, "pi", "insert");
                                                    }
                                                }
                                                catch
                                                {
                                                }
                                            }
                                        }
                                        catch (Exception e6)
                                        { }
                                        #endregion
                                        zidongzhuangtai();
                                    }
                                    else
                                    {
                                        // Declining clears the form through qingchu and textBox3,
                                        // makes button5 and button6 transparent and disables
                                        // button6. Nothing goes to chengzhong, but emp is still
                                        // updated below from whatever the controls hold, and
                                        // button5 stays enabled, so the closing steps are skipped.
                                        qingchu();
                                        textBox3.Text = "";
                                        button5.BackColor = Color.Transparent;
                                        button6.BackColor = Color.Transparent;
                                        button6.Enabled = false;
                                    }
                                }
                                else//无记录
                                {
                                    // With no stored record, the current weighing is inserted as a
                                    // pending row whose wancheng is tihuolv, "2" by default, so
                                    // the count above finds it on a later save for the plate.
                                    string cunchusql = "INSERT INTO chengzhong(" +
                              "fajian3,kahao,tiaoma,fajian1,fajian2,yunfeidaxie," +
                             "tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei3,jiesuan" +
                             ",yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang," +
                             "maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,feiyong,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";
                                    chanshengliushuihao();
                                    if (textBox5.Text.Trim().Length == 0)
                                    {
                                        textBox5.Text = "0";
                                    }
                                    // tihuolv becomes "1" instead of "2" when textBox9 is positive
                                    // and charging applies, by the same two conditions as the mz
                                    // insert. A row saved with "1" is not found by the
                                    // wancheng='2' count.
                                    string tihuolv = "2";
                                    if (textBox9.Text.Trim().Length > 0 && double.Parse(textBox9.Text) > 0)
                                    {
                                        if ((Form1denglu.main.bei33.ToString() == "1" || Form1denglu.main.kaiqishoufei != "0"))
                                        {
                                            if (Form1denglu.main.shoufeimoshi2 == "2")
                                            {
                                                tihuolv = "1";
                                            }
                                        }
                                        if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zongzhongshoufei == "1")
                                        {
                                            tihuolv = "1";
                                        }
                                    }
                                    // Values for fajian3 through jiesuan. Unlike the mz insert
                                    // this statement has no beiyongjine column, and the values
                                    // match that shorter list.
                                    cunchusql = cunchusql + "values('" + Form1denglu.main.kouleduoshao + "','" + card + "','" + tiaomacode + "','" + bencicunshu + "','" + leijifahuo + "','" + Form1denglu.main.shijianqidian + "','" + tebieshu1 + "','" + tebieshu2 + "','" + chazhangliushui.Text.Trim() +
                                       "','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + yucunliushui + "','" + jinxiaoneil.Text.Trim() + "','" + comboBox10.Text.Replace("'", "''") + "','" + comboBox7.Text.Replace("'", "''") + "','_',";
                                    // kg: maozhong '0', pizhong from textBox1 unscaled, jingzhong
                                    // '0', an empty maozhongsibang, pizhongshijianl in both time
                                    // columns, shizhong '0' and tihuolv in wancheng. The values
                                    // stop after fahuoyuan; feiyong and the rest are appended
                                    // below.
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        cunchusql = cunchusql + "'" + double.Parse(textBox6.Text.Trim()) +
                                       "','" + double.Parse(textBox7.Text.Trim()) +
                                       "','" + lingkou2 +
                                       "','" + liushuihaol.Text.Trim() +
                                       "','" + qicheName +
                                       "','" + comboBox2.Text.Trim().Replace("'", "''") +
                                       "','" + comboBox3.Text.Trim().Replace("'", "''") + "','0','" + double.Parse(textBox1.Text) +
                                       "','0','','" + pizhongsibangl.Text +
                                       "','" + pizhongshijianl.Text.Trim() + "','" + pizhongshijianl.Text.Trim() +
                                       "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                                       "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "','" + zhongliang +
                                       "','" + shijikouliang +
                                       "','" + comboBox1.Text.Trim().Replace("'", "''") +
                                       "','" + textBox5.Text.Trim().Replace("'", "''") +
                                       "','0','" + tihuolv +
                                       "','" + textBox4.Text.Replace("'", "''") +
                                       "','" + comboBox5.Text.Replace("'", "''") +
                                       "','" + double.Parse(label39.Text.Trim()) +
                                       "','" + comboBox6.Text.Replace("'", "''") +
                                       "','" + comboBox4.Text.Trim().Replace("'", "''") + "','" + JinDaxie.ConvertSum(textBox9.Text)
                                       + "','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "'";
                                    }
                                    else
                                    {
                                        // Non-kg: pizhong, yuanfa, sunhao and shijikouliang are
                                        // multiplied by 1000. lingkou is multiplied too under "相加"
                                        // and kept as raw text otherwise.
                                        if (Form1denglu.main.gongshikouzhong == "相加")
                                        {
                                            cunchusql = cunchusql + "'" + double.Parse(textBox6.Text.Trim()) * 1000 +
                                              "','" + double.Parse(textBox7.Text.Trim()) * 1000 +
                                              "','" + lingkou2 +
                                              "','" + liushuihaol.Text.Trim() +
                                              "','" + qicheName +
                                              "','" + comboBox2.Text.Trim().Replace("'", "''") +
                                              "','" + comboBox3.Text.Trim().Replace("'", "''") + "','0','" + double.Parse(textBox1.Text) * 1000 +
                                              "','0','','" + pizhongsibangl.Text +
                                              "','" + pizhongshijianl.Text.Trim() + "','" + pizhongshijianl.Text.Trim() +
                                              "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                                              "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "','" + zhongliang +
                                              "','" + double.Parse(shijikouliang.Trim()) * 1000 +
                                              "','" + comboBox1.Text.Trim().Replace("'", "''") +
                                              "','" + double.Parse(textBox5.Text.Trim()) * 1000 +
                                              "','0','" + tihuolv +
                                              "','" + textBox4.Text.Replace("'", "''") +
                                              "','" + comboBox5.Text.Replace("'", "''") +
                                              "','" + double.Parse(label39.Text.Trim()) +
                                              "','" + comboBox6.Text.Replace("'", "''") +
                                              "','" + comboBox4.Text.Trim().Replace("'", "''") + "','" + JinDaxie.ConvertSum(textBox9.Text) + "'" +
                                              ",'" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "'";

                                        }
                                        else
                                        {
                                            cunchusql = cunchusql + "'" + double.Parse(textBox6.Text.Trim()) * 1000 +
                                            "','" + double.Parse(textBox7.Text.Trim()) * 1000 +
                                            "','" + lingkou2 +
                                            "','" + liushuihaol.Text.Trim() +
                                            "','" + qicheName +
                                            "','" + comboBox2.Text.Trim().Replace("'", "''") +
                                            "','" + comboBox3.Text.Trim().Replace("'", "''") + "','0','" + double.Parse(textBox1.Text) * 1000 +
                                            "','0','','" + pizhongsibangl.Text +
                                            "','" + pizhongshijianl.Text.Trim() + "','" + pizhongshijianl.Text.Trim() +
                                            "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                                            "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "','" + zhongliang +
                                            "','" + double.Parse(shijikouliang.Trim()) * 1000 +
                                            "','" + comboBox1.Text.Trim().Replace("'", "''") +
                                            "','" + textBox5.Text.Trim().Replace("'", "''") +
                                            "','0','" + tihuolv +
                                            "','" + textBox4.Text.Replace("'", "''") +
                                            "','" + comboBox5.Text.Replace("'", "''") +
                                            "','" + double.Parse(label39.Text.Trim()) +
                                            "','" + comboBox6.Text.Replace("'", "''") +
                                            "','" + comboBox4.Text.Trim().Replace("'", "''") + "','" + JinDaxie.ConvertSum(textBox9.Text) + "'" +
                                            ",'" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "'";
                                        }
                                    }

                                    // feiyong closes the statement. It is '0' when
                                    // zongzhongshoufei is "1" and charging is enabled, and
                                    // shimaoshipi then becomes "pishoufei"; otherwise it is
                                    // textBox9. Every alternative ends with the same zidingliushui
                                    // to yichangxinxi values and the closing bracket.
                                    if (Form1denglu.main.zongzhongshoufei == "1")
                                    {
                                        if (Form1denglu.main.qiyongdanjia != "0" || Form1denglu.main.kaiqishoufei != "0")
                                        {
                                            if (maopi == "pz")
                                            {
                                                Form1denglu.main.shimaoshipi = "pishoufei";
                                                cunchusql = cunchusql + ",'0','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi +
                                                            "'" + ",'" + pzyichang + "','" + ycxinxi + "')";
                                            }
                                            else
                                                cunchusql = cunchusql + ",'" + double.Parse(textBox9.Text) + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi +
                                                         "'" + ",'" + pzyichang + "','" + ycxinxi + "')";
                                        }
                                        else
                                            cunchusql = cunchusql + ",'" + double.Parse(textBox9.Text) + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi +
                                               "'" + ",'" + pzyichang + "','" + ycxinxi + "')";

                                    }
                                    else
                                        cunchusql = cunchusql + ",'" + double.Parse(textBox9.Text) + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi +
                                              "'" + ",'" + pzyichang + "','" + ycxinxi + "')";
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, cunchusql);
                                    #region//保存完发卡机
                                    buchongpaishe();
                                    #endregion
                                    //保存以后暂时不允许修改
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
                                    button4.BackColor = Color.Transparent;
                                    button5.BackColor = Color.Transparent;
                                    button6.Enabled = true;
                                    button6.BackColor = Color.PaleGreen;
                                    if (Form1denglu.main.shipin == "1")
                                    {

                                        try
                                        {

                                            string xuanzeshipinwenjia = Form1denglu.main.tupianduanfile + "\\linshi\\" +
                                             liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                            string shipinwenjiandizhi = Form1denglu.main.tupianduanfile + "\\zhuapai\\" +
                                                liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                            try
                                            {
                                                System.IO.File.Copy(xuanzeshipinwenjia + "\\" + liushuihaol.Text + "pi1.JPG",
                                                    shipinwenjiandizhi + "\\" + liushuihaol.Text + "pi1.JPG", true);
                                            }
                                            catch
                                            {
                                            }
                                            try
                                            {
                                                System.IO.File.Copy(xuanzeshipinwenjia + "\\" + liushuihaol.Text + "pi2.JPG",
                                                    shipinwenjiandizhi + "\\" + liushuihaol.Text + "pi2.JPG", true);
                                            }
                                            catch
                                            {
                                            }
                                            // As for the follow-up row, pi3 and pi4 are copied
                                            // only when lushu is above 2. The source is linshi and
                                            // the target zhuapai, and nothing is deleted first.
                                            if (int.Parse(Form1denglu.main.lushu) > 2)
                                            {
                                                try
                                                {
                                                    System.IO.File.Copy(xuanzeshipinwenjia + "\\" + liushuihaol.Text + "pi3.JPG",
                                                        shipinwenjiandizhi + "\\" + liushuihaol.Text + "pi3.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    System.IO.File.Copy(xuanzeshipinwenjia + "\\" + liushuihaol.Text + "pi4.JPG",
                                                        shipinwenjiandizhi + "\\" + liushuihaol.Text + "pi4.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                            }
                                            if (Form1denglu.main.maopiriqi == "11")
                                            {
                                                Form1denglu.main.imgToDB(liushuihaol.Text, shipinwenjiandizhi, "pi", "insert");
                                            }

                                        }
                                        catch
                                        {
                                        }

                                    }
                                    zidongzhuangtai();
                                }

                            }
                            else if (Form1denglu.main.chongfu == "2")//修改皮重
                            {
                                // chongfu "2" on this side: the plate's pending wancheng '2' rows
                                // get the barcode, tebieshu and tebiewenzi values and become
                                // wancheng '1'. pii is cleared and the method is entered again.
                                // There is no return afterwards, so when the nested save finishes,
                                // this pass also runs buchongpaishe, zidongzhuangtai and its own
                                // emp update.
                                string chongfu = "UPDATE chengzhong set tiaoma='" + tiaomacode +
                                             "',tebieshu1='" + tebieshu1 +
                                             "',tebieshu2='" + tebieshu2 +
                                             "',tebiewenzi='" + chazhangliushui.Text.Trim() +
                                             "',wancheng = '1' where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim().Replace("'", "''") + "'" + "and wancheng='2' ";
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, chongfu);
                                pii = 0;
                                baocunhanshu();
                                buchongpaishe();
                                zidongzhuangtai();
                            }
                            else if (Form1denglu.main.chongfu == "3")//修改皮重
                            {
                                // chongfu "3": the numbers of the pending wancheng '2' row are
                                // loaded and that row is overwritten. As on the mz side, the
                                // barcode is rebuilt from the number when it is stored as "0", and
                                // the last row returned wins.
                                string sqls = "select liushuihao,zidingliushui,jinxiaoliushui,tiaoma from chengzhong where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim().Replace("'", "''") + "'and wancheng='2' ";
                                try
                                {
                                    System.Data.DataTable dannian = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sqls);
                                    foreach (System.Data.DataRow dariqi in dannian.Rows)
                                    {
                                        liushuihaol.Text = dariqi[0].ToString();
                                        zidingliushui.Text = dariqi[1].ToString();
                                        jinxiaoneil.Text = dariqi[2].ToString();
                                        if (Form1denglu.main.qiyongtiaoma == "1")
                                        {
                                            tiaomacode = dariqi["tiaoma"].ToString();
                                            if (tiaomacode.Trim() == "0")
                                            {
                                                string cunzairiqi = liushuihaol.Text.Substring(kongge(liushuihaol.Text));
                                                cunzairiqi = cunzairiqi.Replace(" 0", "");
                                                tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + cunzairiqi.Trim();
                                            }
                                        }
                                    }
                                    // yunfeidaxie here is "皮重" plus the current time minus two
                                    // minutes.
                                    string maozhongname = "皮重";
                                    string maozhongbeizhu = maozhongname + DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm:ss");
                                    // The SET list mirrors a fresh pz insert: maozhong, jingzhong
                                    // and shizhong are '0', maozhongsibang is blank and
                                    // pizhongshijianl fills both time columns. feiyong is always
                                    // textBox9 on this path.
                                    string chongfu = "UPDATE chengzhong set beiyongjine='" + chalv.ToString("f2") +
                            "',tiaoma='" + tiaomacode + "',"
                                     + "fajian1 = '" + bencicunshu + "',fajian2 = '" + leijifahuo + "'," +
                            "yunfeidaxie='" + maozhongbeizhu +
                                "',tebieshu1='" + tebieshu1 +
                                "',tebieshu2='" + tebieshu2 +
                                                "',shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd") +
                            "',yucunliushui='" + yucunliushui +
              "',leixing='" + comboBox10.Text.Replace("'", "''") +
              "',bei3='" + comboBox7.Text.Replace("'", "''") +
                                                "',jiesuan='_',zidingliushui ='" + zidingliushui.Text + "'," +
                                  "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                                  "pizhongyichang = '" + pzyichang + "',yichangxinxi = '" + ycxinxi + "',";
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        chongfu = chongfu + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) + "',sunhao = '" + double.Parse(textBox7.Text.Trim()) +
                                         "',lingkou2='" + lingkou2 +
                                          "',fahuoyuan = '" + Form1denglu.main.getzhibanliushui() + "',zhenghao='" + textBox3.Text.Trim().Replace("'", "''") + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "'," +
                                         "fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "'," +
                                         "jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "'," +
                                         "pinming='" + comboBox2.Text.Trim().Replace("'", "''") +
                                         "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',"
                                         + "maozhong='0',pizhong='" + double.Parse(textBox1.Text) +
                                      "',jingzhong='0',maozhongsibang=' ',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + pizhongshijianl.Text.Trim() + "'," +
                                      "pizhongshijian='" + pizhongshijianl.Text.Trim() + "'," +
                                      "riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," +
                                         "daxie=' ',feiyong2='" + double.Parse(label39.Text.Trim()) + "'," +
                                        "zhongliang='" + zhongliang + "',shijikouliang='" + shijikouliang + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "'," +
                                        "shizhong='0',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',feiyong='" + double.Parse(textBox9.Text) +
                                        "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "' where liushuihao='" + liushuihaol.Text.Trim() + "'";
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.gongshikouzhong == "相加")
                                        {
                                            chongfu = chongfu + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000 + "',sunhao = '" + double.Parse(textBox7.Text.Trim()) * 1000 +
                                           "',lingkou2='" + lingkou2 +
                                            "',fahuoyuan = '" + Form1denglu.main.getzhibanliushui() + "',zhenghao='" + textBox3.Text.Trim().Replace("'", "''") + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "'," +
                                           "fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "'," +
                                           "jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "'," +
                                           "pinming='" + comboBox2.Text.Trim().Replace("'", "''") +
                                           "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',"
                                         + "maozhong='0',pizhong='" + double.Parse(textBox1.Text) * 1000 +
                                      "',jingzhong='0',maozhongsibang=' ',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + pizhongshijianl.Text.Trim() + "'," +
                                      "pizhongshijian='" + pizhongshijianl.Text.Trim() + "'," +
                                      "riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," +
                                         "daxie=' ',feiyong2='" + double.Parse(label39.Text.Trim()) + "'," +
                                        "zhongliang='" + zhongliang + "',shijikouliang='" + double.Parse(shijikouliang.Trim()) * 1000 + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + double.Parse(textBox5.Text.Trim()) * 1000 + "'," +
                                        "shizhong='0',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',feiyong='" + double.Parse(textBox9.Text) +
                                        "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "' where liushuihao='" + liushuihaol.Text.Trim() + "'";
                                        }
                                        else
                                        {
                                            chongfu = chongfu + "yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000 + "',sunhao = '" + double.Parse(textBox7.Text.Trim()) * 1000 +
                                           "',lingkou2='" + lingkou2 +
                                            "',fahuoyuan = '" + Form1denglu.main.getzhibanliushui() + "',zhenghao='" + textBox3.Text.Trim().Replace("'", "''") + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "'," +
                                           "fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "'," +
                                           "jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "'," +
                                           "pinming='" + comboBox2.Text.Trim().Replace("'", "''") +
                                           "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',"
                                         + "maozhong='0',pizhong='" + double.Parse(textBox1.Text) * 1000 +
                                      "',jingzhong='0',maozhongsibang=' ',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + pizhongshijianl.Text.Trim() + "'," +
                                      "pizhongshijian='" + pizhongshijianl.Text.Trim() + "'," +
                                      "riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "'," +
                                         "daxie=' ',feiyong2='" + double.Parse(label39.Text.Trim()) + "'," +
                                        "zhongliang='" + zhongliang + "',shijikouliang='" + double.Parse(shijikouliang.Trim()) * 1000 + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "'," +
                                        "shizhong='0',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',feiyong='" + double.Parse(textBox9.Text) +
                                        "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "' where liushuihao='" + liushuihaol.Text.Trim() + "'";
                                        }
                                    }
                                    try
                                    {
                                        // On success, buchongpaishe and zidongzhuangtai run, then
                                        // photo capture and the zhuapai refresh when shipin is
                                        // "1", then locking. A failure is reported with "保存失败!"
                                        // and skips all of these.
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, chongfu);
                                        #region//保存完发卡机
                                        buchongpaishe();

                                        #endregion

                                        //保存以后暂时不允许修改 
                                        zidongzhuangtai();
                                        if (Form1denglu.main.shipin == "1")
                                        {
                                            if (Form1denglu.main.liushuiguize == "dangri")
                                            {
                                                Form1denglu.main.zhuatupian("pi", liushuihaol.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, zidingliushui.Text.Trim());
                                            }
                                            else
                                            {
                                                Form1denglu.main.zhuatupian("pi", liushuihaol.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, jinxiaoneil.Text);
                                            }
                                            Form1denglu.main.maopibangfei = "pi";
                                            // The old pi1 to pi4 in zhuapai are deleted inside
                                            // their own try before fresh copies come from linshi,
                                            // so on this path a failed delete does not block the
                                            // copies.
                                            string xuanzeshipinwenjia = Form1denglu.main.tupianduanfile + "\\zhuapai\\" +
                                liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                            string tupian1 = xuanzeshipinwenjia + "\\" + liushuihaol.Text.Trim() + "pi1.JPG";
                                            string tupian2 = xuanzeshipinwenjia + "\\" + liushuihaol.Text.Trim() + "pi2.JPG";
                                            string tupian3 = xuanzeshipinwenjia + "\\" + liushuihaol.Text.Trim() + "pi3.JPG";
                                            string tupian4 = xuanzeshipinwenjia + "\\" + liushuihaol.Text.Trim() + "pi4.JPG";
                                            try
                                            {
                                                if (System.IO.File.Exists(tupian1))
                                                {
                                                    System.IO.File.Delete(tupian1);
                                                }
                                                if (System.IO.File.Exists(tupian2))
                                                {
                                                    System.IO.File.Delete(tupian2);
                                                }
                                                if (System.IO.File.Exists(tupian3))
                                                {
                                                    System.IO.File.Delete(tupian3);
                                                }
                                                if (System.IO.File.Exists(tupian4))
                                                {
                                                    System.IO.File.Delete(tupian4);
                                                }
                                            }
                                            catch
                                            { }
                                            try
                                            {
                                                string linshishipinwenjiandizhi = Form1denglu.main.tupianduanfile + "\\linshi\\" +
                                                 liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                                try
                                                {
                                                    System.IO.File.Copy(linshishipinwenjiandizhi + "\\" + liushuihaol.Text + "pi1.JPG",
                                                        xuanzeshipinwenjia + "\\" + liushuihaol.Text + "pi1.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    System.IO.File.Copy(linshishipinwenjiandizhi + "\\" + liushuihaol.Text + "pi2.JPG",
                                                        xuanzeshipinwenjia + "\\" + liushuihaol.Text + "pi2.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    System.IO.File.Copy(linshishipinwenjiandizhi + "\\" + liushuihaol.Text + "pi3.JPG",
                                                       xuanzeshipinwenjia + "\\" + liushuihaol.Text + "pi3.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                try
                                                {
                                                    System.IO.File.Copy(linshishipinwenjiandizhi + "\\" + liushuihaol.Text + "pi4.JPG",
                                                      xuanzeshipinwenjia + "\\" + liushuihaol.Text + "pi4.JPG", true);
                                                }
                                                catch
                                                {
                                                }
                                                if (Form1denglu.main.maopiriqi == "11")
                                                {
                                                    Form1denglu.main.imgToDB(liushuihaol.Text, xuanzeshipinwenjia, "pi", "insert");
                                                }
                                            }
                                            catch
                                            {
                                            }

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
                                        button4.BackColor = Color.Transparent;
                                        button5.BackColor = Color.Transparent;
                                        button6.Enabled = true;
                                        button6.BackColor = Color.PaleGreen;
                                    }
                                    catch (Exception ex)
                                    {
                                        System.Windows.Forms.MessageBox.Show(ex.Message, "保存失败!");
                                    }

                                }
                                catch
                                { }
                            }
                            else if (Form1denglu.main.chongfu == "1")//数据库中数据删除
                            {
                                // chongfu "1": deletes the plate's pending pizhong rows, clears
                                // pii and enters the method again, then runs zidongzhuangtai and
                                // locks the inputs. The emp update below still follows.
                                string chongfu = "DELETE FROM chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng='2'";
                                try
                                {
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, chongfu);
                                    pii = 0;
                                    baocunhanshu();
                                    zidongzhuangtai();
                                    //保存以后暂时不允许修改
                                    comboBox7.Enabled = false;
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
                                    button4.Enabled = false;
                                    button5.Enabled = false;
                                    button4.BackColor = Color.Transparent;
                                    button5.BackColor = Color.Transparent;
                                    button6.Enabled = true;
                                    button6.BackColor = Color.PaleGreen;
                                }
                                catch
                                { }
                            }
                            else if (Form1denglu.main.chongfu == "4")
                            {
                                // chongfu "4" shows the refusal with pizhongname, label29 and
                                // label31. It has no return, so the emp update below still runs
                                // for the refused save.
                                System.Windows.Forms.MessageBox.Show(chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.pizhongname + ":" + label29.Text + " 已经存在！请先查询处理以前的过磅记录再过磅! ", "保存失败! 上次过磅时间:" + label31.Text);

                            }
                            #region//皮重存储
                            // emp copy for the pz side. Unlike the mz side it also sets
                            // tebiewenzi, and it blanks maozhongsibang and maozhongshijian; the
                            // leiji totals are not written.
                            double daying = dayincishu + 1;
                            string chuchugongnengs = "UPDATE emp set tiaoma='" + tiaomacode +
                                "',tebieshu1='" + tebieshu1 +
                                "',tebieshu2='" + tebieshu2 +
                              "',tebiewenzi='" + chazhangliushui.Text.Trim() +
                              "',shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd") +
                              "',jinxiaoliushui='" + jinxiaoneil.Text.Trim() +
                              "',leixing='" + comboBox10.Text.Replace("'", "''") +
                              "',bei3='" + comboBox7.Text.Replace("'", "''") +
                                                "',jiesuan=' ',";
                            if (hetongyue == 0)
                            {
                                chuchugongnengs = chuchugongnengs + "hetongyue=' ',";
                            }
                            else
                            {
                                chuchugongnengs = chuchugongnengs + "hetongyue='" + hetongyue.ToString() + "',";
                            }

                            chuchugongnengs = chuchugongnengs + "bangfeiname='" + Form1denglu.main.bangfeiname +
                             "',danweiname='" + Form1denglu.main.danweiname +
                             "',dianhua='" + Form1denglu.main.dianhua +
                             "',dibuwenzi='" + Form1denglu.main.dibuwenzi +
                             "',jianbang='" + Form1denglu.main.jianbang +
                             "',baoguan='" + Form1denglu.main.baoguan +
                             "',siji='" + Form1denglu.main.siji +
                             "',yilian='" + Form1denglu.main.yilian +
                             "',erlian='" + Form1denglu.main.erlian +
                             "',sanlian='" + Form1denglu.main.sanlian +
                             "',silian='" + Form1denglu.main.silian +
                             "',wulian='" + Form1denglu.main.wulian + "',";


                            if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                            {
                                chuchugongnengs = chuchugongnengs + "kouliangname = '" + comboBox1.Text.Replace("'", "''") + "',";
                            }
                            else
                            {
                                chuchugongnengs = chuchugongnengs + "kouliangname = '" + Form1denglu.main.kouliangname + "',";
                            }
                            try
                            {
                                if (bencicunshu == 0)
                                {
                                    chuchugongnengs = chuchugongnengs + "fajian1=' ',";
                                }
                                else
                                {
                                    chuchugongnengs = chuchugongnengs + "fajian1='" + bencicunshu.ToString() + "',";
                                }
                                if (leijifahuo == 0)
                                {
                                    chuchugongnengs = chuchugongnengs + "fajian2=' ',";
                                }
                                else
                                {
                                    chuchugongnengs = chuchugongnengs + "fajian2='" + leijifahuo.ToString() + "',";
                                }
                                if (shijikouliang == "0")
                                {
                                    chuchugongnengs = chuchugongnengs + "shijikouliang=' ',";
                                }
                                else
                                {
                                    chuchugongnengs = chuchugongnengs + "shijikouliang='" + shijikouliang + "',";
                                }
                                if (textBox6.Text.Trim().Length != 0 && textBox6.Text.Trim() != "0")
                                {
                                    chuchugongnengs = chuchugongnengs + "yuanfa='" + textBox6.Text.Replace("'", "''") + "',";
                                }
                                else
                                {
                                    chuchugongnengs = chuchugongnengs + "yuanfa=' ',";
                                }
                                if (textBox7.Text.Trim().Length != 0 && textBox7.Text.Trim() != "0")
                                {
                                    chuchugongnengs = chuchugongnengs + "sunhao='" + textBox7.Text.Replace("'", "''") + "',";
                                }
                                else
                                {
                                    chuchugongnengs = chuchugongnengs + "sunhao=' ',";
                                }
                                if (textBox2.Text.Trim().Length != 0 && textBox2.Text.Trim() != "0")
                                {
                                    chuchugongnengs = chuchugongnengs + "lingkou2='" + textBox2.Text.Replace("'", "''") + "',";
                                }
                                else
                                {
                                    chuchugongnengs = chuchugongnengs + "lingkou2=' ',";
                                }
                                if (textBox8.Text.Trim().Length != 0 && textBox8.Text.Trim() != "0")
                                {
                                    chuchugongnengs = chuchugongnengs + "maozhong='" + textBox8.Text.Replace("'", "''") + "',";
                                }
                                else
                                {
                                    chuchugongnengs = chuchugongnengs + "maozhong=' ',";
                                }
                                if (textBox12.Text.Trim().Length != 0 && textBox12.Text.Trim() != "0")
                                {
                                    chuchugongnengs = chuchugongnengs + "fangliang='" + textBox12.Text.Replace("'", "''") + "',";
                                }
                                else
                                {
                                    chuchugongnengs = chuchugongnengs + "fangliang=' ',";
                                }
                                if (yucunliushui.Length > 2 && Form1denglu.main.erhao == "44")
                                {
                                    chuchugongnengs = chuchugongnengs + "jinedaxie=' ',feiyong=' ',danjia=' ',feiyong2=' ',";
                                }
                                else
                                {
                                    if (textBox9.Text.Trim().Length != 0 && textBox9.Text.Trim() != "0")
                                    {
                                        chuchugongnengs = chuchugongnengs + "jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',feiyong='" + textBox9.Text.Replace("'", "''") + "',";
                                    }
                                    else
                                    {
                                        chuchugongnengs = chuchugongnengs + "jinedaxie=' ',feiyong=' ',";
                                    }
                                    if (textBox4.Text.Trim().Length != 0 && textBox4.Text.Trim() != "0")
                                    {
                                        chuchugongnengs = chuchugongnengs + "danjia='" + textBox4.Text.Replace("'", "''") + "',";
                                    }
                                    else
                                    {
                                        chuchugongnengs = chuchugongnengs + "danjia=' ',";
                                    }
                                    if (label39.Text.Trim().Length != 0 && label39.Text.Trim() != "0")
                                    {
                                        chuchugongnengs = chuchugongnengs + "feiyong2='" + label39.Text.Trim() + "',";
                                    }
                                    else
                                    {
                                        chuchugongnengs = chuchugongnengs + "feiyong2=' ',";
                                    }
                                }
                                if (label23.Text.Trim().Length != 0 && label23.Text.Trim() != "0")
                                {
                                    chuchugongnengs = chuchugongnengs + "jingzhong='" + label23.Text + "',daxie='" + label25.Text.Trim() + "',";
                                }
                                else
                                {
                                    chuchugongnengs = chuchugongnengs + "jingzhong=' ',daxie=' ',";
                                }
                                if (label38.Text.Trim().Length != 0 && label38.Text.Trim() != "0")
                                {
                                    chuchugongnengs = chuchugongnengs + "shizhong='" + label38.Text + "',";
                                }
                                else
                                {
                                    chuchugongnengs = chuchugongnengs + "shizhong=' ',";
                                }
                                if (textBox5.Text.Trim().Length != 0 && textBox5.Text.Trim() != "0")
                                {
                                    chuchugongnengs = chuchugongnengs + " lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',";
                                }
                                else
                                {
                                    chuchugongnengs = chuchugongnengs + "lingkou=' ',";
                                }
                                if (textBox1.Text.Trim().Length != 0 && textBox1.Text.Trim() != "0")
                                {
                                    chuchugongnengs = chuchugongnengs + "pizhong='" + textBox1.Text.Replace("'", "''") + "',";
                                }
                                else
                                {
                                    chuchugongnengs = chuchugongnengs + "pizhong=' ',";
                                }
                            }
                            catch { }


                            if (Form1denglu.main.liushuiguize == "chazhang")
                            {
                                chuchugongnengs = chuchugongnengs + "noduan='No:',nochang = ' ',liushuihao='" + chazhangliushui.Text.Trim() + "'," +
                                 "zidingliushui ='" + zidingliushui.Text + "'," +
                                 "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                                 "yichangxinxi = '" + ycxinxi + "',";
                            }
                            else if (Form1denglu.main.suodingmaopi == "0")
                            {
                                if (Form1denglu.main.liushuiyangshi == "0")
                                {
                                    if (Form1denglu.main.liushuiguize == "riqi")
                                    {
                                        chuchugongnengs = chuchugongnengs + "noduan='No:',nochang = ' ',liushuihao='" + liushuihaol.Text.Substring(kongge(liushuihaol.Text)) + "'," +
                                             "zidingliushui ='" + zidingliushui.Text + "'," +
                                             "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                                             "yichangxinxi = '" + ycxinxi + "',";

                                    }
                                    else
                                    {
                                        chuchugongnengs = chuchugongnengs + "noduan='No:',nochang = ' ',liushuihao='" + zidingliushui.Text.Substring(kongge(zidingliushui.Text)) + "'," +
                                    "zidingliushui ='" + zidingliushui.Text + "'," +
                                    "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                                    "yichangxinxi = '" + ycxinxi + "',";
                                    }
                                }
                                else
                                {
                                    if (Form1denglu.main.liushuiguize == "riqi")
                                    {
                                        chuchugongnengs = chuchugongnengs + "noduan=' ',nochang = 'No:',liushuihao='" + liushuihaol.Text + "'," +
                                             "zidingliushui ='" + zidingliushui.Text + "'," +
                                             "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                                             "yichangxinxi = '" + ycxinxi + "',";
                                    }
                                    else
                                    {
                                        chuchugongnengs = chuchugongnengs + "noduan=' ',nochang = 'No:',liushuihao='" + zidingliushui.Text + "'," +
                                  "zidingliushui ='" + zidingliushui.Text + "'," +
                                  "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                                  "yichangxinxi = '" + ycxinxi + "',";
                                    }
                                }

                            }
                            else
                            {
                                if (Form1denglu.main.liushuiyangshi == "1")
                                {
                                    chuchugongnengs = chuchugongnengs + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "'," +
                                     "zidingliushui ='" + zidingliushui.Text + "'," +
                                     "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                                     "yichangxinxi = '" + ycxinxi + "',";
                                }
                                else if (Form1denglu.main.liushuiyangshi == "3")
                                {
                                    chuchugongnengs = chuchugongnengs + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "'," +
                                     "zidingliushui ='" + zidingliushui.Text + "'," +
                                     "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                                      "yichangxinxi = '" + ycxinxi + "',";
                                }
                                else
                                {
                                    chuchugongnengs = chuchugongnengs + "noduan='No:',nochang = ' ',liushuihao='" + jinxiaoneil.Text + "'," +
                                    "zidingliushui ='" + zidingliushui.Text + "'," +
                                    "diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "'," +
                                    "yichangxinxi = '" + ycxinxi + "',";
                                }
                            }
                            chuchugongnengs = chuchugongnengs + "zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") +
                                  "',dayincishu='" + daying +
                                  "',kgdun='" + Form1denglu.main.kgdun +
                                         "',chehao='" + qicheName +
                        "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") +
                        "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") +
                        "',bilishoufei='" + dangqianbili +
                        "',maozhongsibang=' ',pizhongsibang='" + pizhongsibangl.Text +
                        "',maozhongshijian=' ',pizhongshijian='" + pizhongshijianl.Text.Trim() +
                       "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                        "',zhongliang='" + zhongliang + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "' ";

                            try
                            {
                                if (maozhongshijianl.Text.Trim().Length == 0)
                                {
                                    chuchugongnengs = chuchugongnengs + ",chuchangshijian=' ',ruchangshijian='" + pizhongshijianl.Text.Trim() + "'";
                                }
                                else if (pizhongshijianl.Text.Trim().Length == 0)
                                {
                                    chuchugongnengs = chuchugongnengs + ",chuchangshijian=' ',ruchangshijian='" + maozhongshijianl.Text.Trim() + "'";
                                }
                                else
                                {
                                    DateTime maot = System.DateTime.Parse(maozhongshijianl.Text.Trim());
                                    DateTime pit = System.DateTime.Parse(pizhongshijianl.Text.Trim());
                                    if (maot > pit)
                                    {
                                        chuchugongnengs = chuchugongnengs + ",chuchangshijian='" + maozhongshijianl.Text.Trim() +
                                         "',ruchangshijian='" + pizhongshijianl.Text.Trim() + "'";
                                    }
                                    else
                                    {
                                        chuchugongnengs = chuchugongnengs + ",chuchangshijian='" + pizhongshijianl.Text.Trim() +
                                         "',ruchangshijian='" + maozhongshijianl.Text.Trim() + "'";
                                    }
                                }
                            }
                            catch { }
                            chuchugongnengs = chuchugongnengs + ",bei1='" + comboBox5.Text.Replace("'", "''") +
                     "',bei2='" + comboBox6.Text.Replace("'", "''") +
                     "',guige='" + comboBox4.Text.Replace("'", "''") +
                     "'";
                            try
                            {
                                // Written through strDSNbendi. On success the textBox3 text is
                                // moved in pizhs by Remove then Add, and maopibangfei becomes
                                // "pi". A failure is swallowed, which also skips the statements
                                // after the failing call.
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, chuchugongnengs);
                                Form1denglu.main.pizhs.Remove(textBox3.Text.Trim());
                                Form1denglu.main.pizhs.Add(textBox3.Text.Trim());
                                Form1denglu.main.maopibangfei = "pi";
                            }
                            catch (Exception e2)
                            {

                            }
                            #endregion
                        }
                    }
                    catch (Exception ex)
                    {
                        // One catch for the whole pending branch. It reports the message, and the
                        // method then continues to the yucunyichulu and checkBox2 steps.
                        System.Windows.Forms.MessageBox.Show(ex.Message, "保存失败!");
                    }

                }
                #endregion
                #region //是否预存开单单价有关
                // With yucunyichulu set, Tishi shows a summary: always when bei7namenei is "1",
                // and only for a negative hetongyue when it is "11". dun is formatted with two
                // decimals and ".00" removed, so 12 shows as "12" and 12.5 as "12.50".
                if (yucunyichulu)
                {
                    if (Form1denglu.main.bei7namenei == "1")
                    {
                        Tishi ssss = new Tishi(comboBox3.Text, ccd.ToString(), textBox9.Text.Trim(),
                                                em.ToString(), yudundun.ToString(), label38.Text.Trim(),
                                                    dun.ToString("f2").Replace(".00", ""), comboBox2.Text, yukuantixing, yuduntixing);
                        ssss.ShowDialog();


                    }
                    else if (Form1denglu.main.bei7namenei == "11")
                    {
                        if (hetongyue < 0)
                        {
                            Tishi ssss = new Tishi(comboBox3.Text, ccd.ToString(), textBox9.Text.Trim(),
                                                em.ToString(), yudundun.ToString(), label38.Text.Trim(),
                                                    dun.ToString("f2").Replace(".00", ""), comboBox2.Text, yukuantixing, yuduntixing);
                            ssss.ShowDialog();
                        }
                    }
                }
                #endregion
                #region //skj
                // checkBox2 requests an extra row that reuses this weighing for the opposite side.
                // It runs only after a save left button5 disabled.
                if (checkBox2.Checked && button5.Enabled == false)
                {
                    // The first form, with textBox8 stored as pizhong and wancheng '2', is used
                    // for mz without zhuanhuanguo and for pz with it. pz without zhuanhuanguo
                    // takes the second form below, with textBox1 stored as maozhong and wancheng
                    // '0'. Both forms need a positive label23.
                    if ((maopi == "mz" && zhuanhuanguo == false) || (maopi == "pz" && zhuanhuanguo))
                    {
                        try
                        {
                            if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
                            {
                                string tishineirong = "";
                                if (label44.Text.Contains("预存"))
                                {
                                    tishineirong = "该车已预存皮重: " + textBox1.Text + " " + Form1denglu.main.kgdun;
                                }
                                // yeiyanui starts as "8", so only an explicit "1" from
                                // Duocizhuangxie adds the row. Any other answer clears and
                                // disables checkBox2 and reports that only this record was saved.
                                string yeiyanui = "8";
                                Duocizhuangxie dcz = new Duocizhuangxie(qicheName, textBox8.Text, textBox1.Text, label23.Text, tishineirong, pizhongshijianl.Text);
                                dcz.ShowDialog(this, ref yeiyanui);
                                if (yeiyanui == "1")
                                {
                                    // The extra row gets its own number from chanshengliushuihao.
                                    // textBox5, textBox6 and textBox7 are defaulted again before
                                    // the statement is built.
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
                                    string chuchugongnengs = "";
                                    // In this block the local chuchugongnengs holds the
                                    // jinxiaoliushui value. With suodingmaopi "1" it is a dashed
                                    // placeholder chosen by liushuiyangshi: date plus " ----", the
                                    // liushuihaol digits plus " #---", or "----". Otherwise it is
                                    // the new liushuihaol.
                                    if (Form1denglu.main.suodingmaopi == "1")
                                    {
                                        if (Form1denglu.main.liushuiyangshi == "1")
                                        {
                                            chuchugongnengs = DateTime.Now.ToString("yyyy-MM-dd ----");
                                        }
                                        else if (Form1denglu.main.liushuiyangshi == "3")
                                        {
                                            chuchugongnengs = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #---";
                                        }
                                        else
                                        {
                                            chuchugongnengs = "----";
                                        }
                                    }
                                    else
                                    {
                                        chuchugongnengs = liushuihaol.Text;
                                    }
                                    string maozhongname = "皮重";
                                    string maozhongbeizhu = maozhongname + DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm:ss");

                                    string skj = "INSERT INTO chengzhong(" +
                                      "kahao,tiaoma,fajian1,fajian2,yunfeidaxie," +
                                     "tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei3,jiesuan" +
                                     ",zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang," +
                                      "maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)";

                                    // Values follow this column list, which places zidingliushui
                                    // through yichangxinxi before yuanfa. The tebieshu1 column
                                    // receives '0' and tebieshu2 receives tebieshu1. yunfeidaxie
                                    // is "皮重" plus the current time minus two minutes.
                                    skj = skj + "values('" + card + "','" + tiaomacode + "','" + bencicunshu + "','" + leijifahuo + "','" + maozhongbeizhu +
                              "','0','" + tebieshu1 + "','" + chazhangliushui.Text.Trim() + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + yucunliushui +
                              "','" + chuchugongnengs + "','" + comboBox10.Text.Replace("'", "''") + "','" + comboBox7.Text.Replace("'", "''") + "','_','" + zidingliushui.Text +
                              "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "'" + ",'" + pzyichang + "','" + ycxinxi + "','0','0','0','" + liushuihaol.Text +
                                "','" + qicheName +
                                "','" + comboBox2.Text.Trim().Replace("'", "''") +
                                "','" + comboBox3.Text.Trim().Replace("'", "''") + "','0',";
                                    // textBox8 goes into the pizhong column, multiplied by 1000
                                    // unless kgdun is "kg"; maozhong before it is '0'.
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        skj = skj + "'" + double.Parse(textBox8.Text) +
                                                 "',";
                                    }
                                    else
                                    {
                                        skj = skj + "'" + double.Parse(textBox8.Text) * 1000 +
                                               "',";
                                    }


                                    // The remaining values are: pizhongsibangl as the
                                    // pizhongsibang operator, pizhongshijianl in both time
                                    // columns, zeros or blanks for the money and deduction
                                    // columns, and wancheng '2', so the next pz save for this
                                    // plate finds the row through the wancheng='2' count.
                                    skj = skj + "'0',' ','" + pizhongsibangl.Text +
                                    "','" + pizhongshijianl.Text.Trim() + "','" + pizhongshijianl.Text.Trim() +
                                    "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                                    "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") +
                            "','0','0','0',' ','0','0','2','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") +
                               "','0','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','零','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "')";
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, skj);

                                    // A message confirms both rows, then checkBox2 is cleared and
                                    // disabled so a later pass cannot add the row again.
                                    System.Windows.Forms.MessageBox.Show("保存成功! 同时把本次" + Form1denglu.main.maozhongname + ":" + textBox8.Text.Trim() + " 存为下次称重用的" + Form1denglu.main.pizhongname, "保存成功!同时保存两条数据!");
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
                        // pz without zhuanhuanguo adds the mirror row directly, with no dialog,
                        // when label23 is positive.
                        try
                        {
                            if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
                            {
                                chanshengliushuihao();
                                if (textBox5.Text.Trim().Length == 0)
                                {
                                    textBox5.Text = "0";
                                }

                                string chuchugongnengs = "";
                                if (Form1denglu.main.suodingmaopi == "1")
                                {
                                    if (Form1denglu.main.liushuiyangshi == "1")
                                    {
                                        chuchugongnengs = DateTime.Now.ToString("yyyy-MM-dd ----");
                                    }
                                    else if (Form1denglu.main.liushuiyangshi == "3")
                                    {
                                        chuchugongnengs = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #---";
                                    }
                                    else
                                    {
                                        chuchugongnengs = "----";
                                    }
                                }
                                else
                                {
                                    chuchugongnengs = liushuihaol.Text;
                                }
                                string maozhongname = "毛重";
                                string maozhongbeizhu = maozhongname + DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm:ss");

                                string skj = "INSERT INTO chengzhong(" +
                                  "kahao,tiaoma,fajian1,fajian2,yunfeidaxie," +
                                 "tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei3,jiesuan" +
                                 ",zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang," +
                                  "maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)";

                                // In this form tebieshu1 receives tebieshu2 and tebieshu2 receives
                                // '0'. yunfeidaxie is "毛重" plus the current time minus two
                                // minutes.
                                skj = skj + "values('" + card + "','" + tiaomacode + "','" + bencicunshu + "','" + leijifahuo + "','" + maozhongbeizhu +
                          "','" + tebieshu2 + "','0','" + chazhangliushui.Text.Trim() + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + yucunliushui +
                          "','" + chuchugongnengs + "','" + comboBox10.Text.Replace("'", "''") + "','" + comboBox7.Text.Replace("'", "''") + "','_','" + zidingliushui.Text +
                              "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "'" + ",'" + pzyichang + "','" + ycxinxi + "','0','0','0','" + liushuihaol.Text +
                                "','" + qicheName +
                                "','" + comboBox2.Text.Trim().Replace("'", "''") +
                                "','" + comboBox3.Text.Trim().Replace("'", "''") + "',";
                                // No '0' comes before this value, so textBox1 lands in the
                                // maozhong column, multiplied by 1000 unless kgdun is "kg".
                                // pizhong and jingzhong follow as '0'.
                                if (Form1denglu.main.kgdun == "kg")
                                {
                                    skj = skj + "'" + double.Parse(textBox1.Text) +
                                             "',";
                                }
                                else
                                {
                                    skj = skj + "'" + double.Parse(textBox1.Text) * 1000 +
                                           "',";
                                }

                                // maozhongsibangl and maozhongshijianl fill the operator column
                                // and both time columns. wancheng is '0', the value the mz-side
                                // chongfu lookups search for.
                                skj = skj + "'0','0','"
                               + maozhongsibangl.Text + "','','" + maozhongshijianl.Text.Trim() +
                                            "','" + maozhongshijianl.Text.Trim() +
                                            "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") +
                                            "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") +
                                    "','0','0','0',' ','0','0','0','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") +
                                       "','0','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','零','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "')";
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, skj);

                                // Unlike the first form, checkBox2 is left checked and enabled
                                // after this message.
                                System.Windows.Forms.MessageBox.Show("保存成功!  同时把本次" + Form1denglu.main.pizhongname + ":" + textBox1.Text.Trim() + " 存为下次称重用的" + Form1denglu.main.maozhongname, "保存成功!  同时保存两条数据!");
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                // checkBox1 is cleared and disabled at the end of every pass that reaches this
                // point without an exception or an early return.
                checkBox1.Checked = false;
                checkBox1.Enabled = false;
            #endregion
            }
            catch (Exception ex)
            {
                // Errors not caught further in land here, such as a failed double.Parse while
                // building SQL. The rest of the try is skipped, but the steps below still run.
                System.Windows.Forms.MessageBox.Show(ex.Message, "保存失败!");
            }
            // shijianqidian is cleared on every pass that gets this far, so the next save rebuilds
            // its yunfeidaxie text; the early returns inside the try do not reach this line.
            Form1denglu.main.shijianqidian = "";
            #region //TI卡完，下面代码也不用执行
            // The closing steps run only when button5 is disabled, which the locking after each
            // save path sets. A refused save, or one that failed before reaching a locking block,
            // leaves button5 enabled and skips them.
            if (button5.Enabled == false)
            {
                try
                {
                    // main.data and zhixingLED share one try with an empty catch, so an error in
                    // data also skips the LED step.
                    Form1denglu.main.data();
                    #region //地磅过磅完毕控制LED
                    zhixingLED();
                    #endregion
                }
                catch
                {
                }
                // All seven combo boxes are disabled after a completed save.
                comboBox1.Enabled = false;
                comboBox2.Enabled = false;
                comboBox3.Enabled = false;
                comboBox4.Enabled = false;
                comboBox5.Enabled = false;
                comboBox6.Enabled = false;
                comboBox7.Enabled = false;
                // With qiyongyuancheng "1" and shangchuanmoshi "0", a non-empty label23 sets both
                // upload flags on main. Pending saves, whose label23 is empty, do not set them.
                if (Form1denglu.main.qiyongyuancheng == "1" && Form1denglu.main.shangchuanmoshi == "0" && label23.Text.Trim().Length > 0)
                {
                    Form1denglu.main.Runningshangchuan = true;
                    Form1denglu.main.shangchuan = true;
                }
                // gengxinbaocunshijian runs for every save that reached this block, whether
                // completing or pending.
                gengxinbaocunshijian();
                try
                {
                    // With qiyongxp "2", the plate's yuzhuang rows with beiyong3 0 are set to 1,
                    // and the textBox3 text is removed from pizhs. Errors are ignored.
                    if (Form1denglu.main.qiyongxp == "2")//皮重标识
                    {
                        string yicanzhao4 = "UPDATE yuzhuang set beiyong3 = 1 where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim().Replace("'", "''") + "' and beiyong3 = 0";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, yicanzhao4);
                        Form1denglu.main.pizhs.Remove(textBox3.Text.Trim());
                    }
                }
                catch
                { }
                // With baocunguanbi "1", the form shows "保存成功!" and closes after a save whose
                // label23 is empty or not positive, provided liushuihaol has text. A positive
                // label23 keeps the form open.
                if (Form1denglu.main.baocunguanbi == "1")
                {
                    if (Form1denglu.main.qiyongkongzhi == "1" && Form1denglu.main.danshuangxiang == "shuang")
                    {
                        Form1denglu.main.yincanganniu(); //废弃按钮灰
                    }
                    // This double.Parse has no surrounding try, so label23 must be empty or
                    // numeric here. The Length test handles the empty case first.
                    if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
                    {

                    }
                    else
                    {
                        if (liushuihaol.Text.Length > 0 && button5.Enabled == false)
                        {
                            System.Windows.Forms.MessageBox.Show("保存成功!");
                            Close();
                        }
                    }
                }
            }
            // With jiluB "1", one scale flag is cleared: baocunblg2 when textBox10 reads "2号秤",
            // baocunblg otherwise. This runs even when the save was refused.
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
            // The contract update and bobaohanshu run only after a completed save: gengxinhetong
            // when qiyonghetong is "1", bobaohanshu when bei3nei is "1".
            if (button5.Enabled == false)
            {
                if (Form1denglu.main.qiyonghetong == "1")
                {
                    gengxinhetong();
                }
                if (Form1denglu.main.bei3nei == "1")
                {
                    bobaohanshu();
                }
            }
            // ChangeZhuangTai runs for a non-empty huayanlishui whenever qiyongxiaoshou is not
            // "0", even if the save was refused.
            if (Form1denglu.main.qiyongxiaoshou != "0"&&huayanlishui.Trim().Length>0)
            {
                ChangeZhuangTai(huayanlishui);
            }
            #endregion
            try
            {
                // lab_kahao is cleared after every pass, so the next save starts with no card
                // number. With moshi "2", duankaiflg00 is cleared and the fixed command text is
                // passed to zhixingPLCzhiling.
                lab_kahao.Text = "";
                if (Form1denglu.main.moshi == "2")
                {
                    Form1denglu.main.duankaiflg00 = false;
                    Form1denglu.main.zhixingPLCzhiling("@00KSCIO 010000");
                }
            }
            catch
            {
            }
            // The first and third entries of Ledneirong1 decide whether kongxianflg is set; either
            // match is enough.
            if (Form1denglu.main.Ledneirong1[0] == "11" || Form1denglu.main.Ledneirong1[2] == "1")
            {
                Form1denglu.main.kongxianflg = true;//可否间隔刷新空闲屏幕
            }
		}
	}

}
