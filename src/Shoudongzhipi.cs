/*
 * Stores a manually typed tare for a plate in the chechehao table and returns that plate to the
 * caller. The form is opened through the ShowDialog overload that takes a ref string. The Save
 * handler checks the input, converts tonnes to kilograms, and updates the plate's row or inserts
 * one when no row matched, then sets jieguo and closes with OK. Cancel clears jieguo, and the
 * overload copies jieguo into the caller's variable once the dialog returns.
 */
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// Manual tare: a plate and its tare typed in are kept as the truck's stored tare in
    /// chechehao (serial number marked 预存, tare in kg), which the plate lookup then loads.
    /// Hands back the plate, or an empty string on cancel.
    /// </summary>
    public partial class Shoudongzhipi : ImeForm
    {
        private string canshu;
        /// <summary>
        /// Result handed back through ShowDialog; it stays empty unless Save gets through, so
        /// closing the window any other way also returns an empty string.
        /// </summary>
        private string jieguo = "";

        public Shoudongzhipi(string canshu)
        {
            this.canshu = canshu;
            InitializeComponent();
        }

        private void Shoudongzhipi_Load(object sender, EventArgs e)
        {
            // Captions and the unit label come from the main form's configured names, so the
            // dialog uses the same wording as the weighing screen.
            Form2main main = Form1denglu.main;
            label1.Text = main.chehaoname + "：";
            label2.Text = main.pizhongname + "：";
            label3.Text = main.kgdun;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Form2main main = Form1denglu.main;
            string chehao = textBox1.Text.Trim();
            double pizhong;
            if (chehao.Length == 0)
            {
                MessageBox.Show("请输入" + main.chehaoname, "提示警告！");
                return;
            }
            // Rejects blank, non-numeric, zero and negative tares before anything is written.
            if (!double.TryParse(textBox2.Text.Trim(), out pizhong) || pizhong <= 0)
            {
                MessageBox.Show("请输入" + main.pizhongname, "提示警告！");
                return;
            }
            // Tare is always stored in kg: typing 15.5 while the unit is 吨 stores 15500.
            if (main.kgdun == "吨")
            {
                pizhong = pizhong * 1000;
            }
            string liushuihao = "预存" + DateTime.Now.ToString("yyyyMMddHHmmss");
            string shijian = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            using (OleDbConnection conn = new OleDbConnection(main.SQL))
            {
                conn.Open();
                OleDbCommand cmd = new OleDbCommand("UPDATE chechehao set liushuihao=?,pizhong=?,pizhongshijian=?,pizhongsibang=? where chehao=?", conn);
                cmd.Parameters.AddWithValue("?", liushuihao);
                cmd.Parameters.AddWithValue("?", pizhong);
                cmd.Parameters.AddWithValue("?", shijian);
                cmd.Parameters.AddWithValue("?", main.name);
                cmd.Parameters.AddWithValue("?", chehao);
                // Zero affected rows means the plate has no row yet, so one is inserted with the
                // company and region taken from the main form.
                if (cmd.ExecuteNonQuery() == 0)
                {
                    cmd = new OleDbCommand("INSERT INTO chechehao(chehao,liushuihao,pizhong,pizhongshijian,pizhongsibang,gongsi,diqu) values(?,?,?,?,?,?,?)", conn);
                    cmd.Parameters.AddWithValue("?", chehao);
                    cmd.Parameters.AddWithValue("?", liushuihao);
                    cmd.Parameters.AddWithValue("?", pizhong);
                    cmd.Parameters.AddWithValue("?", shijian);
                    cmd.Parameters.AddWithValue("?", main.name);
                    cmd.Parameters.AddWithValue("?", main.gongsi);
                    cmd.Parameters.AddWithValue("?", main.diqu);
                    cmd.ExecuteNonQuery();
                }
            }
            jieguo = chehao;
            // Setting DialogResult closes the modal dialog.
            DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            jieguo = "";
            DialogResult = DialogResult.Cancel;
        }

        public DialogResult ShowDialog(IWin32Window owner, ref string canshu)
        {
            DialogResult result = base.ShowDialog(owner);
            canshu = jieguo;
            return result;
        }
    }
}
