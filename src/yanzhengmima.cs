/*
 * Checks a re-entered password against the pass row of the logged-in operator, closing with OK
 * only on a match.
 */
using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 验证密码：当前操作员再输一次登录密码，对了返回 OK。
    /// </summary>
    public partial class yanzhengmima : ImeForm
    {
        public yanzhengmima()
        {
            InitializeComponent();
        }

        private void yanzhengmima_Load(object sender, EventArgs e)
        {
            label1.Text = "操作员 " + Form1denglu.main.name + " 的密码:";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string shuru = textBox1.Text.Trim();
            object mima = null;
            try
            {
                // Any lookup error is swallowed, leaving mima null, which is then treated as a
                // wrong password.
                mima = Form2main.canshuchaxun(Form1denglu.main.SQL, "select pass from pass where name=?", Form1denglu.main.name);
            }
            catch { }
            // Empty input is always rejected, even against a stored empty password.
            string yhmm = mima == null ? null : mima.ToString();
            // 与登录相同：18位以上为密文，否则为明文
            bool dui = yhmm != null && shuru.Length > 0 && (yhmm.Length >= 18 ? Md5DAL.Judge(yhmm, Md5DAL.GetMd516(shuru)) : yhmm == shuru);
            if (!dui)
            {
                MessageBox.Show("密码错误!");
                // The box is cleared and the dialog stays open for another try.
                textBox1.Text = "";
                return;
            }
            DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
