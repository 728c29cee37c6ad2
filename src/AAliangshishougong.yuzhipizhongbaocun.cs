/*
 * Saves one manually entered weighbridge ticket from this form. It reads weights, times and
 * selections from the controls, converts weights to kg when the unit setting is 吨, and can add
 * running totals by counting and summing earlier chengzhong rows that share the chosen grouping
 * value. It then inserts one chengzhong row and rewrites the emp table with the same ticket
 * values. The shared inputs are the Form1denglu.main settings and the form fields. The totals are
 * computed before the INSERT because it stores cs, fl, zhl and fy. The emp UPDATE runs only after
 * the INSERT succeeds, since a failed insert returns first.
 */
using System;
using System.Data;
using System.Drawing;
using System.Data.OleDb;
using System.Windows.Forms;
using System.ComponentModel;
using DevComponents.DotNetBar;
namespace JALBELIO
{
    /// <summary>
    /// 1号地磅-磅单—手工录单
    /// </summary>
    public partial class AAliangshishougong : ImeForm
{


    /// <summary>
    /// Returns "" for null; otherwise doubles every apostrophe so the text stays inside a
    /// single-quoted SQL literal, e.g. it's becomes it''s. Free-text control values pass through
    /// this before being concatenated into the INSERT and UPDATE strings below.
    /// </summary>
    private static string zhuanyi(string zhi)
    {
        return zhi == null ? "" : zhi.Replace("'", "''");
    }

