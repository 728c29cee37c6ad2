/*
 * A modal edit dialog for one record: it is prefilled from a string array, lets the user change
 * the name, up to three prices, a volume coefficient, a rate percentage and a mnemonic, and hands
 * the edited values back. The constructor stores the input array, Load lays it into the text boxes
 * and hides rows according to flags on Form1denglu.main, and the OK button validates and fills a
 * 9-slot result array. Callers use the ShowDialog overload with a ref array, which swaps in that
 * result array after the dialog closes, so they must check the returned DialogResult before
 * trusting it.
 */
namespace JALBELIO
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Xiugaijinekoulv : ImeForm
    {
        private IContainer components;
        private TextBox textBox4;
        private Label label2;
        private TextBox textBox2;
        private Label label1;
        private Button button2;
        private Button button1;
        private TextBox textBox1;
        private TextBox textBox3;
        private Label label5;
        private TextBox textBox18;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox7;
        private GroupBox groupBox1;
        private TextBox textBox8;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox textBox13;
        private Label label4;
        private TextBox textBox14;
        private TextBox textBox11;
        private Label label3;
        private TextBox textBox12;
        /// <summary>
        /// Result slots in the order 0 new name, 1 price, 2 price 2, 3 price 3, 4 volume
        /// coefficient, 5 rate, 6 mnemonic; slots 7 and 8 are never written and stay null.
        /// </summary>
        private string[] selectText = new string[9];
        /// <summary>
        /// Input values in the same slot order as selectText, read only by Load.
        /// </summary>
        private string[] tt = new string[9];

        public Xiugaijinekoulv(string[] s)
        {
            this.tt = s;
            this.InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Blank fields get a placeholder ("_" for the mnemonic, "0" for numbers) so that
                // double.Parse below and the caller never see an empty string; hidden fields are
                // defaulted and returned too.
                if (this.textBox7.Text.Trim().Length == 0)
                {
                    this.textBox7.Text = "_";
                }
                if (this.textBox9.Text.Trim().Length == 0)
                {
                    this.textBox9.Text = "0";
                }
                if (this.textBox4.Text.Trim().Length == 0)
                {
                    this.textBox4.Text = "0";
                }
                if (this.textBox3.Text.Trim().Length == 0)
                {
                    this.textBox3.Text = "0";
                }
                if (this.textBox12.Text.Trim().Length == 0)
                {
                    this.textBox12.Text = "0";
                }
                if (this.textBox14.Text.Trim().Length == 0)
                {
                    this.textBox14.Text = "0";
                }
                // If parsing throws, the empty catch swallows it and the dialog simply stays open.
                // Example: 12.5 passes, 20 is rejected by the 15 check.
                if (double.Parse(this.textBox9.Text.Trim()) > 100.0)
                {
                    MessageBox.Show("扣率% 不能大于100 ！", "保存失败！！！");
                }
                else if (double.Parse(this.textBox9.Text.Trim()) > 15.0)
                {
                    MessageBox.Show("扣率% 不能大于15% ！", "保存失败！！！");
                }
                else
                {
                    this.selectText[0] = this.textBox1.Text.Trim();
                    this.selectText[1] = this.textBox3.Text.Trim();
                    this.selectText[2] = this.textBox12.Text.Trim();
                    this.selectText[3] = this.textBox14.Text.Trim();
                    this.selectText[4] = this.textBox4.Text.Trim();
                    this.selectText[5] = this.textBox9.Text.Trim();
                    this.selectText[6] = this.textBox7.Text.Trim();
                    // Setting DialogResult closes the modal dialog; on either rejection it stays
                    // open and selectText keeps its earlier contents.
                    base.DialogResult = DialogResult.OK;
                }
            }
            catch
            {
            }
        }

        public DialogResult ShowDialog(IWin32Window owner, ref string[] param)
        {
            DialogResult result = base.ShowDialog(owner);
            // The array is handed back whatever the result; after cancel it is still the untouched
            // array of nulls.
            param = this.selectText;
            return result;
        }

        private void Xiugaijinekoulv_Activated(object sender, EventArgs e)
        {
            this.textBox14.ImeMode = ImeMode.Hangul;
            this.textBox12.ImeMode = ImeMode.Hangul;
            this.textBox1.ImeMode = ImeMode.Hangul;
            this.textBox2.ImeMode = ImeMode.Hangul;
            this.textBox3.ImeMode = ImeMode.Hangul;
            this.textBox4.ImeMode = ImeMode.Hangul;
            this.textBox7.ImeMode = ImeMode.Hangul;
            this.textBox9.ImeMode = ImeMode.Hangul;
        }

        private void Xiugaijinekoulv_Load(object sender, EventArgs e)
        {
            try
            {
                base.Icon = new Icon(Application.StartupPath + @"\ico\apple.ico");
            }
            catch
            {
            }
            // Flag "0" hides the price 2 and price 3 rows, but their values are still loaded and
            // returned.
            if (Form1denglu.main.duodanjia == "0")
            {
                this.textBox11.Visible = false;
                this.textBox12.Visible = false;
                this.label3.Visible = false;
                this.textBox13.Visible = false;
                this.textBox14.Visible = false;
                this.label4.Visible = false;
            }
            if (Form1denglu.main.guanliankoulv == "1")
            {
                this.textBox9.Visible = true;
                this.textBox10.Visible = true;
                this.textBox8.Visible = true;
                // The two conditions test gongshikouzhong for "%" and not "%", so at most one
                // relabels the rate caption; otherwise it keeps its designer text.
                if (Form1denglu.main.qiyonglingkou == "1" && (Form1denglu.main.gongshikouzhong == "%"))
                {
                    this.textBox8.Text = Form1denglu.main.kouliangname + "：";
                }
                if (Form1denglu.main.qiyongkou2 == "1" && (Form1denglu.main.gongshikouzhong != "%"))
                {
                    this.textBox8.Text = Form1denglu.main.lingkou2name + "：";
                }
            }
            else
            {
                this.textBox9.Visible = false;
                this.textBox10.Visible = false;
                this.textBox8.Visible = false;
            }
            if (Form1denglu.main.qiyongfangliang == "0")
            {
                this.textBox18.Visible = false;
                this.textBox4.Visible = false;
            }
            this.textBox5.Text = Form1denglu.main.danjianame + ":";
            this.textBox18.Text = Form1denglu.main.fangliangxishuname + ":";
            // If tt is null or shorter than seven entries, the exception stops filling at the
            // first missing slot and the remaining boxes keep their defaults.
            try
            {
                this.textBox2.Text = this.tt[0].Trim();
                // The new-name box starts as a copy of the original name, which sits in a disabled
                // box and is not returned.
                this.textBox1.Text = this.textBox2.Text;
                this.textBox3.Text = this.tt[1].Trim();
                this.textBox12.Text = this.tt[2].Trim();
                this.textBox14.Text = this.tt[3].Trim();
                this.textBox4.Text = this.tt[4].Trim();
                this.textBox9.Text = this.tt[5].Trim();
                this.textBox7.Text = this.tt[6].Trim();
            }
            catch
            {
            }
            if (Form1denglu.main.pinmingtanchu == "0")
            {
                this.textBox7.Visible = false;
                this.textBox6.Visible = false;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancel reports No rather than Cancel, so callers must compare against OK.
                base.DialogResult = System.Windows.Forms.DialogResult.No;
            }
            catch
            {
            }
        }

        private void textBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, '.' and backspace get through; everything else is swallowed. More than
            // one dot can still be typed, which the TextChanged handler then deals with.
            e.Handled = (e.KeyChar < '0') || (e.KeyChar > '9');
            if ((e.KeyChar == '.') || (e.KeyChar == '\b'))
            {
                e.Handled = false;
            }
        }

        private void textBox3_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Shared by the price, price 2, price 3, coefficient and rate boxes; any text
                // float.TryParse rejects is wiped whole rather than trimmed back.
                TextBox box = (TextBox) sender;
                float num = 0f;
                if (!float.TryParse(box.Text, out num) || ((box.Text.Trim().Length > 1) && (base.Text[0] == '.')))
                {
                    box.Text = "";
                }
            }
            catch
            {
            }
        }

        private void textBox4_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = (e.KeyChar < '0') || (e.KeyChar > '9');
            if ((e.KeyChar == '.') || (e.KeyChar == '\b'))
            {
                e.Handled = false;
            }
        }

        private void textBox9_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = (e.KeyChar < '0') || (e.KeyChar > '9');
            if ((e.KeyChar == '.') || (e.KeyChar == '\b'))
            {
                e.Handled = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The rate box and its two captions start hidden and Load decides whether to show them.
        /// textBox12 and textBox14 get only the shared TextChanged check, with no KeyPress filter.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox4 = new TextBox();
            this.label2 = new Label();
            this.textBox2 = new TextBox();
            this.label1 = new Label();
            this.button2 = new Button();
            this.button1 = new Button();
            this.textBox1 = new TextBox();
            this.textBox3 = new TextBox();
            this.label5 = new Label();
            this.textBox18 = new TextBox();
            this.textBox5 = new TextBox();
            this.textBox6 = new TextBox();
            this.textBox7 = new TextBox();
            this.groupBox1 = new GroupBox();
            this.textBox13 = new TextBox();
            this.label4 = new Label();
            this.textBox14 = new TextBox();
            this.textBox11 = new TextBox();
            this.label3 = new Label();
            this.textBox12 = new TextBox();
            this.textBox10 = new TextBox();
            this.textBox8 = new TextBox();
            this.textBox9 = new TextBox();
            this.groupBox1.SuspendLayout();
            base.SuspendLayout();
            this.textBox4.Font = new Font("宋体", 15.75f, FontStyle.Bold);
            this.textBox4.Location = new Point(356, 149);
            this.textBox4.MaxLength = 7;
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new Size(92, 31);
            this.textBox4.TabIndex = 28;
            this.textBox4.TextChanged += new EventHandler(this.textBox3_TextChanged);
            this.textBox4.KeyPress += new KeyPressEventHandler(this.textBox4_KeyPress);
            this.label2.AutoSize = true;
            this.label2.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
            this.label2.Location = new Point(51, 90);
            this.label2.Name = "label2";
            this.label2.Size = new Size(60, 19);
            this.label2.TabIndex = 27;
            this.label2.Text = "新名:";
            this.textBox2.BackColor = SystemColors.ControlLight;
            this.textBox2.Enabled = false;
            this.textBox2.Font = new Font("宋体", 15.75f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
            this.textBox2.Location = new Point(115, 21);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new Size(190, 31);
            this.textBox2.TabIndex = 26;
            this.label1.AutoSize = true;
            this.label1.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
            this.label1.Location = new Point(51, 27);
            this.label1.Name = "label1";
            this.label1.Size = new Size(60, 19);
            this.label1.TabIndex = 25;
            this.label1.Text = "原名:";
            this.button2.BackColor = Color.AliceBlue;
            this.button2.FlatStyle = FlatStyle.Popup;
            this.button2.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
            this.button2.Location = new Point(508, 184);
            this.button2.Name = "button2";
            this.button2.Size = new Size(110, 52);
            this.button2.TabIndex = 24;
            this.button2.Text = "取消";
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            this.button1.BackColor = Color.AliceBlue;
            this.button1.FlatStyle = FlatStyle.Popup;
            this.button1.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
            this.button1.Location = new Point(508, 78);
            this.button1.Name = "button1";
            this.button1.Size = new Size(110, 52);
            this.button1.TabIndex = 23;
            this.button1.Text = "确定";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            this.textBox1.Font = new Font("宋体", 15.75f, FontStyle.Bold);
            this.textBox1.Location = new Point(115, 84);
            this.textBox1.MaxLength = 18;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(190, 31);
            this.textBox1.TabIndex = 22;
            this.textBox3.Font = new Font("宋体", 15.75f, FontStyle.Bold);
            this.textBox3.Location = new Point(115, 149);
            this.textBox3.MaxLength = 12;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new Size(92, 31);
            this.textBox3.TabIndex = 30;
            this.textBox3.TextChanged += new EventHandler(this.textBox3_TextChanged);
            this.textBox3.KeyPress += new KeyPressEventHandler(this.textBox3_KeyPress);
            this.label5.AutoSize = true;
            this.label5.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
            this.label5.Location = new Point(216, 155);
            this.label5.Name = "label5";
            this.label5.Size = new Size(29, 19);
            this.label5.TabIndex = 32;
            this.label5.Text = "元";
            this.textBox18.BackColor = SystemColors.Info;
            this.textBox18.BorderStyle = BorderStyle.None;
            this.textBox18.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
            this.textBox18.ForeColor = SystemColors.WindowText;
            this.textBox18.Location = new Point(245, 153);
            this.textBox18.MaxLength = 4;
            this.textBox18.Name = "textBox18";
            this.textBox18.ReadOnly = true;
            this.textBox18.Size = new Size(105, 22);
            this.textBox18.TabIndex = 56;
            this.textBox18.Text = "方量系数:";
            this.textBox18.TextAlign = HorizontalAlignment.Right;
            this.textBox5.BackColor = SystemColors.Info;
            this.textBox5.BorderStyle = BorderStyle.None;
            this.textBox5.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
            this.textBox5.ForeColor = SystemColors.WindowText;
            this.textBox5.Location = new Point(6, 153);
            this.textBox5.MaxLength = 4;
            this.textBox5.Name = "textBox5";
            this.textBox5.ReadOnly = true;
            this.textBox5.Size = new Size(105, 22);
            this.textBox5.TabIndex = 57;
            this.textBox5.Text = "单价:";
            this.textBox5.TextAlign = HorizontalAlignment.Right;
            this.textBox6.BackColor = SystemColors.Info;
            this.textBox6.BorderStyle = BorderStyle.None;
            this.textBox6.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
            this.textBox6.ForeColor = SystemColors.WindowText;
            this.textBox6.Location = new Point(274, 261);
            this.textBox6.MaxLength = 4;
            this.textBox6.Name = "textBox6";
            this.textBox6.ReadOnly = true;
            this.textBox6.Size = new Size(76, 22);
            this.textBox6.TabIndex = 59;
            this.textBox6.Text = "助记符:";
            this.textBox6.TextAlign = HorizontalAlignment.Right;
            this.textBox7.Font = new Font("宋体", 15.75f, FontStyle.Bold);
            this.textBox7.Location = new Point(356, 257);
            this.textBox7.MaxLength = 4;
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new Size(92, 31);
            this.textBox7.TabIndex = 58;
            this.groupBox1.Controls.Add(this.textBox13);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.textBox14);
            this.groupBox1.Controls.Add(this.textBox11);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.textBox12);
            this.groupBox1.Controls.Add(this.textBox10);
            this.groupBox1.Controls.Add(this.textBox8);
            this.groupBox1.Controls.Add(this.textBox9);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBox6);
            this.groupBox1.Controls.Add(this.textBox1);
            this.groupBox1.Controls.Add(this.textBox7);
            this.groupBox1.Controls.Add(this.textBox2);
            this.groupBox1.Controls.Add(this.textBox5);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.textBox18);
            this.groupBox1.Controls.Add(this.textBox4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.textBox3);
            this.groupBox1.Location = new Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(483, 367);
            this.groupBox1.TabIndex = 60;
            this.groupBox1.TabStop = false;
            this.textBox13.BackColor = SystemColors.Info;
            this.textBox13.BorderStyle = BorderStyle.None;
            this.textBox13.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
            this.textBox13.ForeColor = SystemColors.WindowText;
            this.textBox13.Location = new Point(6, 262);
            this.textBox13.MaxLength = 4;
            this.textBox13.Name = "textBox13";
            this.textBox13.ReadOnly = true;
            this.textBox13.Size = new Size(105, 22);
            this.textBox13.TabIndex = 68;
            this.textBox13.Text = "单价3:";
            this.textBox13.TextAlign = HorizontalAlignment.Right;
            this.label4.AutoSize = true;
            this.label4.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
            this.label4.Location = new Point(216, 264);
            this.label4.Name = "label4";
            this.label4.Size = new Size(29, 19);
            this.label4.TabIndex = 67;
            this.label4.Text = "元";
            this.textBox14.Font = new Font("宋体", 15.75f, FontStyle.Bold);
            this.textBox14.Location = new Point(115, 258);
            this.textBox14.MaxLength = 12;
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new Size(92, 31);
            this.textBox14.TabIndex = 66;
            this.textBox14.TextChanged += new EventHandler(this.textBox3_TextChanged);
            this.textBox11.BackColor = SystemColors.Info;
            this.textBox11.BorderStyle = BorderStyle.None;
            this.textBox11.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
            this.textBox11.ForeColor = SystemColors.WindowText;
            this.textBox11.Location = new Point(6, 206);
            this.textBox11.MaxLength = 4;
            this.textBox11.Name = "textBox11";
            this.textBox11.ReadOnly = true;
            this.textBox11.Size = new Size(105, 22);
            this.textBox11.TabIndex = 65;
            this.textBox11.Text = "单价2:";
            this.textBox11.TextAlign = HorizontalAlignment.Right;
            this.label3.AutoSize = true;
            this.label3.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
            this.label3.Location = new Point(216, 208);
            this.label3.Name = "label3";
            this.label3.Size = new Size(29, 19);
            this.label3.TabIndex = 64;
            this.label3.Text = "元";
            this.textBox12.Font = new Font("宋体", 15.75f, FontStyle.Bold);
            this.textBox12.Location = new Point(115, 202);
            this.textBox12.MaxLength = 12;
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new Size(92, 31);
            this.textBox12.TabIndex = 63;
            this.textBox12.TextChanged += new EventHandler(this.textBox3_TextChanged);
            this.textBox10.BackColor = SystemColors.Info;
            this.textBox10.BorderStyle = BorderStyle.None;
            this.textBox10.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
            this.textBox10.ForeColor = SystemColors.WindowText;
            this.textBox10.Location = new Point(455, 206);
            this.textBox10.MaxLength = 4;
            this.textBox10.Name = "textBox10";
            this.textBox10.ReadOnly = true;
            this.textBox10.Size = new Size(22, 22);
            this.textBox10.TabIndex = 62;
            this.textBox10.Text = "%";
            this.textBox10.Visible = false;
            this.textBox8.BackColor = SystemColors.Info;
            this.textBox8.BorderStyle = BorderStyle.None;
            this.textBox8.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, (byte) 134);
            this.textBox8.ForeColor = SystemColors.WindowText;
            this.textBox8.Location = new Point(277, 206);
            this.textBox8.MaxLength = 4;
            this.textBox8.Name = "textBox8";
            this.textBox8.ReadOnly = true;
            this.textBox8.Size = new Size(73, 22);
            this.textBox8.TabIndex = 61;
            this.textBox8.Text = "扣率：";
            this.textBox8.TextAlign = HorizontalAlignment.Right;
            this.textBox8.Visible = false;
            this.textBox9.Font = new Font("宋体", 15.75f, FontStyle.Bold);
            this.textBox9.Location = new Point(356, 202);
            this.textBox9.MaxLength = 7;
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new Size(92, 31);
            this.textBox9.TabIndex = 60;
            this.textBox9.Visible = false;
            this.textBox9.TextChanged += new EventHandler(this.textBox3_TextChanged);
            this.textBox9.KeyPress += new KeyPressEventHandler(this.textBox9_KeyPress);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Info;
            base.ClientSize = new Size(636, 401);
            base.Controls.Add(this.groupBox1);
            base.Controls.Add(this.button2);
            base.Controls.Add(this.button1);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "Xiugaijinekoulv";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "修改";
            base.Load += new EventHandler(this.Xiugaijinekoulv_Load);
            base.Activated += new EventHandler(this.Xiugaijinekoulv_Activated);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            base.ResumeLayout(false);
        }
    }
}
