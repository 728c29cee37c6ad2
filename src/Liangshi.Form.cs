using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 粮食版称重窗体：输入车号 → 确定(取毛重或皮重) → 保存 → 打印，与 Ellanor 同样打开。
    /// maopi 为 "mz" 时称毛重，"pz" 时称皮重；name 为司磅员(登录的操作员)。
    /// 这里的帮手按 Ellanor 的写法，对着本窗体的控件。
    /// </summary>
    public partial class Liangshi : ImeForm
    {
        //司磅员、毛皮("mz"/"pz")
        string name, maopi;
        string key = "", cheche = "", beijingshezhi = "";
        //本车的记录状态与异常
        string ycxinxi = "", pzyichang = "0", tiaomacode = "", huayanlishui = "";
        string yucunliushui = "", xianzhixinxi = "", shijikouliang = "0", zhongliang = "";
        string yuanlaiyunfei = "0", yuanlaiyunfeidaxie = "", shangcipiliu = "", shangcizidingliu = "";
        string maozhongshijias = "", pizhongshijias = "", yiqianpinming = "", yiqiandanwei = "";
        double quzhong, chaoxianzhong, qiuhe, hetongyue, fengding, tebieshu1, tebieshu2;
        double bencicunshu, leijifahuo, dayincishu, chalv, yuanlaifeiyong, yiqiandanjia;
        //预存：本次前的余额 ccd、本次后的余额 em、本次前的余吨 yudundun、剩余吨数 dun、提醒线
        double ccd, em, dun, yudundun, yukuantixing, yuduntixing;
        double chexingjine, yunfeijine;
        int maoi, pii, leijichecc, xianzhishijian, cishusiji;
        bool tishiyunxu, tihuanguo, tongyi, zhuanhuanguo, lishipi, duisheledxianshiguo, yucunyichulu, daidayin;
        bool shougongxiala, shuaguozheng, chexingxuan, chexingjianse;
        Image showPicture;

        public Liangshi(string name, string maopi)
        {
            InitializeComponent();
            this.name = name;
            this.maopi = maopi;
            beijingshezhi = Form1denglu.main.beijingshezhi;
            xianzhishijian = Form1denglu.main.xianzhishijian;
        }

        private void Liangshi_Load(object sender, EventArgs e)
        {
            if (maopi == "mz")
            {
                Text = Form1denglu.main.maozhongname + "称重";
            }
            else
            {
                Text = Form1denglu.main.pizhongname + "称重";
            }
            label103.Text = Form1denglu.main.chehaoname;
            label108.Text = Form1denglu.main.maozhongname;
            label101.Text = Form1denglu.main.pizhongname;
            label128.Text = Form1denglu.main.pinmingname;
            label129.Text = Form1denglu.main.danweiname;
            label130.Text = Form1denglu.main.guigename;
            label104.Text = Form1denglu.main.danjianame;
            textBox22.Text = Form1denglu.main.danjianame;
            label106.Text = Form1denglu.main.yuanfaname;
            qingchu();
            button4.Enabled = false;
            textBox3.Text = Form1denglu.main.zimu.Trim();
            textBox3.Focus();
            textBox3.SelectionStart = textBox3.Text.Length;
        }

        //车号输入完按回车：查找车辆信息
        private void textBox3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                shuruchehao();
                if (button4.Enabled)
                {
                    button4.Focus();
                }
            }
        }

        //确定：取重量
        private void button4_Click(object sender, EventArgs e)
        {
            queding();
        }

        //保存
        private void button5_Click(object sender, EventArgs e)
        {
            daidayin = false;
            baocunhanshu();
            if (daidayin)
            {
                dayin();
            }
        }

        //打印
        private void button6_Click(object sender, EventArgs e)
        {
            dayin();
        }

        //打印：本地 emp 里的本车过磅单按小票磅单预览，在预览里打印
        private void dayin()
        {
            if (liushuihaol.Text.Trim().Length > 0)
            {
                yulan2.yulan1(Form1denglu.main.xpbangdan, liushuihaol.Text.Trim(), dayincishu);
            }
        }

        //流水号里空格的位置
        private int kongge(string sss)
        {
            return Form1denglu.main.kongge(sss);
        }

        //界面上的数，空或不是数时为 0
        private static double shuzhi(string s)
        {
            double d;
            if (double.TryParse(s.Replace(",", "").Trim(), out d))
            {
                return d;
            }
            return 0;
        }

        /// <summary>
        /// 清空上一车的数据：重量、金额、流水号、时间、司磅员及本车的标记，车号不动。
        /// </summary>
        private void qingchu()
        {
            textBox8.Text = "";
            textBox1.Text = "";
            label21.Text = "";
            label22.Text = "";
            label23.Text = "";
            label38.Text = "";
            label25.Text = "";
            textBox10.Text = "";
            foreach (TextBox t in new TextBox[] { textBox2, textBox4, textBox5, textBox6, textBox7, textBox9, textBox11, textBox12, textBox37, textBox39, textBox41, textBox43, textBox48, textBox55, textBox57, textBox60, textBox62, textBox64, textBox66, textBox68, textBox70 })
            {
                t.Text = "0";
            }
            foreach (ComboBox c in new ComboBox[] { comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6, comboBox7, comboBox8, comboBox9, comboBox10, comboBox11, comboBox12 })
            {
                c.Text = "";
            }
            foreach (Label l in new Label[] { liushuihaol, maozhongshijianl, pizhongshijianl, maozhongsibangl, pizhongsibangl, jinxiaoneil, zidingliushui, chazhangliushui, lab_kahao, label2, label8, label29, label31, label37, label42 })
            {
                l.Text = "";
            }
            label39.Text = "0";
            textBox6.ForeColor = textBox7.ForeColor = Color.Black;
            if (showPicture != null)
            {
                pictureBox2.Image = null;
                showPicture.Dispose();
                showPicture = null;
            }
            button5.Enabled = false;
            button5.BackColor = Color.Transparent;
            button6.Enabled = false;
            button6.BackColor = Color.Transparent;
            maoi = 0;
            pii = 0;
            tishiyunxu = false;
            tihuanguo = false;
            tongyi = false;
            zhuanhuanguo = false;
            quzhong = 0;
            chaoxianzhong = 0;
            qiuhe = 0;
            hetongyue = 0;
            bencicunshu = 0;
            leijifahuo = 0;
            chalv = 0;
            tebieshu1 = 0;
            tebieshu2 = 0;
            dayincishu = 0;
            yuanlaifeiyong = 0;
            chexingjine = 0;
            yunfeijine = 0;
            chexingjianse = false;
            cishusiji = 0;
            yucunyichulu = false;
            lishipi = false;
            ycxinxi = "";
            pzyichang = "0";
            tiaomacode = "";
            huayanlishui = "";
            yucunliushui = "";
            xianzhixinxi = "";
            shijikouliang = "0";
            zhongliang = "";
            yuanlaiyunfei = "0";
            yuanlaiyunfeidaxie = "";
            maozhongshijias = "";
            pizhongshijias = "";
        }

        /// <summary>
        /// 新记录的流水号。liushuihao：当天日期 + 空格 + 当天第几车(4位)，如 "2026-12-13 0007"；
        /// 自定流水(liushuiguize "ziding")：设置的前缀 + 空格 + 总第几车(6位)，其余规则与流水号相同；
        /// 查账流水(liushuiguize "chazhang")：yyyyMMdd + 当天第几车(4位)。
        /// </summary>
        private void chanshengliushuihao()
        {
            string riqi = DateTime.Now.ToString("yyyy-MM-dd");
            int dangri = Form1denglu.main.zuidahao("select liushuihao from chengzhong where liushuihao like ?", riqi + " %") + 1;
            liushuihaol.Text = riqi + " " + dangri.ToString().PadLeft(4, '0');
            if (Form1denglu.main.liushuiguize == "ziding")
            {
                string qianzhui = Form1denglu.main.zidingliushui.Trim();
                int zong = Form1denglu.main.zuidahao("select zidingliushui from chengzhong where zidingliushui like ?", qianzhui + " %") + 1;
                zidingliushui.Text = qianzhui + " " + zong.ToString().PadLeft(6, '0');
            }
            else
            {
                zidingliushui.Text = liushuihaol.Text;
            }
            if (Form1denglu.main.liushuiguize == "chazhang")
            {
                chazhangliushui.Text = DateTime.Now.ToString("yyyyMMdd") + dangri.ToString().PadLeft(4, '0');
            }
            else
            {
                chazhangliushui.Text = "";
            }
        }

        /// <summary>
        /// 保存后自动的一步：有自动打印权限(zidongdayin "1") 时记下要打印本车过磅单；
        /// 保存(button5) 写完 emp 之后才打印，因为这一步在写 emp 之前调用。
        /// </summary>
        private void zidongzhuangtai()
        {
            daidayin = Form1denglu.main.zidongdayin == "1";
        }

        /// <summary>
        /// 预存款(qiyongyucunkuan) / 预存吨(qiyongyucundun)：本单位(comboBox3) 的余额减去本次金额(textBox9)，
        /// 余吨减去本次实重的吨数，写回 danwei 和正在执行的那笔存款(yucunkuan)；提醒线取该单位最近一次存款的 yukuantixing/yuduntixing(存款窗口写的列)。
        /// </summary>
        private void chuliyucun()
        {
            string danwei = comboBox3.Text.Trim();
            DataTable dt = Form2main.canshubiao(Form1denglu.main.SQL, "select yukuan,yudun,liushui from danwei where danweiname=?", danwei);
            if (dt.Rows.Count == 0)
            {
                return;
            }
            ccd = shuzhi(dt.Rows[0][0].ToString());
            yudundun = shuzhi(dt.Rows[0][1].ToString());
            yucunliushui = dt.Rows[0][2].ToString();
            double bencijine = Form1denglu.main.qiyongyucunkuan == "1" ? shuzhi(textBox9.Text) : 0;
            double bencidun = 0;
            if (Form1denglu.main.qiyongyucundun == "1")
            {
                double shi = shuzhi(label38.Text) > 0 ? shuzhi(label38.Text) : shuzhi(label23.Text);
                bencidun = Form1denglu.main.kgdun == "kg" ? shi / 1000 : shi;
            }
            em = ccd - bencijine;
            hetongyue = em;
            dun = yudundun - bencidun;
            Form2main.canshuzhixing(Form1denglu.main.SQL, "UPDATE danwei set yukuan=?,yudun=? where danweiname=?", em, dun, danwei);
            Form2main.canshuzhixing(Form1denglu.main.SQL, "UPDATE yucunkuan set yukuan=?,yudun=? where danwei=? and yucunliushui=?", em, dun, danwei, yucunliushui);
            DataTable tx = Form2main.canshubiao(Form1denglu.main.SQL, "select yukuantixing,yuduntixing from yucunkuan where danwei=? order by 编号 desc", danwei);
            if (tx.Rows.Count > 0)
            {
                yukuantixing = shuzhi(tx.Rows[0][0].ToString());
                yuduntixing = shuzhi(tx.Rows[0][1].ToString());
            }
            yucunyichulu = true;
        }

        //合同：本单位本年累计加上本次实重(吨)
        private void gengxinhetong()
        {
            try
            {
                double shi = shuzhi(label38.Text) > 0 ? shuzhi(label38.Text) : shuzhi(label23.Text);
                double dunshu = Form1denglu.main.kgdun == "kg" ? shi / 1000 : shi;
                Form2main.canshuzhixing(Form1denglu.main.SQL, "UPDATE danwei set bennianleiji=IIf(bennianleiji is null,0,bennianleiji)+? where danweiname=?", dunshu, comboBox3.Text.Trim());
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the current time in the Gongsi table and the in-memory copy, formatted as
        /// yyyy-MM-dd HH:mm:ss. A failure is ignored.
        /// </summary>
        private void gengxinbaocunshijian()
        {
            try
            {
                // The UPDATE has no WHERE clause, so every row of Gongsi gets the new time.
                string Sql = "UPDATE Gongsi set xitongshijian='" + (System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + "'";
                Form1denglu.main.xitongshijian = (System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, Sql);
            }
            catch
            {
            }

        }

        //化验单已过磅
        private void ChangeZhuangTai(string liushuihao)
        {
            try
            {
                Form2main.canshuzhixing(Form1denglu.main.SQL, "UPDATE huayan set biaoji='已过磅' where liushuihao=?", liushuihao.Trim());
            }
            catch
            {
            }
        }

        //卡号对应的车辆记下本次流水号
        private void SaveCard(string kahao)
        {
            try
            {
                Form2main.canshuzhixing(Form1denglu.main.SQL, "UPDATE chechehao set liushuihao=? where kahaoepc=?", liushuihaol.Text.Trim(), kahao.Trim());
            }
            catch
            {
            }
        }

        //语音播报本车车号与重量
        private void bobaohanshu()
        {
            if (!lianjieLED())
            {
                return;
            }
            string chehao = chehaoBox.Text.Trim() + textBox3.Text.Trim();
            string zhong = shuzhi(label23.Text) > 0 ? "净重" + label23.Text.Trim() : (maopi == "mz" ? Form1denglu.main.maozhongname + textBox8.Text.Trim() : Form1denglu.main.pizhongname + textBox1.Text.Trim());
            Ledsdk.LED_SendSound((chehao + " " + zhong + Form1denglu.main.kgdun + " 过磅完毕").ToCharArray());
        }
    }
}
