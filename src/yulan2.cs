/*
 * Opens a receipt window or prints a receipt built from every row of the local emp table, reading
 * all settings from the shared Form1denglu.main object. yulan1 only opens a MaopiView2 dialog,
 * passing it a layout source, the serial number and a count. dayin picks one of two print paths.
 * If neither the custom-layout flag nor the temporary-preview flag is "1", it runs one of the
 * built-in report classes xp01 to xp16, chosen by name. Otherwise it loads a layout file into a
 * new ActiveReport3, sets a paper size from the settings and prints. When qiyongxp is "2", either
 * path then stores the given count against the serial number in the yuzhuang table.
 */
using System;
using DataDynamics.ActiveReports;
using System.Data;
using DataDynamics.ActiveReports.Document;
using System.Drawing.Printing;

namespace JALBELIO
{
    class yulan2
    {
        /// <summary>
        /// Holds the report built by the most recent layout-file print in dayin; each such call
        /// replaces it with a new instance, and the built-in report path never touches it.
        /// </summary>
        private static ActiveReport3 rpt;

        /// <summary>
        /// Returns the zero-based index of the first space, or -1 when there is none, for example
        /// "ab c" gives 2; a null argument throws NullReferenceException.
        /// </summary>
        public static int kongge(string sss)
        {

            return sss.IndexOf(" ");
        }


