/*
 * A modal dialog that asks for a code but accepts none: OK shows an error and clears the box,
 * cancel closes it, and the ref overload of ShowDialog returns jieguo through its parameter.
 */
using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 验证：没有加密狗，不认可任何验证码。临时延期、延期提示等验证窗体也用它。
    /// </summary>
    public partial class Ellanoryanzheng : ImeForm
    {
        string mainSQL;
        string jieguo = "0";

        public Ellanoryanzheng(string mainSQL)
        {
            this.mainSQL = mainSQL;
            InitializeComponent();
        }

        public DialogResult ShowDialog(IWin32Window owner, ref string param)
        {
            DialogResult result = base.ShowDialog(owner);
            // This runs after the modal loop ends, and no shown path changes jieguo, so callers
            // get "0" however the dialog closes.
            param = jieguo;
            return result;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            MessageBox.Show("验证码错误！请插上加密狗！");
            textBox1.Text = "";
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
