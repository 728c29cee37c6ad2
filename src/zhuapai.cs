/*
 * Shows one record's snapshots. For the mao pass and then the pi pass, it has diaoqutupian fetch
 * that pass's pictures, then adds one 300x225 box per camera slot (lushu) to the flow panel, named
 * like mao1, loading each JPG if the file exists. A box is added even when its file is absent, so
 * with the default of 4 slots there are always eight boxes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// The snapshots of one record: the gross (mao) and tare (pi) pictures of each camera, taken
    /// out of the tupian table into tupianduanfile\zhuapai\date\ and shown side by side.
    /// </summary>
    public partial class zhuapai : ImeForm
    {
        private string laiyuan, liushuihao;
        protected int lushu = 4;

        public zhuapai(string laiyuan, string liushuihao)
        {
            this.laiyuan = laiyuan;
            this.liushuihao = liushuihao;
            InitializeComponent();
        }

        private void zhuapai_Load(object sender, EventArgs e)
        {
            Text = liushuihao;
            // The record number is used twice: as the last folder, and again as the start of each
            // file name, e.g. number + "pi2.JPG".
            string lujing = Form1denglu.main.tupianduanfile + "\\zhuapai\\" + liushuihao.Substring(0, Form1denglu.main.kongge(liushuihao)) + "\\" + liushuihao;
            foreach (string maopi in new[] { "mao", "pi" })
            {
                Form1denglu.main.diaoqutupian(liushuihao, maopi);
                for (int i = 1; i <= lushu; i++)
                {
                    string wenjian = Form1denglu.main.bendilujing(lujing + maopi + i + ".JPG");
                    PictureBox pb = new PictureBox { Size = new Size(300, 225), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle, Name = maopi + i };
                    if (File.Exists(wenjian))
                    {
                        // Loading through a MemoryStream of the bytes leaves the file itself
                        // unlocked once the image is made.
                        pb.Image = Image.FromStream(new MemoryStream(File.ReadAllBytes(wenjian)));
                    }
                    flowLayoutPanel1.Controls.Add(pb);
                }
            }
        }
    }
}
