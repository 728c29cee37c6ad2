/*
 * Saves one weighing from the form. Blank inputs are first set to zero. If label23 has text, the
 * record is completed with its totals and charges. Otherwise a first weighing is stored, chosen by
 * maopi ("mz" or "pz"). Rows go to the chengzhong table over Form1denglu.main.SQL, and a summary
 * row goes to the emp table over strDSNbendi. Most decisions come from string flags on the shared
 * Form1denglu.main object, and weights are multiplied by 1000 whenever kgdun is not "kg". Each
 * successful path disables button5, and that state gates the prompts, contract update and upload
 * flags at the end. Some chongfu modes call the method again after resetting maoi or pii, so its
 * tail can run twice in one click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Timers;

namespace JALBELIO
{
    public partial class Liangshi : ImeForm
    { 
        /// <summary>
        /// Runs the whole save for the current weighing. It takes no parameters and returns
        /// nothing. Its inputs are the form's controls, fields such as maopi, maoi, pii,
        /// tiaomacode, hetongyue and shijikouliang, and the settings on Form1denglu.main. Almost
        /// everything sits inside one outer try, so an exception ends that part and shows a "保存失败!"
        /// box. The steps after the outer catch still run unless chongfu "4" has already returned.
        /// </summary>
        private void baocunhanshu()
        {
            try
            {
                // Blank fields are set to "0" on the form itself, so the user sees the zeros after
                // saving. Every later double.Parse on these boxes then gets a number instead of
                // throwing on an empty string. The defaulting runs before any branch, so it
                // applies to completing and first weighings alike.
                if (textBox2.Text.Trim().Length == 0)
                {
                    textBox2.Text = "0";
                }
                // dingliang is textBox2 in the stored unit. Only when wulianxiao is "重量" and kgdun
                // is "吨" is it multiplied by 1000, so "2.5" becomes 2500. Under any other setting
                // "2.5" stays 2.5. Every chengzhong write below stores it in lingkou2 without
                // further scaling. A non-numeric textBox2 throws here and ends the save in the
                // outer catch before anything is written.
                double dingliang = 0;
                if (Form1denglu.main.wulianxiao == "重量" && Form1denglu.main.kgdun == "吨")
                {
                    dingliang = double.Parse(textBox2.Text.Trim()) * 1000;
                }
                else 
                {
                    dingliang = double.Parse(textBox2.Text.Trim());
                }

                // youcaozuo is raised before any write. It is therefore already true even when a
                // later step fails and the save is reported as failed.
                Form1denglu.main.youcaozuo = true;
                // label39 and label38 are display labels, but they are parsed later for feiyong2
                // and shizhong and for the running weight total. An empty one therefore gets "0"
                // like the input boxes.
                if (label39.Text.Trim().Length == 0)
                {
                    label39.Text = "0";
                }
                if (label38.Text.Trim().Length == 0)
                {
                    label38.Text = "0";
                }
                if (textBox5.Text.Trim().Length==0)
                {
                    textBox5.Text="0";
                }
                // qianzhui becomes the kahao value of every row inserted by this method. A blank
                // card number is stored as "_" rather than as an empty string.
                string qianzhui = "";
                if (lab_kahao.Text.Trim().Length == 0)
                {
                    qianzhui = "_";
                }
                else
                {
                    qianzhui = lab_kahao.Text.Trim();
                }

                // textBox4, textBox11, textBox9 and textBox12 are price, factor, charge and volume
                // inputs. Each is later parsed or summed, so an empty box is given "0" before any
                // SQL is built.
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
                // textBox6, textBox7, textBox37, textBox39 and textBox41 are parsed with
                // double.Parse in every chengzhong statement. Defaulting them here keeps those
                // statements from throwing on an empty box.
                if (textBox6.Text.Trim().Length == 0)
                {
                    textBox6.Text = "0";
                }
                if (textBox7.Text.Trim().Length == 0)
                {
                    textBox7.Text = "0";
                }
                if (textBox37.Text.Trim().Length == 0)
                {
                    textBox37.Text = "0";
                }
                if (textBox39.Text.Trim().Length == 0)
                {
                    textBox39.Text = "0";
                }
                if (textBox41.Text.Trim().Length == 0)
                {
                    textBox41.Text = "0";
                }
                if (textBox55.Text.Length == 0)
                {
                    textBox55.Text = "0";
                }
                if (textBox57.Text.Length == 0)
                {
                    textBox57.Text = "0";
                }
                // chehaoban joins the trimmed prefix box and the trimmed number box into the full
                // plate. It feeds the chehao column and the chehao running-total filter. textBox1,
                // textBox8, textBox43, textBox48 and textBox60 to textBox70 get no default above.
                // An empty one makes a later double.Parse throw, and the save stops in the nearest
                // catch.
                string chehaoban = chehaoBox.Text.Trim() + textBox3.Text.Trim();
                // A label23 with any text takes the completing branch, which gives the record its
                // final weights, totals and charges. An empty label23 falls to the else branch at
                // the bottom, which stores only the first weight as chosen by maopi. The test uses
                // Length without Trim, so a label holding only spaces counts as non-empty.
                if (label23.Text.Length > 0)
                {
                    // The form caption label is set to "过磅单" before any write, so it changes even
                    // if the save then fails.
                    label2.Text = "过磅单";
                    // zhongzhijishu holds the bare number from textBox3. It is used only by the
                    // full-record INSERT below, for the zhenghao column.
                    string zhongzhijishu = textBox3.Text.Trim();

                    // hetongqiangzhi is set to true only by the qiyongshurupizhong check below.
                    // When true, a new row is inserted instead of updating the row named by
                    // liushuihaol. The photo step then passes "insert" instead of "update".
                    bool hetongqiangzhi = false;

                    try
                    {
                        // With fajianbaocun at "11" and a guige chosen, the jinchuleibie value of
                        // the matching guige row becomes the cap fengding. fengding is a field and
                        // is not cleared first. If no row matches, it keeps its previous value;
                        // with several matching rows, the last one read wins.
                        if (Form1denglu.main.fajianbaocun == "11" && comboBox4.Text.Trim().Length>0)
                        {
                            // Replace("'", "''") doubles each single quote, so a name that
                            // contains an apostrophe still forms one string literal in the query.
                            // The same quoting is applied to most combo and text values below.
                            string sql = "select jinchuleibie from guige where name='" + comboBox4.Text.Trim().Replace("'", "''") +"' ";
                            DataTable dtable = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
                            foreach (System.Data.DataRow row in dtable.Rows)
                            {
                                fengding = Convert.ToDouble(row["jinchuleibie"].ToString());
                            }

                            // Example: textBox9 at 1200 with fengding 1000 shows the Fengdingtishi
                            // dialog and then overwrites textBox9 with 1000. A value of 800, or a
                            // fengding of 0, leaves textBox9 alone. A non-numeric charge or
                            // jinchuleibie throws, and the empty catch leaves textBox9 as typed.
                            double jinger = Convert.ToDouble(textBox9.Text);

                            if (fengding >0 && jinger>0 && jinger>fengding)
                            {
                                string rrr = "";
                                // The dialog gets the typed charge, the cap and the guige name as
                                // text, so it can show the user what is about to be clamped.
                                Fengdingtishi qrzc = new Fengdingtishi(textBox9.Text, fengding.ToString(), comboBox4.Text);
                                qrzc.ShowDialog(this, ref rrr);
                                // The capped amount replaces textBox9 on the form. Every later use
                                // of textBox9 (feiyong, running amount total, prepaid check and
                                // amount in words) sees the capped figure.
                                textBox9.Text = fengding.ToString();
                                
                            }
                        }
                    }
                    catch 
                    { 
                    }

                    // shijianqidian is built as a label word, then a time, then
                    // yuanlaiyunfeidaxie, and is written to the yunfeidaxie column. The label is
                    // the opposite of the word already in yuanlaiyunfeidaxie: text holding "毛重"
                    // gets "皮重" in front, and text holding "皮重" gets "毛重". Only when neither word
                    // is present does maopi decide, with "mz" giving "毛重".
                    if (Form1denglu.main.shijianqidian.Length>0)
                    {
                        if (yuanlaiyunfeidaxie.Contains("毛重"))
                        {
                            // Here shijianqidian was already non-empty on entry, so its content
                            // stands in for the time part. The method clears it at the very end of
                            // each run that does not return early. This branch is therefore taken
                            // only when it was filled before this call.
                            Form1denglu.main.shijianqidian = "皮重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
                        }
                        else if (yuanlaiyunfeidaxie.Contains("皮重"))
                        {
                            Form1denglu.main.shijianqidian = "毛重" + Form1denglu.main.shijianqidian + yuanlaiyunfeidaxie;
                        }
                        else if (maopi=="mz")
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
                        // With no preset value, the time part is one minute before now, formatted
                        // yyyy-MM-dd HH:mm:ss, which is always 19 characters long.
                        DateTime dt = DateTime.Now;
                        DateTime dt1 = dt.AddMinutes(-1);
                        if (yuanlaiyunfeidaxie.Contains("毛重"))
                        {
                            Form1denglu.main.shijianqidian = "皮重" + dt1.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                        }
                        else if (yuanlaiyunfeidaxie.Contains("皮重"))
                        {
                            Form1denglu.main.shijianqidian = "毛重" + dt1.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                        }
                        else if (maopi == "mz")
                        {
                            Form1denglu.main.shijianqidian = "毛重" + dt1.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                        }
                        else
                        {
                            Form1denglu.main.shijianqidian = "皮重" + dt1.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                        }
                    }

                    // The whole string is limited to 46 characters. With the fallback time, the
                    // label word (2 characters) plus the time (19) make 21. A yuanlaiyunfeidaxie
                    // of up to 25 characters is kept, while 26 or more turns the value into "零"
                    // instead of being cut.
                    if (Form1denglu.main.shijianqidian.Length > 46)
                    {
                        Form1denglu.main.shijianqidian = "零";
                    }
                    try
                    {
                        // The weighing is forced to be a fresh record only when all of these hold:
                        // qiyongshurupizhong is "1", label23 holds a non-zero number, and
                        // liushuihaol shows no serial. Both operator labels then take the
                        // logged-in name and both time labels the current time. A non-numeric
                        // label23 throws, and the empty catch leaves the flag false.
                        if (Form1denglu.main.qiyongshurupizhong == "1" && label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) != 0 && liushuihaol.Text.Trim().Length==0)
                        {
                            hetongqiangzhi = true;
                            pizhongsibangl.Text = Form1denglu.main.name;
                            maozhongsibangl.Text = Form1denglu.main.name;
                            pizhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                            maozhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        }

                    }
                    catch
                    {
                    }
                    // These are the running totals for the current filter. They stay 0 when totals
                    // are off or the grouping value is empty, and those zeros are still written to
                    // the leiji columns of chengzhong and emp.
                    double leijigeshu = 0;
                    double leijifangshu = 0;
                    double leijizhongshu = 0;
                    double leijijine = 0;
                    // qiyongtongji "1" turns running totals on. tongjifangshi names the grouping
                    // column. If its combo box is empty, the user only gets a notice and the query
                    // is skipped; the save itself carries on.
                    if (Form1denglu.main.qiyongtongji == "1")
                    {
                        if (Form1denglu.main.tongjifangshi == "pinming" && comboBox2.Text.Trim().Length == 0)
                        {
                            // The notice names the configured caption and says this weighing is
                            // not counted because no value was chosen. It is informational only
                            // and does not stop the save.
                            MessageBox.Show("您启用了按" + Form1denglu.main.pinmingname + "累计，但没选择" + Form1denglu.main.pinmingname + "本次过磅不纳入累计！", "按确定继续");

                        }
                        else if (Form1denglu.main.tongjifangshi == "danwei" && comboBox3.Text.Trim().Length == 0)
                        {
                            MessageBox.Show("您启用了按" + Form1denglu.main.danweiname + "累计，但没选择" + Form1denglu.main.danweiname + "本次过磅不纳入累计！", "按确定继续");
                        }
                        else if (Form1denglu.main.tongjifangshi == "guige" && comboBox4.Text.Trim().Length == 0)
                        {
                            MessageBox.Show("您启用了按" + Form1denglu.main.guigename + "累计，但没选择" + Form1denglu.main.guigename + "本次过磅不纳入累计！", "按确定继续");
                        }
                        else if (Form1denglu.main.tongjifangshi == "bei1" && comboBox5.Text.Trim().Length == 0)
                        {
                            MessageBox.Show("您启用了按" + Form1denglu.main.bei1name + "累计，但没选择" + Form1denglu.main.bei1name + "本次过磅不纳入累计！", "按确定继续");
                        }
                        else if (Form1denglu.main.tongjifangshi == "bei2" && comboBox6.Text.Trim().Length == 0)
                        {
                            MessageBox.Show("您启用了按" + Form1denglu.main.bei2name + "累计，但没选择" + Form1denglu.main.bei2name + "本次过磅不纳入累计！", "按确定继续");
                        }
                        else
                        {
                            // Two nested tries: the inner one reads the history, and its catch
                            // handles the empty-history case. The outer one only keeps a failure
                            // in the jinxiaoneil step from reaching the outer save catch.
                            try
                            {
                                try
                                {
                                    // The query counts earlier rows and sums shizhong, fangliang
                                    // and feiyong. With suodingmaopi "1" it counts rows with a
                                    // positive jingzhong; otherwise it counts rows flagged
                                    // wancheng '1'. The grouping filter follows, then the
                                    // condition text in dangriziduan is appended after "and" as
                                    // is. That text must therefore be a valid boolean SQL
                                    // expression. A tongjifangshi outside the listed values adds
                                    // no grouping filter at all.
                                    string sql = "select count(*),sum(shizhong),sum(fangliang),sum(feiyong) from chengzhong where ";
                                    if (Form1denglu.main.suodingmaopi == "1")
                                    {
                                        sql = sql + " jingzhong > 0 ";
                                    }
                                    else
                                    {
                                        sql = sql + " wancheng='1' ";
                                    }

                                    if (Form1denglu.main.tongjifangshi == "pinming")
                                    {
                                        sql = sql + "and pinming = '" + comboBox2.Text.Trim().Replace("'", "''") + "' ";
                                    }
                                    else if (Form1denglu.main.tongjifangshi == "danwei")
                                    {
                                        sql = sql + "and danwei = '" + comboBox3.Text.Trim().Replace("'", "''") + "' ";
                                    }
                                    else if (Form1denglu.main.tongjifangshi == "guige")
                                    {
                                        sql = sql + "and guige = '" + comboBox4.Text.Trim().Replace("'", "''") + "' ";
                                    }
                                    else if (Form1denglu.main.tongjifangshi == "bei1")
                                    {
                                        sql = sql + "and bei1 = '" + comboBox5.Text.Trim().Replace("'", "''") + "' ";
                                    }
                                    else if (Form1denglu.main.tongjifangshi == "bei2")
                                    {
                                        sql = sql + "and bei2 = '" + comboBox6.Text.Trim().Replace("'", "''") + "' ";
                                    }
                                    else if (Form1denglu.main.tongjifangshi == "chehao")
                                    {
                                        sql = sql + "and chehao = '" + chehaoban.Replace("'", "''") + "' ";
                                    }
                                    // dangriziduan is inserted unquoted and unchanged; it is the
                                    // only restriction on the period these totals cover.
                                    sql = sql + " and " + Form1denglu.main.dangriziduan;

                                    DataTable dtable1 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);

                                    // The aggregate query yields one row, so the loop body runs
                                    // once. leijigeshu is the count plus one, so it already
                                    // includes this weighing.
                                    foreach (System.Data.DataRow row1 in dtable1.Rows)
                                    {
                                        // The weight total adds label23 when qiyonglingkou is "0",
                                        // otherwise label38. Unless kgdun is "kg", the added value
                                        // is multiplied by 1000. Example in 吨 mode: 4 earlier rows
                                        // summing 20000 with label38 at 5.2 give leijigeshu 5 and
                                        // leijizhongshu 25200.
                                        leijigeshu = double.Parse(row1[0].ToString()) + 1;
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            if (Form1denglu.main.qiyonglingkou == "0")
                                            {
                                                leijizhongshu = double.Parse(row1[1].ToString()) + double.Parse(label23.Text.ToString());
                                            }

                                            else
                                            {
                                                leijizhongshu = double.Parse(row1[1].ToString()) + double.Parse(label38.Text.ToString());
                                            }
                                        }
                                        else
                                        {
                                            if (Form1denglu.main.qiyonglingkou == "0")
                                            {
                                                leijizhongshu = double.Parse(row1[1].ToString()) + double.Parse(label23.Text.ToString()) * 1000;
                                            }

                                            else
                                            {
                                                leijizhongshu = double.Parse(row1[1].ToString()) + double.Parse(label38.Text.ToString()) * 1000;
                                            }
                                        }
                                        // The volume and amount totals add textBox12 and textBox9
                                        // as typed, with no unit scaling.
                                        leijifangshu = double.Parse(row1[2].ToString()) + double.Parse(textBox12.Text.ToString());
                                        leijijine = double.Parse(row1[3].ToString()) + double.Parse(textBox9.Text.ToString());
                                    }
                                }
                                catch
                                {
                                    // The first matching weighing always reaches this catch.
                                    // count(*) returns 0, so leijigeshu is already 1, but the sums
                                    // come back as database null. Null turns into empty text, and
                                    // double.Parse throws on it. This block then uses only the
                                    // current values as the totals. Any other failure leaves
                                    // leijigeshu different from 1, and the totals keep whatever
                                    // had been set before the throw.
                                    try
                                    {
                                        // Checking for exactly 1 is what separates the
                                        // empty-history case from other errors. Assigning 1 again
                                        // does not change the value.
                                        if (leijigeshu == 1)
                                        {
                                            leijigeshu = 1;
                                            // The weight choice mirrors the one above: label23 or
                                            // label38 by qiyonglingkou, times 1000 unless kgdun is
                                            // "kg". A parse failure here leaves leijizhongshu at
                                            // 0, but volume and amount are still filled below.
                                            try
                                            {
                                                if (Form1denglu.main.qiyonglingkou == "0")
                                                {
                                                    if (Form1denglu.main.kgdun == "kg")
                                                    {
                                                        leijizhongshu = double.Parse(label23.Text.ToString());
                                                    }
                                                    else
                                                    {
                                                        leijizhongshu = double.Parse(label23.Text.ToString()) * 1000;
                                                    }
                                                }

                                                else
                                                {
                                                    if (Form1denglu.main.kgdun == "kg")
                                                    {
                                                        leijizhongshu = double.Parse(label38.Text.ToString());
                                                    }
                                                    else
                                                    {
                                                        leijizhongshu = double.Parse(label38.Text.ToString()) * 1000;
                                                    }
                                                }
                                            }
                                            catch
                                            {
                                            }


                                            leijifangshu = double.Parse(textBox12.Text.ToString());
                                            leijijine = double.Parse(textBox9.Text.ToString());
                                        }

                                    }
                                    catch
                                    {
                                    }
                                }

                                try
                                {
                                    // When suodingmaopi is "1", the in-house number jinxiaoneil is
                                    // rebuilt from leijigeshu, so it follows the same filter as
                                    // the totals. With totals off this block is not reached, and
                                    // jinxiaoneil keeps its earlier text.
                                    if (Form1denglu.main.suodingmaopi == "1")
                                    {
                                        if (Form1denglu.main.liushuiyangshi == "1")
                                        {
                                            // Style "1" gives today's date, a space and the count
                                            // padded to four digits: a count of 5 becomes "0005".
                                            // A count above 9999 is not cut, only left unpadded.
                                            jinxiaoneil.Text = DateTime.Now.ToString("yyyy-MM-dd ") + leijigeshu.ToString().PadLeft(4, '0');
                                        }
                                        else if (Form1denglu.main.liushuiyangshi == "3")
                                        {
                                            // Style "3" takes the serial shown in liushuihaol,
                                            // removes every "-" and every " 00", then adds " #"
                                            // and the count padded to three digits, e.g. "#005".
                                            jinxiaoneil.Text = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #" + leijigeshu.ToString().PadLeft(3, '0');
                                        }
                                        else
                                        {
                                            // Any other style gives only the four-digit count,
                                            // such as "0005".
                                            jinxiaoneil.Text = leijigeshu.ToString().PadLeft(4, '0');
                                        }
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

                    try
                    {
                        // Prepaid handling runs at most once per save. The amount-based
                        // qiyongyucunkuan needs all of these: a danwei chosen, charging or unit
                        // prices on, and positive textBox9 and label23. The tonnage-based
                        // qiyongyucundun is tried only when qiyongyucunkuan is not "1" or no
                        // danwei is chosen, and it needs a positive label38. A non-numeric field
                        // throws inside the condition, and chuliyucun is skipped without notice.
                        if (Form1denglu.main.qiyongyucunkuan == "1" && comboBox3.Text.Trim().Length > 0)
                        {
                            if ((Form1denglu.main.kaiqishoufei != "0" || Form1denglu.main.qiyongdanjia == "1") && (textBox9.Text.Trim().Length > 0 && double.Parse(textBox9.Text) > 0) && label23.Text.Trim().Length >0 && double.Parse(label23.Text.Trim()) > 0)
                            {
                                 // chuliyucun runs before the chengzhong row is written. If that
                                 // write later fails, nothing here undoes the prepaid step.
                                 chuliyucun();                          
                            }  
                        }
                        else if (Form1denglu.main.qiyongyucundun == "1" && comboBox3.Text.Trim().Length > 0 && label38.Text.Trim().Length > 0 && double.Parse(label38.Text.Trim()) > 0)
                        {
                            chuliyucun();
                        }
                            
                    }
                    catch
                    {
                    }

                    //以上完成入库和预存扣款处理
                    if (!liushuihaol.Text.Trim().Contains("预存") && !hetongqiangzhi && !lishipi)
                    {
                        // Fields common to all unit settings come first. Each numeric box goes
                        // through double.Parse, so the stored text is the number's default string
                        // form: "007.50" becomes "7.5". jiesuan is reset to "_", and beiyongjine
                        // is chalv with two decimals. This statement is outside any inner try. An
                        // empty textBox60 to textBox70 therefore throws to the outer catch, and no
                        // row is changed.
                        string uu = "UPDATE chengzhong set beiyongjine ='" + chalv.ToString("f2") + "',tiaoma='" + tiaomacode + "',fajian1 = '" + bencicunshu + "',fajian2 = '" + leijifahuo + "',fujian1='" + double.Parse(textBox60.Text.Trim()) + "',fujian2='" + double.Parse(textBox62.Text.Trim()) + "',fujian3='" + double.Parse(textBox64.Text.Trim()) + "',fujian4='" + double.Parse(textBox66.Text.Trim()) + "',fujian5='" + double.Parse(textBox68.Text.Trim()) + "',fujian6='" + double.Parse(textBox70.Text.Trim()) + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',tebiewenzi='" + chazhangliushui.Text.Trim() + "',shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd") + "',jinxiaoliushui='" + jinxiaoneil.Text.Trim() + "',leixing='" + comboBox10.Text.Trim().Replace("'", "''") + "',jiesuan='_',bei3='" + comboBox7.Text.Trim().Replace("'", "''") + "',bei4='" + comboBox8.Text.Trim().Replace("'", "''") + "',bei5='" + comboBox9.Text.Trim().Replace("'", "''") + "',zidingliushui ='" + zidingliushui.Text + "',diqu = '" + Form1denglu.main.diqu+ "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "',pizhongyichang = '" + pzyichang + "',yichangxinxi = '" + ycxinxi + "',yucunliushui = '" + yucunliushui + "',";
                        // fahuoyuan is overwritten with getzhibanliushui() only when yuanlaiyunfei
                        // is "0". Otherwise the value already on the row is kept.
                        if (yuanlaiyunfei == "0")
                        {
                            uu = uu + "fahuoyuan='" + Form1denglu.main.getzhibanliushui() + "',";
                        }

                        // yunfeidaxie receives shijianqidian as prepared above, and hetongyue goes
                        // into shuifenkouzhong. textBox48 and textBox43 are parsed without a
                        // default, so they must hold numbers.
                        uu = uu + "shuifenkouzhong='" + hetongyue + "',bei6='" + comboBox11.Text.Trim().Replace("'", "''") + "',bei7='" + comboBox12.Text.Trim().Replace("'", "''") + "',yunfeidanjia='" + double.Parse(textBox37.Text.Trim()) + "',yingjieyunfei='" + double.Parse(textBox48.Text.Trim()) + "',yunfeijine='" + double.Parse(textBox39.Text.Trim()) + "',yunfeidaxie='" + Form1denglu.main.shijianqidian + "',kouyunfei='" + double.Parse(textBox41.Text.Trim()) + "',kouhuokuan='" + double.Parse(textBox43.Text.Trim()) + "',";
                        // Three unit variants follow. With kgdun "kg", every weight is stored as
                        // typed. Otherwise maozhong, pizhong, jingzhong, shizhong, liuliang,
                        // liusunhao, yuanfa, sunhao and shijikouliang are multiplied by 1000. The
                        // "相加" variant also multiplies lingkou, while the third variant stores
                        // textBox5 as text. Example in 吨 mode: textBox8 at 32.5 is written as
                        // maozhong 32500.
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            // wancheng is set to '1' in every variant. This is the flag the
                            // running-total query counts when suodingmaopi is not "1", so the
                            // record now takes part in later totals.
                            uu = uu + "liuliang='" + double.Parse(textBox55.Text.Trim()) + "',liusunhao ='" + double.Parse(textBox57.Text.Trim()) + "',yuanfa = '" + double.Parse(textBox6.Text.Trim()) + "',sunhao='" + double.Parse(textBox7.Text.Trim()) + "',leijicheci='" + leijigeshu + "',leijifang='" + leijifangshu + "',leijizhong='" + leijizhongshu + "',leijijine='" + leijijine + "',lingkou2='" + dingliang + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='" + double.Parse(textBox8.Text) + "',pizhong='" + double.Parse(textBox1.Text) + "',jingzhong='" + double.Parse(label23.Text) + "',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + maozhongshijianl.Text + "',pizhongshijian='" + pizhongshijianl.Text + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie='" + label25.Text.Trim() + "',feiyong2='" + double.Parse(label39.Text.Trim()) + "',zhongliang='" + zhongliang + "',shijikouliang='" + shijikouliang + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',shizhong='" + double.Parse(label38.Text).ToString() + "' ,wancheng='1',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "'";
                        }
                        else if (Form1denglu.main.gongshikouzhong == "相加")
                        {
                            // shijikouliang is a string field that is parsed here, so it must hold
                            // a number in both multiplied variants. The kg variant copies it
                            // unparsed.
                            uu = uu + "liuliang='" + double.Parse(textBox55.Text.Trim()) * 1000 + "',liusunhao ='" + double.Parse(textBox57.Text.Trim()) * 1000 + "',yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000 + "',sunhao = '" + double.Parse(textBox7.Text.Trim()) * 1000 + "',leijicheci='" + leijigeshu + "',leijifang='" + leijifangshu + "',leijizhong='" + leijizhongshu + "',leijijine='" + leijijine + "',lingkou2='" + dingliang + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='" + double.Parse(textBox8.Text) * 1000 + "',pizhong='" + double.Parse(textBox1.Text) * 1000 + "',jingzhong='" + double.Parse(label23.Text) * 1000 + "',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + maozhongshijianl.Text + "',pizhongshijian='" + pizhongshijianl.Text + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie='" + label25.Text.Trim() + "',feiyong2='" + double.Parse(label39.Text.Trim()) + "',zhongliang='"+zhongliang+"',shijikouliang='" + (double.Parse(shijikouliang.Trim()) * 1000).ToString() + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + (double.Parse(textBox5.Text.Trim()) * 1000).ToString() + "',shizhong='" + double.Parse(label38.Text) * 1000 + "' ,wancheng='1',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "'";
                            
                            
                        }
                        else
                        {
                            // This variant is taken for any gongshikouzhong other than "相加", "相乘"
                            // included. Only lingkou differs from the "相加" line.
                            uu = uu + "liuliang='" + double.Parse(textBox55.Text.Trim()) * 1000 + "',liusunhao ='" + double.Parse(textBox57.Text.Trim()) * 1000 + "',yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000 + "',sunhao = '" + double.Parse(textBox7.Text.Trim()) * 1000 + "',leijicheci='" + leijigeshu + "',leijifang='" + leijifangshu + "',leijizhong='" + leijizhongshu + "',leijijine='" + leijijine + "',lingkou2='" + dingliang + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='" + double.Parse(textBox8.Text) * 1000 + "',pizhong='" + double.Parse(textBox1.Text) * 1000 + "',jingzhong='" + double.Parse(label23.Text) * 1000 + "',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + maozhongshijianl.Text + "',pizhongshijian='" + pizhongshijianl.Text + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie='" + label25.Text.Trim() + "',feiyong2='" + double.Parse(label39.Text.Trim()) + "',zhongliang='" + zhongliang + "',shijikouliang='" + (double.Parse(shijikouliang.Trim()) * 1000).ToString() + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',shizhong='" + double.Parse(label38.Text) * 1000 + "' ,wancheng='1',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "'";
                             
                        }

                        // The charge column feiyong is left untouched in one case only:
                        // zongzhongshoufei is "1", unit price or charging is on, and maopi is
                        // "pz". Then shimaoshipi is set to "pishoufei" and the row keeps its
                        // earlier feiyong. In every other case feiyong becomes textBox9, parsed.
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
                                    uu = uu + ",feiyong='" + double.Parse(textBox9.Text) + "'";
                                }
                            }
                            else
                            {
                                uu = uu + ",feiyong='" + double.Parse(textBox9.Text) + "'";
                            }
                        }
                        else
                        {
                            uu = uu + ",feiyong='" + double.Parse(textBox9.Text) + "'";
                        }
                        // The row is matched by the trimmed serial in liushuihaol. If no row has
                        // that serial, the statement affects nothing, and nothing here checks the
                        // affected count.
                        uu = uu + " where liushuihao='" + liushuihaol.Text.Trim() + "'";

                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, uu);
                        // The plate number is dropped from the list of the other kind: a "pz"
                        // completion removes it from maozhs, any other maopi from pizhs. The
                        // first-weighing paths below add "mz" plates to maozhs and "pz" plates to
                        // pizhs, so a completion clears the list its first weighing joined.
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
                        // A new serial is produced first. The INSERT then reads liushuihao from
                        // liushuihaol.Text, so the call must come before the values are built.
                        chanshengliushuihao();
                         

                        try
                        {
                            // Values are appended in exactly the order of the column list. A
                            // column added or removed in the list must be matched at the same
                            // position in the value fragments below, in all three unit variants.
                            // wancheng is written as '1', so the inserted row is complete from the
                            // start.
                            string sql = "INSERT INTO chengzhong(kahao,zhenghao,tiaoma,fajian1,fajian2,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,bei3,bei4,bei5,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yucunliushui,shuifenkouzhong,liuliang,liusunhao,yuanfa,sunhao,leijicheci,leijifang,leijizhong,leijijine,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,shijikouliang,shizhong,lingkou,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,maozhongsibang,lingkoupinming,maozhongshijian,pizhongsibang,danjia,bei1,feiyong2,bei2,guige,jinedaxie,fahuoyuan)values('" + qianzhui + "','" + zhongzhijishu + "','" + tiaomacode + "','" + bencicunshu + "','" + leijifahuo + "',";
                            // The six fujian values are parsed, so a blank box in textBox60 to
                            // textBox70 throws. The catch below reports the throw, and no row is
                            // inserted.
                            sql = sql + "'" + double.Parse(textBox60.Text.Trim()) + "','" + double.Parse(textBox62.Text.Trim()) + "','" + double.Parse(textBox64.Text.Trim()) + "','" + double.Parse(textBox66.Text.Trim()) + "','" + double.Parse(textBox68.Text.Trim()) + "','" + double.Parse(textBox70.Text.Trim()) + "','" + chalv.ToString("f2") + "','" + tebieshu1 + "','" + tebieshu2 + "','" + chazhangliushui.Text.Trim() + "',";
                            sql = sql + "'" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + jinxiaoneil.Text.Trim() + "','" + comboBox10.Text.Trim().Replace("'", "''") + "','" + comboBox11.Text.Trim().Replace("'", "''") + "','"+comboBox12.Text.Trim().Replace("'", "''")+"',";
                            sql = sql + "'" + double.Parse(textBox37.Text.Trim()) + "','" + double.Parse(textBox48.Text.Trim()) + "',";

                            // jiesuan is '_' and yunfeidaxie is shijianqidian here, as in the
                            // UPDATE.
                            sql = sql + "'" + double.Parse(textBox39.Text.Trim()) + "','" + Form1denglu.main.shijianqidian + "','" + double.Parse(textBox41.Text.Trim()) + "','" + double.Parse(textBox43.Text.Trim()) + "','_','" + comboBox7.Text.Trim().Replace("'", "''") + "','" + comboBox8.Text.Trim().Replace("'", "''") + "','" + comboBox9.Text.Trim().Replace("'", "''") + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "',";
                            sql = sql + "'" + pzyichang + "','" + ycxinxi + "','" + yucunliushui + "','" + hetongyue + "',";

                            // The unit variants match the UPDATE: kg stores as typed, the other
                            // two settings multiply by 1000, and only "相加" multiplies lingkou too.
                            // The running totals and dingliang are inserted as already computed,
                            // with no scaling here.
                            if (Form1denglu.main.kgdun == "kg")
                            {
                                sql = sql + "'" + double.Parse(textBox55.Text.Trim()) + "','" + double.Parse(textBox57.Text.Trim()) + "','" + double.Parse(textBox6.Text.Trim()) + "','" + double.Parse(textBox7.Text.Trim()) + "','" + leijigeshu + "','" + leijifangshu + "','" + leijizhongshu + "','" + leijijine + "','" + dingliang + "','" + liushuihaol.Text.Trim() + "',";
                                // chehao is the joined plate chehaoban, while zhenghao further on
                                // gets the bare number saved in zhongzhijishu.
                                sql = sql + "'" + chehaoban.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox8.Text) + "','" + double.Parse(textBox1.Text) + "','" + double.Parse(label23.Text) + "',";
                                sql = sql + "'" + shijikouliang + "','" + double.Parse(label38.Text) + "','" + textBox5.Text.Trim().Replace("'", "''") + "',";
                            }
                            else if (Form1denglu.main.gongshikouzhong == "相加")
                            {
                                sql = sql + "'" + double.Parse(textBox55.Text.Trim())*1000 + "','" + double.Parse(textBox57.Text.Trim())*1000 + "','" + double.Parse(textBox6.Text.Trim())*1000 + "','" + double.Parse(textBox7.Text.Trim())*1000 + "','" + leijigeshu + "','" + leijifangshu + "','" + leijizhongshu + "','" + leijijine + "','" + dingliang + "','" + liushuihaol.Text.Trim() + "',";
                                sql = sql + "'" + chehaoban.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox8.Text) * 1000 + "','" + double.Parse(textBox1.Text) * 1000 + "','" + double.Parse(label23.Text) * 1000 + "',";
                                sql = sql + "'" + (double.Parse(shijikouliang.Trim()) * 1000).ToString() + "','" + double.Parse(label38.Text) * 1000 + "','" + (double.Parse(textBox5.Text.Trim()) * 1000).ToString() + "',";
                            }
                            else
                            {
                                sql = sql + "'" + double.Parse(textBox55.Text.Trim())*1000 + "','" + double.Parse(textBox57.Text.Trim())*1000 + "','" + double.Parse(textBox6.Text.Trim())*1000 + "','" + double.Parse(textBox7.Text.Trim())*1000 + "','" + leijigeshu + "','" + leijifangshu + "','" + leijizhongshu + "','" + leijijine + "','" + dingliang + "','" + liushuihaol.Text.Trim() + "',";
                                sql = sql + "'" + chehaoban.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox8.Text) * 1000 + "','" + double.Parse(textBox1.Text) * 1000 + "','" + double.Parse(label23.Text) * 1000 + "',";
                                sql = sql + "'" + (double.Parse(shijikouliang.Trim()) * 1000).ToString() + "','" + double.Parse(label38.Text) * 1000 + "','" + textBox5.Text.Trim().Replace("'", "''") + "',";
                            }

                            // pizhongshijian takes the tare time label, riqi the current time, and
                            // daxie the amount-in-words label label25.
                            sql = sql + "'" + pizhongshijianl.Text + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','" + label25.Text.Trim() + "','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "',";
                            // feiyong is always textBox9 in this INSERT. The pz exception that the
                            // UPDATE makes for zongzhongshoufei does not apply to new rows.
                            sql = sql + "'" + double.Parse(textBox9.Text) + "','1','" + zhongliang + "','" + maozhongsibangl.Text + "','" + comboBox1.Text.Trim().Replace("'", "''") + "','" + maozhongshijianl.Text + "','" + pizhongsibangl.Text + "','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") + "',";
                            // jinedaxie comes from JinDaxie.ConvertSum of the raw textBox9 text,
                            // and fahuoyuan is always getzhibanliushui() here.
                            sql = sql + "'" + double.Parse(label39.Text) + "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Replace("'", "''") + "','" + JinDaxie.ConvertSum(textBox9.Text) + "','" + Form1denglu.main.getzhibanliushui() + "')";

                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);
                        }
                        catch (Exception ex)
                        {
                            // A failed INSERT shows the exception text under "保存失败!" without
                            // leaving the method. The emp update, UI locking and photo steps below
                            // still run.
                            MessageBox.Show(ex.Message, "保存失败!");
                        }
                    }

                    // dayincishu2 is one more than the dayincishu field and is written only to
                    // emp. The field itself is not changed by this method.
                    double dayincishu2 = dayincishu + 1;

                    // The summary row in emp is written over strDSNbendi, a different connection
                    // string from the chengzhong one. The statement has no WHERE clause, so these
                    // columns are set on every row of emp. Values here are the raw box contents,
                    // not parsed numbers, and only the completing branch writes the leiji totals
                    // to emp.
                    string sql1 = "UPDATE emp set tiaoma='" + tiaomacode + "',liuliang='" + textBox55.Text.Replace("'", "''") + "',liusunhao ='" + textBox57.Text.Trim().Replace("'", "''") + "',tebieshu1='" + tebieshu1 +"',tebieshu2='" + tebieshu2 + "',shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd") + "',jinxiaoliushui='" + jinxiaoneil.Text.Trim() + "',leixing='" + comboBox10.Text.Trim().Replace("'", "''") +"',jiesuan=' ',bei3='" + comboBox7.Text.Trim().Replace("'", "''") +"',bei4='" + comboBox8.Text.Trim().Replace("'", "''") +"',bei5='" + comboBox9.Text.Trim().Replace("'", "''") + "',leijicheci='" + leijigeshu + "',leijifang='" + leijifangshu + "',leijizhong='" + leijizhongshu + "',leijijine='" + leijijine + "',dayincishu='" + dayincishu2 + "',kgdun='"+Form1denglu.main.kgdun+"',";
                    // A plate prefix of exactly "牛", compared untrimmed, gives the guige caption
                    // "数量". Any other prefix uses the configured guigename.
                    if (chehaoBox.Text=="牛")
                    {
                        sql1 = sql1 + "guigename = '数量',";
                    }
                    else
                    {
                        sql1 = sql1 + "guigename='" + Form1denglu.main.guigename + "',";
                    }
                    // The configured captions and header texts on Form1denglu.main are copied
                    // unchanged into emp. They are not quoted, so a value containing an apostrophe
                    // would break this statement.
                    sql1 = sql1 + "bangfeiname='" + Form1denglu.main.bangfeiname + "',danweiname='" + Form1denglu.main.danweiname + "',dianhua='" + Form1denglu.main.dianhua + "',dibuwenzi='" + Form1denglu.main.dibuwenzi + "',jianbang='" + Form1denglu.main.jianbang + "',baoguan='" + Form1denglu.main.baoguan + "',siji='" + Form1denglu.main.siji + "',yilian='" + Form1denglu.main.yilian + "',erlian='" + Form1denglu.main.erlian + "',sanlian='" + Form1denglu.main.sanlian + "',silian='" + Form1denglu.main.silian + "',wulian='" + Form1denglu.main.wulian + "',";
                    sql1 = sql1 + "bei6='" + comboBox11.Text.Trim().Replace("'", "''") +"',bei7='" + comboBox12.Text.Trim().Replace("'", "''") + "',";
                    // With gongshikouzhong "相乘" (compared after Trim), the deduction item chosen
                    // in comboBox1 becomes kouliangname. Otherwise the fixed kouliangname setting
                    // is used.
                    if (Form1denglu.main.gongshikouzhong.Trim()== "相乘")
                    {
                        sql1 = sql1 + "kouliangname = '" + comboBox1.Text.Replace("'", "''") + "',";
                    }
                    else
                    {
                        sql1 = sql1 + "kouliangname = '" + Form1denglu.main.kouliangname + "',";
                    }
                    // zidingliushui, the region and company fields and ycxinxi are copied as in
                    // the chengzhong statements, so emp matches the row just written.
                    sql1 = sql1 + "zidingliushui ='" + zidingliushui.Text + "',diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "',yichangxinxi = '" + ycxinxi + "',";


                    // liushuihao in emp depends on three settings. Exactly one of noduan and
                    // nochang gets "No:", and the other gets a single space. "chazhang" uses
                    // chazhangliushui. With suodingmaopi "0", style "0" keeps only the tail of the
                    // serial and other styles the whole serial, taken from liushuihaol under
                    // "riqi" and from zidingliushui otherwise. With suodingmaopi not "0", the
                    // in-house number jinxiaoneil is used.
                    if (Form1denglu.main.liushuiguize == "chazhang")
                    {
                        sql1 = sql1 + "noduan='No:',nochang = ' ',liushuihao='" + chazhangliushui.Text.Trim() + "',";
                    }
                    else
                    {
                        if (Form1denglu.main.suodingmaopi == "0")
                        {
                            if (Form1denglu.main.liushuiyangshi == "0")
                            {
                                if (Form1denglu.main.liushuiguize == "riqi")
                                {
                                    // Substring(kongge(...)) keeps the text from the index kongge
                                    // returns to the end. An index beyond the text length throws,
                                    // which ends up in the outer catch.
                                    sql1 = sql1 + "noduan='No:',nochang = ' ',liushuihao='" + liushuihaol.Text.Substring(kongge(liushuihaol.Text)) + "',";
                                }
                                else
                                {
                                    sql1 = sql1 + "noduan='No:',nochang = ' ',liushuihao='" + zidingliushui.Text.Substring(kongge(zidingliushui.Text)) + "',";
                                }
                            }
                            else
                            {
                                if (Form1denglu.main.liushuiguize == "riqi")
                                {
                                    // For styles other than "0", the label position flips: "No:"
                                    // goes into nochang and noduan is blank.
                                    sql1 = sql1 + "noduan=' ',nochang = 'No:',liushuihao='" + liushuihaol.Text + "',";
                                }
                                else
                                {
                                    sql1 = sql1 + "noduan=' ',nochang = 'No:',liushuihao='" + zidingliushui.Text + "',";
                                }
                            }

                        }
                        else
                        {
                            // Styles "1" and "3" both place "No:" in nochang; any other style
                            // places it in noduan.
                            if (Form1denglu.main.liushuiyangshi == "1")
                            {
                                sql1 = sql1 + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                            }
                            else if (Form1denglu.main.liushuiyangshi == "3")
                            {
                                sql1 = sql1 + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                            }
                            else
                            {
                                sql1 = sql1 + "noduan='No:',nochang = ' ',liushuihao='" + jinxiaoneil.Text + "',";
                            }
                        }
                    }

                    

                    // Each value below is written as a single space when its box is empty or
                    // exactly "0", so zeros never appear in emp. Every fragment ends with a comma.
                    // If an exception cuts the block short, the statement stays well formed and
                    // only the fields not yet added are lost.
                    try
                    {
                        // bencicunshu and leijifahuo are numeric fields compared with 0. Non-zero
                        // values are written in their default string form.
                        if (bencicunshu == 0)
                        {
                            sql1 = sql1 + "fajian1=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "fajian1='" + bencicunshu.ToString() + "',";
                        }
                        if (leijifahuo == 0)
                        {
                            sql1 = sql1 + "fajian2=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "fajian2='" + leijifahuo.ToString() + "',";
                        }

                        // Only the exact text "0" counts as zero. "0.0" or "00" is written as
                        // typed.
                        if (textBox60.Text.Trim().Length == 0 || textBox60.Text.Trim() == "0")
                        {
                            sql1 = sql1 + "fujian1=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "fujian1='" + textBox60.Text.Replace("'", "''") + "',";
                        }
                        if (textBox62.Text.Trim().Length == 0 || textBox62.Text.Trim() == "0")
                        {
                            sql1 = sql1 + "fujian2=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "fujian2='" + textBox62.Text.Replace("'", "''") + "',";
                        }
                        if (textBox64.Text.Trim().Length == 0 || textBox64.Text.Trim() == "0")
                        {
                            sql1 = sql1 + "fujian3=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "fujian3='" + textBox64.Text.Replace("'", "''") + "',";
                        }
                        if (textBox66.Text.Trim().Length == 0 || textBox66.Text.Trim() == "0")
                        {
                            sql1 = sql1 + "fujian4=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "fujian4='" + textBox66.Text.Replace("'", "''") + "',";
                        }
                        if (textBox68.Text.Trim().Length == 0 || textBox68.Text.Trim() == "0")
                        {
                            sql1 = sql1 + "fujian5=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "fujian5='" + textBox68.Text.Replace("'", "''") + "',";
                        }
                        if (textBox70.Text.Trim().Length == 0 || textBox70.Text.Trim() == "0")
                        {
                            sql1 = sql1 + "fujian6=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "fujian6='" + textBox70.Text.Replace("'", "''") + "',";
                        }
                        if (textBox6.Text.Trim().Length == 0 || textBox6.Text.Trim() == "0")
                        {
                            sql1 = sql1 + "yuanfa=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "yuanfa='" + textBox6.Text.Replace("'", "''") + "',";
                        }

                        if (textBox37.Text.Trim().Length == 0 || textBox37.Text.Trim() == "0")
                        {
                            sql1 = sql1 + "yunfeidanjia=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "yunfeidanjia='" + textBox37.Text.Trim().Replace("'", "''") + "',";
                        }
                        if (textBox48.Text.Trim().Length == 0 || textBox48.Text.Trim() == "0")
                        {
                            sql1 = sql1 + "yingjieyunfei=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "yingjieyunfei='" + textBox48.Text.Trim().Replace("'", "''") + "',";
                        }
                        // A blank or zero yunfeijine blanks yunfeidaxie as well. Otherwise
                        // yunfeidaxie here becomes the amount in words from JinDaxie.ConvertSum,
                        // not the shijianqidian text that chengzhong received.
                        if (textBox39.Text.Trim().Length == 0 || textBox39.Text.Trim() == "0")
                        {
                            sql1 = sql1 + "yunfeijine=' ',yunfeidaxie=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "yunfeijine='" + textBox39.Text.Trim().Replace("'", "''") + "',yunfeidaxie='" + JinDaxie.ConvertSum(textBox39.Text.Trim()) + "',";
                        }
                        if (textBox41.Text.Trim().Length == 0 || textBox41.Text.Trim() == "0")
                        {
                            sql1 = sql1 + "kouyunfei=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "kouyunfei='" + textBox41.Text.Trim().Replace("'", "''") + "',";
                        }

                        // hetongyue is a numeric field compared with 0 directly. Any non-zero
                        // value, negative ones included, is written in its default string form.
                        if (hetongyue == 0)
                        {
                            sql1 = sql1 + "hetongyue=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "hetongyue='" + hetongyue.ToString() + "',";
                        }

                        if (textBox7.Text.Trim().Length == 0 || textBox7.Text.Trim() == "0")
                        {
                            sql1 = sql1 + "sunhao=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "sunhao='" + textBox7.Text.Replace("'", "''") + "',";
                        }
                        if (textBox4.Text.Trim().Length == 0 || textBox4.Text.Trim() == "0")
                        {
                            sql1 = sql1 + "danjia=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "danjia='" + textBox4.Text.Replace("'", "''") + "',";
                        }

                        if (textBox43.Text.Trim().Length == 0 || textBox43.Text.Trim() == "0")
                        {
                            sql1 = sql1 + "kouhuokuan=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "kouhuokuan='" + textBox43.Text.Trim().Replace("'", "''") + "',";
                        }


                        // A blank or zero charge blanks both jinedaxie and feiyong. Otherwise the
                        // words come from JinDaxie.ConvertSum of the same text that goes into
                        // feiyong.
                        if (textBox9.Text.Trim().Length == 0 || textBox9.Text.Trim() == "0")
                        {
                            sql1 = sql1 + "jinedaxie=' ',feiyong=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',feiyong='" + textBox9.Text.Replace("'", "''") + "',";
                        }
                        

                        // lingkou2 in emp is the raw textBox2 text, not the scaled dingliang that
                        // chengzhong received.
                        if (textBox2.Text.Trim().Length == 0 || textBox2.Text.Trim() == "0")
                        {
                            sql1 = sql1 + "lingkou2=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "lingkou2='" + textBox2.Text.Replace("'", "''") + "',";
                        }
                        if (textBox11.Text.Trim().Length == 0 || textBox11.Text.Trim() == "0")
                        {
                            sql1 = sql1 + "zhefangxishu=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "zhefangxishu='" + textBox11.Text.Replace("'", "''") + "',";
                        }
                        if (textBox12.Text.Trim().Length == 0 || textBox12.Text.Trim() == "0")
                        {
                            sql1 = sql1 + "fangliang=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "fangliang='" + textBox12.Text.Replace("'", "''") + "',";
                        }
                       
                        // feiyong2 comes from label39 trimmed but with no quote doubling, unlike
                        // the text boxes around it.
                        if (label39.Text.Trim().Length == 0 || label39.Text.Trim() == "0")
                        {
                            sql1 = sql1 + "feiyong2=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "feiyong2='" + label39.Text.Trim() + "',";
                        }

                       

                        if (textBox1.Text.Trim().Length == 0 || textBox1.Text.Trim() == "0")
                        {
                            sql1 = sql1 + "pizhong=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "pizhong='" + textBox1.Text.Replace("'", "''") + "',";
                        }
                        // jingzhong and its words daxie are blanked together, so a record with no
                        // net weight shows neither.
                        if (label23.Text.Trim().Length == 0 || label23.Text.Trim() == "0")
                        {
                            sql1 = sql1 + "jingzhong=' ',daxie=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "jingzhong='" + label23.Text + "',daxie='" + label25.Text.Trim() + "',";
                        }
                        if (textBox8.Text.Trim().Length == 0 || textBox8.Text.Trim() == "0")
                        {
                            sql1 = sql1 + "maozhong=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "maozhong='" + textBox8.Text.Replace("'", "''") + "',";
                        }
                        if (textBox5.Text.Trim().Length == 0 || textBox5.Text.Trim() == "0")
                        {
                            sql1 = sql1 + "lingkou=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',";
                        }
                        // shijikouliang is compared with the exact string "0". Any other text,
                        // including an empty one, is written as it is.
                        if (shijikouliang == "0")
                        {
                            sql1 = sql1 + "shijikouliang=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "shijikouliang='" + shijikouliang + "',";
                        }

                        // shizhong here is label38's text as shown, in the display unit, not
                        // multiplied by 1000.
                        if (label38.Text.Trim().Length == 0 || label38.Text.Trim() == "0")
                        {
                            sql1 = sql1 + "shizhong=' ',";
                        }
                        else
                        {
                            sql1 = sql1 + "shizhong='" + label38.Text + "',";
                        }
                                
                    }
                    catch
                    { 
                    }


                    // From here the fields are written unconditionally. This group ends without a
                    // trailing comma; the optional time pair and the bei1/bei2/guige fragment each
                    // begin with a comma instead. bilishoufei is written through ToString.
                    sql1 = sql1 + "chehao='" + chehaoban.Trim().Replace("'", "''") + "',bilishoufei='" + Form1denglu.main.bilishoufei.ToString() + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',";
                    sql1 = sql1 + "danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhongsibang='" + maozhongsibangl.Text +"',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + maozhongshijianl.Text +"',pizhongshijian='" + pizhongshijianl.Text + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',";
                    sql1 = sql1 + "gongsiname='" + Form1denglu.main.gongsiname + "',zhongliang='" + zhongliang + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "'";

                    try
                    {
                        // chuchangshijian is the later of the two weighing times and
                        // ruchangshijian the earlier. If one label is empty, the other becomes
                        // ruchangshijian and chuchangshijian is a space. Example: gross at 10:30
                        // and tare at 09:15 give chuchang 10:30 and ruchang 09:15. Equal times
                        // fall to the else branch, which puts the tare time in chuchang.
                        // Unparsable times skip both columns.
                        if (maozhongshijianl.Text.Trim().Length == 0)
                        {
                            sql1 = sql1 + ",chuchangshijian=' ',ruchangshijian='" + pizhongshijianl.Text + "'";
                        }
                        else if (pizhongshijianl.Text.Trim().Length == 0)
                        {
                            sql1 = sql1 + ",chuchangshijian=' ',ruchangshijian='" + maozhongshijianl.Text + "'";
                        }
                        else
                        {
                            DateTime mzsj = DateTime.Parse(maozhongshijianl.Text);
                            DateTime pzsj = DateTime.Parse(pizhongshijianl.Text);

                            if (mzsj > pzsj)
                            {
                                sql1 = sql1 + ",chuchangshijian='" + maozhongshijianl.Text + "',ruchangshijian='" + pizhongshijianl.Text + "'";
                            }
                            else
                            {
                                sql1 = sql1 + ",chuchangshijian='" + pizhongshijianl.Text + "',ruchangshijian='" + maozhongshijianl.Text + "'";
                            }
                        }
                    }
                    catch
                    { 
                    }


                    // The last fragment closes the statement, again with no WHERE, so the emp
                    // update stays a whole-table update.
                    sql1 = sql1 + ",bei1='" + comboBox5.Text.Replace("'", "''") + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "'";

                    // The emp statement is sent after the chengzhong write. Only then do
                    // buchongpaishe and zidongzhuangtai run. A failure here is not caught locally
                    // and ends the completing branch in the outer catch.
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, sql1);


                    // buchongpaishe and zidongzhuangtai follow each successful write in most paths
                    // of this method. Keep that order when adding a new path.
                    buchongpaishe();

                    zidongzhuangtai();

                    
                    // The weight and charge boxes are locked and whitened, and button4 and button5
                    // are disabled. The disabled button5 is what the checks after the outer catch
                    // treat as a finished save, so any new success path must disable it too.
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
                    // button6 is enabled, focused and painted PaleGreen as the next action.
                    button6.Enabled = true;
                    button6.Focus();
                    button6.BackColor = System.Drawing.Color.PaleGreen;

                    // With shipin "1", this weighing's photos are copied from the linshi folder to
                    // the zhuapai folder. Both folders are named by the part of the serial before
                    // the index kongge returns. Files are named serial + "mao1" to "mao4" + ".JPG"
                    // for "mz", and serial + "pi1" to "pi4" for any other maopi.
                    if (Form1denglu.main.shipin == "1")
                    {
                        if (maopi == "mz")
                        {
                            // maopibangfei records which kind of weighing was just finished: "mao"
                            // here and "pi" in the else branch.
                            Form1denglu.main.maopibangfei = "mao";
                            try
                            {
                                string psss = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                string pa = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));

                                try
                                {
                                    // Each copy overwrites any existing target and has its own
                                    // empty catch. A missing photo, or a missing target folder,
                                    // only skips that one copy.
                                    File.Copy(psss + "\\" + liushuihaol.Text + "mao1.JPG", pa + "\\" + liushuihaol.Text + "mao1.JPG", true);
                                }
                                catch
                                { }
                                try
                                {
                                    File.Copy(psss + "\\" + liushuihaol.Text + "mao2.JPG", pa + "\\" + liushuihaol.Text + "mao2.JPG", true);
                                }
                                catch
                                { }
                                try
                                {
                                    File.Copy(psss + "\\" + liushuihaol.Text + "mao3.JPG", pa + "\\" + liushuihaol.Text + "mao3.JPG", true);
                                }
                                catch
                                { }
                                try
                                {
                                    File.Copy(psss + "\\" + liushuihaol.Text + "mao4.JPG", pa + "\\" + liushuihaol.Text + "mao4.JPG", true);
                                }
                                catch
                                { }

                                // With maopiriqi "11", the zhuapai folder is also handed to
                                // imgToDB. It is passed "update" when the row was updated above
                                // and "insert" when a new row was inserted, decided by the same
                                // three-part test.
                                if (Form1denglu.main.maopiriqi == "11")
                                {
                                    if (!liushuihaol.Text.Trim().Contains("预存") && !hetongqiangzhi && !lishipi)
                                    {
                                        Form1denglu.main.imgToDB(liushuihaol.Text, pa, "mao", "update");
                                    }
                                    else
                                    {
                                        Form1denglu.main.imgToDB(liushuihaol.Text, pa, "mao", "insert");
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                        else
                        {
                            // For any maopi other than "mz" the pi photos are moved. No check is
                            // made that maopi really is "pz".
                            Form1denglu.main.maopibangfei = "pi";

                            try
                            {
                                string psss = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                string pa = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));

                                try
                                { 
                                    File.Copy(psss + "\\" + liushuihaol.Text + "pi1.JPG", pa + "\\" + liushuihaol.Text + "pi1.JPG", true);
                                }
                                catch 
                                { 
                                }
                                try
                                {
                                    File.Copy(psss + "\\" + liushuihaol.Text + "pi2.JPG", pa + "\\" + liushuihaol.Text + "pi2.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Copy(psss + "\\" + liushuihaol.Text + "pi3.JPG", pa + "\\" + liushuihaol.Text + "pi3.JPG", true);
                                }
                                catch
                                {
                                }
                                try
                                {
                                    File.Copy(psss + "\\" + liushuihaol.Text + "pi4.JPG", pa + "\\" + liushuihaol.Text + "pi4.JPG", true);
                                }
                                catch
                                {
                                }

                                if (Form1denglu.main.maopiriqi == "11")
                                {
                                    if (!liushuihaol.Text.Trim().Contains("预存") && !hetongqiangzhi && !lishipi)
                                    {
                                        Form1denglu.main.imgToDB(liushuihaol.Text, pa, "pi", "update");
                                    }
                                    else
                                    {
                                        Form1denglu.main.imgToDB(liushuihaol.Text, pa, "pi", "insert");
                                    }
                                }
                            }
                            catch
                            {
                            }

                        }
                    }

                    //扣皮处理
                    if (Form1denglu.main.qiyongkoujia == "11" && checkBox3.Checked)
                    {
                        // When qiyongkoujia is "11" and checkBox3 is ticked, a second, tare-only
                        // row is added after the completed one. Its maozhong and jingzhong are
                        // '0', pizhong is textBox1, and wancheng is kp. The value "2" is the same
                        // one the "pz" branch gives its own open tare rows.
                        string sql = "INSERT INTO chengzhong(kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei3,jiesuan,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,feiyong,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";

                        // The column list is built first, but the new serial is produced before
                        // the values are appended. liushuihaol therefore already holds the new
                        // serial when it is read.
                        chanshengliushuihao();
                       
                        
                        // kp is the fixed wancheng value for this row.
                        string kp = "2";

                        // fajian1 and fajian2 are '0' here rather than bencicunshu and leijifahuo.
                        // jinxiaoneil is reused unchanged, and yunfeidaxie is the same
                        // shijianqidian as the completed row.
                        sql=sql+"values('" + qianzhui + "','" + tiaomacode + "','0','0','" + Form1denglu.main.shijianqidian + "','" + tebieshu1 + "','" + tebieshu2 + "','" + chazhangliushui.Text.Trim() + "','" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + yucunliushui + "','" + jinxiaoneil.Text.Trim() + "','" + comboBox10.Text.Replace("'", "''") + "','" + comboBox7.Text.Replace("'", "''") + "','_',";
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            // riqi is now plus two seconds, so this row's riqi is later than the
                            // completed row written just before. maozhongshijian and
                            // pizhongshijian both take the tare time, and the gross operator is
                            // empty.
                            sql = sql + "'0','0','0','" + liushuihaol.Text.Trim() + "','" + chehaoban.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','0','" + double.Parse(textBox1.Text) + "','0','','" + pizhongsibangl.Text + "','" + pizhongshijianl.Text.Trim() + "','" + pizhongshijianl.Text.Trim() + "','" + DateTime.Now.AddSeconds(2).ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "',";

                            // lingkou, shizhong, danjia, feiyong2 and feiyong are all '0', and
                            // jinedaxie is "零", so this row carries no charge.
                            sql = sql + "'0','0','" + comboBox1.Text.Trim().Replace("'", "''") + "','0','0','" + kp + "','0','" + comboBox5.Text.Replace("'", "''") + "','0','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','零','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "'";
                        }
                        else
                        {
                            // In any unit other than kg, only pizhong is multiplied by 1000, since
                            // every other weight in this row is '0'.
                            sql = sql + "'0','0','0','" + liushuihaol.Text.Trim() + "','" + chehaoban.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','0','" + double.Parse(textBox1.Text) * 1000 + "','0','','" + pizhongsibangl.Text + "','" + pizhongshijianl.Text.Trim() + "','" + pizhongshijianl.Text.Trim() + "','" + DateTime.Now.AddSeconds(2).ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "',";

                            sql = sql + "'0','0','" + comboBox1.Text.Trim().Replace("'", "''") + "','0','0','" + kp + "','0','" + comboBox5.Text.Replace("'", "''") + "','0','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','零','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "'";
                        }
                        sql = sql + ",'0','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "')";
                        // This INSERT is outside any inner try. A failure reaches the outer catch
                        // and skips the photo copy below.
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);

                        buchongpaishe();
                        if (Form1denglu.main.shipin == "1")
                        {
                            try
                            {
                                string psss = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                string pa = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));

                                try
                                {
                                    File.Copy(psss + "\\" + liushuihaol.Text + "pi1.JPG", pa + "\\" + liushuihaol.Text + "pi1.JPG", true);
                                }
                                catch
                                { }
                                try
                                {
                                    File.Copy(psss + "\\" + liushuihaol.Text + "pi2.JPG", pa + "\\" + liushuihaol.Text + "pi2.JPG", true);
                                }
                                catch
                                { }
                                // pi1 and pi2 are copied unconditionally. pi3 and pi4 follow only
                                // when the lushu setting parses to more than 2. A non-numeric
                                // lushu throws into the surrounding catch, which skips those
                                // copies and imgToDB.
                                if (int.Parse(Form1denglu.main.lushu) > 2)
                                {
                                    try
                                    {
                                        File.Copy(psss + "\\" + liushuihaol.Text + "pi3.JPG", pa + "\\" + liushuihaol.Text + "pi3.JPG", true);
                                    }
                                    catch
                                    { }
                                    try
                                    {
                                        File.Copy(psss + "\\" + liushuihaol.Text + "pi4.JPG", pa + "\\" + liushuihaol.Text + "pi4.JPG", true);
                                    }
                                    catch
                                    { }
                                }

                                if (Form1denglu.main.maopiriqi == "11")
                                {
                                    // Photos of the extra tare row are always registered with
                                    // "insert", because that row is always new.
                                    Form1denglu.main.imgToDB(liushuihaol.Text, pa, "pi", "insert");
                                }
                            }
                            catch
                            { }
                        }
                    }
                    


                    //以上完成扣皮处理
                }
                else
                {

                    try
                    {
                        // A gross first weighing runs the required-field checks in order, and the
                        // first missing field shows its prompt. Nothing is saved in that case and
                        // button5 is left as it was, so the post-save steps after the catch are
                        // skipped too.
                        if (maopi == "mz")
                        {
                            // pinming and danwei need only their bixu flag. guige and bei1 to bei7
                            // also need their qiyong flag set to "1", so a required field that is
                            // switched off is never demanded.
                            if (comboBox2.Text.Trim().Length == 0 && Form1denglu.main.pinmingbixu.Equals("1"))
                            {
                                MessageBox.Show("请选择" + Form1denglu.main.pinmingname + "！");
                            }
                            else if (comboBox3.Text.Trim().Length == 0 && Form1denglu.main.danweibixu == "1")
                            {
                                MessageBox.Show("请选择" + Form1denglu.main.danweiname + "！");
                            }
                            else if (Form1denglu.main.qiyongguige == "1" && comboBox4.Text.Trim().Length == 0 && Form1denglu.main.guigebixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.guigename + "！");
                            }
                            else if (Form1denglu.main.qiyongbei1 == "1" && comboBox5.Text.Trim().Length == 0 && Form1denglu.main.bei1bixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei1name + "！");
                            }
                            else if (Form1denglu.main.qiyongbei2 == "1" && comboBox6.Text.Trim().Length == 0 && Form1denglu.main.bei2bixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei2name + "！");
                            }
                            else if (Form1denglu.main.qiyongbei3 == "1" && comboBox7.Text.Trim().Length == 0 && Form1denglu.main.bei3bixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei3name + "！");
                            }
                            else if (Form1denglu.main.qiyongbei4 == "1" && comboBox8.Text.Trim().Length == 0 && Form1denglu.main.bei4bixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei4name + "！");
                            }
                            else if (Form1denglu.main.qiyongbei5 == "1" && comboBox9.Text.Trim().Length == 0 && Form1denglu.main.bei5bixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei5name + "！");
                            }
                            else if (Form1denglu.main.qiyongbei6 == "1" && comboBox11.Text.Trim().Length == 0 && Form1denglu.main.bei6bixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei6name + "！");
                            }
                            else if (Form1denglu.main.qiyongbei7 == "1" && comboBox12.Text.Trim().Length == 0 && Form1denglu.main.bei7bixu == "1")
                            {
                                MessageBox.Show("请填写" + Form1denglu.main.bei7name + "！");
                            }
                            else
                            {
                                // A card number longer than four characters is passed to SaveCard
                                // before the record is written. Shorter text, including an empty
                                // one, skips it.
                                if (lab_kahao.Text.Trim().Length > 4)
                                {
                                    SaveCard(lab_kahao.Text.Trim());
                                }


                                //毛重入库  保存的第一条数据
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
                                    DateTime dt = DateTime.Now;
                                    DateTime dt1 = dt.AddMinutes(-1);
                                    if (yuanlaiyunfeidaxie.Contains("毛重"))
                                    {
                                        Form1denglu.main.shijianqidian = "皮重" + dt1.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                                    }
                                    else if (yuanlaiyunfeidaxie.Contains("皮重"))
                                    {
                                        Form1denglu.main.shijianqidian = "毛重" + dt1.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                                    }
                                    else
                                    {
                                        Form1denglu.main.shijianqidian = "毛重" + dt1.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                                    }
                                }

                                // As before, anything over 46 characters becomes "零". With the
                                // one-minute fallback, that means a yuanlaiyunfeidaxie longer than
                                // 25 characters.
                                if (Form1denglu.main.shijianqidian.Length > 46)
                                {
                                    Form1denglu.main.shijianqidian = "零";
                                }


                                // maoi is a field. When it is 0, a new gross row is inserted. Any
                                // other value hands the decision to the chongfu setting, which
                                // treats an existing open gross record for this plate.
                                string sql = "INSERT INTO chengzhong(kahao,tiaoma,fajian1,fajian2,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,beiyongjine,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,bei3,bei4,bei5,shuifenkouzhong,liuliang,liusunhao,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";

                                try
                                {
                                    if (maoi == 0)
                                    {
                                        // The new serial must exist before the values are built,
                                        // since liushuihao, chehao and the photo folders all read
                                        // liushuihaol afterwards.
                                        chanshengliushuihao();

                                        // piandouliang is written to the wancheng column of the
                                        // new row. Its starting value "0" keeps the row open for a
                                        // later tare weighing. It becomes "1", a complete row, for
                                        // the "牛" prefix, or when a positive charge is collected
                                        // at this first weighing under the rules below.
                                        string piandouliang = "0";
                                        //此处重新设置一下牛的称重状态
                                        if (chehaoBox.Text == "牛" )
                                        {
                                            piandouliang = "1";
                                            // With the "牛" prefix, label21's value is copied into
                                            // label23 and label38 so it is also stored as
                                            // jingzhong and shizhong. The tare operator copies the
                                            // gross operator, so this single weighing yields a
                                            // complete record.
                                            label23.Text = label21.Text;
                                            label38.Text = label21.Text;

                                            pizhongsibangl.Text = maozhongsibangl.Text;
                                            
                                        }
                                        else
                                        {
                                            // For any other prefix, the net labels are forced to
                                            // "0" and the tare operator to a single space. label23
                                            // is therefore no longer empty after this save.
                                            pizhongsibangl.Text = " ";
                                            label23.Text = "0";
                                            label38.Text = "0";
                                        }
                                        // Example: textBox9 at 50 with kaiqishoufei "1" and
                                        // shoufeimoshi2 "2" sets piandouliang to "1". textBox9 at
                                        // 0 leaves "0" whatever the settings. A non-numeric charge
                                        // throws into the gross branch's catch.
                                        if (textBox9.Text.Trim().Length > 0 && double.Parse(textBox9.Text) > 0)
                                        {
                                            if (Form1denglu.main.bei33.ToString() == "1" || Form1denglu.main.kaiqishoufei != "0")
                                            {
                                                if (Form1denglu.main.shoufeimoshi2 == "2")
                                                {
                                                    piandouliang = "1";
                                                }
                                            }
                                            // A unit price combined with zongzhongshoufei "1" also
                                            // closes the row when a positive charge is present.
                                            if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zongzhongshoufei == "1")
                                            {
                                                piandouliang = "1";
                                            }
                                        }
                                        

                                        // Values follow the column list order. pizhong is '0',
                                        // both time columns take the gross time, daxie is "零", and
                                        // wancheng takes piandouliang. beiyongjine is chalv with
                                        // two decimals.
                                        sql = sql + "values('" + qianzhui + "','" + tiaomacode + "','" + bencicunshu + "','" + leijifahuo + "',";
                                        sql = sql + "'" + double.Parse(textBox60.Text.Trim()) + "','" + double.Parse(textBox62.Text.Trim()) + "','" + double.Parse(textBox64.Text.Trim()) + "','" + double.Parse(textBox66.Text.Trim()) + "','" + double.Parse(textBox68.Text.Trim()) + "','" + double.Parse(textBox70.Text.Trim()) + "','" + chalv.ToString("f2") + "','" + tebieshu1 + "','" + tebieshu2 + "','" + chazhangliushui.Text.Trim() + "',";
                                        sql = sql + "'" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + yucunliushui + "','" + jinxiaoneil.Text.Trim() + "','" + comboBox10.Text.Trim().Replace("'", "''") + "','" + comboBox11.Text.Trim().Replace("'", "''") + "','" + comboBox12.Text.Trim().Replace("'", "''") + "',";
                                        sql = sql + "'" + double.Parse(textBox37.Text.Trim()) + "','" + double.Parse(textBox48.Text.Trim()) + "',";

                                        sql = sql + "'" + double.Parse(textBox39.Text.Trim()) + "','" + Form1denglu.main.shijianqidian + "','" + double.Parse(textBox41.Text.Trim()) + "','" + double.Parse(textBox43.Text.Trim()) + "','_','" + comboBox7.Text.Trim().Replace("'", "''") + "','" + comboBox8.Text.Trim().Replace("'", "''") + "','" + comboBox9.Text.Trim().Replace("'", "''") + "','" + hetongyue + "',";

                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            sql = sql + "'" + double.Parse(textBox55.Text.Trim()) + "','" + double.Parse(textBox57.Text.Trim()) + "','" + double.Parse(textBox6.Text.Trim()) + "','" + double.Parse(textBox7.Text.Trim()) + "','" + dingliang + "','" + liushuihaol.Text.Trim() + "','" + chehaoban.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "',";
                                            // In kg mode, jingzhong takes label23's text unparsed.
                                            // The other variants parse it and multiply it by 1000.
                                            sql = sql + "'" + comboBox3.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox8.Text) + "','0','" + label23.Text + "',";
                                            sql = sql + "'" + maozhongsibangl.Text + "','" + pizhongsibangl.Text.Trim() + "','" + maozhongshijianl.Text + "','" + maozhongshijianl.Text + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "',";
                                            // shizhong is label38 parsed, which after the reset
                                            // above is "0", or label21's value for "牛".
                                            sql = sql + "'" + double.Parse(textBox9.Text) + "','" + piandouliang + "','" + zhongliang + "','" + shijikouliang + "','" + comboBox1.Text.Trim().Replace("'", "''") + "','" + textBox5.Text.Trim().Replace("'", "''") + "','" + double.Parse(label38.Text) + "','" + textBox4.Text.Replace("'", "''") + "',";
                                            sql = sql + "'" + comboBox5.Text.Replace("'", "''") + "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','" + JinDaxie.ConvertSum(textBox9.Text) + "','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "')";
                                        }
                                        else if (Form1denglu.main.gongshikouzhong == "相加")
                                        {
                                            sql = sql + "'" + double.Parse(textBox55.Text.Trim()) * 1000 + "','" + double.Parse(textBox57.Text.Trim()) * 1000 + "','" + double.Parse(textBox6.Text.Trim()) * 1000 + "','" + double.Parse(textBox7.Text.Trim()) * 1000 + "','" + dingliang + "','" + liushuihaol.Text.Trim() + "','" + chehaoban.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "',";
                                            sql = sql + "'" + comboBox3.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox8.Text) * 1000 + "','0','" + double.Parse(label23.Text) * 1000 + "',";
                                            sql = sql + "'" + maozhongsibangl.Text + "','" + pizhongsibangl.Text.Trim() + "','" + maozhongshijianl.Text + "','" + maozhongshijianl.Text + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "',";
                                            sql = sql + "'" + double.Parse(textBox9.Text) + "','" + piandouliang + "','" + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000).ToString() + "','" + comboBox1.Text.Trim().Replace("'", "''") + "','" + (double.Parse(textBox5.Text.Trim()) * 1000).ToString() + "','" + double.Parse(label38.Text) * 1000 + "','" + textBox4.Text.Replace("'", "''") + "',";
                                            sql = sql + "'" + comboBox5.Text.Replace("'", "''") + "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','" + JinDaxie.ConvertSum(textBox9.Text) + "','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "')";
                                        }
                                        else
                                        {
                                            sql = sql + "'" + double.Parse(textBox55.Text.Trim()) * 1000 + "','" + double.Parse(textBox57.Text.Trim()) * 1000 + "','" + double.Parse(textBox6.Text.Trim()) * 1000 + "','" + double.Parse(textBox7.Text.Trim()) * 1000 + "','" + dingliang + "','" + liushuihaol.Text.Trim() + "','" + chehaoban.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "',";
                                            sql = sql + "'" + comboBox3.Text.Trim().Replace("'", "''") + "','" + double.Parse(textBox8.Text) * 1000 + "','0','" + double.Parse(label23.Text) * 1000 + "',";
                                            sql = sql + "'" + maozhongsibangl.Text + "','" + pizhongsibangl.Text.Trim() + "','" + maozhongshijianl.Text + "','" + maozhongshijianl.Text + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "',";
                                            sql = sql + "'" + double.Parse(textBox9.Text) + "','" + piandouliang + "','" + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000).ToString() + "','" + comboBox1.Text.Trim().Replace("'", "''") + "','" + textBox5.Text.Trim().Replace("'", "''") + "','" + double.Parse(label38.Text) * 1000 + "','" + textBox4.Text.Replace("'", "''") + "',";
                                            sql = sql + "'" + comboBox5.Text.Replace("'", "''") + "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','" + JinDaxie.ConvertSum(textBox9.Text) + "','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "')";
                                        }
                                        // This INSERT is inside the try that ends in the gross
                                        // branch's "保存失败!" catch. A failure skips everything down
                                        // to that catch, the emp update included.
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);

                                        zidongzhuangtai();

                                        // The fujian boxes are locked as well as the weight and
                                        // charge boxes. textBox55 is disabled rather than made
                                        // read-only.
                                        textBox60.ReadOnly = true;
                                        textBox62.ReadOnly = true;
                                        textBox64.ReadOnly = true;
                                        textBox66.ReadOnly = true;
                                        textBox68.ReadOnly = true;
                                        textBox70.ReadOnly = true;

                                        {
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
                                            textBox55.Enabled = false;
                                            // Disabling button5 here marks the gross save as
                                            // successful for the checks after the outer catch.
                                            button4.Enabled = false;
                                            button5.Enabled = false;
                                            button4.BackColor = System.Drawing.Color.Transparent;
                                            button5.BackColor = System.Drawing.Color.Transparent;
                                            button6.Enabled = true;
                                            button6.BackColor = System.Drawing.Color.PaleGreen;
                                        }


                                    }


                                    //方法1　重新称重
                                    else if (Form1denglu.main.chongfu == "2")
                                    {
                                        // Mode "2" closes the plate's open gross rows (wancheng
                                        // '0') by setting wancheng '1' with the current tiaoma and
                                        // tebieshu values. It then resets maoi and calls this
                                        // method again, which inserts a fresh gross row. When the
                                        // nested call returns, the emp update and photo steps
                                        // below run once more for the outer call.
                                        string sql3 = "UPDATE chengzhong set tiaoma='" + tiaomacode + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',wancheng = '1' where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim().Replace("'", "''") + "' and wancheng = '0'";
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);
                                        // maoi must be 0 before the nested call. Otherwise the
                                        // nested call would reach this branch again and keep
                                        // calling itself.
                                        maoi = 0;
                                        baocunhanshu();
                                        zidongzhuangtai();

                                        textBox43.ReadOnly = true;
                                        textBox37.ReadOnly = true;
                                        textBox39.ReadOnly = true;
                                        textBox41.ReadOnly = true;
                                        textBox2.ReadOnly = true;

                                        textBox60.ReadOnly = true;
                                        textBox62.ReadOnly = true;
                                        textBox64.ReadOnly = true;
                                        textBox66.ReadOnly = true;
                                        textBox68.ReadOnly = true;
                                        textBox70.ReadOnly = true;

                                        {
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

                                    }

                                    //方法2　修改重量
                                    else if (Form1denglu.main.chongfu == "3")
                                    {
                                        // Mode "3" keeps the existing open gross record and
                                        // overwrites its gross data. The serial, zidingliushui and
                                        // in-house number of the plate's open row (the last one
                                        // read if several) are loaded into the form, and that row
                                        // is updated with pizhong, jingzhong and shizhong at '0'.
                                        string sql2 = "select liushuihao,zidingliushui,jinxiaoliushui,tiaoma from chengzhong where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim().Replace("'", "''") + "' and wancheng='0' ";
                                        try
                                        {
                                            DataTable chengzhongdt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql2);



                                            foreach (System.Data.DataRow chengzhongrow in chengzhongdt.Rows)
                                            {
                                                liushuihaol.Text = chengzhongrow[0].ToString();
                                                zidingliushui.Text = chengzhongrow[1].ToString();
                                                jinxiaoneil.Text = chengzhongrow[2].ToString();
                                                // When barcodes are on, the row's tiaoma is reused.
                                                // A stored "0" is rebuilt from four parts:
                                                // tiaomaqianzhui, today's date as yyMMdd,
                                                // tiaomahouzhui, and the tail of the serial from the
                                                // kongge index with every " 0" removed.
                                                if (Form1denglu.main.qiyongtiaoma == "1")
                                                {
                                                    tiaomacode = chengzhongrow["tiaoma"].ToString();
                                                    if (tiaomacode.Trim() == "0")
                                                    {
                                                        string liushuiWei = liushuihaol.Text.Substring(kongge(liushuihaol.Text));

                                                        liushuiWei = liushuiWei.Replace(" 0", "");

                                                        tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + liushuiWei.Trim();

                                                    }
                                                }
                                            }
                                            // yunfeidaxie for this record is "毛重" plus a time two
                                            // minutes before now. The shijianqidian built above is
                                            // not used here.
                                            string jiaopi1 = "毛重";
                                            DateTime dt1 = DateTime.Now;
                                            DateTime dt2 = dt1.AddMinutes(-2);
                                            string jiaopi = jiaopi1 + dt2.ToString("yyyy-MM-dd HH:mm:ss");
                                            // If no open row was found, liushuihaol still holds
                                            // its earlier text. The UPDATE then targets that
                                            // serial and may affect nothing.
                                            string sql4 = "UPDATE chengzhong set beiyongjine='" + chalv.ToString("f2") + "',tiaoma='" + tiaomacode + "', fajian1 = '" + bencicunshu + "',fajian2 = '" + leijifahuo + "',fujian1='" + double.Parse(textBox60.Text.Trim()) + "',fujian2='" + double.Parse(textBox62.Text.Trim()) + "',fujian3='" + double.Parse(textBox64.Text.Trim()) + "',fujian4='" + double.Parse(textBox66.Text.Trim()) + "',fujian5='" + double.Parse(textBox68.Text.Trim()) + "',fujian6='" + double.Parse(textBox70.Text.Trim()) + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd") + "',yucunliushui='" + yucunliushui + "',leixing='" + comboBox10.Text.Trim().Replace("'", "''") + "',jiesuan='_',bei3='" + comboBox7.Text.Trim().Replace("'", "''") + "',bei4='" + comboBox8.Text.Trim().Replace("'", "''") + "',bei5='" + comboBox9.Text.Trim().Replace("'", "''") + "',zidingliushui ='" + zidingliushui.Text + "',diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "',pizhongyichang = '" + pzyichang + "',yichangxinxi = '" + ycxinxi + "',";

                                            sql4 = sql4 + "shuifenkouzhong='" + hetongyue + "',bei6='" + comboBox11.Text.Trim().Replace("'", "''") + "',bei7='" + comboBox12.Text.Trim().Replace("'", "''") + "',yunfeidanjia='" + double.Parse(textBox37.Text.Trim()) + "',yingjieyunfei='" + double.Parse(textBox48.Text.Trim()) + "',yunfeijine='" + double.Parse(textBox39.Text.Trim()) + "',yunfeidaxie='" + jiaopi + "',kouyunfei='" + double.Parse(textBox41.Text.Trim()) + "',kouhuokuan='" + double.Parse(textBox43.Text.Trim()) + "',";
                                            // fahuoyuan is overwritten only when yuanlaiyunfei is
                                            // "0", as in the completing UPDATE.
                                            if (yuanlaiyunfei == "0")
                                            {
                                                sql4 = sql4 + "fahuoyuan = '" + Form1denglu.main.getzhibanliushui() + "',";
                                            }
                                            if (Form1denglu.main.kgdun == "kg")
                                            {
                                                // The kg variant stores the gross as typed. As
                                                // elsewhere, the other variants multiply by 1000,
                                                // and only "相加" multiplies lingkou too. Both time
                                                // columns get the gross time, pizhongsibang becomes
                                                // a space, and daxie is blank.
                                                sql4 = sql4 + "liuliang='" + double.Parse(textBox55.Text.Trim()) + "',yuanfa = '" + double.Parse(textBox6.Text.Trim()) + "',sunhao= '" + double.Parse(textBox7.Text.Trim()) + "',lingkou2='" + dingliang + "',zhenghao='" + textBox3.Text.Trim().Replace("'", "''") + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='" + double.Parse(textBox8.Text) + "',pizhong='0',jingzhong='0',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang=' ',maozhongshijian='" + maozhongshijianl.Text + "',pizhongshijian='" + maozhongshijianl.Text + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie=' ',feiyong='" + double.Parse(textBox9.Text) + "',";
                                                sql4 = sql4 + "zhongliang='" + zhongliang + "',shijikouliang='" + shijikouliang + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',shizhong='0',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',feiyong2='" + double.Parse(label39.Text.Trim()) + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "' where liushuihao='" + liushuihaol.Text.Trim() + "'";
                                            }
                                            else if (Form1denglu.main.gongshikouzhong == "相加")
                                            {
                                                sql4 = sql4 + "liuliang='" + double.Parse(textBox55.Text.Trim()) * 1000 + "',yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000 + "',sunhao= '" + double.Parse(textBox7.Text.Trim()) * 1000 + "',lingkou2='" + dingliang + "',zhenghao='" + textBox3.Text.Trim().Replace("'", "''") + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='" + double.Parse(textBox8.Text) * 1000 + "',pizhong='0',jingzhong='0',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang=' ',maozhongshijian='" + maozhongshijianl.Text + "',pizhongshijian='" + maozhongshijianl.Text + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie=' ',feiyong='" + double.Parse(textBox9.Text) + "',";
                                                sql4 = sql4 + "zhongliang='" + zhongliang + "',shijikouliang='" + (double.Parse(shijikouliang.Trim()) * 1000).ToString() + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + (double.Parse(textBox5.Text.Trim()) * 1000).ToString() + "',shizhong='0',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',feiyong2='" + double.Parse(label39.Text.Trim()) + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "' where liushuihao='" + liushuihaol.Text.Trim() + "'";
                                            }
                                            else
                                            {
                                                sql4 = sql4 + "liuliang='" + double.Parse(textBox55.Text.Trim()) * 1000 + "',yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000 + "',sunhao= '" + double.Parse(textBox7.Text.Trim()) * 1000 + "',lingkou2='" + dingliang + "',zhenghao='" + textBox3.Text.Trim().Replace("'", "''") + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='" + double.Parse(textBox8.Text) * 1000 + "',pizhong='0',jingzhong='0',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang=' ',maozhongshijian='" + maozhongshijianl.Text + "',pizhongshijian='" + maozhongshijianl.Text + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie=' ',feiyong='" + double.Parse(textBox9.Text) + "',";
                                                sql4 = sql4 + "zhongliang='" + zhongliang + "',shijikouliang='" + (double.Parse(shijikouliang.Trim()) * 1000).ToString() + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',shizhong='0',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',feiyong2='" + double.Parse(label39.Text.Trim()) + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "' where liushuihao='" + liushuihaol.Text.Trim() + "'";
                                            }
                                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql4);
                                        }
                                        catch (Exception ex)
                                        {
                                            // A failed lookup or update shows "保存失败!" and falls
                                            // through. buchongpaishe, zidongzhuangtai and the
                                            // locking below still run.
                                            MessageBox.Show(ex.Message, "保存失败!");
                                        }


                                        buchongpaishe();
                                        zidongzhuangtai();
                                        if (Form1denglu.main.shipin == "1")
                                        {
                                            // With shipin "1", zhuatupian is called with kind
                                            // "mao", the serial, the full plate, textBox1 and the
                                            // in-house number. No copy from linshi is made in this
                                            // mode before the shared photo step below.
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
                                        textBox55.Enabled = false;
                                        textBox60.ReadOnly = true;
                                        textBox62.ReadOnly = true;
                                        textBox64.ReadOnly = true;
                                        textBox66.ReadOnly = true;
                                        textBox68.ReadOnly = true;
                                        textBox70.ReadOnly = true;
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

                                    //方法3　删除原重 重新称重
                                    
                                    else if (Form1denglu.main.chongfu == "1")
                                    {


                                        // Mode "1" deletes the plate's open gross rows (wancheng
                                        // '0'). Then, like mode "2", it resets maoi and calls this
                                        // method again to insert a fresh gross row.
                                        string sql3 = "DELETE FROM chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng='0'";
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);
                                        maoi = 0;
                                        baocunhanshu();
 
                                        zidongzhuangtai();

                                        {
                                            textBox6.ReadOnly = true;
                                            textBox7.ReadOnly = true;
                                            textBox8.ReadOnly = true;
                                            textBox1.ReadOnly = true;
                                            textBox4.ReadOnly = true;
                                            textBox12.ReadOnly = true;
                                            textBox11.ReadOnly = true;
                                            textBox9.ReadOnly = true;
                                            textBox5.ReadOnly = true;

                                            textBox60.ReadOnly = true;
                                            textBox62.ReadOnly = true;
                                            textBox64.ReadOnly = true;
                                            textBox66.ReadOnly = true;
                                            textBox68.ReadOnly = true;
                                            textBox70.ReadOnly = true;
                                            textBox43.ReadOnly = true;
                                            textBox37.ReadOnly = true;
                                            textBox39.ReadOnly = true;
                                            textBox41.ReadOnly = true;
                                            textBox2.ReadOnly = true;
                                            textBox55.Enabled = false;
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
                                    }
                                    else if (Form1denglu.main.chongfu == "4")
                                    {
                                        // Mode "4" returns at once. Nothing is saved, and none of
                                        // the code after the outer catch runs either, so
                                        // shijianqidian, the scale flags and lab_kahao keep their
                                        // values.
                                        return;

                                    }
                                    // taoda is "0" after a gross first weighing and "2" after a
                                    // tare one.
                                    Form1denglu.main.taoda = "0";

                                    // This runs once for modes "0"-insert and "3", and twice in
                                    // total for modes "1" and "2", because of the nested call.
                                    double dayincishu2 = dayincishu + 1;

                                    // The emp row is filled as in the completing branch, without
                                    // the leiji totals. The later fragment writes the gross
                                    // operator and time and blanks pizhongsibang and
                                    // pizhongshijian. Here the numbering block comes before the
                                    // blank-for-zero block.
                                    string sql1 = "UPDATE emp set tiaoma='" + tiaomacode + "',liuliang='" + textBox55.Text.Replace("'", "''") + "',liusunhao ='" + textBox57.Text.Trim().Replace("'", "''") + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd") + "',jinxiaoliushui='" + jinxiaoneil.Text.Trim() + "',leixing='" + comboBox10.Text.Trim().Replace("'", "''") + "',jiesuan=' ',bei3='" + comboBox7.Text.Trim().Replace("'", "''") + "',bei4='" + comboBox8.Text.Trim().Replace("'", "''") + "',bei5='" + comboBox9.Text.Trim().Replace("'", "''") + "',";



                                    // As elsewhere, the "牛" prefix gives the guige caption "数量".
                                    if (chehaoBox.Text == "牛")
                                    {
                                        sql1 = sql1 + "guigename = '数量',";
                                    }
                                    else
                                    {
                                        sql1 = sql1 + "guigename='" + Form1denglu.main.guigename + "',";
                                    }
                                    sql1 = sql1 + "bangfeiname='" + Form1denglu.main.bangfeiname + "',danweiname='" + Form1denglu.main.danweiname + "',dianhua='" + Form1denglu.main.dianhua + "',dibuwenzi='" + Form1denglu.main.dibuwenzi + "',jianbang='" + Form1denglu.main.jianbang + "',baoguan='" + Form1denglu.main.baoguan + "',siji='" + Form1denglu.main.siji + "',yilian='" + Form1denglu.main.yilian + "',erlian='" + Form1denglu.main.erlian + "',sanlian='" + Form1denglu.main.sanlian + "',silian='" + Form1denglu.main.silian + "',wulian='" + Form1denglu.main.wulian + "',";
                                    sql1 = sql1 + " bei6='" + comboBox11.Text.Trim().Replace("'", "''") + "',bei7='" + comboBox12.Text.Trim().Replace("'", "''") + "',";
                                    if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                                    {
                                        sql1 = sql1 + "kouliangname = '" + comboBox1.Text.Replace("'", "''") + "',";
                                    }
                                    else
                                    {
                                        sql1 = sql1 + "kouliangname = '" + Form1denglu.main.kouliangname + "',";
                                    }
                                    sql1 = sql1 + "zidingliushui ='" + zidingliushui.Text + "',diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "',yichangxinxi = '" + ycxinxi + "',";


                                    // The numbering rules are the same as in the completing
                                    // branch. Because chongfu "3" loaded the open row's serial
                                    // into the form, emp shows that existing number in that mode.
                                    if (Form1denglu.main.liushuiguize == "chazhang")
                                    {
                                        sql1 = sql1 + "noduan='No:',nochang = ' ',liushuihao='" + chazhangliushui.Text.Trim() + "',";
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.suodingmaopi == "0")
                                        {
                                            if (Form1denglu.main.liushuiyangshi == "0")
                                            {
                                                if (Form1denglu.main.liushuiguize == "riqi")
                                                {
                                                    sql1 = sql1 + "noduan='No:',nochang = ' ',liushuihao='" + liushuihaol.Text.Substring(kongge(liushuihaol.Text)) + "',";
                                                }
                                                else
                                                {
                                                    sql1 = sql1 + "noduan='No:',nochang = ' ',liushuihao='" + zidingliushui.Text.Substring(kongge(zidingliushui.Text)) + "',";
                                                }
                                            }
                                            else
                                            {
                                                if (Form1denglu.main.liushuiguize == "riqi")
                                                {
                                                    sql1 = sql1 + "noduan=' ',nochang = 'No:',liushuihao='" + liushuihaol.Text + "',";
                                                }
                                                else
                                                {
                                                    sql1 = sql1 + "noduan=' ',nochang = 'No:',liushuihao='" + zidingliushui.Text + "',";
                                                }
                                            }

                                        }
                                        else
                                        {
                                            if (Form1denglu.main.liushuiyangshi == "1")
                                            {
                                                sql1 = sql1 + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                                            }
                                            else if (Form1denglu.main.liushuiyangshi == "3")
                                            {
                                                sql1 = sql1 + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                                            }
                                            else
                                            {
                                                sql1 = sql1 + "noduan='No:',nochang = ' ',liushuihao='" + jinxiaoneil.Text + "',";
                                            }
                                        }
                                    }

                                    

                                    // This uses the same blank-for-zero rule as above. On a gross
                                    // first weighing the net and tare boxes are mostly still zero,
                                    // so they go in as spaces.
                                    try
                                    {
                                        if (bencicunshu == 0)
                                        {
                                            sql1 = sql1 + "fajian1=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "fajian1='" + bencicunshu.ToString() + "',";
                                        }
                                        if (leijifahuo == 0)
                                        {
                                            sql1 = sql1 + "fajian2=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "fajian2='" + leijifahuo.ToString() + "',";
                                        }

                                        if (textBox60.Text.Trim().Length == 0 || textBox60.Text.Trim() == "0")
                                        {
                                            sql1 = sql1 + "fujian1=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "fujian1='" + textBox60.Text.Replace("'", "''") + "',";
                                        }
                                        if (textBox62.Text.Trim().Length == 0 || textBox62.Text.Trim() == "0")
                                        {
                                            sql1 = sql1 + "fujian2=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "fujian2='" + textBox62.Text.Replace("'", "''") + "',";
                                        }
                                        if (textBox64.Text.Trim().Length == 0 || textBox64.Text.Trim() == "0")
                                        {
                                            sql1 = sql1 + "fujian3=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "fujian3='" + textBox64.Text.Replace("'", "''") + "',";
                                        }
                                        if (textBox66.Text.Trim().Length == 0 || textBox66.Text.Trim() == "0")
                                        {
                                            sql1 = sql1 + "fujian4=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "fujian4='" + textBox66.Text.Replace("'", "''") + "',";
                                        }
                                        if (textBox68.Text.Trim().Length == 0 || textBox68.Text.Trim() == "0")
                                        {
                                            sql1 = sql1 + "fujian5=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "fujian5='" + textBox68.Text.Replace("'", "''") + "',";
                                        }
                                        if (textBox70.Text.Trim().Length == 0 || textBox70.Text.Trim() == "0")
                                        {
                                            sql1 = sql1 + "fujian6=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "fujian6='" + textBox70.Text.Replace("'", "''") + "',";
                                        }
                                        if (textBox6.Text.Trim().Length == 0 || textBox6.Text.Trim() == "0")
                                        {
                                            sql1 = sql1 + "yuanfa=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "yuanfa='" + textBox6.Text.Replace("'", "''") + "',";
                                        }

                                        if (textBox37.Text.Trim().Length == 0 || textBox37.Text.Trim() == "0")
                                        {
                                            sql1 = sql1 + "yunfeidanjia=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "yunfeidanjia='" + textBox37.Text.Trim().Replace("'", "''") + "',";
                                        }
                                        if (textBox48.Text.Trim().Length == 0 || textBox48.Text.Trim() == "0")
                                        {
                                            sql1 = sql1 + "yingjieyunfei=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "yingjieyunfei='" + textBox48.Text.Trim().Replace("'", "''") + "',";
                                        }
                                        if (textBox39.Text.Trim().Length == 0 || textBox39.Text.Trim() == "0")
                                        {
                                            sql1 = sql1 + "yunfeijine=' ',yunfeidaxie=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "yunfeijine='" + textBox39.Text.Trim().Replace("'", "''") + "',yunfeidaxie='" + JinDaxie.ConvertSum(textBox39.Text.Trim()) + "',";
                                        }
                                        if (textBox41.Text.Trim().Length == 0 || textBox41.Text.Trim() == "0")
                                        {
                                            sql1 = sql1 + "kouyunfei=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "kouyunfei='" + textBox41.Text.Trim().Replace("'", "''") + "',";
                                        }

                                        if (hetongyue == 0)
                                        {
                                            sql1 = sql1 + "hetongyue=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "hetongyue='" + hetongyue.ToString() + "',";
                                        }

                                        if (textBox7.Text.Trim().Length == 0 || textBox7.Text.Trim() == "0")
                                        {
                                            sql1 = sql1 + "sunhao=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "sunhao='" + textBox7.Text.Replace("'", "''") + "',";
                                        }
                                        if (textBox4.Text.Trim().Length == 0 || textBox4.Text.Trim() == "0")
                                        {
                                            sql1 = sql1 + "danjia=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "danjia='" + textBox4.Text.Replace("'", "''") + "',";
                                        }
                                        if (textBox43.Text.Trim().Length == 0 || textBox43.Text.Trim() == "0")
                                        {
                                            sql1 = sql1 + "kouhuokuan=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "kouhuokuan='" + textBox43.Text.Trim().Replace("'", "''") + "',";
                                        }
                                        if (textBox9.Text.Trim().Length == 0 || textBox9.Text.Trim() == "0")
                                        {
                                            sql1 = sql1 + "jinedaxie=' ',feiyong=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',feiyong='" + textBox9.Text.Replace("'", "''") + "',";
                                        }
                                        if (textBox2.Text.Trim().Length == 0 || textBox2.Text.Trim() == "0")
                                        {
                                            sql1 = sql1 + "lingkou2=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "lingkou2='" + textBox2.Text.Replace("'", "''") + "',";
                                        }
                                        if (textBox11.Text.Trim().Length == 0 || textBox11.Text.Trim() == "0")
                                        {
                                            sql1 = sql1 + "zhefangxishu=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "zhefangxishu='" + textBox11.Text.Replace("'", "''") + "',";
                                        }
                                        if (textBox12.Text.Trim().Length == 0 || textBox12.Text.Trim() == "0")
                                        {
                                            sql1 = sql1 + "fangliang=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "fangliang='" + textBox12.Text.Replace("'", "''") + "',";
                                        }
                                       
                                        if (label39.Text.Trim().Length == 0 || label39.Text.Trim() == "0")
                                        {
                                            sql1 = sql1 + "feiyong2=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "feiyong2='" + label39.Text.Trim() + "',";
                                        }

                                       

                                        if (textBox1.Text.Trim().Length == 0 || textBox1.Text.Trim() == "0")
                                        {
                                            sql1 = sql1 + "pizhong=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "pizhong='" + textBox1.Text.Replace("'", "''") + "',";
                                        }
                                        // label23 was set to "0" for ordinary plates, so jingzhong
                                        // and daxie are blank here. For "牛" they carry label21's
                                        // value.
                                        if (label23.Text.Trim().Length == 0 || label23.Text.Trim() == "0")
                                        {
                                            sql1 = sql1 + "jingzhong=' ',daxie=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "jingzhong='" + label23.Text + "',daxie='" + label25.Text.Trim() + "',";
                                        }
                                        if (textBox8.Text.Trim().Length == 0 || textBox8.Text.Trim() == "0")
                                        {
                                            sql1 = sql1 + "maozhong=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "maozhong='" + textBox8.Text.Replace("'", "''") + "',";
                                        }
                                        if (textBox5.Text.Trim().Length == 0 || textBox5.Text.Trim() == "0")
                                        {
                                            sql1 = sql1 + "lingkou=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',";
                                        }
                                        if (shijikouliang == "0")
                                        {
                                            sql1 = sql1 + "shijikouliang=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "shijikouliang='" + shijikouliang + "',";
                                        }

                                        if (label38.Text.Trim().Length == 0 || label38.Text.Trim() == "0")
                                        {
                                            sql1 = sql1 + "shizhong=' ',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "shizhong='" + label38.Text + "',";
                                        }
                                    }
                                    catch
                                    {
                                    }


                                    // dayincishu2, kgdun and the plate are written in this
                                    // fragment. It ends without a comma, because the time pair and
                                    // the closing fragment each start with one.
                                    sql1 = sql1 + "dayincishu='" + dayincishu2 + "',kgdun='"+Form1denglu.main.kgdun+"',chehao='" + chehaoban.Trim().Replace("'", "''") + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',bilishoufei='" + Form1denglu.main.bilishoufei.ToString() + "',maozhongsibang='" + maozhongsibangl.Text + "',pizhongsibang=' ',maozhongshijian='" + maozhongshijianl.Text + "',pizhongshijian=' ',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',";
                                    sql1 = sql1 + "gongsiname='" + Form1denglu.main.gongsiname + "',zhongliang='" + zhongliang + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "'";


                                    try
                                    {
                                        // When pizhongshijianl is empty, ruchangshijian takes the
                                        // gross time and chuchangshijian becomes a single space.
                                        if (maozhongshijianl.Text.Trim().Length == 0)
                                        {
                                            sql1 = sql1 + ",chuchangshijian=' ',ruchangshijian='" + pizhongshijianl.Text + "'";
                                        }
                                        else if (pizhongshijianl.Text.Trim().Length == 0)
                                        {
                                            sql1 = sql1 + ",chuchangshijian=' ',ruchangshijian='" + maozhongshijianl.Text + "'";
                                        }
                                        else
                                        {
                                            DateTime mzsj = DateTime.Parse(maozhongshijianl.Text);
                                            DateTime pzsj = DateTime.Parse(pizhongshijianl.Text);

                                            if (mzsj > pzsj)
                                            {
                                                sql1 = sql1 + ",chuchangshijian='" + maozhongshijianl.Text + "',ruchangshijian='" + pizhongshijianl.Text + "'";
                                            }
                                            else
                                            {
                                                sql1 = sql1 + ",chuchangshijian='" + pizhongshijianl.Text + "',ruchangshijian='" + maozhongshijianl.Text + "'";
                                            }
                                        }
                                    }
                                    catch
                                    {
                                    }






                                    sql1 = sql1 + ",bei1='" + comboBox5.Text.Replace("'", "''") + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Trim().Replace("'", "''") + "'";


                                    // Like the chengzhong write, this emp update is inside the
                                    // gross branch's try, so a failure skips the photos and the
                                    // maozhs update.
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, sql1);

                                    

                                    buchongpaishe();
                                    // maopibangfei becomes "mao" whether or not photos are on.
                                    Form1denglu.main.maopibangfei = "mao";
                                    // Before copying, any mao1 to mao4 photos already in the
                                    // zhuapai folder for this serial are deleted. A repeated save
                                    // thus leaves only pictures present in linshi now. A delete
                                    // failure lands in the outer empty catch and skips the copies
                                    // too.
                                    if (Form1denglu.main.shipin == "1")
                                    {
                                        try
                                        {
                                            string psss1 = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                            string pss1 = psss1 + "\\" + liushuihaol.Text.Trim() + "mao1.JPG";
                                            string pss2 = psss1 + "\\" + liushuihaol.Text.Trim() + "mao2.JPG";
                                            string pss3 = psss1 + "\\" + liushuihaol.Text.Trim() + "mao3.JPG";
                                            string pss4 = psss1 + "\\" + liushuihaol.Text.Trim() + "mao4.JPG";

                                            if (File.Exists(pss1))
                                            {
                                                File.Delete(pss1);
                                            }
                                            if (File.Exists(pss2))
                                            {
                                                File.Delete(pss2);
                                            }
                                            if (File.Exists(pss3))
                                            {
                                                File.Delete(pss3);
                                            }
                                            if (File.Exists(pss4))
                                            {
                                                File.Delete(pss4);
                                            }


                                            try
                                            {
                                                string psss = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                                

                                                try
                                                {
                                                    File.Copy(psss + "\\" + liushuihaol.Text + "mao1.JPG", psss1 + "\\" + liushuihaol.Text + "mao1.JPG", true);
                                                }
                                                catch
                                                { }
                                                try
                                                {
                                                    File.Copy(psss + "\\" + liushuihaol.Text + "mao2.JPG", psss1 + "\\" + liushuihaol.Text + "mao2.JPG", true);
                                                }
                                                catch
                                                { }
                                                try
                                                {
                                                    File.Copy(psss + "\\" + liushuihaol.Text + "mao3.JPG", psss1 + "\\" + liushuihaol.Text + "mao3.JPG", true);
                                                }
                                                catch
                                                { }
                                                try
                                                {
                                                    File.Copy(psss + "\\" + liushuihaol.Text + "mao4.JPG", psss1 + "\\" + liushuihaol.Text + "mao4.JPG", true);
                                                }
                                                catch
                                                { }

                                                // With maopiriqi "11", the photos are registered
                                                // with "insert" whatever chongfu mode led here.
                                                if (Form1denglu.main.maopiriqi == "11")
                                                {
                                                    Form1denglu.main.imgToDB(liushuihaol.Text, psss1, "mao", "insert");
                                                }
                                            }
                                            catch
                                            {
                                            }
                                            
                                           
                                        }
                                        catch
                                        { }
                                    }




                                    // Removing before adding keeps the plate from entering maozhs
                                    // twice when it was already present once.
                                    Form1denglu.main.maozhs.Remove(textBox3.Text.Trim());
                                    Form1denglu.main.maozhs.Add(textBox3.Text.Trim());
                                }
                                catch (Exception ex)
                                {
                                    MessageBox.Show(ex.Message, "保存失败!");
                                }
                            }
                        }

                        else if (maopi == "pz")
                        {
                            // A tare first weighing has no required-field checks. taoda becomes
                            // "2" at once, before anything is saved.
                            Form1denglu.main.taoda = "2";
                            if (lab_kahao.Text.Trim().Length > 4)
                            {
                                // Cards longer than four characters are saved here too, before any
                                // chengzhong write.
                                SaveCard(lab_kahao.Text.Trim());
                            }

                            // For tare, the fallback label is "皮重" and the fallback time is two
                            // minutes before now, not one minute.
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
                                DateTime dt = DateTime.Now;
                                DateTime dt2 = dt.AddMinutes(-2);
                                if (yuanlaiyunfeidaxie.Contains("毛重"))
                                {
                                    Form1denglu.main.shijianqidian = "皮重" + dt2.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                                }
                                else if (yuanlaiyunfeidaxie.Contains("皮重"))
                                {
                                    Form1denglu.main.shijianqidian = "毛重" + dt2.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                                }
                                else
                                {
                                    Form1denglu.main.shijianqidian = "皮重" + dt2.ToString("yyyy-MM-dd HH:mm:ss") + yuanlaiyunfeidaxie;
                                }
                            }


                            // The 46-character limit applies again. With the fallback, the
                            // 21-character prefix leaves room for 25 characters of
                            // yuanlaiyunfeidaxie.
                            if (Form1denglu.main.shijianqidian.Length > 46)
                            {
                                Form1denglu.main.shijianqidian = "零";
                            }

                            // pii plays the role that maoi plays for gross: 0 means the usual new
                            // tare record, and other values hand the decision to chongfu.
                            if (pii == 0)
                            {
                                // chechehao is searched by plate for a stored tare record. With
                                // several rows, the last one read supplies liushuihao, pizhong and
                                // pizhongshijian.
                                string sql2 = "select liushuihao,pizhong,pizhongshijian from chechehao where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim().Replace("'", "''") + "'";
                                string danhuozhuanpei = "";
                                string shijian="";
                                double pizhongshu = 0;
                                DataTable chechehaodt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql2);
                                foreach (System.Data.DataRow chechehaorow in chechehaodt.Rows)
                                {
                                    danhuozhuanpei = chechehaorow["liushuihao"].ToString();
                                    // An empty or non-numeric stored pizhong throws here. That
                                    // ends the tare branch in the "保存失败!" catch, so neither a
                                    // chengzhong row nor an emp row is written.
                                    pizhongshu = Convert.ToDouble(chechehaorow["pizhong"].ToString());
                                    shijian = chechehaorow["pizhongshijian"].ToString();
                                }


                                // Only a non-empty stored liushuihao that does not contain "车辆" is
                                // offered for reuse. Otherwise a new tare row is inserted.
                                if (danhuozhuanpei.Trim().Length!=0 && !danhuozhuanpei.Contains("车辆"))
                                {
                                    string yucunbenci="1";
                                    if (Form1denglu.main.kgdun=="吨")
                                    {
                                        // The stored tare is divided by 1000 only in "吨" mode, so
                                        // 15300 is shown as 15.3. Any other kgdun shows it
                                        // unchanged.
                                        pizhongshu = pizhongshu/1000;
                                    }

                                    // The dialog shows the plate, the current tare in textBox1,
                                    // the stored tare and its time.
                                    yucuntishi yucunqingji = new yucuntishi(chehaoBox.Text.Trim() + textBox3.Text.Trim(),textBox1.Text,  pizhongshu.ToString(),shijian);

                                    // yucunbenci starts as "1", and the dialog may change it
                                    // through ref. If it stays "1", the stored record is used.
                                    yucunqingji.ShowDialog(this, ref yucunbenci);
                                    if (yucunbenci == "1")
                                    {
                                        // The stored serial replaces the serial, zidingliushui and
                                        // in-house number on the form. The photos, the emp row and
                                        // the tail below therefore refer to that existing record.
                                        liushuihaol.Text = danhuozhuanpei;
                                        zidingliushui.Text = danhuozhuanpei;
                                        jinxiaoneil.Text = danhuozhuanpei;

                                        // zhuatupian is called with kind "pi" for the reused
                                        // serial before the chechehao row is updated.
                                        Form1denglu.main.zhuatupian("pi", liushuihaol.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, jinxiaoneil.Text);
                                        Form1denglu.main.maopibangfei = "pi";

                                        // The chechehao row keeps its serial. Its goods fields,
                                        // tare, tare operator (the logged-in name) and tare time
                                        // (now) are overwritten. No chengzhong row is written in
                                        // this path.
                                        string sql = "UPDATE chechehao set diqu = '" + Form1denglu.main.diqu + "',gongsi = '" + Form1denglu.main.gongsi + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',guige='"+comboBox4.Text.Trim().Replace("'", "''")+"',bei1='"+comboBox5.Text.Trim().Replace("'", "''")+"',bei2='"+comboBox6.Text.Trim().Replace("'", "''")+"',bei3='"+comboBox7.Text.Trim().Replace("'", "''")+"',";


                                        // The tare is stored as typed in kg mode and multiplied by
                                        // 1000 in any other unit, matching the chengzhong rows.
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            sql = sql + "pizhong='" + double.Parse(textBox1.Text.Trim()) + "',";
                                        }
                                        else
                                        {
                                            sql = sql + "pizhong='" + double.Parse(textBox1.Text.Trim()) * 1000 + "',";
                                        }

                                        sql = sql + "pizhongsibang='" + Form1denglu.main.name + "',pizhongshijian='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "' ";

                                        sql = sql + " where liushuihao='" + danhuozhuanpei + "'";

                                        try
                                        {
                                            // The update, the UI locking and the photo step share
                                            // one try. A failure in any of them shows "保存失败!" and
                                            // skips the rest.
                                            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);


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
                                            textBox5.BackColor = System.Drawing.Color.White;
                                            textBox6.BackColor = System.Drawing.Color.White;
                                            textBox7.BackColor = System.Drawing.Color.White;
                                            textBox1.BackColor = System.Drawing.Color.White;
                                            textBox8.BackColor = System.Drawing.Color.White;
                                            textBox4.BackColor = System.Drawing.Color.White;
                                            textBox12.BackColor = System.Drawing.Color.White;
                                            textBox11.BackColor = System.Drawing.Color.White;
                                            textBox9.BackColor = System.Drawing.Color.White;
                                            textBox60.ReadOnly = true;
                                            textBox62.ReadOnly = true;
                                            textBox64.ReadOnly = true;
                                            textBox66.ReadOnly = true;
                                            textBox68.ReadOnly = true;
                                            textBox70.ReadOnly = true;
                                            // comboBox7 is also disabled in this path. The
                                            // disabled button5 marks the save as successful.
                                            comboBox7.Enabled = false;
                                            textBox55.Enabled = false;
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

                                                    // Old pi1 to pi4 files in the zhuapai folder for
                                                    // this serial are deleted before the linshi copies,
                                                    // as in the gross branch.
                                                    string psss1 = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                                    string pss1 = psss1 + "\\" + liushuihaol.Text.Trim() + "pi1.JPG";
                                                    string pss2 = psss1 + "\\" + liushuihaol.Text.Trim() + "pi2.JPG";
                                                    string pss3 = psss1 + "\\" + liushuihaol.Text.Trim() + "pi3.JPG";
                                                    string pss4 = psss1 + "\\" + liushuihaol.Text.Trim() + "pi4.JPG";

                                                    if (File.Exists(pss1))
                                                    {
                                                        File.Delete(pss1);
                                                    }
                                                    if (File.Exists(pss2))
                                                    {
                                                        File.Delete(pss2);
                                                    }
                                                    if (File.Exists(pss3))
                                                    {
                                                        File.Delete(pss3);
                                                    }
                                                    if (File.Exists(pss4))
                                                    {
                                                        File.Delete(pss4);
                                                    }

                                                    try
                                                    {
                                                        string psss = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                                        

                                                        try
                                                        {
                                                            File.Copy(psss + "\\" + liushuihaol.Text + "pi1.JPG", psss1 + "\\" + liushuihaol.Text + "pi1.JPG", true);
                                                        }
                                                        catch
                                                        { }
                                                        try
                                                        {
                                                            File.Copy(psss + "\\" + liushuihaol.Text + "pi2.JPG", psss1 + "\\" + liushuihaol.Text + "pi2.JPG", true);
                                                        }
                                                        catch
                                                        { }
                                                        try
                                                        {
                                                            File.Copy(psss + "\\" + liushuihaol.Text + "pi3.JPG", psss1 + "\\" + liushuihaol.Text + "pi3.JPG", true);
                                                        }
                                                        catch
                                                        { }
                                                        try
                                                        {
                                                            File.Copy(psss + "\\" + liushuihaol.Text + "pi4.JPG", psss1 + "\\" + liushuihaol.Text + "pi4.JPG", true);
                                                        }
                                                        catch
                                                        { }

                                                        // The zhuapai folder is registered with "insert"
                                                        // when maopiriqi is "11".
                                                        if (Form1denglu.main.maopiriqi == "11")
                                                        {
                                                            Form1denglu.main.imgToDB(liushuihaol.Text, psss1, "pi", "insert");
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
                                            MessageBox.Show(ex.Message, "保存失败!");
                                        }
                                    }
                                    else
                                    {
                                        // Declining the stored record clears the form through
                                        // qingchu, empties the plate number and disables button6.
                                        // Nothing is written to chengzhong, but the emp update
                                        // further down still runs for this branch.
                                        qingchu();
                                        textBox3.Text = "";
                                        button5.BackColor = System.Drawing.Color.Transparent;
                                        button6.BackColor = System.Drawing.Color.Transparent;
                                        button6.Enabled = false;
                                    }
                                }

                                else
                                {
                                    // This inserts a new open tare row: maozhong and jingzhong are
                                    // '0', pizhong is the typed tare, and wancheng takes
                                    // piandouliang. This column list has no beiyongjine, unlike
                                    // the gross one.
                                    string sql = "INSERT INTO chengzhong(kahao,tiaoma,fajian1,fajian2,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,bei6,bei7,yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,jiesuan,bei3,bei4,bei5,shuifenkouzhong,liuliang,liusunhao,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan,feiyong,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi)";
                                    chanshengliushuihao();

                                    // Open tare rows use "2", where open gross rows use "0". The
                                    // tare re-weigh modes below match wancheng '2', and the gross
                                    // ones match '0'.
                                    string piandouliang = "2";

                                    // The same two charge rules as in the gross branch turn the
                                    // value into "1", a complete row, when a positive charge is
                                    // taken now.
                                    if (textBox9.Text.Trim().Length > 0 && double.Parse(textBox9.Text) > 0)
                                    {
                                        if (Form1denglu.main.bei33.ToString() == "1" || Form1denglu.main.kaiqishoufei != "0")
                                        {
                                            if (Form1denglu.main.shoufeimoshi2 == "2")
                                            {
                                                piandouliang = "1";
                                            }
                                        }
                                        if (Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zongzhongshoufei == "1")
                                        {
                                            piandouliang = "1";
                                        }
                                    }

                                    sql = sql + "values('" + qianzhui + "','" + tiaomacode + "','" + bencicunshu + "','" + leijifahuo + "',";
                                    sql = sql + "'" + double.Parse(textBox60.Text.Trim()) + "','" + double.Parse(textBox62.Text.Trim()) + "','" + double.Parse(textBox64.Text.Trim()) + "','" + double.Parse(textBox66.Text.Trim()) + "','" + double.Parse(textBox68.Text.Trim()) + "','" + double.Parse(textBox70.Text.Trim()) + "','" + tebieshu1 + "','" + tebieshu2 + "','" + chazhangliushui.Text.Trim() + "',";
                                    sql = sql + "'" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + yucunliushui + "','" + jinxiaoneil.Text.Trim() + "','" + comboBox10.Text.Trim().Replace("'", "''") + "','" + comboBox11.Text.Trim().Replace("'", "''") + "','" + comboBox12.Text.Trim().Replace("'", "''") + "',";
                                    sql = sql + "'" + double.Parse(textBox37.Text.Trim()) + "','" + double.Parse(textBox48.Text.Trim()) + "',";

                                    sql = sql + "'" + double.Parse(textBox39.Text.Trim()) + "','" + Form1denglu.main.shijianqidian + "','" + double.Parse(textBox41.Text.Trim()) + "','" + double.Parse(textBox43.Text.Trim()) + "','_','" + comboBox7.Text.Trim().Replace("'", "''") + "','" + comboBox8.Text.Trim().Replace("'", "''") + "','" + comboBox9.Text.Trim().Replace("'", "''") + "','" + hetongyue + "',";

                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        sql = sql + "'" + double.Parse(textBox55.Text.Trim()) + "','" + double.Parse(textBox57.Text.Trim()) + "','" + double.Parse(textBox6.Text.Trim()) + "','" + double.Parse(textBox7.Text.Trim()) + "','" + dingliang + "','" + liushuihaol.Text.Trim() + "','" + chehaoban.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "',";
                                        // Both time columns take the tare time. The gross operator
                                        // is empty, and the tare operator comes from
                                        // pizhongsibangl.
                                        sql = sql + "'" + comboBox3.Text.Trim().Replace("'", "''") + "','0','" + double.Parse(textBox1.Text) + "','0','','" + pizhongsibangl.Text + "','" + pizhongshijianl.Text + "','" + pizhongshijianl.Text + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "',";
                                        // shizhong is '0' in every variant. This line adds the
                                        // tare row's deduction fields and the wancheng flag.
                                        sql = sql + "'" + zhongliang + "','" + shijikouliang + "','" + comboBox1.Text.Trim().Replace("'", "''") + "','" + textBox5.Text.Trim().Replace("'", "''") + "','0','" + piandouliang + "','" + textBox4.Text.Replace("'", "''") + "',";
                                        sql = sql + "'" + comboBox5.Text.Replace("'", "''") + "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','" + JinDaxie.ConvertSum(textBox9.Text) + "','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "'";
                                    }
                                    else if (Form1denglu.main.gongshikouzhong == "相加")
                                    {
                                        sql = sql + "'" + double.Parse(textBox55.Text.Trim()) * 1000 + "','" + double.Parse(textBox57.Text.Trim()) * 1000 + "','" + double.Parse(textBox6.Text.Trim()) * 1000 + "','" + double.Parse(textBox7.Text.Trim()) * 1000 + "','" + dingliang + "','" + liushuihaol.Text.Trim() + "','" + chehaoban.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "',";
                                        sql = sql + "'" + comboBox3.Text.Trim().Replace("'", "''") + "','0','" + double.Parse(textBox1.Text) * 1000 + "','0','','" + pizhongsibangl.Text + "','" + pizhongshijianl.Text + "','" + pizhongshijianl.Text + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "',";
                                        sql = sql + "'" + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000).ToString() + "','" + comboBox1.Text.Trim().Replace("'", "''") + "','" + (double.Parse(textBox5.Text.Trim()) * 1000).ToString() + "','0','" + piandouliang + "','" + textBox4.Text.Replace("'", "''") + "',";
                                        sql = sql + "'" + comboBox5.Text.Replace("'", "''") + "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','" + JinDaxie.ConvertSum(textBox9.Text) + "','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "'";
                                    }
                                    else
                                    {
                                        sql = sql + "'" + double.Parse(textBox55.Text.Trim()) * 1000 + "','" + double.Parse(textBox57.Text.Trim()) * 1000 + "','" + double.Parse(textBox6.Text.Trim()) * 1000 + "','" + double.Parse(textBox7.Text.Trim()) * 1000 + "','" + dingliang + "','" + liushuihaol.Text.Trim() + "','" + chehaoban.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "',";
                                        sql = sql + "'" + comboBox3.Text.Trim().Replace("'", "''") + "','0','" + double.Parse(textBox1.Text) * 1000 + "','0','','" + pizhongsibangl.Text + "','" + pizhongshijianl.Text + "','" + pizhongshijianl.Text + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "',";
                                        sql = sql + "'" + zhongliang + "','" + (double.Parse(shijikouliang.Trim()) * 1000).ToString() + "','" + comboBox1.Text.Trim().Replace("'", "''") + "','" + textBox5.Text.Trim().Replace("'", "''") + "','0','" + piandouliang + "','" + textBox4.Text.Replace("'", "''") + "',";
                                        sql = sql + "'" + comboBox5.Text.Replace("'", "''") + "','" + double.Parse(label39.Text.Trim()) + "','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','" + JinDaxie.ConvertSum(textBox9.Text) + "','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "'";
                                    }

                                    // feiyong closes the value list. maopi is always "pz" in this
                                    // branch, so the inner check holds whenever zongzhongshoufei
                                    // is "1" and unit price or charging is on. In that case
                                    // feiyong is '0' and shimaoshipi becomes "pishoufei".
                                    // Otherwise feiyong is textBox9.
                                    if (Form1denglu.main.zongzhongshoufei == "1")
                                    {
                                        if (Form1denglu.main.qiyongdanjia != "0" || Form1denglu.main.kaiqishoufei != "0")
                                        {
                                            if (maopi == "pz")
                                            {
                                                Form1denglu.main.shimaoshipi = "pishoufei";
                                                sql = sql + ",'0','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "')";
                                            }
                                            else
                                            {
                                                sql = sql + ",'" + double.Parse(textBox9.Text) + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "')";
                                            }
                                        }
                                        else
                                        {
                                            sql = sql + ",'" + double.Parse(textBox9.Text) + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "')";
                                        }
                                    }
                                    else
                                    {
                                        sql = sql + ",'" + double.Parse(textBox9.Text) + "','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "')";
                                    }
                                    // This INSERT is not in an inner try. A failure goes to the
                                    // tare branch's "保存失败!" catch and skips the emp update below.
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);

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
                                    textBox60.ReadOnly = true;
                                    textBox62.ReadOnly = true;
                                    textBox64.ReadOnly = true;
                                    textBox66.ReadOnly = true;
                                    textBox68.ReadOnly = true;
                                    textBox70.ReadOnly = true;
                                    // textBox55 is disabled, and button5 is disabled, marking
                                    // success.
                                    textBox55.Enabled = false;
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

                                    // Photos are copied without first deleting old files in
                                    // zhuapai. Each copy overwrites its own target only.
                                    if (Form1denglu.main.shipin == "1")
                                    {
                                        try
                                        {

                                            string psss = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                            string psss1 = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));



                                            try
                                            {
                                                File.Copy(psss + "\\" + liushuihaol.Text + "pi1.JPG", psss1 + "\\" + liushuihaol.Text + "pi1.JPG", true);
                                            }
                                            catch
                                            { }
                                            try
                                            {
                                                File.Copy(psss + "\\" + liushuihaol.Text + "pi2.JPG", psss1 + "\\" + liushuihaol.Text + "pi2.JPG", true);
                                            }
                                            catch
                                            { }
                                            try
                                            {
                                                File.Copy(psss + "\\" + liushuihaol.Text + "pi3.JPG", psss1 + "\\" + liushuihaol.Text + "pi3.JPG", true);
                                            }
                                            catch
                                            { }
                                            try
                                            {
                                                File.Copy(psss + "\\" + liushuihaol.Text + "pi4.JPG", psss1 + "\\" + liushuihaol.Text + "pi4.JPG", true);
                                            }
                                            catch
                                            { }

                                            if (Form1denglu.main.maopiriqi == "11")
                                            {
                                                Form1denglu.main.imgToDB(liushuihaol.Text, psss1, "pi", "insert");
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
                                // Mode "2" closes the plate's open tare rows (wancheng '2'),
                                // resets pii and calls this method again, which inserts a fresh
                                // tare row. The emp update below then runs again for the outer
                                // call.
                                string sql3 = "UPDATE chengzhong set tiaoma='" + tiaomacode + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',wancheng = '1' where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim().Replace("'", "''") + "' and wancheng='2' ";
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);
                                pii = 0;
                                baocunhanshu();
                                zidongzhuangtai();
                            }

                            else if (Form1denglu.main.chongfu == "3")
                            {
                                // Mode "3" loads the plate's open tare row and overwrites its
                                // tare: maozhong, jingzhong and shizhong become '0', and both time
                                // columns get the tare time.
                                string sql2 = "select liushuihao,zidingliushui,jinxiaoliushui,tiaoma from chengzhong where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim().Replace("'", "''") + "' and wancheng='2' ";
                                try
                                {
                                    DataTable chengzhongdt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql2);

                                    foreach (System.Data.DataRow chengzhongrow in chengzhongdt.Rows)
                                    {
                                        liushuihaol.Text = chengzhongrow[0].ToString();
                                        zidingliushui.Text = chengzhongrow[1].ToString();
                                        jinxiaoneil.Text = chengzhongrow[2].ToString();


                                        // The barcode is reused or rebuilt by the same rule as in
                                        // the gross mode "3".
                                        if (Form1denglu.main.qiyongtiaoma == "1")
                                        {
                                            tiaomacode = chengzhongrow["tiaoma"].ToString();
                                            if (tiaomacode.Trim() == "0")
                                            {
                                                string liushuiWei = liushuihaol.Text.Substring(kongge(liushuihaol.Text));

                                                liushuiWei = liushuiWei.Replace(" 0", "");

                                                tiaomacode = Form1denglu.main.tiaomaqianzhui.Trim() + DateTime.Now.ToString("yyMMdd") + Form1denglu.main.tiaomahouzhui.Trim() + liushuiWei.Trim();

                                            }
                                        }
                                    }
                                    // yunfeidaxie is "皮重" plus a time two minutes before now, not
                                    // the shijianqidian built above.
                                    string jiaopi1 = "皮重";
                                    DateTime dt1 = DateTime.Now;
                                    DateTime dt2 = dt1.AddMinutes(-2);
                                    string jiaopi = jiaopi1 + dt2.ToString("yyyy-MM-dd HH:mm:ss");
                                    // tebiewenzi is written from chazhangliushui here. The gross
                                    // mode "3" leaves that column as it was.
                                    string sql4 = "UPDATE chengzhong set beiyongjine='" + chalv.ToString("f2") + "',tiaoma='" + tiaomacode + "',fajian1 = '" + bencicunshu + "',fajian2 = '" + leijifahuo + "',fujian1='" + double.Parse(textBox60.Text.Trim()) + "',fujian2='" + double.Parse(textBox62.Text.Trim()) + "',fujian3='" + double.Parse(textBox64.Text.Trim()) + "',fujian4='" + double.Parse(textBox66.Text.Trim()) + "',fujian5='" + double.Parse(textBox68.Text.Trim()) + "',fujian6='" + double.Parse(textBox70.Text.Trim()) + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',tebiewenzi='" + chazhangliushui.Text.Trim() + "',shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd") + "',yucunliushui='" + yucunliushui + "',leixing='" + comboBox10.Text.Trim().Replace("'", "''") + "',jiesuan='_',bei3='" + comboBox7.Text.Trim().Replace("'", "''") + "',bei4='" + comboBox8.Text.Trim().Replace("'", "''") + "',bei5='" + comboBox9.Text.Trim().Replace("'", "''") + "',zidingliushui ='" + zidingliushui.Text + "',diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "',pizhongyichang = '" + pzyichang + "',yichangxinxi = '" + ycxinxi + "',";

                                    sql4 = sql4 + "shuifenkouzhong='" + hetongyue + "',bei6='" + comboBox11.Text.Trim().Replace("'", "''") + "',bei7='" + comboBox12.Text.Trim().Replace("'", "''") + "',yunfeidanjia='" + double.Parse(textBox37.Text.Trim()) + "',yingjieyunfei='" + double.Parse(textBox48.Text.Trim()) + "',yunfeijine='" + double.Parse(textBox39.Text.Trim()) + "',yunfeidaxie='" + jiaopi + "',kouyunfei='" + double.Parse(textBox41.Text.Trim()) + "',kouhuokuan='" + double.Parse(textBox43.Text.Trim()) + "',";
                                    if (yuanlaiyunfei == "0")
                                    {
                                        sql4 = sql4 + "fahuoyuan = '" + Form1denglu.main.getzhibanliushui() + "',";
                                    }
                                    // The three unit variants match the gross mode "3", with the
                                    // tare in pizhong and the gross operator blanked.
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        sql4 = sql4 + "liuliang='" + double.Parse(textBox55.Text.Trim()) + "',yuanfa = '" + double.Parse(textBox6.Text.Trim()) + "',sunhao = '" + double.Parse(textBox7.Text.Trim()) + "',lingkou2='" + dingliang + "',zhenghao='" + textBox3.Text.Trim().Replace("'", "''") + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='0',pizhong='" + double.Parse(textBox1.Text) + "',jingzhong='0',maozhongsibang=' ',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + pizhongshijianl.Text + "',pizhongshijian='" + pizhongshijianl.Text + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie=' ',feiyong2='" + double.Parse(label39.Text.Trim()) + "',";
                                        sql4 = sql4 + "zhongliang='" + zhongliang + "',shijikouliang='" + shijikouliang + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',shizhong='0',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',feiyong='" + double.Parse(textBox9.Text) + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "' where liushuihao='" + liushuihaol.Text.Trim() + "'";
                                    }
                                    else if (Form1denglu.main.gongshikouzhong == "相加")
                                    {
                                        sql4 = sql4 + "liuliang='" + double.Parse(textBox55.Text.Trim()) * 1000 + "',yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000 + "',sunhao = '" + double.Parse(textBox7.Text.Trim()) * 1000 + "',lingkou2='" + dingliang + "',zhenghao='" + textBox3.Text.Trim().Replace("'", "''") + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='0',pizhong='" + double.Parse(textBox1.Text) * 1000 + "',jingzhong='0',maozhongsibang=' ',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + pizhongshijianl.Text + "',pizhongshijian='" + pizhongshijianl.Text + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie=' ',feiyong2='" + double.Parse(label39.Text.Trim()) + "',";
                                        sql4 = sql4 + "zhongliang='" + zhongliang + "',shijikouliang='" + (double.Parse(shijikouliang.Trim()) * 1000).ToString() + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + (double.Parse(textBox5.Text.Trim()) * 1000).ToString() + "',shizhong='0',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',feiyong='" + double.Parse(textBox9.Text) + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "' where liushuihao='" + liushuihaol.Text.Trim() + "'";

                                    }
                                    else
                                    {
                                        sql4 = sql4 + "liuliang='" + double.Parse(textBox55.Text.Trim()) * 1000 + "',yuanfa = '" + double.Parse(textBox6.Text.Trim()) * 1000 + "',sunhao = '" + double.Parse(textBox7.Text.Trim()) * 1000 + "',lingkou2='" + dingliang + "',zhenghao='" + textBox3.Text.Trim().Replace("'", "''") + "',zhefangxishu='" + textBox11.Text.Trim().Replace("'", "''") + "',fangliang='" + textBox12.Text.Trim().Replace("'", "''") + "',jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',maozhong='0',pizhong='" + double.Parse(textBox1.Text) * 1000 + "',jingzhong='0',maozhongsibang=' ',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian='" + pizhongshijianl.Text + "',pizhongshijian='" + pizhongshijianl.Text + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',daxie=' ',feiyong2='" + double.Parse(label39.Text.Trim()) + "',";
                                        sql4 = sql4 + "zhongliang='" + zhongliang + "',shijikouliang='" + (double.Parse(shijikouliang.Trim()) * 1000).ToString() + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "',lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',shizhong='0',danjia='" + textBox4.Text.Replace("'", "''") + "',bei1='" + comboBox5.Text.Replace("'", "''") + "',feiyong='" + double.Parse(textBox9.Text) + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "' where liushuihao='" + liushuihaol.Text.Trim() + "'";
                                    }

                                    try
                                    {
                                        // The update, locking and photo steps share one try, so a
                                        // failed update skips them all and shows "保存失败!".
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql4);


                                        buchongpaishe();

                                        textBox60.ReadOnly = true;
                                        textBox62.ReadOnly = true;
                                        textBox64.ReadOnly = true;
                                        textBox66.ReadOnly = true;
                                        textBox68.ReadOnly = true;
                                        textBox70.ReadOnly = true;

                                        textBox6.ReadOnly = true;
                                        textBox7.ReadOnly = true;
                                        textBox1.ReadOnly = true;
                                        textBox8.ReadOnly = true;
                                        textBox4.ReadOnly = true;
                                        textBox12.ReadOnly = true;
                                        textBox11.ReadOnly = true;
                                        textBox9.ReadOnly = true;
                                        textBox5.ReadOnly = true;
                                        textBox55.Enabled = false;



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
                                            // zhuatupian is called with kind "pi". Old pi1 to pi4
                                            // files in zhuapai are then deleted before the linshi
                                            // copies. Here a failed delete is caught on its own,
                                            // so the copies still run.
                                            Form1denglu.main.zhuatupian("pi", liushuihaol.Text, chehaoBox.Text.Trim() + textBox3.Text.Trim(), textBox1.Text, jinxiaoneil.Text);
                                            Form1denglu.main.maopibangfei = "pi";


                                            string psss1 = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                            string pss1 = psss1 + "\\" + liushuihaol.Text.Trim() + "pi1.JPG";
                                            string pss2 = psss1 + "\\" + liushuihaol.Text.Trim() + "pi2.JPG";
                                            string pss3 = psss1 + "\\" + liushuihaol.Text.Trim() + "pi3.JPG";
                                            string pss4 = psss1 + "\\" + liushuihaol.Text.Trim() + "pi4.JPG";



                                            try
                                            {
                                                if (File.Exists(pss1))
                                                {
                                                    File.Delete(pss1);
                                                }
                                                if (File.Exists(pss2))
                                                {
                                                    File.Delete(pss2);
                                                }
                                                if (File.Exists(pss3))
                                                {
                                                    File.Delete(pss3);
                                                }
                                                if (File.Exists(pss4))
                                                {
                                                    File.Delete(pss4);
                                                }
                                            }
                                            catch
                                            {
                                            }

                                            try
                                            {
                                                string psss = Form1denglu.main.tupianduanfile + "\\linshi\\" + liushuihaol.Text.Substring(0, kongge(liushuihaol.Text));
                                                

                                                try
                                                {
                                                    File.Copy(psss + "\\" + liushuihaol.Text + "pi1.JPG", psss1 + "\\" + liushuihaol.Text + "pi1.JPG", true);
                                                }
                                                catch
                                                { }
                                                try
                                                {
                                                    File.Copy(psss + "\\" + liushuihaol.Text + "pi2.JPG", psss1 + "\\" + liushuihaol.Text + "pi2.JPG", true);
                                                }
                                                catch
                                                { }
                                                try
                                                {
                                                    File.Copy(psss + "\\" + liushuihaol.Text + "pi3.JPG", psss1 + "\\" + liushuihaol.Text + "pi3.JPG", true);
                                                }
                                                catch
                                                { }
                                                try
                                                {
                                                    File.Copy(psss + "\\" + liushuihaol.Text + "pi4.JPG", psss1 + "\\" + liushuihaol.Text + "pi4.JPG", true);
                                                }
                                                catch
                                                { }

                                                if (Form1denglu.main.maopiriqi == "11")
                                                {
                                                    Form1denglu.main.imgToDB(liushuihaol.Text, psss1, "pi", "insert");
                                                }
                                            }
                                            catch
                                            {
                                            }
                                        }
                                    }
                                    catch (Exception ex)
                                    {
                                        MessageBox.Show(ex.Message, "保存失败!");
                                    }
                                }
                                catch
                                { }
                                // zidongzhuangtai runs after this mode's try, even when the lookup
                                // or update failed.
                                zidongzhuangtai();
                            }
                            else if (Form1denglu.main.chongfu == "1")
                            {
                                // Mode "1" deletes the plate's open tare rows (wancheng '2'),
                                // resets pii and calls this method again to insert a fresh tare
                                // row.
                                string sql3 = "DELETE FROM chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "'and wancheng='2'";
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql3);
                                pii = 0;
                                // The nested call runs the whole tare save, including its own emp
                                // update and tail. The locking below then repeats for the outer
                                // call.
                                baocunhanshu();
                                zidongzhuangtai();

                                textBox60.ReadOnly = true;
                                textBox62.ReadOnly = true;
                                textBox64.ReadOnly = true;
                                textBox66.ReadOnly = true;
                                textBox68.ReadOnly = true;
                                textBox70.ReadOnly = true;


                                textBox6.ReadOnly = true;
                                textBox7.ReadOnly = true;
                                textBox1.ReadOnly = true;
                                textBox8.ReadOnly = true;
                                textBox4.ReadOnly = true;
                                textBox12.ReadOnly = true;
                                textBox11.ReadOnly = true;
                                textBox9.ReadOnly = true;
                                textBox5.ReadOnly = true;
                                textBox55.Enabled = false;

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

                            }

                            double dayincishu2 = dayincishu + 1;

                            // The tare emp row mirrors the gross one with the sides swapped:
                            // maozhongsibang and maozhongshijian are blanked, and the tare
                            // operator and time are filled. There are no leiji totals in this
                            // statement.
                            string sql1 = "UPDATE emp set tiaoma='" + tiaomacode + "',liuliang='" + textBox55.Text.Replace("'", "''") + "',liusunhao ='" + textBox57.Text.Replace("'", "''") + "',tebieshu1='" + tebieshu1 + "',tebieshu2='" + tebieshu2 + "',shijiliushui='" + DateTime.Now.ToString("yyyy-MM-dd") + "',jinxiaoliushui='" + jinxiaoneil.Text.Trim() + "',leixing='" + comboBox10.Text.Trim().Replace("'", "''") + "',jiesuan=' ',bei3='" + comboBox7.Text.Trim().Replace("'", "''") + "',bei4='" + comboBox8.Text.Trim().Replace("'", "''") + "',bei5='" + comboBox9.Text.Trim().Replace("'", "''") + "',";
                            if (chehaoBox.Text=="牛")
                            {
                                sql1 = sql1 + "guigename = '数量',";
                            }
                            else
                            {
                                sql1 = sql1 + "guigename='" + Form1denglu.main.guigename + "',";
                            }


                            sql1 = sql1 + "bangfeiname='" + Form1denglu.main.bangfeiname + "',danweiname='" + Form1denglu.main.danweiname + "',dianhua='" + Form1denglu.main.dianhua + "',dibuwenzi='" + Form1denglu.main.dibuwenzi + "',jianbang='" + Form1denglu.main.jianbang + "',baoguan='" + Form1denglu.main.baoguan + "',siji='" + Form1denglu.main.siji + "',yilian='" + Form1denglu.main.yilian + "',erlian='" + Form1denglu.main.erlian + "',sanlian='" + Form1denglu.main.sanlian + "',silian='" + Form1denglu.main.silian + "',wulian='" + Form1denglu.main.wulian + "',";
                            sql1 = sql1 + " bei6='" + comboBox11.Text.Trim().Replace("'", "''") + "',bei7='" + comboBox12.Text.Trim().Replace("'", "''") + "',";
                            if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                            {
                                sql1 = sql1 + "kouliangname = '" + comboBox1.Text.Replace("'", "''") + "',";
                            }
                            else
                            {
                                sql1 = sql1 + "kouliangname = '" + Form1denglu.main.kouliangname + "',";
                            }
                            sql1 = sql1 + "zidingliushui ='" + zidingliushui.Text + "',diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "',yichangxinxi = '" + ycxinxi + "',";
                        

                        
                            // This is the blank-for-zero block as before. In the tare branch the
                            // numbering block follows it instead of preceding it.
                            try
                            {
                                if (bencicunshu == 0)
                                {
                                    sql1 = sql1 + "fajian1=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "fajian1='" + bencicunshu.ToString() + "',";
                                }
                                if (leijifahuo == 0)
                                {
                                    sql1 = sql1 + "fajian2=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "fajian2='" + leijifahuo.ToString() + "',";
                                }

                                if (textBox60.Text.Trim().Length == 0 || textBox60.Text.Trim() == "0")
                                {
                                    sql1 = sql1 + "fujian1=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "fujian1='" + textBox60.Text.Replace("'", "''") + "',";
                                }
                                if (textBox62.Text.Trim().Length == 0 || textBox62.Text.Trim() == "0")
                                {
                                    sql1 = sql1 + "fujian2=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "fujian2='" + textBox62.Text.Replace("'", "''") + "',";
                                }
                                if (textBox64.Text.Trim().Length == 0 || textBox64.Text.Trim() == "0")
                                {
                                    sql1 = sql1 + "fujian3=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "fujian3='" + textBox64.Text.Replace("'", "''") + "',";
                                }
                                if (textBox66.Text.Trim().Length == 0 || textBox66.Text.Trim() == "0")
                                {
                                    sql1 = sql1 + "fujian4=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "fujian4='" + textBox66.Text.Replace("'", "''") + "',";
                                }
                                if (textBox68.Text.Trim().Length == 0 || textBox68.Text.Trim() == "0")
                                {
                                    sql1 = sql1 + "fujian5=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "fujian5='" + textBox68.Text.Replace("'", "''") + "',";
                                }
                                if (textBox70.Text.Trim().Length == 0 || textBox70.Text.Trim() == "0")
                                {
                                    sql1 = sql1 + "fujian6=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "fujian6='" + textBox70.Text.Replace("'", "''") + "',";
                                }
                                if (textBox6.Text.Trim().Length == 0 || textBox6.Text.Trim() == "0")
                                {
                                    sql1 = sql1 + "yuanfa=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "yuanfa='" + textBox6.Text.Replace("'", "''") + "',";
                                }

                                if (textBox37.Text.Trim().Length == 0 || textBox37.Text.Trim() == "0")
                                {
                                    sql1 = sql1 + "yunfeidanjia=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "yunfeidanjia='" + textBox37.Text.Trim().Replace("'", "''") + "',";
                                }
                                if (textBox48.Text.Trim().Length == 0 || textBox48.Text.Trim() == "0")
                                {
                                    sql1 = sql1 + "yingjieyunfei=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "yingjieyunfei='" + textBox48.Text.Trim().Replace("'", "''") + "',";
                                }
                                if (textBox39.Text.Trim().Length == 0 || textBox39.Text.Trim() == "0")
                                {
                                    sql1 = sql1 + "yunfeijine=' ',yunfeidaxie=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "yunfeijine='" + textBox39.Text.Trim().Replace("'", "''") + "',yunfeidaxie='" + JinDaxie.ConvertSum(textBox39.Text.Trim()) + "',";
                                }
                                if (textBox41.Text.Trim().Length == 0 || textBox41.Text.Trim() == "0")
                                {
                                    sql1 = sql1 + "kouyunfei=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "kouyunfei='" + textBox41.Text.Trim().Replace("'", "''") + "',";
                                }

                                if (hetongyue == 0)
                                {
                                    sql1 = sql1 + "hetongyue=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "hetongyue='" + hetongyue.ToString() + "',";
                                }

                                if (textBox7.Text.Trim().Length == 0 || textBox7.Text.Trim() == "0")
                                {
                                    sql1 = sql1 + "sunhao=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "sunhao='" + textBox7.Text.Replace("'", "''") + "',";
                                }
                                if (textBox4.Text.Trim().Length == 0 || textBox4.Text.Trim() == "0")
                                {
                                    sql1 = sql1 + "danjia=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "danjia='" + textBox4.Text.Replace("'", "''") + "',";
                                }
                                if (textBox43.Text.Trim().Length == 0 || textBox43.Text.Trim() == "0")
                                {
                                    sql1 = sql1 + "kouhuokuan=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "kouhuokuan='" + textBox43.Text.Trim().Replace("'", "''") + "',";
                                }
                                if (textBox9.Text.Trim().Length == 0 || textBox9.Text.Trim() == "0")
                                {
                                    sql1 = sql1 + "jinedaxie=' ',feiyong=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "jinedaxie='" + JinDaxie.ConvertSum(textBox9.Text) + "',feiyong='" + textBox9.Text.Replace("'", "''") + "',";
                                }
                                if (textBox2.Text.Trim().Length == 0 || textBox2.Text.Trim() == "0")
                                {
                                    sql1 = sql1 + "lingkou2=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "lingkou2='" + textBox2.Text.Replace("'", "''") + "',";
                                }
                                if (textBox11.Text.Trim().Length == 0 || textBox11.Text.Trim() == "0")
                                {
                                    sql1 = sql1 + "zhefangxishu=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "zhefangxishu='" + textBox11.Text.Replace("'", "''") + "',";
                                }
                                if (textBox12.Text.Trim().Length == 0 || textBox12.Text.Trim() == "0")
                                {
                                    sql1 = sql1 + "fangliang=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "fangliang='" + textBox12.Text.Replace("'", "''") + "',";
                                }
                            
                                if (label39.Text.Trim().Length == 0 || label39.Text.Trim() == "0")
                                {
                                    sql1 = sql1 + "feiyong2=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "feiyong2='" + label39.Text.Trim() + "',";
                                }

                            

                                if (textBox1.Text.Trim().Length == 0 || textBox1.Text.Trim() == "0")
                                {
                                    sql1 = sql1 + "pizhong=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "pizhong='" + textBox1.Text.Replace("'", "''") + "',";
                                }
                                // jingzhong is blank here unless label23 holds a non-zero value,
                                // which a plain tare save does not set.
                                if (label23.Text.Trim().Length == 0 || label23.Text.Trim() == "0")
                                {
                                    sql1 = sql1 + "jingzhong=' ',daxie=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "jingzhong='" + label23.Text + "',daxie='" + label25.Text.Trim() + "',";
                                }
                                if (textBox8.Text.Trim().Length == 0 || textBox8.Text.Trim() == "0")
                                {
                                    sql1 = sql1 + "maozhong=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "maozhong='" + textBox8.Text.Replace("'", "''") + "',";
                                }
                                if (textBox5.Text.Trim().Length == 0 || textBox5.Text.Trim() == "0")
                                {
                                    sql1 = sql1 + "lingkou=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "lingkou='" + textBox5.Text.Trim().Replace("'", "''") + "',";
                                }
                                if (shijikouliang == "0")
                                {
                                    sql1 = sql1 + "shijikouliang=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "shijikouliang='" + shijikouliang + "',";
                                }
                                if (label38.Text.Trim().Length == 0 || label38.Text.Trim() == "0")
                                {
                                    sql1 = sql1 + "shizhong=' ',";
                                }
                                else
                                {
                                    sql1 = sql1 + "shizhong='" + label38.Text + "',";
                                }
                            }
                            catch
                            { }


                            // The numbering rules match the completing and gross branches.
                            if (Form1denglu.main.liushuiguize == "chazhang")
                            {
                                sql1 = sql1 + "noduan='No:',nochang = ' ',liushuihao='" + chazhangliushui.Text.Trim() + "',";
                            }
                            else
                            {
                                if (Form1denglu.main.suodingmaopi == "0")
                                {
                                    if (Form1denglu.main.liushuiyangshi == "0")
                                    {
                                        if (Form1denglu.main.liushuiguize == "riqi")
                                        {
                                            sql1 = sql1 + "noduan='No:',nochang = ' ',liushuihao='" + liushuihaol.Text.Substring(kongge(liushuihaol.Text)) + "',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "noduan='No:',nochang = ' ',liushuihao='" + zidingliushui.Text.Substring(kongge(zidingliushui.Text)) + "',";
                                        }
                                    }
                                    else
                                    {
                                        if (Form1denglu.main.liushuiguize == "riqi")
                                        {
                                            sql1 = sql1 + "noduan=' ',nochang = 'No:',liushuihao='" + liushuihaol.Text + "',";
                                        }
                                        else
                                        {
                                            sql1 = sql1 + "noduan=' ',nochang = 'No:',liushuihao='" + zidingliushui.Text + "',";
                                        }
                                    }

                                }
                                else
                                {
                                    if (Form1denglu.main.liushuiyangshi == "1")
                                    {
                                        sql1 = sql1 + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                                    }
                                    else if (Form1denglu.main.liushuiyangshi == "3")
                                    {
                                        sql1 = sql1 + "noduan=' ',nochang = 'No:',liushuihao='" + jinxiaoneil.Text + "',";
                                    }
                                    else
                                    {
                                        sql1 = sql1 + "noduan='No:',nochang = ' ',liushuihao='" + jinxiaoneil.Text + "',";
                                    }
                                }
                            }
                       
                            // The gross operator and gross time are blanked in emp, and riqi is
                            // now.
                            sql1 = sql1 + "dayincishu='" + dayincishu2 + "',kgdun='"+Form1denglu.main.kgdun+"',chehao='" + chehaoban.Trim().Replace("'", "''") + "',pinming='" + comboBox2.Text.Trim().Replace("'", "''") + "',danwei='" + comboBox3.Text.Trim().Replace("'", "''") + "',bilishoufei='" + Form1denglu.main.bilishoufei.ToString() + "',maozhongsibang=' ',pizhongsibang='" + pizhongsibangl.Text + "',maozhongshijian=' ',pizhongshijian='" + pizhongshijianl.Text + "',riqi='" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "',";
                            sql1 = sql1 + "gongsiname='" + Form1denglu.main.gongsiname + "',zhongliang='" + zhongliang + "',lingkoupinming='" + comboBox1.Text.Trim().Replace("'", "''") + "'";





                            try
                            {
                                if (maozhongshijianl.Text.Trim().Length == 0)
                                {
                                    sql1 = sql1 + ",chuchangshijian=' ',ruchangshijian='" + pizhongshijianl.Text + "'";
                                }
                                else if (pizhongshijianl.Text.Trim().Length == 0)
                                {
                                    sql1 = sql1 + ",chuchangshijian=' ',ruchangshijian='" + maozhongshijianl.Text + "'";
                                }
                                else
                                {
                                    DateTime mzsj = DateTime.Parse(maozhongshijianl.Text);
                                    DateTime pzsj = DateTime.Parse(pizhongshijianl.Text);

                                    if (mzsj > pzsj)
                                    {
                                        sql1 = sql1 + ",chuchangshijian='" + maozhongshijianl.Text + "',ruchangshijian='" + pizhongshijianl.Text + "'";
                                    }
                                    else
                                    {
                                        sql1 = sql1 + ",chuchangshijian='" + pizhongshijianl.Text + "',ruchangshijian='" + maozhongshijianl.Text + "'";
                                    }

                                }


                            }
                            catch
                            { }

                            sql1 = sql1 + ",bei1='" + comboBox5.Text.Replace("'", "''") + "',bei2='" + comboBox6.Text.Replace("'", "''") + "',guige='" + comboBox4.Text.Replace("'", "''") + "'";
                            // The tare emp update is the last database write of this branch and
                            // runs for every tare mode except a thrown failure.
                            AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, sql1);

                            // Removing before adding keeps the plate from entering pizhs twice
                            // when it was already present once.
                            Form1denglu.main.pizhs.Remove(textBox3.Text.Trim());
                            Form1denglu.main.pizhs.Add(textBox3.Text.Trim());
                            // maopibangfei becomes "pi" for every tare mode that reaches this
                            // point.
                            Form1denglu.main.maopibangfei = "pi";
                        }

                    }
                    catch (Exception ex)
                    {
                        // Any exception in either first-weighing branch lands here. The message is
                        // shown, and control continues after the catch, where the outcome is
                        // judged by button5.
                        MessageBox.Show(ex.Message, "保存失败!");
                    }
                }
                //以上完成保存过磅单

                if (!button5.Enabled)
                {
                    // yucunyichulu is a field that this method only reads. With bei7namenei "1"
                    // the Tishi summary is always shown; with "11" it is shown only when hetongyue
                    // is below 0. The dun value is formatted with two decimals and ".00" removed,
                    // so 12 shows as "12" and 12.5 as "12.50".
                    if (yucunyichulu)
                    {
                        if (Form1denglu.main.bei7namenei == "1")
                        {
                            Tishi tishi = new Tishi(comboBox3.Text, ccd.ToString(), textBox9.Text.Trim(), em.ToString(), yudundun.ToString(), label38.Text.Trim(), dun.ToString("f2").Replace(".00", ""), comboBox2.Text, yukuantixing, yuduntixing);
                            tishi.ShowDialog();
                        }
                        else if (Form1denglu.main.bei7namenei == "11" && hetongyue < 0)
                        {
                            Tishi tishi = new Tishi(comboBox3.Text, ccd.ToString(), textBox9.Text.Trim(), em.ToString(), yudundun.ToString(), label38.Text.Trim(), dun.ToString("f2").Replace(".00", ""), comboBox2.Text, yukuantixing, yuduntixing);
                            tishi.ShowDialog();
                        }
                    }

                    //同时存为下次称重用的皮重或毛重
                    if (checkBox2.Checked)
                    {
                        // With checkBox2 ticked, the save also seeds the next weighing. A gross
                        // save offers to store its gross weight as a new open tare row, and a tare
                        // save stores its tare as a new open gross row. Only a positive label23
                        // qualifies, so an ordinary gross first save, which sets label23 to "0",
                        // never does this.
                        string sql = "";
                        if (maopi == "mz")
                        {
                            try
                            {
                                if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
                                {
                                    string pizhongtishi = "";
                                    // The dialog mentions an already stored tare when label44
                                    // contains "预存".
                                    if (label44.Text.Contains("预存"))
                                    {
                                        pizhongtishi = "该车已预存皮重: " + textBox1.Text + " " + Form1denglu.main.kgdun;
                                    }
                                    // queren starts as "8". Only "1" after the dialog stores the
                                    // extra row. Any other value just unticks and disables
                                    // checkBox2 and shows a notice that only the net record was
                                    // saved.
                                    string queren = "8";
                                    Duocizhuangxie duoci = new Duocizhuangxie(chehaoban, textBox8.Text, textBox1.Text, label23.Text, pizhongtishi, pizhongshijianl.Text);
                                    duoci.ShowDialog(this, ref queren);
                                    if (queren == "1")
                                    {
                                        // A new serial is produced for the extra row. From here
                                        // liushuihaol shows that new serial, not the record just
                                        // completed.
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

                                        // The extra row gets a placeholder in-house number. With
                                        // suodingmaopi "1": style "1" gives today's date plus
                                        // "----", style "3" the cleaned new serial plus " #---",
                                        // and other styles "----". With suodingmaopi not "1", it
                                        // is the new serial itself.
                                        string jinxiaohao = "";
                                        if (Form1denglu.main.suodingmaopi == "1")
                                        {
                                            if (Form1denglu.main.liushuiyangshi == "1")
                                            {
                                                jinxiaohao = DateTime.Now.ToString("yyyy-MM-dd ----");
                                            }
                                            else if (Form1denglu.main.liushuiyangshi == "3")
                                            {
                                                jinxiaohao = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #---";
                                            }
                                            else
                                            {
                                                jinxiaohao = "----";
                                            }
                                        }
                                        else
                                        {
                                            jinxiaohao = liushuihaol.Text;
                                        }

                                        string jiaopi = "皮重" + DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm:ss");

                                        // In this row, maozhong is '0', pizhong is the current
                                        // gross (textBox8, times 1000 unless kg), jingzhong is '0'
                                        // and wancheng is '2', the marks of an open tare row. The
                                        // tebieshu1 column gets '0' and the tebieshu2 column gets
                                        // the current tebieshu1 value, because of where they sit
                                        // in the value list.
                                        sql = "INSERT INTO chengzhong(kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,jiesuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values('";
                                        sql = sql + qianzhui + "','" + tiaomacode + "','" + bencicunshu + "','" + leijifahuo + "','" + jiaopi + "','0','" + tebieshu1 + "','" + chazhangliushui.Text.Trim() + "',";
                                        sql = sql + "'" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + yucunliushui + "','" + jinxiaohao + "','" + comboBox10.Text.Trim().Replace("'", "''") + "','_','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "',";
                                        sql = sql + "'0','0','0','" + liushuihaol.Text + "','" + chehaoban.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "','0',";
                                        if (Form1denglu.main.kgdun == "kg")
                                        {
                                            sql = sql + "'" + double.Parse(textBox8.Text) + "',";
                                        }
                                        else
                                        {
                                            sql = sql + "'" + double.Parse(textBox8.Text) * 1000 + "',";
                                        }
                                        // Both time columns take the tare time label, and daxie
                                        // and jinedaxie are "零".
                                        sql = sql + "'0','','" + pizhongsibangl.Text + "','" + pizhongshijianl.Text + "','" + pizhongshijianl.Text + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "',";
                                        sql = sql + "'0','0','0',' ','0','0','2','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") + "','0','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','零','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "')";
                                        // The insert is inside the surrounding try, whose empty
                                        // catch swallows a failure. In that case neither the
                                        // success message nor the checkBox2 reset happens.
                                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);

                                        // The message names the configured gross and tare captions
                                        // and shows the gross value that was stored.
                                        MessageBox.Show("保存成功! 同时把本次" + Form1denglu.main.maozhongname + ":" + textBox8.Text.Trim() + " 存为下次称重用的" + Form1denglu.main.pizhongname, "保存成功!同时保存两条数据!");
                                        checkBox2.Checked = false;
                                        checkBox2.Enabled = false;
                                    }
                                    else
                                    {
                                        checkBox2.Checked = false;
                                        checkBox2.Enabled = false;
                                        MessageBox.Show("保存净重成功！", "取消同时存为皮重");
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                        else if (maopi.Equals("pz"))
                        {
                            try
                            {
                                // For a tare save, the current tare in textBox1 (times 1000 unless
                                // kg) becomes maozhong of a new row with wancheng '0', the mark
                                // open gross rows carry. Here tebieshu1 gets the current tebieshu2
                                // and tebieshu2 gets '0'. No confirmation dialog is shown, and
                                // checkBox2 stays ticked.
                                if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
                                {
                                    chanshengliushuihao();
                                    if (textBox5.Text.Trim().Length == 0)
                                    {
                                        textBox5.Text = "0";
                                    }

                                    string jinxiaohao = "";
                                    if (Form1denglu.main.suodingmaopi == "1")
                                    {
                                        if (Form1denglu.main.liushuiyangshi == "1")
                                        {
                                            jinxiaohao = DateTime.Now.ToString("yyyy-MM-dd ----");
                                        }
                                        else if (Form1denglu.main.liushuiyangshi == "3")
                                        {
                                            jinxiaohao = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #---";
                                        }
                                        else
                                        {
                                            jinxiaohao = "----";
                                        }
                                    }
                                    else
                                    {
                                        jinxiaohao = liushuihaol.Text;
                                    }

                                    string jiaopi = "毛重" + DateTime.Now.AddMinutes(-2).ToString("yyyy-MM-dd HH:mm:ss");

                                    sql = "INSERT INTO chengzhong(kahao,tiaoma,fajian1,fajian2,yunfeidaxie,tebieshu1,tebieshu2,tebiewenzi,shijiliushui,yucunliushui,jinxiaoliushui,leixing,jiesuan,zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,yuanfa,sunhao,lingkou2,liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,feiyong,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,wancheng,danjia,bei1,feiyong2,bei2,guige,jinedaxie,zhenghao,fahuoyuan)values('";
                                    sql = sql + qianzhui + "','" + tiaomacode + "','" + bencicunshu + "','" + leijifahuo + "','" + jiaopi + "','" + tebieshu2 + "','0','" + chazhangliushui.Text.Trim() + "',";
                                    sql = sql + "'" + DateTime.Now.ToString("yyyy-MM-dd") + "','" + yucunliushui + "','" + jinxiaohao + "','" + comboBox10.Text.Trim().Replace("'", "''") + "','_','" + zidingliushui.Text + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "',";
                                    sql = sql + "'0','0','0','" + liushuihaol.Text + "','" + chehaoban.Trim().Replace("'", "''") + "','" + comboBox2.Text.Trim().Replace("'", "''") + "','" + comboBox3.Text.Trim().Replace("'", "''") + "',";
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        sql = sql + "'" + double.Parse(textBox1.Text) + "',";
                                    }
                                    else
                                    {
                                        sql = sql + "'" + double.Parse(textBox1.Text) * 1000 + "',";
                                    }
                                    // Both time columns take the gross time label. The gross
                                    // operator comes from maozhongsibangl, and the tare operator
                                    // is empty.
                                    sql = sql + "'0','0','" + maozhongsibangl.Text + "','','" + maozhongshijianl.Text + "','" + maozhongshijianl.Text + "','" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','零','" + textBox11.Text.Trim().Replace("'", "''") + "','" + textBox12.Text.Trim().Replace("'", "''") + "',";
                                    sql = sql + "'0','0','0',' ','0','0','0','" + textBox4.Text.Replace("'", "''") + "','" + comboBox5.Text.Replace("'", "''") + "','0','" + comboBox6.Text.Replace("'", "''") + "','" + comboBox4.Text.Trim().Replace("'", "''") + "','零','" + textBox3.Text.Trim().Replace("'", "''") + "','" + Form1denglu.main.getzhibanliushui() + "')";
                                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sql);

                                    MessageBox.Show("保存成功!  同时把本次" + Form1denglu.main.pizhongname + ":" + textBox1.Text.Trim() + " 存为下次称重用的" + Form1denglu.main.maozhongname, "保存成功!  同时保存两条数据!");
                                }
                            }
                            catch
                            {
                            }
                        }
                    }
                }
                // checkBox1 is unticked and disabled after every save attempt that reaches this
                // point without throwing, whether or not a record was stored.
                checkBox1.Checked = false;
                checkBox1.Enabled = false;
            }
            catch (Exception ex)
            {
                // Exceptions from the completing branch and from the post-save prompts land here.
                // The message is shown, and the steps below still run.
                MessageBox.Show(ex.Message, "保存失败!");
            }

            // shijianqidian is cleared after every call that does not return early, so the next
            // save builds it again. In a nested call it is cleared before the outer call finishes.
            Form1denglu.main.shijianqidian = "";
            // With jiluB "1", the save flag of the scale named in textBox10 is cleared: baocunblg2
            // for "2号秤", baocunblg for any other text.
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

            // The remaining steps run only after a successful save, judged again by button5.
            if (!button5.Enabled)
            {
                // gengxinbaocunshijian runs first, before the yuzhuang, contract and upload steps.
                gengxinbaocunshijian();
                try
                {
                    // With qiyongxp "2", the plate's yuzhuang entries with beiyong3 0 are set to
                    // 1, and the plate is removed from pizhs. Failures are ignored.
                    if (Form1denglu.main.qiyongxp == "2")
                    {
                        string yuzhuangsql = "UPDATE yuzhuang set beiyong3 = 1 where chehao= '" + chehaoBox.Text.Trim() + textBox3.Text.Trim().Replace("'", "''") + "' and beiyong3 = 0";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, yuzhuangsql);
                        Form1denglu.main.pizhs.Remove(textBox3.Text.Trim());
                    }
                }
                catch
                {
                }
                // With qiyonghetong "1", gengxinhetong runs. It is called outside any try in this
                // method, so an exception from it propagates to the caller and skips the steps
                // below.
                if (Form1denglu.main.qiyonghetong == "1")
                {
                    gengxinhetong();
                }
                // The choice boxes, helper buttons and fujian boxes are disabled, so the saved
                // values stay as shown, and focus returns to button6.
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
                textBox60.ReadOnly = true;
                textBox62.ReadOnly = true;
                textBox64.ReadOnly = true;
                textBox66.ReadOnly = true;
                textBox68.ReadOnly = true;
                textBox70.ReadOnly = true;
                button6.Focus();
                // The upload flags on Form1denglu.main are raised when qiyongyuancheng is "1",
                // shangchuanmoshi is "0" and label23 has text. This method only sets them.
                if (Form1denglu.main.qiyongyuancheng == "1" && Form1denglu.main.shangchuanmoshi == "0" && label23.Text.Trim().Length > 0)
                {
                    Form1denglu.main.Runningshangchuan = true;
                    Form1denglu.main.shangchuan = true;
                }
                // bobaohanshu runs after each successful save when bei3nei is "1".
                if (Form1denglu.main.bei3nei == "1")
                {
                    bobaohanshu();
                }
                // With baocunguanbi "1", the form may close itself. In "shuang" control mode
                // yincanganniu is called first. "保存成功!" is then shown and the form closed only
                // when label23 is still empty and a serial is shown, which holds after a tare
                // first save. A gross first save of a plate without the "牛" prefix sets label23 to
                // "0", so the form stays open there.
                if (Form1denglu.main.baocunguanbi == "1")
                {
                    if (Form1denglu.main.qiyongkongzhi == "1" && Form1denglu.main.danshuangxiang == "shuang")
                    {
                        Form1denglu.main.yincanganniu();
                    }
                    if (label23.Text.Trim().Length == 0 && liushuihaol.Text.Length > 0 && !button5.Enabled)
                    {
                        MessageBox.Show("保存成功!");
                        Close();
                    }
                }
            }
            // With sales enabled and a non-empty huayanlishui, ChangeZhuangTai runs for it whether
            // or not the save succeeded.
            if (Form1denglu.main.qiyongxiaoshou != "0" && huayanlishui.Trim().Length > 0)
            {
                ChangeZhuangTai(huayanlishui);
            }
            try
            {
                // The card number is always cleared at the end, so the next save starts without
                // one unless a card is read again.
                lab_kahao.Text = "";
                // In moshi "2", duankaiflg00 is cleared and the fixed command string is passed to
                // zhixingPLCzhiling. Any exception there is swallowed.
                if (Form1denglu.main.moshi == "2")
                {
                    Form1denglu.main.duankaiflg00 = false;
                    Form1denglu.main.zhixingPLCzhiling("@00KSCIO 010000");
                }
            }
            catch
            {
            }
        }
    }
}
