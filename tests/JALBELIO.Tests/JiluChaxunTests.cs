using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    /// <summary>The record search: conditions, paging, editing, voiding and deleting, Excel export, photos, F8 hiding.</summary>
    [Collection("chuangkou")]
    public class JiluChaxunTests
    {
        static Form2main Jilu(int shuliang)
        {
            Form2main main = Chuangkou.Zhujiemian();
            string riqi = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            for (int i = 1; i <= shuliang; i++)
            {
                AccessHelper.ExecuteNonQuery(main.SQL, "insert into chengzhong(liushuihao,zidingliushui,chehao,pinming,danwei,maozhong,pizhong,jingzhong,shizhong,feiyong,feiyong2,danjia,riqi,maozhongshijian,pizhongshijian,wancheng,zhuangtai,yunfeijine)"
                    + " values('" + DateTime.Now.ToString("yyyyMMdd") + " " + i + "','" + i + "','鲁A" + (10000 + i) + "','沙子','甲公司'," + (30000 + i) + ",12000," + (18000 + i) + "," + (18000 + i) + ",90,0,5,'" + riqi + "','" + riqi + "','" + riqi + "','1','正常',0)");
            }
            AccessHelper.ExecuteNonQuery(main.SQL, "insert into chengzhong(liushuihao,chehao,maozhong,pizhong,jingzhong,riqi,wancheng) values('20200101 1','鲁A10001',1,0,1,'2020-01-01 08:00:00','1')");
            return main;
        }

        static JiluChaxun Chaxun(string chehao)
        {
            return Chaxun(chehao, DateTime.Today, DateTime.Today);
        }

        static JiluChaxun Chaxun(string chehao, DateTime qishi, DateTime jieshu)
        {
            JiluChaxun f = new JiluChaxun(Form1denglu.main.name, "", "");
            // the screen opens with the conditions dialog
            Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "JiluChaxun_Load", f, EventArgs.Empty), d =>
            {
                if (d is Chaxuntiaojian)
                {
                    Chuangkou.Ziduan<DateTimePicker>(d, "dateTimePicker1").Value = qishi;
                    Chuangkou.Ziduan<DateTimePicker>(d, "dateTimePicker2").Value = jieshu;
                    Chuangkou.Ziduan<TextBox>(d, "textBox1").Text = chehao;
                    Chuangkou.Diaoyong(d, "button1_Click", d, EventArgs.Empty);
                }
            });
            return f;
        }

        /// <summary>A finished weighing as the weighing screens save it.</summary>
        static void Jilu(string liushui, string chehao, DateTime riqi, double jingzhong)
        {
            string r = riqi.ToString("yyyy-MM-dd HH:mm:ss");
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, "insert into chengzhong(liushuihao,chehao,pinming,danwei,maozhong,pizhong,jingzhong,shizhong,feiyong,riqi,maozhongshijian,pizhongshijian,wancheng,zhuangtai)"
                + " values('" + liushui + "','" + chehao + "','沙子','甲公司'," + (jingzhong + 12000) + ",12000," + jingzhong + "," + jingzhong + ",90,'" + r + "','" + r + "','" + r + "','1','正常')");
        }

        static int Hang(DataGridView dgv, string chehao)
        {
            return dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells[8].Value.ToString() == chehao).Index;
        }

        static string[] Chehao(JiluChaxun f)
        {
            return Biao(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[8].Value.ToString()).OrderBy(c => c).ToArray();
        }

        static DataGridView Biao(JiluChaxun f)
        {
            return Chuangkou.Ziduan<DataGridView>(f, "dgvInfo");
        }

        [Fact]
        public void SearchTakesWholeDaysAndPartOfThePlate()
        {
            Jilu(0);
            DateTime jintian = DateTime.Today;
            Jilu("1 1", "鲁A10001", jintian.AddDays(-2), 18001);
            Jilu("1 2", "鲁A10002", jintian.AddDays(-2).AddSeconds(-1), 18002);
            Jilu("1 3", "鲁A10003", jintian.AddDays(-1).AddHours(23).AddMinutes(59).AddSeconds(59), 18003);
            Jilu("1 4", "鲁A10004", jintian, 18004);
            Jilu("1 5", "鲁B10005", jintian.AddDays(-1), 18005);
            JiluChaxun f = Chaxun("A1000", jintian.AddDays(-2), jintian.AddDays(-1));
            Assert.Equal(new[] { "鲁A10001", "鲁A10003" }, Chehao(f));
            Assert.Equal(18001.0, Convert.ToDouble(Biao(f)[16, Hang(Biao(f), "鲁A10001")].Value));
            Assert.Equal("2车", Chuangkou.Ziduan<Label>(f, "label7").Text);
            Assert.Equal("36004kg", Chuangkou.Ziduan<Label>(f, "label10").Text);
        }

        [Fact]
        public void SearchWithoutAMatchShowsAnEmptyGridAndNoTotals()
        {
            Jilu(2);
            JiluChaxun f = Chaxun("鲁");
            Assert.Equal("2车", Chuangkou.Ziduan<Label>(f, "label7").Text);
            // search again on the same screen (查询), with no match
            Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "toolStripButton1_Click", f, EventArgs.Empty), d =>
            {
                if (d is Chaxuntiaojian)
                {
                    Chuangkou.Ziduan<TextBox>(d, "textBox1").Text = "京";
                    Chuangkou.Diaoyong(d, "button1_Click", d, EventArgs.Empty);
                }
            });
            Assert.Equal(0, Biao(f).Rows.Count);
            Assert.Equal("0车", Chuangkou.Ziduan<Label>(f, "label7").Text);
        }

        [Fact]
        public void PagesHoldTwentyRowsAndStopAtTheLast()
        {
            Jilu(25);
            JiluChaxun f = Chaxun("");
            BindingNavigator bdn = Chuangkou.Ziduan<BindingNavigator>(f, "bdnInfo");
            ToolStripItem xia = null;
            foreach (ToolStripItem t in bdn.Items)
            {
                if (t.Text == "下一页")
                {
                    xia = t;
                }
            }
            Assert.Equal(20, Biao(f).Rows.Count);
            Chuangkou.Diaoyong(f, "bdnInfo_ItemClicked", bdn, new ToolStripItemClickedEventArgs(xia));
            Assert.Equal(5, Biao(f).Rows.Count);
            List<string> kanjian = Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "bdnInfo_ItemClicked", bdn, new ToolStripItemClickedEventArgs(xia)));
            Assert.Contains(kanjian, k => k.Contains("已经是最后一页"));
        }

        [Fact]
        public void EditedRecordKeepsItsDeductionAndNewNet()
        {
            Form2main main = Jilu(1);
            string liushui = DateTime.Now.ToString("yyyyMMdd") + " 1";
            AccessHelper.ExecuteNonQuery(main.SQL, "update chengzhong set shizhong=17801 where liushuihao='" + liushui + "'");
            Xiugai x = new Xiugai(liushui);
            Chuangkou.Diaoyong(x, "Xiugai_Load", x, EventArgs.Empty);
            Chuangkou.Ziduan<TextBox>(x, "textBox1").Text = "鲁A99999";
            Chuangkou.Ziduan<TextBox>(x, "textBox6").Text = "11000";
            Chuangkou.Yunxing(() => Chuangkou.Diaoyong(x, "button1_Click", x, EventArgs.Empty));
            System.Data.DataRow dr = AccessHelper.ExecuteDataTable(main.SQL, "select chehao,jingzhong,shizhong from chengzhong where liushuihao='" + liushui + "'").Rows[0];
            Assert.Equal("鲁A99999", dr["chehao"].ToString());
            Assert.Equal(19001.0, Convert.ToDouble(dr["jingzhong"]));
            Assert.Equal(18801.0, Convert.ToDouble(dr["shizhong"]));
        }

        [Fact]
        public void EditRefusesATareAboveTheGross()
        {
            Form2main main = Jilu(1);
            string liushui = DateTime.Now.ToString("yyyyMMdd") + " 1";
            Xiugai x = new Xiugai(liushui);
            Chuangkou.Diaoyong(x, "Xiugai_Load", x, EventArgs.Empty);
            Chuangkou.Ziduan<TextBox>(x, "textBox6").Text = "40000";
            Assert.Contains(Chuangkou.Yunxing(() => Chuangkou.Diaoyong(x, "button1_Click", x, EventArgs.Empty)), k => k.Contains("有误"));
            Assert.Equal(12000.0, Convert.ToDouble(AccessHelper.ExecuteScalar(main.SQL, "select pizhong from chengzhong where liushuihao='" + liushui + "'")));
        }

        [Fact]
        public void VoidMarksTheRecordVoidedAndTheAdministratorDeletesIt()
        {
            Form2main main = Jilu(2);
            JiluChaxun f = Chaxun("鲁A10001");
            DataGridView dgv = Biao(f);
            dgv.CurrentCell = dgv[8, 0];
            // the voided record leaves the grid; the date and upload state are read before that
            Assert.Contains(Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "shanshanchu"), d => d.DialogResult = DialogResult.Yes), k => k.Contains("作废成功"));
            Assert.Equal("已作废", AccessHelper.ExecuteScalar(main.SQL, "select zhuangtai from chengzhong where chehao='鲁A10001' and riqi>'2021-01-01'").ToString());
            Assert.Equal(0, dgv.Rows.Count);
            // 记录报表 → 删除记录 removes the voided record for good, and only it
            List<string> tishi = Chuangkou.Yunxing(() => Chuangkou.Diaoyong(main, "shanchujiluToolStripMenuItem_Click", main, EventArgs.Empty), d => d.DialogResult = DialogResult.Yes);
            Assert.Contains(tishi, t => t.Contains("1 条"));
            Assert.Equal("0", AccessHelper.ExecuteScalar(main.SQL, "select count(*) from chengzhong where chehao='鲁A10001' and riqi>'2021-01-01'").ToString());
            Assert.Equal("1", AccessHelper.ExecuteScalar(main.SQL, "select count(*) from chengzhong where chehao='鲁A10002'").ToString());
        }

        [Fact]
        public void DoubleClickedRecordPrintsItsTicket()
        {
            Form2main main = Jilu(2);
            main.dayinji1 = "PDF";
            JiluChaxun f = Chaxun("");
            DataGridView dgv = Biao(f);
            int hang = Hang(dgv, "鲁A10002");
            dgv.CurrentCell = dgv[8, hang];
            // the run's printer stand-in (DayinTests' fixture stops it at the end)
            Dayinji dayinji = new Dayinji();
            DateTime youde = dayinji.Youde();
            Chuangkou.Diaoyong(dgv, "OnCellDoubleClick", new DataGridViewCellEventArgs(8, hang));
            string wenzi = dayinji.Xinde(youde);
            Assert.Contains("鲁A10002", wenzi);
            Assert.Contains("18002", wenzi);
        }

        [Fact]
        public void DeleteButtonFollowsTheUsersDeleteRight()
        {
            Jilu(1);
            Assert.True(Chuangkou.Ziduan<ToolStripButton>(Chaxun(""), "toolStripButton3").Available);
            AccessHelper.ExecuteNonQuery(Chuangkou.StrDSN, "insert into pass(name,pass,shanchu,chaxun) values('司磅员','1','0','1')");
            Form1denglu denglu = Chuangkou.Dakai();
            Chuangkou.Yunxing(() => Chuangkou.Denglu(denglu, "司磅员", "1"));
            Assert.Equal("司磅员", Form1denglu.main.name);
            Assert.False(Chuangkou.Ziduan<ToolStripButton>(Chaxun(""), "toolStripButton3").Available);
        }

        [Fact]
        public void VoidingAPrepaidRecordRefundsOnlyTheOpenContract()
        {
            Form2main main = Jilu(2);
            main.qiyongyucunkuan = "1";
            AccessHelper.ExecuteNonQuery(main.SQL, "insert into yucunkuan(danwei,yukuan,yudun,biaozhi,yucunliushui) values('甲公司',1000,0,'正在执行','7')");
            AccessHelper.ExecuteNonQuery(main.SQL, "insert into danwei(danweiname,yukuan) values('甲公司',1000)");
            AccessHelper.ExecuteNonQuery(main.SQL, "update chengzhong set yucunliushui='7' where chehao='鲁A10001'");
            AccessHelper.ExecuteNonQuery(main.SQL, "update chengzhong set yucunliushui='6' where chehao='鲁A10002'");
            JiluChaxun f = Chaxun("");
            DataGridView dgv = Biao(f);
            dgv.CurrentCell = dgv[8, Hang(dgv, "鲁A10001")];
            Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "shanshanchu"), d => d.DialogResult = DialogResult.Yes);
            Assert.Equal(1090.0, Convert.ToDouble(AccessHelper.ExecuteScalar(main.SQL, "select yukuan from yucunkuan where yucunliushui='7'")));
            Assert.Equal(1090.0, Convert.ToDouble(AccessHelper.ExecuteScalar(main.SQL, "select yukuan from danwei where danweiname='甲公司'")));
            Assert.Equal("已作废", AccessHelper.ExecuteScalar(main.SQL, "select zhuangtai from chengzhong where chehao='鲁A10001' and riqi>'2021-01-01'").ToString());
            // a record of an earlier, settled contract batch is refused
            dgv.CurrentCell = dgv[8, Hang(dgv, "鲁A10002")];
            Assert.Contains(Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "shanshanchu"), d => d.DialogResult = DialogResult.Yes), k => k.Contains("作废失败"));
            Assert.Equal("正常", AccessHelper.ExecuteScalar(main.SQL, "select zhuangtai from chengzhong where chehao='鲁A10002'").ToString());
            Assert.Equal(1090.0, Convert.ToDouble(AccessHelper.ExecuteScalar(main.SQL, "select yukuan from yucunkuan where yucunliushui='7'")));
        }

        [Fact]
        public void ExcelExportHoldsTheRowsAndTheirTotals()
        {
            // the fee column is exported where fees are charged
            Jilu(2).kaiqishoufei = "1";
            // off Windows the file lands under ./D:/…
            string mulu = Path.Combine(Directory.GetCurrentDirectory(), "D:", "地磅软件导出EXCEL", "查询结果");
            try
            {
                JiluChaxun kong = Chaxun("京");
                Assert.Contains(Chuangkou.Yunxing(() => Chuangkou.Diaoyong(kong, "yuanlaidEXCEL")), k => k.Contains("请先点[查询]"));
                Assert.False(Directory.Exists(mulu));
                JiluChaxun f = Chaxun("");
                Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "yuanlaidEXCEL"));
                string wenjian = Directory.GetFiles(mulu, "明细表*.xls").Single();
                using (FileStream fs = File.OpenRead(wenjian))
                {
                    ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                    IRow lieming = sheet.GetRow(2);
                    Func<string, int> lie = ming => lieming.Cells.First(c => c.StringCellValue == ming).ColumnIndex;
                    Assert.Equal(5, sheet.LastRowNum);
                    Assert.Equal(new[] { "鲁A10001", "鲁A10002" }, new[] { 3, 4 }.Select(i => sheet.GetRow(i).GetCell(lie("chehao")).StringCellValue).OrderBy(c => c));
                    Assert.Equal(36003.0, sheet.GetRow(3).GetCell(lie("净重")).NumericCellValue + sheet.GetRow(4).GetCell(lie("净重")).NumericCellValue);
                    IRow heji = sheet.GetRow(5);
                    Assert.Equal("合计: 2 条", heji.GetCell(0).StringCellValue);
                    Assert.Equal(60003.0, heji.GetCell(lie("毛重")).NumericCellValue);
                    Assert.Equal(36003.0, heji.GetCell(lie("净重")).NumericCellValue);
                    Assert.Equal(180.0, heji.GetCell(lie("磅费")).NumericCellValue);
                }
            }
            finally
            {
                if (Directory.Exists(Path.Combine(Directory.GetCurrentDirectory(), "D:")))
                {
                    Directory.Delete(Path.Combine(Directory.GetCurrentDirectory(), "D:"), true);
                }
            }
        }

        [Fact]
        public void PhotosComeFromThePictureStoreOneOrTwoCamerasOrFour()
        {
            Form2main main = Jilu(1);
            string liushui = DateTime.Now.ToString("yyyyMMdd") + " 1";
            string mulu = Path.Combine(Path.GetTempPath(), "jiluchaxun-tupian");
            string paizhao = Path.Combine(mulu, "paizhao");
            Directory.CreateDirectory(paizhao);
            try
            {
                // the weighing screen puts the snapshots of each camera into the tupian table
                foreach (string maopi in new[] { "mao", "pi" })
                {
                    for (int i = 1; i <= 2; i++)
                    {
                        using (Bitmap b = new Bitmap(40 * i, 30))
                        {
                            b.Save(Path.Combine(paizhao, liushui + maopi + i + ".JPG"), ImageFormat.Jpeg);
                        }
                    }
                }
                main.imgToDB(liushui, paizhao, "mao", "insert");
                main.imgToDB(liushui, paizhao, "pi", "update");
                Directory.Delete(paizhao, true);
                main.tupianduanfile = mulu;
                JiluChaxun f = Chaxun("");
                Form kan = null;
                Dictionary<string, Size> tu = new Dictionary<string, Size>();
                main.lushu = "2";
                Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "zhuazhuapai"), d =>
                {
                    kan = d;
                    foreach (PictureBox pb in d.Controls[0].Controls)
                    {
                        tu[pb.Name] = pb.Image == null ? Size.Empty : pb.Image.Size;
                    }
                });
                Assert.IsType<Zhuapaiyilu>(kan);
                Assert.Equal(liushui, kan.Text);
                Assert.Equal(new Size(40, 30), tu["mao1"]);
                Assert.Equal(new Size(80, 30), tu["pi2"]);
                Assert.Equal(4, tu.Count);
                main.lushu = "4";
                Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "zhuazhuapai"), d => kan = d);
                Assert.IsType<zhuapai>(kan);
                Assert.Equal(8, kan.Controls[0].Controls.Count);
            }
            finally
            {
                Directory.Delete(mulu, true);
            }
        }

        [Fact]
        public void F8HidesThePastFinishedRecordsFromTheSearchAndScrollLockBringsThemBack()
        {
            Jilu(0);
            DateTime zuotian = DateTime.Today.AddDays(-1);
            Jilu("1 1", "鲁A10001", zuotian.AddHours(8), 18001);
            Jilu("1 2", "鲁A10002", zuotian.AddHours(9), 18002);
            Jilu("1 3", "鲁A10003", zuotian.AddDays(-1), 18003);
            JiluChaxun f = Chaxun("", zuotian, zuotian);
            List<string> kanjian = Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "JiluChaxun_KeyUp", f, new KeyEventArgs(Keys.F8)), d => d.DialogResult = DialogResult.Yes);
            Assert.Contains(kanjian, k => k.Contains("数据已隐藏"));
            Assert.Equal(0, Biao(f).Rows.Count);
            Assert.Equal(new[] { "鲁A10003" }, Chehao(Chaxun("", zuotian.AddDays(-1), zuotian)));
            Assert.Equal(2, Convert.ToInt32(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, "select count(*) from chengzhong where wancheng='8'")));
            Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "JiluChaxun_KeyUp", f, new KeyEventArgs(Keys.Scroll)), d => d.DialogResult = DialogResult.Yes);
            Assert.Equal(new[] { "鲁A10001", "鲁A10002" }, Chehao(f));
        }

        [Fact]
        public void F8RefusesTodayRetainedDataAndOtherUsers()
        {
            Form2main main = Jilu(1);
            Func<JiluChaxun, List<string>> f8 = f => Chuangkou.Yunxing(() => Chuangkou.Diaoyong(f, "JiluChaxun_KeyUp", f, new KeyEventArgs(Keys.F8)), d => d.DialogResult = DialogResult.Yes);
            Assert.Contains(f8(Chaxun("")), k => k.Contains("不符合逻辑"));
            AccessHelper.ExecuteNonQuery(main.SQL, "insert into chengzhong(liushuihao,chehao,maozhong,pizhong,jingzhong,riqi,wancheng) values('20200102 1','鲁A20001',30000,0,0,'2020-01-02 08:00:00','0')");
            // the conditions dialog's "retained data" box: unfinished weighings only
            JiluChaxun baoliu = new JiluChaxun("管理员", "", "");
            Chuangkou.Yunxing(() => Chuangkou.Diaoyong(baoliu, "JiluChaxun_Load", baoliu, EventArgs.Empty), d =>
            {
                Chuangkou.Ziduan<DateTimePicker>(d, "dateTimePicker1").Value = new DateTime(2020, 1, 1);
                Chuangkou.Ziduan<DateTimePicker>(d, "dateTimePicker2").Value = new DateTime(2020, 1, 3);
                Chuangkou.Ziduan<CheckBox>(d, "checkBox1").Checked = true;
                Chuangkou.Diaoyong(d, "button1_Click", d, EventArgs.Empty);
            });
            Assert.Equal(new[] { "鲁A20001" }, Chehao(baoliu));
            Assert.Contains(f8(baoliu), k => k.Contains("只允许隐藏净重数据"));
            main.name = "司磅员";
            Assert.Empty(f8(Chaxun("", new DateTime(2020, 1, 1), new DateTime(2020, 1, 3))));
            Assert.Equal(0, Convert.ToInt32(AccessHelper.ExecuteScalar(main.SQL, "select count(*) from chengzhong where wancheng='8'")));
        }
    }
}
