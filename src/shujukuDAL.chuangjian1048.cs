/*
 * Ensures that a fixed set of tables exists on the database named by the connection string, using
 * one CREATE TABLE statement per table, and then widens or extends some existing tables with ALTER
 * statements. Each step runs in its own try block with an empty catch, so a failed statement, such
 * as one for a table that already exists, is skipped silently and the next step still runs.
 * Connection strings that contain the Jet 4.0 provider text get adjusted date defaults and skip
 * the image-column steps. If creating emphuayan fails, its label columns are refreshed from values
 * on Form1denglu.main instead. After all table steps have run, daoru1048 is called with the same
 * two arguments.
 */
using System;
using System.Data.OleDb;

namespace JALBELIO
{
    public partial class shujukuDAL
    {
        /// <summary>
        /// 判断以下表是否存在，不存在则创建
        /// </summary>
        public void chuangjian1048(string connectstring, string laiyuan)
        { 
            #region 创建表

            #region 批量打印表(ACCESS数据库是piliangdayin)
            // Every block below follows the same pattern: build the DDL text, run it, and swallow
            // any exception. Because of this, calling the method again on a database that already
            // has these tables does not throw.
            try
            {
                // The trailing numbers count column positions. ID is 1, pinming is 4, qizhishijian
                // is 14 and shijian is 16, for 17 columns in all. The shijian default is a fixed
                // literal for every provider; later blocks swap getdate() for a literal only on
                // Jet.
                string piliangdayinjiegouAccess = "CREATE TABLE [piliangdayin] (\r\n" +
                    "[ID] int identity(1,1) primary key NOT NULL,\r\n" +                              //1
                    "[liushuihao] nvarchar (20),\r\n" +
                    "[chehao] nvarchar (16), \r\n" +
                    "[pinming] nvarchar (20),\r\n" +                                                  //4
                    "[danwei] nvarchar (20),\r\n" +
                    "[guige] nvarchar (20),\r\n" +
                    "[bei1] nvarchar (20),\r\n" + 
                    "[maozhong] float default 0,\r\n" + 
                    "[pizhong] float default 0,\r\n" + 
                    "[kouzhong] float default 0,\r\n" + 
                    "[shizhong] float default 0,\r\n" + 
                    "[jine] float default 0,\r\n" + 
                    "[zongtiaoshu] int default 0,\r\n" +    
                    "[qizhishijian] nvarchar (60),\r\n" +                                             //14
                    "[caozuoren] nvarchar (10),\r\n"  +  
                  "[shijian] datetime default '11-11-11',\r\n" +                                // 16   
                "[dayincishu] int default 0\r\n" + 
                ")";
                // Runs against connectstring, the database this call is preparing, like most steps
                // in this method.
                AccessHelper.ExecuteNonQuery(connectstring, piliangdayinjiegouAccess);
            }
            catch { }
            #endregion

            #region 业务数据表
            #region 预装表(ACCESS数据库是yuzhuang)
            try
            {
                // yuzhuang has 27 columns. Numbers default to 0, the code columns kahaoepc and
                // kahao default to '_', and gongsi, diqu and shangchuan default to the literal
                // text shown, so rows inserted without those values still get text rather than
                // null.
                string yuzhuangjiegouAccess = "CREATE TABLE [yuzhuang] (\r\n" +
                    "[ID] int identity(1,1) primary key NOT NULL,\r\n" +                              //1
                    "[liushuihao] nvarchar (18) NULL,\r\n" +
                    "[chehao] nvarchar (20) NULL,\r\n" +
                    "[pinming] nvarchar (30) NULL,\r\n" +                                                  //4
                    "[danwei] nvarchar (30) NULL,\r\n" +
                    "[guige] nvarchar (30) NULL,\r\n" +
                    "[bei1] nvarchar (30) NULL,\r\n" +																	  //7
                    "[bei2] nvarchar (30) NULL,\r\n" +
                    "[bei3] nvarchar (30) NULL,\r\n" +																	  //9
                    "[pizhong] float default 0,\r\n" +                                                //10
                    "[riqi] datetime,\r\n" +																			  //11
                    "[maozhong] float default 0,\r\n" +
					"[danjia] float default 0,\r\n" +
                    "[name] nvarchar (6),\r\n" +  																	  //14
                    "[beiyong2] nvarchar (10) default '0',\r\n" + 
                    "[beiyong3] float default 0,\r\n" + 
                    "[xpdayincishu] float default 0,\r\n" + 
                    "[kahaoepc] nvarchar (32) default '_',\r\n" +
                    "[bei4] nvarchar (30) NULL,\r\n" +                                                  //19
                    "[bei5] nvarchar (30) NULL,\r\n" + 
                    "[bei6] nvarchar (30) NULL,\r\n" + 
                    "[bei7] nvarchar (30) NULL,\r\n" +
                    "[gongsi] nvarchar (15) default '未设置',\r\n" +
                    "[diqu] nvarchar (10) default '未设置',\r\n" +
                    "[shangchuan] nvarchar (6) default '未上传',\r\n" +
                    "[tiaoma] nvarchar(30) default '0',\r\n" +
                    "[kahao] nvarchar(50) default '_'\r\n" +
                ")";
                // Any failure, including the table already existing, lands in the empty catch
                // below, and the method moves on to ribaobiao.
                AccessHelper.ExecuteNonQuery(connectstring, yuzhuangjiegouAccess);
            }
            catch { }
            #endregion

            #region 日报表(ACCESS数据库是ribaobiao)
            try
            {
                // riqi is stored as nvarchar(50) here, not datetime, so dates in this table are
                // compared and sorted as text.
                string ribaobiaojiegouAccess = "CREATE TABLE [ribaobiao] (\r\n" +
                    "[ID] int identity(1,1) primary key NOT NULL,\r\n" +                              //1
                    "[riqi] nvarchar (50),\r\n" +
                    "[pinming] nvarchar (50), \r\n" +
                    "[danwei] nvarchar (30) default '0' , \r\n" +
                    "[cheshu] float default 0, \r\n" +
                    "[dangrikaipiao] float default 0,\r\n" +
                    "[yuekaipiao] float default 0,\r\n" +
                    "[shangrijieyu] float default 0,\r\n" +
                    "[benrijieyu] float default 0,\r\n" +
                    "[benrizhuanru] float default 0,\r\n" +
                    "[beiyong] nvarchar (10) default '0',\r\n" +
                    "[beiyong2] nvarchar (10) default '0',\r\n" +
                    "[beiyong3] nvarchar (10) default '0',\r\n" +
                    "[yunfeijine] float default 0,\r\n" +
                    "[fangliang] float default 0,\r\n" +
                    "[dangrifeiyong] float default 0,\r\n" +
                    "[yuefeiyong] float default 0,\r\n" +
                    "[benriyukuan] float default 0,\r\n" +
                    "[shangriyukuan] float default 0,\r\n" +
                    "[benricunkuan] float default 0\r\n" +	
                " )";
                // Catching System.Exception behaves the same as the bare catch used in the earlier
                // blocks: any error is dropped.
                AccessHelper.ExecuteNonQuery(connectstring, ribaobiaojiegouAccess);
            }
            catch (System.Exception) { }
            #endregion

            #region 日报表1(ACCESS数据库是ribaobiao1)
            try
            {
                // ribaobiao1 has the same column list, sizes and defaults as ribaobiao; only the
                // table name differs.
                string ribaobiao1jiegouAccess = "CREATE TABLE [ribaobiao1] (\r\n" +
                    "[ID] int identity(1,1) primary key NOT NULL,\r\n" +                              //1
                    "[riqi] nvarchar (50),\r\n" +
                    "[pinming] nvarchar (50), \r\n" +
                    "[danwei] nvarchar (30) default '0' , \r\n" +
                    "[cheshu] float default 0, \r\n" +
                    "[dangrikaipiao] float default 0,\r\n" +
                    "[yuekaipiao] float default 0,\r\n" +
                    "[shangrijieyu] float default 0,\r\n" +
                    "[benrijieyu] float default 0,\r\n" +
                    "[benrizhuanru] float default 0,\r\n" +
                    "[beiyong] nvarchar (10) default '0',\r\n" +
                    "[beiyong2] nvarchar (10) default '0',\r\n" +
                    "[beiyong3] nvarchar (10) default '0',\r\n" +
                    "[yunfeijine] float default 0,\r\n" +
                    "[fangliang] float default 0,\r\n" +
                    "[dangrifeiyong] float default 0,\r\n" +
                    "[yuefeiyong] float default 0,\r\n" +
                    "[benriyukuan] float default 0,\r\n" +
                    "[shangriyukuan] float default 0,\r\n" +
                    "[benricunkuan] float default 0\r\n" +
                " )";
                AccessHelper.ExecuteNonQuery(connectstring, ribaobiao1jiegouAccess);
            }
            catch (System.Exception) { }
            #endregion

            #region 化验表
            // huayan is written with the non-Jet default getdate() and is rewritten below for Jet
            // connection strings.
            try
            {
                // In this table the amount columns (kou1, kou2, danjia, jine, yunfei and the
                // fujian columns) are float with default 0, while the text columns mostly default
                // to '_'.
                string zhenshijieguohuayan = @"CREATE TABLE [huayan] ([ID] int identity(1,1) primary key NOT NULL,[liushuihao] nvarchar(20) default '_',[kahaoepc] nvarchar(32) default '_',[chehao] nvarchar(16) NULL,[pinming] nvarchar(25) default '_',[danwei] nvarchar(25) default '_',[guige] nvarchar(30) default '_',[bei1] nvarchar(30) default '_',[bei2] nvarchar(30) default '_',[bei3] nvarchar(30) default '_',[bei4] nvarchar(30) default '_',[bei5] nvarchar(30) default '_',[bei6] nvarchar(30) default '_',[bei7] nvarchar(30) default '_',[caozuoyuan] nvarchar(6) default '_',[beiyong1] nvarchar(10) default '_',[beiyong2] nvarchar(15) default '_',[kou1] float default 0,[kou2] float default 0,[danjia] float default 0,[jine] float default 0,[yuanfa] float default 0,[yunfeidanjia] float default 0,[yunfei] float default 0,[riqi] datetime default getdate(),[dayincishu] int default 0,[biaoji] nvarchar (5) NULL,[bianhao] nvarchar(10) default '1',[gongsi] nvarchar(15) default '未设置',[diqu] nvarchar(10) default '未设置',[bangdanliushui] nvarchar(20) default '_',[fujian1] float default 0,[fujian2] float default 0,[fujian3] float default 0,[fujian4] float default 0,[fujian5] float default 0,[fujian6] float default 0,[tiaoma] nvarchar(30) default '0',[kahao] nvarchar(50) default '_')";
                // The test is an ordinal, case-sensitive substring match, so only connection
                // strings containing exactly this provider text get the Jet variant. Every other
                // connection string keeps getdate().
                if (connectstring.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))//如果是ACCESS数据库，则把日期类型数据的默认值'getdate()'换成'11-11-11'
                {
                    // Replace matches only the exact text including the trailing comma. If the
                    // riqi definition above is edited, for example by spacing or by moving it to
                    // the last position, this swap would silently stop matching.
                    zhenshijieguohuayan = zhenshijieguohuayan.Replace("[riqi] datetime default getdate(),", "[riqi] datetime default '11-11-11 11:11:11',");
                }
                // By this point the statement text matches the provider: getdate() for non-Jet
                // connections, a literal default for Jet.
                AccessHelper.ExecuteNonQuery(connectstring, zhenshijieguohuayan);
            }
            catch (System.Exception) { }
            #endregion

