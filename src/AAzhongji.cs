/*
 * Checks and records one weighing for the identifier typed into chehaoBox and textBox3, on a form
 * that reads one or two scales through getshuju and getshuju2. queding first runs a chain of
 * guards: the readings, the identifier, the clock, the control box, stability, and any unfinished
 * record for the same identifier. It then writes the live reading into textBox8 or textBox1, as
 * the maopi field selects. It computes the difference shown in label23, offers to swap the two
 * weights when that difference is negative (or zero without kouhuokuannei "11"), and then applies
 * the deduction and overload rules before enabling button5. Three confirmation dialogs resume the
 * weighing by setting a form field (tishiyunxu, tongyi or textBox10) and calling queding again;
 * that field stops the same dialog on the nested pass, and tihuanguo, once set by a swap, stops
 * these re-entries. Every exception is swallowed, so a failed parse or query ends the attempt with
 * no message.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Media;
using System.IO.Ports;
using System.Net.Sockets;
using System.Reflection.Emit;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows;
using System.Windows.Forms;
using System.Timers;
using Microsoft.Win32;
using JALBELIO;
using Microsoft;

namespace JALBELIO
{
    public partial class AAzhongji : ImeForm
    {
        /// <summary>
        /// Runs the whole weighing attempt and can call itself after an approval dialog, so every
        /// step before the weight fill (blank-box defaults, the elapsed-day check, the record
        /// query) repeats on each pass. maopi selects the mode: "mz" fills textBox8, "pz" fills
        /// textBox1, and any other value skips both the record query and the weight fill, while the
        /// deduction and overload steps still run. tishiyunxu, tongyi and tihuanguo are form fields
        /// that keep their values between calls; this method sets tihuanguo but never clears it.
        /// </summary>
        public void queding()
        {
            try
            {
                // Empty boxes become "0" before anything else because later steps parse them as
                // numbers. double.Parse throws on an empty string, and the outer catch would then
                // end the attempt with no message. The qiyonglingkou step applies the same default
                // to textBox5 and textBox2 again.
                if (textBox48.Text.Length == 0)
                {
                    textBox48.Text = "0";
                }

                if (textBox43.Text.Length == 0)
                {
                    textBox43.Text = "0";
                }

                if (textBox51.Text.Length == 0)
                {
                    textBox51.Text = "0";
                }

                if (textBox2.Text.Length == 0)
                {
                    textBox2.Text = "0";
                }

                if (textBox41.Text.Length == 0)
                {
                    textBox41.Text = "0";
                }

                if (textBox37.Text.Length == 0)
                {
                    textBox37.Text = "0";
                }

                if (textBox39.Text.Length == 0)
                {
                    textBox39.Text = "0";
                }

                if (textBox11.Text.Length == 0)
                {
                    textBox11.Text = "0";
                }

                if (textBox5.Text.Length == 0)
                {
                    textBox5.Text = "0";
                }
                if (textBox4.Text.Length == 0)
                {
                    textBox4.Text = "0";
                }
                // Starts as a zero span, so if either parse below fails, Days.Days stays 0. In
                // that case the elapsed-day warning (which needs more than jingshiri days) and the
                // backward-clock check (which needs a negative count) both stay silent, unless
                // jingshiri is itself negative.
                TimeSpan Days = (new TimeSpan());

                try
                {

                    // Days is the current time minus xitongshijian. TimeSpan.Days truncates toward
                    // zero, so a gap of three days and twenty hours gives 3, and a clock one hour
                    // behind xitongshijian gives 0, not -1. The backward-clock check further down
                    // therefore fires only when the clock is at least one full day earlier.
                    DateTime dt1 = DateTime.Parse(Form1denglu.main.xitongshijian);
                    // Formatting Now to whole seconds and parsing it back drops the fractional
                    // second before the subtraction.
                    DateTime dt2 = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    //相差几天，几分钟，几秒钟

                    // 计算时间间隔s
                    Days = dt2.Subtract(dt1);
                }
                catch { }
                // Receives the seven columns of a matching unfinished record, in SELECT-list
                // order, and is passed to the duplicate dialog. Entries 7 to 19 are never filled
                // and stay null, and if no row matches, every entry stays null.
                string[] ary = new string[20];

                // Looks for an earlier record with the same identifier: in mz mode one whose
                // wancheng is '0', in pz mode one whose wancheng is '2'. The two queries differ
                // only in the weight and sibang columns they select and in which flag they raise.
                if (maopi == "mz")
                {
                    // The identifier is chehaoBox followed by textBox3, both trimmed. Single
                    // quotes are doubled so that a quote typed into either box stays inside the
                    // SQL string literal.
                    string selectsql6 = "select chehao,danwei,liushuihao,maozhong,riqi,maozhongsibang,pinming from chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "'and wancheng='0' ";

                    try
                    {
                        // A failed query is swallowed by this inner catch, leaving ary all null
                        // and maoi unchanged, so the weighing continues as if no record existed.
                        DataTable dataTable6 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, selectsql6);

                        // Each row overwrites ary, so when several rows match, the last row
                        // returned is the one the dialog shows. maoi is only ever set to 1 here,
                        // and this method never resets it.
                        foreach (DataRow row in dataTable6.Rows)
                        {

                            ary[0] = row[0].ToString();
                            ary[1] = row[1].ToString();
                            ary[2] = row[2].ToString();
                            ary[3] = row[3].ToString();
                            ary[4] = row[4].ToString();
                            ary[5] = row[5].ToString();
                            ary[6] = row[6].ToString();
                            maoi = 1;


                        }

                    }
                    catch { }

                }
                else if (maopi == "pz")
                {
                    // pz counterpart of the mz query. It selects pizhong and pizhongsibang instead
                    // of the mz columns, matches wancheng '2' and raises pii rather than maoi. The
                    // same last-row-wins and no-reset rules apply.
                    string selectsql6 = "select chehao,danwei,liushuihao,pizhong,riqi,pizhongsibang,pinming from chengzhong where chehao= '" + (chehaoBox.Text.Trim() + textBox3.Text.Trim()).Replace("'", "''") + "' and wancheng = '2' ";

                    try
                    {
                        DataTable dataTable6 = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, selectsql6);
                        foreach (DataRow row in dataTable6.Rows)
                        {
                            ary[0] = row[0].ToString();
                            ary[1] = row[1].ToString();
                            ary[2] = row[2].ToString();
                            ary[3] = row[3].ToString();
                            ary[4] = row[4].ToString();
                            ary[5] = row[5].ToString();
                            ary[6] = row[6].ToString();
                            pii = 1;
                        }
                    }
                    catch { }

                }


                // An informational warning that does not stop the weighing. It needs getshuliang()
                // above 1, shijianyujing "1" and a gap strictly greater than jingshiri days; then
                // the dialog shows the day count and the chain below runs once it closes. With
                // jingshiri "7", a gap of 8 days warns and 7 does not. Each re-entry repeats this
                // test, so the dialog can appear again on every pass. A jingshiri that
                // double.Parse rejects aborts the whole attempt through the outer catch.
                if (Form1denglu.main.getshuliang() > 1 && Days.Days > double.Parse(Form1denglu.main.jingshiri) && Form1denglu.main.shijianyujing == "1")
                {
                    Shijianchayi shijianchayi = new Shijianchayi(Days.Days);

                    shijianchayi.ShowDialog();

                }

                // From here an else-if chain runs only its first matching branch. When both
                // readings equal the exact string "000000", a setup hint is shown and the form
                // closes. Other spellings of zero, such as "0.0", pass this test and are caught by
                // the numeric zero check two branches down.
                if (Form1denglu.main.getshuju() == "000000" && Form1denglu.main.getshuju2() == "000000")
                {
                    MessageBox.Show("如初次使用： 请用管理员登陆 在程序的主界面 按F4键 通讯设置！", "1:仪表未打开？2:COM口损坏？3:未设置通讯？");
                    Close();
                }
                else if (textBox3.TextLength == 0)
                {
                    // Reached when the number box textBox3 is empty; a filled chehaoBox alone does
                    // not count. The prompt names the field with chehaoname.
                    MessageBox.Show("请输入" + Form1denglu.main.chehaoname, "提示警告！");
                }
                else if (double.Parse(Form1denglu.main.getshuju()) == 0 && double.Parse(Form1denglu.main.getshuju2()) == 0)
                {
                    // Both readings parse to zero, so weighing is refused. A reading that
                    // double.Parse rejects ends the attempt silently here, because the outer catch
                    // swallows the exception.
                    MessageBox.Show("0 值为无效数值 不能称重！");
                }
                else if (Form1denglu.main.getshuliang() > 1 && Days.Days < 0 && Form1denglu.main.yanlijingshi == "1")
                {
                    // Unlike the warning above, this check blocks the weighing. With getshuliang()
                    // above 1, yanlijingshi "1" and a clock at least one full day behind
                    // xitongshijian, the dialog is shown and no later branch of the chain runs.
                    Shijianchayi shijianchayi = new Shijianchayi(Days.Days);
                    shijianchayi.ShowDialog();

                }
                else if (Form1denglu.main.qiangzhicoms == "1" && (double.Parse(DateTime.Now.ToString("yyyy")) < double.Parse(Form1denglu.main.comsshijian)))
                {
                    // Runs when qiangzhicoms is "1" and compares the clock's year with comsshijian
                    // as numbers. A year lower than comsshijian refuses weighing and shows the
                    // current date.
                    MessageBox.Show("当前电脑时间为: " + DateTime.Now.ToString("yyyy-MM-dd") + "  系统日期不正常!!!!不允许过磅!!!!!", "请先将 电脑日期 修改为正常!");
                }
                else
                {
                    if (xianzhixinxi.Length > 0)
                    {
                        // Any nonempty xianzhixinxi stops the weighing at this point and is shown
                        // as the warning text.
                        MessageBox.Show(xianzhixinxi, "二次过磅警告!!");
                    }
                    else if (Form1denglu.main.qiyongkongzhi == "1" && Form1denglu.main.moshi != "1" && Form1denglu.main.Label_Response.Contains("遮挡"))
                    {
                        // Refuses the weighing when control is enabled (qiyongkongzhi "1"), moshi
                        // is not "1" and the control response contains "遮挡". It sets
                        // duisheledxianshiguo, sends a message to the LED, plays a sound from the
                        // lingyin folder under the startup path, and shows a modal dialog. The
                        // dialog's str result is not read, so closing it never resumes the
                        // weighing; a new call to queding is needed.
                        duisheledxianshiguo = true;
                        xianglingLED("请注意停车位置  ");
                        Form1denglu.main.PlaySound(Application.StartupPath + "\\lingyin\\停车位置.wav");

                        string str = "";
                        Duisheyinchang ds = new Duisheyinchang();
                        ds.ShowDialog(this, ref str);

                    }
                    else if (Form1denglu.main.qiyongkongzhi == "1" && Form1denglu.main.yicunflg == true)
                    {
                        // With control enabled and yicunflg true, the weighing is refused; per the
                        // message, the scale must be emptied before a new weighing.
                        MessageBox.Show("本车重量已存！地磅尚未清零！请先空秤，再过磅！", "非法过磅警告!!");
                    }
                    else
                    {
                        // Duplicate handling for an existing mz record. When tishiyunxu is true,
                        // the duplicate has already been approved and this block is skipped. Only
                        // chongfu values "1" to "4" act here. With any other value nothing
                        // happens, and because this sits in an else-if chain, the method ends
                        // without weighing.
                        if (maoi > 0 && tishiyunxu == false)
                        {
                            if (Form1denglu.main.chongfu == "2")
                            {

                                string str = "";
                                // chongfu "1", "2" and "3" run the same code. The dialog receives
                                // ary and maozhongname and returns its answer through str. Any
                                // answer longer than two characters counts as approval: it sets
                                // tishiyunxu and re-enters queding, whose nested pass then skips
                                // this block. When tihuanguo is already true the re-entry is
                                // skipped, but tishiyunxu stays set, so the next call goes
                                // through.
                                Chongfuguobang cfb = new Chongfuguobang(ary, Form1denglu.main.maozhongname);
                                cfb.ShowDialog(this, ref str);
                                if (str.Length > 2)
                                {
                                    tishiyunxu = true;
                                    if (tihuanguo == false)
                                    {
                                        // The nested call runs the method from the top: defaults,
                                        // elapsed-day check and record query all repeat. Each
                                        // block can re-enter at most once per approval, because
                                        // the flag set just before this call blocks the same
                                        // dialog on the nested pass.
                                        queding();
                                    }
                                }
                                else
                                {
                                    tishiyunxu = false;
                                }
                            }
                            else if (Form1denglu.main.chongfu == "3")
                            {

                                string str = "";
                                Chongfuguobang cfb = new Chongfuguobang(ary, Form1denglu.main.maozhongname);
                                cfb.ShowDialog(this, ref str);
                                if (str.Length > 2)
                                {
                                    tishiyunxu = true;
                                    if (tihuanguo == false)
                                    {
                                        queding();
                                    }
                                }
                                else
                                {
                                    tishiyunxu = false;
                                }
                            }
                            else if (Form1denglu.main.chongfu == "1")
                            {

                                string str = "";
                                Chongfuguobang cfb = new Chongfuguobang(ary, Form1denglu.main.maozhongname);
                                cfb.ShowDialog(this, ref str);
                                if (str.Length > 2)
                                {
                                    tishiyunxu = true;
                                    if (tihuanguo == false)
                                    {
                                        queding();
                                    }
                                }
                                else
                                {
                                    tishiyunxu = false;
                                }
                            }
                            else if (Form1denglu.main.chongfu == "4")
                            {
                                // chongfu "4" forbids weighing over an existing record. tishiyunxu
                                // is cleared, and the message shows the identifier, maozhongname
                                // and label29, with label31 in the caption.
                                tishiyunxu = false;
                                string[] shuzuzjq = new string[7] { chehaoBox.Text.Trim(), textBox3.Text.Trim(), " ", Form1denglu.main.maozhongname, ":", label29.Text, " 已经存在！请先查询处理以前的过磅记录再过磅! " };
                                MessageBox.Show("" + string.Concat(shuzuzjq), "保存失败! 上次过磅时间:" + label31.Text);

                            }

                        }
                        else if (pii > 0 && tishiyunxu == false)
                        {
                            // The same handling for an existing pz record (pii), passing
                            // pizhongname to the dialog instead of maozhongname. Because this test
                            // comes after the maoi test in the else-if chain, a raised maoi takes
                            // precedence.
                            if (Form1denglu.main.chongfu == "2")
                            {

                                string str = "";
                                Chongfuguobang cfb = new Chongfuguobang(ary, Form1denglu.main.pizhongname);
                                cfb.ShowDialog(this, ref str);
                                if (str.Length > 2)
                                {
                                    tishiyunxu = true;
                                    if (tihuanguo == false)
                                    {
                                        queding();
                                    }
                                }
                                else
                                {
                                    tishiyunxu = false;
                                }
                            }
                            else if (Form1denglu.main.chongfu == "3")
                            {

                                string str = "";
                                Chongfuguobang cfb = new Chongfuguobang(ary, Form1denglu.main.pizhongname);
                                cfb.ShowDialog(this, ref str);
                                if (str.Length > 2)
                                {
                                    tishiyunxu = true;
                                    if (tihuanguo == false)
                                    {
                                        queding();
                                    }
                                }
                                else
                                {
                                    tishiyunxu = false;
                                }
                            }
                            else if (Form1denglu.main.chongfu == "1")
                            {

                                string str = "";
                                Chongfuguobang cfb = new Chongfuguobang(ary, Form1denglu.main.pizhongname);
                                cfb.ShowDialog(this, ref str);
                                if (str.Length > 2)
                                {
                                    tishiyunxu = true;
                                    if (tihuanguo == false)
                                    {
                                        queding();
                                    }
                                }
                                else
                                {
                                    tishiyunxu = false;
                                }
                            }
                            else if (Form1denglu.main.chongfu == "4")
                            {
                                tishiyunxu = false;
                                // The pz refusal text names pizhongname but otherwise matches the
                                // mz message.
                                MessageBox.Show(chehaoBox.Text.Trim() + textBox3.Text.Trim() + " " + Form1denglu.main.pizhongname + ":" + label29.Text + " 已经存在！请先查询处理以前的过磅记录再过磅! ", "保存失败! 上次过磅时间:" + label31.Text);

                            }

                        }
                        else if (Form1denglu.main.qiyongkongzhi == "1" && Form1denglu.main.xieruyichang == "1" && (Form1denglu.main.kongzhiyunxing == false || Form1denglu.main.Label_Response.Trim().Length == 0) && tongyi == false)
                        {

                            {
                                // Control-box exception path. It is entered when control is
                                // enabled, xieruyichang is "1", either kongzhiyunxing is false or
                                // the control response is blank, and nothing has been approved yet
                                // (tongyi false). A blank response first triggers one connection
                                // check through zhixingkaijiyichang, and then the dialog is shown.
                                if (Form1denglu.main.Label_Response.Trim().Length == 0)
                                {
                                    Form1denglu.main.zhixingkaijiyichang();//开启一次客户端检查控制箱连接
                                }
                                string str = "";
                                Yichangtiti ds = new Yichangtiti();
                                ds.ShowDialog(this, ref str);
                                // Only the answer "1" approves weighing without the control box.
                                // tongyi becomes true, so the nested call skips this block. Both
                                // inner branches append the same note to ycxinxi and re-enter;
                                // they differ only in that the second one also sets pzyichang to
                                // "1". Any other answer clears tongyi and ends the attempt.
                                if (str == "1")
                                {
                                    tongyi = true;
                                    if (pzyichang == "1")
                                    {
                                        if (maopi == "mz")
                                        {
                                            // ycxinxi accumulates: each approval appends another
                                            // note naming maozhongname or pizhongname, depending
                                            // on the mode, and this method never clears it.
                                            ycxinxi = ycxinxi + " 称" + Form1denglu.main.maozhongname + "时,控制箱没开启!";
                                        }
                                        else
                                        {
                                            ycxinxi = ycxinxi + " 称" + Form1denglu.main.pizhongname + "时,控制箱没开启!";
                                        }
                                        // With tihuanguo true the nested call is skipped. tongyi
                                        // stays true, so the next call to queding passes this
                                        // block.
                                        if (tihuanguo == true)
                                        {
                                        }
                                        else
                                        {
                                            queding();
                                        }

                                    }
                                    else
                                    {
                                        pzyichang = "1";
                                        if (maopi == "mz")
                                        {
                                            ycxinxi = ycxinxi + " 称" + Form1denglu.main.maozhongname + "时,控制箱没开启!";
                                        }
                                        else
                                        {
                                            ycxinxi = ycxinxi + " 称" + Form1denglu.main.pizhongname + "时,控制箱没开启!";
                                        }
                                        if (tihuanguo == true)
                                        {
                                        }
                                        else
                                        {
                                            queding();
                                        }
                                    }
                                }
                                else
                                {
                                    tongyi = false;
                                }

                            }
                        }
                        else if (Form1denglu.main.jiluB == "1" && double.Parse(Form1denglu.main.getshuju()) > 0 && double.Parse(Form1denglu.main.getshuju2()) == 0 && Form1denglu.main.baocunblg == false)
                        {
                            // With jiluB "1", a positive reading on scale 1 alone is refused while
                            // baocunblg is false; per the message, the scale must be emptied
                            // before a loaded vehicle is weighed. The next branch applies the same
                            // rule to scale 2 using baocunblg2.
                            MessageBox.Show("不允许过磅！！需要先空秤！再上重车！！！！", "【警告】");
                        }
                        else if (Form1denglu.main.jiluB == "1" && double.Parse(Form1denglu.main.getshuju()) == 0 && double.Parse(Form1denglu.main.getshuju2()) > 0 && Form1denglu.main.baocunblg2 == false)
                        {
                            MessageBox.Show("2号秤 ! 不允许过磅！！需要先空秤！再上重车！！！！", "【警告】");
                        }
                        else
                        {


                            // Runs when both scales read positive and no scale has been chosen
                            // yet; the Chenghao dialog asks which one to use. The choice is
                            // checked against the same jiluB rule for that scale. An accepted
                            // choice is written to textBox10 and queding re-enters, and on that
                            // pass the nonempty textBox10 keeps this branch from firing again. Any
                            // answer other than the two scale labels ends the attempt.
                            if (double.Parse(Form1denglu.main.getshuju()) > 0 && double.Parse(Form1denglu.main.getshuju2()) > 0 && textBox10.Text.Trim().Length == 0)
                            {

                                try
                                {
                                    {

                                        string str = "";
                                        Chenghao cf = new Chenghao(name);
                                        cf.ShowDialog(this, ref str);
                                        // The dialog's returned text is stored in textBox10 as is,
                                        // and the mode branches below compare textBox10 with these
                                        // same literals.
                                        if (str == "1号秤")
                                        {
                                            if (Form1denglu.main.jiluB == "1" && Form1denglu.main.baocunblg == false)
                                            {
                                                MessageBox.Show("1号秤 ! 不允许过磅！！需要先空秤！再上重车！！！！", "【警告】！您设置了仪表不归零不允许保存数据！");
                                            }
                                            else
                                            {
                                                textBox10.Text = str;
                                                if (tihuanguo == false)
                                                {
                                                    queding();
                                                }
                                            }
                                        }
                                        else if (str == "2号秤")
                                        {
                                            if (Form1denglu.main.jiluB == "1" && Form1denglu.main.baocunblg2 == false)
                                            {
                                                MessageBox.Show("2号秤 ! 不允许过磅！！需要先空秤！再上重车！！！！", "【警告】！您设置了仪表不归零不允许保存数据！");
                                            }
                                            else
                                            {
                                                textBox10.Text = str;
                                                if (tihuanguo == false)
                                                {
                                                    queding();
                                                }
                                            }
                                        }

                                    }

                                }



                                catch
                                {
                                }


                            }
                            else if (Form1denglu.main.qiyongwending != "0" && Form1denglu.main.wendingd1 == false && Form1denglu.main.wendingd2 == false)
                            {
                                // With qiyongwending not "0", weighing is refused only when
                                // neither wendingd1 nor wendingd2 is true; a single true flag is
                                // enough to pass.
                                MessageBox.Show("重量不稳定！");
                            }
                            else
                            {
                                // The weight fill and the difference run inside their own try. An
                                // exception here skips the deduction step, overload mode "2",
                                // shoufeipanduan and fangshu. Overload modes "1" and "3" and the
                                // final button5 step below still run.
                                try
                                {


                                    // Scale choice in mz mode. A positive reading on exactly one
                                    // scale picks that scale and records it in textBox10. When
                                    // both readings are positive, the textBox10 value set through
                                    // the Chenghao dialog decides. If neither case applies, for
                                    // example a negative reading with textBox10 empty, textBox8
                                    // keeps its previous text.
                                    if (maopi.Equals("mz"))
                                    {



                                        if (double.Parse(Form1denglu.main.getshuju()) > 0 && double.Parse(Form1denglu.main.getshuju2()) <= 0)
                                        {
                                            textBox10.Text = "1号秤";
                                            // Display rule. With xiaoshuweis not "1", or with
                                            // kgdun "kg", textBox8 gets the reading parsed and
                                            // printed again, so "012340" shows as 12340. Otherwise
                                            // the reading is divided by 1000 and formatted with
                                            // zhongliangweishu decimals: 12340 with
                                            // zhongliangweishu "2" gives "12.34".
                                            if (Form1denglu.main.xiaoshuweis != "1")
                                            {
                                                textBox8.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                                            }
                                            else
                                            {
                                                if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    textBox8.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                                                }
                                                else
                                                {
                                                    textBox8.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                                                }
                                                
                                            }


                                            // quzhong is the reading times 1000 when xiaoshuweis
                                            // is not "1" (12.34 becomes 12340), and the reading
                                            // unchanged when it is "1".
                                            if (Form1denglu.main.xiaoshuweis != "1")
                                            { quzhong = double.Parse(Form1denglu.main.getshuju().Trim()) * 1000; }
                                            else
                                            {
                                                quzhong = double.Parse(Form1denglu.main.getshuju().Trim());
                                            }



                                            button5.Focus();
                                        }
                                        else if (double.Parse(Form1denglu.main.getshuju2()) > 0 && double.Parse(Form1denglu.main.getshuju()) <= 0)
                                        {
                                            textBox10.Text = "2号秤";
                                            // Scale 2 formats textBox8 according to xiaoshuweis,
                                            // like scale 1, but picks the quzhong factor according
                                            // to xiaoshuweis2. A kgdun that is neither "kg" nor
                                            // "吨" leaves textBox8 unchanged here, while the
                                            // scale-1 branch divides for any value other than
                                            // "kg".
                                            if (Form1denglu.main.xiaoshuweis != "1")
                                            {
                                                textBox8.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                                            }
                                            else
                                            {
                                                if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    textBox8.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                                                }
                                                else if (Form1denglu.main.kgdun == "吨")
                                                {
                                                    textBox8.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                                                }
                                               
                                            }

                                            if (Form1denglu.main.xiaoshuweis2 != "1")
                                            {
                                                quzhong = double.Parse(Form1denglu.main.getshuju2().Trim()) * 1000;
                                            }
                                            else
                                            {
                                                quzhong = double.Parse(Form1denglu.main.getshuju2().Trim());
                                            }

                                            button5.Focus();
                                        }
                                        else if (textBox10.Text.Trim() == "1号秤")
                                        {
                                            // The both-scales case after the Chenghao choice. It
                                            // uses the same rules as the single-scale branches
                                            // above, keyed on the text in textBox10.
                                            if (Form1denglu.main.xiaoshuweis != "1")
                                            {
                                                textBox8.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                                            }
                                            else
                                            {
                                                if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    textBox8.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                                                }
                                                else
                                                {
                                                    textBox8.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                                                }
                                                
                                            }
                                            if (Form1denglu.main.xiaoshuweis != "1")
                                            { quzhong = double.Parse(Form1denglu.main.getshuju().Trim()) * 1000; }
                                            else
                                            {
                                                quzhong = double.Parse(Form1denglu.main.getshuju().Trim());
                                            }
                                            button5.Focus();

                                        }
                                        else if (textBox10.Text.Trim() == "2号秤")
                                        {
                                            if (Form1denglu.main.xiaoshuweis != "1")
                                            {
                                                textBox8.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                                            }
                                            else
                                            {
                                                if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    textBox8.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                                                }
                                                else if (Form1denglu.main.kgdun == "吨")
                                                {
                                                    textBox8.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                                                }
                                               
                                            }
                                            if (Form1denglu.main.xiaoshuweis2 != "1")
                                            {
                                                quzhong = double.Parse(Form1denglu.main.getshuju2().Trim()) * 1000;
                                            }
                                            else
                                            {
                                                quzhong = double.Parse(Form1denglu.main.getshuju2().Trim());
                                            }

                                            button5.Focus();

                                        }





                                        // A negative mz weight is refused with a zeroing prompt.
                                        // The label updates and the difference below are skipped,
                                        // but the deduction and overload steps after the mode
                                        // branch still run.
                                        if (double.Parse(textBox8.Text) < 0)
                                        {
                                            MessageBox.Show("请置零后再进行称重！");
                                        }
                                        else
                                        {

                                            // Stamps the mz operator (name) and the mz time, then
                                            // enables and highlights button5.
                                            maozhongsibangl.Text = name;
                                            maozhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                            button5.Enabled = true;
                                            button5.BackColor = Color.PaleGreen;
                                            button5.Focus();
                                            // textBox8 and textBox1 are reloaded from label21 and
                                            // label22 before the difference is taken, so label23
                                            // comes from those labels, not from the reading just
                                            // written into textBox8. An empty or non-numeric
                                            // label21 makes double.Parse throw, which ends this
                                            // try block.
                                            textBox8.Text = label21.Text;
                                            textBox1.Text = label22.Text;
                                            // The difference is computed only when the pz box has
                                            // text, which after the reload means label22 has text.
                                            if (textBox1.Text.Trim().Length > 0)
                                            {
                                                label2.Text = "过磅单";
                                                double JISUANZHONGL = double.Parse(textBox8.Text.Trim()) - double.Parse(textBox1.Text.Trim());
                                                if (JISUANZHONGL >= 0)
                                                {
                                                    // A positive difference is accepted. A zero
                                                    // difference is accepted only when kouhuokuannei is
                                                    // "11"; otherwise zero goes to the swap prompt. With
                                                    // kgdun "kg" the raw double is shown; any other unit
                                                    // uses zhongliangweishu decimals, so 3.5 with "2"
                                                    // shows "3.50".
                                                    if (Form1denglu.main.kouhuokuannei == "11" || JISUANZHONGL != 0)
                                                    {
                                                        if (Form1denglu.main.kgdun == "kg")
                                                        {
                                                            label23.Text = JISUANZHONGL.ToString();

                                                        }
                                                        else
                                                        {
                                                            label23.Text = JISUANZHONGL.ToString("f" + Form1denglu.main.zhongliangweishu);

                                                        }
                                                        button5.Enabled = true;
                                                        button5.Focus();
                                                        button5.BackColor = Color.PaleGreen;

                                                    }
                                                    else
                                                    {

                                                        // Choosing Yes swaps the operator labels, the time
                                                        // labels and the two weight boxes, and sets
                                                        // tihuanguo to block later re-entries. label21 and
                                                        // label22 are updated so the next reload keeps the
                                                        // swap, and label23 is recomputed; swapping two
                                                        // equal weights leaves it at 0. zhuanhuanguo is then
                                                        // set and button4 is disabled.
                                                        if (MessageBox.Show("" + Form1denglu.main.maozhongname + "小于" + Form1denglu.main.pizhongname + "你是否要置换！慎重选择！", "严重错误！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                                        {
                                                            //交换使用人
                                                            string dd = maozhongsibangl.Text;
                                                            maozhongsibangl.Text = pizhongsibangl.Text;
                                                            pizhongsibangl.Text = dd;
                                                            //交换时间
                                                            string dd1 = maozhongshijianl.Text;
                                                            maozhongshijianl.Text = pizhongshijianl.Text;
                                                            pizhongshijianl.Text = dd1;
                                                            string mao = "";
                                                            string pi = "";
                                                            mao = textBox8.Text.Trim();
                                                            pi = textBox1.Text.Trim();

                                                            textBox8.Text = pi;
                                                            textBox1.Text = mao;

                                                            tihuanguo = true;

                                                            label21.Text = textBox8.Text;
                                                            label22.Text = textBox1.Text;

                                                            double JISUANZHONGL1 = double.Parse(textBox8.Text.Trim()) - double.Parse(textBox1.Text.Trim());
                                                            if (Form1denglu.main.kgdun == "kg")
                                                            {
                                                                label23.Text = JISUANZHONGL1.ToString();

                                                            }
                                                            else
                                                            {
                                                                label23.Text = JISUANZHONGL1.ToString("f" + Form1denglu.main.zhongliangweishu);

                                                            }
                                                            zhuanhuanguo = true;
                                                            button4.Enabled = false;
                                                            button4.BackColor = System.Drawing.Color.Transparent;


                                                        }
                                                        else
                                                        {
                                                            // Choosing No clears the form through qingchu, runs
                                                            // shuruchehao, and returns focus to textBox3 with
                                                            // the caret after its text.
                                                            qingchu();
                                                            shuruchehao();
                                                            textBox3.Focus();
                                                            textBox3.SelectionStart = textBox3.Text.Length;
                                                        }
                                                    }


                                                }
                                                else
                                                {

                                                    // A negative difference gets the same swap prompt as
                                                    // the zero case. Example: 12000 in textBox8 and
                                                    // 15000 in textBox1 give -3000; Yes makes textBox8
                                                    // 15000 and textBox1 12000, so label23 becomes 3000.
                                                    if (MessageBox.Show("" + Form1denglu.main.maozhongname + "小于" + Form1denglu.main.pizhongname + "你是否要置换！慎重选择！", "严重错误！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                                    {
                                                        //交换使用人
                                                        string dd = maozhongsibangl.Text;
                                                        maozhongsibangl.Text = pizhongsibangl.Text;
                                                        pizhongsibangl.Text = dd;
                                                        //交换时间
                                                        string dd1 = maozhongshijianl.Text;
                                                        maozhongshijianl.Text = pizhongshijianl.Text;
                                                        pizhongshijianl.Text = dd1;
                                                        string mao = "";
                                                        string pi = "";
                                                        mao = textBox8.Text.Trim();
                                                        pi = textBox1.Text.Trim();

                                                        textBox8.Text = pi;
                                                        textBox1.Text = mao;

                                                        tihuanguo = true;

                                                        label21.Text = textBox8.Text;
                                                        label22.Text = textBox1.Text;

                                                        double JISUANZHONGL1 = double.Parse(textBox8.Text.Trim()) - double.Parse(textBox1.Text.Trim());
                                                        if (Form1denglu.main.kgdun == "kg")
                                                        {
                                                            label23.Text = JISUANZHONGL1.ToString();

                                                        }
                                                        else
                                                        {
                                                            label23.Text = JISUANZHONGL1.ToString("f" + Form1denglu.main.zhongliangweishu);

                                                        }

                                                        zhuanhuanguo = true;
                                                        button4.Enabled = false;
                                                        button4.BackColor = System.Drawing.Color.Transparent;

                                                    }
                                                    else
                                                    {
                                                        qingchu();
                                                        shuruchehao();
                                                        textBox3.Focus();
                                                        textBox3.SelectionStart = textBox3.Text.Length;
                                                    }
                                                }


                                            }

                                        }

                                    }
                                    else if (maopi == "pz")
                                    {


                                        // pz mode follows the mz scale choice but writes textBox1
                                        // instead of textBox8. Unlike mz mode, it does not focus
                                        // button5 in these branches.
                                        if (double.Parse(Form1denglu.main.getshuju()) > 0 && double.Parse(Form1denglu.main.getshuju2()) <= 0)
                                        {
                                            textBox10.Text = "1号秤";
                                            if (Form1denglu.main.xiaoshuweis != "1")
                                            {
                                                textBox1.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                                            }
                                            else
                                            {
                                                if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    textBox1.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                                                }
                                                else
                                                {
                                                    textBox1.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("f" + Form1denglu.main.zhongliangweishu);
                                                }
                                                
                                            }

                                            if (Form1denglu.main.qiyongshurupizhong == "1")
                                            {
                                                textBox1.Text = textBox1.Text;
                                            }

                                            if (Form1denglu.main.xiaoshuweis != "1")
                                            { quzhong = double.Parse(Form1denglu.main.getshuju().Trim()) * 1000; }
                                            else
                                            {
                                                quzhong = double.Parse(Form1denglu.main.getshuju().Trim());
                                            }


                                        }
                                        else if (double.Parse(Form1denglu.main.getshuju2()) > 0 && double.Parse(Form1denglu.main.getshuju()) <= 0)
                                        {
                                            textBox10.Text = "2号秤";
                                            if (Form1denglu.main.xiaoshuweis != "1")
                                            {
                                                textBox1.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                                            }
                                            else
                                            {
                                                if (Form1denglu.main.kgdun == "kg")
                                                {
                                                    textBox1.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                                                }
                                                else
                                                {
                                                    textBox1.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                                                }
                                                
                                            }

                                            if (Form1denglu.main.qiyongshurupizhong == "1")
                                            {
                                                textBox1.Text = textBox1.Text;
                                            }

                                            if (Form1denglu.main.xiaoshuweis2 != "1")
                                            {
                                                quzhong = double.Parse(Form1denglu.main.getshuju2().Trim()) * 1000;
                                            }
                                            else
                                            {
                                                quzhong = double.Parse(Form1denglu.main.getshuju2().Trim());
                                            }


                                        }
                                        else
                                        {
                                            // The both-scales fallback, keyed on textBox10; with
                                            // no scale recorded there, textBox1 keeps its previous
                                            // text. As in mz mode, scale 2 uses xiaoshuweis2 for
                                            // quzhong and divides only when kgdun is "吨".
                                            if (textBox10.Text == "1号秤")
                                            {
                                                if (Form1denglu.main.xiaoshuweis != "1")
                                                {
                                                    textBox1.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                                                }
                                                else
                                                {
                                                    if (Form1denglu.main.kgdun == "kg")
                                                    {
                                                        textBox1.Text = double.Parse(Form1denglu.main.getshuju().Trim()).ToString();
                                                    }
                                                    else
                                                    {
                                                        textBox1.Text = (double.Parse(Form1denglu.main.getshuju().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                                                    }
                                                    
                                                }
                                                if (Form1denglu.main.xiaoshuweis != "1")
                                                { quzhong = double.Parse(Form1denglu.main.getshuju().Trim()) * 1000; }
                                                else
                                                {
                                                    quzhong = double.Parse(Form1denglu.main.getshuju().Trim());
                                                }

                                            }
                                            else if (textBox10.Text == "2号秤")
                                            {
                                                if (Form1denglu.main.xiaoshuweis != "1")
                                                {
                                                    textBox1.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                                                }
                                                else
                                                {
                                                    if (Form1denglu.main.kgdun == "kg")
                                                    {
                                                        textBox1.Text = double.Parse(Form1denglu.main.getshuju2().Trim()).ToString();
                                                    }
                                                    else if (Form1denglu.main.kgdun == "吨")
                                                    {
                                                        textBox1.Text = (double.Parse(Form1denglu.main.getshuju2().Trim()) / 1000).ToString("F" + Form1denglu.main.zhongliangweishu);
                                                    }
                                                   
                                                }
                                                if (Form1denglu.main.xiaoshuweis2 != "1")
                                                {
                                                    quzhong = double.Parse(Form1denglu.main.getshuju2().Trim()) * 1000;
                                                }
                                                else
                                                {
                                                    quzhong = double.Parse(Form1denglu.main.getshuju2().Trim());
                                                }
                                            }

                                            if (Form1denglu.main.qiyongshurupizhong == "1")
                                            {
                                                textBox1.Text = textBox1.Text;
                                            }
                                        }

                                        // A negative pz weight is refused; as in mz mode, only the
                                        // label and difference steps are skipped.
                                        if (double.Parse(textBox1.Text) < 0)
                                        {
                                            MessageBox.Show("请按仪表的置零键后再进行称重！");
                                        }
                                        else
                                        {
                                            // Stamps the pz time and operator and enables button5,
                                            // then reloads both boxes from label21 and label22,
                                            // exactly as in mz mode.
                                            pizhongshijianl.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                                            pizhongsibangl.Text = name;
                                            button5.Focus();
                                            button5.Enabled = true;
                                            button5.BackColor = Color.PaleGreen;
                                            textBox8.Text = label21.Text;
                                            textBox1.Text = label22.Text;
                                            // Here the guard checks that the mz box (textBox8, now
                                            // holding label21's text) has text, where mz mode
                                            // checked the pz box.
                                            if (textBox8.Text.Length > 0)
                                            {
                                                label2.Text = "过磅单";
                                                double JISUANZHONGL = double.Parse(textBox8.Text.Trim()) - double.Parse(textBox1.Text.Trim());
                                                if (JISUANZHONGL >= 0)
                                                {
                                                    // The same acceptance rule as in mz mode: a positive
                                                    // difference is accepted, and zero is accepted only
                                                    // with kouhuokuannei "11".
                                                    if (Form1denglu.main.kouhuokuannei == "11" || JISUANZHONGL != 0)
                                                    {
                                                        if (Form1denglu.main.kgdun == "kg")
                                                        {
                                                            label23.Text = JISUANZHONGL.ToString();

                                                        }
                                                        else
                                                        {
                                                            label23.Text = JISUANZHONGL.ToString("F" + Form1denglu.main.zhongliangweishu);


                                                        }
                                                        button5.Enabled = true;
                                                        button5.BackColor = Color.PaleGreen;
                                                        button5.Focus();
                                                    }
                                                    else
                                                    {
                                                        // The swap prompt for a zero difference. It has the
                                                        // same effect as the mz-mode swap, except that
                                                        // commas are removed before the recomputed
                                                        // difference is parsed.
                                                        if (MessageBox.Show("" + Form1denglu.main.maozhongname + "小于" + Form1denglu.main.pizhongname + "你是否要置换！慎重选择！", "严重错误！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                                        {
                                                            //交换使用人
                                                            string dd = maozhongsibangl.Text;
                                                            maozhongsibangl.Text = pizhongsibangl.Text;
                                                            pizhongsibangl.Text = dd;

                                                            //交换时间
                                                            string dd1 = maozhongshijianl.Text;
                                                            maozhongshijianl.Text = pizhongshijianl.Text;
                                                            pizhongshijianl.Text = dd1;
                                                            string mao = "";
                                                            string pi = "";
                                                            mao = textBox8.Text.Trim();
                                                            pi = textBox1.Text.Trim();

                                                            textBox8.Text = pi.Trim();
                                                            textBox1.Text = mao.Trim();

                                                            tihuanguo = true;

                                                            label21.Text = textBox8.Text;
                                                            label22.Text = textBox1.Text;
                                                              
                                                            // Removing commas lets a grouped value such as
                                                            // "15,000" parse as 15000; the mz-mode swap parses
                                                            // without this step.
                                                            double JISUANZHONGL1 = double.Parse(textBox8.Text.Replace(",","").Trim()) - double.Parse(textBox1.Text.Replace(",","").Trim());
                                                            if (Form1denglu.main.kgdun == "kg")
                                                            {
                                                                label23.Text = JISUANZHONGL1.ToString();

                                                            }
                                                            else
                                                            {
                                                                label23.Text = JISUANZHONGL1.ToString("F" + Form1denglu.main.zhongliangweishu);


                                                            }

                                                            zhuanhuanguo = true;
                                                            button4.Enabled = false;
                                                            button4.BackColor = System.Drawing.Color.Transparent;

                                                        }
                                                        else
                                                        {
                                                            qingchu();
                                                            shuruchehao();
                                                            textBox3.Focus();
                                                            textBox3.SelectionStart = textBox3.Text.Length;
                                                        }
                                                    }


                                                }
                                                else
                                                {

                                                    // The negative-difference swap in pz mode; it has
                                                    // the same effect as the zero case above.
                                                    if (MessageBox.Show("" + Form1denglu.main.maozhongname + "小于" + Form1denglu.main.pizhongname + "你是否要置换！慎重选择！", "严重错误！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                                                    {
                                                        //交换使用人
                                                        string dd = maozhongsibangl.Text;
                                                        maozhongsibangl.Text = pizhongsibangl.Text;
                                                        pizhongsibangl.Text = dd;

                                                        //交换时间
                                                        string dd1 = maozhongshijianl.Text;
                                                        maozhongshijianl.Text = pizhongshijianl.Text;
                                                        pizhongshijianl.Text = dd1;
                                                        string mao = "";
                                                        string pi = "";
                                                        mao = textBox8.Text.Trim();
                                                        pi = textBox1.Text.Trim();

                                                        textBox8.Text = pi.Trim();
                                                        textBox1.Text = mao.Trim();

                                                        tihuanguo = true;

                                                        label21.Text = textBox8.Text;
                                                        label22.Text = textBox1.Text;

                                                        double JISUANZHONGL1 = double.Parse(textBox8.Text.Replace(",","").Trim()) - double.Parse(textBox1.Text.Replace(",","").Trim());
                                                        if (Form1denglu.main.kgdun == "kg")
                                                        {
                                                            label23.Text = JISUANZHONGL1.ToString();

                                                        }
                                                        else
                                                        {
                                                            label23.Text = JISUANZHONGL1.ToString("F" + Form1denglu.main.zhongliangweishu);


                                                        }
                                                        zhuanhuanguo = true;
                                                        button4.Enabled = false;
                                                        button4.BackColor = System.Drawing.Color.Transparent;

                                                    }
                                                    else
                                                    {
                                                        qingchu();
                                                        shuruchehao();
                                                        textBox3.Focus();
                                                        textBox3.SelectionStart = textBox3.Text.Length;
                                                    }
                                                }


                                            }


                                        }


                                    }
                                    // With no deduction in textBox5, the net after deduction in
                                    // label38 equals the net in label23; a blank box counts as no deduction.
                                    if (textBox5.Text.Trim().Length == 0 || double.Parse(textBox5.Text.Trim()) == 0)
                                    {
                                        // When textBox5 holds a nonzero deduction, label38 keeps
                                        // its earlier text, because this method does not recompute
                                        // it.
                                        label38.Text = label23.Text.Trim();
                                    }

                                    // With qiyonglingkou "1", both deduction boxes default to "0"
                                    // and shizhong is applied to a positive difference. Its
                                    // result, when positive, is the value label25 receives.
                                    if (Form1denglu.main.qiyonglingkou == "1")
                                    {
                                        if (textBox5.Text.Trim().Length == 0)
                                        {
                                            textBox5.Text = "0";
                                        }
                                        if (textBox2.Text.Trim().Length == 0)
                                        {
                                            textBox2.Text = "0";
                                        }
                                        double sz = 0;
                                        if (label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0)
                                        {
                                            sz = shizhong(double.Parse(label23.Text));
                                        }
                                        // A negative label38 is refused and the form is reset:
                                        // textBox9 becomes "0", textBox3 is refilled with zimu,
                                        // and the caret moves one past its current SelectionStart.
                                        // Execution still continues to the label25 step.
                                        if (label38.Text.Trim().Length > 0 && double.Parse(label38.Text.Trim()) < 0)
                                        {
                                            MessageBox.Show("扣重不符合逻辑!净重扣杂后出现负值!");
                                            qingchu();
                                            textBox9.Text = "0";
                                            textBox3.Text = Form1denglu.main.zimu.Trim();
                                            textBox3.Focus();
                                            textBox3.SelectionStart = textBox3.SelectionStart + 1;
                                        }


                                        // label25 gets Daxie.daxie of sz when sz is positive, and
                                        // otherwise of label23. When label23 is empty and sz is 0,
                                        // label25 keeps its old text.
                                        if (sz > 0)
                                        {
                                            label25.Text = Daxie.daxie(sz);
                                        }
                                        else if (label23.Text.Trim().Length > 0)
                                        {
                                            label25.Text = Daxie.daxie(double.Parse(label23.Text.Trim()));
                                        }

                                    }
                                    else if (label23.Text.Trim().Length > 0)
                                    {
                                        // Without qiyonglingkou, label25 comes straight from
                                        // Daxie.daxie of label23.
                                        label25.Text = Daxie.daxie(double.Parse(label23.Text.Trim()));
                                    }

                                    try
                                    {
                                        // Overload mode "2" compares the difference in label23
                                        // with chaoxianzhong and runs only when both are positive
                                        // and the difference exceeds the limit. The dialog
                                        // receives the identifier, the limit and the difference.
                                        if (Form1denglu.main.qiyongchaoxian == "2" && chaoxianzhong > 0 && label23.Text.Trim().Length > 0 && double.Parse(label23.Text.Trim()) > 0 && double.Parse(label23.Text.Trim()) > chaoxianzhong)
                                        {
                                            string str = "";
                                            Chaoxianle cx = new Chaoxianle(chehaoBox.Text.Trim() + textBox3.Text.Trim(), chaoxianzhong.ToString(), label23.Text.Trim());
                                            cx.ShowDialog(this, ref str);
                                            // With chaoxianbaocun "3", answer "0" clears the form
                                            // and textBox3, and any other answer caps the
                                            // difference. For example, a label23 of 52000 against
                                            // a limit of 49000 becomes 49000. label38 follows it
                                            // when there is no deduction, and label25 is
                                            // recomputed through shizhong when qiyonglingkou is
                                            // "1", falling back to the limit when that gives 0.
                                            // With other chaoxianbaocun values, "0" clears, and
                                            // any other answer keeps the value and enables
                                            // button5.
                                            if (Form1denglu.main.chaoxianbaocun == "3")
                                            {
                                                if (str == "0")
                                                {
                                                    qingchu();
                                                    textBox3.Text = "";
                                                }
                                                else
                                                {
                                                    label23.Text = chaoxianzhong.ToString();
                                                    if (textBox5.Text.Trim().Length == 0 || double.Parse(textBox5.Text.Trim()) == 0)
                                                    {
                                                        label38.Text = label23.Text.Trim();
                                                    }
                                                    double szc = 0;
                                                    if (Form1denglu.main.qiyonglingkou == "1")
                                                    {
                                                        szc = shizhong(chaoxianzhong);
                                                    }
                                                    label25.Text = Daxie.daxie(szc > 0 ? szc : chaoxianzhong);
                                                    button5.Enabled = true;
                                                    button5.Focus();
                                                }

                                            }
                                            else if (str == "0")
                                            {
                                                qingchu();
                                                textBox3.Text = "";
                                            }
                                            else
                                            {
                                                button5.Enabled = true;
                                                button5.Focus();
                                            }
                                        }

                                    }
                                    catch

                                    {

                                    }


                                    // Runs after label23, label38 and label25 are settled, and
                                    // only when nothing earlier in this try threw.
                                    shoufeipanduan();
                                    fangshu();

                                }
                                catch

                                {

                                }





                                // Each remaining overload mode sits in its own try, so a parse
                                // failure in one does not stop the other or the final button5
                                // step.
                                try
                                {
                                    if (maopi.Equals("mz"))
                                    {
                                        // Overload mode "1" applies only in mz mode and compares
                                        // the mz weight in textBox8 with chaoxianzhong. Capping
                                        // (chaoxianbaocun "3" with an answer other than "0")
                                        // rewrites textBox8 to the limit but leaves label23 as
                                        // computed earlier.
                                        if (Form1denglu.main.qiyongchaoxian == "1" && chaoxianzhong > 0 && textBox8.Text.Trim().Length > 0 && double.Parse(textBox8.Text.Trim()) > 0 && double.Parse(textBox8.Text.Trim()) > chaoxianzhong)
                                        {
                                            string str = "";
                                            Chaoxianle cx = new Chaoxianle(chehaoBox.Text.Trim() + textBox3.Text.Trim(), chaoxianzhong.ToString(), textBox8.Text.Trim());
                                            cx.ShowDialog(this, ref str);
                                            if (Form1denglu.main.chaoxianbaocun == "3")
                                            {
                                                if (str == "0")
                                                {

                                                    qingchu();
                                                    textBox3.Text = "";
                                                }
                                                else
                                                {
                                                    textBox8.Text = chaoxianzhong.ToString();
                                                    button5.Enabled = true;
                                                    button5.Focus();
                                                }

                                            }
                                            else if (str == "0")
                                            {

                                                qingchu();
                                                textBox3.Text = "";
                                            }
                                            else
                                            {
                                                button5.Enabled = true;
                                                button5.Focus();
                                            }
                                        }
                                    }

                                }
                                catch
                                {

                                }

                                try
                                {
                                    // Overload mode "3" requires the mz weight to be above the
                                    // limit and both the pz weight and the difference to be
                                    // positive.
                                    if (Form1denglu.main.qiyongchaoxian == "3" && chaoxianzhong > 0 && textBox8.Text.Trim().Length > 0 && Convert.ToDouble(textBox8.Text.Trim()) > 0 && Convert.ToDouble(textBox8.Text.Trim()) > chaoxianzhong && Convert.ToDouble(textBox1.Text.Trim()) > 0 && Convert.ToDouble(label23.Text.Trim()) > 0)
                                    {
                                        // The excess over the limit is moved from the mz weight to
                                        // the pz weight, which keeps the difference the same.
                                        // Example: mz 55000, limit 49000 and pz 15000 give an
                                        // excess of 6000, a new pz of 9000 and a new mz of 49000;
                                        // 49000 minus 9000 is still 40000.
                                        double chaoxian = Convert.ToDouble(textBox8.Text.Trim()) - chaoxianzhong;
                                        // Formatting with two decimals and then removing ".00"
                                        // drops zero decimals: 9000 becomes "9000.00" and then
                                        // "9000", while 9000.5 stays "9000.50".
                                        String newpizhong = (Convert.ToDouble(textBox1.Text.Trim()) - chaoxian).ToString("f2").Replace(".00", "");
                                        string newmaozhong = chaoxianzhong.ToString();

                                        string str = "";
                                        Chaoxiantishi22 cxts = new Chaoxiantishi22(chehaoBox.Text.Trim() + textBox3.Text.Trim(), chaoxianzhong.ToString(), textBox8.Text.Trim(), textBox1.Text.Trim(), label23.Text.Trim(), newmaozhong, newpizhong, label23.Text.Trim());
                                        cxts.ShowDialog(this, ref str);
                                        // On answer "1", the actual weights are appended to
                                        // ycxinxi before the boxes are overwritten, so the note
                                        // still holds the original values. pzyichang is set to "1"
                                        // and button4 is disabled. label23 needs no update because
                                        // the difference is unchanged.
                                        if (str == "1")
                                        {
                                            pzyichang = "1";
                                            ycxinxi = ycxinxi + "实际毛重:" + textBox8.Text + "实际皮重:" + textBox1.Text;
                                            textBox1.Text = newpizhong;
                                            textBox8.Text = newmaozhong;
                                            button4.BackColor = System.Drawing.Color.Transparent;
                                            button4.Enabled = false;

                                        }

                                    }
                                }

                                catch

                                {

                                }

                                // Runs last in this branch, so button5 ends up enabled and focused
                                // whatever the earlier steps did, including after a clear or a
                                // refused negative weight.
                                button5.Enabled = true;
                                button5.Focus();

                            }
                        }
                    }

                }



            }
            catch

            {


            }


        }
    }
}
