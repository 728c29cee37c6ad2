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
        // the screen as its menu entry opens it, loaded
        static T Dakai<T>(Form2main main, string caidan, T f) where T : Form
        {
            Assert.Contains(Chuangkou.Yunxing(() => Chuangkou.Ziduan<ToolStripMenuItem>(main, caidan).PerformClick()), k => k.StartsWith(typeof(T).Name + "|"));
            Chuangkou.Diaoyong(f, typeof(T).Name + "_Load", f, EventArgs.Empty);
            return f;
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
            Zongheshezhi f = Dakai(main, "zongheshezhiToolStripMenuItem", new Zongheshezhi());
            Chuangkou.Ziduan<TextBox>(f, "textBox3").Text = "货物";
            Chuangkou.Ziduan<TextBox>(f, "textBox2").Text = "车牌";
            List<string> kanjian = Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "button1_Click", f, EventArgs.Empty));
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
            Zongheshezhi f = new Zongheshezhi();
            Chuangkou.Diaoyong(f, "Zongheshezhi_Load", f, EventArgs.Empty);
            Chuangkou.Ziduan<TextBox>(f, "textBox3").Text = main.yunfeiname;
            List<string> kanjian = Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "button1_Click", f, EventArgs.Empty));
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
            // the reserved word in 品名's box, and 备注2's box against the fee names
            Chuangkou.Ziduan<TextBox>(zh, "textBox22").Text = "扣重二";
            string pinming = Chuangkou.Ziduan<TextBox>(zh, "textBox3").Text;
            Chuangkou.Ziduan<TextBox>(zh, "textBox3").Text = "应付款";
            Assert.Contains(Chuangkou.Yunxing(() => jieguo = (bool)Chuangkou.Diaoyong(zh, "panduanchongming")), k => k.Contains("此名称为软件扣货款 保留字段"));
            Assert.False(jieguo);
            Chuangkou.Ziduan<TextBox>(zh, "textBox3").Text = pinming;
            string bei2 = Chuangkou.Ziduan<TextBox>(zh, "textBox13").Text;
            Chuangkou.Ziduan<TextBox>(zh, "textBox13").Text = main.yunfeiname;
            Assert.Contains(Chuangkou.Yunxing(() => jieguo = (bool)Chuangkou.Diaoyong(zh, "panduanchongming")), k => k.Contains("[" + main.yunfeiname + "] 这个名称！"));
            Assert.False(jieguo);
            // 回单's box against the fee names
            Chuangkou.Ziduan<TextBox>(zh, "textBox13").Text = bei2;
            Chuangkou.Ziduan<TextBox>(zh, "textBox29").Text = main.koukuanname;
            Assert.Contains(Chuangkou.Yunxing(() => jieguo = (bool)Chuangkou.Diaoyong(zh, "panduanchongming")), k => k.Contains("[" + main.koukuanname + "] 这个名称！"));
            Assert.False(jieguo);
        }

        [Fact]
        public void PricingModeIsSavedAndLoadedAfterRestart()
        {
            Form2main main = Chuangkou.Zhujiemian();
            Duiwaishoufei f = Dakai(main, "shoufeishezhiToolStripMenuItem", new Duiwaishoufei());
            Chuangkou.Ziduan<CheckBox>(f, "checkBox21").Checked = true;
            Chuangkou.Ziduan<RadioButton>(f, "radioButton5").Checked = true;
            Chuangkou.Ziduan<RadioButton>(f, "radioButton2").Checked = true;
            List<string> kanjian = Chuangkou.Yunxing(() => Chuangkou.Ziduan<ToolStripButton>(f, "toolStripButton1").PerformClick());
            Assert.Contains(kanjian, k => k.Contains("保存成功！启用单价金额收费模式1"));
            main = Chongqi();
            Assert.Equal("2", main.zhijiedanjia);
            Assert.Equal("1", main.qiyongdanjia);
            Assert.Equal("1", main.danjiajin);
            Assert.Equal("吨", main.kgdunshoufei);
            Duiwaishoufei dw = new Duiwaishoufei();
            Chuangkou.Diaoyong(dw, "Duiwaishoufei_Load", dw, EventArgs.Empty);
            Assert.True(Chuangkou.Ziduan<RadioButton>(dw, "radioButton5").Checked);
            Assert.True(Chuangkou.Ziduan<CheckBox>(dw, "checkBox21").Checked);
        }

        [Fact]
        public void TierWeightSmallerThanThePreviousTierIsRefused()
        {
            Form2main main = Chuangkou.Zhujiemian();
            Duiwaishoufei f = new Duiwaishoufei();
            Chuangkou.Diaoyong(f, "Duiwaishoufei_Load", f, EventArgs.Empty);
            Chuangkou.Ziduan<CheckBox>(f, "checkBox18").Checked = true;
            Chuangkou.Ziduan<TextBox>(f, "textBox66").Text = "10";
            Chuangkou.Ziduan<TextBox>(f, "textBox68").Text = "5";
            Chuangkou.Ziduan<TextBox>(f, "textBox63").Text = "8";
            Chuangkou.Ziduan<TextBox>(f, "textBox65").Text = "7";
            List<string> kanjian = Chuangkou.Yunxing(() => Chuangkou.Ziduan<ToolStripButton>(f, "toolStripButton1").PerformClick());
            Assert.Contains(kanjian, k => k.Contains("请检查分段二的重量比分段一　还要小？？"));
            Assert.Equal("0", main.kaiqishoufei);
            Assert.Equal("0", AccessHelper.ExecuteScalar(main.SQL, "select kaiqishoufei from Gongsi").ToString());
        }

        [Fact]
        public void TicketLayoutAndPrinterAreSavedAndLoaded()
        {
            Form2main main = Chuangkou.Zhujiemian();
            Bangdan f = Dakai(main, "bangdanshezhiToolStripMenuItem", new Bangdan(""));
            Chuangkou.Ziduan<ComboBox>(f, "comboBox2").SelectedItem = "xp02";
            ComboBox cb = Chuangkou.Ziduan<ComboBox>(f, "comboBox3");
            cb.SelectedIndex = cb.Items.Count - 1;
            string dayinji = cb.Text;
            List<string> kanjian = Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "button1_Click", f, EventArgs.Empty));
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
            Bangzhu f = Dakai(main, "ruanjianbangzhuToolStripMenuItem", new Bangzhu());
            Assert.Empty(Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "button4_Click", f, EventArgs.Empty)));
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help", "软件说明文档Word版.doc")));
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help", "help.CHM")));
        }
    }
}
