/*
 * Drives the Daochutaozhang window through Chuangkou's reflection helpers against a fresh database
 * beside the test host. Each test builds the main window with Chuangkou.Zhujiemian, seeds weighing
 * rows with Guobang, and opens the window with Dakai. Daochu then runs a range handler followed by
 * the export handler and returns the single .mdb file produced; Lianjie opens that file for
 * counting. The import test exports, rebuilds a fresh install, and feeds the file back in.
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
    /// Daochutaozhang: export a month of accounts to an Access file and import it elsewhere.
    /// </summary>
    [Collection("chuangkou")]
    public class DaochuTests
    {
        /// <summary>
        /// This folder sits beside data and shezhi under the same root, so deleting it in Daochu
        /// leaves the database folders alone.
        /// </summary>
        static readonly string Mulu = Path.Combine(Chuangkou.Mulu, "taozhang");

        static string Benyue(int tian)
        {
            // Builds 09:30:00 on day tian of the current month in the text format the riqi column
            // receives. For example, tian 2 gives the second of this month.
            return new DateTime(DateTime.Now.Year, DateTime.Now.Month, tian, 9, 30, 0).ToString("yyyy-MM-dd HH:mm:ss");
        }

        // two finished weighings this month and one in last month, as the weighing screens save them
        static void Guobang()
        {
            // The third timestamp is one month before now, so it lies outside this month. The
            // this-month export is expected to count only the first two rows.
            string[] riqi = { Benyue(1), Benyue(2), DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd HH:mm:ss") };
            for (int i = 0; i < riqi.Length; i++)
            {
                // Row i gets serial TZ00i, a plate ending in i, gross 30000+i, tare 10000, and net
                // and actual 20000+i, and is marked '1'. For example, i=1 gives TZ001 and 鲁A10001,
                // which the import test looks up.
                AccessHelper.ExecuteNonQuery(Chuangkou.StrDSN, "INSERT INTO chengzhong(liushuihao,chehao,danwei,maozhong,pizhong,jingzhong,shizhong,wancheng,riqi) values('TZ00" + i + "','鲁A1000" + i + "','客户甲'," + (30000 + i) + ",10000," + (20000 + i) + "," + (20000 + i) + ",'1','" + riqi[i] + "')");
            }
        }

        static Daochutaozhang Dakai()
        {
            // shown, because Mono's DateTimePicker gives its Text (which the range is read from) only with a handle
            Daochutaozhang dc = new Daochutaozhang();
            // Show runs inside Yunxing, so any modal window the load opens is recorded and closed
            // instead of blocking. DoEvents lets the load finish before the form is returned.
            Chuangkou.Yunxing(() =>
            {
                dc.Show();
                Application.DoEvents();
            });
            return dc;
        }

        static string Daochu(Daochutaozhang dc, string anniu, out System.Collections.Generic.List<string> kanjian)
        {
            // Emptying the folder first makes the one-file assertion count only this export's
            // file.
            if (Directory.Exists(Mulu))
            {
                Directory.Delete(Mulu, true);
            }
            Directory.CreateDirectory(Mulu);
            Chuangkou.Diaoyong(dc, anniu, dc, EventArgs.Empty);
            // The private wenjianjia field is set before button3_Click, so the export lands in the
            // emptied folder.
            typeof(Daochutaozhang).GetField("wenjianjia", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(dc, Mulu);
            kanjian = Chuangkou.Yunxing(() => Chuangkou.Diaoyong(dc, "button3_Click", dc, EventArgs.Empty));
            string[] wenjian = Directory.GetFiles(Mulu, "*.mdb");
            // The failure message lists the windows the export opened, so a missing file shows
            // what the program reported.
            Assert.True(wenjian.Length == 1, string.Join("\n", kanjian));
            return wenjian[0];
        }

        static string Lianjie(string wenjian)
        {
            // Opens the exported file through the Jet 4.0 OLE DB provider, using the database
            // password written into this string.
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + wenjian + ";Jet OLEDB:Database Password=x";
        }

        [Fact]
        public void ExportingThisMonthWritesItsRecordsAndTheSettingsRow()
        {
            Chuangkou.Zhujiemian();
            Guobang();
            Daochutaozhang dc = Dakai();
            string wenjian = Daochu(dc, "button29_Click", out var kanjian);
            // lab_count shows 2 because the last-month row is not part of this month's export.
            Assert.Equal("2", Chuangkou.Ziduan<Label>(dc, "lab_count").Text);
            Assert.Contains(kanjian, k => k.Contains("共导出过磅记录 2 条"));
            Assert.Equal(DateTime.Now.ToString("yyyy年MM月") + "套账.mdb", Path.GetFileName(wenjian));
            Assert.Equal(2, Convert.ToInt32(AccessHelper.ExecuteScalar(Lianjie(wenjian), "select count(*) from chengzhong")));
            // The Color row is exported along with the weighings.
            Assert.Equal("1", AccessHelper.ExecuteScalar(Lianjie(wenjian), "select crm2 from Color"));
        }

        [Fact]
        public void AMonthWithoutRecordsExportsACountOfZero()
        {
            Chuangkou.Zhujiemian();
            Guobang();
            Daochutaozhang dc = Dakai();
            // January uses button6_Click and other months use button1_Click. In either case the
            // seeded rows are expected to give a count of zero.
            string anniu = DateTime.Now.Month == 1 ? "button6_Click" : "button1_Click";
            string wenjian = Daochu(dc, anniu, out var kanjian);
            Assert.Equal("0", Chuangkou.Ziduan<Label>(dc, "lab_count").Text);
            Assert.Contains(kanjian, k => k.Contains("共导出过磅记录 0 条"));
            Assert.Equal(0, Convert.ToInt32(AccessHelper.ExecuteScalar(Lianjie(wenjian), "select count(*) from chengzhong")));
        }

        [Fact]
        public void AnExportedMonthImportsIntoAFreshInstall()
        {
            Chuangkou.Zhujiemian();
            Guobang();
            string wenjian = Daochu(Dakai(), "button29_Click", out var kanjian);
            // Zhujiemian wipes only the db1.mdb files, so the exported file in taozhang survives.
            // The later count of 2 can come only from the import.
            Chuangkou.Zhujiemian();
            Daochutaozhang dc = Dakai();
            Chuangkou.Ziduan<TextBox>(dc, "textBox1").Text = wenjian;
            kanjian = Chuangkou.Yunxing(() =>
            {
                Chuangkou.Diaoyong(dc, "button5_Click", dc, EventArgs.Empty);
                // Pumps messages for at most 200 rounds of 50 ms (about 10 seconds) until
                // lab_daorucount starts with "2/". The final DoEvents runs whatever is still
                // queued.
                for (int i = 0; i < 200 && !Chuangkou.Ziduan<Label>(dc, "lab_daorucount").Text.StartsWith("2/"); i++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(50);
                }
                Application.DoEvents();
            }, f => f.DialogResult = DialogResult.Yes);
            Assert.Equal("鲁A10001", AccessHelper.ExecuteScalar(Chuangkou.StrDSN, "select chehao from chengzhong where liushuihao='TZ001'"));
            Assert.Equal(2, Convert.ToInt32(AccessHelper.ExecuteScalar(Chuangkou.StrDSN, "select count(*) from chengzhong")));
        }

        [Fact]
        public void AWeighingMachineMarkedCrmMayNotImport()
        {
            Chuangkou.XinShujuku();
            // The Color change is made between the fresh database and the login, so the login
            // reads jiluR as '10'.
            AccessHelper.ExecuteNonQuery(Chuangkou.StrDSN, "UPDATE Color set jiluR='10'");
            Form1denglu denglu = Chuangkou.Dakai();
            Chuangkou.Yunxing(() => Chuangkou.Denglu(denglu, "管理员", "123"));
            Daochutaozhang dc = Dakai();
            // With that value the import button is off, label23 carries the notice, and only one
            // tab page remains.
            Assert.False(Chuangkou.Ziduan<Button>(dc, "button4").Enabled);
            Assert.Contains("需联系开发人员", Chuangkou.Ziduan<Label>(dc, "label23").Text);
            Assert.Single(Chuangkou.Ziduan<TabControl>(dc, "tabControl1").TabPages.Cast<TabPage>());
        }
    }
}
