using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// Prepay summary after a save: the customer's money before, this fee and the balance, the
    /// prepaid quantity before, this weight and what is left. A line turns up in red when the
    /// balance or the quantity left is below the customer's warning level (yucunkuan.yukuantixing,
    /// yuduntixing).
    /// </summary>
    public partial class Tishi : ImeForm
    {
        private string danwei, cunkuan, feiyong, yue, yudun, shizhong, dun, pinming;
        private double yukuantixing, yuduntixing;

        public Tishi(string danwei, string cunkuan, string feiyong, string yue, string yudun, string shizhong, string dun, string pinming, double yukuantixing, double yuduntixing)
        {
            this.danwei = danwei;
            this.cunkuan = cunkuan;
            this.feiyong = feiyong;
            this.yue = yue;
            this.yudun = yudun;
            this.shizhong = shizhong;
            this.dun = dun;
            this.pinming = pinming;
            this.yukuantixing = yukuantixing;
            this.yuduntixing = yuduntixing;
            InitializeComponent();
        }

        private void Tishi_Load(object sender, EventArgs e)
        {
            label1.Text = danwei;
            label2.Text = "原余额：" + cunkuan + "  本次：" + feiyong + "  余额：" + yue + " 元";
            label3.Text = pinming + "  原余量：" + yudun + "  本次：" + shizhong + "  剩余：" + dun;
            double shu;
            if (double.TryParse(yue, out shu) && shu < yukuantixing)
            {
                label4.Text = "余额不足 " + yukuantixing + " 元，请及时充值！";
            }
            if (double.TryParse(dun, out shu) && shu < yuduntixing)
            {
                label5.Text = "剩余量不足 " + yuduntixing + "！";
            }
        }
    }
}
