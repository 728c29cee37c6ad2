/*
 * Prints through a private CUPS scheduler and reads each job's PDF back as text. Dayinji is an
 * xUnit class fixture: Youde marks when a job starts, and Xinde polls the PDF folder for files
 * written since then and converts them with pdftotext. Each test builds the main window on a fresh
 * database and fills emp with a saved weighing. It then points the printer fields at the "PDF"
 * queue and calls the program's static print methods by reflection or through its windows. The
 * batch-print tests also check counters written back to the database.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    /// <summary>
    /// Printing: a private CUPS scheduler with the cups-pdf queue "PDF" (stubs/CupsPdf/dayinji.sh);
    /// each job's PDF lands in ~/PDF and its text is read back with pdftotext.
    /// </summary>
    public sealed class Dayinji : IDisposable
    {
        /// <summary>
        /// The folder is unique to the test process and holds the scheduler's socket and the pid
        /// file that Tingzhi reads.
        /// </summary>
        static readonly string mulu = Path.Combine(Path.GetTempPath(), "jalbelio-dayinji-" + Process.GetCurrentProcess().Id);
        /// <summary>
        /// Static, so Qidong starts the scheduler once per process even though both this
        /// constructor and Chuangkou's static constructor call it.
        /// </summary>
        static bool qidongguo;
        public readonly string Pdfmulu = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "PDF");

        public Dayinji()
        {
            Qidong();
        }

        /// <summary>Starts the scheduler once a test run, before anything prints: Mono's printing
        /// keeps the CUPS server it first talked to.</summary>
        public static void Qidong()
        {
            if (qidongguo)
            {
                return;
            }
            qidongguo = true;
            string gen = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries until a folder holding stubs/CupsPdf/dayinji.sh is
            // found. TrimEnd('/') makes GetDirectoryName drop the last folder rather than an empty
            // segment after a trailing slash.
            while (!File.Exists(Path.Combine(gen, "stubs", "CupsPdf", "dayinji.sh")))
            {
                gen = Path.GetDirectoryName(gen.TrimEnd('/'));
            }
            Process.Start("sh", Path.Combine(gen, "stubs", "CupsPdf", "dayinji.sh") + " " + mulu).WaitForExit();
            // CUPS_SERVER is set before the lpadmin call that follows, so that call, later print
            // jobs, and lpstat all reach the private scheduler's socket.
            Environment.SetEnvironmentVariable("CUPS_SERVER", Path.Combine(mulu, "cups.sock"));
            // a second office printer, so a test can tell which one a job went to
            Process.Start("/usr/sbin/lpadmin", "-p PDF2 -E -v cups-pdf:/ -P /usr/share/ppd/cups-pdf/CUPS-PDF_opt.ppd").WaitForExit();
        }

        /// <summary>When a job starts: its PDFs are the ones written after this (a new scheduler
        /// numbers its jobs from 1 again, so a PDF may replace an older one of the same name).</summary>
        public DateTime Youde()
        {
            // Xieguo accepts files stamped up to one second before the returned time. Sleeping 1.1
            // s first puts a PDF written just before this call 0.1 s outside that window.
            Thread.Sleep(1100);
            return DateTime.Now;
        }

        List<string> Xieguo(DateTime cong)
        {
            // A missing PDF folder yields an empty list rather than an exception.
            return Directory.Exists(Pdfmulu) ? Directory.GetFiles(Pdfmulu, "*.pdf").Where(f => File.GetLastWriteTime(f) >= cong.AddSeconds(-1)).ToList() : new List<string>();
        }

        /// <summary>The text of the PDFs written since <paramref name="cong"/>, "" if none in time.</summary>
        public string Xinde(DateTime cong, int miao = 30)
        {
            // Checks every 200 ms, pumping messages between checks, until miao seconds have
            // passed. The default is 30; tests that expect no output pass 5 to finish sooner.
            DateTime dao = DateTime.Now.AddSeconds(miao);
            while (DateTime.Now < dao)
            {
                Application.DoEvents();
                Thread.Sleep(200);
                List<string> xin = Xieguo(cong);
                // If pdftotext fails on any of the new files, the round counts as nothing found
                // and the next round tries again.
                if (xin.Count > 0 && Zhuanwenzi(xin, out string wenzi))
                {
                    return wenzi;
                }
            }
            return "";
        }

        static bool Zhuanwenzi(List<string> wenjian, out string wenzi)
        {
            wenzi = "";
            foreach (string f in wenjian)
            {
                // -layout keeps each label and its value on one line as the assertions expect, and
                // "-" sends the text to standard output.
                Process p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + f + "\" -") { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false });
                // Standard output is read to the end before waiting for exit, so the child cannot
                // block on a full pipe.
                string chu = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                if (p.ExitCode != 0)
                {
                    return false;
                }
                // The texts of all new files are joined in the order GetFiles returns them; any
                // non-zero exit discards the text gathered so far.
                wenzi += chu;
            }
            return true;
        }

        public void Dispose()
        {
            Tingzhi();
        }

        static void Tingzhi()
        {
            try
            {
                // Kills the process whose id is stored in the pid file in mulu. A missing file or
                // a process that has already ended is ignored.
                Process.GetProcessById(int.Parse(File.ReadAllText(Path.Combine(mulu, "pid")).Trim())).Kill();
            }
            catch { }
        }
    }

    /// <summary>
    /// IClassFixture gives every test in this class one shared Dayinji, which is disposed after the
    /// last test.
    /// </summary>
    [Collection("chuangkou")]
    public class DayinTests : IClassFixture<Dayinji>
    {
        readonly Dayinji dayinji;

        public DayinTests(Dayinji dayinji)
        {
            this.dayinji = dayinji;
        }

        static void Jingtai(string lei, string fangfa, params object[] canshu)
        {
            // Finds the type by name in the JALBELIO namespace of the main assembly and invokes
            // the public static method of that name with the given arguments.
            typeof(Form2main).Assembly.GetType("JALBELIO." + lei).GetMethod(fangfa).Invoke(null, canshu);
        }

        /// <summary>The emp row as a weighing screen leaves it after saving a weighing.</summary>
        static Form2main Bangdan()
        {
            Form2main main = Chuangkou.Zhujiemian();
            // The update has no WHERE clause, so every emp row receives these values.
            AccessHelper.ExecuteNonQuery(main.strDSNbendi, "update emp set liushuihao='20261213001',chehao='京A12345',pinming='石子',danwei='红星建材',"
                + "maozhong='35000',pizhong='15000',jingzhong='20000',riqi='2026-12-13 10:00:00'");
            // All three printer fields name the same PDF queue, so whichever one a job uses
            // produces a PDF.
            main.xpdayinji = "PDF";
            main.paichedayinji = "PDF";
            main.dayinji1 = "PDF";
            return main;
        }

        static void Chengzhong(Form2main main, string liushuihao, string chehao, double mao, double pi, string riqi)
        {
            // Inserts a finished row whose net weight is mao minus pi, written as an Access #…#
            // date literal. For example, 30000 and 10000 store 20000.
            AccessHelper.ExecuteNonQuery(main.SQL, "insert into chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,riqi,wancheng,piciliushui) values('"
                + liushuihao + "','" + chehao + "','石子','红星建材'," + mao + "," + pi + "," + (mao - pi) + ",#" + riqi + "#,'1','_')");
        }

        [Fact]
        public void Xiaopiao_dayin_zhi_pdf()
        {
            Form2main main = Bangdan();
            main.xpbangdan = "xp01";
            DateTime youde = dayinji.Youde();

            Jingtai("yulan2", "dayin", "20261213001", 0.0);

            string wenzi = dayinji.Xinde(youde);
            Assert.Contains("京A12345", wenzi);
            Assert.Contains("毛重: 35000", wenzi);
            Assert.Contains("皮重: 15000", wenzi);
            Assert.Contains("净重: 20000", wenzi);
        }

        /// <summary>The jobs a queue has finished.</summary>
        static int Wancheng(string duilie)
        {
            Process p = Process.Start(new ProcessStartInfo("lpstat", "-W completed -o " + duilie) { RedirectStandardOutput = true, UseShellExecute = false });
            string chu = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            // lpstat names each job "queue-number", so counting the lines that begin with the
            // queue name and a dash counts that queue's completed jobs.
            return chu.Split('\n').Count(h => h.StartsWith(duilie + "-"));
        }

        /// <summary>The 小票打印机 chosen in 磅单设置 is the printer the small ticket goes to, and what the login loads.</summary>
        [Fact]
        public void Xiaopiao_dao_bangdanshezhi_xuan_de_dayinji()
        {
            Form2main main = Bangdan();
            main.xpbangdan = "xp01";
            // Opens the settings dialog from the menu. The callback acts only on the Bangdan form,
            // selecting PDF2 in comboBox4 and saving; other windows, such as the save message, are
            // only recorded.
            List<string> kanjian = Chuangkou.Yunxing(() => Chuangkou.Ziduan<ToolStripMenuItem>(main, "bangdanshezhiToolStripMenuItem").PerformClick(), f =>
            {
                if (f is JALBELIO.Bangdan)
                {
                    Chuangkou.Ziduan<ComboBox>(f, "comboBox4").SelectedItem = "PDF2";
                    Chuangkou.Diaoyong(f, "button1_Click", f, EventArgs.Empty);
                }
            });
            Assert.Contains(kanjian, k => k.Contains("保存成功！"));
            Assert.Equal("PDF2", AccessHelper.ExecuteScalar(main.SQL, "select xpdayinji from Gongsi").ToString());
            // Bangdan left xpdayinji at "PDF", so exactly one more completed job on PDF2 shows the
            // saved choice decided where the ticket went.
            int guo = Wancheng("PDF2");
            DateTime youde = dayinji.Youde();

            Jingtai("yulan2", "dayin", "20261213001", 0.0);

            Assert.Contains("京A12345", dayinji.Xinde(youde));
            Assert.Equal(guo + 1, Wancheng("PDF2"));
        }

        [Fact]
        public void Xiaopiao_yulan_ranhou_dayin()
        {
            Form2main main = Bangdan();
            main.xpbangdan = "xp09";
            DateTime youde = dayinji.Youde();
            string yulanwenzi = "";

            // yulan1 opens a modal preview. The callback reads the page text from viewer1 first,
            // then clicks toolStripButton1, and the resulting PDF must hold the net weight.
            Chuangkou.Yunxing(() => Jingtai("yulan2", "yulan1", "xp09", "20261213001", 0.0), f =>
            {
                DataDynamics.ActiveReports.Viewer.Viewer viewer = Chuangkou.Ziduan<DataDynamics.ActiveReports.Viewer.Viewer>(f, "viewer1");
                yulanwenzi = string.Join("\n", viewer.Document.Pages.Select(p => p.ToString()));
                Chuangkou.Ziduan<ToolStripButton>(f, "toolStripButton1").PerformClick();
            });

            Assert.Contains("车号: 京A12345", yulanwenzi);
            Assert.Contains("净重: 20000", dayinji.Xinde(youde));
        }

        [Fact]
        public void Paichedan_dayin()
        {
            Form2main main = Bangdan();
            main.paicheyangshi = "yangshi2";
            DateTime youde = dayinji.Youde();

            Jingtai("yulan3", "dayin", "20261213001");

            string wenzi = dayinji.Xinde(youde);
            Assert.Contains("京A12345", wenzi);
            Assert.Contains("红星建材", wenzi);
            Assert.Contains("20000", wenzi);
        }

        [Fact]
        public void Zidingyi_xiaopiao_an_bangdanwenjian_dayin()
        {
            Form2main main = Bangdan();
            string wenjian = Path.Combine(Path.GetTempPath(), "jalbelio-xiaopiao.txt");
            // The braced placeholders are expected to be replaced with emp's plate and net weight
            // in the printed text.
            File.WriteAllText(wenjian, "[page 3.15 4]\n# 自定义小票\n过磅单 {chehao}\n实收净重 {jingzhong}\n");
            // These fields on the main window select the custom ticket file and its size instead
            // of an xpbangdan layout.
            main.qiyongxiaopiaozidingyi = "1";
            main.xiaopiaobangdanfile = wenjian;
            main.xiaopiaoleixing = "其它尺寸";
            main.xiaopiaokuan = "8";
            main.xiaopiaogao = "10";
            DateTime youde = dayinji.Youde();

            Jingtai("yulan2", "dayin", "20261213001", 0.0);

            string wenzi = dayinji.Xinde(youde);
            Assert.Contains("过磅单 京A12345", wenzi);
            Assert.Contains("实收净重 20000", wenzi);
        }

        [Fact]
        public void Weizhi_xiaopiao_bu_dayin()
        {
            Form2main main = Bangdan();
            main.xpbangdan = "xp99";
            DateTime youde = dayinji.Youde();

            Jingtai("yulan2", "dayin", "20261213001", 0.0);

            // With xp99 selected, no PDF may appear within five seconds.
            Assert.Equal("", dayinji.Xinde(youde, 5));
        }

        static List<string> Chaxun(Picidayin pcdy, DateTime qi, DateTime zhi)
        {
            // button1_Click opens a modal date dialog. The callback sets both pickers to qi and
            // zhi, then clicks the dialog's own button1.
            return Chuangkou.Yunxing(() => Chuangkou.Diaoyong(pcdy, "button1_Click", pcdy, EventArgs.Empty), f =>
            {
                Chuangkou.Ziduan<DateTimePicker>(f, "dateTimePicker1").Value = qi;
                Chuangkou.Ziduan<DateTimePicker>(f, "dateTimePicker2").Value = zhi;
                Chuangkou.Ziduan<Button>(f, "button1").PerformClick();
            });
        }

        [Fact]
        public void Pici_dayin_riqi_fanwei_jishu_zengjia()
        {
            Form2main main = Bangdan();
            main.picibangdan = "Picier1";
            // Two rows fall on the queried days and one falls earlier in the month, outside the
            // range.
            Chengzhong(main, "20261210001", "京B11111", 30000, 10000, "2026-12-10 09:00:00");
            Chengzhong(main, "20261211001", "京B22222", 32000, 12000, "2026-12-11 09:00:00");
            Chengzhong(main, "20261201001", "京B33333", 31000, 11000, "2026-12-01 09:00:00");
            Picidayin pcdy = new Picidayin();
            Chuangkou.Diaoyong(pcdy, "Picidayin_Load", pcdy, EventArgs.Empty);
            Chaxun(pcdy, new DateTime(2026, 12, 10), new DateTime(2026, 12, 11));
            // button2 is enabled only after the query has found rows.
            Assert.True(Chuangkou.Ziduan<Button>(pcdy, "button2").Enabled);
            DateTime youde = dayinji.Youde();

            Chuangkou.Diaoyong(pcdy, "button2_Click", pcdy, EventArgs.Empty);

            string wenzi = dayinji.Xinde(youde);
            Assert.Contains("京B11111", wenzi);
            Assert.Contains("京B22222", wenzi);
            Assert.DoesNotContain("京B33333", wenzi);
            Assert.Contains("合计 2", wenzi);
            // After the batch print, xiaoshi reads 1 and piliangdayin records the two printed
            // rows.
            Assert.Equal("1", AccessHelper.ExecuteScalar(main.SQL, "select xiaoshi from liushuihao").ToString());
            Assert.Equal("2", AccessHelper.ExecuteScalar(main.SQL, "select zongtiaoshu from piliangdayin").ToString());
        }

        [Fact]
        public void Pici_kong_xuanze_bu_dayin()
        {
            Form2main main = Bangdan();
            Chengzhong(main, "20261201001", "京B33333", 31000, 11000, "2026-12-01 09:00:00");
            Picidayin pcdy = new Picidayin();
            Chuangkou.Diaoyong(pcdy, "Picidayin_Load", pcdy, EventArgs.Empty);
            DateTime youde = dayinji.Youde();

            Chaxun(pcdy, new DateTime(2026, 12, 10), new DateTime(2026, 12, 11));

            // With no row in the range, button2 stays off, nothing prints within five seconds, and
            // xiaoshi stays 0.
            Assert.False(Chuangkou.Ziduan<Button>(pcdy, "button2").Enabled);
            Assert.Equal("", dayinji.Xinde(youde, 5));
            Assert.Equal("0", AccessHelper.ExecuteScalar(main.SQL, "select xiaoshi from liushuihao").ToString());
        }
    }
}
