using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Zongheshezhi : ImeForm
    {
        public Zongheshezhi()
        {
            InitializeComponent();
        }

        //各项名称：Form2main 里的名称放进文本框
        private void Zongheshezhi_Load(object sender, EventArgs e)
        {
            try
            {
                this.Icon = new Icon(Application.StartupPath + "\\ico\\apple.ico");
            }
            catch { }
            textBox2.Text = Form1denglu.main.chehaoname;
            textBox3.Text = Form1denglu.main.pinmingname;
            textBox4.Text = Form1denglu.main.danweiname;
            textBox17.Text = Form1denglu.main.guigename;
            textBox14.Text = Form1denglu.main.bei1name;
            textBox13.Text = Form1denglu.main.bei2name;
            textBox18.Text = Form1denglu.main.danjianame;
            textBox12.Text = Form1denglu.main.maozhongname;
            textBox11.Text = Form1denglu.main.pizhongname;
            textBox6.Text = Form1denglu.main.jingzhongname;
            textBox5.Text = Form1denglu.main.shizhongname;
            textBox22.Text = Form1denglu.main.kouliangname;
            textBox10.Text = Form1denglu.main.bangfeiname;
            textBox9.Text = Form1denglu.main.maozhongsibangname;
            textBox19.Text = Form1denglu.main.pizhongsibangname;
            textBox39.Text = Form1denglu.main.bei3name;
            textBox40.Text = Form1denglu.main.bei4name;
            textBox21.Text = Form1denglu.main.bei5name;
            textBox29.Text = Form1denglu.main.bei6name;
            textBox30.Text = Form1denglu.main.bei7name;
            textBox31.Text = Form1denglu.main.yuanfaname;
            textBox35.Text = Form1denglu.main.sunhaoname;
            textBox34.Text = Form1denglu.main.fangliangname;
            textBox27.Text = Form1denglu.main.fangliangxishuname;
            textBox25.Text = Form1denglu.main.mingchengname;
        }

        //保存：不重名才保存，Gongsi/Color/jinchuhuo 各存各的名称，磅单模板 emp 一起改，再让主窗体重读设置
        private void button1_Click(object sender, EventArgs e)
        {
            if (!panduanchongming())
            {
                return;
            }
            Form2main.canshuzhixing(Form1denglu.main.SQL, "UPDATE Gongsi set chehaoname=?,pinmingname=?,danweiname=?,guigename=?,bei1name=?,bei2name=?,danjianame=?,"
                + "maozhongname=?,pizhongname=?,jingzhongname=?,shizhongname=?,kouliangname=?,bangfeiname=?,maozhongsibangname=?,pizhongsibangname=?,"
                + "yuanfaname=?,sunhaoname=?,fangliangname=?,fangliangxishuname=?,mingchengname=?",
                textBox2.Text.Trim(), textBox3.Text.Trim(), textBox4.Text.Trim(), textBox17.Text.Trim(), textBox14.Text.Trim(), textBox13.Text.Trim(), textBox18.Text.Trim(),
                textBox12.Text.Trim(), textBox11.Text.Trim(), textBox6.Text.Trim(), textBox5.Text.Trim(), textBox22.Text.Trim(), textBox10.Text.Trim(), textBox9.Text.Trim(), textBox19.Text.Trim(),
                textBox31.Text.Trim(), textBox35.Text.Trim(), textBox34.Text.Trim(), textBox27.Text.Trim(), textBox25.Text.Trim());
            Form2main.canshuzhixing(Form1denglu.main.SQL, "UPDATE Color set bei3name=?,bei4name=?,bei5name=?",
                textBox39.Text.Trim(), textBox40.Text.Trim(), textBox21.Text.Trim());
            Form2main.canshuzhixing(Form1denglu.main.SQL, "UPDATE jinchuhuo set bei6name=?,bei7name=?",
                textBox29.Text.Trim(), textBox30.Text.Trim());
            baocunmubanmingcheng("emp", Form1denglu.main.SQL);
            baocunmubanmingcheng("emp", Form1denglu.main.strDSNbendi);
            baocunmubanmingcheng("emplianwang", Form1denglu.main.SQL);
            Form1denglu.main.zongheshezhi1();
            MessageBox.Show("保存成功！");
            Close();
        }

        //打印模板表里的名称
        private void baocunmubanmingcheng(string biao, string lianjie)
        {
            Form2main.canshuzhixing(lianjie, "UPDATE " + biao + " set chehaoname=?,pinmingname=?,danweiname=?,guigename=?,bei1name=?,bei2name=?,danjianame=?,"
                + "maozhongname=?,pizhongname=?,jingzhongname=?,shizhongname=?,kouliangname=?,bangfeiname=?,maozhongsibangname=?,pizhongsibangname=?,"
                + "bei3name=?,bei4name=?,bei5name=?,bei6name=?,bei7name=?,yuanfaname=?,sunhaoname=?,fangliangname=?,fangliangxishuname=?,mingchengname=?",
                textBox2.Text.Trim(), textBox3.Text.Trim(), textBox4.Text.Trim(), textBox17.Text.Trim(), textBox14.Text.Trim(), textBox13.Text.Trim(), textBox18.Text.Trim(),
                textBox12.Text.Trim(), textBox11.Text.Trim(), textBox6.Text.Trim(), textBox5.Text.Trim(), textBox22.Text.Trim(), textBox10.Text.Trim(), textBox9.Text.Trim(), textBox19.Text.Trim(),
                textBox39.Text.Trim(), textBox40.Text.Trim(), textBox21.Text.Trim(), textBox29.Text.Trim(), textBox30.Text.Trim(),
                textBox31.Text.Trim(), textBox35.Text.Trim(), textBox34.Text.Trim(), textBox27.Text.Trim(), textBox25.Text.Trim());
        }

        private void button2_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
