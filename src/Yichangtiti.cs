using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// Control box off or silent. "1" lets the weighing go on (the record is marked), "0" stops it.
    /// </summary>
    public partial class Yichangtiti : ImeForm
    {
        private string jieguo = "";

        public Yichangtiti()
        {
            InitializeComponent();
        }

        private void Yichangtiti_Load(object sender, EventArgs e)
        {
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
