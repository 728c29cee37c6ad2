using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// Red warning that the prepaid balance does not cover this fee; the caller stops the save.
    /// </summary>
    public partial class Tishijinggaochuang : ImeForm
    {
        private string xinxi, qian;
        private double yue;

        public Tishijinggaochuang(string xinxi, double yue, string qian)
        {
            this.xinxi = xinxi;
            this.yue = yue;
            this.qian = qian;
            InitializeComponent();
        }

        private void Tishijinggaochuang_Load(object sender, EventArgs e)
        {
            label1.Text = xinxi;
            label2.Text = "余额：" + yue.ToString("f2") + " 元";
            label3.Text = qian;
        }
    }
}
