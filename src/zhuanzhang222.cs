/*
 * Transfers money between two customers. On load, the payer list is filled with customers that
 * have an active (正在执行) row in yucunkuan, and the payee list with every name in danwei. Each
 * change to the payer text shows its transferable balance from yue. The Transfer button parses the
 * amount and passes it to zhuanzhang, which checks the inputs and balance, then calls
 * Zengjiayucunkuan.cunru with the negative amount for the payer and the positive amount for the
 * payee.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 客户间转账：从转出客户正在执行的合同余额里转给转入客户，两边各记一笔合同(转出为负数)。
    /// </summary>
    public partial class zhuanzhang222 : ImeForm
    {
        public zhuanzhang222()
        {
            InitializeComponent();
        }

        private void zhuanzhang222_Load(object sender, EventArgs e)
        {
            // Any database error is swallowed, so the lists can stay partly or wholly empty.
            try
            {
                foreach (DataRow dr in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select distinct danwei from yucunkuan where biaozhi='正在执行' order by danwei").Rows)
                {
                    comboBox1.Items.Add(dr[0].ToString());
                }
                foreach (DataRow dr in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select danweiname from danwei order by danweiname").Rows)
                {
                    comboBox2.Items.Add(dr[0].ToString());
                }
            }
            catch { }
        }

        private void comboBox1_TextChanged(object sender, EventArgs e)
        {
            // TextChanged fires on each keystroke as well as on a pick, so every change runs a
            // lookup; a name with no data shows 0.
            label4.Text = "余额:" + yue(comboBox1.Text.Trim());
        }

        //可转的余额：客户表的余额(称重从它扣)，没有该客户时为正在执行合同的余额
        private static double yue(string danwei)
        {
            object kehuyue = Form2main.canshuchaxun(Form1denglu.main.SQL, "select yukuan from danwei where danweiname=?", danwei);
            // Whenever this query gives a non-null value it wins, e.g. a yukuan of 500 returns 500
            // whatever the active contracts hold.
            if (kehuyue != null && kehuyue != DBNull.Value)
            {
                return Zengjiayucunkuan.shuzhi(kehuyue);
            }
            double y = 0;
            // Each active contract row overwrites y, so the last row returned counts; no rows
            // gives 0.
            foreach (DataRow dr in Form2main.canshubiao(Form1denglu.main.SQL, "select yukuan from yucunkuan where danwei=? and biaozhi='正在执行'", danwei).Rows)
            {
                y = Zengjiayucunkuan.shuzhi(dr[0]);
            }
            return y;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            double jine;
            // Zero or negative amounts pass here and are rejected inside zhuanzhang.
            if (textBox1.Text.Trim().Length == 0 || !double.TryParse(textBox1.Text.Trim(), out jine))
            {
                MessageBox.Show("请输入转账金额!");
                return;
            }
            string jieguo = zhuanzhang(comboBox1.Text.Trim(), comboBox2.Text.Trim(), jine, textBox2.Text.Trim());
            if (jieguo.Length > 0)
            {
                MessageBox.Show(jieguo, "转账失败");
                return;
            }
            MessageBox.Show("转账成功!");
            // Setting DialogResult closes a modally shown form and tells the caller the transfer
            // went through.
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 转账：金额须大于0、两客户不同、转出客户余额够。成功返回空串，否则返回原因。
        /// </summary>
        public static string zhuanzhang(string chu, string ru, double jine, string beizhu)
        {
            if (chu.Length == 0 || ru.Length == 0)
            {
                return "请选择转出与转入的" + Form1denglu.main.danweiname + "!";
            }
            if (chu == ru)
            {
                return "转出与转入不能是同一" + Form1denglu.main.danweiname + "!";
            }
            if (jine <= 0)
            {
                return "转账金额必须大于0!";
            }
            double y = yue(chu);
            // The amount is compared with the balance at this moment, e.g. a balance of 300
            // against 500 returns the message and writes nothing.
            if (y < jine)
            {
                return chu + " 余额 " + y + " 元，不够转出 " + jine + " 元!";
            }
            // The payer is written before the payee; Trim drops the trailing space when the remark
            // is empty.
            Zengjiayucunkuan.cunru(chu, "默认", -jine, 0, null, null, ("转给 " + ru + " " + beizhu).Trim());
            Zengjiayucunkuan.cunru(ru, "默认", jine, 0, null, null, ("转自 " + chu + " " + beizhu).Trim());
            return "";
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
