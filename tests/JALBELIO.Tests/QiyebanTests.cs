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

        //输入车号回车，确定，保存；返回弹出的窗口
        static List<string> Guobang(Qiyeban cz, string chehao, bool baocun = true)
        {
            Chuangkou.Ziduan<ComboBox>(cz, "chehaoBox").Text = chehao.Substring(0, 1);
            Chuangkou.Ziduan<TextBox>(cz, "textBox3").Text = chehao.Substring(1);
            return Chuangkou.Yunxing(() =>
            {
                Chuangkou.Diaoyong(cz, "textBox3_KeyDown", cz, new KeyEventArgs(Keys.Enter));
                Chuangkou.Diaoyong(cz, "button4_Click", cz, EventArgs.Empty);
                if (baocun && Chuangkou.Ziduan<Button>(cz, "button5").Enabled)
                {
                    Chuangkou.Diaoyong(cz, "button5_Click", cz, EventArgs.Empty);
                }
            });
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
            using (Shangcheng(30000))
            {
                Guobang(Dakai("mz"), "鲁A12345");
                DataTable dt = Jilu();
                Assert.Equal(1, dt.Rows.Count);
                Assert.Equal(30000.0, Convert.ToDouble(dt.Rows[0]["maozhong"]));
                Assert.Equal("0", dt.Rows[0]["wancheng"].ToString());
            }
            using (Shangcheng(12000))
            {
                Qiyeban cz = Dakai("pz");
                Guobang(cz, "鲁A12345");
                DataTable dt = Jilu();
                Assert.Equal("1", dt.Rows[0]["wancheng"].ToString());
                Assert.Equal(12000.0, Convert.ToDouble(dt.Rows[0]["pizhong"]));
                Assert.Equal(18000.0, Convert.ToDouble(dt.Rows[0]["jingzhong"]));
                Assert.Equal(90.0, Convert.ToDouble(dt.Rows[0]["feiyong"]));
                Assert.True(Chuangkou.Ziduan<Button>(cz, "button6").Enabled);
                main.guanbiyibiao();
            }
        }
    }
}
