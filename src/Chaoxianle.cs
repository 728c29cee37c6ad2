using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// Overload warning: the weight is above the vehicle's limit. "0" makes the caller clear the
    /// form; "1" lets it go on (the caller caps the weight when chaoxianbaocun is "3").
    /// </summary>
    public partial class Chaoxianle : ImeForm
    {
        private string chehao, xianzhong, zhongliang;
        private string jieguo = "";

        public Chaoxianle(string chehao, string xianzhong, string zhongliang)
        {
            this.chehao = chehao;
            this.xianzhong = xianzhong;
            this.zhongliang = zhongliang;
            InitializeComponent();
        }

        private void Chaoxianle_Load(object sender, EventArgs e)
        {
            label1.Text = chehao + "  超限！";
            label2.Text = "限重：" + xianzhong + " " + Form1denglu.main.kgdun;
            label3.Text = "当前：" + zhongliang + " " + Form1denglu.main.kgdun;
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
