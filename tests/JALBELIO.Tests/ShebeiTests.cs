using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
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
        static string Jiaoben(string wenjian)
        {
            string mulu = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(mulu, "stubs", wenjian)))
            {
                mulu = Path.GetDirectoryName(mulu.TrimEnd('/'));
            }
            return Path.Combine(mulu, "stubs", wenjian);
        }

        static int Kongduankou()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int duankou = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return duankou;
        }

        static bool Dengdai(Func<bool> tiaojian)
        {
            for (int i = 0; i < 100 && !tiaojian(); i++)
            {
                Thread.Sleep(50);
            }
            return tiaojian();
        }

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
            public readonly string Biaoqian = Path.Combine(Path.GetTempPath(), "dukaqi" + Guid.NewGuid().ToString("N") + ".json");
            public readonly int Duankou = Kongduankou();
            public readonly string Com = "/tmp/ttyDuka" + Guid.NewGuid().ToString("N");
            readonly Process duqi, socat;

            public Dukaqi(bool chuankou = false)
            {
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
                Process.Start("python3", Jiaoben("ReaderB/dukaqi.py") + " tag " + epc + " " + Biaoqian).WaitForExit();
            }

            public void Dispose()
            {
                try { duqi.Kill(); } catch { }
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
                AccessHelper.ExecuteNonQuery(main.SQL, "UPDATE jinchuhuo set IPAddress='127.0.0.1',IPduankou='" + duqi.Duankou + "',IPduxiedizhi='FF'");
                AccessHelper.ExecuteNonQuery(main.SQL, "INSERT INTO chechehao(chehao,kahaoepc) values('京A12345','E2000017')");
                main.zongheshezhi1();
                Assert.Equal("", main.lianjieduka());
                Assert.Equal("", main.dukahao());
                duqi.Gei("E2000017");
                string kahao = main.dukahao();
                Assert.Equal("E2000017", kahao);
                Assert.Equal("京A12345", main.kahaochehao(kahao));
                Assert.Equal("E2000017", main.duka.duCaozuo(kahao, "2", "2", "00000000", "EPC")[0]);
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
                Assert.Equal("E2000017000000000000BEEF", rfid.Inventorych(false));
                rfid.CloseSerialPort();
            }
        }

        [Fact]
        public void WithNoReaderConnectingGivesTheFailureText()
        {
            Form2main main = Chuangkou.Zhujiemian();
            AccessHelper.ExecuteNonQuery(main.SQL, "UPDATE jinchuhuo set IPAddress='127.0.0.1',IPduankou='" + Kongduankou() + "'");
            main.zongheshezhi1();
            Assert.Equal("读卡器1：TCPIP通讯错误\r\n", main.lianjieduka());
            Assert.False(main.duka.ComOpen);
            Assert.Equal("", main.dukahao());
        }
    }
}
