namespace JALBELIO
{
    partial class Tongxunshezhi
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox9 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox7 = new Xianchengxiala();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label7 = new Xianchengbiaoqian();
            this.richTextBox1 = new Xianchengkuang();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBox10 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBox15 = new Xianchengxiala();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.label28 = new Xianchengbiaoqian();
            this.richTextBox2 = new Xianchengkuang();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.button5 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 28);
            this.label1.Text = "串口";
            this.label1.Name = "label1";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBox1.Location = new System.Drawing.Point(80, 24);
            this.comboBox1.Size = new System.Drawing.Size(120, 22);
            this.comboBox1.Name = "comboBox1";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 60);
            this.label2.Text = "波特率";
            this.label2.Name = "label2";
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBox2.Location = new System.Drawing.Point(80, 56);
            this.comboBox2.Size = new System.Drawing.Size(120, 22);
            this.comboBox2.Name = "comboBox2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 92);
            this.label3.Text = "仪表型号";
            this.label3.Name = "label3";
            // 
            // comboBox9
            // 
            this.comboBox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox9.Location = new System.Drawing.Point(80, 88);
            this.comboBox9.Size = new System.Drawing.Size(260, 22);
            this.comboBox9.Name = "comboBox9";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 124);
            this.label4.Text = "小数位";
            this.label4.Name = "label4";
            // 
            // comboBox7
            // 
            this.comboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox7.Location = new System.Drawing.Point(80, 120);
            this.comboBox7.Size = new System.Drawing.Size(60, 22);
            this.comboBox7.Name = "comboBox7";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(220, 20);
            this.button1.Size = new System.Drawing.Size(80, 28);
            this.button1.Text = "打开串口";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.Name = "button1";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(220, 52);
            this.button2.Size = new System.Drawing.Size(80, 28);
            this.button2.Text = "关闭串口";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button2.Name = "button2";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Black;
            this.label7.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Bold);
            this.label7.ForeColor = System.Drawing.Color.Lime;
            this.label7.Location = new System.Drawing.Point(12, 152);
            this.label7.Size = new System.Drawing.Size(328, 48);
            this.label7.Text = "000000";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label7.Name = "label7";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Location = new System.Drawing.Point(12, 208);
            this.richTextBox1.Size = new System.Drawing.Size(328, 160);
            this.richTextBox1.Name = "richTextBox1";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 28);
            this.label11.Text = "串口";
            this.label11.Name = "label11";
            // 
            // comboBox3
            // 
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBox3.Location = new System.Drawing.Point(80, 24);
            this.comboBox3.Size = new System.Drawing.Size(120, 22);
            this.comboBox3.Name = "comboBox3";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 60);
            this.label12.Text = "波特率";
            this.label12.Name = "label12";
            // 
            // comboBox4
            // 
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.comboBox4.Location = new System.Drawing.Point(80, 56);
            this.comboBox4.Size = new System.Drawing.Size(120, 22);
            this.comboBox4.Name = "comboBox4";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 92);
            this.label13.Text = "仪表型号";
            this.label13.Name = "label13";
            // 
            // comboBox10
            // 
            this.comboBox10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox10.Location = new System.Drawing.Point(80, 88);
            this.comboBox10.Size = new System.Drawing.Size(260, 22);
            this.comboBox10.Name = "comboBox10";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 124);
            this.label14.Text = "小数位";
            this.label14.Name = "label14";
            // 
            // comboBox15
            // 
            this.comboBox15.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox15.Location = new System.Drawing.Point(80, 120);
            this.comboBox15.Size = new System.Drawing.Size(60, 22);
            this.comboBox15.Name = "comboBox15";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(220, 20);
            this.button3.Size = new System.Drawing.Size(80, 28);
            this.button3.Text = "打开串口";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.button3.Name = "button3";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(220, 52);
            this.button4.Size = new System.Drawing.Size(80, 28);
            this.button4.Text = "关闭串口";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.button4.Name = "button4";
            // 
            // label28
            // 
            this.label28.BackColor = System.Drawing.Color.Black;
            this.label28.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Bold);
            this.label28.ForeColor = System.Drawing.Color.Lime;
            this.label28.Location = new System.Drawing.Point(12, 152);
            this.label28.Size = new System.Drawing.Size(328, 48);
            this.label28.Text = "000000";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label28.Name = "label28";
            // 
            // richTextBox2
            // 
            this.richTextBox2.Location = new System.Drawing.Point(12, 208);
            this.richTextBox2.Size = new System.Drawing.Size(328, 160);
            this.richTextBox2.Name = "richTextBox2";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 402);
            this.label5.Text = "自定义仪表帧头";
            this.label5.Name = "label5";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(120, 398);
            this.textBox2.Size = new System.Drawing.Size(60, 22);
            this.textBox2.Text = "2";
            this.textBox2.Name = "textBox2";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(620, 396);
            this.button5.Size = new System.Drawing.Size(80, 28);
            this.button5.Text = "保 存";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            this.button5.Name = "button5";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.comboBox1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.comboBox2);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.comboBox9);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.comboBox7);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.richTextBox1);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(352, 378);
            this.groupBox1.Text = "1号秤";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.comboBox3);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.comboBox4);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.comboBox10);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.comboBox15);
            this.groupBox2.Controls.Add(this.button3);
            this.groupBox2.Controls.Add(this.button4);
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.richTextBox2);
            this.groupBox2.Location = new System.Drawing.Point(372, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(352, 378);
            this.groupBox2.Text = "2号秤";
            // 
            // Tongxunshezhi
            // 
            this.ClientSize = new System.Drawing.Size(740, 436);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.button5);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Tongxunshezhi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "通讯设置";
            this.Load += new System.EventHandler(this.Tongxunshezhi_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Tongxunshezhi_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox9;
        private System.Windows.Forms.Label label4;
        private Xianchengxiala comboBox7;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private Xianchengbiaoqian label7;
        private Xianchengkuang richTextBox1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox comboBox10;
        private System.Windows.Forms.Label label14;
        private Xianchengxiala comboBox15;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private Xianchengbiaoqian label28;
        private Xianchengkuang richTextBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Button button5;
    }
}
