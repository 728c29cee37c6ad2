/*
 * Declares fenbian2, a holder of five public string fields, and an empty fenbian.
 */
namespace JALBELIO
{
    /// <summary>
    /// 加密狗升级授权用的隐藏字符串；原文没有随程序提供，留空。
    /// </summary>
    public class fenbian2
    {
        public string s16, s17, s111, s222, s444;
    }

    public class fenbian
    {
    }
}
