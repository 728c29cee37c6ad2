namespace JALBELIO
{
    partial class Banbenshengji
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBoxEx1 = new System.Windows.Forms.ComboBox();
            this.buttonX4 = new DevComponents.DotNetBar.ButtonX();
            this.button1 = new DevComponents.DotNetBar.ButtonX();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // comboBoxEx1
            // 
            this.comboBoxEx1.FormattingEnabled = true;
            this.comboBoxEx1.Items.AddRange(new object[] {
            "10.1.0-KA.24.3-0",
            "10.1u(7.125)-KA.24.6-0",
            "10.2.0-KA.25.3-0",
            "10.3.0-KA.26.8-0",
            "10.4.0-KC.26.9-0",
            "10.4.0-KA.26.9-0",
            "10.4.0-KA.27.1-0",
            "10.4.8-KD.28.2-0",
            "10.4.8-KA.28.2-0",
            "10.4.8_KB.28.10-0",
            "10.4.8-KC.20210514-0",
            "10.5.0_KB.29.1.0",
            "10.6.0_KC.29.2",
            "10.6.0_KA.29.2",
            "10.6.0_KD.29.2",
            "10.6.0_KB.29.2",
            "10.6.0_KC.20220712",
            "10.8.0_KC.20220922",
            "10.8.0_KA.20220922",
            "10.8.0_KE.20221020",
            "10.8.0_KD.20221108",
            "10.8.0_KB.20221126",
            "10.9.0_KB.29.5",
            "10.9.0_KA.29.5",
            "10.9.0_KC.29.5",
            "10.9.0_KD.29.5",
            "10.10.0_KC.29.9",
            "10.10.0_KA.29.9",
            "10.10.0_KB.29.9",
            "10.10.0_KD.29.9",
            "10.11.0_KC.29.10",
            "10.11.0_KD.29.10",
            "10.11.0_KB.30.2.28",
            "10.11.0_KA.30.2.28",
            "10.12.0_KC.30.3",
            "10.13.0_KD.30.6.6",
            "10.9.3_KB.30.6.19",
            "10.10.9_KA.30.6.19",
            "10.10.9_KC.30.6.19",
            "10.11.3_KD.30.6.19",
            "10.12.2_KC.30.6.19"});
            this.comboBoxEx1.Location = new System.Drawing.Point(112, 36);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.Size = new System.Drawing.Size(168, 20);
            this.comboBoxEx1.TabIndex = 14;
            // 
            // buttonX4
            // 
            this.buttonX4.BackColor = System.Drawing.Color.Transparent;
            this.buttonX4.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.buttonX4.Location = new System.Drawing.Point(64, 88);
            this.buttonX4.Name = "buttonX4";
            this.buttonX4.Size = new System.Drawing.Size(102, 22);
            this.buttonX4.Symbol = "";
            this.buttonX4.SymbolColor = System.Drawing.Color.Blue;
            this.buttonX4.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.buttonX4.TabIndex = 79;
            this.buttonX4.Text = "更新当前版本";
            this.buttonX4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.button1.Location = new System.Drawing.Point(192, 88);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(62, 22);
            this.button1.Symbol = "";
            this.button1.SymbolColor = System.Drawing.Color.Blue;
            this.button1.SymbolSet = DevComponents.DotNetBar.eSymbolSet.Material;
            this.button1.TabIndex = 80;
            this.button1.Text = "退出";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(64, 120);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(248, 23);
            this.progressBar1.TabIndex = 81;
            // 
            // labelX1
            // 
            // 
            // 
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.Font = new System.Drawing.Font("宋体", 10.5F);
            this.labelX1.Location = new System.Drawing.Point(24, 32);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(88, 23);
            this.labelX1.TabIndex = 82;
            this.labelX1.Text = "服务器版本";
            // 
            // labelX2
            // 
            // 
            // 
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.Font = new System.Drawing.Font("宋体", 10.5F);
            this.labelX2.Location = new System.Drawing.Point(24, 72);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(72, 16);
            this.labelX2.TabIndex = 83;
            this.labelX2.Text = "过磅记录";
            // 
            // labelX3
            // 
            // 
            // 
            // 
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.Font = new System.Drawing.Font("宋体", 10.5F);
            this.labelX3.Location = new System.Drawing.Point(64, 56);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(128, 11);
            this.labelX3.TabIndex = 84;
            this.labelX3.Text = "代表选定的服务器原有的版本";
            // 
            // labelX4
            // 
            // 
            // 
            // 
            this.labelX4.BackgroundStyle.Class = "";
            this.labelX4.Font = new System.Drawing.Font("宋体", 10.5F);
            this.labelX4.Location = new System.Drawing.Point(112, 16);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(128, 11);
            this.labelX4.TabIndex = 85;
            this.labelX4.Text = "请选择目标服务器版本";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(24, 156);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 14);
            this.label1.Text = "升级内容：";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.Enabled = false;
            this.checkBox1.Location = new System.Drawing.Point(96, 154);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(82, 18);
            this.checkBox1.Text = "客户单位";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Checked = true;
            this.checkBox2.Enabled = false;
            this.checkBox2.Location = new System.Drawing.Point(180, 154);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(82, 18);
            this.checkBox2.Text = "规格";
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Checked = true;
            this.checkBox3.Enabled = false;
            this.checkBox3.Location = new System.Drawing.Point(264, 154);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(82, 18);
            this.checkBox3.Text = "品名";
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Checked = true;
            this.checkBox4.Enabled = false;
            this.checkBox4.Location = new System.Drawing.Point(96, 178);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(82, 18);
            this.checkBox4.Text = "过磅记录";
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Checked = true;
            this.checkBox5.Enabled = false;
            this.checkBox5.Location = new System.Drawing.Point(180, 178);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(82, 18);
            this.checkBox5.Text = "预存记录";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 208);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 14);
            this.label2.Text = "旧数据库：";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(96, 204);
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(168, 23);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(270, 203);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(72, 25);
            this.button2.Text = "选择旧库";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 236);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(200, 14);
            this.label3.Text = "升级前请先备份数据库！";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(24, 236);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(300, 14);
            this.label4.Text = "数据将合并到新版本数据库，请耐心等待...";
            this.label4.Visible = false;
            // 
            // Banbenshengji
            // 
            this.AcceptButton = this.buttonX4;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(354, 262);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.checkBox4);
            this.Controls.Add(this.checkBox5);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.buttonX4);
            this.Controls.Add(this.comboBoxEx1);
            this.Font = new System.Drawing.Font("宋体", 10.5F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Name = "Banbenshengji";
            this.Text = "升级";
            this.Load += new System.EventHandler(this.Banbenshengji_Load);
            this.Activated += new System.EventHandler(this.Banbenshengji_Activated);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.ComboBox comboBoxEx1;
        internal DevComponents.DotNetBar.ButtonX buttonX4;
        internal DevComponents.DotNetBar.ButtonX button1;
        private System.Windows.Forms.ProgressBar progressBar1;
        internal DevComponents.DotNetBar.LabelX labelX1;
        internal DevComponents.DotNetBar.LabelX labelX2;
        internal DevComponents.DotNetBar.LabelX labelX3;
        internal DevComponents.DotNetBar.LabelX labelX4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button button2;
    }
}
