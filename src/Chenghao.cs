/*
 * Asks which of two scales to use and returns the chosen label through the ref parameter of its
 * own ShowDialog overload.
 */
using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// Both scales carry weight: the operator picks the scale. Hands back "1号秤" or "2号秤",
    /// or an empty string on cancel.
    /// </summary>
    public partial class Chenghao : ImeForm
    {
        private string name;
        private string jieguo = "";

        public Chenghao(string name)
        {
            this.name = name;
            InitializeComponent();
        }

        private void Chenghao_Load(object sender, EventArgs e)
        {
            // This replaces the designer text of label2, putting the passed name in front of the
            // prompt.
            label2.Text = name + "：请选择本次称重的秤号：";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            jieguo = "1号秤";
            DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            jieguo = "2号秤";
            DialogResult = DialogResult.OK;
        }

        private void button3_Click(object sender, EventArgs e)
        {
            // Cancel clears the value rather than keeping the caller's. Escape also lands here,
            // because button3 is the CancelButton.
            jieguo = "";
            DialogResult = DialogResult.Cancel;
        }

        public DialogResult ShowDialog(IWin32Window owner, ref string canshu)
        {
            // A title-bar close runs no handler, so canshu comes back exactly as passed in, with a
            // Cancel result.
            jieguo = canshu;
            DialogResult result = base.ShowDialog(owner);
            canshu = jieguo;
            return result;
        }
    }
}
