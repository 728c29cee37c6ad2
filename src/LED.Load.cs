/*
 * Prepares the LED settings form when it loads. It sets the window icon, removes two tab pages,
 * runs a checkDownload step, fills sixteen combo boxes with the selectable display items, and then
 * restores saved settings for two groups of screens. The item lists are built from field names and
 * switches held on Form1denglu.main, so which items appear, and where, depends on those switches.
 * Saved values come from Form1denglu.main.Ledneirong1 and Ledneirong2, and are applied only when
 * guigenamenei or guigenamexiao contain a caret. Blank address and vehicle-text boxes then get
 * defaults, and nearly every step sits in an empty catch so a failing step is skipped silently.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using System.Drawing.Imaging;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Sql;
using System.DirectoryServices;
using Microsoft.Win32;
using System.Net.NetworkInformation;
using System.Management;
using System.Drawing.Drawing2D;

namespace JALBELIO
{
    public partial class LED : ImeForm
    {
        /// <summary>
        /// Load handler for the form. The lists are filled first and the saved values applied
        /// after, so restored combo text is set on boxes that already hold their items. The sixteen
        /// boxes split into two sets of eight: comboBox3, 5, 7, 12, 14, 15, 16 and 13 take values
        /// from Ledneirong1, and comboBox4, 6, 10, 17, 18, 19, 20 and 21 take values from
        /// Ledneirong2.
        /// </summary>
        private void LED_Load(object sender, EventArgs e)
        {
            // Loads the icon from the ico folder under the startup path. If the file is missing or
            // unreadable, the exception is swallowed and the form keeps its current icon.
            try
            {
                this.Icon = new System.Drawing.Icon(Application.StartupPath + "\\ico\\apple.ico");
            }
            catch
            {
            }
            // Removes the pages keyed tabPage3 and tabPage6 from tabControl1 by name. Both
            // removals share one try, so if the first throws, the second is never attempted.
            try
            {
                tabControl1.TabPages.Remove(tabControl1.TabPages["tabPage3"]);
                tabControl1.TabPages.Remove(tabControl1.TabPages["tabPage6"]);
            }
            catch
            {
            }
            // Creates a checkDownload and calls zhixing before any list is filled. Any exception
            // it throws is discarded and loading continues.
            try
            {
                checkDownload d = new checkDownload();
                d.zhixing();
            }
            catch
            {
            }
            // chehaoname, pinmingname, danweiname and guigename are appended unconditionally to
            // all sixteen boxes, in that order. In every list they therefore come before each
            // switch-dependent item. The order of Add calls across different boxes does not
            // matter; only the sequence of calls on one box decides its item positions.
            comboBox3.Items.Add(Form1denglu.main.chehaoname);
            comboBox5.Items.Add(Form1denglu.main.chehaoname);
            comboBox7.Items.Add(Form1denglu.main.chehaoname);
            comboBox4.Items.Add(Form1denglu.main.chehaoname);
            comboBox6.Items.Add(Form1denglu.main.chehaoname);
            comboBox10.Items.Add(Form1denglu.main.chehaoname);
            comboBox12.Items.Add(Form1denglu.main.chehaoname);

            comboBox17.Items.Add(Form1denglu.main.chehaoname);

            comboBox14.Items.Add(Form1denglu.main.chehaoname);
            comboBox15.Items.Add(Form1denglu.main.chehaoname);
            comboBox16.Items.Add(Form1denglu.main.chehaoname);
            comboBox13.Items.Add(Form1denglu.main.chehaoname);

            comboBox18.Items.Add(Form1denglu.main.chehaoname);
            comboBox19.Items.Add(Form1denglu.main.chehaoname);
            comboBox20.Items.Add(Form1denglu.main.chehaoname);
            comboBox21.Items.Add(Form1denglu.main.chehaoname);

            comboBox3.Items.Add(Form1denglu.main.pinmingname);
            comboBox5.Items.Add(Form1denglu.main.pinmingname);
            comboBox7.Items.Add(Form1denglu.main.pinmingname);
            comboBox4.Items.Add(Form1denglu.main.pinmingname);

            comboBox17.Items.Add(Form1denglu.main.pinmingname);

            comboBox6.Items.Add(Form1denglu.main.pinmingname);
            comboBox10.Items.Add(Form1denglu.main.pinmingname);
            comboBox12.Items.Add(Form1denglu.main.pinmingname);
            comboBox14.Items.Add(Form1denglu.main.pinmingname);
            comboBox15.Items.Add(Form1denglu.main.pinmingname);
            comboBox16.Items.Add(Form1denglu.main.pinmingname);
            comboBox13.Items.Add(Form1denglu.main.pinmingname);

            comboBox18.Items.Add(Form1denglu.main.pinmingname);
            comboBox19.Items.Add(Form1denglu.main.pinmingname);
            comboBox20.Items.Add(Form1denglu.main.pinmingname);
            comboBox21.Items.Add(Form1denglu.main.pinmingname);

            comboBox3.Items.Add(Form1denglu.main.danweiname);
            comboBox5.Items.Add(Form1denglu.main.danweiname);
            comboBox7.Items.Add(Form1denglu.main.danweiname);
            comboBox4.Items.Add(Form1denglu.main.danweiname);
            comboBox6.Items.Add(Form1denglu.main.danweiname);
            comboBox10.Items.Add(Form1denglu.main.danweiname);
            comboBox12.Items.Add(Form1denglu.main.danweiname);

            comboBox17.Items.Add(Form1denglu.main.danweiname);

            comboBox14.Items.Add(Form1denglu.main.danweiname);
            comboBox15.Items.Add(Form1denglu.main.danweiname);
            comboBox16.Items.Add(Form1denglu.main.danweiname);
            comboBox13.Items.Add(Form1denglu.main.danweiname);

            comboBox18.Items.Add(Form1denglu.main.danweiname);
            comboBox19.Items.Add(Form1denglu.main.danweiname);
            comboBox20.Items.Add(Form1denglu.main.danweiname);
            comboBox21.Items.Add(Form1denglu.main.danweiname);

            comboBox3.Items.Add(Form1denglu.main.guigename);
            comboBox5.Items.Add(Form1denglu.main.guigename);
            comboBox7.Items.Add(Form1denglu.main.guigename);
            comboBox4.Items.Add(Form1denglu.main.guigename);
            comboBox6.Items.Add(Form1denglu.main.guigename);
            comboBox10.Items.Add(Form1denglu.main.guigename);
            comboBox12.Items.Add(Form1denglu.main.guigename);

            comboBox17.Items.Add(Form1denglu.main.guigename);

            comboBox14.Items.Add(Form1denglu.main.guigename);
            comboBox15.Items.Add(Form1denglu.main.guigename);
            comboBox16.Items.Add(Form1denglu.main.guigename);
            comboBox13.Items.Add(Form1denglu.main.guigename);

            comboBox18.Items.Add(Form1denglu.main.guigename);
            comboBox19.Items.Add(Form1denglu.main.guigename);
            comboBox20.Items.Add(Form1denglu.main.guigename);
            comboBox21.Items.Add(Form1denglu.main.guigename);
            // danjianame is added only when qiyongdanjia is not the string "0". Because this is a
            // plain string comparison, "2", an empty string or null also enable it.
            if (Form1denglu.main.qiyongdanjia != "0")
            {
                // Item positions shift with the switches. When qiyongdanjia is "0" but
                // kaiqishoufei enables the next group, bangfeiname moves up into the slot
                // danjianame would otherwise take. No item other than the four always-added names
                // therefore has a fixed position.
                comboBox3.Items.Add(Form1denglu.main.danjianame);
                comboBox5.Items.Add(Form1denglu.main.danjianame);
                comboBox7.Items.Add(Form1denglu.main.danjianame);
                comboBox4.Items.Add(Form1denglu.main.danjianame);
                comboBox6.Items.Add(Form1denglu.main.danjianame);
                comboBox10.Items.Add(Form1denglu.main.danjianame);
                comboBox12.Items.Add(Form1denglu.main.danjianame);

                comboBox17.Items.Add(Form1denglu.main.danjianame);

                comboBox14.Items.Add(Form1denglu.main.danjianame);
                comboBox15.Items.Add(Form1denglu.main.danjianame);
                comboBox16.Items.Add(Form1denglu.main.danjianame);
                comboBox13.Items.Add(Form1denglu.main.danjianame);

                comboBox18.Items.Add(Form1denglu.main.danjianame);
                comboBox19.Items.Add(Form1denglu.main.danjianame);
                comboBox20.Items.Add(Form1denglu.main.danjianame);
                comboBox21.Items.Add(Form1denglu.main.danjianame);
            }
            // This group (bangfeiname, then the fixed gross, tare and net weight labels) appears
            // when either qiyongdanjia or kaiqishoufei is not "0". When both are "0", none of
            // these items are added, and neither are the deposit and amount-sequence items nested
            // inside this block.
            if (Form1denglu.main.qiyongdanjia != "0" || Form1denglu.main.kaiqishoufei != "0")
            {
                comboBox3.Items.Add(Form1denglu.main.bangfeiname);
                comboBox5.Items.Add(Form1denglu.main.bangfeiname);
                comboBox7.Items.Add(Form1denglu.main.bangfeiname);
                comboBox4.Items.Add(Form1denglu.main.bangfeiname);
                comboBox14.Items.Add(Form1denglu.main.bangfeiname);
                comboBox15.Items.Add(Form1denglu.main.bangfeiname);
                comboBox16.Items.Add(Form1denglu.main.bangfeiname);
                comboBox13.Items.Add(Form1denglu.main.bangfeiname);
                comboBox6.Items.Add(Form1denglu.main.bangfeiname);
                comboBox10.Items.Add(Form1denglu.main.bangfeiname);
                comboBox12.Items.Add(Form1denglu.main.bangfeiname);

                comboBox17.Items.Add(Form1denglu.main.bangfeiname);

                comboBox18.Items.Add(Form1denglu.main.bangfeiname);
                comboBox19.Items.Add(Form1denglu.main.bangfeiname);
                comboBox20.Items.Add(Form1denglu.main.bangfeiname);
                comboBox21.Items.Add(Form1denglu.main.bangfeiname);

                // The fixed labels for gross weight (毛重), tare weight (皮重) and net weight (净重)
                // follow bangfeiname in all sixteen lists, in that order.
                comboBox3.Items.Add("毛重");
                comboBox5.Items.Add("毛重");
                comboBox7.Items.Add("毛重");
                comboBox4.Items.Add("毛重");
                comboBox6.Items.Add("毛重");
                comboBox10.Items.Add("毛重");
                comboBox12.Items.Add("毛重");

                comboBox17.Items.Add("毛重");

                comboBox14.Items.Add("毛重");
                comboBox15.Items.Add("毛重");
                comboBox16.Items.Add("毛重");
                comboBox13.Items.Add("毛重");

                comboBox18.Items.Add("毛重");
                comboBox19.Items.Add("毛重");
                comboBox20.Items.Add("毛重");
                comboBox21.Items.Add("毛重");

                comboBox3.Items.Add("皮重");
                comboBox5.Items.Add("皮重");
                comboBox7.Items.Add("皮重");
                comboBox4.Items.Add("皮重");
                comboBox6.Items.Add("皮重");
                comboBox10.Items.Add("皮重");
                comboBox12.Items.Add("皮重");

                comboBox17.Items.Add("皮重");

                comboBox14.Items.Add("皮重");
                comboBox15.Items.Add("皮重");
                comboBox16.Items.Add("皮重");
                comboBox13.Items.Add("皮重");

                comboBox18.Items.Add("皮重");
                comboBox19.Items.Add("皮重");
                comboBox20.Items.Add("皮重");
                comboBox21.Items.Add("皮重");
                comboBox3.Items.Add("净重");
                comboBox5.Items.Add("净重");
                comboBox7.Items.Add("净重");
                comboBox4.Items.Add("净重");
                comboBox6.Items.Add("净重");
                comboBox10.Items.Add("净重");
                comboBox12.Items.Add("净重");

                comboBox17.Items.Add("净重");

                comboBox14.Items.Add("净重");
                comboBox15.Items.Add("净重");
                comboBox16.Items.Add("净重");
                comboBox13.Items.Add("净重");
                comboBox18.Items.Add("净重");
                comboBox19.Items.Add("净重");
                comboBox20.Items.Add("净重");
                comboBox21.Items.Add("净重");
                // Deposit balance (存款余额) and "show amount, then remaining balance" are added only
                // when qiyongyucunkuan is exactly "1". They go only to the eight boxes restored
                // from Ledneirong1; the other eight never offer them.
                if (Form1denglu.main.qiyongyucunkuan == "1")
                {
                    comboBox3.Items.Add("存款余额");
                    comboBox5.Items.Add("存款余额");
                    comboBox7.Items.Add("存款余额");
                    comboBox12.Items.Add("存款余额");
                    comboBox14.Items.Add("存款余额");
                    comboBox15.Items.Add("存款余额");
                    comboBox16.Items.Add("存款余额");
                    comboBox13.Items.Add("存款余额");

                    comboBox3.Items.Add("先显金额后显余款");
                    comboBox5.Items.Add("先显金额后显余款");
                    comboBox7.Items.Add("先显金额后显余款");
                    comboBox12.Items.Add("先显金额后显余款");
                    comboBox14.Items.Add("先显金额后显余款");
                    comboBox15.Items.Add("先显金额后显余款");
                    comboBox16.Items.Add("先显金额后显余款");
                    comboBox13.Items.Add("先显金额后显余款");

                }
                // The sequences "weight then amount" and "plate number then amount" go to the same
                // eight Ledneirong1 boxes. They depend only on the enclosing charging switch, not
                // on qiyongyucunkuan.
                comboBox3.Items.Add("先显重量后显金额");
                comboBox5.Items.Add("先显重量后显金额");
                comboBox7.Items.Add("先显重量后显金额");
                comboBox12.Items.Add("先显重量后显金额");
                comboBox14.Items.Add("先显重量后显金额");
                comboBox15.Items.Add("先显重量后显金额");
                comboBox16.Items.Add("先显重量后显金额");
                comboBox13.Items.Add("先显重量后显金额");


                comboBox3.Items.Add("先显车号后显金额");
                comboBox5.Items.Add("先显车号后显金额");
                comboBox7.Items.Add("先显车号后显金额");
                comboBox12.Items.Add("先显车号后显金额");
                comboBox14.Items.Add("先显车号后显金额");
                comboBox15.Items.Add("先显车号后显金额");
                comboBox16.Items.Add("先显车号后显金额");
                comboBox13.Items.Add("先显车号后显金额");
            }
            // "Plate number then weight" sits outside every switch, so the eight Ledneirong1 boxes
            // always get it. Example with every switch "0": comboBox3 gets chehaoname,
            // pinmingname, danweiname, guigename, this entry and then 静态文本 appended. comboBox4
            // gets no sequence entry, so 静态文本 follows guigename directly.
            comboBox3.Items.Add("先显车号后显重量");
            comboBox5.Items.Add("先显车号后显重量");
            comboBox7.Items.Add("先显车号后显重量");
            comboBox12.Items.Add("先显车号后显重量");
            comboBox14.Items.Add("先显车号后显重量");
            comboBox15.Items.Add("先显车号后显重量");
            comboBox16.Items.Add("先显车号后显重量");
            comboBox13.Items.Add("先显车号后显重量");
            // yunfeiname uses the same not-"0" test as qiyongdanjia, while the bei and fangliang
            // switches below require exactly "1". A value of "2" therefore enables yunfeiname but
            // none of those items.
            if (Form1denglu.main.qiyongyunfei != "0")
            {
                comboBox3.Items.Add(Form1denglu.main.yunfeiname);
                comboBox5.Items.Add(Form1denglu.main.yunfeiname);
                comboBox7.Items.Add(Form1denglu.main.yunfeiname);

                comboBox17.Items.Add(Form1denglu.main.yunfeiname);

                comboBox4.Items.Add(Form1denglu.main.yunfeiname);
                comboBox6.Items.Add(Form1denglu.main.yunfeiname);
                comboBox10.Items.Add(Form1denglu.main.yunfeiname);
                comboBox12.Items.Add(Form1denglu.main.yunfeiname);
                comboBox14.Items.Add(Form1denglu.main.yunfeiname);
                comboBox15.Items.Add(Form1denglu.main.yunfeiname);
                comboBox16.Items.Add(Form1denglu.main.yunfeiname);
                comboBox13.Items.Add(Form1denglu.main.yunfeiname);
                comboBox18.Items.Add(Form1denglu.main.yunfeiname);
                comboBox19.Items.Add(Form1denglu.main.yunfeiname);
                comboBox20.Items.Add(Form1denglu.main.yunfeiname);
                comboBox21.Items.Add(Form1denglu.main.yunfeiname);
            }
            // Each of bei1name to bei7name is appended to all sixteen boxes only when its own
            // qiyongbei switch is "1". They are appended in numeric order, so a disabled one
            // leaves no gap and the later ones move up a position.
            if (Form1denglu.main.qiyongbei1 == "1")
            {
                comboBox3.Items.Add(Form1denglu.main.bei1name);
                comboBox5.Items.Add(Form1denglu.main.bei1name);
                comboBox7.Items.Add(Form1denglu.main.bei1name);
                comboBox4.Items.Add(Form1denglu.main.bei1name);
                comboBox6.Items.Add(Form1denglu.main.bei1name);
                comboBox10.Items.Add(Form1denglu.main.bei1name);
                comboBox12.Items.Add(Form1denglu.main.bei1name);

                comboBox17.Items.Add(Form1denglu.main.bei1name);

                comboBox14.Items.Add(Form1denglu.main.bei1name);
                comboBox15.Items.Add(Form1denglu.main.bei1name);
                comboBox16.Items.Add(Form1denglu.main.bei1name);
                comboBox13.Items.Add(Form1denglu.main.bei1name);

                comboBox18.Items.Add(Form1denglu.main.bei1name);
                comboBox19.Items.Add(Form1denglu.main.bei1name);
                comboBox20.Items.Add(Form1denglu.main.bei1name);
                comboBox21.Items.Add(Form1denglu.main.bei1name);
            }
            if (Form1denglu.main.qiyongbei2 == "1")
            {
                comboBox3.Items.Add(Form1denglu.main.bei2name);
                comboBox5.Items.Add(Form1denglu.main.bei2name);
                comboBox7.Items.Add(Form1denglu.main.bei2name);
                comboBox4.Items.Add(Form1denglu.main.bei2name);
                comboBox6.Items.Add(Form1denglu.main.bei2name);
                comboBox10.Items.Add(Form1denglu.main.bei2name);
                comboBox12.Items.Add(Form1denglu.main.bei2name);

                comboBox17.Items.Add(Form1denglu.main.bei2name);

                comboBox14.Items.Add(Form1denglu.main.bei2name);
                comboBox15.Items.Add(Form1denglu.main.bei2name);
                comboBox16.Items.Add(Form1denglu.main.bei2name);
                comboBox13.Items.Add(Form1denglu.main.bei2name);

                comboBox18.Items.Add(Form1denglu.main.bei2name);
                comboBox19.Items.Add(Form1denglu.main.bei2name);
                comboBox20.Items.Add(Form1denglu.main.bei2name);
                comboBox21.Items.Add(Form1denglu.main.bei2name);
            }
            // In this group comboBox17 is filled earlier than in the others. That has no effect on
            // the result, because each box keeps its own item order.
            if (Form1denglu.main.qiyongbei3 == "1")
            {
                comboBox3.Items.Add(Form1denglu.main.bei3name);
                comboBox5.Items.Add(Form1denglu.main.bei3name);
                comboBox7.Items.Add(Form1denglu.main.bei3name);

                comboBox17.Items.Add(Form1denglu.main.bei3name);

                comboBox4.Items.Add(Form1denglu.main.bei3name);
                comboBox6.Items.Add(Form1denglu.main.bei3name);
                comboBox10.Items.Add(Form1denglu.main.bei3name);
                comboBox12.Items.Add(Form1denglu.main.bei3name);
                comboBox14.Items.Add(Form1denglu.main.bei3name);
                comboBox15.Items.Add(Form1denglu.main.bei3name);
                comboBox16.Items.Add(Form1denglu.main.bei3name);
                comboBox13.Items.Add(Form1denglu.main.bei3name);
                comboBox18.Items.Add(Form1denglu.main.bei3name);
                comboBox19.Items.Add(Form1denglu.main.bei3name);
                comboBox20.Items.Add(Form1denglu.main.bei3name);
                comboBox21.Items.Add(Form1denglu.main.bei3name);
            }
            if (Form1denglu.main.qiyongbei4 == "1")
            {
                comboBox3.Items.Add(Form1denglu.main.bei4name);
                comboBox5.Items.Add(Form1denglu.main.bei4name);
                comboBox7.Items.Add(Form1denglu.main.bei4name);
                comboBox4.Items.Add(Form1denglu.main.bei4name);
                comboBox6.Items.Add(Form1denglu.main.bei4name);
                comboBox10.Items.Add(Form1denglu.main.bei4name);
                comboBox12.Items.Add(Form1denglu.main.bei4name);

                comboBox17.Items.Add(Form1denglu.main.bei4name);

                comboBox14.Items.Add(Form1denglu.main.bei4name);
                comboBox15.Items.Add(Form1denglu.main.bei4name);
                comboBox16.Items.Add(Form1denglu.main.bei4name);
                comboBox13.Items.Add(Form1denglu.main.bei4name);

                comboBox18.Items.Add(Form1denglu.main.bei4name);
                comboBox19.Items.Add(Form1denglu.main.bei4name);
                comboBox20.Items.Add(Form1denglu.main.bei4name);
                comboBox21.Items.Add(Form1denglu.main.bei4name);
            }
            if (Form1denglu.main.qiyongbei5 == "1")
            {
                comboBox3.Items.Add(Form1denglu.main.bei5name);
                comboBox5.Items.Add(Form1denglu.main.bei5name);
                comboBox7.Items.Add(Form1denglu.main.bei5name);
                comboBox4.Items.Add(Form1denglu.main.bei5name);
                comboBox6.Items.Add(Form1denglu.main.bei5name);
                comboBox10.Items.Add(Form1denglu.main.bei5name);
                comboBox12.Items.Add(Form1denglu.main.bei5name);

                comboBox17.Items.Add(Form1denglu.main.bei5name);

                comboBox14.Items.Add(Form1denglu.main.bei5name);
                comboBox15.Items.Add(Form1denglu.main.bei5name);
                comboBox16.Items.Add(Form1denglu.main.bei5name);
                comboBox13.Items.Add(Form1denglu.main.bei5name);
                comboBox18.Items.Add(Form1denglu.main.bei5name);
                comboBox19.Items.Add(Form1denglu.main.bei5name);
                comboBox20.Items.Add(Form1denglu.main.bei5name);
                comboBox21.Items.Add(Form1denglu.main.bei5name);
            }
            if (Form1denglu.main.qiyongbei6 == "1")
            {
                comboBox3.Items.Add(Form1denglu.main.bei6name);
                comboBox5.Items.Add(Form1denglu.main.bei6name);
                comboBox7.Items.Add(Form1denglu.main.bei6name);
                comboBox4.Items.Add(Form1denglu.main.bei6name);
                comboBox6.Items.Add(Form1denglu.main.bei6name);
                comboBox10.Items.Add(Form1denglu.main.bei6name);
                comboBox12.Items.Add(Form1denglu.main.bei6name);

                comboBox17.Items.Add(Form1denglu.main.bei6name);

                comboBox14.Items.Add(Form1denglu.main.bei6name);
                comboBox15.Items.Add(Form1denglu.main.bei6name);
                comboBox16.Items.Add(Form1denglu.main.bei6name);
                comboBox13.Items.Add(Form1denglu.main.bei6name);

                comboBox18.Items.Add(Form1denglu.main.bei6name);
                comboBox19.Items.Add(Form1denglu.main.bei6name);
                comboBox20.Items.Add(Form1denglu.main.bei6name);
                comboBox21.Items.Add(Form1denglu.main.bei6name);
            }
            if (Form1denglu.main.qiyongbei7 == "1")
            {
                comboBox3.Items.Add(Form1denglu.main.bei7name);
                comboBox5.Items.Add(Form1denglu.main.bei7name);
                comboBox7.Items.Add(Form1denglu.main.bei7name);
                comboBox4.Items.Add(Form1denglu.main.bei7name);
                comboBox6.Items.Add(Form1denglu.main.bei7name);
                comboBox10.Items.Add(Form1denglu.main.bei7name);
                comboBox12.Items.Add(Form1denglu.main.bei7name);

                comboBox17.Items.Add(Form1denglu.main.bei7name);

                comboBox14.Items.Add(Form1denglu.main.bei7name);
                comboBox15.Items.Add(Form1denglu.main.bei7name);
                comboBox16.Items.Add(Form1denglu.main.bei7name);
                comboBox13.Items.Add(Form1denglu.main.bei7name);

                comboBox18.Items.Add(Form1denglu.main.bei7name);
                comboBox19.Items.Add(Form1denglu.main.bei7name);
                comboBox20.Items.Add(Form1denglu.main.bei7name);
                comboBox21.Items.Add(Form1denglu.main.bei7name);
            }
            // fangliangname follows the bei items, and is added only when qiyongfangliang is "1".
            if (Form1denglu.main.qiyongfangliang == "1")
            {
                comboBox3.Items.Add(Form1denglu.main.fangliangname);
                comboBox5.Items.Add(Form1denglu.main.fangliangname);
                comboBox7.Items.Add(Form1denglu.main.fangliangname);
                comboBox4.Items.Add(Form1denglu.main.fangliangname);
                comboBox6.Items.Add(Form1denglu.main.fangliangname);
                comboBox10.Items.Add(Form1denglu.main.fangliangname);
                comboBox12.Items.Add(Form1denglu.main.fangliangname);

                comboBox17.Items.Add(Form1denglu.main.fangliangname);

                comboBox14.Items.Add(Form1denglu.main.fangliangname);
                comboBox15.Items.Add(Form1denglu.main.fangliangname);
                comboBox16.Items.Add(Form1denglu.main.fangliangname);
                comboBox13.Items.Add(Form1denglu.main.fangliangname);

                comboBox18.Items.Add(Form1denglu.main.fangliangname);
                comboBox19.Items.Add(Form1denglu.main.fangliangname);
                comboBox20.Items.Add(Form1denglu.main.fangliangname);
                comboBox21.Items.Add(Form1denglu.main.fangliangname);

            }
            // Static text (静态文本) is appended unconditionally to all sixteen boxes, after every
            // other item. It is always the last entry this method adds to each list.
            comboBox3.Items.Add("静态文本");
            comboBox5.Items.Add("静态文本");
            comboBox7.Items.Add("静态文本");
            comboBox4.Items.Add("静态文本");
            comboBox6.Items.Add("静态文本");
            comboBox10.Items.Add("静态文本");
            comboBox17.Items.Add("静态文本");
            comboBox12.Items.Add("静态文本");

            comboBox18.Items.Add("静态文本");
            comboBox19.Items.Add("静态文本");
            comboBox20.Items.Add("静态文本");
            comboBox21.Items.Add("静态文本");

            comboBox14.Items.Add("静态文本");
            comboBox15.Items.Add("静态文本");
            comboBox16.Items.Add("静态文本");
            comboBox13.Items.Add("静态文本");
            // Restores the first group from Ledneirong1 only when guigenamenei contains a caret. A
            // null guigenamenei, or a Ledneirong1 too short for the indexes read here (up to 29),
            // throws into the empty catch at the end of this block. Controls set before the
            // failure keep their new values, and the rest of the block is skipped.
            try
            {
                if (Form1denglu.main.guigenamenei.Contains("^"))
                {
                    // Entry 0 must be exactly "11" to tick checkBox1; "1" or any other value
                    // clears it.
                    if (Form1denglu.main.Ledneirong1[0] == "11")
                    {
                        checkBox1.Checked = true;
                    }
                    else
                    {
                        checkBox1.Checked = false;
                    }
                    // Entry 1 chooses the line count shown in comboBox1. "2", "3" and "4" map to
                    // the two-, three- and four-line screen labels. Anything else, including "1"
                    // or an empty string, falls back to the one-line label.
                    if (Form1denglu.main.Ledneirong1[1] == "2")
                    {
                        comboBox1.Text = "两行LED屏";
                    }
                    else if (Form1denglu.main.Ledneirong1[1] == "3")
                    {
                        comboBox1.Text = "三行LED屏";
                    }
                    else if (Form1denglu.main.Ledneirong1[1] == "4")
                    {
                        comboBox1.Text = "四行LED屏";
                    }
                    else
                    {
                        comboBox1.Text = "一行LED屏";
                    }
                    // Entry 2, like the later flag entries 10 to 12, ticks its check box only when
                    // the value is exactly "1".
                    if (Form1denglu.main.Ledneirong1[2] == "1")
                    {
                        checkBox3.Checked = true;
                    }
                    else
                    {
                        checkBox3.Checked = false;
                    }
                    // Entries 3 to 5 fill textBox1, textBox6 and textBox9, and entries 13 to 16
                    // fill textBox10, textBox11, textBox14 and textBox2. Entries 6 to 12 are
                    // handled further down.
                    textBox1.Text = Form1denglu.main.Ledneirong1[3];
                    textBox6.Text = Form1denglu.main.Ledneirong1[4];
                    textBox9.Text = Form1denglu.main.Ledneirong1[5];
                    textBox10.Text = Form1denglu.main.Ledneirong1[13];
                    textBox11.Text = Form1denglu.main.Ledneirong1[14];
                    textBox14.Text = Form1denglu.main.Ledneirong1[15];
                    textBox2.Text = Form1denglu.main.Ledneirong1[16];

                    // The zhuji1 fields copy textBox10 and textBox11 here, before the defaults
                    // near the end of the method are applied. If the stored entry is blank, the
                    // field stays blank while the box later shows the default text.
                    zhuji1zhongche = textBox10.Text;
                    zhuji1kongche = textBox11.Text;

                    // Each lookup has its own try, so a failing GetNameBykey for one entry still
                    // lets the following boxes be restored. A box whose lookup throws keeps the
                    // text it already had.
                    try
                    {
                        // Entries 6 to 9 go through GetNameBykey with the tag zhuji1. The results
                        // become the text of comboBox3, comboBox5, comboBox7 and comboBox12 in
                        // turn.
                        comboBox3.Text = GetNameBykey(Form1denglu.main.Ledneirong1[6], "zhuji1");
                    }
                    catch
                    {

                    }
                    try
                    {
                        comboBox5.Text = GetNameBykey(Form1denglu.main.Ledneirong1[7], "zhuji1");
                    }
                    catch
                    {

                    }

                    try
                    {
                        comboBox7.Text = GetNameBykey(Form1denglu.main.Ledneirong1[8], "zhuji1");
                    }
                    catch
                    {

                    }
                    try
                    {
                        comboBox12.Text = GetNameBykey(Form1denglu.main.Ledneirong1[9], "zhuji1");
                    }
                    catch
                    {

                    }
                    // Entries 10, 11 and 12 drive checkBox5, checkBox7 and checkBox9.
                    if (Form1denglu.main.Ledneirong1[10] == "1")
                    {
                        checkBox5.Checked = true;
                    }
                    else
                    {
                        checkBox5.Checked = false;
                    }
                    if (Form1denglu.main.Ledneirong1[11] == "1")
                    {
                        checkBox7.Checked = true;
                    }
                    else
                    {
                        checkBox7.Checked = false;
                    }
                    if (Form1denglu.main.Ledneirong1[12] == "1")
                    {
                        checkBox9.Checked = true;
                    }
                    else
                    {
                        checkBox9.Checked = false;
                    }

                    // Entries 17 onward describe this group's second screen with a shorter layout.
                    // Entry 17 is its line count (comboBox11, same mapping as entry 1) and 18
                    // fills textBox19. Entries 19 to 22 are combo keys, 23 to 25 are flags, and 26
                    // to 29 fill textBox18, textBox17, textBox16 and textBox15. This screen has no
                    // check-box entry before its line count, unlike entry 0 of the first screen.
                    if (Form1denglu.main.Ledneirong1[17] == "2")
                    {
                        comboBox11.Text = "两行LED屏";
                    }
                    else if (Form1denglu.main.Ledneirong1[17] == "3")
                    {
                        comboBox11.Text = "三行LED屏";
                    }
                    else if (Form1denglu.main.Ledneirong1[17] == "4")
                    {
                        comboBox11.Text = "四行LED屏";
                    }
                    else
                    {
                        comboBox11.Text = "一行LED屏";
                    }
                    textBox19.Text = Form1denglu.main.Ledneirong1[18];
                    textBox18.Text = Form1denglu.main.Ledneirong1[26];
                    textBox17.Text = Form1denglu.main.Ledneirong1[27];
                    textBox16.Text = Form1denglu.main.Ledneirong1[28];
                    textBox15.Text = Form1denglu.main.Ledneirong1[29];

                    // The zhuji2 fields copy textBox18 and textBox17 (entries 26 and 27) with the
                    // same timing as zhuji1. They also hold the raw stored values, not the
                    // defaults.
                    zhuji2zhongche = textBox18.Text;
                    zhuji2kongche = textBox17.Text;

                    try
                    {
                        // Entries 19 to 22 are looked up with the zhuji2 tag and set comboBox14,
                        // comboBox15, comboBox16 and comboBox13 in that order.
                        comboBox14.Text = GetNameBykey(Form1denglu.main.Ledneirong1[19], "zhuji2");
                    }
                    catch
                    {

                    }
                    try
                    {
                        comboBox15.Text = GetNameBykey(Form1denglu.main.Ledneirong1[20], "zhuji2");
                    }
                    catch
                    {

                    }

                    try
                    {
                        comboBox16.Text = GetNameBykey(Form1denglu.main.Ledneirong1[21], "zhuji2");
                    }
                    catch
                    {

                    }
                    try
                    {
                        comboBox13.Text = GetNameBykey(Form1denglu.main.Ledneirong1[22], "zhuji2");
                    }
                    catch
                    {

                    }
                    // Entries 23 to 25 drive checkBox10, checkBox11 and checkBox12.
                    if (Form1denglu.main.Ledneirong1[23] == "1")
                    {
                        checkBox10.Checked = true;
                    }
                    else
                    {
                        checkBox10.Checked = false;
                    }
                    if (Form1denglu.main.Ledneirong1[24] == "1")
                    {
                        checkBox11.Checked = true;
                    }
                    else
                    {
                        checkBox11.Checked = false;
                    }
                    if (Form1denglu.main.Ledneirong1[25] == "1")
                    {
                        checkBox12.Checked = true;
                    }
                    else
                    {
                        checkBox12.Checked = false;
                    }
                }
            }
            catch
            {

            }
            // The second group uses the same index layout from Ledneirong2, restored only when
            // guigenamexiao contains a caret, and writes to a separate set of controls. This try
            // also encloses the default-filling checks that follow the restore. An exception
            // anywhere in the restore, such as a null guigenamexiao or a Ledneirong2 that is too
            // short, therefore skips every default, including those for the first group's boxes.
            try
            {
                if (Form1denglu.main.guigenamexiao.Contains("^"))
                {
                    // Entry 0 must be "11" for checkBox2. Entry 1 sets comboBox8 with the same
                    // line-count mapping, and entry 2 drives checkBox4.
                    if (Form1denglu.main.Ledneirong2[0] == "11")
                    {
                        checkBox2.Checked = true;
                    }
                    else
                    {
                        checkBox2.Checked = false;
                    }
                    if (Form1denglu.main.Ledneirong2[1] == "2")
                    {
                        comboBox8.Text = "两行LED屏";
                    }
                    else if (Form1denglu.main.Ledneirong2[1] == "3")
                    {
                        comboBox8.Text = "三行LED屏";
                    }
                    else if (Form1denglu.main.Ledneirong2[1] == "4")
                    {
                        comboBox8.Text = "四行LED屏";
                    }
                    else
                    {
                        comboBox8.Text = "一行LED屏";
                    }
                    if (Form1denglu.main.Ledneirong2[2] == "1")
                    {
                        checkBox4.Checked = true;
                    }
                    else
                    {
                        checkBox4.Checked = false;
                    }
                    // Entries 3 to 5 fill textBox4, textBox7 and textBox8, and entries 13 to 16
                    // fill textBox13, textBox12, textBox21 and textBox20.
                    textBox4.Text = Form1denglu.main.Ledneirong2[3];
                    textBox7.Text = Form1denglu.main.Ledneirong2[4];
                    textBox8.Text = Form1denglu.main.Ledneirong2[5];
                    textBox13.Text = Form1denglu.main.Ledneirong2[13];
                    textBox12.Text = Form1denglu.main.Ledneirong2[14];
                    textBox21.Text = Form1denglu.main.Ledneirong2[15];
                    textBox20.Text = Form1denglu.main.Ledneirong2[16];

                    // The fuji1 fields take textBox13 and textBox12 before the defaults are
                    // applied, so, as with zhuji1, they hold the raw stored values.
                    fuji1zhongche = textBox13.Text;
                    fuji1kongche = textBox12.Text;
                    try
                    {
                        // Entries 6 to 9 use the fuji1 tag and set comboBox10, comboBox6,
                        // comboBox4 and comboBox17 in that order.
                        comboBox10.Text = GetNameBykey(Form1denglu.main.Ledneirong2[6], "fuji1");
                    }
                    catch
                    {

                    }
                    try
                    {
                        comboBox6.Text = GetNameBykey(Form1denglu.main.Ledneirong2[7], "fuji1");
                    }
                    catch
                    {

                    }

                    try
                    {
                        comboBox4.Text = GetNameBykey(Form1denglu.main.Ledneirong2[8], "fuji1");
                    }
                    catch
                    {

                    }
                    try
                    {
                        comboBox17.Text = GetNameBykey(Form1denglu.main.Ledneirong2[9], "fuji1");
                    }
                    catch
                    {

                    }
                    // Entries 10 to 12 drive checkBox6, checkBox8 and checkBox13.
                    if (Form1denglu.main.Ledneirong2[10] == "1")
                    {
                        checkBox6.Checked = true;
                    }
                    else
                    {
                        checkBox6.Checked = false;
                    }
                    if (Form1denglu.main.Ledneirong2[11] == "1")
                    {
                        checkBox8.Checked = true;
                    }
                    else
                    {
                        checkBox8.Checked = false;
                    }
                    if (Form1denglu.main.Ledneirong2[12] == "1")
                    {
                        checkBox13.Checked = true;
                    }
                    else
                    {
                        checkBox13.Checked = false;
                    }


                    // Entry 17 sets comboBox22's line count with the same mapping, and entry 18
                    // fills textBox22.
                    if (Form1denglu.main.Ledneirong2[17] == "2")
                    {
                        comboBox22.Text = "两行LED屏";
                    }
                    else if (Form1denglu.main.Ledneirong2[17] == "3")
                    {
                        comboBox22.Text = "三行LED屏";
                    }
                    else if (Form1denglu.main.Ledneirong2[17] == "4")
                    {
                        comboBox22.Text = "四行LED屏";
                    }
                    else
                    {
                        comboBox22.Text = "一行LED屏";
                    }
                    textBox22.Text = Form1denglu.main.Ledneirong2[18];
                    // Entries 26 to 29 fill textBox26, textBox25, textBox24 and textBox23. The
                    // fuji2 fields then read textBox25 as kongche and textBox26 as zhongche. Entry
                    // 26 thus feeds fuji2zhongche and entry 27 feeds fuji2kongche, the same
                    // pairing the other three groups use.
                    textBox26.Text = Form1denglu.main.Ledneirong2[26];
                    textBox25.Text = Form1denglu.main.Ledneirong2[27];
                    textBox24.Text = Form1denglu.main.Ledneirong2[28];
                    textBox23.Text = Form1denglu.main.Ledneirong2[29];
                    fuji2kongche = textBox25.Text;
                    fuji2zhongche = textBox26.Text;

                    try
                    {
                        // Entries 19 to 22 use the fuji2 tag and set comboBox21, comboBox20,
                        // comboBox19 and comboBox18, the reverse of their numbering.
                        comboBox21.Text = GetNameBykey(Form1denglu.main.Ledneirong2[19], "fuji2");
                    }
                    catch
                    {

                    }
                    try
                    {
                        comboBox20.Text = GetNameBykey(Form1denglu.main.Ledneirong2[20], "fuji2");
                    }
                    catch
                    {

                    }

                    try
                    {
                        comboBox19.Text = GetNameBykey(Form1denglu.main.Ledneirong2[21], "fuji2");
                    }
                    catch
                    {

                    }
                    try
                    {
                        comboBox18.Text = GetNameBykey(Form1denglu.main.Ledneirong2[22], "fuji2");
                    }
                    catch
                    {

                    }
                    // Entries 23 to 25 drive checkBox16, checkBox15 and checkBox14.
                    if (Form1denglu.main.Ledneirong2[23] == "1")
                    {
                        checkBox16.Checked = true;
                    }
                    else
                    {
                        checkBox16.Checked = false;
                    }
                    if (Form1denglu.main.Ledneirong2[24] == "1")
                    {
                        checkBox15.Checked = true;
                    }
                    else
                    {
                        checkBox15.Checked = false;
                    }
                    if (Form1denglu.main.Ledneirong2[25] == "1")
                    {
                        checkBox14.Checked = true;
                    }
                    else
                    {
                        checkBox14.Checked = false;
                    }
                }
                // The defaults run whether or not either restore block ran, provided nothing
                // earlier in this try threw. A box counts as blank when it is empty or holds only
                // whitespace. textBox1, textBox6, textBox4 and textBox7 (entries 3 and 4 of each
                // group) get the same fixed default address. The boxes for entries 5 and 18 get no
                // default.
                if (textBox1.Text.Trim().Length == 0)
                {
                    textBox1.Text = "192.168.1.229";
                }
                if (textBox6.Text.Trim().Length == 0)
                {
                    textBox6.Text = "192.168.1.229";
                }

                if (textBox4.Text.Trim().Length == 0)
                {
                    textBox4.Text = "192.168.1.229";
                }
                if (textBox7.Text.Trim().Length == 0)
                {
                    textBox7.Text = "192.168.1.229";
                }
                // The loaded-vehicle (厂内重车) and empty-vehicle (厂内空车) texts are the defaults for
                // the four box pairs the zhuji and fuji fields were copied from. The fields are
                // not updated here, so after a blank stored value a field stays blank while its
                // box shows the default.
                if (textBox10.Text.Trim().Length == 0)
                {
                    textBox10.Text = "厂内重车";
                }
                if (textBox11.Text.Trim().Length == 0)
                {                    
                    textBox11.Text = "厂内空车";                   
                }
                // textBox18 and textBox17 are the zhuji2 pair.
                if (textBox18.Text.Trim().Length == 0)
                {
                    textBox18.Text = "厂内重车";
                }
                if (textBox17.Text.Trim().Length == 0)
                {
                    textBox17.Text = "厂内空车";
                }
                // textBox13 with textBox12 form the fuji1 pair, and textBox26 with textBox25 the
                // fuji2 pair. Their checks are interleaved, but each box is tested on its own, so
                // the order does not matter.
                if (textBox13.Text.Trim().Length == 0)
                {
                    textBox13.Text = "厂内重车";

                }
                if (textBox26.Text.Trim().Length == 0)
                {
                    textBox26.Text ="厂内重车";
                }
                if (textBox12.Text.Trim().Length == 0)
                {
                    textBox12.Text = "厂内空车";
                }
                if (textBox25.Text.Trim().Length == 0)
                {
                    textBox25.Text ="厂内空车";
                }
            }
            catch
            {
            }
        }
    }
}
