/*
 * xUnit tests of reading a weight indicator over a serial port. Each Yibiao starts socat with a
 * linked pty pair, plus the indicator script writing frames for a chosen model and weight to one
 * end. The tests open the other end either in the 通讯设置 form through Kan or in the main window,
 * then wait for the shown reading. They cover both models, a wrong model, negative weights on
 * scale 2, saving the port to the main window, and the stable flag.
 */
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
    /// Reading the scale: the indicator stand-in (stubs/Indicator/yibiao.py) writes its frames to
    /// one end of a socat pty pair, the program reads the other end.
    /// </summary>
    [Collection("chuangkou")]
    public class ChengzhongTests
    {
        const string Yaohua = "耀华XK3190A12E A27E系列";
        const string Tuoliduo = "常州托利多XK3124 ind245";

        sealed class Yibiao : IDisposable
        {
            public readonly string Duankou = Path.Combine(Path.GetTempPath(), "ttyV" + Guid.NewGuid().ToString("N"));
            readonly Process socat, jiaoben;

            public Yibiao(string xinghao, int zhongliang)
            {
                socat = Process.Start("socat", "pty,raw,echo=0,link=" + Duankou + " pty,raw,echo=0,link=" + Duankou + "b");
                // The script is started only after socat has made the b link it writes to.
                Dengdai(() => File.Exists(Duankou + "b"));
                string mulu = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(mulu, "stubs", "Indicator", "yibiao.py")))
                {
                    mulu = Path.GetDirectoryName(mulu.TrimEnd('/'));
                }
                jiaoben = Process.Start("python3", Path.Combine(mulu, "stubs", "Indicator", "yibiao.py") + " " + Duankou + "b " + xinghao + " " + zhongliang);
            }

            /// <summary>
            /// Kills only the script, so the pty stays open but no more frames arrive; the stop
            /// test uses this to watch the reading fall back to zeros.
            /// </summary>
            public void Tingzhi()
            {
                try { jiaoben.Kill(); } catch { }
            }

            public void Dispose()
            {
                Tingzhi();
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

        /// <summary>
        /// Opens the settings form on scale cheng (1 or 2), reads the port with model moxing, and
        /// returns the label's trimmed text. The script's model xinghao and the form's moxing may
        /// differ on purpose.
        /// </summary>
        static string Kan(string xinghao, int zhongliang, string moxing, int cheng = 1)
        {
            using (Yibiao yibiao = new Yibiao(xinghao, zhongliang))
            using (Tongxunshezhi tx = new Tongxunshezhi())
            {
                try
                {
                    if (cheng == 1)
                    {
                        // shezhi takes port, baud, model and one more value for scale 1, then the
                        // same four for scale 2; the scale not under test gets an empty port.
                        tx.shezhi(yibiao.Duankou, "9600", moxing, "0", "", "9600", "", "0");
                        Assert.True(tx.dakai1());
                    }
                    else
                    {
                        tx.shezhi("", "9600", "", "0", yibiao.Duankou, "9600", moxing, "0");
                        Assert.True(tx.dakai2());
                    }
                    Label label = Chuangkou.Ziduan<Label>(tx, cheng == 1 ? "label7" : "label28");
                    // Waits at most 3 seconds for the label to leave 000000; if it never does,
                    // 000000 is returned, which the wrong-model test expects.
                    Dengdai(() => label.Text != "000000", 3);
                    return label.Text.Trim();
                }
                finally
                {
                    // The feed is stopped before both scale ports are closed.
                    yibiao.Dispose();
                    tx.guanbi1();
                    tx.guanbi2();
                }
            }
        }

        [Theory]
        [InlineData("yaohua", Yaohua)]
        [InlineData("toledo", Tuoliduo)]
        public void TongxunshezhiShowsTheIndicatorWeight(string xinghao, string moxing)
        {
            Assert.Equal("12340", Kan(xinghao, 12340, moxing));
        }

        [Fact]
        public void WrongModelShowsNoWeight()
        {
            // Yaohua frames read as a Toledo indicator never give a weight.
            Assert.Equal("000000", Kan("yaohua", 12340, Tuoliduo));
        }

        [Fact]
        public void YaohuaNegativeWeight()
        {
            // Negative weights are tested on scale 2, which shows them in label28.
            Assert.Equal("-12340", Kan("yaohua", -12340, Yaohua, 2));
        }

        [Fact]
        public void TuoliduoNegativeWeight()
        {
            Assert.Equal("-12340", Kan("toledo", -12340, Tuoliduo, 2));
        }

        /// <summary>
        /// 通讯设置 as the menu shows it: 打开串口 shows the weight, 保存 hands the port to the main
        /// window. The reader thread's changes reach the shown screen's controls on the UI thread
        /// (Mono's X11 driver freezes when another thread changes them).
        /// </summary>
        [Theory]
        [InlineData("yaohua", Yaohua)]
        [InlineData("toledo", Tuoliduo)]
        public void SavedSettingsGiveTheMainWindowTheWeight(string xinghao, string moxing)
        {
            Form2main main = Chuangkou.Zhujiemian();
            int ui = Thread.CurrentThread.ManagedThreadId, waibu = 0;
            string xianshi = null;
            using (Yibiao yibiao = new Yibiao(xinghao, 12340))
            {
                try
                {
                    var kanjian = Chuangkou.Yunxing(() => Chuangkou.Diaoyong(main, "tongxunshezhiToolStripMenuItem_Click", main, EventArgs.Empty), f =>
                    {
                        if (f is Tongxunshezhi tx)
                        {
                            Label label = Chuangkou.Ziduan<Label>(tx, "label7");
                            // Counts every text change on label7 or richTextBox1 that comes from a
                            // thread other than the test's. Any such change ends the wait at once
                            // and fails the check on waibu.
                            EventHandler jilu = (s, e) => { if (Thread.CurrentThread.ManagedThreadId != ui) waibu++; };
                            label.TextChanged += jilu;
                            Chuangkou.Ziduan<RichTextBox>(tx, "richTextBox1").TextChanged += jilu;
                            tx.shezhi(yibiao.Duankou, "9600", moxing, "0", "", "9600", "", "0");
                            Chuangkou.Diaoyong(tx, "button1_Click", tx, EventArgs.Empty);
                            Dengdai(() => waibu > 0 || label.Text.Trim() == "12340");
                            xianshi = label.Text.Trim();
                            // button5 saves the settings while the dialog is still open inside
                            // Yunxing.
                            Chuangkou.Diaoyong(tx, "button5_Click", tx, EventArgs.Empty);
                        }
                    });
                    Assert.Equal(0, waibu);
                    Assert.Equal("12340", xianshi);
                    Assert.Contains(kanjian, k => k.Contains("保存成功"));
                    // The saved port lands in the Color table, and the model in main.yibiaoname.
                    Assert.Equal(yibiao.Duankou, AccessHelper.ExecuteScalar(main.SQL, "select coms from Color").ToString());
                    Assert.Equal(moxing, main.yibiaoname);
                    Assert.True(Dengdai(() => Form1denglu.main.getshuju() == "12340"));
                    // Only scale 1 was set, so scale 2 still reads 000000.
                    Assert.Equal("000000", main.getshuju2());
                }
                finally
                {
                    yibiao.Dispose();
                    main.guanbiyibiao();
                }
            }
        }

        [Fact]
        public void SteadyWeightIsStableAndAStoppedIndicatorGivesZeros()
        {
            Form2main main = Chuangkou.Zhujiemian();
            using (Yibiao yibiao = new Yibiao("yaohua", 12340))
            {
                try
                {
                    main.coms = yibiao.Duankou;
                    main.yibiaoname = Yaohua;
                    main.dakaiyibiao();
                    Assert.True(Dengdai(() => main.getshuju() == "12340"));
                    // Two ticks with the same reading mark scale 1 stable; scale 2, never opened,
                    // stays not stable.
                    Chuangkou.Diaoyong(main, "timer1_Tick", main, EventArgs.Empty);
                    Chuangkou.Diaoyong(main, "timer1_Tick", main, EventArgs.Empty);
                    Assert.True(main.wendingd1);
                    Assert.False(main.wendingd2);
                    yibiao.Tingzhi();
                    // Once frames stop, the reading falls back to 000000 within five seconds, and
                    // the next tick clears the stable flag.
                    Assert.True(Dengdai(() => main.getshuju() == "000000"));
                    Chuangkou.Diaoyong(main, "timer1_Tick", main, EventArgs.Empty);
                    Assert.False(main.wendingd1);
                }
                finally
                {
                    yibiao.Dispose();
                    main.guanbiyibiao();
                }
            }
        }
    }
}
