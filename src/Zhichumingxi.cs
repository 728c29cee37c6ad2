/*
 * Lists a customer's completed weighings, those with wancheng='1', for one contract batch or for
 * all of them, sorted by riqi, with totals beneath. The column aliases both label the grid and are
 * the names the totals loop reads back, so renaming 实重 or 金额 in the query breaks the sums.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 支出明细：客户在一个合同批次下称完的磅单(yucunliushui 为 "全部记录" 时为该客户全部合同的)，
    /// 下面是车数、重量与金额的合计。
    /// </summary>
    public partial class Zhichumingxi : ImeForm
    {
        private string danwei;
        private string yucunliushui;

        public Zhichumingxi(string danwei, string yucunliushui)
        {
            this.danwei = danwei;
            this.yucunliushui = yucunliushui;
            InitializeComponent();
        }

        private void Zhichumingxi_Load(object sender, EventArgs e)
        {
            // The product alias is the configured name concatenated into the SQL text, not a
            // parameter.
            string sql = "select liushuihao as 流水号,chehao as 车号,pinming as " + Form1denglu.main.pinmingname + ",jingzhong as 净重,shizhong as 实重,danjia as 单价,feiyong as 金额,riqi as 日期,yucunliushui as 合同批次 from chengzhong where danwei=? and wancheng='1'";
            DataTable dt;
            // "全部记录" drops the batch filter and needs only the customer parameter.
            if (yucunliushui == "全部记录")
            {
                dt = Form2main.canshubiao(Form1denglu.main.SQL, sql + " order by riqi", danwei);
                Text = danwei + " 全部支出明细";
            }
            else
            {
                dt = Form2main.canshubiao(Form1denglu.main.SQL, sql + " and yucunliushui=? order by riqi", danwei, yucunliushui);
                Text = danwei + " 合同批次 " + yucunliushui + " 支出明细";
            }
            // Empty or non-numeric cells count as 0. Example: amounts 10.25 and 20.5 total 30.75.
            double zhong = 0, jine = 0;
            foreach (DataRow dr in dt.Rows)
            {
                zhong += Zengjiayucunkuan.shuzhi(dr["实重"]);
                jine += Zengjiayucunkuan.shuzhi(dr["金额"]);
            }
            dataGridView1.DataSource = dt;
            // Only the amount is rounded; the weight total is printed unrounded.
            label1.Text = "合计: " + dt.Rows.Count + " 车   实重 " + zhong + "   金额 " + Math.Round(jine, 2) + " 元";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
