namespace JALBELIO
{
    partial class Tushi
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
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Text = "";
            this.label1.Name = "label1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.Name = "pictureBox1";
            // 
            // Tushi
            // 
            this.ClientSize = new System.Drawing.Size(640, 480);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "Tushi";
            this.Text = "图示";
            this.Load += new System.EventHandler(this.Tushi_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;
    }
}
