namespace JALBELIO
{
    partial class Form2main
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
            this.SuspendLayout();
            // 
            // Form2main
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Name = "Form2main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "称重软件";
            this.ResumeLayout(false);
        }
    }
}
