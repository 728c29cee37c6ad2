/*
 * Copies the rows of six tables (excelshezhi, piliangdayin, yuzhuang, huayanshezhi, emphuayan,
 * huayan) from the local database in bendiAccessSQL into the same-named tables of the database at
 * connectstring, then runs schema changes and value resets on that target. Each row becomes one
 * INSERT built by string concatenation. Every read, insert and ALTER sits in a try block with an
 * empty catch, so a failure ends only the block it is in and execution moves on to the next block.
 * Unless laiyuan is "创建", the chechehao table is dropped, recreated and refilled from the target's
 * own chengzhong rows. The later steps add or widen columns on the target and then write default
 * values into them.
 */
using System;
using System.Data;
using System.Security.Cryptography;
using System.Net.Mail;
using DevComponents.DotNetBar;
using System.Windows.Forms;
using JALBELIO.Properties;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.DirectoryServices;

using System.Security.Principal;

using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.Drawing.Imaging;
using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;

namespace JALBELIO
{
    public partial class shujukuDAL
    {


        #region 导入

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' literal of the
        /// concatenated SQL. For example, O'Neil becomes O''Neil. Convert.ToString turns null and
        /// DBNull into "", so empty fields are written as '' and do not throw.
        /// </summary>
        private static string yinhaozhuanyi(object zhi)
        {
            return Convert.ToString(zhi).Replace("'", "''");
        }

