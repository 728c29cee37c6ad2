using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// Pick list of the bei5 table (see bei4). The result comes back in a string array: slot 0
    /// is the picked name; the array is handed back whatever the result, so after a cancel every
    /// slot is null, as the caller expects.
    /// </summary>
    public class bei5 : bei4
    {
        protected string[] selectText = new string[15];

        public bei5(string canshu)
            : base(canshu, "bei5", "name", Form1denglu.main.bei5name)
        {
        }

        /// <summary>Fills the result slots from the picked row.</summary>
        protected virtual void tianjieguo()
        {
            selectText[0] = xuanzhong[0].ToString().Trim();
        }

        public DialogResult ShowDialog(IWin32Window owner, ref string[] param)
        {
            string mingcheng = "";
            DialogResult result = ShowDialog(owner, ref mingcheng);
            if (result == DialogResult.OK)
            {
                tianjieguo();
            }
            param = selectText;
            return result;
        }
    }
}
