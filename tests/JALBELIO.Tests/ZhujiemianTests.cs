/*
 * Checks the main window against its surroundings: the menu opens the expected screens, settings
 * saved in the Color, emp and Gongsi tables reach Form2main's fields after a login, and the duty
 * serial comes from the login log. Two tests go to the outside world. A camera snapshot makes a
 * round trip through a temporary folder and the database, and a PLC command is written to one end
 * of a socat pseudo-terminal pair and read from the other.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    /// <summary>
    /// Sharing the "chuangkou" collection makes xUnit run these tests one after another with the
    /// other window tests, never in parallel.
    /// </summary>
    [Collection("chuangkou")]
    public class ZhujiemianTests
    {
        [Fact]
        public void MainWindowHasTheMenuThatOpensTheScreens()
        {
            Form2main main = Chuangkou.Zhujiemian();
            MenuStrip caidan = Chuangkou.Ziduan<MenuStrip>(main, "menuStrip1");
            Assert.Contains("设置(&S)", caidan.Items.Cast<ToolStripItem>().Select(x => x.Text));
            // Each entry starts with the opened form's class name and "|", so the screen is
            // identified by its prefix.
            var kanjian = Chuangkou.Yunxing(() => Chuangkou.Ziduan<ToolStripMenuItem>(main, "shujuhuifuToolStripMenuItem").PerformClick());
            Assert.Contains(kanjian, k => k.StartsWith("Banbenshengji|选择合适的数据库备份"));
            kanjian = Chuangkou.Yunxing(() => Chuangkou.Ziduan<ToolStripMenuItem>(main, "ruanjianbangzhuToolStripMenuItem").PerformClick());
            Assert.Contains(kanjian, k => k.StartsWith("Bangzhu|"));
            kanjian = Chuangkou.Yunxing(() => Chuangkou.Ziduan<ToolStripMenuItem>(main, "tongxunshezhiToolStripMenuItem").PerformClick());
            Assert.Contains(kanjian, k => k.StartsWith("Tongxunshezhi|"));
        }

        [Fact]
        public void SavedSettingsReachTheFieldsTheScreensRead()
        {
            // The settings are written into a new database before logging in, so the login has to
            // load them into the main form.
            Chuangkou.XinShujuku();
            AccessHelper.ExecuteNonQuery(Chuangkou.StrDSN, "UPDATE Color set coms='COM7',jiluR='10',tupiandaxiao='35'");
            AccessHelper.ExecuteNonQuery(Chuangkou.StrDSN, "UPDATE emp set danweiname='客户'");
            AccessHelper.ExecuteNonQuery(Chuangkou.StrDSN, "UPDATE Gongsi set bilishoufei=2.5");
            Form1denglu denglu = Chuangkou.Dakai();
            Chuangkou.Yunxing(() => Chuangkou.Denglu(denglu, "管理员", "123"));
            Form2main main = Form1denglu.main;
            Assert.Equal("COM7", main.coms);
            Assert.True(main.crm);
            Assert.Equal("35", main.xianzhitiaoshu);
            Assert.Equal("客户", main.danweiname);
            Assert.Equal(2.5, main.bilishoufei);
        }

        [Fact]
        public void DutySerialIsOneNumberALoginAndGrowsWithTheNextLogin()
        {
            Form2main main = Chuangkou.Zhujiemian();
            string diyi = main.getzhibanliushui();
            // Repeated calls within one login return the same serial.
            Assert.Equal(diyi, main.getzhibanliushui());
            Form1denglu denglu = Chuangkou.Dakai();
            Chuangkou.Yunxing(() => Chuangkou.Denglu(denglu, "管理员", "123"));
            string dier = Form1denglu.main.getzhibanliushui();
            // A new login gives a larger serial, which is the ID of that login's row in
            // denglurizhi.
            Assert.True(int.Parse(dier) > int.Parse(diyi));
            Assert.Equal("管理员", AccessHelper.ExecuteScalar(Chuangkou.StrDSN, "select name from denglurizhi where ID=" + dier).ToString());
        }

        [Fact]
        public void CameraSnapshotIsStoredAndReadBack()
        {
            Form2main main = Chuangkou.Zhujiemian();
            // A fresh folder under the temp path keeps each run's pictures apart.
            string mulu = Path.Combine(Path.GetTempPath(), "tupian" + Guid.NewGuid().ToString("N"));
            main.tupianduanfile = mulu;
            main.shipin = "1";
            main.yingpanip = "127.0.0.1";
            main.tongdao1 = 1;
            main.lushu = "1";
            main.zhuatupian("mao", "20261213 000001", "京A12345", "12340", "000001");
            // zhuatupian writes the capture under linshi, in a subfolder named by the serial's
            // first part, with the suffix mao1.JPG.
            string linshi = Path.Combine(mulu, "linshi", "20261213", "20261213 000001mao1.JPG");
            Assert.True(File.Exists(linshi));
            main.imgToDB("20261213 000001", mulu + "\\linshi\\20261213", "mao", "insert");
            main.diaoqutupian("20261213 000001", "mao");
            string zhuapai = Path.Combine(mulu, "zhuapai", "20261213", "20261213 000001mao1.JPG");
            // The picture read back from the database under zhuapai must be byte-for-byte the
            // captured one.
            Assert.Equal(File.ReadAllBytes(linshi), File.ReadAllBytes(zhuapai));
        }

        [Fact]
        public void PlcCommandReachesThePort()
        {
            Form2main main = Chuangkou.Zhujiemian();
            string a = Path.Combine(Path.GetTempPath(), "plc" + Guid.NewGuid().ToString("N"));
            // socat links two raw pseudo-terminals to the paths a and a + "b"; whatever is written
            // to one comes out of the other.
            using (Process socat = Process.Start("socat", "pty,raw,echo=0,link=" + a + " pty,raw,echo=0,link=" + a + "b"))
            {
                try
                {
                    // Waits up to 50 × 100 ms for socat to create the links before opening the
                    // port.
                    for (int i = 0; i < 50 && !File.Exists(a + "b"); i++)
                    {
                        Thread.Sleep(100);
                    }
                    // The test side must use the same framing as main's port: 9600 baud, even
                    // parity, 7 data bits, 2 stop bits.
                    using (SerialPort plc = new SerialPort(a + "b", 9600, Parity.Even, 7, StopBits.Two))
                    {
                        // The timeout makes a missing reply fail the test instead of hanging it.
                        plc.ReadTimeout = 3000;
                        plc.Open();
                        main.kongzhiduankou = a;
                        main.zhixingPLCzhiling("@00KSCIO 010000");
                        // main appends "3C*" to the command and ends it with a carriage return,
                        // which ReadTo strips.
                        Assert.Equal("@00KSCIO 0100003C*", plc.ReadTo("\r"));
                    }
                }
                finally
                {
                    // Kills socat even when an assertion fails, so it does not outlive the test.
                    socat.Kill();
                }
            }
        }
    }
}
