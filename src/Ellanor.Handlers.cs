/*
 * Keeps the weight fields of the Ellanor form in step, opens modal picker dialogs for several
 * combo boxes, and sizes the form for the current layout settings. When textBox8 changes, label23
 * becomes textBox8 minus textBox1 and is passed to shizhong, fangshu and shoufei, while label21
 * mirrors textBox8. zhixing applies textBox6 as a lower value for label23, moves the difference
 * off textBox8, then reruns those calculations and writes label25 through Daxie.daxie. Nearly
 * every decision reads settings strings on Form1denglu.main, which is the state all these handlers
 * share. Most handlers wrap their work in try/catch with empty handlers, so bad input stops a
 * handler silently instead of raising an error.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JALBELIO
{
    public partial class Ellanor : ImeForm
    {
        /// <summary>
        /// Runs only when label23 and textBox6 both hold positive numbers and label23 is larger.
        /// label23 drops to textBox6's value and textBox8 drops by the same amount. Example:
        /// label23 1000, textBox6 950, textBox8 3000 gives a difference of 50, so label23 becomes
        /// "950" and textBox8 becomes "2950". In any other case both boxes get the configured text
        /// colour again and no numbers move. Non-numeric text throws into the empty catch, which
        /// skips every later step, including label25.
        /// </summary>
        private void zhixing()
        {
            try
            {
                if (label23.Text.Trim().Length > 0 && (double.Parse(label23.Text.Trim()) > 0))
                {


                    if (textBox6.TextLength > 0)
                    {
                        if (double.Parse(textBox6.Text.Trim()) > 0)
                        {
                            // The difference between the current label23 value and the smaller
                            // value typed in textBox6. Only a positive difference is applied.
                            double wupinzhong = double.Parse(label23.Text.Trim()) - double.Parse(textBox6.Text.Trim());
                            if (wupinzhong > 0)
                            {
                                // This local maopi is a double and hides the string field maopi
                                // inside this method. It holds textBox8 minus the difference.
                                double maopi = double.Parse(textBox8.Text.Trim()) - wupinzhong;
                                // label23 takes textBox6's text as typed, not a reformatted
                                // number.
                                label23.Text = textBox6.Text;
                                // With the "吨" setting, two decimals are kept and an exact ".00"
                                // is stripped. 12 gives "12.00" and then "12", while 12.5 stays
                                // "12.50". Any other setting rounds to a whole number, so 2950.4
                                // gives "2950".
                                if (Form1denglu.main.kgdun == "吨")
                                {
                                    textBox8.Text = (maopi).ToString("f2").Replace(".00", "");
                                }
                                else
                                {
                                    textBox8.Text = (maopi).ToString("f0");
                                }
                                textBox7.Text = "0";
                                // Red marks both boxes as having changed the weights. The else
                                // branches put back the colour built from main.ziR/ziG/ziB.
                                textBox6.ForeColor = Color.Red;
                                textBox7.ForeColor = Color.Red;
                                zhangdun = false;
                            }
                            else
                            {
                                // The difference is zero or negative, so the weights are left
                                // alone. Unlike the other fallbacks, textBox7 is not reset to "0"
                                // here.
                                Color ss = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                                textBox7.ForeColor = ss;
                                textBox6.ForeColor = ss; 
                            }
                        }
                        else
                        {
                            textBox7.Text = "0";
                            Color ss = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                            textBox7.ForeColor = ss;
                            textBox6.ForeColor = ss;
                        }
                    }
                    else
                    {
                        textBox7.Text = "0";
                        Color ss = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                        textBox7.ForeColor = ss;
                        textBox6.ForeColor = ss;
                    }
                }
                else
                {
                    Color ss = Color.FromArgb(Form1denglu.main.ziR, Form1denglu.main.ziG, Form1denglu.main.ziB);
                    textBox7.ForeColor = ss;
                    textBox6.ForeColor = ss;
                    textBox7.Text = "0";
                
                }
                // The calculations below run after the adjustment, so they see the new label23 and
                // textBox8 values.
                fangshu();
                // With qiyonglingkou "1", shizhong gets label23, but charging and the amount in
                // words use label38 instead. label38 is only used when it is non-empty. Otherwise
                // label23 feeds shoufei directly when pricing or charging is enabled.
                if (Form1denglu.main.qiyonglingkou == "1")
                {
                    shizhong(double.Parse(label23.Text));
                    if ((Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.kaiqishoufei != "0") && label38.Text.Trim().Length > 0)
                    {
                        
                        shoufei(double.Parse(label38.Text));
                    }

                }
                else if (Form1denglu.main.qiyongdanjia == "1" || Form1denglu.main.kaiqishoufei != "0")
                {
                    if (label23.Text.Trim().Length > 0)
                    {
                        shoufei(double.Parse(label23.Text));
                    }
                }
                // This shoufei call on textBox8 runs after any earlier shoufei call in this
                // method, so it is the last one made.
                if (Form1denglu.main.maozhongshoufei == "1" && textBox8.Text.Trim().Length > 0 && (double.Parse(textBox8.Text.Trim()) > 0))
                {

                    shoufei(double.Parse(textBox8.Text.Trim()));
                }
                // label25 is set from label38 when qiyonglingkou is "1", otherwise from label23.
                // An empty label38 makes double.Parse throw, and label25 keeps its old text.
                if (Form1denglu.main.qiyonglingkou == "1")
                {
                    label25.Text = Daxie.daxie(double.Parse(label38.Text.Trim()));
                }
                else
                {
                    label25.Text = Daxie.daxie(double.Parse(label23.Text.Trim()));
                }
         
            }
            catch
            {
            }
            
        }
        /// <summary>
        /// Reacts to any change of label23, including the ones made by textBox8_TextChanged and
        /// zhixing. shucaiyunfei runs only when bei6jin is "11".
        /// </summary>
        private void label23_TextChanged(object sender, EventArgs e)
        {
           
            sunhao();
            if (Form1denglu.main.bei6jin == "11")
            {
                shucaiyunfei();
            }
        }
         
        private void textBox6_TextChanged(object sender, EventArgs e)
        {
            sunhao();
        }

        /// <summary>
        /// A field showing the "0" placeholder is emptied on click while button5 or button4 is
        /// enabled, so the user types a fresh value instead of editing the zero. The same pattern
        /// is repeated for textBox7 and textBox1 below.
        /// </summary>
        private void textBox6_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox6.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox6.Text = "";
                    }
                }
                // Sets the box's IME mode to Hangul on every click, whether or not the text was
                // cleared.
                textBox6.ImeMode = ImeMode.Hangul;
            }
            catch
            {

            }
        }

        private void textBox7_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox7.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox7.Text = "";
                    }
                }
                textBox7.ImeMode = ImeMode.Hangul;
            }
            catch
            {

            }
        }

        private void textBox1_MouseClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (textBox1.Text.Trim() == "0")
                {
                    if (button5.Enabled || button4.Enabled)
                    {
                        textBox1.Text = "";
                    }
                }
                textBox1.ImeMode = ImeMode.Hangul;
            }
            catch
            {

            }
        }

        /// <summary>
        /// Filters keys for textBox8. A space is rejected first, digits pass, and the existing rule
        /// lets '.' (46) and backspace (8) through. Every other character, including '-', is
        /// rejected, so a minus sign cannot be typed into the box.
        /// </summary>
        private void textBox8_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == ' ')
                {
                    e.Handled = true;
                    return;
                }

                
                // Handled = true drops the key. Digits give false, which lets the key through.
                e.Handled = !(e.KeyChar >= '0' && e.KeyChar <= '9');
                //删除建与小数点允许输入
                if (e.KeyChar == 46 || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// When textBox8 is empty nothing happens at all: label21 keeps its previous text and
        /// label23 is not recalculated.
        /// </summary>
        private void textBox8_TextChanged(object sender, EventArgs e)
        {
          

            if (textBox8.Text.Length > 0)
            {
                // label21 mirrors textBox8. Its visibility is decided below, and later rules
                // override earlier ones.
                label21.Text = textBox8.Text;
               
                // A quedingtishiB of "1" hides the mirror label. bei1cinei 44 hides it as well,
                // and the rules under that setting can show it again.
                if (Form1denglu.main.quedingtishiB == "1")
                {
                    label21.Visible = false;
                }
                else
                {
                    label21.Visible = true;
                }

                if (Form1denglu.main.bei1cinei == 44)
                {
                    label21.Visible = false;
                }
                if (Form1denglu.main.bei1cinei == 44)
                {

                    label21.Visible = false;
                    // This rule applies only under bei1cinei 44 with a non-empty liushuihaol. When
                    // both buttons are disabled, labels 21, 22 and 23 are shown, plus label38 if
                    // qiyonglingkou is not "0". When button4 is enabled and the field maopi is
                    // "pz", only label21 is shown.
                    if ((liushuihaol.Text.Trim().Length > 0) && (!button4.Enabled) && (!button5.Enabled))
                    {
                        label21.Visible = true;
                        label22.Visible = true;
                        label23.Visible = true;
                        
                        if (Form1denglu.main.qiyonglingkou != "0")
                        {
                            label38.Visible = true;
                        }

                    }
                    else if ((liushuihaol.Text.Trim().Length > 0) && (button4.Enabled) && maopi == "pz")
                    {
                        label21.Visible = true;
                        label22.Visible = false;
                        label23.Visible = false;
                        label38.Visible = false;
                    }


                    // When zhuanhuanguo is set, a visible label21 is swapped for label22, so only
                    // one of the pair shows.
                    if (zhuanhuanguo == true && label21.Visible == true)
                    {
                        label22.Visible = true;
                        label21.Visible = false;
                    }


                }
                // label23 is recalculated only when textBox8 and textBox1 are both positive.
                // Example: 15000 and 5000 give 10000. The result is not clamped, so 4000 and 5000
                // write -1000. Parse errors are caught, and the label visibility above is still
                // applied.
                try
                {
                    if (textBox8.Text.Length > 0)
                    {
                        if ((double.Parse(textBox8.Text) > 0))
                        {
                            if (textBox1.Text.Length > 0)
                            {
                                if ((double.Parse(textBox1.Text) > 0))
                                {
                                    double yunsunvalue = (double.Parse(textBox8.Text) - double.Parse(textBox1.Text));

                                // With "kg", the raw double text is written. Any other unit goes
                                // through zhongliangwenben.
                                if (Form1denglu.main.kgdun == "kg")
                                        {                                     
                                        label23.Text = (yunsunvalue).ToString();

                                    }
                                else
                                        {
                                                label23.Text = zhongliangwenben(yunsunvalue);
                                            
                                    }

                                    // label23 is parsed back from its text rather than taken from
                                    // yunsunvalue. shizhong and shoufei therefore get the value as
                                    // displayed, and a result that cannot be parsed throws into
                                    // the catch before either is called.
                                    shizhong((double.Parse(label23.Text)));
                                    if (Form1denglu.main.qiyongfangliang == "1")
                                    {
                                        fangshu();
                                    }
                                    shoufei((double.Parse(label23.Text)));
                                }

                            }
                            // With maozhongshoufei "1", shoufei also runs on textBox8 itself. This
                            // happens even when textBox1 is empty or zero and label23 was not
                            // recalculated.
                            if (Form1denglu.main.maozhongshoufei == "1" && textBox8.Text.Trim().Length > 0 && (double.Parse(textBox8.Text.Trim()) > 0))
                            {
                                shoufei(double.Parse(textBox8.Text.Trim()));
                            }
                            
                        }
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Writes the current time, formatted "yyyy-MM-dd HH:mm:ss", into xitongshijian. The UPDATE
        /// has no WHERE clause, so it applies to every row of Gongsi. The in-memory copy on main is
        /// set before the database write, so a failed write is swallowed and the memory value stays
        /// updated.
        /// </summary>
        private void gengxinbaocunshijian()
        {
            try
            {
                string Sql = "UPDATE Gongsi set xitongshijian='" + (System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")) + "'";
                Form1denglu.main.xitongshijian = (System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, Sql);
            }
            catch
            {
            }

        }

        private void button16_Click(object sender, EventArgs e)
        {
            tanchubei3();
        }

        private void button17_Click(object sender, EventArgs e)
        {
            tanchubei4();
        }

        /// <summary>
        /// Does nothing but move focus unless textBox3 has text. The bei4 dialog is modal and
        /// returns its pick through the ref string, which stays "" if nothing is chosen. Focus then
        /// goes to button4 if it is enabled, otherwise button5.
        /// </summary>
        private void tanchubei4()
        {
            try
            {
                if (textBox3.Text.Trim().Length > 0)
                {
                    string text = "";
                    bei4 fb19 = new bei4("mmmmmmmm");
                    fb19.ShowDialog(this, ref text);
                    // The list is rebuilt only when main.gaibian equals "bei4". It is then set to
                    // "31bei4", so later calls skip the rebuild until gaibian is set to "bei4"
                    // again.
                    if (Form1denglu.main.gaibian == "bei4")
                    {
                        Form1denglu.main.gaibian = "31bei4";
                        try
                        {
                            // With bei4xiala "1", a whitespace-only entry is placed first so the
                            // list offers a blank choice. The loop stops one short of the end of
                            // bei4zu, so an array of 4 entries adds indexes 0 to 2.
                            comboBox8.Items.Clear();
                            if (Form1denglu.main.bei4xiala == "1")
                            {
                                comboBox8.Items.Remove("        ");
                                comboBox8.Items.Add("        ");
                            }
                            for (int i = 0; i < Form1denglu.main.bei4zu.Length - 1; i++)
                            {
                                comboBox8.Items.Add(Form1denglu.main.bei4zu[i].Trim());
                            }
                        }
                        catch
                        {

                        }
                    }
                    // In drop-down mode the chosen text is removed and added again, so it appears
                    // once, at the end, and is selected. In the other mode it is just written as
                    // the box text. A rebuild failure is caught separately, so this step still
                    // runs.
                    if (text.Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei4xiala == "1")
                        {
                            comboBox8.Items.Remove(text);
                            comboBox8.Items.Add(text);
                            comboBox8.SelectedIndex = comboBox8.Items.IndexOf(text);
                        }
                        else { comboBox8.Text = text; }
                    }
                }
                if (button4.Enabled)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Works like tanchubei4, using bei6, comboBox11, bei6zu and the "bei6" marker. The rebuild
        /// adds no blank entry whatever bei6xiala is.
        /// </summary>
        private void tanchubei6()
        {
            try
            {
                if (textBox3.Text.Trim().Length > 0)
                {
                    string text = "";
                    bei6 fb19 = new bei6("mmmmmmmm");
                    fb19.ShowDialog(this, ref text);
                    if (Form1denglu.main.gaibian == "bei6")
                    {
                        Form1denglu.main.gaibian = "31bei6";
                        try
                        {
                            comboBox11.Items.Clear();
                            for (int i = 0; i < Form1denglu.main.bei6zu.Length - 1; i++)
                            {
                                comboBox11.Items.Add(Form1denglu.main.bei6zu[i].Trim());
                            }
                        }
                        catch
                        {

                        }
                    }

                    if (text.Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei6xiala == "1")
                        {
                        comboBox11.Items.Remove(text);
                        comboBox11.Items.Add(text);
                        comboBox11.SelectedIndex = comboBox11.Items.IndexOf(text);
                        }
                        else { comboBox11.Text = text; }
                    }
                    // Sets the IME mode and puts the caret at the end of the text, so typing
                    // continues after the selected value.
                    comboBox11.ImeMode = ImeMode.Hangul;
                    comboBox11.SelectionStart = comboBox11.Text.Length;
                }
                if (button4.Enabled)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Works like tanchubei4 for bei7, comboBox12 and bei7zu, including the blank first entry
        /// when bei7xiala is "1". It also places the caret as tanchubei6 does.
        /// </summary>
        private void tanchubei7()
        {
            try
            {
                if (textBox3.Text.Trim().Length > 0)
                {
                    string text = "";
                    bei7 fb19 = new bei7("mmmmmmmm");
                    fb19.ShowDialog(this, ref text);
                    if (Form1denglu.main.gaibian == "bei7")
                    {
                        Form1denglu.main.gaibian = "31bei7";
                        try
                        {
                            comboBox12.Items.Clear();
                            if (Form1denglu.main.bei7xiala == "1")
                            {
                                comboBox12.Items.Remove("        ");
                                comboBox12.Items.Add("        ");
                            }
                            for (int i = 0; i < Form1denglu.main.bei7zu.Length - 1; i++)
                            {
                                comboBox12.Items.Add(Form1denglu.main.bei7zu[i].Trim());
                            }
                        }
                        catch
                        {

                        }
                    }

                    if (text.Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei7xiala == "1")
                        {
                        
                            comboBox12.Items.Remove(text);
                            comboBox12.Items.Add(text);

                            comboBox12.SelectedIndex = comboBox12.Items.IndexOf(text);
                        }
                        else { comboBox12.Text = text; }
                    }
                    comboBox12.ImeMode = ImeMode.Hangul;
                    comboBox12.SelectionStart = comboBox12.Text.Length;
                }
                if (button4.Enabled)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// The picker returns a 15-slot array. Slot 0 is the chosen text, and when bei5jin has
        /// length 2, slots 1 to 8 carry prices and limits. A one-character bei5jin opens bei5, any
        /// other length opens bei555. If slot 0 comes back null, Trim throws into the outer catch,
        /// which skips everything after it, including the focus change.
        /// </summary>
        private void tanchubei5()
        {
            try
            {
                if (textBox3.Text.Trim().Length > 0)
                {
                    string[] ABC = new string[15];
                    if (Form1denglu.main.bei5jin.Length == 1)
                    {
                        bei5 fb19 = new bei5("mmmmmmmm");
                        fb19.ShowDialog(this, ref ABC);
                    }
                    else
                    {
                        bei555 fb19 = new bei555("mmmmmmmm");
                        fb19.ShowDialog(this, ref ABC);
                    }
                    // Rebuilds comboBox9 from bei5zu the same way tanchubei4 rebuilds its list,
                    // guarded by the "bei5" marker.
                    if (Form1denglu.main.gaibian == "bei5")
                    {
                        Form1denglu.main.gaibian = "31bei5";

                        try
                        {
                            comboBox9.Items.Clear();
                            if (Form1denglu.main.bei5xiala == "1")
                            {
                                comboBox9.Items.Remove("        ");
                                comboBox9.Items.Add("        ");
                            }
                            for (int i = 0; i < Form1denglu.main.bei5zu.Length - 1; i++)
                            {
                                comboBox9.Items.Add(Form1denglu.main.bei5zu[i].Trim());
                            }
                        }
                        catch
                        {

                        }
                    }
                    // Selecting ABC[0] follows the same move-to-end rule as the other pickers.
                    if (ABC[0].Trim().Length > 0)
                    {
                        if (Form1denglu.main.bei5xiala == "1")
                        {

                            comboBox9.Items.Remove(ABC[0]);
                            comboBox9.Items.Add(ABC[0]);
                            comboBox9.SelectedIndex = comboBox9.Items.IndexOf(ABC[0]);
                        }
                        else { comboBox9.Text = ABC[0]; }
                    }

                    try
                    {
                        if (Form1denglu.main.bei5jin.Length == 2)
                        {
                            maijinpizhong = Convert.ToDouble(ABC[5]);
                            teshudanjia1 = Convert.ToDouble(ABC[6]);
                            maichupizhong = Convert.ToDouble(ABC[7]);
                            teshudanjia2 = Convert.ToDouble(ABC[8]);

                            // The price in textBox4 depends on comboBox4 and on textBox1 against a
                            // limit. Example: a buy limit of 500 with textBox1 at 450 gives
                            // teshudanjia1, and 600 gives ABC[1]. An empty textBox1 falls back to
                            // ABC[1] or ABC[2]: on the buy path through the length check, on the
                            // sell path through the caught conversion error. If neither character
                            // is present, textBox4 is "0".
                            if (comboBox4.Text.Contains("买"))
                            {
                                try
                                {
                                    if (textBox1.Text.Trim().Length > 0 && (Convert.ToDouble(textBox1.Text) <= maijinpizhong))
                                    {
                                        textBox4.Text = teshudanjia1.ToString();
                                    }
                                    else
                                    {
                                        textBox4.Text = ABC[1];
                                    }

                                }
                                catch
                                {
                                    textBox4.Text = ABC[1];
                                }
                            }
                            else if (comboBox4.Text.Contains("卖"))
                            {
                                try
                                {
                                    if (Convert.ToDouble(textBox1.Text) <= maichupizhong)
                                    {
                                        textBox4.Text = teshudanjia2.ToString();
                                    }
                                    else
                                    {
                                        textBox4.Text = ABC[2];
                                    }

                                }
                                catch
                                {
                                    textBox4.Text = ABC[2];
                                }
                            }
                            else
                            {
                                textBox4.Text = "0";
                            }
                            // fengding and fengding2 are loaded only when fajianbaocun is "11".
                            // They keep their previous values otherwise.
                            if (Form1denglu.main.fajianbaocun == "11")
                            {
                                fengding = Convert.ToDouble(ABC[3]);
                                fengding2 = Convert.ToDouble(ABC[4]);
                            }
                        }
                    }
                    catch
                    {

                    }
                    comboBox9.ImeMode = ImeMode.Hangul;
                    comboBox9.SelectionStart = comboBox9.Text.Length;
                }
                if (button4.Enabled)
                {
                    button4.Focus();
                }
                else
                {
                    button5.Focus();
                }
            }
            catch
            {

            }
        }
        private void button18_Click(object sender, EventArgs e)
        {
            tanchubei5();
        }

        /// <summary>
        /// Positions the panels and sets the form size from teshufenbian, youce, zuoce and several
        /// settings. The if/else chain is tested in order and only the first match applies.
        /// Example: youce 4 with zuoce 10 and qiyongkou2 not "1" lands in the zuoce == 10 branch.
        /// The last block runs after whichever branch was taken and can override it.
        /// </summary>
        private void shezhidaxiao()
        {

            // This is the only branch that moves textBox6, textBox7, label51, label52, textBox25
            // and textBox26. The qiyongkou2 setting picks the row positions and a 538 or 562 form
            // height.
            if (teshufenbian)
            {
                if (Form1denglu.main.qiyongkou2 == "1")
                {

                    textBox25.Location = new Point(12, 288);
                    textBox6.Location = new Point(88, 283);
                    label51.Location = new Point(180, 290);
                    textBox26.Location = new Point(12, 326);
                    textBox7.Location = new Point(88, 321);
                    label52.Location = new Point(180, 329);

                    panel5.Visible = true;
                    panel2.Visible = true;
                    panel3.Visible = true;
                    panel2.BackColor = Color.FromArgb(255,255,225);
                    panel2.Location = new Point(6, 412);
                    panel3.Location = new Point(5, 12);
                    panel5.Size = new Size(526, 120);
                    panel5.Location = new Point(6, 470);
                    panel2.Size = new Size(525, 95);





                    this.Size = new Size(643, 538);



                }
                else
                {

                    textBox25.Location = new Point(12, 326);
                    textBox6.Location = new Point(88, 321);
                    label51.Location = new Point(180, 329);
                    textBox26.Location = new Point(12, 365);
                    textBox7.Location = new Point(88, 360);
                    label52.Location = new Point(180, 366);
                    panel5.Visible = true;
                    panel2.Visible = true;
                    panel3.Visible = true;
                    panel2.BackColor = Color.FromArgb(255, 255, 225);
                    panel2.Location = new Point(6, 451);
                    panel3.Location = new Point(5, 8);
                    panel5.Location = new Point(6, 502);

                    panel2.Size = new Size(525, 65);
                     

                    this.Size = new Size(643, 562);

                }
            }

            else if (youce == 4 && Form1denglu.main.qiyongkou2 == "1" && Form1denglu.main.qiyongyunfei == "1" && Form1denglu.main.yunfeinei == "1" && zuoce < 9)
            {
                panel5.Visible = true;
                panel2.Visible = true;
                panel3.Visible = true;
                panel2.BackColor = Color.FromArgb(255, 255, 225);
                panel2.Location = new Point(6, 451);
                panel3.Location = new Point(5, 8);
                panel5.Location = new Point(6, 502);
                panel2.Size = new Size(525, 65);
                this.Size = new Size(643, 562);
            }
            else if (zuoce == 10)
            {
                // The panels are hidden here, but their positions and sizes are still set, so they
                // are in place if another branch later shows them.
                panel5.Visible = false;
                panel2.Visible = false;
                panel3.Visible = false;
                panel2.BackColor = Color.FromArgb(255, 255, 225);
                panel2.Location = new Point(6, 489);
                panel2.Size = new Size(525, 52);
                panel3.Location = new Point(5, 7);
                panel5.Location = new Point(6, 538);
                panel5.Size = new Size(525, 300);
                panel1.Location = new Point(6, 57);
                this.Size = new Size(639, 588);
                      
             }

            else if (youce == 4)
            {
                panel5.Visible = false;
                panel2.Visible = false;
                panel3.Visible = false;
                panel2.BackColor = Color.FromArgb(255, 255, 225);
                panel2.Location = new Point(6, 489);
                panel2.Size = new Size(525, 52);
                panel3.Location = new Point(5, 7);
                panel5.Location = new Point(6, 538);
                panel5.Size = new Size(525, 300);
                panel1.Location = new Point(6, 57);
                this.Size = new Size(639, 588);
                                
            }

            else if (zuoce == 9)
            {
                panel5.Visible = true;
                panel2.Visible = true;
                panel3.Visible = true;
                panel2.BackColor = Color.FromArgb(255, 255, 225);
                panel2.Location = new Point(6, 489);
                panel2.Size = new Size(525, 52);
                panel3.Location = new Point(5, 7);
                panel5.Location = new Point(6, 538);
                panel5.Size = new Size(525, 300);
                panel1.Location = new Point(6, 57);
                this.Size = new Size(639, 588);
            }

            else if (zuoce <= 5 && youce == 1)
            {
                panel5.Visible = true;
                panel2.Visible = true;
                panel3.Visible = true;
                panel2.BackColor = Color.FromArgb(255, 255, 225);
                panel2.Location = new Point(6, 318);
                panel2.Size = new Size(525, 150);
                panel3.Location = new Point(5, 17);
                panel5.Location = new Point(6, 392);
                panel5.Size = new Size(525, 300);
                panel1.Location = new Point(6, 76);
                this.Size = new Size(643, 492);
            }

            else
            {
                // In this final branch, youce > 3 can only mean 5 or more, because 4 was caught
                // above. Those values hide all three panels and use the tallest form without the
                // grid (605).
                panel1.Location = new Point(6, 57);
                if (youce > 3)
                {

                    panel5.Visible = false;
                    panel2.Visible = false;
                    panel3.Visible = false;
                    this.Size = new Size(643, 605);

                }
                else if (youce == 3)
                {
                    if (zuoce > 8)
                    {

                        panel5.Visible = false;
                        panel2.Visible = false;
                        panel3.Visible = false;
                        this.Size = new Size(643, 605);

                    }
                    else if (zuoce == 8)
                    {
                        panel5.Visible = true;
                        panel2.Visible = true;
                        panel3.Visible = true;
                        panel2.BackColor = Color.FromArgb(255, 255, 225);
                        panel2.Location = new Point(6, 451);
                        panel3.Location = new Point(5, 8);
                        panel5.Location = new Point(6, 502);
                        panel2.Size = new Size(525, 65);
                        this.Size = new Size(643, 562);
                    }
                    else if (Form1denglu.main.qiyongkou2 == "1")
                    {

                        panel5.Visible = true;
                        panel2.Visible = true;
                        panel3.Visible = true;
                        panel2.BackColor = Color.FromArgb(255, 255, 225);
                        panel2.Location = new Point(6, 412);
                        panel3.Location = new Point(5, 12);
                        panel5.Size = new Size(526, 120);
                        panel5.Location = new Point(6, 470);
                        panel2.Size = new Size(525, 95);

                        this.Size = new Size(643, 538);

                    }
                    else if (Form1denglu.main.erliannei == "11" && Form1denglu.main.qiyongyunfei != "0" && Form1denglu.main.qiyongdanjia != "0"&&Form1denglu.main.qiyonglingkou=="0"&&Form1denglu.main.qiyongkouhuokuan=="0")
                    {

                        panel5.Visible = true;
                        panel2.Visible = true;
                        panel3.Visible = true;
                        panel2.BackColor = Color.FromArgb(255, 255, 225);
                        panel2.Location = new Point(6, 412);
                        panel3.Location = new Point(5, 12);
                        panel5.Size = new Size(526, 120);
                        panel5.Location = new Point(6, 470);
                        panel2.Size = new Size(525, 95);

                        this.Size = new Size(643, 538);

                    }
                    else
                    {
                        panel5.Visible = true;
                        panel2.Visible = true;
                        panel3.Visible = true;
                        panel2.BackColor = Color.FromArgb(255, 255, 225);
                        panel2.Location = new Point(6, 451);
                        panel3.Location = new Point(5, 8);
                        panel5.Location = new Point(6, 502);
                        panel2.Size = new Size(525, 65);
                        this.Size = new Size(643, 562);

                    }

                }
                else
                {

                    if (zuoce > 8)
                    {
                        panel5.Visible = false;
                        panel2.Visible = false;
                        panel3.Visible = false;
                        this.Size = new Size(643, 605);
                        

                    }
                    else if (zuoce == 8)
                    {
                        panel5.Visible = true;
                        panel2.Visible = true;
                        panel3.Visible = true;
                        panel2.BackColor = Color.FromArgb(255, 255, 225);
                        panel2.Location = new Point(6, 451);
                        panel3.Location = new Point(5, 11);
                        panel5.Location = new Point(6, 503);
                        panel2.Size = new Size(525, 68);
                        this.Size = new Size(643, 570);
                    }
                    else if (zuoce == 7)
                    {
                        panel5.Visible = true;
                        panel2.Visible = true;
                        panel3.Visible = true;
                        panel2.BackColor = Color.FromArgb(255, 255, 225);
                        panel2.Location = new Point(6, 412);
                        panel3.Location = new Point(5, 11);
                        panel5.Location = new Point(6, 471);
                        panel2.Size = new Size(525, 68);
                        panel5.Size = new Size(525, 109);
                        this.Size = new Size(643, 526);

                    }
                    else if (Form1denglu.main.qiyonglingkou == "1" && Form1denglu.main.qiyongkou2 == "1")
                    {
                            // Here youce is 0, 1 or 2. zuoce below 6 or youce 2 gives the 110-high
                            // panel2 and a 496 form, and the other cases give the 508 layout.
                            if (zuoce < 6 || youce == 2)
                            {
                                panel5.Visible = true;
                                panel2.Visible = true;
                                panel3.Visible = true;
                                panel2.BackColor = Color.FromArgb(255, 255, 225);
                                panel2.Location = new Point(6, 337);
                                panel3.Location = new Point(5, 20);
                                panel5.Location = new Point(6, 428);
                                panel2.Size = new Size(525, 110);
                                panel5.Size = new Size(525, 300);
                                this.Size = new Size(643, 496);

                            }
                            else if (zuoce == 6)
                            {
                                panel5.Visible = true;
                                panel2.Visible = true;
                                panel3.Visible = true;
                                panel2.BackColor = Color.FromArgb(255, 255, 225);
                                panel2.Location = new Point(6, 374);
                                panel3.Location = new Point(5, 11);
                                panel5.Location = new Point(6, 430);
                                panel2.Size = new Size(525, 68);
                                panel5.Size = new Size(525, 159);
                                this.Size = new Size(643, 508);

                            }
                            else
                            {
                                panel5.Visible = true;
                                panel2.Visible = true;
                                panel3.Visible = true;
                                panel2.BackColor = Color.FromArgb(255, 255, 225);
                                panel2.Location = new Point(6, 374);
                                panel3.Location = new Point(5, 11);
                                panel5.Location = new Point(6, 430);
                                panel2.Size = new Size(525, 68);
                                panel5.Size = new Size(525, 159);
                                this.Size = new Size(643, 508);

                            }

                        }
                        else if (zuoce == 6 || youce == 2)
                        {
                            panel5.Visible = true;
                            panel2.Visible = true;
                            panel3.Visible = true;
                            panel2.BackColor = Color.FromArgb(255, 255, 225);
                            panel2.Location = new Point(6, 374);
                            panel3.Location = new Point(5, 11);
                            panel5.Location = new Point(6, 430);
                            panel2.Size = new Size(525, 68);
                            panel5.Size = new Size(525, 159);
                            this.Size = new Size(643, 508);

                        }
                        else
                        {
                            panel5.Visible = true;
                            panel2.Visible = true;
                            panel3.Visible = true;
                            panel2.BackColor = Color.FromArgb(255, 255, 225);
                            panel2.Location = new Point(6, 337);
                            panel3.Location = new Point(5, 20);
                            panel5.Location = new Point(6, 428);
                            panel2.Size = new Size(525, 110);
                            panel5.Size = new Size(525, 300);
                            this.Size = new Size(643, 496);
                    }

                }
            }

            // Applied after every branch above. With a two-character bei5jin, bei6jin "11" and
            // qiyongbei5 "1", it moves panel2, shows dgvInfo below it and enlarges the form to 677
            // so the grid fits.
            if (Form1denglu.main.bei5jin.Length == 2 && Form1denglu.main.bei6jin == "11"&&Form1denglu.main.qiyongbei5=="1")
            {
                panel2.Location = new Point(6, 451);
                dgvInfo.Visible = true;
                dgvInfo.Location = new Point(6, 504);
                this.Size = new Size(639, 677);
            }
        }
    }
}
