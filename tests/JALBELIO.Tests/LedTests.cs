/*
 * Drives the LED settings form without showing it: Dakai builds the form and runs its load
 * handler, C reads a control field by name, and Baocun clicks save and returns the strings that
 * run produced. Each test gets the main form from Chuangkou.Zhujiemian, sets controls, calls
 * handlers by their names, and then checks one of these: the form's labels, the main form's
 * Ledneirong1 and Ledneirong2 arrays, the guigenamenei column of jinchuhuo, or the lines a send
 * writes under Ledsdk.Mulu. Reopening the form after a save checks that loading reads back what
 * saving wrote. The shared xUnit collection keeps these tests from running in parallel with the
 * other tests in it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    /// <summary>
    /// The LED screen: contents saved for the weighing screens, test sends to the controller
    /// stand-in (stubs/Ledsdk: each board address is a file under LED\ beside the program).
    /// </summary>
    [Collection("chuangkou")]
    public class LedTests
    {
        /// <summary>
        /// The load handler is called directly because the form is never shown, and the tests that
        /// read default control values depend on it having run.
        /// </summary>
        static LED Dakai()
        {
            LED led = new LED();
            Chuangkou.Diaoyong(led, "LED_Load", led, EventArgs.Empty);
            return led;
        }

        /// <summary>
        /// The type argument must match the declared type of the named field.
        /// </summary>
        static T C<T>(LED led, string name)
        {
            return Chuangkou.Ziduan<T>(led, name);
        }

        static string[] Baocun(LED led)
        {
            // ToArray fixes the collected strings so they can still be searched after the using
            // block disposes the form.
            return Chuangkou.Yunxing(() => Chuangkou.Diaoyong(led, "toolStripButton1_Click", led, EventArgs.Empty)).ToArray();
        }

        [Fact]
        public void Zhuji1_zhongche_neirong_baocun()
        {
            Form2main main = Chuangkou.Zhujiemian();
            // The menu handler is run only to check that it yields an entry with this prefix; the
            // form under test is then built separately by Dakai.
            Assert.Contains(Chuangkou.Yunxing(() => Chuangkou.Diaoyong(main, "ledToolStripMenuItem_Click", main, EventArgs.Empty)),
                k => k.StartsWith("LED|LED显示屏设置"));
            string[] kanjian;
            using (LED led = Dakai())
            {
                C<CheckBox>(led, "checkBox1").Checked = true;
                C<ComboBox>(led, "comboBox1").Text = "两行LED屏";
                C<ComboBox>(led, "comboBox3").Text = main.chehaoname;
                // The second line takes whatever textBox10 holds, which the assertions below show
                // to be 厂内重车.
                C<ComboBox>(led, "comboBox5").Text = C<TextBox>(led, "textBox10").Text;
                kanjian = Baocun(led);
            }
            Assert.Contains(kanjian, k => k.Contains("保存成功"));
            // Only this prefix of the saved record is compared; the rest is checked through
            // Ledneirong1.
            Assert.StartsWith("11^2^0^192.168.1.229^", AccessHelper.ExecuteScalar(main.SQL, "select guigenamenei from jinchuhuo").ToString());
            // Contents are stored as short codes, not display text: the plate choice becomes ch,
            // the second line's choice md, and unused lines stay empty.
            Assert.Equal(new[] { "ch", "md", "", "" }, main.Ledneirong1.Skip(6).Take(4));
            Assert.Equal("厂内重车", main.Ledneirong1[13]);

            // A fresh form has to show the choices just saved, including the plate label taken
            // from main.chehaoname.
            using (LED led = Dakai())
            {
                Assert.Equal("两行LED屏", C<ComboBox>(led, "comboBox1").Text);
                Assert.Equal("车号", C<ComboBox>(led, "comboBox3").Text);
                Assert.Equal("厂内重车", C<ComboBox>(led, "comboBox5").Text);
                Assert.Equal("第二行:显示厂区内所有厂内重车数量！", C<Label>(led, "label4").Text);
                Assert.False(C<Button>(led, "button6").Enabled);
            }
        }

        [Fact]
        public void Ceshi_fasong_dao_shuchu()
        {
            Chuangkou.Zhujiemian();
            string wenjian = Path.Combine(Ledsdk.Mulu, "127.0.0.1_5005.txt");
            // Deleting first means the lines read back come only from this test.
            File.Delete(wenjian);
            using (LED led = Dakai())
            {
                C<TextBox>(led, "textBox1").Text = "127.0.0.1";
                C<TextBox>(led, "textBox9").Text = "5005";
                C<ComboBox>(led, "comboBox3").Text = "车号";
                Chuangkou.Diaoyong(led, "button3_Click", led, EventArgs.Empty);
                Assert.Equal("主机第一路已发送！", C<Label>(led, "label15").Text);
                // The second line of the file comes from button4 and is a sound command with a
                // weight text.
                Chuangkou.Diaoyong(led, "button4_Click", led, EventArgs.Empty);
            }
            string[] hang = File.ReadAllLines(wenjian);
            // EndsWith is used because each written line starts with a prefix that is not
            // compared.
            Assert.EndsWith("text line=0 mode=0 size=4 width=3 车号.", hang[0]);
            Assert.EndsWith("sound 重量:12.75吨", hang[1]);
        }

        [Fact]
        public void Duankou_kong_fasong_shibai()
        {
            Chuangkou.Zhujiemian();
            using (LED led = Dakai())
            {
                // With the port empty the send fails, and label15 reports the failure.
                C<TextBox>(led, "textBox9").Text = "";
                C<ComboBox>(led, "comboBox3").Text = "车号";
                Chuangkou.Diaoyong(led, "button3_Click", led, EventArgs.Empty);
                Assert.Equal("主机第一路发送失败！！", C<Label>(led, "label15").Text);
            }
        }

        // which contents a line offers, in what order: names first, fees and weights when charging,
        // the two-step forms only on the main boards, static text last, then the loaded/empty counts
        [Fact]
        public void Neirong_liebiao_cixu()
        {
            Form2main main = Chuangkou.Zhujiemian();
            // Both switches are set before Dakai, because the item lists are compared right after
            // loading.
            main.qiyongdanjia = "1";
            main.qiyongbei1 = "1";
            using (LED led = Dakai())
            {
                Assert.Equal(new[] { "车号", "品名", "单位", "规格", "单价", "磅费", "毛重", "皮重", "净重", "先显重量后显金额", "先显车号后显金额",
                    "先显车号后显重量", "备注1", "静态文本", "厂内重车", "厂内空车" }, C<ComboBox>(led, "comboBox3").Items.Cast<string>());
                Assert.Equal(new[] { "车号", "品名", "单位", "规格", "单价", "磅费", "毛重", "皮重", "净重", "备注1", "静态文本", "厂内重车", "厂内空车" },
                    C<ComboBox>(led, "comboBox10").Items.Cast<string>());
            }
        }

        // the saved layout: 30 items each, main boards in guigenamenei, secondary boards in guigenamexiao
        [Fact]
        public void Baocun_xiang_cixu()
        {
            Form2main main = Chuangkou.Zhujiemian();
            using (LED led = Dakai())
            {
                // Input traced into the result below: index 1 holds 4 for 四行LED屏, index 5 holds
                // port 5001, and indexes 8 and 9 hold cz and jt for the comboBox7 and comboBox12
                // choices.
                C<CheckBox>(led, "checkBox3").Checked = true;
                C<ComboBox>(led, "comboBox1").Text = "四行LED屏";
                C<TextBox>(led, "textBox9").Text = "5001";
                C<ComboBox>(led, "comboBox7").Text = "先显车号后显重量";
                C<ComboBox>(led, "comboBox12").Text = "静态文本";
                C<CheckBox>(led, "checkBox7").Checked = true;
                // For the second main board, index 17 holds 3 for 三行LED屏, index 18 holds port
                // 5002, index 19 holds zdy1 for textBox16's text, and the last item holds 慢行 from
                // textBox15.
                C<ComboBox>(led, "comboBox11").Text = "三行LED屏";
                C<TextBox>(led, "textBox19").Text = "5002";
                C<ComboBox>(led, "comboBox14").Text = C<TextBox>(led, "textBox16").Text;
                C<CheckBox>(led, "checkBox12").Checked = true;
                C<TextBox>(led, "textBox15").Text = "慢行";
                // On the secondary boards, port 6001 goes to index 5. The unit and spec names are
                // stored as dw and guige, and textBox25's choice as pd at index 22.
                C<TextBox>(led, "textBox8").Text = "6001";
                C<ComboBox>(led, "comboBox10").Text = main.danweiname;
                C<ComboBox>(led, "comboBox17").Text = main.guigename;
                C<ComboBox>(led, "comboBox18").Text = C<TextBox>(led, "textBox25").Text;
                C<CheckBox>(led, "checkBox14").Checked = true;
                Baocun(led);
            }
            Assert.Equal(new[] { "0", "4", "1", "192.168.1.229", "192.168.1.229", "5001", "", "", "cz", "jt", "0", "1", "0",
                "厂内重车", "厂内空车", "欢迎光临", "一路平安", "3", "5002", "zdy1", "", "", "", "0", "0", "1",
                "厂内重车", "厂内空车", "欢迎光临", "慢行" }, main.Ledneirong1);
            Assert.Equal(new[] { "0", "1", "0", "192.168.1.229", "192.168.1.229", "6001", "dw", "", "", "guige", "0", "0", "0",
                "厂内重车", "厂内空车", "欢迎光临", "一路平安", "1", "", "", "", "", "pd", "0", "0", "1",
                "厂内重车", "厂内空车", "欢迎光临", "一路平安" }, main.Ledneirong2);
        }

        [Fact]
        public void Mingcheng_chongfu_bu_baocun()
        {
            Form2main main = Chuangkou.Zhujiemian();
            using (LED led = Dakai())
            {
                // Copying textBox14 into textBox2 gives two entries the same name, so the save is
                // refused.
                C<TextBox>(led, "textBox2").Text = C<TextBox>(led, "textBox14").Text;
                C<ComboBox>(led, "comboBox3").Text = main.chehaoname;
                Assert.Contains(Baocun(led), k => k.Contains("名称有重复"));
            }
            // The column is still an empty string, which shows that a refused save writes nothing.
            Assert.Equal("", AccessHelper.ExecuteScalar(main.SQL, "select guigenamenei from jinchuhuo").ToString());
        }

        [Fact]
        public void Jine_daxie()
        {
            // For 18000.5 the result gives 18000 yuan and 5 jiao in capital numerals. Zero gives
            // 零元整, and empty input gives an empty string rather than an exception.
            Assert.Equal("壹萬捌仟元伍角", JinDaxie.ConvertSum("18000.5"));
            Assert.Equal("零元整", JinDaxie.ConvertSum("0"));
            Assert.Equal("", JinDaxie.ConvertSum(""));
        }
    }
}
