/*
 * A help dialog that opens bundled help documents from the application's help folder through the
 * Windows shell and sets its icon from a file when it loads. Key presses reach the form first, so
 * F12 can reveal a hidden button that sets the kgdun column in the Gongsi table to 'kg' and
 * restarts the application. Another routine finds a key device through Soft911 and reads its
 * version. For version 10 or 11 it writes a string to the device, clears three running flags on
 * Form1denglu.main and restarts. Most failures land in empty catch blocks, so the user sees
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace JALBELIO
{
    public class Bangzhu : ImeForm
    {
        private System.ComponentModel.IContainer components;
        private Button button1;
        private Button button4;
        private Label label1;
        private Label label4;
        private ContextMenuStrip contextMenuStrip2;
        private ToolStripMenuItem closeWindowToolStripMenuItem;
        private Button button18;

        public Bangzhu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ShellExecute reports failure through its integer return value rather than by throwing,
        /// and the click handlers discard that value.
        /// </summary>
        [DllImport("shell32.dll", EntryPoint = "ShellExecute")]
        public static extern int ShellExecute(IntPtr hwnd, StringBuilder lpszOp, StringBuilder lpszFile, StringBuilder lpszParams, StringBuilder lpszDir, int FsShowCmd);


        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // The path is the startup folder joined to a relative part, so a startup folder of
                // C:\App gives C:\App\help\help.CHM.
                string windir = Application.StartupPath + @"\help\help.CHM";
                ShellExecute(IntPtr.Zero, new StringBuilder("Open"), new StringBuilder(windir), new StringBuilder(""), new StringBuilder(""), 1);
            }
            catch { }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            try
            {
                string windir = Application.StartupPath + @"\help\软件说明文档Word版.doc";
                ShellExecute(IntPtr.Zero, new StringBuilder("Open"), new StringBuilder(windir), new StringBuilder(""), new StringBuilder(""), 1);
            }
            catch { }
        }

        private void Bangzhu_Load(object sender, EventArgs e)
        {
            try
            {
                // If the file is missing, the catch keeps the icon that InitializeComponent
                // already set from resources.
                Icon = new Icon(Application.StartupPath + @"\ico\apple.ico");
            }
            catch { }
        }

        fenbian fenbian = new fenbian();
        

        fenbian2 fenbian123 = new fenbian2();
        /// <summary>
        /// Static, so every instance shares it; FindPort fills it through ref and each later
        /// Soft911 call receives it.
        /// </summary>
        public static string KeyPath;
        Soft911 s911 = new Soft911();

        private void Bangzhu_KeyDown(object sender, KeyEventArgs e)
        {
             // F12.
            if (e.KeyValue == 123)
            {
                button18.Visible = true;
            }
        }


        private void shenduce21()
        {
            // A nonzero return counts as failure; the return after Application.Exit is needed
            // because Exit does not stop this method from running on.
            if (s911.FindPort(0, ref KeyPath) != 0)
            {
                MessageBox.Show(fenbian123.s444);
                Application.Exit();
                return;
            }

            short vers = 0;
            if (s911.NT_GetIDVersion(ref vers, KeyPath) != 0)
            {
                MessageBox.Show(fenbian123.s444);
                Application.Exit();
                return;
            }
            
            // The version decides what is written: 11 writes s17, 10 writes s16, and any other
            // value only shows a message.
            if (vers == 11)
            {
                try
                {
                    int nRet = s911.YWriteString(fenbian123.s17, 0, fenbian123.s222, fenbian123.s111, KeyPath);
                    if (nRet != 0)
                    {
                        MessageBox.Show("升级授权失败！");
                        return;
                    }
                    // The three flags are set false before Application.Restart, which closes the
                    // open forms and starts a new instance.
                    Form1denglu.main.bRunning = false;
                    Form1denglu.main.bRunning2 = false;
                    Form1denglu.main.bRunning3 = false;

                    MessageBox.Show("升级授权成功！");
                    Application.Restart();
                }
                catch { }
            }
            else if (vers == 10)
            {
                try
                {
                    int nRet = s911.YWriteString(fenbian123.s16, 0, fenbian123.s222, fenbian123.s111, KeyPath);
                    if (nRet != 0)
                    {
                        MessageBox.Show("升级授权失败！");
                        return;
                    }
                    Form1denglu.main.bRunning = false;
                    Form1denglu.main.bRunning2 = false;
                    Form1denglu.main.bRunning3 = false;

                    MessageBox.Show("升级授权成功！");
                    Application.Restart();
                }
                catch { }
            }
            else
            {
                try
                {
                    MessageBox.Show("版本太低无法升级！！");
                }
                catch { }
            }
        }


        private void closeWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void button18_Click(object sender, EventArgs e)
        {
            // There is no WHERE clause, so every row of Gongsi is updated; if the query throws,
            // the catch also skips the restart.
            string str = "UPDATE Gongsi set kgdun = 'kg'";
            try
            {
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, str);
                Application.Restart();
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// KeyPreview set to true lets Bangzhu_KeyDown see F12 even when a button has focus, and
        /// the form-level ContextMenuStrip gives a right-click Close item.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Bangzhu));
            this.button1 = new Button();
            this.button4 = new Button();
            this.label1 = new Label();
            this.label4 = new Label();
            this.contextMenuStrip2 = new ContextMenuStrip(this.components);
            this.closeWindowToolStripMenuItem = new ToolStripMenuItem();
            this.button18 = new Button();
            this.contextMenuStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.button1.Location = new Point(27, 67);
            this.button1.Name = "button1";
            this.button1.Size = new Size(124, 54);
            this.button1.TabIndex = 0;
            this.button1.Text = "文本帮助";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button4
            // 
            this.button4.Font = new Font("宋体", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            this.button4.Location = new Point(27, 178);
            this.button4.Name = "button4";
            this.button4.Size = new Size(124, 54);
            this.button4.TabIndex = 3;
            this.button4.Text = "WORD格式";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(173, 202);
            this.label1.Name = "label1";
            this.label1.Size = new Size(275, 12);
            this.label1.TabIndex = 4;
            this.label1.Text = "Word 格式说明书,便于打印,需安装Office办公软件";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(172, 92);
            this.label4.Name = "label4";
            this.label4.Size = new Size(209, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "常见问题解答，打印设置，等基本帮助";
            this.label4.Visible = false;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new ToolStripItem[] {
            this.closeWindowToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new Size(158, 50);
            // 
            // closeWindowToolStripMenuItem
            // 
            this.closeWindowToolStripMenuItem.Font = new Font("Microsoft Sans Serif", 9.75F);
            this.closeWindowToolStripMenuItem.Image = global::JALBELIO.Properties.Resources.guanb1;
            this.closeWindowToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            this.closeWindowToolStripMenuItem.Name = "关闭窗口ToolStripMenuItem";
            this.closeWindowToolStripMenuItem.Size = new Size(157, 46);
            this.closeWindowToolStripMenuItem.Text = "关闭窗口";
            this.closeWindowToolStripMenuItem.Click += new EventHandler(this.closeWindowToolStripMenuItem_Click);
            // 
            // button18
            // 
            this.button18.FlatStyle = FlatStyle.Popup;
            this.button18.Font = new Font("宋体", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.button18.Location = new Point(488, 434);
            this.button18.Name = "button18";
            this.button18.Size = new Size(96, 32);
            this.button18.TabIndex = 909;
            this.button18.Text = "设置为KG";
            this.button18.UseVisualStyleBackColor = true;
            this.button18.Visible = false;
            this.button18.Click += new EventHandler(this.button18_Click);
            // 
            // Bangzhu
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(623, 501);
            this.ContextMenuStrip = this.contextMenuStrip2;
            this.Controls.Add(this.button18);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button4);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Bangzhu";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "帮助文档";
            this.Load += new EventHandler(this.Bangzhu_Load);
            this.KeyDown += new KeyEventHandler(this.Bangzhu_KeyDown);
            this.contextMenuStrip2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
