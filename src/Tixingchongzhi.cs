/*
 * Load calls shuaxin, which picks one of two queries from the main form's settings, binds the
 * result to the grid and shows the row count. The top-up button passes the selected row's first
 * column to Zengjiayucunkuan and calls shuaxin again when that dialog returns OK, so a customer
 * who has just topped up drops off the list.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 余额提醒充值：正在执行的合同中，当前剩余(客户表的余额)不足存后余额20%的客户(只启用预存吨时按合同的余吨)；
    /// 选中一个客户可直接充值。
    /// </summary>
    public partial class Tixingchongzhi : ImeForm
    {
        public Tixingchongzhi()
        {
            InitializeComponent();
        }

        private void Tixingchongzhi_Load(object sender, EventArgs e)
        {
            shuaxin();
        }

        private void shuaxin()
        {
            string sql;
            // Tonnage mode applies only when prepaid tonnage is on and prepaid money is off; every
            // other combination, including both on, uses the money query. For example,
            // shangciyudun 50 and yudun 9 gives 9 < 10, so the contract is listed.
            if (Form1denglu.main.qiyongyucundun == "1" && Form1denglu.main.qiyongyucunkuan != "1")
            {
                sql = "select danwei as " + Form1denglu.main.danweiname + ",pinming as " + Form1denglu.main.pinmingname + ",yudun as 当前余吨,shangciyudun as 存后余额,yucunliushui as 合同批次,cunkuanriqi as 合同日期 from yucunkuan where biaozhi='正在执行' and yudun < shangciyudun * 0.2 order by yudun";
            }
            else
            {
                // 按钱时当前剩余取客户表的余额：称重从它扣
                sql = "select y.danwei as " + Form1denglu.main.danweiname + ",d.yukuan as 当前剩余,y.shangciyue as 存后余额,y.yucunliushui as 合同批次,y.cunkuanriqi as 合同日期 from yucunkuan y,danwei d where y.danwei=d.danweiname and y.biaozhi='正在执行' and d.yukuan < y.shangciyue * 0.2 order by d.yukuan";
            }
            DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, sql);
            dataGridView1.DataSource = dt;
            // The count is the number of rows returned, so a customer with two running contracts
            // counts twice.
            label1.Text = "余额不足20%需充值的" + Form1denglu.main.danweiname + ": " + dt.Rows.Count + " 个";
        }

        private void button2_Click(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow == null)
            {
                return;
            }
            // Column 0 is danwei in both queries, so the top-up dialog always receives the
            // customer name.
            Zengjiayucunkuan zjyck = new Zengjiayucunkuan(dataGridView1.CurrentRow.Cells[0].Value.ToString());
            if (zjyck.ShowDialog(this) == DialogResult.OK)
            {
                shuaxin();
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
