/*
 * Modal pick list over one table. Load runs the query from chaxun once into shuju, and tianchong
 * rebuilds the visible list on each keystroke, keeping xianshi in step with the list box rows.
 * queding turns the selection into xuanzhong and jieguo, and the ShowDialog overload copies jieguo
 * out once the dialog closes. Subclasses change the table, the column or the query and can read
 * xuanzhong.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// Pick list of the bei4 table: typing filters by name or short code (zhujifu), Enter or a
    /// double click picks. Hands back the picked name, or an empty string. bei5, bei6 and bei7
    /// are the same list over their own tables.
    /// </summary>
    public partial class bei4 : ImeForm
    {
        protected string canshu;
        private string biao, lie, biaoti;
        private DataTable shuju = new DataTable();
        /// <summary>
        /// Item i of listBox1 is row xianshi[i]; tianchong clears and refills both together, so the
        /// indexes always match.
        /// </summary>
        private List<DataRow> xianshi = new List<DataRow>();
        /// <summary>
        /// Set only by queding, so it stays null after a cancel; subclasses read it once OK is
        /// returned.
        /// </summary>
        protected DataRow xuanzhong;
        /// <summary>
        /// Stays empty unless queding runs, so a cancel or close hands back "".
        /// </summary>
        private string jieguo = "";

        public bei4(string canshu)
            : this(canshu, "bei4", "name", Form1denglu.main.bei4name)
        {
        }

        protected bei4(string canshu, string biao, string lie, string biaoti)
        {
            this.canshu = canshu;
            this.biao = biao;
            this.lie = lie;
            this.biaoti = biaoti;
            InitializeComponent();
        }

        /// <summary>The query of the list: the name column first, then zhujifu.</summary>
        protected virtual string chaxun()
        {
            // tianchong and queding read dr[0] as the name and tianchong reads zhujifu by name, so
            // an override must keep the name first and return zhujifu.
            return "select " + lie + ",zhujifu from " + biao + " order by ID";
        }

        private void bei4_Load(object sender, EventArgs e)
        {
            Text = biaoti;
            shuju = AccessHelper.ExecuteDataTable(Form1denglu.main.SQL, chaxun());
            tianchong();
        }

        private void tianchong()
        {
            listBox1.Items.Clear();
            xianshi.Clear();
            // Both sides are upper-cased, so matching ignores case: "ab" matches a name or code
            // holding "AB". An empty filter keeps every row.
            string guolv = textBox1.Text.Trim().ToUpper();
            foreach (DataRow dr in shuju.Rows)
            {
                string mingcheng = dr[0].ToString().Trim();
                if (guolv.Length == 0 || mingcheng.ToUpper().Contains(guolv) || dr["zhujifu"].ToString().ToUpper().Contains(guolv))
                {
                    xianshi.Add(dr);
                    listBox1.Items.Add(mingcheng);
                }
            }
            if (listBox1.Items.Count > 0)
            {
                // The top match is preselected, so Enter (the accept button) picks it with no
                // arrow key.
                listBox1.SelectedIndex = 0;
            }
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            tianchong();
        }

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Up and Down in the search box move the list selection, stopping at the first and
            // last item; Handled keeps the key from the text box.
            if (e.KeyCode == Keys.Down && listBox1.SelectedIndex < listBox1.Items.Count - 1)
            {
                listBox1.SelectedIndex++;
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Up && listBox1.SelectedIndex > 0)
            {
                listBox1.SelectedIndex--;
                e.Handled = true;
            }
        }

        private void listBox1_DoubleClick(object sender, EventArgs e)
        {
            queding();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            queding();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void queding()
        {
            // With an empty list nothing is selected, and the dialog stays open.
            if (listBox1.SelectedIndex < 0)
            {
                return;
            }
            xuanzhong = xianshi[listBox1.SelectedIndex];
            jieguo = xuanzhong[0].ToString().Trim();
            DialogResult = DialogResult.OK;
        }

        public DialogResult ShowDialog(IWin32Window owner, ref string canshu)
        {
            DialogResult result = base.ShowDialog(owner);
            canshu = jieguo;
            return result;
        }
    }
}
