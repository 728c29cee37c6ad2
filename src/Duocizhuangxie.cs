using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// Asked after a save with "作为下次皮重" ticked: the truck loads again, this weighing opens
    /// the next ticket. "1" yes, "0" no; closing keeps the caller's value.
    /// </summary>
    public partial class Duocizhuangxie : ImeForm
    {
        private string chehao, maozhong, pizhong, jingzhong, zhushi, pizhongshijian;
        private string jieguo = "";

        public Duocizhuangxie(string chehao, string maozhong, string pizhong, string jingzhong, string zhushi, string pizhongshijian)
        {
            this.chehao = chehao;
            this.maozhong = maozhong;
            this.pizhong = pizhong;
            this.jingzhong = jingzhong;
            this.zhushi = zhushi;
            this.pizhongshijian = pizhongshijian;
            InitializeComponent();
        }

        private void Duocizhuangxie_Load(object sender, EventArgs e)
        {
            Form2main main = Form1denglu.main;
            label1.Text = main.chehaoname + "：" + chehao;
            label2.Text = main.maozhongname + "：" + maozhong + "  " + main.pizhongname + "：" + pizhong + "  " + main.jingzhongname + "：" + jingzhong;
            label3.Text = zhushi;
            label4.Text = main.pizhongname + "时间：" + pizhongshijian;
            label5.Text = "是否多次装卸？（本次" + main.maozhongname + "作为下次" + main.pizhongname + "）";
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
