using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 称重窗体：输入车号 → 确定(取毛重或皮重) → 保存 → 打印。
    /// maopi 为 "mz" 时称毛重，"pz" 时称皮重；name 为司磅员(登录的操作员)。
    /// </summary>
    public partial class Ellanor : ImeForm
    {
        //司磅员、毛皮("mz"/"pz")
        string name, maopi;
        string key = "", cheche = "", beijingshezhi = "";
        //本车的记录状态与异常
        string chengzhongzhuangtai = "正常", ycxinxi = "", pzyichang = "0", tiaomacode = "", huayanlishui = "";
        string yucunliushui = "", linshiyucunliushui = "", xianzhixinxi = "", shijikouliang = "0", zhongliang = "";
        string yuanlaiyunfei = "0", yuanlaiyunfeidaxie = "", shangcipiliu = "", shangcizidingliu = "";
        string maozhongshijias = "", pizhongshijias = "", yiqianpinming = "", yiqiandanwei = "";
        double quzhong, chaoxianzhong, qiuhe, hetongyue, yukuan1, fengding, fengding2;
        double maijinpizhong, maichupizhong, teshudanjia1, teshudanjia2, tebieshu1, tebieshu2;
        double bencicunshu, leijifahuo, dayincishu, chalv, yuanlaifeiyong, yiqiandanjia;
        //预存：本次前的余额 ccd、本次后的余额 em、本次前的余吨 yudundun、剩余吨数 dun、提醒线
        double ccd, em, dun, yudundun, yukuantixing, yuduntixing;
        double chexingjine, yunfeijine;
        int maoi, pii, leijichecc, youce, zuoce, xianzhishijian, cishusiji;
        bool tishiyunxu, tihuanguo, tongyi, zhuanhuanguo, lishipi, duisheledxianshiguo, yucunyichulu, daidayin;
        bool shougongxiala, shuaguozheng, chexingxuan, chexingjianse, teshufenbian, zhangdun;
        Image showPicture;

        public Ellanor(string name, string maopi)
        {
            InitializeComponent();
            this.name = name;
            this.maopi = maopi;
            beijingshezhi = Form1denglu.main.beijingshezhi;
            xianzhishijian = Form1denglu.main.xianzhishijian;
        }

        private void Ellanor_Load(object sender, EventArgs e)
        {
            if (maopi == "mz")
            {
                Text = Form1denglu.main.maozhongname + "称重";
            }
            else
            {
                Text = Form1denglu.main.pizhongname + "称重";
            }
            label3.Text = Form1denglu.main.chehaoname;
            label4.Text = Form1denglu.main.maozhongname;
            label5.Text = Form1denglu.main.pizhongname;
            label6.Text = Form1denglu.main.pinmingname;
            label7.Text = Form1denglu.main.danweiname;
            label9.Text = Form1denglu.main.guigename;
            textBox22.Text = Form1denglu.main.danjianame;
            textBox23.Text = "金额";
            textBox25.Text = Form1denglu.main.yuanfaname;
            textBox26.Text = "损耗";
            qingchu();
            button4.Enabled = false;
            textBox3.Text = Form1denglu.main.zimu.Trim();
            textBox3.Focus();
            textBox3.SelectionStart = textBox3.Text.Length;
            //刷卡：读卡器上有卡时显示卡号，填入卡绑定的车号并查找
            string kahao = Form1denglu.main.dukahao();
            if (kahao.Length > 4)
            {
                string chehao = Form1denglu.main.kahaochehao(kahao);
                if (chehao.Length > 1)
                {
                    chehaoBox.Text = chehao.Substring(0, 1);
                    textBox3.Text = chehao.Substring(1);
                    shuruchehao();
                }
                lab_kahao.Text = kahao;
            }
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

        //打印：本地 emp 里的本车过磅单按小票磅单预览，在预览里打印
        private void dayin()
        {
            if (liushuihaol.Text.Trim().Length > 0)
            {
                yulan2.yulan1(Form1denglu.main.xpbangdan, liushuihaol.Text.Trim(), dayincishu);
            }
        }

        //皮重显示到 label22，并重算净重
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            label22.Text = textBox1.Text;
            textBox8_TextChanged(sender, e);
        }

        //流水号里空格的位置
        private int kongge(string sss)
        {
            return Form1denglu.main.kongge(sss);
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
            foreach (TextBox t in new TextBox[] { textBox2, textBox4, textBox5, textBox6, textBox7, textBox9, textBox11, textBox12, textBox37, textBox39, textBox41, textBox43, textBox46, textBox48 })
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
            yukuan1 = 0;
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
            chengzhongzhuangtai = "正常";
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

        private static DataTable canshuchaxun(string sql, params object[] zhi)
        {
            return Form2main.canshubiao(Form1denglu.main.SQL, sql, zhi);
        }

        private static int canshuzhixing(string sql, params object[] zhi)
        {
            return Form2main.canshuzhixing(Form1denglu.main.SQL, sql, zhi);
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
        internal static string zhongliangwenben(double d)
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

        //运费金额 = 运费单价(textBox37) × 净重(计价单位)，应结运费 = 运费金额 - 扣运费(textBox41)
        private void shucaiyunfei()
        {
            if (yunfeijine > 0)
            {
                return;
            }
            double yunfei = Math.Round(shuzhi(textBox37.Text) * jijiazhong(shuzhi(label23.Text)), jinexiaoshu());
            textBox39.Text = yunfei.ToString();
            textBox48.Text = (yunfei - shuzhi(textBox41.Text)).ToString();
        }

        //界面重量(kgdun 单位) 换成计价单位(kgdunshoufei) 的数
        internal static double jijiazhong(double zhong)
        {
            double kg = Form1denglu.main.kgdun == "kg" ? zhong : zhong * 1000;
            return Form1denglu.main.kgdunshoufei == "吨" ? kg / 1000 : kg;
        }

        //金额小数位 jinexiaoshuwei，不是数时为 2
        internal static int jinexiaoshu()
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
        /// 按第一个包含该重量的段 (baodi11~baodi12 收 baodifei1，baodi21~baodi22 收 baodifei2，
        /// fenduan7~fenduan9 收 qian2，fenduan11~fenduan13 收 qian3，fenduan15~fenduan17 收 qian55，
        /// fenduan19~fenduan21 收 qian66)，都不在段内时与其它收费方式一样 = bilishoufei × 计价重量。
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

        /// <summary>
        /// 预存款(qiyongyucunkuan) / 预存吨(qiyongyucundun)：本单位(comboBox3) 的余额减去本次金额(textBox9)，
        /// 余吨减去本次实重的吨数，写回 danwei 和正在执行的那笔存款(yucunkuan)；提醒线取该单位最近一次存款的 yukuantixing/yuduntixing(存款窗口写的列)。
        /// </summary>
        private void chuliyucun()
        {
            string danwei = comboBox3.Text.Trim();
            DataTable dt = canshuchaxun("select yukuan,yudun,liushui from danwei where danweiname=?", danwei);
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
            canshuzhixing("UPDATE danwei set yukuan=?,yudun=? where danweiname=?", em, dun, danwei);
            canshuzhixing("UPDATE yucunkuan set yukuan=?,yudun=? where danwei=? and yucunliushui=?", em, dun, danwei, yucunliushui);
            DataTable tx = canshuchaxun("select yukuantixing,yuduntixing from yucunkuan where danwei=? order by 编号 desc", danwei);
            if (tx.Rows.Count > 0)
            {
                yukuantixing = shuzhi(tx.Rows[0][0].ToString());
                yuduntixing = shuzhi(tx.Rows[0][1].ToString());
            }
            label37.Text = "余额:" + hetongyue.ToString();
            yucunyichulu = true;
        }

        //合同：本单位本年累计加上本次实重(吨)
        private void gengxinhetong()
        {
            try
            {
                double shi = shuzhi(label38.Text) > 0 ? shuzhi(label38.Text) : shuzhi(label23.Text);
                double dunshu = Form1denglu.main.kgdun == "kg" ? shi / 1000 : shi;
                canshuzhixing("UPDATE danwei set bennianleiji=IIf(bennianleiji is null,0,bennianleiji)+? where danweiname=?", dunshu, comboBox3.Text.Trim());
            }
            catch
            {
            }
        }

        /// <summary>
        /// 单位关联：启用关联(qiyongguanlian) 时把单位的规格、备注1~5 填到还空着的框；
        /// 启用预存款时显示单位余额并记为 hetongyue。
        /// </summary>
        private void chakehuguanlian()
        {
            try
            {
                DataTable dt = canshuchaxun("select guige,bei1,bei2,bei3,bei4,bei5,yukuan from danwei where danweiname=?", comboBox3.Text.Trim());
                foreach (DataRow dr in dt.Rows)
                {
                    if (Form1denglu.main.qiyongguanlian == "1")
                    {
                        ComboBox[] kuang = { comboBox4, comboBox5, comboBox6, comboBox7, comboBox8, comboBox9 };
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
                        label37.Text = "余额:" + hetongyue.ToString();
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
                DataTable dt = canshuchaxun("select pin1,pin2,pin3,pin4,pin5,pin6,dan1,dan2,dan3,dan4,dan5,dan6 from danwei where danweiname=?", comboBox3.Text.Trim());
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
                    textBox22.Text = "订价";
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

        //本车以前的过磅记录列表
        private void data22(string chehao)
        {
            try
            {
                dgvInfo.DataSource = canshuchaxun("select liushuihao,chehao,pinming,maozhong,pizhong,jingzhong,maozhongshijian from chengzhong where chehao=? order by maozhongshijian desc", chehao.Trim());
                dgvInfo.Visible = true;
            }
            catch
            {
            }
        }

        //备注3：从 bei3 表取列表，在 comboBox7 里弹出
        private void tanchubei3()
        {
            try
            {
                if (textBox3.Text.Trim().Length > 0)
                {
                    comboBox7.Items.Clear();
                    foreach (DataRow dr in AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, "select name from bei3").Rows)
                    {
                        comboBox7.Items.Add(dr[0].ToString().Trim());
                    }
                    comboBox7.Focus();
                    comboBox7.DroppedDown = true;
                }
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
                canshuzhixing("UPDATE huayan set biaoji='已过磅' where liushuihao=?", liushuihao.Trim());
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
                canshuzhixing("UPDATE chechehao set liushuihao=? where kahaoepc=?", liushuihaol.Text.Trim(), kahao.Trim());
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

        //在主屏上显示一句提示
        private void xianglingLED(string wenzi)
        {
            if (lianjieLED())
            {
                Ledsdk.LED_SendText('0', 0, 4, 3, wenzi.ToCharArray());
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
