/*
 * Extension dialog titled 临时延期 that passes mainSQL on to Ellanoryanzheng.
 */
namespace JALBELIO
{
    /// <summary>
    /// 临时延期：没有加密狗，不认可任何延期码。
    /// </summary>
    public class canyan : Ellanoryanzheng
    {
        public canyan(string mainSQL)
            : base(mainSQL)
        {
            Text = "临时延期";
        }
    }
}
