using System;
using System.IO;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Bangdan : ImeForm
    {
        //自定义磅单文件夹里的样式文件
        private void tianbangdan(ComboBox cb, string xuanzhong)
        {
            cb.Items.Add("不使用自定义磅单");
            if (Directory.Exists(zidingyilujing))
            {
                foreach (string f in Directory.GetFiles(zidingyilujing, "*.rpx"))
                {
                    cb.Items.Add(Path.GetFileName(f));
                }
            }
            cb.SelectedItem = cb.Items.Contains(xuanzhong) ? xuanzhong : "不使用自定义磅单";
        }

        private void Bangdan_Load(object sender, EventArgs e)
        {
            if (bangdanyuanlai != null && bangdanyuanlai.StartsWith(zidingyilujing))
            {
                querenbangdan = bangdanyuanlai.Substring(zidingyilujing.Length);
            }
            tianbangdan(comboBox1, querenbangdan);
            tianbangdan(comboBox5, Form1denglu.main.paichezidingyibangdan);
            for (int i = 1; i <= 16; i++)
            {
                comboBox2.Items.Add("xp" + i.ToString("00"));
            }
            comboBox2.SelectedItem = Form1denglu.main.xpbangdan;
            comboBox3.Items.Add("默认打印机");
            comboBox4.Items.Add("默认打印机");
            PopulateInstalledPrintersCombo();
            comboBox3.SelectedItem = Form1denglu.main.dayinji1;
            comboBox4.SelectedItem = Form1denglu.main.xpdayinji;
            if (comboBox3.SelectedIndex < 0)
            {
                comboBox3.SelectedIndex = 0;
            }
            if (comboBox4.SelectedIndex < 0)
            {
                comboBox4.SelectedIndex = 0;
            }
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            querenbangdan = comboBox1.Text;
        }

        //保存：称重磅单、小票样式、小票打印机存 Gongsi（小票打印读 xpdayinji），磅单打印机、派车单存 Color
        private void button1_Click(object sender, EventArgs e)
        {
            if (comboBox2.SelectedIndex < 0)
            {
                MessageBox.Show("请选择小票样式！", "保存失败！");
                return;
            }
            Form2main.canshuzhixing(Form1denglu.main.SQL, "UPDATE Gongsi set bangdangeshi=?,xpbangdan=?,xpdayinji=?", querenbangdan, comboBox2.Text, comboBox4.Text);
            Form2main.canshuzhixing(Form1denglu.main.SQL, "UPDATE Color set dayinji1=?,paichezidingyibangdan=?", comboBox3.Text, comboBox5.Text);
            Form1denglu.main.bangdangeshi = querenbangdan;
            Form1denglu.main.bangdanfile = zidingyilujing + querenbangdan;
            Form1denglu.main.xpbangdan = comboBox2.Text;
            Form1denglu.main.dayinji1 = comboBox3.Text;
            Form1denglu.main.xpdayinji = comboBox4.Text;
            Form1denglu.main.paichezidingyibangdan = comboBox5.Text;
            Form1denglu.main.paichebangdanfile = zidingyilujing + comboBox5.Text;
            MessageBox.Show("保存成功！");
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
