using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// The truck has a stored tare (chechehao). Shows it beside this tare; "1" makes the caller
    /// replace the stored tare with this one, "0" leaves it. Closing keeps the caller's value.
    /// </summary>
    public partial class yucuntishi : ImeForm
    {
        private string chehao, benci, yucun, shijian;
        private string jieguo = "";

        public yucuntishi(string chehao, string benci, string yucun, string shijian)
        {
            this.chehao = chehao;
            this.benci = benci;
            this.yucun = yucun;
            this.shijian = shijian;
            InitializeComponent();
        }

        private void yucuntishi_Load(object sender, EventArgs e)
        {
            Form2main main = Form1denglu.main;
            label1.Text = chehao + "  已预存" + main.pizhongname + "：" + yucun + " " + main.kgdun + "  (" + shijian + ")";
            label2.Text = "本次" + main.pizhongname + "：" + benci + " " + main.kgdun;
            label3.Text = "是否用本次" + main.pizhongname + "更新预存" + main.pizhongname + "？";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            jieguo = "1";
            DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            jieguo = "0";
            DialogResult = DialogResult.Cancel;
        }

        public DialogResult ShowDialog(IWin32Window owner, ref string canshu)
        {
            jieguo = canshu;
            DialogResult result = base.ShowDialog(owner);
            canshu = jieguo;
            return result;
        }
    }
}
