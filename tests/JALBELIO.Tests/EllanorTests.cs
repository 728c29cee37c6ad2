using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    /// <summary>
    /// The weighing screen Ellanor: weigh a truck in (gross) and out (tare) with the indicator
    /// stand-in on a pty, the checks that refuse a weighing, and the rules the save rests on.
    /// </summary>
    [Collection("chuangkou")]
    public class EllanorTests
    {
        const string Yaohua = "耀华XK3190A12E A27E系列";

        sealed class Yibiao : IDisposable
        {
            public readonly string Duankou = Path.Combine(Path.GetTempPath(), "ttyV" + Guid.NewGuid().ToString("N"));
            readonly Process socat, jiaoben;

            public Yibiao(int zhongliang)
            {
                socat = Process.Start("socat", "pty,raw,echo=0,link=" + Duankou + " pty,raw,echo=0,link=" + Duankou + "b");
                Dengdai(() => File.Exists(Duankou + "b"));
                string mulu = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(mulu, "stubs", "Indicator", "yibiao.py")))
                {
                    mulu = Path.GetDirectoryName(mulu.TrimEnd('/'));
                }
                jiaoben = Process.Start("python3", Path.Combine(mulu, "stubs", "Indicator", "yibiao.py") + " " + Duankou + "b yaohua " + zhongliang);
            }

            public void Dispose()
            {
                try { jiaoben.Kill(); } catch { }
                try { socat.Kill(); socat.WaitForExit(2000); } catch { }
                File.Delete(Duankou);
                File.Delete(Duankou + "b");
            }
        }

        static bool Dengdai(Func<bool> tiaojian, int miao = 5)
        {
            DateTime dao = DateTime.Now.AddSeconds(miao);
            while (!tiaojian() && DateTime.Now < dao)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            return tiaojian();
        }

        //秤上放 zhongliang：主窗体的 1 号秤接到一个新的仪表替身
        static Yibiao Shangcheng(int zhongliang)
        {
            Yibiao yibiao = new Yibiao(zhongliang);
            Form2main main = Form1denglu.main;
            main.coms = yibiao.Duankou;
            main.yibiaoname = Yaohua;
            main.dakaiyibiao();
            Assert.True(Dengdai(() => main.getshuju() == zhongliang.ToString()));
            //两次读数一样：重量稳定
            Chuangkou.Diaoyong(main, "timer1_Tick", main, EventArgs.Empty);
            Chuangkou.Diaoyong(main, "timer1_Tick", main, EventArgs.Empty);
            return yibiao;
        }

        static Ellanor Dakai(string maopi)
        {
            Ellanor cz = new Ellanor(Form1denglu.main.name, maopi);
            Chuangkou.Diaoyong(cz, "Ellanor_Load", cz, EventArgs.Empty);
            return cz;
        }

        //输入车号回车(有 danwei 时再填单位)，确定，保存；返回弹出的窗口
        static List<string> Guobang(Ellanor cz, string chehao, bool baocun = true, string danwei = null, Action<Form> caozuo = null)
        {
            Chuangkou.Ziduan<ComboBox>(cz, "chehaoBox").Text = chehao.Substring(0, 1);
            Chuangkou.Ziduan<TextBox>(cz, "textBox3").Text = chehao.Substring(1);
            return Chuangkou.Yunxing(() =>
            {
                Chuangkou.Diaoyong(cz, "textBox3_KeyDown", cz, new KeyEventArgs(Keys.Enter));
                if (danwei != null)
                {
                    Chuangkou.Ziduan<ComboBox>(cz, "comboBox3").Text = danwei;
                }
                Chuangkou.Diaoyong(cz, "button4_Click", cz, EventArgs.Empty);
                if (baocun && Chuangkou.Ziduan<Button>(cz, "button5").Enabled)
                {
                    Chuangkou.Diaoyong(cz, "button5_Click", cz, EventArgs.Empty);
                }
            }, caozuo);
        }

        static DataTable Jilu()
        {
            return AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select chehao,maozhong,pizhong,jingzhong,wancheng,feiyong,liushuihao from chengzhong");
        }

        static string Wenzi(Ellanor cz, string kongjian)
        {
            return Chuangkou.Ziduan<Control>(cz, kongjian).Text;
        }

        //收费设置：净重按吨每吨 5 元
        static void Shoufei()
        {
            Form2main main = Form1denglu.main;
            main.kaiqishoufei = "1";
            main.bilishoufei = 5;
            main.kgdunshoufei = "吨";
            main.jingzhongshoufei = "1";
        }

        [Fact]
        public void TruckWeighsInWaitingForTareWithSnapshot()
        {
            Form2main main = Chuangkou.Zhujiemian();
            string tupian = Path.Combine(Path.GetTempPath(), "ellanortp" + Guid.NewGuid().ToString("N"));
            main.shipin = "1";
            main.yingpanip = "127.0.0.1";
            main.tongdao1 = 1;
            main.tupianduanfile = tupian;
            using (Shangcheng(30000))
            {
                Ellanor cz = Dakai("mz");
                Guobang(cz, "鲁A12345");
                DataTable dt = Jilu();
                Assert.Equal(1, dt.Rows.Count);
                Assert.Equal("鲁A12345", dt.Rows[0]["chehao"].ToString());
                Assert.Equal(30000.0, Convert.ToDouble(dt.Rows[0]["maozhong"]));
                Assert.Equal("0", dt.Rows[0]["wancheng"].ToString());
                string liushuihao = dt.Rows[0]["liushuihao"].ToString();
                Assert.True(File.Exists(Path.Combine(tupian, "zhuapai", liushuihao.Substring(0, 10), liushuihao + "mao1.JPG")));
                Assert.False(Chuangkou.Ziduan<Button>(cz, "button5").Enabled);
                Assert.True(Chuangkou.Ziduan<Button>(cz, "button6").Enabled);
                main.guanbiyibiao();
            }
            Directory.Delete(tupian, true);
        }

        [Fact]
        public void TruckWeighsOutCompleteWithNetAndFeeThenTheTicketShows()
        {
            Form2main main = Chuangkou.Zhujiemian();
            Shoufei();
            //单位名里有单引号
            using (Shangcheng(30000))
            {
                Guobang(Dakai("mz"), "鲁A12345", danwei: "王'记");
            }
            using (Shangcheng(12000))
            {
                Ellanor cz = Dakai("pz");
                Guobang(cz, "鲁A12345", false, "王'记");
                //其他费留空：按 0 保存
                Chuangkou.Ziduan<TextBox>(cz, "textBox46").Text = "";
                Chuangkou.Yunxing(() => Chuangkou.Diaoyong(cz, "button5_Click", cz, EventArgs.Empty));
                DataTable dt = Jilu();
                Assert.Equal(1, dt.Rows.Count);
                Assert.Equal("1", dt.Rows[0]["wancheng"].ToString());
                Assert.Equal(12000.0, Convert.ToDouble(dt.Rows[0]["pizhong"]));
                Assert.Equal(18000.0, Convert.ToDouble(dt.Rows[0]["jingzhong"]));
                Assert.Equal(90.0, Convert.ToDouble(dt.Rows[0]["feiyong"]));
                Assert.Equal("王'记", AccessHelper.ExecuteScalar(main.SQL, "select danwei from chengzhong").ToString());
                DataTable emp = AccessHelper.ExecuteDataTable(main.strDSNbendi, "select jingzhong,feiyong,jinedaxie from emp");
                Assert.Equal("18000", emp.Rows[0]["jingzhong"].ToString());
                Assert.Equal("玖拾元整", emp.Rows[0]["jinedaxie"].ToString());
                List<string> kanjian = Chuangkou.Yunxing(() => Chuangkou.Diaoyong(cz, "button6_Click", cz, EventArgs.Empty));
                Assert.Contains(kanjian, k => k.StartsWith("MaopiView2|") && k.Contains(dt.Rows[0]["liushuihao"].ToString()));
                main.guanbiyibiao();
            }
        }

        [Fact]
        public void TheAutomaticPrintAfterAGrossShowsThisTruck()
        {
            Form2main main = Chuangkou.Zhujiemian();
            Assert.Equal("1", main.zidongdayin);
            using (Shangcheng(30000))
            {
                string yulanshi = null;
                Guobang(Dakai("mz"), "鲁B22222", caozuo: f =>
                {
                    if (f is MaopiView2)
                    {
                        yulanshi = AccessHelper.ExecuteScalar(main.strDSNbendi, "select chehao from emp").ToString();
                    }
                });
                Assert.Equal("鲁B22222", yulanshi);
                main.guanbiyibiao();
            }
        }

        //预存款：张三存 1000 元、余额提醒 950；出场保存后余额减去磅费，预存提示(bei7namenei "1")给出原余额、本次、余额
        [Fact]
        public void PrepaidCustomerPaysTheFeeFromTheBalanceAndIsWarnedBelowTheLevel()
        {
            Form2main main = Chuangkou.Zhujiemian();
            Shoufei();
            main.qiyongyucunkuan = "1";
            main.bei7namenei = "1";
            Zengjiayucunkuan.cunru("张三", "默认", 1000, 0, "950", null, "");
            using (Shangcheng(30000))
            {
                Guobang(Dakai("mz"), "鲁A12345");
            }
            string tixing = null;
            List<string> kanjian;
            using (Shangcheng(12000))
            {
                kanjian = Guobang(Dakai("pz"), "鲁A12345", danwei: "张三", caozuo: f => { if (f is Tishi) tixing = Chuangkou.Ziduan<Label>(f, "label4").Text; });
                main.guanbiyibiao();
            }
            Assert.Equal(910.0, Convert.ToDouble(AccessHelper.ExecuteScalar(main.SQL, "select yukuan from danwei where danweiname='张三'")));
            // the running deposit holds the same balance (预存款管理 shows it, a void refunds onto it)
            Assert.Equal(910.0, Convert.ToDouble(AccessHelper.ExecuteScalar(main.SQL, "select yukuan from yucunkuan where danwei='张三' and biaozhi='正在执行'")));
            Assert.Contains(kanjian, k => k.StartsWith("Tishi|") && k.Contains("|1000|90|910|"));
            Assert.Equal("余额不足 950 元，请及时充值！", tixing);
        }

        [Fact]
        public void GrossAboveThePlatesLimitOpensTheOverloadDialogAndIsCappedWhenSetTo3()
        {
            Form2main main = Chuangkou.Zhujiemian("update jinchuhuo set qiyongchaoxian='1',chaoxianbaocun='3'",
                "insert into chaoxianxinxi(chehao,shangxian) values('鲁A12345',25)");
            using (Shangcheng(30000))
            {
                List<string> kanjian = Guobang(Dakai("mz"), "鲁A12345", caozuo: f =>
                {
                    if (f is Chaoxianle)
                    {
                        Chuangkou.Ziduan<Button>(f, "button1").PerformClick();
                    }
                });
                Assert.Contains(kanjian, k => k.StartsWith("Chaoxianle|") && k.Contains("25000"));
                Guobang(Dakai("mz"), "鲁B54321");
                main.guanbiyibiao();
            }
            DataTable dt = Jilu();
            Assert.Equal(25000.0, Convert.ToDouble(dt.Select("chehao='鲁A12345'")[0]["maozhong"]));
            Assert.Equal(30000.0, Convert.ToDouble(dt.Select("chehao='鲁B54321'")[0]["maozhong"]));
        }

        [Fact]
        public void TheSecondDeductionIsTakenOffTheSettledWeightAndSaved()
        {
            Form2main main = Chuangkou.Zhujiemian("update Gongsi set qiyonglingkou='1',qiyongkou2='1'", "update jinchuhuo set wulianxiao='重量'");
            using (Shangcheng(30000))
            {
                Guobang(Dakai("mz"), "鲁A12345");
            }
            using (Shangcheng(12000))
            {
                Ellanor cz = Dakai("pz");
                Chuangkou.Ziduan<ComboBox>(cz, "chehaoBox").Text = "鲁";
                Chuangkou.Ziduan<TextBox>(cz, "textBox3").Text = "A12345";
                Chuangkou.Yunxing(() =>
                {
                    Chuangkou.Diaoyong(cz, "textBox3_KeyDown", cz, new KeyEventArgs(Keys.Enter));
                    Chuangkou.Ziduan<TextBox>(cz, "textBox2").Text = "500";
                    Chuangkou.Diaoyong(cz, "button4_Click", cz, EventArgs.Empty);
                    Chuangkou.Diaoyong(cz, "button5_Click", cz, EventArgs.Empty);
                });
                main.guanbiyibiao();
            }
            DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select wancheng,shizhong,lingkou2 from chengzhong");
            Assert.Equal("1", dt.Rows[0]["wancheng"].ToString());
            Assert.Equal(17500.0, Convert.ToDouble(dt.Rows[0]["shizhong"]));
            Assert.Equal(500.0, Convert.ToDouble(dt.Rows[0]["lingkou2"]));
        }

        [Fact]
        public void AGrossThatCannotBeStoredIsReported()
        {
            Form2main main = Chuangkou.Zhujiemian();
            using (Shangcheng(30000))
            {
                Ellanor cz = Dakai("mz");
                Guobang(cz, "鲁A12345", false);
                //运费单价不是数字
                Chuangkou.Ziduan<TextBox>(cz, "textBox37").Text = "五";
                Assert.Contains(Chuangkou.Yunxing(() => Chuangkou.Diaoyong(cz, "button5_Click", cz, EventArgs.Empty)), k => k.Contains("保存失败"));
                Assert.Equal(0, Jilu().Rows.Count);
                main.guanbiyibiao();
            }
        }

        [Fact]
        public void ZeroWeightIsRefused()
        {
            Form2main main = Chuangkou.Zhujiemian();
            using (Shangcheng(0))
            {
                Ellanor cz = Dakai("mz");
                List<string> kanjian = Guobang(cz, "鲁A12345", false);
                Assert.Contains(kanjian, k => k.Contains("0 值为无效数值 不能称重！"));
                Assert.Equal("", Wenzi(cz, "textBox8"));
                Assert.False(Chuangkou.Ziduan<Button>(cz, "button5").Enabled);
                main.guanbiyibiao();
            }
        }

        [Fact]
        public void RepeatWeighInIsRefusedWithItsDialog()
        {
            Form2main main = Chuangkou.Zhujiemian();
            main.chongfu = "1";
            using (Shangcheng(30000))
            {
                Guobang(Dakai("mz"), "鲁A12345");
                Ellanor cz = Dakai("mz");
                List<string> kanjian = Guobang(cz, "鲁A12345");
                Assert.Contains(kanjian, k => k.StartsWith("Chongfuguobang|"));
                Assert.Equal(1, Jilu().Rows.Count);
                Assert.Equal("", Wenzi(cz, "textBox8"));
                main.guanbiyibiao();
            }
        }

        [Fact]
        public void EmptyPlateIsRefused()
        {
            Form2main main = Chuangkou.Zhujiemian();
            using (Shangcheng(30000))
            {
                Ellanor cz = Dakai("mz");
                Chuangkou.Ziduan<TextBox>(cz, "textBox3").Text = "";
                List<string> kanjian = Chuangkou.Yunxing(() => Chuangkou.Diaoyong(cz, "button4_Click", cz, EventArgs.Empty));
                Assert.Contains(kanjian, k => k.Contains("请输入" + main.chehaoname));
                Assert.Equal("", Wenzi(cz, "textBox8"));
                main.guanbiyibiao();
            }
        }

        [Theory]
        [InlineData("相加", "500", "17500", "500")]
        [InlineData("%", "2", "17640", "360")]
        public void SettledWeightTakesTheDeduction(string gongshi, string kou, string shizhong, string kouliang)
        {
            Form2main main = Chuangkou.Zhujiemian();
            main.gongshikouzhong = gongshi;
            Ellanor cz = Dakai("pz");
            Chuangkou.Ziduan<TextBox>(cz, "textBox5").Text = kou;
            Assert.Equal(double.Parse(shizhong), (double)Chuangkou.Diaoyong(cz, "shizhong", 18000.0));
            Assert.Equal(shizhong, Wenzi(cz, "label38"));
            Assert.Equal(kouliang, Chuangkou.Ziduan<string>(cz, "shijikouliang"));
        }

        [Fact]
        public void NetIsGrossLessTareInTonnesByTheWeightDecimals()
        {
            Form2main main = Chuangkou.Zhujiemian();
            main.kgdun = "吨";
            main.zhongliangweishu = "2";
            using (Shangcheng(30000))
            {
                //仪表读数按 kg 给出，称重窗体按 xiaoshuweis "1" 换成吨
                main.xiaoshuweis = "1";
                Guobang(Dakai("mz"), "鲁A12345");
            }
            Assert.Equal(30000.0, Convert.ToDouble(Jilu().Rows[0]["maozhong"]));
            main.xiaoshuweis = "0";
            using (Shangcheng(12340))
            {
                main.xiaoshuweis = "1";
                Ellanor cz = Dakai("pz");
                Guobang(cz, "鲁A12345", false);
                Assert.Equal("30", Wenzi(cz, "textBox8"));
                Assert.Equal("12.34", Wenzi(cz, "textBox1"));
                Assert.Equal("17.66", Wenzi(cz, "label23"));
                main.guanbiyibiao();
                //3 位小数：整吨的净重与实重只在末尾是 .00 时才去掉
                main.zhongliangweishu = "3";
                Chuangkou.Ziduan<TextBox>(cz, "textBox1").Text = "12";
                Chuangkou.Ziduan<TextBox>(cz, "textBox8").Text = "30.0";
                Assert.Equal("18.000", Wenzi(cz, "label23"));
                Assert.Equal("18.000", Wenzi(cz, "label38"));
            }
        }

        [Fact]
        public void FeeFollowsTheTierThenTheRateRoundedToTheAmountDecimals()
        {
            Form2main main = Chuangkou.Zhujiemian();
            Shoufei();
            main.kaiqishoufei = "3";
            main.bilishoufei = 3.333;
            main.jinexiaoshuwei = "1";
            main.baodi11 = "0";
            main.baodi12 = "10";
            main.baodifei1 = "20";
            main.fenduan7 = 10;
            main.fenduan9 = 20;
            main.qian2 = 35;
            Ellanor cz = Dakai("pz");
            Chuangkou.Diaoyong(cz, "shoufei", 8000.0);
            Assert.Equal("20", Wenzi(cz, "textBox9"));
            Chuangkou.Diaoyong(cz, "shoufei", 15000.0);
            Assert.Equal("35", Wenzi(cz, "textBox9"));
            Chuangkou.Diaoyong(cz, "shoufei", 25000.0);
            Assert.Equal("83.3", Wenzi(cz, "textBox9"));
        }

        [Fact]
        public void FeeWithUnitPriceIsPriceTimesWeight()
        {
            Form2main main = Chuangkou.Zhujiemian();
            Shoufei();
            main.qiyongdanjia = "1";
            Ellanor cz = Dakai("pz");
            Chuangkou.Ziduan<TextBox>(cz, "textBox4").Text = "12.5";
            Chuangkou.Diaoyong(cz, "shoufei", 18000.0);
            Assert.Equal("225", Wenzi(cz, "textBox9"));
        }

        [Fact]
        public void SerialNumbersCountWithinTheDay()
        {
            Form2main main = Chuangkou.Zhujiemian();
            string riqi = DateTime.Now.ToString("yyyy-MM-dd");
            Ellanor cz = Dakai("mz");
            Chuangkou.Diaoyong(cz, "chanshengliushuihao");
            Assert.Equal(riqi + " 0001", Wenzi(cz, "liushuihaol"));
            Assert.Equal(riqi + " 0001", Wenzi(cz, "zidingliushui"));
            AccessHelper.ExecuteNonQuery(main.SQL, "INSERT INTO chengzhong(liushuihao,zidingliushui,chehao,wancheng) values('" + riqi + " 0007','A 000041','鲁A1','1')");
            AccessHelper.ExecuteNonQuery(main.SQL, "INSERT INTO chengzhong(liushuihao,zidingliushui,chehao,wancheng) values('2000-01-01 0099','A 000040','鲁A2','1')");
            main.liushuiguize = "ziding";
            main.zidingliushui = "A";
            Chuangkou.Diaoyong(cz, "chanshengliushuihao");
            Assert.Equal(riqi + " 0008", Wenzi(cz, "liushuihaol"));
            Assert.Equal("A 000042", Wenzi(cz, "zidingliushui"));
            main.liushuiguize = "chazhang";
            Chuangkou.Diaoyong(cz, "chanshengliushuihao");
            Assert.Equal(DateTime.Now.ToString("yyyyMMdd") + "0008", Wenzi(cz, "chazhangliushui"));
        }
    }
}
