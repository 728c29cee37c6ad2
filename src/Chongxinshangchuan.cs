/*
 * Resets remote upload: on confirm it marks every weighing record in chengzhong as not uploaded,
 * then sets qiyongyuancheng to '0' in Color, and reports the outcome through ShowDialog's ref
 * parameter.
 */
using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 远程联网重新设置：全部记录改为未上传，远程联网改为未启用，等待重新启用。
    /// </summary>
    public partial class Chongxinshangchuan : ImeForm
    {
        string mainSQL;
        string jieguo = "0";

        public Chongxinshangchuan(string mainSQL)
        {
            this.mainSQL = mainSQL;
            InitializeComponent();
        }

        /// <summary>
        /// param comes back "1" only when both updates in button1_Click finished; cancel, closing
        /// the window or a failed update leave it "0", even if the first update already ran.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, ref string param)
        {
            DialogResult result = base.ShowDialog(owner);
            param = jieguo;
            return result;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                AccessHelper.ExecuteNonQuery(mainSQL, "UPDATE chengzhong set shangchuan='未上传'");
                AccessHelper.ExecuteNonQuery(mainSQL, "UPDATE Color set qiyongyuancheng='0'");
                jieguo = "1";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "初始化失败！");
            }
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
