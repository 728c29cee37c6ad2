/*
 * Exercises the device layers: rfidDAL and the main window's card calls against a python reader
 * script reached over loopback TCP or a socat pty, the Yingpanluxiang recorder channel screen, and
 * FtpOperator uploading and downloading a weighing picture against a pyftpdlib server. Helpers
 * find the scripts, pick free loopback ports and poll until a service answers. Dukaqi owns one
 * reader process and its tag file and must be disposed to stop it. Settings reach the main window
 * by updating rows in jinchuhuo or gongsiliebiao and then calling zongheshezhi1, an order each
 * test keeps.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    /// <summary>
    /// Card readers (rfidDAL over the reader stand-in), recorder channels (Yingpanluxiang) and the FTP
    /// picture upload (FtpOperator over the WinINet stand-in).
    /// </summary>
    [Collection("chuangkou")]
    public class ShebeiTests
    {
        /// <summary>
        /// Walks up parent folders from the test binaries' directory until stubs/&lt;wenjian&gt;
        /// exists and returns that full path, e.g. for "ReaderB/dukaqi.py".
        /// </summary>
        static string Jiaoben(string wenjian)
        {
            string mulu = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(mulu, "stubs", wenjian)))
            {
                mulu = Path.GetDirectoryName(mulu.TrimEnd('/'));
            }
            return Path.Combine(mulu, "stubs", wenjian);
        }

        /// <summary>
        /// Binds a listener to port 0 so the system assigns a free loopback port, reads its number
        /// and releases it so a server started afterwards can bind it; the readerless test uses
        /// such a port with nothing listening.
        /// </summary>
        static int Kongduankou()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int duankou = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return duankou;
        }

        /// <summary>
        /// Polls up to 100 times, 50 ms apart (about 5 s), without pumping messages, then returns
        /// one last evaluation of the condition.
        /// </summary>
        static bool Dengdai(Func<bool> tiaojian)
        {
            for (int i = 0; i < 100 && !tiaojian(); i++)
            {
                Thread.Sleep(50);
            }
            return tiaojian();
        }

        /// <summary>
        /// True when a TCP connection to the loopback port succeeds; the connection is closed at
        /// once, and a refused connect surfaces as SocketException, giving false.
        /// </summary>
        static bool Tingdao(int duankou)
        {
            try
            {
                using (TcpClient c = new TcpClient("127.0.0.1", duankou))
                {
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>The reader stand-in on a loopback port or a pty, with its own tag file.</summary>
        sealed class Dukaqi : IDisposable
        {
            /// <summary>
            /// JSON tag file passed to every run of the script; Gei adds EPCs through it, so each
            /// reader instance has its own cards.
            /// </summary>
            public readonly string Biaoqian = Path.Combine(Path.GetTempPath(), "dukaqi" + Guid.NewGuid().ToString("N") + ".json");
            public readonly int Duankou = Kongduankou();
            /// <summary>
            /// Program-side pty path for serial mode; the script's side is the same path with
            /// "ttyDuka" replaced by "devices-dk".
            /// </summary>
            public readonly string Com = "/tmp/ttyDuka" + Guid.NewGuid().ToString("N");
            readonly Process duqi, socat;

            public Dukaqi(bool chuankou = false)
            {
                // Serial mode: socat pairs the two pty links and the script opens the devices-dk
                // end once it exists. TCP mode: the script listens on Duankou and the constructor
                // waits until a connection succeeds. Both pass "00" and the tag file.
                if (chuankou)
                {
                    socat = Process.Start("socat", "pty,raw,echo=0,link=" + Com + " pty,raw,echo=0,link=" + Com.Replace("ttyDuka", "devices-dk"));
                    Dengdai(() => File.Exists(Com.Replace("ttyDuka", "devices-dk")));
                    duqi = Process.Start("python3", Jiaoben("ReaderB/dukaqi.py") + " pty " + Com.Replace("ttyDuka", "devices-dk") + " 00 " + Biaoqian);
                }
                else
                {
                    duqi = Process.Start("python3", Jiaoben("ReaderB/dukaqi.py") + " tcp " + Duankou + " 00 " + Biaoqian);
                    Dengdai(() => Tingdao(Duankou));
                }
            }

            public void Gei(string epc)
            {
                // Runs the script once in "tag" mode and waits for it to exit, so the EPC is in
                // the tag file before the next read.
                Process.Start("python3", Jiaoben("ReaderB/dukaqi.py") + " tag " + epc + " " + Biaoqian).WaitForExit();
            }

            public void Dispose()
            {
                try { duqi.Kill(); } catch { }
                // socat is null in TCP mode, hence the null-conditional calls; File.Delete ignores
                // paths that do not exist, so the pty links can be deleted in either mode.
                try { socat?.Kill(); socat?.WaitForExit(2000); } catch { }
                File.Delete(Biaoqian);
                File.Delete(Com);
                File.Delete(Com.Replace("ttyDuka", "devices-dk"));
            }
        }

        [Fact]
        public void PresentedCardIsReadAndGivesItsBoundPlate()
        {
            using (Dukaqi duqi = new Dukaqi())
            {
                Form2main main = Chuangkou.Zhujiemian();
                // Points reader 1 at the script's loopback port with read/write address FF and
                // binds card E2000017 to plate 京A12345 in chechehao.
                AccessHelper.ExecuteNonQuery(main.SQL, "UPDATE jinchuhuo set IPAddress='127.0.0.1',IPduankou='" + duqi.Duankou + "',IPduxiedizhi='FF'");
                AccessHelper.ExecuteNonQuery(main.SQL, "INSERT INTO chechehao(chehao,kahaoepc) values('京A12345','E2000017')");
                // zongheshezhi1 runs after the rows change, before connecting to the reader.
                main.zongheshezhi1();
                // An empty string means the connection succeeded; with no tag presented yet,
                // dukahao also gives "".
                Assert.Equal("", main.lianjieduka());
                Assert.Equal("", main.dukahao());
                duqi.Gei("E2000017");
                string kahao = main.dukahao();
                Assert.Equal("E2000017", kahao);
                // kahaochehao maps the read EPC back to its bound plate through chechehao.
                Assert.Equal("京A12345", main.kahaochehao(kahao));
                Assert.Equal("E2000017", main.duka.duCaozuo(kahao, "2", "2", "00000000", "EPC")[0]);
                //称重窗体打开时读卡：显示卡号，填入绑定的车号
                Ellanor cz = new Ellanor(main.name, "mz");
                // Load runs inside Yunxing and reads the card itself: the label shows the EPC and
                // textBox3 gets the plate without its first character.
                Chuangkou.Yunxing(() => Chuangkou.Diaoyong(cz, "Ellanor_Load", cz, EventArgs.Empty));
                Assert.Equal("E2000017", Chuangkou.Ziduan<Label>(cz, "lab_kahao").Text);
                Assert.Equal("A12345", Chuangkou.Ziduan<TextBox>(cz, "textBox3").Text);
            }
        }

        [Fact]
        public void NewEpcWrittenOnTheSerialReaderIsWhatTheTagHolds()
        {
            using (Dukaqi duqi = new Dukaqi(true))
            {
                duqi.Gei("E2000017");
                rfidDAL rfid = new rfidDAL();
                Assert.Equal("11", rfid.openport("FF", 0));
                Assert.Equal("操作成功", rfid.writeToEpcch("E2000017000000000000BEEF", "00000000"));
                // Inventory reads back exactly the EPC just written, showing the write reached the
                // tag.
                Assert.Equal("E2000017000000000000BEEF", rfid.Inventorych(false));
                rfid.CloseSerialPort();
            }
        }

        [Fact]
        public void TwoRecorderChannelsArePickedAndSaved()
        {
            // Points the recorder at loopback with user admin; after Show the channel list holds
            // four channels.
            Form2main main = Chuangkou.Zhujiemian();
            main.yingpanip = "127.0.0.1";
            main.ypadmin = "admin";
            using (Yingpanluxiang yp = new Yingpanluxiang())
            {
                yp.Show();
                ListView tongdao = Chuangkou.Ziduan<ListView>(yp, "listViewIPChannel");
                Assert.Equal(4, tongdao.Items.Count);
                // Row 2 is picked before row 0, each followed by the add button, so the list keeps
                // click order: 视频3 then 视频1.
                foreach (int hang in new[] { 2, 0 })
                {
                    tongdao.SelectedItems.Clear();
                    tongdao.Items[hang].Selected = true;
                    Chuangkou.Diaoyong(yp, "button1_Click", yp, EventArgs.Empty);
                }
                Assert.Equal(new[] { "视频3", "视频1" }, Chuangkou.Ziduan<ListBox>(yp, "listBox1").Items.Cast<string>());
                var kanjian = Chuangkou.Yunxing(() => Chuangkou.Diaoyong(yp, "toolStripButton1_Click", yp, EventArgs.Empty));
                Assert.Contains(kanjian, k => k.Contains("保存成功"));
            }
            DataRow r = AccessHelper.ExecuteDataTable(main.SQL, "select yingpanip,tongdao1,tongdao2,tongdao3,qiyongyingpan from jinchuhuo").Rows[0];
            // Saved channels follow the same order as row index plus one (3, then 1), with the
            // unused third slot stored as 0 and the recorder switched on.
            Assert.Equal("127.0.0.1|3|1|0|1", string.Join("|", r.ItemArray));
            // lushu holds the number of channels picked, 2, and main.tongdao1 is already 3 without
            // a new login.
            Assert.Equal("2", AccessHelper.ExecuteScalar(main.SQL, "select lushu from Gongsi").ToString());
            Assert.Equal(3, main.tongdao1);
        }

        [Fact]
        public void RecorderNotOnThisMachineGivesNoChannelsToPick()
        {
            Form2main main = Chuangkou.Zhujiemian();
            // No recorder answers at this address, so load sets label4 to the failure text with
            // error 7 instead of listing channels.
            main.yingpanip = "192.0.2.1";
            using (Yingpanluxiang yp = new Yingpanluxiang())
            {
                Chuangkou.Diaoyong(yp, "Yingpanluxiang_Load", yp, EventArgs.Empty);
                Assert.Equal("连接失败！错误号：7", Chuangkou.Ziduan<Label>(yp, "label4").Text);
                // With an empty channel list, the add button only shows the message to set up and
                // test the connection first.
                var kanjian = Chuangkou.Yunxing(() => Chuangkou.Diaoyong(yp, "button1_Click", yp, EventArgs.Empty));
                Assert.Contains(kanjian, k => k.Contains("没有可用视频通道!请先设置好IP 账户密码 测试连接！"));
            }
        }

        [Fact]
        public void WeighingPictureGoesUpToTheFtpServerAndComesBack()
        {
            // One temp folder holds the server root (fuwuqi), the local picture folder (linshi)
            // and later the downloaded copy, so one Directory.Delete clears all of them.
            string mulu = Path.Combine(Path.GetTempPath(), "ftp" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(mulu, "fuwuqi"));
            Directory.CreateDirectory(Path.Combine(mulu, "linshi"));
            int duankou = Kongduankou();
            // pyftpdlib serves fuwuqi on a free loopback port with write access (-w) for one user
            // and password; the same credentials go into gongsiliebiao below.
            using (Process ftp = Process.Start("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + duankou + " -w -d " + Path.Combine(mulu, "fuwuqi") + " -u jalbelio -P mima"))
            {
                try
                {
                    // Nothing is sent until the server accepts connections.
                    Assert.True(Dengdai(() => Tingdao(duankou)));
                    Form2main main = Chuangkou.Zhujiemian();
                    // Picture upload is switched on and the server row added before zongheshezhi1
                    // runs.
                    AccessHelper.ExecuteNonQuery(main.SQL, "UPDATE jinchuhuo set shangchuantupian='1'");
                    AccessHelper.ExecuteNonQuery(main.SQL, "INSERT INTO gongsiliebiao(ftpServerIP,ftpUser,ftpPassword) values('127.0.0.1:" + duankou + "','jalbelio','mima')");
                    main.zongheshezhi1();
                    // Seven bytes framed by the JPEG start (FF D8) and end (FF D9) markers; the
                    // download must return them unchanged.
                    byte[] tupian = { 0xFF, 0xD8, 1, 2, 3, 0xFF, 0xD9 };
                    // The name is the serial "20261213 000001", then "mao", then 1 and ".JPG";
                    // after imgToDB only mao1 is on the server, while mao2, never written locally,
                    // is not.
                    File.WriteAllBytes(Path.Combine(mulu, "linshi", "20261213 000001mao1.JPG"), tupian);
                    main.imgToDB("20261213 000001", mulu + "\\linshi", "mao", "insert");
                    Assert.True(FtpOperator.FtpFileExist("20261213 000001mao1.JPG"));
                    Assert.False(FtpOperator.FtpFileExist("20261213 000001mao2.JPG"));
                    string xiazai = Path.Combine(mulu, "xiazai.JPG");
                    Assert.True(FtpOperator.FtpFileDownLoad("/20261213 000001mao1.JPG", xiazai));
                    Assert.Equal(tupian, File.ReadAllBytes(xiazai));
                }
                finally
                {
                    // finally stops the server and removes the folders even when an assertion
                    // fails.
                    ftp.Kill();
                    Directory.Delete(mulu, true);
                }
            }
        }

        [Fact]
        public void WithNoReaderConnectingGivesTheFailureText()
        {
            Form2main main = Chuangkou.Zhujiemian();
            // A port from Kongduankou has nothing listening, so connecting to reader 1 is refused.
            AccessHelper.ExecuteNonQuery(main.SQL, "UPDATE jinchuhuo set IPAddress='127.0.0.1',IPduankou='" + Kongduankou() + "'");
            main.zongheshezhi1();
            // lianjieduka returns the failure line for reader 1 ending in \r\n; ComOpen stays
            // false and reading a card gives "".
            Assert.Equal("读卡器1：TCPIP通讯错误\r\n", main.lianjieduka());
            Assert.False(main.duka.ComOpen);
            Assert.Equal("", main.dukahao());
        }
    }
}
