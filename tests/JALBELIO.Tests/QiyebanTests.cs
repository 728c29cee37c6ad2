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
    /// The enterprise weighing screen Qiyeban: weigh a truck in (gross) and out (tare) with the
    /// indicator stand-in on a pty.
    /// </summary>
    [Collection("chuangkou")]
    public class QiyebanTests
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

        static Qiyeban Dakai(string maopi)
        {
            Qiyeban cz = new Qiyeban(Form1denglu.main.name, maopi);
            Chuangkou.Diaoyong(cz, "Qiyeban_Load", cz, EventArgs.Empty);
            return cz;
        }

        //输入车号回车(有 danwei 时再填单位)，确定，保存；返回弹出的窗口
        static List<string> Guobang(Qiyeban cz, string chehao, bool baocun = true, string danwei = null, Action<Form> caozuo = null)
        {
            Chuangkou.Ziduan<ComboBox>(cz, "chehaoBox").Text = chehao.Length > 0 ? chehao.Substring(0, 1) : "";
            Chuangkou.Ziduan<TextBox>(cz, "textBox3").Text = chehao.Length > 0 ? chehao.Substring(1) : "";
            return Chuangkou.Yunxing(() =>
            {
                Chuangkou.Diaoyong(cz, "textBox3_KeyDown", cz, new KeyEventArgs(Keys.Enter));
                if (danwei != null)
                {
                    Chuangkou.Ziduan<ComboBox>(cz, "comboBox3").Text = danwei;
                }
                Chuangkou.Diaoyong(cz, "button4_Click", cz, EventArgs.Empty);
                if (baocun && Chuangkou.Ziduan<Button>(cz, "button5").Enabled)
                {
                    Chuangkou.Diaoyong(cz, "button5_Click", cz, EventArgs.Empty);
                }
            }, caozuo);
        }

        static DataTable Jilu()
        {
            return AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select chehao,maozhong,pizhong,jingzhong,wancheng,feiyong,liushuihao from chengzhong");
        }

        static string Wenzi(Qiyeban cz, string kongjian)
        {
            return Chuangkou.Ziduan<Control>(cz, kongjian).Text;
        }

        //收费设置：净重按吨每吨 5 元
        static void Shoufei()
        {
            Form2main main = Form1denglu.main;
            main.kaiqishoufei = "1";
            main.bilishoufei = 5;
            main.kgdunshoufei = "吨";
            main.jingzhongshoufei = "1";
        }

        [Fact]
        public void TruckWeighsInThenOutCompleteWithNetAndFee()
        {
            Form2main main = Chuangkou.Zhujiemian();
            Shoufei();
            //单位名里有单引号
            using (Shangcheng(30000))
            {
                Guobang(Dakai("mz"), "鲁A12345", danwei: "王'记");
                DataTable dt = Jilu();
                Assert.Equal(1, dt.Rows.Count);
                Assert.Equal(30000.0, Convert.ToDouble(dt.Rows[0]["maozhong"]));
                Assert.Equal("0", dt.Rows[0]["wancheng"].ToString());
            }
            using (Shangcheng(12000))
            {
                Qiyeban cz = Dakai("pz");
                Guobang(cz, "鲁A12345", danwei: "王'记");
                DataTable dt = Jilu();
                Assert.Equal("1", dt.Rows[0]["wancheng"].ToString());
                Assert.Equal("王'记", AccessHelper.ExecuteScalar(main.SQL, "select danwei from chengzhong").ToString());
                Assert.Equal(12000.0, Convert.ToDouble(dt.Rows[0]["pizhong"]));
                Assert.Equal(18000.0, Convert.ToDouble(dt.Rows[0]["jingzhong"]));
                Assert.Equal(90.0, Convert.ToDouble(dt.Rows[0]["feiyong"]));
                Assert.True(Chuangkou.Ziduan<Button>(cz, "button6").Enabled);
                main.guanbiyibiao();
            }
        }

        //预存款：启用预存款、保存后出预存提示(bei7namenei "1")，张三存 1000 元、余额提醒 950
        static double Yucun(double cunru)
        {
            Form2main main = Form1denglu.main;
            main.qiyongyucunkuan = "1";
            main.bei7namenei = "1";
            Zengjiayucunkuan.cunru("张三", "默认", cunru, 0, "950", null, "");
            return Yue();
        }

        static double Yue()
        {
            return Convert.ToDouble(AccessHelper.ExecuteScalar(Form1denglu.main.SQL, "select yukuan from danwei where danweiname='张三'"));
        }

        [Fact]
        public void PrepaidCustomerPaysTheFeeFromTheBalanceAndIsWarnedBelowTheLevel()
        {
            Form2main main = Chuangkou.Zhujiemian();
            Shoufei();
            Assert.Equal(1000.0, Yucun(1000));
            using (Shangcheng(30000))
            {
                Guobang(Dakai("mz"), "鲁A12345", danwei: "张三");
            }
            Assert.Equal(1000.0, Yue());
            string tixing = null;
            List<string> kanjian;
            using (Shangcheng(12000))
            {
                kanjian = Guobang(Dakai("pz"), "鲁A12345", caozuo: f => { if (f is Tishi) tixing = Chuangkou.Ziduan<Label>(f, "label4").Text; });
                main.guanbiyibiao();
            }
            Assert.Equal(910.0, Yue());
            Assert.Equal(910.0, Convert.ToDouble(AccessHelper.ExecuteScalar(main.SQL, "select yukuan from yucunkuan where danwei='张三' and biaozhi='正在执行'")));
            Assert.Contains(kanjian, k => k.StartsWith("Tishi|") && k.Contains("|1000|90|910|"));
            Assert.Equal("余额不足 950 元，请及时充值！", tixing);
            DataTable dt = Jilu();
            Assert.Equal("1", dt.Rows[0]["wancheng"].ToString());
            Assert.Equal(90.0, Convert.ToDouble(dt.Rows[0]["feiyong"]));
        }

        [Fact]
        public void AGrossThatCannotBeStoredIsReported()
        {
            Form2main main = Chuangkou.Zhujiemian();
            using (Shangcheng(30000))
            {
                Qiyeban cz = Dakai("mz");
                Guobang(cz, "鲁A12345", false);
                //原发不是数字
                Chuangkou.Ziduan<TextBox>(cz, "textBox6").Text = "五";
                Assert.Contains(Chuangkou.Yunxing(() => Chuangkou.Diaoyong(cz, "button5_Click", cz, EventArgs.Empty)), k => k.Contains("保存失败"));
                Assert.Equal(0, Jilu().Rows.Count);
                main.guanbiyibiao();
            }
        }

        [Fact]
        public void EmptyPlateIsRefusedAtConfirm()
        {
            Form2main main = Chuangkou.Zhujiemian();
            using (Shangcheng(30000))
            {
                Qiyeban cz = Dakai("mz");
                List<string> kanjian = Guobang(cz, "");
                main.guanbiyibiao();
                Assert.Contains(kanjian, k => k.Contains("请输入" + main.chehaoname));
                Assert.Equal("", Wenzi(cz, "textBox8"));
                Assert.False(Chuangkou.Ziduan<Button>(cz, "button5").Enabled);
            }
            Assert.Equal(0, Jilu().Rows.Count);
        }

        //秤上没有重量：0 值不能称重，不取重也不能保存
        [Fact]
        public void ZeroWeightIsRefusedAtConfirm()
        {
            Form2main main = Chuangkou.Zhujiemian();
            using (Shangcheng(0))
            {
                Qiyeban cz = Dakai("mz");
                List<string> kanjian = Guobang(cz, "鲁A12345");
                main.guanbiyibiao();
                Assert.Contains(kanjian, k => k.Contains("0 值为无效数值 不能称重！"));
                Assert.Equal("", Wenzi(cz, "textBox8"));
                Assert.False(Chuangkou.Ziduan<Button>(cz, "button5").Enabled);
            }
            Assert.Equal(0, Jilu().Rows.Count);
        }

        //料单(bei6jin "11")：余额减本次金额不大于 0 时提示余额不足(Tishijinggaochuang)，不保存也不扣款
        [Fact]
        public void BalanceBelowTheFeeRefusesTheSaveWhenBalanceIsChecked()
        {
            Form2main main = Chuangkou.Zhujiemian();
            Shoufei();
            Yucun(50);
            main.bei6jin = "11";
            using (Shangcheng(30000))
            {
                Guobang(Dakai("mz"), "鲁A12345", danwei: "张三");
            }
            List<string> kanjian;
            Qiyeban cz;
            using (Shangcheng(12000))
            {
                cz = Dakai("pz");
                kanjian = Guobang(cz, "鲁A12345");
                main.guanbiyibiao();
            }
            Assert.Contains(kanjian, k => k.StartsWith("Tishijinggaochuang|"));
            Assert.Equal(50.0, Yue());
            Assert.Equal("0", Jilu().Rows[0]["wancheng"].ToString());
            Assert.True(Chuangkou.Ziduan<Button>(cz, "button5").Enabled);
        }
    }
}
