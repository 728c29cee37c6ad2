/*
 * Loads the layout file named by Form1denglu.main.bangdanfile into an ActiveReport3, binds it to
 * every row of the local emp table and shows the rendered document in the viewer, with the flow
 * number in the toolbar label. Printing sends the document to the configured ticket printer, adds
 * one to the record's print count through yulan.jilucishu and sets fanhui before closing; the ref
 * overload of ShowDialog copies fanhui out once the modal loop ends.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataDynamics.ActiveReports;

namespace JALBELIO
{
    /// <summary>
    /// Preview of the main ticket in the custom layout file (Form2main.bangdanfile) from emp, with a
    /// print button on the ticket printer. Hands back "1" when it printed.
    /// </summary>
    public partial class frmShowAR : ImeForm
    {
        private string s, liushuihao, dayincishu, maopibangshi;
        private string fanhui = "";
        private ActiveReport3 rpt = new ActiveReport3();

        public frmShowAR(string s, string liushuihao, string dayincishu, string maopibangshi)
        {
            this.s = s;
            this.liushuihao = liushuihao;
            this.dayincishu = dayincishu;
            this.maopibangshi = maopibangshi;
            InitializeComponent();
        }

        /// <summary>
        /// canshu is written only after the dialog closes, so it stays "" unless the print button
        /// ran.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, ref string canshu)
        {
            DialogResult result = base.ShowDialog(owner);
            canshu = this.fanhui;
            return result;
        }

        private void frmShowAR_Load(object sender, EventArgs e)
        {
            toolStripLabel1.Text = liushuihao;
            try
            {
                rpt.LoadLayout(Form1denglu.main.bangdanfile);
            }
            catch (Exception ex)
            {
                MessageBox.Show("自定义磅单无法读取: " + ex.Message, "提示");
                toolStripButton1.Enabled = false;
                // Returning here skips Run, so Print is disabled and the viewer stays empty.
                return;
            }
            rpt.DataSource = AccessHelper.ExecuteDataTable(Form1denglu.main.strDSNbendi, "select * from emp");
            rpt.Run(false);
            viewer1.Document = rpt.Document;
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // A null, empty or 默认打印机 setting leaves the report's own printer choice in place.
            if (Form1denglu.main.dayinji1 != null && Form1denglu.main.dayinji1.Length > 0 && Form1denglu.main.dayinji1 != "默认打印机")
            {
                rpt.Document.Printer.PrinterName = Form1denglu.main.dayinji1;
            }
            rpt.Document.Print(false, false, false);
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
