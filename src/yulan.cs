using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;

namespace JALBELIO
{
    /// <summary>
    /// The main ticket (磅单) of the record JiluChaxun has put into emp: preview with a built-in
    /// layout (MaopiView) or the custom layout file (frmShowAR), or print it straight away.
    /// </summary>
    static class yulan
    {
        public static void yulan1(string s, string morenbangdan, string liushuihao, string dayincishu, string maopibangshi)
        {
            DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.strDSNbendi, "select * from emp");
            string fanhui = "";
            new MaopiView(s, morenbangdan, dt, liushuihao, dayincishu, maopibangshi).ShowDialog(null, ref fanhui);
        }

        public static void yulan2(string s, string liushuihao, string dayincishu, string maopibangshi)
        {
            string fanhui = "";
            new frmShowAR(s, liushuihao, dayincishu, maopibangshi).ShowDialog(null, ref fanhui);
        }

        public static void dayin(string morenbangdan, string liushuihao, string dayincishu)
        {
            zhubangdan rpt = new zhubangdan();
            rpt.DataSource = AccessHelper.ExecuteDataTable(Form1denglu.main.strDSNbendi, "select * from emp");
            rpt.Run(false);
            rpt.bangdaninit();
            jilucishu(liushuihao, dayincishu);
        }

        /// <summary>Counts one more print of the record (chengzhong.erpdouble, the print count the
        /// weighing screens read). A count that is not a number starts again from 0.</summary>
        public static void jilucishu(string liushuihao, string dayincishu)
        {
            double cishu;
            double.TryParse(dayincishu, out cishu);
            canshuzhixing("update chengzhong set erpdouble=? where liushuihao=?", cishu + 1, liushuihao);
        }

        /// <summary>Runs one statement with ? parameters on the main database (Jet or SQL Server).</summary>
        public static int canshuzhixing(string sql, params object[] zhi)
        {
            return Form2main.canshuzhixing(Form1denglu.main.SQL, sql, zhi);
        }
    }
}
