using System;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 通讯设置：两台秤的串口、波特率、仪表型号、小数位；打开串口看仪表的重量和原始数据，保存到 Color。
    /// 主窗体也用一个不显示的本窗体读秤（Form2main.dakaiyibiao），work()/work2() 是同一份解码。
    /// </summary>
    public partial class Tongxunshezhi : ImeForm
    {
        public SerialPort sPort, sPort2;
        public bool bRunning, bRunning2;
        private Random rom = new Random();
        private Random rom2 = new Random();
        private string news, news2;
        private double xiaoshuwei = 1, xiaoshuwei2 = 1;
        private string dujiwei = "10", kaishidu = "3", zhengfanxu = "0", fushuwei = "1", fu = "D";
        private string dujiwei2 = "10", kaishidu2 = "3", zhengfanxu2 = "0", fushuwei2 = "1", fu2 = "D";
        //最后收到一帧的时间：超过 2 秒没有数据就当仪表没有连接
        private DateTime shijian1 = DateTime.MinValue, shijian2 = DateTime.MinValue;
        //读秤线程：关串口时等它退出，它还卡在读上时，紧接着打开的串口会用回同一个句柄，被它读走字节而错帧
        private Thread xiancheng1, xiancheng2;

        public static readonly string[] yibiaoxinghao = new string[]
        {
            "耀华XK3190A12E A27E系列", "上海耀华XK3190系列1", "上海耀华XK3190系列2 D2+专用", "上海耀华XK3190系列3 D9专用",
            "常州托利多XK3124 ind245", "常州托利多XK3124 ind245 ind880", "常州托利多8142系列(1)XK3127系列T800系列",
            "常州托利多8142系列T800(2)", "常州托利多XK3130系列", "常州托利多IND560", "托利多IND780",
            "广东南方衡器8142-07", "宁波柯力D2008 D2009 XK3118 D11 D12 D13系列", "宁波柯力D2002系列",
            "宁波柯力D2002EC D2002ED D2002EF D2002EH", "杭州科利系列XK3110", "杭州科利系列XK3110-E XK3138",
            "杭州衡天 HT9800系列1 BCD码", "杭州衡天HT9800特殊方式", "杭州顶松系列DS822", "杭州万博WS-822",
            "聊城昌信XK3168系列", "聊城华科XK3199系列", "大华XK3199D2+系列", "XK3101系列", "德国富林泰克(flintec)系列FT-11D",
            "上海秋毫QDI系列1", "上海秋毫QDI系列2", "志美PT650F", "上海唐衡T9901", "上海三积分系列",
            "福州科杰XK3198 ORMT-J2000系列", "上海友声XK3100A2 A3 B3 系列", "上海友声XK3100B2 ACS天平 TCS台秤全系列",
            "上海友声XK3100-D1 D2+ D2+P", "福建科达KD-8137QD2+", "上海彩信XK315A系列1正序", "上海彩信XK315A系列2反序",
            "上海彩信XK315 A6 系列", "上海东南衡器XK3188-A9系列", "上海东南衡器XK3188-A30系列", "上海东南衡器XK3188-T3系列",
            "重庆大唐DT3101", "北京能克XK319A系列", "四方XK3196系列", "天津世铨Vishay威世VT300", "赛多利斯",
            "济南金钟3102系列", "美国传力T1-1520系列", "UMC555江苏赛摩系列", "沈阳鲁尔XK3106系列",
            "宁波博达-北京瑞迪宇衡XK3180系列", "正鼎联邦DK3230系列", "皮带秤XK3110-C1"
        };

        //work()/work2() 在读秤线程里改的框：窗体显示着（有句柄）时回到界面线程去改，Mono 的 X11 在别的线程里
        //改显示着的控件会卡死整个程序；主窗体读秤用的那个不显示的窗体没有句柄，照旧直接改
        private static void jiemian(Control c, Action gai)
        {
            if (c.InvokeRequired)
            {
                c.BeginInvoke(gai);
            }
            else
            {
                gai();
            }
        }

        public class Xianchengkuang : RichTextBox
        {
            public new void AppendText(string text) { jiemian(this, () => base.AppendText(text)); }
            public new void Clear() { jiemian(this, () => base.Clear()); }
        }

        public class Xianchengbiaoqian : Label
        {
            public override string Text { get { return base.Text; } set { jiemian(this, () => base.Text = value); } }
        }

        public class Xianchengxiala : ComboBox
        {
            public override string Text { get { return base.Text; } set { jiemian(this, () => base.Text = value); } }
        }

        public Tongxunshezhi()
        {
            InitializeComponent();
            CheckForIllegalCrossThreadCalls = false;
            string[] botelv = new string[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" };
            string[] xiaoshu = new string[] { "0", "1", "2", "3" };
            try
            {
                foreach (string s in SerialPort.GetPortNames())
                {
                    comboBox1.Items.Add(s);
                    comboBox3.Items.Add(s);
                }
            }
            catch
            {
            }
            comboBox2.Items.AddRange(botelv);
            comboBox4.Items.AddRange(botelv);
            comboBox9.Items.AddRange(yibiaoxinghao);
            comboBox10.Items.AddRange(yibiaoxinghao);
            comboBox7.Items.AddRange(xiaoshu);
            comboBox15.Items.AddRange(xiaoshu);
            richTextBox1.TextChanged += (s, e) => shijian1 = DateTime.Now;
            label7.TextChanged += (s, e) => shijian1 = DateTime.Now;
            richTextBox2.TextChanged += (s, e) => shijian2 = DateTime.Now;
            label28.TextChanged += (s, e) => shijian2 = DateTime.Now;
        }

        //主窗体的秤设置放进各框
        public void shezhi(string com, string bote, string yibiao, string xiaoshu, string com2, string bote2, string yibiao2, string xiaoshu2)
        {
            comboBox1.Text = com;
            comboBox2.Text = bote;
            comboBox9.Text = yibiao;
            comboBox7.Text = xiaoshu;
            comboBox3.Text = com2;
            comboBox4.Text = bote2;
            comboBox10.Text = yibiao2;
            comboBox15.Text = xiaoshu2;
        }

        private void Tongxunshezhi_Load(object sender, EventArgs e)
        {
            try
            {
                Form2main main = Form1denglu.main;
                shezhi(main.coms, main.botes, main.yibiaoname, main.xiaoshuweis, main.coms2, main.botes2, main.yibiaoname2, main.xiaoshuweis2);
                //主窗体读秤时占着串口，设置时先停下
                main.guanbiyibiao();
            }
            catch
            {
            }
        }

        private void Tongxunshezhi_FormClosing(object sender, FormClosingEventArgs e)
        {
            guanbi1();
            guanbi2();
            try
            {
                Form1denglu.main.dakaiyibiao();
            }
            catch
            {
            }
        }

        private static SerialPort dakaiduankou(string com, string bote)
        {
            if (com.Trim().Length == 0 || com.Trim() == "0")
            {
                return null;
            }
            SerialPort port = new SerialPort(com.Trim(), int.Parse(bote.Trim()), Parity.None, 8, StopBits.One);
            port.Open();
            return port;
        }

        private static double chushu(string xiaoshu)
        {
            int n;
            if (!int.TryParse(xiaoshu.Trim(), out n))
            {
                n = 0;
            }
            return Math.Pow(10, n);
        }

        //打开1号秤的串口，work() 在线程里解码
        public bool dakai1()
        {
            guanbi1();
            try
            {
                sPort = dakaiduankou(comboBox1.Text, comboBox2.Text);
                if (sPort == null)
                {
                    return false;
                }
                xiaoshuwei = chushu(comboBox7.Text);
                bRunning = true;
                xiancheng1 = new Thread(work);
                xiancheng1.IsBackground = true;
                xiancheng1.Start();
                return true;
            }
            catch (Exception ex)
            {
                richTextBox1.AppendText("串口打开失败：" + ex.Message + "\n");
                return false;
            }
        }

        public bool dakai2()
        {
            guanbi2();
            try
            {
                sPort2 = dakaiduankou(comboBox3.Text, comboBox4.Text);
                if (sPort2 == null)
                {
                    return false;
                }
                xiaoshuwei2 = chushu(comboBox15.Text);
                bRunning2 = true;
                xiancheng2 = new Thread(work2);
                xiancheng2.IsBackground = true;
                xiancheng2.Start();
                return true;
            }
            catch (Exception ex)
            {
                richTextBox2.AppendText("串口打开失败：" + ex.Message + "\n");
                return false;
            }
        }

        public void guanbi1()
        {
            bRunning = false;
            try
            {
                if (sPort != null && sPort.IsOpen)
                {
                    sPort.Close();
                }
            }
            catch
            {
            }
            if (xiancheng1 != null)
            {
                xiancheng1.Join(1000);
                xiancheng1 = null;
            }
            sPort = null;
            label7.Text = "000000";
        }

        public void guanbi2()
        {
            bRunning2 = false;
            try
            {
                if (sPort2 != null && sPort2.IsOpen)
                {
                    sPort2.Close();
                }
            }
            catch
            {
            }
            if (xiancheng2 != null)
            {
                xiancheng2.Join(1000);
                xiancheng2 = null;
            }
            sPort2 = null;
            label28.Text = "000000";
        }

        //秤上的重量："000000" 为串口没开或 2 秒没收到数据
        public string zhongliang1()
        {
            if (!bRunning || sPort == null || (DateTime.Now - shijian1).TotalSeconds > 2)
            {
                return "000000";
            }
            return label7.Text.Trim();
        }

        public string zhongliang2()
        {
            if (!bRunning2 || sPort2 == null || (DateTime.Now - shijian2).TotalSeconds > 2)
            {
                return "000000";
            }
            return label28.Text.Trim();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            richTextBox1.Clear();
            if (!dakai1())
            {
                MessageBox.Show("1号秤串口打开失败，请检查串口设置！");
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            guanbi1();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            richTextBox2.Clear();
            if (!dakai2())
            {
                MessageBox.Show("2号秤串口打开失败，请检查串口设置！");
            }
        }

        private void button4_Click(object sender, EventArgs e)
        {
            guanbi2();
        }

        //保存到 Color，主窗体的设置一起改，再按新设置读秤
        private void button5_Click(object sender, EventArgs e)
        {
            int bote, bote2;
            if (!int.TryParse(comboBox2.Text.Trim(), out bote) || !int.TryParse(comboBox4.Text.Trim(), out bote2))
            {
                MessageBox.Show("波特率请填写数字！");
                return;
            }
            try
            {
                Form2main main = Form1denglu.main;
                Form2main.canshuzhixing(main.SQL, "update Color set coms=?,botes=?,yibiaoname=?,xiaoshuweis=?,coms2=?,botes2=?,yibiaoname2=?,xiaoshuweis2=?",
                    comboBox1.Text.Trim(), bote, comboBox9.Text.Trim(), comboBox7.Text.Trim(), comboBox3.Text.Trim(), bote2, comboBox10.Text.Trim(), comboBox15.Text.Trim());
                main.coms = comboBox1.Text.Trim();
                main.botes = bote.ToString();
                main.yibiaoname = comboBox9.Text.Trim();
                main.xiaoshuweis = comboBox7.Text.Trim();
                main.coms2 = comboBox3.Text.Trim();
                main.botes2 = bote2.ToString();
                main.yibiaoname2 = comboBox10.Text.Trim();
                main.xiaoshuweis2 = comboBox15.Text.Trim();
                guanbi1();
                guanbi2();
                main.dakaiyibiao();
                MessageBox.Show("保存成功！");
            }
            catch (Exception ex)
            {
                MessageBox.Show("保存失败：" + ex.Message);
            }
        }
    }
}
