/*
 * Dialog that asks for one day and hands it back in the public riqi field.
 */
using System;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// 当日存录：选一天，riqi 为 yyyy-MM-dd。
    /// </summary>
    public partial class dangricunlu : ImeForm
    {
        public string riqi;

        public dangricunlu()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // riqi stays null unless this button is clicked; the format drops the time of day.
            riqi = dateTimePicker1.Value.ToString("yyyy-MM-dd");
            DialogResult = DialogResult.OK;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