    private void yuzhipizhongbaocun()
    {
        // dz is the textBox2 value, stored as lingkou2 in the INSERT. When wulianxiao is "重量" and
        // kgdun is "吨", it is converted to kg, e.g. 1.2 becomes 1200. This parse sits outside
        // every try in the method, so empty or non-numeric text throws to the caller before
        // anything is written.
        double dz = 0;
        if ((Form1denglu.main.wulianxiao == "重量") && (Form1denglu.main.kgdun == "吨"))
        {
            dz = double.Parse(textBox2.Text.Trim()) * 1000;
        }
        else
        {
            dz = double.Parse(textBox2.Text.Trim());
        }
        // Each timestamp is built from a picker's date plus another picker's time text. The
        // "yyyy-MM-dd " format keeps a trailing space so the time joins cleanly. A time text that
        // DateTime.Parse rejects throws out of the method here, because no try encloses these
        // lines.
        var time = dateTimePicker1.Value.Date;
        var time2 = dateTimePicker5.Text.Trim();
        var time3 = dateTimePicker2.Value.Date;
        var time4 = dateTimePicker3.Text.Trim();
        DateTime zongshijian;
        var yibanshijianzu = DateTime.Parse(time.ToString("yyyy-MM-dd ") + time2);
        var yibanshijianzu2 = DateTime.Parse(time3.ToString("yyyy-MM-dd ") + time4);
        // zongshijian is the later of the two timestamps. For example, 08:30 and 09:15 on the same
        // day give 09:15. It is written as riqi in both the chengzhong row and emp.
        if (yibanshijianzu > yibanshijianzu2)
        {
            zongshijian = (yibanshijianzu);
        }
        else
        {
            zongshijian = (yibanshijianzu2); ;
        }
        #region//根据情况计算理论流水的日期
        // rytime defaults to today. Under the "dangri" rule it is rebuilt from the nianl, yuel and
        // ril texts joined with hyphens, as they are typed and without padding or validation. It
        // is stored as shijiliushui in both tables.
        string rytime = DateTime.Now.ToString("yyyy-MM-dd");
        if (Form1denglu.main.liushuiguize == "dangri")
        {
            rytime = this.nianl.Text + "-" + this.yuel.Text + "-" + this.ril.Text;
        }
        #endregion
        // chanshengliushuihao runs before liushuihaol and jinxiaoneil are read below, so the
        // serial fields hold whatever it leaves in them.
        chanshengliushuihao();
        // The car number is the prefix box text plus the typed number. The same string is used as
        // the chehao grouping filter and as the stored chehao value.
        string cshchehao1 = chehaoBox.Text + textBox3.Text;

        double cs, fl, zhl, fy;
        #region//累计，只要不等于空，就执行累计功能
        // The totals start at zero. If accumulation is off, the net weight is not positive, or a
        // required grouping field is empty, the INSERT and the emp UPDATE store 0 for leijicheci,
        // leijifang, leijizhong and leijijine.
        cs = 0;
        fl = 0;
        zhl = 0;
        fy = 0;
        // Accumulation needs qiyongtongji "1" and a positive net weight in textBox8. A non-numeric
        // textBox8 throws here, outside any try.
        if ((Form1denglu.main.qiyongtongji == "1") && (this.textBox8.Text.Trim().Length > 0) && (double.Parse(this.textBox8.Text.Trim()) > 0))
        {

            #region//还没有录入合同信息，不录入累计
            // In the pinming, danwei, guige, bei1 and bei2 modes, an empty grouping combo box only
            // shows a message, and the ticket is saved without totals. The chehao mode and any
            // other tongjifangshi value skip this check.
            if ((Form1denglu.main.tongjifangshi == "pinming") && (this.comboBox4.Text.Trim().Length == 0))
            {
                System.Windows.Forms.MessageBox.Show("您启用了按" + Form1denglu.main.pinmingname + "累计，但没选择" + Form1denglu.main.pinmingname + "本次过磅不纳入累计！", "按确定继续");
            }
            else if ((Form1denglu.main.tongjifangshi == "danwei") && (this.comboBox5.Text.Trim().Length == 0))
            {
                System.Windows.Forms.MessageBox.Show("您启用了按" + Form1denglu.main.danweiname + "累计，但没选择" + Form1denglu.main.danweiname + "本次过磅不纳入累计！", "按确定继续");
            }
            else if ((Form1denglu.main.tongjifangshi == "guige") && (this.comboBox6.Text.Trim().Length == 0))
            {
                System.Windows.Forms.MessageBox.Show("您启用了按" + Form1denglu.main.guigename + "累计，但没选择" + Form1denglu.main.guigename + "本次过磅不纳入累计！", "按确定继续");
            }
            else if ((Form1denglu.main.tongjifangshi == "bei1") && (this.comboBox7.Text.Trim().Length == 0))
            {
                System.Windows.Forms.MessageBox.Show("您启用了按" + Form1denglu.main.bei1name + "累计，但没选择" + Form1denglu.main.bei1name + "本次过磅不纳入累计！", "按确定继续");
            }
            else if ((Form1denglu.main.tongjifangshi == "bei2") && (this.comboBox8.Text.Trim().Length == 0))
            {
                System.Windows.Forms.MessageBox.Show("您启用了按" + Form1denglu.main.bei2name + "累计，但没选择" + Form1denglu.main.bei2name + "本次过磅不纳入累计！", "按确定继续");
            }

            #endregion
            else
            {
                try
                {
                    // A single aggregate query with no GROUP BY returns one row: the count of
                    // earlier rows and the sums of shizhong, fangliang and feiyong.
                    string cuizha = "select count(*),sum(shizhong),sum(fangliang),sum(feiyong) from chengzhong where ";
                    // suodingmaopi chooses which earlier rows count: those with a positive
                    // jingzhong when it is "1", otherwise those with wancheng '1'.
                    if (Form1denglu.main.suodingmaopi == "1")
                    {
                        cuizha = cuizha + " jingzhong > 0 ";
                    }
                    else
                    {
                        cuizha = cuizha + " wancheng='1' ";
                    }
                    // Only one grouping column is added, matching tongjifangshi. Any other mode
                    // adds no grouping filter, so every row that passes the status condition and
                    // the dangriziduan condition is counted.
                    if (Form1denglu.main.tongjifangshi == "pinming")
                    {
                        cuizha = cuizha + "and pinming = '" + zhuanyi(this.comboBox4.Text.Trim()) + "' ";
                    }
                    else if (Form1denglu.main.tongjifangshi == "danwei")
                    {
                        cuizha = cuizha + "and danwei = '" + zhuanyi(this.comboBox5.Text.Trim()) + "' ";
                    }

                    else if (Form1denglu.main.tongjifangshi == "guige")
                    {
                        cuizha = cuizha + "and guige = '" + zhuanyi(this.comboBox6.Text.Trim()) + "' ";
                    }
                    else if (Form1denglu.main.tongjifangshi == "bei1")
                    {
                        cuizha = cuizha + "and bei1 = '" + zhuanyi(this.comboBox7.Text.Trim()) + "' ";
                    }
                    else if (Form1denglu.main.tongjifangshi == "bei2")
                    {
                        cuizha = cuizha + "and bei2 = '" + zhuanyi(this.comboBox8.Text.Trim()) + "' ";
                    }
                    else if (Form1denglu.main.tongjifangshi == "chehao")
                    {
                        cuizha = cuizha + "and chehao = '" + zhuanyi(cshchehao1) + "' ";
                    }
                    // dangriziduan is appended verbatim as the last condition, so it must hold a
                    // complete SQL condition. If it does not, the query fails and control goes to
                    // the catch below.
                    cuizha = cuizha + "and " + Form1denglu.main.dangriziduan + "";

                    var jinxiaodd = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, cuizha);
                    foreach (DataRow dr in jinxiaodd.Rows)
                    {
                        // One is added to the count so the current ticket is included. For
                        // example, 4 earlier rows give a cs of 5.
                        cs = double.Parse(dr[0].ToString()) + 1;
                        // The weight total stays in kg. In the kg mode the ticket's value is added
                        // as is. Otherwise it is multiplied by 1000 first, e.g. an existing sum of
                        // 30000 plus a net of 12.5 t gives 42500.
                        if ((Form1denglu.main.kgdun == "kg"))
                        {
                            // qiyonglingkou "0" adds the net weight (textBox8). Any other value
                            // adds textBox9, which is also the value stored as shizhong. Either
                            // way, the sum it joins comes from the shizhong column.
                            if (Form1denglu.main.qiyonglingkou == "0")
                            {
                                zhl = double.Parse(dr[1].ToString()) + double.Parse(this.textBox8.Text.ToString());
                            }
                            else
                            {
                                zhl = double.Parse(dr[1].ToString()) + double.Parse(this.textBox9.Text.ToString());
                            }
                        }
                        else
                        {
                            if (Form1denglu.main.qiyonglingkou == "0")
                            {
                                zhl = double.Parse(dr[1].ToString()) + double.Parse(this.textBox8.Text.ToString()) * 1000;
                            }
                            else
                            {
                                zhl = double.Parse(dr[1].ToString()) + double.Parse(this.textBox9.Text.ToString()) * 1000;
                            }
                        }
                        // Volume and amount are added with no unit conversion.
                        fl = double.Parse(dr[2].ToString()) + double.Parse(this.textBox34.Text.ToString());
                        fy = double.Parse(dr[3].ToString()) + double.Parse(this.textBox13.Text.ToString());
                        //累计的时候转换为kg或吨

                    }


                }
                catch
                {
                    // When no earlier row matches, count is 0, so cs is already 1. The SUM columns
                    // come back NULL, ToString gives "", and double.Parse throws, so the totals
                    // become just this ticket's values. If the count is above 0 and a later parse
                    // fails, cs is more than 1, this fallback is skipped, and the totals keep
                    // whatever had been assigned.
                    try
                    {
                        if (cs == 1)
                        {
                            cs = 1;
                            try
                            {
                                if (Form1denglu.main.qiyonglingkou == "0")
                                {
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        zhl = double.Parse(this.textBox8.Text.ToString());
                                    }
                                    else
                                    {
                                        zhl = double.Parse(this.textBox8.Text.ToString()) * 1000;
                                    }
                                }
                                else
                                {
                                    if (Form1denglu.main.kgdun == "kg")
                                    {
                                        zhl = double.Parse(this.textBox9.Text.ToString());
                                    }
                                    else
                                    {
                                        zhl = double.Parse(this.textBox9.Text.ToString()) * 1000;
                                    }
                                }
                            }
                            catch
                            {
                            }
                            // If textBox34 or textBox13 is not numeric, the surrounding empty
                            // catch swallows the error. fl or fy then keeps the value it had
                            // before, which is 0 when the query path set nothing.
                            fl = double.Parse(this.textBox34.Text.ToString());
                            fy = double.Parse(this.textBox13.Text.ToString());
                        }
                    }
                    catch
                    {
                    }

                }
                try
                {
                    // jinxiaoneil is regenerated only when suodingmaopi is "1". Otherwise it keeps
                    // its current text, which is stored as jinxiaoliushui.
                    if (Form1denglu.main.suodingmaopi == "1")
                    {


                        if (Form1denglu.main.liushuiyangshi == "1")
                        {
                            // Style "1" writes today's date, a space, and cs padded to four
                            // digits. A cs of 7 gives the date followed by " 0007". A cs of 10000
                            // or more is not truncated.
                            jinxiaoneil.Text = System.DateTime.Now.ToString("yyyy-MM-dd ") + cs.ToString().PadLeft(4, '0');
                        }
                        else if (Form1denglu.main.liushuiyangshi == "3")
                        {
                            // Style "3" takes liushuihaol, removes every hyphen and every " 00",
                            // then appends " #" and cs padded to three digits. A cs of 7 gives a
                            // suffix of " #007".
                            jinxiaoneil.Text = liushuihaol.Text.Replace("-", "").Replace(" 00", "") + " #" + cs.ToString().PadLeft(3, '0');
                        }
                        else
                        {
                            // Any other style stores only the padded count, e.g. "0007".
                            jinxiaoneil.Text = cs.ToString().PadLeft(4, '0');

                        }
                    }
                }
                catch
                {
                }
            }
        }
        #endregion

