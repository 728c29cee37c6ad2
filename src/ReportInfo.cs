namespace JALBELIO
{
    /// <summary>
    /// Plain data holder for one printed ticket. Every field is a public string, so weights,
    /// prices, amounts and times arrive already formatted as text, and no arithmetic is done here.
    /// No field has a default, so any value not filled in stays null, and whoever fills the object
    /// must make values like net weight agree with gross and tare.
    /// </summary>
    public class ReportInfo
    {
        //流量
        public string liuliang;        
        public string liusunhao;
        //原发
        public string yuanfa;
        //损耗
        public string sunhao;
        //累计车次
        public string leijicheci;
        //累计方
        public string leijifang;
        //累计重
        public string leijizhong;
        //累计金额
        public string leijijine;
        /// <summary>
        /// These two fields and the other uncommented ones are passed through as given. Nothing in
        /// this class sets, checks or derives them.
        /// </summary>
        public string noduan;
        public string nochang;
        //计量设备名称
        public string fangliangname;
        //计量设备系数名称
        public string fangliangxishuname;
        //公司名称
        public string gongsiname;
        //流水号
        public string liushuihao;
        //车号
        public string chehao;
        //品名
        public string pinming;
        //单位
        public string danwei;
        //毛重
        public string maozhong;
        //皮重
        public string pizhong;
        //净重
        public string jingzhong;
        //毛重司磅
        public string mzsb;
        //皮重司磅
        public string pzsb;
        //毛重时间
        public string mzsj;
        //皮重时间
        public string pzsj;
        //大写
        public string daxie;
        //折方系数
        public string zhefangxishu;
        //方量
        public string fangliang;
        //金额
        public string jine;
        //抬头
        public string taitou;
        //扣2名称
        public string kou2name;
        //零扣2
        public string lingkou2;
        //日期
        public string riqi;
        //入场时间
        public string ruchangshijian;
        //出场时间
        public string chuchangshijian;
        public string shizhong;
        //实际扣量
        public string shijikouliang;
        //重量
        public string zhongliang;
        //输入扣量
        public string shurukouliang;
        //零扣品名
        public string lingkoupinming;
        //打印次数
        public string dayincishu;
        //单价
        public string danjia;
        //备1
        public string bei1;
        //备2
        public string bei2;
        //应收金额
        public string yingshoujine;
        //规格名称
        public string guigename;
        //备2名称
        public string bei2name;
        //规格
        public string guige;
        //kg/吨
        public string kgdun;
        //底部文字
        public string dibuwenzi;
        //金额大写
        public string jinedaxie;
        //完成
        public string wancheng;
        //原发名称
        public string yuanfaname;
        //扣款名称
        public string koukuanname;
        //损耗名称
        public string sunhaoname;
        //车号名称
        public string chehaoname;
        //品名名称
        public string pinmingname;
        //单位名称
        public string danweiname;
        //单价名称
        public string danjianame;
        //备1名称
        public string bei1name;
        //毛重司磅名称
        public string maozhongsibangname;
        //皮重司磅名称
        public string pizhongsibangname;
        //毛重名称
        public string maozhongname;
        //皮重名称
        public string pizhongname;
        //净重名称
        public string jingzhongname;
        public string shizhongname;
        //磅费名称
        public string bangfeiname;
        //名称名称
        public string mingchengname;
        //扣量名称
        public string kouliangname;
        //人工名称
        public string rengongname;
        //附1名称
        public string fu1name;
        //附1单位
        public string fu1danwei;
        //附2单位
        public string fu2danwei;
        //附2名称
        public string fu2name;
        public string fajianname;
        public string fajiandanwei;
        /// <summary>
        /// The six fujian slots are separate numbered fields rather than a collection. Adding a
        /// slot means adding a field and mapping it wherever the ticket is filled and printed.
        /// </summary>
        public string fujian1;
        public string fujian2;
        public string fujian3;
        public string fujian4;
        public string fujian5;
        public string fujian6;
        /// <summary>
        /// The four fajian slots follow the same numbered pattern as the fujian slots, with no link
        /// between the two sets.
        /// </summary>
        public string fajian1;
        public string fajian2;
        public string fajian3;
        public string fajian4;
        public string baoguanyijian;
        //合同月
        public string hetongyue;
        //备用金额
        public string beiyongjine;
        public string tebieshu1;
        public string tebieshu2;
        /// <summary>
        /// This field is separate from dayincishu. Nothing here keeps the two in step, so each must
        /// be set on its own.
        /// </summary>
        public string dayincici;
        //方量单位
        public string fangliangdanwei;
        public string fuhe;
        //仓管
        public string cangguan;
        public string shijiliushui;
        //进销流水
        public string jinxiaoliushui;
        public string yilan;
        //类型
        public string leixing;
        //结算
        public string jiesuan;
        //结算日期
        public string jiesuanriqi;
        //结算备注
        public string jiesuanbeizhu;
        //水分扣重
        public string shuifenkouzhong;
        //二联
        public string erlian;
        //三联
        public string sanlian;
        //四联
        public string silian;
        //五联
        public string wulian;
        //自定流水
        public string zidingliushui;
        //备3名称
        public string bei3name;
        //扣运费
        public string kouyunfei;
        //运费金额
        public string yunfeijine;
        //应结运费
        public string yingjieyunfei;
        //运费单价
        public string yunfeidanjia;
        //运费大写
        public string yunfeidaxie;
        //备4名称
        public string bei4name;
        //备5名称
        public string bei5name;
        //异常信息
        public string yichangxinxi;
        //备3
        public string bei3;
        //备4
        public string bei4;
        //备5
        public string bei5;
        //备6
        public string bei6;
        //备7
        public string bei7;
        //扣货款
        public string kouhuokuan;
        //公司
        public string gongsi;
        //取号
        public string quhao;
        //皮重异常
        public string pizhongyichang;
        //地区
        public string diqu;
        //预存流水
        public string yucunliushui;
        //过桥费
        public string guoqiaofei;
        //加油费
        public string jiayoufei;
        //条码
        public string tiaoma;
        //其他费
        public string qitafei;
        //修车费
        public string xiuchefei;

    }
}
