/*
 * Previews the main ticket report zhubangdan, built from the table handed in, and offers print and
 * close. Printing initialises the ticket, records the print count through yulan.jilucishu and sets
 * the return value to "1". The ShowDialog overload hands that value back to the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// Preview of a main ticket from the rows handed in (emp), with a print button. Hands back "1"
    /// when it printed, so the caller reloads its records.
    /// </summary>
    public partial class MaopiView : ImeForm
    {
        private string s, bangdan, liushuihao, dayincishu, maopibangshi;
        private DataTable ds;
        private string fanhui = "";
        private zhubangdan rpt = new zhubangdan();

        public MaopiView(string s, string bangdan, DataTable ds, string liushuihao, string dayincishu, string maopibangshi)
        {
            this.s = s;
            this.bangdan = bangdan;
            this.ds = ds;
            this.liushuihao = liushuihao;
            this.dayincishu = dayincishu;
            this.maopibangshi = maopibangshi;
            InitializeComponent();
        }

        /// <summary>
        /// The form is shown modally first, and canshu is copied only after it closes: "1" if the
        /// print button closed it, and "" if the close button or the window did.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, ref string canshu)
        {
            DialogResult result = base.ShowDialog(owner);
            canshu = this.fanhui;
            return result;
        }

        private void MaopiView_Load(object sender, EventArgs e)
        {
            toolStripLabel1.Text = liushuihao;
            // When no table is passed in, the report keeps whatever data source it already has.
            if (ds != null)
            {
                rpt.DataSource = ds;
            }
            // Run(false) builds the pages before the viewer is given the document; without it the
            // viewer would have nothing to show.
            rpt.Run(false);
            viewer1.Document = rpt.Document;
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            rpt.bangdaninit();
            yulan.jilucishu(liushuihao, dayincishu);
            fanhui = "1";
            Close();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
