/*
 * Supplies the program's image resources.
 */
using System.Drawing;

namespace JALBELIO.Properties
{
    /// <summary>
    /// 程序的图片资源；缺少原图时是空白占位图。
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap guanb1
        {
            // Each read returns a new blank 16×16 bitmap, which the caller then owns.
            get { return new Bitmap(16, 16); }
        }
    }
}
