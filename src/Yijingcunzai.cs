/*
 * Shows a red, top-most warning window with no taskbar entry, centred on its parent. The
 * constructor stores three caller-supplied strings before building the controls. The Load handler
 * then copies them into three labels, and the first one is prefixed with
 * Form1denglu.main.chehaoname and a colon.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    public  class Yijingcunzai : ImeForm
    {
        public   Yijingcunzai(string tishi1, string tishi2, string tishi3) 
        {
            this.tishi1 = tishi1;
            this.tishi2 = tishi2;
            this.tishi3 = tishi3;
            InitializeComponent();
        }
        private string tishi1 = "";
        private string tishi2, tishi3;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;

        private void Yijingcunzai_Load(object sender, EventArgs e)
        {
            try
            {
                // The icon is read from the ico folder under the startup path. Any failure is
                // swallowed, so the form still opens with its default icon.
                this.Icon = new System.Drawing.Icon(System.Windows.Forms.Application.StartupPath + "\\ico\\apple.ico");
            }
            catch
            {
               
            }

            // Example: with chehaoname "A1" and tishi1 "x", label1 shows "A1:x".
            label1.Text = Form1denglu.main.chehaoname+":"+ tishi1;
            label2.Text = tishi2;
            label3.Text = tishi3;
        }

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
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(27, 196);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 21);
            this.label1.TabIndex = 1;
            this.label1.Text = "警告提示！";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(27, 260);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 21);
            this.label2.TabIndex = 2;
            this.label2.Text = "警告提示！";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("宋体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(27, 317);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 21);
            this.label3.TabIndex = 3;
            this.label3.Text = "警告提示！";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 42F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(21, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(309, 56);
            this.label4.TabIndex = 3;
            this.label4.Text = "警告提示！";
            // 
            // Yijingcunzai
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Red;
            this.ClientSize = new System.Drawing.Size(657, 484);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Yijingcunzai";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "此前已有称重记录存在，尚未完成二次称重！";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Yijingcunzai_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
