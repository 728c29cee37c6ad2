using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    /// <summary>
    /// The 中级版 weighing screen, with the indicator stand-in on a socat pty pair feeding the
    /// main window's scale 1.
    /// </summary>
    [Collection("chuangkou")]
    public class AAzhongjiTests
    {
        sealed class Bang : IDisposable
        {
            readonly string duankou = Path.Combine(Path.GetTempPath(), "ttyZ" + Guid.NewGuid().ToString("N"));
            readonly Process socat;
            Process jiaoben;

            public Bang(Form2main main, int zhongliang)
            {
                socat = Process.Start("socat", "pty,raw,echo=0,link=" + duankou + " pty,raw,echo=0,link=" + duankou + "b");
                Dengdai(() => File.Exists(duankou + "b"));
                Fang(zhongliang);
                main.coms = duankou;
                main.yibiaoname = "耀华XK3190A12E A27E系列";
                main.dakaiyibiao();
                Assert.True(Dengdai(() => main.getshuju() == zhongliang.ToString()));
                Wending(main);
            }

            // two equal readings in a row make the main window call the scale stable
            public static void Wending(Form2main main)
            {
                Chuangkou.Diaoyong(main, "timer1_Tick", main, EventArgs.Empty);
                Chuangkou.Diaoyong(main, "timer1_Tick", main, EventArgs.Empty);
            }

            public void Fang(int zhongliang)
            {
                try { jiaoben?.Kill(); jiaoben?.WaitForExit(2000); } catch { }
                string mulu = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(mulu, "stubs", "Indicator", "yibiao.py")))
                {
                    mulu = Path.GetDirectoryName(mulu.TrimEnd('/'));
                }
                jiaoben = Process.Start("python3", Path.Combine(mulu, "stubs", "Indicator", "yibiao.py") + " " + duankou + "b yaohua " + zhongliang);
            }

            public void Dispose()
            {
                Form1denglu.main.guanbiyibiao();
                try { jiaoben.Kill(); } catch { }
                try { socat.Kill(); socat.WaitForExit(2000); } catch { }
                File.Delete(duankou);
                File.Delete(duankou + "b");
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

        static AAzhongji Dakai(string maopi, string chehao)
        {
            AAzhongji zj = new AAzhongji("管理员", maopi);
            Chuangkou.Diaoyong(zj, "AAzhongji_Load", zj, EventArgs.Empty);
            Chuangkou.Ziduan<TextBox>(zj, "textBox3").Text = chehao;
            Chuangkou.Diaoyong(zj, "textBox3_KeyDown", zj, new KeyEventArgs(Keys.Enter));
            return zj;
        }

        static void Dian(AAzhongji zj, string anniu)
        {
            Chuangkou.Yunxing(() => Chuangkou.Diaoyong(zj, anniu + "_Click", zj, EventArgs.Empty));
        }

        [Fact]
        public void Truck_weighs_in_then_out_and_the_row_is_complete()
        {
            Form2main main = Chuangkou.Zhujiemian();
            using (Bang bang = new Bang(main, 30000))
            {
                AAzhongji jin = Dakai("mz", "鲁A12345");
                //单位名里有单引号
                Chuangkou.Ziduan<ComboBox>(jin, "comboBox3").Text = "王'记";
                Dian(jin, "button4");
                Assert.Equal("30000", Chuangkou.Ziduan<TextBox>(jin, "textBox8").Text);
                Dian(jin, "button5");
                Assert.Equal("0", AccessHelper.ExecuteScalar(main.SQL, "select wancheng from chengzhong where chehao='鲁A12345'").ToString());

                bang.Fang(12000);
                Assert.True(Dengdai(() => main.getshuju() == "12000"));
                Bang.Wending(main);
                AAzhongji chu = Dakai("pz", "鲁A12345");
                Assert.Equal("30000", Chuangkou.Ziduan<TextBox>(chu, "textBox8").Text);
                Chuangkou.Ziduan<ComboBox>(chu, "comboBox3").Text = "王'记";
                Dian(chu, "button4");
                Dian(chu, "button5");
                var row = AccessHelper.ExecuteDataTable(main.SQL, "select wancheng,maozhong,pizhong,jingzhong,danwei from chengzhong where chehao='鲁A12345'").Rows;
                Assert.Equal(1, row.Count);
                Assert.Equal("王'记", row[0]["danwei"].ToString());
                Assert.Equal("1", row[0]["wancheng"].ToString());
                Assert.Equal(18000.0, Convert.ToDouble(row[0]["jingzhong"]));
            }
        }

        [Fact]
        public void A_second_weighing_inside_the_limit_is_refused_and_past_it_saved()
        {
            Form2main main = Chuangkou.Zhujiemian("UPDATE Gongsi set xianzhishijian=10");
            using (Bang bang = new Bang(main, 30000))
            {
                AAzhongji jin = Dakai("mz", "鲁A12345");
                Dian(jin, "button4");
                Dian(jin, "button5");
                bang.Fang(12000);
                Assert.True(Dengdai(() => main.getshuju() == "12000"));
                Bang.Wending(main);
                AAzhongji chu = Dakai("pz", "鲁A12345");
                var kanjian = Chuangkou.Yunxing(() => Chuangkou.Diaoyong(chu, "button4_Click", chu, EventArgs.Empty));
                Assert.Contains(kanjian, k => k.Contains("10分钟内不允许二次称重!"));
                Dian(chu, "button5");
                Assert.Equal("0", AccessHelper.ExecuteScalar(main.SQL, "select wancheng from chengzhong where chehao='鲁A12345'").ToString());

                AccessHelper.ExecuteNonQuery(main.SQL, "update chengzhong set maozhongshijian='" + DateTime.Now.AddMinutes(-11).ToString("yyyy-MM-dd HH:mm:ss") + "'");
                chu = Dakai("pz", "鲁A12345");
                Dian(chu, "button4");
                Dian(chu, "button5");
                Assert.Equal("1", AccessHelper.ExecuteScalar(main.SQL, "select wancheng from chengzhong where chehao='鲁A12345'").ToString());
            }
        }

        [Fact]
        public void The_automatic_print_after_a_gross_shows_this_truck()
        {
            Form2main main = Chuangkou.Zhujiemian();
            Assert.Equal("1", main.zidongdayin);
            using (new Bang(main, 30000))
            {
                AAzhongji zj = Dakai("mz", "鲁B22222");
                Dian(zj, "button4");
                string yulanshi = null;
                Chuangkou.Yunxing(() => Chuangkou.Diaoyong(zj, "button5_Click", zj, EventArgs.Empty), f =>
                {
                    if (f is MaopiView2)
                    {
                        yulanshi = AccessHelper.ExecuteScalar(main.strDSNbendi, "select chehao from emp").ToString();
                    }
                });
                Assert.Equal("鲁B22222", yulanshi);
            }
        }

        [Fact]
        public void Manual_tare_is_stored_and_loaded_for_the_plate()
        {
            Form2main main = Chuangkou.Zhujiemian();
            AAzhongji zj = Dakai("mz", "");
            Chuangkou.Yunxing(() => Chuangkou.Diaoyong(zj, "button15_Click", zj, EventArgs.Empty), f =>
            {
                if (f is Shoudongzhipi)
                {
                    Chuangkou.Ziduan<TextBox>(f, "textBox1").Text = "B7777";
                    Chuangkou.Ziduan<TextBox>(f, "textBox2").Text = "15000";
                    Chuangkou.Ziduan<Button>(f, "button1").PerformClick();
                }
            });
            Assert.Equal("B7777", Chuangkou.Ziduan<TextBox>(zj, "textBox3").Text);
            Assert.Equal("15000", Chuangkou.Ziduan<TextBox>(zj, "textBox1").Text);
            Assert.StartsWith("预存", AccessHelper.ExecuteScalar(main.SQL, "select liushuihao from chechehao where chehao='B7777'").ToString());
        }

        [Fact]
        public void Enter_in_the_product_box_swaps_a_shortcut_code_for_the_name()
        {
            Form2main main = Chuangkou.Zhujiemian();
            AccessHelper.ExecuteNonQuery(main.SQL, "insert into pinming(pinmingname,zhujifu) values('石子','SZ')");
            AccessHelper.ExecuteNonQuery(main.SQL, "update Gongsi set pinmingtanchu='1'");
            main.zongheshezhi1();
            AAzhongji zj = Dakai("mz", "鲁A12345");
            ComboBox pinming = Chuangkou.Ziduan<ComboBox>(zj, "comboBox2");
            pinming.Text = "SZ";
            Chuangkou.Diaoyong(zj, "comboBox2_KeyDown", pinming, new KeyEventArgs(Keys.Enter));
            Assert.Equal("石子", pinming.Text);
        }

        [Fact]
        public void A_gross_that_cannot_be_stored_is_reported()
        {
            Form2main main = Chuangkou.Zhujiemian();
            using (Bang bang = new Bang(main, 30000))
            {
                AAzhongji jin = Dakai("mz", "鲁A12345");
                Dian(jin, "button4");
                //运费单价不是数字
                Chuangkou.Ziduan<TextBox>(jin, "textBox37").Text = "五";
                Assert.Contains(Chuangkou.Yunxing(() => Chuangkou.Diaoyong(jin, "button5_Click", jin, EventArgs.Empty)), k => k.Contains("保存失败"));
                Assert.Equal("0", AccessHelper.ExecuteScalar(main.SQL, "select count(*) from chengzhong").ToString());
            }
        }

        [Fact]
        public void An_empty_plate_is_refused()
        {
            Form2main main = Chuangkou.Zhujiemian();
            using (new Bang(main, 30000))
            {
                AAzhongji zj = Dakai("mz", "");
                var kanjian = Chuangkou.Yunxing(() => Chuangkou.Diaoyong(zj, "button4_Click", zj, EventArgs.Empty));
                Assert.Contains(kanjian, k => k.Contains("请输入" + main.chehaoname));
                Assert.Equal("", Chuangkou.Ziduan<TextBox>(zj, "textBox8").Text);
            }
        }
    }
}