        /// <summary>
        /// Reads only from bendiAccessSQL and writes only to connectstring, except in the chechehao
        /// rebuild, which both reads and writes connectstring. The method returns nothing and
        /// reports no failure, because every exception is swallowed by the block it occurs in.
        /// </summary>
        void daoru1048(string connectstring, string laiyuan)
        {

            // Every excelshezhi value, including weights, prices and times, goes through
            // yinhaozhuanyi, so all of them are written as quoted text. A failing row sends
            // control to the empty catch. The rows of this table after it are not copied, but the
            // rows already inserted stay in the target.
            try
            {
                string excel = "select * from excelshezhi";
                // Uses select *, so each mdr["..."] lookup below needs the source table to have
                // that column. If one is missing, the indexer throws on the first row and nothing
                // from this table is copied.
                DataTable dt = AccessHelper.ExecuteDataTable(bendiAccessSQL, excel);
                foreach (DataRow mdr in dt.Rows)
                {
                    // The column list has 41 names and is matched position by position by the 41
                    // quoted values that follow. Adding or removing a column means editing both
                    // lists at the same place.
                    string xszd = "insert into excelshezhi(liushuihao,chehao,pinming,danwei,guige,";
                    xszd += "bei1,bei2,bei3,bei4,bei5,bei6,bei7,maozhongshijian,pizhongshijian,maozhong,";
                    xszd += "pizhong,jingzhong,danjia,feiyong,kou1,kou2,yunfeidanjia,kouyunfei,yunfeijine,";
                    xszd += "yuanfa,sunhao,pizhongsibang,maozhongsibang,kahao,zhuangtai,daxie,caiwujiesuan,jiesuanriqi,";
                    xszd += "jiesuanbeizhu,hetongyue,hetongyudun,fangliang,zhefangxishu,leiji,shizhong,zongkouliang)values(";
                    xszd += "'" + yinhaozhuanyi(mdr["liushuihao"]) + "','" + yinhaozhuanyi(mdr["chehao"]) + "','" + yinhaozhuanyi(mdr["pinming"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["danwei"]) + "','" + yinhaozhuanyi(mdr["guige"]) + "','" + yinhaozhuanyi(mdr["bei1"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["bei2"]) + "','" + yinhaozhuanyi(mdr["bei3"]) + "','" + yinhaozhuanyi(mdr["bei4"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["bei5"]) + "','" + yinhaozhuanyi(mdr["bei6"]) + "','" + yinhaozhuanyi(mdr["bei7"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["maozhongshijian"]) + "','" + yinhaozhuanyi(mdr["pizhongshijian"]) + "','" + yinhaozhuanyi(mdr["maozhong"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["pizhong"]) + "','" + yinhaozhuanyi(mdr["jingzhong"]) + "','" + yinhaozhuanyi(mdr["danjia"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["feiyong"]) + "','" + yinhaozhuanyi(mdr["kou1"]) + "','" + yinhaozhuanyi(mdr["kou2"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["yunfeidanjia"]) + "','" + yinhaozhuanyi(mdr["kouyunfei"]) + "','" + yinhaozhuanyi(mdr["yunfeijine"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["yuanfa"]) + "','" + yinhaozhuanyi(mdr["sunhao"]) + "','" + yinhaozhuanyi(mdr["pizhongsibang"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["maozhongsibang"]) + "','" + yinhaozhuanyi(mdr["kahao"]) + "','" + yinhaozhuanyi(mdr["zhuangtai"]) + "','" + yinhaozhuanyi(mdr["daxie"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["caiwujiesuan"]) + "','" + yinhaozhuanyi(mdr["jiesuanriqi"]) + "','" + yinhaozhuanyi(mdr["jiesuanbeizhu"]) + "',";

                    xszd += "'" + yinhaozhuanyi(mdr["hetongyue"]) + "','" + yinhaozhuanyi(mdr["hetongyudun"]) + "','" + yinhaozhuanyi(mdr["fangliang"]) + "','" + yinhaozhuanyi(mdr["zhefangxishu"]) + "','" + yinhaozhuanyi(mdr["leiji"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["shizhong"]) + "','" + yinhaozhuanyi(mdr["zongkouliang"]) + "'";
                    xszd += ")";
                    // Sends one statement per source row, so a table with N rows costs N round
                    // trips to the target.
                    AccessHelper.ExecuteNonQuery(connectstring, xszd);

                }
            }
            catch
            { }






            try
            {


                string xs = "select * from piliangdayin";
                DataTable dt = AccessHelper.ExecuteDataTable(bendiAccessSQL, xs);
                foreach (DataRow mdr in dt.Rows)
                {
                    string xszd = "insert into piliangdayin(liushuihao,chehao,pinming,danwei,guige,bei1,maozhong,pizhong,kouzhong,shizhong,jine,zongtiaoshu,qizhishijian,caozuoren,shijian,dayincishu)values(";
                    xszd += "'" + yinhaozhuanyi(mdr["liushuihao"]) + "','" + yinhaozhuanyi(mdr["chehao"]) + "','" + yinhaozhuanyi(mdr["pinming"]) + "','" + yinhaozhuanyi(mdr["danwei"]) + "','" + yinhaozhuanyi(mdr["guige"]) + "',";

                    // The converted numbers are turned back into text by concatenation, which uses
                    // the current culture's format. They are still wrapped in quotes, so a weight
                    // of 12.5 is sent as '12.5' under a culture that uses a dot as the decimal
                    // separator.
                    xszd += "'" + yinhaozhuanyi(mdr["bei1"]) + "','" + Convert.ToDouble(mdr["maozhong"]) + "','" + Convert.ToDouble(mdr["pizhong"]) + "','" + Convert.ToDouble(mdr["kouzhong"]) + "','" + Convert.ToDouble(mdr["shizhong"]) + "',";

                    // shijian is written with a fixed pattern: four-digit year, two-digit month
                    // and day, and 24-hour time with seconds. Its text form therefore does not
                    // depend on the machine's culture. A DBNull here throws in Convert.ToDateTime.
                    xszd += "'" + Convert.ToDouble(mdr["jine"]) + "','" + Convert.ToInt32(mdr["zongtiaoshu"]) + "','" + yinhaozhuanyi(mdr["qizhishijian"]) + "','" + yinhaozhuanyi(mdr["caozuoren"]) + "','" + Convert.ToDateTime(mdr["shijian"]).ToString("yyyy-MM-dd HH:mm:ss") + "',";
                    xszd += "'" + Convert.ToInt32(mdr["dayincishu"]) + "')";
                    AccessHelper.ExecuteNonQuery(connectstring, xszd);

                }
            }
            catch
            {

            }

            try
            {


                string yuzhuang = "select * from yuzhuang";
                DataTable dt = AccessHelper.ExecuteDataTable(bendiAccessSQL, yuzhuang);
                foreach (DataRow mdr in dt.Rows)
                {
                    string xszd = "insert into yuzhuang(liushuihao,chehao,pinming,danwei,guige,";
                    xszd += "bei1,bei2,bei3,pizhong,riqi,maozhong,danjia,name,beiyong2,beiyong3,xpdayincishu,kahaoepc,bei4,bei5,bei6,bei7,gongsi,diqu,shangchuan)values(";
                    xszd += "'" + yinhaozhuanyi(mdr["liushuihao"]) + "','" + yinhaozhuanyi(mdr["chehao"]) + "','" + yinhaozhuanyi(mdr["pinming"]) + "','" + yinhaozhuanyi(mdr["danwei"]) + "','" + yinhaozhuanyi(mdr["guige"]) + "',";

                    // riqi is parsed from its string form and then concatenated with DateTime's
                    // default ToString. It is therefore written in the current culture's date and
                    // time format, unlike the fixed pattern used for shijian above. An empty riqi
                    // makes DateTime.Parse throw a FormatException.
                    xszd += "'" + yinhaozhuanyi(mdr["bei1"]) + "','" + yinhaozhuanyi(mdr["bei2"]) + "','" + yinhaozhuanyi(mdr["bei3"]) + "','" + Convert.ToDouble(mdr["pizhong"]) + "','" + DateTime.Parse(mdr["riqi"].ToString()) + "',";

                    xszd += "'" + Convert.ToDouble(mdr["maozhong"]) + "','" + Convert.ToDouble(mdr["danjia"]) + "','" + yinhaozhuanyi(mdr["name"]) + "','" + yinhaozhuanyi(mdr["beiyong2"]) + "','" + Convert.ToDouble(mdr["beiyong3"]) + "',";

                    xszd += "'" + Convert.ToDouble(mdr["xpdayincishu"]) + "','" + yinhaozhuanyi(mdr["kahaoepc"]) + "','" + yinhaozhuanyi(mdr["bei4"]) + "','" + yinhaozhuanyi(mdr["bei5"]) + "','" + yinhaozhuanyi(mdr["bei6"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["bei7"]) + "','" + yinhaozhuanyi(mdr["gongsi"]) + "','" + yinhaozhuanyi(mdr["diqu"]) + "','" + yinhaozhuanyi(mdr["shangchuan"]) + "'";
                    xszd += ")";
                    // The 24 names in the column list line up with 24 values spread over the five
                    // value lines above.
                    AccessHelper.ExecuteNonQuery(connectstring, xszd);

                }
            }
            catch
            {

            }



            try
            {

                // Every huayanshezhi value, 30 columns in all, is passed as escaped text. A null
                // field is written as '' instead of throwing, so this block stops only when the
                // read, a column lookup or an insert fails.
                string huayanshezhi = "select * from huayanshezhi";
                DataTable dt = AccessHelper.ExecuteDataTable(bendiAccessSQL, huayanshezhi);
                foreach (DataRow mdr in dt.Rows)
                {




                    string xszd = "insert into huayanshezhi(diqu,gongsi,pinming,danwei,guige,bei1,";
                    xszd += "bei2,bei3,bei4,bei5,bei6,";
                    xszd += "bei7,fa1,fa2,fa3,fa4,";
                    xszd += "fa5,fa6,kou1,kou2,danjia,";
                    xszd += "fangxi,yuanfa,yunfeidanjia,beiyong1,beiyong2,";
                    xszd += "beiyong3,beiyong4,beiyong5,bianhao)values";
                    xszd += "('" + yinhaozhuanyi(mdr["diqu"]) + "','" + yinhaozhuanyi(mdr["gongsi"]) + "','" + yinhaozhuanyi(mdr["pinming"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["danwei"]) + "','" + yinhaozhuanyi(mdr["guige"]) + "','" + yinhaozhuanyi(mdr["bei1"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["bei2"]) + "','" + yinhaozhuanyi(mdr["bei3"]) + "','" + yinhaozhuanyi(mdr["bei4"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["bei5"]) + "','" + yinhaozhuanyi(mdr["bei6"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["bei7"]) + "','" + yinhaozhuanyi(mdr["fa1"]) + "','" + yinhaozhuanyi(mdr["fa2"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["fa3"]) + "','" + yinhaozhuanyi(mdr["fa4"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["fa5"]) + "','" + yinhaozhuanyi(mdr["fa6"]) + "','" + yinhaozhuanyi(mdr["kou1"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["kou2"]) + "','" + yinhaozhuanyi(mdr["danjia"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["fangxi"]) + "','" + yinhaozhuanyi(mdr["yuanfa"]) + "','" + yinhaozhuanyi(mdr["yunfeidanjia"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["beiyong1"]) + "','" + yinhaozhuanyi(mdr["beiyong2"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["beiyong3"]) + "','" + yinhaozhuanyi(mdr["beiyong4"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["beiyong5"]) + "','" + yinhaozhuanyi(mdr["bianhao"]) + "'";

                    xszd += ")";
                    // A failing insert here, for example a duplicate key in the target, skips the
                    // remaining huayanshezhi rows but not the later tables.
                    AccessHelper.ExecuteNonQuery(connectstring, xszd);

                }
            }
            catch (Exception)
            {

            }




            try
            {


                // Unlike the blocks above, this one names its columns explicitly. The source
                // emphuayan must have all of them, or the whole SELECT fails and no emphuayan row
                // is copied. The INSERT below repeats the same names in the same order.
                string huayan = "select liushuihao,kahaoepc,chehao,pinming,danwei,guige,bei1,bei2,bei3,bei4,bei5,bei6,bei7,kou1,kou2,danjia,jine,yuanfa,yunfeidanjia,yunfei,caozuoyuan,riqi,dayincishu,gongsiname,dianhua,beiyong1,beiyong2,biaoji,gongsi,diqu,kgdun,bianhao,chehaoname,pinmingname,danweiname,guigename,bei1name,bei2name,bei3name,bei4name,bei5name,bei6name,bei7name,danjianame,yunfeiname,yundanjianame,lingkou2name,kouliangname,yuanfaname,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,fa1name,fa2name,fa3name,fa4name,fa5name,fa6name from emphuayan";
                DataTable dt = AccessHelper.ExecuteDataTable(bendiAccessSQL, huayan);
                foreach (DataRow mdr in dt.Rows)
                {

                    string xszd = "insert into emphuayan(liushuihao,kahaoepc,chehao,pinming,danwei,";
                    xszd += "guige,bei1,bei2,bei3,bei4,";
                    xszd += "bei5,bei6,bei7,kou1,kou2,";
                    xszd += "danjia,jine,yuanfa,yunfeidanjia,yunfei,";
                    xszd += "caozuoyuan,riqi,dayincishu,gongsiname,dianhua,";
                    xszd += "beiyong1,beiyong2,biaoji,gongsi,diqu,";
                    xszd += "kgdun,bianhao,chehaoname,pinmingname,danweiname,guigename,bei1name,bei2name,bei3name,bei4name,bei5name,bei6name,bei7name,danjianame,yunfeiname,yundanjianame,lingkou2name,kouliangname,yuanfaname,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,fa1name,fa2name,fa3name,fa4name,fa5name,fa6name)values";
                    xszd += "('" + yinhaozhuanyi(mdr["liushuihao"]) + "','" + yinhaozhuanyi(mdr["kahaoepc"]) + "','" + yinhaozhuanyi(mdr["chehao"]) + "','" + yinhaozhuanyi(mdr["pinming"]) + "','" + yinhaozhuanyi(mdr["danwei"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["guige"]) + "','" + yinhaozhuanyi(mdr["bei1"]) + "','" + yinhaozhuanyi(mdr["bei2"]) + "','" + yinhaozhuanyi(mdr["bei3"]) + "','" + yinhaozhuanyi(mdr["bei4"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["bei5"]) + "','" + yinhaozhuanyi(mdr["bei6"]) + "','" + yinhaozhuanyi(mdr["bei7"]) + "','" + yinhaozhuanyi(mdr["kou1"]) + "','" + yinhaozhuanyi(mdr["kou2"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["danjia"]) + "','" + yinhaozhuanyi(mdr["jine"]) + "','" + yinhaozhuanyi(mdr["yuanfa"]) + "','" + yinhaozhuanyi(mdr["yunfeidanjia"]) + "','" + yinhaozhuanyi(mdr["yunfei"]) + "',";
                    // Here riqi and dayincishu are passed as escaped text, not converted. A null
                    // date or count is written as '' instead of ending the block, which is the
                    // opposite of how the huayan block below treats the same columns.
                    xszd += "'" + yinhaozhuanyi(mdr["caozuoyuan"]) + "','" + yinhaozhuanyi(mdr["riqi"]) + "','" + yinhaozhuanyi(mdr["dayincishu"]) + "','" + yinhaozhuanyi(mdr["gongsiname"]) + "','" + yinhaozhuanyi(mdr["dianhua"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["beiyong1"]) + "','" + yinhaozhuanyi(mdr["beiyong2"]) + "','" + yinhaozhuanyi(mdr["biaoji"]) + "','" + yinhaozhuanyi(mdr["gongsi"]) + "','" + yinhaozhuanyi(mdr["diqu"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["kgdun"]) + "','" + yinhaozhuanyi(mdr["bianhao"]) + "','" + yinhaozhuanyi(mdr["chehaoname"]) + "','" + yinhaozhuanyi(mdr["pinmingname"]) + "','" + yinhaozhuanyi(mdr["danweiname"]) + "','" + yinhaozhuanyi(mdr["guigename"]) + "','" + yinhaozhuanyi(mdr["bei1name"]) + "','" + yinhaozhuanyi(mdr["bei2name"]) + "','" + yinhaozhuanyi(mdr["bei3name"]) + "','" + yinhaozhuanyi(mdr["bei4name"]) + "','" + yinhaozhuanyi(mdr["bei5name"]) + "','" + yinhaozhuanyi(mdr["bei6name"]) + "','" + yinhaozhuanyi(mdr["bei7name"]) + "','" + yinhaozhuanyi(mdr["danjianame"]) + "','" + yinhaozhuanyi(mdr["yunfeiname"]) + "','" + yinhaozhuanyi(mdr["yundanjianame"]) + "','" + yinhaozhuanyi(mdr["lingkou2name"]) + "','" + yinhaozhuanyi(mdr["kouliangname"]) + "','" + yinhaozhuanyi(mdr["yuanfaname"]) + "','" + yinhaozhuanyi(mdr["fujian1"]) + "','" + yinhaozhuanyi(mdr["fujian2"]) + "','" + yinhaozhuanyi(mdr["fujian3"]) + "','" + yinhaozhuanyi(mdr["fujian4"]) + "','" + yinhaozhuanyi(mdr["fujian5"]) + "','" + yinhaozhuanyi(mdr["fujian6"]) + "','" + yinhaozhuanyi(mdr["fa1name"]) + "','" + yinhaozhuanyi(mdr["fa2name"]) + "','" + yinhaozhuanyi(mdr["fa3name"]) + "','" + yinhaozhuanyi(mdr["fa4name"]) + "','" + yinhaozhuanyi(mdr["fa5name"]) + "','" + yinhaozhuanyi(mdr["fa6name"]) + "'";
                    xszd += ")";
                    // Each row's INSERT has the same number of values as the explicit column list.
                    // A column appended to the SELECT has to be appended to the INSERT names and
                    // to the value chain as well.
                    AccessHelper.ExecuteNonQuery(connectstring, xszd);

                }
            }
            catch (Exception)
            {

            }


            try
            {


                string huayan = "select liushuihao,kahaoepc,chehao,pinming,danwei,";
                huayan += "guige,bei1,bei2,bei3,bei4,";
                huayan += "bei5,bei6,bei7,caozuoyuan,beiyong1,";
                huayan += "beiyong2,kou1,kou2,danjia,jine,yuanfa,yunfeidanjia,yunfei,riqi,";
                huayan += "dayincishu,biaoji,bianhao,gongsi,diqu,bangdanliushui,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,tiaoma,kahao from huayan";
                DataTable dt = AccessHelper.ExecuteDataTable(bendiAccessSQL, huayan);
                foreach (DataRow mdr in dt.Rows)
                {


                    string xszd = "insert into huayan(liushuihao,kahaoepc,chehao,pinming,danwei,guige,bei1,bei2,bei3,bei4,bei5,bei6,bei7,caozuoyuan,beiyong1,beiyong2,kou1,kou2,danjia,jine,yuanfa,yunfeidanjia,yunfei,riqi,dayincishu,biaoji,bianhao,gongsi,diqu,bangdanliushui,fujian1,fujian2,fujian3,fujian4,fujian5,fujian6,tiaoma,kahao)values ";
                    xszd += "('" + yinhaozhuanyi(mdr["liushuihao"]) + "','" + yinhaozhuanyi(mdr["kahaoepc"]) + "','" + yinhaozhuanyi(mdr["chehao"]) + "','" + yinhaozhuanyi(mdr["pinming"]) + "','" + yinhaozhuanyi(mdr["danwei"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["guige"]) + "','" + yinhaozhuanyi(mdr["bei1"]) + "','" + yinhaozhuanyi(mdr["bei2"]) + "','" + yinhaozhuanyi(mdr["bei3"]) + "','" + yinhaozhuanyi(mdr["bei4"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["bei5"]) + "','" + yinhaozhuanyi(mdr["bei6"]) + "','" + yinhaozhuanyi(mdr["bei7"]) + "','" + yinhaozhuanyi(mdr["caozuoyuan"]) + "','" + yinhaozhuanyi(mdr["beiyong1"]) + "',";

                    // beiyong2 stays text while the fields that follow are converted to numbers.
                    // The column order in the INSERT above decides which value lands where, so
                    // both lists must move together.
                    xszd += "'" + yinhaozhuanyi(mdr["beiyong2"]) + "','" + Convert.ToDouble(mdr["kou1"]) + "','" + Convert.ToDouble(mdr["kou2"]) + "',";
                    xszd += "'" + Convert.ToDouble(mdr["danjia"]) + "','" + Convert.ToDouble(mdr["jine"]) + "','" + Convert.ToDouble(mdr["yuanfa"]) + "',";
                    xszd += "'" + Convert.ToDouble(mdr["yunfeidanjia"]) + "','" + Convert.ToDouble(mdr["yunfei"]) + "','" + DateTime.Parse(mdr["riqi"].ToString()) + "',";
                    xszd += "'" + Convert.ToInt32(mdr["dayincishu"]) + "','" + yinhaozhuanyi(mdr["biaoji"]) + "','" + yinhaozhuanyi(mdr["bianhao"]) + "',";

                    xszd += "'" + yinhaozhuanyi(mdr["gongsi"]) + "','" + yinhaozhuanyi(mdr["diqu"]) + "','" + yinhaozhuanyi(mdr["bangdanliushui"]) + "',";
                    xszd += "'" + Convert.ToDouble(mdr["fujian1"]) + "','" + Convert.ToDouble(mdr["fujian2"]) + "','" + Convert.ToDouble(mdr["fujian3"]) + "',";
                    xszd += "'" + Convert.ToDouble(mdr["fujian4"]) + "','" + Convert.ToDouble(mdr["fujian5"]) + "','" + Convert.ToDouble(mdr["fujian6"]) + "',";
                    xszd += "'" + yinhaozhuanyi(mdr["tiaoma"]) + "','" + yinhaozhuanyi(mdr["kahao"]) + "'";

                    xszd += ")";
                    // Because huayan rows are inserted one at a time without a transaction, a
                    // failure partway through leaves the target with the rows before it.
                    AccessHelper.ExecuteNonQuery(connectstring, xszd);

                }
            }
            catch
            {

            }


            // Having no WHERE clause, this sets qiyongneidao and qiyongxiaoshou to '0' on every
            // jinchuhuo row of the target. It runs on every call, whatever laiyuan is.
            string qiyongneidao = "update jinchuhuo set qiyongneidao='0',qiyongxiaoshou='0'";
            try
            {
                AccessHelper.ExecuteNonQuery(connectstring, qiyongneidao);
            }
            catch
            {
            }

            // When laiyuan is "创建" this branch is skipped and chechehao is left untouched. Any
            // other value, including null, enters it, since null != "创建" is true.
            if (laiyuan != "创建")
            {
                // The table is dropped first so that the CREATE TABLE below does not fail on an
                // existing table. If the drop fails, for example because the table does not exist,
                // the empty catch lets the CREATE still run. Existing chechehao rows are discarded
                // and replaced only by what is copied below.
                string cheth = "drop table chechehao";
                try
                {
                    AccessHelper.ExecuteNonQuery(connectstring, cheth);
                }
                catch
                {
                }


                // Most columns get defaults ('_', '0', 0 or '未设置'), but the INSERT below supplies
                // all of its columns explicitly. Only ID, tupian, xingming and dizhi are left to
                // the table definition. If this statement fails, every INSERT below fails and is
                // swallowed.
                string chehao = "CREATE TABLE [chechehao] ([ID] int identity(1,1) primary key NOT NULL,[name] nvarchar(21),[leibie] nvarchar(12),[beizhu] nvarchar(15),[bianhao] nvarchar(6),[gongsi] nvarchar(15) default '未设置',[diqu] nvarchar(10) default '未设置',[zhujifu] nvarchar(5),[chehao] nvarchar(16) default '_',[liushuihao] nvarchar(30) default '0',[kahaoepc] nvarchar(50) default '0',[kahaopid] nvarchar(50) default '0',[pizhong] float default 0,[danjia] float default 0,[yunfeidanjia] float default 0,[zhefangxishu] float default 0,[kou1] float default 0,[kou2] float default 0,[maozhongshangxian] float default 0,[jingzhongshangxian] float default 0,[beiyong11] float default 0,[beiyong22] float default 0,[beiyong33] float default 0,[pinming] nvarchar(30) default '_',[danwei] nvarchar(30) default '_',[guige] nvarchar(30) default '_',[bei1] nvarchar(30) default '_',[bei2] nvarchar(30) default '_',[bei3] nvarchar(30) default '_',[bei4] nvarchar(30) default '_',[bei5] nvarchar(30) default '_',[bei6] nvarchar(30) default '_',[bei7] nvarchar(30) default '_',[pizhongshijian] datetime,[pizhongsibang] nvarchar(5) default '_',[beiyong44] nvarchar(10) default '_',[beiyong55] nvarchar(20) default '_',[zhenghao] nvarchar(12) default '_',[kahao] nvarchar(50) default '_',[tupian] image,xingming nvarchar(30),dizhi nvarchar(50))";
                try
                {
                    AccessHelper.ExecuteNonQuery(connectstring, chehao);
                }
                catch
                {
                }

                try
                {

                    // The rows are read from connectstring, the target, not from the local
                    // database, and only those whose wancheng is '3'. The values are later read by
                    // position dr9[0] to dr9[11], so this column order must match the first twelve
                    // names of the INSERT.
                    string chengzhongxiaoshou = "select chehao,liushuihao,pizhongshijian,pizhong,pizhongsibang,pinming,danwei,guige,bei1,bei2,zhefangxishu,zhenghao from chengzhong where wancheng = '3'";
                    DataTable xszl = AccessHelper.ExecuteDataTable(connectstring, chengzhongxiaoshou);
                    string caozuorensql;

                    // caozuorensql is rebuilt from scratch for each row, so no text carries over
                    // between iterations.
                    foreach (DataRow dr9 in xszl.Rows)
                    {
                        caozuorensql = "INSERT INTO chechehao(chehao,liushuihao,pizhongshijian,pizhong,pizhongsibang,pinming,danwei,guige,bei1,bei2,zhefangxishu,zhenghao,name,";
                        caozuorensql += "leibie,zhujifu,beizhu,bianhao,kahaoepc,kahaopid,danjia,yunfeidanjia,";
                        caozuorensql += "kou1,kou2,maozhongshangxian,jingzhongshangxian,beiyong11,beiyong22,beiyong33,";
                        caozuorensql += "bei3,bei4,bei5,bei6,bei7,beiyong44,beiyong55,gongsi,diqu)values(";
                        caozuorensql += "'" + yinhaozhuanyi(dr9[0]) + "','" + yinhaozhuanyi(dr9[1]) + "','" + yinhaozhuanyi(dr9[2]) + "','" + yinhaozhuanyi(dr9[3]) + "','" + yinhaozhuanyi(dr9[4]) + "',";
                        // dr9[0], the chehao value, is used twice: once for chehao and again for
                        // name. Every rebuilt row therefore has name equal to its chehao.
                        caozuorensql += "'" + yinhaozhuanyi(dr9[5]) + "','" + yinhaozhuanyi(dr9[6]) + "','" + yinhaozhuanyi(dr9[7]) + "','" + yinhaozhuanyi(dr9[8]) + "','" + yinhaozhuanyi(dr9[9]) + "','" + yinhaozhuanyi(dr9[10]) + "','" + yinhaozhuanyi(dr9[11]) + "','" + yinhaozhuanyi(dr9[0]) + "',";
                        caozuorensql += "'常用车号','_',' ','1','0','0','0','0',";
                        caozuorensql += "'0','0','0','0','0','0','0',";
                        caozuorensql += "'_','_','_','_','_','_','_','未设置','未设置'";
                        caozuorensql += ")";

                        AccessHelper.ExecuteNonQuery(connectstring, caozuorensql);
                    }


                }
                catch (Exception)
                {


                }
            }
            // The column upgrades that follow rely on exceptions. On a database that already has a
            // column, ADD throws and the catch hides it, so the method can be run again on the
            // same target. When two statements share one try, the emplianwang statement runs only
            // if the emp statement before it succeeded in the same call.
            try
            {

                string sqlemp1 = "ALTER TABLE emp ADD [hetongyue] nvarchar(50)";
                AccessHelper.ExecuteNonQuery(connectstring, sqlemp1);

                string sqlemplianwang = "ALTER TABLE emplianwang ADD [hetongyue] nvarchar(50)";
                AccessHelper.ExecuteNonQuery(connectstring, sqlemplianwang);

            }
            catch
            {
            }
            try
            {
                // This widens gongsiname to 25 characters on both tables. If the emp column cannot
                // be altered, emplianwang is left unchanged too, because the second statement is
                // skipped.
                string sqlemp1 = "ALTER TABLE emp ALTER COLUMN [gongsiname] nvarchar(25)";
                AccessHelper.ExecuteNonQuery(connectstring, sqlemp1);

                string sqlemplianwang = "ALTER TABLE emplianwang ALTER COLUMN [gongsiname] nvarchar(25)";
                AccessHelper.ExecuteNonQuery(connectstring, sqlemplianwang);

            }
            catch
            {
            }
            try
            {
                // All five columns are added in one statement. Running this again, when they
                // already exist, throws and skips the matching emplianwang statement.
                string sqlemp11 = "ALTER TABLE emp ADD [liuliang] nvarchar(50),[liusunhao] nvarchar(50),[beiyong1] nvarchar(50),[beiyong2] nvarchar(50),[zhuangxiefei] nvarchar(50)";
                AccessHelper.ExecuteNonQuery(connectstring, sqlemp11);

                string sqlemp2 = "ALTER TABLE emplianwang ADD [liuliang] nvarchar(50),[liusunhao] nvarchar(50),[beiyong1] nvarchar(50),[beiyong2] nvarchar(50),[zhuangxiefei] nvarchar(50)";
                AccessHelper.ExecuteNonQuery(connectstring, sqlemp2);

            }
            catch
            {
            }
            try
            {
                // The four fee columns get a text default of '0'. Whether rows that already exist
                // receive it depends on the database engine, not on this code.
                string sqlemp = "alter table[emp] add [guoqiaofei] nvarchar (50) default '0',[jiayoufei] nvarchar (50) default '0',[xiuchefei] nvarchar (50) default '0',[qitafei] nvarchar (50) default '0'";
                AccessHelper.ExecuteNonQuery(connectstring, sqlemp);

                string emplianwang = "alter table[emplianwang] add [guoqiaofei] nvarchar (50) default '0',[jiayoufei] nvarchar (50) default '0',[xiuchefei] nvarchar (50) default '0',[qitafei] nvarchar (50) default '0'";
                AccessHelper.ExecuteNonQuery(connectstring, emplianwang);
            }
            catch
            { }




            // The five image columns are added in three separate statements, each in its own try.
            // If ziding1 to ziding3 already exist, ziding4 and ziding5 can still be added.
            string lsh11 = "ALTER TABLE liushuihao ADD [ziding1] image,[ziding2] image,[ziding3] image";
            try
            {
                AccessHelper.ExecuteNonQuery(connectstring, lsh11);
            }
            catch
            { }
            string lsh222 = "alter table[liushuihao] add [ziding4] image";
            try
            {
                AccessHelper.ExecuteNonQuery(connectstring, lsh222);
            }
            catch
            { }



            string lsh9999 = "alter table[liushuihao] add [ziding5] image";
            try
            {
                AccessHelper.ExecuteNonQuery(connectstring, lsh9999);
            }
            catch
            { }
            // The UPDATE runs only when the ADD just before it succeeded, which in practice means
            // the run that first creates ftpwwwcom. On later runs the ADD throws and values set
            // since then are not overwritten.
            try
            {
                string ftp1 = "ALTER TABLE gongsiliebiao ADD [ftpwwwcom] nvarchar(30) DEFAULT '未设置'";
                AccessHelper.ExecuteNonQuery(connectstring, ftp1);

                string ftp11 = "UPDATE gongsiliebiao set ftpwwwcom='未设置'";
                AccessHelper.ExecuteNonQuery(connectstring, ftp11);
            }
            catch
            { }

            // Only rows whose diqu is an empty string are changed. A NULL diqu does not match
            // diqu='' and keeps its value.
            string lw = "UPDATE liushuihao set diqu='未设置' where diqu=''";
            try
            {
                AccessHelper.ExecuteNonQuery(connectstring, lw);
            }
            catch
            { }

            string gsi = "ALTER TABLE gongsi ALTER COLUMN [gongsiname] nvarchar(25)";
            try
            {
                AccessHelper.ExecuteNonQuery(connectstring, gsi);
            }
            catch
            { }

            string sql99992 = "ALTER TABLE jinchuhuo ALTER COLUMN [bei1namenei] nvarchar(15)";
            try
            {
                AccessHelper.ExecuteNonQuery(connectstring, sql99992);
            }
            catch
            { }

            // As with ftpwwwcom, the default '默认' is written to all rows only in the run where the
            // ADD succeeds.
            string c9 = "alter table[yucunkuan] add [pinming] nvarchar (25) default '默认'";
            try
            {
                AccessHelper.ExecuteNonQuery(connectstring, c9);

                string c99 = "update yucunkuan set pinming='默认'";
                AccessHelper.ExecuteNonQuery(connectstring, c99);
            }
            catch
            { }
            // yucunkuanlinshi gets the same column name with a different length and no default,
            // and no UPDATE follows.
            string c90 = "alter table[yucunkuanlinshi] add [pinming] nvarchar(50)";
            try
            {
                AccessHelper.ExecuteNonQuery(connectstring, c90);

            }
            catch
            { }



            // The jinchuhuo, chengzhong and gongsi ALTER COLUMN statements each have their own
            // try. A failure on one column, for example when it does not exist, does not stop the
            // others.
            string jinchuhuoziduan = "ALTER TABLE jinchuhuo ALTER COLUMN [fu1danwei] nvarchar(6)";
            try
            {
                AccessHelper.ExecuteNonQuery(connectstring, jinchuhuoziduan);
            }



            catch
            { }


            string jinchuhuo2 = "ALTER TABLE jinchuhuo ALTER COLUMN [fu2danwei] nvarchar(6)";
            try
            {
                AccessHelper.ExecuteNonQuery(connectstring, jinchuhuo2);
            }



            catch
            { }
            string jinchuhuoz4 = "ALTER TABLE jinchuhuo ALTER COLUMN [erlianjin] nvarchar(120)";
            try
            {
                AccessHelper.ExecuteNonQuery(connectstring, jinchuhuoz4);
            }
            catch
            { }

            string jinchuhuoz400 = "ALTER TABLE jinchuhuo ALTER COLUMN [sanlianxiao] nvarchar(120)";
            try
            {
                AccessHelper.ExecuteNonQuery(connectstring, jinchuhuoz400);
            }
            catch
            { }

            string jinchuhuoz44 = "ALTER TABLE jinchuhuo ALTER COLUMN [sanlianjin] nvarchar(120)";
            try
            {
                AccessHelper.ExecuteNonQuery(connectstring, jinchuhuoz44);
            }
            catch
            { }



            string jinchuhuoz441 = "ALTER TABLE jinchuhuo ALTER COLUMN [wulianjin] nvarchar(120)";
            try
            {
                AccessHelper.ExecuteNonQuery(connectstring, jinchuhuoz441);
            }
            catch
            { }

            string chengzhonghghgh2 = "ALTER TABLE chengzhong ALTER COLUMN [bianhao] nvarchar(20)";
            try
            {
                AccessHelper.ExecuteNonQuery(connectstring, chengzhonghghgh2);
            }
            catch
            { }

            // Rows whose jinchuhuo category is '默认' or empty are set to '0'. Rows that already
            // hold any other value keep it.
            string guigegggggggggggg3 = "UPDATE guige SET jinchuleibie='0' where jinchuleibie='默认' or jinchuleibie=''";
            try
            {
                AccessHelper.ExecuteNonQuery(connectstring, guigegggggggggggg3);
            }
            catch
            { }

            // The five float columns have a default of 0. If they already exist, the statement
            // throws, the catch skips it, and the block below still runs.
            string cz90 = "ALTER TABLE chengzhong ADD [liuliang] float default 0,[liusunhao] float default 0,[beiyong1] float default 0,[beiyong2] float default 0,[zhuangxiefei] float default 0";
            try
            {
                AccessHelper.ExecuteNonQuery(connectstring, cz90);
            }
            catch
            {
            }
            // The UPDATE sets all nine cost columns to '0' on every chengzhong row, including the
            // five added at 511. It runs only when the ALTER before it succeeds, which means on
            // the run that first adds the four fee columns.
            try
            {
                string geshi98 = "alter table[chengzhong] add [guoqiaofei] float default 0,[jiayoufei] float default 0,[xiuchefei] float default 0,[qitafei] float default 0";
                AccessHelper.ExecuteNonQuery(connectstring, geshi98);
                string update9 = "update chengzhong set liuliang='0',liusunhao='0',beiyong1='0',beiyong2='0',zhuangxiefei='0',guoqiaofei='0',jiayoufei='0',xiuchefei='0',qitafei='0'";
                AccessHelper.ExecuteNonQuery(connectstring, update9);

            }
            catch
            { }
            try
            {
                // kahaotiaomaziduan takes the same target connection. Any exception it raises is
                // swallowed here, so the final reset below still runs.
                kahaotiaomaziduan(connectstring);
            }
            catch { }
            try
            {
                // This last step overwrites these jinchuhuo settings on every row each time the
                // method runs, with no WHERE clause. It sets qiyongxiaoshou to '0' a second time
                // and writes an empty string to sanlianjin. It comes after the ALTER COLUMN steps
                // above, so the columns they widen are already changed when the values are
                // written.
                string update9 = "update jinchuhuo set silianjin ='00:00:00',silianxiao ='23:59:59',bdkuannei ='8',bdangaonei='10',bdgeshixiao = '默认打印机',bdgeshijin = '检验小票单',qiyongxiaoshou = '0',kuanmjin = '其它尺寸',bdgeshinei='默认小票22',sanlianjin ='',erlianjin='默认打印机',wulianjin='不使用自定义磅单'";
                AccessHelper.ExecuteNonQuery(connectstring, update9);
            }
            catch { }
        }

        #endregion
    }
}
