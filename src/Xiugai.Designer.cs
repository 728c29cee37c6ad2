namespace JALBELIO
{
    partial class Xiugai
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;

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
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.textBox8 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.Location = new System.Drawing.Point(20, 53);
            this.label1.Size = new System.Drawing.Size(90, 20);
            this.label1.Name = "label1";
            this.textBox1.Location = new System.Drawing.Point(115, 50);
            this.textBox1.Size = new System.Drawing.Size(200, 21);
            this.textBox1.Name = "textBox1";
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox1);
            this.label2.Location = new System.Drawing.Point(20, 85);
            this.label2.Size = new System.Drawing.Size(90, 20);
            this.label2.Name = "label2";
            this.textBox2.Location = new System.Drawing.Point(115, 82);
            this.textBox2.Size = new System.Drawing.Size(200, 21);
            this.textBox2.Name = "textBox2";
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox2);
            this.label3.Location = new System.Drawing.Point(20, 117);
            this.label3.Size = new System.Drawing.Size(90, 20);
            this.label3.Name = "label3";
            this.textBox3.Location = new System.Drawing.Point(115, 114);
            this.textBox3.Size = new System.Drawing.Size(200, 21);
            this.textBox3.Name = "textBox3";
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBox3);
            this.label4.Location = new System.Drawing.Point(20, 149);
            this.label4.Size = new System.Drawing.Size(90, 20);
            this.label4.Name = "label4";
            this.textBox4.Location = new System.Drawing.Point(115, 146);
            this.textBox4.Size = new System.Drawing.Size(200, 21);
            this.textBox4.Name = "textBox4";
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox4);
            this.label5.Location = new System.Drawing.Point(20, 181);
            this.label5.Size = new System.Drawing.Size(90, 20);
            this.label5.Name = "label5";
            this.textBox5.Location = new System.Drawing.Point(115, 178);
            this.textBox5.Size = new System.Drawing.Size(200, 21);
            this.textBox5.Name = "textBox5";
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBox5);
            this.label6.Location = new System.Drawing.Point(20, 213);
            this.label6.Size = new System.Drawing.Size(90, 20);
            this.label6.Name = "label6";
            this.textBox6.Location = new System.Drawing.Point(115, 210);
            this.textBox6.Size = new System.Drawing.Size(200, 21);
            this.textBox6.Name = "textBox6";
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBox6);
            this.label7.Location = new System.Drawing.Point(20, 245);
            this.label7.Size = new System.Drawing.Size(90, 20);
            this.label7.Name = "label7";
            this.textBox7.Location = new System.Drawing.Point(115, 242);
            this.textBox7.Size = new System.Drawing.Size(200, 21);
            this.textBox7.Name = "textBox7";
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBox7);
            this.label8.Location = new System.Drawing.Point(20, 277);
            this.label8.Size = new System.Drawing.Size(90, 20);
            this.label8.Name = "label8";
            this.textBox8.Location = new System.Drawing.Point(115, 274);
            this.textBox8.Size = new System.Drawing.Size(200, 21);
            this.textBox8.Name = "textBox8";
            this.Controls.Add(this.label8);
            this.Controls.Add(this.textBox8);
            this.label7.Text = "单价";
            this.label8.Text = "金额";
            this.label9.Location = new System.Drawing.Point(20, 15);
            this.label9.Size = new System.Drawing.Size(295, 20);
            this.label9.Name = "label9";
            this.button1.Location = new System.Drawing.Point(115, 312);
            this.button1.Size = new System.Drawing.Size(90, 28);
            this.button1.Name = "button1";
            this.button1.Text = "保存";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button2.Location = new System.Drawing.Point(225, 312);
            this.button2.Size = new System.Drawing.Size(90, 28);
            this.button2.Name = "button2";
            this.button2.Text = "关闭";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.ClientSize = new System.Drawing.Size(340, 355);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.Name = "Xiugai";
            this.Text = "修改磅单记录";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Xiugai_Load);
            this.ResumeLayout(false);
        }
    }
}
