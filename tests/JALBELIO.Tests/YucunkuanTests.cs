using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using JALBELIO;
using NPOI.HSSF.UserModel;
using Xunit;

namespace JALBELIO.Tests
{
    /// <summary>
    /// Prepaid contracts (Yucunkuan and its dialogs), the quick statement (Kuaisuduizhang) and the
    /// product price/deduction dialog (Xiugaijinekoulv), on a fresh database with prepaid money on.
    /// </summary>
    [Collection("chuangkou")]
    public class YucunkuanTests
    {
        static Form2main Kaishi()
        {
            Form2main main = Chuangkou.Zhujiemian();
            main.qiyongyucunkuan = "1";
            main.qiyongyucundun = "0";
            return main;
        }

        static DataTable Biao(string sql)
        {
            return AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
        }

        static double Yue(string danwei)
        {
            return Convert.ToDouble(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, "select yukuan from yucunkuan where biaozhi='正在执行' and danwei='" + danwei + "'"));
        }

        static void Dian(Form f, string anniu)
        {
            Chuangkou.Diaoyong(f, anniu, f, EventArgs.Empty);
        }

        /// <summary>The deposit dialog filled in and saved, as the 增加存款 button opens it.</summary>
        static List<string> Cunru(string kehu, string jine, string tixing = "")
        {
            using (Zengjiayucunkuan z = new Zengjiayucunkuan("无wuwu"))
            {
                Dian(z, "Zengjiayucunkuan_Load");
                Chuangkou.Ziduan<ComboBox>(z, "comboBox1").Text = kehu;
                Chuangkou.Ziduan<TextBox>(z, "textBox1").Text = jine;
                Chuangkou.Ziduan<TextBox>(z, "textBox3").Text = tixing;
                return Chuangkou.Yunxing(() => Dian(z, "button1_Click"));
            }
        }

        /// <summary>A finished weighing charged to the customer's current contract, as the weighing screens save it.</summary>
        static void Chengzhong(string danwei, string pinming, double shizhong, double feiyong, string wancheng = "1", string riqi = null)
        {
            string liushui = AccessHelper.ExecuteScalar(Form1denglu.main.SQL, "select liushui from danwei where danweiname='" + danwei + "'").ToString();
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, "INSERT INTO chengzhong(liushuihao,chehao,danwei,pinming,jingzhong,shizhong,feiyong,yunfeijine,wancheng,jiesuan,yucunliushui,riqi) values('"
                + Guid.NewGuid().ToString("N").Substring(0, 12) + "','鲁A12345','" + danwei + "','" + pinming + "','" + shizhong + "','" + shizhong + "','" + feiyong + "','0','" + wancheng + "','_','" + liushui + "','"
                + (riqi ?? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + "')");
        }

        /// <summary>
        /// Yunxing with the dialog handling guarded: a failure inside it is kept and thrown after
        /// the job, so the dialog is still closed instead of left open.
        /// </summary>
        static List<string> Yunxing(Action job, Action<Form> caozuo)
        {
            Exception cuo = null;
            List<string> kanjian = Chuangkou.Yunxing(job, f =>
            {
                try
                {
                    caozuo(f);
                }
                catch (Exception ex)
                {
                    cuo = cuo ?? ex;
                }
            });
            if (cuo != null)
            {
                throw new Exception("dialog handling failed", cuo);
            }
            return kanjian;
        }

        static DataGridView Biaoge(Form f)
        {
            return Chuangkou.Ziduan<DataGridView>(f, "dataGridView1");
        }

        static Yucunkuan Dakai(string danwei)
        {
            Yucunkuan y = new Yucunkuan();
            Dian(y, "Yucunkuan_Load");
            DataGridView dgv = Chuangkou.Ziduan<DataGridView>(y, "dgvInfo");
            y.CreateControl();
            foreach (DataGridViewRow r in dgv.Rows)
            {
                if (r.Cells[0].Value.ToString() == danwei)
                {
                    dgv.CurrentCell = r.Cells[0];
                }
            }
            return y;
        }