        //小票预览
        public static void yulan1(string s, string liushuihao,double xpyuzhuangdayincishu)
        {
            // When the custom-layout flag is "1", the configured layout file replaces the argument
            // s; otherwise s is passed through unchanged. ShowDialog blocks until the window is
            // closed.
            if (Form1denglu.main.qiyongxiaopiaozidingyi == "1")
            {
                MaopiView2 xiaopiaofrm = new MaopiView2(Form1denglu.main.xiaopiaobangdanfile, liushuihao, xpyuzhuangdayincishu);
                xiaopiaofrm.ShowDialog();
            }
            else
            {
                MaopiView2 xiaopiaofrm= new MaopiView2(s, liushuihao, xpyuzhuangdayincishu);
                xiaopiaofrm.ShowDialog();
            }
        }
        //打印
        public static void dayin(string liushuihao,double yuzhuangcishu)
        {
          
         
            // Any failure here, in the database, the layout or printing, is shown to the user in
            // a message box; a failed printer choice or print-count update is still ignored.
            try
            {
                // The whole emp table becomes the data source of whichever report runs below, so
                // both print paths show the same rows.
                DataTable dt = AccessHelper.ExecuteDataTable(Form1denglu.main.strDSNbendi, "select * from emp");
          
                // The built-in report classes are used only when both flags differ from "1"; if
                // either flag is "1", control goes to the layout-file branch instead.
                if ((!(Form1denglu.main.qiyongxiaopiaozidingyi == "1")) && (!(Form1denglu.main.linshiyulanxiaopiao == "1")))
            {
                    

                // Names are matched exactly and case-sensitively. A value matching none of the
                // sixteen names runs no report but still reaches the count update below. Each
                // branch assigns data only when dt is non-null, calls Run, and only then calls
                // bangdaninit, using a local report object that is not kept.
                if (Form1denglu.main.xpbangdan.Equals("xp01"))
                {
                    xp01 xp01 = new xp01();
                    if (dt != null)
                    {
                        xp01.DataSource = dt;
                    }

                    xp01.Run(true);
                    xp01.bangdaninit();
                }
                else if (Form1denglu.main.xpbangdan.Equals("xp02"))
                {
                    xp02 xp02 = new xp02();
                    if (dt != null)
                    {
                        xp02.DataSource = dt;
                    }
                    xp02.Run(true);
                    xp02.bangdaninit();
                }
                else if (Form1denglu.main.xpbangdan.Equals("xp03"))
                {
                    xp03 xp03 = new xp03();
                    if (dt != null)
                    {
                        xp03.DataSource = dt;
                    }
                    xp03.Run(true);
                    xp03.bangdaninit();
                }
                else if (Form1denglu.main.xpbangdan.Equals("xp04"))
                {
                    xp04 xp04 = new xp04();
                    if (dt != null)
                    {
                        xp04.DataSource = dt;
                    }
                    xp04.Run(true);
                    xp04.bangdaninit();
                }
                else if (Form1denglu.main.xpbangdan.Equals("xp05"))
                {
                    xp05 xp05 = new xp05();
                    if (dt != null)
                    {
                        xp05.DataSource = dt;
                    }
                    xp05.Run(true);
                    xp05.bangdaninit();
                }
                else if (Form1denglu.main.xpbangdan.Equals("xp06"))
                {
                    xp06 xp06 = new xp06();
                    if (dt != null)
                    {
                        xp06.DataSource = dt;
                    }
                    xp06.Run(true);
                    xp06.bangdaninit();
                }
                else if (Form1denglu.main.xpbangdan.Equals("xp07"))
                {
                    xp07 xp07 = new xp07();
                    if (dt != null)
                    {
                        xp07.DataSource = dt;
                    }
                    xp07.Run(true);
                    xp07.bangdaninit();
                }
                else if (Form1denglu.main.xpbangdan.Equals("xp08"))
                {
                    xp08 xp08 = new xp08();
                    if (dt != null)
                    {
                        xp08.DataSource = dt;
                    }
                    xp08.Run(true);
                    xp08.bangdaninit();
                }
                else if (Form1denglu.main.xpbangdan.Equals("xp09"))
                {
                    xp09 xp09 = new xp09();
                    if (dt != null)
                    {
                        xp09.DataSource = dt;
                    }
                    xp09.Run(true);
                    xp09.bangdaninit();
                }
                else if (Form1denglu.main.xpbangdan.Equals("xp10"))
                {
                    xp10 xp10 = new xp10();
                    if (dt != null)
                    {
                        xp10.DataSource = dt;
                    }
                    xp10.Run(true);
                    xp10.bangdaninit();
                }
                else if (Form1denglu.main.xpbangdan.Equals("xp11"))
                {
                    xp11 xp11 = new xp11();
                    if (dt != null)
                    {
                        xp11.DataSource = dt;
                    }
                    xp11.Run(true);
                    xp11.bangdaninit();
                }
                else if (Form1denglu.main.xpbangdan.Equals("xp12"))
                {
                    xp12 xp12 = new xp12();
                    if (dt != null)
                    {
                        xp12.DataSource = dt;
                    }
                    xp12.Run(true);
                    xp12.bangdaninit();
                }
                else if (Form1denglu.main.xpbangdan.Equals("xp13"))
                {
                    xp13 xp13 = new xp13();
                    if (dt != null)
                    {
                        xp13.DataSource = dt;
                    }
                    xp13.Run(true);
                    xp13.bangdaninit();
                }
                else if (Form1denglu.main.xpbangdan.Equals("xp14"))
                {
                    xp14 xp14 = new xp14();
                    if (dt != null)
                    {
                        xp14.DataSource = dt;
                    }
                    xp14.Run(true);
                    xp14.bangdaninit();
                }
                else if (Form1denglu.main.xpbangdan.Equals("xp15"))
                {
                    xp15 xp15 = new xp15();
                    if (dt != null)
                    {
                        xp15.DataSource = dt;
                    }
                    xp15.Run(true);
                    xp15.bangdaninit();
                }
                else if (Form1denglu.main.xpbangdan.Equals("xp16"))
                {
                    xp16 xp16 = new xp16();
                    if (dt != null)
                    {
                        xp16.DataSource = dt;
                    }
                    xp16.Run(true);
                    xp16.bangdaninit();
                }

              
                // Null liushuihao becomes an empty string and single quotes are doubled, so the
                // serial number stays inside its SQL literal. The count is written as the text of
                // a double in the current culture. Any database error is swallowed, so a failed
                // update never reaches the message boxes.
                if (Form1denglu.main.qiyongxp == "2")
                {
                    try
                    {
                        string sqlxpcs = "update yuzhuang set xpdayincishu='" + yuzhuangcishu + "' where liushuihao='" + (liushuihao ?? "").Replace("'", "''") + "'";
                        AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlxpcs);
                    }
                    catch
                    {
                
                    }
                }
            
            
            
            
            
            }
           else
            {
              
                try
                {
                    // RawKind 0 is PaperKind.Custom, so the explicit Width and Height below apply.
                    // They are in hundredths of an inch, for example 967 by 367 is 9.67 by 3.67
                    // inches.
                    System.Drawing.Printing.PaperSize pageSize = new System.Drawing.Printing.PaperSize();
                    pageSize.RawKind = 0;
                    // A temporary-preview flag of "1" takes the paper type and custom size from
                    // the linshi settings, and otherwise from the regular ones. In both sets an
                    // unrecognised type falls back to 967 by 367, the same size as 三等分.
                    if (Form1denglu.main.linshiyulanxiaopiao == "1")
                    {
                        if (Form1denglu.main.linshixiaopiaoleixing == "三等分")
                        {
                    
                             
                            pageSize.Width = 967;
                            pageSize.Height = 367;

                        }
                        else if (Form1denglu.main.linshixiaopiaoleixing == "二等分")
                        {
                    
                             
                            pageSize.Width = 967;
                            pageSize.Height = 550;

                        }
                        else if (Form1denglu.main.linshixiaopiaoleixing == "四等分")
                        {
                    
                            pageSize.Width = 967;
                            pageSize.Height = 276;
                    
                        }
                        else if (Form1denglu.main.linshixiaopiaoleixing == "其它尺寸")
                        {
                    
                            double khhh;

                             // Centimetres to inches. Non-numeric input throws, the inner catch
                             // reports it, and nothing prints.
                             double kuan = Double.Parse(Form1denglu.main.linshixiaopiaokuan) * 0.3937;
                            double gaodu = Double.Parse(Form1denglu.main.linshixiaopiaogao) * 0.3937;

                             // Rounds to two decimals in inches and then to whole hundredths. For
                             // example, a width of 24.1 cm gives 24.1 × 0.3937 = 9.48817, then
                             // "9.49", then 949, so Width is 949. A height of 14 cm gives 5.5118,
                             // then 551.
                             khhh = Double.Parse(kuan.ToString("f2")) * 100;
                         double   ghhh = Double.Parse(gaodu.ToString("f2")) * 100;
                            
                            
                            pageSize.Width = int.Parse(khhh.ToString("f0"));
                            pageSize.Height = int.Parse(ghhh.ToString("f0"));
                    
                         
                        }
                        else
                        {
                            pageSize.Width = 967;
                            pageSize.Height = 367;
                        }
}
   
                    else
                    {
                        if (Form1denglu.main.xiaopiaoleixing == "三等分")
                        {
                    
                            pageSize.Width = 967;
                            pageSize.Height = 367;

                        }
                        else if (Form1denglu.main.xiaopiaoleixing == "二等分")
                        {
                    
                            pageSize.Width = 967;
                            pageSize.Height = 550;

                        }
                        else if (Form1denglu.main.xiaopiaoleixing == "四等分")
                        {
                    
                            pageSize.Width = 967;
                            pageSize.Height = 276;
                    
                        }
                        else if (Form1denglu.main.xiaopiaoleixing == "其它尺寸")
                        {
                    
                            // Same centimetre-to-hundredths conversion as in the temporary branch,
                            // using the regular width and height settings. Non-numeric text throws
                            // here too and is reported by the inner catch.
                            double khh;

                            double kuan = Double.Parse(Form1denglu.main.xiaopiaokuan) * 0.3937;
                            double gaodu = Double.Parse(Form1denglu.main.xiaopiaogao) * 0.3937;

                            khh = Double.Parse(kuan.ToString("f2")) * 100;
                            double ghh = Double.Parse(gaodu.ToString("f2")) * 100;
                            pageSize.Width = int.Parse(khh.ToString("f0"));
                            pageSize.Height = int.Parse(ghh.ToString("f0"));
                    
                        }
                        else
                        {
                            pageSize.Width = 967;
                            pageSize.Height = 367;
                        }
                
                    }
        
           

         

             
                    // The layout file follows the same temporary-preview flag as the paper size.
                    // Calling Run before printing fills rpt.Document, which the printer settings
                    // and the Print call below work on.
                    rpt = new ActiveReport3();
                    if (Form1denglu.main.linshiyulanxiaopiao == "1")
                    {
                        rpt.LoadLayout(Form1denglu.main.linshixiaopiaobangdanfile);
                    }
                    else
                    {
                        rpt.LoadLayout(Form1denglu.main.xiaopiaobangdanfile);
                    }
                    rpt.DataSource = dt;
                    rpt.Run(false);
                    // A newly created PrintDocument carries the system default printer's settings,
                    // and these are copied in when the configured printer is 默认打印机.
                    PrintDocument docsss = new PrintDocument();
                    try
                    {
                
                        // Any other value is used directly as a printer name. Errors from either
                        // assignment are swallowed, so printing goes on with whatever printer is
                        // set at that point.
                        if (Form1denglu.main.xpdayinji != "默认打印机")
                        {
                            rpt.Document.Printer.PrinterName = Form1denglu.main.xpdayinji;
                        }
                        else
                        {
                            rpt.Document.Printer.PrinterSettings = docsss.PrinterSettings;
                        }
                    }
                    catch
                    {
                    }
            
                   // The paper size is applied after the printer is chosen, so it is the value in
                   // effect when Print is called.
                   rpt.Document.Printer.DefaultPageSettings.PaperSize=pageSize;
                   rpt.Document.Print(false, false, false);

                        // The count is recorded only after Print returns normally. If a parse,
                        // layout or print step throws first, the inner catch reports it and the
                        // yuzhuang row is left unchanged.
                        if (Form1denglu.main.qiyongxp == "2")
                        {
                            try
                            {
                                string sqlxpcs = "update yuzhuang set xpdayincishu='" + yuzhuangcishu + "' where liushuihao='" + (liushuihao ?? "").Replace("'", "''") + "'";
                                AccessHelper.ExecuteNonQuery(Form1denglu.main.SQL, sqlxpcs);
                            }
                            catch
                            {
                            }
                        }
                }
                catch (Exception ex)
                {
                    // Catches failures within the layout-file branch, such as size parsing, layout
                    // loading and printing.
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                }
            
            
            }
            }
            catch (Exception ex)
            {
                // Catches what the inner handler does not cover, namely the emp query and any
                // error from the built-in report classes.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }
      
    }
}
