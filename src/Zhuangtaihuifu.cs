/*
 * Confirmation dialog that sets the fullscreen and hotkey flags in Gongsi to "0" through the given
 * connection string. The ShowDialog overload passes out "1" through its ref parameter when the
 * update succeeded, otherwise "0".
 */
using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 数据状态恢复：取消全屏幕和屏蔽热键，回到正常状态。
    /// </summary>
    public partial class Zhuangtaihuifu : ImeForm
    {
        string strDSN;
        string jieguo = "0";

        public Zhuangtaihuifu(string strDSN)
        {
            this.strDSN = strDSN;
            InitializeComponent();
        }

        public DialogResult ShowDialog(IWin32Window owner, ref string param)
        {
            // jieguo is read after the dialog closes, so it reflects button1's outcome; cancelling
            // keeps "0".
            DialogResult result = base.ShowDialog(owner);
            param = jieguo;
            return result;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // No WHERE clause, so every Gongsi row is reset. On failure the message is shown,
                // the form still closes and jieguo stays "0".
                AccessHelper.ExecuteNonQuery(strDSN, "UPDATE Gongsi set quanpingmu='0',pingbirejian='0'");
                jieguo = "1";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "恢复失败！");
            }
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
