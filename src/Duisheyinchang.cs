using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// Shown when the control box reports the infrared beam blocked: the truck is not fully on
    /// the scale. Hands back "1" once acknowledged.
    /// </summary>
    public partial class Duisheyinchang : ImeForm
    {
        private string jieguo = "";

        public Duisheyinchang()
        {
            InitializeComponent();
        }

        private void Duisheyinchang_Load(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
            jieguo = "1";
            DialogResult = DialogResult.OK;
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
