namespace JALBELIO
{
    partial class Duoji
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
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripMenuItem_0 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox16 = new System.Windows.Forms.TextBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox36 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox37 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox38 = new System.Windows.Forms.TextBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.label23 = new System.Windows.Forms.Label();
            this.textBox23 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox24 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textBox25 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox22 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox21 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox26 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.button13 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.button19 = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolTip1
            // 
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Text = "保存";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Text = "关闭";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripButton1, this.toolStripButton2 });
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripMenuItem_0
            // 
            this.toolStripMenuItem_0.Text = "关闭窗口";
            this.toolStripMenuItem_0.Click += new System.EventHandler(this.toolStripMenuItem_0_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem_0 });
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(20, 40);
            this.checkBox1.Text = "启用远程联网";
            this.checkBox1.Name = "checkBox1";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(150, 42);
            this.label12.Text = "";
            this.label12.ForeColor = System.Drawing.Color.Red;
            this.label12.Name = "label12";
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Location = new System.Drawing.Point(690, 42);
            this.label86.Text = "图示";
            this.label86.ForeColor = System.Drawing.Color.Blue;
            this.label86.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label86.Click += new System.EventHandler(this.label86_Click);
            this.label86.Name = "label86";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 78);
            this.label1.Text = "服务器数据库名";
            this.label1.Name = "label1";
            // 
            // textBox12
            // 
            this.textBox12.Location = new System.Drawing.Point(130, 75);
            this.textBox12.Size = new System.Drawing.Size(200, 21);
            this.textBox12.TextChanged += new System.EventHandler(this.textBox12_TextChanged);
            this.textBox12.Name = "textBox12";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 108);
            this.label10.Text = "服务器地址";
            this.label10.Name = "label10";
            // 
            // textBox13
            // 
            this.textBox13.Location = new System.Drawing.Point(130, 105);
            this.textBox13.Size = new System.Drawing.Size(200, 21);
            this.textBox13.Name = "textBox13";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(20, 138);
            this.label13.Text = "登录用户";
            this.label13.Name = "label13";
            // 
            // textBox17
            // 
            this.textBox17.Location = new System.Drawing.Point(130, 135);
            this.textBox17.Size = new System.Drawing.Size(200, 21);
            this.textBox17.Name = "textBox17";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(20, 168);
            this.label6.Text = "数据库密码";
            this.label6.Name = "label6";
            // 
            // textBox16
            // 
            this.textBox16.Location = new System.Drawing.Point(130, 165);
            this.textBox16.Size = new System.Drawing.Size(200, 21);
            this.textBox16.PasswordChar = '*';
            this.textBox16.Name = "textBox16";
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(130, 195);
            this.checkBox3.Text = "自有服务器";
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            this.checkBox3.Name = "checkBox3";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 228);
            this.label2.Text = "地区";
            this.label2.Name = "label2";
            // 
            // textBox36
            // 
            this.textBox36.Location = new System.Drawing.Point(130, 225);
            this.textBox36.Size = new System.Drawing.Size(200, 21);
            this.textBox36.MouseHover += new System.EventHandler(this.textBox36_MouseHover);
            this.textBox36.Name = "textBox36";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 258);
            this.label3.Text = "公司简称";
            this.label3.Name = "label3";
            // 
            // textBox37
            // 
            this.textBox37.Location = new System.Drawing.Point(130, 255);
            this.textBox37.Size = new System.Drawing.Size(200, 21);
            this.textBox37.MouseHover += new System.EventHandler(this.textBox37_MouseHover);
            this.textBox37.Name = "textBox37";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 288);
            this.label4.Text = "编码";
            this.label4.Name = "label4";
            // 
            // textBox38
            // 
            this.textBox38.Location = new System.Drawing.Point(130, 285);
            this.textBox38.Size = new System.Drawing.Size(200, 21);
            this.textBox38.MouseHover += new System.EventHandler(this.textBox38_MouseHover);
            this.textBox38.Name = "textBox38";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(20, 315);
            this.checkBox2.Text = "流水号方式一";
            this.checkBox2.Name = "checkBox2";
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(130, 315);
            this.checkBox5.Text = "流水号方式二";
            this.checkBox5.Name = "checkBox5";
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(240, 315);
            this.checkBox6.Text = "流水号方式三";
            this.checkBox6.Name = "checkBox6";
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(20, 343);
            this.checkBox4.Text = "启用远程图片";
            this.checkBox4.Name = "checkBox4";
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(20, 371);
            this.radioButton1.Text = "保存即上传";
            this.radioButton1.Name = "radioButton1";
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(130, 371);
            this.radioButton3.Text = "不随保存上传";
            this.radioButton3.Name = "radioButton3";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(20, 404);
            this.label23.Text = "服务到期";
            this.label23.Visible = false;
            this.label23.Name = "label23";
            // 
            // textBox23
            // 
            this.textBox23.Location = new System.Drawing.Point(130, 401);
            this.textBox23.Size = new System.Drawing.Size(200, 21);
            this.textBox23.Visible = false;
            this.textBox23.ReadOnly = true;
            this.textBox23.Name = "textBox23";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(20, 434);
            this.label24.Text = "限定条数";
            this.label24.Visible = false;
            this.label24.Name = "label24";
            // 
            // textBox24
            // 
            this.textBox24.Location = new System.Drawing.Point(130, 431);
            this.textBox24.Size = new System.Drawing.Size(200, 21);
            this.textBox24.Visible = false;
            this.textBox24.ReadOnly = true;
            this.textBox24.Name = "textBox24";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(20, 464);
            this.label25.Text = "开始日期";
            this.label25.Visible = false;
            this.label25.Name = "label25";
            // 
            // textBox25
            // 
            this.textBox25.Location = new System.Drawing.Point(130, 461);
            this.textBox25.Size = new System.Drawing.Size(200, 21);
            this.textBox25.Visible = false;
            this.textBox25.ReadOnly = true;
            this.textBox25.Name = "textBox25";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(20, 494);
            this.label14.Text = "服务器流水号";
            this.label14.Visible = false;
            this.label14.Name = "label14";
            // 
            // textBox18
            // 
            this.textBox18.Location = new System.Drawing.Point(130, 491);
            this.textBox18.Size = new System.Drawing.Size(200, 21);
            this.textBox18.Visible = false;
            this.textBox18.Name = "textBox18";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(20, 524);
            this.label15.Text = "本机流水号";
            this.label15.Visible = false;
            this.label15.Name = "label15";
            // 
            // textBox19
            // 
            this.textBox19.Location = new System.Drawing.Point(130, 521);
            this.textBox19.Size = new System.Drawing.Size(200, 21);
            this.textBox19.Visible = false;
            this.textBox19.Name = "textBox19";
            // 
            // treeView1
            // 
            this.treeView1.Location = new System.Drawing.Point(400, 75);
            this.treeView1.Size = new System.Drawing.Size(340, 250);
            this.treeView1.Name = "treeView1";
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(400, 335);
            this.groupBox2.Size = new System.Drawing.Size(340, 145);
            this.groupBox2.Text = "远程图片服务器";
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.textBox22);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.textBox20);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.textBox21);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.textBox26);
            this.groupBox2.Name = "groupBox2";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 28);
            this.label5.Text = "地址";
            this.label5.Name = "label5";
            // 
            // textBox22
            // 
            this.textBox22.Location = new System.Drawing.Point(70, 25);
            this.textBox22.Size = new System.Drawing.Size(250, 21);
            this.textBox22.Name = "textBox22";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(15, 56);
            this.label7.Text = "用户";
            this.label7.Name = "label7";
            // 
            // textBox20
            // 
            this.textBox20.Location = new System.Drawing.Point(70, 53);
            this.textBox20.Size = new System.Drawing.Size(250, 21);
            this.textBox20.Name = "textBox20";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 84);
            this.label8.Text = "密码";
            this.label8.Name = "label8";
            // 
            // textBox21
            // 
            this.textBox21.Location = new System.Drawing.Point(70, 81);
            this.textBox21.Size = new System.Drawing.Size(250, 21);
            this.textBox21.Name = "textBox21";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 112);
            this.label9.Text = "网址";
            this.label9.Name = "label9";
            // 
            // textBox26
            // 
            this.textBox26.Location = new System.Drawing.Point(70, 109);
            this.textBox26.Size = new System.Drawing.Size(250, 21);
            this.textBox26.Name = "textBox26";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(400, 340);
            this.label30.Text = "远程图片服务器已由服务商设置";
            this.label30.Visible = false;
            this.label30.Name = "label30";
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(400, 495);
            this.button13.Size = new System.Drawing.Size(110, 28);
            this.button13.Text = "测试连接";
            this.button13.Click += new System.EventHandler(this.button13_Click);
            this.button13.Name = "button13";
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(520, 495);
            this.button14.Size = new System.Drawing.Size(110, 28);
            this.button14.Text = "初始化数据库";
            this.button14.Visible = false;
            this.button14.Click += new System.EventHandler(this.button14_Click);
            this.button14.Name = "button14";
            // 
            // button15
            // 
            this.button15.Location = new System.Drawing.Point(640, 495);
            this.button15.Size = new System.Drawing.Size(110, 28);
            this.button15.Text = "备用一";
            this.button15.Visible = false;
            this.button15.Name = "button15";
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(640, 530);
            this.button16.Size = new System.Drawing.Size(110, 28);
            this.button16.Text = "备用二";
            this.button16.Visible = false;
            this.button16.Name = "button16";
            // 
            // button19
            // 
            this.button19.Location = new System.Drawing.Point(520, 530);
            this.button19.Size = new System.Drawing.Size(110, 28);
            this.button19.Text = "修改服务期";
            this.button19.Visible = false;
            this.button19.Name = "button19";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(20, 535);
            this.progressBar1.Size = new System.Drawing.Size(370, 18);
            this.progressBar1.Visible = false;
            this.progressBar1.Name = "progressBar1";
            // 
            // Duoji
            // 
            this.ClientSize = new System.Drawing.Size(760, 565);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label86);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox12);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.textBox13);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.textBox17);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBox16);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox36);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox37);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox38);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox5);
            this.Controls.Add(this.checkBox6);
            this.Controls.Add(this.checkBox4);
            this.Controls.Add(this.radioButton1);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.textBox23);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.textBox24);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.textBox25);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.textBox18);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.textBox19);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.button13);
            this.Controls.Add(this.button14);
            this.Controls.Add(this.button15);
            this.Controls.Add(this.button16);
            this.Controls.Add(this.button19);
            this.Controls.Add(this.progressBar1);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.KeyPreview = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "Duoji";
            this.Text = "远程联网设置";
            this.Load += new System.EventHandler(this.Duoji_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Duoji_KeyDown);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem_0;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox26;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.ProgressBar progressBar1;
    }
}
