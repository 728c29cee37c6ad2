/*
 * Shows a table the caller has already queried, in a read-only grid with a title, a subtitle and a
 * close button. The Load handler picks the title and subtitle from the report name and from the
 * main form's customer and date settings, and appends (未结算) when jiesuan is "jiesuan". It then
 * binds the table and renames the weight columns pinN to the product names held by the main form.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 汇总报表：按报表名给出标题，显示调用者查好的表。
    /// kehuzhongyilanbiao* 为客户对账单(pinN 列为 linshipinminzu[N] 的重量)，yukuanbaobiao 为合同客户余额表。
    /// </summary>
    public partial class MaopiHuizong : ImeForm
    {
        /// <summary>
        /// These three values are stored by the constructor and read only when the form loads, so
        /// they must be set before the dialog is shown.
        /// </summary>
        private string baobiao;
        private DataTable dt;
        private string jiesuan;

        /// <summary>
        /// The fields are assigned before InitializeComponent, and the Load handler runs only once
        /// the form is shown, so it always sees them.
        /// </summary>
        public MaopiHuizong(string baobiao, DataTable dt, string jiesuan)
        {
            this.baobiao = baobiao;
            this.dt = dt;
            this.jiesuan = jiesuan;
            InitializeComponent();
        }

        private void MaopiHuizong_Load(object sender, EventArgs e)
        {
            string biaoti = baobiao;
            string tiaojian = "";
            // Report names are matched exactly here, but customer statements are matched by prefix
            // further down, so every kehuzhongyilanbiao variant gets the same title. Any other
            // name becomes the title as it is, with an empty subtitle.
            if (baobiao == "yukuanbaobiao")
            {
                biaoti = "合同客户余额表";
                tiaojian = "日期:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm");
            }
            else if (baobiao.StartsWith("kehuzhongyilanbiao"))
            {
                biaoti = Form1denglu.main.zhifuekehu + " 对账单";
                tiaojian = "从 " + Form1denglu.main.qishiriqi + " 到 " + Form1denglu.main.jieshuriqi + "    " + Form1denglu.main.zhifuedu;
            }
            else if (baobiao == "shuiniribao" || baobiao == "shuiniyucunkuan")
            {
                biaoti = "预存日报表";
                tiaojian = "从 " + Form1denglu.main.qishiriqi + " 到 " + Form1denglu.main.jieshuriqi;
            }
            if (jiesuan == "jiesuan")
            {
                biaoti = biaoti + "(未结算)";
            }
            Text = biaoti;
            label1.Text = biaoti;
            label2.Text = tiaojian;
            // Binding first lets the grid generate its columns, so the loop below has column names
            // to work on.
            dataGridView1.DataSource = dt;
            string[] pinming = Form1denglu.main.linshipinminzu;
            foreach (DataGridViewColumn lie in dataGridView1.Columns)
            {
                int n;
                // For a column named "pin3", n is 3 and the header becomes pinming[3]. A name such
                // as "pinming" fails the parse and keeps its header, and so does an index past the
                // end of the array or one whose entry is null.
                if (pinming != null && lie.Name.StartsWith("pin") && int.TryParse(lie.Name.Substring(3), out n) && n < pinming.Length && pinming[n] != null)
                {
                    lie.HeaderText = pinming[n];
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
