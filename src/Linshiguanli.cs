/*
 * Lets a user with the user-management flag (yonghu='1') confirm with their own password, and
 * reports "1" to the caller through ShowDialog's ref parameter on success, otherwise "0". Load
 * fills the drop-down with those users except 管理员, and the OK button looks up the chosen user's
 * stored password, compares it with the typed one and closes only on a match.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 临时管理：有用户管理权限的用户输入自己的密码，临时取得管理员登陆。
    /// </summary>
    public partial class Linshiguanli : ImeForm
    {
        string mainSQL;
        /// <summary>
        /// Stays "0" unless a password matches, so closing by Cancel or the title bar reports "0".
        /// </summary>
        string jieguo = "0";

        public Linshiguanli(string mainSQL)
        {
            this.mainSQL = mainSQL;
            InitializeComponent();
            Load += Linshiguanli_Load;
        }

        public DialogResult ShowDialog(IWin32Window owner, ref string param)
        {
            DialogResult result = base.ShowDialog(owner);
            param = jieguo;
            return result;
        }

        private void Linshiguanli_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable yonghu = AccessHelper.ExecuteDataTable(mainSQL, "select name from pass where yonghu='1' and name<>'管理员'");
                foreach (DataRow dr in yonghu.Rows)
                {
                    comboBox1.Items.Add(dr[0].ToString());
                }
            }
            catch { }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string mima = null;
            try
            {
                using (OleDbConnection conn = new OleDbConnection(mainSQL))
                {
                    OleDbCommand cmd = new OleDbCommand("select pass from pass where yonghu='1' and name=?", conn);
                    cmd.Parameters.AddWithValue("?", comboBox1.Text);
                    conn.Open();
                    object o = cmd.ExecuteScalar();
                    if (o != null)
                    {
                        mima = o.ToString();
                    }
                }
            }
            catch { }
            // Stored values of 18 or more characters are checked with Md5DAL.Judge against the
            // 16-character MD5 of the trimmed input, and shorter ones are compared as plain text.
            // A failed query leaves mima null and is reported as a wrong password.
            if (mima != null && (mima.Length >= 18 ? Md5DAL.Judge(mima, Md5DAL.GetMd516(textBox1.Text.Trim())) : mima == textBox1.Text.Trim()))
            {
                jieguo = "1";
                Close();
            }
            else
            {
                MessageBox.Show("用户名或密码错误！");
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
