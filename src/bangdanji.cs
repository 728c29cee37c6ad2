/*
 * Builds ticket reports for the scale printouts, one small class per paper size. The bangdanji
 * base fixes the page size and orientation in its constructor and prints through bangdaninit. Four
 * families (small ticket, dispatch slip, batch slip, main ticket) lay out their lines and name the
 * printer setting they use. A leaf class only chooses a width, a height and, where the family
 * allows, landscape.
 */
using System.Drawing.Printing;
using DataDynamics.ActiveReports;

namespace JALBELIO
{
    /// <summary>
    /// What the built-in ticket layouts share: a paper size and bangdaninit(), which prints the run
    /// report on the family's printer ("默认打印机" or empty: the system default) at that size.
    /// </summary>
    public abstract class bangdanji : ActiveReport3
    {
        /// <summary>
        /// Sizes are in inches; the base constructor runs before the family constructor adds its
        /// lines, so every layout is built on a page already sized.
        /// </summary>
        protected bangdanji(float kuan, float gao, bool heng)
        {
            PageSettings.PaperWidth = kuan;
            PageSettings.PaperHeight = gao;
            PageSettings.Landscape = heng;
        }

        /// <summary>
        /// A getter, not a stored value, so each print reads the current printer setting from
        /// Form1denglu.main, even if it changed after the report was built.
        /// </summary>
        protected abstract string dayinji { get; }

        public void bangdaninit()
        {
            // A null or empty name, or "默认打印机", leaves PrinterName untouched, so the printer's own
            // default stays in use.
            if (dayinji != null && dayinji.Length > 0 && dayinji != "默认打印机")
            {
                Document.Printer.PrinterName = dayinji;
            }
            // PaperSize takes hundredths of an inch, hence the factor 100 and the cast that drops
            // any fraction: 8.27 in wide becomes 827. Landscape is carried as a separate flag, not
            // by swapping width and height.
            Document.Printer.DefaultPageSettings.PaperSize = new PaperSize("bangdan", (int)(PageSettings.PaperWidth * 100), (int)(PageSettings.PaperHeight * 100));
            Document.Printer.DefaultPageSettings.Landscape = PageSettings.Landscape;
            // Sends the Document the report has built, so the report must be run before
            // bangdaninit is called.
            Document.Print(false, false, false);
        }
    }

    /// <summary>小票 (small ticket) of the emp row: the base of xp01..xp16.</summary>
    public class xiaopiaoji : bangdanji
    {
        public xiaopiaoji(float kuan, float gao) : base(kuan, gao, false)
        {
            // Each record of the data starts a new page, so one ticket prints per weighing.
            NewPagePerRecord = true;
            FontSize = 9f;
            // The ticket's lines, top to bottom; each {…} names a value of the row or a label set
            // in the program.
            Detail.AddRange(new[]
            {
                "{gongsiname}",
                "{noduan}{liushuihao}{nochang}",
                "{chehaoname}: {chehao}",
                "{pinmingname}: {pinming}",
                "{danweiname}: {danwei}",
                "{maozhongname}: {maozhong} {kgdun}",
                "{pizhongname}: {pizhong} {kgdun}",
                "{jingzhongname}: {jingzhong} {kgdun}",
                "{maozhongsibangname}: {maozhongsibang}",
                "{riqi}",
                "{dibuwenzi}",
            });
        }

        /// <summary>
        /// Small tickets have their own printer setting, apart from the other families.
        /// </summary>
        protected override string dayinji { get { return Form1denglu.main.xpdayinji; } }
    }

    /// <summary>
    /// xp01 to xp08 are 3.15 in wide with heights of 4 to 8 in; small tickets are always portrait,
    /// as the constructor passes false.
    /// </summary>
    public class xp01 : xiaopiaoji { public xp01() : base(3.15f, 4f) { } }
    public class xp02 : xiaopiaoji { public xp02() : base(3.15f, 4.5f) { } }
    public class xp03 : xiaopiaoji { public xp03() : base(3.15f, 5f) { } }
    public class xp04 : xiaopiaoji { public xp04() : base(3.15f, 5.5f) { } }
    public class xp05 : xiaopiaoji { public xp05() : base(3.15f, 6f) { } }
    public class xp06 : xiaopiaoji { public xp06() : base(3.15f, 6.5f) { } }
    public class xp07 : xiaopiaoji { public xp07() : base(3.15f, 7f) { } }
    public class xp08 : xiaopiaoji { public xp08() : base(3.15f, 8f) { } }
    /// <summary>
    /// xp09 to xp16 repeat the same eight heights at 2.28 in wide.
    /// </summary>
    public class xp09 : xiaopiaoji { public xp09() : base(2.28f, 4f) { } }
    public class xp10 : xiaopiaoji { public xp10() : base(2.28f, 4.5f) { } }
    public class xp11 : xiaopiaoji { public xp11() : base(2.28f, 5f) { } }
    public class xp12 : xiaopiaoji { public xp12() : base(2.28f, 5.5f) { } }
    public class xp13 : xiaopiaoji { public xp13() : base(2.28f, 6f) { } }
    public class xp14 : xiaopiaoji { public xp14() : base(2.28f, 6.5f) { } }
    public class xp15 : xiaopiaoji { public xp15() : base(2.28f, 7f) { } }
    public class xp16 : xiaopiaoji { public xp16() : base(2.28f, 8f) { } }

