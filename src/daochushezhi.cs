using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>Export settings: the folder the record search exports its Excel files to.</summary>
    public class daochushezhi : ImeForm
    {
        public daochushezhi()
        {
            Text = "导出设置";
            ClientSize = new System.Drawing.Size(420, 60);
            StartPosition = FormStartPosition.CenterScreen;
            Controls.Add(new Label { Dock = DockStyle.Fill, Text = "导出文件夹：D:\\地磅软件导出EXCEL\\查询结果\\" });
        }
    }
}
