/*
 * Builds a SQL Server schema on the database named by the given connection string. It creates
 * thirty-nine tables and adds columns to four of them, writes one seed row into gongsiliebiao, and
 * then passes the same string to shujukuDAL for a further round of table changes. Every statement
 * goes through ExecuteSchemaCommand on one open connection, in a fixed order: each ALTER comes
 * after its CREATE, and the seed insert comes after its table. Some statements stop the whole
 * setup on failure. Others sit in their own try and are skipped when they fail. No transaction
 * wraps the run, so whatever succeeded before a failure stays in the database.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Duoji : ImeForm
    {
        /// <summary>
        /// Runs one schema or data statement on a connection the caller has already opened. It
        /// neither opens nor closes that connection. Any exception passes straight to the caller,
        /// so the caller's surrounding try decides what a failure does. A failure either stops the
        /// whole setup or is skipped.
        /// </summary>
        private static void ExecuteSchemaCommand(SqlConnection connection, string sql)
        {
            // The using block disposes the command even when ExecuteNonQuery throws. The
            // connection belongs to the caller and stays open for the next statement.
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                // The statement runs as a single batch. The returned count is ignored, because for
                // CREATE and ALTER the only outcome that matters is whether it throws.
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Takes a full SQL Server connection string and uses it twice. First this method opens its
        /// own connection for the CREATE, ALTER and INSERT statements. Then, after that connection
        /// is closed, it passes the string to shujukuDAL.chuangjian1048. Errors are reported to the
        /// user with MessageBox rather than returned, so the caller cannot tell from the call
        /// whether the setup finished.
        /// </summary>
        private void chuangjianshujuku(string strDSN1)
        {
            // If the string is malformed, the SqlConnection constructor throws here, before either
            // try. The exception then reaches the caller instead of a message box, and the finally
            // below never runs because it was never entered.
            SqlConnection connection = new SqlConnection(strDSN1);
            // The outer try/finally guarantees the connection is closed on every way out. That
            // includes the early return after a failed seed insert and any exception the inner
            // catch reports.
            try
            {
                // This inner try catches failures of the unguarded steps: the open, the unguarded
                // CREATE statements, and the follow-up call. A failure at any of them skips every
                // later statement, the seed row and the success message, and shows the exception
                // text instead.
                try
                {
                    // A server that cannot be reached, or a login that is refused, throws here.
                    // Control goes to the inner catch, and nothing is created.
                    connection.Open();
                    // This single variable is reassigned for each statement. Long tables are built
                    // by appending pieces with +=, so each piece except the last must end with a
                    // comma for the joined text to parse.
                    string sql;

                    // gongsiliebiao is created first and has no try of its own. On a database
                    // where it already exists, SQL Server rejects the CREATE, and the whole method
                    // stops here with the error shown. In practice a second run creates nothing
                    // new. The ftp columns default to '未设置', but the seed insert below supplies
                    // three of them explicitly.
                    sql = "CREATE TABLE [dbo].[gongsiliebiao] ([ID] int identity(1,1) primary key NOT NULL,[diqu] nvarchar(10),[quhao] nvarchar(10),[gongsi] nvarchar(15),[weitiaoshijian] datetime,[gengxinshijian] datetime default getdate(),[zongshu] float,[liushuihao] nvarchar(30),[bianhao] nvarchar(2),[diqu2] nvarchar(10),[quhao2] nvarchar(10),[gongsi2] nvarchar(15),[ftpServerIP] nvarchar(30) DEFAULT '未设置',[ftpUser] nvarchar(30) DEFAULT '未设置',[ftpPassword] nvarchar(30) DEFAULT '未设置',[ftpwwwcom] nvarchar(30) DEFAULT '未设置')";
                    // If this fails, the rest of the tables are never attempted, because the
                    // exception goes directly to the catch that reports it.
                    ExecuteSchemaCommand(connection, sql);

                    // bei1 through bei7 share one basic layout: name, category, zhujifu, update
                    // time, gongsi, bianhao, diqu and jinchuleibie. They differ in column names
                    // and widths. bei2, bei6 and bei7 prefix the name and category columns with
                    // the table name. The widths of zhujifu and gongsi also vary between tables.
                    sql = "CREATE TABLE [dbo].[bei1] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(30),[leibie] nvarchar(12),[zhujifu] nvarchar(4),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(15),[bianhao] nvarchar(2),[diqu] nvarchar(10),[jinchuleibie] nvarchar(4))";
                    ExecuteSchemaCommand(connection, sql);

                    // bei2 has the widest zhujifu column (50) and a jinchuleibie of 5, against 4
                    // elsewhere. Code that copies values between bei tables must respect the
                    // narrower target widths, or the insert fails on truncation.
                    sql = "CREATE TABLE [dbo].[bei2] ([ID] int identity(1,1) primary key NOT NULL,[bei2name] nvarchar(30),[bei2leibie] nvarchar(12),[zhujifu] nvarchar(50),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(15),[bianhao] nvarchar(2),[diqu] nvarchar(10),[jinchuleibie] nvarchar(5))";
                    ExecuteSchemaCommand(connection, sql);

                    // bei3, bei4 and bei5 have identical column lists, with gongsi widened to 20
                    // compared with bei1 and bei2.
                    sql = "CREATE TABLE [dbo].[bei3] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(30),[leibie] nvarchar(12),[zhujifu] nvarchar(10),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(20),[bianhao] nvarchar(2),[diqu] nvarchar(10),[jinchuleibie] nvarchar(4))";
                    ExecuteSchemaCommand(connection, sql);

                    sql = "CREATE TABLE [dbo].[bei4] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(30),[leibie] nvarchar(12),[zhujifu] nvarchar(10),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(20),[bianhao] nvarchar(2),[diqu] nvarchar(10),[jinchuleibie] nvarchar(4))";
                    ExecuteSchemaCommand(connection, sql);

                    // bei5 gets six more float columns from an ALTER further down. That ALTER
                    // depends on this unguarded CREATE having succeeded earlier in the same run.
                    sql = "CREATE TABLE [dbo].[bei5] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(30),[leibie] nvarchar(12),[zhujifu] nvarchar(10),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(20),[bianhao] nvarchar(2),[diqu] nvarchar(10),[jinchuleibie] nvarchar(4))";
                    ExecuteSchemaCommand(connection, sql);

                    // bei6 and bei7 use bei6name/bei6leibie and bei7name/bei7leibie in place of
                    // the plain name and leibie columns that bei1 and bei3–bei5 use. Queries
                    // written for one table therefore do not work unchanged on the others.
                    sql = "CREATE TABLE [dbo].[bei6] ([ID] int identity(1,1) primary key NOT NULL,[bei6name] nvarchar(30),[bei6leibie] nvarchar(12),[zhujifu] nvarchar(10),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(20),[bianhao] nvarchar(2),[diqu] nvarchar(10),[jinchuleibie] nvarchar(4))";
                    ExecuteSchemaCommand(connection, sql);

                    sql = "CREATE TABLE [dbo].[bei7] ([ID] int identity(1,1) primary key NOT NULL,[bei7name] nvarchar(30),[bei7leibie] nvarchar(12),[zhujifu] nvarchar(10),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(20),[bianhao] nvarchar(2),[diqu] nvarchar(10),[jinchuleibie] nvarchar(4))";
                    ExecuteSchemaCommand(connection, sql);

                    // chaoxianxinxi stores a limit (shangxian) per leibie and chehao, with the
                    // entry time and who entered it. Like the tables before it, a failure here
                    // ends the setup.
                    sql = "CREATE TABLE [dbo].[chaoxianxinxi] ([ID] int identity(1,1) primary key NOT NULL,[leibie] nvarchar(8),[chehao] nvarchar(11),[shangxian] float,[beizhu] nvarchar(20),[xinxishijian] datetime,[lururen] nvarchar(5),[bianhao] nvarchar(2),[gongsi] nvarchar(15),[diqu] nvarchar(10),[gengxinshijian] datetime default getdate())";
                    ExecuteSchemaCommand(connection, sql);

                    // chechehao has no [dbo] prefix, so SQL Server creates it in the default
                    // schema of the login in the connection string. Nearly every column carries a
                    // default ('_', '0' or 0), so an insert that names only a few columns still
                    // leaves no NULLs in the others. The follow-up chuangjian1048 call is told to
                    // keep this table.
                    sql = "CREATE TABLE [chechehao] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(21),[leibie] nvarchar(12),[beizhu] nvarchar(15),[bianhao] nvarchar(6),[gongsi] nvarchar(15) default '未设置',[diqu] nvarchar(10) default '未设置',[zhujifu] nvarchar(5),[chehao] nvarchar(15) default '_',[liushuihao] nvarchar(30) default '0',[kahaoepc] nvarchar(50) default '0',[kahaopid] nvarchar(50) default '0',[pizhong] float default 0,[danjia] float default 0,[yunfeidanjia] float default 0,[zhefangxishu] float default 0,[kou1] float default 0,[kou2] float default 0,[maozhongshangxian] float default 0,[jingzhongshangxian] float default 0,[beiyong11] float default 0,[beiyong22] float default 0,[beiyong33] float default 0,[pinming] nvarchar(30) default '_',[danwei] nvarchar(30) default '_',[guige] nvarchar(30) default '_',[bei1] nvarchar(30) default '_',[bei2] nvarchar(30) default '_',[bei3] nvarchar(30) default '_',[bei4] nvarchar(30) default '_',[bei5] nvarchar(30) default '_',[bei6] nvarchar(30) default '_',[bei7] nvarchar(30) default '_',[pizhongshijian] datetime,[pizhongsibang] nvarchar(5) default '_',[beiyong44] nvarchar(10) default '_',[beiyong55] nvarchar(20) default '_',[zhenghao] nvarchar(12) default '_',[kahao] nvarchar(50) default '0')";
                    ExecuteSchemaCommand(connection, sql);

                    // The key column here is named 编号 rather than ID. The table has 37
                    // two-character columns, c0 through c36, plus a one-character bianhao. Code
                    // that reads it by position must count the key as the first column.
                    sql = "CREATE TABLE [dbo].[chehao] ([编号] int identity(1,1) primary key NOT NULL,[c0] nvarchar(2),[c1] nvarchar(2),[c2] nvarchar(2),[c3] nvarchar(2),[c4] nvarchar(2),[c5] nvarchar(2),[c6] nvarchar(2),[c7] nvarchar(2),[c8] nvarchar(2),[c9] nvarchar(2),[c10] nvarchar(2),[c11] nvarchar(2),[c12] nvarchar(2),[c13] nvarchar(2),[c14] nvarchar(2),[c15] nvarchar(2),[c16] nvarchar(2),[c17] nvarchar(2),[c18] nvarchar(2),[c19] nvarchar(2),[c20] nvarchar(2),[c21] nvarchar(2),[c22] nvarchar(2),[c23] nvarchar(2),[c24] nvarchar(2),[c25] nvarchar(2),[c26] nvarchar(2),[c27] nvarchar(2),[c28] nvarchar(2),[c29] nvarchar(2),[c30] nvarchar(2),[c31] nvarchar(2),[c32] nvarchar(2),[c33] nvarchar(2),[c34] nvarchar(2),[c35] nvarchar(2),[c36] nvarchar(2),[bianhao] nvarchar(1))";
                    ExecuteSchemaCommand(connection, sql);

                    // xinxishijian defaults to getdate(), so rows inserted without a time get the
                    // server's clock at the moment of the insert.
                    sql = "CREATE TABLE [dbo].[cheliangxinxi] ([ID] int identity(1,1) primary key NOT NULL,[chehao] nvarchar(11),[pinming] nvarchar(25),[danwei] nvarchar(22),[guige] nvarchar(22),[xinxishijian] datetime default getdate(),[bianhao] nvarchar(2))";
                    ExecuteSchemaCommand(connection, sql);

                    // chenghao is the last table in this first unguarded group. From here on most
                    // statements have their own try, with the exceptions of Color, danwei and
                    // pass.
                    sql = "CREATE TABLE [dbo].[chenghao] ([ID] int identity(1,1) primary key NOT NULL,[chenghaoname] nvarchar(15),[chenghaoleibie] nvarchar(10))";
                    ExecuteSchemaCommand(connection, sql);

                    // An empty catch means any failure of this CREATE, including "table already
                    // exists", is ignored silently and setup goes on to the next table.
                    try
                    {
                        // chengzhong is built in four appended pieces and has no [dbo] prefix.
                        // zhefangxishu and zhongliang are nvarchar with a numeric default 0, which
                        // SQL Server stores as the text '0'. zhuangtai starts as '正常' and
                        // shangchuan as '未上传', so new rows carry those states unless the insert
                        // sets them.
                        sql = "CREATE TABLE [chengzhong] ([ID] int identity(1,1) primary key NOT NULL,[liushuihao] nvarchar(20),[chehao] nvarchar(11),[pinming] nvarchar(25),[danwei] nvarchar(22),[maozhong] float default 0,[pizhong] float default 0,[jingzhong] float default 0,[maozhongsibang] nvarchar(5),[pizhongsibang] nvarchar(5),[maozhongshijian] datetime,[pizhongshijian] datetime,[riqi] datetime,[daxie] nvarchar(30),[zhefangxishu] nvarchar(15) default 0,[fangliang] float default 0,[feiyong] float default 0,[wancheng] nvarchar(1),[zhongliang] nvarchar(8) default 0,[lingkoupinming] nvarchar(5),[shijikouliang] float default 0,";
                        // The second piece holds the status, void, reuse and settlement columns.
                        // It ends with a comma because the third piece continues the same column
                        // list.
                        sql += "[lingkou] float default 0,[lingkou2] float default 0,[shizhong] float default 0,[danjia] float default 0,[bei1] nvarchar(30),[feiyong2] float default 0,[bei2] nvarchar(30),[guige] nvarchar(22),[zhuangtai] nvarchar(10) default '正常',[zuofeishijian] datetime,[fahuoyuan] nvarchar(8),[fuyongshijian] datetime,[zhenghao] nvarchar(22),[jinedaxie] nvarchar(30),[xiugaishijian] datetime,[erpdouble] float default 0,[leijicheci] float default 0,[leijifang] float default 0,[leijizhong] float default 0,[leijijine] float default 0,[yuanfa] float default 0,[sunhao] float default 0,[yucunliushui] nvarchar(8),[bei3] nvarchar(30),[bei4] nvarchar(30),[bei5] nvarchar(30),[pizhongyichang] nvarchar(2),[yichangxinxi] nvarchar(240),[diqu] nvarchar(10),[quhao] nvarchar(30),[gongsi] nvarchar(15),[zidingliushui] nvarchar(20),[leixing] nvarchar(4),[bei6] nvarchar(30),[bei7] nvarchar(30),[shangchuan] nvarchar(7) default '未上传',[jiesuan] nvarchar(6),[jiesuanriqi] datetime,[jiesuanbeizhu] nvarchar(50),";
                        // The third piece holds the freight and deduction amounts, all float with
                        // a default of 0. shangchuanshijian defaults to the insert time.
                        sql += "[shangchuanshijian] datetime default getdate(),[jinxiaoliushui] nvarchar(20),[shuifenkouzhong] float default 0,[yunfeidanjia] float default 0,[yingjieyunfei] float default 0,[yunfeijine] float default 0,[kouyunfei] float default 0,[kouhuokuan] float default 0,";
                        // The last piece closes the column list with ')'. It holds the attachment
                        // amounts, the freight and fee columns, and tiaoma and kahao, each
                        // defaulting to '0'.
                        sql += "[yunfeidaxie] nvarchar(50),[shijiliushui] nvarchar(20),[fujian1] float default 0,[fujian2] float default 0,[fujian3] float default 0,[fujian4] float default 0,[fujian5] float default 0,[fujian6] float default 0,[fajian1] float default 0,[fajian2] float default 0,[fajian3] float default 0,[fajian4] float default 0,[beiyongjine] float default 0,[tebieshu1] float default 0,[tebieshu2] float default 0,[tebiewenzi] nvarchar(10),[baoguanyijian] nvarchar(30),[bianhao] nvarchar(20),[fuhe] nvarchar(6),[cangguan] nvarchar(6),[yifuhe] nvarchar(1),[liuliang] float default 0,[liusunhao] float default 0,[beiyong1] float default 0,[beiyong2] float default 0,[zhuangxiefei] float default 0,[guoqiaofei] float default 0,[jiayoufei] float default 0,[xiuchefei] float default 0,[qitafei] float default 0,[tiaoma] nvarchar(30) default '0',[kahao] nvarchar(50) default '0')";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // chengzhong1 and chengzhong2 have identical column lists. A column change
                        // to one is not carried over to the other by this code, so both statements
                        // must be edited together to keep them alike.
                        sql = "CREATE TABLE [dbo].[chengzhong1] ([ID] int identity(1,1) primary key NOT NULL,[liushuihao] nvarchar(20),[zhongliang] float,[chengzhongshijian] datetime,[zhuangtai] nvarchar(10),[chenghao] nvarchar(2),[sibang] nvarchar(5),[beiyong1] nvarchar(20),[baocunzhong] float,[bangcha] float,[shijiancha] int,[baocunshijian] datetime,[beiyong2] nvarchar(5),[beizhu] nvarchar(50),[jinxiaoliushui] nvarchar(20),[bianhao] nvarchar(2),[gongsi] nvarchar(15),[gengxinshijian] datetime default getdate(),[diqu] nvarchar(10),[shangchuan] nvarchar(6))";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // A failure to create chengzhong2 is ignored in the same way as
                        // chengzhong1, so either table can be missing after setup without any
                        // message.
                        sql = "CREATE TABLE [dbo].[chengzhong2] ([ID] int identity(1,1) primary key NOT NULL,[liushuihao] nvarchar(20),[zhongliang] float,[chengzhongshijian] datetime,[zhuangtai] nvarchar(10),[chenghao] nvarchar(2),[sibang] nvarchar(5),[beiyong1] nvarchar(20),[baocunzhong] float,[bangcha] float,[shijiancha] int,[baocunshijian] datetime,[beiyong2] nvarchar(5),[beizhu] nvarchar(50),[jinxiaoliushui] nvarchar(20),[bianhao] nvarchar(2),[gongsi] nvarchar(15),[gengxinshijian] datetime default getdate(),[diqu] nvarchar(10),[shangchuan] nvarchar(6))";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch
                    {
                    }

                    // Color is unguarded, so a failure here ends the setup even though many
                    // guarded tables came before it. It is built in three pieces. jiluB is
                    // nvarchar(50), while every other R/G/B column is nvarchar(10).
                    sql = "CREATE TABLE [dbo].[Color] ([ID] int identity(1,1) primary key NOT NULL,[maozhongR] nvarchar(10),[maozhongG] nvarchar(10),[maozhongB] nvarchar(10),[pizhongR] nvarchar(10),[pizhongG] nvarchar(10),[pizhongB] nvarchar(10),[beijingR] nvarchar(10),[beijingG] nvarchar(10),[beijingB] nvarchar(10),[zitimaoR] nvarchar(10),[zitimaoG] nvarchar(10),[zitimaoB] nvarchar(10),[zitipiR] nvarchar(10),[zitipiG] nvarchar(10),[zitipiB] nvarchar(10),[jiluR] nvarchar(10),[jiluG] nvarchar(10),[jiluB] nvarchar(50),";
                    // The middle piece holds paths, the smart-field lists, print and ticket
                    // settings, and the deduction switches. It ends with a comma that joins it to
                    // the last piece.
                    sql += "[jilutishiR] nvarchar(10),[jilutishiG] nvarchar(10),[jilutishiB] nvarchar(10),[quedingR] nvarchar(10),[quedingG] nvarchar(10),[quedingB] nvarchar(10),[quedingtishiR] nvarchar(10),[quedingtishiG] nvarchar(10),[quedingtishiB] nvarchar(10),[tupiandaxiao] nvarchar(12),[tupianlujing] nvarchar(200),[zhuomianlujing] nvarchar(200),[bangdanlujing] nvarchar(200),[shezhilujing] nvarchar(240),[zhinengziduannames] nvarchar(254),[zhinenghanzimings] nvarchar(254),[zhinengshijiziduans] nvarchar(254),[zhinengtaitou] nvarchar(254),[ziR] nvarchar(10),[ziG] nvarchar(10),[ziB] nvarchar(10),[qiyongkoulv] float,[yasuo] nvarchar(2),[qiyongpaiche] nvarchar(2),[paichedayinji] nvarchar(150),[paichetaitou] nvarchar(50),[paicheyangshi] nvarchar(20),[paichezidingyibangdan] nvarchar(80),[paichekuan] nvarchar(10),[paichegao] nvarchar(10),[paicheleixing] nvarchar(10),[qiyongpaichezidingyi] nvarchar(2),[xiaopiaokuan] nvarchar(10),[xiaopiaogao] nvarchar(10),[xiaopiaoleixing] nvarchar(10),[xiaopiaozidingyibangdan] nvarchar(80),[qiyongxiaopiaozidingyi] nvarchar(2),[qiyongshurupizhong] nvarchar(2),[chehaozuishao] int,[qijiankou] nvarchar(2),[qijiakou] nvarchar(2),[jiakoukg] int,[jiakoubai] float,[jiankoubai] float,[jiankoukg] int,[qiyongjia] nvarchar(2),[qiyongjian] nvarchar(2),[qiyongbei3] nvarchar(1),[qiyongbei4] nvarchar(1),[qiyongbei5] nvarchar(1),[bei3bixu] nvarchar(1),[bei4bixu] nvarchar(1),[bei5bixu] nvarchar(1),[bei3zhuji] nvarchar(1),[bei4zhuji] nvarchar(1),[bei5zhuji] nvarchar(1),[bei3name] nvarchar(4),[bei4name] nvarchar(4),[bei5name] nvarchar(4),[diqu] nvarchar(10),[quhao] nvarchar(10),[gongsi] nvarchar(15),[jingshiri] nvarchar(10),[yanlijingshi] nvarchar(10),[qiangzhicoms] nvarchar(10),[comsshijian] nvarchar(10),";
                    // The last piece adds the instrument, port, service and print columns, and
                    // ends with three image columns, ziding1 to ziding3. gengxinshijian defaults
                    // to getdate().
                    sql += "[shijianyujing] nvarchar(10),[zidingliushui] nvarchar(10),[liushuiguize] nvarchar(10),[bei3xiala] nvarchar(2),[bei4xiala] nvarchar(2),[bei5xiala] nvarchar(2),[zengjiabei3] nvarchar(2),[zengjiabei4] nvarchar(2),[zengjiabei5] nvarchar(2),[pinmingcixu] nvarchar(1),[danweicixu] nvarchar(1),[guigecixu] nvarchar(1),[bei1cixu] nvarchar(1),[guanlianguige] nvarchar(1),[guanlianbei1] nvarchar(1),[guanlianbei2] nvarchar(1),[guanlianbei3] nvarchar(1),[guanlianbei4] nvarchar(1),[guanlianbei5] nvarchar(1),[qiyongguanlian] nvarchar(1),[yibiaoname] nvarchar(50),[yibiaoname2] nvarchar(50),[coms] nvarchar(50),[coms2] nvarchar(50),[xiaoshuweis] nvarchar(50),[xiaoshuweis2] nvarchar(50),[botes] int,[botes2] int,[danshuang] nvarchar(2),[qiyonghetong] nvarchar(2),[chaoxiansuoding] nvarchar(2),[xiugailiudang] nvarchar(2),[xiugaiyuanyin] nvarchar(2),[kongzhiduankou] nvarchar(12),[moshi] nvarchar(1),[danshuangxiang] nvarchar(8),[qiyongkongzhi] nvarchar(1),[morenfangxiang] nvarchar(15),[suodingmaopi] nvarchar(1),[xieruyichang] nvarchar(1),[morendanjia] float,[shoufeimoshi2] nvarchar(2),[qiyongyuancheng] nvarchar(2),[shangchuanmoshi] nvarchar(2),[fuwukaishi] datetime,[fuwujieshu] datetime,[fuwuqi] nvarchar(20),[fuwiqiip] nvarchar(50),[fuwumima] nvarchar(30),[fuwushujuliang] int,[fuwubeiyong1] nvarchar(50),[fuwubeiyong2] nvarchar(50),[gengxinshijian] datetime default getdate(),[shifoufuwuqi] nvarchar(2),[qiyongjinchuhuo] nvarchar(2),[duodanjia] nvarchar(2),[kehuliandanjia] nvarchar(2),[anniuming] nvarchar(5),[morenanniu] nvarchar(5),[dayintishi] nvarchar(2),[yuzhuangdan] nvarchar(5),[crm2] nvarchar(2),[guigeduodanjia] nvarchar(2),[dayinmoshi] nvarchar(15),[dayinji1] nvarchar(240),[dayinji2] nvarchar(240),[bianhao] nvarchar(2),[ziding1] image,[ziding2] image,[ziding3] image)";
                    ExecuteSchemaCommand(connection, sql);

                    // danwei is unguarded as well. It holds six pin/dan pairs (pin1–pin6 and
                    // dan1–dan6) per record, next to the balance columns yukuan and yudun.
                    sql = "CREATE TABLE [dbo].[danwei] ([ID] int identity(1,1) primary key NOT NULL,[danweiname] nvarchar(22),[danweileibie] nvarchar(18),[yukuan] float,[yudun] float,[zhujifu] nvarchar(12),[liushui] nvarchar(5),[guige] nvarchar(22),[bei1] nvarchar(30),[bei2] nvarchar(30),[bei3] nvarchar(30),[bei4] nvarchar(30),[bei5] nvarchar(30),[hetongliang] float,[bennianleiji] float,[pin1] nvarchar(25),[pin2] nvarchar(25),[pin3] nvarchar(25),[pin4] nvarchar(25),[pin5] nvarchar(25),[pin6] nvarchar(25),[dan1] float,[dan2] float,[dan3] float,[dan4] float,[dan5] float,[dan6] float,[youdanjia] nvarchar(2),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(15),[bianhao] nvarchar(2),[leibie] nvarchar(4),[diqu] nvarchar(10))";
                    ExecuteSchemaCommand(connection, sql);

                    try
                    {
                        // denglurizhi records login and logout times, with counts and amounts per
                        // name. Its name column is only nvarchar(5), so a longer name fails to
                        // insert.
                        sql = "CREATE TABLE [dbo].[denglurizhi] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(5),[dengluriqi] datetime,[tuichuriqi] datetime,[cheshu] float,[gongzuoxiaoshi] float,[jine] float,[qita] float,[beizhu] nvarchar(30),[zhuangtai] nvarchar(6),[pizhongjine] float,[hejijine] float,[bianhao] nvarchar(2),[gongsi] nvarchar(15),[diqu] nvarchar(10))";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // emp has no [dbo] prefix. Unlike chengzhong, it stores the weights, times
                        // and amounts as nvarchar. Values are written as text, so a number that is
                        // longer than its column width fails the insert.
                        sql = "CREATE TABLE [emp] ([ID] int identity(1,1) primary key NOT NULL,[liushuihao] nvarchar(20),[chehao] nvarchar(11),[pinming] nvarchar(25),[danwei] nvarchar(22),[maozhong] nvarchar(14),[pizhong] nvarchar(14),[jingzhong] nvarchar(14),[maozhongsibang] nvarchar(6),[pizhongsibang] nvarchar(6),[maozhongshijian] nvarchar(20),[pizhongshijian] nvarchar(20),[riqi] nvarchar(20),[daxie] nvarchar(30),[gongsiname] nvarchar(25),[feiyong] nvarchar(50),[dianhua] nvarchar(30),[lingkoubiaoti1] nvarchar(6),[lingkoubiaoti2] nvarchar(6),[zhongliang] nvarchar(12),[lingkoupinming] nvarchar(12),[shijikouliang] nvarchar(12),[lingkou] nvarchar(12),[shizhong] nvarchar(16),[chehaoname] nvarchar(4),[pinmingname] nvarchar(4),[danweiname] nvarchar(4),[danjianame] nvarchar(5),[bei1name] nvarchar(5),[maozhongname] nvarchar(4),[pizhongname] nvarchar(4),[jingzhongname] nvarchar(4),[shizhongname] nvarchar(4),[mingchengname] nvarchar(4),[maozhongsibangname] nvarchar(6),[pizhongsibangname] nvarchar(6),[kouliangname] nvarchar(4),[bangfeiname] nvarchar(4),[danjia] nvarchar(12),[bei1] nvarchar(30),[feiyong2] nvarchar(50),";
                        // This second piece is mostly the *name label columns and the
                        // printed-ticket fields. It ends with a comma.
                        sql += "[bei2] nvarchar(30),[guige] nvarchar(22),[bei2name] nvarchar(4),[guigename] nvarchar(4),[bilishoufei] nvarchar(5),[dibuwenzi] nvarchar(252),[jinedaxie] nvarchar(30),[kgdun] nvarchar(2),[dayincishu] nvarchar(4),[ruchangshijian] nvarchar(30),[chuchangshijian] nvarchar(30),[zhefangxishu] nvarchar(15),[fangliang] nvarchar(15),[fangliangxishuname] nvarchar(4),[fangliangname] nvarchar(4),[paichetaitou] nvarchar(50),[taitou] nvarchar(50),[lingkou2] nvarchar(30),[kou2name] nvarchar(4),[leijicheci] nvarchar(20),[leijifang] nvarchar(20),[leijizhong] nvarchar(20),[leijijine] nvarchar(20),[noduan] nvarchar(5),[nochang] nvarchar(5),[yuanfa] nvarchar(10),[sunhao] nvarchar(10),[sunhaoname] nvarchar(4),[yuanfaname] nvarchar(50),[bei3name] nvarchar(4),[bei4name] nvarchar(4),[bei5name] nvarchar(4),[bei3] nvarchar(30),[bei4] nvarchar(30),[bei5] nvarchar(30),[diqu] nvarchar(10),[quhao] nvarchar(10),[gongsi] nvarchar(15),[yichangxinxi] nvarchar(250),[zidingliushui] nvarchar(30),";
                        // liuliang, liusunhao, beiyong1, beiyong2 and zhuangxiefei are written
                        // without brackets. That works only because none of them is a reserved
                        // word. The four fee columns and tiaoma/kahao default to '0'.
                        sql += "[baozhuangname] nvarchar(4),[bei6] nvarchar(50),[bei7] nvarchar(50),[zuofeishijian] nvarchar(50),[xiugaishijian] nvarchar(50),[fuyongshijian] nvarchar(50),[jiesuan] nvarchar(6),[yilian] nvarchar(30),[erlian] nvarchar(30),[sanlian] nvarchar(30),[silian] nvarchar(30),[wulian] nvarchar(30),[siji] nvarchar(6),[jianbang] nvarchar(6),[baoguan] nvarchar(6),[leixing] nvarchar(5),[shuifenkoujia] nvarchar(10),[shuifenkouliang] nvarchar(50),[shuifenkoujine] nvarchar(50),[yunfeidanjia] nvarchar(20),[yingjieyunfei] nvarchar(50),[yunfeijine] nvarchar(30),[kouyunfei] nvarchar(30),[yunfeidaxie] nvarchar(50),[dangqianriqi] nvarchar(50),[fujian1] nvarchar(50),[fujian2] nvarchar(50),[beiyongjine] nvarchar(50),[fujian3] nvarchar(50),[fujian4] nvarchar(50),[fujian5] nvarchar(50),[fujian6] nvarchar(50),[tebieshu1] nvarchar(50),[tebieshu2] nvarchar(50),[fajian1] nvarchar(20),[fajian2] nvarchar(20),[fajian3] nvarchar(20),[fajian4] nvarchar(20),[tebiewenzi] nvarchar(20),[baoguanyijian] nvarchar(50),[yundanjianame] nvarchar(5),[yunfeiname] nvarchar(5),[koujianame] nvarchar(5),[koukuanname] nvarchar(8),[kouhuokuan] nvarchar(20),[bei6name] nvarchar(5),[bei7name] nvarchar(5),[shuifenkouzhong] nvarchar(20),[kouyunfeiname] nvarchar(5),[jiesuanbeizhu] nvarchar(150),[jiesuanriqi] nvarchar(30),[jinxiaoliushui] nvarchar(20),[shijiliushui] nvarchar(20),[danweinamejin] nvarchar(6),[danweinamexiao] nvarchar(6),[danweinamenei] nvarchar(240),[kuanmjin] nvarchar(6),[kuanmxiao] nvarchar(6),[fu1name] nvarchar(50),[fu2name] nvarchar(50),[fu1danwei] nvarchar(50),[fu2danwei] nvarchar(50),[fajianname] nvarchar(50),[fajiandanwei] nvarchar(50),[fuhe] nvarchar(20),[cangguan] nvarchar(20),[rengongname] nvarchar(10),[bianhao] nvarchar(20),[fangliangdanwei] nvarchar(2),[hetongyue] nvarchar(50),liuliang nvarchar(30),liusunhao nvarchar(30),beiyong1 nvarchar(30),beiyong2 nvarchar(30),zhuangxiefei nvarchar(30),[guoqiaofei] nvarchar (50) default '0',[jiayoufei] nvarchar (50) default '0',[xiuchefei] nvarchar (50) default '0',[qitafei] nvarchar (50) default '0',[tiaoma] nvarchar(30) default '0',[kahao] nvarchar(50) default '0')";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // emp2 is a short table keyed by liushuihao and pici, with the same
                        // nvarchar-only style as emp.
                        sql = "CREATE TABLE [dbo].[emp2] ([ID] int identity(1,1) primary key NOT NULL,[liushuihao] nvarchar(20),[pici] nvarchar(11),[pinming] nvarchar(25),[danwei] nvarchar(22),[maozhong] nvarchar(14),[liushui] nvarchar(20),[dangqianriqi] nvarchar(20),[gongsi] nvarchar(18),[taitou] nvarchar(15),[bianhao] nvarchar(2))";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // Gongsi is built in five appended pieces, which makes it the longest
                        // statement in the method. Its comma chaining matters most here, because
                        // one missing comma anywhere breaks the whole CREATE. That failure is then
                        // ignored by the empty catch.
                        sql = "CREATE TABLE [dbo].[Gongsi] ([ID] int identity(1,1) primary key NOT NULL,[gongsiname] nvarchar(25),[bangdangeshi] nvarchar(50),[chehaoshengfen] nvarchar(5),[xianzhishijian] int,[qichushijian] int,[pinmingbixu] nvarchar(2),[zimu] nvarchar(4),[zidongyunxing] nvarchar(2),[kaiqishoufei] nvarchar(2),[danweibixu] nvarchar(2),[beijingshezhi] nvarchar(2),[jinzhibeijing] nvarchar(2),[zidongbaocun] nvarchar(2),[morenbangdan] nvarchar(20),[shurufa] int,[quanpingmu] nvarchar(2),[bilishoufei] float,[fenduan7] float,[qian2] float,[fenduan9] float,[qian3] float,[fenduan11] float,[qian4] float,[fenduan13] float,[qian5] float,[dianhua] nvarchar(30),[jinzhishoudong] nvarchar(2),[mainSQL] nvarchar(255),[wending] nvarchar(5),[fazhi] nvarchar(8),[zdtuishi1] datetime,[zdzliang1] float,[zdliushui1] nvarchar(21),[zhuangtaiwenzi] nvarchar(151),[zdtuishi2] datetime,[zdzliang2] float,[zdliushui2] nvarchar(50),[baodi11] nvarchar(6),[baodi12] nvarchar(6),[baodifei1] nvarchar(6),[baodi21] nvarchar(6),[baodi22] nvarchar(6),";
                        // This piece carries the display names (chehaoname, pinmingname and
                        // others), the enable switches and the video path. It ends with a comma.
                        sql += "[baodifei2] nvarchar(6),[jingzhongshoufei] nvarchar(2),[zongzhongshoufei] nvarchar(2),[zuida] int,[zidongbeifen] nvarchar(2),[huifushijian] nvarchar(25),[suodingshijian] nvarchar(20),[qiyonglingkou] nvarchar(2),[gongshikouzhong] nvarchar(50),[zidongjiyi] nvarchar(2),[yunxujinebianji] nvarchar(2),[shipin] nvarchar(2),[zhuapai] nvarchar(2),[baocunshijian] nvarchar(3),[deltime] nvarchar(20),[liushuihaoriqi] nvarchar(2),[maopiriqi] nvarchar(2),[chehaoname] nvarchar(4),[pinmingname] nvarchar(4),[danweiname] nvarchar(4),[danjianame] nvarchar(5),[bei1name] nvarchar(5),[maozhongsibangname] nvarchar(6),[pizhongsibangname] nvarchar(6),[maozhongname] nvarchar(4),[pizhongname] nvarchar(4),[jingzhongname] nvarchar(4),[shizhongname] nvarchar(4),[bangfeiname] nvarchar(4),[mingchengname] nvarchar(4),[kouliangname] nvarchar(4),[lingkou2name] nvarchar(4),[qiyongkou2] nvarchar(2),[qiyongdanjia] nvarchar(2),[qiyongbei1] nvarchar(2),[xiangling] nvarchar(2),[xianglinglujing] nvarchar(242),[qiyongshengfenzimu] nvarchar(2),[bei2name] nvarchar(4),[qiyongbei2] nvarchar(2),[guigename] nvarchar(4),[qiyongguige] nvarchar(2),[gongshi] nvarchar(50),[shipinlujing] nvarchar(180),[lushu] nvarchar(2),[yihao] nvarchar(2),[erhao] nvarchar(2),[sanhao] nvarchar(2),[sihao] nvarchar(2),[beiyong1] nvarchar(2),[beiyong2] nvarchar(10),[beiyong3] nvarchar(100),[rootname] nvarchar(150),[shujutongji] nvarchar(2),[riqigeshi] nvarchar(10),[jinexiaoshuwei] nvarchar(2),[guigetanchu] nvarchar(2),[bei1tanchu] nvarchar(2),[bei2tanchu] nvarchar(2),[kgdun] nvarchar(2),[xianshikgdun] nvarchar(2),[zhijiedanjia] nvarchar(2),[kgdunshoufei] nvarchar(2),[dibuwenzi] nvarchar(252),";
                        // This piece holds the small-ticket, calibration-offset and report-header
                        // columns. It ends with a comma.
                        sql += "[xiankaleixing] nvarchar(2),[danshuang] nvarchar(2),[zhengpian1] float,[zhengpian2] float,[fupian1] float,[fupian2] float,[pici] int,[qiyongxp] nvarchar(2),[xpdayinji] nvarchar(50),[xpbangdan] nvarchar(20),[taitou] nvarchar(50),[zidongxp] nvarchar(2),[zidongqingchuxp] nvarchar(2),[zhongliangweishu] nvarchar(2),[renqing] nvarchar(2),[qiyongwending] nvarchar(2),[zdbeifen] nvarchar(1),[danshuangxuanzhong] nvarchar(2),[qiyongyucunkuan] nvarchar(2),[baobiaotaitou1] nvarchar(32),[baobiaotaitou2] nvarchar(32),[baobiaotaitou3] nvarchar(32),[baobiaotaitou4] nvarchar(32),[baobiaotaitou5] nvarchar(32),[baobiaotaitou6] nvarchar(32),[baobiaotaitou7] nvarchar(32),[banbenhao] nvarchar(5),[pinmingtanchu] nvarchar(2),[danweitanchu] nvarchar(2),[guigebixu] nvarchar(2),[bei1bixu] nvarchar(2),[bei2bixu] nvarchar(2),[danjitanchu] nvarchar(2),[yunxuyucun] nvarchar(1),[yilian] nvarchar(8),[erlian] nvarchar(8),[sanlian] nvarchar(8),[silian] nvarchar(8),[wulian] nvarchar(8),[jianbang] nvarchar(6),[siji] nvarchar(6),[baoguan] nvarchar(6),";
                        // This piece holds the pop-up, add, drop-down and tier-price switches. It
                        // ends with a comma.
                        sql += "[duoci] nvarchar(1),[picibangdan] nvarchar(15),[pizhongcaozuo] nvarchar(1),[heixiazizhuapai] nvarchar(1),[bei11] nvarchar(10),[bei22] int,[bei33] int,[bei44] int,[bei55] int,[bei66] int,[xianshicishu] nvarchar(2),[fangliangname] nvarchar(4),[fangliangxishuname] nvarchar(4),[qiyongfangliang] nvarchar(2),[qiyonglingdan] nvarchar(2),[qiyongchexing] nvarchar(2),[qiyongtaoda] nvarchar(2),[qiyongyincang] nvarchar(2),[yincangtianshu] nvarchar(4),[jiechumima] nvarchar(12),[qiyongcaiwujiesuan] nvarchar(2),[zhuanyongziduan] nvarchar(12),[shangxiaban] nvarchar(2),[ldshuruzhongliang] nvarchar(2),[ldxianshidanjia] nvarchar(2),[ldjineshuru] nvarchar(2),[yunxdayin] nvarchar(2),[yunxuchakan] nvarchar(2),[qiehuan] nvarchar(2),[dayinguanbi] nvarchar(2),[baocunguanbi] nvarchar(2),[xiugaidanjia] nvarchar(2),[zengjiapinming] nvarchar(2),[zengjiadanwei] nvarchar(2),[zengjiaguige] nvarchar(2),[zengjiabei1] nvarchar(2),[zengjiabei2] nvarchar(2),[guigexiala] nvarchar(2),[danweixiala] nvarchar(2),[bei1xiala] nvarchar(2),[bei2xiala] nvarchar(2),[pinmingxiala] nvarchar(2),[renqing11] nvarchar(2),[bixushoufei] nvarchar(2),[shijindanjia] nvarchar(2),[fenduan15] float,[fenduan17] float,[fenduan19] float,[fenduan21] float,[qian55] float,[qian66] float,[chongfu] nvarchar(2),[qiyongbaobiao] nvarchar(2),[baobiaoyangshi] nvarchar(20),[maozhongshoufei] nvarchar(2),[kaijiqidong] nvarchar(2),[zidongdenglu] nvarchar(2),[fangweishu1] nvarchar(2),[fangweishu2] nvarchar(2),[fangshi] nvarchar(2),";
                        // The last piece closes the list. A later ALTER adds zhuanzhang, which
                        // only works if this table exists by then.
                        sql += "[qiyongxiugai] nvarchar(2),[tongjifangshi] nvarchar(20),[qiyongtongji] nvarchar(2),[a4zhengban] nvarchar(10),[liushuifangshi] nvarchar(2),[liushuiyangshi] nvarchar(2),[chehaotaitou] nvarchar(50),[baoliuweishu] nvarchar(2),[huizong1] nvarchar(32),[huizong2] nvarchar(32),[huizong3] nvarchar(32),[huizong4] nvarchar(32),[huizong5] nvarchar(32),[huizong6] nvarchar(32),[yuanfaname] nvarchar(4),[sunhaoname] nvarchar(4),[qiyongyuanfa] nvarchar(2),[qiyongyucundun] nvarchar(2),[yucunliushui] int,[yihaobang] nvarchar(255),[erhaobang] nvarchar(255),[sanhaobang] nvarchar(255),[sihaobang] nvarchar(255),[wuhaobang] nvarchar(255),[yihaoname] nvarchar(10),[erhaoname] nvarchar(10),[sanhaoname] nvarchar(10),[sihaoname] nvarchar(10),[wuhaoname] nvarchar(10),[duojilianwang] nvarchar(2),[xitongshijian] nvarchar(20),[baobiaotaitou8] nvarchar(32),[baobiaotaitou9] nvarchar(32),[huizong7] nvarchar(32),[huizong8] nvarchar(32),[huizong9] nvarchar(32),[guanliankoulv] nvarchar(1),[pinming1] nvarchar(50),[pinming2] nvarchar(50),[pinming3] nvarchar(50),[xianshijine] nvarchar(2),[pingbirejian] nvarchar(2),[diqu] nvarchar(10),[bianhao] nvarchar(2),[gongsi] nvarchar(50))";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // jinchuleibie defaults to '0' here, while the bei tables give it no
                        // default. Rows inserted without it differ between the two kinds of table.
                        sql = "CREATE TABLE [dbo].[guige] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(22),[leibie] nvarchar(12),[jine] float,[danjia] float,[zhujifu] nvarchar(4),[danjia2] float,[danjia3] float,[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(15),[bianhao] nvarchar(2),[diqu] nvarchar(10),[jinchuleibie] nvarchar(20) default '0',[yunfeijine] float)";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // The \r\n sequences are only whitespace to SQL Server and do not change
                        // the statement. Unlike most guarded tables, a failure here is shown to
                        // the user.
                        sql = "CREATE TABLE [yuzhuang] (\r\n[ID] int identity(1,1) primary key NOT NULL,\r\n[liushuihao] nvarchar (18) NULL,\r\n[chehao] nvarchar (20) NULL,\r\n[pinming] nvarchar (30) NULL,\r\n[danwei] nvarchar (30) NULL,\r\n[guige] nvarchar (30) NULL,\r\n[bei1] nvarchar (30) NULL,\r\n[bei2] nvarchar (30) NULL,\r\n[bei3] nvarchar (30) NULL,\r\n[pizhong] float default 0,\r\n[riqi] datetime,\r\n[maozhong] float default 0,\r\n[danjia] float default 0,\r\n[name] nvarchar (6),\r\n[beiyong2] nvarchar (10) default '0',\r\n[beiyong3] float default 0,\r\n[xpdayincishu] float default 0,\r\n[kahaoepc] nvarchar (32) default '_',\r\n[bei4] nvarchar (30) NULL,\r\n[bei5] nvarchar (30) NULL,\r\n[bei6] nvarchar (30) NULL,\r\n[bei7] nvarchar (30) NULL,\r\n[gongsi] nvarchar (15) default '未设置',\r\n[diqu] nvarchar (10) default '未设置',\r\n[shangchuan] nvarchar (6) default '未上传',\r\n[tiaoma] nvarchar(30) default '0',\r\n[kahao] nvarchar(50) default '0'\r\n)";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch (Exception ex)
                    {
                        // The full exception text is shown, and the method then goes on to the
                        // next table; it does not stop.
                        MessageBox.Show(ex.ToString());
                    }

                    try
                    {
                        // The key column here is lowercase id. Every flag column defaults to '1',
                        // so a row inserted with only gongsi and diqu has every option set to '1'.
                        sql = "CREATE TABLE [huayanshezhi] (\r\n[id] int identity(1,1) primary key NOT NULL,\r\n[gongsi] nvarchar (15) default '未设置',\r\n[diqu] nvarchar (10) default '未设置', \r\n[pinming] nvarchar (2) default '1', \r\n[danwei] nvarchar (2) default '1', \r\n[guige] nvarchar (2) default '1', \r\n[bei1] nvarchar (2) default '1', \r\n[bei2] nvarchar (2) default '1', \r\n[bei3] nvarchar (2) default '1', \r\n[bei4] nvarchar (2) default '1', \r\n[bei5] nvarchar (2) default '1', \r\n[bei6] nvarchar (2) default '1', \r\n[bei7] nvarchar (2) default '1', \r\n[beiyong1] nvarchar (2) default '1', \r\n[beiyong2] nvarchar (2) default '1', \r\n[beiyong3] nvarchar (2) default '1', \r\n[beiyong4] nvarchar (2) default '1', \r\n[beiyong5] nvarchar (2) default '1', \r\n[kou1] nvarchar (2) default '1', \r\n[kou2] nvarchar (2) default '1', \r\n[danjia] nvarchar (2) default '1', \r\n[fangxi] nvarchar (2) default '1', \r\n[yuanfa] nvarchar (2) default '1',\r\n[yunfeidanjia] nvarchar (2) default '1',\r\n[fa1] nvarchar (2) default '1',\r\n[fa2] nvarchar (2) default '1',\r\n[fa3] nvarchar (2) default '1',\r\n[fa4] nvarchar (2) default '1',\r\n[fa5] nvarchar (2) default '1',\r\n[fa6]  nvarchar (2) default '1',\r\n[bianhao] nvarchar (10) default '1'\r\n\r\n)";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch (Exception ex)
                    {
                        // As with yuzhuang, the error is reported and setup continues.
                        MessageBox.Show(ex.ToString());
                    }

                    try
                    {
                        // ribaobiao stores riqi as nvarchar(50), not datetime. Date filters on
                        // this table therefore compare text unless the caller converts the values.
                        sql = "CREATE TABLE [ribaobiao] (\r\n[ID] int identity(1,1) primary key NOT NULL,\r\n[riqi] nvarchar (50),\r\n[pinming] nvarchar (50), \r\n[danwei] nvarchar (30) default '0' , \r\n[cheshu] float default 0, \r\n[dangrikaipiao] float default 0,\r\n[yuekaipiao] float default 0,\r\n[shangrijieyu] float default 0,\r\n[benrijieyu] float default 0,\r\n[benrizhuanru] float default 0,\r\n[beiyong] nvarchar (10) default '0',\r\n[beiyong2] nvarchar (10) default '0',\r\n[beiyong3] nvarchar (10) default '0',\r\n[yunfeijine] float default 0,\r\n[fangliang] float default 0,\r\n[dangrifeiyong] float default 0,\r\n[yuefeiyong] float default 0,\r\n[benriyukuan] float default 0,\r\n[shangriyukuan] float default 0,\r\n[benricunkuan] float default 0\r\n )";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // jinchuhuo is built in four pieces. Its columns are mostly jin/xiao/nei
                        // triples of two-character switches. The ALTER after this try depends on
                        // the table existing.
                        sql = "CREATE TABLE [jinchuhuo] ([ID] int identity(1,1) primary key NOT NULL,[shangchuantupian] nvarchar(2),[heixiazishangchuan] nvarchar(2),[bei7namejin] nvarchar(4),[bei7namexiao] nvarchar(4),[bei7namenei] nvarchar(4),[bei6namenei] nvarchar(4),[bei6namexiao] nvarchar(4),[bei6namejin] nvarchar(4),[bei5namejin] nvarchar(4),[qiyongyingpan] nvarchar(4),[yppass] nvarchar(30),";
                        // This piece holds the service login columns, the channel integers
                        // tongdao1–4 and the print settings. It ends with a comma.
                        sql += "[bei4namejin] nvarchar(4),[ypadmin] nvarchar(30),[yingpanip] nvarchar(30),[bei3namejin] nvarchar(4),[tongdao1] int default 0,[tongdao2] int default 0,[tongdao3] int default 0,[tongdao4] int default 0,[bei2namejin] nvarchar(4),[chehaozhuji] nvarchar(2),[bei1namejin] nvarchar(4),[bei1namexiao] nvarchar(4),[bei1namenei] nvarchar(15),[guigenamejin] nvarchar(4),[guigenamexiao] nvarchar(240),[guigenamenei] nvarchar(240),[rengongjin] nvarchar(2),[rengongnei] nvarchar(2),[rengongxiao] nvarchar(2),[rengongname] nvarchar(4),[qiyongrengong] nvarchar(2),[rengonggongshi] nvarchar(2),[rengongche] nvarchar(10),[rengongdun] nvarchar(10),[fuhepinming] nvarchar(2),[fuhecanshu] nvarchar(2),[fuhedayin] nvarchar(2),[qiyongfuhe] nvarchar(2),[diqu] nvarchar(10),[fuwuqinameip] nvarchar(50),[shujukuname] nvarchar(50),[pass] nvarchar(50),[zhanghuname] nvarchar(50),[bao1] nvarchar(2),[bao2] nvarchar(2),[bao3] nvarchar(4),[bao4] nvarchar(4),[bao5] nvarchar(10),[bao6] nvarchar(10),[beifenlujing] nvarchar(250),[shuliangy] nvarchar(2),[guobiao] float default 0,[bili] int default 0,[zhijiejingzhong] nvarchar(2),[chaoxianbaocun] nvarchar(2),[qiyongchaoxian] nvarchar(2),[buxushezhi] nvarchar(2),[buxudiaoyong] nvarchar(2),[pincijin] int default 0,[pincixiao] int default 0,[pincinei] int default 0,[dancijin] int default 0,[dancixiao] int default 0,[dancinei] int default 0,[guicijin] int default 0,[guicixiao] int default 0,[guicinei] float default 0,[bei1cijin] int default 0,[bei1cixiao] int default 0,[bei1cinei] int default 0,[gongsi] nvarchar(15),[fujianjin] nvarchar(2),[fujianchu] nvarchar(2),[fajianjin] nvarchar(2),[fajianchu] nvarchar(2),[qiyongfujian] nvarchar(2),[qiyongfajian] nvarchar(2),[qiyongfu1] nvarchar(2),[qiyongfu2] nvarchar(2),[fu1name] nvarchar(4),[fu2name] nvarchar(4),[fu1danwei] nvarchar(6),[fu2danwei] nvarchar(6),[fu1gongshi] nvarchar(2),[fu2gongshi] nvarchar(2),[fujianbaocun] nvarchar(2),[fujianpins] nvarchar(100),[fajianname] nvarchar(4),[fajiandanwei] nvarchar(2),[fajianpiancha] nvarchar(10),[fajianbaocun] nvarchar(2),[qiyongtaoda] nvarchar(2),[liushuiysjin] nvarchar(2),[liushuiysxiao] nvarchar(2),[liushuiysnei] nvarchar(2),[picibdjin] nvarchar(13),[picibdxiao] nvarchar(13),[picibdnei] nvarchar(13),[taitoujin] nvarchar(20),[taitouxiao] nvarchar(20),[taitounei] nvarchar(20),[dibujin] nvarchar(50),[dibuxiao] nvarchar(50),[dibunei] nvarchar(150),[jianbangjin] nvarchar(6),[jianbangxiao] nvarchar(6),[jianbangnei] nvarchar(6),[baoguanjin] nvarchar(6),[baoguanxiao] nvarchar(6),[baoguannei] nvarchar(6),[sijijin] nvarchar(6),[sijixiao] nvarchar(6),[sijinei] nvarchar(6),[yilianjin] nvarchar(8),[yilianxiao] nvarchar(8),[yiliannei] nvarchar(8),[erlianjin] nvarchar(120),[erlianxiao] nvarchar(8),[erliannei] nvarchar(8),";
                        // This piece holds the ticket size and format columns and the bei6/bei7
                        // and deduction switches. It ends with a comma.
                        sql += "[sanlianjin] nvarchar(120),[sanlianxiao] nvarchar(120),[sanliannei] nvarchar(8),[silianjin] nvarchar(8),[silianxiao] nvarchar(8),[siliannei] nvarchar(8),[wulianjin] nvarchar(120),[wulianxiao] nvarchar(25),[wuliannei] nvarchar(25),[morenbdjin] nvarchar(18),[morenbdxiao] nvarchar(18),[morenbdnei] nvarchar(18),[bdleixjin] nvarchar(6),[bdleixiao] nvarchar(6),[bdleixnei] nvarchar(100),[bdkuanjin] float default 0,[bdkuanxiao] float default 0,[bdkuannei] float default 0,[bdangaojin] float default 0,[bdangaoxiao] float default 0,[bdangaonei] float default 0,[bdgeshijin] nvarchar(30),[bdgeshixiao] nvarchar(30),[bdgeshinei] nvarchar(30),[kuanmjin] nvarchar(5),[kuanmxiao] nvarchar(5),[danweinamejin] nvarchar(4),[danweinamexiao] nvarchar(6),[danweinamenei] nvarchar(240),[bjingR] nvarchar(4),[bjingG] nvarchar(4),[bjingB] nvarchar(4),[qiyongkouhuokuan] nvarchar(2),[kouyunfeiname] nvarchar(5),[bei6name] nvarchar(5),[bei7name] nvarchar(5),[qiyongbei6] nvarchar(2),[qiyongbei7] nvarchar(2),[bei6bixu] nvarchar(2),[bei7bixu] nvarchar(2),[guanlianbei6] nvarchar(2),[guanlianbei7] nvarchar(2),[bei6jin] nvarchar(2),[bei6xiao] nvarchar(2),[bei6nei] nvarchar(2),[bei7jin] nvarchar(2),[bei7xiao] nvarchar(2),[bei7nei] nvarchar(2),[bei6xiala] nvarchar(2),[bei7xiala] nvarchar(2),[zengjiabei6] nvarchar(2),[zengjiabei7] nvarchar(2),[guobiaokouliang] nvarchar(7),[guobiaokoujia] nvarchar(7),[chehaojin] nvarchar(2),[chehaoxiao] nvarchar(2),[chehaonei] nvarchar(2),[koukuanname] nvarchar(5),[qiyongkouyunfei] nvarchar(2),[kouhuokuanjin] nvarchar(2),[kouhuokuanxiao] nvarchar(2),[kouhuokuannei] nvarchar(2),[kouyunfeijin] nvarchar(2),[kouyunfeixiao] nvarchar(2),[kouyunfeinei] nvarchar(2),[chaoemoshi] nvarchar(2),[yunfeijin] nvarchar(2),[yunfeinei] nvarchar(2),[yunfeixiao] nvarchar(2),[koujiajin] nvarchar(2),[koujiaxiao] nvarchar(2),[koujianei] nvarchar(2),[qiyongkoujia] nvarchar(2),[kougjiagongshi] nvarchar(2),";
                        // The last piece closes the list with the per-field jin/xiao/nei switches
                        // and bianhao.
                        sql += "[koujianame] nvarchar(5),[qiyongyunfei] nvarchar(2),[morenyunjia] nvarchar(10),[yunfeixiaoshuwei] nvarchar(2),[yuanjiaquzheng] nvarchar(2),[yunfeiname] nvarchar(4),[yundanjianame] nvarchar(4),[morenxianshi] nvarchar(4),[qiyongneidao] nvarchar(2),[qiyongxiaoshou] nvarchar(2),[qiyongjinhuo] nvarchar(2),[pinmingjin] nvarchar(2),[danweijin] nvarchar(2),[guigejin] nvarchar(2),[bei1jin] nvarchar(2),[bei2jin] nvarchar(2),[bei3jin] nvarchar(2),[bei4jin] nvarchar(6),[bei5jin] nvarchar(2),[danjiajin] nvarchar(2),[kou1jin] nvarchar(2),[kou2jin] nvarchar(2),[fangxijin] nvarchar(2),[yuanfajin] nvarchar(2),[pinmingxiao] nvarchar(2),[danweixiao] nvarchar(2),[guigexiao] nvarchar(2),[bei1xiao] nvarchar(2),[bei2xiao] nvarchar(2),[bei3xiao] nvarchar(2),[bei4xiao] nvarchar(2),[bei5xiao] nvarchar(2),[danjiaxiao] nvarchar(2),[kou1xiao] nvarchar(2),[kou2xiao] nvarchar(2),[fangxixiao] nvarchar(2),[yuanfaxiao] nvarchar(2),[pinmingnei] nvarchar(2),[danweinei] nvarchar(2),[guigenei] nvarchar(2),[bei1nei] nvarchar(2),[bei2nei] nvarchar(2),[bei3nei] nvarchar(2),[bei4nei] nvarchar(2),[bei5nei] nvarchar(2),[danjianei] nvarchar(2),[kou1nei] nvarchar(2),[kou2nei] nvarchar(2),[fangxinei] nvarchar(2),[yuanfanei] nvarchar(2),[bianhao] nvarchar(2))";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch
                    {
                    }

                    // Columns the local schema has and the program reads from the server in SQL
                    // mode, which the CREATE texts above lack: the card readers and the picture
                    // upload switch (Form2main's device settings), the transfer switch read with
                    // the deposit settings, and the bei5 price caps the weighing screen reads.
                    try
                    {
                        // In SQL Server, one ALTER TABLE ADD with several columns succeeds or
                        // fails as a whole. If any of these twelve columns already exists, none of
                        // them is added, and the empty catch hides that.
                        sql = "ALTER TABLE [jinchuhuo] ADD [IPAddress] nvarchar(30) default '',[IPduankou] nvarchar(10) default '',[IPduxiedizhi] nvarchar(2) default 'FF',[IPAddress2] nvarchar(30) default '',[IPduankou2] nvarchar(10) default '',[IPduxiedizhi2] nvarchar(2) default 'FF',[fu1IPAddress] nvarchar(30) default '',[fu1IPduankou] nvarchar(10) default '',[fu1IPduxiedizhi] nvarchar(2) default 'FF',[fu2IPAddress] nvarchar(30) default '',[fu2IPduankou] nvarchar(10) default '',[fu2IPduxiedizhi] nvarchar(2) default 'FF'";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // The default '0' fills zhuanzhang for rows inserted later. Gongsi was
                        // just created in this run, so no older rows exist to be affected.
                        sql = "ALTER TABLE [Gongsi] ADD [zhuanzhang] nvarchar(2) default '0'";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // bei5 comes from an unguarded CREATE earlier in this run, so in a run
                        // that reaches this point the table exists. The six float columns default
                        // to 0.
                        sql = "ALTER TABLE [bei5] ADD [fengding] float default 0,[fengding2] float default 0,[maijinpizhong] float default 0,[teshudanjia1] float default 0,[maichupizhong] float default 0,[teshudanjia2] float default 0";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // pinming holds a price per product (pinmingdanjia, danjia2, danjia3) and
                        // the values koulv, fangxi and danzhong.
                        sql = "CREATE TABLE [dbo].[pinming] ([ID] int identity(1,1) primary key NOT NULL,[pinmingname] nvarchar(25),[pinmingleibie] nvarchar(15),[pinmingdanjia] float,[koulv] float,[fangxi] float,[zhujifu] nvarchar(4),[guige] nvarchar(22),[danjia2] float,[danjia3] float,[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(15),[bianhao] nvarchar(2),[leibie] nvarchar(4),[danzhong] float,[diqu] nvarchar(10))";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // qita keeps the small-ticket (xiao) and internal (nei) print layouts side
                        // by side in one row.
                        sql = "CREATE TABLE [dbo].[qita] ([ID] int identity(1,1) primary key NOT NULL,[gongsi] nvarchar(15),[zhijiejingzhong] nvarchar(2),[qiyongchaoxian] nvarchar(2),[chaoxianbaocun] nvarchar(2),[buxudiaoyong] nvarchar(2),[buxushezhi] nvarchar(2),[jingzhongpiancha] float,[morenbangdanxiao] nvarchar(50),[yilianxiao] nvarchar(50),[erlianxiao] nvarchar(50),[sanlianxiao] nvarchar(50),[silianxiao] nvarchar(50),[wulianxiao] nvarchar(50),[taitouxiao] nvarchar(50),[dibuwenzixiao] nvarchar(50),[bangdanleixingxiao] nvarchar(50),[bangdangeshixiao] nvarchar(50),[bangdangaoxiao] float,[bangdankuanxiao] float,[morenbangdannei] nvarchar(50),[bangdangeshinei] nvarchar(50),[yiliannei] nvarchar(50),[erliannei] nvarchar(50),[sanliannei] nvarchar(50),[siliannei] nvarchar(50),[wuliannei] nvarchar(50),[taitounei] nvarchar(50),[dibuwenzinei] nvarchar(50),[bangdanleixingnei] nvarchar(50),[bangdankuannei] float,[bangdangaonei] float,[bianhao] nvarchar(2))";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch
                    {
                    }

                    // pass is unguarded. A failure here skips every later table, the seed row and
                    // the follow-up call, and the error is shown.
                    sql = "CREATE TABLE [dbo].[pass] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(6),[pass] nvarchar(20),[shanchu] nvarchar(2),[xiugai] nvarchar(2),[zonghe] nvarchar(2),[tongxun] nvarchar(2),[beifen] nvarchar(2),[bangdan] nvarchar(2),[lingkou] nvarchar(2),[yucun] nvarchar(2),[baobiao] nvarchar(2),[chaxun] nvarchar(2),[shoufei] nvarchar(2),[shezhi] nvarchar(2),[dayinquan] nvarchar(2),[beiquan1] nvarchar(2),[beiquan2] nvarchar(2),[yonghu] nvarchar(2),[canshu] nvarchar(2),[xiugaizhong] nvarchar(1),[beiyongquan1] nvarchar(1),[beiyongquan2] nvarchar(1),[bianhao] nvarchar(2),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(15),[diqu] nvarchar(10),[cangguan] nvarchar(2),[fuhe] nvarchar(2),[baoliu1] nvarchar(2),[baoliu2] nvarchar(2),[baoliu3] nvarchar(2))";
                    ExecuteSchemaCommand(connection, sql);

                    // The user rights the login reads; without them its first try fails and
                    // only its catch adds them.
                    try
                    {
                        // pass was created just above and holds no rows yet, so only later inserts
                        // get these '0' defaults.
                        sql = "ALTER TABLE [pass] ADD [gaipizhong] nvarchar(2) default '0',[gaikouzhong] nvarchar(2) default '0',[tebie1] nvarchar(2) default '0',[tebie2] nvarchar(2) default '0',[tebie3] nvarchar(2) default '0',[tebie4] nvarchar(2) default '0',[tebie5] nvarchar(2) default '0',[tebie6] nvarchar(2) default '0'";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // liushuihao holds counter columns (zuida, jinliu, xiaoliu, neiliu and
                        // others) as int, and three image columns. jinshi is nvarchar(50), while
                        // xiaoshi and neishi are int.
                        sql = "CREATE TABLE [dbo].[liushuihao] ([ID] int identity(1,1) primary key NOT NULL,[zuida] int,[liushuihao] nvarchar(20),[liushuihao2] nvarchar(20),[yucunliushui] int,[pingzhengbianhao] int,[jinliu] int,[xiaoliu] int,[neiliu] int,[jinshi] nvarchar(50),[xiaoshi] int,[neishi] int,[zuidashi] int,[xitongshijian] nvarchar(20),[bianhao] nvarchar(2),[gongsi] nvarchar(15),[diqu] nvarchar(10),[ziding1] image,[ziding2] image,[ziding3] image)";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // yucunkuan is keyed by 编号 like chehao and zhineng. pinming defaults to
                        // '默认' and shangchuan to '未上传', so deposits inserted without them start in
                        // those states.
                        sql = "CREATE TABLE [yucunkuan] ([编号] int identity(1,1) primary key NOT NULL,[danwei] nvarchar(22),[yukuan] float default 0,[yudun] float default 0,[bencicunkuan] float default 0,[bencicundun] float default 0,[shangciyue] float default 0,[shangciyudun] float default 0,[tixing] float default 0,[tixingdun] float default 0,[cunkuanriqi] datetime,[caozuoyuan] nvarchar(4),[beizhu] nvarchar(100),[biaozhi] nvarchar(5),[yucunliushui] nvarchar(8),[shifougengxin] nvarchar(2),[shangchuan] nvarchar(6) default '未上传',[bendiyuancheng] nvarchar(25),[gengxinshijian] datetime default getdate(),[gongsi] nvarchar(15),[bianhao] nvarchar(2),[leibie] nvarchar(4),[diqu] nvarchar(10),[pinming] nvarchar (25) default '默认',[kahao] nvarchar(50) default '0')";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // xiaopiao holds small-ticket rows: weight, customer and product per
                        // liushuihao and pici.
                        sql = "CREATE TABLE [dbo].[xiaopiao] ([ID] int identity(1,1) primary key NOT NULL,[liushui] nvarchar(15),[liushuihao] nvarchar(20),[xpriqi] datetime,[pici] nvarchar(6),[zhongliang] float,[danwei] nvarchar(22),[pinming] nvarchar(25),[bianhao] nvarchar(2))";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // zhineng is mostly one- or two-character flag columns named after the
                        // fields of chengzhong. bei4 is nvarchar(4), the widest of them.
                        sql = "CREATE TABLE [dbo].[zhineng] ([编号] int identity(1,1) primary key NOT NULL,[diqu] nvarchar(10),[gongsi] nvarchar(15),[liushuihao] nvarchar(1),[riqi] nvarchar(1),[chehao] nvarchar(1),[pinming] nvarchar(1),[danwei] nvarchar(1),[guige] nvarchar(1),[bei1] nvarchar(1),[bei2] nvarchar(1),[bei3] nvarchar(1),[bei4] nvarchar(4),[bei5] nvarchar(1),[maozhong] nvarchar(1),[pizhong] nvarchar(1),[jingzhong] nvarchar(1),[lingkou] nvarchar(1),[shizhong] nvarchar(1),[danjia] nvarchar(1),[jine] nvarchar(1),[maozhongsibang] nvarchar(1),[pizhongsibang] nvarchar(1),[zhefangxishu] nvarchar(1),[fangliang] nvarchar(1),[ssss] nvarchar(1),[pizhongjine] nvarchar(2),[zhuangtai] nvarchar(2),[lingkou2] nvarchar(2),[zongkou] nvarchar(2),[yuliu1] nvarchar(2),[yuliu2] nvarchar(2),[yuliu3] nvarchar(2),[yuliu4] nvarchar(2),[yuliu5] nvarchar(2),[bei6] nvarchar(2),[bei7] nvarchar(2),[xiugaishijian] nvarchar(2),[zuofeishijian] nvarchar(2),[huifushijian] nvarchar(2),[leixing] nvarchar(2),[jiesuan] nvarchar(2),[shuifenkoujia] nvarchar(2),[shuifenkouliang] nvarchar(2),[shuifenkoujine] nvarchar(2),[yunfeidanjia] nvarchar(2),[yingjieyunfei] nvarchar(2),[yunfeijine] nvarchar(2),[kouyunfei] nvarchar(2),[kouhuokuan] nvarchar(2),[bianhao] nvarchar(1))";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // lingkoujiegou stores zhongliang as nvarchar(5), so values are kept as
                        // short text, not numbers.
                        sql = "CREATE TABLE [dbo].[lingkoujiegou] ([ID] int identity(1,1) primary key NOT NULL,[lingkouwu] nvarchar(4),[zhongliang] nvarchar(5),[danwei] nvarchar(2),[bianhao] nvarchar(2))";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // zhoushu has the same name/leibie/jine shape as the start of guige,
                        // without the extra prices.
                        sql = "CREATE TABLE [dbo].[zhoushu] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(15),[leibie] nvarchar(12),[jine] float,[bianhao] nvarchar(2))";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // jiquanxiaoxi holds messages: who published them and when, and who
                        // handled them and when. chulishijian defaults to the insert time.
                        sql = "CREATE TABLE [dbo].[jiquanxiaoxi] ([ID] int identity(1,1) primary key NOT NULL,[xiaoxiliushui] nvarchar(40),[neirong] nvarchar(249),[fabushijian] datetime,[faburen] nvarchar(10),[fabugongsi] nvarchar(15),[chulishijian] datetime default getdate(),[chuliren] nvarchar(5),[chuliyijian] nvarchar(249),[beiyong11] nvarchar(10),[beiyong22] nvarchar(10),[gongsi] nvarchar(15),[diqu] nvarchar(10),[shangchuan] nvarchar(4),[bianhao] nvarchar(2))";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // emplianwang follows emp's column list, but several widths differ. For
                        // example, yilian–wulian are 50 instead of 30, siji and jianbang are 8
                        // instead of 6, and bianhao is 2 instead of 20. Copying rows from emp can
                        // therefore fail on truncation.
                        sql = "CREATE TABLE [emplianwang] ([ID] int identity(1,1) primary key NOT NULL,[liushuihao] nvarchar(20),[chehao] nvarchar(11),[pinming] nvarchar(25),[danwei] nvarchar(22),[maozhong] nvarchar(14),[pizhong] nvarchar(14),[jingzhong] nvarchar(14),[maozhongsibang] nvarchar(6),[pizhongsibang] nvarchar(6),[maozhongshijian] nvarchar(20),[pizhongshijian] nvarchar(20),[riqi] nvarchar(20),[daxie] nvarchar(30),[gongsiname] nvarchar(25),[feiyong] nvarchar(50),[dianhua] nvarchar(30),[lingkoubiaoti1] nvarchar(6),";
                        // The middle piece matches the corresponding part of emp and ends with a
                        // comma.
                        sql += "[lingkoubiaoti2] nvarchar(6),[zhongliang] nvarchar(12),[lingkoupinming] nvarchar(12),[shijikouliang] nvarchar(12),[lingkou] nvarchar(12),[shizhong] nvarchar(16),[chehaoname] nvarchar(4),[pinmingname] nvarchar(4),[danweiname] nvarchar(4),[danjianame] nvarchar(5),[bei1name] nvarchar(5),[maozhongname] nvarchar(4),[pizhongname] nvarchar(4),[jingzhongname] nvarchar(4),[shizhongname] nvarchar(4),[mingchengname] nvarchar(4),[maozhongsibangname] nvarchar(6),[pizhongsibangname] nvarchar(6),[kouliangname] nvarchar(4),[bangfeiname] nvarchar(4),[danjia] nvarchar(12),[bei1] nvarchar(30),[feiyong2] nvarchar(50),[bei2] nvarchar(30),[guige] nvarchar(22),[bei2name] nvarchar(4),[guigename] nvarchar(4),[bilishoufei] nvarchar(5),[dibuwenzi] nvarchar(252),[jinedaxie] nvarchar(30),[kgdun] nvarchar(2),[dayincishu] nvarchar(4),[ruchangshijian] nvarchar(30),[chuchangshijian] nvarchar(30),[zhefangxishu] nvarchar(15),[fangliang] nvarchar(15),[fangliangxishuname] nvarchar(4),[fangliangname] nvarchar(4),[paichetaitou] nvarchar(50),[taitou] nvarchar(50),[lingkou2] nvarchar(30),[kou2name] nvarchar(4),[leijicheci] nvarchar(20),[leijifang] nvarchar(20),[leijizhong] nvarchar(20),[leijijine] nvarchar(20),[noduan] nvarchar(5),[nochang] nvarchar(5),[yuanfa] nvarchar(10),[sunhao] nvarchar(10),[sunhaoname] nvarchar(4),[yuanfaname] nvarchar(50),[bei3name] nvarchar(4),[bei4name] nvarchar(4),[bei5name] nvarchar(4),[bei3] nvarchar(30),[bei4] nvarchar(30),[bei5] nvarchar(30),[diqu] nvarchar(10),[quhao] nvarchar(10),[gongsi] nvarchar(15),[yichangxinxi] nvarchar(250),";
                        // The last piece also ends with unbracketed names and the '0'-defaulted
                        // fee, tiaoma and kahao columns.
                        sql += "[zidingliushui] nvarchar(30),[baozhuangname] nvarchar(4),[bei6] nvarchar(50),[bei7] nvarchar(50),[zuofeishijian] nvarchar(50),[xiugaishijian] nvarchar(50),[fuyongshijian] nvarchar(50),[jiesuan] nvarchar(6),[yilian] nvarchar(50),[erlian] nvarchar(50),[sanlian] nvarchar(50),[silian] nvarchar(50),[wulian] nvarchar(50),[siji] nvarchar(8),[jianbang] nvarchar(8),[baoguan] nvarchar(8),[leixing] nvarchar(5),[shuifenkoujia] nvarchar(50),[shuifenkouliang] nvarchar(50),[shuifenkoujine] nvarchar(50),[yunfeidanjia] nvarchar(50),[yingjieyunfei] nvarchar(50),[yunfeijine] nvarchar(50),[kouyunfei] nvarchar(50),[yunfeidaxie] nvarchar(50),[dangqianriqi] nvarchar(50),[fujian1] nvarchar(50),[fujian2] nvarchar(50),[beiyongjine] nvarchar(50),[fujian3] nvarchar(50),[fujian4] nvarchar(50),[fujian5] nvarchar(50),[fujian6] nvarchar(50),[tebieshu1] nvarchar(50),[tebieshu2] nvarchar(50),[fajian1] nvarchar(50),[fajian2] nvarchar(50),[fajian3] nvarchar(50),[fajian4] nvarchar(50),[tebiewenzi] nvarchar(50),[baoguanyijian] nvarchar(50),[yunfeiname] nvarchar(5),[yundanjianame] nvarchar(5),[koujianame] nvarchar(5),[koukuanname] nvarchar(7),[kouhuokuan] nvarchar(20),[bei6name] nvarchar(6),[bei7name] nvarchar(6),[shuifenkouzhong] nvarchar(20),[kouyunfeiname] nvarchar(5),[jiesuanbeizhu] nvarchar(150),[jiesuanriqi] nvarchar(30),[jinxiaoliushui] nvarchar(20),[shijiliushui] nvarchar(20),[danweinamejin] nvarchar(6),[danweinamexiao] nvarchar(6),[danweinamenei] nvarchar(240),[kuanmjin] nvarchar(6),[kuanmxiao] nvarchar(6),[fu1name] nvarchar(20),[fu2name] nvarchar(20),[fu1danwei] nvarchar(10),[fu2danwei] nvarchar(20),[fajianname] nvarchar(10),[fajiandanwei] nvarchar(10),[fuhe] nvarchar(20),[cangguan] nvarchar(20),[rengongname] nvarchar(10),[bianhao] nvarchar(2),[fangliangdanwei] nvarchar(2),[hetongyue] nvarchar(50),liuliang nvarchar(30),liusunhao nvarchar(30),beiyong1 nvarchar(30),beiyong2 nvarchar(30),zhuangxiefei nvarchar(30),[guoqiaofei] nvarchar (50) default '0',[jiayoufei] nvarchar (50) default '0',[xiuchefei] nvarchar (50) default '0',[qitafei] nvarchar (50) default '0',[tiaoma] nvarchar(30) default '0',[kahao] nvarchar(50) default '0')";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch
                    {
                    }

                    try
                    {
                        // kehupinming has 51 float columns, pin0 to pin50, all defaulting to 0,
                        // followed by four total columns per customer.
                        sql = "CREATE TABLE [kehupinming] ([ID] int identity(1,1) primary key NOT NULL,[danwei] nvarchar(25),[pin0] float default 0,[pin1] float default 0,[pin2] float default 0,[pin3] float default 0,[pin4] float default 0,[pin5] float default 0,[pin6] float default 0,[pin7] float default 0,[pin8] float default 0,[pin9] float default 0,[pin10] float default 0,[pin11] float default 0,[pin12] float default 0,[pin13] float default 0,[pin14] float default 0,[pin15] float default 0,[pin16] float default 0,[pin17] float default 0,[pin18] float default 0,[pin19] float default 0,[pin20] float default 0,[pin21] float default 0,[pin22] float default 0,[pin23] float default 0,[pin24] float default 0,[pin25] float default 0,[pin26] float default 0,[pin27] float default 0,[pin28] float default 0,[pin29] float default 0,[pin30] float default 0,[pin31] float default 0,[pin32] float default 0,[pin33] float default 0,[pin34] float default 0,[pin35] float default 0,[pin36] float default 0,[pin37] float default 0,[pin38] float default 0,[pin39] float default 0,[pin40] float default 0,[pin41] float default 0,[pin42] float default 0,[pin43] float default 0,[pin44] float default 0,[pin45] float default 0,[pin46] float default 0,[pin47] float default 0,[pin48] float default 0,[pin49] float default 0,[pin50] float default 0,[zongzhong] float default 0,[jinezong] float default 0,[cheshu] float default 0,[yunfeizong] float default 0,[bianhao] nvarchar(2))";
                        ExecuteSchemaCommand(connection, sql);
                    }
                    catch
                    {
                    }

                    // The seed row goes in last, after all tables exist, and only gongsiliebiao is
                    // needed for it. If it fails, for example because a value is longer than its
                    // column, the failure is shown and the success message is not.
                    try
                    {
                        // One fixed start value is used for both time columns. Because
                        // gengxinshijian is supplied explicitly here, its getdate() default does
                        // not apply to the seed row.
                        DateTime startDate = new DateTime(2011, 1, 1);
                        // The 14 columns match the 14 values in order. zongshu receives the text
                        // '50000', which SQL Server converts to float. bianhao is not listed, so
                        // it stays NULL in the seed row.
                        sql = "INSERT INTO gongsiliebiao(liushuihao,diqu,quhao,gongsi,diqu2,quhao2,gongsi2";
                        sql += ",ftpServerIP,ftpPassword,ftpUser,zongshu,weitiaoshijian,gengxinshijian,ftpwwwcom)values('000','未设置','未设置','未设置','未修改','未修改','未修改',@ftpServerIP,@ftpPassword,@ftpUser,'50000',@weitiaoshijian,@gengxinshijian,'未设置')";
                        // The using block disposes the insert command on both success and failure.
                        // The shared connection stays open.
                        using (SqlCommand insertCommand = new SqlCommand(sql, connection))
                        {
                            // textBox22 feeds ftpServerIP, textBox21 feeds ftpPassword and
                            // textBox20 feeds ftpUser. The parameters appear in a different order
                            // from the text boxes, so this mapping must be kept when the form
                            // changes. No size is given, so the parameter takes its length from
                            // the text. Text longer than the 30-character columns makes the insert
                            // fail.
                            insertCommand.Parameters.Add("@ftpServerIP", SqlDbType.NVarChar).Value = textBox22.Text;
                            insertCommand.Parameters.Add("@ftpPassword", SqlDbType.NVarChar).Value = textBox21.Text;
                            insertCommand.Parameters.Add("@ftpUser", SqlDbType.NVarChar).Value = textBox20.Text;
                            // weitiaoshijian and gengxinshijian both take the same fixed value
                            // through typed DateTime parameters. No date text is parsed, so the
                            // server's language settings do not affect the result.
                            insertCommand.Parameters.Add("@weitiaoshijian", SqlDbType.DateTime).Value = startDate;
                            insertCommand.Parameters.Add("@gengxinshijian", SqlDbType.DateTime).Value = startDate;
                            // Because gongsiliebiao had to be created in this same run, this
                            // insert always writes the first row of an empty table.
                            insertCommand.ExecuteNonQuery();
                        }
                    }
                    catch (Exception ex)
                    {
                        // On a failed insert the full exception is shown.
                        MessageBox.Show(ex.ToString());
                        // Returning here skips the Close below, the chuangjian1048 call and the
                        // success message. The outer finally still closes the connection.
                        return;
                    }

                    // The connection is closed before the follow-up call, which receives only the
                    // connection string, not this connection.
                    connection.Close();
                    // The program's own upgrade to the current tables (tupian for the weighing
                    // pictures, the later columns of chengzhong, chechehao, yucunkuan…), as the
                    // login runs it on a server whose version is behind; "创建" keeps chechehao.
                    new shujukuDAL().chuangjian1048(strDSN1, "创建");
                    // Reached whenever every unguarded CREATE and the seed insert succeeded, even
                    // if guarded creates failed.
                    MessageBox.Show("初始化数据成功！可以进行远程设置和上传保存！");
                }
                catch (Exception ex)
                {
                    // Any tables created before the failure stay in place, because each statement
                    // commits on its own. On a second run the setup stops at the first CREATE,
                    // since gongsiliebiao then already exists.
                    MessageBox.Show(ex.ToString());
                }
            }
            finally
            {
                // This runs on every way out of the method. Close on a connection that is already
                // closed does nothing, so the earlier Close at the end of the success path is
                // harmless.
                connection.Close();
            }
        }
    }
}
