/*
 * Turns a date range and an optional vehicle filter into a select on piliangdayin, kept in
 * sqlstring when OK is pressed. Column captions come from Form2main's configured names, and the
 * date literal syntax follows the main connection string.
 */
using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// Conditions for the stored batches (piliangdayin): the batch date range and, if typed, the
    /// vehicle. sqlstring is a select without a sort, in the column order of Picidayin's history.
    /// </summary>
    public partial class picitiaojian : ImeForm
    {
        public string sqlstring = "";

        public picitiaojian()
        {
            InitializeComponent();
        }

        private void picitiaojian_Load(object sender, EventArgs e)
        {
            label3.Text = Form1denglu.main.chehaoname;
            dateTimePicker1.Value = DateTime.Today;
            dateTimePicker2.Value = DateTime.Today;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The start date gets 00:00:00 and the end date 23:59:59, so picking the same day in
            // both pickers covers that whole day.
            string qishi = dateTimePicker1.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string jieshu = dateTimePicker2.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            Form2main m = Form1denglu.main;
            // With kgdun "kg" the weights stay as stored; otherwise maozhong becomes
            // maozhong/1000, so 25000 reads as 25.
            string z = m.kgdun == "kg" ? "" : "/1000";
            sqlstring = "select liushuihao as 流水号,chehao as " + m.chehaoname + ",pinming as " + m.pinmingname + ",danwei as " + m.danweiname
                + ",guige as " + m.guigename + ",bei1 as " + m.bei1name + ",maozhong" + z + " as " + m.maozhongname + ",pizhong" + z + " as " + m.pizhongname
                + ",kouzhong" + z + " as 扣重,shizhong" + z + " as " + m.shizhongname
                + ",jine as 金额,zongtiaoshu as 关联条数,qizhishijian as 起止时间,caozuoren as 操作人,shijian as 时间,dayincishu as 打印次数 from piliangdayin";
            // Jet needs dates wrapped in #...#; any other provider gets quoted strings.
            if (m.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
            {
                sqlstring = sqlstring + " where shijian between #" + qishi + "# and #" + jieshu + "#";
            }
            else
            {
                sqlstring = sqlstring + " where shijian between '" + qishi + "' and '" + jieshu + "'";
            }
            if (textBox1.Text.Trim().Length > 0)
            {
                // Quotes are doubled so the typed text stays inside the literal; the match may
                // fall anywhere in chehao.
                sqlstring = sqlstring + " and chehao like '%" + textBox1.Text.Trim().Replace("'", "''") + "%'";
            }
            DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
