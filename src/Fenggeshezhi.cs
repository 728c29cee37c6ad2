/*
 * Edits the five colours of the weighing screen: background, gross box, gross text, tare box and
 * tare text. On load, each colour is shown as a panel's BackColor, read from the RGB text fields
 * on the main window. Buttons 1–5 open a colour picker for one panel each. Save writes all fifteen
 * channels to the Color table and to the main window's fields, then closes the dialog. The
 * ShowDialog overload returns "1" through its ref argument only when Save ran.
 */
using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    /// <summary>
    /// Style of the weighing screen: background, gross box and font, tare box and font. Saved in
    /// the Color table (beijing*, maozhong*, zitimao*, pizhong*, zitipi*) and in the main window's
    /// fields; the caller then applies them (fengfengge). Hands back "1" after a save.
    /// </summary>
    public partial class Fenggeshezhi : ImeForm
    {
        /// <summary>
        /// Result passed back by the ref overload of ShowDialog; it stays "" unless Save runs, so
        /// Cancel or closing the window returns "".
        /// </summary>
        private string jieguo = "";

        public Fenggeshezhi()
        {
            InitializeComponent();
        }

        /// <summary>A colour from the three text columns the settings keep it in.</summary>
        public static Color yanse(string r, string g, string b)
        {
            // Each part goes through Convert.ToInt32, so non-numeric text throws FormatException,
            // and a value outside 0–255 makes FromArgb throw. Alpha is always 255; for example,
            // "255","0","0" gives opaque red.
            return Color.FromArgb(Convert.ToInt32(r), Convert.ToInt32(g), Convert.ToInt32(b));
        }

        /// <summary>
        /// Panels 1–5 hold background, gross box, gross text, tare box and tare text, in the same
        /// order that button6_Click saves them.
        /// </summary>
        private void Fenggeshezhi_Load(object sender, EventArgs e)
        {
            Form2main main = Form1denglu.main;
            panel1.BackColor = yanse(main.beijingR, main.beijingG, main.beijingB);
            panel2.BackColor = yanse(main.maozhongR, main.maozhongG, main.maozhongB);
            panel3.BackColor = yanse(main.zitimaoR, main.zitimaoG, main.zitimaoB);
            panel4.BackColor = yanse(main.pizhongR, main.pizhongG, main.pizhongB);
            panel5.BackColor = yanse(main.zitipiR, main.zitipiG, main.zitipiB);
        }

        /// <summary>
        /// The picker opens on the panel's current colour; Cancel leaves the panel unchanged, so
        /// nothing changes until Save.
        /// </summary>
        private void xuanyanse(Panel panel)
        {
            ColorDialog cd = new ColorDialog();
            cd.Color = panel.BackColor;
            if (cd.ShowDialog(this) == DialogResult.OK)
            {
                panel.BackColor = cd.Color;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            xuanyanse(panel1);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            xuanyanse(panel2);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            xuanyanse(panel3);
        }

        private void button4_Click(object sender, EventArgs e)
        {
            xuanyanse(panel4);
        }

        private void button5_Click(object sender, EventArgs e)
        {
            xuanyanse(panel5);
        }

        private void button6_Click(object sender, EventArgs e)
        {
            Form2main main = Form1denglu.main;
            // The array order must match the column triples in the UPDATE text below, because OLE
            // DB binds "?" parameters by position, not by name.
            Color[] se = { panel1.BackColor, panel2.BackColor, panel3.BackColor, panel4.BackColor, panel5.BackColor };
            using (OleDbConnection conn = new OleDbConnection(main.SQL))
            {
                conn.Open();
                // The UPDATE has no WHERE clause, so every row of Color receives these values.
                OleDbCommand cmd = new OleDbCommand("update Color set beijingR=?,beijingG=?,beijingB=?,maozhongR=?,maozhongG=?,maozhongB=?,zitimaoR=?,zitimaoG=?,zitimaoB=?,pizhongR=?,pizhongG=?,pizhongB=?,zitipiR=?,zitipiG=?,zitipiB=?", conn);
                foreach (Color c in se)
                {
                    // Three parameters per colour, added R, G, B, give fifteen in total, matching
                    // the fifteen placeholders. Values go in as text, the same form the main
                    // window holds them in.
                    cmd.Parameters.AddWithValue("?", c.R.ToString());
                    cmd.Parameters.AddWithValue("?", c.G.ToString());
                    cmd.Parameters.AddWithValue("?", c.B.ToString());
                }
                cmd.ExecuteNonQuery();
            }
            // The main window is updated only after ExecuteNonQuery succeeds. If the database
            // write throws, these fields keep their old values and the dialog stays open.
            main.beijingR = se[0].R.ToString(); main.beijingG = se[0].G.ToString(); main.beijingB = se[0].B.ToString();
            main.maozhongR = se[1].R.ToString(); main.maozhongG = se[1].G.ToString(); main.maozhongB = se[1].B.ToString();
            main.zitimaoR = se[2].R.ToString(); main.zitimaoG = se[2].G.ToString(); main.zitimaoB = se[2].B.ToString();
            main.pizhongR = se[3].R.ToString(); main.pizhongG = se[3].G.ToString(); main.pizhongB = se[3].B.ToString();
            main.zitipiR = se[4].R.ToString(); main.zitipiG = se[4].G.ToString(); main.zitipiB = se[4].B.ToString();
            jieguo = "1";
            // Setting DialogResult closes the modal dialog. jieguo is set first so the ShowDialog
            // overload can read it once the dialog returns.
            DialogResult = DialogResult.OK;
        }

        private void button7_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Shows the dialog modally and then copies jieguo into canshu. A caller checks for "1" to
        /// learn that colours were saved and should be applied.
        /// </summary>
        public DialogResult ShowDialog(IWin32Window owner, ref string canshu)
        {
            DialogResult result = base.ShowDialog(owner);
            canshu = jieguo;
            return result;
        }
    }
}
