using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 远程联网改名确认：确定时交回 "1"，否则 "0"。
    /// </summary>
    public partial class Xiugaishezhi1 : ImeForm
    {
        string[] jieguo = new string[] { "0", "" };

        public Xiugaishezhi1()
        {
            InitializeComponent();
        }

        public DialogResult ShowDialog(IWin32Window owner, ref string[] param)
        {
            DialogResult result = base.ShowDialog(owner);
            param = jieguo;
            return result;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            jieguo[0] = "1";
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
