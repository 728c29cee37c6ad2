namespace JALBELIO
{
    partial class Xiugaishezhi1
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
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 24);
            this.label1.Text = "将把本地和远程服务器上的公司名称、地区、编码一起改掉，确定要修改吗？";
            this.label1.Name = "label1";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(150, 80);
            this.button1.Size = new System.Drawing.Size(75, 28);
            this.button1.Text = "确 定";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.button1.Name = "button1";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(240, 80);
            this.button2.Size = new System.Drawing.Size(75, 28);
            this.button2.Text = "取 消";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.button2.Name = "button2";
            // 
            // Xiugaishezhi1
            // 
            this.ClientSize = new System.Drawing.Size(480, 130);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.button2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "Xiugaishezhi1";
            this.Text = "修改远程联网设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
