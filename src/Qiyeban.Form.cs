using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 企业版称重窗体：输入车号 → 确定(取毛重或皮重) → 保存 → 打印，与 Ellanor 同样打开。
    /// maopi 为 "mz" 时称毛重，"pz" 时称皮重；name 为司磅员(登录的操作员)。
    /// 这里的帮手按 Ellanor / AAzhongji 的写法，对着本窗体的控件。
    /// </summary>
    public partial class Qiyeban : ImeForm
    {
        //司磅员、毛皮("mz"/"pz")
        string name, maopi;
        string key = "", cheche = "", beijingshezhi = "";
        //本车的记录状态与异常
        string ycxinxi = "", pzyichang = "0", tiaomacode = "", huayanlishui = "";
        string yucunliushui = "", linshiyucunliushui = "", xianzhixinxi = "", shijikouliang = "0", zhongliang = "";
        string yuanlaiyunfeidaxie = "", shangcipiliu = "", shangcizidingliu = "";
        string yiqianpinming = "", yiqiandanwei = "", dangqianbili = "";
        double quzhong, chaoxianzhong, qiuhe, hetongyue, fengding, tebieshu1, tebieshu2;
        double bencicunshu, leijifahuo, dayincishu, chalv, yiqiandanjia;
        //预存：本次前的余额 ccd、本次后的余额 em、本次前的余吨 yudundun、剩余吨数 dun、提醒线
        double ccd, em, dun, yudundun, yukuantixing, yuduntixing;
        double chexingjine;
        int maoi, pii, xianzhishijian;
        bool tishiyunxu, tihuanguo, tongyi, zhuanhuanguo, lishipi, duisheledxianshiguo, yucunyichulu, daidayin;
        bool shougongxiala, shuaguozheng, chexingxuan;
        Image showPicture;

        public Qiyeban(string name, string maopi)
        {
            InitializeComponent();
            this.name = name;
            this.maopi = maopi;
            beijingshezhi = Form1denglu.main.beijingshezhi;
            xianzhishijian = Form1denglu.main.xianzhishijian;
            dangqianbili = Form1denglu.main.bilishoufei.ToString();
        }

        private void Qiyeban_Load(object sender, EventArgs e)
        {
            Form2main main = Form1denglu.main;
            if (maopi == "mz")
            {
                Text = main.maozhongname + "称重";
            }
            else
            {
                Text = main.pizhongname + "称重";
            }
            label103.Text = main.chehaoname;
            label108.Text = main.maozhongname;
            label101.Text = main.pizhongname;
            label123.Text = main.jingzhongname;
            label102.Text = main.pinmingname;
            label104.Text = main.danweiname;
            label105.Text = main.guigename;
            label106.Text = main.bei1name;
            label107.Text = main.bei2name;
            label109.Text = main.bei3name;
            label110.Text = main.bei4name;
            label112.Text = main.bei5name;
            label114.Text = main.danjianame;
            qingchu();
            button4.Enabled = false;
            textBox3.Text = main.zimu.Trim();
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
            tishiyunxu = false;
            tihuanguo = false;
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

        //打印本地 emp 里的本车过磅单(yulan2 的小票预览，在那里打印)
        private void dayin()
        {
            if (liushuihaol.Text.Trim().Length > 0)
            {
                yulan2.yulan1(Form1denglu.main.xpbangdan, liushuihaol.Text.Trim(), dayincishu);
            }
        }

        //皮重显示到 label22，毛重、皮重都有时重算净重、实重、费用、方量、损耗
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (textBox1.Text.Length > 0)
            {
                label22.Text = textBox1.Text;
                if (Form1denglu.main.qiyongshurupizhong == "1")
                {
                    label22.Visible = false;
                }
                else
                {
                    label22.Visible = true;
                }
                try
                {
                    if (((textBox8.Text.Length > 0) && (double.Parse(textBox8.Text) > 0.0) && ((textBox1.Text.Length > 0) && (double.Parse(textBox1.Text) > 0.0))))
                    {
                        double num = double.Parse(textBox8.Text) - double.Parse(textBox1.Text);
                        if (Form1denglu.main.kgdun == "kg")
                        {
                            label23.Text = num.ToString();
                        }
                        else
                        {
                            label23.Text = zhongliangwenben(num);
                        }
                        shizhong(double.Parse(label23.Text));
                        try
                        {
                            shoufeipanduan();
                        }
                        catch
                        { }
                        if (Form1denglu.main.qiyongfangliang == "1")
                        {
                            fangshu();
                        }
                        sunhao();
                    }
                }
                catch
                {
                }
            }
        }

        //毛重显示到 label21，并重算净重(同 textBox1_TextChanged)
        private void textBox8_TextChanged(object sender, EventArgs e)
        {
            if (textBox8.Text.Length > 0)
            {
                label21.Text = textBox8.Text;
                textBox1_TextChanged(sender, e);
            }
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
            foreach (TextBox t in new TextBox[] { textBox2, textBox4, textBox5, textBox6, textBox7, textBox9, textBox11, textBox12 })
            {
                t.Text = "0";
            }
            foreach (ComboBox c in new ComboBox[] { comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6, comboBox7, comboBox8, comboBox10 })
            {
                c.Text = "";
            }
            foreach (Label l in new Label[] { liushuihaol, maozhongshijianl, pizhongshijianl, maozhongsibangl, pizhongsibangl, jinxiaoneil, zidingliushui, chazhangliushui, lab_kahao, label2, label29, label31, label44 })
            {
                l.Text = "";
            }
            label39.Text = "0";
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
            chexingjine = 0;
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
            yuanlaiyunfeidaxie = "";
        }

        //流水号里空格的位置
        private int kongge(string sss)
        {
            return Form1denglu.main.kongge(sss);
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

        //重量按 kgdun 显示：kg 原样，吨按 zhongliangweishu 位小数
        private static string zhongliangwenben(double d)
        {
            if (Form1denglu.main.kgdun == "kg")
            {
                return d.ToString();
            }
            string wenben = d.ToString("f" + Form1denglu.main.zhongliangweishu);
            return wenben.EndsWith(".00") ? wenben.Substring(0, wenben.Length - 3) : wenben;
        }

        /// <summary>
        /// 实重 = 净重扣去零扣(textBox5)与第二扣(textBox2)后的重量，写到 label38，扣掉的重量记入 shijikouliang。
        /// gongshikouzhong 为 "相加" 时扣的是重量；"%"(或 "相乘") 时扣的是净重的百分数。
        /// 第二扣在 wulianxiao 为 "重量" 时是重量，否则是百分数。
        /// </summary>
        private double shizhong(double jingzhong)
        {
            double kou = shuzhi(textBox5.Text);
            double shi;
            if (Form1denglu.main.gongshikouzhong.Trim() == "相加")
            {
                shi = jingzhong - kou;
            }
            else
            {
                shi = jingzhong - jingzhong * kou / 100;
            }
            if (Form1denglu.main.qiyongkou2 == "1")
            {
                double kou2 = shuzhi(textBox2.Text);
                if (Form1denglu.main.wulianxiao == "重量")
                {
                    shi = shi - kou2;
                }
                else
                {
                    shi = shi - jingzhong * kou2 / 100;
                }
            }
            shi = double.Parse(zhongliangwenben(shi));
            shijikouliang = zhongliangwenben(jingzhong - shi);
            label38.Text = zhongliangwenben(shi);
            return shi;
        }

        //方量 = 实重(未启用零扣时为净重) / 折方系数(textBox11)
        private void fangshu()
        {
            double xishu = shuzhi(textBox11.Text);
            double zhong = Form1denglu.main.qiyonglingkou == "1" ? shuzhi(label38.Text) : shuzhi(label23.Text);
            if (xishu > 0 && zhong > 0)
            {
                textBox12.Text = (zhong / xishu).ToString("f2").Replace(".00", "");
            }
            else
            {
                textBox12.Text = "0";
            }
        }

        //损耗 = 原发(textBox6) - 净重，没有原发时为 0
        private void sunhao()
        {
            double yuanfa = shuzhi(textBox6.Text);
            double jingzhong = shuzhi(label23.Text);
            if (yuanfa > 0 && jingzhong > 0)
            {
                textBox7.Text = zhongliangwenben(yuanfa - jingzhong);
            }
            else
            {
                textBox7.Text = "0";
            }
        }

        //界面重量(kgdun 单位) 换成计价单位(kgdunshoufei) 的数
        private static double jijiazhong(double zhong)
        {
            double kg = Form1denglu.main.kgdun == "kg" ? zhong : zhong * 1000;
            return Form1denglu.main.kgdunshoufei == "吨" ? kg / 1000 : kg;
        }

        //金额小数位 jinexiaoshuwei，不是数时为 2
        private static int jinexiaoshu()
        {
            int n;
            if (int.TryParse(Form1denglu.main.jinexiaoshuwei, out n) && n >= 0 && n <= 4)
            {
                return n;
            }
            return 2;
        }

        /// <summary>
        /// 按收费基数(见 shoufeipanduan) 算费用，写到 textBox9。
        /// 车型固定金额优先；启用单价时 = 单价(textBox4) × 计价重量；分段收费(kaiqishoufei "3")
        /// 按第一个包含该重量的段收段内的钱，都不在段内时与其它收费方式一样 = bilishoufei × 计价重量。
        /// 金额按 jinexiaoshuwei 位四舍五入。
        /// </summary>
        private void shoufei(double zhong)
        {
            if (chexingjine > 0)
            {
                textBox9.Text = chexingjine.ToString();
                return;
            }
            double w = jijiazhong(zhong);
            double feiyong;
            if (Form1denglu.main.qiyongdanjia == "1")
            {
                feiyong = shuzhi(textBox4.Text) * w;
            }
            else if (Form1denglu.main.kaiqishoufei == "0")
            {
                return;
            }
            else
            {
                feiyong = Form1denglu.main.bilishoufei * w;
                if (Form1denglu.main.kaiqishoufei == "3")
                {
                    Form2main m = Form1denglu.main;
                    double[,] duan = {
                        { shuzhi(m.baodi11), shuzhi(m.baodi12), shuzhi(m.baodifei1) },
                        { shuzhi(m.baodi21), shuzhi(m.baodi22), shuzhi(m.baodifei2) },
                        { m.fenduan7, m.fenduan9, m.qian2 },
                        { m.fenduan11, m.fenduan13, m.qian3 },
                        { m.fenduan15, m.fenduan17, m.qian55 },
                        { m.fenduan19, m.fenduan21, m.qian66 } };
                    for (int i = 0; i < duan.GetLength(0); i++)
                    {
                        if (duan[i, 2] > 0 && w >= duan[i, 0] && w <= duan[i, 1])
                        {
                            feiyong = duan[i, 2];
                            break;
                        }
                    }
                }
            }
            textBox9.Text = Math.Round(feiyong, jinexiaoshu(), MidpointRounding.AwayFromZero).ToString();
        }

        /// <summary>
        /// 定收费基数：按毛重收费(maozhongshoufei "1") 用毛重，启用零扣时用实重，否则用净重；
        /// 没有可收费的重量时费用为 0。
        /// </summary>
        private void shoufeipanduan()
        {
            if (Form1denglu.main.qiyongdanjia != "1" && Form1denglu.main.kaiqishoufei == "0" && chexingjine <= 0)
            {
                return;
            }
            double zhong;
            if (Form1denglu.main.maozhongshoufei == "1")
            {
                zhong = shuzhi(textBox8.Text);
            }
            else if (Form1denglu.main.qiyonglingkou == "1" && label38.Text.Trim().Length > 0)
            {
                zhong = shuzhi(label38.Text);
            }
            else
            {
                zhong = shuzhi(label23.Text);
            }
            if (zhong > 0)
            {
                shoufei(zhong);
            }
            else if (chexingjine <= 0)
            {
                textBox9.Text = "0";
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

        //每次保存记下保存时间，下次确定时与电脑时间比较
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

        /// <summary>
        /// 预存款(qiyongyucunkuan) / 预存吨(qiyongyucundun)：本单位(comboBox3) 的余额减去本次金额(textBox9)，
        /// 余吨减去本次实重的吨数，写回 danwei 和正在执行的那笔存款(yucunkuan)；提醒线取该单位最近一次存款的 yukuantixing/yuduntixing(存款窗口写的列)。
        /// 与 Tishi 的参数一致：ccd 原余额、em 扣后余额(hetongyue 同)、yudundun 原余吨、dun 扣后余吨。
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
        /// 单位关联：启用关联(qiyongguanlian) 时把单位的规格、备注1~5 填到还空着的框；
        /// 启用预存款时记下单位余额 hetongyue。
        /// </summary>
        private void chakehuguanlian()
        {
            try
            {
                DataTable dt = Form2main.canshubiao(Form1denglu.main.SQL, "select guige,bei1,bei2,bei3,bei4,bei5,yukuan from danwei where danweiname=?", comboBox3.Text.Trim());
                foreach (DataRow dr in dt.Rows)
                {
                    if (Form1denglu.main.qiyongguanlian == "1")
                    {
                        ComboBox[] kuang = { comboBox4, comboBox5, comboBox6, comboBox7, comboBox8, comboBox10 };
                        for (int i = 0; i < kuang.Length; i++)
                        {
                            if (kuang[i].Text.Trim().Length == 0)
                            {
                                kuang[i].Text = dr[i].ToString();
                            }
                        }
                    }
                    if (Form1denglu.main.qiyongyucunkuan == "1")
                    {
                        hetongyue = shuzhi(dr[6].ToString());
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 客户单价：单位(comboBox3) 给本品名(comboBox2) 定了单价(danwei.pin1~6/dan1~6) 时用定价并标 "订价"；
        /// 没有定价时 moshi "shangcidanjia" 沿用传入的上次单价。然后重算费用。
        /// </summary>
        private void jiancekehudanjia(string danjia, string moshi)
        {
            try
            {
                string dingjia = "";
                DataTable dt = Form2main.canshubiao(Form1denglu.main.SQL, "select pin1,pin2,pin3,pin4,pin5,pin6,dan1,dan2,dan3,dan4,dan5,dan6 from danwei where danweiname=?", comboBox3.Text.Trim());
                foreach (DataRow dr in dt.Rows)
                {
                    for (int i = 0; i < 6; i++)
                    {
                        if (dr[i].ToString().Trim().Length > 0 && dr[i].ToString().Trim() == comboBox2.Text.Trim())
                        {
                            dingjia = dr[i + 6].ToString();
                        }
                    }
                }
                if (dingjia.Length > 0)
                {
                    textBox4.Text = dingjia;
                }
                else if (moshi == "shangcidanjia" && danjia.Trim().Length > 0)
                {
                    textBox4.Text = danjia;
                }
                shoufeipanduan();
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

        /// <summary>
        /// 连上主屏(LED 设置：Ledneirong1[0] "11" 为启用，[3] 地址，[5] 端口)，没启用或连不上时返回 false。
        /// </summary>
        private static bool lianjieLED()
        {
            string[] nei = Form1denglu.main.Ledneirong1;
            if (nei[0] != "11")
            {
                return false;
            }
            return Ledsdk.LED_Connect(1, (nei[3] + ":" + nei[5]).ToCharArray()) == 0;
        }

        //在主屏上显示一句提示
        private void xianglingLED(string wenzi)
        {
            if (lianjieLED())
            {
                Ledsdk.LED_SendText('0', 0, 4, 3, wenzi.ToCharArray());
            }
        }

        //保存后在主屏上显示本车车号和本次重量
        private void zhixingLED()
        {
            if (!lianjieLED())
            {
                return;
            }
            string chehao = chehaoBox.Text.Trim() + textBox3.Text.Trim();
            string wenzi;
            if (maopi == "mz")
            {
                wenzi = chehao + " " + Form1denglu.main.maozhongname + ":" + textBox8.Text.Trim() + Form1denglu.main.kgdun;
            }
            else
            {
                wenzi = chehao + " " + Form1denglu.main.pizhongname + ":" + textBox1.Text.Trim() + Form1denglu.main.kgdun;
            }
            if (shuzhi(label23.Text) > 0)
            {
                wenzi = wenzi + " 净重:" + label23.Text.Trim() + Form1denglu.main.kgdun;
            }
            Ledsdk.LED_SendText('0', 0, 4, 3, wenzi.ToCharArray());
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

        /// <summary>
        /// 车型(规格 comboBox4) 改过后一次：代磅收费时单价用 bilishoufei、不算车型；
        /// 启用车型(qiyongchexing) 时 guige 里的车型金额(大于 0) 代替按重收费，单价清 0。
        /// </summary>
        private void chexingjiance()
        {
            if (!chexingxuan)
            {
                return;
            }
            if (comboBox4.Text.Trim() == "代磅收费")
            {
                textBox4.Text = Form1denglu.main.bilishoufei.ToString();
                chexingjine = 0.0;
            }
            else if (Form1denglu.main.qiyongchexing == "1" && comboBox4.Text.Trim().Length > 0)
            {
                try
                {
                    DataTable table = Form2main.canshubiao(Form1denglu.main.SQL, "select jine from guige where name=?", comboBox4.Text.Trim());
                    foreach (DataRow row in table.Rows)
                    {
                        chexingjine = Convert.ToDouble(row[0].ToString());
                        label39.Text = chexingjine.ToString();
                    }
                }
                catch
                {
                    chexingjine = 0.0;//置0
                }
                if (chexingjine > 0)
                {
                    textBox4.Text = "0";
                }
            }
            shoufeipanduan();
            chexingxuan = false;
        }

        /// <summary>
        /// 品名(comboBox2) 输入后：从品名表带出折方系数(textBox11)、扣率(零扣 textBox5 / 第二扣 textBox2)、
        /// 品名单价(textBox4，没有车型金额时)，然后重算费用。
        /// </summary>
        private void jiancepinpin()
        {
            if ((Form1denglu.main.qiyongdanjia == "1") || (Form1denglu.main.qiyongfangliang == "1") || (Form1denglu.main.qiyonglingkou == "1"))
            {
                try
                {
                    DataTable table = Form2main.canshubiao(Form1denglu.main.SQL, "select fangxi,koulv,pinmingdanjia from pinming where pinmingname=?", comboBox2.Text.Trim());
                    foreach (DataRow row in table.Rows)
                    {
                        if (Form1denglu.main.qiyongfangliang == "1")
                        {
                            textBox11.Text = row[0].ToString();
                        }
                        string koulv2 = row[1].ToString();
                        if (Form1denglu.main.guanliankoulv == "1")
                        {
                            if ((Form1denglu.main.qiyonglingkou == "1") && (Form1denglu.main.gongshikouzhong == "%"))
                            {
                                textBox5.Text = koulv2;
                            }
                            if (Form1denglu.main.qiyongkou2 == "1" && Form1denglu.main.wulianxiao != "重量")
                            {
                                textBox2.Text = koulv2;
                            }
                        }
                        if (chexingjine == 0 && Form1denglu.main.qiyongdanjia == "1" && Form1denglu.main.zhijiedanjia == "2")
                        {
                            textBox4.Text = row[2].ToString();
                        }
                    }
                }
                catch
                {
                    textBox11.Text = "0";
                }
            }
            if ((comboBox2.Text.Trim().Length > 0) && (Form1denglu.main.zhijiedanjia == "0") && (Form1denglu.main.qiyongdanjia == "1") && yiqiandanjia <= 0 && chexingjine == 0)
            {
                textBox4.Text = Form1denglu.main.morendanjia.ToString();
            }
            shoufeipanduan();
        }

		private void buchongpaishe()
		{
			try
			{
				// The supplementary snapshot is taken only when video is on and this serial has
				// not been captured yet (label44 holds the last captured serial).
				if (((Form1denglu.main.shipin == "1") && (label44.Text != liushuihaol.Text)))
				{
					string chehao = chehaoBox.Text.Trim() + textBox3.Text.Trim();
					if (maopi == "mz")
					{
						if (!zhuanhuanguo)
						{
							Form1denglu.main.zhuatupian("mao", liushuihaol.Text.Trim(), chehao, textBox8.Text, liushuihaol.Text.Trim());
							Form1denglu.main.maopibangfei = "mao";
						}
						else
						{
							// After a gross/tare swap, the weight that belongs to the gross
							// snapshot is in textBox1, and the plate is tagged so the swapped
							// photo can be told apart.
							Form1denglu.main.zhuatupian("mao", liushuihaol.Text.Trim(), chehao + "颠倒置换", textBox1.Text, liushuihaol.Text.Trim());
							Form1denglu.main.maopibangfei = "mao";
						}
					}
					else
					{
						
						if (!zhuanhuanguo)
						{
							Form1denglu.main.zhuatupian("pi", liushuihaol.Text.Trim(), chehao, textBox1.Text, liushuihaol.Text.Trim());
							Form1denglu.main.maopibangfei = "pi";
						}
						else
						{
							Form1denglu.main.zhuatupian("pi", liushuihaol.Text.Trim(), chehao + "颠倒置换", textBox8.Text, liushuihaol.Text.Trim());
							Form1denglu.main.maopibangfei = "pi";
						}
					}
				}
			}
			catch
			{
			}
		}

    }
}