        try
        {

            // A ticket is saved only when the net weight is positive. Otherwise the operator is
            // told below. Non-numeric net text throws here and is reported by the outer catch.
            if ((this.textBox8.Text.Trim().Length > 0) && (double.Parse(this.textBox8.Text.Trim()) > 0))
            {
                
                // diaoquchuliyucun runs before the INSERT text is built and before any write in
                // this branch.
                diaoquchuliyucun();

                #region  开车过磅：：先将数据保存到磅单表里
                #region  录入磅单数据

                // Every value is quoted, numbers included. Numeric fields pass through
                // double.Parse while the string is built, so bad input throws FormatException
                // before any write, and the outer catch reports it. Free-text values go through
                // zhuanyi. Values from main settings, labels and fields such as kaohaoSS and
                // yucunliushui are inserted unchanged.
                string caozuo = "INSERT INTO chengzhong(kahao,shijiliushui,jinxiaoliushui,leixing,"
               + "bei6,bei7,"
               + "yunfeidanjia,yingjieyunfei,yunfeijine,yunfeidaxie,kouyunfei,kouhuokuan,"
               + "jiesuan,yucunliushui,bei3,bei4,bei5,"
               + "zidingliushui,diqu,quhao,gongsi,pizhongyichang,yichangxinxi,"
               + "shuifenkouzhong,"
               + "yuanfa,"
               + "sunhao,leijicheci,leijifang,leijizhong,leijijine,"
               + "lingkou2,liushuihao,chehao,pinming,danwei,"
               + "maozhong,pizhong,jingzhong,maozhongsibang,pizhongsibang,"
               + "maozhongshijian,pizhongshijian,riqi,daxie,zhefangxishu,fangliang,"
               + "feiyong,wancheng,zhongliang,shijikouliang,lingkoupinming,lingkou,shizhong,feiyong2,danjia,"
               + "bei1,guige,bei2,jinedaxie,fahuoyuan,zhuangtai,"
               + "fujian1,fujian2,fujian3,fujian4,fujian5,fujian6)"
               + "values( "
               + "'" + kaohaoSS + "','" + rytime + "','" + jinxiaoneil.Text.Trim() + "','" + zhuanyi(comboBox12.Text.Trim()) + "',"
               + "'" + zhuanyi(comboBox13.Text.Trim()) + "','" + zhuanyi(comboBox14.Text.Trim()) + "',"
               + "'" + double.Parse(textBox43.Text.Trim()) + "','" + double.Parse(textBox48.Text.Trim()) + "','" + double.Parse(textBox49.Text.Trim()) + "','" + JinDaxie.ConvertSum(textBox49.Text.Trim()) + "','" + double.Parse(textBox46.Text.Trim()) + "','" + double.Parse(textBox53.Text.Trim()) + "',"
               + "'_','" + yucunliushui + "','" + zhuanyi(comboBox9.Text) + "','" + zhuanyi(comboBox10.Text) + "','" + zhuanyi(comboBox11.Text) + "',"
               + "'" + zhuanyi(zidingliushui.Text) + "','" + Form1denglu.main.diqu + "','" + Form1denglu.main.quhao + "','" + Form1denglu.main.gongsi + "','" + pzyichang + "','" + ycxinxi + "',";
                #endregion
                #region  录入磅单数据-如果为吨则换做公斤录入数据库
                // In the 吨 branch, textBox11, textBox35 and the gross, tare, net and shizhong
                // boxes are multiplied by 1000, so the row holds kg in both modes. A gross of 30.2
                // t is stored as 30200. dz and zhl already hold kg.
                if (Form1denglu.main.kgdun == "kg")//kg 录入库
                {
                    caozuo += "'" + hetongyue + "','" + double.Parse(this.textBox11.Text.ToString().Trim()) + "','" + double.Parse(this.textBox35.Text.ToString().Trim()) + "',"
                    + "'" + cs + "','" + fl + "','" + zhl + "','" + fy + "',"
                    + "'" + dz + "','" + liushuihaol.Text.Trim() + "','" + zhuanyi(cshchehao1.Trim()) + "','" + zhuanyi(this.comboBox4.Text.Trim()) + "','" + zhuanyi(this.comboBox5.Text.Trim()) + "',"
                    + "'" + double.Parse(this.textBox6.Text.Trim()) + "','" + double.Parse(this.textBox7.Text.Trim()) + "','" + double.Parse(textBox8.Text.Trim()) + "','" + zhuanyi(this.comboBox1.Text.Trim()) + "','" + zhuanyi(this.comboBox2.Text.Trim()) + "',"
                    + "'" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "','" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + zongshijian.ToString("yyyy-MM-dd HH:mm:ss") + "','" + label25.Text.Trim() + "','" + zhuanyi(textBox32.Text.Trim()) + "','" + zhuanyi(textBox34.Text.Trim()) + "','" + double.Parse(textBox13.Text.Trim()) + "','1','" + zhongliang + "','" + shijikouliang + "','" + zhuanyi(this.comboBox3.Text.Trim()) + "','" + zhuanyi(this.textBox5.Text.Trim()) + "','" + double.Parse(this.textBox9.Text.Trim()) + "'";
                }
                else//吨 录入库
                {
                    caozuo += "'" + hetongyue + "','" + double.Parse(this.textBox11.Text.ToString().Trim()) * 1000 + "','" + double.Parse(this.textBox35.Text.ToString().Trim()) * 1000 + "',"
                    + "'" + cs + "','" + fl + "','" + zhl + "','" + fy + "',"
                    + "'" + dz + "','" + liushuihaol.Text.Trim() + "','" + zhuanyi(cshchehao1.Trim()) + "','" + zhuanyi(this.comboBox4.Text.Trim()) + "','" + zhuanyi(this.comboBox5.Text.Trim()) + "',"
                    + "'" + double.Parse(this.textBox6.Text.Trim()) * 1000 + "','" + double.Parse(this.textBox7.Text.Trim()) * 1000 + "','" + double.Parse(textBox8.Text.Trim()) * 1000 + "','" + zhuanyi(this.comboBox1.Text.Trim()) + "','" + zhuanyi(this.comboBox2.Text.Trim()) + "',"
                    + "'" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "','" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "','" + zongshijian.ToString("yyyy-MM-dd HH:mm:ss") + "','" + label25.Text.Trim() + "','" + zhuanyi(textBox32.Text.Trim()) + "','" + zhuanyi(textBox34.Text.Trim()) + "','" + double.Parse(textBox13.Text.Trim()) + "','1','" + zhongliang + "','" + shijikouliang + "','" + zhuanyi(this.comboBox3.Text.Trim()) + "','" + zhuanyi(this.textBox5.Text.Trim()) + "','" + double.Parse(this.textBox9.Text.Trim()) * 1000 + "'";
                }
                #endregion
                #region  录入磅单数据-接着稿
                caozuo += " ,'" + double.Parse(label21.Text.Trim()) + "','" + zhuanyi(textBox10.Text.Trim()) + "',"
                + "'" + zhuanyi(comboBox7.Text.Trim()) + "','" + zhuanyi(comboBox6.Text.Trim()) + "','" + zhuanyi(comboBox8.Text.Trim()) + "','" + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "',"
                + "'" + Form1denglu.main.getzhibanliushui() + "','手工录单',"
                + "'" + System.Convert.ToDouble(textBox66.Text.Trim()) + "',"//保存付件1
                + "'" + System.Convert.ToDouble(textBox58.Text.Trim()) + "',"//保存付件2
                + "'" + System.Convert.ToDouble(textBox76.Text.Trim()) + "',"//保存付件3
                + "'" + System.Convert.ToDouble(textBox64.Text.Trim()) + "',"//保存付件4
                + "'" + System.Convert.ToDouble(textBox57.Text.Trim()) + "',"//保存付件5
                + "'" + System.Convert.ToDouble(textBox75.Text.Trim()) + "')";//保存付件6

                try
                {

                    // If the insert fails, the operator is told and the template is not updated.
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, caozuo);
                }
                catch (Exception ex)//用来执行数据
                {
                    // Returning here skips the emp update and leaves the form editable with save
                    // still enabled.
                    MessageBox.Show("保存失败：" + ex.Message);
                    return;
                }
                #endregion


                #region  录入磅单表的最后一部：：更新emp数据
                // The print count written to emp is one more than dayincishu.
                Double dayincishuxin = dayincishu + 1;
                // The UPDATE string has no WHERE clause, so every row of emp receives these
                // values. It is sent through strDSNbendi, a different connection string from the
                // INSERT, and no transaction spans the two writes.
                string gengxinshuju = "UPDATE emp set ";

                // When the car prefix is exactly "牛", guigename is written as '数量' in place of the
                // configured name.
                if (chehaoBox.Text == "牛")
                {
                    gengxinshuju += "guigename = '数量',";
                }
                else
                {
                    gengxinshuju += "guigename='" + Form1denglu.main.guigename + "',";
                }

                gengxinshuju += "shijiliushui='" + rytime + "',bangfeiname='" + Form1denglu.main.bangfeiname + "',danweiname='" + Form1denglu.main.danweiname + "',dianhua='" + Form1denglu.main.dianhua + "',dibuwenzi='" + Form1denglu.main.dibuwenzi + "',jianbang='" + Form1denglu.main.jianbang + "',baoguan='" + Form1denglu.main.baoguan + "',siji='" + Form1denglu.main.siji + "',yilian='" + Form1denglu.main.yilian + "',erlian='" + Form1denglu.main.erlian + "',sanlian='" + Form1denglu.main.sanlian + "',silian='" + Form1denglu.main.silian + "',wulian='" + Form1denglu.main.wulian + "',";
                gengxinshuju += "jinxiaoliushui='" + jinxiaoneil.Text.Trim() + "',jiesuan=' ',leixing='" + zhuanyi(comboBox12.Text.Trim()) + "',bei6='" + zhuanyi(comboBox13.Text.Trim()) + "',bei7='" + zhuanyi(comboBox14.Text.Trim()) + "',";
                // When gongshikouzhong is "相乘", kouliangname comes from comboBox3. Otherwise it
                // comes from the configured kouliangname.
                if (Form1denglu.main.gongshikouzhong.Trim() == "相乘")
                {
                    gengxinshuju += "kouliangname = '" + zhuanyi(comboBox3.Text) + "',";
                }
                else
                {
                    gengxinshuju += "kouliangname = '" + Form1denglu.main.kouliangname + "',";
                }
                gengxinshuju += "bei3 = '" + zhuanyi(comboBox9.Text) + "',bei4 = '" + zhuanyi(comboBox10.Text) + "',bei5 = '" + zhuanyi(comboBox11.Text) + "',";
                // The same totals stored in the chengzhong row are copied to emp.
                gengxinshuju = gengxinshuju + "leijicheci='" + cs + "',leijifang='" + fl + "',leijizhong='" + zhl + "',leijijine='" + fy + "',";
                gengxinshuju = gengxinshuju + "zidingliushui ='" + zhuanyi(zidingliushui.Text) + "',diqu = '" + Form1denglu.main.diqu + "',quhao = '" + Form1denglu.main.quhao + "',gongsi = '" + Form1denglu.main.gongsi + "',yichangxinxi = '" + ycxinxi + "',";
                #region  如果各条目采集数量不为0则将input输入框的更新表中各数据
                // Each optional column gets the box text when it is non-blank and not exactly "0",
                // and a single space otherwise. "0.00" counts as a value. The text is written as
                // typed, with no ×1000, unlike the INSERT. If a step throws, such as the parse at
                // the amount, the rest of this block is skipped. The statement stays valid because
                // each piece ends in a comma, and the skipped columns keep their old emp values.
                try
                {
                    if (((this.textBox66.Text.Trim().Length != 0)) && (!(this.textBox66.Text.Trim() == "0")))//付件1
                    {
                        gengxinshuju = gengxinshuju + "fujian1='" + zhuanyi(this.textBox66.Text) + "',";
                    }
                    else
                    {
                        gengxinshuju += "fujian1=' ',";
                    }
                    if (((this.textBox58.Text.Trim().Length != 0)) && (!(this.textBox58.Text.Trim() == "0")))//付件2
                    {
                        gengxinshuju = gengxinshuju + "fujian2='" + zhuanyi(this.textBox58.Text) + "',";
                    }
                    else
                    {
                        gengxinshuju += "fujian2=' ',";
                    }
                    if (((this.textBox76.Text.Trim().Length != 0)) && (!(this.textBox76.Text.Trim() == "0")))//付件3
                    {
                        gengxinshuju = gengxinshuju + "fujian3='" + zhuanyi(this.textBox76.Text) + "',";
                    }
                    else
                    {
                        gengxinshuju += "fujian3=' ',";
                    }
                    if (((this.textBox64.Text.Trim().Length != 0)) && (!(this.textBox64.Text.Trim() == "0")))//付件4
                    {
                        gengxinshuju = gengxinshuju + "fujian4='" + zhuanyi(this.textBox64.Text) + "',";
                    }
                    else
                    {
                        gengxinshuju += "fujian4=' ',";
                    }
                    if (((this.textBox57.Text.Trim().Length != 0)) && (!(this.textBox57.Text.Trim() == "0")))//付件5
                    {
                        gengxinshuju = gengxinshuju + "fujian5='" + zhuanyi(this.textBox57.Text) + "',";
                    }
                    else
                    {
                        gengxinshuju += "fujian5=' ',";
                    }
                    if (((this.textBox75.Text.Trim().Length != 0)) && (!(this.textBox75.Text.Trim() == "0")))//付件6
                    {
                        gengxinshuju = gengxinshuju + "fujian6='" + zhuanyi(this.textBox75.Text) + "',";
                    }
                    else
                    {
                        gengxinshuju += "fujian6=' ',";
                    }
                    // textBox11 goes to yuanfa and textBox35 to sunhao, matching the columns they
                    // fill in the INSERT.
                    if (((this.textBox11.Text.Trim().Length != 0)) && (!(this.textBox11.Text.Trim() == "0")))//送货毛重
                    {
                        gengxinshuju = gengxinshuju + "yuanfa='" + zhuanyi(this.textBox11.Text) + "',";
                    }
                    else
                    {
                        gengxinshuju += "yuanfa=' ',";
                    }
                    if (((this.textBox35.Text.Trim().Length != 0)) && (!(this.textBox35.Text.Trim() == "0")))//送货皮重
                    {
                        gengxinshuju = gengxinshuju + "sunhao='" + zhuanyi(this.textBox35.Text) + "',";
                    }
                    else
                    {
                        gengxinshuju += "sunhao=' ',";
                    }
                    if (((this.textBox10.Text.Trim().Length != 0)) && (!(this.textBox10.Text.Trim() == "0")))//货品单价
                    {
                        gengxinshuju = gengxinshuju + "danjia='" + zhuanyi(this.textBox10.Text) + "',";
                    }
                    else
                    {
                        gengxinshuju += "danjia=' ',";
                    }
                    // The amount writes both jinedaxie, through JinDaxie.ConvertSum, and feiyong,
                    // through double.Parse. Non-numeric text here ends the block as described
                    // above.
                    if (((this.textBox13.Text.Trim().Length != 0)) && (!(this.textBox13.Text.Trim() == "0")))//货款金额
                    {
                        gengxinshuju = gengxinshuju + "jinedaxie='" + JinDaxie.ConvertSum(textBox13.Text.Trim()) + "',feiyong='" + double.Parse(this.textBox13.Text.Trim()) + "',";//jinedaxie
                    }
                    else
                    {
                        gengxinshuju += "jinedaxie=' ',feiyong=' ',";
                    }
                    if (((label21.Text.Trim().Length != 0)) && (!(label21.Text.Trim() == "0")))//货品数量
                    {
                        gengxinshuju = gengxinshuju + "feiyong2='" + zhuanyi(label21.Text.Trim()) + "',";
                    }
                    else
                    {
                        gengxinshuju += "feiyong2=' ',";
                    }
                    if (((this.textBox43.Text.Trim().Length != 0)) && (!(this.textBox43.Text.Trim() == "0")))//运费单价
                    {
                        gengxinshuju = gengxinshuju + "yunfeidanjia='" + zhuanyi(this.textBox43.Text.Trim()) + "',";
                    }
                    else
                    {
                        gengxinshuju += "yunfeidanjia=' ',";
                    }
                    // The test looks only at textBox49, but it also controls textBox48. When
                    // textBox49 is blank or "0", yingjieyunfei is cleared even if textBox48 has a
                    // value.
                    if (((this.textBox49.Text.Trim().Length != 0)) && (!(this.textBox49.Text.Trim() == "0")))//运费金额
                    {
                        gengxinshuju = gengxinshuju + "yingjieyunfei='" + zhuanyi(this.textBox48.Text.Trim()) + "',yunfeijine='" + zhuanyi(this.textBox49.Text.Trim()) + "',yunfeidaxie='" + JinDaxie.ConvertSum(textBox49.Text.Trim()) + "',";
                    }
                    else
                    {
                        gengxinshuju += "yingjieyunfei=' ',yunfeijine=' ',yunfeidaxie=' ',";
                    }
                    if (((this.textBox2.Text.Trim().Length != 0)) && (!(this.textBox2.Text.Trim() == "0")))//理论扣量
                    {
                        gengxinshuju = gengxinshuju + "lingkou2='" + zhuanyi(this.textBox2.Text.Trim()) + "',";
                    }
                    else
                    {
                        gengxinshuju += "lingkou2=' ',";
                    }
                    if (((this.textBox32.Text.Trim().Length != 0)) && (!(this.textBox32.Text.Trim() == "0")))//折方系数
                    {
                        gengxinshuju = gengxinshuju + "zhefangxishu='" + zhuanyi(this.textBox32.Text.Trim()) + "',";
                    }
                    else
                    {
                        gengxinshuju += "zhefangxishu=' ',";
                    }
                    if (((this.textBox34.Text.Trim().Length != 0)) && (!(this.textBox34.Text.Trim() == "0")))//方量
                    {
                        gengxinshuju = gengxinshuju + "fangliang='" + zhuanyi(this.textBox34.Text.Trim()) + "',";
                    }
                    else
                    {
                        gengxinshuju += "fangliang=' ',";
                    }
                    if (((this.textBox6.Text.Trim().Length != 0)) && (!(this.textBox6.Text.Trim() == "0")))//毛重
                    {
                        gengxinshuju = gengxinshuju + "maozhong='" + zhuanyi(this.textBox6.Text.ToString().Trim()) + "',";
                    }
                    else
                    {
                        gengxinshuju += "maozhong=' ',";
                    }
                    if (((this.textBox7.Text.Trim().Length != 0)) && (!(this.textBox7.Text.Trim() == "0")))//皮重
                    {
                        gengxinshuju = gengxinshuju + "pizhong='" + zhuanyi(this.textBox7.Text.ToString().Trim()) + "',";
                    }
                    else
                    {
                        gengxinshuju += "pizhong=' ',";
                    }
                    // The net weight test also controls daxie, taken from label25. Both are
                    // cleared together.
                    if (((this.textBox8.Text.Trim().Length != 0)) && (!(this.textBox8.Text.Trim() == "0")))//净重
                    {
                        gengxinshuju = gengxinshuju + "jingzhong='" + zhuanyi(this.textBox8.Text.ToString().Trim()) + "',daxie='" + this.label25.Text.Trim() + "',";
                    }
                    else
                    {
                        gengxinshuju += "jingzhong=' ',daxie=' ',";
                    }
                    if (((this.textBox9.Text.Trim().Length != 0)) && (!(this.textBox9.Text.Trim() == "0")))//实重
                    {
                        gengxinshuju = gengxinshuju + "shizhong='" + zhuanyi(this.textBox9.Text.Trim()) + "',";
                    }
                    else
                    {
                        gengxinshuju += "shizhong=' ',";
                    }
                    if (((this.textBox5.Text.Trim().Length != 0)) && (!(this.textBox5.Text.Trim() == "0")))//实际扣量
                    {
                        gengxinshuju = gengxinshuju + "lingkou='" + zhuanyi(this.textBox5.Text.Trim()) + "',";
                    }
                    else
                    {
                        gengxinshuju += "lingkou=' ',";
                    }
                    // shijikouliang is a string field of the form, not a text box, so only its own
                    // text is tested.
                    if (((shijikouliang.Trim().Length != 0)) && (!(shijikouliang.Trim() == "0")))//其他扣量
                    {
                        gengxinshuju = gengxinshuju + "shijikouliang='" + shijikouliang + "',";
                    }
                    else
                    {
                        gengxinshuju += "shijikouliang=' ',";
                    }
                    if (((this.textBox53.Text.Trim().Length != 0)) && (!(this.textBox53.Text.Trim() == "0")))//扣款
                    {
                        gengxinshuju = gengxinshuju + "kouhuokuan='" + zhuanyi(this.textBox53.Text.Trim()) + "',";
                    }
                    else
                    {
                        gengxinshuju += "kouhuokuan=' ',";
                    }
                    if (((this.textBox46.Text.Trim().Length != 0)) && (!(this.textBox46.Text.Trim() == "0")))//扣运费
                    {
                        gengxinshuju = gengxinshuju + "kouyunfei='" + zhuanyi(this.textBox46.Text.Trim()) + "',";
                    }
                    else
                    {
                        gengxinshuju += "kouyunfei=' ',";
                    }
                    // hetongyue is compared as a number. Zero is written as a single space; any
                    // other value is written with ToString.
                    if (hetongyue == 0)//合同金额
                    {
                        gengxinshuju += "hetongyue=' ',";
                    }
                    else
                    {
                        gengxinshuju = gengxinshuju + "hetongyue='" + hetongyue.ToString() + "',";
                    }
                }
                catch
                {
                }
                #endregion
                #region  根据流水样式写入流水号
                // When suodingmaopi is "0", the serial comes from liushuihaol under the "riqi"
                // rule and from zidingliushui otherwise. Style "0" puts "No:" in noduan and stores
                // the text from the index kongge returns. Other styles put "No:" in nochang and
                // store the full text.
                if (Form1denglu.main.suodingmaopi == "0")
                {
                    if (Form1denglu.main.liushuiyangshi == "0")
                    {
                        if (Form1denglu.main.liushuiguize == "riqi")
                        {
                            gengxinshuju += "noduan='No:',nochang = ' ',liushuihao='" + liushuihaol.Text.Substring(kongge(liushuihaol.Text)) + "',";
                        }
                        else
                        {
                            gengxinshuju += "noduan='No:',nochang = ' ',liushuihao='" + zhuanyi(zidingliushui.Text.Substring(kongge(zidingliushui.Text))) + "',";
                        }
                    }
                    else
                    {
                        if (Form1denglu.main.liushuiguize == "riqi")
                        {
                            gengxinshuju += "noduan=' ',nochang = 'No:',liushuihao='" + liushuihaol.Text + "',";
                        }
                        else
                        {
                            gengxinshuju += "noduan=' ',nochang = 'No:',liushuihao='" + zhuanyi(zidingliushui.Text) + "',";
                        }
                    }
                }
                else
                {
                    // In the other suodingmaopi mode, the serial is always jinxiaoneil. Styles "1"
                    // and "3" place "No:" in nochang, and every other style places it in noduan.
                    if (Form1denglu.main.liushuiyangshi == "1")
                    {
                        gengxinshuju += "noduan=' ',nochang = 'No:',liushuihao='" + this.jinxiaoneil.Text + "',";
                    }
                    else if (Form1denglu.main.liushuiyangshi == "3")
                    {
                        gengxinshuju += "noduan=' ',nochang = 'No:',liushuihao='" + this.jinxiaoneil.Text + "',";
                    }
                    else
                    {
                        gengxinshuju += "noduan='No:',nochang = ' ',liushuihao='" + this.jinxiaoneil.Text + "',";
                    }
                }
                #endregion
                // This is the last fixed group and has no trailing comma, so each later piece
                // starts with a comma. kgdun is stored because the weight texts above are written
                // in the form's display unit.
                gengxinshuju += "dayincishu='" + dayincishuxin + "',kgdun='" + Form1denglu.main.kgdun + "',chehao='" + zhuanyi(cshchehao1.ToString().Trim()) + "',pinming='" + zhuanyi(comboBox4.Text.Trim()) + "',danwei='" + zhuanyi(comboBox5.Text.Trim()) + "',maozhongsibang='" + zhuanyi(comboBox1.Text.Trim()) + "',pizhongsibang='" + zhuanyi(comboBox2.Text.Trim()) + "',maozhongshijian='" + dateTimePicker1.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker5.Text.Trim() + "',pizhongshijian='" + dateTimePicker2.Value.Date.ToString("yyyy-MM-dd ") + dateTimePicker3.Text.Trim() + "',riqi='" + zongshijian.ToString("yyyy-MM-dd HH:mm:ss") + "',gongsiname='" + Form1denglu.main.gongsiname + "',zhongliang='" + zhongliang + "',lingkoupinming='" + zhuanyi(this.comboBox3.Text.Trim()) + "'";

                #region  增加这段代码：出厂时间与进厂时间对调重新计算
                try
                {
                    // These timestamps are parsed from the pickers' Text values, not from Value as
                    // above. If parsing fails, the catch leaves out ruchangshijian and
                    // chuchangshijian, and emp keeps its earlier values for them.
                    var aaaC = System.DateTime.Parse(dateTimePicker1.Text + " " + dateTimePicker5.Text);
                    var bbbC = System.DateTime.Parse(dateTimePicker2.Text + " " + dateTimePicker3.Text);

                    // The earlier time becomes ruchangshijian and the later becomes
                    // chuchangshijian. For example, gross at 10:00 and tare at 08:00 store 08:00
                    // as ruchangshijian and 10:00 as chuchangshijian.
                    if (aaaC > bbbC)
                    {
                        gengxinshuju = gengxinshuju + ",ruchangshijian='" + dateTimePicker2.Text + " " + dateTimePicker3.Text + "',chuchangshijian='" + dateTimePicker1.Text + " " + dateTimePicker5.Text + "'";
                    }
                    else
                    {
                        gengxinshuju = gengxinshuju + ",ruchangshijian='" + dateTimePicker1.Text + " " + dateTimePicker5.Text + "',chuchangshijian='" + dateTimePicker2.Text + " " + dateTimePicker3.Text + "'";
                    }
                }
                catch
                {

                }
                #endregion

                // This piece also starts with a comma, so it follows the fixed group whether or
                // not the time columns were added.
                gengxinshuju = gengxinshuju + ",bei1='" + zhuanyi(comboBox7.Text.Trim()) + "',guige='" + zhuanyi(comboBox6.Text.Trim()) + "',bei2='" + zhuanyi(comboBox8.Text.Trim()) + "'";
                try
                {
                    // The entry fields are locked and printing is enabled only after the template
                    // update succeeds. If the update fails, the form stays editable and printing
                    // stays off, but save is disabled (the ticket is already stored) and the
                    // operator is told.
                    AccessHelper.ExecuteNonQuery(Form1denglu.main.strDSNbendi, gengxinshuju);
                    #region  恢复页面原貌/刷新--清空
                    // maopibangfei is reset to "mao" only after the emp update succeeds.
                    Form1denglu.main.maopibangfei = "mao";
                    // The form is locked only after both writes succeed, so the values shown match
                    // the stored ticket.
                    comboBox14.Enabled = false;
                    comboBox13.Enabled = false;
                    comboBox1.Enabled = false;
                    comboBox2.Enabled = false;
                    this.textBox46.ReadOnly = true;//扣运费
                    this.textBox43.ReadOnly = true;//运费单价
                    this.textBox53.ReadOnly = true;//扣款
                    this.textBox49.ReadOnly = true;//运费金额
                    this.textBox48.ReadOnly = true;//应结运费
                    this.textBox51.ReadOnly = true;//单车毛利

                    textBox66.Enabled = false;
                    textBox58.Enabled = false;
                    textBox75.Enabled = false;
                    textBox57.Enabled = false;
                    textBox76.Enabled = false;
                    textBox64.Enabled = false;

                    //输入框恢复到只读状态
                    this.textBox2.ReadOnly = true;//理论扣量
                    this.textBox6.ReadOnly = true;
                    this.textBox7.ReadOnly = true;
                    this.textBox8.ReadOnly = true;
                    this.textBox9.ReadOnly = true;
                    this.textBox5.ReadOnly = true;
                    this.textBox11.ReadOnly = true;
                    this.textBox10.ReadOnly = true;
                    this.textBox13.ReadOnly = true;
                    this.textBox32.ReadOnly = true;
                    this.textBox34.ReadOnly = true;
                    this.textBox35.ReadOnly = true;
                    //恢复到只读状态后的背景色
                    this.textBox2.BackColor = System.Drawing.Color.White;
                    this.textBox6.BackColor = System.Drawing.Color.White;
                    this.textBox7.BackColor = System.Drawing.Color.White;
                    this.textBox8.BackColor = System.Drawing.Color.White;
                    this.textBox9.BackColor = System.Drawing.Color.White;
                    this.textBox5.BackColor = System.Drawing.Color.White;
                    this.textBox11.BackColor = System.Drawing.Color.White;
                    this.textBox10.BackColor = System.Drawing.Color.White;
                    this.textBox13.BackColor = System.Drawing.Color.White;
                    this.textBox32.BackColor = System.Drawing.Color.White;
                    this.textBox34.BackColor = System.Drawing.Color.White;
                    this.textBox35.BackColor = System.Drawing.Color.White;
                    //按钮也变灰色
                    button5.BackColor = System.Drawing.Color.Transparent;
                    // Save is disabled so the same ticket cannot be inserted a second time.
                    button5.Enabled = false;
                    //打印按钮颜色为绿色可用
                    button6.Enabled = true;
                    button6.BackColor = System.Drawing.Color.PaleGreen;

                    #endregion

                }
                catch (Exception ex)//用来执行数据
                {
                    button5.Enabled = false;
                    MessageBox.Show("磅单已保存，但打印模板更新失败：" + ex.Message);
                }
                #endregion
                #endregion
            }
            else
            {
                // Reached when the net weight is zero or negative. Nothing is written, and the
                // message names the configured tare and gross labels.
                MessageBox.Show("该车预置了" + Form1denglu.main.pizhongname + ",只输入" + Form1denglu.main.maozhongname + "即可出单!");
            }






        }
        catch (Exception ex)
        {
            //核实数据库连接参数，
            MessageBox.Show("保存失败：" + ex.Message);
        }
    }



}
}
