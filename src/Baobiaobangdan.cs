/*
 * Shows a trial-ended notice. The constructor keeps the caller's argument in laiyuan, and the only
 * button simply closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 注册提示：试用结束后从登陆窗体打开，只提示，没有加密狗不能继续使用。
    /// </summary>
    public partial class Baobiaobangdan : ImeForm
    {
        string laiyuan;

        public Baobiaobangdan(string laiyuan)
        {
            this.laiyuan = laiyuan;
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
