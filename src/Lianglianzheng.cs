/*
 * Subclass of Ellanoryanzheng that passes laiyuan to the base constructor and sets the window
 * caption to 验证.
 */
namespace JALBELIO
{
    /// <summary>
    /// 验证：没有加密狗，不认可任何验证码。
    /// </summary>
    public class Lianglianzheng : Ellanoryanzheng
    {
        public Lianglianzheng(string laiyuan)
            : base(laiyuan)
        {
            Text = "验证";
        }
    }
}
