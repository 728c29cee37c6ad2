/*
 * Reads every row of the emp table from the local database and then takes one of two paths, chosen
 * by flags on the global Form1denglu.main settings object. In the layout path, dayin works out a
 * custom paper size from the chosen size type, loads a layout file into the static rpt report,
 * binds the table, generates pages and prints them. In the built-in path, the paicheyangshi style
 * name selects one of twenty-four report classes, which is bound, run and then given its
 * bangdaninit call. kongge is a separate string helper that shares no state with dayin.
 */
using System;
using System.Data;
using DataDynamics.ActiveReports;
using System.Drawing.Printing;

namespace JALBELIO
{
    /// <summary>
    /// All members are static, so the class holds no per-instance state; rpt is the only field and
    /// is shared by every caller.
    /// </summary>
    class yulan3
    {
        /// <summary>
        /// Holds the layout-based report built by the most recent call to dayin that took the
        /// layout path. Each such call replaces it with a new instance, and the built-in path never
        /// touches it.
        /// </summary>
        static DataDynamics.ActiveReports.ActiveReport3 rpt;

        /// <summary>
        /// Returns the zero-based index of the first space in sss, or -1 when there is none, so an
        /// empty string gives -1. For example, "ab cd" gives 2. A null argument throws
        /// NullReferenceException.
        /// </summary>
        public static int kongge(string sss)
        {
            return sss.IndexOf(" ");
        }

