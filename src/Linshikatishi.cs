/*
 * Asks whether to go on saving when the customer is the weighbridge's own card. ShowDialog takes
 * the caller's value in through ref; the continue button sets "1" with OK, cancel (also Escape)
 * sets "0" with Cancel, and the value goes back.
 */
using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// The customer is the weighbridge's own temporary card (磅房用卡). "0" stops the save,
    /// "1" goes on.
    /// </summary>
    public partial class Linshikatishi : ImeForm
    {
        private string jieguo = "";

        public Linshikatishi()
        {
            InitializeComponent();
        }

        private void Linshikatishi_Load(object sender, EventArgs e)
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
            // Closing from the title bar leaves the caller's value unchanged.
            jieguo = canshu;
            DialogResult result = base.ShowDialog(owner);
            canshu = jieguo;
            return result;
        }
    }
}
