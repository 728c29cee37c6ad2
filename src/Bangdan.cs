/*
 * Settings form for custom weigh tickets: it keeps the category passed to its constructor, a
 * folder path under the startup directory, and the ticket file already chosen in Form1denglu.main,
 * read once when the form is created.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace JALBELIO
{
    /// <summary>
    /// 磅单自定义设置窗体。
    /// </summary>
    public partial class Bangdan : ImeForm
    {
        // 自定义磅单文件夹路径: 程序目录 + "\自定义磅单\"
        string zidingyilujing = Application.StartupPath + "\\自定义磅单\\";

        // 入销存类别，通过构造函数传入
        string jinxiaoleibie = "";

        string querenbangdan = "不使用自定义磅单";

        // 当前已选用的自定义磅单文件(Form1denglu.main.bangdanfile)
        string bangdanyuanlai = Form1denglu.main.bangdanfile;

        string name222 = "";

        /// <summary>构造函数: 设置入销存类别</summary>
        public Bangdan(string leibie)
        {
            jinxiaoleibie = leibie;

            InitializeComponent();
        }

        /// <summary>列出本机所有已安装的打印机，填充两个下拉框(comboBox3 / comboBox4)。</summary>
        private void PopulateInstalledPrintersCombo()
        {
            // Items are never cleared here, so each call appends every printer again; both boxes
            // get the same names in the same order, so their indexes match.
            foreach (string PrinterName in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                comboBox3.Items.Add(PrinterName);
                comboBox4.Items.Add(PrinterName);
            }
        }
    }
}
