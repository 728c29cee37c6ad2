/*
 * Turns the continuous serial output of a second weighing indicator into a displayed weight. work2
 * chooses one decoding branch from the model text in comboBox10. It then loops while bRunning2
 * stays true, reading single bytes from sPort2 until that branch's header value appears, and then
 * a fixed-length body. It renders the body as uppercase hex without spaces and takes digits mostly
 * from the odd characters, the low nibble of each byte, in forward or reversed byte order. A sign
 * nibble or a 2D pair marks negatives, and a decimal count from comboBox15 or the frame scales the
 * value written to label28. Some branches also write their detected count back into comboBox15.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Threading;
using System.IO.Ports;
using System.Net.Sockets;
using JALBELIO.Properties;

namespace JALBELIO
{
    public partial class Tongxunshezhi : ImeForm
    {
        #region work2
        /// <summary>
        /// Reads weight frames from sPort2 until bRunning2 turns false, decoding them by the
        /// indicator model picked in comboBox10. The text is compared once, on entry, so a new pick
        /// only takes effect when work2 is called again. Each branch waits for its own header byte
        /// and reads a fixed number of bytes after it. It writes each byte as two hex characters,
        /// so byte n of the body sits at characters 2n and 2n+1. The weight goes to label28, and
        /// raw or status lines go to richTextBox2. A frame whose digits are not decimal is skipped;
        /// any other exception ends the loop with no message.
        /// </summary>
        public void work2()
        {
            // The two model texts tested here share one decoder. A frame is a 255 header and four
            // body bytes. Body bytes 1 to 3 must hold only decimal hex characters, two digits per
            // byte, and body byte 0 carries the status nibbles that decide the sign.
            if (comboBox10.Text.Trim() == "杭州衡天 HT9800系列1 BCD码" || comboBox10.Text.Trim() == "聊城昌信XK3168系列")
            {
                try
                {
                    // bRunning2 is checked only between frames, so clearing it stops the loop
                    // after the current frame, or after the next byte arrives if the loop is
                    // waiting on ReadByte.
                    while (bRunning2)
                    {
                        string str11 = "";
                        // ReadByte hands back one byte as an int. Any value other than the header
                        // is simply dropped and the next byte is read. After noise or a partial
                        // frame, the loop therefore realigns on the next 255.
                        int c11 = sPort2.ReadByte();
                        if (c11 == 255)
                        {
                            for (int l = 0; l < 4; l++)
                            {
                                // Each body byte is appended as two uppercase hex characters and a
                                // space. Once the spaces are removed, the four body bytes occupy
                                // characters 0 to 7, byte n at characters 2n and 2n+1.
                                str11 = str11 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            // This fixed notice is appended once for every frame that passes the
                            // header test. A steadily growing list of such lines therefore shows
                            // that frames keep arriving in continuous mode.
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            // The pause holds the loop at least 10 milliseconds per decoded frame,
                            // so this branch decodes at most about a hundred frames a second.
                            Thread.Sleep(10);
                            // FF pairs become 00 before indexing, so a 0xFF filler byte reads as
                            // two zero digits instead of letters.
                            char[] str22 = str11.Replace(" ", "").Replace("FF", "00").ToCharArray();
                            // Characters 6 and 7, then 4 and 5, then 2 and 3 are joined, so body
                            // byte 3 is the most significant digit pair. Body 11 56 34 12 becomes
                            // hex 11563412, and the joined digits are 123456.
                            string str33 = str22[6].ToString() + str22[7].ToString() + str22[4].ToString() + str22[5].ToString() + str22[2].ToString() + str22[3].ToString();
                            // Any A to F among the six digit characters makes TryParse fail. The
                            // frame is then skipped without touching label28, so a single
                            // malformed frame neither stops the loop nor shows a wrong number.
                            if (!int.TryParse(str33.Trim(), out _))
                                continue;

                            // Character 0 is the high nibble and character 1 the low nibble of
                            // body byte 0. The weight is made negative only when they are 3 and 1
                            // together, that is when body byte 0 is 0x31. Every other status byte
                            // leaves the value positive.
                            if (str22[1].ToString() == "1")
                            {
                                if (str22[0].ToString() == "3")
                                {
                                    // int.Parse drops leading zeros before the minus is prefixed,
                                    // so the digits 000120 with a negative status become -120
                                    // rather than -000120.
                                    str33 = "-" + int.Parse(str33.Trim()).ToString();
                                }
                                else
                                {
                                    str33 = int.Parse(str33.Trim()).ToString();
                                }

                            }
                            else
                            {
                                str33 = int.Parse(str33.Trim()).ToString();
                            }
                            // comboBox15 holds the decimal count as text. A count of 0 shows the
                            // integer right-aligned in six characters. Counts 1 and 2 divide by 10
                            // and 100, and any other text divides by 1000 with three decimals.
                            // Digits 123456 with a count of 2 show 1234.56.
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = str33.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                // PadLeft only adds leading spaces, which Double.Parse accepts, so
                                // the padding never changes the value that is divided. A negative
                                // text such as -120 parses to -120 and prints as -12.0.
                                label28.Text = string.Format("{0:f1}", Double.Parse(str33.PadLeft(6, ' ')) / 10);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", Double.Parse(str33.PadLeft(6, ' ')) / 100);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", Double.Parse(str33.PadLeft(6, ' ')) / 1000);

                            }

                            // The log box is emptied whenever rom2.Next(1, 30) yields 5, so it is
                            // cleared at random intervals instead of growing with every frame.
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "聊城华科XK3199系列")
            {
                // This model decodes exactly like the first branch: header 255, four body bytes,
                // digits from body bytes 3, 2 and 1, and a minus only when body byte 0 is 0x31. A
                // layout change made in one of the two branches has to be repeated in the other to
                // keep them alike.
                try
                {
                    while (bRunning2)
                    {
                        string d1 = "";
                        int d4 = sPort2.ReadByte();
                        // As in every branch, bytes before the header are discarded one at a time,
                        // so decoding resumes cleanly at the next header after any lost byte.
                        if (d4 == 255)
                        {
                            for (int a5 = 0; a5 < 4; a5++)
                            {
                                d1 = d1 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            System.Threading.Thread.Sleep(10);
                            char[] d2 = d1.Replace(" ", "").Replace("FF", "00").ToCharArray();
                            // Body 00 20 01 00 gives hex 00200100. Characters 6, 7, 4, 5, 2 and 3
                            // then join to 000120, which int.Parse below reduces to 120.
                            string d3 = d2[6].ToString() + d2[7].ToString() + d2[4].ToString() + d2[5].ToString() + d2[2].ToString() + d2[3].ToString();
                            // A letter in any digit slot skips just this frame; the following
                            // frames are still decoded.
                            if (!int.TryParse(d3.Trim(), out _))
                                continue;
                            if (d2[1].ToString() == "1")
                            {
                                if (d2[0].ToString() == "3")
                                {
                                    d3 = "-" + int.Parse(d3.Trim()).ToString();
                                }
                                else
                                {
                                    d3 = int.Parse(d3.Trim()).ToString();
                                }


                            }
                            else
                            {
                                d3 = int.Parse(d3.Trim()).ToString();
                            }
                            // Scaling follows comboBox15 as in the first branch. For a parsed 120,
                            // a count of 1 shows 12.0 and a count of 3 shows 0.120.
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = d3.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", Double.Parse(d3.PadLeft(6, ' ')) / 10);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", Double.Parse(d3.PadLeft(6, ' ')) / 100);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", Double.Parse(d3.PadLeft(6, ' ')) / 1000);
                            }

                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "耀华XK3190A12E A27E系列")
            {
                // This layout starts with header byte 10 and carries eleven body bytes, 22 hex
                // characters once the spaces are gone. The weight digits sit in body bytes 4 to 9
                // and may include a period byte.
                try
                {
                    while (bRunning2)
                    {
                        string s7 = "";
                        int s37 = sPort2.ReadByte();
                        if (s37 == 10)
                        {
                            // Exactly eleven bytes are read after the header. A frame that is
                            // shorter on the wire would make the next frame's bytes fill the tail.
                            for (int s38 = 0; s38 < 11; s38++)
                            {
                                s7 = s7 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }

                            Thread.Sleep(10);

                            // Formatting a string with X2 leaves it as is, so the spaced hex of
                            // the whole body is what goes into the log box.
                            richTextBox2.AppendText(string.Format("{0:X2}", s7) + " " + "\n");
                            string s77 = s7.Replace(" ", "");
                            // Replacing 2E with 3. keeps the text length unchanged. A body byte
                            // 0x2E in a digit slot therefore leaves a period on its odd character,
                            // which double.Parse reads as the decimal point.
                            string s777 = s77.Replace("2E", "3.");
                            string s8 = "";
                            char[] s777s = s777.ToCharArray();
                            // Characters 9 to 19 are the low nibbles of body bytes 4 to 9. Bytes
                            // 30 31 32 2E 35 30 there give 0, 1, 2, period, 5 and 0. That joins to
                            // 012.50, which parses and prints as 12.5.
                            s8 = s777s[9].ToString() + s777s[11].ToString() + s777s[13].ToString() + s777s[15].ToString() + s777s[17].ToString() + s777s[19].ToString();
                            // Character 5 is the low nibble of body byte 2. A D there marks a
                            // negative weight, and every other value leaves it positive.
                            if (s777s[5].ToString() == "D")
                            {
                                s8 = "-" + double.Parse(s8.Trim()).ToString();
                            }
                            else
                            {
                                s8 = double.Parse(s8.Trim()).ToString();
                            }
                            // A zero weight parsed from text with a period prints as just 0, so it
                            // is shown as 0.00 instead. The period test scans the whole frame
                            // text, not only the digit slots.
                            if (s8 == "0" && s777.Contains("."))
                            {
                                s8 = "0.00";
                            }
                            // This branch never reads comboBox15. The decimals come only from a
                            // period inside the frame, with trailing zeros already dropped by
                            // double.ToString.
                            label28.Text = s8.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "杭州科利系列XK3110-E XK3138")
            {
                // This layout starts with header byte 130 and carries nine body bytes, 18 hex
                // characters. Six digits come from body bytes 3 to 8, and the sign comes from body
                // byte 1.
                try
                {
                    while (bRunning2)
                    {
                        string BB = "";
                        int B38 = sPort2.ReadByte();
                        if (B38 == 130)
                        {
                            for (int B39 = 0; B39 < 9; B39++)
                            {
                                BB = BB + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);

                            richTextBox2.AppendText(string.Format("{0:X2}", BB) + " " + "\n");
                            string B1 = BB.Replace(" ", "");
                            // Every B turns into 3, in either nibble of any byte. A body byte 0xB5
                            // is thus read as 35, and its low nibble 5 survives. This also means a
                            // B can no longer appear in the sign character tested below.
                            string B2 = B1.Replace("B", "3");
                            string B3 = "";
                            char[] B4 = B2.ToCharArray();
                            // Characters 7 to 17 are the low nibbles of body bytes 3 to 8, taken
                            // in frame order, so body byte 3 is the most significant digit.
                            B3 = B4[7].ToString() + B4[9].ToString() + B4[11].ToString() + B4[13].ToString() + B4[15].ToString() + B4[17].ToString();
                            // Character 3 is the low nibble of body byte 1, read after the B
                            // replacement. Only a 0 there keeps the weight positive; any other
                            // nibble prefixes a minus.
                            if (B4[3].ToString() == "0")
                            {
                                // There is no TryParse guard in this branch, so a letter left in a
                                // digit slot throws from double.Parse.
                                B3 = double.Parse(B3.Trim()).ToString();
                            }
                            else
                            {
                                B3 = "-" + double.Parse(B3.Trim()).ToString();
                            }
                            // The decimal count comes from comboBox15 as in the first branch.
                            // Digits 001234 with a count of 1 show 123.4.
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = B3.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", Double.Parse(B3.PadLeft(6, ' ')) / 10);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", Double.Parse(B3.PadLeft(6, ' ')) / 100);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", Double.Parse(B3.PadLeft(6, ' ')) / 1000);
                            }
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "上海秋毫QDI系列1")
            {
                // This layout starts with header byte 2 and carries sixteen body bytes, 32 hex
                // characters. Only body bytes 3 to 8 feed the digits.
                try
                {
                    while (bRunning2)
                    {
                        string C = "";
                        int C38 = sPort2.ReadByte();
                        if (C38 == 2)
                        {
                            for (int C39 = 0; C39 < 16; C39++)
                            {
                                C = C + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText(string.Format("{0:X2} ", C) + "\n");
                            System.Threading.Thread.Sleep(10);
                            string C1 = C.Replace(" ", "");
                            // Every D becomes 0 in the working copy. A body byte whose low nibble
                            // is D inside the digit slots therefore reads as a zero digit instead
                            // of making double.Parse fail.
                            string C2 = C1.Replace("D", "0");
                            string C3 = "";
                            char[] C4 = C2.ToCharArray();
                            // Characters 7 to 17 are the low nibbles of body bytes 3 to 8 in frame
                            // order. Bytes 30 30 31 32 35 30 give 001250, which is shown as 1250.
                            C3 = C4[7].ToString() + C4[9].ToString() + C4[11].ToString() + C4[13].ToString() + C4[15].ToString() + C4[17].ToString();
                            // The sign test uses C1, the text from before the D replacement,
                            // because the replacement has already erased every 2D. It matches a 2D
                            // pair anywhere in the frame rather than at a fixed slot.
                            if (C1.Contains("2D"))
                            {
                                C3 = "-" + double.Parse(C3.Trim()).ToString();
                            }
                            else
                            {
                                C3 = double.Parse(C3.Trim()).ToString();
                            }
                            // No comboBox15 scaling is applied here; the parsed integer is shown
                            // right-aligned in six characters.
                            label28.Text = C3.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "上海秋毫QDI系列2")
            {
                // This layout starts with header byte 61 and carries sixteen body bytes. The
                // digits are stored least significant first, and a 2D pair anywhere in the frame
                // marks a negative weight.
                try
                {
                    while (bRunning2)
                    {
                        string D = "";
                        int D38 = sPort2.ReadByte();
                        if (D38 == 61)
                        {
                            for (int D39 = 0; D39 < 16; D39++)
                            {
                                D = D + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            System.Threading.Thread.Sleep(10);
                            string D1 = D.Replace(" ", "");
                            // Removing every 2D pair shortens the text by two characters per match
                            // and moves later bytes one slot left. All the fixed positions below
                            // therefore refer to the text after removal.
                            string D2 = D1.Replace("2D", "");
                            string D3 = "";
                            char[] D4 = D2.ToCharArray();
                            // Characters 11, 9, 7, 5, 3 and 1 are the low nibbles of bytes 5 down
                            // to 0 of the shortened text, so the first remaining byte is the least
                            // significant digit. Low nibbles 0, 5, 2, 1, 0, 0 in bytes 0 to 5
                            // reverse to 001250, shown as 1250.
                            D3 = D4[11].ToString() + D4[9].ToString() + D4[7].ToString() + D4[5].ToString() + D4[3].ToString() + D4[1].ToString();

                            // The sign is taken from D1, which still holds the 2D pairs that D2
                            // has lost.
                            if (D1.Contains("2D"))
                            {
                                D3 = "-" + double.Parse(D3.Trim()).ToString();
                            }
                            else
                            {
                                D3 = double.Parse(D3.Trim()).ToString();
                            }
                            // This branch does no comboBox15 scaling, so the shown value is the
                            // parsed digits as they stand.
                            label28.Text = D3.PadLeft(6, ' ');

                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "XK3101系列")
            {
                // This layout starts with header byte 13 and carries eight body bytes, 16 hex
                // characters. Body byte 2 is either the sign or the leading digit.
                try
                {
                    while (bRunning2)
                    {
                        string E = "";
                        int E38 = sPort2.ReadByte();
                        if (E38 == 13)
                        {
                            for (int E39 = 0; E39 < 8; E39++)
                            {
                                E = E + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            Thread.Sleep(10);
                            string E1 = E.Replace(" ", "");
                            string E2 = "";
                            char[] E3 = E1.ToCharArray();
                            // Character 5 is the low nibble of body byte 2. When it is D, that
                            // byte is treated as the sign, and only the five bytes 3 to 7 form the
                            // digits. Otherwise byte 2 is the leading digit, and the six bytes 2
                            // to 7 are used. So 2D 30 31 32 35 30 gives -1250, while 30 30 31 32
                            // 35 30 gives 1250.
                            if (E3[5].ToString() == "D")
                            {
                                E2 = E3[7].ToString() + E3[9].ToString() + E3[11].ToString() + E3[13].ToString() + E3[15].ToString();
                                E2 = "-" + double.Parse(E2.Trim()).ToString();
                            }
                            else
                            {
                                E2 = E3[5].ToString() + E3[7].ToString() + E3[9].ToString() + E3[11].ToString() + E3[13].ToString() + E3[15].ToString();
                                E2 = double.Parse(E2.Trim()).ToString();
                            }
                            // No decimal scaling is applied, and a leading digit counts toward the
                            // six-character pad width.
                            label28.Text = E2.PadLeft(6, ' ');

                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "杭州顶松系列DS822")
            {
                // This layout starts with header byte 65 and carries ten body bytes, 20 hex
                // characters. The frame itself carries both the sign and the decimal count, so
                // comboBox15 plays no part here.
                try
                {
                    while (bRunning2)
                    {
                        string F = "";
                        int F38 = sPort2.ReadByte();
                        if (F38 == 65)
                        {
                            for (int F39 = 0; F39 < 10; F39++)
                            {
                                F = F + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText(string.Format("{0:X2}", F) + " " + "\n");
                            System.Threading.Thread.Sleep(10);
                            string F1 = F.Replace(" ", "");
                            char[] F2 = F1.ToCharArray();
                            // Characters 5 to 15 are the low nibbles of body bytes 2 to 7, in
                            // frame order.
                            string F3 = F2[5].ToString() + F2[7].ToString() + F2[9].ToString() + F2[11].ToString() + F2[13].ToString() + F2[15].ToString();
                            // Character 3 is the low nibble of body byte 1. Only a B there means
                            // positive, and every other value makes the weight negative.
                            if (F2[3].ToString() == "B")
                            {
                                F3 = double.Parse(F3.Trim()).ToString();
                            }
                            else
                            {
                                F3 = "-" + double.Parse(F3.Trim()).ToString();
                            }
                            // Character 17, the low nibble of body byte 8, is the decimal count. A
                            // 0 shows the integer, 2 and 3 divide by 100 and 1000, and every other
                            // value divides by 10. Digits 001234 with a count of 2 show 12.34;
                            // with a count of 7 they show 123.4.
                            if (F2[17].ToString() == "0")
                            {
                                label28.Text = F3.PadLeft(6, ' ');
                            }
                            else if (F2[17].ToString() == "2")
                            {
                                label28.Text = string.Format("{0:f2}", Double.Parse(F3) / 100);
                            }
                            else if (F2[17].ToString() == "3")
                            {
                                label28.Text = string.Format("{0:f3}", Double.Parse(F3) / 1000);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f1}", Double.Parse(F3) / 10);
                            }
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "志美PT650F")
            {
                // This layout starts with header byte 44 and carries eight body bytes, 16 hex
                // characters. Seven characters taken in reverse byte order form the weight, and
                // one of them may be a period.
                try
                {
                    while (bRunning2)
                    {
                        string G = "";
                        int G38 = sPort2.ReadByte();
                        if (G38 == 44)
                        {
                            for (int G39 = 0; G39 < 8; G39++)
                            {
                                G = G + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            richTextBox2.AppendText(string.Format("{0:X2}", G) + " " + "\n");
                            string G1 = G.Replace(" ", "");
                            string G2 = "";
                            // The 2E to 3. replacement keeps the length and turns a period byte
                            // into a period on its odd character, so the indexes below still line
                            // up.
                            string G3 = G1.Replace("2E", "3.");
                            char[] chars3 = G3.ToCharArray();
                            // Characters 15 down to 3 are the low nibbles of body bytes 7 down to
                            // 1, so body byte 7 leads. Bytes 1 to 7 of 30 35 2E 32 31 30 30
                            // reverse to 0012.50, shown as 12.5.
                            G2 = chars3[15].ToString() + chars3[13].ToString() + chars3[11].ToString() + chars3[9].ToString() + chars3[7].ToString() + chars3[5].ToString() + chars3[3].ToString();
                            // A 2D pair anywhere in the frame text makes the weight negative; no
                            // single status nibble is consulted.
                            if (G3.Contains("2D"))
                            {
                                G2 = "-" + double.Parse(G2.Trim()).ToString();
                            }
                            else
                            {
                                G2 = double.Parse(G2.Trim()).ToString();
                            }
                            // Decimals come only from a period in the frame; comboBox15 is not
                            // read.
                            label28.Text = G2.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "上海唐衡T9901" || comboBox10.Text.Trim() == "上海三积分系列" || comboBox10.Text.Trim() == "福州科杰XK3198 ORMT-J2000系列")
            {
                // Three model texts share this layout. It starts with header byte 61 and carries
                // seven body bytes, 14 hex characters, and the digits are read in reverse byte
                // order.
                try
                {
                    while (bRunning2)
                    {
                        string Bext2 = "";
                        int i2 = sPort2.ReadByte();
                        if (i2 == 61)
                        {
                            for (int i3 = 0; i3 < 7; i3++)
                            {
                                Bext2 = Bext2 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            richTextBox2.AppendText(string.Format("{0:X2}", Bext2) + " " + "\n");
                            // Spaces are removed first, and then any 2E pair is turned into 3.,
                            // which leaves a period on the odd character of a period byte.
                            string Bext3 = Bext2.Replace(" ", "").Replace("2E", "3.");
                            string weight = "";
                            // A frame holding a 2D pair has every such pair removed before
                            // indexing. A frame without one has every 20 pair removed instead.
                            // Either removal shortens the text, so the fixed indexes below refer
                            // to the shortened string, not to the raw body.
                            if (Bext3.Contains("2D"))
                            {
                                Bext3 = Bext3.Replace("2D", "");
                                char[] chars1 = Bext3.ToCharArray();
                                // Characters 11, 9, 7, 5, 3 and 1 are read in that order, so the
                                // earliest remaining byte supplies the last digit. Remaining bytes
                                // 30 35 32 31 30 30 give 001250, shown as -1250 on this path.
                                weight = chars1[11].ToString() + chars1[9].ToString() + chars1[7].ToString() + chars1[5].ToString() + chars1[3].ToString() + chars1[1].ToString();
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                Bext3 = Bext3.Replace("20", "");
                                char[] chars1 = Bext3.ToCharArray();
                                // The same six positions are used when no sign pair is found.
                                // Removing 20 pairs first keeps these positions on the digit bytes
                                // when the frame pads with them.
                                weight = chars1[11].ToString() + chars1[9].ToString() + chars1[7].ToString() + chars1[5].ToString() + chars1[3].ToString() + chars1[1].ToString();
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            label28.Text = weight.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "上海友声XK3100A2 A3 B3 系列")
            {
                // This layout starts with header byte 61 and carries eight body bytes, 16 hex
                // characters. Seven characters in reverse byte order form the weight.
                try
                {
                    while (bRunning2)
                    {
                        string str_789 = "";
                        int k3 = sPort2.ReadByte();
                        if (k3 == 61)
                        {
                            for (int x2 = 0; x2 < 8; x2++)
                            {
                                str_789 = str_789 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            // The ToString after Replace returns the same text, so huiquanqi1 is
                            // just the unspaced hex with 2E turned into 3.
                            string huiquanqi1 = str_789.Replace(" ", "").Replace("2E", "3.").ToString();
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            char[] chars = huiquanqi1.ToCharArray();
                            // Characters 15 down to 3 are the low nibbles of body bytes 7 down to
                            // 1, so body byte 7 is the most significant. Body byte 0 is not part
                            // of the weight, and a 0x2E byte among the seven places the decimal
                            // point.
                            string weight = chars[15].ToString() + chars[13].ToString() + chars[11].ToString() + chars[9].ToString() + chars[7].ToString() + chars[5].ToString() + chars[3].ToString();
                            // The sign test looks for a 2D pair anywhere in the frame text.
                            if (huiquanqi1.Contains("2D"))
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            // There is no comboBox15 scaling in this branch.
                            label28.Text = weight.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "上海友声XK3100B2 ACS天平 TCS台秤全系列" || comboBox10.Text.Trim() == "上海友声XK3100-D1 D2+ D2+P")
            {
                // Two model texts share this layout. It starts with header 255 and carries four
                // body bytes. Body byte 0 chooses where the decimal point goes, and bytes 3, 2 and
                // 1 give six digits, high byte first.
                try
                {
                    while (bRunning2)
                    {
                        string frame = "";
                        int i8 = sPort2.ReadByte();
                        if (i8 == 255)
                        {
                            for (int i9 = 0; i9 < 4; i9++)
                            {
                                frame = frame + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            char[] chars4 = hex.ToCharArray();
                            string weight = "";
                            // The low nibble of body byte 0 places the decimal point. With body 03
                            // 56 34 12 the digits are 123456: a nibble of 3 gives 1234.56, 2 gives
                            // 12345.6, 4 gives 123.456, and any other value leaves 123456.
                            if (chars4[1].ToString() == "3")
                            {
                                weight = chars4[6].ToString() + chars4[7].ToString() + chars4[4].ToString() + chars4[5].ToString() + "." + chars4[2].ToString() + chars4[3].ToString();
                            }
                            else if (chars4[1].ToString() == "2")
                            {
                                weight = chars4[6].ToString() + chars4[7].ToString() + chars4[4].ToString() + chars4[5].ToString() + chars4[2].ToString() + "." + chars4[3].ToString();
                            }
                            else if (chars4[1].ToString() == "4")
                            {
                                weight = chars4[6].ToString() + chars4[7].ToString() + chars4[4].ToString() + "." + chars4[5].ToString() + chars4[2].ToString() + chars4[3].ToString();
                            }
                            else
                            {
                                weight = chars4[6].ToString() + chars4[7].ToString() + chars4[4].ToString() + chars4[5].ToString() + chars4[2].ToString() + chars4[3].ToString();
                            }
                            // double.Parse and ToString drop leading zeros and trailing fraction
                            // zeros, so 0012.50 prints as 12.5. This branch reads no sign and does
                            // not use comboBox15.
                            weight = double.Parse(weight.Trim()).ToString();
                            label28.Text = weight.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "宁波柯力D2008 D2009 XK3118 D11 D12 D13系列")
            {
                // This layout accepts either 2 or 61 as a header and always reads eight body
                // bytes. What the frame contains, not which header arrived, then decides between a
                // reversed layout with a period and a forward layout with a decimal-count nibble.
                try
                {
                    while (bRunning2)
                    {
                        string frame = "";
                        int header = sPort2.ReadByte();
                        if (header == 2 || header == 61)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                frame = frame + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);

                            // The period test runs on the spaced text. There each byte stands
                            // between spaces, so 2E matches only a whole body byte 0x2E and never
                            // a pair formed across two bytes.
                            if (frame.Contains("2E"))
                            {
                                string hex = frame.Replace(" ", "");
                                string digits = hex.Replace("2E", "3.");
                                richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                                string weight = "";
                                char[] chars = digits.ToCharArray();
                                // In the period layout, characters 13 down to 3 are the low
                                // nibbles of body bytes 6 down to 1, so body byte 6 leads and the
                                // period byte keeps its place.
                                weight = chars[13].ToString() + chars[11].ToString() + chars[9].ToString() + chars[7].ToString() + chars[5].ToString() + chars[3].ToString();
                                // In this layout a 2D pair anywhere in the frame marks a negative
                                // weight.
                                if (digits.Contains("2D"))
                                {
                                    weight = "-" + double.Parse(weight.Trim()).ToString();
                                }
                                else
                                {
                                    weight = double.Parse(weight.Trim()).ToString();
                                }
                                label28.Text = weight.PadLeft(6, ' ');

                            }
                            else
                            {
                                string hex = frame.Replace(" ", "");
                                string digits = hex.Replace("2E", "3.");
                                char[] chars = digits.ToCharArray();
                                // Without a period, characters 3 to 13 are the low nibbles of body
                                // bytes 1 to 6 in frame order.
                                string weight = chars[3].ToString() + chars[5].ToString() + chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString();
                                // Character 1 is the low nibble of body byte 0. Only a B means
                                // positive, and every other value is taken as negative.
                                if (chars[1] == 'B')
                                {
                                    weight = double.Parse(weight.Trim()).ToString();
                                }
                                else
                                {
                                    weight = "-" + double.Parse(weight.Trim()).ToString();
                                }
                                // Character 15, the low nibble of body byte 7, is the decimal
                                // count. The branch copies it into comboBox15 so the box shows the
                                // count found in the frame. A nibble of 1, 2 or 3 divides by 10,
                                // 100 or 1000. Any other nibble, like 0, shows the integer and
                                // sets the box to 0.
                                if (chars[15].ToString() == "0")
                                {
                                    comboBox15.Text = "0";

                                    // This notice tells the user to enable the second scale and
                                    // then save; it is written only on the forward-layout path,
                                    // once per frame.
                                    richTextBox2.AppendText("正常输出数据 启用二号秤 后，点左上角保存即可！" + "\n");
                                    label28.Text = weight.PadLeft(6, ' ');
                                }
                                else if (chars[15].ToString() == "2")
                                {
                                    comboBox15.Text = "2";

                                    richTextBox2.AppendText("正常输出数据 启用二号秤 后，点左上角保存即可！" + "\n");
                                    // Digits 001234 with a count nibble of 2 become 12.34 on
                                    // label28.
                                    label28.Text = string.Format("{0:f2}", Double.Parse(weight.PadLeft(6, ' ')) / 100);
                                }
                                else if (chars[15].ToString() == "1")
                                {
                                    comboBox15.Text = "1";

                                    richTextBox2.AppendText("正常输出数据 启用二号秤 后，点左上角保存即可！" + "\n");
                                    label28.Text = string.Format("{0:f1}", Double.Parse(weight.PadLeft(6, ' ')) / 10);
                                }
                                else if (chars[15].ToString() == "3")
                                {
                                    comboBox15.Text = "3";

                                    richTextBox2.AppendText("正常输出数据 启用二号秤 后，点左上角保存即可！" + "\n");
                                    label28.Text = string.Format("{0:f3}", Double.Parse(weight.PadLeft(6, ' ')) / 1000);
                                }
                                else
                                {
                                    label28.Text = weight.PadLeft(6, ' ');
                                    comboBox15.Text = "0";
                                }

                            }
                            // The clearing test runs for both layouts, once per frame.
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "上海耀华XK3190系列2 D2+专用" || comboBox10.Text.Trim() == "福建科达KD-8137QD2+" || comboBox10.Text.Trim() == "大华XK3199D2+系列" || comboBox10.Text.Trim() == "上海彩信XK315A系列2反序")
            {
                try
                {
                    while (bRunning2)
                    {
                        string frame = "";
                        int header = sPort2.ReadByte();
                        if (header == 61)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                frame = frame + string.Format("{0:X2}", sPort2.ReadByte()) + " ";

                            }

                            System.Threading.Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            string digits = hex.Replace("2E", "3.");
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            string weight = "";
                            char[] chars = digits.ToCharArray();
                            // Characters 11 down to 1 are the low nibbles of body bytes 5 down to
                            // 0, so body byte 0 is the least significant digit. Body bytes 6 and 7
                            // only count toward the 2D search below.
                            weight = chars[11].ToString() + chars[9].ToString() + chars[7].ToString() + chars[5].ToString() + chars[3].ToString() + chars[1].ToString();
                            // A 2D pair anywhere in the frame text, including in bytes 6 and 7,
                            // marks a negative weight.
                            if (digits.Contains("2D"))
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            // No comboBox15 scaling is applied here.
                            label28.Text = weight.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "宁波博达-北京瑞迪宇衡XK3180系列")
            {
                try
                {
                    while (bRunning2)
                    {
                        string new3 = "";
                        int q2 = sPort2.ReadByte();
                        if (q2 == 2)
                        {
                            for (int w2 = 0; w2 < 9; w2++)
                            {
                                new3 = new3 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";

                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            System.Threading.Thread.Sleep(10);
                            string new6 = new3.Replace(" ", "");
                            // new7 is the same text as new6; no byte is replaced, so only the low
                            // nibbles of the digit bytes matter.
                            string new7 = new6;
                            string new9 = "";
                            char[] new10 = new7.ToCharArray();
                            // Characters 7 to 17 are the low nibbles of body bytes 3 to 8 in frame
                            // order. Bytes 30 30 30 35 30 30 give 000500, shown as 500.
                            new9 = new10[7].ToString() + new10[9].ToString() + new10[11].ToString() + new10[13].ToString() + new10[15].ToString() + new10[17].ToString();
                            // Character 3 is the low nibble of body byte 1, and only a 2 there
                            // makes the weight negative.
                            if (new10[3].ToString() == "2")
                            {
                                new9 = "-" + double.Parse(new9.Trim()).ToString();
                            }
                            else
                            {
                                new9 = double.Parse(new9.Trim()).ToString();
                            }
                            // There is no decimal scaling in this branch.
                            label28.Text = new9.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }

                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "上海东南衡器XK3188-A9系列" || comboBox10.Text.Trim() == "上海东南衡器XK3188-A30系列")
            {
                try
                {
                    while (bRunning2)
                    {
                        string frame = "";
                        int f4 = sPort2.ReadByte();
                        if (f4 == 2)
                        {
                            for (int f5 = 0; f5 < 9; f5++)
                            {
                                frame = frame + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            // A different fixed notice is logged for this model, once per frame.
                            richTextBox2.AppendText("正常输出数据 如仅此一行，请联系开发人员 " + "\n");
                            System.Threading.Thread.Sleep(10);
                            char[] chars = frame.Replace(" ", "").ToCharArray();
                            // Characters 3 to 13 are the low nibbles of body bytes 1 to 6, so body
                            // byte 1 leads.
                            string weight = chars[3].ToString() + chars[5].ToString() + chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString();
                            // Character 1 is the low nibble of body byte 0. A B means positive,
                            // and any other value means negative.
                            if (chars[1].ToString() == "B")
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            // The decimal count is read from comboBox15, not from the frame.
                            // Digits 012345 with a count of 3 show 12.345.
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = weight.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", Double.Parse(weight.PadLeft(6, ' ')) / 10);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", Double.Parse(weight.PadLeft(6, ' ')) / 100);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", Double.Parse(weight.PadLeft(6, ' ')) / 1000);
                            }
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "上海耀华XK3190系列1" || comboBox10.Text.Trim() == "重庆大唐DT3101" || comboBox10.Text.Trim() == "杭州万博WS-822")
            {
                try
                {
                    while (bRunning2)
                    {
                        string frame = "";
                        int header = sPort2.ReadByte();
                        if (header == 2)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                frame = frame + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送!" + "\n");
                            System.Threading.Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            string digits = hex.Replace("2E", "3.");
                            char[] chars = digits.ToCharArray();
                            // Characters 3 to 13 are the low nibbles of body bytes 1 to 6 in frame
                            // order. The 2E replacement above lets a period byte among them carry
                            // the decimal point.
                            string weight = chars[3].ToString() + chars[5].ToString() + chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString();
                            // Character 1 is the low nibble of body byte 0, and only a B keeps the
                            // weight positive.
                            if (chars[1] == 'B')
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            // Character 15, the low nibble of body byte 7, is the decimal count
                            // and is copied into comboBox15. Digits 001234 with a nibble of 1 show
                            // 123.4. Any nibble outside 0 to 3 shows the integer and resets the
                            // box to 0.
                            if (chars[15].ToString() == "0")
                            {
                                comboBox15.Text = "0";
                                label28.Text = weight.PadLeft(6, ' ');
                            }
                            else if (chars[15].ToString() == "2")
                            {
                                comboBox15.Text = "2";
                                label28.Text = string.Format("{0:f2}", Double.Parse(weight.PadLeft(6, ' ')) / 100);
                            }
                            else if (chars[15].ToString() == "1")
                            {
                                comboBox15.Text = "1";
                                label28.Text = string.Format("{0:f1}", Double.Parse(weight.PadLeft(6, ' ')) / 10);
                            }
                            else if (chars[15].ToString() == "3")
                            {
                                comboBox15.Text = "3";
                                label28.Text = string.Format("{0:f3}", Double.Parse(weight.PadLeft(6, ' ')) / 1000);
                            }
                            else
                            {
                                label28.Text = weight.PadLeft(6, ' ');
                                comboBox15.Text = "0";
                            }
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "北京能克XK319A系列")
            {
                try
                {
                    while (bRunning2)
                    {
                        string frame = "";
                        int header = sPort2.ReadByte();
                        if (header == 2)
                        {
                            for (int i = 0; i < 9; i++)
                            {
                                frame = frame + string.Format("{0:X2}", sPort2.ReadByte()) + " ";

                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行 请联系开发人员 为您解决!" + "\n");
                            System.Threading.Thread.Sleep(10);

                            string hex = frame.Replace(" ", "");
                            // text and hex are the same string; no replacement is made before
                            // indexing.
                            string text = hex;
                            string weight = "";
                            char[] chars = text.ToCharArray();
                            // Characters 7 to 17 are the low nibbles of body bytes 3 to 8 in frame
                            // order.
                            weight = chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString() + chars[17].ToString();
                            // Character 3 is the low nibble of body byte 1, and an A there marks a
                            // negative weight.
                            if (chars[3].ToString() == "A")
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            label28.Text = weight.PadLeft(6, ' ');
                            // The clearing test in this branch draws from rom.
                            if (rom.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }

                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "四方XK3196系列")
            {
                try
                {
                    while (bRunning2)
                    {
                        string frame = "";
                        int header = sPort2.ReadByte();
                        if (header == 205)
                        {
                            for (int i = 0; i < 7; i++)
                            {
                                frame = frame + string.Format("{0:X2}", sPort2.ReadByte()) + " ";

                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行 请联系开发人员 为您解决!" + "\n");
                            System.Threading.Thread.Sleep(10);

                            string hex = frame.Replace(" ", "");
                            // Every A and every B become 0 in the digit copy, so a body byte whose
                            // low nibble is A or B reads as a zero digit.
                            string digits = hex.Replace("A", "0").Replace("B", "0");
                            char[] chars = digits.ToCharArray();
                            // Characters 1 to 11 are the low nibbles of body bytes 0 to 5, so body
                            // byte 0 is the most significant digit.
                            string weight = chars[1].ToString() + chars[3].ToString() + chars[5].ToString() + chars[7].ToString() + chars[9].ToString() + chars[11].ToString();
                            // The sign test looks for a B anywhere in the unreplaced text, in
                            // either nibble of any of the seven body bytes, including byte 6.
                            if (hex.Contains("B"))
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            // This branch does no decimal scaling.
                            label28.Text = weight.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "上海彩信XK315 A6 系列")
            {
                try
                {
                    while (bRunning2)
                    {
                        string frame = "";
                        int header = sPort2.ReadByte();
                        if (header == 2)
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                frame = frame + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText(string.Format("{0:X2}", frame) + " " + "\n");
                            System.Threading.Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            char[] chars = hex.ToCharArray();
                            // Characters 7 to 17 are the low nibbles of body bytes 3 to 8 in frame
                            // order.
                            string weight = chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString() + chars[17].ToString();
                            // Character 3 is the low nibble of body byte 1, and a 2 there makes
                            // the weight negative.
                            if (chars[3].ToString() == "2")
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            // The decimal count comes from comboBox15. Digits 001000 with a count
                            // of 2 show 10.00.
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = weight.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", Double.Parse(weight.PadLeft(6, ' ')) / 10);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", Double.Parse(weight.PadLeft(6, ' ')) / 100);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", Double.Parse(weight.PadLeft(6, ' ')) / 1000);
                            }
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "天津世铨Vishay威世VT300")
            {
                try
                {
                    while (bRunning2)
                    {
                        string frame = "";
                        int header = sPort2.ReadByte();
                        if (header == 13 || header == 141)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                frame = frame + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            System.Threading.Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            char[] chars = hex.ToCharArray();
                            // Characters 5 to 15 are the low nibbles of body bytes 2 to 7 in frame
                            // order.
                            string weight = chars[5].ToString() + chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString();
                            // Character 3 is the low nibble of body byte 1. A B means positive,
                            // and every other value means negative.
                            if (chars[3] == 'B')
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            // The decimal count comes from comboBox15. A parsed -250 with a count
                            // of 1 shows -25.0.
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = weight.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", Double.Parse(weight.PadLeft(6, ' ')) / 10);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", Double.Parse(weight.PadLeft(6, ' ')) / 100);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", Double.Parse(weight.PadLeft(6, ' ')) / 1000);
                            }
                            // As in a few other branches, the clearing test here uses rom.
                            if (rom.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "美国传力T1-1520系列" || comboBox10.Text.Trim() == "UMC555江苏赛摩系列")
            {
                try
                {
                    while (bRunning2)
                    {
                        string frame = "";
                        int header = sPort2.ReadByte();
                        if (header == 2)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                frame = frame + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            System.Threading.Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            char[] chars = hex.ToCharArray();
                            // Characters 5 to 15 are the low nibbles of body bytes 2 to 7 in frame
                            // order.
                            string weight = chars[5].ToString() + chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString();
                            // Character 1 is the low nibble of body byte 0, and a D there marks a
                            // negative weight.
                            if (chars[1] == 'D')
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            // No decimal scaling is applied in this branch.
                            label28.Text = weight.PadLeft(6, ' ');
                            if (rom.Next(1, 30) == 5)
                                richTextBox2.Clear();


                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "上海彩信XK315A系列1正序")
            {
                try
                {
                    while (bRunning2)
                    {
                        string frame = "";
                        int header = sPort2.ReadByte();
                        // The header text is parsed again for every byte read. Text that is not a
                        // whole number therefore throws on the first byte, before any frame is
                        // decoded.
                        if (header == int.Parse(textBox2.Text.Trim()))
                        {
                            // The body length is reparsed on every pass through the inner loop.
                            // The body must be long enough for index kk+10 and for the sign index
                            // to fall inside it.
                            for (int i = 0; i < int.Parse(dujiwei2.Trim()); i++)
                            {
                                frame = frame + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            System.Threading.Thread.Sleep(10);
                            richTextBox2.AppendText(string.Format("{0:X2}", frame) + " " + "\n");
                            string hex = frame.Replace(" ", "");
                            // Every B becomes 3 before indexing, so a B nibble in a digit slot
                            // reads as 3, as in the other B-replacing branch.
                            string digits = hex.Replace("B", "3");
                            string weight = "";
                            char[] chars = digits.ToCharArray();
                            // kk is a character index into the unspaced hex. Six characters two
                            // apart, kk to kk+10, are taken, so an odd kk picks low nibbles of
                            // consecutive bytes. With kk = 7, characters 7, 9, 11, 13, 15 and 17
                            // come from body bytes 3 to 8.
                            int kk = int.Parse(kaishidu2.Trim());
                            // A zhengfanxu2 of "0" keeps the digits in frame order. Any other
                            // value reverses them, so with kk = 7 body byte 8 becomes the most
                            // significant digit.
                            if (zhengfanxu2 == "0")
                            {
                                weight = chars[kk].ToString() + chars[kk + 2].ToString() + chars[kk + 4].ToString() + chars[kk + 6].ToString() + chars[kk + 8].ToString() + chars[kk + 10].ToString();
                            }
                            else
                            {
                                weight = chars[kk + 10].ToString() + chars[kk + 8].ToString() + chars[kk + 6].ToString() + chars[kk + 4].ToString() + chars[kk + 2].ToString() + chars[kk].ToString();
                            }
                            // fushuwei2 is the character index of the sign, and fu2 is the
                            // character that marks a negative weight. The test runs on the text
                            // after the B replacement, so a sign nibble sent as B matches only
                            // when fu2 is 3.
                            int vs = int.Parse(fushuwei2.Trim());
                            if (chars[vs].ToString() == fu2.Trim())
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            // The decimal count comes from comboBox15, just as in the fixed
                            // layouts.
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = weight.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", Double.Parse(weight.PadLeft(6, ' ')) / 10);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", Double.Parse(weight.PadLeft(6, ' ')) / 100);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", Double.Parse(weight.PadLeft(6, ' ')) / 1000);
                            }
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "常州托利多8142系列(1)XK3127系列T800系列" || comboBox10.Text.Trim() == "广东南方衡器8142-07")
            {
                try
                {
                    while (bRunning2)
                    {
                        string frame = "";
                        string header = string.Format("{0:X2}", sPort2.ReadByte());
                        if (header == "82")
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                frame = frame + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText(string.Format("{0:X2}", frame) + " " + "\n");
                            System.Threading.Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            char[] chars = hex.ToCharArray();
                            // Characters 7 to 17 are the low nibbles of body bytes 3 to 8 in frame
                            // order.
                            string weight = chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString() + chars[17].ToString();
                            // The digits are parsed before the sign is applied, so leading zeros
                            // are already gone when the minus is prefixed.
                            weight = double.Parse(weight.Trim()).ToString();
                            // Character 3 is the low nibble of body byte 1, and a 3 there makes
                            // the weight negative.
                            if (chars[3].ToString() == "3")
                            {
                                weight = "-" + weight;
                            }
                            // The decimal count comes from comboBox15. A parsed 5000 with a count
                            // of 3 shows 5.000.
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = weight.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", Double.Parse(weight.PadLeft(6, ' ')) / 10);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", Double.Parse(weight.PadLeft(6, ' ')) / 100);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", Double.Parse(weight.PadLeft(6, ' ')) / 1000);
                            }
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "常州托利多XK3130系列")
            {
                try
                {
                    while (bRunning2)
                    {
                        string frame = "";
                        int header = sPort2.ReadByte();
                        if (header == 58)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                frame = frame + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText(string.Format("{0:X2}", frame) + " " + "\n");
                            System.Threading.Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            char[] chars = hex.ToCharArray();
                            // Characters 3 to 15 are the low nibbles of body bytes 1 to 7 in frame
                            // order. This gives seven digits, one more than the six-character pad
                            // width.
                            string weight = chars[3].ToString() + chars[5].ToString() + chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString();
                            weight = double.Parse(weight.Trim()).ToString();
                            // Character 1 is the low nibble of body byte 0, and a 3 there makes
                            // the weight negative.
                            if (chars[1].ToString() == "3")
                            {
                                weight = "-" + weight;
                            }
                            // The decimal count comes from comboBox15. A parsed 1234567 with a
                            // count of 2 shows 12345.67.
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = weight.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", Double.Parse(weight.PadLeft(6, ' ')) / 10);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", Double.Parse(weight.PadLeft(6, ' ')) / 100);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", Double.Parse(weight.PadLeft(6, ' ')) / 1000);
                            }
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "常州托利多8142系列T800(2)")
            {
                try
                {
                    while (bRunning2)
                    {
                        string frame = "";
                        int header = sPort2.ReadByte();
                        if (header == 2)
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                frame = frame + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText(string.Format("{0:X2}", frame) + " " + "\n");
                            System.Threading.Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            char[] chars = hex.ToCharArray();
                            // Characters 7 to 17 are the low nibbles of body bytes 3 to 8 in frame
                            // order.
                            string weight = chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString() + chars[17].ToString();
                            weight = double.Parse(weight.Trim()).ToString();
                            // Character 3 is the low nibble of body byte 1, and a 2 there prefixes
                            // a minus to the already parsed value.
                            if (chars[3].ToString() == "2")
                            {
                                weight = "-" + weight;
                            }
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = weight.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", Double.Parse(weight.PadLeft(6, ' ')) / 10);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", Double.Parse(weight.PadLeft(6, ' ')) / 100);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", Double.Parse(weight.PadLeft(6, ' ')) / 1000);
                            }
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "赛多利斯")
            {
                try
                {
                    while (bRunning2)
                    {
                        string frame = "";
                        int header = sPort2.ReadByte();
                        if (header == 72)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                frame = frame + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText(string.Format("{0:X2}", frame) + " " + "\n");
                            System.Threading.Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            char[] chars = hex.ToCharArray();
                            // Characters 1 to 11 are the low nibbles of body bytes 0 to 5, so body
                            // byte 0 is the most significant digit.
                            string weight = chars[1].ToString() + chars[3].ToString() + chars[5].ToString() + chars[7].ToString() + chars[9].ToString() + chars[11].ToString();
                            weight = double.Parse(weight.Trim()).ToString();
                            // The decimal count comes from comboBox15. A parsed 2500 with a count
                            // of 1 shows 250.0.
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = weight.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", Double.Parse(weight.PadLeft(6, ' ')) / 10);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", Double.Parse(weight.PadLeft(6, ' ')) / 100);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", Double.Parse(weight.PadLeft(6, ' ')) / 1000);
                            }
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "宁波柯力D2002系列" || comboBox10.Text.Trim() == "上海东南衡器XK3188-T3系列")
            {
                try
                {
                    while (bRunning2)
                    {
                        string frame = "";
                        int header = sPort2.ReadByte();
                        if (header == 46)
                        {
                            for (int i = 0; i < 7; i++)
                            {
                                frame = frame + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);

                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            string hex = frame.Replace(" ", "").Trim();
                            // Only the first 13 of the 14 hex characters are kept. That covers
                            // body bytes 0 to 5 and the high nibble of byte 6, which no index
                            // below reaches.
                            string digits = hex.Substring(0, 13);
                            char[] chars = digits.ToCharArray();
                            // Character 11 is the low nibble of body byte 5. When it is D, that
                            // byte is the sign, and the five characters 9 down to 1 form the
                            // digits.
                            if (chars[11].ToString() == "D")
                            {
                                // news2 is not declared in this method, so the last decoded text
                                // stays in that member after the loop ends.
                                news2 = chars[9].ToString() + chars[7].ToString() + chars[5].ToString() + chars[3].ToString() + chars[1].ToString();
                                news2 = "-" + double.Parse(news2.Trim()).ToString();

                            }
                            else
                            {
                                // Without a sign, characters 11 down to 1 give six digits from
                                // body bytes 5 down to 0. Body bytes 30 35 32 31 30 30 reverse to
                                // 001250, which becomes 1250.
                                news2 = chars[11].ToString() + chars[9].ToString() + chars[7].ToString() + chars[5].ToString() + chars[3].ToString() + chars[1].ToString();
                                news2 = double.Parse(news2.Trim()).ToString();
                            }

                            // Padding happens before the comboBox15 check, so count 0 shows the
                            // padded text directly.
                            news2 = news2.PadLeft(6, ' ');
                            // comboBox15 only chooses how many decimals are printed. Counts 1, 2
                            // and 3 all divide by the same xiaoshuwei2, and a count of 0 skips the
                            // division entirely.
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = news2;
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", Double.Parse(news2) / xiaoshuwei2);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", Double.Parse(news2) / xiaoshuwei2);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", Double.Parse(news2) / xiaoshuwei2);
                            }

                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "济南金钟3102系列")
            {
                try
                {
                    while (bRunning2)
                    {
                        string frame = "";
                        int header = sPort2.ReadByte();
                        if (header == 10)
                        {
                            for (int i = 0; i < 15; i++)
                            {
                                frame = frame + string.Format("{0:X2}", sPort2.ReadByte()) + " ";

                            }
                            richTextBox2.AppendText(string.Format("{0:X2}", frame) + " " + "\n");
                            System.Threading.Thread.Sleep(10);
                            // Spaces are removed first, and then 2E is replaced, so a period on an
                            // odd character marks the decimal point. A 2E pair spanning two bytes
                            // would be replaced as well.
                            string hex = frame.Replace(" ", "").Replace("2E", "3.");
                            string weight = "";
                            // When a 2D pair is present, the digits are the five characters 19 to
                            // 27, body bytes 9 to 13, and the weight is negative. Otherwise six
                            // characters, 17 to 27 from body bytes 8 to 13, are used.
                            if (hex.Contains("2D"))
                            {
                                char[] chars = hex.ToCharArray();
                                weight = chars[19].ToString() + chars[21].ToString() + chars[23].ToString() + chars[25].ToString() + chars[27].ToString();
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                char[] chars = hex.ToCharArray();
                                weight = chars[17].ToString() + chars[19].ToString() + chars[21].ToString() + chars[23].ToString() + chars[25].ToString() + chars[27].ToString();
                                weight = double.Parse(weight.Trim()).ToString();
                            }

                            // A period anywhere in the frame sets comboBox15 to 2. The label
                            // itself shows the parsed value with the frame's own period and is not
                            // scaled by that count.
                            if (hex.Contains("3."))
                            {
                                comboBox15.Text = "2";
                            }
                            label28.Text = weight.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "沈阳鲁尔XK3106系列")
            {
                try
                {
                    while (bRunning2)
                    {
                        string frame = "";
                        int header = sPort2.ReadByte();
                        if (header == 2)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                frame = frame + string.Format("{0:X2}", sPort2.ReadByte()) + " ";

                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送!" + "\n");
                            System.Threading.Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            string digits = hex.Replace("2E", "3.");
                            char[] chars = digits.ToCharArray();
                            // Characters 3 to 13 are the low nibbles of body bytes 1 to 6 in frame
                            // order.
                            string weight = chars[3].ToString() + chars[5].ToString() + chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString();
                            // A B in character 1 means positive. For any other sign nibble, a
                            // minus is added only when the value is above zero, so a zero weight
                            // reads 0 instead of -0.
                            if (chars[1] == 'B')
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            else if (double.Parse(weight.Trim()) > 0)
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            // Character 15, the low nibble of body byte 7, is the decimal count
                            // and is written into comboBox15. A count outside 0 to 3 shows the
                            // integer and resets the box to 0.
                            if (chars[15].ToString() == "0")
                            {
                                comboBox15.Text = "0";
                                label28.Text = weight.PadLeft(6, ' ');
                            }
                            else if (chars[15].ToString() == "2")
                            {
                                comboBox15.Text = "2";
                                label28.Text = string.Format("{0:f2}", Double.Parse(weight.PadLeft(6, ' ')) / 100);
                            }
                            else if (chars[15].ToString() == "1")
                            {
                                comboBox15.Text = "1";
                                label28.Text = string.Format("{0:f1}", Double.Parse(weight.PadLeft(6, ' ')) / 10);
                            }
                            else if (chars[15].ToString() == "3")
                            {
                                comboBox15.Text = "3";
                                label28.Text = string.Format("{0:f3}", Double.Parse(weight.PadLeft(6, ' ')) / 1000);
                            }
                            else
                            {
                                label28.Text = weight.PadLeft(6, ' ');
                                comboBox15.Text = "0";
                            }
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "杭州衡天HT9800特殊方式")
            {
                try
                {
                    while (bRunning2)
                    {
                        string frame = "";
                        int header = sPort2.ReadByte();
                        if (header == 2)
                        {
                            for (int i = 0; i < 9; i++)
                            {
                                frame = frame + string.Format("{0:X2}", sPort2.ReadByte()) + " ";

                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            System.Threading.Thread.Sleep(10);
                            // The 2E replacement runs while the spaces are still there, so it
                            // changes only whole body bytes 0x2E. The 2D test below runs on the
                            // unspaced text.
                            string hex = frame.Replace("2E", "3.").Replace(" ", "");
                            string text = hex;
                            string weight = "";
                            char[] chars = text.ToCharArray();
                            // Characters 7 to 17 are the low nibbles of body bytes 3 to 8 in frame
                            // order. Bytes 30 31 32 2E 35 30 give 012.50, shown as 12.5.
                            weight = chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString() + chars[17].ToString();
                            // A 2D pair anywhere in the unspaced frame text marks a negative
                            // weight.
                            if (hex.Contains("2D"))
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            // No comboBox15 scaling is applied here.
                            label28.Text = weight.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "杭州科利系列XK3110" || comboBox10.Text.Trim() == "常州托利多XK3124 ind245 ind880" || comboBox10.Text.Trim() == "常州托利多XK3124 ind245")
            {
                try
                {
                    while (bRunning2)
                    {
                        string frame = "";
                        int header = sPort2.ReadByte();
                        if (header == 2)
                        {
                            for (int i = 0; i < 9; i++)
                            {
                                frame = frame + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            System.Threading.Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");

                            string text = hex;
                            string weight = "";
                            char[] chars = text.ToCharArray();
                            // Characters 7 to 17 are the low nibbles of body bytes 3 to 8 in frame
                            // order.
                            weight = chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString() + chars[17].ToString();
                            // Character 3 is the low nibble of body byte 1, and a 2 there makes
                            // the weight negative.
                            if (chars[3].ToString() == "2")
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            // This branch does no decimal scaling.
                            label28.Text = weight.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "宁波柯力D2002EC D2002ED D2002EF D2002EH")
            {
                try
                {
                    while (bRunning2)
                    {
                        string frame = "";
                        int header = sPort2.ReadByte();
                        if (header == 2)
                        {
                            for (int i = 0; i < 9; i++)
                            {
                                frame = frame + string.Format("{0:X2}", sPort2.ReadByte()) + " ";

                            }
                            richTextBox2.AppendText(string.Format("{0:X2}", frame) + " " + "\n");
                            System.Threading.Thread.Sleep(10);
                            // Each E becomes a period in either nibble, and the length stays
                            // unchanged. A body byte 0x2E in a digit slot therefore shows a period
                            // on its odd character, which double.Parse takes as the decimal point.
                            string hex = frame.Replace(" ", "").Replace("E", ".");
                            char[] chars = hex.ToCharArray();
                            // Characters 7 to 17 are the low nibbles of body bytes 3 to 8 in frame
                            // order.
                            string weight = chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString() + chars[17].ToString();
                            weight = double.Parse(weight.Trim()).ToString();
                            // Character 3 is the low nibble of body byte 1. A 2 there prefixes a
                            // minus after parsing, so leading zeros are already gone.
                            if (chars[3].ToString() == "2")
                            {
                                weight = "-" + weight;
                            }
                            label28.Text = weight.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "正鼎联邦DK3230系列")
            {
                try
                {
                    while (bRunning2)
                    {
                        string frame = "";
                        string new315_x = string.Format("{0:X2}", sPort2.ReadByte());
                        if (new315_x == "82")
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                frame = frame + string.Format("{0:X2}", sPort2.ReadByte()) + " ";

                            }
                            richTextBox2.AppendText(string.Format("{0:X2}", frame) + " " + "\n");
                            System.Threading.Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            char[] chars = hex.ToCharArray();
                            // Characters 7 to 17 are the low nibbles of body bytes 3 to 8 in frame
                            // order.
                            string weight = chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString() + chars[17].ToString();
                            weight = double.Parse(weight.Trim()).ToString();
                            // Character 3 is the low nibble of body byte 1, and a 2 there makes
                            // the weight negative.
                            if (chars[3].ToString() == "2")
                            {
                                weight = "-" + weight;
                            }
                            // This branch applies no comboBox15 scaling.
                            label28.Text = weight.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "德国富林泰克(flintec)系列FT-11D")
            {
                try
                {
                    while (bRunning2)
                    {
                        string frame = "";
                        string net331_x = string.Format("{0:X2}", sPort2.ReadByte());
                        if (net331_x == "0D")
                        {
                            for (int i = 0; i < 12; i++)
                            {
                                frame = frame + string.Format("{0:X2}", sPort2.ReadByte()) + " ";

                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            System.Threading.Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            string digits = "";
                            char[] chars6 = hex.ToCharArray();
                            // Characters 11 to 21 are the low nibbles of body bytes 5 to 10 in
                            // frame order. Bytes 30 30 31 32 35 30 there give 001250, parsed to
                            // 1250.
                            digits = chars6[11].ToString() + chars6[13].ToString() + chars6[15].ToString() + chars6[17].ToString() + chars6[19].ToString() + chars6[21].ToString();
                            string weight = double.Parse(digits.Trim()).ToString();
                            // The decimal count comes from comboBox15. A parsed 1250 with a count
                            // of 2 shows 12.50.
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = weight.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", Double.Parse(weight.PadLeft(6, ' ')) / 10);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {

                                label28.Text = string.Format("{0:f2}", Double.Parse(weight.PadLeft(6, ' ')) / 100);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", Double.Parse(weight.PadLeft(6, ' ')) / 1000);
                            }

                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
        }
        #endregion
    }
}
