/*
 * Builds the LED form's row settings and its send buttons, and turns weights into Chinese numeral
 * text. The TextChanged handlers keep the item names typed into the name boxes listed in their
 * group's four dropdowns. Fields such as zhuji1zhongche remember the last name added, so each edit
 * first removes that name and then adds the new one. The SelectedValueChanged handlers put a hint
 * for the chosen row option into a label. Each send button puts "|" into its pair of boxes if they
 * are blank and calls chushihua or chushihua2. It then sizes the text from the JudgeChinese result
 * and its length, and passes it to Ledsdk.LED_SendText. Daxie turns a number into Chinese
 * financial numerals followed by the weight unit.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Net.Sockets;
using DevComponents.DotNetBar;
using System.Resources;
using System.Collections.Generic;
using System.Data.Common;
using System.Runtime.InteropServices.ComTypes;
using System.Net.NetworkInformation;
using System.Data.SqlClient;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Drawing.Imaging;

namespace JALBELIO
{
    /// <summary>
    /// LEDForm 
    /// </summary>
    public partial class LED : ImeForm //Form
    {
        /// <summary>
        /// Sets the hint for row three of the first group. The choice "静态文本" (static text) gets a
        /// note that the weighbridge software does not drive it. A choice equal to textBox13 or
        /// textBox12 gets a note that the site-wide count of that item is shown. Anything else
        /// clears label23.
        /// </summary>
        private void comboBox4_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // The static-text choice is tested first, so it wins even if a name box holds the same
            // text.
            if (comboBox4.Text == "静态文本")
            {
                label23.Text = "第三行:静态文本不通过地磅软件动态显示！";
                return;
            }
            // Compares against the current box text, not the stored field, so the hint matches the
            // name as it is now typed.
            if (comboBox4.Text == textBox13.Text)
            {
                label23.Text = "第三行:显示厂区内所有" + textBox13.Text + "数量！";
                return;
            }
            if (comboBox4.Text == textBox12.Text)
            {
                label23.Text = "第三行:显示厂区内所有" + textBox12.Text + "数量！";
                return;
            }
            // Reached for an empty selection or for any option that is neither the static choice
            // nor one of the two current names.
            label23.Text = "";
        }

        /// <summary>
        /// The same hint logic for row four, comboBox17 into label69, checked against the same two
        /// names as comboBox4.
        /// </summary>
        private void comboBox17_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (comboBox17.Text == "静态文本")
            {
                label69.Text = "第四行:静态文本不通过地磅软件动态显示！";
                return;
            }
            if (comboBox17.Text == textBox13.Text)
            {
                label69.Text = "第四行:显示厂区内所有" + textBox13.Text + "数量！";
                return;
            }
            if (comboBox17.Text == textBox12.Text)
            {
                label69.Text = "第四行:显示厂区内所有" + textBox12.Text + "数量！";
                return;
            }
            label69.Text = "";
        }

        /// <summary>
        /// The hint for row one of the second group. comboBox21 writes to label70 and compares
        /// against textBox26 and textBox25, the boxes whose handlers fill comboBox21, 20, 19 and
        /// 18.
        /// </summary>
        private void comboBox21_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (comboBox21.Text == "静态文本")
            {
                label70.Text = "第一行:静态文本不通过地磅软件动态显示！";
                return;
            }
            if (comboBox21.Text == textBox26.Text)
            {
                label70.Text = "第一行:显示厂区内所有" + textBox26.Text + "数量！";
                return;
            }
            if (comboBox21.Text == textBox25.Text)
            {
                label70.Text = "第一行:显示厂区内所有" + textBox25.Text + "数量！";
                return;
            }
            label70.Text = "";
        }

        /// <summary>
        /// Row two of the second group, comboBox20 into label71, with the same three cases.
        /// </summary>
        private void comboBox20_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (comboBox20.Text == "静态文本")
            {
                label71.Text = "第二行:静态文本不通过地磅软件动态显示！";
                return;
            }
            if (comboBox20.Text == textBox26.Text)
            {
                label71.Text = "第二行:显示厂区内所有" + textBox26.Text + "数量！";
                return;
            }
            if (comboBox20.Text == textBox25.Text)
            {
                label71.Text = "第二行:显示厂区内所有" + textBox25.Text + "数量！";
                return;
            }
            label71.Text = "";
        }

        /// <summary>
        /// Row three of the second group, comboBox19 into label72.
        /// </summary>
        private void comboBox19_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (comboBox19.Text == "静态文本")
            {
                label72.Text = "第三行:静态文本不通过地磅软件动态显示！";
                return;
            }
            if (comboBox19.Text == textBox26.Text)
            {
                label72.Text = "第三行:显示厂区内所有" + textBox26.Text + "数量！";
                return;
            }
            if (comboBox19.Text == textBox25.Text)
            {
                label72.Text = "第三行:显示厂区内所有" + textBox25.Text + "数量！";
                return;
            }
            label72.Text = "";
        }

        /// <summary>
        /// Row four of the second group, comboBox18 into label73.
        /// </summary>
        private void comboBox18_SelectedValueChanged(object sender, System.EventArgs e)
        {
            if (comboBox18.Text == "静态文本")
            {
                label73.Text = "第四行:静态文本不通过地磅软件动态显示！";
                return;
            }
            if (comboBox18.Text == textBox26.Text)
            {
                label73.Text = "第四行:显示厂区内所有" + textBox26.Text + "数量！";
                return;
            }
            if (comboBox18.Text == textBox25.Text)
            {
                label73.Text = "第四行:显示厂区内所有" + textBox25.Text + "数量！";
                return;
            }
            label73.Text = "";
        }


        /// <summary>
        /// Keeps comboBox3, 5, 7 and 12 listing the current textBox10 name. This runs on every
        /// keystroke. Typing "A" then "AB" removes "A" and appends "AB", so the entry moves to the
        /// end of each list.
        /// </summary>
        private void textBox10_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                try
                {
                    // Removing the value held in zhuji1zhongche before adding matters. Without it,
                    // every keystroke would leave the previous partial name in all four lists.
                    comboBox3.Items.Remove(zhuji1zhongche);
                    comboBox5.Items.Remove(zhuji1zhongche);
                    comboBox7.Items.Remove(zhuji1zhongche);
                    comboBox12.Items.Remove(zhuji1zhongche);
                }
                catch
                {
                }
                // A blank or all-space box only removes the old entry. zhuji1zhongche keeps the
                // old text and nothing is added. The untrimmed text is stored, so leading or
                // trailing spaces stay in the list item.
                if (textBox10.Text.Trim().Length != 0)
                {
                    zhuji1zhongche = textBox10.Text;
                    try
                    {
                        comboBox3.Items.Add(zhuji1zhongche);
                        comboBox5.Items.Add(zhuji1zhongche);
                        comboBox7.Items.Add(zhuji1zhongche);
                        comboBox12.Items.Add(zhuji1zhongche);
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The same remove-then-add cycle for textBox11, tracked in zhuji1kongche, over the same
        /// four dropdowns as textBox10.
        /// </summary>
        private void textBox11_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                try
                {
                    comboBox3.Items.Remove(zhuji1kongche);
                    comboBox5.Items.Remove(zhuji1kongche);
                    comboBox7.Items.Remove(zhuji1kongche);
                    comboBox12.Items.Remove(zhuji1kongche);
                }
                catch
                {
                }
                if (textBox11.Text.Trim().Length != 0)
                {
                    zhuji1kongche = textBox11.Text;
                    // These Adds have no inner try. If one throws, the outer catch ends the
                    // handler and the remaining dropdowns in this block are not updated.
                    comboBox3.Items.Add(zhuji1kongche);
                    comboBox5.Items.Add(zhuji1kongche);
                    comboBox7.Items.Add(zhuji1kongche);
                    comboBox12.Items.Add(zhuji1kongche);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// The second group's pair starts here. textBox18's name is tracked in zhuji2zhongche and
        /// listed in comboBox13 to comboBox16.
        /// </summary>
        private void textBox18_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                comboBox13.Items.Remove(zhuji2zhongche);
                comboBox14.Items.Remove(zhuji2zhongche);
                comboBox16.Items.Remove(zhuji2zhongche);
                comboBox15.Items.Remove(zhuji2zhongche);
            }
            catch
            {
            }
            // Only a non-blank box updates zhuji2zhongche, so the next edit removes whatever name
            // was last added, even after the box was cleared.
            if (textBox18.Text.Trim().Length != 0)
            {
                zhuji2zhongche = textBox18.Text;
                try
                {
                    comboBox13.Items.Add(zhuji2zhongche);
                    comboBox14.Items.Add(zhuji2zhongche);
                    comboBox15.Items.Add(zhuji2zhongche);
                    comboBox16.Items.Add(zhuji2zhongche);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// textBox17's name is tracked in zhuji2kongche over the same comboBox13 to comboBox16.
        /// </summary>
        private void textBox17_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                comboBox13.Items.Remove(zhuji2kongche);
                comboBox14.Items.Remove(zhuji2kongche);
                comboBox15.Items.Remove(zhuji2kongche);
                comboBox16.Items.Remove(zhuji2kongche);
            }
            catch
            {
            }
            if (textBox17.Text.Trim().Length != 0)
            {
                zhuji2kongche = textBox17.Text;
                try
                {
                    comboBox13.Items.Add(zhuji2kongche);
                    comboBox14.Items.Add(zhuji2kongche);
                    comboBox15.Items.Add(zhuji2kongche);
                    comboBox16.Items.Add(zhuji2kongche);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// textBox13's name is tracked in fuji1zhongche and listed in comboBox4, 6, 10 and 17. It
        /// is also one of the two names the comboBox4 and comboBox17 hint handlers compare against.
        /// </summary>
        private void textBox13_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                comboBox10.Items.Remove(fuji1zhongche);
                comboBox17.Items.Remove(fuji1zhongche);
                comboBox4.Items.Remove(fuji1zhongche);
                comboBox6.Items.Remove(fuji1zhongche);
            }
            catch
            {
            }
            if (textBox13.Text.Trim().Length != 0)
            {
                try
                {
                    fuji1zhongche = textBox13.Text;
                    comboBox4.Items.Add(fuji1zhongche);
                    comboBox6.Items.Add(fuji1zhongche);
                    comboBox10.Items.Add(fuji1zhongche);
                    comboBox17.Items.Add(fuji1zhongche);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// textBox12's name is tracked in fuji1kongche over the same four dropdowns as textBox13.
        /// </summary>
        private void textBox12_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                comboBox4.Items.Remove(fuji1kongche);
                comboBox6.Items.Remove(fuji1kongche);
                comboBox10.Items.Remove(fuji1kongche);
                comboBox17.Items.Remove(fuji1kongche);
            }
            catch
            {
            }
            if (textBox12.Text.Trim().Length != 0)
            {
                fuji1kongche = textBox12.Text;
                try
                {
                    comboBox4.Items.Add(fuji1kongche);
                    comboBox6.Items.Add(fuji1kongche);
                    comboBox17.Items.Add(fuji1kongche);
                    comboBox10.Items.Add(fuji1kongche);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// textBox26's name is tracked in fuji2zhongche and listed in comboBox21, 20, 19 and 18,
        /// the four dropdowns with second-group hints.
        /// </summary>
        private void textBox26_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                comboBox21.Items.Remove(fuji2zhongche);
                comboBox20.Items.Remove(fuji2zhongche);
                comboBox19.Items.Remove(fuji2zhongche);
                comboBox18.Items.Remove(fuji2zhongche);
            }
            catch
            {
            }
            if (textBox26.Text.Trim().Length != 0)
            {
                fuji2zhongche = textBox26.Text;
                try
                {
                    comboBox21.Items.Add(fuji2zhongche);
                    comboBox20.Items.Add(fuji2zhongche);
                    comboBox19.Items.Add(fuji2zhongche);
                    comboBox18.Items.Add(fuji2zhongche);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// textBox25's name is tracked in fuji2kongche over the same four dropdowns as textBox26.
        /// </summary>
        private void textBox25_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                comboBox21.Items.Remove(fuji2kongche);
                comboBox20.Items.Remove(fuji2kongche);
                comboBox19.Items.Remove(fuji2kongche);
                comboBox18.Items.Remove(fuji2kongche);
            }
            catch
            {
            }
            if (textBox25.Text.Trim().Length != 0)
            {
                fuji2kongche = textBox25.Text;
                try
                {
                    comboBox21.Items.Add(fuji2kongche);
                    comboBox20.Items.Add(fuji2kongche);
                    comboBox19.Items.Add(fuji2kongche);
                    comboBox18.Items.Add(fuji2kongche);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Marks a typed '^' as handled so it never enters textBox14; every other character passes
        /// through. The handlers below apply the same filter to the other text and name boxes.
        /// </summary>
        private void textBox14_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '^')
                {
                    e.Handled = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// The same '^' filter for textBox2, the text that button22 sends.
        /// </summary>
        private void textBox2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '^')
                {
                    e.Handled = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// The same '^' filter for textBox10, so no name listed by textBox10_TextChanged can
        /// contain a typed '^'.
        /// </summary>
        private void textBox10_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '^')
                {
                    e.Handled = true;
                }
            }
            catch
            {

            }
        }

        private void textBox11_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '^')
                {
                    e.Handled = true;
                }
            }
            catch
            {

            }
        }

        private void textBox18_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '^')
                {
                    e.Handled = true;
                }
            }
            catch
            {

            }
        }

        private void textBox17_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '^')
                {
                    e.Handled = true;
                }
            }
            catch
            {

            }
        }

        private void textBox16_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '^')
                {
                    e.Handled = true;
                }
            }
            catch
            {

            }
        }

        private void textBox15_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '^')
                {
                    e.Handled = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// The same '^' filter for textBox13, one of the names the hint handlers compare with.
        /// </summary>
        private void textBox13_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '^')
                {
                    e.Handled = true;
                }
            }
            catch
            {

            }
        }

        private void textBox12_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '^')
                {
                    e.Handled = true;
                }
            }
            catch
            {

            }
        }

        private void textBox21_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '^')
                {
                    e.Handled = true;
                }
            }
            catch
            {

            }
        }

        private void textBox20_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '^')
                {
                    e.Handled = true;
                }
            }
            catch
            {

            }
        }

        private void textBox26_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '^')
                {
                    e.Handled = true;
                }
            }
            catch
            {

            }
        }

        private void textBox25_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '^')
                {
                    e.Handled = true;
                }
            }
            catch
            {

            }
        }

        private void textBox24_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '^')
                {
                    e.Handled = true;
                }
            }
            catch
            {

            }
        }

        private void textBox23_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                if (e.KeyChar == '^')
                {
                    e.Handled = true;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Sends textBox14's text with '0' as the first LED_SendText argument and size 1.
        /// </summary>
        private void button21_Click(object sender, EventArgs e)
        {
            // The blank test ignores dots and surrounding spaces, so "..." counts as blank and
            // becomes "|". Both boxes are filled before chushihua runs, though only textBox14 is
            // sent here.
            if (textBox14.Text.Trim().Replace(".", "").Length == 0)
            {
                textBox14.Text = "|";
            }
            if (textBox2.Text.Trim().Replace(".", "").Length == 0)
            {
                textBox2.Text = "|";
            }
            chushihua();
            // Dots and spaces are stripped, so a "." appended below is the only dot that reaches
            // the sign.
            string cContent = textBox14.Text.Trim().Replace(".", "").Replace(" ", "");
            byte iXpaYtu = 1;
            short iSize = 1;
            short fontWidth = 2;
            try
            {
                // zs comes from Form1denglu.main.JudgeChinese. If that call throws, the catch
                // skips the sizing and the defaults iXpaYtu 1 and fontWidth 2 are sent.
                int zs = Form1denglu.main.JudgeChinese(cContent);


                // When zs equals the length, a "." is appended, so the limits below see one more
                // character. For example, zs 5 on five characters is tested as six.
                if (zs == cContent.Length)
                {
                    cContent = cContent + ".";

                }
                // First gate: zs above 7 or more than 13 characters gives fontWidth 2 and iXpaYtu
                // 1.
                if (zs <= 7 && cContent.Length <= 13)
                {
                    // The three clauses set the length limit by zs. zs 0 to 2 allows up to 13
                    // characters, zs 3 up to 12, zs 4, 5 or 7 up to 10, and zs 6 up to 8. For
                    // example, zs 6 with 9 characters gets fontWidth 2 and iXpaYtu 1, while zs 5
                    // with 10 gets fontWidth 20 and iXpaYtu 0.
                    if ((zs < 4 || cContent.Length <= 10) && (zs != 6 || cContent.Length <= 8) && (zs != 3 || cContent.Length <= 12))
                    {
                        fontWidth = 20;
                        iXpaYtu = 0;
                    }
                    else
                    {
                        fontWidth = 2;
                        iXpaYtu = 1;
                    }

                }
                else
                {
                    fontWidth = 2;
                    iXpaYtu = 1;
                }
            }
            catch
            {

            }


            char[] content = cContent.ToCharArray();

            // Only the first argument and the size differ from button22, which sends textBox2 with
            // '1' and size 3.
            Ledsdk.LED_SendText('0', iXpaYtu, iSize, fontWidth, content);
        }

        /// <summary>
        /// Sends textBox2 the same way as button21 but with '1' and size 3. Its default fontWidth
        /// is 3, and that value stays when JudgeChinese throws.
        /// </summary>
        private void button22_Click(object sender, EventArgs e)
        {
            if (textBox14.Text.Trim().Replace(".", "").Length == 0)
            {
                textBox14.Text = "|";
            }
            if (textBox2.Text.Trim().Replace(".", "").Length == 0)
            {
                textBox2.Text = "|";
            }
            chushihua();
            // The same stripping as button21, so only the added "." can remain as a dot.
            string cContent = textBox2.Text.Trim().Replace(".", "").Replace(" ", "");
            byte iXpaYtu = 1;
            short iSize = 3;
            short fontWidth = 3;
            try
            {
                int zs = Form1denglu.main.JudgeChinese(cContent);


                if (zs == cContent.Length)
                {
                    cContent = cContent + ".";

                }
                if (zs <= 7 && cContent.Length <= 13)
                {
                    if ((zs < 4 || cContent.Length <= 10) && (zs != 6 || cContent.Length <= 8) && (zs != 3 || cContent.Length <= 12))
                    {
                        fontWidth = 20;
                        iXpaYtu = 0;
                    }
                    else
                    {
                        fontWidth = 2;
                        iXpaYtu = 1;
                    }
                }
                else
                {
                    fontWidth = 2;
                    iXpaYtu = 1;
                }
            }
            catch
            {

            }

            char[] content = cContent.ToCharArray();
            Ledsdk.LED_SendText('1', iXpaYtu, iSize, fontWidth, content);
        }

        /// <summary>
        /// Sends textBox16 with '0' after chushihua2. Only the literal "静态文本" is removed; the text
        /// is not trimmed and dots or spaces are kept. Typed spaces and dots therefore count toward
        /// the length limits.
        /// </summary>
        private void button24_Click(object sender, EventArgs e)
        {
            if (textBox16.Text.Trim().Replace(".", "").Length == 0)
            {
                textBox16.Text = "|";
            }
            if (textBox15.Text.Trim().Replace(".", "").Length == 0)
            {
                textBox15.Text = "|";
            }
            chushihua2();
            // The default here is 0, not 1. If JudgeChinese throws, iXpaYtu 0 is sent with
            // fontWidth 2.
            byte iXpaYtu = 0;
            string cContent = textBox16.Text.Replace("静态文本", "");
            short iSize = 1;
            short fontWidth = 2;
            try
            {
                int zs = Form1denglu.main.JudgeChinese(cContent);


                if (zs == cContent.Length)
                {
                    cContent = cContent + ".";

                }
                if (zs <= 7 && cContent.Length <= 13)
                {
                    if ((zs < 4 || cContent.Length <= 10) && (zs != 6 || cContent.Length <= 8) && (zs != 3 || cContent.Length <= 12))
                    {
                        fontWidth = 20;
                        iXpaYtu = 0;
                    }
                    else
                    {
                        fontWidth = 2;
                        iXpaYtu = 1;
                    }
                }
                else
                {
                    fontWidth = 2;
                    iXpaYtu = 1;
                }
            }
            catch
            {

            }

            char[] content = cContent.ToCharArray();

            Ledsdk.LED_SendText('0', iXpaYtu, iSize, fontWidth, content);
        }

        /// <summary>
        /// Sends textBox15 with '1' after chushihua2, using the same thresholds as button24. Only
        /// iXpaYtu is chosen here; fontWidth is 2 on every path.
        /// </summary>
        private void button23_Click(object sender, EventArgs e)
        {
            if (textBox16.Text.Trim().Replace(".", "").Length == 0)
            {
                textBox16.Text = "|";
            }
            if (textBox15.Text.Trim().Replace(".", "").Length == 0)
            {
                textBox15.Text = "|";
            }
            chushihua2();
            byte iXpaYtu = 0;
            // As in button24, only "静态文本" is removed, so typed dots and spaces are sent and
            // counted.
            string cContent = textBox15.Text.Replace("静态文本", "");
            short iSize = 1;
            short fontWidth = 2;
            try
            {
                int zs = Form1denglu.main.JudgeChinese(cContent);


                if (zs == cContent.Length)
                {
                    cContent = cContent + ".";

                }
                if (zs <= 7 && cContent.Length <= 13)
                {
                    if ((zs < 4 || cContent.Length <= 10) && (zs != 6 || cContent.Length <= 8) && (zs != 3 || cContent.Length <= 12))
                    {
                        iXpaYtu = 0;
                    }
                    else
                    {
                        iXpaYtu = 1;
                    }
                }
                else
                {
                    iXpaYtu = 1;
                }
            }
            catch
            {

            }

            char[] content = cContent.ToCharArray();
            Ledsdk.LED_SendText('1', iXpaYtu, iSize, fontWidth, content);
        }
    }
    /// <summary>
    /// Holds process-wide static strings. The constructor is empty and the class has no instance
    /// members, so the values are read and written through the class name.
    /// </summary>
    class Information
    {
        public Information() { }

        /// <summary>
        /// Every field starts as an empty string. The trailing comments number usename to nm as
        /// parameters one to twenty, and IP sits outside that numbering.
        /// </summary>
        public static string IP = string.Empty;
        public static string usename = string.Empty;// 参数1
        public static string dsname = string.Empty; // 参数2
        public static string mac = string.Empty;    // 参数3
        public static string portnum = string.Empty;//参数4
        public static string tup = string.Empty;//参数5
        public static string rm = string.Empty;//参数6
        public static string cm = string.Empty;//参数7
        public static string ct = string.Empty;//参数8
        public static string fc = string.Empty;//参数9
        public static string dt = string.Empty;//参数10
        public static string br = string.Empty;//参数11
        public static string pr = string.Empty;//参数12
        public static string bb = string.Empty;//参数13
        public static string rc = string.Empty;//参数14
        public static string ml = string.Empty;//参数15
        public static string md = string.Empty;//参数16
        public static string di = string.Empty;//参数17
        public static string dp = string.Empty;//参数18
        public static string gi = string.Empty;//参数19
        public static string nm = string.Empty;//参数20
    }
    //Daxie类
    class Daxie
    {
        /// <summary>
        /// Dispatches on length: one to five characters go to the matching converter, and any other
        /// length returns an empty string. The "拾零" cleanup then drops a trailing zero after the
        /// tens unit, so "10" becomes "壹拾零" and then "壹拾".
        /// </summary>
        public static string ConvertDigit(string str)
        {
            int iLength = str.Length;
            string sReturn = "";
            switch (iLength)
            {
                case (1):
                    sReturn = ConvertChinese(str);
                    break;
                case (2):
                    sReturn = Convert2Digit(str);
                    break;
                case (3):
                    sReturn = Convert3Digit(str);
                    break;
                case (4):
                    sReturn = Convert4Digit(str);
                    break;
                case (5):
                    sReturn = Convert5Digit(str);
                    break;
            }
            // It also hits a trailing zero left by Convert4Digit. "1010" gives "壹仟零佰壹拾零", then
            // "壹仟零壹拾零" after the zero-unit removal, and "壹仟零壹拾" here.
            sReturn = sReturn.Replace("拾零", "拾");
            iLength = sReturn.Length;
            return sReturn;
        }

        /// <summary>
        /// Writes each digit followed by 仟, 佰 or 拾, then collapses zeros. "1000" gives "壹仟零佰零拾零"
        /// and ends as "壹仟零". ConvertData later strips the trailing "仟零".
        /// </summary>
        public static string Convert4Digit(string str)
        {
            string t1 = str.Substring(0, 1);
            string t2 = str.Substring(1, 1);
            string t3 = str.Substring(2, 1);
            string t4 = str.Substring(3, 1);
            string sReturn = "";
            sReturn = sReturn + ConvertChinese(t1) + "仟";
            sReturn = sReturn + ConvertChinese(t2) + "佰";
            sReturn = sReturn + ConvertChinese(t3) + "拾";
            sReturn = sReturn + ConvertChinese(t4);
            // Zero units are removed before zero runs are merged. String.Replace makes one
            // non-overlapping pass, so "零零零" only shrinks to "零零". That is why there are three
            // passes: "0000" goes "零零零零" to "零零" to "零".
            sReturn = sReturn.Replace("零仟", "零");
            sReturn = sReturn.Replace("零佰", "零");
            sReturn = sReturn.Replace("零拾", "零");
            sReturn = sReturn.Replace("零零", "零");
            sReturn = sReturn.Replace("零零", "零");
            sReturn = sReturn.Replace("零零", "零");
            return sReturn;
        }

        /// <summary>
        /// Uses the simplified 万, unlike the 萬 in ConvertData. Only ConvertDigit with exactly five
        /// characters reaches it; ConvertData never passes more than four.
        /// </summary>
        public static string Convert5Digit(string str)
        {
            string t1 = str.Substring(0, 1);
            string t2 = str.Substring(1, 1);
            string t3 = str.Substring(2, 1);
            string t4 = str.Substring(3, 1);
            string t5 = str.Substring(4, 1);
            string sReturn = "";
            sReturn = sReturn + ConvertChinese(t1) + "万";
            sReturn = sReturn + ConvertChinese(t2) + "仟";
            sReturn = sReturn + ConvertChinese(t3) + "佰";
            sReturn = sReturn + ConvertChinese(t4) + "拾";
            sReturn = sReturn + ConvertChinese(t5);
            sReturn = sReturn.Replace("零万", "零");
            sReturn = sReturn.Replace("零仟", "零");
            sReturn = sReturn.Replace("零佰", "零");
            sReturn = sReturn.Replace("零拾", "零");
            sReturn = sReturn.Replace("零零", "零");
            sReturn = sReturn.Replace("零零", "零");
            sReturn = sReturn.Replace("零零", "零");
            return sReturn;

        }

        /// <summary>
        /// The same scheme for three digits. "105" gives "壹佰零拾伍" and then "壹佰零伍".
        /// </summary>
        public static string Convert3Digit(string str)
        {
            string t1 = str.Substring(0, 1);
            string t2 = str.Substring(1, 1);
            string t3 = str.Substring(2, 1);
            string sReturn = "";
            sReturn = sReturn + ConvertChinese(t1) + "佰";
            sReturn = sReturn + ConvertChinese(t2) + "拾";
            sReturn = sReturn + ConvertChinese(t3);
            sReturn = sReturn.Replace("零佰", "零");
            sReturn = sReturn.Replace("零拾", "零");
            sReturn = sReturn.Replace("零零", "零");
            sReturn = sReturn.Replace("零零", "零");
            return sReturn;
        }

        /// <summary>
        /// For two digits, "05" gives "零拾伍" and then "零伍". "20" gives "贰拾零", which ConvertDigit
        /// turns into "贰拾".
        /// </summary>
        public static string Convert2Digit(string str)
        {
            string t1 = str.Substring(0, 1);
            string t2 = str.Substring(1, 1);
            string sReturn = "";
            sReturn = sReturn + ConvertChinese(t1) + "拾";
            sReturn = sReturn + ConvertChinese(t2);
            sReturn = sReturn.Replace("零拾", "零");
            sReturn = sReturn.Replace("零零", "零");
            return sReturn;
        }

        /// <summary>
        /// Maps one ASCII digit to its financial numeral. Any other string, including longer
        /// strings, gives an empty string, so non-digits simply vanish from the output.
        /// </summary>
        public static string ConvertChinese(string str)
        {
            string sReturn = "";
            switch (str)
            {
                case ("0"):
                    sReturn = "零";
                    break;
                case ("1"):
                    sReturn = "壹";
                    break;
                case ("2"):
                    sReturn = "贰";
                    break;
                case ("3"):
                    sReturn = "叁";
                    break;
                case ("4"):
                    sReturn = "肆";
                    break;
                case ("5"):
                    sReturn = "伍";
                    break;
                case ("6"):
                    sReturn = "陆";
                    break;
                case ("7"):
                    sReturn = "柒";
                    break;
                case ("8"):
                    sReturn = "捌";
                    break;
                case ("9"):
                    sReturn = "玖";
                    break;
            }

            return sReturn;
        }
        /// <summary>
        /// Builds the numeral text for a weight plus its unit. For example, 1250.5 in kilograms
        /// gives "壹仟贰佰伍拾点伍公斤", with 点 (point) joining the integer and decimal parts.
        /// </summary>
        public static string daxie(double xx)
        {
            // Uses the default double formatting, so the split below depends on '.' being the
            // separator it produces.
            string cKgDun = xx.ToString();
            // When the unit is 吨 (ton), the ".00", ".000" or ".0" substring matching the
            // configured decimal count zhongliangweishu is removed before splitting.
            if (Form1denglu.main.kgdun == "吨")
            {
                if (Form1denglu.main.zhongliangweishu == "2")
                {

                    cKgDun = cKgDun.Replace(".00", "");
                }
                else if (Form1denglu.main.zhongliangweishu == "3")
                {

                    cKgDun = cKgDun.Replace(".000", "");
                }
                else if (Form1denglu.main.zhongliangweishu == "1")
                {

                    cKgDun = cKgDun.Replace(".0", "");
                }
            }
            string[] rTemp = null;
            // One part means an integer and goes straight to ConvertData. Two parts read the
            // decimals digit by digit after 点.
            rTemp = cKgDun.Split('.');


            string atype = "";
            // Any kgdun other than 吨 is labeled 公斤 (kilograms).
            if (Form1denglu.main.kgdun == "吨")
            {
                atype = "吨";
            }
            else
            {
                atype = "公斤";
            }
            if (rTemp.Length == 1)
            {
                return ConvertData(cKgDun) + atype;
            }
            else
            {
                string ss = ConvertData(rTemp[0]) + "点";
                ss = ss + ConvertXiaoShu(rTemp[1]);
                return ss + atype;
            }

        }

        /// <summary>
        /// Converts an integer string in four-digit groups from the right, joined by 萬 and 億.
        /// Strings longer than twelve characters give an empty result.
        /// </summary>
        public static string ConvertData(string str)
        {
            string t1 = "";
            string sReturn = "";
            int iLength = str.Length;

            if (iLength <= 4)
            {
                sReturn = ConvertDigit(str);
            }
            else if (iLength <= 8)
            {
                t1 = str.Substring(iLength - 4, 4);
                sReturn = ConvertDigit(t1);
                t1 = str.Substring(0, iLength - 4);
                // "10050" splits into "0050", which becomes "零伍拾", and "1", which becomes "壹".
                // Joined, that is "壹萬零伍拾".
                sReturn = ConvertDigit(t1) + "萬" + sReturn;
                sReturn = sReturn.Replace("零萬", "萬");
                sReturn = sReturn.Replace("零零", "零");
            }
            else if (iLength <= 12)
            {
                t1 = str.Substring(iLength - 4, 4);
                sReturn = ConvertDigit(t1);
                t1 = str.Substring(iLength - 8, 4);
                sReturn = ConvertDigit(t1) + "萬" + sReturn;
                t1 = str.Substring(0, iLength - 8);
                sReturn = ConvertDigit(t1) + "億" + sReturn;

                sReturn = sReturn.Replace("零億", "億");
                // This branch turns "零萬" into "零", while the five-to-eight branch turns it into
                // "萬". "100000000" gives "壹億零萬零", then "壹億零零", then "壹億零", and the tail rule below
                // makes it "壹億".
                sReturn = sReturn.Replace("零萬", "零");
                sReturn = sReturn.Replace("零零", "零");
                sReturn = sReturn.Replace("零零", "零");
            }
            iLength = sReturn.Length;
            // Drops a trailing zero after a unit. "10000" becomes "壹萬零" and then "壹萬".
            if (iLength >= 2)
            {
                switch (sReturn.Substring(iLength - 2, 2))
                {
                    case ("佰零"):
                        sReturn = sReturn.Substring(0, iLength - 2) + "佰";
                        break;
                    case ("仟零"):
                        sReturn = sReturn.Substring(0, iLength - 2) + "仟";
                        break;
                    case ("萬零"):
                        sReturn = sReturn.Substring(0, iLength - 2) + "萬";
                        break;
                    case ("億零"):
                        sReturn = sReturn.Substring(0, iLength - 2) + "億";
                        break;
                }
            }

            return sReturn;
        }

        /// <summary>
        /// Reads decimal digits one by one with no place units. "05" gives "零伍", and only the first
        /// five digits are used. It expects at least one character, because Substring(0, 1) throws
        /// on an empty string.
        /// </summary>
        public static string ConvertXiaoShu(string str)
        {
            int iLength = str.Length;
            string sReturn;
            if (iLength == 1)
            {
                sReturn = ConvertChinese(str);
                return sReturn;
            }

            string t1 = str.Substring(0, 1);
            sReturn = ConvertChinese(t1);

            if (str.Length > 1)
            {
                t1 = str.Substring(1, 1);
                sReturn = sReturn + ConvertChinese(t1);
            }

            if (str.Length > 2)
            {
                t1 = str.Substring(2, 1);
                sReturn = sReturn + ConvertChinese(t1);
            }

            if (str.Length > 3)
            {
                t1 = str.Substring(3, 1);
                sReturn = sReturn + ConvertChinese(t1);
            }

            if (str.Length > 4)
            {
                t1 = str.Substring(4, 1);
                sReturn = sReturn + ConvertChinese(t1);
            }

            return sReturn;
        }
    }
}