        [Fact]
        public void Cunru5000_yuehecunkuanmingxi()
        {
            Kaishi();
            using (Yucunkuan y = Dakai(""))
            {
                List<string> kanjian = Yunxing(() => Dian(y, "toolStripButton2_Click"), f =>
                {
                    if (f is Zengjiayucunkuan)
                    {
                        Chuangkou.Ziduan<ComboBox>(f, "comboBox1").Text = "张三";
                        Chuangkou.Ziduan<TextBox>(f, "textBox1").Text = "5000";
                        Dian(f, "button1_Click");
                    }
                });
                Assert.Contains(kanjian, k => k.Contains("存入成功"));
            }
            Assert.Equal(5000, Yue("张三"));
            Assert.Equal(5000.0, Convert.ToDouble(Biao("select yukuan from danwei where danweiname='张三'").Rows[0][0]));
            using (Yucunkuan y = Dakai("张三"))
            {
                DataGridView dgv = Chuangkou.Ziduan<DataGridView>(y, "dgvInfo");
                Assert.Equal("5000", dgv[7, 0].Value.ToString());
                string mingxi = null;
                Yunxing(() => Dian(y, "toolStripButton4_Click_1"), f => mingxi = Chuangkou.Ziduan<Label>(f, "label1").Text + "|" + ((DataTable)Biaoge(f).DataSource).Rows[0][2]);
                Assert.Equal("共 1 笔   存入合计 5000 元|5000", mingxi);
            }
        }

        /// <summary>
        /// Five deposits in a row through 增加客户预存记录, whose dialogs are never disposed. Mono makes
        /// the running dialog the owner of its 存入成功 box; the finalizer, on its own thread, must
        /// not take the two apart and lay the dialog out: with the dialog's font collected first,
        /// that killed the program after a few deposits.
        /// </summary>
        [Fact]
        public void Wucicunru_zhongjieqi_budongduihuakuang()
        {
            Kaishi();
            int ui = Thread.CurrentThread.ManagedThreadId, waibu = 0;
            List<WeakReference> duihuakuang = new List<WeakReference>();
            using (Yucunkuan y = Dakai(""))
            {
                for (int i = 0; i < 5; i++)
                {
                    List<string> kanjian = Yunxing(() => Dian(y, "toolStripButton2_Click"), f =>
                    {
                        if (f is Zengjiayucunkuan)
                        {
                            duihuakuang.Add(new WeakReference(f));
                            f.Layout += (s, e) => { if (Thread.CurrentThread.ManagedThreadId != ui) waibu++; };
                            Chuangkou.Ziduan<ComboBox>(f, "comboBox1").Text = "客户" + i;
                            Chuangkou.Ziduan<TextBox>(f, "textBox1").Text = "100";
                            Dian(f, "button1_Click");
                        }
                    });
                    Assert.Contains(kanjian, k => k.Contains("存入成功"));
                }
            }
            GC.Collect();
            GC.WaitForPendingFinalizers();
            Assert.Contains(duihuakuang, w => !w.IsAlive);
            Assert.Equal(0, waibu);
            Assert.Equal(5, Biao("select * from yucunkuan").Rows.Count);
        }

        [Fact]
        public void Kongjine_jujue()
        {
            Kaishi();
            List<string> kanjian = Cunru("张三", "");
            Assert.Contains(kanjian, k => k.Contains("请输入存入数额"));
            Assert.Equal(0, Biao("select * from yucunkuan").Rows.Count);
        }

        [Fact]
        public void Zhichumingxi_zhikandangqianhetong()
        {
            Kaishi();
            Cunru("张三", "5000");
            Chengzhong("张三", "水泥", 30, 1200);
            Chengzhong("张三", "水泥", 20, 800);
            Chengzhong("张三", "水泥", 10, 400, "0");
            using (Yucunkuan y = Dakai("张三"))
            {
                string heji = null;
                Yunxing(() => Dian(y, "toolStripButton9_Click"), f => heji = Chuangkou.Ziduan<Label>(f, "label1").Text);
                Assert.Equal("合计: 2 车   实重 50   金额 2000 元", heji);
            }
        }

