/*
 * Lists one customer's deposit contracts from yucunkuan, newest first, with a count and a deposit
 * total, and lets permitted users delete a contract. When the deleted contract was the one in
 * force, the newest remaining contract takes its place and the customer's balance in danwei is
 * rewritten from it.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 存款明细：客户的全部合同(存款)记录，新的在前；可删除录入错误的合同。
    /// </summary>
    public partial class Cunkuanmingxi : ImeForm
    {
        private string danwei;

        public Cunkuanmingxi(string danwei)
        {
            this.danwei = danwei;
            InitializeComponent();
        }

        private void Cunkuanmingxi_Load(object sender, EventArgs e)
        {
            Text = danwei + " 存款明细";
            // Deleting is open to the user named 管理员 or to users whose hetongguanli flag is "1".
            button2.Enabled = Form1denglu.main.name == "管理员" || Form1denglu.main.hetongguanli == "1";
            shuaxin();
        }

        private void shuaxin()
        {
            // Column order matters: button2_Click reads cell 0 as the batch number and cell 9 as
            // the status, so moving a column here shifts those indexes.
            string sql = "select yucunliushui as 合同批次,pinming as " + Form1denglu.main.pinmingname + ",bencicunkuan as 存入金额,shangciyue as 存后余额,yukuan as 当前剩余,bencicundun as 存入吨,shangciyudun as 存后余吨,yudun as 当前余吨,cunkuanriqi as 合同日期,biaozhi as 状态,caozuoyuan as 经办人员,beizhu as 备注 from yucunkuan where danwei=? order by cunkuanriqi desc, 编号 desc";
            DataTable dt = Form2main.canshubiao(Form1denglu.main.SQL, sql, danwei);
            double cunru = 0;
            foreach (DataRow dr in dt.Rows)
            {
                // Each cell goes through shuzhi to become a number before summing; the total is
                // rounded to two places only for the label.
                cunru += Zengjiayucunkuan.shuzhi(dr["存入金额"]);
            }
            dataGridView1.DataSource = dt;
            label1.Text = "共 " + dt.Rows.Count + " 笔   存入合计 " + Math.Round(cunru, 2) + " 元";
        }

        /// <summary>
        /// 删除选中的合同；删掉的是正在执行的合同时，剩下最新的一笔转为正在执行，客户余额随之(没有时为0)。
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
            {
                return;
            }
            string liushui = dataGridView1.CurrentRow.Cells[0].Value.ToString();
            if (MessageBox.Show("确定删除合同批次 " + liushui + " ?", "删除", MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            string SQL = Form1denglu.main.SQL;
            // The status is read before the delete, because the row is gone afterwards.
            bool zhengzai = dataGridView1.CurrentRow.Cells[9].Value.ToString() == "正在执行";
            Form2main.canshuzhixing(SQL, "DELETE FROM yucunkuan where danwei=? and yucunliushui=?", danwei, liushui);
            if (zhengzai)
            {
                double yue = 0, yudun = 0;
                string xin = "0";
                // The query returns at most one row; when no contract is left the loop does
                // nothing and danwei gets balance 0, tonnage 0 and liushui "0".
                foreach (DataRow dr in Form2main.canshubiao(SQL, "select top 1 yucunliushui,yukuan,yudun from yucunkuan where danwei=? order by cunkuanriqi desc, 编号 desc", danwei).Rows)
                {
                    xin = dr[0].ToString();
                    yue = Zengjiayucunkuan.shuzhi(dr[1]);
                    yudun = Zengjiayucunkuan.shuzhi(dr[2]);
                    Form2main.canshuzhixing(SQL, "UPDATE yucunkuan set biaozhi='正在执行' where danwei=? and yucunliushui=?", danwei, xin);
                }
                Form2main.canshuzhixing(SQL, "UPDATE danwei set yukuan=?,yudun=?,liushui=? where danweiname=?", yue, yudun, xin, danwei);
            }
            shuaxin();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
