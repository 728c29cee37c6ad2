using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    [Collection("chuangkou")]
    public class ShezhiTests
    {
        // opens a settings screen from the 设置 menu; caozuo fills it in and presses save
        static List<string> Caidan(Form2main main, string caidan, Action<Form> caozuo)
        {
            return Chuangkou.Yunxing(() => Chuangkou.Ziduan<ToolStripMenuItem>(main, caidan).PerformClick(), caozuo);
        }

        static Form2main Chongqi()
        {
            Form1denglu denglu = Chuangkou.Dakai();
            Chuangkou.Yunxing(() => Chuangkou.Denglu(denglu, "管理员", "123"));
            return Form1denglu.main;
        }

        [Fact]
        public void RenamedFieldIsLoadedIntoTheMainWindow()
        {
            Form2main main = Chuangkou.Zhujiemian();
            List<string> kanjian = Caidan(main, "zongheshezhiToolStripMenuItem", f =>
            {
                Chuangkou.Ziduan<TextBox>(f, "textBox3").Text = "货物";
                Chuangkou.Ziduan<TextBox>(f, "textBox2").Text = "车牌";
                Chuangkou.Ziduan<Button>(f, "button1").PerformClick();
            });
            Assert.Contains(kanjian, k => k.Contains("保存成功！"));
            Assert.Equal("货物", main.pinmingname);
            main = Chongqi();
            Assert.Equal("货物", main.pinmingname);
            Assert.Equal("车牌", main.chehaoname);
            Assert.Equal("单位", main.danweiname);
        }

        [Fact]
        public void NameOfAFeeItemIsRefusedWithTheCodesMessage()
        {
            Form2main main = Chuangkou.Zhujiemian();
            List<string> kanjian = Caidan(main, "zongheshezhiToolStripMenuItem", f =>
            {
                Chuangkou.Ziduan<TextBox>(f, "textBox3").Text = main.yunfeiname;
                Chuangkou.Ziduan<Button>(f, "button1").PerformClick();
            });
            Assert.Contains(kanjian, k => k.Contains(" 保存失败！名称重复！") && k.Contains("[运费] 这个名称！ 在高级设置--收费功能里 已经用过了！"));
            Assert.Equal("品名", main.pinmingname);
            Assert.Equal("品名", AccessHelper.ExecuteScalar(main.SQL, "select pinmingname from Gongsi").ToString());
        }

        [Fact]
        public void DuplicateNameRuleRefusesEveryClash()
        {
            Form2main main = Chuangkou.Zhujiemian();
            Zongheshezhi zh = new Zongheshezhi();
            Chuangkou.Diaoyong(zh, "Zongheshezhi_Load", zh, EventArgs.Empty);
            bool jieguo = true;
            Assert.Empty(Chuangkou.Yunxing(() => jieguo = (bool)Chuangkou.Diaoyong(zh, "panduanchongming")));
            Assert.True(jieguo);
            // two boxes with one name: refused without a message
            Chuangkou.Ziduan<TextBox>(zh, "textBox4").Text = "品名";
            Assert.Empty(Chuangkou.Yunxing(() => jieguo = (bool)Chuangkou.Diaoyong(zh, "panduanchongming")));
            Assert.False(jieguo);
            // the reserved word
            Chuangkou.Ziduan<TextBox>(zh, "textBox4").Text = "应付款";
            Assert.Contains(Chuangkou.Yunxing(() => jieguo = (bool)Chuangkou.Diaoyong(zh, "panduanchongming")), k => k.Contains("此名称为软件扣货款 保留字段"));
            Assert.False(jieguo);
            // the second deduction's name
            Chuangkou.Ziduan<TextBox>(zh, "textBox4").Text = "单位";
            Chuangkou.Ziduan<TextBox>(zh, "textBox22").Text = main.lingkou2name;
            Assert.Contains(Chuangkou.Yunxing(() => jieguo = (bool)Chuangkou.Diaoyong(zh, "panduanchongming")), k => k.Contains("[扣重] 这个名称！ 在高级设置--另扣设置里"));
            Assert.False(jieguo);
        }

        [Fact]
        public void PricingModeIsSavedAndLoadedAfterRestart()
        {
            Form2main main = Chuangkou.Zhujiemian();
            List<string> kanjian = Caidan(main, "shoufeishezhiToolStripMenuItem", f =>
            {
                Chuangkou.Ziduan<CheckBox>(f, "checkBox21").Checked = true;
                Chuangkou.Ziduan<RadioButton>(f, "radioButton4").Checked = true;
                Chuangkou.Ziduan<RadioButton>(f, "radioButton2").Checked = true;
                Chuangkou.Ziduan<ToolStripButton>(f, "toolStripButton1").PerformClick();
            });
            Assert.Contains(kanjian, k => k.Contains("保存成功！启用单价金额收费模式1"));
            main = Chongqi();
            Assert.Equal("0", main.zhijiedanjia);
            Assert.Equal("1", main.qiyongdanjia);
            Assert.Equal("1", main.danjiajin);
            Assert.Equal("吨", main.kgdunshoufei);
            Duiwaishoufei dw = new Duiwaishoufei();
            Chuangkou.Diaoyong(dw, "Duiwaishoufei_Load", dw, EventArgs.Empty);
            Assert.True(Chuangkou.Ziduan<RadioButton>(dw, "radioButton4").Checked);
            Assert.True(Chuangkou.Ziduan<CheckBox>(dw, "checkBox21").Checked);
        }

        [Fact]
        public void TierWeightSmallerThanThePreviousTierIsRefused()
        {
            Form2main main = Chuangkou.Zhujiemian();
            List<string> kanjian = Caidan(main, "shoufeishezhiToolStripMenuItem", f =>
            {
                Chuangkou.Ziduan<CheckBox>(f, "checkBox18").Checked = true;
                Chuangkou.Ziduan<TextBox>(f, "textBox66").Text = "10";
                Chuangkou.Ziduan<TextBox>(f, "textBox68").Text = "5";
                Chuangkou.Ziduan<TextBox>(f, "textBox63").Text = "8";
                Chuangkou.Ziduan<TextBox>(f, "textBox65").Text = "7";
                Chuangkou.Ziduan<ToolStripButton>(f, "toolStripButton1").PerformClick();
            });
            Assert.Contains(kanjian, k => k.Contains("请检查分段二的重量比分段一　还要小？？"));
            Assert.Equal("0", main.kaiqishoufei);
            Assert.Equal("0", AccessHelper.ExecuteScalar(main.SQL, "select kaiqishoufei from Gongsi").ToString());
        }

        [Fact]
        public void TicketLayoutAndPrinterAreSavedAndLoaded()
        {
            Form2main main = Chuangkou.Zhujiemian();
            string dayinji = "";
            List<string> kanjian = Caidan(main, "bangdanshezhiToolStripMenuItem", f =>
            {
                Chuangkou.Ziduan<ComboBox>(f, "comboBox2").SelectedItem = "xp02";
                ComboBox cb = Chuangkou.Ziduan<ComboBox>(f, "comboBox3");
                cb.SelectedIndex = cb.Items.Count - 1;
                dayinji = cb.Text;
                Chuangkou.Ziduan<Button>(f, "button1").PerformClick();
            });
            Assert.Contains(kanjian, k => k.Contains("保存成功！"));
            Assert.Equal("xp02", main.xpbangdan);
            main = Chongqi();
            Assert.Equal("xp02", main.xpbangdan);
            Assert.Equal(dayinji, main.dayinji1);
            Assert.Equal("不使用自定义磅单", main.bangdangeshi);
        }

        [Fact]
        public void HelpOpensWithTheManualsBesideTheProgram()
        {
            Form2main main = Chuangkou.Zhujiemian();
            List<string> kanjian = Chuangkou.Yunxing(() => Chuangkou.Ziduan<ToolStripMenuItem>(main, "ruanjianbangzhuToolStripMenuItem").PerformClick(),
                f => Chuangkou.Ziduan<Button>(f, "button4").PerformClick());
            Assert.Contains(kanjian, k => k.StartsWith("Bangzhu|"));
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help", "软件说明文档Word版.doc")));
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help", "help.CHM")));
        }
    }
}
