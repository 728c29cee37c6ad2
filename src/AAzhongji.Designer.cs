namespace JALBELIO
{
    partial class AAzhongji
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox chehaoBox;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lab_kaohao;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label maozhongshijianl;
        private System.Windows.Forms.Label maozhongsibangl;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label pizhongshijianl;
        private System.Windows.Forms.Label pizhongsibangl;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label liushuihaol;
        private System.Windows.Forms.Label zidingliushui;
        private System.Windows.Forms.Label chazhangliushui;
        private System.Windows.Forms.Label jinxiaoneil;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox comboBox9;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox comboBox10;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox comboBox11;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox comboBox12;
        private System.Windows.Forms.TextBox textBox22;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox textBox23;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox textBox37;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.TextBox textBox39;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox textBox48;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox textBox41;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox textBox43;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox textBox51;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ToolTip toolTip3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;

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
            this.label3 = new System.Windows.Forms.Label();
            this.chehaoBox = new System.Windows.Forms.ComboBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lab_kaohao = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.maozhongshijianl = new System.Windows.Forms.Label();
            this.maozhongsibangl = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pizhongshijianl = new System.Windows.Forms.Label();
            this.pizhongsibangl = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.liushuihaol = new System.Windows.Forms.Label();
            this.zidingliushui = new System.Windows.Forms.Label();
            this.chazhangliushui = new System.Windows.Forms.Label();
            this.jinxiaoneil = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.button10 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.button11 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.button12 = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.button13 = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.button14 = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.button16 = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.button17 = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.comboBox9 = new System.Windows.Forms.ComboBox();
            this.button18 = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.comboBox10 = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.comboBox11 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBox12 = new System.Windows.Forms.ComboBox();
            this.textBox22 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.textBox23 = new System.Windows.Forms.TextBox();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.label28 = new System.Windows.Forms.Label();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.textBox37 = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.textBox39 = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.textBox48 = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.textBox41 = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.textBox43 = new System.Windows.Forms.TextBox();
            this.label46 = new System.Windows.Forms.Label();
            this.textBox51 = new System.Windows.Forms.TextBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.toolTip3 = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(10, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(44, 20);
            this.label3.TabIndex = 0;
            this.label3.Text = "车号";
            // 
            // chehaoBox
            // 
            this.chehaoBox.Location = new System.Drawing.Point(56, 10);
            this.chehaoBox.Name = "chehaoBox";
            this.chehaoBox.Size = new System.Drawing.Size(50, 24);
            this.chehaoBox.TabIndex = 1;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(110, 10);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(120, 24);
            this.textBox3.TabIndex = 2;
            this.textBox3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox3_KeyDown);
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(234, 10);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(60, 24);
            this.textBox10.TabIndex = 3;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(302, 5);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(90, 34);
            this.button4.TabIndex = 4;
            this.button4.Text = "确定";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(398, 5);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(90, 34);
            this.button5.TabIndex = 5;
            this.button5.Text = "保存";
            this.button5.UseVisualStyleBackColor = true;
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(494, 5);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(90, 34);
            this.button6.TabIndex = 6;
            this.button6.Text = "打印";
            this.button6.UseVisualStyleBackColor = true;
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button15
            // 
            this.button15.Location = new System.Drawing.Point(590, 5);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(100, 34);
            this.button15.TabIndex = 7;
            this.button15.Text = "手动置皮";
            this.button15.UseVisualStyleBackColor = true;
            this.button15.Click += new System.EventHandler(this.button15_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(700, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 20);
            this.label2.TabIndex = 8;
            // 
            // lab_kaohao
            // 
            this.lab_kaohao.Location = new System.Drawing.Point(826, 14);
            this.lab_kaohao.Name = "lab_kaohao";
            this.lab_kaohao.Size = new System.Drawing.Size(160, 20);
            this.lab_kaohao.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 20);
            this.label4.TabIndex = 10;
            this.label4.Text = "毛重";
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label21.Location = new System.Drawing.Point(62, 54);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(150, 30);
            this.label21.TabIndex = 11;
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(220, 57);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(100, 24);
            this.textBox8.TabIndex = 12;
            // 
            // maozhongshijianl
            // 
            this.maozhongshijianl.Location = new System.Drawing.Point(330, 60);
            this.maozhongshijianl.Name = "maozhongshijianl";
            this.maozhongshijianl.Size = new System.Drawing.Size(160, 20);
            this.maozhongshijianl.TabIndex = 13;
            // 
            // maozhongsibangl
            // 
            this.maozhongsibangl.Location = new System.Drawing.Point(495, 60);
            this.maozhongsibangl.Name = "maozhongsibangl";
            this.maozhongsibangl.Size = new System.Drawing.Size(80, 20);
            this.maozhongsibangl.TabIndex = 14;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(580, 60);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(260, 20);
            this.label29.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(10, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 20);
            this.label5.TabIndex = 16;
            this.label5.Text = "皮重";
            // 
            // label22
            // 
            this.label22.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.label22.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label22.Location = new System.Drawing.Point(62, 90);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(150, 30);
            this.label22.TabIndex = 17;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(220, 93);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 24);
            this.textBox1.TabIndex = 18;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // pizhongshijianl
            // 
            this.pizhongshijianl.Location = new System.Drawing.Point(330, 96);
            this.pizhongshijianl.Name = "pizhongshijianl";
            this.pizhongshijianl.Size = new System.Drawing.Size(160, 20);
            this.pizhongshijianl.TabIndex = 19;
            // 
            // pizhongsibangl
            // 
            this.pizhongsibangl.Location = new System.Drawing.Point(495, 96);
            this.pizhongsibangl.Name = "pizhongsibangl";
            this.pizhongsibangl.Size = new System.Drawing.Size(80, 20);
            this.pizhongsibangl.TabIndex = 20;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(580, 96);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(260, 20);
            this.label31.TabIndex = 21;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(10, 132);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(50, 20);
            this.label33.TabIndex = 22;
            this.label33.Text = "净重";
            // 
            // label23
            // 
            this.label23.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label23.Location = new System.Drawing.Point(62, 126);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(150, 30);
            this.label23.TabIndex = 23;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(220, 132);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(40, 20);
            this.label36.TabIndex = 24;
            this.label36.Text = "实重";
            // 
            // label38
            // 
            this.label38.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.label38.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label38.Location = new System.Drawing.Point(262, 126);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(110, 30);
            this.label38.TabIndex = 25;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(380, 132);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(400, 20);
            this.label25.TabIndex = 26;
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(10, 168);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(50, 20);
            this.label45.TabIndex = 27;
            this.label45.Text = "流水号";
            // 
            // liushuihaol
            // 
            this.liushuihaol.Location = new System.Drawing.Point(62, 168);
            this.liushuihaol.Name = "liushuihaol";
            this.liushuihaol.Size = new System.Drawing.Size(160, 20);
            this.liushuihaol.TabIndex = 28;
            // 
            // zidingliushui
            // 
            this.zidingliushui.Location = new System.Drawing.Point(226, 168);
            this.zidingliushui.Name = "zidingliushui";
            this.zidingliushui.Size = new System.Drawing.Size(160, 20);
            this.zidingliushui.TabIndex = 29;
            // 
            // chazhangliushui
            // 
            this.chazhangliushui.Location = new System.Drawing.Point(390, 168);
            this.chazhangliushui.Name = "chazhangliushui";
            this.chazhangliushui.Size = new System.Drawing.Size(130, 20);
            this.chazhangliushui.TabIndex = 30;
            // 
            // jinxiaoneil
            // 
            this.jinxiaoneil.Location = new System.Drawing.Point(525, 168);
            this.jinxiaoneil.Name = "jinxiaoneil";
            this.jinxiaoneil.Size = new System.Drawing.Size(160, 20);
            this.jinxiaoneil.TabIndex = 31;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(690, 168);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(150, 20);
            this.label44.TabIndex = 32;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(850, 50);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(140, 140);
            this.pictureBox2.TabIndex = 33;
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabStop = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 208);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 20);
            this.label6.TabIndex = 34;
            this.label6.Text = "品名";
            // 
            // comboBox2
            // 
            this.comboBox2.Location = new System.Drawing.Point(80, 204);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(150, 24);
            this.comboBox2.TabIndex = 35;
            this.comboBox2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBox2_MouseClick_1);
            this.comboBox2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.comboBox2_KeyUp);
            this.comboBox2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox2_KeyDown);
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(232, 204);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(28, 24);
            this.button10.TabIndex = 36;
            this.button10.Text = "…";
            this.button10.UseVisualStyleBackColor = true;
            this.button10.Click += new System.EventHandler(this.button10_Click);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 242);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(68, 20);
            this.label7.TabIndex = 37;
            this.label7.Text = "单位";
            // 
            // comboBox3
            // 
            this.comboBox3.Location = new System.Drawing.Point(80, 238);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(150, 24);
            this.comboBox3.TabIndex = 38;
            this.comboBox3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBox3_MouseClick);
            this.comboBox3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox3_KeyDown);
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(232, 238);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(28, 24);
            this.button11.TabIndex = 39;
            this.button11.Text = "…";
            this.button11.UseVisualStyleBackColor = true;
            this.button11.Click += new System.EventHandler(this.button11_Click_1);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 276);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(68, 20);
            this.label9.TabIndex = 40;
            this.label9.Text = "规格";
            // 
            // comboBox4
            // 
            this.comboBox4.Location = new System.Drawing.Point(80, 272);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(150, 24);
            this.comboBox4.TabIndex = 41;
            this.comboBox4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBox4_MouseClick);
            this.comboBox4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox4_KeyDown);
            this.comboBox4.TextChanged += new System.EventHandler(this.comboBox4_TextChanged);
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(232, 272);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(28, 24);
            this.button12.TabIndex = 42;
            this.button12.Text = "…";
            this.button12.UseVisualStyleBackColor = true;
            this.button12.Click += new System.EventHandler(this.button12_Click);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(10, 310);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(68, 20);
            this.label10.TabIndex = 43;
            this.label10.Text = "备注1";
            // 
            // comboBox5
            // 
            this.comboBox5.Location = new System.Drawing.Point(80, 306);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(150, 24);
            this.comboBox5.TabIndex = 44;
            this.comboBox5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBox5_MouseClick);
            this.comboBox5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox5_KeyDown);
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(232, 306);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(28, 24);
            this.button13.TabIndex = 45;
            this.button13.Text = "…";
            this.button13.UseVisualStyleBackColor = true;
            this.button13.Click += new System.EventHandler(this.button13_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 344);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 20);
            this.label11.TabIndex = 46;
            this.label11.Text = "备注2";
            // 
            // comboBox6
            // 
            this.comboBox6.Location = new System.Drawing.Point(80, 340);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new System.Drawing.Size(150, 24);
            this.comboBox6.TabIndex = 47;
            this.comboBox6.MouseClick += new System.Windows.Forms.MouseEventHandler(this.comboBox6_MouseClick);
            this.comboBox6.KeyDown += new System.Windows.Forms.KeyEventHandler(this.comboBox6_KeyDown);
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(232, 340);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(28, 24);
            this.button14.TabIndex = 48;
            this.button14.Text = "…";
            this.button14.UseVisualStyleBackColor = true;
            this.button14.Click += new System.EventHandler(this.button14_Click);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(10, 378);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(68, 20);
            this.label18.TabIndex = 49;
            this.label18.Text = "扣重品名";
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(80, 374);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(150, 24);
            this.comboBox1.TabIndex = 50;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(270, 208);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(68, 20);
            this.label12.TabIndex = 51;
            this.label12.Text = "备注3";
            // 
            // comboBox7
            // 
            this.comboBox7.Location = new System.Drawing.Point(340, 204);
            this.comboBox7.Name = "comboBox7";
            this.comboBox7.Size = new System.Drawing.Size(150, 24);
            this.comboBox7.TabIndex = 52;
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(492, 204);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(28, 24);
            this.button16.TabIndex = 53;
            this.button16.Text = "…";
            this.button16.UseVisualStyleBackColor = true;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(270, 242);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(68, 20);
            this.label13.TabIndex = 54;
            this.label13.Text = "备注4";
            // 
            // comboBox8
            // 
            this.comboBox8.Location = new System.Drawing.Point(340, 238);
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.Size = new System.Drawing.Size(150, 24);
            this.comboBox8.TabIndex = 55;
            // 
            // button17
            // 
            this.button17.Location = new System.Drawing.Point(492, 238);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(28, 24);
            this.button17.TabIndex = 56;
            this.button17.Text = "…";
            this.button17.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(270, 276);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(68, 20);
            this.label14.TabIndex = 57;
            this.label14.Text = "备注5";
            // 
            // comboBox9
            // 
            this.comboBox9.Location = new System.Drawing.Point(340, 272);
            this.comboBox9.Name = "comboBox9";
            this.comboBox9.Size = new System.Drawing.Size(150, 24);
            this.comboBox9.TabIndex = 58;
            // 
            // button18
            // 
            this.button18.Location = new System.Drawing.Point(492, 272);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(28, 24);
            this.button18.TabIndex = 59;
            this.button18.Text = "…";
            this.button18.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(270, 310);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(68, 20);
            this.label15.TabIndex = 60;
            this.label15.Text = "类型";
            // 
            // comboBox10
            // 
            this.comboBox10.Location = new System.Drawing.Point(340, 306);
            this.comboBox10.Name = "comboBox10";
            this.comboBox10.Size = new System.Drawing.Size(150, 24);
            this.comboBox10.TabIndex = 61;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(270, 344);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(68, 20);
            this.label16.TabIndex = 62;
            this.label16.Text = "备注6";
            // 
            // comboBox11
            // 
            this.comboBox11.Location = new System.Drawing.Point(340, 340);
            this.comboBox11.Name = "comboBox11";
            this.comboBox11.Size = new System.Drawing.Size(150, 24);
            this.comboBox11.TabIndex = 63;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(270, 378);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(68, 20);
            this.label17.TabIndex = 64;
            this.label17.Text = "备注7";
            // 
            // comboBox12
            // 
            this.comboBox12.Location = new System.Drawing.Point(340, 374);
            this.comboBox12.Name = "comboBox12";
            this.comboBox12.Size = new System.Drawing.Size(150, 24);
            this.comboBox12.TabIndex = 65;
            // 
            // textBox22
            // 
            this.textBox22.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox22.ReadOnly = true;
            this.textBox22.TabStop = false;
            this.textBox22.Location = new System.Drawing.Point(540, 206);
            this.textBox22.Name = "textBox22";
            this.textBox22.Size = new System.Drawing.Size(62, 22);
            this.textBox22.TabIndex = 66;
            this.textBox22.Text = "单价";
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(606, 204);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(100, 24);
            this.textBox4.TabIndex = 67;
            this.textBox4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox4_MouseClick);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(710, 208);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(30, 20);
            this.label35.TabIndex = 68;
            this.label35.Text = "元";
            // 
            // textBox23
            // 
            this.textBox23.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox23.ReadOnly = true;
            this.textBox23.TabStop = false;
            this.textBox23.Location = new System.Drawing.Point(540, 240);
            this.textBox23.Name = "textBox23";
            this.textBox23.Size = new System.Drawing.Size(62, 22);
            this.textBox23.TabIndex = 69;
            this.textBox23.Text = "金额";
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(606, 238);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(100, 24);
            this.textBox9.TabIndex = 70;
            this.textBox9.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox9_MouseClick);
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(710, 242);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(30, 20);
            this.label43.TabIndex = 71;
            this.label43.Text = "元";
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(540, 276);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(64, 20);
            this.label19.TabIndex = 72;
            this.label19.Text = "扣重";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(606, 272);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(100, 24);
            this.textBox5.TabIndex = 73;
            this.textBox5.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox5_MouseClick);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(540, 310);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(64, 20);
            this.label20.TabIndex = 74;
            this.label20.Text = "扣重2";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(606, 306);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 24);
            this.textBox2.TabIndex = 75;
            this.textBox2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox2_MouseClick);
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            this.textBox2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox2_KeyUp);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(540, 344);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(64, 20);
            this.label24.TabIndex = 76;
            this.label24.Text = "原发";
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(606, 340);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(100, 24);
            this.textBox6.TabIndex = 77;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(540, 378);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(64, 20);
            this.label26.TabIndex = 78;
            this.label26.Text = "损耗";
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(606, 374);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(100, 24);
            this.textBox7.TabIndex = 79;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(770, 208);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(64, 20);
            this.label27.TabIndex = 80;
            this.label27.Text = "折方系数";
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(836, 204);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(100, 24);
            this.textBox11.TabIndex = 81;
            this.textBox11.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox11_MouseClick);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(770, 242);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(64, 20);
            this.label28.TabIndex = 82;
            this.label28.Text = "方量";
            // 
            // textBox12
            // 
            this.textBox12.Location = new System.Drawing.Point(836, 238);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(100, 24);
            this.textBox12.TabIndex = 83;
            this.textBox12.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox12_MouseClick);
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(770, 276);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(64, 20);
            this.label30.TabIndex = 84;
            this.label30.Text = "运费单价";
            // 
            // textBox37
            // 
            this.textBox37.Location = new System.Drawing.Point(836, 272);
            this.textBox37.Name = "textBox37";
            this.textBox37.Size = new System.Drawing.Size(100, 24);
            this.textBox37.TabIndex = 85;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(770, 310);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(64, 20);
            this.label32.TabIndex = 86;
            this.label32.Text = "运费金额";
            // 
            // textBox39
            // 
            this.textBox39.Location = new System.Drawing.Point(836, 306);
            this.textBox39.Name = "textBox39";
            this.textBox39.Size = new System.Drawing.Size(100, 24);
            this.textBox39.TabIndex = 87;
            // 
            // label34
            // 
            this.label34.Location = new System.Drawing.Point(770, 344);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(64, 20);
            this.label34.TabIndex = 88;
            this.label34.Text = "应结运费";
            // 
            // textBox48
            // 
            this.textBox48.Location = new System.Drawing.Point(836, 340);
            this.textBox48.Name = "textBox48";
            this.textBox48.Size = new System.Drawing.Size(100, 24);
            this.textBox48.TabIndex = 89;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(770, 378);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(64, 20);
            this.label37.TabIndex = 90;
            this.label37.Text = "扣运费";
            // 
            // textBox41
            // 
            this.textBox41.Location = new System.Drawing.Point(836, 374);
            this.textBox41.Name = "textBox41";
            this.textBox41.Size = new System.Drawing.Size(100, 24);
            this.textBox41.TabIndex = 91;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(770, 412);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(64, 20);
            this.label41.TabIndex = 92;
            this.label41.Text = "扣货款";
            // 
            // textBox43
            // 
            this.textBox43.Location = new System.Drawing.Point(836, 408);
            this.textBox43.Name = "textBox43";
            this.textBox43.Size = new System.Drawing.Size(100, 24);
            this.textBox43.TabIndex = 93;
            // 
            // label46
            // 
            this.label46.Location = new System.Drawing.Point(770, 446);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(64, 20);
            this.label46.TabIndex = 94;
            this.label46.Text = "其他费";
            // 
            // textBox51
            // 
            this.textBox51.Location = new System.Drawing.Point(836, 442);
            this.textBox51.Name = "textBox51";
            this.textBox51.Size = new System.Drawing.Size(100, 24);
            this.textBox51.TabIndex = 95;
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(10, 480);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(130, 24);
            this.checkBox1.TabIndex = 96;
            this.checkBox1.Text = "作为下次毛重";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(150, 480);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(130, 24);
            this.checkBox2.TabIndex = 97;
            this.checkBox2.Text = "作为下次皮重";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.MouseHover += new System.EventHandler(this.checkBox2_MouseHover);
            // 
            // checkBox3
            // 
            this.checkBox3.Location = new System.Drawing.Point(290, 480);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(80, 24);
            this.checkBox3.TabIndex = 98;
            this.checkBox3.Text = "扣价";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(380, 484);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(80, 20);
            this.label39.TabIndex = 99;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(470, 484);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(80, 20);
            this.label40.TabIndex = 100;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(560, 484);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(200, 20);
            this.label42.TabIndex = 101;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(770, 484);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(220, 20);
            this.label8.TabIndex = 102;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(125, 48);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem1.Text = "计算器";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(124, 22);
            this.toolStripMenuItem2.Text = "风格设置";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // AAzhongji
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1000, 520);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.textBox51);
            this.Controls.Add(this.label46);
            this.Controls.Add(this.textBox43);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.textBox41);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.textBox48);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.textBox39);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.textBox37);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.textBox12);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.textBox11);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.textBox7);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.textBox6);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.textBox9);
            this.Controls.Add(this.textBox23);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.textBox22);
            this.Controls.Add(this.comboBox12);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.comboBox11);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.comboBox10);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.button18);
            this.Controls.Add(this.comboBox9);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.button17);
            this.Controls.Add(this.comboBox8);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.button16);
            this.Controls.Add(this.comboBox7);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.button14);
            this.Controls.Add(this.comboBox6);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.button13);
            this.Controls.Add(this.comboBox5);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.button12);
            this.Controls.Add(this.comboBox4);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.button11);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.jinxiaoneil);
            this.Controls.Add(this.chazhangliushui);
            this.Controls.Add(this.zidingliushui);
            this.Controls.Add(this.liushuihaol);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.pizhongsibangl);
            this.Controls.Add(this.pizhongshijianl);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.maozhongsibangl);
            this.Controls.Add(this.maozhongshijianl);
            this.Controls.Add(this.textBox8);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lab_kaohao);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.button15);
            this.Controls.Add(this.button6);
            this.Controls.Add(this.button5);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.textBox10);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.chehaoBox);
            this.Controls.Add(this.label3);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Name = "AAzhongji";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "称重";
            this.Load += new System.EventHandler(this.AAzhongji_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
