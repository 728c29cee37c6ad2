/*
 * Dialog that takes a signed amount to add to a contract's remaining balance plus a note, and
 * previews the new balance as the user types. The constructor stores the contract context before
 * InitializeComponent, Load writes it into the labels, and button1 builds the result array. The
 * caller reads that array through the ShowDialog overload, which copies fanhui out after the modal
 * loop ends.
 */
using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 修改合同剩余余额：输入补充的数额(减少为负数)与备注。
    /// 交回 [0]=补充数额 [1]=备注 [2]=修改后余额；取消时 [0] 为 "0"。
    /// </summary>
    public partial class a1111buchong : ImeForm
    {
        private string danwei, yucunliushui, riqi, pinming, beizhu;
        private double yue;
        /// <summary>
        /// Stays this default unless button1_Click accepts valid input, so closing the dialog any
        /// other way hands back these values; slots 3 and 4 stay empty in every case.
        /// </summary>
        private string[] fanhui = new string[] { "0", "", "", "", "" };

        public a1111buchong(string danwei, string yucunliushui, double yue, string riqi, string pinming, string beizhu)
        {
            this.danwei = danwei;
            this.yucunliushui = yucunliushui;
            this.yue = yue;
            this.riqi = riqi;
            this.pinming = pinming;
            this.beizhu = beizhu;
            InitializeComponent();
        }

        public DialogResult ShowDialog(IWin32Window owner, ref string[] canshu)
        {
            DialogResult result = base.ShowDialog(owner);
            // The array is handed back whatever the result, so a caller must check the
            // DialogResult or slot 0 rather than rely on the out value alone.
            canshu = fanhui;
            return result;
        }

        private void a1111buchong_Load(object sender, EventArgs e)
        {
            // The product name is shown only when qiyongyucundun is "1".
            label1.Text = Form1denglu.main.danweiname + ":" + danwei + "  " + (Form1denglu.main.qiyongyucundun == "1" ? pinming + "  " : "") + "合同批次:" + yucunliushui + "  " + riqi;
            label2.Text = "当前余额:" + yue;
            textBox2.Text = beizhu;
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            double buchong;
            // Example: yue 100 and input "-30" show 70; text that does not parse blanks the
            // preview instead of showing an error.
            label5.Text = double.TryParse(textBox1.Text.Trim(), out buchong) ? (yue + buchong).ToString() : "";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            double buchong;
            if (textBox1.Text.Trim().Length == 0)
            {
                MessageBox.Show("请输入补充数额!");
                return;
            }
            if (!double.TryParse(textBox1.Text.Trim(), out buchong))
            {
                MessageBox.Show("补充数额只能是数字!");
                return;
            }
            // Example: yue 100 and input "25.5" give {"25.5", note, "125.5", "", ""}.
            fanhui = new string[] { buchong.ToString(), textBox2.Text.Trim(), (yue + buchong).ToString(), "", "" };
            DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
