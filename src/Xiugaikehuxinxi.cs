using System;
using System.Data;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 修改客户关联品名的定价。传入的槽位：0 客户 1 规格 2-6 备注1-5 7 助记符 8 合同量
    /// 9-20 品名1/单价1…品名6/单价6 21 余额。确定时存入 danwei 表，交回改过的数组。
    /// </summary>
    public partial class Xiugaikehuxinxi : ImeForm
    {
        private string[] s;
        private ComboBox[] pin;
        private TextBox[] dan;

        public Xiugaikehuxinxi(string[] s)
        {
            this.s = s;
            InitializeComponent();
            pin = new ComboBox[] { comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6 };
            dan = new TextBox[] { textBox1, textBox2, textBox3, textBox4, textBox5, textBox6 };
        }

        public DialogResult ShowDialog(IWin32Window owner, ref string[] canshu)
        {
            DialogResult result = base.ShowDialog(owner);
            canshu = s;
            return result;
        }

        private void Xiugaikehuxinxi_Load(object sender, EventArgs e)
        {
            label1.Text = Form1denglu.main.danweiname + ":" + s[0] + "    余额:" + s[21];
            label2.Text = Form1denglu.main.pinmingname;
            label3.Text = Form1denglu.main.danjianame;
            try
            {
                foreach (DataRow dr in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select pinmingname from pinming order by pinmingname").Rows)
                {
                    foreach (ComboBox c in pin)
                    {
                        c.Items.Add(dr[0].ToString());
                    }
                }
            }
            catch { }
            for (int i = 0; i < 6; i++)
            {
                pin[i].Text = s[9 + 2 * i];
                dan[i].Text = s[10 + 2 * i];
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(s[0]))
            {
                return;
            }
            object[] zhi = new object[13];
            for (int i = 0; i < 6; i++)
            {
                double d = 0;
                if (dan[i].Text.Trim().Length > 0 && !double.TryParse(dan[i].Text.Trim(), out d))
                {
                    MessageBox.Show(Form1denglu.main.danjianame + "只能是数字!");
                    return;
                }
                zhi[2 * i] = pin[i].Text.Trim();
                zhi[2 * i + 1] = d;
            }
            zhi[12] = s[0];
            Form2main.canshuzhixing(Form1denglu.main.SQL, "UPDATE danwei set pin1=?,dan1=?,pin2=?,dan2=?,pin3=?,dan3=?,pin4=?,dan4=?,pin5=?,dan5=?,pin6=?,dan6=? where danweiname=?", zhi);
            for (int i = 0; i < 6; i++)
            {
                s[9 + 2 * i] = zhi[2 * i].ToString();
                s[10 + 2 * i] = zhi[2 * i + 1].ToString();
            }
            DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
