using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 所有窗体的基类。
    /// </summary>
    public class ImeForm : Form
    {
        //关闭时放开它拥有的窗体（Mono 的 MessageBox 以正在显示的对话框为所有者）：对话框没有 Dispose 时，
        //终结器在它自己的线程里把它们摘开并给对话框重新布局，对话框的字体先被回收时整个程序崩溃
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            foreach (Form f in OwnedForms)
            {
                f.Owner = null;
            }
        }
    }
}
