namespace JALBELIO
{
    partial class Zongheshezhi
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox17 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox14 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox13 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox18 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox12 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.textBox11 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.textBox22 = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox10 = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox9 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox19 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBox39 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBox40 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBox21 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.textBox29 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBox30 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox31 = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.textBox35 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.textBox34 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.textBox27 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.textBox25 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.label1,
            this.textBox2,
            this.label2,
            this.textBox3,
            this.label3,
            this.textBox4,
            this.label4,
            this.textBox17,
            this.label5,
            this.textBox14,
            this.label6,
            this.textBox13,
            this.label7,
            this.textBox18,
            this.label8,
            this.textBox12,
            this.label9,
            this.textBox11,
            this.label10,
            this.textBox6,
            this.label11,
            this.textBox5,
            this.label12,
            this.textBox22,
            this.label13,
            this.textBox10,
            this.label14,
            this.textBox9,
            this.label15,
            this.textBox19,
            this.label16,
            this.textBox39,
            this.label17,
            this.textBox40,
            this.label18,
            this.textBox21,
            this.label19,
            this.textBox29,
            this.label20,
            this.textBox30,
            this.label21,
            this.textBox31,
            this.label22,
            this.textBox35,
            this.label23,
            this.textBox34,
            this.label24,
            this.textBox27,
            this.label25,
            this.textBox25});
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(760, 250);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "各项名称（显示在称重界面、磅单和报表上）";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 21);
            this.label1.TabIndex = 0;
            this.label1.Text = "车号";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(76, 33);
            this.textBox2.MaxLength = 4;
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(74, 21);
            this.textBox2.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(160, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 21);
            this.label2.TabIndex = 2;
            this.label2.Text = "品名";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox3
            // 
            this.textBox3.Location = new System.Drawing.Point(226, 33);
            this.textBox3.MaxLength = 4;
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(74, 21);
            this.textBox3.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(310, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 21);
            this.label3.TabIndex = 4;
            this.label3.Text = "单位";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox4
            // 
            this.textBox4.Location = new System.Drawing.Point(376, 33);
            this.textBox4.MaxLength = 4;
            this.textBox4.Name = "textBox4";
            this.textBox4.Size = new System.Drawing.Size(74, 21);
            this.textBox4.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(460, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 21);
            this.label4.TabIndex = 6;
            this.label4.Text = "规格";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox17
            // 
            this.textBox17.Location = new System.Drawing.Point(526, 33);
            this.textBox17.MaxLength = 4;
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new System.Drawing.Size(74, 21);
            this.textBox17.TabIndex = 7;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(610, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 21);
            this.label5.TabIndex = 8;
            this.label5.Text = "备注1";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox14
            // 
            this.textBox14.Location = new System.Drawing.Point(676, 33);
            this.textBox14.MaxLength = 5;
            this.textBox14.Name = "textBox14";
            this.textBox14.Size = new System.Drawing.Size(74, 21);
            this.textBox14.TabIndex = 9;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(10, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(62, 21);
            this.label6.TabIndex = 10;
            this.label6.Text = "备注2";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox13
            // 
            this.textBox13.Location = new System.Drawing.Point(76, 75);
            this.textBox13.MaxLength = 4;
            this.textBox13.Name = "textBox13";
            this.textBox13.Size = new System.Drawing.Size(74, 21);
            this.textBox13.TabIndex = 11;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(160, 75);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(62, 21);
            this.label7.TabIndex = 12;
            this.label7.Text = "单价";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox18
            // 
            this.textBox18.Location = new System.Drawing.Point(226, 75);
            this.textBox18.MaxLength = 5;
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new System.Drawing.Size(74, 21);
            this.textBox18.TabIndex = 13;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(310, 75);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 21);
            this.label8.TabIndex = 14;
            this.label8.Text = "毛重";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox12
            // 
            this.textBox12.Location = new System.Drawing.Point(376, 75);
            this.textBox12.MaxLength = 4;
            this.textBox12.Name = "textBox12";
            this.textBox12.Size = new System.Drawing.Size(74, 21);
            this.textBox12.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(460, 75);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(62, 21);
            this.label9.TabIndex = 16;
            this.label9.Text = "皮重";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox11
            // 
            this.textBox11.Location = new System.Drawing.Point(526, 75);
            this.textBox11.MaxLength = 4;
            this.textBox11.Name = "textBox11";
            this.textBox11.Size = new System.Drawing.Size(74, 21);
            this.textBox11.TabIndex = 17;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(610, 75);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(62, 21);
            this.label10.TabIndex = 18;
            this.label10.Text = "净重";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox6
            // 
            this.textBox6.Location = new System.Drawing.Point(676, 75);
            this.textBox6.MaxLength = 4;
            this.textBox6.Name = "textBox6";
            this.textBox6.Size = new System.Drawing.Size(74, 21);
            this.textBox6.TabIndex = 19;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(10, 117);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(62, 21);
            this.label11.TabIndex = 20;
            this.label11.Text = "实重";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox5
            // 
            this.textBox5.Location = new System.Drawing.Point(76, 117);
            this.textBox5.MaxLength = 4;
            this.textBox5.Name = "textBox5";
            this.textBox5.Size = new System.Drawing.Size(74, 21);
            this.textBox5.TabIndex = 21;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(160, 117);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(62, 21);
            this.label12.TabIndex = 22;
            this.label12.Text = "扣量";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox22
            // 
            this.textBox22.Location = new System.Drawing.Point(226, 117);
            this.textBox22.MaxLength = 4;
            this.textBox22.Name = "textBox22";
            this.textBox22.Size = new System.Drawing.Size(74, 21);
            this.textBox22.TabIndex = 23;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(310, 117);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(62, 21);
            this.label13.TabIndex = 24;
            this.label13.Text = "磅费";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox10
            // 
            this.textBox10.Location = new System.Drawing.Point(376, 117);
            this.textBox10.MaxLength = 4;
            this.textBox10.Name = "textBox10";
            this.textBox10.Size = new System.Drawing.Size(74, 21);
            this.textBox10.TabIndex = 25;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(460, 117);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(62, 21);
            this.label14.TabIndex = 26;
            this.label14.Text = "毛重司磅";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox9
            // 
            this.textBox9.Location = new System.Drawing.Point(526, 117);
            this.textBox9.MaxLength = 6;
            this.textBox9.Name = "textBox9";
            this.textBox9.Size = new System.Drawing.Size(74, 21);
            this.textBox9.TabIndex = 27;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(610, 117);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(62, 21);
            this.label15.TabIndex = 28;
            this.label15.Text = "皮重司磅";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox19
            // 
            this.textBox19.Location = new System.Drawing.Point(676, 117);
            this.textBox19.MaxLength = 6;
            this.textBox19.Name = "textBox19";
            this.textBox19.Size = new System.Drawing.Size(74, 21);
            this.textBox19.TabIndex = 29;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(10, 159);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(62, 21);
            this.label16.TabIndex = 30;
            this.label16.Text = "备注3";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox39
            // 
            this.textBox39.Location = new System.Drawing.Point(76, 159);
            this.textBox39.MaxLength = 4;
            this.textBox39.Name = "textBox39";
            this.textBox39.Size = new System.Drawing.Size(74, 21);
            this.textBox39.TabIndex = 31;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(160, 159);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(62, 21);
            this.label17.TabIndex = 32;
            this.label17.Text = "备注4";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox40
            // 
            this.textBox40.Location = new System.Drawing.Point(226, 159);
            this.textBox40.MaxLength = 4;
            this.textBox40.Name = "textBox40";
            this.textBox40.Size = new System.Drawing.Size(74, 21);
            this.textBox40.TabIndex = 33;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(310, 159);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(62, 21);
            this.label18.TabIndex = 34;
            this.label18.Text = "备注5";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox21
            // 
            this.textBox21.Location = new System.Drawing.Point(376, 159);
            this.textBox21.MaxLength = 4;
            this.textBox21.Name = "textBox21";
            this.textBox21.Size = new System.Drawing.Size(74, 21);
            this.textBox21.TabIndex = 35;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(460, 159);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(62, 21);
            this.label19.TabIndex = 36;
            this.label19.Text = "备注6";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox29
            // 
            this.textBox29.Location = new System.Drawing.Point(526, 159);
            this.textBox29.MaxLength = 5;
            this.textBox29.Name = "textBox29";
            this.textBox29.Size = new System.Drawing.Size(74, 21);
            this.textBox29.TabIndex = 37;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(610, 159);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(62, 21);
            this.label20.TabIndex = 38;
            this.label20.Text = "备注7";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox30
            // 
            this.textBox30.Location = new System.Drawing.Point(676, 159);
            this.textBox30.MaxLength = 5;
            this.textBox30.Name = "textBox30";
            this.textBox30.Size = new System.Drawing.Size(74, 21);
            this.textBox30.TabIndex = 39;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(10, 201);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(62, 21);
            this.label21.TabIndex = 40;
            this.label21.Text = "原发";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox31
            // 
            this.textBox31.Location = new System.Drawing.Point(76, 201);
            this.textBox31.MaxLength = 4;
            this.textBox31.Name = "textBox31";
            this.textBox31.Size = new System.Drawing.Size(74, 21);
            this.textBox31.TabIndex = 41;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(160, 201);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(62, 21);
            this.label22.TabIndex = 42;
            this.label22.Text = "损耗";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox35
            // 
            this.textBox35.Location = new System.Drawing.Point(226, 201);
            this.textBox35.MaxLength = 4;
            this.textBox35.Name = "textBox35";
            this.textBox35.Size = new System.Drawing.Size(74, 21);
            this.textBox35.TabIndex = 43;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(310, 201);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(62, 21);
            this.label23.TabIndex = 44;
            this.label23.Text = "方量";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox34
            // 
            this.textBox34.Location = new System.Drawing.Point(376, 201);
            this.textBox34.MaxLength = 4;
            this.textBox34.Name = "textBox34";
            this.textBox34.Size = new System.Drawing.Size(74, 21);
            this.textBox34.TabIndex = 45;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(460, 201);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(62, 21);
            this.label24.TabIndex = 46;
            this.label24.Text = "折方系数";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox27
            // 
            this.textBox27.Location = new System.Drawing.Point(526, 201);
            this.textBox27.MaxLength = 4;
            this.textBox27.Name = "textBox27";
            this.textBox27.Size = new System.Drawing.Size(74, 21);
            this.textBox27.TabIndex = 47;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(610, 201);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(62, 21);
            this.label25.TabIndex = 48;
            this.label25.Text = "名称";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox25
            // 
            this.textBox25.Location = new System.Drawing.Point(676, 201);
            this.textBox25.MaxLength = 4;
            this.textBox25.Name = "textBox25";
            this.textBox25.Size = new System.Drawing.Size(74, 21);
            this.textBox25.TabIndex = 49;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(560, 275);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(100, 30);
            this.button1.TabIndex = 1;
            this.button1.Text = "保存";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(672, 275);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(100, 30);
            this.button2.TabIndex = 2;
            this.button2.Text = "关闭";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Zongheshezhi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 317);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Zongheshezhi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "综合设置";
            this.Load += new System.EventHandler(this.Zongheshezhi_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox17;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox14;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox13;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox18;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox12;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox textBox11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBox22;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox textBox10;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox textBox9;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBox19;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBox39;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBox40;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBox21;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox textBox29;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox textBox30;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBox31;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBox35;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox textBox34;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox textBox27;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textBox25;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
