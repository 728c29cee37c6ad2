using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Form2main
    {
        public string a4lujing, anniuming, banbenhao, bangdanfile, bangdangao, bangdankuan, bangdanleixing;
        public string bangdanlujing, baocunguanbi, baodi11, baodi12, baodi21, baodi22, baodifei1, baodifei2;
        public string baoguan, bei1bixu, bei1cixu, bei1tanchu, bei1xiala, bei1xiao, bei2bixu, bei2tanchu;
        public string bei2xiala, bei3bixu, bei3nei, bei3xiala, bei3zhuji, bei4bixu, bei4jin, bei4xiala;
        public string bei4zhuji, bei5bixu, bei5xiala, bei5zhuji, bei6bixu, bei6jin, bei6xiala, bei7bixu;
        public string bei7jin, bei7xiala, beijingB, beijingG, beijingR, beijingshezhi, bianbhao, botes;
        public string botes2, chaoxianbaocun, chaoxiansuoding, chongfu, coms, coms2, comsshijian, dangqianliushui;
        public string dangriziduan, danjiajin, danjianei, danjiaxiao, danshuang, danshuangxiang, danweibixu, danweicixu;
        public string danweinamexiao, danweinei, danweitanchu, danweixiala, danweixiao, dayinmoshi, dayintishi, dianhua;
        public string dibuwenzi, diqu, duodanjia, duojilianwang, erhao, erlian, erliannei, fajianbaocun;
        public string fangliangname, fangliangxishuname, fangxinei, fangxixiao, fu1danwei, fu1IPAddress, fu1IPduankou, fu1IPduxiedizhi;
        public string fu1name, fu2danwei, fu2IPAddress, fu2IPduankou, fu2IPduxiedizhi, fu2name, fuwubeiyong1, fuwubeiyong2;
        public string fuwujieshu, fuwukaishi, fuwumima, fuwuqi, FuwuqiSql, fuwushujuliang, gaibian, gaibiancunkuan;
        public string gongsi, guanlianbei1, guanlianbei2, guanlianbei3, guanlianbei4, guanlianbei5, guanlianguige, guanliankoulv;
        public string guigebixu, guigecixu, guigeduodanjia, guigejin, guigetanchu, guigexiala, hetongguanli, IPAddress;
        public string IPAddress2, IPduankou, IPduankou2, IPduxiedizhi, IPduxiedizhi2, jiakoubai, jiakoukg, jianbang;
        public string jiankoubai, jiankoukg, jieshuriqi, jiluB, jiluG, jiluR, jinexiaoshuwei, jingshiri;
        public string jingzhongshoufei, kaiqishoufei, kehuliandanjia, kgdun, kgdunshoufei, kongzhiduankou, kou1jin, kou1nei;
        public string kou1xiao, kou2jin, kou2nei, kouhuokuanjin, kouhuokuannei, koujianei, koukuanname, kouyunfeiname;
        public string kouyunfeixiao, kuanmxiao, linshileixing, linshipaichebangdanfile, linshipaichegao, linshipaichekuan, linshixiaopiaobangdanfile, linshixiaopiaogao;
        public string linshixiaopiaokuan, linshixiaopiaoleixing, linshiyulanpaiche, linshiyulanxiaopiao, liushuiguize, liushuiyangshi, liushuiysxiao, lushu;
        public string maopibangfei, maoshijianname, maozhongB, maozhongG, maozhongR, maozhongshoufei, maozhongsibangname, morenanniu;
        public string morenbangdan, morenfangxiang, morenyunjia, moshi, paichebangdanfile, paichegao, paichekuan, paicheleixing;
        public string paichetaitou, paichezidingyibangdan, picibangdan, piliangtiaojian, pinmingcixu, pinmingjin, pinmingnei, pinmingtanchu;
        public string pinmingxiala, pinmingxiao, pishijianname, pizhongB, pizhongG, pizhongR, pizhongsibangname, qiangzhicoms;
        public string qijiakou, qijiankou, qishiriqi, qiyongbei1, qiyongbei2, qiyongbei3, qiyongbei4, qiyongbei5;
        public string qiyongbei6, qiyongbei7, qiyongcaiwujiesuan, qiyongchaoxian, qiyongchexing, qiyongdanjia, qiyongfangliang, qiyongguanlian;
        public string qiyongguige, qiyonghetong, qiyongjia, qiyongjian, qiyongjinchuhuo, qiyongjinhuo, qiyongkongzhi, qiyongkou2;
        public string qiyongkouhuokuan, qiyongkoujia, qiyongkoulv, qiyongkouyunfei, qiyonglingdan, qiyongneidao, qiyongpaiche, qiyongpaichezidingyi;
        public string qiyongshengfenzimu, qiyongshurupizhong, qiyongtiaoma, qiyongtongji, qiyongwending, qiyongxiaopiaozidingyi, qiyongxiaoshou, qiyongxp;
        public string qiyongyuancheng, qiyongyuanfa, qiyongyucundun, qiyongyucunkuan, qiyongyunfei, quedingtishiB, quedingtishiG, quedingtishiR;
        public string quhao, rengongname, renqing, renqing11, riqigeshi, sanhao, sanlian, shangchuanmoshi;
        public string shezhilujing, shifoufuwuqi, shijianyujing, shijindanjia, shimaoshipi, shipinsql, shoufeimoshi2, shujukudaoqi;
        public string siji, silian, silianjin, silianxiao, sunhaoname, suodingmaopi, taitou, taoda;
        public string tongjifangshi, tupianduanfile, tupianlujing, tupianweishi, wulian, wulianxiao, xianshicishu, xianzhitiaoshu;
        public string xiaopiaobangdanfile, xiaopiaogao, xiaopiaokuan, xiaopiaoleixing, xiaopiaozidingyibangdan, xiaoshuweis, xiaoshuweis2, xieruyichang;
        public string xitongshijian, xiugaidanjia, xiugailiudang, xiugaishiquan, xiugaiyuanyin, yanlijingshi, yasuo, yibiaoname;
        public string yibiaoname2, yilian, yuanfanei, yuanfaxiao, yunfeinei, yunfeixiao, yunxuchakan, yuzhuangdan;
        public string zengjiabei3, zengjiabei4, zengjiabei5, zengjiadanwei, zhichuankehu, zhifuedu, zhifuekehu, zhifuezhong;
        public string zhijiedanjia, zhinenghanzimings, zhinengshijiziduans, zhinengtaitou, zhinengziduannames, zhongliangweishu, zhuanzhang, zhuomianlujing;
        public string zidingliushui, zidongjiyi, zitimaoB, zitimaoG, zitimaoR, zitipiB, zitipiG, zitipiR;
        public string zongzhongshoufei;
        public string bangdangeshi = "", bangfeiname = "", bei1nei = "", bei5jin = "", fuwiqiip = "", gongshikouzhong = "";
        public string jingzhongname = "", Label_Response = "", maozhongname = "", paicheyangshi = "", pinmingbixu = "", pizhongname = "";
        public string qiyonglingkou = "", shijianqidian = "", shizhongname = "", tiaomahouzhui = "", tiaomaqianzhui = "", xpbangdan = "";
        public string yuandanname = "", zimu = "";
        public string mingchengname = "";
        public int bei1cinei, bei33, bei66, chehaozuishao, liushuixxx, liushuizongshu, pinmingzukuan, shangchuancishu;
        public int xianzhishijian, ziB, ziG, ziR, zongtiaoshu;
        public double bdkuanjin, bilishoufei, bjingR, fenduan11, fenduan13, fenduan15, fenduan17, fenduan19;
        public double fenduan21, fenduan7, fenduan9, kouleduoshao, morendanjia, qian2, qian3, qian55;
        public double qian66;
        public bool ankoubiaoji, baocunblg, baocunblg2, bRunning3, crm, duankaiflg00, feibiaozhi, jiesuandayin;
        public bool jiluChaxunflg, jinjixiugai, kongxianflg, kongzhiyunxing, leijishua, lianwangkehuduan, lianwangliushuiceguo, maobaocun;
        public bool pibaocun, Runningshangchuan, shangchuan, shouquan, wendingd1, wendingd2, wuquanbuxian, yicunflg;
        public bool youcaozuo, yuanshiyuancheng, yuncangflg, yunxujiesuan;
        public string[] lst, linshipinminzu;
        public string[] Ledneirong1 = new string[30];
        public string[] Ledneirong2 = new string[30];
        public string[] bei4zu = new string[0], bei5zu = new string[0], bei6zu = new string[0], bei7zu = new string[0];
        public List<string> maozhs = new List<string>();
        public List<string> pizhs = new List<string>();
        public AutoCompleteStringCollection danweis = new AutoCompleteStringCollection();
        public static string ftpServerIP, ftpUser, ftpPassword, ftpwwwcom;

        private const string shoufeiGongsi = "guigexiala,qiyongdanjia,guigename,qiyongchexing,qiyongguige,qiyonglingdan,renqing"
            + ",renqing11,zhijiedanjia,jinexiaoshuwei,kgdunshoufei,shijindanjia,kaiqishoufei,bei33"
            + ",bilishoufei,baodi11,baodi12,baodifei1,baodi21,baodi22,baodifei2,fenduan7,fenduan9,qian2"
            + ",fenduan11,fenduan13,qian3,fenduan15,fenduan17,qian55,fenduan19,fenduan21,qian66,chongfu"
            + ",maozhongshoufei,zongzhongshoufei,jingzhongshoufei";
        private const string shoufeiColor = "morendanjia,guanlianguige,qiyongguanlian,duodanjia,guigeduodanjia,jiluR,kehuliandanjia"
            + ",shoufeimoshi2,guigecixu,danweicixu,jiluG";
        private const string shoufeijinchuhuo = "koukuanname,qiyongkouhuokuan,bei4jin,fajianbaocun,erliannei,danjiajin,kouhuokuanjin"
            + ",guigejin,kou1jin,kou2jin,pinmingjin";
        private const string Colorlie = "maozhongR,maozhongG,maozhongB,pizhongR,pizhongG,pizhongB,beijingR,beijingG,beijingB"
            + ",zitimaoR,zitimaoG,zitimaoB,zitipiR,zitipiG,zitipiB,tupianlujing,zhuomianlujing"
            + ",bangdanlujing,tupiandaxiao,shezhilujing,jiluR,quedingR,quedingG,quedingB"
            + ",zhinengziduannames,zhinenghanzimings,zhinengshijiziduans,zhinengtaitou,ziR,ziG,ziB"
            + ",qiyongkoulv,yasuo,jiluG,qiyongpaiche,paichetaitou,paicheyangshi,paichezidingyibangdan"
            + ",paichekuan,paichegao,paicheleixing,qiyongpaichezidingyi,xiaopiaokuan,xiaopiaogao"
            + ",xiaopiaoleixing,xiaopiaozidingyibangdan,qiyongxiaopiaozidingyi,qiyongshurupizhong"
            + ",chehaozuishao,quedingtishiR,quedingtishiG,quedingtishiB,qijiankou,qijiakou,jiakoukg"
            + ",jiakoubai,jiankoubai,jiankoukg,qiyongjia,qiyongjian,qiyongbei3,qiyongbei4,qiyongbei5"
            + ",bei3bixu,bei4bixu,bei5bixu,bei3zhuji,bei4zhuji,bei5zhuji,bei3name,bei4name,bei5name,diqu"
            + ",quhao,gongsi,jingshiri,yanlijingshi,zidingliushui,liushuiguize,qiangzhicoms,comsshijian"
            + ",shijianyujing,zengjiabei3,zengjiabei4,zengjiabei5,bei3xiala,bei4xiala,bei5xiala"
            + ",pinmingcixu,danweicixu,guigecixu,bei1cixu,qiyongguanlian,guanlianguige,guanlianbei1"
            + ",guanlianbei2,guanlianbei3,guanlianbei4,guanlianbei5,yibiaoname,yibiaoname2,coms,coms2"
            + ",xiaoshuweis,xiaoshuweis2,botes,botes2,danshuang,qiyonghetong,chaoxiansuoding,xiugailiudang"
            + ",xiugaiyuanyin,kongzhiduankou,moshi,danshuangxiang,morenfangxiang,qiyongkongzhi"
            + ",xieruyichang,morendanjia,shoufeimoshi2,fuwukaishi,fuwujieshu,fuwuqi,fuwiqiip"
            + ",qiyongyuancheng,shangchuanmoshi,fuwumima,fuwubeiyong1,fuwubeiyong2,fuwushujuliang"
            + ",shifoufuwuqi,qiyongjinchuhuo,duodanjia,kehuliandanjia,anniuming,dayintishi,morenanniu"
            + ",yuzhuangdan,guigeduodanjia,suodingmaopi,dayinmoshi,jiluB";
        private const string emplie = "yundanjianame,yunfeiname,kouyunfeiname,dianhua,pinmingname,danweiname,danjianame,bei1name"
            + ",bangfeiname,dibuwenzi,sunhaoname,yuanfaname,taitou,fangliangxishuname,fangliangname,yilian"
            + ",erlian,sanlian,silian,wulian,siji,jianbang,baoguan,gongsiname,rengongname"
            + ",chehaoname,maozhongname,pizhongname,jingzhongname";

        //读设置：登录传来的值已经放好以后，读各设置表里的值
        public void duqushezhi()
        {
            Rectangle bounds = SystemInformation.VirtualScreen;
            kuan = bounds.Width;
            gao = bounds.Height;
            zongheshezhi1();
            tianguige();
            data();
        }

        //设置窗口保存以后重读设置
        public void zongheshezhi1()
        {
            duGongsi();
            duColor();
            dujinchuhuo();
            duemp();
            duftp();
            duyucun();
            dushebei();
        }

        //单位名单（预存款查询的自动完成）
        public void data()
        {
            try
            {
                DataTable dt = AccessHelper.ExecuteDataTable(SQL, "select danweiname from danwei");
                danweis.Clear();
                foreach (DataRow dr in dt.Rows)
                {
                    danweis.Add(dr["danweiname"].ToString());
                }
            }
            catch
            {
            }
        }

        //LED 显示内容：guigenamenei(内) guigenamexiao(小) 里用 ^ 隔开的各项
        public void tianguige()
        {
            try
            {
                DataTable dt = AccessHelper.ExecuteDataTable(SQL, "select guigenamenei,guigenamexiao from jinchuhuo");
                foreach (DataRow dr in dt.Rows)
                {
                    guigenamenei = dr["guigenamenei"].ToString();
                    guigenamexiao = dr["guigenamexiao"].ToString();
                }
            }
            catch
            {
            }
            Ledneirong1 = fenge(guigenamenei);
            Ledneirong2 = fenge(guigenamexiao);
        }

        private static string[] fenge(string neirong)
        {
            string[] zu = new string[30];
            if (neirong != null && neirong.Contains("^"))
            {
                string[] duan = neirong.Split('^');
                if (duan.Length > zu.Length)
                {
                    zu = new string[duan.Length];
                }
                Array.Copy(duan, zu, duan.Length);
            }
            return zu;
        }

        //启用远程服务时，把收费设置传到服务器上本公司、本地区的那一行
        public void zhixingpeizhigengxin(string leibie)
        {
            if (leibie != "shoufeishezhi")
            {
                return;
            }
            string yuancheng = yuanchenglianjie();
            if (yuancheng.Length == 0)
            {
                return;
            }
            try
            {
                tongbushezhi(yuancheng, "Gongsi", shoufeiGongsi);
                tongbushezhi(yuancheng, "Color", shoufeiColor);
                tongbushezhi(yuancheng, "jinchuhuo", shoufeijinchuhuo);
            }
            catch
            {
            }
        }

        private void tongbushezhi(string yuancheng, string biao, string lie)
        {
            DataTable dt = AccessHelper.ExecuteDataTable(SQL, "select " + lie + " from " + biao);
            if (dt.Rows.Count == 0)
            {
                return;
            }
            string[] lies = lie.Split(',');
            object[] zhi = new object[lies.Length + 2];
            string sql = "UPDATE " + biao + " set ";
            for (int i = 0; i < lies.Length; i++)
            {
                if (i > 0)
                {
                    sql = sql + ",";
                }
                sql = sql + lies[i] + "=?";
                zhi[i] = dt.Rows[0][lies[i]];
            }
            sql = sql + " where gongsi=? and diqu=?";
            zhi[lies.Length] = gongsi ?? "";
            zhi[lies.Length + 1] = diqu ?? "";
            canshuzhixing(yuancheng, sql, zhi);
        }

        private void duGongsi()
        {
            try
            {
                DataTable dt = AccessHelper.ExecuteDataTable(SQL, "select " + shoufeiGongsi + ",kgdun,xitongshijian,banbenhao,bianhao"
                    + ",chehaoname,bei2name,maozhongname,pizhongname,jingzhongname,shizhongname,kouliangname,lingkou2name"
                    + ",qiyongbei1,qiyongbei2,qiyongyucunkuan,qiyongfangliang"
                    + ",maozhongsibangname,pizhongsibangname,mingchengname,xpbangdan,bangdangeshi"
                    + ",pinmingtanchu,danweitanchu,guigetanchu,bei1tanchu,bei2tanchu,picibangdan,morenbangdan,qiyongxp"
                    + ",qiyonglingkou,gongshikouzhong,xianzhishijian,qiyongkou2 from Gongsi");
                foreach (DataRow dr in dt.Rows)
                {
                    guigexiala = dr["guigexiala"].ToString();
                    qiyongdanjia = dr["qiyongdanjia"].ToString();
                    guigename = dr["guigename"].ToString();
                    qiyongchexing = dr["qiyongchexing"].ToString();
                    qiyongguige = dr["qiyongguige"].ToString();
                    qiyonglingdan = dr["qiyonglingdan"].ToString();
                    renqing = dr["renqing"].ToString();
                    renqing11 = dr["renqing11"].ToString();
                    zhijiedanjia = dr["zhijiedanjia"].ToString();
                    jinexiaoshuwei = dr["jinexiaoshuwei"].ToString();
                    kgdunshoufei = dr["kgdunshoufei"].ToString();
                    shijindanjia = dr["shijindanjia"].ToString();
                    kaiqishoufei = dr["kaiqishoufei"].ToString();
                    baodi11 = dr["baodi11"].ToString();
                    baodi12 = dr["baodi12"].ToString();
                    baodifei1 = dr["baodifei1"].ToString();
                    baodi21 = dr["baodi21"].ToString();
                    baodi22 = dr["baodi22"].ToString();
                    baodifei2 = dr["baodifei2"].ToString();
                    chongfu = dr["chongfu"].ToString();
                    maozhongshoufei = dr["maozhongshoufei"].ToString();
                    zongzhongshoufei = dr["zongzhongshoufei"].ToString();
                    jingzhongshoufei = dr["jingzhongshoufei"].ToString();
                    kgdun = dr["kgdun"].ToString();
                    xitongshijian = dr["xitongshijian"].ToString();
                    banbenhao = dr["banbenhao"].ToString();
                    bianbhao = dr["bianhao"].ToString();
                    pinmingtanchu = dr["pinmingtanchu"].ToString();
                    danweitanchu = dr["danweitanchu"].ToString();
                    guigetanchu = dr["guigetanchu"].ToString();
                    bei1tanchu = dr["bei1tanchu"].ToString();
                    bei2tanchu = dr["bei2tanchu"].ToString();
                    qiyongbei1 = dr["qiyongbei1"].ToString();
                    qiyongbei2 = dr["qiyongbei2"].ToString();
                    qiyongyucunkuan = dr["qiyongyucunkuan"].ToString();
                    qiyongfangliang = dr["qiyongfangliang"].ToString();
                    chehaoname = dr["chehaoname"].ToString();
                    bei2name = dr["bei2name"].ToString();
                    maozhongname = dr["maozhongname"].ToString();
                    pizhongname = dr["pizhongname"].ToString();
                    jingzhongname = dr["jingzhongname"].ToString();
                    shizhongname = dr["shizhongname"].ToString();
                    kouliangname = dr["kouliangname"].ToString();
                    lingkou2name = dr["lingkou2name"].ToString();
                    maozhongsibangname = dr["maozhongsibangname"].ToString();
                    pizhongsibangname = dr["pizhongsibangname"].ToString();
                    mingchengname = dr["mingchengname"].ToString();
                    xpbangdan = dr["xpbangdan"].ToString();
                    picibangdan = dr["picibangdan"].ToString();
                    morenbangdan = dr["morenbangdan"].ToString();
                    qiyongxp = dr["qiyongxp"].ToString();
                    qiyonglingkou = dr["qiyonglingkou"].ToString();
                    qiyongkou2 = dr["qiyongkou2"].ToString();
                    gongshikouzhong = dr["gongshikouzhong"].ToString();
                    bangdangeshi = dr["bangdangeshi"].ToString();
                    bangdanfile = Application.StartupPath + "\\自定义磅单\\" + bangdangeshi;
                    bei33 = Convert.ToInt32(dr["bei33"]);
                    bilishoufei = Convert.ToDouble(dr["bilishoufei"]);
                    fenduan7 = Convert.ToDouble(dr["fenduan7"]);
                    fenduan9 = Convert.ToDouble(dr["fenduan9"]);
                    qian2 = Convert.ToDouble(dr["qian2"]);
                    fenduan11 = Convert.ToDouble(dr["fenduan11"]);
                    fenduan13 = Convert.ToDouble(dr["fenduan13"]);
                    qian3 = Convert.ToDouble(dr["qian3"]);
                    fenduan15 = Convert.ToDouble(dr["fenduan15"]);
                    fenduan17 = Convert.ToDouble(dr["fenduan17"]);
                    qian55 = Convert.ToDouble(dr["qian55"]);
                    fenduan19 = Convert.ToDouble(dr["fenduan19"]);
                    fenduan21 = Convert.ToDouble(dr["fenduan21"]);
                    qian66 = Convert.ToDouble(dr["qian66"]);
                    xianzhishijian = Convert.ToInt32(dr["xianzhishijian"]);
                }
            }
            catch
            {
            }
        }

        private void duColor()
        {
            try
            {
                DataTable dt = AccessHelper.ExecuteDataTable(SQL, "select " + Colorlie + " from Color");
                foreach (DataRow dr in dt.Rows)
                {
                    maozhongR = dr["maozhongR"].ToString();
                    maozhongG = dr["maozhongG"].ToString();
                    maozhongB = dr["maozhongB"].ToString();
                    pizhongR = dr["pizhongR"].ToString();
                    pizhongG = dr["pizhongG"].ToString();
                    pizhongB = dr["pizhongB"].ToString();
                    beijingR = dr["beijingR"].ToString();
                    beijingG = dr["beijingG"].ToString();
                    beijingB = dr["beijingB"].ToString();
                    zitimaoR = dr["zitimaoR"].ToString();
                    zitimaoG = dr["zitimaoG"].ToString();
                    zitimaoB = dr["zitimaoB"].ToString();
                    zitipiR = dr["zitipiR"].ToString();
                    zitipiG = dr["zitipiG"].ToString();
                    zitipiB = dr["zitipiB"].ToString();
                    tupianlujing = dr["tupianlujing"].ToString();
                    tupianduanfile = tupianlujing;
                    zhuomianlujing = dr["zhuomianlujing"].ToString();
                    bangdanlujing = dr["bangdanlujing"].ToString();
                    xianzhitiaoshu = dr["tupiandaxiao"].ToString();
                    shezhilujing = dr["shezhilujing"].ToString();
                    jiluR = dr["jiluR"].ToString();
                    bangdanleixing = dr["quedingR"].ToString();
                    bangdankuan = dr["quedingG"].ToString();
                    bangdangao = dr["quedingB"].ToString();
                    zhinengziduannames = dr["zhinengziduannames"].ToString();
                    zhinenghanzimings = dr["zhinenghanzimings"].ToString();
                    zhinengshijiziduans = dr["zhinengshijiziduans"].ToString();
                    zhinengtaitou = dr["zhinengtaitou"].ToString();
                    qiyongkoulv = dr["qiyongkoulv"].ToString();
                    yasuo = dr["yasuo"].ToString();
                    jiluG = dr["jiluG"].ToString();
                    qiyongpaiche = dr["qiyongpaiche"].ToString();
                    paichetaitou = dr["paichetaitou"].ToString();
                    paicheyangshi = dr["paicheyangshi"].ToString();
                    paichezidingyibangdan = dr["paichezidingyibangdan"].ToString();
                    paichebangdanfile = Application.StartupPath + "\\自定义磅单\\" + paichezidingyibangdan;
                    paichekuan = dr["paichekuan"].ToString();
                    paichegao = dr["paichegao"].ToString();
                    paicheleixing = dr["paicheleixing"].ToString();
                    qiyongpaichezidingyi = dr["qiyongpaichezidingyi"].ToString();
                    xiaopiaokuan = dr["xiaopiaokuan"].ToString();
                    xiaopiaogao = dr["xiaopiaogao"].ToString();
                    xiaopiaoleixing = dr["xiaopiaoleixing"].ToString();
                    xiaopiaozidingyibangdan = dr["xiaopiaozidingyibangdan"].ToString();
                    qiyongxiaopiaozidingyi = dr["qiyongxiaopiaozidingyi"].ToString();
                    qiyongshurupizhong = dr["qiyongshurupizhong"].ToString();
                    quedingtishiR = dr["quedingtishiR"].ToString();
                    quedingtishiG = dr["quedingtishiG"].ToString();
                    quedingtishiB = dr["quedingtishiB"].ToString();
                    qijiankou = dr["qijiankou"].ToString();
                    qijiakou = dr["qijiakou"].ToString();
                    jiakoukg = dr["jiakoukg"].ToString();
                    jiakoubai = dr["jiakoubai"].ToString();
                    jiankoubai = dr["jiankoubai"].ToString();
                    jiankoukg = dr["jiankoukg"].ToString();
                    qiyongjia = dr["qiyongjia"].ToString();
                    qiyongjian = dr["qiyongjian"].ToString();
                    qiyongbei3 = dr["qiyongbei3"].ToString();
                    qiyongbei4 = dr["qiyongbei4"].ToString();
                    qiyongbei5 = dr["qiyongbei5"].ToString();
                    bei3bixu = dr["bei3bixu"].ToString();
                    bei4bixu = dr["bei4bixu"].ToString();
                    bei5bixu = dr["bei5bixu"].ToString();
                    bei3zhuji = dr["bei3zhuji"].ToString();
                    bei4zhuji = dr["bei4zhuji"].ToString();
                    bei5zhuji = dr["bei5zhuji"].ToString();
                    bei3name = dr["bei3name"].ToString();
                    bei4name = dr["bei4name"].ToString();
                    bei5name = dr["bei5name"].ToString();
                    diqu = dr["diqu"].ToString();
                    quhao = dr["quhao"].ToString();
                    gongsi = dr["gongsi"].ToString();
                    jingshiri = dr["jingshiri"].ToString();
                    yanlijingshi = dr["yanlijingshi"].ToString();
                    zidingliushui = dr["zidingliushui"].ToString();
                    liushuiguize = dr["liushuiguize"].ToString();
                    qiangzhicoms = dr["qiangzhicoms"].ToString();
                    comsshijian = dr["comsshijian"].ToString();
                    shijianyujing = dr["shijianyujing"].ToString();
                    zengjiabei3 = dr["zengjiabei3"].ToString();
                    zengjiabei4 = dr["zengjiabei4"].ToString();
                    zengjiabei5 = dr["zengjiabei5"].ToString();
                    bei3xiala = dr["bei3xiala"].ToString();
                    bei4xiala = dr["bei4xiala"].ToString();
                    bei5xiala = dr["bei5xiala"].ToString();
                    pinmingcixu = dr["pinmingcixu"].ToString();
                    danweicixu = dr["danweicixu"].ToString();
                    guigecixu = dr["guigecixu"].ToString();
                    bei1cixu = dr["bei1cixu"].ToString();
                    qiyongguanlian = dr["qiyongguanlian"].ToString();
                    guanlianguige = dr["guanlianguige"].ToString();
                    guanlianbei1 = dr["guanlianbei1"].ToString();
                    guanlianbei2 = dr["guanlianbei2"].ToString();
                    guanlianbei3 = dr["guanlianbei3"].ToString();
                    guanlianbei4 = dr["guanlianbei4"].ToString();
                    guanlianbei5 = dr["guanlianbei5"].ToString();
                    yibiaoname = dr["yibiaoname"].ToString();
                    yibiaoname2 = dr["yibiaoname2"].ToString();
                    coms = dr["coms"].ToString();
                    coms2 = dr["coms2"].ToString();
                    xiaoshuweis = dr["xiaoshuweis"].ToString();
                    xiaoshuweis2 = dr["xiaoshuweis2"].ToString();
                    botes = dr["botes"].ToString();
                    botes2 = dr["botes2"].ToString();
                    danshuang = dr["danshuang"].ToString();
                    qiyonghetong = dr["qiyonghetong"].ToString();
                    chaoxiansuoding = dr["chaoxiansuoding"].ToString();
                    xiugailiudang = dr["xiugailiudang"].ToString();
                    xiugaiyuanyin = dr["xiugaiyuanyin"].ToString();
                    kongzhiduankou = dr["kongzhiduankou"].ToString();
                    moshi = dr["moshi"].ToString();
                    danshuangxiang = dr["danshuangxiang"].ToString();
                    morenfangxiang = dr["morenfangxiang"].ToString();
                    qiyongkongzhi = dr["qiyongkongzhi"].ToString();
                    xieruyichang = dr["xieruyichang"].ToString();
                    shoufeimoshi2 = dr["shoufeimoshi2"].ToString();
                    fuwukaishi = dr["fuwukaishi"].ToString();
                    fuwujieshu = dr["fuwujieshu"].ToString();
                    fuwuqi = dr["fuwuqi"].ToString();
                    fuwiqiip = dr["fuwiqiip"].ToString();
                    qiyongyuancheng = dr["qiyongyuancheng"].ToString();
                    shangchuanmoshi = dr["shangchuanmoshi"].ToString();
                    fuwumima = dr["fuwumima"].ToString();
                    fuwubeiyong1 = dr["fuwubeiyong1"].ToString();
                    fuwubeiyong2 = dr["fuwubeiyong2"].ToString();
                    fuwushujuliang = dr["fuwushujuliang"].ToString();
                    shifoufuwuqi = dr["shifoufuwuqi"].ToString();
                    qiyongjinchuhuo = dr["qiyongjinchuhuo"].ToString();
                    duodanjia = dr["duodanjia"].ToString();
                    kehuliandanjia = dr["kehuliandanjia"].ToString();
                    anniuming = dr["anniuming"].ToString();
                    dayintishi = dr["dayintishi"].ToString();
                    morenanniu = dr["morenanniu"].ToString();
                    yuzhuangdan = dr["yuzhuangdan"].ToString();
                    guigeduodanjia = dr["guigeduodanjia"].ToString();
                    suodingmaopi = dr["suodingmaopi"].ToString();
                    dayinmoshi = dr["dayinmoshi"].ToString();
                    jiluB = dr["jiluB"].ToString();
                    crm = dr["jiluR"].ToString() == "10";
                    FuwuqiSql = "server=" + fuwiqiip.Trim() + ";uid=" + bangdanlujing.Trim() + ";pwd=" + fuwumima.Trim() + ";database=" + fuwuqi.Trim();
                    ziR = Convert.ToInt32(dr["ziR"]);
                    ziG = Convert.ToInt32(dr["ziG"]);
                    ziB = Convert.ToInt32(dr["ziB"]);
                    chehaozuishao = Convert.ToInt32(dr["chehaozuishao"]);
                    morendanjia = Convert.ToDouble(dr["morendanjia"]);
                }
            }
            catch
            {
            }
        }

        private void dujinchuhuo()
        {
            try
            {
                DataTable dt = AccessHelper.ExecuteDataTable(SQL, "select " + shoufeijinchuhuo + ",liushuiysxiao,koujianei,bjingR,bdkuanjin,qiyongneidao,qiyongxiaoshou,silianjin,silianxiao,bdgeshijin,bei6name,bei7name,qiyongbei6,qiyongbei7,qiyongyunfei,bei5jin,wulianxiao,qiyongchaoxian,chaoxianbaocun from jinchuhuo");
                foreach (DataRow dr in dt.Rows)
                {
                    koukuanname = dr["koukuanname"].ToString();
                    qiyongkouhuokuan = dr["qiyongkouhuokuan"].ToString();
                    bei4jin = dr["bei4jin"].ToString();
                    fajianbaocun = dr["fajianbaocun"].ToString();
                    erliannei = dr["erliannei"].ToString();
                    danjiajin = dr["danjiajin"].ToString();
                    kouhuokuanjin = dr["kouhuokuanjin"].ToString();
                    guigejin = dr["guigejin"].ToString();
                    kou1jin = dr["kou1jin"].ToString();
                    kou2jin = dr["kou2jin"].ToString();
                    pinmingjin = dr["pinmingjin"].ToString();
                    liushuiysxiao = dr["liushuiysxiao"].ToString();
                    koujianei = dr["koujianei"].ToString();
                    qiyongneidao = dr["qiyongneidao"].ToString();
                    qiyongxiaoshou = dr["qiyongxiaoshou"].ToString();
                    silianjin = dr["silianjin"].ToString();
                    silianxiao = dr["silianxiao"].ToString();
                    bdgeshijin = dr["bdgeshijin"].ToString();
                    bei6name = dr["bei6name"].ToString();
                    bei7name = dr["bei7name"].ToString();
                    qiyongbei6 = dr["qiyongbei6"].ToString();
                    qiyongbei7 = dr["qiyongbei7"].ToString();
                    qiyongyunfei = dr["qiyongyunfei"].ToString();
                    bei5jin = dr["bei5jin"].ToString();
                    wulianxiao = dr["wulianxiao"].ToString();
                    qiyongchaoxian = dr["qiyongchaoxian"].ToString();
                    chaoxianbaocun = dr["chaoxianbaocun"].ToString();
                    bjingR = Convert.ToDouble(dr["bjingR"]);
                    bdkuanjin = Convert.ToDouble(dr["bdkuanjin"]);
                }
            }
            catch
            {
            }
        }

        private void duemp()
        {
            try
            {
                DataTable dt = AccessHelper.ExecuteDataTable(strDSNbendi, "select " + emplie + " from emp");
                foreach (DataRow dr in dt.Rows)
                {
                    yundanjianame = dr["yundanjianame"].ToString();
                    yunfeiname = dr["yunfeiname"].ToString();
                    kouyunfeiname = dr["kouyunfeiname"].ToString();
                    dianhua = dr["dianhua"].ToString();
                    pinmingname = dr["pinmingname"].ToString();
                    chehaoname = dr["chehaoname"].ToString();
                    maozhongname = dr["maozhongname"].ToString();
                    pizhongname = dr["pizhongname"].ToString();
                    jingzhongname = dr["jingzhongname"].ToString();
                    danweiname = dr["danweiname"].ToString();
                    danjianame = dr["danjianame"].ToString();
                    bei1name = dr["bei1name"].ToString();
                    bangfeiname = dr["bangfeiname"].ToString();
                    dibuwenzi = dr["dibuwenzi"].ToString();
                    sunhaoname = dr["sunhaoname"].ToString();
                    yuanfaname = dr["yuanfaname"].ToString();
                    taitou = dr["taitou"].ToString();
                    fangliangxishuname = dr["fangliangxishuname"].ToString();
                    fangliangname = dr["fangliangname"].ToString();
                    yilian = dr["yilian"].ToString();
                    erlian = dr["erlian"].ToString();
                    sanlian = dr["sanlian"].ToString();
                    silian = dr["silian"].ToString();
                    wulian = dr["wulian"].ToString();
                    siji = dr["siji"].ToString();
                    jianbang = dr["jianbang"].ToString();
                    baoguan = dr["baoguan"].ToString();
                    gongsiname = dr["gongsiname"].ToString();
                    rengongname = dr["rengongname"].ToString();
                }
            }
            catch
            {
            }
        }

        private void duftp()
        {
            try
            {
                DataTable dt = AccessHelper.ExecuteDataTable(SQL, "select ftpServerIP,ftpUser,ftpPassword,ftpwwwcom from gongsiliebiao");
                foreach (DataRow dr in dt.Rows)
                {
                    ftpServerIP = dr["ftpServerIP"].ToString();
                    ftpUser = dr["ftpUser"].ToString();
                    ftpPassword = dr["ftpPassword"].ToString();
                    ftpwwwcom = dr["ftpwwwcom"].ToString();
                }
            }
            catch
            {
            }
        }

        //预存款(钱、吨)、转账的开关与料单标志；品名定价窗口用的扣率、方量、助记符开关
        private void duyucun()
        {
            try
            {
                foreach (DataRow dr in AccessHelper.ExecuteDataTable(SQL, "select qiyongyucunkuan,qiyongyucundun,zhuanzhang,guanliankoulv,qiyongfangliang,pinmingtanchu from Gongsi").Rows)
                {
                    qiyongyucunkuan = dr["qiyongyucunkuan"].ToString();
                    qiyongyucundun = dr["qiyongyucundun"].ToString();
                    zhuanzhang = dr["zhuanzhang"].ToString();
                    guanliankoulv = dr["guanliankoulv"].ToString();
                    qiyongfangliang = dr["qiyongfangliang"].ToString();
                    pinmingtanchu = dr["pinmingtanchu"].ToString();
                }
                foreach (DataRow dr in AccessHelper.ExecuteDataTable(SQL, "select bei6jin from jinchuhuo").Rows)
                {
                    bei6jin = dr["bei6jin"].ToString();
                }
            }
            catch
            {
            }
        }

        //设备：读卡器 (rfidDAL) 网口读卡器 1、2 和副读卡器 1、2 的 IP、端口、读写器地址(16进制)；上传图片 ("1": 过磅图片传到 FTP)；硬盘录像路数
        public string shangchuantupian;

        private void dushebei()
        {
            try
            {
                DataTable dt = AccessHelper.ExecuteDataTable(SQL, "select IPAddress,IPduankou,IPduxiedizhi,IPAddress2,IPduankou2,IPduxiedizhi2,fu1IPAddress,fu1IPduankou,fu1IPduxiedizhi,fu2IPAddress,fu2IPduankou,fu2IPduxiedizhi,shangchuantupian from jinchuhuo");
                foreach (DataRow dr in dt.Rows)
                {
                    shangchuantupian = dr["shangchuantupian"].ToString();
                    IPAddress = dr["IPAddress"].ToString();
                    IPduankou = dr["IPduankou"].ToString();
                    IPduxiedizhi = dr["IPduxiedizhi"].ToString();
                    IPAddress2 = dr["IPAddress2"].ToString();
                    IPduankou2 = dr["IPduankou2"].ToString();
                    IPduxiedizhi2 = dr["IPduxiedizhi2"].ToString();
                    fu1IPAddress = dr["fu1IPAddress"].ToString();
                    fu1IPduankou = dr["fu1IPduankou"].ToString();
                    fu1IPduxiedizhi = dr["fu1IPduxiedizhi"].ToString();
                    fu2IPAddress = dr["fu2IPAddress"].ToString();
                    fu2IPduankou = dr["fu2IPduankou"].ToString();
                    fu2IPduxiedizhi = dr["fu2IPduxiedizhi"].ToString();
                }
                //硬盘录像抓拍的路数 (硬盘录像窗口保存)
                lushu = Convert.ToString(AccessHelper.ExecuteScalar(SQL, "select lushu from Gongsi"));
            }
            catch
            {
            }
        }
    }
}
