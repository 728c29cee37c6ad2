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

        //输入车号回车，确定，保存
        static List<string> Guobang(Liangshi ls, string chehao)
        {
            Chuangkou.Ziduan<ComboBox>(ls, "chehaoBox").Text = chehao.Substring(0, 1);
            Chuangkou.Ziduan<TextBox>(ls, "textBox3").Text = chehao.Substring(1);
            return Chuangkou.Yunxing(() =>
            {
                Chuangkou.Diaoyong(ls, "textBox3_KeyDown", ls, new KeyEventArgs(Keys.Enter));
                Chuangkou.Diaoyong(ls, "button4_Click", ls, EventArgs.Empty);
                Chuangkou.Diaoyong(ls, "button5_Click", ls, EventArgs.Empty);
            });
        }

        [Fact]
        public void GrainTruckWeighsInThenOutCompleteWithNet()
        {
            Form2main main = Chuangkou.Zhujiemian();
            //不自动打印：这里只看记录(打印由 DayinTests 在它的打印机替身上测)
            main.zidongdayin = "0";
            using (Shangcheng(30000))
            {
                Guobang(Dakai("mz"), "鲁A12345");
                main.guanbiyibiao();
            }
            DataTable dt = AccessHelper.ExecuteDataTable(main.SQL, "select chehao,maozhong,pizhong,jingzhong,wancheng from chengzhong");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("0", dt.Rows[0]["wancheng"].ToString());
            using (Shangcheng(12000))
            {
                Guobang(Dakai("pz"), "鲁A12345");
                main.guanbiyibiao();
            }
            dt = AccessHelper.ExecuteDataTable(main.SQL, "select chehao,maozhong,pizhong,jingzhong,wancheng from chengzhong");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("1", dt.Rows[0]["wancheng"].ToString());
            Assert.Equal(30000.0, Convert.ToDouble(dt.Rows[0]["maozhong"]));
            Assert.Equal(12000.0, Convert.ToDouble(dt.Rows[0]["pizhong"]));
            Assert.Equal(18000.0, Convert.ToDouble(dt.Rows[0]["jingzhong"]));
        }
    }
}