        [Fact]
        public void Zhichumingxi_quanbujilu_kuahetong()
        {
            Kaishi();
            Cunru("张三", "1000");
            Chengzhong("张三", "水泥", 30, 900);
            Cunru("张三", "2000");
            Chengzhong("张三", "水泥", 20, 600);
            string heji = null;
            Yunxing(() => new Zhichumingxi("张三", "全部记录").ShowDialog(), f => heji = Chuangkou.Ziduan<Label>(f, "label1").Text);
            Assert.Equal("合计: 2 车   实重 50   金额 1500 元", heji);
        }

        [Fact]
        public void Zhuanzhang_yanzhengmima()
        {
            Form2main main = Kaishi();
            Cunru("张三", "5000");
            Cunru("李四", "100");
            using (Yucunkuan y = Dakai("张三"))
            {
                List<string> kanjian = Yunxing(() => Dian(y, "toolStripButton13_Click"), f =>
                {
                    if (f is yanzhengmima)
                    {
                        Chuangkou.Ziduan<TextBox>(f, "textBox1").Text = "123";
                        Dian(f, "button1_Click");
                    }
                    else if (f is zhuanzhang222)
                    {
                        Dian(f, "zhuanzhang222_Load");
                        Chuangkou.Ziduan<ComboBox>(f, "comboBox1").Text = "张三";
                        Chuangkou.Ziduan<ComboBox>(f, "comboBox2").Text = "李四";
                        Chuangkou.Ziduan<TextBox>(f, "textBox1").Text = "2000";
                        Dian(f, "button1_Click");
                    }
                });
                Assert.Contains(kanjian, k => k.Contains("转账成功"));
            }
            Assert.Equal(3000, Yue("张三"));
            Assert.Equal(2100, Yue("李四"));
            Assert.Equal("转自 张三", Biao("select beizhu from yucunkuan where biaozhi='正在执行' and danwei='李四'").Rows[0][0]);
        }

        [Fact]
        public void Mimacuo_buzhuanzhang()
        {
            Kaishi();
            Cunru("张三", "5000");
            using (Yucunkuan y = Dakai("张三"))
            {
                List<string> kanjian = Yunxing(() => Dian(y, "toolStripButton13_Click"), f =>
                {
                    if (f is yanzhengmima)
                    {
                        Chuangkou.Ziduan<TextBox>(f, "textBox1").Text = "456";
                        Dian(f, "button1_Click");
                    }
                });
                Assert.Contains(kanjian, k => k.Contains("密码错误"));
                Assert.DoesNotContain(kanjian, k => k.StartsWith("zhuanzhang222"));
            }
        }

        [Fact]
        public void Zhuanzhang_chaoguoyue_jujue()
        {
            Kaishi();
            Cunru("张三", "500");
            Cunru("李四", "100");
            Assert.Contains("不够转出", zhuanzhang222.zhuanzhang("张三", "李四", 500.01, ""));
            Assert.Contains("同一", zhuanzhang222.zhuanzhang("张三", "张三", 10, ""));
            Assert.Equal(500, Yue("张三"));
            Assert.Equal("", zhuanzhang222.zhuanzhang("张三", "李四", 500, ""));
            Assert.Equal(0, Yue("张三"));
        }

        [Fact]
        public void Chengzhongkouyue_zaicunru_leijia()
        {
            Kaishi();
            Cunru("张三", "5000", "800");
            // the 中级版 weighing screen draws the customer's balance down by the ticket's amount
            using (AAzhongji zj = new AAzhongji("管理员", "mz"))
            {
                Chuangkou.Ziduan<ComboBox>(zj, "comboBox3").Text = "张三";
                Chuangkou.Ziduan<TextBox>(zj, "textBox9").Text = "800";
                Chuangkou.Diaoyong(zj, "chuliyucun");
            }
            Assert.Equal(4200.0, Convert.ToDouble(Biao("select yukuan from danwei where danweiname='张三'").Rows[0][0]));
            Cunru("张三", "1000");
            DataTable dt = Biao("select biaozhi,bencicunkuan,shangciyue,yukuantixing from yucunkuan where danwei='张三' order by 编号");
            Assert.Equal(new object[] { "历史", 5000.0, 5000.0, 800.0 }, dt.Rows[0].ItemArray);
            Assert.Equal(new object[] { "正在执行", 1000.0, 5200.0, 800.0 }, dt.Rows[1].ItemArray);
            Assert.Equal(5200, Yue("张三"));
            DataRow kehu = Biao("select yukuan,liushui from danwei where danweiname='张三'").Rows[0];
            Assert.Equal(5200.0, kehu[0]);
            Assert.Equal(Biao("select yucunliushui from yucunkuan where biaozhi='正在执行'").Rows[0][0], kehu[1]);
        }