    /// <summary>排车单 (dispatch slip) of the emp row: the base of paiche1..paiche24.</summary>
    public class paicheji : bangdanji
    {
        /// <summary>
        /// Unlike small tickets, dispatch slips let the leaf class choose landscape.
        /// </summary>
        public paicheji(float kuan, float gao, bool heng) : base(kuan, gao, heng)
        {
            NewPagePerRecord = true;
            // Tabs put two values side by side on one line of the slip.
            Detail.AddRange(new[]
            {
                "{paichetaitou}",
                "{gongsiname}\t{noduan}{liushuihao}{nochang}",
                "{chehaoname}: {chehao}\t{pinmingname}: {pinming}",
                "{danweiname}: {danwei}\t{guigename}: {guige}",
                "{maozhongname}: {maozhong} {kgdun}\t{pizhongname}: {pizhong} {kgdun}",
                "{jingzhongname}: {jingzhong} {kgdun}\t{bei1name}: {bei1}",
                "{riqi}",
            });
        }

        /// <summary>
        /// Dispatch slips use their own printer setting, paichedayinji.
        /// </summary>
        protected override string dayinji { get { return Form1denglu.main.paichedayinji; } }
    }

    /// <summary>
    /// paiche6, paiche13 to paiche16 and paiche18 to paiche24 print landscape; all the others print
    /// portrait.
    /// </summary>
    public class paiche1 : paicheji { public paiche1() : base(9.67f, 3.67f, false) { } }
    public class paiche2 : paicheji { public paiche2() : base(9.67f, 5.5f, false) { } }
    public class paiche3 : paicheji { public paiche3() : base(9.67f, 2.76f, false) { } }
    public class paiche4 : paicheji { public paiche4() : base(8.27f, 11.69f, false) { } }
    public class paiche5 : paicheji { public paiche5() : base(8.27f, 5.83f, false) { } }
    public class paiche6 : paicheji { public paiche6() : base(5.83f, 8.27f, true) { } }
    public class paiche7 : paicheji { public paiche7() : base(7.17f, 10.12f, false) { } }
    public class paiche8 : paicheji { public paiche8() : base(7.17f, 5.06f, false) { } }
    public class paiche9 : paicheji { public paiche9() : base(8.5f, 11f, false) { } }
    public class paiche10 : paicheji { public paiche10() : base(8.5f, 5.5f, false) { } }
    public class paiche11 : paicheji { public paiche11() : base(9.5f, 4.5f, false) { } }
    public class paiche12 : paicheji { public paiche12() : base(9f, 5.5f, false) { } }
    public class paiche13 : paicheji { public paiche13() : base(3.67f, 9.67f, true) { } }
    public class paiche14 : paicheji { public paiche14() : base(5.5f, 9.67f, true) { } }
    public class paiche15 : paicheji { public paiche15() : base(2.76f, 9.67f, true) { } }
    public class paiche16 : paicheji { public paiche16() : base(8.27f, 11.69f, true) { } }
    public class paiche17 : paicheji { public paiche17() : base(5.83f, 8.27f, false) { } }
    public class paiche18 : paicheji { public paiche18() : base(8.27f, 5.83f, true) { } }
    public class paiche19 : paicheji { public paiche19() : base(7.17f, 10.12f, true) { } }
    public class paiche20 : paicheji { public paiche20() : base(5.06f, 7.17f, true) { } }
    public class paiche21 : paicheji { public paiche21() : base(8.5f, 11f, true) { } }
    public class paiche22 : paicheji { public paiche22() : base(5.5f, 8.5f, true) { } }
    public class paiche23 : paicheji { public paiche23() : base(4.5f, 9.5f, true) { } }
    public class paiche24 : paicheji { public paiche24() : base(5.5f, 9f, true) { } }

