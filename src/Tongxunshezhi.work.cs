/*
 * Reads numeric readings from the port sPort, using the frame layout of the device model chosen in
 * comboBox9, and shows each decoded value in label7. Each model branch loops while bRunning is
 * true and drops bytes until one equals that model's head value. It then reads a fixed number of
 * following bytes as spaced hex text, picks digits from fixed character positions, applies a sign
 * and scales by decimal places from comboBox7 or from the frame. Raw frames, hints and occasional
 * clears go to richTextBox1. Shared state is bRunning, sPort, comboBox7 (read, and for some models
 * written), news, xiaoshuwei and the configuration strings. meiyoushujutishi is the common failure
 * step for the first and last branches, while several other branches inline the same steps.
 */
using System.Threading;
using System.Windows.Forms;
using System;

namespace JALBELIO
{
    public partial class Tongxunshezhi : ImeForm
    {
        /// <summary>
        /// Blocks until reading ends: each model branch returns only after its loop finds bRunning
        /// false or an exception leaves it. A comboBox9 entry that matches none of the strings
        /// below makes the method return at once without touching the port. The branches are tested
        /// in order and each one returns or ends the method, so at most one runs per call. Matching
        /// uses the trimmed text with exact, case-sensitive equality, so the entries must be
        /// spelled exactly as written here, inner spaces included.
        /// </summary>
        public void work()
        {
            // Head byte 255 followed by four bytes: byte 0 is a status byte, and each hex digit of
            // bytes 1 to 3 is read as one decimal digit, with the last byte read giving the
            // leading digits.
            if (this.comboBox9.Text.Trim() == "杭州衡天 HT9800系列1 BCD码" || this.comboBox9.Text.Trim() == "聊城昌信XK3168系列")
            {
                try
                {
                    // Any exception ends the loop through the catch below and leaves the method.
                    // While the test is still running, the catch prints the hint list and closes
                    // the port. That includes a failed read or an index past the end of chars; a
                    // frame whose digits are not decimal is skipped.
                    while (this.bRunning)
                    {
                        // frame collects the bytes after the head as hex text. It is reset on
                        // every pass of the loop, including passes whose byte is not a head.
                        string frame = "";
                        // Reads one byte at a time and drops every byte that is not 255. After a
                        // start in the middle of a frame, the loop skips forward to the next head
                        // byte and then lines up with the layout. A read that fails throws and
                        // goes to the catch.
                        int head = this.sPort.ReadByte();
                        if (head == 255)
                        {
                            // Each of the four bytes becomes two upper-case hex digits and a
                            // space, so bytes 0x31 0x56 0x34 0x12 give "31 56 34 12 ". The head
                            // byte itself is not stored, so index 0 below is the first byte after
                            // it.
                            for (int i = 0; i < 4; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            // This hint is appended for every frame read. A single line means
                            // only one frame arrived, which points at command-driven sending
                            // rather than continuous sending.
                            this.richTextBox1.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送\n");
                            // Pauses this thread for 10 ms after each frame; bytes that arrive
                            // meanwhile are not read until the next ReadByte call.
                            Thread.Sleep(10);
                            // With spaces removed, byte k of the frame sits at characters 2k and
                            // 2k+1, the second being its low hex digit; every index in this method
                            // relies on that. Turning "FF" into "00" makes an all-ones digit pair
                            // count as zeros instead of failing the parse below.
                            char[] chars = frame.Replace(" ", "").Replace("FF", "00").ToCharArray();
                            // Takes bytes 3, 2 and 1 in that order, two digits each. Worked
                            // example: "31563412" gives "12" + "34" + "56" = "123456".
                            string weight = chars[6].ToString() + chars[7].ToString() + chars[4].ToString() + chars[5].ToString() + chars[2].ToString() + chars[3].ToString();
                            // A hex letter A to F in any of the six places makes the text
                            // non-numeric, so the frame is dropped and the loop waits for the next
                            // head byte. Six decimal digits are at most 999999, well inside int.
                            if (!int.TryParse(weight.Trim(), out _))
                                continue;
                            // Status byte 0 decides the sign: the value is negated only when its
                            // low digit is 1 and its high digit is 3, as in 0x31. Either way
                            // int.Parse drops leading zeros, so "001230" becomes "1230", and with
                            // status byte 0x31 it becomes "-1230".
                            if (chars[1].ToString() == "1")
                            {
                                if (chars[0].ToString() == "3")
                                {
                                    weight = "-" + int.Parse(weight.Trim()).ToString();
                                }
                                else
                                {
                                    weight = int.Parse(weight.Trim()).ToString();
                                }
                            }
                            else
                            {
                                weight = int.Parse(weight.Trim()).ToString();
                            }
                            // comboBox7 gives the decimal places. "0" shows the integer
                            // right-aligned in six characters; "1", "2" and any other text divide
                            // by 10, 100 and 1000 and print 1, 2 and 3 decimals. Example: 123456
                            // with "2" gives 1234.56. Any other text, even empty, falls to three
                            // places and shows "123.456".
                            if (this.comboBox7.Text.Trim().Equals("0"))
                            {
                                this.label7.Text = weight.PadLeft(6, ' ');
                            }
                            else if (this.comboBox7.Text.Trim().Equals("1"))
                            {
                                // PadLeft only matters in the "0" case, since double.Parse ignores
                                // the leading spaces here. Parsing and the f1 format both follow
                                // the current culture's decimal separator.
                                this.label7.Text = string.Format("{0:f1}", double.Parse(weight.PadLeft(6, ' ')) / 10.0);
                            }
                            else if (this.comboBox7.Text.Trim().Equals("2"))
                            {
                                this.label7.Text = string.Format("{0:f2}", double.Parse(weight.PadLeft(6, ' ')) / 100.0);
                            }
                            else
                            {
                                this.label7.Text = string.Format("{0:f3}", double.Parse(weight.PadLeft(6, ' ')) / 1000.0);
                            }
                            // Clears the log only when rom.Next(1, 30) returns 5, so the log is
                            // emptied at irregular intervals rather than after a fixed number of
                            // frames. Hints written just before a clear are lost with it.
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    // Reached only when bRunning is false at the top of the loop; no hint is
                    // printed and the port is not touched here.
                    return;
                }
                catch
                {
                    meiyoushujutishi();
                    return;
                }
            }
            // Same head byte, frame length, digit order, sign rule and scaling as the branch
            // above. Only the catch differs: it returns without printing hints, clearing bRunning
            // or closing the port, so an exception here just ends reading silently.
            if (this.comboBox9.Text.Trim() == "聊城华科XK3199系列")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 255)
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            this.richTextBox1.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送\n");
                            Thread.Sleep(10);
                            char[] chars = frame.Replace(" ", "").Replace("FF", "00").ToCharArray();
                            // As above, bytes 3, 2 and 1 give the six digits. A frame "30 00 12
                            // 00" yields "001200": TryParse accepts it, status byte 0x30 keeps it
                            // positive, and int.Parse shortens it to "1200".
                            string weight = chars[6].ToString() + chars[7].ToString() + chars[4].ToString() + chars[5].ToString() + chars[2].ToString() + chars[3].ToString();
                            if (!int.TryParse(weight.Trim(), out _))
                                continue;
                            if (chars[1].ToString() == "1")
                            {
                                if (chars[0].ToString() == "3")
                                {
                                    weight = "-" + int.Parse(weight.Trim()).ToString();
                                }
                                else
                                {
                                    weight = int.Parse(weight.Trim()).ToString();
                                }
                            }
                            else
                            {
                                weight = int.Parse(weight.Trim()).ToString();
                            }
                            if (this.comboBox7.Text.Trim().Equals("0"))
                            {
                                this.label7.Text = weight.PadLeft(6, ' ');
                            }
                            else if (this.comboBox7.Text.Trim().Equals("1"))
                            {
                                this.label7.Text = string.Format("{0:f1}", double.Parse(weight.PadLeft(6, ' ')) / 10.0);
                            }
                            else if (this.comboBox7.Text.Trim().Equals("2"))
                            {
                                this.label7.Text = string.Format("{0:f2}", double.Parse(weight.PadLeft(6, ' ')) / 100.0);
                            }
                            else
                            {
                                this.label7.Text = string.Format("{0:f3}", double.Parse(weight.PadLeft(6, ' ')) / 1000.0);
                            }
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    // Leaves bRunning and the port as they are; nothing reports why the loop
                    // stopped.
                    return;
                }
            }
            // Head byte 10 followed by eleven bytes, 22 hex characters. The raw frame is echoed to
            // the log, the six digit slots are the low digits of bytes 4 to 9, and a low digit D
            // in byte 2 marks a negative value. The result is shown without comboBox7 scaling.
            if (this.comboBox9.Text.Trim() == "耀华XK3190A12E A27E系列")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 10)
                        {
                            for (int i = 0; i < 11; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            // frame is a string, and a string does not take the X2 format, so
                            // string.Format inserts it unchanged; the log line is the spaced hex
                            // text plus one more space.
                            this.richTextBox1.AppendText(string.Format("{0:X2} ", frame) + "\n");
                            string hex = frame.Replace(" ", "");
                            // Replacing "2E" with "3." keeps the length, so every index still
                            // points at the same byte, and a 0x2E byte now carries '.' in its
                            // low-digit slot. The digit string can therefore hold a decimal point:
                            // bytes 4 to 9 of 0x30 0x31 0x32 0x2E 0x35 0x30 give "012.50", which
                            // parses to 12.5.
                            string converted = hex.Replace("2E", "3.");
                            char[] chars = converted.ToCharArray();
                            // Odd indexes 9 to 19 are the low digits of bytes 4 to 9 in frame
                            // order, so the first of them is the leading digit.
                            string weight = chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString() + chars[17].ToString() + chars[19].ToString();
                            // Index 5 is the low digit of byte 2; a byte such as 0x2D puts 'D'
                            // there and the value gets a leading minus. A digit slot holding
                            // anything but a digit or the inserted point makes double.Parse throw,
                            // which ends reading through the silent catch.
                            if (chars[5].ToString() == "D")
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            // double.Parse turns "000.00" into 0, whose text is "0". If the frame
                            // held a decimal point anywhere, that zero is shown as "0.00" instead.
                            if (weight == "0" && converted.Contains("."))
                            {
                                weight = "0.00";
                            }
                            // The value is shown as parsed; comboBox7 is neither read nor changed
                            // by this model.
                            this.label7.Text = weight.PadLeft(6, ' ');
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 130 followed by nine bytes; the six digits are the low digits of bytes 3
            // to 8, and the low digit of byte 1 sets the sign.
            if (this.comboBox9.Text.Trim() == "杭州科利系列XK3110-E XK3138")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 130)
                        {
                            for (int i = 0; i < 9; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            this.richTextBox1.AppendText(string.Format("{0:X2} ", frame) + "\n");
                            string hex = frame.Replace(" ", "");
                            // Every 'B' in the hex text, high or low digit, becomes '3'. This
                            // one-for-one swap keeps all indexes in place. A low digit B in a
                            // digit slot then reads as 3 instead of failing the parse, and a B in
                            // byte 1's low digit becomes 3 before the sign test.
                            string converted = hex.Replace("B", "3");
                            char[] chars = converted.ToCharArray();
                            // Odd indexes 7 to 17 are the low digits of bytes 3 to 8 in frame
                            // order, the first one leading. Example: bytes 3 to 8 of B0 B0 B1 B2
                            // B5 B0 read as "001250" and parse to 1250.
                            string weight = chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString() + chars[17].ToString();
                            // Only a low digit 0 in byte 1 means positive. Any other digit there,
                            // including a 3 that came from a B, makes the value negative.
                            if (chars[3].ToString() == "0")
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            // Scaling works as in the first branch, and a negative value keeps its
                            // minus through the division: -1250 with "1" shows "-125.0".
                            if (this.comboBox7.Text.Trim().Equals("0"))
                            {
                                this.label7.Text = weight.PadLeft(6, ' ');
                            }
                            else if (this.comboBox7.Text.Trim().Equals("1"))
                            {
                                this.label7.Text = string.Format("{0:f1}", double.Parse(weight.PadLeft(6, ' ')) / 10.0);
                            }
                            else if (this.comboBox7.Text.Trim().Equals("2"))
                            {
                                this.label7.Text = string.Format("{0:f2}", double.Parse(weight.PadLeft(6, ' ')) / 100.0);
                            }
                            else
                            {
                                this.label7.Text = string.Format("{0:f3}", double.Parse(weight.PadLeft(6, ' ')) / 1000.0);
                            }
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 13 followed by twelve bytes; the digits are the low digits of bytes 4 to
            // 9, no sign is read, and comboBox7 scales the result.
            if (this.comboBox9.Text.Trim() == "托利多IND780")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 13)
                        {
                            for (int i = 0; i < 12; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            this.richTextBox1.AppendText(string.Format("{0:X2} ", frame) + "\n");
                            string hex = frame.Replace(" ", "");
                            string weight = "";
                            char[] chars = hex.ToCharArray();
                            // Indexes 9 to 19, step 2, are bytes 4 to 9. Bytes 0x20 0x20 0x31 0x32
                            // 0x35 0x30 there give "001250", which with comboBox7 "1" shows
                            // "125.0".
                            weight = chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString() + chars[17].ToString() + chars[19].ToString();
                            // No sign test in this layout, so the value shown is never negative. A
                            // non-digit in any slot throws and ends reading silently.
                            weight = double.Parse(weight.Trim()).ToString();
                            if (this.comboBox7.Text.Trim().Equals("0"))
                            {
                                this.label7.Text = weight.PadLeft(6, ' ');
                            }
                            else if (this.comboBox7.Text.Trim().Equals("1"))
                            {
                                this.label7.Text = string.Format("{0:f1}", double.Parse(weight.PadLeft(6, ' ')) / 10.0);
                            }
                            else if (this.comboBox7.Text.Trim().Equals("2"))
                            {
                                this.label7.Text = string.Format("{0:f2}", double.Parse(weight.PadLeft(6, ' ')) / 100.0);
                            }
                            else
                            {
                                this.label7.Text = string.Format("{0:f3}", double.Parse(weight.PadLeft(6, ' ')) / 1000.0);
                            }
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Same head byte and length as the branch above, but the digits sit one byte later:
            // bytes 5 to 10, at odd indexes 11 to 21.
            if (this.comboBox9.Text.Trim() == "德国富林泰克(flintec)系列FT-11D")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 13)
                        {
                            for (int i = 0; i < 12; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            this.richTextBox1.AppendText(string.Format("{0:X2} ", frame) + "\n");
                            string hex = frame.Replace(" ", "");
                            string weight = "";
                            char[] chars = hex.ToCharArray();
                            // Index 21 is the last digit slot used; twelve bytes give 24
                            // characters, so indexes up to 23 exist.
                            weight = chars[11].ToString() + chars[13].ToString() + chars[15].ToString() + chars[17].ToString() + chars[19].ToString() + chars[21].ToString();
                            weight = double.Parse(weight.Trim()).ToString();
                            if (this.comboBox7.Text.Trim().Equals("0"))
                            {
                                this.label7.Text = weight.PadLeft(6, ' ');
                            }
                            else if (this.comboBox7.Text.Trim().Equals("1"))
                            {
                                this.label7.Text = string.Format("{0:f1}", double.Parse(weight.PadLeft(6, ' ')) / 10.0);
                            }
                            else if (this.comboBox7.Text.Trim().Equals("2"))
                            {
                                this.label7.Text = string.Format("{0:f2}", double.Parse(weight.PadLeft(6, ' ')) / 100.0);
                            }
                            else
                            {
                                this.label7.Text = string.Format("{0:f3}", double.Parse(weight.PadLeft(6, ' ')) / 1000.0);
                            }
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 2 followed by nine bytes; digits are the low digits of bytes 3 to 8, and a
            // low digit 2 in byte 1 marks a negative value.
            if (this.comboBox9.Text.Trim() == "宁波柯力D2002EC D2002ED D2002EF D2002EH")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 2)
                        {
                            for (int i = 0; i < 9; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            this.richTextBox1.AppendText(string.Format("{0:X2} ", frame) + "\n");
                            Thread.Sleep(10);
                            // Every 'E' becomes '.', one character for one, so indexes do not
                            // move. A 0x2E byte becomes "2.", putting the point in its low-digit
                            // slot so the digit string can carry it. An E anywhere else, high or
                            // low digit, also turns into '.'.
                            string converted = frame.Replace(" ", "").Replace("E", ".");
                            char[] chars = converted.ToCharArray();
                            string weight = chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString() + chars[17].ToString();
                            // The value is parsed before the sign is added, so "001.50" becomes
                            // "1.5" and then "-1.5" when the flag is set. More than one point in
                            // the digit slots makes double.Parse throw.
                            weight = double.Parse(weight.Trim()).ToString();
                            if (chars[3].ToString() == "2")
                            {
                                weight = "-" + weight;
                            }
                            this.label7.Text = weight.PadLeft(6, ' ');
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 2 followed by sixteen bytes; digits are bytes 3 to 8, and the sign comes
            // from a search of the whole frame rather than a fixed position.
            if (this.comboBox9.Text.Trim() == "上海秋毫QDI系列1")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 2)
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            this.richTextBox1.AppendText(string.Format("{0:X2} ", frame) + "\n");
                            Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            // Every D becomes 0 before the digits are picked, so a low digit D in
                            // a digit slot reads as 0 instead of failing. The sign test below
                            // still uses hex, which keeps the D.
                            char[] chars = hex.Replace("D", "0").ToCharArray();
                            string weight = chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString() + chars[17].ToString();
                            // A "2D" pair anywhere in the text, not only in a digit slot, makes
                            // the value negative.
                            if (hex.Contains("2D"))
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            this.label7.Text = weight.PadLeft(6, ' ');
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 61 followed by sixteen bytes, with the digits in reverse order: the lowest
            // digit comes first in the frame.
            if (this.comboBox9.Text.Trim() == "上海秋毫QDI系列2")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 61)
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            this.richTextBox1.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送\n");
                            Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            // Removing "2D" shortens the text by two characters for each pair
                            // found, which moves every later byte one position left. The indexes
                            // below therefore point at bytes 0 to 5 of the frame with the pair
                            // taken out.
                            char[] chars = hex.Replace("2D", "").ToCharArray();
                            // Indexes 11, 9, 7, 5, 3 and 1 read bytes 5 down to 0, reversing them.
                            // Example: bytes 0 to 5 of 0x30 0x35 0x32 0x31 0x30 0x30 read
                            // "001250", parsed to 1250.
                            string weight = chars[11].ToString() + chars[9].ToString() + chars[7].ToString() + chars[5].ToString() + chars[3].ToString() + chars[1].ToString();
                            // The sign check looks at hex, which still holds the pairs removed
                            // from chars.
                            if (hex.Contains("2D"))
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            this.label7.Text = weight.PadLeft(6, ' ');
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 13 followed by eight bytes. A low digit D in byte 2 shifts the digits to
            // bytes 3 to 7; otherwise bytes 2 to 7 are read. On failure the catch prints the hint
            // list.
            if (this.comboBox9.Text.Trim() == "XK3101系列")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 13)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            // The same length-keeping swap of "2E" to "3." as elsewhere, so a
                            // point byte appears as '.' in the digit text.
                            string weight = hex.Replace("2E", "3.");
                            char[] chars = weight.ToCharArray();
                            // With byte 2's low digit D there are only five digit slots, indexes 7
                            // to 15, and the value is negated; otherwise byte 2 is the first of
                            // six slots. Example: bytes 2 to 7 of 0x30 0x31 0x32 0x2E 0x35 0x30
                            // read "012.50" and show "12.5".
                            if (chars[5] == 'D')
                            {
                                weight = chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString();
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = chars[5].ToString() + chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString();
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            this.label7.Text = weight.PadLeft(6, ' ');
                            // Printed after every frame, so a steady stream of frames fills the
                            // log until the random clear.
                            this.richTextBox1.AppendText("正常输出数据 可以点右上角的 [保存]!\n");
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    // Unlike meiyoushujutishi, this list is printed and bRunning cleared whatever
                    // bRunning was when the exception came, so an exception after reading has been
                    // stopped still writes the hints.
                    this.richTextBox1.AppendText("没有接收到数据! 可能情况如下 请依次检查！\n");
                    this.richTextBox1.AppendText("1：波特率 设置是否正确 1200 2400  4800 9600 都要测试一遍\n");
                    this.richTextBox1.AppendText("2：数据线是否 焊接正确\n");
                    this.richTextBox1.AppendText("3：是否设置仪表数据发送方式为：连续发送\n");
                    this.richTextBox1.AppendText("4：是否存在该COM口 是否安装了 COM扩展卡 是否选择了正确的COM口 \n");
                    this.richTextBox1.AppendText("5： 如以上情况都查了 仍不通讯 及时来电话 联系我们！\n");
                    try
                    {
                        // bRunning is cleared before the port is closed, and a failure while
                        // discarding or closing is swallowed with bRunning already false.
                        this.bRunning = false;
                        if (this.sPort.IsOpen)
                        {
                            this.sPort.DiscardInBuffer();
                            this.sPort.Close();
                        }
                        return;
                    }
                    catch
                    {
                        return;
                    }
                }
            }
            // Head byte 65 followed by ten bytes. The frame itself carries the number of decimal
            // places, so comboBox7 is neither read nor written for this model.
            if (this.comboBox9.Text.Trim() == "杭州顶松系列DS822")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 65)
                        {
                            for (int i = 0; i < 10; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            this.richTextBox1.AppendText(string.Format("{0:X2} ", frame) + "\n");
                            Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            char[] chars = hex.ToCharArray();
                            // Odd indexes 5 to 15 are the low digits of bytes 2 to 7, in frame
                            // order.
                            string weight = chars[5].ToString() + chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString();
                            // Only a low digit B in byte 1 means positive; any other digit there
                            // gives a negative value.
                            if (chars[3].ToString() == "B")
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            // Byte 8's low digit picks the scale: 0 shows the value as parsed,
                            // while 3 and 2 divide by 1000 and 100. Any other digit divides by 10.
                            // Example: 1250 with a 3 there shows "1.250", with a 1 shows "125.0",
                            // and a 5 also lands on one decimal.
                            if (chars[17].ToString() == "0")
                            {
                                this.label7.Text = weight.PadLeft(6, ' ');
                            }
                            else if (chars[17].ToString() == "3")
                            {
                                // Unlike the comboBox7 cases, weight is parsed here without
                                // padding; it already holds plain parsed text.
                                this.label7.Text = string.Format("{0:f3}", double.Parse(weight) / 1000.0);
                            }
                            else if (chars[17].ToString() == "2")
                            {
                                this.label7.Text = string.Format("{0:f2}", double.Parse(weight) / 100.0);
                            }
                            else
                            {
                                this.label7.Text = string.Format("{0:f1}", double.Parse(weight) / 10.0);
                            }
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 44 followed by eight bytes, with digits in reverse order. A sign pair is
            // looked for and removed before the digits are read, and comboBox7 then scales the
            // value.
            if (this.comboBox9.Text.Trim() == "志美PT650F")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 44)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            this.richTextBox1.AppendText(string.Format("{0:X2} ", frame) + "\n");
                            string hex = frame.Replace(" ", "");
                            string converted = hex.Replace("2E", "3.");
                            string weight = "";
                            // When a "2D" pair is present it is cut out and the text shrinks by
                            // two. Seven reversed slots, bytes 6 down to 0, are then read and
                            // negated. A "2B" pair is handled the same way but stays positive.
                            if (converted.Contains("2D"))
                            {
                                converted = converted.Replace("2D", "");
                                char[] chars = converted.ToCharArray();
                                weight = chars[13].ToString() + chars[11].ToString() + chars[9].ToString() + chars[7].ToString() + chars[5].ToString() + chars[3].ToString() + chars[1].ToString();
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else if (converted.Contains("2B"))
                            {
                                converted = converted.Replace("2B", "");
                                char[] chars = converted.ToCharArray();
                                weight = chars[13].ToString() + chars[11].ToString() + chars[9].ToString() + chars[7].ToString() + chars[5].ToString() + chars[3].ToString() + chars[1].ToString();
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                char[] chars = converted.ToCharArray();
                                // With no sign pair all eight bytes are digits, read from byte 7
                                // down to byte 0, so the first byte received is the last digit.
                                // Example: bytes 0 to 7 of 0x30 0x35 0x32 0x31 0x30 0x30 0x30 0x30
                                // read "00001250", which is 1250 before scaling.
                                weight = chars[15].ToString() + chars[13].ToString() + chars[11].ToString() + chars[9].ToString() + chars[7].ToString() + chars[5].ToString() + chars[3].ToString() + chars[1].ToString();
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            if (this.comboBox7.Text.Trim().Equals("0"))
                            {
                                this.label7.Text = weight.PadLeft(6, ' ');
                            }
                            else if (this.comboBox7.Text.Trim().Equals("1"))
                            {
                                this.label7.Text = string.Format("{0:f1}", double.Parse(weight.PadLeft(6, ' ')) / 10.0);
                            }
                            else if (this.comboBox7.Text.Trim().Equals("2"))
                            {
                                this.label7.Text = string.Format("{0:f2}", double.Parse(weight.PadLeft(6, ' ')) / 100.0);
                            }
                            else
                            {
                                this.label7.Text = string.Format("{0:f3}", double.Parse(weight.PadLeft(6, ' ')) / 1000.0);
                            }
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 61 followed by seven bytes, 14 hex characters, with digits in reverse
            // order; a "2D" pair marks a negative value.
            if (this.comboBox9.Text.Trim() == "上海唐衡T9901" || this.comboBox9.Text.Trim() == "上海三积分系列" || this.comboBox9.Text.Trim() == "福州科杰XK3198 ORMT-J2000系列")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 61)
                        {
                            for (int i = 0; i < 7; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            this.richTextBox1.AppendText(string.Format("{0:X2} ", frame) + "\n");
                            string hex = frame.Replace(" ", "");
                            string converted = hex.Replace("2E", "3.");
                            string weight = "";
                            // A "2D" or "20" pair is cut out before reading, so the six slots,
                            // indexes 11 down to 1, are bytes 5 down to 0 of what remains. All
                            // three cases read the same indexes.
                            if (converted.Contains("2D"))
                            {
                                converted = converted.Replace("2D", "");
                                char[] chars = converted.ToCharArray();
                                // Example: after "2D" is removed, remaining bytes 0 to 5 of 0x30
                                // 0x35 0x32 0x31 0x30 0x30 read "001250" and give "-1250" before
                                // scaling.
                                weight = chars[11].ToString() + chars[9].ToString() + chars[7].ToString() + chars[5].ToString() + chars[3].ToString() + chars[1].ToString();
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else if (converted.Contains("20"))
                            {
                                converted = converted.Replace("20", "");
                                char[] chars = converted.ToCharArray();
                                weight = chars[11].ToString() + chars[9].ToString() + chars[7].ToString() + chars[5].ToString() + chars[3].ToString() + chars[1].ToString();
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                // This case is reached only when no "20" is present, so the
                                // Replace changes nothing. The indexes then read bytes 5 down to 0
                                // of the full frame, and byte 6 is not used.
                                converted = converted.Replace("20", "");
                                char[] chars = converted.ToCharArray();
                                weight = chars[11].ToString() + chars[9].ToString() + chars[7].ToString() + chars[5].ToString() + chars[3].ToString() + chars[1].ToString();
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            if (this.comboBox7.Text.Trim().Equals("0"))
                            {
                                this.label7.Text = weight.PadLeft(6, ' ');
                            }
                            else if (this.comboBox7.Text.Trim().Equals("1"))
                            {
                                this.label7.Text = string.Format("{0:f1}", double.Parse(weight.PadLeft(6, ' ')) / 10.0);
                            }
                            else if (this.comboBox7.Text.Trim().Equals("2"))
                            {
                                this.label7.Text = string.Format("{0:f2}", double.Parse(weight.PadLeft(6, ' ')) / 100.0);
                            }
                            else
                            {
                                this.label7.Text = string.Format("{0:f3}", double.Parse(weight.PadLeft(6, ' ')) / 1000.0);
                            }
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 61 followed by eight bytes, decoded like the head-44 branch above: seven
            // reversed digits after a sign pair is cut out, eight without one.
            if (this.comboBox9.Text.Trim() == "上海友声XK3100A2 A3 B3 系列")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 61)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            string converted = hex.Replace("2E", "3.");
                            this.richTextBox1.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送\n");
                            string weight = "";
                            if (converted.Contains("2D"))
                            {
                                converted = converted.Replace("2D", "");
                                char[] chars = converted.ToCharArray();
                                weight = chars[13].ToString() + chars[11].ToString() + chars[9].ToString() + chars[7].ToString() + chars[5].ToString() + chars[3].ToString() + chars[1].ToString();
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else if (converted.Contains("2B"))
                            {
                                converted = converted.Replace("2B", "");
                                char[] chars = converted.ToCharArray();
                                weight = chars[13].ToString() + chars[11].ToString() + chars[9].ToString() + chars[7].ToString() + chars[5].ToString() + chars[3].ToString() + chars[1].ToString();
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                char[] chars = converted.ToCharArray();
                                // Eight bytes give 16 characters, so index 15, the low digit of
                                // byte 7, is the last slot available.
                                weight = chars[15].ToString() + chars[13].ToString() + chars[11].ToString() + chars[9].ToString() + chars[7].ToString() + chars[5].ToString() + chars[3].ToString() + chars[1].ToString();
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            if (this.comboBox7.Text.Trim().Equals("0"))
                            {
                                this.label7.Text = weight.PadLeft(6, ' ');
                            }
                            else if (this.comboBox7.Text.Trim().Equals("1"))
                            {
                                this.label7.Text = string.Format("{0:f1}", double.Parse(weight.PadLeft(6, ' ')) / 10.0);
                            }
                            else if (this.comboBox7.Text.Trim().Equals("2"))
                            {
                                this.label7.Text = string.Format("{0:f2}", double.Parse(weight.PadLeft(6, ' ')) / 100.0);
                            }
                            else
                            {
                                this.label7.Text = string.Format("{0:f3}", double.Parse(weight.PadLeft(6, ' ')) / 1000.0);
                            }
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 255 followed by four bytes. The three digit bytes are read last byte
            // first, as in the first branch, but byte 0's low digit places a decimal point instead
            // of giving a sign.
            if (this.comboBox9.Text.Trim() == "上海友声XK3100B2 ACS天平 TCS台秤全系列" || this.comboBox9.Text.Trim() == "上海友声XK3100-D1 D2+ D2+P")
            {
                try
                {
                    while (this.bRunning)
                    {
                        // Discards everything already received at the start of every pass, so each
                        // frame comes from bytes that arrive after this point. Any backlog,
                        // including part of a frame, is thrown away.
                        this.sPort.DiscardInBuffer();
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 255)
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            this.richTextBox1.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送\n");
                            Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            char[] chars = hex.ToCharArray();
                            string weight = "";
                            // The low digit of byte 0 places the point: 3 before the last two
                            // digits, 2 before the last one, 4 before the last three, and any
                            // other digit leaves none. Example: hex "33563412" gives "1234.56",
                            // "32563412" gives "12345.6" and "34563412" gives "123.456".
                            if (chars[1].ToString() == "3")
                            {
                                weight = chars[6].ToString() + chars[7].ToString() + chars[4].ToString() + chars[5].ToString() + "." + chars[2].ToString() + chars[3].ToString();
                            }
                            else if (chars[1].ToString() == "2")
                            {
                                weight = chars[6].ToString() + chars[7].ToString() + chars[4].ToString() + chars[5].ToString() + chars[2].ToString() + "." + chars[3].ToString();
                            }
                            else if (chars[1].ToString() == "4")
                            {
                                weight = chars[6].ToString() + chars[7].ToString() + chars[4].ToString() + "." + chars[5].ToString() + chars[2].ToString() + chars[3].ToString();
                            }
                            else
                            {
                                weight = chars[6].ToString() + chars[7].ToString() + chars[4].ToString() + chars[5].ToString() + chars[2].ToString() + chars[3].ToString();
                            }
                            // No sign is applied and comboBox7 is not used. A hex letter in any
                            // digit place makes the parse throw and ends reading silently.
                            weight = double.Parse(weight.Trim()).ToString();
                            this.label7.Text = weight.PadLeft(6, ' ');
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 61 followed by nine bytes, with seven reversed digit slots. A "2D" pair
            // anywhere marks a negative value, and the divisor comes from the xiaoshuwei field
            // rather than from comboBox7.
            if (this.comboBox9.Text.Trim() == "上海耀华XK3190系列2 D2+专用" || this.comboBox9.Text.Trim() == "福建科达KD-8137QD2+" || this.comboBox9.Text.Trim() == "大华XK3199D2+系列" || this.comboBox9.Text.Trim() == "上海彩信XK315A系列2反序")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 61)
                        {
                            for (int i = 0; i < 9; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            string converted = hex.Replace("2E", "3.");
                            this.richTextBox1.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送\n");
                            string weight = "";
                            // The "2D" pair is left in place, so both cases read the same indexes
                            // 13 down to 1, bytes 6 down to 0 of the full frame.
                            if (converted.Contains("2D"))
                            {
                                char[] chars = converted.ToCharArray();
                                weight = chars[13].ToString() + chars[11].ToString() + chars[9].ToString() + chars[7].ToString() + chars[5].ToString() + chars[3].ToString() + chars[1].ToString();
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                char[] chars = converted.ToCharArray();
                                weight = chars[13].ToString() + chars[11].ToString() + chars[9].ToString() + chars[7].ToString() + chars[5].ToString() + chars[3].ToString() + chars[1].ToString();
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            if (this.comboBox7.Text.Trim().Equals("0"))
                            {
                                this.label7.Text = weight.PadLeft(6, ' ');
                            }
                            else if (this.comboBox7.Text.Trim().Equals("1"))
                            {
                                // comboBox7 still picks how many decimals are printed, but the
                                // value is divided by xiaoshuwei, so the two set scale and
                                // decimals separately. With xiaoshuwei 100 and comboBox7 "2",
                                // 123456 shows "1234.56"; with xiaoshuwei 10 it would show
                                // "12345.60".
                                this.label7.Text = string.Format("{0:f1}", double.Parse(weight.PadLeft(6, ' ')) / this.xiaoshuwei);
                            }
                            else if (this.comboBox7.Text.Trim().Equals("2"))
                            {
                                this.label7.Text = string.Format("{0:f2}", double.Parse(weight.PadLeft(6, ' ')) / this.xiaoshuwei);
                            }
                            else
                            {
                                this.label7.Text = string.Format("{0:f3}", double.Parse(weight.PadLeft(6, ' ')) / this.xiaoshuwei);
                            }
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 2 followed by eight bytes; digits are bytes 1 to 6 and byte 0's low digit
            // gives the sign. Byte 7's low digit both scales the value and writes the decimal
            // count back into comboBox7.
            if (this.comboBox9.Text.Trim() == "宁波柯力D2008 D2009 XK3118 D11 D12 D13系列")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 2)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            string converted = hex.Replace("2E", "3.");
                            char[] chars = converted.ToCharArray();
                            string weight = chars[3].ToString() + chars[5].ToString() + chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString();
                            // Only a low digit B in byte 0 means positive; anything else there
                            // gives a minus.
                            if (chars[1] == 'B')
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            // The digit in byte 7 overwrites comboBox7 on every frame, so a value
                            // chosen in comboBox7 does not last while frames arrive. Example: 1250
                            // with a 2 there sets comboBox7 to "2" and shows "12.50". A digit
                            // outside 0 to 3 shows the plain value and sets "0".
                            if (chars[15].ToString() == "0")
                            {
                                this.comboBox7.Text = "0";
                                this.label7.Text = weight.PadLeft(6, ' ');
                                this.richTextBox1.AppendText("正常输出数据 可以点右上角的 [保存]!\n");
                            }
                            else if (chars[15].ToString() == "2")
                            {
                                this.comboBox7.Text = "2";
                                this.label7.Text = string.Format("{0:f2}", double.Parse(weight.PadLeft(6, ' ')) / 100.0);
                                this.richTextBox1.AppendText("正常输出数据 可以点右上角的 [保存] 默认设置为吨!\n");
                            }
                            else if (chars[15].ToString() == "1")
                            {
                                this.comboBox7.Text = "1";
                                this.label7.Text = string.Format("{0:f1}", double.Parse(weight.PadLeft(6, ' ')) / 10.0);
                                this.richTextBox1.AppendText("正常输出数据 可以点右上角的 [保存] 默认设置为吨!\n");
                            }
                            else if (chars[15].ToString() == "3")
                            {
                                this.comboBox7.Text = "3";
                                this.label7.Text = string.Format("{0:f3}", double.Parse(weight.PadLeft(6, ' ')) / 1000.0);
                                this.richTextBox1.AppendText("正常输出数据 可以点右上角的 [保存] 默认设置为吨!\n");
                            }
                            else
                            {
                                this.label7.Text = weight.PadLeft(6, ' ');
                                this.richTextBox1.AppendText("正常输出数据 可以点右上角的 [保存]\n");
                                this.comboBox7.Text = "0";
                            }
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    // The same unconditional hint list and port close as the head-13 eight-byte
                    // branch above.
                    this.richTextBox1.AppendText("没有接收到数据! 可能情况如下 请依次检查！\n");
                    this.richTextBox1.AppendText("1：波特率 设置是否正确 1200 2400  4800 9600 都要测试一遍\n");
                    this.richTextBox1.AppendText("2：数据线是否 焊接正确\n");
                    this.richTextBox1.AppendText("3：是否设置仪表数据发送方式为：连续发送\n");
                    this.richTextBox1.AppendText("4：是否存在该COM口 是否安装了 COM扩展卡 是否选择了正确的COM口 \n");
                    this.richTextBox1.AppendText("5： 如以上情况都查了 仍不通讯 及时来电话 联系我们！\n");
                    try
                    {
                        this.bRunning = false;
                        if (this.sPort.IsOpen)
                        {
                            this.sPort.DiscardInBuffer();
                            this.sPort.Close();
                        }
                        return;
                    }
                    catch
                    {
                        return;
                    }
                }
            }
            // Head byte 2 followed by nine bytes; digits are bytes 1 to 6, a low digit B in byte 0
            // means positive, and the value is shown as parsed without scaling.
            if (this.comboBox9.Text.Trim() == "上海东南衡器XK3188-A9系列" || this.comboBox9.Text.Trim() == "上海东南衡器XK3188-A30系列")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 2)
                        {
                            for (int i = 0; i < 9; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            this.richTextBox1.AppendText("正常输出数据 如仅此一行，请电话联系 开发人员 \n");
                            Thread.Sleep(10);
                            char[] chars = frame.Replace(" ", "").ToCharArray();
                            // Example: bytes 0 to 6 of 0x2B 0x30 0x30 0x31 0x32 0x35 0x30 give B
                            // in the sign slot and digits "001250", shown as "  1250".
                            string weight = chars[3].ToString() + chars[5].ToString() + chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString();
                            if (chars[1].ToString() == "B")
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            this.label7.Text = weight.PadLeft(6, ' ');
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Same layout and decimal handling as the head-2 eight-byte branch that writes
            // comboBox7, including its hint list on failure.
            if (this.comboBox9.Text.Trim() == "上海耀华XK3190系列1" || this.comboBox9.Text.Trim() == "重庆大唐DT3101" || this.comboBox9.Text.Trim() == "杭州万博WS-822")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 2)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            string converted = hex.Replace("2E", "3.");
                            char[] chars = converted.ToCharArray();
                            // Example: bytes 0 to 7 of 0x2B 0x30 0x30 0x31 0x32 0x35 0x30 0x32
                            // give B in byte 0, digits "001250" and decimal digit 2, so comboBox7
                            // becomes "2" and label7 shows "12.50".
                            string weight = chars[3].ToString() + chars[5].ToString() + chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString();
                            if (chars[1] == 'B')
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            if (chars[15].ToString() == "0")
                            {
                                this.comboBox7.Text = "0";
                                this.label7.Text = weight.PadLeft(6, ' ');
                                this.richTextBox1.AppendText("正常输出数据 可以点右上角的 [保存]!\n");
                            }
                            else if (chars[15].ToString() == "2")
                            {
                                this.comboBox7.Text = "2";
                                this.label7.Text = string.Format("{0:f2}", double.Parse(weight.PadLeft(6, ' ')) / 100.0);
                                this.richTextBox1.AppendText("正常输出数据 可以点右上角的 [保存] 默认设置为吨!\n");
                            }
                            else if (chars[15].ToString() == "1")
                            {
                                this.comboBox7.Text = "1";
                                this.label7.Text = string.Format("{0:f1}", double.Parse(weight.PadLeft(6, ' ')) / 10.0);
                                this.richTextBox1.AppendText("正常输出数据 可以点右上角的 [保存] 默认设置为吨!\n");
                            }
                            else if (chars[15].ToString() == "3")
                            {
                                this.comboBox7.Text = "3";
                                this.label7.Text = string.Format("{0:f3}", double.Parse(weight.PadLeft(6, ' ')) / 1000.0);
                                this.richTextBox1.AppendText("正常输出数据 可以点右上角的 [保存] 默认设置为吨!\n");
                            }
                            else
                            {
                                this.label7.Text = weight.PadLeft(6, ' ');
                                this.richTextBox1.AppendText("正常输出数据 可以点右上角的 [保存]\n");
                                this.comboBox7.Text = "0";
                            }
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    this.richTextBox1.AppendText("没有接收到数据! 可能情况如下 请依次检查！\n");
                    this.richTextBox1.AppendText("1：波特率 设置是否正确 1200 2400  4800 9600 都要测试一遍\n");
                    this.richTextBox1.AppendText("2：数据线是否 焊接正确\n");
                    this.richTextBox1.AppendText("3：是否设置仪表数据发送方式为：连续发送\n");
                    this.richTextBox1.AppendText("4：是否存在该COM口 是否安装了 COM扩展卡 是否选择了正确的COM口 \n");
                    this.richTextBox1.AppendText("5： 如以上情况都查了 仍不通讯 及时来电话 联系我们！\n");
                    try
                    {
                        this.bRunning = false;
                        if (this.sPort.IsOpen)
                        {
                            this.sPort.DiscardInBuffer();
                            this.sPort.Close();
                        }
                        return;
                    }
                    catch
                    {
                        return;
                    }
                }
            }
            // Head byte 12 or 11 followed by sixteen bytes. Every byte read, head or not, is first
            // written to the log; the seven digit slots are bytes 6 to 12, and no sign is read.
            if (this.comboBox9.Text.Trim() == "皮带秤XK3110-C1")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        // head.ToString() yields decimal text, and the X2 format has no effect on
                        // a string, so byte 12 is logged as "12 " plus another space, not as hex.
                        this.richTextBox1.AppendText(string.Format("{0:X2} ", head.ToString()) + " ");
                        if (head == 12 || head == 11)
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            this.richTextBox1.AppendText(string.Format("{0:X2} ", frame) + "\n");
                            // This layout pauses 20 ms per frame instead of 10.
                            Thread.Sleep(20);
                            string hex = frame.Replace(" ", "");
                            char[] chars = hex.ToCharArray();
                            // Odd indexes 13 to 25 are the low digits of bytes 6 to 12; sixteen
                            // bytes give 32 characters, so all of them exist.
                            string weight = chars[13].ToString() + chars[15].ToString() + chars[17].ToString() + chars[19].ToString() + chars[21].ToString() + chars[23].ToString() + chars[25].ToString();
                            weight = double.Parse(weight.Trim()).ToString();
                            this.richTextBox1.AppendText("正常输出数据 可以点右上角的 [保存]\n");
                            if (this.comboBox7.Text.Trim().Equals("0"))
                            {
                                this.label7.Text = weight.PadLeft(6, ' ');
                            }
                            else if (this.comboBox7.Text.Trim().Equals("1"))
                            {
                                this.label7.Text = string.Format("{0:f1}", double.Parse(weight.PadLeft(6, ' ')) / 10.0);
                            }
                            else if (this.comboBox7.Text.Trim().Equals("2"))
                            {
                                this.label7.Text = string.Format("{0:f2}", double.Parse(weight.PadLeft(6, ' ')) / 100.0);
                            }
                            else
                            {
                                this.label7.Text = string.Format("{0:f3}", double.Parse(weight.PadLeft(6, ' ')) / 1000.0);
                            }
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch (Exception ex)
                {
                    // Shows the full exception text in a modal message box before the hint list.
                    // This method waits there until the box is dismissed, so the port is closed
                    // only afterwards.
                    MessageBox.Show(ex.ToString());
                    this.richTextBox1.AppendText("没有接收到数据! 可能情况如下 请依次检查！\n");
                    this.richTextBox1.AppendText("1：波特率 设置是否正确 1200 2400  4800 9600 都要测试一遍\n");
                    this.richTextBox1.AppendText("2：数据线是否 焊接正确\n");
                    this.richTextBox1.AppendText("3：是否设置仪表数据发送方式为：连续发送\n");
                    this.richTextBox1.AppendText("4：是否存在该COM口 是否安装了 COM扩展卡 是否选择了正确的COM口 \n");
                    this.richTextBox1.AppendText("5： 如以上情况都查了 仍不通讯 及时来电话 联系我们！\n");
                    try
                    {
                        this.bRunning = false;
                        if (this.sPort.IsOpen)
                        {
                            this.sPort.DiscardInBuffer();
                            this.sPort.Close();
                        }
                        return;
                    }
                    catch
                    {
                        return;
                    }
                }
            }
            // Same frame layout as the head-2 eight-byte branches, but byte 7 is not read:
            // comboBox7 is set to "0" on every frame and the parsed value is shown unscaled.
            if (this.comboBox9.Text.Trim() == "上海耀华XK3190系列3 D9专用")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 2)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            string converted = hex.Replace("2E", "3.");
                            char[] chars = converted.ToCharArray();
                            string weight = chars[3].ToString() + chars[5].ToString() + chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString();
                            if (chars[1] == 'B')
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            this.label7.Text = weight.PadLeft(6, ' ');
                            this.richTextBox1.AppendText("正常输出数据 可以点右上角的 [保存]\n");
                            this.comboBox7.Text = "0";
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    this.richTextBox1.AppendText("没有接收到数据! 可能情况如下 请依次检查！\n");
                    this.richTextBox1.AppendText("1：波特率 设置是否正确 1200 2400  4800 9600 都要测试一遍\n");
                    this.richTextBox1.AppendText("2：数据线是否 焊接正确\n");
                    this.richTextBox1.AppendText("3：是否设置仪表数据发送方式为：连续发送\n");
                    this.richTextBox1.AppendText("4：是否存在该COM口 是否安装了 COM扩展卡 是否选择了正确的COM口 \n");
                    this.richTextBox1.AppendText("5： 如以上情况都查了 仍不通讯 及时来电话 联系我们！\n");
                    try
                    {
                        this.bRunning = false;
                        if (this.sPort.IsOpen)
                        {
                            this.sPort.DiscardInBuffer();
                            this.sPort.Close();
                        }
                        return;
                    }
                    catch
                    {
                        return;
                    }
                }
            }
            // Head byte 2 followed by nine bytes. Digits are bytes 3 to 8, and a low digit A in
            // byte 1 marks a negative value; no other layout here uses A as the sign flag.
            if (this.comboBox9.Text.Trim() == "北京能克XK319A系列")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 2)
                        {
                            for (int i = 0; i < 9; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            this.richTextBox1.AppendText("正常输出数据 如仅此一行 请联系开发人员 为您解决!\n");
                            Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            char[] chars = hex.ToCharArray();
                            string weight = chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString() + chars[17].ToString();
                            if (chars[3].ToString() == "A")
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            if (this.comboBox7.Text.Trim().Equals("0"))
                            {
                                this.label7.Text = weight.PadLeft(6, ' ');
                            }
                            else if (this.comboBox7.Text.Trim().Equals("1"))
                            {
                                this.label7.Text = string.Format("{0:f1}", double.Parse(weight.PadLeft(6, ' ')) / 10.0);
                            }
                            else if (this.comboBox7.Text.Trim().Equals("2"))
                            {
                                this.label7.Text = string.Format("{0:f2}", double.Parse(weight.PadLeft(6, ' ')) / 100.0);
                            }
                            else
                            {
                                this.label7.Text = string.Format("{0:f3}", double.Parse(weight.PadLeft(6, ' ')) / 1000.0);
                            }
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 205 followed by seven bytes; digits are bytes 0 to 5 read in order, and
            // any B in the hex text means a negative value.
            if (this.comboBox9.Text.Trim() == "四方XK3196系列")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 205)
                        {
                            for (int i = 0; i < 7; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            this.richTextBox1.AppendText("正常输出数据 如仅此一行 请联系开发人员 为您解决!\n");
                            Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            // Every A and B becomes 0 before the digits are picked. This
                            // one-for-one swap keeps the indexes, so a low digit A or B in a digit
                            // slot reads as 0.
                            string converted = hex.Replace("A", "0").Replace("B", "0");
                            char[] chars = converted.ToCharArray();
                            string weight = chars[1].ToString() + chars[3].ToString() + chars[5].ToString() + chars[7].ToString() + chars[9].ToString() + chars[11].ToString();
                            // The sign test uses hex before the swap, so a B in any digit of any
                            // of the seven bytes makes the value negative. Example:
                            // "303031323530B0" reads digits "001250" and, because of the B in the
                            // last byte, shows "-1250".
                            if (hex.Contains("B"))
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            this.label7.Text = weight.PadLeft(6, ' ');
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 2 followed by sixteen bytes; digits are bytes 3 to 8, a low digit 2 in
            // byte 1 marks a negative value, and comboBox7 scales the result.
            if (this.comboBox9.Text.Trim() == "上海彩信XK315 A6 系列")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 2)
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            this.richTextBox1.AppendText(string.Format("{0:X2} ", frame) + "\n");
                            Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            char[] chars = hex.ToCharArray();
                            string weight = chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString() + chars[17].ToString();
                            if (chars[3].ToString() == "2")
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            if (this.comboBox7.Text.Trim().Equals("0"))
                            {
                                this.label7.Text = weight.PadLeft(6, ' ');
                            }
                            else if (this.comboBox7.Text.Trim().Equals("1"))
                            {
                                this.label7.Text = string.Format("{0:f1}", double.Parse(weight.PadLeft(6, ' ')) / 10.0);
                            }
                            else if (this.comboBox7.Text.Trim().Equals("2"))
                            {
                                this.label7.Text = string.Format("{0:f2}", double.Parse(weight.PadLeft(6, ' ')) / 100.0);
                            }
                            else
                            {
                                this.label7.Text = string.Format("{0:f3}", double.Parse(weight.PadLeft(6, ' ')) / 1000.0);
                            }
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 13 or 141 starts a frame of eight more bytes; digits are bytes 2 to 7, and
            // only a low digit B in byte 1 means positive.
            if (this.comboBox9.Text.Trim() == "天津世铨Vishay威世VT300")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        // Both head values lead to the same decoding; nothing later tells them
                        // apart.
                        if (head == 13 || head == 141)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            this.richTextBox1.AppendText(string.Format("{0:X2} ", frame) + "\n");
                            Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            char[] chars = hex.ToCharArray();
                            string weight = chars[5].ToString() + chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString();
                            if (chars[3].ToString() == "B")
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            if (this.comboBox7.Text.Trim().Equals("0"))
                            {
                                this.label7.Text = weight.PadLeft(6, ' ');
                            }
                            else if (this.comboBox7.Text.Trim().Equals("1"))
                            {
                                this.label7.Text = string.Format("{0:f1}", double.Parse(weight.PadLeft(6, ' ')) / 10.0);
                            }
                            else if (this.comboBox7.Text.Trim().Equals("2"))
                            {
                                this.label7.Text = string.Format("{0:f2}", double.Parse(weight.PadLeft(6, ' ')) / 100.0);
                            }
                            else
                            {
                                this.label7.Text = string.Format("{0:f3}", double.Parse(weight.PadLeft(6, ' ')) / 1000.0);
                            }
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Decoding here is driven by settings, not fixed numbers: textBox2 gives the head
            // byte, dujiwei the frame length and kaishidu the first digit index. zhengfanxu sets
            // the digit order, and fushuwei and fu the sign position and flag. These strings are
            // parsed again during reading, so text that int.Parse cannot read throws and ends
            // reading through the silent catch.
            if (this.comboBox9.Text.Trim() == "上海彩信XK315A系列1正序")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        // textBox2 holds the head byte as a decimal number and is parsed for each
                        // byte read, so an edit to it applies from the next byte on.
                        if (head == int.Parse(this.textBox2.Text.Trim()))
                        {
                            // The loop test parses dujiwei on every pass, and the frame holds that
                            // many bytes, that is twice as many hex characters.
                            for (int i = 0; i < int.Parse(this.dujiwei.Trim()); i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            this.richTextBox1.AppendText(string.Format("{0:X2} ", frame) + "\n");
                            string hex = frame.Replace(" ", "");
                            // B becomes 3 throughout, one character for one, so a low digit B
                            // reads as 3 in both the digit and the sign slots.
                            string converted = hex.Replace("B", "3");
                            string weight = "";
                            char[] chars = converted.ToCharArray();
                            // start is a character index into the hex text. Six digits are taken
                            // at start, start + 2 and so on up to start + 10, so start + 10 must
                            // be below twice the frame length. Example: dujiwei "9" gives 18
                            // characters, and start 7 reads indexes 7 to 17, the low digits of
                            // bytes 3 to 8.
                            int start = int.Parse(this.kaishidu.Trim());
                            // zhengfanxu "0" keeps frame order with the first slot as the leading
                            // digit; any other value reverses the six slots so the last one leads.
                            if (this.zhengfanxu == "0")
                            {
                                weight = chars[start].ToString() + chars[start + 2].ToString() + chars[start + 4].ToString() + chars[start + 6].ToString() + chars[start + 8].ToString() + chars[start + 10].ToString();
                            }
                            else
                            {
                                weight = chars[start + 10].ToString() + chars[start + 8].ToString() + chars[start + 6].ToString() + chars[start + 4].ToString() + chars[start + 2].ToString() + chars[start].ToString();
                            }
                            // The character at index fushuwei is compared as text with the trimmed
                            // fu, and a match negates the value. Example: fushuwei "3" and fu "2"
                            // make a frame negative when byte 1 ends in 2.
                            if (chars[int.Parse(this.fushuwei.Trim())].ToString() == this.fu.Trim())
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            if (this.comboBox7.Text.Trim().Equals("0"))
                            {
                                this.label7.Text = weight.PadLeft(6, ' ');
                            }
                            else if (this.comboBox7.Text.Trim().Equals("1"))
                            {
                                this.label7.Text = string.Format("{0:f1}", double.Parse(weight.PadLeft(6, ' ')) / 10.0);
                            }
                            else if (this.comboBox7.Text.Trim().Equals("2"))
                            {
                                this.label7.Text = string.Format("{0:f2}", double.Parse(weight.PadLeft(6, ' ')) / 100.0);
                            }
                            else
                            {
                                this.label7.Text = string.Format("{0:f3}", double.Parse(weight.PadLeft(6, ' ')) / 1000.0);
                            }
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 130, tested as the hex text "82", followed by sixteen bytes; digits are
            // bytes 3 to 8, and a low digit 3 in byte 1 marks a negative value.
            if (this.comboBox9.Text.Trim() == "常州托利多8142系列(1)XK3127系列T800系列" || this.comboBox9.Text.Trim() == "广东南方衡器8142-07")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        // Formatting the byte as two hex digits and comparing with "82" is the
                        // same test as comparing the number with 130. A failed read throws before
                        // the comparison.
                        if (string.Format("{0:X2}", this.sPort.ReadByte()) == "82")
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            this.richTextBox1.AppendText(string.Format("{0:X2} ", frame) + "\n");
                            Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            char[] chars = hex.ToCharArray();
                            string weight = chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString() + chars[17].ToString();
                            // The value is parsed first and the minus prefixed afterwards, so a
                            // zero reading with the sign flag shows as "-0" in the unscaled case.
                            weight = double.Parse(weight.Trim()).ToString();
                            if (chars[3].ToString() == "3")
                            {
                                weight = "-" + weight;
                            }
                            if (this.comboBox7.Text.Trim().Equals("0"))
                            {
                                this.label7.Text = weight.PadLeft(6, ' ');
                            }
                            else if (this.comboBox7.Text.Trim().Equals("1"))
                            {
                                this.label7.Text = string.Format("{0:f1}", double.Parse(weight.PadLeft(6, ' ')) / 10.0);
                            }
                            else if (this.comboBox7.Text.Trim().Equals("2"))
                            {
                                this.label7.Text = string.Format("{0:f2}", double.Parse(weight.PadLeft(6, ' ')) / 100.0);
                            }
                            else
                            {
                                this.label7.Text = string.Format("{0:f3}", double.Parse(weight.PadLeft(6, ' ')) / 1000.0);
                            }
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 58 followed by eight bytes. Seven digit slots are bytes 1 to 7, a low
            // digit 3 in byte 0 marks a negative value, and the value is shown unscaled.
            if (this.comboBox9.Text.Trim() == "常州托利多XK3130系列")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 58)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            this.richTextBox1.AppendText(string.Format("{0:X2} ", frame) + "\n");
                            Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            char[] chars = hex.ToCharArray();
                            // Example: bytes 1 to 7 of 0x30 0x30 0x30 0x31 0x32 0x35 0x30 read
                            // "0001250", parsed to 1250.
                            string weight = chars[3].ToString() + chars[5].ToString() + chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString();
                            weight = double.Parse(weight.Trim()).ToString();
                            if (chars[1].ToString() == "3")
                            {
                                weight = "-" + weight;
                            }
                            this.label7.Text = weight.PadLeft(6, ' ');
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 2 followed by sixteen bytes, laid out like the head-130 sixteen-byte
            // frames, except that a low digit 2 in byte 1 is the sign flag.
            if (this.comboBox9.Text.Trim() == "常州托利多8142系列T800(2)")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 2)
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            this.richTextBox1.AppendText(string.Format("{0:X2} ", frame) + "\n");
                            Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            char[] chars = hex.ToCharArray();
                            string weight = chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString() + chars[17].ToString();
                            weight = double.Parse(weight.Trim()).ToString();
                            if (chars[3].ToString() == "2")
                            {
                                weight = "-" + weight;
                            }
                            if (this.comboBox7.Text.Trim().Equals("0"))
                            {
                                this.label7.Text = weight.PadLeft(6, ' ');
                            }
                            else if (this.comboBox7.Text.Trim().Equals("1"))
                            {
                                this.label7.Text = string.Format("{0:f1}", double.Parse(weight.PadLeft(6, ' ')) / 10.0);
                            }
                            else if (this.comboBox7.Text.Trim().Equals("2"))
                            {
                                this.label7.Text = string.Format("{0:f2}", double.Parse(weight.PadLeft(6, ' ')) / 100.0);
                            }
                            else
                            {
                                this.label7.Text = string.Format("{0:f3}", double.Parse(weight.PadLeft(6, ' ')) / 1000.0);
                            }
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 13 followed by sixteen bytes; digits are bytes 5 to 10, and the value is
            // normalised only when the high digit of byte 1 is 2.
            if (this.comboBox9.Text.Trim() == "常州托利多IND560")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 13)
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            this.richTextBox1.AppendText(string.Format("{0:X2} ", frame) + "\n");
                            Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            char[] chars = hex.ToCharArray();
                            string weight = chars[11].ToString() + chars[13].ToString() + chars[15].ToString() + chars[17].ToString() + chars[19].ToString() + chars[21].ToString();
                            // Index 2 is the high digit of byte 1. When it is not 2, weight keeps
                            // its six raw characters, so in the "0" case label7 shows them with
                            // leading zeros, such as "001250". The scaled cases parse them anyway.
                            if (chars[2].ToString() == "2")
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            if (this.comboBox7.Text.Trim().Equals("0"))
                            {
                                this.label7.Text = weight.PadLeft(6, ' ');
                            }
                            else if (this.comboBox7.Text.Trim().Equals("1"))
                            {
                                this.label7.Text = string.Format("{0:f1}", double.Parse(weight.PadLeft(6, ' ')) / 10.0);
                            }
                            else if (this.comboBox7.Text.Trim().Equals("2"))
                            {
                                this.label7.Text = string.Format("{0:f2}", double.Parse(weight.PadLeft(6, ' ')) / 100.0);
                            }
                            else
                            {
                                this.label7.Text = string.Format("{0:f3}", double.Parse(weight.PadLeft(6, ' ')) / 1000.0);
                            }
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 72 followed by eight bytes; digits are bytes 0 to 5 in frame order, no
            // sign is read, and comboBox7 scales the value.
            if (this.comboBox9.Text.Trim() == "赛多利斯")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 72)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            this.richTextBox1.AppendText(string.Format("{0:X2} ", frame) + "\n");
                            Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            char[] chars = hex.ToCharArray();
                            string weight = chars[1].ToString() + chars[3].ToString() + chars[5].ToString() + chars[7].ToString() + chars[9].ToString() + chars[11].ToString();
                            weight = double.Parse(weight.Trim()).ToString();
                            if (this.comboBox7.Text.Trim().Equals("0"))
                            {
                                this.label7.Text = weight.PadLeft(6, ' ');
                            }
                            else if (this.comboBox7.Text.Trim().Equals("1"))
                            {
                                this.label7.Text = string.Format("{0:f1}", double.Parse(weight.PadLeft(6, ' ')) / 10.0);
                            }
                            else if (this.comboBox7.Text.Trim().Equals("2"))
                            {
                                this.label7.Text = string.Format("{0:f2}", double.Parse(weight.PadLeft(6, ' ')) / 100.0);
                            }
                            else
                            {
                                this.label7.Text = string.Format("{0:f3}", double.Parse(weight.PadLeft(6, ' ')) / 1000.0);
                            }
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 46 followed by seven bytes, with the digits in reverse order; the result
            // passes through the news field before reaching label7.
            if (this.comboBox9.Text.Trim() == "宁波柯力D2002系列" || this.comboBox9.Text.Trim() == "上海东南衡器XK3188-T3系列")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 46)
                        {
                            for (int i = 0; i < 7; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            this.richTextBox1.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送\n");
                            string hex = frame.Replace(" ", "").Trim();
                            // Keeps the first 13 of the 14 hex characters, which drops the low
                            // digit of byte 6; indexes up to 12 stay valid. Trim on the line above
                            // changes nothing, since no spaces are left.
                            string part = hex.Substring(0, 13);
                            char[] chars = part.ToCharArray();
                            // A low digit D in byte 5 makes byte 5 the sign, leaving bytes 4 down
                            // to 0 as digits, negated. Otherwise bytes 5 down to 0 are the six
                            // digits. Example: bytes 0 to 5 of 0x30 0x35 0x32 0x31 0x30 0x30 give
                            // "001250", which is 1250.
                            if (chars[11].ToString() == "D")
                            {
                                // news is a field, so the last decoded text stays in it after the
                                // loop ends and other code in the class can read it.
                                this.news = chars[9].ToString() + chars[7].ToString() + chars[5].ToString() + chars[3].ToString() + chars[1].ToString();
                                this.news = "-" + double.Parse(this.news.Trim()).ToString();
                            }
                            else
                            {
                                this.news = chars[11].ToString() + chars[9].ToString() + chars[7].ToString() + chars[5].ToString() + chars[3].ToString() + chars[1].ToString();
                                this.news = double.Parse(this.news.Trim()).ToString();
                            }
                            this.label7.Text = this.news.PadLeft(6, ' ');
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 10 followed by fifteen bytes; digits sit in bytes 8 to 13. A "2D" pair
            // anywhere shortens them to bytes 9 to 13 and negates, and a point byte sets comboBox7
            // to "2".
            if (this.comboBox9.Text.Trim() == "济南金钟3102系列")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 10)
                        {
                            for (int i = 0; i < 15; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            this.richTextBox1.AppendText(string.Format("{0:X2} ", frame) + "\n");
                            Thread.Sleep(10);
                            // The swap of "2E" to "3." keeps the length, so indexes are unchanged
                            // and a point byte shows up as '.' in the digit text.
                            string converted = frame.Replace(" ", "").Replace("2E", "3.");
                            string weight = "";
                            char[] chars = converted.ToCharArray();
                            if (converted.Contains("2D"))
                            {
                                weight = chars[19].ToString() + chars[21].ToString() + chars[23].ToString() + chars[25].ToString() + chars[27].ToString();
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = chars[17].ToString() + chars[19].ToString() + chars[21].ToString() + chars[23].ToString() + chars[25].ToString() + chars[27].ToString();
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            // Contains("3.") is true only when a "2E" pair was swapped, because
                            // plain hex text never holds a point. It only sets comboBox7; label7
                            // below still shows the parsed value unscaled.
                            if (converted.Contains("3."))
                            {
                                this.comboBox7.Text = "2";
                            }
                            this.label7.Text = weight.PadLeft(6, ' ');
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 2 followed by eight bytes; digits are bytes 2 to 7, and a low digit D in
            // byte 0 marks a negative value.
            if (this.comboBox9.Text.Trim() == "美国传力T1-1520系列" || this.comboBox9.Text.Trim() == "UMC555江苏赛摩系列")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 2)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            this.richTextBox1.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送\n");
                            Thread.Sleep(10);
                            // weight briefly holds the whole hex text so it can be split into
                            // chars, and is then overwritten with the six digit characters.
                            string weight = frame.Replace(" ", "");
                            char[] chars = weight.ToCharArray();
                            weight = chars[5].ToString() + chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString();
                            if (chars[1] == 'D')
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            this.label7.Text = weight.PadLeft(6, ' ');
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 2 followed by nine bytes; digits are bytes 3 to 8, and a "2D" pair
            // anywhere makes the value negative.
            if (this.comboBox9.Text.Trim() == "杭州衡天HT9800特殊方式")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 2)
                        {
                            for (int i = 0; i < 9; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            this.richTextBox1.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送\n");
                            Thread.Sleep(10);
                            // The "2E" swap runs before the spaces are removed. Since each byte is
                            // followed by a space, it only matches the two digits of a single
                            // byte.
                            string converted = frame.Replace("2E", "3.").Replace(" ", "");
                            char[] chars = converted.ToCharArray();
                            string weight = chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString() + chars[17].ToString();
                            if (converted.Contains("2D"))
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            this.label7.Text = weight.PadLeft(6, ' ');
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 2 followed by eight bytes, decoded like the other head-2 eight-byte
            // layouts that set comboBox7 from byte 7, except that the minus is added only to a
            // value above zero.
            if (this.comboBox9.Text.Trim() == "沈阳鲁尔XK3106系列")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 2)
                        {
                            for (int i = 0; i < 8; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            string converted = hex.Replace("2E", "3.");
                            char[] chars = converted.ToCharArray();
                            string weight = chars[3].ToString() + chars[5].ToString() + chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString();
                            // Without a B in byte 0, the value is negated only when it is greater
                            // than zero, so a zero reading never shows as "-0". Example: "000000"
                            // with byte 0 ending in D gives "0", while "001250" gives "-1250".
                            if (chars[1] == 'B')
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            else if (double.Parse(weight.Trim()) > 0.0)
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            if (chars[15].ToString() == "0")
                            {
                                this.comboBox7.Text = "0";
                                this.label7.Text = weight.PadLeft(6, ' ');
                                this.richTextBox1.AppendText("正常输出数据 可以点右上角的 [保存]!\n");
                            }
                            else if (chars[15].ToString() == "2")
                            {
                                this.comboBox7.Text = "2";
                                this.label7.Text = string.Format("{0:f2}", double.Parse(weight.PadLeft(6, ' ')) / 100.0);
                                this.richTextBox1.AppendText("正常输出数据 可以点右上角的 [保存] 默认设置为吨!\n");
                            }
                            else if (chars[15].ToString() == "1")
                            {
                                this.comboBox7.Text = "1";
                                this.label7.Text = string.Format("{0:f1}", double.Parse(weight.PadLeft(6, ' ')) / 10.0);
                                this.richTextBox1.AppendText("正常输出数据 可以点右上角的 [保存] 默认设置为吨!\n");
                            }
                            else if (chars[15].ToString() == "3")
                            {
                                this.comboBox7.Text = "3";
                                this.label7.Text = string.Format("{0:f3}", double.Parse(weight.PadLeft(6, ' ')) / 1000.0);
                                this.richTextBox1.AppendText("正常输出数据 可以点右上角的 [保存] 默认设置为吨!\n");
                            }
                            else
                            {
                                this.label7.Text = weight.PadLeft(6, ' ');
                                this.richTextBox1.AppendText("正常输出数据 可以点右上角的 [保存]\n");
                                this.comboBox7.Text = "0";
                            }
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    this.richTextBox1.AppendText("没有接收到数据! 可能情况如下 请依次检查！\n");
                    this.richTextBox1.AppendText("1：波特率 设置是否正确 1200 2400  4800 9600 都要测试一遍\n");
                    this.richTextBox1.AppendText("2：数据线是否 焊接正确\n");
                    this.richTextBox1.AppendText("3：是否设置仪表数据发送方式为：连续发送\n");
                    this.richTextBox1.AppendText("4：是否存在该COM口 是否安装了 COM扩展卡 是否选择了正确的COM口 \n");
                    this.richTextBox1.AppendText("5： 如以上情况都查了 仍不通讯 及时来电话 联系我们！\n");
                    try
                    {
                        this.bRunning = false;
                        if (this.sPort.IsOpen)
                        {
                            this.sPort.DiscardInBuffer();
                            this.sPort.Close();
                        }
                        return;
                    }
                    catch
                    {
                        return;
                    }
                }
            }
            // Head byte 2 followed by nine bytes; digits are bytes 3 to 8, a low digit 2 in byte 1
            // marks a negative value, and the result is shown unscaled.
            if (this.comboBox9.Text.Trim() == "杭州科利系列XK3110" || this.comboBox9.Text.Trim() == "常州托利多XK3124 ind245 ind880" || this.comboBox9.Text.Trim() == "常州托利多XK3124 ind245")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 2)
                        {
                            for (int i = 0; i < 9; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            this.richTextBox1.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送\n");
                            Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            char[] chars = hex.ToCharArray();
                            // Example: byte 1 of 0x32 and bytes 3 to 8 of 0x30 0x30 0x31 0x32 0x35
                            // 0x30 give "001250" with the flag set, shown as " -1250".
                            string weight = chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString() + chars[17].ToString();
                            if (chars[3].ToString() == "2")
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            this.label7.Text = weight.PadLeft(6, ' ');
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Decoded exactly like the branch above: head byte 2, nine bytes, digits in bytes 3 to
            // 8 and a low digit 2 in byte 1 for a minus.
            if (this.comboBox9.Text.Trim() == "宁波博达-北京瑞迪宇衡XK3180系列")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        int head = this.sPort.ReadByte();
                        if (head == 2)
                        {
                            for (int i = 0; i < 9; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            this.richTextBox1.AppendText("正常输出数据 如仅此一行，可能发送方式为：指令发送 请根据说明书设置仪表数据发送方式为：连续发送\n");
                            Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            char[] chars = hex.ToCharArray();
                            string weight = chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString() + chars[17].ToString();
                            if (chars[3].ToString() == "2")
                            {
                                weight = "-" + double.Parse(weight.Trim()).ToString();
                            }
                            else
                            {
                                weight = double.Parse(weight.Trim()).ToString();
                            }
                            this.label7.Text = weight.PadLeft(6, ' ');
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                    return;
                }
                catch
                {
                    return;
                }
            }
            // Head byte 130 followed by sixteen bytes; digits are bytes 3 to 8, a low digit 2 in
            // byte 1 marks a negative value, and the value is shown unscaled.
            if (this.comboBox9.Text.Trim() == "正鼎联邦DK3230系列")
            {
                try
                {
                    while (this.bRunning)
                    {
                        string frame = "";
                        // Any failure stops the test. While the test is still running, the catch
                        // prints the hint list and closes the port.
                        if (string.Format("{0:X2}", this.sPort.ReadByte()) == "82")
                        {
                            for (int i = 0; i < 16; i++)
                            {
                                frame = frame + string.Format("{0:X2}", this.sPort.ReadByte()) + " ";
                            }
                            this.richTextBox1.AppendText(string.Format("{0:X2} ", frame) + "\n");
                            Thread.Sleep(10);
                            string hex = frame.Replace(" ", "");
                            char[] chars = hex.ToCharArray();
                            string weight = chars[7].ToString() + chars[9].ToString() + chars[11].ToString() + chars[13].ToString() + chars[15].ToString() + chars[17].ToString();
                            // Parsed before the sign is added, so "001250" with the flag becomes
                            // "-1250".
                            weight = double.Parse(weight.Trim()).ToString();
                            if (chars[3].ToString() == "2")
                            {
                                weight = "-" + weight;
                            }
                            this.label7.Text = weight.PadLeft(6, ' ');
                            if (this.rom.Next(1, 30) == 5)
                            {
                                this.richTextBox1.Clear();
                            }
                        }
                    }
                }
                catch
                {
                    meiyoushujutishi();
                }
            }
        }

        /// <summary>
        /// While the test is still running: prints the troubleshooting list and stops the test,
        /// closing the port, as the other models' catch blocks do.
        /// </summary>
        private void meiyoushujutishi()
        {
            // If the exception arrives after bRunning has already been set false, nothing is
            // printed and the port is left as it is.
            if (this.bRunning)
            {
                this.richTextBox1.AppendText("没有接收到数据! 可能情况如下 请依次检查！\n");
                this.richTextBox1.AppendText("1：波特率 设置是否正确 1200 2400  4800 9600 都要测试一遍\n");
                this.richTextBox1.AppendText("2：数据线是否 焊接正确\n");
                this.richTextBox1.AppendText("3：是否设置仪表数据发送方式为：连续发送\n");
                this.richTextBox1.AppendText("4：是否存在该COM口 是否安装了 COM扩展卡 是否选择了正确的COM口 \n");
                this.richTextBox1.AppendText("5： 如以上情况都查了 仍不通讯 及时来电话 联系我们！\n");
                try
                {
                    // Cleared before closing, so the reading loop stays stopped even if
                    // DiscardInBuffer or Close throws; such an exception is swallowed below.
                    this.bRunning = false;
                    if (this.sPort.IsOpen)
                    {
                        // Pending input is discarded before Close, and both run only when IsOpen
                        // reports the port open.
                        this.sPort.DiscardInBuffer();
                        this.sPort.Close();
                    }
                }
                catch
                {
                }
            }
        }
    }
}