            #region 预存款临时表(ACCESS数据库是yucunkuanlinshi)
            try
            {
                // The identity primary key of this table is the column 编号 rather than ID, so code
                // that reads it by name must use that column.
                string yucunkuanlinshijiegou = "CREATE TABLE [yucunkuanlinshi] ([编号] int identity(1,1) primary key NOT NULL,[danwei] nvarchar(30),[yukuan] float default 0,[yudun] float default 0,[bencicunkuan] float default 0,[bencicundun] float default 0,[shangciyue] float default 0,[shangciyudun] float default 0,[tixing] float default 0,[tixingdun] float default 0,[cunkuanriqi] datetime,[caozuoyuan] nvarchar(4),[beizhu] nvarchar(100),[biaozhi] nvarchar(5),[yucunliushui] nvarchar(7),[shifougengxin] nvarchar(2),[shangchuan] nvarchar(6) default '未上传',[bendiyuancheng] nvarchar(25),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(15),[bianhao] nvarchar(2),[leibie] nvarchar(4),[diqu] nvarchar(10),[pinming] nvarchar(50))";
                // This is the same provider test as for huayan, and here it guards the
                // gengxinshijian default.
                if (connectstring.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))//如果是ACCESS数据库，则把日期类型数据的默认值'getdate()'换成'11-11-11'
                {
                    // As with huayan, the search text must match the definition exactly, including
                    // the comma that follows it in the CREATE string.
                    yucunkuanlinshijiegou = yucunkuanlinshijiegou.Replace("[gengxinshijian] datetime default getdate(),", "[gengxinshijian] datetime default '11-11-11 11:11:11',");
                }
                // The other datetime column, cunkuanriqi, has no default, so it is null unless an
                // insert supplies it.
                AccessHelper.ExecuteNonQuery(connectstring, yucunkuanlinshijiegou);
            }
            catch (System.Exception) { }
            #endregion