        /// <summary>
        /// Prints or shows one dispatch slip using the current settings on Form1denglu.main. A
        /// failure is shown to the user in a message box, except a failed printer choice, which is
        /// ignored.
        /// </summary>
        public static void dayin(string liushuihao)
        {
            // This outer try catches failures that the inner try does not cover: the database
            // query, a null style name, and any error raised by the built-in report classes.
            try
            {
                // The query runs before either path is chosen, so both paths bind the same whole
                // table. The cast succeeds only when ExecuteDataTable returns a DataTable or null.
                DataTable dr = (DataTable)AccessHelper.ExecuteDataTable
                        (Form1denglu.main.strDSNbendi, "select * from emp");
                // The layout path is taken when either flag is exactly "1". When linshiyulanpaiche
                // is "1", it decides both the paper settings and the layout file, whatever
                // qiyongpaichezidingyi holds.
                if ((Form1denglu.main.qiyongpaichezidingyi == "1") || (Form1denglu.main.linshiyulanpaiche == "1"))
                {
                    try
                    {

                        // PaperSize measures Width and Height in hundredths of an inch, so a width
                        // of 967 is 9.67 inches. Every branch below sets both values before they
                        // are used.
                        PaperSize psize = new PaperSize();
                        psize.RawKind = 0;//默认自定义
                        if (Form1denglu.main.linshiyulanpaiche == "1")
                        {
                            // The size-type names are matched exactly. The three named types share
                            // a width of 967 and differ only in height: 367, 550 and 276.
                            if (Form1denglu.main.linshileixing == "三等分")
                            {
                                psize.Width = 967;
                                psize.Height = 367;
                            }
                            else if (Form1denglu.main.linshileixing == "二等分")
                            {
                                psize.Width = 967;
                                psize.Height = 550;
                            }
                            else if (Form1denglu.main.linshileixing == "四等分")
                            {
                                psize.Width = 967;
                                psize.Height = 276;
                            }
                            else if (Form1denglu.main.linshileixing == "其它尺寸")
                            {
                                // A free size multiplies each setting by 0.3937, rounds to two
                                // decimals through a string, scales by 100 and rounds to an
                                // integer. For example, a width of "24.1" gives 9.48817, then
                                // "9.49", then 949, so Width is 949. Text that is not a number
                                // throws FormatException, which is shown by the inner catch, and
                                // nothing is printed.
                                double cccc = double.Parse(Form1denglu.main.linshipaichekuan) * 0.3937;
                                double cccb = double.Parse(Form1denglu.main.linshipaichegao) * 0.3937;
                                // Formatting with "f2" and parsing back both use the current
                                // culture, so the rounding round-trip stays consistent for that
                                // culture.
                                double cccc1 = double.Parse(cccc.ToString("f2")) * 100;
                                double cccb2 = double.Parse(cccb.ToString("f2")) * 100;

                                psize.Width = int.Parse(cccc1.ToString("f0"));
                                psize.Height = int.Parse(cccb2.ToString("f0"));
                            }
                            else
                            {
                                // Any unrecognised size type, including an empty one, falls back
                                // to the same 967 by 367 size as the first case.
                                psize.Width = 967;
                                psize.Height = 367;
                            }
                        }
                        else
                        {
                            // The saved settings mirror the temporary ones above, using
                            // paicheleixing, paichekuan and paichegao in place of the linshi
                            // values.
                            if (Form1denglu.main.paicheleixing == "三等分")
                            {
                                psize.Width = 967;
                                psize.Height = 367;
                            }
                            else if (Form1denglu.main.paicheleixing == "二等分")
                            {
                                psize.Width = 967;
                                psize.Height = 550;
                            }
                            else if (Form1denglu.main.paicheleixing == "四等分")
                            {
                                psize.Width = 967;
                                psize.Height = 276;
                            }
                            else if (Form1denglu.main.paicheleixing == "其它尺寸")
                            {
                                double cccc = double.Parse(Form1denglu.main.paichekuan) * 0.3937;
                                double cccb = double.Parse(Form1denglu.main.paichegao) * 0.3937;
                                double cccc1 = double.Parse(cccc.ToString("f2")) * 100;
                                double cccb2 = double.Parse(cccb.ToString("f2")) * 100;

                                psize.Width = int.Parse(cccc1.ToString("f0"));
                                psize.Height = int.Parse(cccb2.ToString("f0"));
                            }
                            else
                            {
                                psize.Width = 967;
                                psize.Height = 367;
                            }
                        }
                        // A new report is created on every call. This means a layout or data
                        // source from an earlier call never carries over into this one.
                        rpt = new DataDynamics.ActiveReports.ActiveReport3();
                        if (Form1denglu.main.linshiyulanpaiche == "1")
                        {

                            // The layout comes from the same flag that chose the paper. Loading
                            // must happen before the data source is bound and the report is run.
                            rpt.LoadLayout(Form1denglu.main.linshipaichebangdanfile);
                        }
                        else
                        {
                            rpt.LoadLayout(Form1denglu.main.paichebangdanfile);
                        }
                        // In this branch the staff table is bound without a null check. A null
                        // table reaches the report as is, and any exception is reported by the
                        // catch around the block.
                        rpt.DataSource = dr;
                        // Run generates the pages. It has to finish before Document.Print, which
                        // prints the document that Run produced.
                        rpt.Run(false);
                        // The PrintDocument is created only to supply its default PrinterSettings
                        // for the default-printer case.
                        PrintDocument prd = new PrintDocument();
                        try
                        {
                            // The exact text "默认打印机" selects the system default settings. Any
                            // other value is used as a printer name as it stands. An exception in
                            // either branch is discarded, so printing still goes ahead.
                            if (Form1denglu.main.paichedayinji != "默认打印机")
                            {
                                rpt.Document.Printer.PrinterName = Form1denglu.main.paichedayinji;
                            }
                            else
                            {

                                rpt.Document.Printer.PrinterSettings = prd.PrinterSettings;
                            }
                        }
                        catch
                        {
                        }
                        // The paper size is applied after the printer block. As a result, it is
                        // set on both printer paths and also when choosing the printer failed.
                        rpt.Document.Printer.DefaultPageSettings.PaperSize = psize;
                        // Printing happens inside this call. Any exception from it, or from
                        // earlier in this block, goes to the inner catch, and dayin then returns
                        // normally.
                        rpt.Document.Print(false, false, false);
                    }
                    catch (Exception ex)
                    {
                        // Errors caught here are shown in a message box and are not rethrown, so
                        // the outer catch never sees them.
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }
                }
                else
                {
                    // The style name must match "yangshi1" to "yangshi24" exactly, because Equals
                    // is case-sensitive. Any other value falls through every branch, and nothing
                    // is shown or printed. A null style throws and is reported by the outer
                    // catch.
                    if (Form1denglu.main.paicheyangshi.Equals("yangshi1"))//标准模板1
                    {
                        // Every built-in branch follows the same four steps: create the report
                        // class, bind the table only when it is not null, Run, then call
                        // bangdaninit. A new template added here should keep that order.
                        JALBELIO.paiche1 paiche1_rpt = new paiche1();
                        // Unlike the layout path, this path skips binding when the query returned
                        // null, so the report runs with whatever data source it already has.
                        if (dr != null)
                        {
                            paiche1_rpt.DataSource = dr;
                        }
                        // bangdaninit is called only after Run returns. Any exception from either
                        // call is shown by the outer catch.
                        paiche1_rpt.Run(true);
                        paiche1_rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi2"))//标准模板2
                    {
                        JALBELIO.paiche2 paiche2_rpt = new paiche2();
                        if (dr != null)
                        {
                            paiche2_rpt.DataSource = dr;
                        }
                        paiche2_rpt.Run(true);
                        paiche2_rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi3"))//标准模板3
                    {
                        JALBELIO.paiche3 paiche3_rpt = new paiche3();
                        if (dr != null)
                        {
                            paiche3_rpt.DataSource = dr;
                        }
                        paiche3_rpt.Run(true);
                        paiche3_rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi4"))//标准模板4
                    {
                        JALBELIO.paiche4 paiche4_rpt = new paiche4();
                        if (dr != null)
                        {
                            paiche4_rpt.DataSource = dr;
                        }
                        paiche4_rpt.Run(true);
                        paiche4_rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi5"))//标准模板5
                    {
                        JALBELIO.paiche5 paiche5_rpt = new paiche5();
                        if (dr != null)
                        {
                            paiche5_rpt.DataSource = dr;
                        }
                        paiche5_rpt.Run(true);
                        paiche5_rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi6"))//标准模板6
                    {
                        // Branches are tested in order with exact string matches, so only the
                        // first matching style ever runs. Because no two style names are equal, at
                        // most one report is produced per call.
                        JALBELIO.paiche6 paiche6_rpt = new paiche6();
                        if (dr != null)
                        {
                            paiche6_rpt.DataSource = dr;
                        }
                        paiche6_rpt.Run(true);
                        paiche6_rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi7"))//标准模板7
                    {
                        JALBELIO.paiche7 paiche7_rpt = new paiche7();
                        if (dr != null)
                        {
                            paiche7_rpt.DataSource = dr;
                        }
                        paiche7_rpt.Run(true);
                        paiche7_rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi8"))//标准模板8
                    {
                        JALBELIO.paiche8 paiche8_rpt = new paiche8();
                        if (dr != null)
                        {
                            paiche8_rpt.DataSource = dr;
                        }
                        paiche8_rpt.Run(true);
                        paiche8_rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi9"))//标准模板9
                    {
                        JALBELIO.paiche9 paiche9_rpt = new paiche9();
                        if (dr != null)
                        {
                            paiche9_rpt.DataSource = dr;
                        }
                        paiche9_rpt.Run(true);
                        paiche9_rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi10"))//标准模板10
                    {
                        JALBELIO.paiche10 paiche10_rpt = new paiche10();
                        if (dr != null)
                        {
                            paiche10_rpt.DataSource = dr;
                        }
                        paiche10_rpt.Run(true);
                        paiche10_rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi11"))//标准模板11
                    {
                        JALBELIO.paiche11 paiche11_rpt = new paiche11();
                        if (dr != null)
                        {
                            paiche11_rpt.DataSource = dr;
                        }
                        paiche11_rpt.Run(true);
                        paiche11_rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi12"))//标准模板12
                    {
                        JALBELIO.paiche12 paiche12_rpt = new paiche12();
                        if (dr != null)
                        {
                            paiche12_rpt.DataSource = dr;
                        }
                        // Each branch declares its own local report variable. Nothing from this
                        // path is stored in rpt or kept after dayin returns.
                        paiche12_rpt.Run(true);
                        paiche12_rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi13"))//标准模板13
                    {
                        JALBELIO.paiche13 paiche13_rpt = new paiche13();
                        if (dr != null)
                        {
                            paiche13_rpt.DataSource = dr;
                        }
                        paiche13_rpt.Run(true);
                        paiche13_rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi14"))//标准模板14
                    {
                        JALBELIO.paiche14 paiche14_rpt = new paiche14();
                        if (dr != null)
                        {
                            paiche14_rpt.DataSource = dr;
                        }
                        paiche14_rpt.Run(true);
                        paiche14_rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi15"))//标准模板15
                    {
                        JALBELIO.paiche15 paiche15_rpt = new paiche15();
                        if (dr != null)
                        {
                            paiche15_rpt.DataSource = dr;
                        }
                        paiche15_rpt.Run(true);
                        paiche15_rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi16"))//标准模板16
                    {
                        JALBELIO.paiche16 paiche16_rpt = new paiche16();
                        if (dr != null)
                        {
                            paiche16_rpt.DataSource = dr;
                        }
                        paiche16_rpt.Run(true);
                        paiche16_rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi17"))//标准模板17
                    {
                        JALBELIO.paiche17 paiche17_rpt = new paiche17();
                        if (dr != null)
                        {
                            paiche17_rpt.DataSource = dr;
                        }
                        paiche17_rpt.Run(true);
                        paiche17_rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi18"))//标准模板18
                    {
                        JALBELIO.paiche18 paiche18_rpt = new paiche18();
                        if (dr != null)
                        {
                            paiche18_rpt.DataSource = dr;
                        }
                        paiche18_rpt.Run(true);
                        paiche18_rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi19"))//标准模板19
                    {
                        JALBELIO.paiche19 paiche19_rpt = new paiche19();
                        if (dr != null)
                        {
                            paiche19_rpt.DataSource = dr;
                        }
                        paiche19_rpt.Run(true);
                        paiche19_rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi20"))//标准模板20
                    {
                        // The built-in path never reads the paper or printer settings used by the
                        // layout path. Any page setup here comes from the report class itself.
                        JALBELIO.paiche20 paiche20_rpt = new paiche20();
                        if (dr != null)
                        {
                            paiche20_rpt.DataSource = dr;
                        }
                        paiche20_rpt.Run(true);
                        paiche20_rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi21"))//标准模板21
                    {
                        JALBELIO.paiche21 paiche21_rpt = new paiche21();
                        if (dr != null)
                        {
                            paiche21_rpt.DataSource = dr;
                        }
                        paiche21_rpt.Run(true);
                        paiche21_rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi22"))//标准模板22
                    {
                        JALBELIO.paiche22 paiche22_rpt = new paiche22();
                        if (dr != null)
                        {
                            paiche22_rpt.DataSource = dr;
                        }
                        paiche22_rpt.Run(true);
                        paiche22_rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi23"))//标准模板23
                    {
                        JALBELIO.paiche23 paiche23_rpt = new paiche23();
                        if (dr != null)
                        {
                            paiche23_rpt.DataSource = dr;
                        }
                        paiche23_rpt.Run(true);
                        paiche23_rpt.bangdaninit();
                    }
                    else if (Form1denglu.main.paicheyangshi.Equals("yangshi24"))//标准模板24
                    {
                        JALBELIO.paiche24 paiche24_rpt = new paiche24();
                        if (dr != null)
                        {
                            paiche24_rpt.DataSource = dr;
                        }
                        // yangshi24 is the last style recognised. A new style needs its own branch
                        // here, or it will fall through silently.
                        paiche24_rpt.Run(true);
                        paiche24_rpt.bangdaninit();
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown. After the message box closes, dayin returns
                // normally, so callers cannot tell whether anything was printed or shown.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }


        }
    }
}