    /// <summary>批次单 (batch slip): one line per weighing of the batch under a header, totals at the
    /// end. The base of Piciheng1..6 (landscape), Picier1..6 (half sheet) and Piciqi1..6 (other sizes).</summary>
    public class piciji : bangdanji
    {
        /// <summary>
        /// Unlike the other families, NewPagePerRecord is not set, so the rows of a batch follow
        /// one another on the same page.
        /// </summary>
        public piciji(float kuan, float gao, bool heng) : base(kuan, gao, heng)
        {
            FontSize = 9f;
            // The column titles are read from Form1denglu.main once, when the report is built, so
            // a later change to those names shows only on a report built afterwards.
            Header.AddRange(new[]
            {
                "{danwei}\t{pinming}\t{guige}\t第{page}页",
                "流水号\t" + Form1denglu.main.chehaoname + "\t" + Form1denglu.main.maozhongname + "\t" + Form1denglu.main.pizhongname
                    + "\t" + Form1denglu.main.jingzhongname + "(" + Form1denglu.main.kgdun + ")\t日期",
            });
            // One line per weighing, its columns in the same order as the second header line.
            Detail.Add("{liushuihao}\t{chehao}\t{maozhong}\t{pizhong}\t{jingzhong}\t{riqi}");
            // The footer's columns line up under the header: a count under the serial number, then
            // sums of gross, tare and net weight.
            Footer.Add("合计 {count}\t\t{sum:maozhong}\t{sum:pizhong}\t{sum:jingzhong}\t");
        }

        /// <summary>
        /// Batch slips share dayinji1 with zhubangdan, so both go to the same printer.
        /// </summary>
        protected override string dayinji { get { return Form1denglu.main.dayinji1; } }
    }

    /// <summary>
    /// Piciheng5 and Piciqi6 share the 9.67 by 11 in size and differ only in orientation.
    /// </summary>
    public class Piciheng1 : piciji { public Piciheng1() : base(8.27f, 11.69f, true) { } }
    public class Piciheng2 : piciji { public Piciheng2() : base(8.27f, 5.83f, true) { } }
    public class Piciheng3 : piciji { public Piciheng3() : base(7.17f, 10.12f, true) { } }
    public class Piciheng4 : piciji { public Piciheng4() : base(8.5f, 11f, true) { } }
    public class Piciheng5 : piciji { public Piciheng5() : base(9.67f, 11f, true) { } }
    public class Piciheng6 : piciji { public Piciheng6() : base(5.83f, 8.27f, true) { } }
    public class Picier1 : piciji { public Picier1() : base(9.67f, 5.5f, false) { } }
    public class Picier2 : piciji { public Picier2() : base(8.27f, 5.83f, false) { } }
    public class Picier3 : piciji { public Picier3() : base(8.5f, 5.5f, false) { } }
    public class Picier4 : piciji { public Picier4() : base(7.17f, 5.06f, false) { } }
    public class Picier5 : piciji { public Picier5() : base(9f, 5.5f, false) { } }
    public class Picier6 : piciji { public Picier6() : base(9.5f, 5.5f, false) { } }
    public class Piciqi1 : piciji { public Piciqi1() : base(8.27f, 11.69f, false) { } }
    public class Piciqi2 : piciji { public Piciqi2() : base(7.17f, 10.12f, false) { } }
    public class Piciqi3 : piciji { public Piciqi3() : base(8.5f, 11f, false) { } }
    public class Piciqi4 : piciji { public Piciqi4() : base(9.67f, 3.67f, false) { } }
    public class Piciqi5 : piciji { public Piciqi5() : base(9.67f, 2.76f, false) { } }
    public class Piciqi6 : piciji { public Piciqi6() : base(9.67f, 11f, false) { } }
}

namespace JALBELIO
{
    /// <summary>主磅单 (main ticket) of the emp row, three to a page: the built-in layouts that
    /// morenbangdan names are not in the code, so this one stands for them (MaopiView, yulan.dayin).</summary>
    public class zhubangdan : bangdanji
    {
        /// <summary>
        /// Same 9.67 by 3.67 in portrait size as paiche1 and Piciqi4.
        /// </summary>
        public zhubangdan() : base(9.67f, 3.67f, false)
        {
            NewPagePerRecord = true;
            Detail.AddRange(new[]
            {
                "{gongsiname}\t{taitou}",
                "{noduan}{liushuihao}{nochang}\t{riqi}",
                "{chehaoname}: {chehao}\t{pinmingname}: {pinming}\t{danweiname}: {danwei}",
                "{maozhongname}: {maozhong} {kgdun}\t{pizhongname}: {pizhong} {kgdun}\t{jingzhongname}: {jingzhong} {kgdun}",
                "{maozhongsibangname}: {maozhongsibang}\t{pizhongsibangname}: {pizhongsibang}\t{daxie}",
                "{dibuwenzi}",
            });
        }

        /// <summary>
        /// Shares dayinji1 with the batch slips.
        /// </summary>
        protected override string dayinji { get { return Form1denglu.main.dayinji1; } }
    }
}
