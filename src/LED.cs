/*
 * Lets the user configure up to four LED screens (two on the host, two on the secondary unit),
 * send a test line to the first host screen, and save the setup. GetNameBykey and savekey are
 * inverse lookups between short content keys and display names; for the per-screen keys md, pd,
 * zdy1 and zdy2, each screen's own text boxes supply the names. Saving turns each selected display
 * name into its key with savekey and joins all settings into two ^-separated strings. Those
 * strings are written to the jinchuhuo table.
 */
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
            // Maps each short content key to the name shown to the user. The shared keys come
            // first, then the four per-screen keys for the screen named by biaoshi, then ch and
            // jt. With an unknown biaoshi, the md, pd, zdy1 and zdy2 entries are never added.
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
                // Only the first host screen strips dots and spaces from its custom names,
                // matching what savekey does for the same screen.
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
            // Throws KeyNotFoundException if keyname is not among the added keys, for example md
            // when biaoshi matched none of the four screens.
            return dir[keyname];
        }

        #endregion

     

        //各屏“重车/空车”计数项当前加在内容列表里的文字
        string zhuji1zhongche, zhuji1kongche, zhuji2zhongche, zhuji2kongche;
        string fuji1zhongche, fuji1kongche, fuji2zhongche, fuji2kongche;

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
            // With radioButton2 checked, the first host screen is reached in mode 1 with
            // "address:port" text; otherwise mode 0 is used with the COM port number, e.g. "COM3"
            // becomes "3".
            if (radioButton2.Checked)
            {
                string ipadd = textBox1.Text + ":" + textBox9.Text;
                char[] addr = ipadd.ToCharArray();

                Ledsdk.LED_Connect(1, addr);
            }
            else
            {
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
            // Reverse of GetNameBykey: display name to saved key with its trailing ^. The keys
            // here are texts from the main form and the text boxes, so any two equal names make
            // Add throw ArgumentException. toolStripButton1_Click catches that exception and
            // reports it as a duplicate name.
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

            // A name that is not in the table throws KeyNotFoundException, which the save handler
            // also catches.
            return dir[chuanru];
        }
        #endregion
        private void button3_Click(object sender, EventArgs e)
        {
            // Opens the connection for the first host screen before sending, so the current radio
            // button and address fields take effect.
            chushihua();
            short rtcs = -1;
            // The "静态文本" label is removed from the selection, so a chosen static-text entry sends
            // only its own wording.
            string lan3 = comboBox3.Text.Replace("静态文本", "");
            byte JUajl = 1;
            try
            {
                // JudgeChinese's result is compared with the text length; when the two are equal,
                // a "." is appended before the range check, so the check sees the longer text.
                int china = Form1denglu.main.JudgeChinese(lan3);
                if (china == lan3.Length)
                {
                    lan3 = lan3 + ".";
                }

                // JUajl becomes 0 only when the text fits: up to 8 characters with no counted
                // characters, 7 with one, 6 with two, 5 with three. Example: "AB12345" has length
                // 7 and count 0, so it fits and gives 0. Any exception in the block leaves JUajl
                // at 1.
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

            // A return value of 0 is treated as success; any other value is reported as a failed
            // send on the first host channel.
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

        //保存：主机两屏存入 jinchuhuo.guigenamenei，副机两屏存入 guigenamexiao，各 30 项用 ^ 隔开（LED_Load 读回的次序）
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            string nei, xiao;
            try
            {
                // Field order must match what LED_Load reads back. Helpers gou and neirongjian add
                // their own ^, while plain text fields and hangshu get an explicit "^". The last
                // field of each string has no trailing separator.
                nei = (checkBox1.Checked ? "11" : "0") + "^" + hangshu(comboBox1) + "^" + gou(checkBox3)
                    + textBox1.Text + "^" + textBox6.Text + "^" + textBox9.Text + "^"
                    + neirongjian(comboBox3, "zhuji1") + neirongjian(comboBox5, "zhuji1") + neirongjian(comboBox7, "zhuji1") + neirongjian(comboBox12, "zhuji1")
                    + gou(checkBox5) + gou(checkBox7) + gou(checkBox9)
                    + textBox10.Text + "^" + textBox11.Text + "^" + textBox14.Text + "^" + textBox2.Text + "^"
                    + hangshu(comboBox11) + "^" + textBox19.Text + "^"
                    + neirongjian(comboBox14, "zhuji2") + neirongjian(comboBox15, "zhuji2") + neirongjian(comboBox16, "zhuji2") + neirongjian(comboBox13, "zhuji2")
                    + gou(checkBox10) + gou(checkBox11) + gou(checkBox12)
                    + textBox18.Text + "^" + textBox17.Text + "^" + textBox16.Text + "^" + textBox15.Text;
                // Same layout as nei, but filled from the secondary unit's controls, with each
                // content key looked up through that screen's own biaoshi.
                xiao = (checkBox2.Checked ? "11" : "0") + "^" + hangshu(comboBox8) + "^" + gou(checkBox4)
                    + textBox4.Text + "^" + textBox7.Text + "^" + textBox8.Text + "^"
                    + neirongjian(comboBox10, "fuji1") + neirongjian(comboBox6, "fuji1") + neirongjian(comboBox4, "fuji1") + neirongjian(comboBox17, "fuji1")
                    + gou(checkBox6) + gou(checkBox8) + gou(checkBox13)
                    + textBox13.Text + "^" + textBox12.Text + "^" + textBox21.Text + "^" + textBox20.Text + "^"
                    + hangshu(comboBox22) + "^" + textBox22.Text + "^"
                    + neirongjian(comboBox21, "fuji2") + neirongjian(comboBox20, "fuji2") + neirongjian(comboBox19, "fuji2") + neirongjian(comboBox18, "fuji2")
                    + gou(checkBox16) + gou(checkBox15) + gou(checkBox14)
                    + textBox26.Text + "^" + textBox25.Text + "^" + textBox24.Text + "^" + textBox23.Text;
            }
            catch (ArgumentException)
            {
                // Reached when savekey's table gets two equal names, such as a custom name that
                // matches a built-in name. Nothing is written in this case.
                MessageBox.Show("LED显示内容的名称有重复（自定义内容、重车空车计数不能与其它名称相同），请修改后再保存！");
                return;
            }
            catch (KeyNotFoundException)
            {
                MessageBox.Show("所选的LED显示内容不能保存，请重新选择！");
                return;
            }
            // Runs only after both strings are built. Database errors here are not caught by this
            // handler.
            using (System.Data.OleDb.OleDbConnection conn = new System.Data.OleDb.OleDbConnection(Form1denglu.main.SQL))
            {
                conn.Open();
                // OleDb parameters are positional, so nei must be added before xiao. The statement
                // has no WHERE clause, so every row of jinchuhuo gets the new values.
                System.Data.OleDb.OleDbCommand cmd = new System.Data.OleDb.OleDbCommand("update jinchuhuo set guigenamenei=?,guigenamexiao=?", conn);
                cmd.Parameters.AddWithValue("?", nei);
                cmd.Parameters.AddWithValue("?", xiao);
                cmd.ExecuteNonQuery();
            }
            // Form1denglu.main.tianguige is called after the write and before the success message
            // is shown.
            Form1denglu.main.tianguige();
            MessageBox.Show("保存成功！");
        }

        //一行内容的保存键；没选内容时为空键
        string neirongjian(ComboBox neirong, string biaoshi)
        {
            // An empty or all-space selection still returns a lone "^", so the fields after it
            // keep their positions.
            if (neirong.Text.Trim().Length == 0)
            {
                return "^";
            }
            return savekey(neirong.Text, biaoshi);
        }

        static string gou(CheckBox xuanxiang)
        {
            // Writes one tick box as "1^" or "0^".
            return (xuanxiang.Checked ? "1" : "0") + "^";
        }

        static string hangshu(ComboBox pingmu)
        {
            // Maps the screen type text to its row count. Any other text, including an empty one,
            // is saved as "1".
            if (pingmu.Text == "两行LED屏")
            {
                return "2";
            }
            if (pingmu.Text == "三行LED屏")
            {
                return "3";
            }
            if (pingmu.Text == "四行LED屏")
            {
                return "4";
            }
            return "1";
        }


    }
}
