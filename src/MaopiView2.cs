/*
 * Previews the small ticket for the record in the local emp table. The layout is either a built-in
 * report class found by name or a layout file loaded from disk. Printing does not use the
 * previewed report: it calls yulan2.dayin with the serial and the preset print count, then closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataDynamics.ActiveReports;

namespace JALBELIO
{
    /// <summary>
    /// Preview of the small ticket (小票) of emp: a built-in layout xp01..xp16 by name, otherwise
    /// the named layout file. Printing goes through yulan2.dayin, as the weighing screens print.
    /// </summary>
    public partial class MaopiView2 : ImeForm
    {
        private string bangdan, liushuihao;
        private double yuzhuangdayincishu;
        private ActiveReport3 rpt;

        public MaopiView2(string bangdan, string liushuihao, double yuzhuangdayincishu)
        {
            this.bangdan = bangdan;
            this.liushuihao = liushuihao;
            this.yuzhuangdayincishu = yuzhuangdayincishu;
            InitializeComponent();
        }

        private void MaopiView2_Load(object sender, EventArgs e)
        {
            toolStripLabel1.Text = liushuihao;
            // The name is looked up as a type in the assembly that holds xiaopiaoji. It is used
            // only when it derives from xiaopiaoji; in every other case, null name included, the
            // name is treated as a layout file path.
            Type leixing = bangdan == null ? null : typeof(xiaopiaoji).Assembly.GetType("JALBELIO." + bangdan);
            if (leixing != null && typeof(xiaopiaoji).IsAssignableFrom(leixing))
            {
                rpt = (ActiveReport3)Activator.CreateInstance(leixing);
            }
            else
            {
                rpt = new ActiveReport3();
                try
                {
                    rpt.LoadLayout(bangdan);
                }
                catch (Exception ex)
                {
                    // If the layout cannot be read, the viewer stays empty and printing is
                    // disabled, so the user can only close the form.
                    MessageBox.Show("小票磅单无法读取: " + ex.Message, "提示");
                    toolStripButton1.Enabled = false;
                    return;
                }
            }
            // The data always comes from the local emp table, so the caller must write the record
            // there before opening this preview.
            rpt.DataSource = AccessHelper.ExecuteDataTable(Form1denglu.main.strDSNbendi, "select * from emp");
            rpt.Run(false);
            viewer1.Document = rpt.Document;
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Only the serial and the preset count are passed on, so yulan2.dayin prints on its
            // own and not from the report shown here.
            yulan2.dayin(liushuihao, yuzhuangdayincishu);
            Close();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
