using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// Clock warning opened by the weighing screens: the days between now and the last save time
    /// (Gongsi.xitongshijian). A negative count means the computer clock was moved back.
    /// </summary>
    public partial class Shijianchayi : ImeForm
    {
        private int tianshu;
        private string tishi = "";

        public Shijianchayi(int tianshu)
        {
            this.tianshu = tianshu;
            InitializeComponent();
        }

        private void Shijianchayi_Load(object sender, EventArgs e)
        {
            if (tianshu < 0)
            {
                tishi = "电脑时间比上次过磅时间早了 " + (-tianshu) + " 天！";
            }
            else
            {
                tishi = "距上次过磅已经 " + tianshu + " 天！";
            }
            label1.Text = tishi;
        }
    }
}
