/*
 * Collects a date range and three optional text filters, then builds a single SQL select string
 * against chengzhong. liebiao supplies the column list and button1_Click the where clause. The
 * dialog's own ShowDialog hands that string back through its ref parameter. The two date bounds
 * are also stored on Form1denglu.main, but only when OK is clicked.
 */
using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// Query conditions for weighing records: date range, vehicle, product, customer, and (for the
    /// record query) whether to list the retained records that never got a net weight. Hands back
    /// "select <columns> from chengzhong where <conditions> and wancheng... order by riqi desc": the
    /// columns in the order JiluChaxun's grid reads them (the weights and fee named as its Excel
    /// export's totals row looks them up); Picidayin keeps only the conditions.
    /// </summary>
    public partial class Chaxuntiaojian : ImeForm
    {
        /// <summary>
        /// laiyuan is only compared with "chaxun" to decide whether the checkbox shows.
        /// </summary>
        private string laiyuan;
        private string sqlstring = "";

        public Chaxuntiaojian(string laiyuan)
        {
            this.laiyuan = laiyuan;
            InitializeComponent();
        }

        /// <summary>
        /// The incoming canshu is ignored. sqlstring stays "" unless OK was clicked, so a cancel or
        /// close hands back an empty string.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, ref string canshu)
        {
            DialogResult result = base.ShowDialog(owner);
            canshu = this.sqlstring;
            return result;
        }

        private void Chaxuntiaojian_Load(object sender, EventArgs e)
        {
            label3.Text = Form1denglu.main.chehaoname;
            label4.Text = Form1denglu.main.pinmingname;
            label5.Text = Form1denglu.main.danweiname;
            // A hidden checkbox stays unchecked, so callers other than "chaxun" always get the
            // wancheng='1' filter.
            checkBox1.Visible = laiyuan == "chaxun";
            dateTimePicker1.Value = DateTime.Today;
            dateTimePicker2.Value = DateTime.Today;
        }

        /// <summary>
        /// Doubles each single quote so a typed value stays one string literal. For example, O'Neil
        /// becomes O''Neil.
        /// </summary>
        private static string zhuanyi(string v)
        {
            return v.Replace("'", "''");
        }

        private string liebiao()
        {
            Form2main m = Form1denglu.main;
            // Weights are divided by 1000 unless the unit is "kg". For example, maozhong 25000 is
            // listed as 25. The column aliases take the captions held on main.
            string z = m.kgdun == "kg" ? "" : "/1000";
            return "liushuihao,zidingliushui,riqi,maozhongshijian as maopibangshi,jiesuan,jiesuanriqi,jiesuanbeizhu,kahao,chehao,pinming,danwei,guige,bei1,bei2,"
                + "maozhong" + z + "  as " + m.maozhongname + ",pizhong" + z + " as " + m.pizhongname + ",jingzhong" + z + " as " + m.jingzhongname + ",yuanfa,sunhao,danjia,feiyong2,kouhuokuan,feiyong as " + m.bangfeiname + ",beiyongjine,"
                + "shijikouliang" + z + " as 总扣量,lingkou,lingkou2,shizhong" + z + " as " + m.shizhongname + ",yunfeidanjia,yingjieyunfei,kouyunfei,yunfeijine,(feiyong+yunfeijine) as hejijine,"
                + "zhefangxishu,fangliang,bei3,bei4,bei5,zhuangtai,yucunliushui as 合同编号,xiugaishijian,erpdouble as dayincishu,"
                + "leijicheci as 累计车次,leijifang as 累计方量,leijizhong as 累计重量,leijijine as 累计金额,maozhongsibang as 毛重司磅,pizhongsibang as 皮重司磅,"
                + "maozhongshijian as 毛重时间,pizhongshijian as 皮重时间,wancheng as 完成,yucunliushui,shangchuan,id,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,tiaoma";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // The bounds cover whole days: the start date from 00:00:00 and the end date through
            // 23:59:59. If the end date is before the start date, between matches no rows.
            string qishi = dateTimePicker1.Value.ToString("yyyy-MM-dd") + " 00:00:00";
            string jieshu = dateTimePicker2.Value.ToString("yyyy-MM-dd") + " 23:59:59";
            Form1denglu.main.qishiriqi = qishi;
            Form1denglu.main.jieshuriqi = jieshu;
            string tiaojian;
            // A Jet 4.0 (Access) connection needs # around date literals. Any other connection
            // gets quoted strings.
            if (Form1denglu.main.SQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
            {
                tiaojian = " where riqi between #" + qishi + "# and #" + jieshu + "#";
            }
            else
            {
                tiaojian = " where riqi between '" + qishi + "' and '" + jieshu + "'";
            }
            // Empty or blank boxes add no condition. The vehicle is matched as a substring with
            // like '%...%', while product and customer must match exactly.
            if (textBox1.Text.Trim().Length > 0)
            {
                tiaojian = tiaojian + " and chehao like '%" + zhuanyi(textBox1.Text.Trim()) + "%'";
            }
            if (textBox2.Text.Trim().Length > 0)
            {
                tiaojian = tiaojian + " and pinming = '" + zhuanyi(textBox2.Text.Trim()) + "'";
            }
            if (textBox3.Text.Trim().Length > 0)
            {
                tiaojian = tiaojian + " and danwei = '" + zhuanyi(textBox3.Text.Trim()) + "'";
            }
            // When checked, the query lists unfinished records whose net weight is zero or less.
            // Otherwise it lists only finished records.
            if (checkBox1.Checked)
            {
                tiaojian = tiaojian + " and wancheng<>'1' and jingzhong <= 0";
            }
            else
            {
                tiaojian = tiaojian + " and wancheng='1'";
            }
            sqlstring = "select " + liebiao() + " from chengzhong" + tiaojian + " order by riqi desc";
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// sqlstring is not set on this path, so the caller receives "".
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
