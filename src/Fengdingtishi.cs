using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// The fee is above the cap of the spec (or bei5 entry) named mingcheng. The fee box starts
    /// at the cap; OK hands back the fee to charge, cancel (or closing) hands back "nono" and the
    /// caller stops the save.
    /// </summary>
    public partial class Fengdingtishi : ImeForm
    {
        private string feiyong, fengding, mingcheng;
        private string jieguo = "nono";

        public Fengdingtishi(string feiyong, string fengding, string mingcheng)
        {
            this.feiyong = feiyong;
            this.fengding = fengding;
            this.mingcheng = mingcheng;
            InitializeComponent();
        }

        private void Fengdingtishi_Load(object sender, EventArgs e)
        {
            label1.Text = mingcheng + "  本次费用：" + feiyong + " 元";
            label2.Text = "超过封顶：" + fengding + " 元";
            textBox1.Text = fengding;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            double shu;
            if (!double.TryParse(textBox1.Text.Trim(), out shu))
            {
                MessageBox.Show("请输入数字！");
                return;
            }
            jieguo = textBox1.Text.Trim();
            DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            jieguo = "nono";
            DialogResult = DialogResult.Cancel;
        }

        public DialogResult ShowDialog(IWin32Window owner, ref string canshu)
        {
            DialogResult result = base.ShowDialog(owner);
            canshu = jieguo;
            return result;
        }
    }
}
