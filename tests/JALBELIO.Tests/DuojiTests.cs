using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    /// <summary>
    /// Duoji (several sites on one SQL Server), on the SQL Server stand-in: a fresh server folder
    /// on this machine with the code's own CREATE DATABASE db1, login sa / sa.
    /// </summary>
    [Collection("chuangkou")]
    public class DuojiTests
    {
        const string Fuwu = "server=127.0.0.1;uid=sa;pwd=sa;database=db1";

        static void XinFuwuqi()
        {
            string mulu = Path.Combine(Path.GetTempPath(), "duoji-sqlserver");
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (Directory.Exists(mulu))
            {
                Directory.Delete(mulu, true);
            }
            Environment.SetEnvironmentVariable("JALBELIO_SQLSERVER", mulu);
            new shujukuDAL().creatDatabase("127.0.0.1", "sa", "sa");
        }

        static Duoji Dakai(string mima = "sa")
        {
            Duoji dj = new Duoji();
            Chuangkou.Diaoyong(dj, "Duoji_Load", dj, EventArgs.Empty);
            Chuangkou.Ziduan<TextBox>(dj, "textBox12").Text = "db1";
            Chuangkou.Ziduan<TextBox>(dj, "textBox13").Text = "127.0.0.1";
            Chuangkou.Ziduan<TextBox>(dj, "textBox17").Text = "sa";
            Chuangkou.Ziduan<TextBox>(dj, "textBox16").Text = mima;
            return dj;
        }

        static int Shu(string sql)
        {
            return Convert.ToInt32(AccessHelper.ExecuteScalar(Fuwu, sql));
        }

        [Fact]
        public void TestButtonCreatesTheRemoteTablesThenFindsTheServer()
        {
            Chuangkou.Zhujiemian();
            XinFuwuqi();
            Duoji dj = Dakai();
            var kanjian = Chuangkou.Yunxing(() => Chuangkou.Diaoyong(dj, "button13_Click", dj, EventArgs.Empty));
            Assert.Contains(kanjian, k => k.Contains("点【确定】后执行【数据库初始化】"));
            Assert.Contains(kanjian, k => k.Contains("初始化数据成功"));
            Assert.Equal(39, Shu("select count(*) from sysobjects where type='U'"));
            Assert.Equal("未设置", AccessHelper.ExecuteScalar(Fuwu, "select gongsi from gongsiliebiao where liushuihao='000'"));
            kanjian = Chuangkou.Yunxing(() => Chuangkou.Diaoyong(dj, "button13_Click", dj, EventArgs.Empty));
            Assert.Contains(kanjian, k => k.Contains("数据连接可用"));
        }
    }
}
