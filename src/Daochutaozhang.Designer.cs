namespace JALBELIO
{
    partial class Daochutaozhang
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
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker4 = new System.Windows.Forms.DateTimePicker();
            this.button29 = new System.Windows.Forms.Button();
            this.button28 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button13 = new System.Windows.Forms.Button();
            this.button12 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button17 = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.button14 = new System.Windows.Forms.Button();
            this.button18 = new System.Windows.Forms.Button();
            this.button19 = new System.Windows.Forms.Button();
            this.button20 = new System.Windows.Forms.Button();
            this.button21 = new System.Windows.Forms.Button();
            this.expandablePanel2 = new DevComponents.DotNetBar.ExpandablePanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lab_count = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lab_shizhong = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lab_feiyong = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.label34 = new System.Windows.Forms.Label();
            this.lab_daorucount = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.button5 = new System.Windows.Forms.Button();
            this.button7 = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.contextMenuStrip1.SuspendLayout();
            this.expandablePanel2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Text = "关闭窗口";
            this.toolStripMenuItem8.Click += new System.EventHandler(this.toolStripMenuItem8_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripMenuItem8 });
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 18);
            this.label1.Text = "起始日期";
            this.label1.Name = "label1";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(80, 14);
            this.dateTimePicker1.Size = new System.Drawing.Size(110, 21);
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker1.CustomFormat = "yyyy-MM-dd";
            this.dateTimePicker1.ValueChanged += new System.EventHandler(this.dateTimePicker1_ValueChanged);
            this.dateTimePicker1.Name = "dateTimePicker1";
            // 
            // dateTimePicker3
            // 
            this.dateTimePicker3.Location = new System.Drawing.Point(200, 14);
            this.dateTimePicker3.Size = new System.Drawing.Size(90, 21);
            this.dateTimePicker3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker3.CustomFormat = "HH:mm:ss";
            this.dateTimePicker3.ShowUpDown = true;
            this.dateTimePicker3.ValueChanged += new System.EventHandler(this.dateTimePicker3_ValueChanged);
            this.dateTimePicker3.Name = "dateTimePicker3";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 48);
            this.label2.Text = "结束日期";
            this.label2.Name = "label2";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Location = new System.Drawing.Point(80, 44);
            this.dateTimePicker2.Size = new System.Drawing.Size(110, 21);
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.CustomFormat = "yyyy-MM-dd";
            this.dateTimePicker2.ValueChanged += new System.EventHandler(this.dateTimePicker2_ValueChanged);
            this.dateTimePicker2.Name = "dateTimePicker2";
            // 
            // dateTimePicker4
            // 
            this.dateTimePicker4.Location = new System.Drawing.Point(200, 44);
            this.dateTimePicker4.Size = new System.Drawing.Size(90, 21);
            this.dateTimePicker4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker4.CustomFormat = "HH:mm:ss";
            this.dateTimePicker4.ShowUpDown = true;
            this.dateTimePicker4.ValueChanged += new System.EventHandler(this.dateTimePicker4_ValueChanged);
            this.dateTimePicker4.Name = "dateTimePicker4";
            // 
            // button29
            // 
            this.button29.Location = new System.Drawing.Point(310, 12);
            this.button29.Size = new System.Drawing.Size(75, 26);
            this.button29.Text = "本月";
            this.button29.Click += new System.EventHandler(this.button29_Click);
            this.button29.Name = "button29";
            // 
            // button28
            // 
            this.button28.Location = new System.Drawing.Point(310, 42);
            this.button28.Size = new System.Drawing.Size(75, 26);
            this.button28.Text = "上月";
            this.button28.Click += new System.EventHandler(this.button28_Click);
            this.button28.Name = "button28";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(10, 30);
            this.button1.Size = new System.Drawing.Size(56, 26);
            this.button1.Text = "1月";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.Name = "button1";
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(72, 30);
            this.button6.Size = new System.Drawing.Size(56, 26);
            this.button6.Text = "2月";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            this.button6.Name = "button6";
            // 
            // button8
            // 
            this.button8.Location = new System.Drawing.Point(134, 30);
            this.button8.Size = new System.Drawing.Size(56, 26);
            this.button8.Text = "3月";
            this.button8.Click += new System.EventHandler(this.button8_Click);
            this.button8.Name = "button8";
            // 
            // button9
            // 
            this.button9.Location = new System.Drawing.Point(196, 30);
            this.button9.Size = new System.Drawing.Size(56, 26);
            this.button9.Text = "4月";
            this.button9.Click += new System.EventHandler(this.button9_Click);
            this.button9.Name = "button9";
            // 
            // button13
            // 
            this.button13.Location = new System.Drawing.Point(258, 30);
            this.button13.Size = new System.Drawing.Size(56, 26);
            this.button13.Text = "5月";
            this.button13.Click += new System.EventHandler(this.button13_Click);
            this.button13.Name = "button13";
            // 
            // button12
            // 
            this.button12.Location = new System.Drawing.Point(320, 30);
            this.button12.Size = new System.Drawing.Size(56, 26);
            this.button12.Text = "6月";
            this.button12.Click += new System.EventHandler(this.button12_Click);
            this.button12.Name = "button12";
            // 
            // button11
            // 
            this.button11.Location = new System.Drawing.Point(10, 60);
            this.button11.Size = new System.Drawing.Size(56, 26);
            this.button11.Text = "7月";
            this.button11.Click += new System.EventHandler(this.button11_Click);
            this.button11.Name = "button11";
            // 
            // button10
            // 
            this.button10.Location = new System.Drawing.Point(72, 60);
            this.button10.Size = new System.Drawing.Size(56, 26);
            this.button10.Text = "8月";
            this.button10.Click += new System.EventHandler(this.button10_Click);
            this.button10.Name = "button10";
            // 
            // button17
            // 
            this.button17.Location = new System.Drawing.Point(134, 60);
            this.button17.Size = new System.Drawing.Size(56, 26);
            this.button17.Text = "9月";
            this.button17.Click += new System.EventHandler(this.button17_Click);
            this.button17.Name = "button17";
            // 
            // button16
            // 
            this.button16.Location = new System.Drawing.Point(196, 60);
            this.button16.Size = new System.Drawing.Size(56, 26);
            this.button16.Text = "10月";
            this.button16.Click += new System.EventHandler(this.button16_Click);
            this.button16.Name = "button16";
            // 
            // button15
            // 
            this.button15.Location = new System.Drawing.Point(258, 60);
            this.button15.Size = new System.Drawing.Size(56, 26);
            this.button15.Text = "11月";
            this.button15.Click += new System.EventHandler(this.button15_Click);
            this.button15.Name = "button15";
            // 
            // button14
            // 
            this.button14.Location = new System.Drawing.Point(320, 60);
            this.button14.Size = new System.Drawing.Size(56, 26);
            this.button14.Text = "12月";
            this.button14.Click += new System.EventHandler(this.button14_Click);
            this.button14.Name = "button14";
            // 
            // button18
            // 
            this.button18.Location = new System.Drawing.Point(10, 92);
            this.button18.Size = new System.Drawing.Size(87, 26);
            this.button18.Text = "第一季度";
            this.button18.Click += new System.EventHandler(this.button18_Click);
            this.button18.Name = "button18";
            // 
            // button19
            // 
            this.button19.Location = new System.Drawing.Point(103, 92);
            this.button19.Size = new System.Drawing.Size(87, 26);
            this.button19.Text = "第二季度";
            this.button19.Click += new System.EventHandler(this.button19_Click);
            this.button19.Name = "button19";
            // 
            // button20
            // 
            this.button20.Location = new System.Drawing.Point(196, 92);
            this.button20.Size = new System.Drawing.Size(87, 26);
            this.button20.Text = "第三季度";
            this.button20.Click += new System.EventHandler(this.button20_Click);
            this.button20.Name = "button20";
            // 
            // button21
            // 
            this.button21.Location = new System.Drawing.Point(289, 92);
            this.button21.Size = new System.Drawing.Size(87, 26);
            this.button21.Text = "第四季度";
            this.button21.Click += new System.EventHandler(this.button21_Click);
            this.button21.Name = "button21";
            // 
            // expandablePanel2
            // 
            this.expandablePanel2.Location = new System.Drawing.Point(15, 75);
            this.expandablePanel2.Size = new System.Drawing.Size(390, 125);
            this.expandablePanel2.Text = "按月份、季度选择";
            this.expandablePanel2.Controls.Add(this.button1);
            this.expandablePanel2.Controls.Add(this.button6);
            this.expandablePanel2.Controls.Add(this.button8);
            this.expandablePanel2.Controls.Add(this.button9);
            this.expandablePanel2.Controls.Add(this.button13);
            this.expandablePanel2.Controls.Add(this.button12);
            this.expandablePanel2.Controls.Add(this.button11);
            this.expandablePanel2.Controls.Add(this.button10);
            this.expandablePanel2.Controls.Add(this.button17);
            this.expandablePanel2.Controls.Add(this.button16);
            this.expandablePanel2.Controls.Add(this.button15);
            this.expandablePanel2.Controls.Add(this.button14);
            this.expandablePanel2.Controls.Add(this.button18);
            this.expandablePanel2.Controls.Add(this.button19);
            this.expandablePanel2.Controls.Add(this.button20);
            this.expandablePanel2.Controls.Add(this.button21);
            this.expandablePanel2.Name = "expandablePanel2";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 212);
            this.label3.Text = "时间范围：";
            this.label3.Name = "label3";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(90, 212);
            this.label10.Text = "";
            this.label10.Name = "label10";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(240, 212);
            this.label4.Text = "至";
            this.label4.Name = "label4";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(260, 212);
            this.label18.Text = "";
            this.label18.Name = "label18";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(15, 240);
            this.label5.Text = "过磅记录：";
            this.label5.Name = "label5";
            // 
            // lab_count
            // 
            this.lab_count.AutoSize = true;
            this.lab_count.Location = new System.Drawing.Point(90, 240);
            this.lab_count.Text = "0";
            this.lab_count.Name = "lab_count";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(15, 265);
            this.label6.Text = "实重合计：";
            this.label6.Name = "label6";
            // 
            // lab_shizhong
            // 
            this.lab_shizhong.AutoSize = true;
            this.lab_shizhong.Location = new System.Drawing.Point(90, 265);
            this.lab_shizhong.Text = "0";
            this.lab_shizhong.Name = "lab_shizhong";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 290);
            this.label12.Text = "费用合计：";
            this.label12.Name = "label12";
            // 
            // lab_feiyong
            // 
            this.lab_feiyong.AutoSize = true;
            this.lab_feiyong.Location = new System.Drawing.Point(90, 290);
            this.lab_feiyong.Text = "0";
            this.lab_feiyong.Name = "lab_feiyong";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(240, 240);
            this.label7.Text = "车号档案：";
            this.label7.Name = "label7";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(315, 240);
            this.label31.Text = "0 条";
            this.label31.Name = "label31";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(15, 318);
            this.label19.Text = "";
            this.label19.Name = "label19";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(15, 342);
            this.progressBar1.Size = new System.Drawing.Size(390, 18);
            this.progressBar1.Name = "progressBar1";
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(210, 370);
            this.button3.Size = new System.Drawing.Size(90, 30);
            this.button3.Text = "导 出";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.button3.Name = "button3";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(315, 370);
            this.button2.Size = new System.Drawing.Size(90, 30);
            this.button2.Text = "退 出";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button2.Name = "button2";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(15, 20);
            this.label8.Text = "导入文件";
            this.label8.Name = "label8";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(80, 16);
            this.textBox1.Size = new System.Drawing.Size(250, 21);
            this.textBox1.ReadOnly = true;
            this.textBox1.Name = "textBox1";
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(340, 14);
            this.button4.Size = new System.Drawing.Size(65, 26);
            this.button4.Text = "浏览";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.button4.Name = "button4";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(15, 60);
            this.label34.Text = "";
            this.label34.Visible = false;
            this.label34.Name = "label34";
            // 
            // lab_daorucount
            // 
            this.lab_daorucount.AutoSize = true;
            this.lab_daorucount.Location = new System.Drawing.Point(90, 60);
            this.lab_daorucount.Text = "";
            this.lab_daorucount.Name = "lab_daorucount";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(15, 85);
            this.label33.Text = "";
            this.label33.Visible = false;
            this.label33.Name = "label33";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(15, 115);
            this.label23.Text = "";
            this.label23.ForeColor = System.Drawing.Color.Red;
            this.label23.Name = "label23";
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(210, 370);
            this.button5.Size = new System.Drawing.Size(90, 30);
            this.button5.Text = "导 入";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            this.button5.Name = "button5";
            // 
            // button7
            // 
            this.button7.Location = new System.Drawing.Point(315, 370);
            this.button7.Size = new System.Drawing.Size(90, 30);
            this.button7.Text = "退 出";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            this.button7.Name = "button7";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 20);
            this.label9.Text = "导出的套账文件可在另一台电脑上导入，与那里的数据合并。";
            this.label9.Name = "label9";
            // 
            // tabPage1
            // 
            this.tabPage1.Text = "导出套账";
            this.tabPage1.Size = new System.Drawing.Size(420, 410);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.dateTimePicker1);
            this.tabPage1.Controls.Add(this.dateTimePicker3);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.dateTimePicker2);
            this.tabPage1.Controls.Add(this.dateTimePicker4);
            this.tabPage1.Controls.Add(this.button29);
            this.tabPage1.Controls.Add(this.button28);
            this.tabPage1.Controls.Add(this.expandablePanel2);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.lab_count);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.lab_shizhong);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.lab_feiyong);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label31);
            this.tabPage1.Controls.Add(this.label19);
            this.tabPage1.Controls.Add(this.progressBar1);
            this.tabPage1.Controls.Add(this.button3);
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Name = "tabPage1";
            // 
            // tabPage2
            // 
            this.tabPage2.Text = "导入套账";
            this.tabPage2.Size = new System.Drawing.Size(420, 410);
            this.tabPage2.Controls.Add(this.label8);
            this.tabPage2.Controls.Add(this.textBox1);
            this.tabPage2.Controls.Add(this.button4);
            this.tabPage2.Controls.Add(this.label34);
            this.tabPage2.Controls.Add(this.lab_daorucount);
            this.tabPage2.Controls.Add(this.label33);
            this.tabPage2.Controls.Add(this.label23);
            this.tabPage2.Controls.Add(this.button5);
            this.tabPage2.Controls.Add(this.button7);
            this.tabPage2.Name = "tabPage2";
            // 
            // tabPage3
            // 
            this.tabPage3.Text = "说明";
            this.tabPage3.Size = new System.Drawing.Size(420, 410);
            this.tabPage3.Controls.Add(this.label9);
            this.tabPage3.Name = "tabPage3";
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Size = new System.Drawing.Size(430, 440);
            this.tabControl1.TabPages.Add(this.tabPage1);
            this.tabControl1.TabPages.Add(this.tabPage2);
            this.tabControl1.TabPages.Add(this.tabPage3);
            this.tabControl1.Name = "tabControl1";
            // 
            // Daochutaozhang
            // 
            this.ClientSize = new System.Drawing.Size(430, 440);
            this.Controls.Add(this.tabControl1);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "Daochutaozhang";
            this.Text = "导出套账";
            this.Load += new System.EventHandler(this.Dochutaozhang_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabControl1.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.expandablePanel2.ResumeLayout(false);
            this.expandablePanel2.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.DateTimePicker dateTimePicker3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.DateTimePicker dateTimePicker4;
        private System.Windows.Forms.Button button29;
        private System.Windows.Forms.Button button28;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Button button18;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.Button button21;
        private DevComponents.DotNetBar.ExpandablePanel expandablePanel2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lab_count;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lab_shizhong;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lab_feiyong;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label lab_daorucount;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabControl tabControl1;
    }
}
