/*
 * Loads one chengzhong row chosen by liushuihao into eight text boxes and writes the edits back
 * with the net and settled weights recomputed. Load keeps the row's deduction in a field for the
 * save; with no row the boxes stay empty and the deduction stays 0. Saving rejects unparsable
 * weights or a gross below tare.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// Edits one weighing record: plate, goods, customer, spec, gross, tare, unit price and fee.
    /// The net is gross less tare, and the settled weight keeps the record's deduction.
    /// </summary>
    public partial class Xiugai : ImeForm
    {
        protected string liushuihao;
        /// <summary>
        /// Deduction carried from Load to the save: stored jingzhong minus shizhong, or 0 if no row
        /// was found.
        /// </summary>
        private double kouliang;

        public Xiugai(string liushuihao)
        {
            this.liushuihao = liushuihao;
            InitializeComponent();
        }

        private void Xiugai_Load(object sender, EventArgs e)
        {
            label1.Text = Form1denglu.main.chehaoname;
            label2.Text = Form1denglu.main.pinmingname;
            label3.Text = Form1denglu.main.danweiname;
            label4.Text = Form1denglu.main.guigename;
            label5.Text = Form1denglu.main.maozhongname;
            label6.Text = Form1denglu.main.pizhongname;
            label9.Text = liushuihao;
            DataTable dt = Form2main.canshubiao(Form1denglu.main.SQL, "select chehao,pinming,danwei,guige,maozhong,pizhong,danjia,feiyong,jingzhong,shizhong from chengzhong where liushuihao=?", liushuihao);
            if (dt.Rows.Count == 0)
            {
                return;
            }
            DataRow dr = dt.Rows[0];
            textBox1.Text = dr["chehao"].ToString();
            textBox2.Text = dr["pinming"].ToString();
            textBox3.Text = dr["danwei"].ToString();
            textBox4.Text = dr["guige"].ToString();
            textBox5.Text = dr["maozhong"].ToString();
            textBox6.Text = dr["pizhong"].ToString();
            textBox7.Text = dr["danjia"].ToString();
            textBox8.Text = dr["feiyong"].ToString();
            double jingzhong, shizhong;
            // A value that does not parse counts as 0, so jingzhong 1000 with an empty shizhong
            // gives a deduction of 1000.
            double.TryParse(dr["jingzhong"].ToString(), out jingzhong);
            double.TryParse(dr["shizhong"].ToString(), out shizhong);
            kouliang = jingzhong - shizhong;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            double maozhong, pizhong, feiyong;
            if (!double.TryParse(textBox5.Text.Trim(), out maozhong) || !double.TryParse(textBox6.Text.Trim(), out pizhong) || maozhong < pizhong)
            {
                MessageBox.Show(Form1denglu.main.maozhongname + "、" + Form1denglu.main.pizhongname + "有误！");
                return;
            }
            // An unparsable fee is saved as 0 rather than rejected, while the unit price is saved
            // as its trimmed text.
            double.TryParse(textBox8.Text.Trim(), out feiyong);
            double jingzhong = maozhong - pizhong;
            // Example: gross 5000 and tare 2000 give net 3000; with a loaded deduction of 50 the
            // settled weight saved is 2950.
            double shizhong = jingzhong - kouliang;
            Form2main.canshuzhixing(Form1denglu.main.SQL, "update chengzhong set chehao=?,pinming=?,danwei=?,guige=?,maozhong=?,pizhong=?,jingzhong=?,shizhong=?,danjia=?,feiyong=? where liushuihao=?",
                textBox1.Text.Trim(), textBox2.Text.Trim(), textBox3.Text.Trim(), textBox4.Text.Trim(), maozhong, pizhong, jingzhong, shizhong, textBox7.Text.Trim(), feiyong, liushuihao);
            MessageBox.Show("修改成功！");
            // When the form is shown with ShowDialog, setting this closes it and returns OK to the
            // caller.
            DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
