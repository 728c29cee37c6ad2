/*
 * Runs the login window of a weighing application. On load it builds the local database connection
 * string, changes the user's regional date and time formats, reads settings from the Gongsi, Color
 * and pass tables, and fills the user list. Logging in checks the chosen user's password and
 * permission columns in pass, reads more settings from jinchuhuo, then hides this form and shows
 * Form2main modally, closing itself when that returns. The login button first compares the stored
 * version with 10.48 and may upgrade or swap databases instead of logging in. Hidden function
 * keys, most gated by one shared press counter, open maintenance dialogs, and most steps swallow
 * their own exceptions, so a failure shows up only as a setting left at its default.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Diagnostics;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace JALBELIO
{
    /// <summary>
    /// Keeps every setting it reads as a string field, so most flags are compared with "0", "1",
    /// "11" or "99" rather than parsed, and each field keeps its initial value when the reads in
    /// duqushezhi fail.
    /// </summary>
    public class Form1denglu : ImeForm
    {
        /// <summary>
        /// Passed to Form2main at login; Form1denglu_Load replaces 4421 with 1024 when the string
        /// from zbh.x053949035e0d06ff has exactly sys characters.
        /// </summary>
        int jiamigouId = 4421;//临时加密狗ID的含量修改
        public Form1denglu()
        {
            InitializeComponent();
            
        }
        /// <summary>
        /// Read from Gongsi.shipin in duqushezhi and forced to "1" by dujinchuhuo when
        /// jinchuhuo.qiyongyingpan is "1"; passed on to Form2main.
        /// </summary>
        string shipin = "0";//视频的开关
        /// <summary>
        /// Overwritten from pass.xiugaizhong for the user logging in; together with gaipizhong and
        /// gaikouzhong it decides shanchuquanx.
        /// </summary>
        string gaimaozhong = "1";
        /// <summary>
        /// These string fields and tongdao1 to tongdao4 are filled by dujinchuhuo from the
        /// jinchuhuo table just before Form2main is built, and this form only passes them through.
        /// </summary>
        string bei1namenei = "";
        string ypadmin = "";
        string yppass = "";
        string bei5xiao = "";
        string yingpanip = "";
        string morenbdjin = "";
        string morenbdxiao = "";
        string morenbdnei = "";
        string qiyongyingpan = "";
        string bei7xiao = "";
        string bei7nei = "";
        /// <summary>
        /// Put in front of the window title in Form1denglu_Load and passed to Form2main.
        /// </summary>
        string qpg = "privitec";
        string xpdayinji = "";
        /// <summary>
        /// Gongsi.sanhao; "99" marks the import-query mode, which skips the local license branch
        /// and the same-machine check in Form1denglu_Load.
        /// </summary>
        string sanhao = "0";
        
        
        /// <summary>
        /// Gongsi.maopiriqi; "11" selects SQL Server mode, where rootname becomes mainSQL and
        /// genxinabanben also upgrades the server database.
        /// </summary>
        string shifouSqlmaopiriqi = "0";
        /// <summary>
        /// In SQL mode this holds the SQL Server connection string that replaces the Access one.
        /// </summary>
        string rootname = "";
        string shipinlujing = "";

        string dayinji1 = "";
        string dayinji2 = "";
        string paichedayinji = "";
        /// <summary>
        /// Stored version string from Gongsi.banbenhao; button1_Click logs in only when it is
        /// exactly "10.48".
        /// </summary>
        string banban = "0";
        /// <summary>
        /// Together with quanpingmu, "1" locks the cancel button so only the administrator can
        /// quit; only the first Gongsi query reads it, so the fallback query leaves it "0".
        /// </summary>
        string pingbirejian = "0";
        /// <summary>
        /// Third character of the label1 text when that text has sys characters; "√" selects the
        /// networked-weighing caption and the customised-edition title.
        /// </summary>
        string lab = "0";//orms 与lab变量部同用！

        /// <summary>
        /// Gongsi.bianhao, set to "1" when both Gongsi queries fail; "√" or "2" gives the
        /// customised-edition title.
        /// </summary>
        string bianhao = "1";
        /// <summary>
        /// Length the string from zbh.x053949035e0d06ff must have to be shown in label1; other
        /// lengths go to the title or the counter check instead.
        /// </summary>
        int sys = 5;
        /// <summary>
        /// Starts as Gongsi.zuida, may be replaced by liushuihao.zuida in Form1denglu_Load, and
        /// decides in systemtool whether Baobiaobangdan is shown.
        /// </summary>
        int xiaopiao = 3;
        string get1 = "";
        string get2 = "";
        /// <summary>
        /// Starts as the startup folder and becomes the full local connection string once
        /// Form1denglu_Load wraps it in get1 and get2; every read of the local database depends on
        /// that having happened.
        /// </summary>
        string strDSN = Application.StartupPath;
        /// <summary>
        /// Gongsi.quanpingmu; "1" turns on the full-screen layout and, with pingbirejian, the
        /// locked cancel button.
        /// </summary>
        string quanpingmu = "";
        /// <summary>
        /// Connection string for users and business data: the local strDSN, a wrapped network path,
        /// or the SQL Server string from rootname, chosen near the end of duqushezhi.
        /// </summary>
        string mainSQL = "";
        string qiyongcaiwujiesuan = "0";
        /// <summary>
        /// Startup folder in local mode, or the raw network path before wrapping; passed to
        /// Form2main.
        /// </summary>
        string shujukulujing = "";
        string beiyong3 = "0";
        int tongdao1 = 0;
        int tongdao2 = 0;
        int tongdao3 = 0;
        int tongdao4 = 0;
        /// <summary>
        /// True only in SQL mode when shujukuDAL.shifoufuwuqi reports that this machine is not the
        /// server; it sends Form1denglu_Load down the networked branch.
        /// </summary>
        bool sqlchaxunduan = false;
        bool tebiebiaozhi;
        /// <summary>
        /// Shared by F2, F3, F6, F9, F10, F12 and Home: each press that misses its key's threshold
        /// adds one, so presses of different keys add up. Example: from 0, six presses of F12 reach
        /// 6 and the seventh opens Huifumima because 6 &gt; 5.
        /// </summary>
        int shshs = 0;//神神秘秘的防范计数
        /// <summary>
        /// Counts F7 presses only and is never reset, so the 21st press and every later one open
        /// Lianglianzheng while label1 is blank.
        /// </summary>
        int cishuchuchu = 0;//神神秘秘的防范计数
        /// <summary>
        /// Set to the Form2main created at login; the login form closes once that form's modal
        /// ShowDialog returns.
        /// </summary>
        public static Form2main main; //定义全局对象

        /// <summary>
        /// Used by F1 to start the serial debugging helper from the help folder, with the verb
        /// "Open" and show command 1, a normal window.
        /// </summary>
        [DllImport("shell32.dll")]
        public static extern int ShellExecute(IntPtr hwnd, StringBuilder lpszOp, StringBuilder lpszFile,
            StringBuilder lpszParams, StringBuilder lpszDir, int FsShowCmd);

        [DllImport("kernel32")]
        public static extern int GetSystemDefaultLCID();//这个是获取系统默认的语言区域
        /// <summary>
        /// Rewrites one format entry of the locale returned by GetSystemDefaultLCID;
        /// Form1denglu_Load calls it three times.
        /// </summary>
        [DllImport("kernel32")]
        public static extern int SetLocaleInfoA(int Locale, int LCType, string lpLCData);

        //用于激活或者显示2种程序的窗体程序
        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        private static extern bool IsIconic(IntPtr hWnd);


        [DllImport("user32.dll")]
        public static extern bool PostMessageA(IntPtr hWnd, int Msg, int wParam, int lParam);
        //引入API函数 
        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string strclassName, string strWindowName);
        //引入API函数 
        [DllImport("user32.dll")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        /// <summary>
        /// Called with zero parent and zero child to find the top-level taskbar window by its class
        /// name Shell_TrayWnd.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr FindWindowEx(int hwnd2, int hWnd2, string lpsz1, string lpsz2);
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern int GetWindowLong(IntPtr hwnd, int nIndex);
        /// <summary>
        /// Used with HWND_NOTOPMOST to drop the taskbar out of the topmost band so it does not
        /// cover the full-screen login.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int SetWindowPos(IntPtr hwnd, int hWndInsertAfter, int x, int y, int cx, int cy, int wFlags);
        //程序开启情况参数表
        public const int SWP_SHOWWINDO = 0x0040;
        public const int HWND_NOTOPMOS = -2;
        /// <summary>
        /// Win32 values for SetWindowPos: -2 is HWND_NOTOPMOST and 0x0040 is SWP_SHOWWINDOW.
        /// </summary>
        public const int HWND_NOTOPMOST = -2;
        /// <summary>
        /// LCType codes for SetLocaleInfoA: 0x20 is the long date, 0x1F the short date and 0x1E the
        /// time format.
        /// </summary>
        public const int LOCALE_SLONGDATE = 0x00000020;
        public const int LOCALE_SSHORTDATE = 0x0000001F;
        public const int LOCALE_STIME = 0x0000001E;
        public const int WM_SYSCOMMAND = 0x0112;
        public const int SC_MAXIMIZE = 0xF030;
        
        /// <summary>
        /// Disposes the designer container, which owns toolTip1, before the base form releases its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        
        #region
        private Button button1;
        private Button button2;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.LabelX labelX4;
        private DevComponents.DotNetBar.Controls.TextBoxX textBoxX1;
        private Label label1;
        private Button button4;
        private System.ComponentModel.IContainer components;
        private ToolTip toolTip1;

        private GroupBox groupBox1;

        /// <summary>
        /// Lays out the login box: the user list, a masked password box of at most 15 characters,
        /// login, cancel and a hidden single-machine button. KeyPreview lets Form1denglu_KeyDown
        /// see function keys even while a child control has focus, and TopMost keeps the form above
        /// other windows until a hotkey clears it. The user list is drop-down-only, so its text is
        /// one of the loaded names or blank.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(JALBELIO.Form1denglu));
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.comboBoxEx1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            this.textBoxX1 = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(173, 194);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(65, 45);
            this.button1.TabIndex = 5;
            this.button1.Text = "登 陆";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(257, 194);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(65, 45);
            this.button2.TabIndex = 77;
            this.button2.Text = "取 消";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button4
            // 
            this.button4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button4.Location = new System.Drawing.Point(26, 140);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(70, 22);
            this.button4.TabIndex = 101;
            this.button4.TabStop = false;
            this.button4.Text = "改为单机";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Visible = false;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;

            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));

            this.label1.ForeColor = System.Drawing.Color.Green;
            this.label1.Location = new System.Drawing.Point(31, 149);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(12, 12);
            this.label1.TabIndex = 88;
            this.label1.Text = " ";
            // 
            // labelX1
            // 
            this.labelX1.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX1.ForeColor = System.Drawing.Color.Black;
            this.labelX1.Location = new System.Drawing.Point(116, 67);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(54, 17);
            this.labelX1.TabIndex = 10;
            this.labelX1.Text = "用户名:";
            // 
            // comboBoxEx1
            // 
            this.comboBoxEx1.DisplayMember = "Text";
            this.comboBoxEx1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comboBoxEx1.FormattingEnabled = true;
            this.comboBoxEx1.ItemHeight = 19;
            this.comboBoxEx1.Location = new System.Drawing.Point(181, 64);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.Size = new System.Drawing.Size(136, 25);
            this.comboBoxEx1.TabIndex = 2;
            this.comboBoxEx1.SelectionChangeCommitted += new System.EventHandler(this.comboBoxEx1_SelectionChangeCommitted);
            this.comboBoxEx1.SelectedIndexChanged += new System.EventHandler(this.comboBoxEx1_SelectedIndexChanged);
            // 
            // labelX2
            // 
            this.labelX2.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labelX2.ForeColor = System.Drawing.Color.Black;
            this.labelX2.Location = new System.Drawing.Point(116, 130);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(59, 23);
            this.labelX2.TabIndex = 11;
            this.labelX2.Text = "密  码:";
            // 
            // labelX4
            // 
            this.labelX4.Image = ((System.Drawing.Image)(resources.GetObject("labelX4.Image")));
            this.labelX4.Location = new System.Drawing.Point(28, 75);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(66, 62);
            this.labelX4.TabIndex = 99;
            // 
            // textBoxX1
            // 
            this.textBoxX1.Border.Class = "TextBoxBorder";
            this.textBoxX1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textBoxX1.Location = new System.Drawing.Point(178, 125);
            this.textBoxX1.MaxLength = 15;
            this.textBoxX1.Name = "textBoxX1";
            this.textBoxX1.PasswordChar = '*';
            this.textBoxX1.Size = new System.Drawing.Size(138, 25);
            this.textBoxX1.TabIndex = 1;
            this.textBoxX1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxX1_KeyDown);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Lavender;
            this.groupBox1.Controls.Add(this.button4);
            this.groupBox1.Controls.Add(this.labelX2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.button1);
            this.groupBox1.Controls.Add(this.labelX1);
            this.groupBox1.Controls.Add(this.button2);
            this.groupBox1.Controls.Add(this.textBoxX1);
            this.groupBox1.Controls.Add(this.labelX4);
            this.groupBox1.Controls.Add(this.comboBoxEx1);
            this.groupBox1.Location = new System.Drawing.Point(10, 15);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(361, 283);
            this.groupBox1.TabIndex = 102;
            this.groupBox1.TabStop = false;
            // 
            // Form1denglu
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(386, 321);
            this.Controls.Add(this.groupBox1);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Form1denglu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form1denglu_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1denglu_KeyDown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        /// <summary>
        /// Cancel button: in locked full-screen mode it quits only for the administrator with the
        /// right password and offers a shutdown to anyone else; otherwise it simply closes the
        /// form.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                // Both quanpingmu and pingbirejian must be "1"; either one alone leaves cancel as
                // a plain close.
                if (quanpingmu=="1" && pingbirejian=="1")
                {
                    if (comboBoxEx1.Text.Trim() == "管理员")
                    {
                        if (textBoxX1.Text.Trim().Length > 0)
                        {
                            // Reads the administrator's stored password from mainSQL; with several
                            // matching rows the last one read wins, and a failed read leaves
                            // guanlimima empty, so no typed password can match and quitting is
                            // refused.
                            string yhzs1 = "select pass from pass where name='管理员'";
                    
                            string guanlimima = "";
                            OleDbConnection conn = new OleDbConnection(mainSQL);
                            try
                            {
                 
                      
                                OleDbCommand sqllis1 = new OleDbCommand(yhzs1, conn);
                                conn.Open();
                                OleDbDataReader dr1 = sqllis1.ExecuteReader();
                                while (dr1.Read())
                                {
                                    guanlimima = dr1.GetString(0);
                        
                                }
                                dr1.Close();
                                conn.Close();
                            }
                            catch
                            { }
                            finally
                            {
                                conn.Close();
                            }

                            // Stored passwords of 18 or more characters are compared as hashes of
                            // the trimmed typed text through Md5DAL.GetMd516 and Md5DAL.Judge;
                            // shorter ones are compared as plain text.
                            if (guanlimima.Length >= 18 ? Md5DAL.Judge(guanlimima, Md5DAL.GetMd516(textBoxX1.Text.Trim())) : guanlimima == textBoxX1.Text.Trim())
                            {
                                MessageBox.Show("密码正确！即将退出软件！回到桌面！", "全屏幕屏蔽所有热键状态，只有管理员退出软件，不提示关闭电脑！其余用户点取消，都关机！");
                                Close();
                            }
                            else
                            {
                                MessageBox.Show("管理员密码错误！无法退出！", "您启用了全屏幕屏蔽所有热键！");
                            }
                        }
                        else
                        {
                            MessageBox.Show("必须输入正确的管理员密码，才能退出软件！！", "您启用了全屏幕屏蔽所有热键！");
                        }
                    
                    
                    }
                    else
                    {

                        // Any user other than the administrator gets only the shutdown offer, and
                        // answering No leaves the form open.
                        if (MessageBox.Show("全屏幕状态下，点退出按钮即关闭电脑！您确定要关闭电脑么？", "5秒后关闭计算机！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                        {
                            // cmd /c runs the Windows shutdown command: -s shuts down and -t 5
                            // waits five seconds first.
                            Process.Start("cmd.exe", "/cshutdown -s -t 5");
                        }
                    }
                }
                else
                {
                    // Only the cancel button itself closes the form on this path.
                    if (sender == button2)
                    {
                        Close();
                    }
                }
            }
            catch
            { }

        }

        /// <summary>
        /// Upgrades each database in turn to the given version: the SQL Server one when
        /// shifouSqlmaopiriqi is "11", then the local one, then the backup copy under shezhi. For
        /// each it runs shujukuDAL.chuangjian1048 and then writes the version into
        /// Gongsi.banbenhao, each in its own try, so one failing database does not stop the rest.
        /// banban is set at the end whatever happened, so the next click on the login button goes
        /// straight to the login.
        /// </summary>
        void genxinabanben(string dangqianbanben)
        {
            //升级备用数据库的定制 
            MessageBox.Show("由于您直接替换了数据库！点【确定】后耐心等待...直到提示升级成功！");
            if (shifouSqlmaopiriqi == "11")
            {
                //升级SQL服务器数据库的定制  
                try
                {
                    shujukuDAL ydsxg = new shujukuDAL();
                    ydsxg.chuangjian1048(mainSQL, "普通");
                }
                catch
                { }
                try
                {
                    // dangqianbanben is put into the SQL text as a literal; the only caller here
                    // passes "10.48".
                    string genxinbanbensql1 = "UPDATE Gongsi set banbenhao='" + dangqianbanben + "'";
                    AccessHelper.ExecuteNonQuery(mainSQL, genxinbanbensql1);
                }
                catch
                {
                }
                MessageBox.Show("SQL数据库更新完毕！接下来进行本地数据库升级！点【确定】后耐心等待...");
            }
            //升级本地数据库的定制   
            try
            {
                // A failure in chuangjian1048 on the local database skips both its version update
                // and the message below.
                shujukuDAL ydsxg = new shujukuDAL();
                ydsxg.chuangjian1048(strDSN, "普通");
                try
                {
                    string genxinbanbensql1 = "UPDATE Gongsi set banbenhao='" + dangqianbanben + "'";
                    AccessHelper.ExecuteNonQuery(strDSN, genxinbanbensql1);
                }
                catch
                {
                }
                MessageBox.Show("本地数据库更新完毕！接下来进行备份数据库升级！点【确定】后耐心等待...");
            }
            catch
            {
            }
            //升级备数据库的定制   
            try
            {
                shujukuDAL ydsxg = new shujukuDAL();
                // The backup copy is reached by replacing data\\db1.mdb with shezhi\\db1.mdb in
                // the connection string; if strDSN has no such segment, the local database is
                // upgraded a second time.
                ydsxg.chuangjian1048(strDSN.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), "普通");
                try
                {
                    string genxinbanbensql1 = "UPDATE Gongsi set banbenhao='" + dangqianbanben + "'";
                    AccessHelper.ExecuteNonQuery(strDSN.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), genxinbanbensql1);
                }
                catch
                {
                }
                MessageBox.Show("备用数据库更新完毕！", "全部完成！");
            }
            catch
            {
            }
            banban = dangqianbanben;
        }
        /// <summary>
        /// Login button: when the stored version is not 10.48 it runs an upgrade path instead of
        /// logging in; otherwise it checks for duplicate instances and then calls dengluyanzheng.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            //原版本文件检查
            try
            {

                // banban comes from Gongsi.banbenhao in duqushezhi; only the exact string "10.48"
                // counts as current.
                if (banban != "10.48")
                {

                    
                    // banbenhao starts as the local version and is replaced by the backup
                    // database's Gongsi.banbenhao when that read works.
                    string banbenhao = banban; string yhzs1 = "select banbenhao from Gongsi";
                    OleDbConnection conn = new OleDbConnection(strDSN.Replace("data\\db1.mdb", "shezhi\\db1.mdb"));
                    try
                    {
                    
                        conn.Open();
                     OleDbCommand sqllis1 = new OleDbCommand(yhzs1, conn);
                        OleDbDataReader dr1 = sqllis1.ExecuteReader();
                        while (dr1.Read())
                        {
                            banbenhao = dr1.GetString(0);
                        }
                        dr1.Close();
                        conn.Close();
                    }
                    catch
                    { }
                    finally
                    {
                        conn.Close();
                    }
                    
                    double dqbanben = Convert.ToDouble(banban);
                    double bfshujvyban = Convert.ToDouble(banbenhao);
                    // Worked cases: 10.46 is above 10.44 and below 10.48, so the databases are
                    // upgraded in place. 10.40 is below 10.45, so the backup version decides
                    // between swapping in the backup file (backup at 10.48 or more) and an error
                    // message. Versions such as 10.5 match neither branch, and nothing happens.
                    if (dqbanben > 10.44 && dqbanben<10.48)
                    {
                        genxinabanben("10.48");
                    }
                    else if (dqbanben < 10.45)
                    {
                        if (bfshujvyban >= 10.48)
                        {
                            // The return skips the login; the user must click again after the
                            // swap, and banban is not changed here.
                            tihuanshengji();
                            return;
                        }
                        else
                        {
                            MessageBox.Show("严重的操作失误！替换文件失败！请联系www.dalrilin.com及时解决，恢复数据", "升级软件的方法不对！");
                        }
                    }
                }
                else
                {
                    //原版本文件正常
                //程序单机重复登陆检查开始！－－－－－－
                    string name = Process.GetCurrentProcess().MainModule.ModuleName;//进程名称
                    string strName = System.IO.Path.GetFileNameWithoutExtension(name);//除去扩展名的进程名称
                    // Counts processes that share this executable's name; more than one means
                    // another copy is running.
                    Process[] myProcesses = Process.GetProcessesByName(strName);//获取你的进程。
                    if (myProcesses.Length > 1)
                    {
                        MessageBox.Show("本程序不能重复登录!", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        // Kills every process with that name, this one included, so both copies
                        // end.
                        foreach (Process myProcess in myProcesses)
                        {
                            myProcess.Kill();
                        }
                    }
                    else
                    {
                        // Ends any running process named 串口调试助手, the helper that F1 starts, before
                        // the login check.
                        Process[] myProcesses2 = Process.GetProcessesByName("串口调试助手");//获取你的进程。
                        foreach (Process myProcess in myProcesses2)
                        {
                            myProcess.Kill();
                        }

                        dengluyanzheng();
                    }
                
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Swaps database files when the local version is old but the backup copy is current.
        /// data\\db1.mdb is first copied to temp\\db1.mdb, then shezhi\\db1.mdb overwrites
        /// data\\db1.mdb; this order keeps the old data in temp, and Banbenshengji is given that
        /// temp path. A missing file makes File.Copy throw, which is caught in button1_Click after
        /// any earlier copy has already been done.
        /// </summary>
        void tihuanshengji()
        {
            //删除临时文件
            try
            {
                // Earlier temp copies are removed first, and any error while deleting is ignored.
                System.IO.File.Delete(Application.StartupPath + "\\temp2\\db1.mdb");
            }
            catch
            {
            }
            try
            {
                System.IO.File.Delete(Application.StartupPath + "\\temp\\db1.mdb");
            }
            catch
            {
            }
           
            //开始替换更新

            string zzz = Application.StartupPath + "\\data\\db1.mdb";
            string tmp = Application.StartupPath + "\\temp\\db1.mdb";
            string xin = Application.StartupPath + "\\shezhi\\db1.mdb";

            System.IO.File.Copy(zzz, tmp, true);
            System.IO.File.Copy(xin, zzz, true);

            Banbenshengji bbsj = new Banbenshengji(Application.StartupPath + "\\temp\\db1.mdb");
            bbsj.ShowDialog();

        }
        /// <summary>
        /// Key value 13 is Enter, so pressing Enter in the password box logs in without the version
        /// and duplicate-instance checks that button1_Click does first.
        /// </summary>
        private void textBoxX1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyValue == 13)
            {
                dengluyanzheng();
            }
        }
        /// <summary>
        /// Checks the selected user's password, loads that user's permission columns from pass and
        /// opens Form2main with them. Any exception anywhere in the check is taken as an older pass
        /// table and leads to the schema upgrade in the catch block; nothing retries the login
        /// afterwards, so the user must log in again.
        /// </summary>
        void dengluyanzheng()
        {
            try
            {
                // Blank text means no user is selected in the list.
                if (comboBoxEx1.Text == "")
                {
                    MessageBox.Show(" 请选择正确的用户名！");
                }
                else
                {
                    // Reads the xiao and nei names from jinchuhuo in the local database; with
                    // several rows the last one wins, and on failure both stay empty.
                    string zhanding = "select guigenamexiao,guigenamenei from jinchuhuo"; string xiaoguige = "";
                    string neiguige = "";
                    try
                    {
                      System.Data.DataTable zjcz = AccessHelper.ExecuteDataTable(strDSN, zhanding);
                        foreach (System.Data.DataRow dr in zjcz.Rows)
                        {
                            xiaoguige = dr["guigenamexiao"].ToString();
                            neiguige = dr["guigenamenei"].ToString();
                        }
                    }
                    catch
                    { }

                    // Single quotes in the user name are doubled so the name stays one SQL string
                    // literal. Many columns below are read by index, so the order of this column
                    // list must not change.
                    string yhzs1 = "select pass,shanchu,xiugai,zonghe,tongxun,beifen,bangdan,lingkou,yucun,baobiao,chaxun,shoufei,shezhi,dayinquan,beiquan1,yonghu,canshu,xiugaizhong,beiyongquan1,beiyongquan2,bianhao,cangguan,fuhe,baoliu1,baoliu2,baoliu3,gaipizhong,gaikouzhong,tebie1 from pass where name='" + comboBoxEx1.Text.Trim().Replace("'", "''") + "'";
                    string neikouleixing = "0";
                    string neipileixing = "0";
                    string gaipishuruzhong = "0";
                    string yhmm = "123";//用户密码
                    string sc = "0";//删除权限
                    string zongheqx = "0";//修改权限
                    string shanchuquanx = "0";

                    string zonghequanxianxx = "0";
                    string tongxunquanxianxx = "0";
                    string beifenquroqq = "0";
                    string bangdanquanxianxx = "0";
                    string lingkouquanxianxx = "0";//限量提示设置
                    string yucuntixing = "0";
                    string chaxunquanxianxx0 = "0";
                    string shoufeiquanxianxx = "0";
                    string shezhiquanxianxx = "0";
                    string dayinquroqq = "0";
                    string zidongdayinquroqq = "0";
                    string yonghuquanxianxx = "1";
                    string canshuquanxianxx = "0";
                    string gaoduanquanxianxx = "1";
                    string bianhaoquanxianxx = "0";
                    string cangguanquanxianxx = "0";
                    string fuhequanxianxx = "1";
                    string chanlueliang = "0";
                    string jishiquanx = "0";
                    string weiyidianchu = "0";
                    string luruchepaiquanx = "0";
                    string baoliu3 = "0";
                    


                    // If more than one row has this name, the last row's values win.
                    System.Data.DataTable zjr1 = AccessHelper.ExecuteDataTable(mainSQL, yhzs1);
                    foreach (System.Data.DataRow dr in zjr1.Rows)
                    {
                        yhmm = dr["pass"].ToString();
                        sc = dr["shanchu"].ToString();
                        zongheqx = dr["xiugai"].ToString();
                        // Indexes from 3 on follow the select list above, as the trailing comments
                        // show; xiugaizhong, baoliu3 and the three newer columns are read by name
                        // instead.
                        zonghequanxianxx = dr[3].ToString();//zonghe
                        tongxunquanxianxx = dr[4].ToString();//tongxun
                        beifenquroqq = dr[5].ToString();//beifen
                        bangdanquanxianxx = dr[6].ToString();//bangdan
                        lingkouquanxianxx = dr[7].ToString();//lingkou
                        yucuntixing = dr[8].ToString();//yucun
                        chaxunquanxianxx0 = dr[9].ToString();//baobiao
                        shoufeiquanxianxx = dr[10].ToString();//chaxun
                        shezhiquanxianxx = dr[11].ToString();//shoufei
                        dayinquroqq = dr[12].ToString();//shezhi
                        zidongdayinquroqq = dr[13].ToString();//dayinquan
                        yonghuquanxianxx = dr[14].ToString();//beiquan1
                        canshuquanxianxx = dr[15].ToString();//yonghu
                        gaoduanquanxianxx = dr[16].ToString();//canshu
                        gaimaozhong = dr["xiugaizhong"].ToString();//xiugaizhong
                        bianhaoquanxianxx = dr[18].ToString();//beiyongquan1
                        cangguanquanxianxx = dr[19].ToString();//beiyongquan2
                        fuhequanxianxx = dr[20].ToString();//bianhao
                        chanlueliang = dr[21].ToString();//cangguan
                        jishiquanx = dr[22].ToString();//fuhe
                        weiyidianchu = dr[23].ToString();//baoliu1
                        luruchepaiquanx = dr[24].ToString();              //baoliu2
                        baoliu3 = dr["baoliu3"].ToString();
                        neikouleixing = dr["gaikouzhong"].ToString();
                        neipileixing = dr["gaipizhong"].ToString();
                        gaipishuruzhong = dr["tebie1"].ToString();
                        


                        // shanchuquanx is "0" only when xiugaizhong, gaipizhong and gaikouzhong
                        // are all "0"; any other value in any of them gives "1".
                        if (gaimaozhong == "0" && neipileixing == "0" && neikouleixing == "0")
                        {
                            shanchuquanx = "0";
                        }
                        else
                        {
                            shanchuquanx = "1";
                        }
                    }

                    // The [财务] account always gets weiyidianchu "1", and the administrator always
                    // gets luruchepaiquanx "0" and baoliu3 "1", whatever the table holds.
                    if (comboBoxEx1.Text.Trim() == "[财务]")
                    { 
                        weiyidianchu = "1";
                    }
                    if (comboBoxEx1.Text.Trim() == "管理员")
                    {
                        luruchepaiquanx = "0";
                        baoliu3 = "1";
                    }

                    bool yhmmzf = false;
                    // The typed text is trimmed before both comparisons, so leading or trailing
                    // spaces in a password are ignored.
                    if (yhmm.Length >= 18)//18:密文长度 如果密码合法 且密码长度大于18位 则密码判定合法
                    {
                        if (Md5DAL.Judge(yhmm, Md5DAL.GetMd516(textBoxX1.Text.Trim())))
                        {
                            yhmmzf = true;
                        }
                    }
                    else
                    {
                        if (yhmm == textBoxX1.Text.Trim())
                        {
                            yhmmzf = true;
                        }
                    }
                    // The error shows only when the user's beiquan1 column is "1" and something
                    // was typed. A beiquan1 of "0" reaches the else branch even when the password
                    // does not match, and any other non-zero value with a wrong password does
                    // nothing at all.
                    if (!(yonghuquanxianxx == "0") && yhmmzf == false)
                    {
                        if (yonghuquanxianxx == "1" && textBoxX1.TextLength > 0)
                        {
                            MessageBox.Show(" 密码错误!请重新输入！");
                            textBoxX1.Text = "";
                        }
                    }
                    else
                    {
                        // lingkou "6" together with shanchu "9" blocks the login with an expiry
                        // message instead of opening the main form.
                        if (lingkouquanxianxx == "6" && sc == "9")
                        {
                            MessageBox.Show("软件到期! 13900000000 加密狗");
                        }
                        else
                        {
                            // dujinchuhuo must run before the constructor call below, because it
                            // fills the jinchuhuo fields passed to Form2main.
                            this.Visible = false; dujinchuhuo();
                            main = new Form2main(comboBoxEx1.Text.Trim(), quanpingmu, sc, zongheqx, zonghequanxianxx, tongxunquanxianxx, beifenquroqq, bangdanquanxianxx, lingkouquanxianxx, yucuntixing,
                                jiamigouId, chaxunquanxianxx0, shoufeiquanxianxx, shezhiquanxianxx, dayinquroqq, mainSQL, shujukulujing, tebiebiaozhi,
                                zidongdayinquroqq, canshuquanxianxx, gaoduanquanxianxx, xiaopiao, shanchuquanx, bianhaoquanxianxx, cangguanquanxianxx, fuhequanxianxx,
                                chanlueliang, jishiquanx, weiyidianchu, luruchepaiquanx, sqlchaxunduan, shifouSqlmaopiriqi, strDSN, baoliu3, qpg, xpdayinji,
                                dayinji1,
                                dayinji2,
                                paichedayinji, bei1namenei, ypadmin, yppass, bei5xiao,
                                yingpanip, morenbdjin, morenbdxiao, morenbdnei, tongdao1, tongdao2, tongdao3, tongdao4, qiyongyingpan,
                                bei7xiao, bei7nei, shipin, neipileixing, neikouleixing, gaimaozhong, gaipishuruzhong, xiaoguige, neiguige);
                            // ShowDialog blocks until the main form closes; the login form then
                            // closes as well.
                            main.ShowDialog();
                            Close();
                        }
                    }
                }
            }
            catch
            {
                // Upgrade path for an older pass table: adds gaipizhong, gaikouzhong and tebie1 to
                // tebie6, sets them to "0" for ordinary users and "1" for the administrator, and
                // sets baoliu2 to "1" for everyone.
                try
                {
                    string username123 = "alter table pass add gaipizhong nvarchar(2) default '0',gaikouzhong nvarchar(2) default '0',tebie1 nvarchar(2) default '0',tebie2 nvarchar(2) default '0',";
                    username123 = username123 + "tebie3 nvarchar(2) default '0',tebie4 nvarchar(2) default '0',tebie5 nvarchar(2) default '0',tebie6 nvarchar(2) default '0'";
                    string username124 = "update pass set gaipizhong='0',gaikouzhong='0',tebie1='0',baoliu2='1',tebie2='0',tebie3='0',tebie4='0',tebie5='0',tebie6='0' where name <> '管理员'";
                    string username125 = "update pass set gaipizhong='1',gaikouzhong='1',baoliu2='1',tebie1='1',tebie2='1',tebie3='1',tebie4='1',tebie5='1',tebie6='1' where name='管理员'";


                    // Access (Jet) connections get the numeric default form, since replacing '0'
                    // with 0 turns each default '0' into default 0; they upgrade the main database
                    // and its shezhi copy. Other connections upgrade the main database, the local
                    // one and the local shezhi copy.
                    if (mainSQL.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
                    {
                        try
                        {
                            username123 = username123.Replace("'0'", "0");
                            // The three statements for one database share a try, so a failed
                            // ALTER, for example when the columns already exist, also skips the
                            // two UPDATEs.
                            AccessHelper.ExecuteNonQuery(mainSQL, username123);
                            AccessHelper.ExecuteNonQuery(mainSQL, username124);
                            AccessHelper.ExecuteNonQuery(mainSQL, username125);
                        }
                        catch
                        { }
                        try
                        {
                            AccessHelper.ExecuteNonQuery(mainSQL.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), username123);
                            AccessHelper.ExecuteNonQuery(mainSQL.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), username124);
                            AccessHelper.ExecuteNonQuery(mainSQL.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), username125);
                        }
                        catch
                        { }
                    }
                    else
                    {
                        try
                        {
                            AccessHelper.ExecuteNonQuery(mainSQL, username123);
                            AccessHelper.ExecuteNonQuery(mainSQL, username124);
                            AccessHelper.ExecuteNonQuery(mainSQL, username125);
                        }
                        catch
                        { }
                        try
                        {
                            AccessHelper.ExecuteNonQuery(strDSN, username123);
                            AccessHelper.ExecuteNonQuery(strDSN, username124);
                            AccessHelper.ExecuteNonQuery(strDSN, username125);
                        }
                        catch
                        { }
                        try
                        {
                            AccessHelper.ExecuteNonQuery(strDSN.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), username123);
                            AccessHelper.ExecuteNonQuery(strDSN.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), username124);
                            AccessHelper.ExecuteNonQuery(strDSN.Replace("data\\db1.mdb", "shezhi\\db1.mdb"), username125);
                        }
                        catch
                        { }
                    }
                }
                catch
                { }
            }
        }
        /// <summary>
        /// Hidden maintenance keys on the login form. Each branch first clears TopMost so its
        /// dialog or helper can appear above the form; several keys are gated by the shared shshs
        /// counter, and every branch swallows its own errors.
        /// </summary>
        private void Form1denglu_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //F1 打开串口调试助手
                if (e.KeyValue == 112)
                {
                    // 112 is F1; it needs no counter.
                    TopMost = false;
                   
                    try
                    {
                        string pdsg = Application.StartupPath + "\\help\\串口调试助手.exe";
                        // Starts the helper through the shell; ShellExecute reports a missing file
                        // through its return value, which is not checked.
                        ShellExecute(IntPtr.Zero, new StringBuilder("Open"), new StringBuilder(pdsg), new StringBuilder(""), new StringBuilder(""), 1);
                    }
                    catch
                    { }
                }
                //F2 数据状态恢复
                if (e.KeyValue == 113)
                {
                    TopMost = false;
                    try
                    {
                        // F2 (113) opens only after shshs passes 36, and then resets shshs to 0
                        // whether or not the user confirms.
                        if (shshs > 36)
                        {
                            if (MessageBox.Show("您确定要进行数据状态恢复设置吗？", "特殊提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            {
                                string ysxsg = "0";
                                Zhuangtaihuifu ztxf = new Zhuangtaihuifu(strDSN);
                                // The dialog reports success by setting ysxsg to "1" through the
                                // ref argument.
                                ztxf.ShowDialog(this, ref ysxsg);
                                if (ysxsg == "1")
                                {
                                    MessageBox.Show("状态恢复成功！");
                                }
                            }
                            shshs = 0;
                        }
                        else
                        {
                            shshs = shshs + 1;
                        }
                    }
                    catch
                    { }
                }
                //Home 临时管理
                if (e.KeyValue == 36 )
                {
                    // 36 is the Home key; it opens Linshiguanli once shshs passes 15 and does not
                    // reset the counter.
                    TopMost = false;
                    if (shshs > 15)
                    {
                    string zhanding = "0";
                    Linshiguanli zddx = new Linshiguanli(mainSQL);
                    zddx.ShowDialog(this, ref zhanding);
                    if (zhanding == "1")
                    {
                    

                           
                                try
                                {
                                    string yhzs1 = "select pass from pass where name='管理员'";

                                    System.Data.DataTable zjr1 = AccessHelper.ExecuteDataTable(mainSQL, yhzs1);
                                    foreach (System.Data.DataRow dr in zjr1.Rows)
                                    {
                                        // On success the administrator's stored password text is
                                        // copied into the password box; the user still has to log
                                        // in.
                                        textBoxX1.Text = dr[0].ToString();


                                    }
                                }
                                catch
                                {
                                }


                        }
                    }
                    else
                    {
                        shshs = shshs + 1;
                    }

                }
              
                //F3 远程联网重新设置
                if (e.KeyValue == 114 )
                {
                    TopMost = false;
                    try
                    {
                        // F3 (114) needs shshs above 6 and also does not reset it.
                        if (shshs > 6)
                        {
                            if (MessageBox.Show("您确定要进行远程联网的重新设置吗？", "特殊提示", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                            {
                                string ysxsg = "0";
                                Chongxinshangchuan zzpuchusdd = new Chongxinshangchuan(mainSQL);
                                zzpuchusdd.ShowDialog(this, ref ysxsg);
                                if (ysxsg == "1")
                                {
                                    MessageBox.Show("初始化成功！接下来将自动登录管理员--请点击【高端定制】【远程联网】 启用保存即可！");

                                    

                                    // Selects the administrator and opens Form2main directly,
                                    // without a password check, passing fixed permission values
                                    // that are mostly "1".
                                    comboBoxEx1.Text = "管理员";
                                         string shifouSqlmaopiriqi1 = "1";
                                    string qiyongcaiwujiesuan1 = "";
                                    string zonghequanxian1 = "";
                                    string tongxunquanxian1 = "1";
                                    string beifenquanxian1 = "1";
                                    string bangdanquanxian1 = "1";
                                    string lingkouquanxian1 = "1";
                                    string yucuntixing1 = "1";
                                    string tebiequanxian4 = "1";
                                    string chaxunquanxian1 = "1";
                                    string shoufeiquanxian1 = "1";
                                    string shezhiquanxian1 = "1";
                                    string dayinquan1 = "1";
                                    string zidongdayinquan1 = "1";
                                    string yonghuquanxian1 = "1";
                                    string canshuquanxian1 = "1";
                                    string gaoduanquanxian1 = "1";
                                    string bianhaoquanxian1 = "1";
                                    string cangguanquanxian1 = "1";
                                    string fuhequanxian1 = "1";
                                    string chanlueliang1 = "1";
                                    string jishiquanx1 = "0";
                                    string weiyidianchu1 = "0";
                                    string luruchepaiquanx1 = "1";
                                    string shuruquanx1 = "0";
                                    string baoliu4 = "0";
                                    string gaipizhong1 = "1";
                                    string gaikouzhong1 = "1";
                                    string tebie1 = "1";

                                    this.Visible = false; dujinchuhuo();
                                    // This call passes a different argument list from the one in
                                    // dengluyanzheng, built from the local values above rather
                                    // than from the pass table.
                                    main = new Form2main(comboBoxEx1.Text.Trim(), quanpingmu, bangdanquanxian1, lingkouquanxian1,
                                    tebiequanxian4, chaxunquanxian1, shoufeiquanxian1, shezhiquanxian1, dayinquan1,
                                    zidongdayinquan1, jiamigouId, yonghuquanxian1,
                                    canshuquanxian1, gaoduanquanxian1, bianhaoquanxian1, mainSQL, shujukulujing, tebiebiaozhi,
                                    cangguanquanxian1, fuhequanxian1, chanlueliang1, xiaopiao, yucuntixing1,
                                    jishiquanx1, weiyidianchu1, luruchepaiquanx1, shuruquanx1, baoliu4, gaipizhong1, gaikouzhong1,
                                    sqlchaxunduan, shifouSqlmaopiriqi, strDSN, tebie1, qpg, xpdayinji,
                                    dayinji1,
                                    dayinji2,
                                    paichedayinji, bei1namenei, ypadmin, yppass, bei5xiao,
                                    yingpanip, morenbdjin, morenbdxiao, morenbdnei, tongdao1, tongdao2, tongdao3, tongdao4, qiyongyingpan,
                                    bei7xiao, bei7nei, shipin, shifouSqlmaopiriqi1, tongxunquanxian1, gaimaozhong, beifenquanxian1, qiyongcaiwujiesuan1, zonghequanxian1);//带入先为管理员
                                     
                                    main.ShowDialog();
                                    Close();
                                    
                                }
                            }
                            
                            
                        
                        }
                        else
                        {
                            shshs = shshs + 1;
                        }
                    }
                    catch
                    { }
                }
                //F4 局域网设置
                if (e.KeyValue == 115)
                {
                    // F4 (115) opens Juyuwang with no counter check.
                    TopMost = false;
                    try
                    {
                        Juyuwang zzpsdfds = new Juyuwang();
                        zzpsdfds.ShowDialog();
                    }
                    catch
                    { }
                }
                //F6
                if (e.KeyValue == 117)
                {
                    TopMost = false;
                    // F6 (117) needs shshs above 16 and resets it to 0 after the dialog, even when
                    // the dialog throws.
                    if (shshs > 16)
                    {
                        try
                        {
                            string mub = "0";
                            Ellanoryanzheng zzbcpd = new Ellanoryanzheng(mainSQL);
                            zzbcpd.ShowDialog(this, ref mub);
                            if (mub == "1")
                            {
                                MessageBox.Show("设置成功！");
                            }
                        }
                        catch
                        { }
                        shshs = 0;
                    }
                    else
                    {
                        shshs = shshs + 1;
                    }
                }
                //F7
                if (e.KeyValue == 118)
                {
                    TopMost = false;
                    cishuchuchu = cishuchuchu + 1;
                    // F7 (118) uses its own counter and works only while label1 is blank, that is,
                    // when Form1denglu_Load did not fill it.
                    if (label1.Text.Trim().Length == 0 && cishuchuchu > 20)
                    {
                        Lianglianzheng lalz = new Lianglianzheng("0");
                        lalz.ShowDialog();
                    }
                }
                //F9 延期提示
                if (e.KeyValue == 120  || e.KeyValue == 189)
                {
                    // F9 is 120 and 189 is the virtual-key code of the minus key, so either key
                    // works. Once shshs passes 6 it opens Yanqitishi, and if that reports "1" it
                    // calls zbh.xc99bf94178c2a850 and restarts the application.
                    TopMost = false;
                    if (shshs > 6)
                    {
                        string yqts = "0";
                        Yanqitishi bqxx = new Yanqitishi(strDSN,beiyong3);
                        bqxx.ShowDialog(this, ref yqts);
                        if (yqts == "1")
                        {
                            try
                            {
                                x8af980b713beaaf2 zbh = new x8af980b713beaaf2();
                                zbh.xc99bf94178c2a850();
                                MessageBox.Show("临时延期成功！","请及时插上加密狗！");
                                Application.Restart();
                            
                            }
                            catch
                            { }
                        }
                    }
                    else
                    {
                        shshs = shshs + 1;
                    }

                }
                //F10 延期
                if (e.KeyValue == 121 || e.KeyValue == 187)
                {
                    // F10 is 121 and 187 is the plus (equals) key. The success message shows for
                    // any result except "0", including the empty starting value if the dialog
                    // leaves it unchanged.
                    TopMost = false;
                    if (shshs > 5)
                    {
                        try
                        {
                            string yqts = "";
                            canyan zzcpsd = new canyan(mainSQL);
                            zzcpsd.ShowDialog(this, ref yqts);
                            if (yqts != "0")
                            {
                                MessageBox.Show("临时延期成功！", "请及时插上新版带编号的正版加密狗！");
                            }
                        }
                        catch
                        { }
                    }
                    else
                    {
                        shshs = shshs + 1;
                    }
                }
                //F11 改为单机
                if (e.KeyValue == 122)
                {
                    // F11 (122) offers the switch to single-machine mode only when the user list
                    // shows no name, for example after the list failed to load.
                    TopMost = false;
                    if (comboBoxEx1.Text.Trim().Length == 0)
                    {
                        huifudanji();
                    }
                }
                //F12 恢复密码
                if (e.KeyValue == 123)
                {
                    // F12 (123) opens Huifumima after shshs passes 5.
                    TopMost = false;
                    if (shshs > 5)
                    {
                        try
                        {
                            if (comboBoxEx1.Text == "")
                            {
                                MessageBox.Show(" 请选择正确的用户名！");
                            }
                            else
                            {
                                try
                                {
                                    string orp0 = "select pass from pass where name='" + comboBoxEx1.Text.Trim().Replace("'", "''") + "'";
                                    System.Data.DataTable zjr1 = AccessHelper.ExecuteDataTable(mainSQL, orp0);
                                    string untext = "";
                                    foreach (System.Data.DataRow dr in zjr1.Rows)
                                    {
                                        untext = dr[0].ToString();
                                    }
                                    char[] unarray;
                                    unarray = untext.ToCharArray();
                                    // Builds a masked hint of the stored password from its first
                                    // two characters, "***" and its last character, plus its
                                    // length. Example: "abc12345" gives "ab***5" and "8位". A
                                    // stored value shorter than two characters throws, and the
                                    // error is ignored.
                                    Huifumima hfmm = new Huifumima(mainSQL, unarray[0].ToString() + unarray[1].ToString()
                                        + "***" + unarray[unarray.Length - 1].ToString(), unarray.Length.ToString() + "位", strDSN);
                                    hfmm.ShowDialog();
                                }
                                catch
                                { }
                            }

                        }
                        catch
                        {
                        }
                    }
                    else
                    {
                        shshs = shshs + 1;
                    }
                }
                }
            catch { }
      
           
           
        }
        public void MyKeyDown(object sender, KeyEventArgs e)
        {
        }

        /// <summary>
        /// Prepares the form before it is shown. It refuses a second copy, sets the icon and title,
        /// rewrites the user's time and date formats, builds the local connection string, reads
        /// settings through duqushezhi, then picks the layout, caption and title from the mode and
        /// the license string. duqushezhi must run after strDSN is built, and the branches below
        /// rely on the mainSQL, sanhao and sqlchaxunduan values it sets.
        /// </summary>
        private void Form1denglu_Load(object sender, EventArgs e)
        {
            // 因为我们将mutex设置为仅支持单线程(processLocked)所以在程序加载的时刻，
            // mutex将mutex设为有信号并且单线程执行程序
            bool processLocked;
            // processLocked receives the createdNew result: false when a mutex with this name
            // already exists, which means another instance holds it.
            System.Threading.Mutex mutex = new System.Threading.Mutex(true, "仅一次", out processLocked);

            // 判断程序是否在执行，如果果加载位置时间被执行了两次，那么第二次将获取到的结果为false
            // 所以第二次deng程序可以直接结束
            if (processLocked)
            {
                // 释放mutex,这不是必须的
                mutex.ReleaseMutex();
            }
            else
            {
                MessageBox.Show("不能重复打开！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                string name = Process.GetCurrentProcess().MainModule.ModuleName;//进程名称
                string strName = System.IO.Path.GetFileNameWithoutExtension(name);//除去扩展名的进程名称
                Process[] myProcesses = Process.GetProcessesByName(strName);//获取你的进程。
                // Kills every process with this executable's name, including the current one.
                foreach (Process myProcess in myProcesses)
                {
                    myProcess.Kill();
                }
            }








            
                try
                {
                    Icon = new Icon(Application.StartupPath + "\\ico\\apple.ico");
                    // The word 软件 in this title is replaced later to show the edition.
                    this.Text = qpg + "称重软件10.48";
                }
                catch
                { }
               
                

            
            //强制修改系统时间显示
            RegistryKey baoliuku;
            try
            {
                // Opens the current user's regional settings key for writing.
                baoliuku = Registry.CurrentUser.OpenSubKey(@"Control Panel\International", true);
                if (baoliuku == null)
                {
                    baoliuku.SetValue("sTimeFormat", "HH:mm:ss");
                }
                else
                {
                    try
                    {
                        string baoliuku3 = Convert.ToString(baoliuku.GetValue("sTimeFormat"));
                        // Only the time format value is written, and only when it differs from
                        // HH:mm:ss.
                        if (baoliuku3 != "HH:mm:ss")
                        {
                            baoliuku.SetValue("sTimeFormat", "HH:mm:ss");
                        }
                    }
                    catch
                    {
                        baoliuku.SetValue("sTimeFormat", "HH:mm:ss");
                    }
                }
                // Rewrites the system default locale's short date, long date and time formats, so
                // date and time text produced under that locale takes the yy-MM-dd, yyyy-MM-dd and
                // HH:mm:ss shapes.
                int lclID = GetSystemDefaultLCID();
                SetLocaleInfoA(lclID, LOCALE_SSHORTDATE, "yy-MM-dd");
                SetLocaleInfoA(lclID, LOCALE_SLONGDATE, "yyyy-MM-dd");
                SetLocaleInfoA(lclID, LOCALE_STIME, "HH:mm:ss");
                
            }
            catch{
            }    
            //针对备份的数据库文件 优先权限大于软件自带的
            try
            {
                x8af980b713beaaf2 zbh = new x8af980b713beaaf2();
                // get1 and get2 are wrapped around the startup path to form the local connection
                // string; duqushezhi and every later read of strDSN depend on this.
                get1 = zbh.xe69e9a43448a2e6c();//加密1
                get2 = zbh.x93fb1fe9ca6fdbc4();//加密2
                strDSN = get1 + strDSN + get2;//加密数据库
                zbh.xb6d1f9256ea3570f();
              // Reads printer settings, Gongsi settings and the user list; mainSQL and the mode
              // flags are known only after this call.
              duqushezhi();
       
             
                try
                {
                    //终极全屏
                    if (quanpingmu == "1")
                    {
                        // Full-screen layout: the border is removed, the form is stretched over
                        // the primary screen at 0,0, and the login box is centred horizontally.
                        // Example: a 1920-pixel-wide screen puts the box at x = 1920 / 2 - 210 =
                        // 750, y = 350.
                        WindowState = FormWindowState.Normal;
                        FormBorderStyle = FormBorderStyle.None;
                        /////解决遮盖问题
                        IntPtr hd2 = FindWindowEx(0, 0, "Shell_TrayWnd", "");
                        Console.WriteLine(hd2.ToString());
                        //把遮盖窗口藏到底层
                        SetWindowPos(hd2, HWND_NOTOPMOST, 0, 0, 0, 0, SWP_SHOWWINDO);

                        FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;//去掉标题栏

                        this.Width = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;//宽度自增应用程序窗口
                        this.Height = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;//高度自增应用程序窗口
                        this.Top = 0;//2.设置应用程序窗口的位置
                        this.Left = 0;

                        groupBox1.Location = new System.Drawing.Point(this.Width / 2 - 210, 350);
                    }
                }
                catch
                {
                    // If any step of the full-screen setup throws, the box is placed at a fixed
                    // 430,350.
                    groupBox1.Location = new System.Drawing.Point(430, 350);
                }

                // Length of the trimmed string from zbh.x053949035e0d06ff; the branches below
                // compare it with sys, 18 and 20.
                int zhantiexin = zbh.x053949035e0d06ff().Trim().Length;
                
                // With exactly sys (5) characters, the string is shown in label1, jiamigouId
                // becomes 1024, and the string's third character is stored in Gongsi.bianhao as √
                // or B.
                if (zhantiexin == sys)
                {
                    jiamigouId = 1024;
                    label1.Text = zbh.x053949035e0d06ff();

                    lab = label1.Text.Substring(2, 1);
                    string pd01 = "";
                    if (lab == "√")
                    {
                        pd01 = "UPDATE Gongsi set bianhao='√'";
                    }
                    else
                    {
                        pd01 = "UPDATE Gongsi set bianhao='B'";
                    }
                    AccessHelper.ExecuteNonQuery(mainSQL, pd01);
                }
                // Selects the administrator by default; with a drop-down-only list this takes
                // effect only if that name was loaded.
                comboBoxEx1.Text = "管理员";
                // Local mode: mainSQL has no data source that starts with a backslash, as a
                // network share path does, this is not an SQL client, and sanhao is not "99".
                if (!(mainSQL.Contains("Source=\\")) && sqlchaxunduan == false && !(sanhao == "99"))
                {
                    // 6 to 17 characters put the string in the title. More than 20 characters read
                    // liushuihao.zuida into xiaopiao, and a value above 31 also calls systemtool,
                    // which disables the login. Other lengths change nothing here.
                    if (zhantiexin> sys &&  zhantiexin < 18)
                    {
                        this.Text = zbh.x053949035e0d06ff();
                    }
                    else if (zhantiexin >20)
                    {
                       
                            string or = "select zuida from liushuihao";

                            System.Data.DataTable zjr1 = AccessHelper.ExecuteDataTable(mainSQL, or);
                            foreach (System.Data.DataRow dr in zjr1.Rows)
                            {
                                // With several rows the last zuida wins; a null value throws into
                                // the outer catch, which skips the rest of this method, including
                                // the title edition and the focus step.
                                xiaopiao = Convert.ToInt32(dr[0]);
                            }
                            if (xiaopiao > 31)
                            {
                                this.Text = zbh.x053949035e0d06ff();
                                systemtool();
                            }
                        
                    
                    }

                }
                else
                {

                    // Networked or import mode: the caption is set from lab only when duqushezhi
                    // left groupBox1 without one, and sanhao "99" overrides it.
                    if (groupBox1.Text.Length == 0)
                        if (lab == "√")
                        {
                            groupBox1.Text = "联网称重端";
                        }
                        else
                        {
                            groupBox1.Text = "联网查询端";
                        }
                    if (sanhao == "99")
                    {
                        groupBox1.Text = "[导入查询端]--特定";
                    }


                    string machiname = System.Environment.MachineName;
                    // Drops the fixed security segment from the connection string so that only the
                    // data source part is compared with the machine name.
                    string sjk = mainSQL.Replace(";Persist Security Info=False;Jet OLEDB:Database Password=DB_PASSWORD", "");
                    // Pc is turned into PC on both sides before the case-sensitive match. Example:
                    // machine name Shop-Pc and a source \\Shop-PC\... both become Shop-PC, so the
                    // check fires, resets Gongsi.mainSQL to the local default and exits.
                    if (sjk.Replace("Pc", "PC").Contains(machiname.Replace("Pc", "PC")) && sanhao != "99")
                    {
                        MessageBox.Show("自己联网自己电脑？是不是您选错了？软件自动给您还原到原来的设置！", "警告!!!");
                        try
                        {
                            string sqldd = "UPDATE Gongsi set mainSQL='默认本机数据库' ";
                            AccessHelper.ExecuteNonQuery(strDSN, sqldd);
                            Application.Exit();
                        }
                        catch { }
                        
                    }
                }
        
                // Standard edition unless lab is √ or bianhao is √ or 2.
                if (!(lab == "√") && !(bianhao == "√") && !(bianhao == "2"))
                    this.Text = this.Text.Replace("软件", "软件标准版"); 
                else//定制版
                    this.Text = this.Text.Replace("软件", "软件定制版"); 
                
    
                textBoxX1.Focus();

            }
         
            catch { }



        }
        /// <summary>
        /// Disables the user list, password box and login button in both cases; when xiaopiao
        /// exceeds 550 it first sets Gongsi.bianhao to '1' and shows Baobiaobangdan. Example: 600
        /// shows the dialog and then disables the controls; 40 only disables them.
        /// </summary>
        void systemtool()
        {
            if (xiaopiao > 550)
            {
                try
                {
                    string pendisd = "UPDATE Gongsi set bianhao='1'";
                    AccessHelper.ExecuteNonQuery(mainSQL, pendisd);
                }
                catch
                { }
                TopMost = false;
                Baobiaobangdan ts = new Baobiaobangdan("denglu");
                ts.ShowDialog();
                comboBoxEx1.Enabled = false;
                textBoxX1.Enabled = false;
                button1.Enabled = false;
                return;
            }
            comboBoxEx1.Enabled = false;
            textBoxX1.Enabled = false;
            button1.Enabled = false;
        }
        /// <summary>
        /// Loads settings from the local database into fields, then works out mainSQL and fills the
        /// user list from it. Printer names come from Color and the main settings from Gongsi, with
        /// a shorter fallback query for older tables; every read keeps the last row when there are
        /// several.
        /// </summary>
        void duqushezhi()
        {
            string jdz1 = "select dayinji1,dayinji2,paichedayinji from Color";
            OleDbConnection conn = new OleDbConnection(strDSN);
            try
            {
                conn.Open();
             
                
                OleDbCommand sqllist = new OleDbCommand(jdz1, conn);
                OleDbDataReader dr = sqllist.ExecuteReader();
                while (dr.Read())
                {
                    dayinji1 = dr.GetValue(0).ToString();
                    // GetString needs a text value; a null dayinji2 throws after dayinji1 is set,
                    // leaving paichedayinji at its old value.
                    dayinji2 = dr.GetString(1); 
                    paichedayinji = dr.GetValue(2).ToString();               
                    
                }
                dr.Close();
                conn.Close();
            }
            catch
            { }
            finally
            {
                conn.Close();
            }
            try
            {
                // Column positions matter: the reader below takes values by index in this exact
                // order.
                string qysd = "select quanpingmu,mainSQL,banbenhao,qiyongcaiwujiesuan,zuida,pingbirejian,bianhao," +
                      "beiyong3,maopiriqi,rootname,shipinlujing,xpdayinji,sanhao,shipin from Gongsi";
                conn = new OleDbConnection(strDSN);
                try
                {
                    

                    conn.Open();
                    OleDbCommand sqlread = new OleDbCommand(qysd, conn);
                    OleDbDataReader drsql = sqlread.ExecuteReader();
                    while (drsql.Read())
                    {
                        quanpingmu = drsql.GetValue(0).ToString();
                        mainSQL = drsql.GetString(1);
                        
                        banban = drsql.GetValue(2).ToString();
                        qiyongcaiwujiesuan = drsql.GetString(3);
                        // GetInt32 requires zuida to be a 32-bit integer column; a mismatch throws
                        // and the fallback query runs.
                        xiaopiao = drsql.GetInt32(4);
                        pingbirejian = drsql.GetString(5);
                        bianhao = drsql.GetString(6);
                        beiyong3 = drsql.GetString(7);
                        shifouSqlmaopiriqi = drsql.GetString(8);
                        rootname = drsql.GetString(9);
                        shipinlujing = drsql.GetString(10);
                        xpdayinji = drsql.GetString(11);
                        sanhao = drsql.GetString(12);
                        shipin = drsql.GetString(13);
                        
                    }
                    drsql.Close();
                    conn.Close();
                }
                catch
                {
                    // Fallback for a Gongsi table without qiyongcaiwujiesuan, pingbirejian and
                    // beiyong3. The remaining columns move up, so every index below differs from
                    // the query above, and qiyongcaiwujiesuan is forced to "0".
                    string qysd12 = "select quanpingmu,mainSQL,banbenhao,zuida,bianhao," +
                      "maopiriqi,rootname,shipinlujing,xpdayinji,sanhao,shipin from Gongsi";
                    OleDbConnection conn12 = new OleDbConnection(strDSN);
                    try
                    {
                      
                       
                        OleDbCommand sqlread = new OleDbCommand(qysd12, conn12);
                        conn12.Open();
                        OleDbDataReader drsql = sqlread.ExecuteReader();
                        while (drsql.Read())
                        {
                            quanpingmu = drsql.GetValue(0).ToString();
                            mainSQL = drsql.GetString(1);
                        
                            banban = drsql.GetValue(2).ToString();
                            xiaopiao = drsql.GetInt32(3);
                            bianhao = drsql.GetString(4);
                            qiyongcaiwujiesuan = "0";
                            shifouSqlmaopiriqi = drsql.GetString(5);
                            rootname = drsql.GetString(6);
                            shipinlujing = drsql.GetString(7);
                            xpdayinji = drsql.GetString(8);
                            sanhao = drsql.GetString(9);
                            shipin = drsql.GetString(10);
                        
                        }
                        drsql.Close();
                        conn12.Close();
                    }
                    catch
                    {
                        // If the fallback fails too, bianhao becomes "1" and the other fields keep
                        // whatever the first attempt had set.
                        bianhao = "1";
                    }
                    finally
                    {
                        conn12.Close();
                    }
                
                }
                finally
                {
                    conn.Close();
                }

                // SQL mode: mainSQL becomes the SQL Server connection string from rootname and the
                // logo becomes sql.gif; shujukuDAL.shifoufuwuqi decides whether this machine is
                // the server or an SQL client.
                if (shifouSqlmaopiriqi == "11")
                {  
                    mainSQL = rootname;
                    try
                    {
                        labelX4.Image = Image.FromFile(System.IO.Path.Combine(Application.StartupPath, "ico", "sql.gif"));
                        shujukuDAL wsa2 = new shujukuDAL();
                        if (wsa2.shifoufuwuqi(mainSQL))
                        {
                            groupBox1.Text = "SQL服务器端";
                        }
                        else
                        {
                            sqlchaxunduan = true;
                            groupBox1.Text = "SQL联网客户端";
                        }
                    }
                    catch
                    {
                    
                    }
                }
                else
                {
                    // In Access mode the text 默认本机数据库 means the local database; any other value is
                    // taken as the path of a shared database and wrapped like strDSN.
                    if (mainSQL == "默认本机数据库")
                    {
                        mainSQL = strDSN;
                        shujukulujing = Application.StartupPath;
                    }
                    else
                    {
                        shujukulujing = mainSQL;
                        // Only the part of get2 from index 13 on is appended here, unlike strDSN.
                        // Example: for a path P the result is get1 + P + get2.Substring(13); a
                        // get2 shorter than 13 characters throws, and the outer catch skips the
                        // user list.
                        mainSQL = get1 + mainSQL + get2.Substring(13);//暗坑：13！
                    }
                }
               
                try
                {
                    // Names are added newest id first; an empty table leaves the list empty, which
                    // is what F11 checks for.
                    string username = "select name from pass order by id desc";
                    System.Data.DataTable zjr1 = AccessHelper.ExecuteDataTable(mainSQL, username);
                    foreach (System.Data.DataRow dr in zjr1.Rows)
                    {
                        comboBoxEx1.Items.Add(dr[0].ToString());
                    }
                }
                catch (System.Data.SqlClient.SqlException ee)
                {
                    // An SQL Server error is shown in the title and reveals button4 for switching
                    // to single-machine mode.
                    this.Text = "SQL服务器连接失败！是否服务器电脑没开机?";
                    button4.Visible = true;
                    button4.Enabled = true;
                }
                catch (System.Exception eee)
                {
                    try
                    {
                        // For other errors button4 appears only when the data source is a network
                        // path.
                        if (mainSQL.Contains("Source=\\"))
                        {
                            button4.Visible = true;
                            button4.Enabled = true;
                            groupBox1.Text = "网络连接错误！先检查服务器电脑是否开启？";
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
               
            }
        }
    
        
    
    private void button4_Click(object sender, EventArgs e)
    {
        huifudanji();
    }

    /// <summary>
    /// Switches back to the local database: after confirmation it writes 默认本机数据库 into
    /// Gongsi.mainSQL and sets maopiriqi to '0' in the local database, then restarts so that
    /// duqushezhi reads the new values. The prompt wording differs only for SQL mode.
    /// </summary>
    void huifudanji()
    {
        string xxnm = "";  
        if (shifouSqlmaopiriqi == "11")
        {
            xxnm = "您确定要临时改为单机ACCESS版 【重新设置SQL服务器】连接么？慎重！";
        }
        else
        {
            xxnm = "您确定要临时改为单机版 【重新设置局域网】连接么？慎重！";
        }
        if (MessageBox.Show(xxnm, "网络连接错误！请先检查服务器［电脑］是否开启？再做决定！", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
        {
            string sqldd = "UPDATE Gongsi set mainSQL='默认本机数据库',maopiriqi='0'";
            // Not wrapped in a try, so a failed update also skips the restart.
            AccessHelper.ExecuteNonQuery(strDSN, sqldd);
            Application.Restart();
        }
    }

    /// <summary>
    /// Moves focus to the password box and puts the caret after its trimmed text.
    /// </summary>
    private void comboBoxEx1_SelectedIndexChanged(object sender, EventArgs e)
    {
        
        textBoxX1.Focus();
        textBoxX1.SelectionStart = textBoxX1.Text.Trim().Length;
        
    }
    /// <summary>
    /// Loads the jinchuhuo settings that Form2main receives. In SQL mode they come from rootname,
    /// except when label1 contains 正 and the machine is an SQL client or a networked station, which
    /// read the local strDSN; every other case reads strDSN.
    /// </summary>
    private void dujinchuhuo()
    {
        string jinchuhuo1 = "select bei1namenei,ypadmin,yppass,bei5xiao,yingpanip,morenbdjin,morenbdxiao," +
            "morenbdnei,tongdao1,tongdao2,tongdao3,tongdao4,qiyongyingpan,bei7xiao,bei7nei from jinchuhuo";
        string zhanding = strDSN;
        if (label1.Text.Contains("正"))
        {
            if (sqlchaxunduan == true || groupBox1.Text.Contains("联网"))
            {
                zhanding = strDSN;
            }
            else
            {
                if (shifouSqlmaopiriqi == "11")
                {
                    zhanding = rootname;
                }
                else
                {
                    zhanding = strDSN;
                }
            }
        }
        else
        {
            if (shifouSqlmaopiriqi == "11")
            {
                zhanding = rootname;
            }
            else
            {
                zhanding = strDSN;
            }
        }
        try
        {
         
                System.Data.DataTable lx = AccessHelper.ExecuteDataTable(zhanding, jinchuhuo1);

            foreach (System.Data.DataRow dr in lx.Rows)
            {
                bei1namenei = dr[0].ToString();
                ypadmin = dr[1].ToString();
                yppass = dr[2].ToString();
                bei5xiao = dr[3].ToString();
                yingpanip = dr[4].ToString();
                morenbdjin = dr[5].ToString();
                morenbdxiao = dr[6].ToString();
                morenbdnei = dr[7].ToString();
                // Convert.ToInt32 throws on a null tongdao value; the catch then leaves that field
                // and the later ones at their previous values.
                tongdao1 = Convert.ToInt32(dr[8]);
                tongdao2 = Convert.ToInt32(dr[9]);
                tongdao3 = Convert.ToInt32(dr[10]);
                tongdao4 = Convert.ToInt32(dr[11]);
                qiyongyingpan =dr[12].ToString();
                bei7xiao = dr[13].ToString();
                bei7nei = dr[14].ToString();

                // A "1" here turns the video flag on; a "0" never turns it off.
                if (qiyongyingpan == "1")
                {
                    shipin = "1";//不需要判断是否对接成功，软件里的视频是否真正对接成功
                }
            }
        }
        catch (Exception e1)
        {
            
        }
    }

    /// <summary>
    /// Choosing any user but the administrator from the list logs in at once with whatever is in
    /// the password box; the administrator must use Enter or the login button.
    /// </summary>
    private void comboBoxEx1_SelectionChangeCommitted(object sender, EventArgs e)
    {
       
        if(comboBoxEx1.Text != "管理员")
        {
            dengluyanzheng();
        }
    }
    }
}
