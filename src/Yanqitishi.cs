namespace JALBELIO
{
    /// <summary>
    /// 延期提示：没有加密狗，不认可任何延期码。
    /// </summary>
    public class Yanqitishi : Ellanoryanzheng
    {
        string beiyong3;

        public Yanqitishi(string strDSN, string beiyong3)
            : base(strDSN)
        {
            this.beiyong3 = beiyong3;
            Text = "延期提示";
        }
    }
}