            #region 进厂销厂华研表
            try
            {
                // Unlike huayan, every column here is nvarchar, including amounts such as jine,
                // danjia, kou1 and dayincishu, so numbers in emphuayan are stored as text. The
                // columns ending in name hold label text that the catch block below overwrites.
                string shijincunchanghuayantablejiegou = @"CREATE TABLE [emphuayan] (
                [ID] int identity(1,1) primary key NOT NULL, 
                [liushuihao] nvarchar (20) default '_',
                [kahaoepc] nvarchar (50) default '_',
                [chehao] nvarchar (16) NULL,
                [pinming] nvarchar (30) default '_',
                [danwei] nvarchar (30) default '_',
                [guige] nvarchar (30) default '_',
                [bei1] nvarchar (30) default '_',
                [bei2] nvarchar (30) default '_',
                [bei3] nvarchar (30) default '_',
                [bei4] nvarchar (30) default '_',
                [bei5] nvarchar (30) default '_',
                [bei6] nvarchar (30) default '_',
                [bei7] nvarchar (30) default '_',
                [kou1] nvarchar (30) default '_',
                [kou2] nvarchar (30) default '_',
                [danjia] nvarchar (30) default '_',
                [jine] nvarchar (50) default '_',
                [yuanfa] nvarchar (50) default '_',
                [yunfeidanjia] nvarchar (50) default '_',
                [yunfei] nvarchar (50) default '_',
                [caozuoyuan] nvarchar (15) default '_',
                [riqi] nvarchar (50) default '_',
                [dayincishu] nvarchar (10) default '0',
                [gongsiname] nvarchar (50) default '_',
                [dianhua] nvarchar (50) default '_',
                [beiyong1] nvarchar (50) default '_',
                [beiyong2] nvarchar (50) default '_',
                [biaoji] nvarchar (20) NULL,
                [gongsi] nvarchar (50) default '未设置',
                [diqu] nvarchar (50) default '未设置',
                [kgdun] nvarchar (5) default 'kg',
                [bianhao] nvarchar (10) default '1',
                [chehaoname] nvarchar (6) default '_',
                [pinmingname] nvarchar (6) default '_',
                [danweiname] nvarchar (6) default '_',
                [guigename] nvarchar (6) default '_',
                [bei1name] nvarchar (6) default '_',
                [bei2name] nvarchar (6) default '_',
                [bei3name] nvarchar (6) default '_',
                [bei4name] nvarchar (6) default '_',
                [bei5name] nvarchar (6) default '_',
                [bei6name] nvarchar (6) default '_',
                [bei7name] nvarchar (6) default '_',
                [danjianame] nvarchar (6) default '_',
                [yunfeiname] nvarchar (6) default '_',
                [yundanjianame] nvarchar (6) default '_',
                [lingkou2name] nvarchar (6) default '_',
                [kouliangname] nvarchar (6) default '_',
                [yuanfaname] nvarchar (6) default '_', 
                [fujian1] nvarchar (20) default '_',
                [fujian2] nvarchar (20) default '_',
                [fujian3] nvarchar (20) default '_',
                [fujian4] nvarchar (20) default '_',
                [fujian5] nvarchar (20) default '_',
                [fujian6] nvarchar (20) default '_',
                [fa1name] nvarchar (10) default '_',
                [fa2name] nvarchar (10) default '_',
                [fa3name] nvarchar (10) default '_',
                [fa4name] nvarchar (10) default '_',
                [fa5name] nvarchar (10) default '_',
                [fa6name] nvarchar (10) default '_',
                [tiaoma] nvarchar(30) default '0',
                [kahao] nvarchar(50) default '_'
                )";
                // If this CREATE succeeds, the catch is not entered, so the label columns keep
                // their '_' defaults until a later call fails here.
                AccessHelper.ExecuteNonQuery(connectstring, shijincunchanghuayantablejiegou);
            }
            catch
            {
                // The catch runs for any exception from the CREATE, not only when the table
                // exists. Any further error from the UPDATE is swallowed as well.
                try//如果出错，则说明表已经存在，则更新表中的名头
                {
                    // The statement is built by string concatenation, and each value goes through
                    // zhuanyiDanyinhao before it is placed between single quotes.
                    string zhenshizhuzhnagmingtou = "UPDATE emphuayan set ";
                    // There is no WHERE clause, so every row of emphuayan receives the same
                    // labels. The dianhua column is filled from bdgeshijin, and all other columns
                    // come from the same-named field on Form1denglu.main. A null field is written
                    // as an empty string.
                    zhenshizhuzhnagmingtou = zhenshizhuzhnagmingtou + "danjianame='" + zhuanyiDanyinhao(Form1denglu.main.danjianame) + "'," +
                        "yuanfaname ='" + zhuanyiDanyinhao(Form1denglu.main.yuanfaname) + "'," +
                        "chehaoname ='" + zhuanyiDanyinhao(Form1denglu.main.chehaoname) + "'," +
                        "pinmingname ='" + zhuanyiDanyinhao(Form1denglu.main.pinmingname) + "'," +
                        "danweiname = '" + zhuanyiDanyinhao(Form1denglu.main.danweiname) + "'," +
                        "guigename ='" + zhuanyiDanyinhao(Form1denglu.main.guigename) + "'," +
                        "bei1name ='" + zhuanyiDanyinhao(Form1denglu.main.bei1name) + "'," +
                        "bei2name ='" + zhuanyiDanyinhao(Form1denglu.main.bei2name) + "'," +
                        "bei3name ='" + zhuanyiDanyinhao(Form1denglu.main.bei3name) + "'," +
                        "bei4name ='" + zhuanyiDanyinhao(Form1denglu.main.bei4name) + "'," +
                        "bei5name ='" + zhuanyiDanyinhao(Form1denglu.main.bei5name) + "'," +
                        "bei6name ='" + zhuanyiDanyinhao(Form1denglu.main.bei6name) + "'," +
                        "bei7name ='" + zhuanyiDanyinhao(Form1denglu.main.bei7name) + "'," +
                        "yunfeiname='" + zhuanyiDanyinhao(Form1denglu.main.yunfeiname) + "'," +
                        "yundanjianame='" + zhuanyiDanyinhao(Form1denglu.main.yundanjianame) + "'," +
                        "lingkou2name='" + zhuanyiDanyinhao(Form1denglu.main.lingkou2name) + "'," +
                        "kouliangname='" + zhuanyiDanyinhao(Form1denglu.main.kouliangname) + "'," +
                        "dianhua='" + zhuanyiDanyinhao(Form1denglu.main.bdgeshijin) + "'," +
                        "gongsiname='" + zhuanyiDanyinhao(Form1denglu.main.gongsiname) + "'";
                    // This UPDATE runs against bendiAccessSQL, not the connectstring parameter, so
                    // it targets whatever database that class member names, whichever connection
                    // the method was called with.
                    AccessHelper.ExecuteNonQuery(bendiAccessSQL, zhenshizhuzhnagmingtou);
                }
                catch (System.Exception)
                { }
            }
            #endregion

            #region 化验单设置表
            try
            {
                // huayanshezhi holds per-field settings. Each nvarchar(2) column defaults to '1',
                // so a new row has every option set to '1' until it is changed. Its key column is
                // the lower-case id.
                string guanxishezhiqusidescreateclass = @"CREATE TABLE [huayanshezhi] (
                [id] int identity(1,1) primary key NOT NULL,[gongsi] nvarchar (15) default '未设置',[diqu] nvarchar (10) default '未设置',
                [pinming] nvarchar (2) default '1',[danwei] nvarchar (2) default '1',[guige] nvarchar (2) default '1',[bei1] nvarchar (2) default '1',
                [bei2] nvarchar (2) default '1',[bei3] nvarchar (2) default '1',[bei4] nvarchar (2) default '1',[bei5] nvarchar (2) default '1',
                [bei6] nvarchar (2) default '1',[bei7] nvarchar (2) default '1',[beiyong1] nvarchar (2) default '1',[beiyong2] nvarchar (2) default '1',
                [beiyong3] nvarchar (2) default '1',[beiyong4] nvarchar (2) default '1',[beiyong5] nvarchar (2) default '1',[kou1] nvarchar (2) default '1',
                [kou2] nvarchar (2) default '1',[danjia] nvarchar (2) default '1',[fangxi] nvarchar (2) default '1',[yuanfa] nvarchar (2) default '1',
                [yunfeidanjia] nvarchar (2) default '1',[fa1] nvarchar (2) default '1',[fa2] nvarchar (2) default '1',[fa3] nvarchar (2) default '1',
                [fa4] nvarchar (2) default '1',[fa5] nvarchar (2) default '1',[fa6] nvarchar (2) default '1',[bianhao] nvarchar (10) default '1' 
                )";
                // A failure is ignored here, the same as for the other tables.
                AccessHelper.ExecuteNonQuery(connectstring, guanxishezhiqusidescreateclass);
            }
            catch (System.Exception) { }
            #endregion

            #region Excel导出表
            try
            {
                // The columns of excelshezhi are nvarchar(2) with no defaults, so columns left out
                // of an insert stay null, unlike huayanshezhi, whose flags default to '1'.
                string excelbiaotoushezhi = @"CREATE TABLE [excelshezhi] (
                [ID] int identity(1,1) primary key NOT NULL,
                [liushuihao] nvarchar (2),
                [chehao] nvarchar (2),
                [pinming] nvarchar (2),
                [danwei] nvarchar (2),
                [guige] nvarchar (2),
                [bei1] nvarchar (2),
                [bei2] nvarchar (2),
                [bei3] nvarchar (2),
                [bei4] nvarchar (2),
                [bei5] nvarchar (2),
                [bei6] nvarchar (2),
                [bei7] nvarchar (2),
                [maozhongshijian] nvarchar (2),
                [pizhongshijian] nvarchar (2),
                [maozhong] nvarchar (2),
                [pizhong] nvarchar (2),
                [jingzhong] nvarchar (2),
                [danjia] nvarchar (2),
                [feiyong] nvarchar (2),
                [kou1] nvarchar (2),
                [kou2] nvarchar (2),
                [yunfeidanjia] nvarchar (2),
                [kouyunfei] nvarchar (2),
                [yunfeijine] nvarchar (2),
                [yuanfa] nvarchar (2),
                [sunhao] nvarchar (2),
                [pizhongsibang] nvarchar (2),
                [maozhongsibang] nvarchar (2),
                [kahao] nvarchar (2),
                [zhuangtai] nvarchar (2),
                [daxie] nvarchar (2),
                [caiwujiesuan] nvarchar (2),
                [jiesuanriqi] nvarchar (2),
                [jiesuanbeizhu] nvarchar (2),
                [hetongyue] nvarchar (2),
                [hetongyudun] nvarchar (2),
                [fangliang] nvarchar (2),
                [zhefangxishu] nvarchar (2),
                [leiji] nvarchar (2),
                [shizhong] nvarchar (2),
                [zongkouliang] nvarchar (2)
                ) ";
                // As in the first block, a bare catch hides any error from this CREATE.
                AccessHelper.ExecuteNonQuery(connectstring, excelbiaotoushezhi);
            }
            catch { }
            #endregion

            #region 图片表(ACCESS数据库不创建)

            // This is the same ordinal substring test as before. When it matches, the tupian table
            // is never created on that database.
            if (!connectstring.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))//如果是ACCESS数据库，则不创建这个表
            {
                try
                {
                    // tupian stores up to four mao images and four pi images per liushuihao, in
                    // image columns.
                    string tupiantablejiegou = "CREATE TABLE [tupian] ([ID] int identity(1,1) primary key NOT NULL,[liushuihao] nvarchar(30),[mao1] image,[mao2] image,[mao3] image,[mao4] image,[pi1] image,[pi2] image,[pi3] image,[pi4] image)";
                    // This runs only for non-Jet connection strings, and any error is swallowed.
                    AccessHelper.ExecuteNonQuery(connectstring, tupiantablejiegou);
                }
                catch (System.Exception) { }
            }
            #endregion

            #region 为称重表新增加四个图片字段
            // The chengzhong tables get image columns only on non-Jet connections; on Jet this
            // whole block is skipped.
            if (!connectstring.Contains("Provider=Microsoft.Jet.OLEDB.4.0"))
            {
                // Both ALTERs share one try block. If the chengzhong1 statement throws, for
                // example because the columns already exist, the chengzhong2 statement is not run
                // during that call.
                try
                {
                    // A single ADD with a comma list adds all four columns in one statement, so
                    // either all four are added or the statement fails as a whole.
                    string chengzhong1table = "ALTER TABLE chengzhong1 ADD [zd1] image,[zd2] image,[zd3] image,[zd4] image";
                    AccessHelper.ExecuteNonQuery(connectstring, chengzhong1table);
                    // chengzhong2 gets the same four columns as chengzhong1.
                    string chengzhong2table = "ALTER TABLE chengzhong2 ADD [zd1] image,[zd2] image,[zd3] image,[zd4] image";
                    AccessHelper.ExecuteNonQuery(connectstring, chengzhong2table);
                }
                catch { }
            }
            #endregion

            #region 进出货表国标扣量和扣价字段加大到50
            // Each ALTER COLUMN has its own try block, so a failure on guobiaokouliang still lets
            // guobiaokoujia be widened. Neither step has a provider guard.
            try
            {
                // The column is set to nvarchar(50) on every call. When it is already that size,
                // the statement either succeeds with no change or throws, and the error is
                // ignored.
                string a0 = "Alter TABLE jinchuhuo Alter COLUMN guobiaokouliang nvarchar(50) ";
                AccessHelper.ExecuteNonQuery(connectstring, a0);
            }
            catch { }
            try
            {
                // This is the same widening to nvarchar(50), applied to the second column.
                string a00 = "Alter TABLE jinchuhuo Alter COLUMN guobiaokoujia nvarchar(50) ";
                AccessHelper.ExecuteNonQuery(connectstring, a00);
            }
            catch { }
            #endregion

            #region 车号表增加图片、司机姓名和地址
            // Unlike the tupian and chengzhong steps, this ALTER has no provider guard, so it is
            // attempted on Jet connections too.
            try
            {
                // One statement adds all three columns. On a later call the columns already exist,
                // the statement throws, and the catch ignores it.
                string tupiancutiaosinew = "alter table chechehao add tupian image,xingming nvarchar(30),dizhi nvarchar(50)";
                AccessHelper.ExecuteNonQuery(connectstring, tupiancutiaosinew);
            }
            catch { }
            #endregion

            // This runs last, after every table step and whatever errors those steps swallowed.
            // laiyuan is used only here, and it is passed through unchanged.
            daoru1048(connectstring, laiyuan);//导入默认资料

        }
            #endregion
        #endregion

        /// <summary>
        /// 把文字中的单引号转义，用于拼入SQL字符串
        /// </summary>
        private static string zhuanyiDanyinhao(object zhi)
        {
            // A null input returns an empty string. Otherwise ToString is called and each single
            // quote is doubled, so "a'b" becomes "a''b". Between the quotes of a SQL literal, the
            // quote is then read as text and does not end the string.
            return zhi == null ? "" : zhi.ToString().Replace("'", "''");
        }
    }
}
