/*
 * The category given to the constructor drives Load: it sets the title and the .jpg looked for
 * under the startup folder, and whether that file exists decides between showing the picture and
 * showing the label.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 图示：显示程序目录 tushi\ 下以 leibie 为名的图片 (如 tushi\远程联网.jpg)，没有时说明没有。
    /// </summary>
    public partial class Tushi : ImeForm
    {
        string leibie;

        public Tushi(string leibie)
        {
            this.leibie = leibie;
            InitializeComponent();
        }

        private void Tushi_Load(object sender, EventArgs e)
        {
            Text = leibie + " 图示";
            string tupian = Application.StartupPath + "\\tushi\\" + leibie + ".jpg";
            if (File.Exists(tupian))
            {
                pictureBox1.Image = Image.FromFile(tupian);
                // Hidden because the label was added first and so lies above the docked picture.
                label1.Visible = false;
            }
            else
            {
                label1.Text = "没有" + leibie + "的图示";
            }
        }
    }
}
