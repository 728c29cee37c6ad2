using System.Data;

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
        }
    }
}
