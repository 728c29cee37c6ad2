using System;
using System.Data;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 主窗体：登陆后打开，保存登陆用户的权限与设置，其余窗体通过 Form1denglu.main 读取。
    /// </summary>
    public partial class Form2main : ImeForm
    {
        public string name, quanpingmu, shanchu, xiugai, zonghe, tongxun, beifen, bangdan, lingkou;
        public string yucuntixing, chaxun, shoufei, shezhi, dayinquan, SQL, shujukulujing, zidongdayin;
        public string canshu, gaoduan, shanchuquanx, bianhaoquan, cangguan, fuhe, chanlueliang, jishiquanx;
        public string baoliu1, luruchepaiquanx, maopiriqi, strDSNbendi, baoliu3, qpg, xpdayinji, dayinji1;
        public string dayinji2, paichedayinji, bei1namenei, ypadmin, yppass, bei5xiao, yingpanip, morenbdjin;
        public string morenbdxiao, morenbdnei, qiyongyingpan, bei7xiao, bei7namenei, shipin, neipileixing;
        public string neikouleixing, xiugaizhong, gaipishuruzhong, guigenamexiao, guigenamenei;
        public int jiamigouId, xiaopiao, tongdao1, tongdao2, tongdao3, tongdao4;
        public bool tebiebiaozhi, sqlchaxunduan;
        public string danweiname, pinmingname, guigename, chehaoname, danjianame, yuanfaname, gongsiname, bdgeshijin;
        public string bei1name, bei2name, bei3name, bei4name, bei5name, bei6name, bei7name;
        public string yunfeiname, yundanjianame, lingkou2name, kouliangname;
        public bool bRunning, bRunning2;
        public static int kuan, gao;

        public Form2main(
            string name, string quanpingmu, string shanchu, string xiugai, string zonghe, string tongxun,
            string beifen, string bangdan, string lingkou, string yucuntixing, int jiamigouId, string chaxun,
            string shoufei, string shezhi, string dayinquan, string SQL, string shujukulujing,
            bool tebiebiaozhi, string zidongdayin, string canshu, string gaoduan, int xiaopiao,
            string shanchuquanx, string bianhaoquan, string cangguan, string fuhe, string chanlueliang,
            string jishiquanx, string baoliu1, string luruchepaiquanx, bool sqlchaxunduan, string maopiriqi,
            string strDSNbendi, string baoliu3, string qpg, string xpdayinji, string dayinji1,
            string dayinji2, string paichedayinji, string bei1namenei, string ypadmin, string yppass,
            string bei5xiao, string yingpanip, string morenbdjin, string morenbdxiao, string morenbdnei,
            int tongdao1, int tongdao2, int tongdao3, int tongdao4, string qiyongyingpan, string bei7xiao,
            string bei7namenei, string shipin, string neipileixing, string neikouleixing, string xiugaizhong,
            string gaipishuruzhong, string guigenamexiao, string guigenamenei)
        {
            InitializeComponent();
            this.name = name;
            this.quanpingmu = quanpingmu;
            this.shanchu = shanchu;
            this.xiugai = xiugai;
            this.zonghe = zonghe;
            this.tongxun = tongxun;
            this.beifen = beifen;
            this.bangdan = bangdan;
            this.lingkou = lingkou;
            this.yucuntixing = yucuntixing;
            this.jiamigouId = jiamigouId;
            this.chaxun = chaxun;
            this.shoufei = shoufei;
            this.shezhi = shezhi;
            this.dayinquan = dayinquan;
            this.SQL = SQL;
            this.shujukulujing = shujukulujing;
            this.tebiebiaozhi = tebiebiaozhi;
            this.zidongdayin = zidongdayin;
            this.canshu = canshu;
            this.gaoduan = gaoduan;
            this.xiaopiao = xiaopiao;
            this.shanchuquanx = shanchuquanx;
            this.bianhaoquan = bianhaoquan;
            this.cangguan = cangguan;
            this.fuhe = fuhe;
            this.chanlueliang = chanlueliang;
            this.jishiquanx = jishiquanx;
            this.baoliu1 = baoliu1;
            this.luruchepaiquanx = luruchepaiquanx;
            this.sqlchaxunduan = sqlchaxunduan;
            this.maopiriqi = maopiriqi;
            this.strDSNbendi = strDSNbendi;
            this.baoliu3 = baoliu3;
            this.qpg = qpg;
            this.xpdayinji = xpdayinji;
            this.dayinji1 = dayinji1;
            this.dayinji2 = dayinji2;
            this.paichedayinji = paichedayinji;
            this.bei1namenei = bei1namenei;
            this.ypadmin = ypadmin;
            this.yppass = yppass;
            this.bei5xiao = bei5xiao;
            this.yingpanip = yingpanip;
            this.morenbdjin = morenbdjin;
            this.morenbdxiao = morenbdxiao;
            this.morenbdnei = morenbdnei;
            this.tongdao1 = tongdao1;
            this.tongdao2 = tongdao2;
            this.tongdao3 = tongdao3;
            this.tongdao4 = tongdao4;
            this.qiyongyingpan = qiyongyingpan;
            this.bei7xiao = bei7xiao;
            this.bei7namenei = bei7namenei;
            this.shipin = shipin;
            this.neipileixing = neipileixing;
            this.neikouleixing = neikouleixing;
            this.xiugaizhong = xiugaizhong;
            this.gaipishuruzhong = gaipishuruzhong;
            this.guigenamexiao = guigenamexiao;
            this.guigenamenei = guigenamenei;
            duqushezhi();
        }

        private void Form2main_Load(object sender, EventArgs e)
        {
            Text = qpg + "称重软件10.48";
            toolStripStatusLabel1.Text = "操作员：" + name;
            dakaiyibiao();
            string dukatishi = lianjieduka();
            if (dukatishi.Length > 0)
            {
                MessageBox.Show(dukatishi, "读卡器");
            }
            timer1.Start();
        }

        //读秤：一个不显示的通讯设置窗体按秤的设置打开串口，用它的 work()/work2() 解码
        private Tongxunshezhi yibiao;

        public void dakaiyibiao()
        {
            guanbiyibiao();
            try
            {
                yibiao = new Tongxunshezhi();
                yibiao.shezhi(coms, botes, yibiaoname, xiaoshuweis, coms2, botes2, yibiaoname2, xiaoshuweis2);
                bRunning = yibiao.dakai1();
                bRunning2 = yibiao.dakai2();
            }
            catch
            {
            }
        }

        public void guanbiyibiao()
        {
            bRunning = false;
            bRunning2 = false;
            if (yibiao != null)
            {
                yibiao.guanbi1();
                yibiao.guanbi2();
                yibiao.Dispose();
                yibiao = null;
            }
        }

        //1号秤、2号秤的重量："000000"为没有连接仪表
        public string getshuju()
        {
            if (!bRunning || yibiao == null)
            {
                return "000000";
            }
            return yibiao.zhongliang1();
        }

        public string getshuju2()
        {
            if (!bRunning2 || yibiao == null)
            {
                return "000000";
            }
            return yibiao.zhongliang2();
        }

        //显示秤上的重量
        private void timer1_Tick(object sender, EventArgs e)
        {
            string shuju = getshuju();
            string shuju2 = getshuju2();
            //与上次显示的重量一样即为稳定
            wendingd1 = shuju != "000000" && shuju == label1.Text;
            wendingd2 = shuju2 != "000000" && shuju2 == label2.Text;
            label1.Text = shuju;
            label2.Text = shuju2;
            shangchuanjiance();
        }

        //称重：毛重、皮重各开一个称重窗体，司磅员为登录的操作员
        private void chengmaozhongToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Ellanor cz = new Ellanor(name, "mz");
            cz.ShowDialog(this);
        }

        private void chengpizhongToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Ellanor cz = new Ellanor(name, "pz");
            cz.ShowDialog(this);
        }

        private void tongxunshezhiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Tongxunshezhi txsz = new Tongxunshezhi();
            txsz.ShowDialog(this);
        }

        private void yucunkuanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Yucunkuan yck = new Yucunkuan();
            yck.ShowDialog(this);
        }

        //财务菜单打开时列出品名，点一个修改它的单价、方量系数、扣率与助记符
        private void caiwuToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            pinmingjiageToolStripMenuItem.DropDownItems.Clear();
            try
            {
                foreach (DataRow dr in AccessHelper.ExecuteDataTable(SQL, "select pinmingname from pinming order by pinmingname").Rows)
                {
                    pinmingjiageToolStripMenuItem.DropDownItems.Add(dr[0].ToString(), null, pinmingjiage_Click);
                }
            }
            catch
            {
            }
        }

        private void pinmingjiage_Click(object sender, EventArgs e)
        {
            xiugaipinmingjiage(((ToolStripItem)sender).Text);
        }

        public void xiugaipinmingjiage(string pinming)
        {
            DataTable dt = Form2main.canshubiao(SQL, "select pinmingname,pinmingdanjia,danjia2,danjia3,fangxi,koulv,zhujifu from pinming where pinmingname=?", pinming);
            if (dt.Rows.Count == 0)
            {
                return;
            }
            string[] s = new string[7];
            for (int i = 0; i < 7; i++)
            {
                s[i] = dt.Rows[0][i].ToString();
            }
            Xiugaijinekoulv xgjk = new Xiugaijinekoulv(s);
            if (xgjk.ShowDialog(this, ref s) == DialogResult.OK)
            {
                canshuzhixing(SQL, "UPDATE pinming set pinmingname=?,pinmingdanjia=?,danjia2=?,danjia3=?,fangxi=?,koulv=?,zhujifu=? where pinmingname=?",
                    s[0], double.Parse(s[1]), double.Parse(s[2]), double.Parse(s[3]), double.Parse(s[4]), double.Parse(s[5]), s[6], pinming);
            }
        }

        private void ledToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LED led = new LED();
            led.ShowDialog(this);
        }

        private void zongheshezhiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Zongheshezhi zhsz = new Zongheshezhi();
            zhsz.ShowDialog(this);
        }

        private void shoufeishezhiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Duiwaishoufei dwsf = new Duiwaishoufei();
            dwsf.ShowDialog(this);
        }

        private void bangdanshezhiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Bangdan bd = new Bangdan("");
            bd.ShowDialog(this);
        }

        private void yuanchenglianwangToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Duoji dj = new Duoji();
            dj.ShowDialog(this);
        }

        private void daochutaozhangToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Daochutaozhang dczz = new Daochutaozhang();
            dczz.ShowDialog(this);
        }

        private void shujuhuifuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Banbenshengji bbsj = new Banbenshengji("特殊");
            bbsj.ShowDialog(this);
        }

        //中级版称重：毛重 / 皮重
        private void zhongjimaozhongToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AAzhongji zj = new AAzhongji(name, "mz");
            zj.ShowDialog(this);
        }

        private void zhongjipizhongToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AAzhongji zj = new AAzhongji(name, "pz");
            zj.ShowDialog(this);
        }

        //粮食版称重：毛重 / 皮重
        private void liangshimaozhongToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Liangshi ls = new Liangshi(name, "mz");
            ls.ShowDialog(this);
        }

        private void liangshipizhongToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Liangshi ls = new Liangshi(name, "pz");
            ls.ShowDialog(this);
        }

        //企业版称重：毛重 / 皮重
        private void qiyemaozhongToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Qiyeban qy = new Qiyeban(name, "mz");
            qy.ShowDialog(this);
        }

        private void qiyepizhongToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Qiyeban qy = new Qiyeban(name, "pz");
            qy.ShowDialog(this);
        }

        private void ruanjianbangzhuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Bangzhu bz = new Bangzhu();
            bz.ShowDialog(this);
        }

        private void yingpanluxiangToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Yingpanluxiang yplx = new Yingpanluxiang();
            yplx.ShowDialog(this);
        }

        private void shougongludanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Shougongludan sgld = new Shougongludan(name);
            sgld.ShowDialog(this);
        }

        private void aaliangshishougongToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AAliangshishougong lssg = new AAliangshishougong(name);
            lssg.ShowDialog(this);
        }

        private void jiluchaxunToolStripMenuItem_Click(object sender, EventArgs e)
        {
            JiluChaxun jlcx = new JiluChaxun(name, "", zimu);
            jlcx.ShowDialog(this);
        }

        private void piliangdayinToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Picidayin pcdy = new Picidayin();
            pcdy.ShowDialog(this);
        }

        // 记录查询的作废提示："作废选中的记录 管理员 可以在 主界面[删除记录] 中永久删除"。
        private void shanchujiluToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (name != "管理员")
            {
                MessageBox.Show("只有管理员可以删除记录！");
                return;
            }
            object shu = canshuchaxun(strDSNbendi, "select count(*) from chengzhong where wancheng=?", "4");
            if (DialogResult.Yes == MessageBox.Show("永久删除 " + shu + " 条已作废的记录吗？", "删除记录", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation))
            {
                canshuzhixing(strDSNbendi, "delete from chengzhong where wancheng=?", "4");
            }
        }
    }
}
