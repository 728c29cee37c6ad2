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
            string mulu = Path.Combine(Chuangkou.Mulu, "sqlserver");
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
            Assert.Equal(46, Shu("select count(*) from sysobjects where type='U'"));
            Assert.Equal("未设置", AccessHelper.ExecuteScalar(Fuwu, "select gongsi from gongsiliebiao where liushuihao='000'"));
            kanjian = Chuangkou.Yunxing(() => Chuangkou.Diaoyong(dj, "button13_Click", dj, EventArgs.Empty));
            Assert.Contains(kanjian, k => k.Contains("数据连接可用"));
        }

        // the server's tables as 测试连接 makes them the first time
        static void Jianbiao()
        {
            Duoji dj = Dakai();
            Chuangkou.Yunxing(() => Chuangkou.Diaoyong(dj, "button13_Click", dj, EventArgs.Empty));
        }

        static Duoji Baocun()
        {
            Duoji dj = Dakai();
            Chuangkou.Ziduan<CheckBox>(dj, "checkBox1").Checked = true;
            Chuangkou.Ziduan<TextBox>(dj, "textBox36").Text = "山东";
            Chuangkou.Ziduan<TextBox>(dj, "textBox37").Text = "一号公司";
            Chuangkou.Ziduan<TextBox>(dj, "textBox38").Text = "002";
            Chuangkou.Yunxing(() => Chuangkou.Diaoyong(dj, "toolStripButton1_Click", dj, EventArgs.Empty));
            return dj;
        }

        [Fact]
        public void AWrongPasswordIsRefusedWithTheServersLoginMessage()
        {
            Chuangkou.Zhujiemian();
            XinFuwuqi();
            Jianbiao();
            Duoji dj = Dakai("cuo");
            var kanjian = Chuangkou.Yunxing(() => Chuangkou.Diaoyong(dj, "button13_Click", dj, EventArgs.Empty));
            Assert.Contains(kanjian, k => k.Contains("用户 'sa' 登录失败"));
            Assert.DoesNotContain(kanjian, k => k.Contains("数据连接可用"));
        }

        [Fact]
        public void SavingASiteRegistersItOnTheServerWithItsTriggersAndSettings()
        {
            Form2main main = Chuangkou.Zhujiemian();
            XinFuwuqi();
            Jianbiao();
            Baocun();
            // the first save with a 编码 on a fresh install registers the site (it is no rename)
            Assert.Equal("002", AccessHelper.ExecuteScalar(Fuwu, "select quhao from gongsiliebiao where gongsi='一号公司' and diqu='山东'"));
            Assert.Equal(3, Shu("select count(*) from sysobjects where type='TR'"));
            // an update on the server deletes no other truck's waiting row
            AccessHelper.ExecuteNonQuery(Fuwu, "INSERT INTO chengzhong(liushuihao,chehao,wancheng) values('1','鲁A1','0')");
            AccessHelper.ExecuteNonQuery(Fuwu, "INSERT INTO chengzhong(liushuihao,chehao,wancheng) values('2','鲁A2','1')");
            AccessHelper.ExecuteNonQuery(Fuwu, "UPDATE chengzhong set maozhong=30 where liushuihao='2'");
            Assert.Equal(2, Shu("select count(*) from chengzhong"));
            Assert.Equal(1, Shu("select count(*) from Color where gongsi='一号公司' and diqu='山东'"));
            Assert.Equal("1", AccessHelper.ExecuteScalar(Chuangkou.StrDSN, "select qiyongyuancheng from Color"));
            Assert.Equal("一号公司", main.gongsi);
        }

        [Fact]
        public void AFinishedWeighingIsUploadedToTheServersChengzhong()
        {
            Form2main main = Chuangkou.Zhujiemian();
            XinFuwuqi();
            Jianbiao();
            Baocun();
            AccessHelper.ExecuteNonQuery(Chuangkou.StrDSN, "INSERT INTO chengzhong(liushuihao,chehao,maozhong,pizhong,jingzhong,wancheng,gongsi,diqu,quhao) values('20260101001','鲁A12345',30,10,20,'1','一号公司','山东','001')");
            main.Runningshangchuan = true;
            main.shangchuan = true;
            main.shangchuanjiance();
            for (int i = 0; i < 100 && AccessHelper.ExecuteScalar(Chuangkou.StrDSN, "select shangchuan from chengzhong").ToString() != "已上传"; i++)
            {
                System.Threading.Thread.Sleep(100);
            }
            Assert.Equal("鲁A12345", AccessHelper.ExecuteScalar(Fuwu, "select chehao from chengzhong where liushuihao='20260101001' and gongsi='一号公司'"));
            Assert.False(main.shangchuan);
        }

        [Fact]
        public void WithoutTheCustomEditionDongleRemoteNetworkingStaysOff()
        {
            Chuangkou.XinShujuku();
            AccessHelper.ExecuteNonQuery(Chuangkou.StrDSN, "UPDATE Color set jiluR='10'");
            Form1denglu denglu = Chuangkou.Dakai();
            Chuangkou.Yunxing(() => Chuangkou.Denglu(denglu, "管理员", "123"));
            XinFuwuqi();
            Duoji dj = new Duoji();
            Chuangkou.Diaoyong(dj, "Duoji_Load", dj, EventArgs.Empty);
            Assert.False(Chuangkou.Ziduan<CheckBox>(dj, "checkBox1").Enabled);
            Assert.Contains("定制版加密狗", Chuangkou.Ziduan<Label>(dj, "label12").Text);
        }

        const string Lianjie = "Data Source=127.0.0.1;Initial Catalog=db1;User Id=sa;Password=sa";

        /// <summary>
        /// The login in SQL-Server mode (Gongsi.maopiriqi '11', the server in rootname).
        /// </summary>
        static Form1denglu SqlDenglu(string lianjie = Lianjie)
        {
            AccessHelper.ExecuteNonQuery(Chuangkou.StrDSN, "UPDATE Gongsi set maopiriqi='11',rootname='" + lianjie + "'");
            Directory.CreateDirectory(Path.Combine(Chuangkou.Mulu, "ico"));
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ico", "sql.gif"), Path.Combine(Chuangkou.Mulu, "ico", "sql.gif"), true);
            return Chuangkou.Dakai();
        }

        [Fact]
        public void InSqlServerModeTheLoginUsesTheServersDatabase()
        {
            Chuangkou.Zhujiemian();
            XinFuwuqi();
            Jianbiao();
            Baocun();
            AccessHelper.ExecuteNonQuery(Fuwu, "UPDATE Color set gongsi='服务器上的公司'");
            Form1denglu denglu = SqlDenglu();
            Assert.Equal("SQL服务器端", Chuangkou.Ziduan<GroupBox>(denglu, "groupBox1").Text);
            // the site's users went up with its settings
            Assert.Contains("管理员", Chuangkou.Ziduan<ComboBoxEx>(denglu, "comboBoxEx1").Items.Cast<object>().Select(x => x.ToString()));
            var kanjian = Chuangkou.Yunxing(() => Chuangkou.Denglu(denglu, "管理员", "123"));
            Assert.True(Lianjie == Form1denglu.main.SQL, string.Join("\n", kanjian));
            Assert.Equal("服务器上的公司", Form1denglu.main.gongsi);
            // 通讯设置 saves into the server's Color
            using (Tongxunshezhi tx = new Tongxunshezhi())
            {
                tx.shezhi("/dev/null", "9600", "", "0", "", "9600", "", "0");
                Assert.Contains(Chuangkou.Yunxing(() => Chuangkou.Diaoyong(tx, "button5_Click", tx, EventArgs.Empty)), k => k.Contains("保存成功"));
            }
            Assert.Equal("/dev/null", AccessHelper.ExecuteScalar(Fuwu, "select coms from Color"));
        }

        [Fact]
        public void InSqlServerModeTheDeviceSettingsAndPicturesAreOnTheServer()
        {
            Chuangkou.Zhujiemian();
            XinFuwuqi();
            Jianbiao();
            AccessHelper.ExecuteNonQuery(Chuangkou.StrDSN, "UPDATE jinchuhuo set shangchuantupian='1',IPduankou='6000'");
            Baocun();
            Form1denglu denglu = SqlDenglu();
            Chuangkou.Yunxing(() => Chuangkou.Denglu(denglu, "管理员", "123"));
            Form2main main = Form1denglu.main;
            // read with the card readers from the server's jinchuhuo
            Assert.Equal("1", main.shangchuantupian);
            Assert.Equal("6000", main.IPduankou);
            string mulu = Path.Combine(Chuangkou.Mulu, "linshi");
            Directory.CreateDirectory(mulu);
            File.WriteAllBytes(Path.Combine(mulu, "20261213 000001mao1.JPG"), new byte[] { 0xFF, 0xD8, 0xFF, 0xD9 });
            main.imgToDB("20261213 000001", mulu, "mao", "insert");
            Assert.Equal(1, Shu("select count(*) from tupian where liushuihao='20261213 000001' and mao1 is not null"));
        }

        [Fact]
        public void AServerNamedOtherThanThisMachineMakesThisPcASqlClient()
        {
            Chuangkou.Zhujiemian();
            XinFuwuqi();
            Form1denglu denglu = SqlDenglu("Data Source=localhost;Initial Catalog=db1;User Id=sa;Password=sa");
            Assert.Equal("SQL联网客户端", Chuangkou.Ziduan<GroupBox>(denglu, "groupBox1").Text);
            Assert.True(Chuangkou.Ziduan<bool>(denglu, "sqlchaxunduan"));
        }
    }
}