/*
 * Sets a time range that defaults to today and, for leixing "yucunkuan" only, builds the prepaid
 * report and shows it in MaopiHuizong. yucunbaobiao seeds one zeroed row per distinct customer
 * found in yucunkuan, then fills its columns from three more queries, looking each row up by
 * customer name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 报表条件：选起止时间。"yucunkuan" 为预存款报表：每个有合同的客户在这段时间的存入、
    /// 称完磅单的支出与车数，和当前剩余。
    /// </summary>
    public partial class ribaobiaotiaojan : ImeForm
    {
        private string leixing;

        public ribaobiaotiaojan(string leixing)
        {
            this.leixing = leixing;
            InitializeComponent();
        }

        private void ribaobiaotiaojan_Load(object sender, EventArgs e)
        {
            dateTimePicker1.Value = DateTime.Today;
            // Midnight tonight minus one second gives 23:59:59 of today as the default end.
            dateTimePicker2.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string qishi = dateTimePicker1.Value.ToString("yyyy-MM-dd HH:mm:ss");
            string jieshu = dateTimePicker2.Value.ToString("yyyy-MM-dd HH:mm:ss");
            // Any other leixing makes the query button do nothing.
            if (leixing != "yucunkuan")
            {
                return;
            }
            Form1denglu.main.qishiriqi = qishi;
            Form1denglu.main.jieshuriqi = jieshu;
            DataTable dt = yucunbaobiao(qishi, jieshu);
            new MaopiHuizong("shuiniyucunkuan", dt, "").ShowDialog(this);
        }

        /// <summary>
        /// 每个客户一行：期间存入(合同的本次存入)、期间支出(称完磅单的金额)、车数、当前剩余(正在执行的合同)。
        /// </summary>
        public static DataTable yucunbaobiao(string qishi, string jieshu)
        {
            string SQL = Form1denglu.main.SQL;
            DataTable dt = new DataTable();
            // When danweiname is null, 客户 becomes the first column's caption.
            dt.Columns.Add(Form1denglu.main.danweiname ?? "客户");
            dt.Columns.Add("期间存入", typeof(double));
            dt.Columns.Add("期间支出", typeof(double));
            dt.Columns.Add("车数", typeof(int));
            dt.Columns.Add("当前剩余", typeof(double));
            // hang maps a customer name to its row; a customer found in chengzhong but never in
            // yucunkuan has no key and is skipped.
            Dictionary<string, DataRow> hang = new Dictionary<string, DataRow>();
            foreach (DataRow dr in AccessHelper.ExecuteDataTable(SQL, "select distinct danwei from yucunkuan order by danwei").Rows)
            {
                hang[dr[0].ToString()] = dt.Rows.Add(dr[0].ToString(), 0, 0, 0, 0);
            }
            // qishi and jieshu bind to the two ? in order, and both ends of the range are
            // inclusive.
            foreach (DataRow dr in Form2main.canshubiao(SQL, "select danwei,sum(bencicunkuan) from yucunkuan where cunkuanriqi >= ? and cunkuanriqi <= ? group by danwei", qishi, jieshu).Rows)
            {
                if (hang.ContainsKey(dr[0].ToString()))
                {
                    hang[dr[0].ToString()][1] = Zengjiayucunkuan.shuzhi(dr[1]);
                }
            }
            // Only finished records (wancheng='1') count; count(*) becomes 车数 through shuzhi and
            // Convert.ToInt32.
            foreach (DataRow dr in Form2main.canshubiao(SQL, "select danwei,sum(feiyong),count(*) from chengzhong where wancheng='1' and riqi >= ? and riqi <= ? group by danwei", qishi, jieshu).Rows)
            {
                if (hang.ContainsKey(dr[0].ToString()))
                {
                    hang[dr[0].ToString()][2] = Zengjiayucunkuan.shuzhi(dr[1]);
                    hang[dr[0].ToString()][3] = Convert.ToInt32(Zengjiayucunkuan.shuzhi(dr[2]));
                }
            }
            // A customer with several 正在执行 rows keeps the yukuan of the last one read, since each
            // row overwrites column 4.
            foreach (DataRow dr in AccessHelper.ExecuteDataTable(SQL, "select danwei,yukuan from yucunkuan where biaozhi='正在执行'").Rows)
            {
                if (hang.ContainsKey(dr[0].ToString()))
                {
                    hang[dr[0].ToString()][4] = Zengjiayucunkuan.shuzhi(dr[1]);
                }
            }
            return dt;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
