using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 局域网设置：联网到服务器电脑上的数据库(Gongsi.mainSQL)，空为本机数据库。
    /// </summary>
    public partial class Juyuwang : ImeForm
    {
        string strDSN;

        public Juyuwang()
        {
            x8af980b713beaaf2 zbh = new x8af980b713beaaf2();
            strDSN = zbh.xe69e9a43448a2e6c() + Application.StartupPath + zbh.x93fb1fe9ca6fdbc4();
            InitializeComponent();
            Load += Juyuwang_Load;
        }

        private void Juyuwang_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable gs = AccessHelper.ExecuteDataTable(strDSN, "select mainSQL from Gongsi");
                foreach (DataRow dr in gs.Rows)
                {
                    textBox1.Text = dr[0].ToString() == "默认本机数据库" ? "" : dr[0].ToString();
                }
            }
            catch { }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                using (OleDbConnection conn = new OleDbConnection(strDSN))
                {
                    OleDbCommand cmd = new OleDbCommand("UPDATE Gongsi set mainSQL=?", conn);
                    cmd.Parameters.AddWithValue("?", textBox1.Text.Trim().Length == 0 ? "默认本机数据库" : textBox1.Text.Trim());
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
                MessageBox.Show("保存成功！重新启动软件后生效！");
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "保存失败！");
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
