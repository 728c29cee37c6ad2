using System;
using System.Data;
using System.Windows.Forms;
using DataDynamics.ActiveReports;

namespace JALBELIO
{
    /// <summary>
    /// Preview of the dispatch slip (派车单) of the record put into emp: the custom layout file when
    /// custom dispatch slips are on, else the built-in layout yangshiN (paicheN). Print goes
    /// through yulan3, as the weighing screens print it.
    /// </summary>
    public partial class Paicheyulan : ImeForm
    {
        private string moshi, bangdan, liushuihao;

        public Paicheyulan(string moshi, string bangdan, string liushuihao)
        {
            this.moshi = moshi;
            this.bangdan = bangdan;
            this.liushuihao = liushuihao;
            InitializeComponent();
        }

        private void Paicheyulan_Load(object sender, EventArgs e)
        {
            toolStripLabel1.Text = liushuihao;
            ActiveReport3 rpt;
            if (Form1denglu.main.qiyongpaichezidingyi == "1")
            {
                rpt = new ActiveReport3();
                rpt.LoadLayout(bangdan);
            }
            else
            {
                rpt = (ActiveReport3)Activator.CreateInstance(Type.GetType("JALBELIO.paiche" + bangdan.Replace("yangshi", "")));
            }
            rpt.DataSource = AccessHelper.ExecuteDataTable(Form1denglu.main.strDSNbendi, "select * from emp");
            rpt.Run(false);
            viewer1.Document = rpt.Document;
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            yulan3.dayin(liushuihao);
            Close();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
