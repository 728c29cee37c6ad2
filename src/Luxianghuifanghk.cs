using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// Playback of a record's weighing from the video recorder (Hikvision SDK): logs in to the
    /// recorder the settings name and lists the gross and tare time windows to play back. Video
    /// itself is not shown here; without a recorder it says so.
    /// </summary>
    public partial class Luxianghuifanghk : ImeForm
    {
        private string maokaishi, pikaishi, maojieshu, pijieshu, laiyuan, beizhu1, beizhu2;

        public Luxianghuifanghk(string maokaishi, string pikaishi, string maojieshu, string pijieshu, string laiyuan, string beizhu1, string beizhu2)
        {
            this.maokaishi = maokaishi;
            this.pikaishi = pikaishi;
            this.maojieshu = maojieshu;
            this.pijieshu = pijieshu;
            this.laiyuan = laiyuan;
            this.beizhu1 = beizhu1;
            this.beizhu2 = beizhu2;
            InitializeComponent();
        }

        protected virtual int denglu()
        {
            CHCNetSDK.NET_DVR_Init();
            CHCNetSDK.NET_DVR_DEVICEINFO_V30 shebeixinxi = new CHCNetSDK.NET_DVR_DEVICEINFO_V30();
            return CHCNetSDK.NET_DVR_Login_V30(Form1denglu.main.yingpanip, 8000, Form1denglu.main.ypadmin, Form1denglu.main.yppass, ref shebeixinxi);
        }

        private void Luxianghuifanghk_Load(object sender, EventArgs e)
        {
            if (denglu() < 0)
            {
                label1.Text = "连接硬盘录像机失败！";
                return;
            }
            label1.Text = beizhu1 + "  " + beizhu2;
            listBox1.Items.Add(Form1denglu.main.maozhongname + "：" + maokaishi + " — " + maojieshu);
            listBox1.Items.Add(Form1denglu.main.pizhongname + "：" + pikaishi + " — " + pijieshu);
        }
    }
}
