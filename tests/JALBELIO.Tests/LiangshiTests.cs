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
    /// The grain-edition weighing screen Liangshi: weigh a truck in (gross) and out (tare)
    /// with the indicator stand-in on a pty.
    /// </summary>
    [Collection("chuangkou")]
    public class LiangshiTests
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

        static Liangshi Dakai(string maopi)
        {
            Liangshi ls = new Liangshi(Form1denglu.main.name, maopi);
            Chuangkou.Diaoyong(ls, "Liangshi_Load", ls, EventArgs.Empty);
            return ls;
        }

        //输入车号回车(查找本车)，填上质检扣重等，确定，保存
        static List<string> Guobang(Liangshi ls, string chehao, Action tianxie = null)
        {
            Chuangkou.Ziduan<ComboBox>(ls, "chehaoBox").Text = chehao.Substring(0, 1);
            Chuangkou.Ziduan<TextBox>(ls, "textBox3").Text = chehao.Substring(1);
            return Chuangkou.Yunxing(() =>
            {
                Chuangkou.Diaoyong(ls, "textBox3_KeyDown", ls, new KeyEventArgs(Keys.Enter));
                tianxie?.Invoke();
                Chuangkou.Diaoyong(ls, "button4_Click", ls, EventArgs.Empty);
                Chuangkou.Diaoyong(ls, "button5_Click", ls, EventArgs.Empty);
            });
        }

        static void Tian(Liangshi ls, string kuang, string zhi)
        {
            Chuangkou.Ziduan<TextBox>(ls, kuang).Text = zhi;
        }

        static DataRow Jilu(Form2main main)
        {
            DataTable dt = AccessHelper.ExecuteDataTable(main.SQL, "select * from chengzhong");
            Assert.Equal(1, dt.Rows.Count);
            return dt.Rows[0];
        }

        //进重车(填附件1、杂质)、出空车：回皮时填附件2、扣重百分数和单价；过毛时的质检项回皮后还在
        [Fact]
        public void GrainTruckWeighsInThenOutWithDeductionNetAndAmount()
        {
            Form2main main = Chuangkou.Zhujiemian();
            //不自动打印：这里只看记录(打印由 DayinTests 在它的打印机替身上测)
            main.zidongdayin = "0";
            //启用零扣，按净重的百分数扣；按单价(元/吨)收费
            main.qiyonglingkou = "1";
            main.gongshikouzhong = "%";
            main.qiyongdanjia = "1";
            main.kgdunshoufei = "吨";
            using (Shangcheng(30000))
            {
                Liangshi mz = Dakai("mz");
                Guobang(mz, "鲁A12345", () =>
                {
                    Tian(mz, "textBox60", "14.5");
                    Tian(mz, "textBox57", "1.2");
                    //单位名里有单引号
                    Chuangkou.Ziduan<ComboBox>(mz, "comboBox3").Text = "王'记";
                });
                main.guanbiyibiao();
            }
            Assert.Equal("0", Jilu(main)["wancheng"].ToString());
            using (Shangcheng(12000))
            {
                Liangshi ls = Dakai("pz");
                Guobang(ls, "鲁A12345", () =>
                {
                    Tian(ls, "textBox62", "1.2");
                    Tian(ls, "textBox5", "2");
                    Tian(ls, "textBox4", "2400");
                    Chuangkou.Ziduan<ComboBox>(ls, "comboBox3").Text = "王'记";
                });
                main.guanbiyibiao();
            }
            DataRow r = Jilu(main);
            Assert.Equal("1", r["wancheng"].ToString());
            Assert.Equal(30000.0, Convert.ToDouble(r["maozhong"]));
            Assert.Equal(12000.0, Convert.ToDouble(r["pizhong"]));
            Assert.Equal(18000.0, Convert.ToDouble(r["jingzhong"]));
            //扣 2%：18000 - 360 = 17640，金额 = 2400 × 17.64 吨
            Assert.Equal("2", r["lingkou"].ToString());
            Assert.Equal(360.0, Convert.ToDouble(r["shijikouliang"]));
            Assert.Equal(17640.0, Convert.ToDouble(r["shizhong"]));
            Assert.Equal(42336.0, Convert.ToDouble(r["feiyong"]));
            Assert.Equal(14.5, Convert.ToDouble(r["fujian1"]));
            Assert.Equal(1.2, Convert.ToDouble(r["liusunhao"]));
            Assert.Equal(1.2, Convert.ToDouble(r["fujian2"]));
            Assert.Equal("王'记", r["danwei"].ToString());
        }

        //吨为单位、"相加"扣重：扣的是重量(吨)，存盘时扣重与实重都换成 kg
        [Fact]
        public void TonneWeightDeductionIsSubtractedAndSavedInKg()
        {
            Form2main main = Chuangkou.Zhujiemian();
            main.zidongdayin = "0";
            main.qiyonglingkou = "1";
            main.gongshikouzhong = "相加";
            main.kgdun = "吨";
            main.xiaoshuweis = "1";
            main.zhongliangweishu = "2";
            using (Shangcheng(30000))
            {
                Liangshi mz = Dakai("mz");
                Guobang(mz, "鲁A12345", () => Tian(mz, "textBox57", "0.05"));
                main.guanbiyibiao();
            }
            using (Shangcheng(12000))
            {
                Liangshi ls = Dakai("pz");
                Guobang(ls, "鲁A12345", () => Tian(ls, "textBox5", "0.3"));
                main.guanbiyibiao();
            }
            DataRow r = Jilu(main);
            Assert.Equal(18000.0, Convert.ToDouble(r["jingzhong"]));
            //18 吨 - 0.3 吨 = 17.7 吨(当百分数扣会是 17.946)
            Assert.Equal(17700.0, Convert.ToDouble(r["shizhong"]));
            Assert.Equal(300.0, Convert.ToDouble(r["lingkou"]));
            Assert.Equal(300.0, Convert.ToDouble(r["shijikouliang"]));
            //过毛时的杂质 0.05 吨，回皮后仍是 50 kg
            Assert.Equal(50.0, Convert.ToDouble(r["liusunhao"]));
        }

        //运费单价不是数字：毛重存不进去，要提示
        [Fact]
        public void AGrossThatCannotBeStoredIsReported()
        {
            Form2main main = Chuangkou.Zhujiemian();
            using (Shangcheng(30000))
            {
                Liangshi mz = Dakai("mz");
                Assert.Contains(Guobang(mz, "鲁A12345", () => Tian(mz, "textBox37", "五")), k => k.Contains("保存失败"));
                Assert.Equal("0", AccessHelper.ExecuteScalar(main.SQL, "select count(*) from chengzhong").ToString());
                main.guanbiyibiao();
            }
        }

        //车号空着点确定：提示输入车号，不取重也不能保存
        [Fact]
        public void EmptyPlateIsRefused()
        {
            Form2main main = Chuangkou.Zhujiemian();
            main.zidongdayin = "0";
            Liangshi ls = Dakai("mz");
            List<string> kanjian;
            using (Shangcheng(30000))
            {
                kanjian = Chuangkou.Yunxing(() =>
                {
                    Chuangkou.Diaoyong(ls, "textBox3_KeyDown", ls, new KeyEventArgs(Keys.Enter));
                    Chuangkou.Diaoyong(ls, "button4_Click", ls, EventArgs.Empty);
                });
                main.guanbiyibiao();
            }
            Assert.Contains(kanjian, k => k.Contains("请输入" + main.chehaoname));
            Assert.Equal("", Chuangkou.Ziduan<TextBox>(ls, "textBox8").Text);
            Assert.False(Chuangkou.Ziduan<Button>(ls, "button5").Enabled);
            Assert.Equal(0, AccessHelper.ExecuteDataTable(main.SQL, "select * from chengzhong").Rows.Count);
        }
    }
}
