namespace JALBELIO
{
    partial class Duiwaishoufei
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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBox21 = new System.Windows.Forms.CheckBox();
            this.checkBox18 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.checkBox13 = new System.Windows.Forms.CheckBox();
            this.checkBox16 = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton9 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox17 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox21 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButton12 = new System.Windows.Forms.RadioButton();
            this.radioButton10 = new System.Windows.Forms.RadioButton();
            this.radioButton11 = new System.Windows.Forms.RadioButton();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox27 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox25 = new System.Windows.Forms.TextBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.radioButton6 = new System.Windows.Forms.RadioButton();
            this.radioButton7 = new System.Windows.Forms.RadioButton();
            this.radioButton8 = new System.Windows.Forms.RadioButton();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox69 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox67 = new System.Windows.Forms.TextBox();
            this.textBox66 = new System.Windows.Forms.TextBox();
            this.textBox68 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox64 = new System.Windows.Forms.TextBox();
            this.textBox63 = new System.Windows.Forms.TextBox();
            this.label105 = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.textBox65 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox61 = new System.Windows.Forms.TextBox();
            this.textBox60 = new System.Windows.Forms.TextBox();
            this.textBox62 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox58 = new System.Windows.Forms.TextBox();
            this.textBox57 = new System.Windows.Forms.TextBox();
            this.textBox59 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.textBox15 = new System.Windows.Forms.TextBox();
            this.textBox20 = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(892, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Text = "保存";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Text = "关闭";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.checkBox21,
            this.checkBox18,
            this.checkBox2,
            this.checkBox14,
            this.checkBox13,
            this.checkBox16});
            this.groupBox1.Location = new System.Drawing.Point(12, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(420, 120);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.Text = "收费模式";
            // 
            // checkBox21
            // 
            this.checkBox21.Location = new System.Drawing.Point(12, 22);
            this.checkBox21.Name = "checkBox21";
            this.checkBox21.Size = new System.Drawing.Size(390, 20);
            this.checkBox21.TabIndex = 1;
            this.checkBox21.Text = "模式1：启用单价金额收费";
            // 
            // checkBox18
            // 
            this.checkBox18.Location = new System.Drawing.Point(12, 44);
            this.checkBox18.Name = "checkBox18";
            this.checkBox18.Size = new System.Drawing.Size(390, 20);
            this.checkBox18.TabIndex = 2;
            this.checkBox18.Text = "模式2：启用对外营业代磅分段收费";
            // 
            // checkBox2
            // 
            this.checkBox2.Location = new System.Drawing.Point(12, 66);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(390, 20);
            this.checkBox2.TabIndex = 3;
            this.checkBox2.Text = "启用两套收费模式";
            // 
            // checkBox14
            // 
            this.checkBox14.Location = new System.Drawing.Point(12, 90);
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.Size = new System.Drawing.Size(120, 20);
            this.checkBox14.TabIndex = 4;
            this.checkBox14.Text = "发件保存";
            // 
            // checkBox13
            // 
            this.checkBox13.Location = new System.Drawing.Point(140, 90);
            this.checkBox13.Name = "checkBox13";
            this.checkBox13.Size = new System.Drawing.Size(120, 20);
            this.checkBox13.TabIndex = 5;
            this.checkBox13.Text = "启用料单";
            // 
            // checkBox16
            // 
            this.checkBox16.Location = new System.Drawing.Point(268, 90);
            this.checkBox16.Name = "checkBox16";
            this.checkBox16.Size = new System.Drawing.Size(140, 20);
            this.checkBox16.TabIndex = 6;
            this.checkBox16.Text = "启用料单(二)";
            this.checkBox16.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.radioButton4,
            this.radioButton5,
            this.radioButton9,
            this.radioButton3,
            this.checkBox9,
            this.checkBox10,
            this.checkBox5,
            this.checkBox17,
            this.checkBox6,
            this.label32,
            this.label1,
            this.textBox21,
            this.label2,
            this.panel1,
            this.label3,
            this.comboBox1,
            this.label4,
            this.panel2});
            this.groupBox2.Location = new System.Drawing.Point(12, 158);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(420, 230);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.Text = "模式1：单价金额";
            // 
            // radioButton4
            // 
            this.radioButton4.Location = new System.Drawing.Point(12, 22);
            this.radioButton4.Name = "radioButton4";
            this.radioButton4.Size = new System.Drawing.Size(190, 20);
            this.radioButton4.TabIndex = 1;
            this.radioButton4.Text = "直接单价";
            // 
            // radioButton5
            // 
            this.radioButton5.Location = new System.Drawing.Point(12, 44);
            this.radioButton5.Name = "radioButton5";
            this.radioButton5.Size = new System.Drawing.Size(190, 20);
            this.radioButton5.TabIndex = 2;
            this.radioButton5.Text = "品名关联单价";
            // 
            // radioButton9
            // 
            this.radioButton9.Location = new System.Drawing.Point(12, 66);
            this.radioButton9.Name = "radioButton9";
            this.radioButton9.Size = new System.Drawing.Size(190, 20);
            this.radioButton9.TabIndex = 3;
            this.radioButton9.Text = "规格关联单价";
            // 
            // radioButton3
            // 
            this.radioButton3.Location = new System.Drawing.Point(12, 88);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(190, 20);
            this.radioButton3.TabIndex = 4;
            this.radioButton3.Text = "方量单价";
            // 
            // checkBox9
            // 
            this.checkBox9.Location = new System.Drawing.Point(210, 22);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(200, 20);
            this.checkBox9.TabIndex = 5;
            this.checkBox9.Text = "一个品名对应多个单价";
            // 
            // checkBox10
            // 
            this.checkBox10.Location = new System.Drawing.Point(210, 44);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(200, 20);
            this.checkBox10.TabIndex = 6;
            this.checkBox10.Text = "一个规格对应多个单价";
            // 
            // checkBox5
            // 
            this.checkBox5.Location = new System.Drawing.Point(210, 66);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(200, 20);
            this.checkBox5.TabIndex = 7;
            this.checkBox5.Text = "实时单价";
            // 
            // checkBox17
            // 
            this.checkBox17.Location = new System.Drawing.Point(210, 88);
            this.checkBox17.Name = "checkBox17";
            this.checkBox17.Size = new System.Drawing.Size(200, 20);
            this.checkBox17.TabIndex = 8;
            this.checkBox17.Text = "客户关联单价";
            // 
            // checkBox6
            // 
            this.checkBox6.Location = new System.Drawing.Point(12, 116);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(190, 20);
            this.checkBox6.TabIndex = 9;
            this.checkBox6.Text = "车型固定金额";
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(210, 118);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(200, 18);
            this.label32.TabIndex = 10;
            this.label32.Text = "(车型选择后金额固定)";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 146);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 18);
            this.label1.TabIndex = 11;
            this.label1.Text = "默认单价";
            // 
            // textBox21
            // 
            this.textBox21.Location = new System.Drawing.Point(96, 143);
            this.textBox21.Name = "textBox21";
            this.textBox21.Size = new System.Drawing.Size(80, 21);
            this.textBox21.TabIndex = 12;
            this.textBox21.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox19_KeyPress);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 176);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 18);
            this.label2.TabIndex = 13;
            this.label2.Text = "计价单位";
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(0, 2);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(50, 20);
            this.radioButton1.TabIndex = 1;
            this.radioButton1.Text = "kg";
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(56, 2);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(50, 20);
            this.radioButton2.TabIndex = 2;
            this.radioButton2.Text = "吨";
            // 
            // panel1
            // 
            this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.radioButton1,
            this.radioButton2});
            this.panel1.Location = new System.Drawing.Point(96, 172);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(120, 24);
            this.panel1.TabIndex = 14;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(226, 176);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(90, 18);
            this.label3.TabIndex = 15;
            this.label3.Text = "金额小数位";
            // 
            // comboBox1
            // 
            this.comboBox1.Location = new System.Drawing.Point(320, 172);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(60, 20);
            this.comboBox1.TabIndex = 16;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 204);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 18);
            this.label4.TabIndex = 17;
            this.label4.Text = "收费方式";
            // 
            // panel2
            // 
            this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.radioButton12,
            this.radioButton10,
            this.radioButton11});
            this.panel2.Location = new System.Drawing.Point(96, 200);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(310, 24);
            this.panel2.TabIndex = 18;
            // 
            // radioButton12
            // 
            this.radioButton12.Location = new System.Drawing.Point(0, 2);
            this.radioButton12.Name = "radioButton12";
            this.radioButton12.Size = new System.Drawing.Size(90, 20);
            this.radioButton12.TabIndex = 1;
            this.radioButton12.Text = "方式一";
            // 
            // radioButton10
            // 
            this.radioButton10.Location = new System.Drawing.Point(96, 2);
            this.radioButton10.Name = "radioButton10";
            this.radioButton10.Size = new System.Drawing.Size(90, 20);
            this.radioButton10.TabIndex = 2;
            this.radioButton10.Text = "方式二";
            // 
            // radioButton11
            // 
            this.radioButton11.Location = new System.Drawing.Point(192, 2);
            this.radioButton11.Name = "radioButton11";
            this.radioButton11.Size = new System.Drawing.Size(90, 20);
            this.radioButton11.TabIndex = 3;
            this.radioButton11.Text = "方式三";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.checkBox15,
            this.checkBox12,
            this.label5,
            this.textBox27,
            this.label6,
            this.textBox25,
            this.checkBox4,
            this.checkBox3,
            this.checkBox7,
            this.checkBox8,
            this.checkBox1});
            this.groupBox5.Location = new System.Drawing.Point(12, 394);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(420, 140);
            this.groupBox5.TabIndex = 3;
            this.groupBox5.Text = "扣款与取整";
            // 
            // checkBox15
            // 
            this.checkBox15.Location = new System.Drawing.Point(12, 22);
            this.checkBox15.Name = "checkBox15";
            this.checkBox15.Size = new System.Drawing.Size(180, 20);
            this.checkBox15.TabIndex = 1;
            this.checkBox15.Text = "启用扣货款";
            // 
            // checkBox12
            // 
            this.checkBox12.Location = new System.Drawing.Point(210, 22);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Size = new System.Drawing.Size(190, 20);
            this.checkBox12.TabIndex = 2;
            this.checkBox12.Text = "启用扣货款(方式二)";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 50);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 18);
            this.label5.TabIndex = 3;
            this.label5.Text = "扣款名称";
            // 
            // textBox27
            // 
            this.textBox27.Location = new System.Drawing.Point(96, 47);
            this.textBox27.Name = "textBox27";
            this.textBox27.Size = new System.Drawing.Size(100, 21);
            this.textBox27.TabIndex = 4;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(210, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(80, 18);
            this.label6.TabIndex = 5;
            this.label6.Text = "扣款数";
            // 
            // textBox25
            // 
            this.textBox25.Location = new System.Drawing.Point(294, 47);
            this.textBox25.Name = "textBox25";
            this.textBox25.Size = new System.Drawing.Size(80, 21);
            this.textBox25.TabIndex = 6;
            this.textBox25.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox19_KeyPress);
            // 
            // checkBox4
            // 
            this.checkBox4.Location = new System.Drawing.Point(12, 78);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(90, 20);
            this.checkBox4.TabIndex = 7;
            this.checkBox4.Text = "取整一";
            // 
            // checkBox3
            // 
            this.checkBox3.Location = new System.Drawing.Point(110, 78);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(90, 20);
            this.checkBox3.TabIndex = 8;
            this.checkBox3.Text = "取整二";
            // 
            // checkBox7
            // 
            this.checkBox7.Location = new System.Drawing.Point(208, 78);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(90, 20);
            this.checkBox7.TabIndex = 9;
            this.checkBox7.Text = "取整三";
            // 
            // checkBox8
            // 
            this.checkBox8.Location = new System.Drawing.Point(306, 78);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(90, 20);
            this.checkBox8.TabIndex = 10;
            this.checkBox8.Text = "取整四";
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(12, 104);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(200, 20);
            this.checkBox1.TabIndex = 11;
            this.checkBox1.Text = "金额四舍五入";
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.radioButton6,
            this.radioButton7,
            this.radioButton8,
            this.checkBox11,
            this.label7,
            this.textBox69,
            this.label8,
            this.label9,
            this.label10,
            this.label11,
            this.textBox67,
            this.textBox66,
            this.textBox68,
            this.label12,
            this.textBox64,
            this.textBox63,
            this.label105,
            this.label103,
            this.textBox65,
            this.label13,
            this.textBox61,
            this.textBox60,
            this.textBox62,
            this.label14,
            this.textBox58,
            this.textBox57,
            this.textBox59,
            this.label15,
            this.textBox7,
            this.textBox1,
            this.textBox8,
            this.label16,
            this.textBox19,
            this.textBox15,
            this.textBox20,
            this.label58});
            this.groupBox6.Location = new System.Drawing.Point(440, 32);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(440, 502);
            this.groupBox6.TabIndex = 4;
            this.groupBox6.Text = "模式2：代磅分段收费";
            // 
            // radioButton6
            // 
            this.radioButton6.Location = new System.Drawing.Point(12, 22);
            this.radioButton6.Name = "radioButton6";
            this.radioButton6.Size = new System.Drawing.Size(100, 20);
            this.radioButton6.TabIndex = 1;
            this.radioButton6.Text = "按净重";
            // 
            // radioButton7
            // 
            this.radioButton7.Location = new System.Drawing.Point(120, 22);
            this.radioButton7.Name = "radioButton7";
            this.radioButton7.Size = new System.Drawing.Size(100, 20);
            this.radioButton7.TabIndex = 2;
            this.radioButton7.Text = "按总重";
            // 
            // radioButton8
            // 
            this.radioButton8.Location = new System.Drawing.Point(228, 22);
            this.radioButton8.Name = "radioButton8";
            this.radioButton8.Size = new System.Drawing.Size(100, 20);
            this.radioButton8.TabIndex = 3;
            this.radioButton8.Text = "按毛重";
            this.radioButton8.Checked = true;
            // 
            // checkBox11
            // 
            this.checkBox11.Location = new System.Drawing.Point(12, 48);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(300, 20);
            this.checkBox11.TabIndex = 4;
            this.checkBox11.Text = "车型关联车型单价";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 78);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 18);
            this.label7.TabIndex = 5;
            this.label7.Text = "超出后比例(元/吨)";
            // 
            // textBox69
            // 
            this.textBox69.Location = new System.Drawing.Point(140, 75);
            this.textBox69.Name = "textBox69";
            this.textBox69.Size = new System.Drawing.Size(80, 21);
            this.textBox69.TabIndex = 6;
            this.textBox69.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox19_KeyPress);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(60, 108);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 18);
            this.label8.TabIndex = 7;
            this.label8.Text = "重量从";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(170, 108);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(100, 18);
            this.label9.TabIndex = 8;
            this.label9.Text = "重量到";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(280, 108);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 18);
            this.label10.TabIndex = 9;
            this.label10.Text = "金额(元)";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(12, 135);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(46, 18);
            this.label11.TabIndex = 10;
            this.label11.Text = "分段一";
            // 
            // textBox67
            // 
            this.textBox67.Location = new System.Drawing.Point(60, 132);
            this.textBox67.Name = "textBox67";
            this.textBox67.Size = new System.Drawing.Size(100, 21);
            this.textBox67.TabIndex = 11;
            this.textBox67.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox19_KeyPress);
            // 
            // textBox66
            // 
            this.textBox66.Location = new System.Drawing.Point(170, 132);
            this.textBox66.Name = "textBox66";
            this.textBox66.Size = new System.Drawing.Size(100, 21);
            this.textBox66.TabIndex = 12;
            this.textBox66.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox19_KeyPress);
            // 
            // textBox68
            // 
            this.textBox68.Location = new System.Drawing.Point(280, 132);
            this.textBox68.Name = "textBox68";
            this.textBox68.Size = new System.Drawing.Size(100, 21);
            this.textBox68.TabIndex = 13;
            this.textBox68.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox19_KeyPress);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(12, 167);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(46, 18);
            this.label12.TabIndex = 14;
            this.label12.Text = "分段二";
            // 
            // textBox64
            // 
            this.textBox64.Location = new System.Drawing.Point(60, 164);
            this.textBox64.Name = "textBox64";
            this.textBox64.Size = new System.Drawing.Size(100, 21);
            this.textBox64.TabIndex = 15;
            this.textBox64.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox19_KeyPress);
            // 
            // textBox63
            // 
            this.textBox63.Location = new System.Drawing.Point(170, 164);
            this.textBox63.Name = "textBox63";
            this.textBox63.Size = new System.Drawing.Size(100, 21);
            this.textBox63.TabIndex = 16;
            this.textBox63.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox19_KeyPress);
            // 
            // label105
            // 
            this.label105.Location = new System.Drawing.Point(392, 167);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(40, 18);
            this.label105.TabIndex = 17;
            this.label105.Text = "元";
            // 
            // label103
            // 
            this.label103.Location = new System.Drawing.Point(280, 150);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(100, 12);
            this.label103.TabIndex = 18;
            this.label103.Text = "";
            // 
            // textBox65
            // 
            this.textBox65.Location = new System.Drawing.Point(280, 164);
            this.textBox65.Name = "textBox65";
            this.textBox65.Size = new System.Drawing.Size(100, 21);
            this.textBox65.TabIndex = 19;
            this.textBox65.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox19_KeyPress);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(12, 199);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(46, 18);
            this.label13.TabIndex = 20;
            this.label13.Text = "分段三";
            // 
            // textBox61
            // 
            this.textBox61.Location = new System.Drawing.Point(60, 196);
            this.textBox61.Name = "textBox61";
            this.textBox61.Size = new System.Drawing.Size(100, 21);
            this.textBox61.TabIndex = 21;
            this.textBox61.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox19_KeyPress);
            // 
            // textBox60
            // 
            this.textBox60.Location = new System.Drawing.Point(170, 196);
            this.textBox60.Name = "textBox60";
            this.textBox60.Size = new System.Drawing.Size(100, 21);
            this.textBox60.TabIndex = 22;
            this.textBox60.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox19_KeyPress);
            // 
            // textBox62
            // 
            this.textBox62.Location = new System.Drawing.Point(280, 196);
            this.textBox62.Name = "textBox62";
            this.textBox62.Size = new System.Drawing.Size(100, 21);
            this.textBox62.TabIndex = 23;
            this.textBox62.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox19_KeyPress);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(12, 231);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(46, 18);
            this.label14.TabIndex = 24;
            this.label14.Text = "分段四";
            // 
            // textBox58
            // 
            this.textBox58.Location = new System.Drawing.Point(60, 228);
            this.textBox58.Name = "textBox58";
            this.textBox58.Size = new System.Drawing.Size(100, 21);
            this.textBox58.TabIndex = 25;
            this.textBox58.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox19_KeyPress);
            // 
            // textBox57
            // 
            this.textBox57.Location = new System.Drawing.Point(170, 228);
            this.textBox57.Name = "textBox57";
            this.textBox57.Size = new System.Drawing.Size(100, 21);
            this.textBox57.TabIndex = 26;
            this.textBox57.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox19_KeyPress);
            // 
            // textBox59
            // 
            this.textBox59.Location = new System.Drawing.Point(280, 228);
            this.textBox59.Name = "textBox59";
            this.textBox59.Size = new System.Drawing.Size(100, 21);
            this.textBox59.TabIndex = 27;
            this.textBox59.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox19_KeyPress);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(12, 263);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(46, 18);
            this.label15.TabIndex = 28;
            this.label15.Text = "分段五";
            // 
            // textBox7
            // 
            this.textBox7.Location = new System.Drawing.Point(60, 260);
            this.textBox7.Name = "textBox7";
            this.textBox7.Size = new System.Drawing.Size(100, 21);
            this.textBox7.TabIndex = 29;
            this.textBox7.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox19_KeyPress);
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(170, 260);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 21);
            this.textBox1.TabIndex = 30;
            this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox19_KeyPress);
            // 
            // textBox8
            // 
            this.textBox8.Location = new System.Drawing.Point(280, 260);
            this.textBox8.Name = "textBox8";
            this.textBox8.Size = new System.Drawing.Size(100, 21);
            this.textBox8.TabIndex = 31;
            this.textBox8.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox19_KeyPress);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(12, 295);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(46, 18);
            this.label16.TabIndex = 32;
            this.label16.Text = "分段六";
            // 
            // textBox19
            // 
            this.textBox19.Location = new System.Drawing.Point(60, 292);
            this.textBox19.Name = "textBox19";
            this.textBox19.Size = new System.Drawing.Size(100, 21);
            this.textBox19.TabIndex = 33;
            this.textBox19.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox19_KeyPress);
            // 
            // textBox15
            // 
            this.textBox15.Location = new System.Drawing.Point(170, 292);
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(100, 21);
            this.textBox15.TabIndex = 34;
            this.textBox15.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox19_KeyPress);
            // 
            // textBox20
            // 
            this.textBox20.Location = new System.Drawing.Point(280, 292);
            this.textBox20.Name = "textBox20";
            this.textBox20.Size = new System.Drawing.Size(100, 21);
            this.textBox20.TabIndex = 35;
            this.textBox20.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox19_KeyPress);
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(12, 340);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(400, 18);
            this.label58.TabIndex = 36;
            this.label58.Text = "启用【规格】 关联磅费封顶";
            // 
            // Duiwaishoufei
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 546);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Duiwaishoufei";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "收费设置";
            this.Load += new System.EventHandler(this.Duiwaishoufei_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBox21;
        private System.Windows.Forms.CheckBox checkBox18;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox14;
        private System.Windows.Forms.CheckBox checkBox13;
        private System.Windows.Forms.CheckBox checkBox16;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton9;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox17;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox21;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radioButton12;
        private System.Windows.Forms.RadioButton radioButton10;
        private System.Windows.Forms.RadioButton radioButton11;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox checkBox15;
        private System.Windows.Forms.CheckBox checkBox12;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox27;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox25;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton radioButton6;
        private System.Windows.Forms.RadioButton radioButton7;
        private System.Windows.Forms.RadioButton radioButton8;
        private System.Windows.Forms.CheckBox checkBox11;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox69;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox67;
        private System.Windows.Forms.TextBox textBox66;
        private System.Windows.Forms.TextBox textBox68;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox64;
        private System.Windows.Forms.TextBox textBox63;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.TextBox textBox65;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox61;
        private System.Windows.Forms.TextBox textBox60;
        private System.Windows.Forms.TextBox textBox62;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox58;
        private System.Windows.Forms.TextBox textBox57;
        private System.Windows.Forms.TextBox textBox59;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.TextBox textBox15;
        private System.Windows.Forms.TextBox textBox20;
        private System.Windows.Forms.Label label58;
    }
}
