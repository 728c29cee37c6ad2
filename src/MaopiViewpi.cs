using System;
using System.Data;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// Preview of weighings in a batch layout (Piciheng/Picier/Piciqi by name, Piciheng1 when the
    /// name is unknown) from a select, with a print button. For a stored batch (piciliushui given)
    /// printing counts one more print in piliangdayin.
    /// </summary>
    public partial class MaopiViewpi : ImeForm
    {
        private int dayincishu;
        private string picibangdan, sql, piciliushui;
        private piciji rpt;

        public MaopiViewpi(int dayincishu, string picibangdan, string sql, string piciliushui)
        {
            this.dayincishu = dayincishu;
            this.picibangdan = picibangdan;
            this.sql = sql;
            this.piciliushui = piciliushui;
            InitializeComponent();
        }

        private void MaopiViewpi_Load(object sender, EventArgs e)
        {
            toolStripLabel1.Text = piciliushui.Length > 0 ? piciliushui + "  打印次数:" + dayincishu : "";
            Type leixing = picibangdan == null ? null : typeof(piciji).Assembly.GetType("JALBELIO." + picibangdan);
            rpt = leixing != null && typeof(piciji).IsAssignableFrom(leixing) ? (piciji)Activator.CreateInstance(leixing) : new Piciheng1();
            DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
            if (dt != null)
            {
                rpt.DataSource = dt;
            }
            rpt.Run(false);
            viewer1.Document = rpt.Document;
            toolStripButton1.Enabled = rpt.Document.Pages.Count > 0;
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            rpt.bangdaninit();
            if (piciliushui.Length > 0)
            {
                yulan.canshuzhixing("update piliangdayin set dayincishu=? where liushuihao=?", dayincishu + 1, piciliushui);
            }
            Close();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
