namespace JALBELIO
{
    partial class Ellanor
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.chehaoBox = new System.Windows.Forms.ComboBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lab_kahao = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.maozhongshijianl = new System.Windows.Forms.Label();
            this.maozhongsibangl = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.pizhongshijianl = new System.Windows.Forms.Label();
            this.pizhongsibangl = new System.Windows.Forms.Label();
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
            this.label29 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.button10 = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.button11 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.button12 = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.button13 = new System.Windows.Forms.Button();
            this.label40 = new System.Windows.Forms.Label();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.button14 = new System.Windows.Forms.Button();
            this.label43 = new System.Windows.Forms.Label();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.button16 = new System.Windows.Forms.Button();
            this.label51 = new System.Windows.Forms.Label();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.button17 = new System.Windows.Forms.Button();
            this.label52 = new System.Windows.Forms.Label();
            this.comboBox9 = new System.Windows.Forms.ComboBox();
            this.button18 = new System.Windows.Forms.Button();
            this.comboBox11 = new System.Windows.Forms.ComboBox();
            this.comboBox12 = new System.Windows.Forms.ComboBox();
            this.comboBox10 = new System.Windows.Forms.ComboBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.label37 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.button19 = new System.Windows.Forms.Button();
            this.button20 = new System.Windows.Forms.Button();
            this.button21 = new System.Windows.Forms.Button();
            this.button22 = new System.Windows.Forms.Button();
            this.button23 = new System.Windows.Forms.Button();
            this.button24 = new System.Windows.Forms.Button();
            this.button25 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.textBox22 = new System.Windows.Forms.TextBox();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.textBox23 = new System.Windows.Forms.TextBox();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox25 = new System.Windows.Forms.TextBox();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.textBox26 = new System.Windows.Forms.TextBox();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox37 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox39 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox48 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox41 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBox43 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox46 = new System.Windows.Forms.TextBox();
            this.dgvInfo = new System.Windows.Forms.DataGridView();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.chehaoBox);
            this.panel1.Controls.Add(this.textBox3);
            this.panel1.Controls.Add(this.textBox10);
            this.panel1.Controls.Add(this.button4);
            this.panel1.Controls.Add(this.button5);
            this.panel1.Controls.Add(this.button6);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lab_kahao);
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Location = new System.Drawing.Point(6, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 54);
            this.panel1.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = "车号";
            // 
            // chehaoBox
            // 
            this.chehaoBox.Location = new System.Drawing.Point(60, 14);
            this.chehaoBox.Name = "chehaoBox";
            this.chehaoBox.Size = new System.Drawing.Size(50, 24);
            this.chehaoBox.TabIndex = 2;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(114, 14);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(130, 24);
            this.textBox3.TabIndex = 3;
            this.textBox3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox3_KeyDown);
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(250, 14);
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(60, 24);
            this.textBox10.TabIndex = 4;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(330, 8);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(100, 38);
            this.button4.TabIndex = 5;
            this.button4.Text = "确定";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(440, 8);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(100, 38);
            this.button5.TabIndex = 6;
            this.button5.Text = "保存";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(550, 8);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(100, 38);
            this.button6.TabIndex = 7;
            this.button6.Text = "打印";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(670, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 20);
            this.label2.TabIndex = 8;
            // 
            // lab_kahao
            // 
            this.lab_kahao.Location = new System.Drawing.Point(790, 18);
            this.lab_kahao.Name = "lab_kahao";
            this.lab_kahao.Size = new System.Drawing.Size(100, 20);
            this.lab_kahao.TabIndex = 9;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.label21);
            this.panel3.Controls.Add(this.textBox8);
            this.panel3.Controls.Add(this.maozhongshijianl);
            this.panel3.Controls.Add(this.maozhongsibangl);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Controls.Add(this.label22);
            this.panel3.Controls.Add(this.textBox1);
            this.panel3.Controls.Add(this.pizhongshijianl);
            this.panel3.Controls.Add(this.pizhongsibangl);
            this.panel3.Controls.Add(this.label33);
            this.panel3.Controls.Add(this.label23);
            this.panel3.Controls.Add(this.label36);
            this.panel3.Controls.Add(this.label38);
            this.panel3.Controls.Add(this.label25);
            this.panel3.Controls.Add(this.label45);
            this.panel3.Controls.Add(this.liushuihaol);
            this.panel3.Controls.Add(this.zidingliushui);
            this.panel3.Controls.Add(this.chazhangliushui);
            this.panel3.Controls.Add(this.jinxiaoneil);
            this.panel3.Controls.Add(this.label29);
            this.panel3.Controls.Add(this.label31);
            this.panel3.Controls.Add(this.label42);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.pictureBox2);
            this.panel3.Controls.Add(this.label44);
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Location = new System.Drawing.Point(6, 64);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(900, 150);
            this.panel3.TabIndex = 10;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(8, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 20);
            this.label4.TabIndex = 11;
            this.label4.Text = "毛重";
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(70, 4);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(150, 28);
            this.label21.TabIndex = 12;
            this.label21.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(226, 6);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(100, 24);
            this.textBox8.TabIndex = 13;
            this.textBox8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox8_KeyPress);
            this.textBox8.TextChanged += new System.EventHandler(this.textBox8_TextChanged);
            // 
            // maozhongshijianl
            // 
            this.maozhongshijianl.Location = new System.Drawing.Point(340, 10);
            this.maozhongshijianl.Name = "maozhongshijianl";
            this.maozhongshijianl.Size = new System.Drawing.Size(160, 20);
            this.maozhongshijianl.TabIndex = 14;
            // 
            // maozhongsibangl
            // 
            this.maozhongsibangl.Location = new System.Drawing.Point(505, 10);
            this.maozhongsibangl.Name = "maozhongsibangl";
            this.maozhongsibangl.Size = new System.Drawing.Size(80, 20);
            this.maozhongsibangl.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 40);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 20);
            this.label5.TabIndex = 16;
            this.label5.Text = "皮重";
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(70, 36);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(150, 28);
            this.label22.TabIndex = 17;
            this.label22.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.label22.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(226, 38);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 24);
            this.textBox1.TabIndex = 18;
            this.textBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox1_MouseClick);
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // pizhongshijianl
            // 
            this.pizhongshijianl.Location = new System.Drawing.Point(340, 42);
            this.pizhongshijianl.Name = "pizhongshijianl";
            this.pizhongshijianl.Size = new System.Drawing.Size(160, 20);
            this.pizhongshijianl.TabIndex = 19;
            // 
            // pizhongsibangl
            // 
            this.pizhongsibangl.Location = new System.Drawing.Point(505, 42);
            this.pizhongsibangl.Name = "pizhongsibangl";
            this.pizhongsibangl.Size = new System.Drawing.Size(80, 20);
            this.pizhongsibangl.TabIndex = 20;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(8, 72);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(60, 20);
            this.label33.TabIndex = 21;
            this.label33.Text = "净重";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(70, 68);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(150, 28);
            this.label23.TabIndex = 22;
            this.label23.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.label23.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label23.TextChanged += new System.EventHandler(this.label23_TextChanged);
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(226, 72);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(50, 20);
            this.label36.TabIndex = 23;
            this.label36.Text = "实重";
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(280, 68);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(110, 28);
            this.label38.TabIndex = 24;
            this.label38.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold);
            this.label38.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(400, 72);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(260, 20);
            this.label25.TabIndex = 25;
            // 
            // label45
            // 
            this.label45.Location = new System.Drawing.Point(8, 104);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(60, 20);
            this.label45.TabIndex = 26;
            this.label45.Text = "流水号";
            // 
            // liushuihaol
            // 
            this.liushuihaol.Location = new System.Drawing.Point(70, 104);
            this.liushuihaol.Name = "liushuihaol";
            this.liushuihaol.Size = new System.Drawing.Size(150, 20);
            this.liushuihaol.TabIndex = 27;
            // 
            // zidingliushui
            // 
            this.zidingliushui.Location = new System.Drawing.Point(226, 104);
            this.zidingliushui.Name = "zidingliushui";
            this.zidingliushui.Size = new System.Drawing.Size(150, 20);
            this.zidingliushui.TabIndex = 28;
            // 
            // chazhangliushui
            // 
            this.chazhangliushui.Location = new System.Drawing.Point(380, 104);
            this.chazhangliushui.Name = "chazhangliushui";
            this.chazhangliushui.Size = new System.Drawing.Size(130, 20);
            this.chazhangliushui.TabIndex = 29;
            // 
            // jinxiaoneil
            // 
            this.jinxiaoneil.Location = new System.Drawing.Point(515, 104);
            this.jinxiaoneil.Name = "jinxiaoneil";
            this.jinxiaoneil.Size = new System.Drawing.Size(150, 20);
            this.jinxiaoneil.TabIndex = 30;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(8, 126);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(200, 20);
            this.label29.TabIndex = 31;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(226, 126);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(200, 20);
            this.label31.TabIndex = 32;
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(430, 126);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(150, 20);
            this.label42.TabIndex = 33;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(600, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 20);
            this.label8.TabIndex = 34;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Location = new System.Drawing.Point(730, 6);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(160, 120);
            this.pictureBox2.TabIndex = 35;
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            // 
            // label44
            // 
            this.label44.Location = new System.Drawing.Point(600, 126);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(120, 20);
            this.label44.TabIndex = 36;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 226);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 20);
            this.label6.TabIndex = 37;
            this.label6.Text = "品名";
            // 
            // comboBox2
            // 
            this.comboBox2.Location = new System.Drawing.Point(72, 222);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(150, 24);
            this.comboBox2.TabIndex = 38;
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(226, 222);
            this.button10.Name = "button10";
            this.button10.Size = new System.Drawing.Size(30, 24);
            this.button10.TabIndex = 39;
            this.button10.Text = "…";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(10, 256);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 20);
            this.label7.TabIndex = 40;
            this.label7.Text = "单位";
            // 
            // comboBox3
            // 
            this.comboBox3.Location = new System.Drawing.Point(72, 252);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.Size = new System.Drawing.Size(150, 24);
            this.comboBox3.TabIndex = 41;
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(226, 252);
            this.button11.Name = "button11";
            this.button11.Size = new System.Drawing.Size(30, 24);
            this.button11.TabIndex = 42;
            this.button11.Text = "…";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(10, 286);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(60, 20);
            this.label9.TabIndex = 43;
            this.label9.Text = "规格";
            // 
            // comboBox4
            // 
            this.comboBox4.Location = new System.Drawing.Point(72, 282);
            this.comboBox4.Name = "comboBox4";
            this.comboBox4.Size = new System.Drawing.Size(150, 24);
            this.comboBox4.TabIndex = 44;
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(226, 282);
            this.button12.Name = "button12";
            this.button12.Size = new System.Drawing.Size(30, 24);
            this.button12.TabIndex = 45;
            this.button12.Text = "…";
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(10, 316);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(60, 20);
            this.label35.TabIndex = 46;
            this.label35.Text = "备注1";
            // 
            // comboBox5
            // 
            this.comboBox5.Location = new System.Drawing.Point(72, 312);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.Size = new System.Drawing.Size(150, 24);
            this.comboBox5.TabIndex = 47;
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(226, 312);
            this.button13.Name = "button13";
            this.button13.Size = new System.Drawing.Size(30, 24);
            this.button13.TabIndex = 48;
            this.button13.Text = "…";
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(10, 346);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(60, 20);
            this.label40.TabIndex = 49;
            this.label40.Text = "备注2";
            // 
            // comboBox6
            // 
            this.comboBox6.Location = new System.Drawing.Point(72, 342);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.Size = new System.Drawing.Size(150, 24);
            this.comboBox6.TabIndex = 50;
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(226, 342);
            this.button14.Name = "button14";
            this.button14.Size = new System.Drawing.Size(30, 24);
            this.button14.TabIndex = 51;
            this.button14.Text = "…";
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(10, 376);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(60, 20);
            this.label43.TabIndex = 52;
            this.label43.Text = "备注3";
            // 
            // comboBox7
            // 
            this.comboBox7.Location = new System.Drawing.Point(72, 372);
            this.comboBox7.Name = "comboBox7";
            this.comboBox7.Size = new System.Drawing.Size(150, 24);
            this.comboBox7.TabIndex = 53;
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(226, 372);
            this.button16.Name = "button16";
            this.button16.Size = new System.Drawing.Size(30, 24);
            this.button16.TabIndex = 54;
            this.button16.Text = "…";
            this.button16.Click += new System.EventHandler(this.button16_Click);
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(270, 226);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(60, 20);
            this.label51.TabIndex = 55;
            this.label51.Text = "备注4";
            // 
            // comboBox8
            // 
            this.comboBox8.Location = new System.Drawing.Point(332, 222);
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.Size = new System.Drawing.Size(150, 24);
            this.comboBox8.TabIndex = 56;
            // 
            // button17
            // 
            this.button17.Location = new System.Drawing.Point(486, 222);
            this.button17.Name = "button17";
            this.button17.Size = new System.Drawing.Size(30, 24);
            this.button17.TabIndex = 57;
            this.button17.Text = "…";
            this.button17.Click += new System.EventHandler(this.button17_Click);
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(270, 256);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(60, 20);
            this.label52.TabIndex = 58;
            this.label52.Text = "备注5";
            // 
            // comboBox9
            // 
            this.comboBox9.Location = new System.Drawing.Point(332, 252);
            this.comboBox9.Name = "comboBox9";
            this.comboBox9.Size = new System.Drawing.Size(150, 24);
            this.comboBox9.TabIndex = 59;
            // 
            // button18
            // 
            this.button18.Location = new System.Drawing.Point(486, 252);
            this.button18.Name = "button18";
            this.button18.Size = new System.Drawing.Size(30, 24);
            this.button18.TabIndex = 60;
            this.button18.Text = "…";
            this.button18.Click += new System.EventHandler(this.button18_Click);
            // 
            // comboBox11
            // 
            this.comboBox11.Location = new System.Drawing.Point(332, 282);
            this.comboBox11.Name = "comboBox11";
            this.comboBox11.Size = new System.Drawing.Size(150, 24);
            this.comboBox11.TabIndex = 61;
            // 
            // comboBox12
            // 
            this.comboBox12.Location = new System.Drawing.Point(332, 312);
            this.comboBox12.Name = "comboBox12";
            this.comboBox12.Size = new System.Drawing.Size(150, 24);
            this.comboBox12.TabIndex = 62;
            // 
            // comboBox10
            // 
            this.comboBox10.Location = new System.Drawing.Point(332, 342);
            this.comboBox10.Name = "comboBox10";
            this.comboBox10.Size = new System.Drawing.Size(150, 24);
            this.comboBox10.TabIndex = 63;
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(332, 372);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(150, 24);
            this.comboBox1.TabIndex = 64;
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(530, 222);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(120, 24);
            this.checkBox1.TabIndex = 65;
            this.checkBox1.Text = "作为下次毛重";
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(530, 252);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(120, 24);
            this.checkBox2.TabIndex = 66;
            this.checkBox2.Text = "作为下次皮重";
            // 
            // checkBox3
            // 
            this.checkBox3.Location = new System.Drawing.Point(530, 282);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(120, 24);
            this.checkBox3.TabIndex = 67;
            this.checkBox3.Text = "扣价";
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(530, 316);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(150, 20);
            this.label37.TabIndex = 68;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(530, 346);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(150, 20);
            this.label39.TabIndex = 69;
            // 
            // button19
            // 
            this.button19.Location = new System.Drawing.Point(690, 222);
            this.button19.Name = "button19";
            this.button19.Size = new System.Drawing.Size(100, 28);
            this.button19.TabIndex = 70;
            this.button19.Text = "按钮19";
            // 
            // button20
            // 
            this.button20.Location = new System.Drawing.Point(795, 222);
            this.button20.Name = "button20";
            this.button20.Size = new System.Drawing.Size(100, 28);
            this.button20.TabIndex = 71;
            this.button20.Text = "按钮20";
            // 
            // button21
            // 
            this.button21.Location = new System.Drawing.Point(690, 254);
            this.button21.Name = "button21";
            this.button21.Size = new System.Drawing.Size(100, 28);
            this.button21.TabIndex = 72;
            this.button21.Text = "按钮21";
            // 
            // button22
            // 
            this.button22.Location = new System.Drawing.Point(795, 254);
            this.button22.Name = "button22";
            this.button22.Size = new System.Drawing.Size(100, 28);
            this.button22.TabIndex = 73;
            this.button22.Text = "按钮22";
            // 
            // button23
            // 
            this.button23.Location = new System.Drawing.Point(690, 286);
            this.button23.Name = "button23";
            this.button23.Size = new System.Drawing.Size(100, 28);
            this.button23.TabIndex = 74;
            this.button23.Text = "按钮23";
            // 
            // button24
            // 
            this.button24.Location = new System.Drawing.Point(795, 286);
            this.button24.Name = "button24";
            this.button24.Size = new System.Drawing.Size(100, 28);
            this.button24.TabIndex = 75;
            this.button24.Text = "按钮24";
            // 
            // button25
            // 
            this.button25.Location = new System.Drawing.Point(690, 318);
            this.button25.Name = "button25";
            this.button25.Size = new System.Drawing.Size(100, 28);
            this.button25.TabIndex = 76;
            this.button25.Text = "按钮25";
            // 
            // button15
            // 
            this.button15.Location = new System.Drawing.Point(795, 318);
            this.button15.Name = "button15";
            this.button15.Size = new System.Drawing.Size(100, 28);
            this.button15.TabIndex = 77;
            this.button15.Text = "按钮15";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.textBox22);
            this.panel2.Controls.Add(this.textBox4);
            this.panel2.Controls.Add(this.textBox23);
            this.panel2.Controls.Add(this.textBox9);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.textBox5);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.textBox2);
            this.panel2.Controls.Add(this.textBox25);
            this.panel2.Controls.Add(this.textBox6);
            this.panel2.Controls.Add(this.textBox26);
            this.panel2.Controls.Add(this.textBox7);
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(6, 410);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(900, 66);
            this.panel2.TabIndex = 78;
            // 
            // textBox22
            // 
            this.textBox22.Location = new System.Drawing.Point(8, 6);
            this.textBox22.Name = "textBox22";
            this.textBox22.Size = new System.Drawing.Size(70, 24);
            this.textBox22.TabIndex = 79;
            this.textBox22.Text = "单价";
            this.textBox22.ReadOnly = true;
            this.textBox22.TabStop = false;
            this.textBox22.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(82, 6);
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(110, 24);
            this.textBox4.TabIndex = 80;
            // 
            // textBox23
            // 
            this.textBox23.Location = new System.Drawing.Point(298, 6);
            this.textBox23.Name = "textBox23";
            this.textBox23.Size = new System.Drawing.Size(70, 24);
            this.textBox23.TabIndex = 81;
            this.textBox23.Text = "金额";
            this.textBox23.ReadOnly = true;
            this.textBox23.TabStop = false;
            this.textBox23.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(372, 6);
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(110, 24);
            this.textBox9.TabIndex = 82;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(588, 10);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(70, 20);
            this.label12.TabIndex = 83;
            this.label12.Text = "扣重";
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(662, 6);
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(110, 24);
            this.textBox5.TabIndex = 84;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 40);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 20);
            this.label13.TabIndex = 85;
            this.label13.Text = "扣重2";
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(82, 36);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(110, 24);
            this.textBox2.TabIndex = 86;
            // 
            // textBox25
            // 
            this.textBox25.Location = new System.Drawing.Point(298, 36);
            this.textBox25.Name = "textBox25";
            this.textBox25.Size = new System.Drawing.Size(70, 24);
            this.textBox25.TabIndex = 87;
            this.textBox25.Text = "原发";
            this.textBox25.ReadOnly = true;
            this.textBox25.TabStop = false;
            this.textBox25.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(372, 36);
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(110, 24);
            this.textBox6.TabIndex = 88;
            this.textBox6.TextChanged += new System.EventHandler(this.textBox6_TextChanged);
            this.textBox6.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox6_MouseClick);
            // 
            // textBox26
            // 
            this.textBox26.Location = new System.Drawing.Point(588, 36);
            this.textBox26.Name = "textBox26";
            this.textBox26.Size = new System.Drawing.Size(70, 24);
            this.textBox26.TabIndex = 89;
            this.textBox26.Text = "损耗";
            this.textBox26.ReadOnly = true;
            this.textBox26.TabStop = false;
            this.textBox26.BorderStyle = System.Windows.Forms.BorderStyle.None;
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(662, 36);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(110, 24);
            this.textBox7.TabIndex = 90;
            this.textBox7.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBox7_MouseClick);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label14);
            this.panel5.Controls.Add(this.textBox11);
            this.panel5.Controls.Add(this.label15);
            this.panel5.Controls.Add(this.textBox12);
            this.panel5.Controls.Add(this.label16);
            this.panel5.Controls.Add(this.textBox37);
            this.panel5.Controls.Add(this.label17);
            this.panel5.Controls.Add(this.textBox39);
            this.panel5.Controls.Add(this.label18);
            this.panel5.Controls.Add(this.textBox48);
            this.panel5.Controls.Add(this.label19);
            this.panel5.Controls.Add(this.textBox41);
            this.panel5.Controls.Add(this.label20);
            this.panel5.Controls.Add(this.textBox43);
            this.panel5.Controls.Add(this.label24);
            this.panel5.Controls.Add(this.textBox46);
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Location = new System.Drawing.Point(6, 480);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(900, 66);
            this.panel5.TabIndex = 91;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 10);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 20);
            this.label14.TabIndex = 92;
            this.label14.Text = "折方系数";
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(82, 6);
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(120, 24);
            this.textBox11.TabIndex = 93;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(228, 10);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(70, 20);
            this.label15.TabIndex = 94;
            this.label15.Text = "方量";
            // 
            // textBox12
            // 
            this.textBox12.Location = new System.Drawing.Point(302, 6);
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(120, 24);
            this.textBox12.TabIndex = 95;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(448, 10);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(70, 20);
            this.label16.TabIndex = 96;
            this.label16.Text = "运费单价";
            // 
            // textBox37
            // 
            this.textBox37.Location = new System.Drawing.Point(522, 6);
            this.textBox37.Name = "textBox37";
            this.textBox37.Size = new System.Drawing.Size(120, 24);
            this.textBox37.TabIndex = 97;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(668, 10);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(70, 20);
            this.label17.TabIndex = 98;
            this.label17.Text = "运费金额";
            // 
            // textBox39
            // 
            this.textBox39.Location = new System.Drawing.Point(742, 6);
            this.textBox39.Name = "textBox39";
            this.textBox39.Size = new System.Drawing.Size(120, 24);
            this.textBox39.TabIndex = 99;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(8, 40);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(70, 20);
            this.label18.TabIndex = 100;
            this.label18.Text = "应结运费";
            // 
            // textBox48
            // 
            this.textBox48.Location = new System.Drawing.Point(82, 36);
            this.textBox48.Name = "textBox48";
            this.textBox48.Size = new System.Drawing.Size(120, 24);
            this.textBox48.TabIndex = 101;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(228, 40);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(70, 20);
            this.label19.TabIndex = 102;
            this.label19.Text = "扣运费";
            // 
            // textBox41
            // 
            this.textBox41.Location = new System.Drawing.Point(302, 36);
            this.textBox41.Name = "textBox41";
            this.textBox41.Size = new System.Drawing.Size(120, 24);
            this.textBox41.TabIndex = 103;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(448, 40);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(70, 20);
            this.label20.TabIndex = 104;
            this.label20.Text = "扣货款";
            // 
            // textBox43
            // 
            this.textBox43.Location = new System.Drawing.Point(522, 36);
            this.textBox43.Name = "textBox43";
            this.textBox43.Size = new System.Drawing.Size(120, 24);
            this.textBox43.TabIndex = 105;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(668, 40);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(70, 20);
            this.label24.TabIndex = 106;
            this.label24.Text = "其他费";
            // 
            // textBox46
            // 
            this.textBox46.Location = new System.Drawing.Point(742, 36);
            this.textBox46.Name = "textBox46";
            this.textBox46.Size = new System.Drawing.Size(120, 24);
            this.textBox46.TabIndex = 107;
            // 
            // dgvInfo
            // 
            this.dgvInfo.Location = new System.Drawing.Point(6, 550);
            this.dgvInfo.Name = "dgvInfo";
            this.dgvInfo.Size = new System.Drawing.Size(900, 110);
            this.dgvInfo.TabIndex = 108;
            this.dgvInfo.ReadOnly = true;
            this.dgvInfo.AllowUserToAddRows = false;
            this.dgvInfo.Visible = false;
            // 
            // Ellanor
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(912, 666);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.button10);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.comboBox3);
            this.Controls.Add(this.button11);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.comboBox4);
            this.Controls.Add(this.button12);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.comboBox5);
            this.Controls.Add(this.button13);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.comboBox6);
            this.Controls.Add(this.button14);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.comboBox7);
            this.Controls.Add(this.button16);
            this.Controls.Add(this.label51);
            this.Controls.Add(this.comboBox8);
            this.Controls.Add(this.button17);
            this.Controls.Add(this.label52);
            this.Controls.Add(this.comboBox9);
            this.Controls.Add(this.button18);
            this.Controls.Add(this.comboBox11);
            this.Controls.Add(this.comboBox12);
            this.Controls.Add(this.comboBox10);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.button19);
            this.Controls.Add(this.button20);
            this.Controls.Add(this.button21);
            this.Controls.Add(this.button22);
            this.Controls.Add(this.button23);
            this.Controls.Add(this.button24);
            this.Controls.Add(this.button25);
            this.Controls.Add(this.button15);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.dgvInfo);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.Name = "Ellanor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "称重";
            this.Load += new System.EventHandler(this.Ellanor_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvInfo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox chehaoBox;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lab_kahao;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label maozhongshijianl;
        private System.Windows.Forms.Label maozhongsibangl;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label pizhongshijianl;
        private System.Windows.Forms.Label pizhongsibangl;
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
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.ComboBox comboBox9;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.ComboBox comboBox11;
        private System.Windows.Forms.ComboBox comboBox12;
        private System.Windows.Forms.ComboBox comboBox10;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.Button button22;
        private System.Windows.Forms.Button button23;
        private System.Windows.Forms.Button button24;
        private System.Windows.Forms.Button button25;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox textBox22;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.TextBox textBox23;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox25;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.TextBox textBox26;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox37;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox39;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox48;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBox41;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBox43;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBox46;
        private System.Windows.Forms.DataGridView dgvInfo;
    }
}
