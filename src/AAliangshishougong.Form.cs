using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 粮食手工录单：车号回车查出本车的预置皮重或未完成的记录，重量、日期和时间由人输入，保存后打印。
    /// 不读秤。name 为司磅员(登录的操作员)。
    /// </summary>
    public partial class AAliangshishougong : ImeForm
    {
        string name;
        //本车的记录来源："yuzhi" 预置皮重、"pi" 已有皮重、"mao" 已有毛重、"wu" 新记录
        string maopibb = "wu", kaohaoSS = "_";
        string ycxinxi = "", pzyichang = "0", tiaomacode = "", yucunliushui = "", huayanlishui = "";
        string shijikouliang = "0", zhongliang = "", yiqianpinming = "", yiqiandanwei = "";
        double yiqiandanjia, yuanpizhong, yuanmaozhong, tebieshu1, tebieshu2, hetongyue, fengding, fengding2;
        double bencicunshu, leijifahuo, dayincishu, chalv, dangqianbili;
        //预存：本次前的余额 ccd、本次后的余额 em、本次前的余吨 yudundun、剩余吨数 dun、提醒线
        double ccd, em, dun, yudundun, yukuantixing, yuduntixing;
        bool shougongxiala, yucunyichulu, huayanbiaoji;
        Image showPicture;

        public AAliangshishougong(string name)
        {
            InitializeComponent();
            this.name = name;
        }

        private void AAliangshishougong_Load(object sender, EventArgs e)
        {
            label101.Text = Form1denglu.main.chehaoname;
            label102.Text = Form1denglu.main.pinmingname;
            label103.Text = Form1denglu.main.danweiname;
            label104.Text = Form1denglu.main.guigename;
            label105.Text = Form1denglu.main.bei1name;
            label106.Text = Form1denglu.main.bei2name;
            label113.Text = Form1denglu.main.maozhongname;
            label114.Text = Form1denglu.main.pizhongname;
            label115.Text = Form1denglu.main.jingzhongname;
            label116.Text = Form1denglu.main.shizhongname;
            qingchu();
            textBox3.Text = Form1denglu.main.zimu.Trim();
            textBox3.Focus();
        }

        //车号输入完按回车：查找车辆信息
        private void textBox3_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                shuruchehao();
            }
        }

        //确定：由输入的毛重、皮重算出净重、实重、重量大写与收费，然后可以保存
        private void button4_Click(object sender, EventArgs e)
        {
            jisuanjingzhong();
            button4.BackColor = Color.Transparent;
            button5.Enabled = true;
            button5.BackColor = Color.PaleGreen;
        }

        //保存
        private void button5_Click(object sender, EventArgs e)
        {
            //手工录入的单据记下标记，同手工录单的保存(本窗体别处不写 ycxinxi，再按保存也只记一次)
            pzyichang = "1";
            ycxinxi = " 此单据为手工录入！";
            yuzhipizhongbaocun();
        }

        //打印：本地 emp 里的本车过磅单按小票磅单预览
        private void button6_Click(object sender, EventArgs e)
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

        /// <summary>
        /// 清空上一车：重量、金额、流水号、日期时间(现在)与本车的标记，车号不动。
        /// </summary>
        private void qingchu()
        {
            foreach (TextBox t in new TextBox[] { textBox2, textBox5, textBox6, textBox7, textBox8, textBox9, textBox10, textBox11, textBox13, textBox32, textBox34, textBox35, textBox41, textBox43, textBox46, textBox48, textBox49, textBox51, textBox53, textBox56, textBox57, textBox58, textBox61, textBox63, textBox64, textBox66, textBox67, textBox75, textBox76 })
            {
                t.Text = "0";
            }
            foreach (ComboBox c in new ComboBox[] { comboBox1, comboBox2, comboBox3, comboBox4, comboBox5, comboBox6, comboBox7, comboBox8, comboBox9, comboBox10, comboBox11, comboBox12, comboBox13, comboBox14 })
            {
                c.Text = "";
            }
            foreach (Label l in new Label[] { liushuihaol, jinxiaoneil, zidingliushui, chazhangliushui, lab_kahao, label25, label36 })
            {
                l.Text = "";
            }
            //label21 其它费用、label22 为数值，保存时按数字读
            label21.Text = label22.Text = "0";
            dateTimePicker1.Value = dateTimePicker2.Value = dateTimePicker3.Value = dateTimePicker5.Value = DateTime.Now;
            if (showPicture != null)
            {
                pictureBox1.Image = null;
                showPicture.Dispose();
                showPicture = null;
            }
            button5.Enabled = false;
            button6.Enabled = false;
            maopibb = "wu";
            kaohaoSS = "_";
            ycxinxi = "";
            pzyichang = "0";
            tiaomacode = "";
            yucunliushui = "";
            huayanlishui = "";
            shijikouliang = "0";
            zhongliang = "";
            yuanpizhong = 0;
            yuanmaozhong = 0;
            tebieshu1 = 0;
            tebieshu2 = 0;
            hetongyue = 0;
            bencicunshu = 0;
            leijifahuo = 0;
            dayincishu = 0;
            chalv = 0;
            yucunyichulu = false;
            huayanbiaoji = false;
        }

        /// <summary>
        /// 新记录的流水号，规则同称重窗体：当天日期 + 空格 + 当天第几车(4位)；自定流水为前缀 + 空格 + 总第几车(6位)；
        /// 查账流水为 yyyyMMdd + 当天第几车；当日流水(dangri) 的年月日另记在 nianl/yuel/ril。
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
            chazhangliushui.Text = Form1denglu.main.liushuiguize == "chazhang" ? DateTime.Now.ToString("yyyyMMdd") + dangri.ToString().PadLeft(4, '0') : "";
            nianl.Text = DateTime.Now.ToString("yyyy");
            yuel.Text = DateTime.Now.ToString("MM");
            ril.Text = DateTime.Now.ToString("dd");
        }

        private static double shuzhi(string s)
        {
            double d;
            return double.TryParse(s.Replace(",", "").Trim(), out d) ? d : 0;
        }

        /// <summary>
        /// 净重(textBox8) = 毛重(textBox6) - 皮重(textBox7)，两者都大于 0 时才算(同称重窗体)；
        /// 接着算实重(textBox9)，重量大写(label25) 启用零扣时按实重、否则按净重，再按收费设置算金额(textBox13)，
        /// 车型定了金额时仍是车型金额。
        /// </summary>
        private void jisuanjingzhong()
        {
            double mao = shuzhi(textBox6.Text);
            double pi = shuzhi(textBox7.Text);
            if (mao <= 0 || pi <= 0)
            {
                return;
            }
            textBox8.Text = Ellanor.zhongliangwenben(mao - pi);
            double jing = shuzhi(textBox8.Text);
            double shi = shizhong(jing);
            label25.Text = Daxie.daxie(Form1denglu.main.qiyonglingkou == "1" && shi > 0 ? shi : jing);
            shoufeipanduan();
            chexingjiance();
        }

        /// <summary>
        /// 实重 = 净重扣去扣重(textBox5)与扣重2(textBox2)后的重量，写到 textBox9，扣掉的重量记入 shijikouliang。
        /// gongshikouzhong 为 "相加" 时扣的是重量；"%"(或 "相乘") 时扣的是净重的百分数。
        /// 扣重2 在 wulianxiao 为 "重量" 时是重量，否则是百分数。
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
            shi = double.Parse(Ellanor.zhongliangwenben(shi));
            shijikouliang = Ellanor.zhongliangwenben(jingzhong - shi);
            textBox9.Text = Ellanor.zhongliangwenben(shi);
            return shi;
        }

        /// <summary>
        /// 按收费基数(见 shoufeipanduan) 算金额，写到 textBox13。
        /// 启用单价时 = 单价(textBox10) × 计价重量；分段收费(kaiqishoufei "3")
        /// 按第一个包含该重量的段 (baodi11~baodi12 收 baodifei1，baodi21~baodi22 收 baodifei2，
        /// fenduan7~fenduan9 收 qian2，fenduan11~fenduan13 收 qian3，fenduan15~fenduan17 收 qian55，
        /// fenduan19~fenduan21 收 qian66)，都不在段内时与其它收费方式一样 = bilishoufei × 计价重量。
        /// 金额按 jinexiaoshuwei 位四舍五入。
        /// </summary>
        private void shoufei(double zhong)
        {
            double w = Ellanor.jijiazhong(zhong);
            double feiyong;
            if (Form1denglu.main.qiyongdanjia == "1")
            {
                feiyong = shuzhi(textBox10.Text) * w;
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
            textBox13.Text = Math.Round(feiyong, Ellanor.jinexiaoshu(), MidpointRounding.AwayFromZero).ToString();
        }

        /// <summary>
        /// 定收费基数：按毛重收费(maozhongshoufei "1") 用毛重，启用零扣时用实重，否则用净重；
        /// 没有可收费的重量时金额为 0。
        /// </summary>
        private void shoufeipanduan()
        {
            if (Form1denglu.main.qiyongdanjia != "1" && Form1denglu.main.kaiqishoufei == "0")
            {
                return;
            }
            double zhong;
            if (Form1denglu.main.maozhongshoufei == "1")
            {
                zhong = shuzhi(textBox6.Text);
            }
            else if (Form1denglu.main.qiyonglingkou == "1" && textBox9.Text.Trim().Length > 0)
            {
                zhong = shuzhi(textBox9.Text);
            }
            else
            {
                zhong = shuzhi(textBox8.Text);
            }
            if (zhong > 0)
            {
                shoufei(zhong);
            }
            else
            {
                textBox13.Text = "0";
            }
        }

        //车型收费(qiyongchexing)：规格(comboBox6) 定了金额时单价为 0，金额即车型金额
        private void chexingjiance()
        {
            if (Form1denglu.main.qiyongchexing != "1" || comboBox6.Text.Trim().Length == 0)
            {
                return;
            }
            try
            {
                foreach (DataRow dr in Form2main.canshubiao(Form1denglu.main.SQL, "select jine from guige where name=?", comboBox6.Text.Trim()).Rows)
                {
                    double jine = shuzhi(dr[0].ToString());
                    if (jine > 0)
                    {
                        textBox10.Text = "0";
                        textBox13.Text = jine.ToString();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 客户单价：单位(comboBox5) 给本品名(comboBox4) 定了单价(danwei.pin1~6/dan1~6) 时用定价；
        /// 没有定价时 moshi "shangcidanjia" 沿用传入的上次单价。
        /// </summary>
        private void jiancekehudanjia(string danjia, string moshi)
        {
            try
            {
                string dingjia = "";
                foreach (DataRow dr in Form2main.canshubiao(Form1denglu.main.SQL, "select pin1,pin2,pin3,pin4,pin5,pin6,dan1,dan2,dan3,dan4,dan5,dan6 from danwei where danweiname=?", comboBox5.Text.Trim()).Rows)
                {
                    for (int i = 0; i < 6; i++)
                    {
                        if (dr[i].ToString().Trim().Length > 0 && dr[i].ToString().Trim() == comboBox4.Text.Trim())
                        {
                            dingjia = dr[i + 6].ToString();
                        }
                    }
                }
                if (dingjia.Length > 0)
                {
                    textBox10.Text = dingjia;
                }
                else if (moshi == "shangcidanjia" && danjia.Trim().Length > 0)
                {
                    textBox10.Text = danjia;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 预存款 / 预存吨：本单位(comboBox5) 的余额减去本次金额(textBox13)，余吨减去本次实重(textBox9)的吨数，写回 danwei。
        /// </summary>
        private void diaoquchuliyucun()
        {
            string danwei = comboBox5.Text.Trim();
            DataTable dt = Form2main.canshubiao(Form1denglu.main.SQL, "select yukuan,yudun,liushui from danwei where danweiname=?", danwei);
            if (dt.Rows.Count == 0)
            {
                return;
            }
            ccd = shuzhi(dt.Rows[0][0].ToString());
            yudundun = shuzhi(dt.Rows[0][1].ToString());
            yucunliushui = dt.Rows[0][2].ToString();
            double bencijine = Form1denglu.main.qiyongyucunkuan == "1" ? shuzhi(textBox13.Text) : 0;
            double bencidun = 0;
            if (Form1denglu.main.qiyongyucundun == "1")
            {
                double shi = shuzhi(textBox9.Text) > 0 ? shuzhi(textBox9.Text) : shuzhi(textBox8.Text);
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

        //视频开着时补拍本车(手工录单没有过磅抓拍)
        private void buchongpaishe()
        {
            try
            {
                if (Form1denglu.main.shipin == "1")
                {
                    string chehao = chehaoBox.Text.Trim() + textBox3.Text.Trim();
                    string maopi = maopibb == "pi" ? "mao" : "pi";
                    Form1denglu.main.zhuatupian(maopi, liushuihaol.Text.Trim(), chehao, maopi == "mao" ? textBox6.Text : textBox7.Text, liushuihaol.Text.Trim());
                }
            }
            catch
            {
            }
        }

        //保存时间记入 Gongsi(时钟回拨检查用)
        private void gengxinbaocunshijian()
        {
            try
            {
                Form1denglu.main.xitongshijian = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                Form2main.canshuzhixing(Form1denglu.main.SQL, "UPDATE Gongsi set xitongshijian=?", Form1denglu.main.xitongshijian);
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
    }
}
