/*
 * Records a deposit for one customer. The form fills the customer and product lists, shows the
 * money and/or ton inputs according to the two deposit flags, validates the entries and passes
 * them to the static cunru. cunru reads the current balance, marks the active batch as history,
 * takes the next batch serial from Gongsi, inserts the new active batch, then updates or inserts
 * the customer's danwei row. shuzhi converts loosely typed database values to double with 0 as the
 * fallback and is also used by other forms.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 增加帐存款：给客户存入金额(启用预存吨时为某品名的吨数)。
    /// 客户正在执行的合同转为历史，新合同批次正在执行，余额=原余额+本次存入。
    /// </summary>
    public partial class Zengjiayucunkuan : ImeForm
    {
        /// <summary>
        /// Customer name from the caller, copied into the customer box on load.
        /// </summary>
        private string danwei;

        /// <summary>
        /// danwei 为 "无wuwu" 时不预选客户。
        /// </summary>
        public Zengjiayucunkuan(string danwei)
        {
            this.danwei = danwei;
            InitializeComponent();
        }

        private void Zengjiayucunkuan_Load(object sender, EventArgs e)
        {
            label1.Text = Form1denglu.main.danweiname + ":";
            label2.Text = Form1denglu.main.pinmingname + ":";
            // The empty catch means a failed list load leaves the boxes empty or partly filled,
            // but the form still opens and names can be typed.
            try
            {
                foreach (DataRow dr in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select danweiname from danwei order by danweiname").Rows)
                {
                    comboBox1.Items.Add(dr[0].ToString());
                }
                foreach (DataRow dr in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select pinmingname from pinming order by pinmingname").Rows)
                {
                    comboBox2.Items.Add(dr[0].ToString());
                }
            }
            catch { }
            if (danwei != "无wuwu")
            {
                // Setting Text works even for a name not in the list, because the combo boxes keep
                // the default DropDown style.
                comboBox1.Text = danwei;
            }
            bool dun = Form1denglu.main.qiyongyucundun == "1";
            bool kuan = Form1denglu.main.qiyongyucunkuan == "1";
            // The product box and ton input appear only in ton mode, the money input only in money
            // mode; with both off nothing can be entered.
            label2.Visible = comboBox2.Visible = dun;
            label4.Visible = textBox2.Visible = dun;
            label3.Visible = textBox1.Visible = kuan;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string kehu = comboBox1.Text.Trim();
            if (kehu.Length == 0)
            {
                MessageBox.Show("请选择" + Form1denglu.main.danweiname + "!");
                return;
            }
            bool dun = Form1denglu.main.qiyongyucundun == "1";
            bool kuan = Form1denglu.main.qiyongyucunkuan == "1";
            // Every enabled mode needs a value, and with both modes off this always rejects.
            if ((kuan && textBox1.Text.Trim().Length == 0) || (dun && textBox2.Text.Trim().Length == 0) || (!kuan && !dun))
            {
                MessageBox.Show("请输入存入数额!");
                return;
            }
            if (dun && comboBox2.Text.Trim().Length == 0)
            {
                MessageBox.Show("请选择" + Form1denglu.main.pinmingname + "!");
                return;
            }
            double jine = 0, dunshu = 0, tixing = 0;
            // The reminder is optional; left blank, tixing stays 0 and is later passed on as null.
            if ((kuan && !double.TryParse(textBox1.Text.Trim(), out jine)) || (dun && !double.TryParse(textBox2.Text.Trim(), out dunshu))
                || (textBox3.Text.Trim().Length > 0 && !double.TryParse(textBox3.Text.Trim(), out tixing)))
            {
                MessageBox.Show("存入数额与余额提醒只能是数字!");
                return;
            }
            // Negatives are rejected here, so this form only adds. Example: money 100 and tons 0
            // passes; 0 and 0 fails.
            if (jine < 0 || dunshu < 0 || jine + dunshu <= 0)
            {
                MessageBox.Show("存入数额必须大于0!");
                return;
            }
            string tixingzhi = textBox3.Text.Trim().Length > 0 ? tixing.ToString() : null;
            // The reminder goes only to the slot of the enabled mode; without ton mode the product
            // is fixed to "默认".
            cunru(kehu, dun ? comboBox2.Text.Trim() : "默认", jine, dunshu, kuan ? tixingzhi : null, dun ? tixingzhi : null, textBox4.Text.Trim());
            MessageBox.Show("存入成功!");
            DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// 存入(负数为转出)：本客户(启用预存吨时为本客户本品名)正在执行的合同转为历史，新合同批次
        /// 正在执行：本次存入、存后余额与当前剩余=原余额+本次；余额提醒为空时沿用原合同的。
        /// 原余额按钱为客户表的余额(称重从它扣)，没有时为正在执行合同的余额；按吨为合同的余吨。
        /// 客户表的余额与合同批次随之改写，没有该客户时增加。返回新合同批次。
        /// </summary>
        public static string cunru(string danwei, string pinming, double jine, double dun, string yukuantixing, string yuduntixing, string beizhu)
        {
            string SQL = Form1denglu.main.SQL;
            bool anpinming = Form1denglu.main.qiyongyucundun == "1";
            // The filter and zhi are built together: in ton mode the batch is per customer and
            // product, and zhi holds two values in the order of the two ? marks.
            string tiaojian = " where danwei=? and biaozhi='正在执行'" + (anpinming ? " and pinming=?" : "");
            object[] zhi = anpinming ? new object[] { danwei, pinming } : new object[] { danwei };
            double yue = 0, yudun = 0, tixing = 0, tixingdun = 0;
            // If several active rows match, the last one read wins; with none, all four values
            // stay 0.
            foreach (DataRow dr in Form2main.canshubiao(SQL, "select yukuan,yudun,yukuantixing,yuduntixing from yucunkuan" + tiaojian, zhi).Rows)
            {
                yue = shuzhi(dr[0]);
                yudun = shuzhi(dr[1]);
                tixing = shuzhi(dr[2]);
                tixingdun = shuzhi(dr[3]);
            }
            // 按钱时称重扣的是客户表的余额(danwei.yukuan)，以它为原余额
            object kehuyue = anpinming ? null : Form2main.canshuchaxun(SQL, "select yukuan from danwei where danweiname=?", danwei);
            if (kehuyue != null && kehuyue != DBNull.Value)
            {
                yue = shuzhi(kehuyue);
            }
            // A non-null reminder replaces the batch's; double.Parse throws on non-numeric text,
            // so callers must pass a number string.
            if (yukuantixing != null)
            {
                tixing = double.Parse(yukuantixing);
            }
            if (yuduntixing != null)
            {
                tixingdun = double.Parse(yuduntixing);
            }
            // Money is rounded to 2 places and tons to 3. Example: 120.5 plus 30 gives 150.5; a
            // negative amount lowers it.
            yue = Math.Round(yue + jine, 2);
            yudun = Math.Round(yudun + dun, 3);

            // Next serial is the Gongsi maximum plus one; an empty or non-numeric maximum reads as
            // 0, giving 1.
            int liushui = Convert.ToInt32(shuzhi(Form2main.canshuchaxun(SQL, "select max(yucunliushui) from Gongsi"))) + 1;
            Form2main.canshuzhixing(SQL, "UPDATE Gongsi set yucunliushui=?", liushui);
            // The old batch is marked history before the insert; in the reverse order the same
            // filter would also match the new row.
            Form2main.canshuzhixing(SQL, "UPDATE yucunkuan set biaozhi='历史'" + tiaojian, zhi);
            Form2main.canshuzhixing(SQL, "INSERT INTO yucunkuan(danwei,pinming,bencicunkuan,shangciyue,yukuan,bencicundun,shangciyudun,yudun,yukuantixing,yuduntixing,cunkuanriqi,caozuoyuan,beizhu,biaozhi,yucunliushui,gongsi,diqu,leibie) values(?,?,?,?,?,?,?,?,?,?,?,?,?,'正在执行',?,?,?,?)",
                danwei, pinming, jine, yue, yue, dun, yudun, yudun, tixing, tixingdun, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                Form1denglu.main.name, beizhu, liushui.ToString(), Form1denglu.main.gongsi ?? "", Form1denglu.main.diqu ?? "", anpinming ? "吨" : "元");
            // Only a new customer leads to main.data(); an existing one is updated in place.
            if (Convert.ToInt32(Form2main.canshuchaxun(SQL, "select count(*) from danwei where danweiname=?", danwei)) == 0)
            {
                Form2main.canshuzhixing(SQL, "INSERT INTO danwei(danweiname,yukuan,yudun,liushui) values(?,?,?,?)", danwei, yue, yudun, liushui.ToString());
                Form1denglu.main.data();
            }
            else
            {
                Form2main.canshuzhixing(SQL, "UPDATE danwei set yukuan=?,yudun=?,liushui=? where danweiname=?", yue, yudun, liushui.ToString(), danwei);
            }
            // The same serial text is stored in yucunliushui and danwei.liushui.
            return liushui.ToString();
        }

        /// <summary>
        /// Null, DBNull (its ToString is empty) or unparsable text give 0; "12.5" gives 12.5.
        /// </summary>
        internal static double shuzhi(object o)
        {
            double d;
            return o != null && double.TryParse(o.ToString(), out d) ? d : 0;
        }
    }
}
