using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// Repeat-weighing warning. xinxi holds the pending record: 0 plate, 1 customer, 2 serial
    /// number, 3 weight, 4 date, 5 operator, 6 product. The caller takes a result longer than two
    /// characters as "weigh again anyway"; cancel hands back an empty string.
    /// </summary>
    public partial class Chongfuguobang : ImeForm
    {
        private string[] xinxi;
        private string zhongname;
        private string jieguo = "";

        public Chongfuguobang(string[] xinxi, string zhongname)
        {
            this.xinxi = xinxi;
            this.zhongname = zhongname;
            InitializeComponent();
        }

        private void Chongfuguobang_Load(object sender, EventArgs e)
        {
            label1.Text = "此车已有" + zhongname + "记录，尚未完成二次称重！";
            label2.Text = Form1denglu.main.chehaoname + "： " + xinxi[0] + "\r\n\r\n"
                + Form1denglu.main.danweiname + "： " + xinxi[1] + "\r\n\r\n"
                + "流水号： " + xinxi[2] + "\r\n\r\n"
                + zhongname + "： " + xinxi[3] + "\r\n\r\n"
                + "时间： " + xinxi[4] + "\r\n\r\n"
                + "司磅员： " + xinxi[5] + "\r\n\r\n"
                + Form1denglu.main.pinmingname + "： " + xinxi[6];
        }

        private void button1_Click(object sender, EventArgs e)
        {
            jieguo = "继续过磅";
            DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            jieguo = "";
            DialogResult = DialogResult.Cancel;
        }

        public DialogResult ShowDialog(IWin32Window owner, ref string canshu)
        {
            jieguo = canshu;
            DialogResult result = base.ShowDialog(owner);
            canshu = jieguo;
            return result;
        }
    }
}