        [Fact]
        public void Yuetixing_buzu20baifenbi()
        {
            Kaishi();
            Cunru("张三", "5000");
            Cunru("李四", "5000");
            // the weighing screens draw down the customer's balance in danwei
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, "UPDATE danwei set yukuan=999.99 where danweiname='张三'");
            AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, "UPDATE danwei set yukuan=1000 where danweiname='李四'");
            string[] kehu = null;
            Yunxing(() => new Tixingchongzhi().ShowDialog(), f =>
                kehu = Biaoge(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value.ToString()).ToArray());
            Assert.Equal(new[] { "张三" }, kehu);
        }

        [Fact]
        public void Daochu_excel_youhang()
        {
            Kaishi();
            Cunru("张三", "5000");
            Cunru("李四", "300");
            // off Windows the file lands under ./D:/…
            string mulu = Path.Combine(Directory.GetCurrentDirectory(), "D:", "地磅软件导出EXCEL", "客户合同查询");
            try
            {
                using (Yucunkuan y = Dakai("张三"))
                {
                    Chuangkou.Yunxing(() => Dian(y, "toolStripButton5_Click"));
                }
                string wenjian = Directory.GetFiles(mulu, "客户合同明细*.xls").Single();
                using (FileStream fs = File.OpenRead(wenjian))
                {
                    NPOI.SS.UserModel.ISheet sheet = new HSSFWorkbook(fs).GetSheetAt(0);
                    Assert.Equal("客户", sheet.GetRow(2).GetCell(0).StringCellValue);
                    Assert.Equal(new[] { "张三", "李四" }.OrderBy(s => s), new[] { sheet.GetRow(3).GetCell(0).StringCellValue, sheet.GetRow(4).GetCell(0).StringCellValue }.OrderBy(s => s));
                    Assert.Equal(5300, sheet.GetRow(3).GetCell(3).NumericCellValue + sheet.GetRow(4).GetCell(3).NumericCellValue);
                }
            }
            finally
            {
                Directory.Delete(Path.Combine(Directory.GetCurrentDirectory(), "D:"), true);
            }
        }

        [Fact]
        public void Kuaisuduizhang_riqifanwei()
        {
            Form2main main = Kaishi();
            main.kgdun = "kg";
            main.qiyongyunfei = "0";
            Cunru("张三", "5000");
            Chengzhong("张三", "水泥", 30000, 1200, "1", DateTime.Today.AddHours(9).ToString("yyyy-MM-dd HH:mm:ss"));
            Chengzhong("张三", "石子", 20000, 800, "1", DateTime.Today.AddHours(10).ToString("yyyy-MM-dd HH:mm:ss"));
            Chengzhong("张三", "水泥", 10000, 400, "1", DateTime.Today.AddDays(-40).ToString("yyyy-MM-dd HH:mm:ss"));
            using (Yucunkuan y = Dakai("张三"))
            {
                DataTable dt = null;
                string biaoti = null;
                Yunxing(() => Dian(y, "toolStripButton6_Click_1"), f =>
                {
                    if (f is Kuaisuduizhang)
                    {
                        Dian(f, "button1_Click");
                        Dian(f, "button4_Click");
                    }
                    else if (f is MaopiHuizong)
                    {
                        dt = (DataTable)Biaoge(f).DataSource;
                        biaoti = f.Text;
                    }
                });
                Assert.Equal("张三 对账单", biaoti);
                Assert.Equal(50000.0, Convert.ToDouble(dt.Rows[0]["合计重量"]));
                Assert.Equal(2000.0, Convert.ToDouble(dt.Rows[0]["合计金额"]));
                Assert.Equal(2.0, Convert.ToDouble(dt.Rows[0]["车数"]));
            }
        }

        [Fact]
        public void Kuaisuduizhang_41zhongpinming_xianshiqian40lie()
        {
            Form2main main = Kaishi();
            main.kgdun = "kg";
            main.qiyongyunfei = "0";
            Cunru("张三", "5000");
            for (int i = 0; i < 41; i++)
            {
                Chengzhong("张三", "品" + i, 1000, 10, "1", DateTime.Today.AddHours(9).ToString("yyyy-MM-dd HH:mm:ss"));
            }
            using (Yucunkuan y = Dakai("张三"))
            {
                DataTable dt = null;
                List<string> kanjian = Yunxing(() => Dian(y, "toolStripButton6_Click_1"), f =>
                {
                    if (f is Kuaisuduizhang)
                    {
                        Dian(f, "button1_Click");
                        Dian(f, "button4_Click");
                    }
                    else if (f is MaopiHuizong)
                    {
                        dt = (DataTable)Biaoge(f).DataSource;
                    }
                });
                Assert.Contains(kanjian, k => k.Contains("您目前有41个"));
                Assert.NotNull(dt);
            }
        }

        [Fact]
        public void Sousuo_zhiliepipeidekehu()
        {
            Kaishi();
            Cunru("张三", "5000");
            Cunru("李四", "3000");
            using (Yucunkuan y = Dakai(""))
            {
                Chuangkou.Ziduan<ToolStripComboBox>(y, "toolStripComboBox1").Text = "李";
                Dian(y, "toolStripButton11_Click");
                DataGridView dgv = Chuangkou.Ziduan<DataGridView>(y, "dgvInfo");
                Assert.Equal(1, dgv.Rows.Count);
                Assert.Equal("李四", dgv[0, 0].Value.ToString());
            }
        }

        [Fact]
        public void Pinmingdanjiakoulv_xiugai()
        {
            Form2main main = Kaishi();
            main.guanliankoulv = "1";
            AccessHelper.ExecuteNonQuery(main.SQL, "INSERT INTO pinming(pinmingname,pinmingdanjia,danjia2,danjia3,fangxi,koulv,zhujifu) values('水泥','300','0','0','1','2','SN')");
            Yunxing(() => main.xiugaipinmingjiage("水泥"), f =>
            {
                Chuangkou.Ziduan<TextBox>(f, "textBox3").Text = "320";
                Chuangkou.Ziduan<TextBox>(f, "textBox9").Text = "12.5";
                Dian(f, "button1_Click");
            });
            Assert.Equal(new object[] { 320.0, 12.5 }, Biao("select pinmingdanjia,koulv from pinming").Rows[0].ItemArray);
        }

        [Fact]
        public void Koulv_dayu15_jujue()
        {
            Form2main main = Kaishi();
            main.guanliankoulv = "1";
            AccessHelper.ExecuteNonQuery(main.SQL, "INSERT INTO pinming(pinmingname,pinmingdanjia,danjia2,danjia3,fangxi,koulv,zhujifu) values('水泥','300','0','0','1','2','SN')");
            List<string> kanjian = Yunxing(() => main.xiugaipinmingjiage("水泥"), f =>
            {
                if (f is Xiugaijinekoulv)
                {
                    Chuangkou.Ziduan<TextBox>(f, "textBox3").Text = "320";
                    Chuangkou.Ziduan<TextBox>(f, "textBox9").Text = "15.5";
                    Dian(f, "button1_Click");
                }
            });
            Assert.Contains(kanjian, k => k.Contains("扣率% 不能大于15%"));
            Assert.Equal(new object[] { 300.0, 2.0 }, Biao("select pinmingdanjia,koulv from pinming").Rows[0].ItemArray);
        }
    }
}
