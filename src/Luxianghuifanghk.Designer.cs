namespace JALBELIO
{
    partial class Luxianghuifanghk
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListBox listBox1;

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
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(460, 30);
            // 
            // listBox1
            // 
            this.listBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox1.Name = "listBox1";
            // 
            // Luxianghuifanghk
            // 
            this.ClientSize = new System.Drawing.Size(460, 160);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.label1);
            this.Name = "Luxianghuifanghk";
            this.Text = "录像回放";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Luxianghuifanghk_Load);
            this.ResumeLayout(false);
        }
    }
}
