using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 恢复密码：显示所选用户密码的提示(首尾字符)和位数。
    /// </summary>
    public partial class Huifumima : ImeForm
    {
        string mainSQL, strDSN;

        public Huifumima(string mainSQL, string tishi, string changdu, string strDSN)
        {
            this.mainSQL = mainSQL;
            this.strDSN = strDSN;
            InitializeComponent();
            label1.Text = "密码提示：" + tishi;
            label2.Text = "密码长度：" + changdu;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
