using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 硬盘录像：登录硬盘录像机 (IP、账户、密码，端口 8000)，列出通道，选最多 4 路画面，保存为抓拍的通道。
    /// </summary>
    public partial class Yingpanluxiang : ImeForm
    {
        // 登录硬盘录像机得到的用户号，-1 为没有登录
        private int m_lUserID = -1;
        // 预览句柄，-1 为没有预览（这里不放视频）
        private int m_lRealHandle = -1;
        // listViewIPChannel 里最后选中的那一行
        private int iSelIndex = 0;

        public Yingpanluxiang()
        {
            InitializeComponent();
        }

        private void Yingpanluxiang_Load(object sender, EventArgs e)
        {
            textBox1.Text = Form1denglu.main.yingpanip;
            textBox2.Text = Form1denglu.main.ypadmin;
            textBox3.Text = Form1denglu.main.yppass;
            if (textBox1.Text.Trim().Length > 0)
            {
                denglu();
            }
        }

        /// <summary>
        /// 测试连接
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            denglu();
        }

        /// <summary>
        /// 登录录像机，列出它的通道 (名称、状态，Tag 为通道号)；已保存的通道按顺序放回 listBox1。
        /// </summary>
        private void denglu()
        {
            if (m_lUserID >= 0)
            {
                CHCNetSDK.NET_DVR_Logout(m_lUserID);
                m_lUserID = -1;
            }
            listViewIPChannel.Items.Clear();
            listBox1.Items.Clear();
            CHCNetSDK.NET_DVR_Init();
            CHCNetSDK.NET_DVR_DEVICEINFO_V30 shebeixinxi = new CHCNetSDK.NET_DVR_DEVICEINFO_V30();
            m_lUserID = CHCNetSDK.NET_DVR_Login_V30(textBox1.Text.Trim(), 8000, textBox2.Text.Trim(), textBox3.Text, ref shebeixinxi);
            if (m_lUserID < 0)
            {
                label4.Text = "连接失败！错误号：" + CHCNetSDK.NET_DVR_GetLastError();
                return;
            }
            label4.Text = "连接成功！";
            for (int i = 0; i < shebeixinxi.byChanNum; i++)
            {
                ListViewItem hang = new ListViewItem("Camera" + (i + 1));
                hang.SubItems.Add("Enabled");
                hang.Tag = shebeixinxi.byStartChan + i;
                listViewIPChannel.Items.Add(hang);
            }
            Form2main main = Form1denglu.main;
            foreach (int tongdao in new int[] { main.tongdao1, main.tongdao2, main.tongdao3, main.tongdao4 })
            {
                foreach (ListViewItem hang in listViewIPChannel.Items)
                {
                    if (tongdao > 0 && (int)hang.Tag == tongdao)
                    {
                        listBox1.Items.Add("视频" + (hang.Index + 1));
                    }
                }
            }
        }

        /// <summary>
        /// 保存：录像机的 IP、账户、密码和 listBox1 里依次的通道 (tongdao1..4，没选的为 0)，路数 lushu，有通道时启用硬盘录像。
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            int[] tongdao = new int[4];
            for (int i = 0; i < listBox1.Items.Count && i < 4; i++)
            {
                int hang = int.Parse(listBox1.Items[i].ToString().Replace("视频", "")) - 1;
                tongdao[i] = (int)listViewIPChannel.Items[hang].Tag;
            }
            string qiyong = listBox1.Items.Count > 0 ? "1" : "0";
            string lushu = listBox1.Items.Count.ToString();
            Form2main main = Form1denglu.main;
            try
            {
                Form2main.canshuzhixing(main.SQL, "UPDATE jinchuhuo set yingpanip=?,ypadmin=?,yppass=?,tongdao1=?,tongdao2=?,tongdao3=?,tongdao4=?,qiyongyingpan=?",
                    textBox1.Text.Trim(), textBox2.Text.Trim(), textBox3.Text, tongdao[0], tongdao[1], tongdao[2], tongdao[3], qiyong);
                Form2main.canshuzhixing(main.SQL, "UPDATE Gongsi set lushu=?", lushu);
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败！" + ex.Message);
                return;
            }
            main.yingpanip = textBox1.Text.Trim();
            main.ypadmin = textBox2.Text.Trim();
            main.yppass = textBox3.Text;
            main.tongdao1 = tongdao[0];
            main.tongdao2 = tongdao[1];
            main.tongdao3 = tongdao[2];
            main.tongdao4 = tongdao[3];
            main.qiyongyingpan = qiyong;
            main.lushu = lushu;
            MessageBox.Show("保存成功！");
        }

        private void Yingpanluxiang_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (m_lUserID >= 0)
            {
                CHCNetSDK.NET_DVR_Logout(m_lUserID);
                m_lUserID = -1;
            }
        }
    }
}
