/*
 * Loads three on/off deposit settings from the shared Form1denglu.main object into check boxes and
 * writes them back as "1" or "0". Save updates the Gongsi table first and copies the values into
 * the in-memory fields only after that succeeds, so a failed save leaves the in-memory flags as
 * they were.
 */
using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 预存设置：启用预存款(钱)、预存吨与客户间转账，存入 Gongsi 并立即生效。
    /// </summary>
    public partial class Yuncunshezhi : ImeForm
    {
        public Yuncunshezhi()
        {
            InitializeComponent();
        }

        private void Yuncunshezhi_Load(object sender, EventArgs e)
        {
            // Any value other than "1", including null, leaves the box unchecked.
            checkBox1.Checked = Form1denglu.main.qiyongyucunkuan == "1";
            checkBox2.Checked = Form1denglu.main.qiyongyucundun == "1";
            checkBox3.Checked = Form1denglu.main.zhuanzhang == "1";
        }

        private void button1_Click(object sender, EventArgs e)
        {
            string kuan = checkBox1.Checked ? "1" : "0";
            string dun = checkBox2.Checked ? "1" : "0";
            string zhuan = checkBox3.Checked ? "1" : "0";
            try
            {
                // The statement has no WHERE clause, so every Gongsi row receives the three flags.
                Form2main.canshuzhixing(Form1denglu.main.SQL, "UPDATE Gongsi set qiyongyucunkuan=?,qiyongyucundun=?,zhuanzhang=?", kuan, dun, zhuan);
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败!" + ex.Message);
                return;
            }
            // Reached only when the update did not throw, so the in-memory flags never get ahead
            // of the stored ones.
            Form1denglu.main.qiyongyucunkuan = kuan;
            Form1denglu.main.qiyongyucundun = dun;
            Form1denglu.main.zhuanzhang = zhuan;
            MessageBox.Show("保存成功!");
            // Setting DialogResult closes the modal dialog and reports OK; the cancel button's
            // Close reports Cancel instead.
            DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
