using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class LED : ImeForm
    {
        #region 定义排版类


        //定义中文
        public string GetNameBykey(string keyname, string biaoshi)
        {
            // Builds a field-code to display-name map for one display channel. The shared entries
            // come first and the channel-specific "md", "pd", "zdy1" and "zdy2" entries follow. An
            // unknown key, or a biaoshi other than the four channel names, makes the final lookup
            // throw KeyNotFoundException.
            Dictionary<string,string> dir=new Dictionary<string,string>();
            dir.Clear();
            dir.Add("pm", Form1denglu.main.pinmingname);
            dir.Add("dw", Form1denglu.main.danweiname);
            dir.Add("guige", Form1denglu.main.guigename);
            dir.Add("bei1", Form1denglu.main.bei1name);
            dir.Add("bei2", Form1denglu.main.bei2name);
            dir.Add("bei3", Form1denglu.main.bei3name);
            dir.Add("bei4", Form1denglu.main.bei4name);
            dir.Add("bei5", Form1denglu.main.bei5name);
            dir.Add("bei6", Form1denglu.main.bei6name);
            dir.Add("bei7", Form1denglu.main.bei7name);
            dir.Add("dj", Form1denglu.main.danjianame);
            dir.Add("jine", Form1denglu.main.bangfeiname);
            dir.Add("fl", Form1denglu.main.fangliangname);
            dir.Add("zl", "重量");
            dir.Add("mz", "毛重");
            dir.Add("pz", "皮重");
            dir.Add("jz", "净重");
            dir.Add("ye", "存款余额");
            dir.Add("cj", "先显车号后显金额");
            dir.Add("cz", "先显车号后显重量");
            dir.Add("zj", "先显重量后显金额");
            dir.Add("jy", "先显金额后显余款");
            if (biaoshi == "zhuji1")
            {
                dir.Add("md", textBox10.Text);
                dir.Add("pd", textBox11.Text);
                // Only the zhuji1 channel strips dots and spaces from its custom labels. savekey
                // strips them the same way, so both directions of the mapping stay in step.
                dir.Add("zdy1", textBox14.Text.Replace(".", "").Replace(" ", ""));
                dir.Add("zdy2", textBox2.Text.Replace(".", "").Replace(" ", ""));

            }
            else if(biaoshi=="zhuji2")
            {
                dir.Add("md", textBox18.Text);
                dir.Add("pd", textBox17.Text);
                dir.Add("zdy1", textBox16.Text);
                dir.Add("zdy2", textBox15.Text);

            }
            else if (biaoshi == "fuji1")
            {
                dir.Add("md", textBox13.Text);
                dir.Add("pd", textBox12.Text);
                dir.Add("zdy1", textBox21.Text);
                dir.Add("zdy2", textBox20.Text);

            }
            else if (biaoshi == "fuji2")
            {
                dir.Add("md", textBox26.Text);
                dir.Add("pd", textBox25.Text);
                dir.Add("zdy1", textBox24.Text);
                dir.Add("zdy2", textBox23.Text);

            }
            dir.Add("ch", Form1denglu.main.chehaoname);
            dir.Add("jt", "静态文本");
            // The return value is the current display name. Renaming a field in the main form
            // changes what this returns for the same key.
            return dir[keyname];
        }

        #endregion

     

        //定义构造
        public LED()
        {            InitializeComponent();}
        

        #region 定义数据

        public void chushihua2()
        {

            string ipadd = textBox6.Text + ":" + textBox19.Text;
            char[] addr = ipadd.ToCharArray();
            Ledsdk.LED_Connect(1, addr);
        }
        /// <summary>
        /// 初始化LED
        /// </summary>
        void chushihua()
        {
            if (radioButton2.Checked)
            {
                string ipadd = textBox1.Text + ":" + textBox9.Text;
                char[] addr = ipadd.ToCharArray();

                Ledsdk.LED_Connect(1, addr);
            }
            else
            {
                // Serial mode 0 is given only the port number, so "COM3" is sent as "3".
                Ledsdk.LED_Connect(0, comboBox2.Text.Replace("COM", "").ToCharArray());
            }
        }
        //定义LED方法
        #region 定义LED方法
        /// <summary>
        /// 由显示名称取得保存用的键
        /// </summary>
        /// <param name="chuanru"></param>
        /// <param name="biaoshi"></param>
        public string savekey(string chuanru,string biaoshi)
        {
            // This is the reverse of GetNameBykey: it maps a display name to its saved key, which
            // always ends in "^". Keys here are user-editable names. Two equal names, such as an
            // empty text box or a custom label matching a built-in name, make Add throw
            // ArgumentException.
            Dictionary<string, string> dir = new Dictionary<string, string>();
            dir.Clear();
            dir.Add(Form1denglu.main.pinmingname, "pm^");
            dir.Add(Form1denglu.main.danweiname, "dw^");
            dir.Add(Form1denglu.main.guigename, "guige^");
            dir.Add(Form1denglu.main.bei1name, "bei1^");
            dir.Add(Form1denglu.main.bei2name, "bei2^");
            dir.Add(Form1denglu.main.bei3name, "bei3^");
            dir.Add(Form1denglu.main.bei4name, "bei4^");
            dir.Add(Form1denglu.main.bei5name, "bei5^");
            dir.Add(Form1denglu.main.bei6name, "bei6^");
            dir.Add(Form1denglu.main.bei7name, "bei7^");
            dir.Add(Form1denglu.main.danjianame, "dj^");
            dir.Add(Form1denglu.main.bangfeiname, "jine^");
            dir.Add(Form1denglu.main.fangliangname, "fl^");
            dir.Add("重量", "zl^");
            dir.Add("毛重", "mz^");
            dir.Add("皮重", "pz^");
            dir.Add("净重", "jz^");
            // This entry sits among the fixed names here, whereas GetNameBykey adds "ch" after the
            // channel entries. Order does not matter for the lookup, but any duplicate still
            // throws wherever it appears.
            dir.Add(Form1denglu.main.chehaoname,"ch^");
            dir.Add("静态文本","jt^");
            dir.Add("存款余额", "ye^");
            dir.Add("先显车号后显金额", "cj^");
            dir.Add("先显车号后显重量", "cz^");
            dir.Add("先显重量后显金额", "zj^");
            dir.Add("先显金额后显余款", "jy^");
          
            if (biaoshi == "zhuji1")
            {
                dir.Add(textBox10.Text, "md^");
                dir.Add(textBox11.Text, "pd^");
                dir.Add(textBox14.Text.Replace(".", "").Replace(" ",""), "zdy1^");
                dir.Add(textBox2.Text.Replace(".", "").Replace(" ", ""), "zdy2^");

            }
            else if (biaoshi == "zhuji2")
            {
                dir.Add(textBox18.Text, "md^");
                dir.Add(textBox17.Text, "pd^");
                dir.Add(textBox16.Text, "zdy1^");
                dir.Add(textBox15.Text, "zdy2^");


            }
            else if (biaoshi == "fuji1")
            {
                dir.Add(textBox13.Text, "md^");
                dir.Add(textBox12.Text, "pd^");
                dir.Add(textBox21.Text, "zdy1^");
                dir.Add(textBox20.Text, "zdy2^");


            }
            else if (biaoshi == "fuji2")
            {
                dir.Add(textBox26.Text, "md^");
                dir.Add(textBox25.Text, "pd^");
                dir.Add(textBox24.Text, "zdy1^");
                dir.Add(textBox23.Text, "zdy2^");


            }

            return dir[chuanru];
        }
        #endregion
        private void button3_Click(object sender, EventArgs e)
        {
            chushihua();
            short rtcs = -1;
            // Removes the "静态文本" option label so that only the typed text is sent.
            string lan3 = comboBox3.Text.Replace("静态文本", "");
            byte JUajl = 1;
            try
            {
                // china is the count returned by JudgeChinese. When it equals the length, every
                // character was counted, and a dot is appended.
                int china = Form1denglu.main.JudgeChinese(lan3);
                if (china == lan3.Length)
                {
                    lan3 = lan3 + ".";
                }

                // JUajl picks the send mode: 0 when the text fits, 1 when it is too long. Together
                // with the overall limit of 8, the allowed length drops as the count rises: count
                // 1 allows 7, count 2 allows 6, count 3 allows 5, and a count of 4 or more always
                // gives 1. For example, "车号1" has length 3 with a count of 2, which fits, so JUajl
                // is 0.
                if (china <= 3 && lan3.Length <= 8)
                {
                    if (china == 1 && lan3.Length > 7)
                    {
                        JUajl = 1;        //超出范围
                    }
                    else if (china == 2 && lan3.Length > 6)
                    {
                        JUajl = 1;        //超出范围
                    }
                    else if (china == 3 && lan3.Length > 5)
                    {
                        JUajl = 1;        //超出范围
                    }
                    else
                    {
                        JUajl = 0;        //范围内
                    }
                }
                else
                {
                    JUajl = 1;        //超出范围
                }
            }
            catch
            {

            }
            char[] T3 = lan3.ToCharArray();

            // This sends to display '0' with the fixed arguments 4 and 3. A return value of 0
            // means success, and anything else is reported as a failure on the main unit's first
            // line.
            rtcs = Ledsdk.LED_SendText('0', JUajl, 4, 3, T3);

            if (rtcs == 0)
            {
                this.label15.Text = "主机第一路已发送！";
                this.label3.Text = "";
                this.label4.Text = "";
                this.label20.Text = "";
            }
            else
            {
                this.label3.Text = "";
                this.label4.Text = "";
                this.label20.Text = "";
                this.label15.Text = "主机第一路发送失败！！";
            }

        }
        #endregion

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }


    }
}
