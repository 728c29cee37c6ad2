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
            // Four-byte packed format after a 255 header. Byte 0 holds flags, and bytes 3, 2 and 1
            // hold the digits from high to low. The code reads the digits two per byte and in
            // reverse byte order.
            if (comboBox10.Text.Trim() == "杭州衡天 HT9800系列1 BCD码" || comboBox10.Text.Trim() == "聊城昌信XK3168系列")
            {
                try
                {
                    while (bRunning2)
                    {
                        string str11 = "";
                        // Bytes read before a header match are dropped one by one, so the loop
                        // also serves to find the frame start when it begins mid-frame.
                        int c11 = sPort2.ReadByte();
                        if (c11 == 255)
                        {
                            for (int l = 0; l < 4; l++)
                            {
                                str11 = str11 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            // Each decoded frame is followed by a 10 ms pause. Later branches do
                            // the same, either before or after logging.
                            Thread.Sleep(10);
                            // "FF" is mapped to "00" before any digit is taken, so a body byte of
                            // 255 reads as two zeros instead of breaking int.Parse on 'F'. The
                            // spaces are stripped first so that every byte takes exactly two
                            // characters.
                            char[] str22 = str11.Replace(" ", "").Replace("FF", "00").ToCharArray();
                            // Digits come from the last byte back to the first. For body "21 43 65
                            // 00", the joined text is "21436500" and this gives "00"+"65"+"43" =
                            // "006543".
                            string str33 = str22[6].ToString() + str22[7].ToString() + str22[4].ToString() + str22[5].ToString() + str22[2].ToString() + str22[3].ToString();
                            if (!int.TryParse(str33.Trim(), out _))
                                continue;

                            // The weight is negative only when the flag byte reads "31". Any other
                            // value of the first flag character leaves it positive, and int.Parse
                            // also drops leading zeros, so "006543" becomes "6543".
                            if (str22[1].ToString() == "1")
                            {
                                if (str22[0].ToString() == "3")
                                {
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
                            // comboBox15 holds the decimal places, from "0" to "3". Any value
                            // other than "0", "1" or "2" is treated as 3. For "6543" with "2",
                            // this shows 65.43.
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                // PadLeft(6) only right-aligns a short value. A value already six
                                // or more characters long is left as it is.
                                label28.Text = str33.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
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

                            // Next(1, 30) returns 1 to 29, so the log is cleared on about one
                            // frame in 29. This keeps it from growing without bound.
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "聊城华科XK3199系列")
            {
                // Same byte layout and decoding as the first branch, kept as a separate model
                // entry.
                try
                {
                    while (bRunning2)
                    {
                        string d1 = "";
                        int d4 = sPort2.ReadByte();
                        if (d4 == 255)
                        {
                            for (int a5 = 0; a5 < 4; a5++)
                            {
                                d1 = d1 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            System.Threading.Thread.Sleep(10);
                            // "FF" is mapped to "00" before indexing, as in the first branch.
                            char[] d2 = d1.Replace(" ", "").Replace("FF", "00").ToCharArray();
                            // Reverse-byte digit order, the same as the first branch. For example,
                            // "21436500" gives "006543".
                            string d3 = d2[6].ToString() + d2[7].ToString() + d2[4].ToString() + d2[5].ToString() + d2[2].ToString() + d2[3].ToString();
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
                            // Decimal places come from comboBox15 and not from the frame. Values
                            // above 2 fall through to three places.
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
                // The header is 10, followed by 11 body bytes. Digits sit in the low nibble of
                // bytes 4 to 9, at the odd character positions 9 to 19.
                try
                {
                    while (bRunning2)
                    {
                        string s7 = "";
                        int s37 = sPort2.ReadByte();
                        if (s37 == 10)
                        {
                            for (int s38 = 0; s38 < 11; s38++)
                            {
                                s7 = s7 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }

                            Thread.Sleep(10);

                            // string.Format with X2 on a string ignores the format, so this logs
                            // the hex text exactly as it was built.
                            richTextBox2.AppendText(string.Format("{0:X2}", s7) + " " + "\n");
                            string s77 = s7.Replace(" ", "");
                            // "2E" becomes "3.", which puts '.' in the low-nibble slot. A
                            // decimal-point byte in the digit range then reaches double.Parse as a
                            // '.'.
                            string s777 = s77.Replace("2E", "3.");
                            string s8 = "";
                            char[] s777s = s777.ToCharArray();
                            // With body "..30 31 32 2E 35 30" at bytes 4 to 9, the odd positions
                            // give "012.50", which parses to 12.5.
                            s8 = s777s[9].ToString() + s777s[11].ToString() + s777s[13].ToString() + s777s[15].ToString() + s777s[17].ToString() + s777s[19].ToString();
                            // A 'D' at character 5 marks a negative weight. That is the low nibble
                            // of body byte 2.
                            if (s777s[5].ToString() == "D")
                            {
                                s8 = "-" + double.Parse(s8.Trim()).ToString();
                            }
                            else
                            {
                                s8 = double.Parse(s8.Trim()).ToString();
                            }
                            // double.Parse drops a zero fraction, so a zero reading that carried a
                            // decimal point would print as "0". Forcing "0.00" keeps the point
                            // visible at zero.
                            if (s8 == "0" && s777.Contains("."))
                            {
                                s8 = "0.00";
                            }
                            // No comboBox15 scaling here, because the decimal point, if any, came
                            // from the frame itself.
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
                // The header is 130, followed by 9 body bytes. Digits are the low nibbles at
                // characters 7 to 17, which are body bytes 3 to 8.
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
                            // Every hex 'B' becomes '3' before indexing. This changes only the
                            // high nibbles in the digit range, so digit bytes with a high nibble
                            // of B read the same as those with 3.
                            string B2 = B1.Replace("B", "3");
                            string B3 = "";
                            char[] B4 = B2.ToCharArray();
                            B3 = B4[7].ToString() + B4[9].ToString() + B4[11].ToString() + B4[13].ToString() + B4[15].ToString() + B4[17].ToString();
                            // Character 3 is the low nibble of body byte 1, and it is read after
                            // the B-to-3 change. "0" means positive, and anything else prefixes a
                            // minus.
                            if (B4[3].ToString() == "0")
                            {
                                B3 = double.Parse(B3.Trim()).ToString();
                            }
                            else
                            {
                                B3 = "-" + double.Parse(B3.Trim()).ToString();
                            }
                            // The scaling for decimal places follows comboBox15, with anything
                            // other than "0", "1" or "2" meaning three places.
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
                // The header is 2, followed by 16 body bytes. Digits are the low nibbles of body
                // bytes 3 to 8.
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
                            // Every 'D' becomes '0' before digits are taken. A "2D" byte in the
                            // digit range then reads as 0, so a minus byte there does not break
                            // double.Parse.
                            string C2 = C1.Replace("D", "0");
                            string C3 = "";
                            char[] C4 = C2.ToCharArray();
                            C3 = C4[7].ToString() + C4[9].ToString() + C4[11].ToString() + C4[13].ToString() + C4[15].ToString() + C4[17].ToString();
                            // The sign is tested on the text before the D-to-0 change. "2D"
                            // anywhere in the joined hex, even across a byte boundary, counts as
                            // negative.
                            if (C1.Contains("2D"))
                            {
                                C3 = "-" + double.Parse(C3.Trim()).ToString();
                            }
                            else
                            {
                                C3 = double.Parse(C3.Trim()).ToString();
                            }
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
                // The header is 61, followed by 16 body bytes. Digits are read from high positions
                // down, so the number comes out in reverse byte order.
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
                            // Every "2D" pair is removed before indexing. When it is present, all
                            // later characters move two places to the left.
                            string D2 = D1.Replace("2D", "");
                            string D3 = "";
                            char[] D4 = D2.ToCharArray();
                            // The low nibbles at characters 11, 9, 7, 5, 3 and 1 are read in that
                            // order. Body bytes "30 31 32 33 34 35" give "543210".
                            D3 = D4[11].ToString() + D4[9].ToString() + D4[7].ToString() + D4[5].ToString() + D4[3].ToString() + D4[1].ToString();

                            // The sign is tested on the text before the removal.
                            if (D1.Contains("2D"))
                            {
                                D3 = "-" + double.Parse(D3.Trim()).ToString();
                            }
                            else
                            {
                                D3 = double.Parse(D3.Trim()).ToString();
                            }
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
                // The header is 13, followed by 8 body bytes.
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
                            // A 'D' at character 5 means the sign occupies the first digit slot.
                            // In that case only the five digits from character 7 are used, with a
                            // minus added. Otherwise six digits from character 5 are used.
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
                // The header is 65, followed by 10 body bytes. Digits are the low nibbles at
                // characters 5 to 15, and character 17 selects the decimal places.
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
                            string F3 = F2[5].ToString() + F2[7].ToString() + F2[9].ToString() + F2[11].ToString() + F2[13].ToString() + F2[15].ToString();
                            // A 'B' at character 3 means positive. Any other character there gives
                            // a minus.
                            if (F2[3].ToString() == "B")
                            {
                                F3 = double.Parse(F3.Trim()).ToString();
                            }
                            else
                            {
                                F3 = "-" + double.Parse(F3.Trim()).ToString();
                            }
                            // The decimal places come from the frame at character 17, not from
                            // comboBox15. "0" shows whole units, "2" and "3" divide by 100 and
                            // 1000, and any other value divides by 10.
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
                // The header is 44, followed by 8 body bytes. Seven characters are read in
                // reverse, from 15 down to 3, so the text can include a '.' from the "2E" change.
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
                            // The "2E" to "3." change puts '.' in a low-nibble slot, as in the
                            // model with the 10 header.
                            string G3 = G1.Replace("2E", "3.");
                            char[] chars3 = G3.ToCharArray();
                            // Odd characters 15 down to 3 give seven characters: up to six digits
                            // and one point.
                            G2 = chars3[15].ToString() + chars3[13].ToString() + chars3[11].ToString() + chars3[9].ToString() + chars3[7].ToString() + chars3[5].ToString() + chars3[3].ToString();
                            // The test for "2D" runs on the text after the "2E" change, and "2D"
                            // anywhere counts as negative.
                            if (G3.Contains("2D"))
                            {
                                G2 = "-" + double.Parse(G2.Trim()).ToString();
                            }
                            else
                            {
                                G2 = double.Parse(G2.Trim()).ToString();
                            }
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
                // Three models share this frame: a header of 61 and 7 body bytes, read in reverse.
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
                            // "2E" is changed to "3." before the sign test, so a point byte cannot
                            // be mistaken for a sign.
                            string Bext3 = Bext2.Replace(" ", "").Replace("2E", "3.");
                            string news3 = "";
                            if (Bext3.Contains("2D"))
                            {
                                // Removing "2D" on the negative path, and "20" on the other, drops
                                // that byte in both cases. The same reverse indices from 11 down
                                // to 1 then apply.
                                Bext3 = Bext3.Replace("2D", "");
                                char[] chars1 = Bext3.ToCharArray();
                                // The indices assume at least 12 characters remain after removal.
                                // A shorter text throws and ends the loop.
                                news3 = chars1[11].ToString() + chars1[9].ToString() + chars1[7].ToString() + chars1[5].ToString() + chars1[3].ToString() + chars1[1].ToString();
                                news3 = "-" + double.Parse(news3.Trim()).ToString();
                            }
                            else
                            {
                                // Every "20" pair is removed, including any that spans two bytes.
                                Bext3 = Bext3.Replace("20", "");
                                char[] chars1 = Bext3.ToCharArray();
                                news3 = chars1[11].ToString() + chars1[9].ToString() + chars1[7].ToString() + chars1[5].ToString() + chars1[3].ToString() + chars1[1].ToString();
                                news3 = double.Parse(news3.Trim()).ToString();
                            }
                            label28.Text = news3.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "上海友声XK3100A2 A3 B3 系列")
            {
                // The header is 61, followed by 8 body bytes. Seven characters are read in reverse
                // from 15 to 3, which allows for a '.'.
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
                            // The "2E" to "3." change is made before indexing so that a point byte
                            // lands as '.'.
                            string huiquanqi1 = str_789.Replace(" ", "").Replace("2E", "3.").ToString();
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            char[] news_123 = huiquanqi1.ToCharArray();
                            string news3 = news_123[15].ToString() + news_123[13].ToString() + news_123[11].ToString() + news_123[9].ToString() + news_123[7].ToString() + news_123[5].ToString() + news_123[3].ToString();
                            if (huiquanqi1.Contains("2D"))
                            {
                                news3 = "-" + double.Parse(news3.Trim()).ToString();
                            }
                            else
                            {
                                news3 = double.Parse(news3.Trim()).ToString();
                            }
                            label28.Text = news3.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "上海友声XK3100B2 ACS天平 TCS台秤全系列" || comboBox10.Text.Trim() == "上海友声XK3100-D1 D2+ D2+P")
            {
                // Four-byte packed format after a 255 header. Unlike the first branch, it does not
                // map "FF" to "00".
                try
                {
                    while (bRunning2)
                    {
                        string news7 = "";
                        int i8 = sPort2.ReadByte();
                        if (i8 == 255)
                        {
                            for (int i9 = 0; i9 < 4; i9++)
                            {
                                news7 = news7 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            Thread.Sleep(10);
                            string news77 = news7.Replace(" ", "");
                            char[] chars4 = news77.ToCharArray();
                            string news25 = "";
                            // Character 1, the low nibble of the flag byte, places the decimal
                            // point. "3" gives two decimals, "2" one, "4" three, and any other
                            // value gives none. For "23 43 65 00", with the flag character "3",
                            // the result is "0065.43" and then 65.43.
                            if (chars4[1].ToString() == "3")
                            {
                                news25 = chars4[6].ToString() + chars4[7].ToString() + chars4[4].ToString() + chars4[5].ToString() + "." + chars4[2].ToString() + chars4[3].ToString();
                            }
                            else if (chars4[1].ToString() == "2")
                            {
                                news25 = chars4[6].ToString() + chars4[7].ToString() + chars4[4].ToString() + chars4[5].ToString() + chars4[2].ToString() + "." + chars4[3].ToString();
                            }
                            else if (chars4[1].ToString() == "4")
                            {
                                news25 = chars4[6].ToString() + chars4[7].ToString() + chars4[4].ToString() + "." + chars4[5].ToString() + chars4[2].ToString() + chars4[3].ToString();
                            }
                            else
                            {
                                news25 = chars4[6].ToString() + chars4[7].ToString() + chars4[4].ToString() + chars4[5].ToString() + chars4[2].ToString() + chars4[3].ToString();
                            }
                            // No sign is applied in this format. The value is always shown as
                            // positive.
                            news25 = double.Parse(news25.Trim()).ToString();
                            label28.Text = news25.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "宁波柯力D2008 D2009 XK3118 D11 D12 D13系列")
            {
                // Accepts a header of 2 or 61, followed by 8 body bytes. Two layouts are told
                // apart by whether a "2E" byte appears anywhere.
                try
                {
                    while (bRunning2)
                    {
                        string news8 = "";
                        int news8_x = sPort2.ReadByte();
                        if (news8_x == 2 || news8_x == 61)
                        {
                            for (int news8_i = 0; news8_i < 8; news8_i++)
                            {
                                news8 = news8 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);

                            // With a point byte present, digits are read in reverse from character
                            // 13 down to 3 after the "2E" to "3." change.
                            if (news8.Contains("2E"))
                            {
                                string news88 = news8.Replace(" ", "");
                                string news888 = news88.Replace("2E", "3.");
                                richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                                string news9 = "";
                                char[] news_234 = news888.ToCharArray();
                                news9 = news_234[13].ToString() + news_234[11].ToString() + news_234[9].ToString() + news_234[7].ToString() + news_234[5].ToString() + news_234[3].ToString();
                                if (news888.Contains("2D"))
                                {
                                    news9 = "-" + double.Parse(news9.Trim()).ToString();
                                }
                                else
                                {
                                    news9 = double.Parse(news9.Trim()).ToString();
                                }
                                label28.Text = news9.PadLeft(6, ' ');

                            }
                            else
                            {
                                // Without a point byte, digits are read forward from characters 3
                                // to 13. Character 1 gives the sign, and character 15 gives the
                                // decimal places.
                                string news8888 = news8.Replace(" ", "");
                                string news6 = news8888.Replace("2E", "3.");
                                char[] news555 = news6.ToCharArray();
                                string news777 = news555[3].ToString() + news555[5].ToString() + news555[7].ToString() + news555[9].ToString() + news555[11].ToString() + news555[13].ToString();
                                // A 'B' at character 1 means positive. Any other value gives a
                                // minus.
                                if (news555[1] == 'B')
                                {
                                    news777 = double.Parse(news777.Trim()).ToString();
                                }
                                else
                                {
                                    news777 = "-" + double.Parse(news777.Trim()).ToString();
                                }
                                // The decimal count in the frame overwrites comboBox15, so the
                                // saved setting follows the indicator. An unknown count resets it
                                // to "0".
                                if (news555[15].ToString() == "0")
                                {
                                    comboBox15.Text = "0";

                                    // Tells the user the decimal setting has been filled in and
                                    // only needs saving.
                                    richTextBox2.AppendText("正常输出数据 启用二号秤 后，点左上角保存即可！" + "\n");
                                    label28.Text = news777.PadLeft(6, ' ');
                                }
                                else if (news555[15].ToString() == "2")
                                {
                                    comboBox15.Text = "2";

                                    richTextBox2.AppendText("正常输出数据 启用二号秤 后，点左上角保存即可！" + "\n");
                                    label28.Text = string.Format("{0:f2}", Double.Parse(news777.PadLeft(6, ' ')) / 100);
                                }
                                else if (news555[15].ToString() == "1")
                                {
                                    comboBox15.Text = "1";

                                    richTextBox2.AppendText("正常输出数据 启用二号秤 后，点左上角保存即可！" + "\n");
                                    label28.Text = string.Format("{0:f1}", Double.Parse(news777.PadLeft(6, ' ')) / 10);
                                }
                                else if (news555[15].ToString() == "3")
                                {
                                    comboBox15.Text = "3";

                                    richTextBox2.AppendText("正常输出数据 启用二号秤 后，点左上角保存即可！" + "\n");
                                    label28.Text = string.Format("{0:f3}", Double.Parse(news777.PadLeft(6, ' ')) / 1000);
                                }
                                else
                                {
                                    label28.Text = news777.PadLeft(6, ' ');
                                    comboBox15.Text = "0";
                                }

                            }
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "上海耀华XK3190系列2 D2+专用" || comboBox10.Text.Trim() == "福建科达KD-8137QD2+" || comboBox10.Text.Trim() == "大华XK3199D2+系列" || comboBox10.Text.Trim() == "上海彩信XK315A系列2反序")
            {
                // Four models share this frame: a header of 61 and 8 body bytes. Six digits are
                // read in reverse from characters 11 to 1.
                try
                {
                    while (bRunning2)
                    {
                        string news45 = "";
                        int news43 = sPort2.ReadByte();
                        if (news43 == 61)
                        {
                            for (int news44 = 0; news44 < 8; news44++)
                            {
                                news45 = news45 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";

                            }

                            System.Threading.Thread.Sleep(10);
                            string news46 = news45.Replace(" ", "");
                            // The "2E" to "3." change lets a point byte in the digit range reach
                            // double.Parse as '.'.
                            string news47 = news46.Replace("2E", "3.");
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            string news48 = "";
                            char[] news49 = news47.ToCharArray();
                            news48 = news49[11].ToString() + news49[9].ToString() + news49[7].ToString() + news49[5].ToString() + news49[3].ToString() + news49[1].ToString();
                            // The sign test runs on the text after the change. "2D" anywhere
                            // counts as negative.
                            if (news47.Contains("2D"))
                            {
                                news48 = "-" + double.Parse(news48.Trim()).ToString();
                            }
                            else
                            {
                                news48 = double.Parse(news48.Trim()).ToString();
                            }
                            label28.Text = news48.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "宁波博达-北京瑞迪宇衡XK3180系列")
            {
                // The header is 2, followed by 9 body bytes. Digits are at characters 7 to 17, and
                // the sign is at character 3.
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
                            string new7 = new6;
                            string new9 = "";
                            char[] new10 = new7.ToCharArray();
                            new9 = new10[7].ToString() + new10[9].ToString() + new10[11].ToString() + new10[13].ToString() + new10[15].ToString() + new10[17].ToString();
                            // A "2" at character 3 means negative.
                            if (new10[3].ToString() == "2")
                            {
                                new9 = "-" + double.Parse(new9.Trim()).ToString();
                            }
                            else
                            {
                                new9 = double.Parse(new9.Trim()).ToString();
                            }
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
                // The header is 2, followed by 9 body bytes. Digits are at characters 3 to 13, and
                // a 'B' at character 1 means positive.
                try
                {
                    while (bRunning2)
                    {
                        string news224 = "";
                        int f4 = sPort2.ReadByte();
                        if (f4 == 2)
                        {
                            for (int f5 = 0; f5 < 9; f5++)
                            {
                                news224 = news224 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，请联系开发人员 " + "\n");
                            System.Threading.Thread.Sleep(10);
                            char[] news226 = news224.Replace(" ", "").ToCharArray();
                            string news227 = news226[3].ToString() + news226[5].ToString() + news226[7].ToString() + news226[9].ToString() + news226[11].ToString() + news226[13].ToString();
                            if (news226[1].ToString() == "B")
                            {
                                news227 = double.Parse(news227.Trim()).ToString();
                            }
                            else
                            {
                                news227 = "-" + double.Parse(news227.Trim()).ToString();
                            }
                            // Scaling follows comboBox15, with values above 2 meaning three
                            // places.
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = news227.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", Double.Parse(news227.PadLeft(6, ' ')) / 10);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", Double.Parse(news227.PadLeft(6, ' ')) / 100);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", Double.Parse(news227.PadLeft(6, ' ')) / 1000);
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
                // Same layout as the model with the 10 header and 8 bytes, but here character 15
                // carries the decimal count. It overwrites comboBox15 the same way.
                try
                {
                    while (bRunning2)
                    {
                        string news13 = "";
                        int news11 = sPort2.ReadByte();
                        if (news11 == 2)
                        {
                            for (int news12 = 0; news12 < 8; news12++)
                            {
                                news13 = news13 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送!" + "\n");
                            System.Threading.Thread.Sleep(10);
                            string news14 = news13.Replace(" ", "");
                            string news15 = news14.Replace("2E", "3.");
                            char[] news16 = news15.ToCharArray();
                            string news17 = news16[3].ToString() + news16[5].ToString() + news16[7].ToString() + news16[9].ToString() + news16[11].ToString() + news16[13].ToString();
                            // A 'B' at character 1 means positive. Any other character gives a
                            // minus.
                            if (news16[1] == 'B')
                            {
                                news17 = double.Parse(news17.Trim()).ToString();
                            }
                            else
                            {
                                news17 = "-" + double.Parse(news17.Trim()).ToString();
                            }
                            // The decimal count from the frame sets both the display and
                            // comboBox15. An unknown value falls back to "0".
                            if (news16[15].ToString() == "0")
                            {
                                comboBox15.Text = "0";
                                label28.Text = news17.PadLeft(6, ' ');
                            }
                            else if (news16[15].ToString() == "2")
                            {
                                comboBox15.Text = "2";
                                label28.Text = string.Format("{0:f2}", Double.Parse(news17.PadLeft(6, ' ')) / 100);
                            }
                            else if (news16[15].ToString() == "1")
                            {
                                comboBox15.Text = "1";
                                label28.Text = string.Format("{0:f1}", Double.Parse(news17.PadLeft(6, ' ')) / 10);
                            }
                            else if (news16[15].ToString() == "3")
                            {
                                comboBox15.Text = "3";
                                label28.Text = string.Format("{0:f3}", Double.Parse(news17.PadLeft(6, ' ')) / 1000);
                            }
                            else
                            {
                                label28.Text = news17.PadLeft(6, ' ');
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
                // The header is 2, followed by 9 body bytes. Digits are at characters 7 to 17, and
                // an 'A' at character 3 means negative.
                try
                {
                    while (bRunning2)
                    {
                        string news32 = "";
                        int news30 = sPort2.ReadByte();
                        if (news30 == 2)
                        {
                            for (int news31 = 0; news31 < 9; news31++)
                            {
                                news32 = news32 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";

                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行 请联系开发人员 为您解决!" + "\n");
                            System.Threading.Thread.Sleep(10);

                            string news35 = news32.Replace(" ", "");
                            string news36 = news35;
                            string news37 = "";
                            char[] news38 = news36.ToCharArray();
                            news37 = news38[7].ToString() + news38[9].ToString() + news38[11].ToString() + news38[13].ToString() + news38[15].ToString() + news38[17].ToString();
                            if (news38[3].ToString() == "A")
                            {
                                news37 = "-" + double.Parse(news37.Trim()).ToString();
                            }
                            else
                            {
                                news37 = double.Parse(news37.Trim()).ToString();
                            }
                            label28.Text = news37.PadLeft(6, ' ');
                            // This branch uses rom rather than rom2 for the random log clearing.
                            if (rom.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }

                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "四方XK3196系列")
            {
                // The header is 205, followed by 7 body bytes. Digits are the low nibbles at
                // characters 1 to 11.
                try
                {
                    while (bRunning2)
                    {
                        string news39 = "";
                        int news37 = sPort2.ReadByte();
                        if (news37 == 205)
                        {
                            for (int news38 = 0; news38 < 7; news38++)
                            {
                                news39 = news39 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";

                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行 请联系开发人员 为您解决!" + "\n");
                            System.Threading.Thread.Sleep(10);

                            string news342 = news39.Replace(" ", "");
                            // 'A' and 'B' become '0', so sign or status nibbles in the digit range
                            // do not break double.Parse.
                            string news343 = news342.Replace("A", "0").Replace("B", "0");
                            char[] news344 = news343.ToCharArray();
                            string news345 = news344[1].ToString() + news344[3].ToString() + news344[5].ToString() + news344[7].ToString() + news344[9].ToString() + news344[11].ToString();
                            // The sign is tested on the text before the replacement. Any 'B' in
                            // the raw hex means negative.
                            if (news342.Contains("B"))
                            {
                                news345 = "-" + double.Parse(news345.Trim()).ToString();
                            }
                            else
                            {
                                news345 = double.Parse(news345.Trim()).ToString();
                            }
                            label28.Text = news345.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "上海彩信XK315 A6 系列")
            {
                // The header is 2, followed by 16 body bytes. Digits are at characters 7 to 17,
                // and a "2" at character 3 means negative.
                try
                {
                    while (bRunning2)
                    {
                        string news3110 = "";
                        int news32 = sPort2.ReadByte();
                        if (news32 == 2)
                        {
                            for (int news35 = 0; news35 < 16; news35++)
                            {
                                news3110 = news3110 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText(string.Format("{0:X2}", news3110) + " " + "\n");
                            System.Threading.Thread.Sleep(10);
                            string news3111 = news3110.Replace(" ", "");
                            char[] news3112 = news3111.ToCharArray();
                            string news3113 = news3112[7].ToString() + news3112[9].ToString() + news3112[11].ToString() + news3112[13].ToString() + news3112[15].ToString() + news3112[17].ToString();
                            if (news3112[3].ToString() == "2")
                            {
                                news3113 = "-" + double.Parse(news3113.Trim()).ToString();
                            }
                            else
                            {
                                news3113 = double.Parse(news3113.Trim()).ToString();
                            }
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = news3113.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", Double.Parse(news3113.PadLeft(6, ' ')) / 10);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", Double.Parse(news3113.PadLeft(6, ' ')) / 100);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", Double.Parse(news3113.PadLeft(6, ' ')) / 1000);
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
                // Accepts a header of 13 or 141, followed by 8 body bytes. Digits are at
                // characters 5 to 15, and a 'B' at character 3 means positive.
                try
                {
                    while (bRunning2)
                    {
                        string news3114 = "";
                        int news3114_x = sPort2.ReadByte();
                        if (news3114_x == 13 || news3114_x == 141)
                        {
                            for (int news3115 = 0; news3115 < 8; news3115++)
                            {
                                news3114 = news3114 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            System.Threading.Thread.Sleep(10);
                            string news3116 = news3114.Replace(" ", "");
                            char[] news3117 = news3116.ToCharArray();
                            string news3118 = news3117[5].ToString() + news3117[7].ToString() + news3117[9].ToString() + news3117[11].ToString() + news3117[13].ToString() + news3117[15].ToString();
                            if (news3117[3] == 'B')
                            {
                                news3118 = double.Parse(news3118.Trim()).ToString();
                            }
                            else
                            {
                                news3118 = "-" + double.Parse(news3118.Trim()).ToString();
                            }
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = news3118.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", Double.Parse(news3118.PadLeft(6, ' ')) / 10);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", Double.Parse(news3118.PadLeft(6, ' ')) / 100);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", Double.Parse(news3118.PadLeft(6, ' ')) / 1000);
                            }
                            if (rom.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "美国传力T1-1520系列" || comboBox10.Text.Trim() == "UMC555江苏赛摩系列")
            {
                // Two models share this frame: a header of 2 and 8 body bytes. Digits are at
                // characters 5 to 15, and a 'D' at character 1 means negative.
                try
                {
                    while (bRunning2)
                    {
                        string news3125 = "";
                        int news3123 = sPort2.ReadByte();
                        if (news3123 == 2)
                        {
                            for (int news3124 = 0; news3124 < 8; news3124++)
                            {
                                news3125 = news3125 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            System.Threading.Thread.Sleep(10);
                            string news3126 = news3125.Replace(" ", "");
                            char[] news3127 = news3126.ToCharArray();
                            string news3128 = news3127[5].ToString() + news3127[7].ToString() + news3127[9].ToString() + news3127[11].ToString() + news3127[13].ToString() + news3127[15].ToString();
                            if (news3127[1] == 'D')
                            {
                                news3128 = "-" + double.Parse(news3128.Trim()).ToString();
                            }
                            else
                            {
                                news3128 = double.Parse(news3128.Trim()).ToString();
                            }
                            label28.Text = news3128.PadLeft(6, ' ');
                            if (rom.Next(1, 30) == 5)
                                richTextBox2.Clear();


                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "上海彩信XK315A系列1正序")
            {
                // Frame layout set by the user. The header comes from textBox2, the body length
                // from dujiwei2, the first digit position from kaishidu2, and the order from
                // zhengfanxu2. The sign position and sign character come from fushuwei2 and fu2.
                try
                {
                    while (bRunning2)
                    {
                        string news3129 = "";
                        int news3127 = sPort2.ReadByte();
                        // textBox2 is parsed on every byte read. Non-numeric text throws and ends
                        // the loop.
                        if (news3127 == int.Parse(textBox2.Text.Trim()))
                        {
                            for (int news3128 = 0; news3128 < int.Parse(dujiwei2.Trim()); news3128++)
                            {
                                news3129 = news3129 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            System.Threading.Thread.Sleep(10);
                            richTextBox2.AppendText(string.Format("{0:X2}", news3129) + " " + "\n");
                            string news3130 = news3129.Replace(" ", "");
                            // Every 'B' becomes '3' before indexing, as in the model with the 130
                            // header.
                            string news3131 = news3130.Replace("B", "3");
                            string news3132 = "";
                            char[] news3133 = news3131.ToCharArray();
                            // The six digits take every second character from kk to kk+10. The
                            // body must therefore be at least (kk + 11) / 2 bytes long, rounded
                            // up. With kk = 7, that means 9 bytes.
                            int kk = int.Parse(kaishidu2.Trim());
                            // zhengfanxu2 "0" reads the digits forward. Any other value reads them
                            // in reverse.
                            if (zhengfanxu2 == "0")
                            {
                                news3132 = news3133[kk].ToString() + news3133[kk + 2].ToString() + news3133[kk + 4].ToString() + news3133[kk + 6].ToString() + news3133[kk + 8].ToString() + news3133[kk + 10].ToString();
                            }
                            else
                            {
                                news3132 = news3133[kk + 10].ToString() + news3133[kk + 8].ToString() + news3133[kk + 6].ToString() + news3133[kk + 4].ToString() + news3133[kk + 2].ToString() + news3133[kk].ToString();
                            }
                            int vs = int.Parse(fushuwei2.Trim());
                            // The sign character is compared after the B-to-3 change. A sign of
                            // 'B' therefore has to be entered as "3".
                            if (news3133[vs].ToString() == fu2.Trim())
                            {
                                news3132 = "-" + double.Parse(news3132.Trim()).ToString();
                            }
                            else
                            {
                                news3132 = double.Parse(news3132.Trim()).ToString();
                            }
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = news3132.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", Double.Parse(news3132.PadLeft(6, ' ')) / 10);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", Double.Parse(news3132.PadLeft(6, ' ')) / 100);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", Double.Parse(news3132.PadLeft(6, ' ')) / 1000);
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
                // Two models share this frame. The header is tested as hex text, so "82" matches
                // byte 130.
                try
                {
                    while (bRunning2)
                    {
                        string news3134 = "";
                        string news3132_x = string.Format("{0:X2}", sPort2.ReadByte());
                        if (news3132_x == "82")
                        {
                            for (int news3133 = 0; news3133 < 16; news3133++)
                            {
                                news3134 = news3134 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText(string.Format("{0:X2}", news3134) + " " + "\n");
                            System.Threading.Thread.Sleep(10);
                            string news3135 = news3134.Replace(" ", "");
                            char[] news3136 = news3135.ToCharArray();
                            // Digits are at characters 7 to 17, and a "3" at character 3 marks
                            // negative.
                            string news3137 = news3136[7].ToString() + news3136[9].ToString() + news3136[11].ToString() + news3136[13].ToString() + news3136[15].ToString() + news3136[17].ToString();
                            // Parsing happens before the minus is added, so leading zeros are
                            // dropped first. A zero weight can show as "-0".
                            news3137 = double.Parse(news3137.Trim()).ToString();
                            if (news3136[3].ToString() == "3")
                            {
                                news3137 = "-" + news3137;
                            }
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = news3137.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", Double.Parse(news3137.PadLeft(6, ' ')) / 10);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", Double.Parse(news3137.PadLeft(6, ' ')) / 100);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", Double.Parse(news3137.PadLeft(6, ' ')) / 1000);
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
                // The header is 58, followed by 8 body bytes. Seven digits are read from
                // characters 3 to 15, and a "3" at character 1 marks negative.
                try
                {
                    while (bRunning2)
                    {
                        string news3138 = "";
                        int news3136 = sPort2.ReadByte();
                        if (news3136 == 58)
                        {
                            for (int news3137 = 0; news3137 < 8; news3137++)
                            {
                                news3138 = news3138 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText(string.Format("{0:X2}", news3138) + " " + "\n");
                            System.Threading.Thread.Sleep(10);
                            string news3139 = news3138.Replace(" ", "");
                            char[] news3140 = news3139.ToCharArray();
                            string news3141 = news3140[3].ToString() + news3140[5].ToString() + news3140[7].ToString() + news3140[9].ToString() + news3140[11].ToString() + news3140[13].ToString() + news3140[15].ToString();
                            news3141 = double.Parse(news3141.Trim()).ToString();
                            if (news3140[1].ToString() == "3")
                            {
                                news3141 = "-" + news3141;
                            }
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = news3141.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", Double.Parse(news3141.PadLeft(6, ' ')) / 10);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", Double.Parse(news3141.PadLeft(6, ' ')) / 100);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", Double.Parse(news3141.PadLeft(6, ' ')) / 1000);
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
                // The header is 2, followed by 16 body bytes. Digits are at characters 7 to 17,
                // and a "2" at character 3 marks negative.
                try
                {
                    while (bRunning2)
                    {
                        string news3142 = "";
                        int news3143 = sPort2.ReadByte();
                        if (news3143 == 2)
                        {
                            for (int news3144 = 0; news3144 < 16; news3144++)
                            {
                                news3142 = news3142 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText(string.Format("{0:X2}", news3142) + " " + "\n");
                            System.Threading.Thread.Sleep(10);
                            string news3145 = news3142.Replace(" ", "");
                            char[] news3146 = news3145.ToCharArray();
                            string news3147 = news3146[7].ToString() + news3146[9].ToString() + news3146[11].ToString() + news3146[13].ToString() + news3146[15].ToString() + news3146[17].ToString();
                            news3147 = double.Parse(news3147.Trim()).ToString();
                            if (news3146[3].ToString() == "2")
                            {
                                news3147 = "-" + news3147;
                            }
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = news3147.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", Double.Parse(news3147.PadLeft(6, ' ')) / 10);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", Double.Parse(news3147.PadLeft(6, ' ')) / 100);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", Double.Parse(news3147.PadLeft(6, ' ')) / 1000);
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
                // The header is 72, followed by 8 body bytes. Digits are at characters 1 to 11,
                // with no sign handling.
                try
                {
                    while (bRunning2)
                    {
                        string news401 = "";
                        int news402 = sPort2.ReadByte();
                        if (news402 == 72)
                        {
                            for (int news403 = 0; news403 < 8; news403++)
                            {
                                news401 = news401 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText(string.Format("{0:X2}", news401) + " " + "\n");
                            System.Threading.Thread.Sleep(10);
                            string news404 = news401.Replace(" ", "");
                            char[] news405 = news404.ToCharArray();
                            string news406 = news405[1].ToString() + news405[3].ToString() + news405[5].ToString() + news405[7].ToString() + news405[9].ToString() + news405[11].ToString();
                            news406 = double.Parse(news406.Trim()).ToString();
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = news406.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", Double.Parse(news406.PadLeft(6, ' ')) / 10);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {
                                label28.Text = string.Format("{0:f2}", Double.Parse(news406.PadLeft(6, ' ')) / 100);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", Double.Parse(news406.PadLeft(6, ' ')) / 1000);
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
                // Two models share this frame: a header of 46 and 7 body bytes, read in reverse.
                try
                {
                    while (bRunning2)
                    {
                        string news17 = "";
                        int news15 = sPort2.ReadByte();
                        if (news15 == 46)
                        {
                            for (int news16 = 0; news16 < 7; news16++)
                            {
                                news17 = news17 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);

                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            string news18 = news17.Replace(" ", "").Trim();
                            // Only the first 13 characters are kept. Seven bytes give 14, so the
                            // last character is dropped.
                            string news19 = news18.Substring(0, 13);
                            char[] news20 = news19.ToCharArray();
                            // A 'D' at character 11 means the highest digit slot holds the sign.
                            // Five digits are then read. Otherwise six digits are read from
                            // characters 11 down to 1.
                            if (news20[11].ToString() == "D")
                            {
                                // news2 is a field, so its last value persists between frames and
                                // calls.
                                news2 = news20[9].ToString() + news20[7].ToString() + news20[5].ToString() + news20[3].ToString() + news20[1].ToString();
                                news2 = "-" + double.Parse(news2.Trim()).ToString();

                            }
                            else
                            {
                                news2 = news20[11].ToString() + news20[9].ToString() + news20[7].ToString() + news20[5].ToString() + news20[3].ToString() + news20[1].ToString();
                                news2 = double.Parse(news2.Trim()).ToString();
                            }

                            // The padding is applied before scaling, and double.Parse accepts the
                            // leading spaces.
                            news2 = news2.PadLeft(6, ' ');
                            // Every nonzero setting divides by xiaoshuwei2, so the number of
                            // digits shown and the divisor are set separately.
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
                // The header is 10, followed by 15 body bytes.
                try
                {
                    while (bRunning2)
                    {
                        string news315 = "";
                        int news313 = sPort2.ReadByte();
                        if (news313 == 10)
                        {
                            for (int news316 = 0; news316 < 15; news316++)
                            {
                                news315 = news315 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";

                            }
                            richTextBox2.AppendText(string.Format("{0:X2}", news315) + " " + "\n");
                            System.Threading.Thread.Sleep(10);
                            // The "2E" to "3." change comes before the sign test and the indexing.
                            string news3151 = news315.Replace(" ", "").Replace("2E", "3.");
                            string news3152 = "";
                            // When negative, five digits are read from character 19. Otherwise six
                            // are read from character 17.
                            if (news3151.Contains("2D"))
                            {
                                char[] news31522 = news3151.ToCharArray();
                                news3152 = news31522[19].ToString() + news31522[21].ToString() + news31522[23].ToString() + news31522[25].ToString() + news31522[27].ToString();
                                news3152 = "-" + double.Parse(news3152.Trim()).ToString();
                            }
                            else
                            {
                                char[] news3152521 = news3151.ToCharArray();
                                news3152 = news3152521[17].ToString() + news3152521[19].ToString() + news3152521[21].ToString() + news3152521[23].ToString() + news3152521[25].ToString() + news3152521[27].ToString();
                                news3152 = double.Parse(news3152.Trim()).ToString();
                            }

                            // A point in the frame forces comboBox15 to "2". The displayed value
                            // is not scaled.
                            if (news3151.Contains("3."))
                            {
                                comboBox15.Text = "2";
                            }
                            label28.Text = news3152.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "沈阳鲁尔XK3106系列")
            {
                // Same layout as the model with the 2 header and 8 bytes, where character 15
                // carries the decimal count and sets comboBox15.
                try
                {
                    while (bRunning2)
                    {
                        string news3152 = "";
                        int news315 = sPort2.ReadByte();
                        if (news315 == 2)
                        {
                            for (int news316 = 0; news316 < 8; news316++)
                            {
                                news3152 = news3152 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";

                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送!" + "\n");
                            System.Threading.Thread.Sleep(10);
                            string news3153 = news3152.Replace(" ", "");
                            string news3154 = news3153.Replace("2E", "3.");
                            char[] news3155 = news3154.ToCharArray();
                            string news3156 = news3155[3].ToString() + news3155[5].ToString() + news3155[7].ToString() + news3155[9].ToString() + news3155[11].ToString() + news3155[13].ToString();
                            if (news3155[1] == 'B')
                            {
                                news3156 = double.Parse(news3156.Trim()).ToString();
                            }
                            else if (double.Parse(news3156.Trim()) > 0)
                            {
                                news3156 = "-" + double.Parse(news3156.Trim()).ToString();
                            }
                            else
                            {
                                news3156 = double.Parse(news3156.Trim()).ToString();
                            }
                            // The decimal count from the frame drives both the display and
                            // comboBox15. An unknown value falls back to "0".
                            if (news3155[15].ToString() == "0")
                            {
                                comboBox15.Text = "0";
                                label28.Text = news3156.PadLeft(6, ' ');
                            }
                            else if (news3155[15].ToString() == "2")
                            {
                                comboBox15.Text = "2";
                                label28.Text = string.Format("{0:f2}", Double.Parse(news3156.PadLeft(6, ' ')) / 100);
                            }
                            else if (news3155[15].ToString() == "1")
                            {
                                comboBox15.Text = "1";
                                label28.Text = string.Format("{0:f1}", Double.Parse(news3156.PadLeft(6, ' ')) / 10);
                            }
                            else if (news3155[15].ToString() == "3")
                            {
                                comboBox15.Text = "3";
                                label28.Text = string.Format("{0:f3}", Double.Parse(news3156.PadLeft(6, ' ')) / 1000);
                            }
                            else
                            {
                                label28.Text = news3156.PadLeft(6, ' ');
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
                // The header is 2, followed by 9 body bytes. Digits are at characters 7 to 17,
                // after the "2E" to "3." change.
                try
                {
                    while (bRunning2)
                    {
                        string news3157 = "";
                        int news3155 = sPort2.ReadByte();
                        if (news3155 == 2)
                        {
                            for (int news3156 = 0; news3156 < 9; news3156++)
                            {
                                news3157 = news3157 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";

                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            System.Threading.Thread.Sleep(10);
                            string news3158 = news3157.Replace("2E", "3.").Replace(" ", "");
                            string news3159 = news3158;
                            string news3160 = "";
                            char[] news3161 = news3159.ToCharArray();
                            news3160 = news3161[7].ToString() + news3161[9].ToString() + news3161[11].ToString() + news3161[13].ToString() + news3161[15].ToString() + news3161[17].ToString();
                            // "2D" anywhere in the changed text means negative.
                            if (news3158.Contains("2D"))
                            {
                                news3160 = "-" + double.Parse(news3160.Trim()).ToString();
                            }
                            else
                            {
                                news3160 = double.Parse(news3160.Trim()).ToString();
                            }
                            label28.Text = news3160.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "杭州科利系列XK3110" || comboBox10.Text.Trim() == "常州托利多XK3124 ind245 ind880" || comboBox10.Text.Trim() == "常州托利多XK3124 ind245")
            {
                // Three models share this frame: a header of 2 and 9 body bytes. Digits are at
                // characters 7 to 17, and a "2" at character 3 marks negative.
                try
                {
                    while (bRunning2)
                    {
                        string news21 = "";
                        int news19 = sPort2.ReadByte();
                        if (news19 == 2)
                        {
                            for (int news20 = 0; news20 < 9; news20++)
                            {
                                news21 = news21 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";
                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            System.Threading.Thread.Sleep(10);
                            string news32 = news21.Replace(" ", "");

                            string news33 = news32;
                            string news34 = "";
                            char[] news35 = news33.ToCharArray();
                            news34 = news35[7].ToString() + news35[9].ToString() + news35[11].ToString() + news35[13].ToString() + news35[15].ToString() + news35[17].ToString();
                            if (news35[3].ToString() == "2")
                            {
                                news34 = "-" + double.Parse(news34.Trim()).ToString();
                            }
                            else
                            {
                                news34 = double.Parse(news34.Trim()).ToString();
                            }
                            label28.Text = news34.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "宁波柯力D2002EC D2002ED D2002EF D2002EH")
            {
                // The header is 2, followed by 9 body bytes. Digits are at characters 7 to 17.
                try
                {
                    while (bRunning2)
                    {
                        string news311 = "";
                        int news309 = sPort2.ReadByte();
                        if (news309 == 2)
                        {
                            for (int news310 = 0; news310 < 9; news310++)
                            {
                                news311 = news311 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";

                            }
                            richTextBox2.AppendText(string.Format("{0:X2}", news311) + " " + "\n");
                            System.Threading.Thread.Sleep(10);
                            // Every 'E' in the joined hex becomes '.', not just "2E". A high
                            // nibble of E in any byte also turns into a point.
                            string news312 = news311.Replace(" ", "").Replace("E", ".");
                            char[] news313 = news312.ToCharArray();
                            string news314 = news313[7].ToString() + news313[9].ToString() + news313[11].ToString() + news313[13].ToString() + news313[15].ToString() + news313[17].ToString();
                            // Parsing happens before the minus is added, so a zero weight can show
                            // as "-0".
                            news314 = double.Parse(news314.Trim()).ToString();
                            if (news313[3].ToString() == "2")
                            {
                                news314 = "-" + news314;
                            }
                            label28.Text = news314.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "正鼎联邦DK3230系列")
            {
                // The header is compared as hex text "82", which is byte 130. It is followed by 16
                // body bytes.
                try
                {
                    while (bRunning2)
                    {
                        string news315 = "";
                        string new315_x = string.Format("{0:X2}", sPort2.ReadByte());
                        if (new315_x == "82")
                        {
                            for (int news315_i = 0; news315_i < 16; news315_i++)
                            {
                                news315 = news315 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";

                            }
                            richTextBox2.AppendText(string.Format("{0:X2}", news315) + " " + "\n");
                            System.Threading.Thread.Sleep(10);
                            string news316 = news315.Replace(" ", "");
                            char[] news317 = news316.ToCharArray();
                            // Digits are at characters 7 to 17, and a "2" at character 3 marks
                            // negative.
                            string news318 = news317[7].ToString() + news317[9].ToString() + news317[11].ToString() + news317[13].ToString() + news317[15].ToString() + news317[17].ToString();
                            news318 = double.Parse(news318.Trim()).ToString();
                            if (news317[3].ToString() == "2")
                            {
                                news318 = "-" + news318;
                            }
                            label28.Text = news318.PadLeft(6, ' ');
                            if (rom2.Next(1, 30) == 5)
                                richTextBox2.Clear();
                        }
                    }
                }
                catch { }
            }
            else if (comboBox10.Text.Trim() == "德国富林泰克(flintec)系列FT-11D")
            {
                // The header is compared as hex text "0D", which is byte 13. It is followed by 12
                // body bytes.
                try
                {
                    while (bRunning2)
                    {
                        string news331 = "";
                        string net331_x = string.Format("{0:X2}", sPort2.ReadByte());
                        if (net331_x == "0D")
                        {
                            for (int news316 = 0; news316 < 12; news316++)
                            {
                                news331 = news331 + string.Format("{0:X2}", sPort2.ReadByte()) + " ";

                            }
                            richTextBox2.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送" + "\n");
                            System.Threading.Thread.Sleep(10);
                            string news332 = news331.Replace(" ", "");
                            string news333 = "";
                            char[] chars6 = news332.ToCharArray();
                            // Digits are the low nibbles at characters 11 to 21, which are body
                            // bytes 5 to 10. This format has no sign handling.
                            news333 = chars6[11].ToString() + chars6[13].ToString() + chars6[15].ToString() + chars6[17].ToString() + chars6[19].ToString() + chars6[21].ToString();
                            string news314 = double.Parse(news333.Trim()).ToString();
                            // Scaling follows comboBox15, with values above 2 meaning three
                            // places.
                            if (comboBox15.Text.Trim().Equals("0"))
                            {
                                label28.Text = news314.PadLeft(6, ' ');
                            }
                            else if (comboBox15.Text.Trim().Equals("1"))
                            {
                                label28.Text = string.Format("{0:f1}", Double.Parse(news314.PadLeft(6, ' ')) / 10);
                            }
                            else if (comboBox15.Text.Trim().Equals("2"))
                            {

                                label28.Text = string.Format("{0:f2}", Double.Parse(news314.PadLeft(6, ' ')) / 100);
                            }
                            else
                            {
                                label28.Text = string.Format("{0:f3}", Double.Parse(news314.PadLeft(6, ' ')) / 1000);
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
