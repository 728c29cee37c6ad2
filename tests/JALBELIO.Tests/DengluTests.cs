using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;
using JALBELIO;
using Xunit;

namespace JALBELIO.Tests
{
    [Collection("chuangkou")]
    public class DengluTests
    {
        public DengluTests()
        {
            Chuangkou.XinShujuku();
        }

        [Fact]
        public void LoginScreenListsTheUsersOfPass()
        {
            Form1denglu denglu = Chuangkou.Dakai();
            ComboBoxEx yonghu = Chuangkou.Ziduan<ComboBoxEx>(denglu, "comboBoxEx1");
            Assert.Contains("管理员", yonghu.Items.Cast<string>());
            Assert.True(Chuangkou.Ziduan<Button>(denglu, "button1").Enabled);
        }

        [Fact]
        public void AdministratorWithTheRightPasswordOpensTheMainWindow()
        {
            Form1denglu denglu = Chuangkou.Dakai();
            var kanjian = Chuangkou.Yunxing(() => Chuangkou.Denglu(denglu, "管理员", "123"));
            Assert.Contains(kanjian, k => k.StartsWith("Form2main|"));
            Assert.Equal("管理员", Form1denglu.main.name);
            Assert.Contains("data\\db1.mdb", Form1denglu.main.SQL);
            Assert.Equal(Form1denglu.main.SQL, Form1denglu.main.strDSNbendi);
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            Form1denglu denglu = Chuangkou.Dakai();
            var kanjian = Chuangkou.Yunxing(() => Chuangkou.Denglu(denglu, "管理员", "999"));
            Assert.Contains(kanjian, k => k.Contains("密码错误!请重新输入！"));
            Assert.Null(Form1denglu.main);
        }

        [Fact]
        public void HashedPasswordIsCheckedThroughMd5()
        {
            string miwen = "0123456789abcdef" + Md5DAL.GetMd516("abc") + "01234567";
            AccessHelper.ExecuteNonQuery(Chuangkou.StrDSN, "UPDATE pass set pass='" + miwen + "' where name='管理员'");
            Form1denglu denglu = Chuangkou.Dakai();
            Assert.Contains(Chuangkou.Yunxing(() => Chuangkou.Denglu(denglu, "管理员", "123")), k => k.Contains("密码错误"));
            Assert.Contains(Chuangkou.Yunxing(() => Chuangkou.Denglu(denglu, "管理员", "abc")), k => k.StartsWith("Form2main|"));
        }

        [Fact]
        public void InTheLockedFullScreenTheAdministratorsHashedPasswordLetsHimOut()
        {
            string miwen = "0123456789abcdef" + Md5DAL.GetMd516("abc") + "01234567";
            AccessHelper.ExecuteNonQuery(Chuangkou.StrDSN, "UPDATE pass set pass='" + miwen + "' where name='管理员'");
            AccessHelper.ExecuteNonQuery(Chuangkou.StrDSN, "UPDATE Gongsi set quanpingmu='1',pingbirejian='1'");
            Form1denglu denglu = Chuangkou.Dakai();
            Chuangkou.Ziduan<ComboBoxEx>(denglu, "comboBoxEx1").Text = "管理员";
            Chuangkou.Ziduan<TextBoxX>(denglu, "textBoxX1").Text = "abc";
            Assert.Contains(Chuangkou.Yunxing(() => Chuangkou.Diaoyong(denglu, "button2_Click", denglu, EventArgs.Empty)), k => k.Contains("密码正确"));
        }

        [Fact]
        public void TrialPastItsCountBlocksTheLogin()
        {
            AccessHelper.ExecuteNonQuery(Chuangkou.StrDSN, "UPDATE liushuihao set zuida=32");
            Form1denglu denglu = Chuangkou.Dakai();
            Assert.False(Chuangkou.Ziduan<Button>(denglu, "button1").Enabled);
            Assert.False(Chuangkou.Ziduan<TextBoxX>(denglu, "textBoxX1").Enabled);
        }

        [Fact]
        public void ExpiredUserIsRefused()
        {
            AccessHelper.ExecuteNonQuery(Chuangkou.StrDSN, "UPDATE pass set lingkou='6',shanchu='9' where name='管理员'");
            Form1denglu denglu = Chuangkou.Dakai();
            Assert.Contains(Chuangkou.Yunxing(() => Chuangkou.Denglu(denglu, "管理员", "123")), k => k.Contains("软件到期"));
            Assert.Null(Form1denglu.main);
        }

        [Fact]
        public void HotkeysOpenTheirDialogsAndLicenceDialogsNeverPass()
        {
            Form1denglu denglu = Chuangkou.Dakai();
            Action<Keys, int> an = (jian, cishu) =>
            {
                for (int i = 0; i < cishu; i++)
                {
                    Chuangkou.Diaoyong(denglu, "Form1denglu_KeyDown", denglu, new KeyEventArgs(jian));
                }
            };
            Assert.Contains(Chuangkou.Yunxing(() => an(Keys.F4, 1)), k => k.StartsWith("Juyuwang|"));
            var kanjian = Chuangkou.Yunxing(() => an(Keys.F10, 8), f =>
            {
                if (f is canyan)
                {
                    Chuangkou.Ziduan<TextBox>(f, "textBox1").Text = "12345678";
                    Chuangkou.Diaoyong(f, "button1_Click", f, EventArgs.Empty);
                }
            });
            Assert.Contains(kanjian, k => k.StartsWith("canyan|"));
            Assert.Contains(kanjian, k => k.Contains("验证码错误"));
            Assert.DoesNotContain(kanjian, k => k.Contains("临时延期成功"));
        }

        [Fact]
        public void OlderDatabaseIsUpgradedToTheNewTables()
        {
            AccessHelper.ExecuteNonQuery(Chuangkou.StrDSN, "UPDATE Gongsi set banbenhao='10.46'");
            AccessHelper.ExecuteNonQuery(Chuangkou.StrDSN, "DROP TABLE piliangdayin");
            Form1denglu denglu = Chuangkou.Dakai();
            Chuangkou.Yunxing(() => Chuangkou.Diaoyong(denglu, "button1_Click", denglu, EventArgs.Empty));
            DataTable t = AccessHelper.ExecuteDataTable(Chuangkou.StrDSN, "select count(*) from piliangdayin");
            Assert.Equal(1, t.Rows.Count);
            Assert.Equal("10.48", AccessHelper.ExecuteScalar(Chuangkou.StrDSN, "select banbenhao from Gongsi").ToString());
        }
    }

    [CollectionDefinition("chuangkou", DisableParallelization = true)]
    public class ChuangkouCollection
    {
    }
}
