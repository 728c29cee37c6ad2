/*
 * A modal dialog that takes eight strings when it is built, writes them into three labels when it
 * loads, and reports the operator's choice through the ref string of its own ShowDialog overload.
 * The dialog does no arithmetic, so the caller must pass the adjusted weights already worked out,
 * as text.
 */
using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// Overload in mode 3: the excess is moved from gross to tare so the net stays. Shows the real
    /// and the adjusted weights; "1" accepts the adjustment, "0" keeps the real weights.
    /// </summary>
    public partial class Chaoxiantishi22 : ImeForm
    {
        private string chehao, xianzhong, maozhong, pizhong, jingzhong, xinmaozhong, xinpizhong, xinjingzhong;
        private string jieguo = "";

        public Chaoxiantishi22(string chehao, string xianzhong, string maozhong, string pizhong, string jingzhong, string xinmaozhong, string xinpizhong, string xinjingzhong)
        {
            this.chehao = chehao;
            this.xianzhong = xianzhong;
            this.maozhong = maozhong;
            this.pizhong = pizhong;
            this.jingzhong = jingzhong;
            this.xinmaozhong = xinmaozhong;
            this.xinpizhong = xinpizhong;
            this.xinjingzhong = xinjingzhong;
            InitializeComponent();
        }

        /// <summary>
        /// Captions and the unit are read from Form1denglu.main each time the form loads, so the
        /// labels follow whatever names are set there. The weights are shown exactly as passed in,
        /// with no formatting.
        /// </summary>
        private void Chaoxiantishi22_Load(object sender, EventArgs e)
        {
            Form2main main = Form1denglu.main;
            label1.Text = chehao + "  超限！限重：" + xianzhong + " " + main.kgdun;
            label2.Text = "实际    " + main.maozhongname + "：" + maozhong + "  " + main.pizhongname + "：" + pizhong + "  " + main.jingzhongname + "：" + jingzhong;
            label3.Text = "调整为  " + main.maozhongname + "：" + xinmaozhong + "  " + main.pizhongname + "：" + xinpizhong + "  " + main.jingzhongname + "：" + xinjingzhong;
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

        /// <summary>
        /// Returns the base DialogResult as well, so a caller can check either that or the string.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, ref string canshu)
        {
            // Seeding jieguo with the caller's value matters for a close through the title bar,
            // which runs neither button handler, so canshu comes back unchanged. Escape clicks
            // button2, because it is the CancelButton, and so gives "0".
            jieguo = canshu;
            DialogResult result = base.ShowDialog(owner);
            canshu = jieguo;
            return result;
        }
    }
}
