/*
 * Drives a Jet/Access upgrade-or-restore form whose mode is set by the constructor argument. The
 * constructor builds a connection string for the source database, and button2 can replace it
 * later. On load, the form reads liushuiguize from the main database's Color table and then
 * reshapes the controls for one of two modes. In restore mode ("特殊") the user picks a backup,
 * which is copied into temp2 and opened from there. When the argument contains "mdb", zhixing runs
 * the button4 handler straight from Load and restarts the app. zhixingyasuo compacts data\db1.mdb
 * through temp\db1.mdb and writes the result back.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO;
using System.Security.Cryptography;
using System.Data.OleDb;


namespace JALBELIO
{
    public partial class Banbenshengji : ImeForm
    {
        /// <summary>
        /// Only two values change the layout: exactly "特殊", or any string containing "mdb". Any
        /// other value leaves every upgrade checkbox visible.
        /// </summary>
        string laiyuan = "";
        string mainSQL = "";
        /// <summary>
        /// Source connection string. The constructor sets it from laiyuan, and each file chosen
        /// through button2 replaces it.
        /// </summary>
        string strDSN1 = "";
        double banbenhao = 0;
        /// <summary>
        /// Stays empty if the query throws or Color has no rows.
        /// </summary>
        string liushuiguize = "";

        /// <summary>
        /// laiyuan：旧数据库文件的路径(含mdb即自动升级)，或"特殊"(从备份恢复)。
        /// </summary>
        public Banbenshengji(string laiyuan)
        {
            InitializeComponent();
            this.laiyuan = laiyuan;
            // In restore mode this first string points at the literal word "特殊" until a file is
            // picked.
            strDSN1 = lianjie(laiyuan);
        }

        static string lianjie(string lujing)
        {
            // Puts the path into a Jet 4.0 OLE DB string with the same database password used for
            // the main database.
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + lujing + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
        }

        //直接替换数据库后自动升级：把旧库的数据合并进新库，然后重新登陆
        void zhixing()
        {
            // The handler is called directly with buttonX4 as sender, and the restart only happens
            // after it returns.
            button4_Click(buttonX4, EventArgs.Empty);
            Application.Restart();
        }

        //选择旧数据库或数据库备份
        private void button2_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "数据库(*.mdb)|*.mdb";
            if (ofd.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            textBox1.Text = ofd.FileName;
            // The chosen backup is copied over temp2\db1.mdb and the connection points at that
            // copy, so the picked file itself is not opened. Load deletes the copy the next time
            // the form opens.
            if (laiyuan == "特殊")
            {
                System.IO.Directory.CreateDirectory(Application.StartupPath + "\\temp2");
                System.IO.File.Copy(ofd.FileName, Application.StartupPath + "\\temp2\\db1.mdb", true);
                strDSN1 = lianjie(Application.StartupPath + "\\temp2\\db1.mdb");
            }
            else
            {
                // Outside restore mode, the selected file is used where it is.
                strDSN1 = lianjie(ofd.FileName);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }

        // 加载
        private void Banbenshengji_Load(object sender, EventArgs e)
        {
          
            try
            {
                this.Text = "版本升级---当前软件版本：V10.48";
                // A missing icon file is ignored so the form still opens.
                this.Icon = new System.Drawing.Icon(Application.StartupPath + "\\ico\\apple.ico");
            }
            catch { }

            //清除恢复失败产生的临时数据库文件
            try
            {
                System.IO.File.Delete(Application.StartupPath + "\\temp2\\db1.mdb");
            }
            catch { }

            mainSQL = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + Application.StartupPath + "\\data\\db1.mdb;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
            try
            {
                // If Color has several rows, the loop keeps the last value.
                System.Data.DataTable gz = AccessHelper.ExecuteDataTable(mainSQL, "select liushuiguize from Color");
                foreach (System.Data.DataRow dr in gz.Rows)
                {
                    liushuiguize = dr[0].ToString();
                }
            }
            catch { }


            if (laiyuan == "特殊")
            {
                this.Text = "选择合适的数据库备份，进行数据库恢复！";
                label1.Visible = false;
                checkBox3.Visible = false;
                checkBox2.Visible = false;
                checkBox4.Visible = false;
                checkBox1.Visible = false;
                label3.Visible = false;

                label3.Visible = false;
                checkBox5.Visible = false;
                label2.Visible = false;

                label4.Visible = true;
                button2.Text = "选择数据库";




            }
           
            // This runs inside Load, so in this mode the upgrade and restart happen before the
            // form is ever shown.
            if (laiyuan.Contains("mdb"))
            {
                this.Text = "由于您直接替换了数据库！点确定即可 升级到新版本！";
                label1.Visible = false;
                checkBox3.Visible = false;
                checkBox2.Visible = false;
                checkBox4.Visible = false;
                checkBox1.Visible = false;
                label3.Visible = false;

                label3.Visible = false;
                checkBox5.Visible = false;
                label2.Visible = false;

                label4.Visible = true;


                textBox1.Visible = false;
                button2.Visible = false;

                // Puts into textBox1 the same path that button2 would have set in manual mode.
                textBox1.Text = laiyuan;

                textBox1.Enabled = false;
                button2.Enabled = false;
                zhixing();
            }

        }
        //强制使用韩文输入法
        private void Banbenshengji_Activated(object sender, EventArgs e)
        {
            textBox1.ImeMode = ImeMode.Hangul;

            //检查分辨率
            try
            {
                // VirtualScreen spans every monitor, so adding or removing a display also counts
                // as a mismatch. This check runs on every activation, and any exception here is
                // swallowed.
                Rectangle rc = SystemInformation.VirtualScreen;  //获取显示器屏幕外形大小和位置
                int zhaiquan_kuan = rc.Width;
                int zhaiquan_gao = rc.Height;
                if (zhaiquan_kuan != Form2main.kuan || zhaiquan_gao != Form2main.gao)
                {
                    // Both running flags on the main form are cleared before exiting.
                    Form1denglu.main.bRunning = false;
                    Form1denglu.main.bRunning2 = false;
                    Application.Exit();
                    //退出系统
                }

            }
            catch
            { }

        }
        #region ##整理文件###
        public void zhixingyasuo()
        {


            //尝试删除
            try
            {
                // Removes any leftover compacted file first, because CompactDatabase fails when
                // its target already exists.
                System.IO.File.Delete(Application.StartupPath + "\\temp\\db1.mdb");
            }
            catch { }

            string dbPath;
            string sourceConn, tempPath, targetConn;

            dbPath = System.Windows.Forms.Application.StartupPath + "\\data\\db1.mdb";
            // The temp folder is not created here, so if it is missing the compaction throws and
            // the catch below ignores it.
            tempPath = Application.StartupPath + "\\temp\\db1.mdb";



            // 设置连接字符串
            sourceConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + dbPath + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
            // Uses the same password, so the compacted file stays protected exactly as the
            // original.
            targetConn = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= " + tempPath + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD";



            // 实例化JetEngine对象,
            // 调用CompactDatabase方法使用来进行压缩
            // 调用CopyFile方法实现将原文件替换为压缩文件
            try
            {
                JRO.JetEngine jetEngine = new JRO.JetEngineClass();
                jetEngine.CompactDatabase(sourceConn, targetConn);
                // The original is overwritten only after compaction succeeds. On failure the catch
                // only removes the temp file and leaves data\db1.mdb unchanged.
                System.IO.File.Copy(tempPath, dbPath, true);
                //清除临时文件
                try
                {
                    System.IO.File.Delete(tempPath);
                }
                catch { }

            }
            catch
            {
                //清除临时文件
                try
                {
                    System.IO.File.Delete(tempPath);
                }
                catch { }
            }


        }
        #endregion
    }
}
