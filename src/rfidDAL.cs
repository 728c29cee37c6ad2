/*
 * Wraps the ReaderB StaticClassReaderB driver so WinForms code can open reader connections and
 * then inventory, read, write, erase, protect and destroy tags using hex text. State is kept in
 * five parallel field sets (unsuffixed, ch, 1, 3 and 4). Each set holds a port handle, reader
 * address, last return code, tag error code, password bytes and mask settings for one connection.
 * The ch set is opened over a serial port by openport, and the others over TCP by connection
 * through connection4. A set's connection method must run first, because its frmcomportindex
 * handle is passed to every later driver call for that set. Operation methods parse hex input with
 * HexStringToByteArray, call the driver, and turn its return code into text through
 * GetReturnCodeDesc and the AddCmdLog variants.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using ReaderB;

namespace JALBELIO
{
    public class rfidDAL
    {
        // MaskFlag 为真进行掩码匹配，为假不进行掩码匹配 0：不匹配 1：匹配
        public static Byte MaskFlag;
        // MaskAdr 为匹配的地址 以字为单位。掩码起始地址，高字节在前 从0开始 EPC：0~6
        public Byte Maskadr;
        public Byte[] fOperEPC = new Byte[36];

        /// <summary>
        /// Replaced before each unsuffixed tag command by the four bytes parsed from an 8-character
        /// hex password. For example, "12345678" becomes {0x12, 0x34, 0x56, 0x78}, so the initial
        /// array is never sent as is.
        /// </summary>
        public Byte[] fPassWord = new Byte[4];

        /// <summary>
        /// Filled by reference by the driver. duCaozuo treats any value other than -1 as a tag
        /// error to report, then sets it back to -1.
        /// </summary>
        public int ferrorcode;
        public Byte[] fOperID_6B = new Byte[8];

        /// <summary>
        /// Last driver return code for the unsuffixed set, where 0 is success according to
        /// GetReturnCodeDesc. Its starting value of 30 only matters until the first command runs.
        /// </summary>
        public int fCmdRet = 30;
        /// <summary>
        /// Passed by ref to every unsuffixed driver call, so a value the driver writes back is what
        /// the next call sends. connection overwrites it from the login form's settings.
        /// </summary>
        public Byte fComAdr = 0xff;   //  通讯地址，如果使用RS232\RS422\RS485，必须要设置这个值，
        /// <summary>
        /// Cleared to 0 with MaskFlag before each masked command.
        /// </summary>
        public Byte MaskLen;
        public bool fAppClosed;
        /// <summary>
        /// Busy flag for the unsuffixed set. Inventory raises it for the length of its driver call,
        /// and duCaozuo does nothing while it is set and clears it before returning.
        /// </summary>
        public bool fIsInventoryScan;
        public bool ComOpen;
        /// <summary>
        /// Port handle that OpenNetPort writes through ref. Every unsuffixed driver call, including
        /// CloseNetPort, passes it back.
        /// </summary>
        public int frmcomportindex;
        /// <summary>
        /// Copy of frmcomportindex taken after opening. closeNetport sets it to -1 on success, and
        /// connection compares it with -1 to decide the outcome.
        /// </summary>
        public int fOpenComIndex;
        public Byte fBaud;
        /// <summary>
        /// Full hex of the last successful inventory response, with each record's length byte still
        /// in it, not just the EPCs.
        /// </summary>
        public string fInventory_EPC_List;
        #region chaTID
         public bool fAppClosedch;
        /// <summary>
        /// Busy flag for the serial (ch) set, used by Inventorych and duCaozuoch the same way
        /// fIsInventoryScan is used by the unsuffixed methods.
        /// </summary>
        public bool fIsInventoryScanch;
        /// <summary>
        /// Raw hex of the last inventory response on the serial set.
        /// </summary>
        public string fInventory_EPC_Listch;
        public int ferrorcodech;
        /// <summary>
        /// Set by openport from its baud argument and then adjusted before it is handed to
        /// AutoOpenComPort.
        /// </summary>
        public Byte fBaudch;
        public Byte MaskLench;
        // MaskAdr 为匹配的地址 以字为单位。掩码起始地址，高字节在前 从0开始 EPC：0~6
        public Byte Maskadrch;
        public Byte[] fPassWordch = new Byte[4];
        /// <summary>
        /// openport replaces this with the address parsed from its Address text. Every ch driver
        /// call then passes it by ref.
        /// </summary>
        public Byte fComAdrch = 255;
        // MaskFlag 为真进行掩码匹配，为假不进行掩码匹配 0：不匹配 1：匹配
        public Byte MaskFlagch;
        /// <summary>
        /// Last driver return code for the serial set.
        /// </summary>
        public int fCmdRetch = 30;
        /// <summary>
        /// Port handle written by AutoOpenComPort. Every ch driver call and CloseSerialPort pass it
        /// back.
        /// </summary>
        public int frmcomportindexch;
        /// <summary>
        /// True once openport sees an open port. CloseSerialPort does not clear it.
        /// </summary>
        public bool ComOpench;
        /// <summary>
        /// Copy of frmcomportindexch after opening, used by openport to test for -1.
        /// </summary>
        public int fOpenComIndexch;
        #endregion
        #region 天线2
        /// <summary>
        /// Fields suffixed 1 serve connection2, closeNetport2, Inventory2, duCaozuo2 and
        /// writeData2. The reader address starts at 0xff until connection2 parses the configured
        /// value.
        /// </summary>
        public Byte fComAdr1 = 0xff;
        public int fCmdRet1 = 30;
        public bool fIsInventoryScan1;
        public int fOpenComIndex1;

        public bool fAppClosed1;
        // 掩码长度为0时变意味着对EPC的掩码长度没有要求 EPC：96bit
        public Byte[] fPassWord1 = new Byte[4];
        public Byte MaskFlag1;
        public string fInventory_EPC_List1;
        /// <summary>
        /// Open flag of the suffix-1 set. Unlike its siblings it carries the suffix 2, and
        /// connection2 and closeNetport2 maintain it.
        /// </summary>
        public bool ComOpen2;

        public Byte Maskadr1;
        public Byte MaskLen1;
        /// <summary>
        /// Port handle of the suffix-1 set, written by OpenNetPort in connection2.
        /// </summary>
        public int frmcomportindex1;
        public int ferrorcode1;
        #endregion
        #region 天线3
        /// <summary>
        /// Fields suffixed 3 serve connection3, closeNetport3, Inventory3, duCaozuo3 and
        /// writeData3.
        /// </summary>
        public Byte Maskadr3;
        public Byte MaskLen3;
        // MaskAdr 为匹配的地址 以字为单位。掩码起始地址，高字节在前 从0开始 EPC：0~6
        public int ferrorcode3;
        public Byte[] fPassWord3 = new Byte[4];
        // MaskFlag 为真进行掩码匹配，为假不进行掩码匹配 0：不匹配 1：匹配
        public Byte MaskFlag3;
        public string fInventory_EPC_List3;
        public bool fIsInventoryScan3;
        public bool ComOpen3;
        public Byte fComAdr3 = 0xff;
        public int fOpenComIndex3;
        public int fCmdRet3 = 30;
        /// <summary>
        /// Port handle of the suffix-3 set, written by OpenNetPort in connection3.
        /// </summary>
        public int frmcomportindex3;
        public bool fAppClosed3;
        #endregion
        #region 天线4
        /// <summary>
        /// Fields suffixed 4 serve connection4, closeNetport4, Inventory4, duCaozuo4 and
        /// writeData4.
        /// </summary>
        public Byte fComAdr4 = 0xff;
        public int fCmdRet4 = 30;
        public bool ComOpen4;
        public int fOpenComIndex4;
        public Byte MaskFlag4;
        public int ferrorcode4;
        public Byte Maskadr4;
        public Byte MaskLen4;
        public Byte[] fPassWord4 = new Byte[4];
       
        public bool fAppClosed4;
        /// <summary>
        /// Port handle of the suffix-4 set, written by OpenNetPort in connection4.
        /// </summary>
        public int frmcomportindex4;
        public bool fIsInventoryScan4;
        public string fInventory_EPC_List4;
        
        #endregion
        #region 写EPC号写标签
        /// <summary>
        /// 写EPC号写标签
        /// </summary>
        /// <param name="StringData">EPC号</param>
        /// <param name="password">访问密码</param>
        /// <returns></returns>
        public String writeToEpc(String StringData, String password)
        {
            // Stays empty when validation fails. Otherwise it becomes the AddCmdLog text for the
            // driver's return code.
            String write_backdata = "";
            // Only passwords shorter than 8 characters are rejected here. A longer one goes on to
            // HexStringToByteArray unchanged.
            if (password.Length < 8)
            {
                MessageBox.Show("访问密码小于8位！请重新输入！!", "信息提示");
               
                return write_backdata;
               
            }
           
                // The EPC must be whole 16-bit words, which are four hex characters each. For
                // example, "123456" (6 characters) is rejected, while "12345678" passes.
                if (StringData.Length % 4 != 0)
                {
                    MessageBox.Show("请输入以字为单位的16进制数！'+#13+#10+'例如：1234、12345678!", "信息提示");
                    
                    return write_backdata;
                }
                // Byte count of the new EPC: two hex characters per byte. For example, "12345678"
                // gives 4.
                Byte writelen = Convert.ToByte(StringData.Length / 2);
                // Word count: four hex characters per word. For "12345678" this is 2. It only
                // sizes the array on the next line.
                Byte data = Convert.ToByte(StringData.Length / 4);
                Byte[] FormatString = new Byte[data];
                // The array allocated above is replaced by the parsed bytes, so their length
                // follows the string, not the word count.
                FormatString = HexStringToByteArray(StringData);
                // Converts the 8-character password into the four bytes the driver expects, and
                // stores them in the shared unsuffixed password field.
                fPassWord = HexStringToByteArray(password);

                // Runs on the unsuffixed (network) handle. fComAdr and ferrorcode come back by
                // reference.
                fCmdRet = StaticClassReaderB.WriteEPC_G2(ref fComAdr, fPassWord, FormatString, writelen, ref ferrorcode, frmcomportindex);
                // Produces text such as "写EPC: 操作成功" for return code 0.
                write_backdata = AddCmdLog("WriteEPC_G2", "写EPC", fCmdRet);
                return write_backdata;
            
        }
        /// <summary>
        /// 写EPC号写标签
        /// </summary>
        /// <param name="StringData">EPC号</param>
        /// <param name="password">访问密码</param>
        /// <returns></returns>
        public String writeToEpcch(String StringData, String password)
        {
            // Same steps as writeToEpc, but every field used belongs to the serial (ch) set.
            String write_backdata = "";
            if (password.Length < 8)
            {
                MessageBox.Show("访问密码小于8位！请重新输入！!", "信息提示");
                // Both validation failures return an empty string after showing a message box, so
                // callers cannot tell them apart from a blank return code description.
                return "";
            }

            if (StringData.Length % 4 != 0)
            {
                MessageBox.Show("请输入以字为单位的16进制数！'+#13+#10+'例如：1234、12345678!", "信息提示");
                return "";
            }
            // Byte length of the EPC. For example, 24 hex characters give 12.
            Byte writelen = Convert.ToByte(StringData.Length / 2);
            Byte data = Convert.ToByte(StringData.Length / 4);
            Byte[] FormatString = new Byte[data];
            FormatString = HexStringToByteArray(StringData);
            fPassWordch = HexStringToByteArray(password);

            // Uses the serial handle and the serial reader address.
            fCmdRetch = StaticClassReaderB.WriteEPC_G2(ref fComAdrch, fPassWordch, FormatString, writelen, ref ferrorcodech, frmcomportindexch);
            // AddCmdLogch returns only the code description, without the "写EPC: " prefix that
            // AddCmdLog adds.
            write_backdata = AddCmdLogch("WriteEPC_G2", "写EPC", fCmdRetch);
            return write_backdata;

        }

        #endregion
        #region 盘存单个h标签
        /// <summary>
        /// Turns hex text into bytes two characters at a time, after removing spaces. For example,
        /// "12 34" becomes {0x12, 0x34}.
        /// </summary>
        private Byte[] HexStringToByteArray(String s)
        {
            // Removing spaces first means the buffer size and the pairing below both work on the
            // compacted string.
            s = s.Replace(" ", "");
            // Odd lengths are not padded. For "ABC" the buffer holds 1 byte, and the second pass
            // calls Substring(2, 2) past the end, which throws.
            Byte[] buffer = new Byte[s.Length / 2];
            // Each pair is parsed as base 16, so any non-hex character makes Convert.ToByte throw
            // a FormatException. Nothing here catches it.
            for (int i = 0; i < s.Length; i += 2)
                buffer[i / 2] = (byte)Convert.ToByte(s.Substring(i, 2), 16);
            return buffer;
        }
        #region  *************串口打开按钮************************
        /// <summary>
        /// 串口打开按钮
        /// </summary>
        /// <param name="Address">串口地址</param>
        /// <param name="baud">波特率</param>
        /// <returns>连接结果信息</returns>
        public String openport(String Address, int baud)
        {
            // Ends as "11" on a zero result, as an error text for a communication failure, or
            // empty in every other case.
            String openport_backdata = "";
            try
            {
                // Written back by AutoOpenComPort through ref. Nothing in this method reads it
                // afterwards.
                int AutoBaudRate = 0;
                // Holds the open result. Its starting value of 30 stays only if the driver call is
                // never reached.
                int CmdBaudRate = 30;

                // The reader address is entered as hex. For example, "FF" gives 255. Bad text
                // throws into the outermost catch, which leaves everything unchanged and returns
                // "".
                fComAdrch = Convert.ToByte(Address, 16);

                try
                {
                    // A baud value that does not fit a byte is ignored here, so fBaudch keeps
                    // whatever it held before.
                    try
                    {
                        fBaudch = Convert.ToByte(baud);
                    }
                    catch
                    {
                    }

                    // Values above 2 are shifted up by 2 before being sent. For example, 3 becomes
                    // 5 and 4 becomes 6, while 0, 1 and 2 pass through as they are.
                    if (fBaudch > 2) fBaudch = Convert.ToByte(fBaudch + 2);
                    // Opens a serial port and writes the port handle into frmcomportindexch
                    // through ref. A return of 0 marks success.
                    CmdBaudRate = StaticClassReaderB.AutoOpenComPort(ref AutoBaudRate, ref fComAdrch, fBaudch, ref frmcomportindexch);
                    // The copy is taken whatever the result, so the checks below can test it for
                    // -1.
                    fOpenComIndexch = frmcomportindexch;

                    if (CmdBaudRate == 0)
                    {
                        ComOpench = true;
                        // "11" is the success marker that callers receive from this method and
                        // from connection and connection2.
                        openport_backdata = "11";
                        // Inside this branch CmdBaudRate is 0, so this test never passes; the
                        // 0x35/0x30 results are handled below.
                        if ((CmdBaudRate == 0x35) | (CmdBaudRate == 0x30))      //串口通讯错误
                        {
                            openport_backdata = "串口通讯错误";
                            StaticClassReaderB.CloseSpecComPort(frmcomportindexch);
                            ComOpench = false;
                        }
                    }
                }
                catch
                {
                }

                // Any result other than the two codes GetReturnCodeDesc describes as communication
                // error (0x30) and port already open (0x35) counts as open, provided a handle was
                // returned. This sets ComOpench even when the call did not return 0.
                if ((fOpenComIndexch != -1) & (CmdBaudRate != 0x35) & (CmdBaudRate != 0x30))    //打开串口成功
                {
                    ComOpench = true;
                }

                // An error text is returned only when no handle came back and the result was 0x30.
                // A 0x35 result leaves the text empty.
                if ((fOpenComIndexch == -1) && (CmdBaudRate == 0x30))      //串口通讯错误
                {
                    openport_backdata = "串口通讯错误!!";
                }
            }
            catch
            {
            }
            // Exceptions anywhere above are swallowed, so a failure shows up only as "" or an
            // error text.
            return openport_backdata;
        }

        #endregion
        #region 打开网口连接标签
        /// <summary>
        /// 打开网口方式 
        /// </summary>
        /// <returns></returns>
        public String connection()
        {
            // Returns "11" on success, "TCPIP通讯错误" on a communication error, and "" otherwise,
            // including when parsing the settings throws.
            String connec_backdata = "";
            try
            {
                int port = 0;
                int openresult = 0;
                // Reader address, network port and IP all come from fields on Form1denglu.main.
                // The address is parsed as hex and the port as a decimal int.
                fComAdr = Convert.ToByte(Form1denglu.main.IPduxiedizhi, 16);
                port = Convert.ToInt32(Form1denglu.main.IPduankou);
            
              
                string ipIPAddress = Form1denglu.main.IPAddress;
              
                // Opens a TCP connection and writes the port handle into frmcomportindex and
                // possibly a new reader address into fComAdr through ref.
                openresult = StaticClassReaderB.OpenNetPort(port, ipIPAddress, ref fComAdr, ref frmcomportindex);
                // Copied whatever the result, so the checks below can test it for -1.
                fOpenComIndex = frmcomportindex;
                // A zero result sets the success text. The third check below also sets ComOpen.
                if (openresult == 0)
                {
                    ComOpen = true;
                    connec_backdata = "11";
                    
                }
                // For codes 0x35 and 0x30, described in GetReturnCodeDesc as port already open and
                // communication error, the handle is closed and ComOpen cleared.
                if ((openresult == 0x35) || (openresult == 0x30))
                {
                    connec_backdata = "TCPIP通讯错误";
                    StaticClassReaderB.CloseNetPort(frmcomportindex);
                    ComOpen = false;
                }
                // With a valid handle, any other non-zero result still marks the port open while
                // leaving the return text empty. For example, 0x37 with handle 1 sets ComOpen and
                // returns "".
                if (fOpenComIndex != -1 && openresult != 0x35 && openresult != 0x30)
                {
                    ComOpen = true;
                }
                // Repeats the error text for 0x30 when no handle came back. The 0x30 check above
                // has already closed and set the text.
                if (fOpenComIndex == -1 && openresult == 0x30)
                {
                    connec_backdata = "TCPIP通讯错误";
                }
            }
            catch
            {

            }
            // The catch-all above turns any parse failure on the form values into an empty return.
            return connec_backdata;
        }

        /// <summary>
        /// 打开网口方式 
        /// </summary>
        public String connection2()
        {
            // Same logic as connection, applied to the suffix-1 fields and the second set of
            // address, port and IP settings on Form1denglu.main.
            String connec_backdata = "";
            try
            {
                int port = 0;
                int openresult = 0;
                // Reads the second reader's address as hex, for example "01" gives 1.
                fComAdr1 = Convert.ToByte(Form1denglu.main.IPduxiedizhi2, 16);
                port = Convert.ToInt32(Form1denglu.main.IPduankou2);

               


                string ipIPAddress = Form1denglu.main.IPAddress2;
                // Writes the handle into frmcomportindex1, which Inventory2, duCaozuo2, writeData2
                // and closeNetport2 use.
                openresult = StaticClassReaderB.OpenNetPort(port, ipIPAddress, ref fComAdr1, ref frmcomportindex1);
                fOpenComIndex1 = frmcomportindex1;
                if (openresult == 0)
                {
                    ComOpen2 = true;
                    // Same "11" success marker as connection.
                    connec_backdata = "11";
                }
                if ((openresult == 0x35) || (openresult == 0x30))
                {
                    connec_backdata = "TCPIP通讯错误";
                    StaticClassReaderB.CloseNetPort(frmcomportindex1);
                    ComOpen2 = false;
                }
                if (fOpenComIndex1 != -1 && openresult != 0x35 && openresult != 0x30)
                {
                    ComOpen2 = true;
                }
                if (fOpenComIndex1 == -1 && openresult == 0x30)
                {
                    connec_backdata = "TCPIP通讯错误";
                }
            }
            catch
            {

            }
            return connec_backdata;
        }

        /// <summary>
        /// Same open logic for the suffix-3 fields and the fu1 settings. On success it returns
        /// "通讯成功!" rather than "11", so a caller testing for "11" would treat this success as a
        /// failure.
        /// </summary>
        public String connection3()
        {
            String connec_backdata = "";
            try
            {
                int port = 0;
                int openresult = 0;
                fComAdr3 = Convert.ToByte(Form1denglu.main.fu1IPduxiedizhi, 16);
                port = Convert.ToInt32(Form1denglu.main.fu1IPduankou);


                string ipIPAddress = Form1denglu.main.fu1IPAddress;
                // Writes the handle into frmcomportindex3, which the other suffix-3 methods use.
                openresult = StaticClassReaderB.OpenNetPort(port, ipIPAddress, ref fComAdr3, ref frmcomportindex3);
                fOpenComIndex3 = frmcomportindex3;
                if (openresult == 0)
                {
                    ComOpen3 = true;
                    connec_backdata = "通讯成功!";
                }
                if ((openresult == 0x35) || (openresult == 0x30))
                {
                    connec_backdata = "TCPIP通讯错误";
                    StaticClassReaderB.CloseNetPort(frmcomportindex3);
                    ComOpen3 = false;
                }
                if (fOpenComIndex3 != -1 && openresult != 0x35 && openresult != 0x30)
                {
                    ComOpen3 = true;
                }
                if (fOpenComIndex3 == -1 && openresult == 0x30)
                {
                    connec_backdata = "TCPIP通讯错误";
                }
            }
            catch
            {

            }
            return connec_backdata;
        }

        /// <summary>
        /// Same open logic for the suffix-4 fields and the fu2 settings. It also returns "通讯成功!" on
        /// success instead of "11".
        /// </summary>
        public String connection4()
        {
            String connec_backdata = "";
            try
            {
                int port = 0;
                int openresult = 0;
                fComAdr4 = Convert.ToByte(Form1denglu.main.fu2IPduxiedizhi, 16);
                port = Convert.ToInt32(Form1denglu.main.fu2IPduankou);
              


                string ipIPAddress = Form1denglu.main.fu2IPAddress;
                // Writes the handle into frmcomportindex4, which the other suffix-4 methods use.
                openresult = StaticClassReaderB.OpenNetPort(port, ipIPAddress, ref fComAdr4, ref frmcomportindex4);
                fOpenComIndex4 = frmcomportindex4;
                if (openresult == 0)
                {
                    ComOpen4 = true;
                    connec_backdata = "通讯成功!";
                }
                if ((openresult == 0x35) || (openresult == 0x30))
                {
                    connec_backdata = "TCPIP通讯错误";
                    StaticClassReaderB.CloseNetPort(frmcomportindex4);
                    ComOpen4 = false;
                }
                if (fOpenComIndex4 != -1 && openresult != 0x35 && openresult != 0x30)
                {
                    ComOpen4 = true;
                }
                if (fOpenComIndex4 == -1 && openresult == 0x30)
                {
                    connec_backdata = "TCPIP通讯错误";
                }
            }
            catch
            {

            }
            return connec_backdata;
        }
        #endregion
        #region 断开连接标签
        /// <summary>
        /// 断开网口连接
        /// </summary>
        public void closeNetport()
        {
            // Exceptions from the driver are swallowed, so a failed close leaves ComOpen and
            // fOpenComIndex as they were.
            try
            {
                // The close result overwrites fCmdRet, the same field the tag commands use for
                // their return codes.
                fCmdRet = StaticClassReaderB.CloseNetPort(frmcomportindex);  
                // State is reset only on a zero result. Any other code keeps ComOpen true and the
                // old index.
                if(fCmdRet==0)
                {
                    fOpenComIndex = -1;
                    ComOpen = false;
                }
               
                
            }
            catch
            {
            }
        }
        /// <summary>
        /// 断开网口连接
        /// </summary>
        public void closeNetport2()
        {
            try
            {
                // Stores the close result in fCmdRet1, shared with the suffix-1 tag commands. Only
                // a zero result marks the link closed.
                fCmdRet1 = StaticClassReaderB.CloseNetPort(frmcomportindex1);
                if (fCmdRet1 == 0)
                {
                    fOpenComIndex1 = -1;
                    ComOpen2 = false;
                }



            }
            catch
            {
            }
        }
        /// <summary>
        /// Closes the suffix-3 link. On a zero result it marks the index -1 and clears ComOpen3.
        /// </summary>
        public void closeNetport3()
        {
            try
            {
                fCmdRet3 = StaticClassReaderB.CloseNetPort(frmcomportindex3);
                if (fCmdRet3 == 0)
                {
                    fOpenComIndex3 = -1;
                    ComOpen3 = false;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Closes the suffix-4 link. On a zero result it marks the index -1 and clears ComOpen4.
        /// </summary>
        public void closeNetport4()
        {
            try
            {
                fCmdRet4 = StaticClassReaderB.CloseNetPort(frmcomportindex4);
                if (fCmdRet4 == 0)
                {
                    fOpenComIndex4 = -1;
                    ComOpen4 = false;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// 串口关闭
        /// </summary>
        public void CloseSerialPort()
        {
            try
            {
                // Closes the serial handle but does not touch ComOpench or fOpenComIndexch, so
                // they still report the old state afterwards.
                StaticClassReaderB.CloseSpecComPort(frmcomportindexch);
            }
            catch
            {
            }
        }
        #endregion
        /// <summary>
        /// 单区盘存
        /// </summary>
        /// <param name="chaTID">是否盘存TID</param>
        /// <returns>epc 返回标签EPC</returns>
        public String Inventorych(bool chaTID)
        {
            // epcc ends up holding the last EPC found in this inventory, or "" if none was found.
            // cnum receives the tag count and cnum2 the response byte count.
            String epcc = ""; int cnum = 0; int cnum2 = 0;
            int i, m;
            // The driver fills this buffer. Array.Copy below throws if the reported byte count
            // exceeds 5000.
            Byte[] bb = new Byte[5000];

          
            // Raised for the length of the driver call. duCaozuoch checks this flag and skips its
            // work while it is set.
            fIsInventoryScanch = true;
            int j;
            string s, epc;
            byte Ant = 0;
            byte btSessio = 0;
            byte btTarge = 0;
            // With chaTID true, the constant bytes 2, 4 and 1 go to the driver as the Ant,
            // btSessio and btTarge arguments. Otherwise all three are 0.
            if (chaTID)
            {
                Ant = Convert.ToByte("2", 16);
                btSessio = Convert.ToByte("4", 16);
                btTarge = Convert.ToByte("1", 16);
            }
            else
            {
                Ant = 0x00;
                btSessio = 0x00;
                btTarge = 0x00;
            }
            // Runs a single inventory on the serial handle. bb receives the tag records, cnum2
            // their total length and cnum the tag count.
            fCmdRetch = StaticClassReaderB.Inventory_G2(ref fComAdrch, Ant, btSessio, btTarge, bb, ref cnum2, ref cnum, frmcomportindexch);
                // Only return codes 1 to 4 and 0xFB are parsed. GetReturnCodeDesc describes 0xFB
                // as no tag available. A return of 0 is not in this set, so it yields "".
                if (fCmdRetch == 1 | fCmdRetch == 2 | fCmdRetch == 3 | fCmdRetch == 4 | fCmdRetch == 0xFB)
                {
                    // Trims the buffer to the bytes actually returned, so the hex string holds
                    // nothing past them.
                    byte[] daw = new byte[cnum2];
                    Array.Copy(bb, daw, cnum2);
                    // The whole response becomes one uppercase hex string, two characters per
                    // byte, which the loop slices by offset.
                    s = ByteArrayToHexString(daw);
                    fInventory_EPC_Listch = s;
                    m = 0;
                    if (cnum == 0)      //已查找结束
                        fIsInventoryScanch = false;

                    //打印ID号
                    for (j = 0; j < cnum; j++)           //单次盘存中将本次找到的所有EPC写入EPC显示区中。
                    {
                        // Each record starts with a length byte i, followed by i EPC bytes. m is
                        // the byte offset of the current record.
                        i = daw[m];
                        // Skips the two hex characters of the length byte. For daw = {02, AB, CD,
                        // 03, 11, 22, 33} with cnum 2, the first pass takes Substring(2, 4) =
                        // "ABCD".
                        epc = s.Substring(m * 2 + 2, i * 2);
                        // Moves past the length byte and its i bytes. In the example m goes from 0
                        // to 3, the second pass takes Substring(8, 6) = "112233", and m ends at 7.
                        m = m + i + 1;
                        if (epc.Length == i * 2)
                        {
                            // Each pass overwrites epcc, so with several tags only the last one's
                            // EPC is returned. The full list stays in fInventory_EPC_Listch.
                            epcc = epc;
                          
                        }
                    }
                }
                // Cleared on every path, whether or not the return code was accepted.
                fIsInventoryScanch = false;
                return epcc;
            }
    
        /// <summary>
        /// 单区盘存
        /// </summary>
        /// <param name="chaTID">是否盘存TID</param>
        /// <returns>epc 返回标签EPC</returns>
        public String Inventory4(bool chaTID)
        {
            // Same single inventory as Inventorych, on the suffix-4 handle, address and flag.
            String epcc = ""; int cnum = 0; int cnum2 = 0;
            int i, m;
            Byte[] bb = new Byte[5000];
            fIsInventoryScan4 = true;

            int j;
            string s, epc;
            byte Ant = 0;
            byte btSessio = 0;
            byte btTarge = 0;
            if (chaTID)
            {
                Ant = Convert.ToByte("2", 16);
                btSessio = Convert.ToByte("4", 16);
                btTarge = Convert.ToByte("1", 16);
            }
            else
            {
                Ant = 0x00;
                btSessio = 0x00;
                btTarge = 0x00;
            }
            // Uses frmcomportindex4, so connection4 must have opened the link first.
            fCmdRet4 = StaticClassReaderB.Inventory_G2(ref fComAdr4, Ant, btSessio, btTarge, bb, ref cnum2, ref cnum, frmcomportindex4);
            // Accepted codes are again 1 to 4 and 0xFB. Anything else, including 0, returns "".
            if (fCmdRet4 == 1 | fCmdRet4 == 2 | fCmdRet4 == 3 | fCmdRet4 == 4 | fCmdRet4 == 0xFB)
            {
                byte[] daw = new byte[cnum2];
                Array.Copy(bb, daw, cnum2);
                s = ByteArrayToHexString(daw);
                fInventory_EPC_List4 = s;
                m = 0;
                if (cnum == 0)      //已查找结束
                    fIsInventoryScan4 = false;

                //打印ID号
                for (j = 0; j < cnum; j++)           //单次盘存中将本次找到的所有EPC写入EPC显示区中。
                {
                    i = daw[m];
                    epc = s.Substring(m * 2 + 2, i * 2);
                    m = m + i + 1;
                    if (epc.Length == i * 2)
                    {
                        epcc = epc;

                    }
                }
            }
            fIsInventoryScan4 = false;
            return epcc;
        }
        /// <summary>
        /// 单区盘存
        /// </summary>
        /// <param name="chaTID">是否盘存TID</param>
        /// <returns>epc 返回标签EPC</returns>
        public String Inventory3(bool chaTID)
        {
            // Same single inventory as Inventorych, on the suffix-3 handle, address and flag.
            String epcc = ""; int cnum = 0; int cnum2 = 0;
            int i, m;
            Byte[] bb = new Byte[5000];
            fIsInventoryScan3 = true;

            int j;
            string s, epc;
            byte Ant = 0;
            byte btSessio = 0;
            byte btTarge = 0;
            if (chaTID)
            {
                Ant = Convert.ToByte("2", 16);
                btSessio = Convert.ToByte("4", 16);
                btTarge = Convert.ToByte("1", 16);
            }
            else
            {
                Ant = 0x00;
                btSessio = 0x00;
                btTarge = 0x00;
            }
            // Uses frmcomportindex3, so connection3 must have opened the link first.
            fCmdRet3 = StaticClassReaderB.Inventory_G2(ref fComAdr3, Ant, btSessio, btTarge, bb, ref cnum2, ref cnum, frmcomportindex3);
            if (fCmdRet3 == 1 | fCmdRet3 == 2 | fCmdRet3 == 3 | fCmdRet3 == 4 | fCmdRet3 == 0xFB)
            {
                byte[] daw = new byte[cnum2];
                Array.Copy(bb, daw, cnum2);
                s = ByteArrayToHexString(daw);
                fInventory_EPC_List3 = s;
                m = 0;
                if (cnum == 0)      //已查找结束
                    fIsInventoryScan3 = false;

                //打印ID号
                for (j = 0; j < cnum; j++)           //单次盘存中将本次找到的所有EPC写入EPC显示区中。
                {
                    i = daw[m];
                    epc = s.Substring(m * 2 + 2, i * 2);
                    m = m + i + 1;
                    if (epc.Length == i * 2)
                    {
                        epcc = epc;

                    }
                }
            }
            fIsInventoryScan3 = false;
            return epcc;
        }
        /// <summary>
        ///  单区盘存
        /// </summary>
        /// <param name="chaTID">是否盘存TID</param>
        /// <returns>epc 返回标签EPC</returns>
        public String Inventory2(bool chaTID)
        {
            // Same single inventory as Inventorych, on the suffix-1 handle and fIsInventoryScan1.
            String epcc = ""; int cnum = 0; int cnum2 = 0;
            int i, m;
            Byte[] bb = new Byte[5000];


            fIsInventoryScan1 = true;
            int j;
            string s, epc;
            byte Ant = 0;
            byte btSessio = 0;
            byte btTarge = 0;
            if (chaTID)
            {
                Ant = Convert.ToByte("2", 16);
                btSessio = Convert.ToByte("4", 16);
                btTarge = Convert.ToByte("1", 16);
            }
            else
            {
                Ant = 0x00;
                btSessio = 0x00;
                btTarge = 0x00;
            }
            // Uses frmcomportindex1 from connection2. The result lands in fCmdRet1.
            fCmdRet1 = StaticClassReaderB.Inventory_G2(ref fComAdr1, Ant, btSessio, btTarge, bb, ref cnum2, ref cnum, frmcomportindex1);
            if (fCmdRet1 == 1 | fCmdRet1 == 2 | fCmdRet1 == 3 | fCmdRet1 == 4 | fCmdRet1 == 0xFB)
            {
                byte[] daw = new byte[cnum2];
                Array.Copy(bb, daw, cnum2);
                s = ByteArrayToHexString(daw);
                fInventory_EPC_List1 = s;
                m = 0;
                if (cnum == 0)      //已查找结束
                    fIsInventoryScan1 = false;

                //打印ID号
                for (j = 0; j < cnum; j++)           //单次盘存中将本次找到的所有EPC写入EPC显示区中。
                {
                    i = daw[m];
                    epc = s.Substring(m * 2 + 2, i * 2);
                    m = m + i + 1;
                    if (epc.Length == i * 2)
                    {
                        epcc = epc;

                    }
                }
            }
            fIsInventoryScan1 = false;
            return epcc;
        }
        /// <summary>
        /// 单区盘存
        /// </summary>
        /// <param name="chaTID">是否盘存TID</param>
        /// <returns>epc 返回标签EPC</returns>
        public String Inventory(bool chaTID)
        {
            // Same single inventory for the unsuffixed network set. It returns the last EPC found,
            // or "".
            String epcc = ""; int cnum = 0; int cnum2 = 0;
            int i, m;
            Byte[] bb = new Byte[5000];


            // Inventory does not check this flag before setting it. It only signals to duCaozuo
            // that a scan is running.
            fIsInventoryScan = true;
            int j;
            string s, epc;
            byte Ant = 0;
            byte btSessio = 0;
            byte btTarge = 0;
            // The chaTID choice only changes the three constant arguments. Parsing of the response
            // is the same either way.
            if (chaTID)
            {
                Ant = Convert.ToByte("2", 16);
                btSessio = Convert.ToByte("4", 16);
                btTarge = Convert.ToByte("1", 16);
            }
            else
            {
                Ant = 0x00;
                btSessio = 0x00;
                btTarge = 0x00;
            }
                // Uses the handle opened by connection.
                fCmdRet=StaticClassReaderB.Inventory_G2(ref fComAdr, Ant, btSessio,btTarge, bb, ref cnum2, ref cnum, frmcomportindex);
                // With code 0xFB the driver is expected to report cnum 0, so the loop does not run
                // and the result stays "".
                if (fCmdRet == 1 | fCmdRet == 2 | fCmdRet == 3 | fCmdRet == 4 | fCmdRet == 0xFB)
                {
                    byte[] daw = new byte[cnum2];
                    Array.Copy(bb, daw, cnum2);
                    // Stored whole in fInventory_EPC_List before parsing, so callers can read
                    // every tag, not just the returned last one.
                    s = ByteArrayToHexString(daw);
                    fInventory_EPC_List = s;
                    m = 0;
                    if (cnum == 0)      //已查找结束
                        fIsInventoryScan = false;

                    //打印ID号
                    for (j = 0; j < cnum; j++)           //单次盘存中将本次找到的所有EPC写入EPC显示区中。
                    {
                        // Length byte of the current record. For a 12-byte EPC it is 0x0C, so the
                        // next 24 hex characters are taken.
                        i = daw[m];
                        epc = s.Substring(m * 2 + 2, i * 2);
                        m = m + i + 1;
                        if (epc.Length == i * 2)
                        {
                            epcc = epc;
                      
                        }
                    }
                }
                // The flag is cleared before returning, which lets duCaozuo run afterwards.
                fIsInventoryScan = false;
                return epcc;
            }


        /// <summary>
        /// Byte数组转换为16进制字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private String ByteArrayToHexString(Byte[] data)
        {
            // Produces two uppercase hex digits per byte with no separators. For example, {0x0A,
            // 0xFF} gives "0AFF".
            StringBuilder sb = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0'));
            // Convert.ToString with base 16 gives lowercase digits, so ToUpper is what makes the
            // output uppercase.
            return sb.ToString().ToUpper();
        }
        #endregion
        
        #region 错误日志

        /// <summary>
        /// Maps a driver return code to a description. Any code not listed, for example 0x06, gives
        /// "", so callers can get an empty text even after a completed call.
        /// </summary>
        private string GetReturnCodeDesc(int cmdRet)
        {
            // Codes 250 to 255 and 238 are written in decimal, the rest in hex. Codes 1 to 4 and
            // 0x15 to 0x18 share the same four texts.
            switch (cmdRet)
            {
                case 250:
                    return "有电子标签，但通信不畅，无法操作";
                case 251:
                    return "无电子标签可操作";
                case 252:
                    return "电子标签返回错误代码";
                case 253:
                    return "命令长度错误";
                case 254:
                    return "不合法的命令";
                case 255:
                    return "参数错误";
                case 238:
                    return "返回指令错误";

                case 0x00:
                    return "操作成功";
                case 0x01:
                    return "询查时间结束前返回";
                case 0x02:
                    return "指定的询查时间溢出";
                case 0x03:
                    return "本条消息之后，还有消息";
                case 0x04:
                    return "读写模块存储空间已满";
                case 0x05:
                    return "访问密码错误";
                case 0x09:
                    return "销毁密码错误";
                case 0x0A:
                    return "销毁密码不能为全0";
                case 0x0B:
                    return "电子标签不支持该命令";
                case 0x0C:
                    return "对该命令，访问密码不能为全0";
                case 0x0D:
                    return "电子标签已经被设置了读保护，不能再次设置";
                case 0x0E:
                    return "电子标签没有被设置读保护，不需要解锁";
                case 0x10:
                    return "有字节空间被锁定，写入失败";
                case 0x11:
                    return "不能锁定";
                case 0x12:
                    return "已经锁定，不能再次锁定";
                case 0x13:
                    return "参数保存失败,但设置的值在读写模块断电前有效";
                case 0x14:
                    return "无法调整";
                case 0x15:
                    return "询查时间结束前返回";
                case 0x16:
                    return "指定的询查时间溢出";
                case 0x17:
                    return "本条消息之后，还有消息";
                case 0x18:
                    return "读写模块存储空间已满";
                case 0x19:
                    return "电子不支持该命令或者访问密码不能为0";

                case 0x30:
                    return "通讯错误";
                case 0x31:
                    return "CRC校验错误";
                case 0x32:
                    return "返回数据长度有错误";
                case 0x33:
                    return "通讯繁忙，设备正在执行其他指令";
                case 0x34:
                    return "繁忙，指令正在执行";

                case 0x35:
                    return "端口已打开";
                case 0x36:
                    return "端口已关闭";
                case 0x37:
                    return "无效句柄";
                case 0x38:
                    return "无效端口";

                default:
                    return "";

            }
        }


        /// <summary>
        /// Returns only the description for the serial set's code, with no command prefix. The CMD
        /// and cmdStr arguments do not appear in the result.
        /// </summary>
        public string AddCmdLogch(string CMD, string cmdStr, int cmdRetch)
        {
            string write_data ="";

            try
            {
                // Example: code 0 gives "操作成功", and an unlisted code gives "".
                write_data =GetReturnCodeDesc(cmdRetch);
            }
            catch
            {
            }
            return write_data;
        }

        /// <summary>
        /// Like AddCmdLogch: it returns the bare description for a suffix-4 code.
        /// </summary>
        public string AddCmdLog4(string CMD, string cmdStr, int cmdRet4)
        {
            string write_data = "";
            try
            {
              write_data =GetReturnCodeDesc(cmdRet4);
            }
            catch
            {
            }
            return write_data;
        }
        /// <summary>
        /// Prefixes the description with cmdStr. For example, ("ReadData", "读", 0) gives "读: 操作成功".
        /// </summary>
        public string AddCmdLog3(string CMD, string cmdStr, int cmdRet3)
        {
            string write_data = "";
            try
            {
                // An unlisted code still yields the prefix, for example "读: ", so the text is
                // never empty.
                write_data =cmdStr + ": " + GetReturnCodeDesc(cmdRet3);
            }
            catch
            {
            }
             return write_data;
           
        }

        /// <summary>
        /// Same prefixed format as AddCmdLog3, used by the suffix-1 methods.
        /// </summary>
        public string AddCmdLog1(string CMD, string cmdStr, int cmdRet1)
        {
            string write_data = "";
            try
            {
                write_data = cmdStr + ": " + GetReturnCodeDesc(cmdRet1);
            }
            catch
            {
            }
            return write_data;
        }

        /// <summary>
        /// Prefixed format used by every unsuffixed method. The CMD argument is not part of the
        /// text.
        /// </summary>
        public string AddCmdLog(string CMD, string cmdStr, int cmdRet)
        {
            string write_data="";
            try
            {
                // Example: ("DestroyCard", "销毁标签", 251) gives "销毁标签: 无电子标签可操作".
                write_data = cmdStr + ": " + GetReturnCodeDesc(cmdRet);
            }
            catch
            {
            }
            return write_data;
        }

        
        
        #endregion
        #region 读取标签
        /// <summary>
        /// 读取标签数据并转换成16进制字符串输出,天线1
        /// </summary>
        /// <param name="EPCNumber">标签EPC号.</param>
        /// <param name="qishidizhi">起始地址.</param>
        /// <param name="changdu">读取长度.</param>
        /// <param name="fangwenmima">访问密码.</param>
        /// <param name="caozuoqu">区域选择.</param>
        /// <returns>读取到的数据和操作信息.</returns>

        public List<string> duCaozuo(string EPCNumber, string qishidizhi, string changdu, string fangwenmima, string caozuoqu)
        {
            // Always returns two entries: [0] the read data as hex (empty unless the read returned
            // 0), and [1] the status text.
            List<string> rfidCaoZuolist = new List<string>();
            String read_backdata = "";
            String dudata = "";
            // If the unsuffixed set is busy, for example during Inventory, nothing is read and
            // both entries come back empty.
            if (fIsInventoryScan == false)
            {
                fIsInventoryScan = true;
            // The try has only a finally, so conversion errors still reach the caller, but the
            // busy flag is cleared on the way out.
            try
            {
                Byte Mem = 0;
                Byte data_len = 0;
                Byte WordPtr = 0;
                Byte EPClen = 0;
                // Receive buffer of 320 bytes. A length above 160 words makes the copy below
                // throw, because it copies twice the word count.
                Byte[] data = new Byte[320];
                //清空
                MaskFlag = 0;
                // Masking is reset before each read, so the driver call always runs with flag,
                // address and length at 0.
                Maskadr = Convert.ToByte("00", 16);
                MaskLen = Convert.ToByte("00", 16);

                if (changdu == "")
                {
                    // Every early exit clears the busy flag again, as the finally below does
                    // for an exception.
                    fIsInventoryScan = false;
                }
                else
                {


                    if (EPCNumber == "")
                    {
                        fIsInventoryScan = false;
                    }
                    else
                    {
                        string FormatString = EPCNumber;
                        // Word count of the EPC text. It only sizes an array that the next lines
                        // replace.
                        Byte wordCntD = Convert.ToByte(FormatString.Length / 4);//增加
                        // The EPC length sent to the driver is in bytes. For example, 24 hex
                        // characters give 12.
                        EPClen = Convert.ToByte(FormatString.Length / 2);
                        Byte[] FormatBytes = new Byte[wordCntD];
                        FormatBytes = HexStringToByteArray(FormatString);

                        // Area names map to memory bank numbers 0 to 3. An unrecognised name
                        // leaves Mem at 0, the same as "保留".
                        if (caozuoqu == "保留")
                        {
                            Mem = 0;
                        }
                        if (caozuoqu == "EPC")
                        {
                            Mem = 1;
                        }
                        if (caozuoqu == "TID")
                        {
                            Mem = 2;
                        }
                        if (caozuoqu == "用户")
                        {
                            Mem = 3;
                        }
                        // Each remaining check that fails clears the flag and leaves both result
                        // entries empty. No message is shown.
                        if (fangwenmima == "")
                        {
                            fIsInventoryScan = false;
                        }
                        else if (qishidizhi == "")
                        {
                            fIsInventoryScan = false;
                        }
                        else
                        {

                            // The start address is parsed as hex but the length below as decimal.
                            // For example, "10" and "10" mean word 16 and 10 words.
                            WordPtr = Convert.ToByte(qishidizhi, 16);

                            // Length in words. Text that does not fit a byte throws here and
                            // propagates out of the method.
                            data_len = Convert.ToByte(changdu);
                            // Only an exact 8-character password proceeds, matching the 4-byte
                            // password array.
                            if (fangwenmima.Length != 8)
                            {
                                fIsInventoryScan = false;
                            }


                            else
                            {


                                // The parsed password replaces the shared unsuffixed password
                                // bytes before the read.
                                fPassWord = HexStringToByteArray(fangwenmima);
                                // Reads data_len words starting at WordPtr from bank Mem of the
                                // tag whose EPC is FormatBytes. The data lands in the buffer, and
                                // a tag error code in ferrorcode.
                                fCmdRet = StaticClassReaderB.ReadCard_G2(ref fComAdr, FormatBytes, Mem, WordPtr, data_len, fPassWord,
                                                 Maskadr, MaskLen, MaskFlag, data, EPClen, ref ferrorcode, frmcomportindex);

                                if (fCmdRet == 0)
                                {



                                    // Takes two bytes per word. For example, a length of 4 copies
                                    // 8 bytes, which become 16 hex characters.
                                    byte[] daw = new byte[data_len * 2];
                                    Array.Copy(data, daw, data_len * 2);
                                    dudata = Convert.ToString(ByteArrayToHexString(daw));
                                    // Status for a successful read, for example "读: 操作成功".
                                    read_backdata = AddCmdLog("ReadData", "读", fCmdRet);

                                }
                                // A tag error code overrides the status with a timestamped message
                                // that includes the GetErrorCodeDesc text. It can replace the
                                // success text even after a zero return.
                                if (ferrorcode != -1)
                                {
                                    read_backdata =
                                        DateTime.Now.ToLongTimeString() + " '读' 返回错误=0x" +
                                        Convert.ToString(ferrorcode, 2) + "(" +
                                        GetErrorCodeDesc(ferrorcode) + ")";
                                    // Reset to -1 so the same tag error is not reported again by
                                    // the next read.
                                    ferrorcode = -1;

                                }

                                fIsInventoryScan = false;
                            }
                        
                    }
                }
            }
            }
            finally
            {
                // Runs even when a conversion throws, so a failed call does not leave the set
                // marked busy.
                fIsInventoryScan = false;
            }
            }
            // The data entry is added first and the status second. Callers index the list by that
            // order.
            rfidCaoZuolist.Add(dudata);
            rfidCaoZuolist.Add(read_backdata);
            return rfidCaoZuolist;
        }
        /// <summary>
        /// 读取标签数据并转换成16进制字符串输出,天线2.
        /// </summary>
        /// <param name="EPCNumber">标签EPC号.</param>
        /// <param name="qishidizhi">起始地址.</param>
        /// <param name="changdu">读取长度.</param>
        /// <param name="fangwenmima">访问密码.</param>
        /// <param name="caozuoqu">区域选择.</param>
        /// <returns>读取到的数据和操作信息.</returns>

        public List<string> duCaozuo2(string EPCNumber, string qishidizhi, string changdu, string fangwenmima, string caozuoqu)
        {
            // Same read as duCaozuo on the suffix-1 set, but without a try/finally around the
            // body.
            List<string> rfidCaoZuolist2 = new List<string>();
            String read_backdata = "";
            String dudata = "";
            // Skips the read and returns two empty entries while Inventory2 has the suffix-1 set
            // marked busy.
            if (fIsInventoryScan1 == false)
            {
                fIsInventoryScan1 = true;
                Byte Mem = 0;
                Byte data_len = 0;
                Byte WordPtr = 0;
                Byte EPClen = 0;
                Byte[] data = new Byte[320];
                //清空
                MaskFlag1 = 0;
                Maskadr1 = Convert.ToByte("00", 16);
                MaskLen1 = Convert.ToByte("00", 16);

                if (changdu == "")
                {
                  
                    fIsInventoryScan1 = false;
                }
                else
                {


                    if (EPCNumber == "")
                    {
                       
                        fIsInventoryScan1 = false;
                    }
                    else
                    {
                        string FormatString = EPCNumber;
                        Byte wordCntD = Convert.ToByte(FormatString.Length / 4);//增加
                        EPClen = Convert.ToByte(FormatString.Length / 2);
                        Byte[] FormatBytes = new Byte[wordCntD];
                        FormatBytes = HexStringToByteArray(FormatString);

                        if (caozuoqu == "保留")
                        {
                            Mem = 0;
                        }
                        if (caozuoqu == "EPC")
                        {
                            Mem = 1;
                        }
                        if (caozuoqu == "TID")
                        {
                            Mem = 2;
                        }
                        if (caozuoqu == "用户")
                        {
                            Mem = 3;
                        }
                        if (fangwenmima == "")
                        {
                            
                            fIsInventoryScan1 = false;
                        }
                        else if (qishidizhi == "")
                        {
                          
                            fIsInventoryScan1 = false;
                        }
                        else
                        {

                            WordPtr = Convert.ToByte(qishidizhi, 16);

                            data_len = Convert.ToByte(changdu);
                            if (fangwenmima.Length != 8)
                            {
                                fIsInventoryScan1 = false;
                            }


                            else
                            {


                                fPassWord1 = HexStringToByteArray(fangwenmima);
                                // Reads over frmcomportindex1 with the suffix-1 address, password
                                // and mask fields.
                                fCmdRet1 = StaticClassReaderB.ReadCard_G2(ref fComAdr1, FormatBytes, Mem, WordPtr, data_len, fPassWord1,
                                                 Maskadr1, MaskLen1, MaskFlag1, data, EPClen, ref ferrorcode1, frmcomportindex1);

                                if (fCmdRet1 == 0)
                                {



                                    byte[] daw = new byte[data_len * 2];
                                    Array.Copy(data, daw, data_len * 2);
                                    dudata = Convert.ToString(ByteArrayToHexString(daw));
                                    read_backdata = AddCmdLog1("ReadData", "读", fCmdRet1);

                                }
                                // A tag error in ferrorcode1 replaces the status with a
                                // timestamped message and is then reset to -1.
                                if (ferrorcode1 != -1)
                                {
                                    read_backdata =
                                        DateTime.Now.ToLongTimeString() + " '读' 返回错误=0x" +
                                        Convert.ToString(ferrorcode1, 2) + "(" +
                                        GetErrorCodeDesc(ferrorcode1) + ")";
                                    ferrorcode1 = -1;

                                }

                                fIsInventoryScan1 = false;
                            }
                        }
                    }
                }
            }
            // Same two-entry layout: data hex first, status text second.
            rfidCaoZuolist2.Add(dudata);
            rfidCaoZuolist2.Add(read_backdata);
            return rfidCaoZuolist2;
        }

        /// <summary>
        /// 读取标签数据并转换成16进制字符串输出,天线3.
        /// </summary>
        /// <param name="EPCNumber">标签EPC号.</param>
        /// <param name="qishidizhi">起始地址.</param>
        /// <param name="changdu">读取长度.</param>
        /// <param name="fangwenmima">访问密码.</param>
        /// <param name="caozuoqu">区域选择.</param>
        /// <returns>读取到的数据和操作信息.</returns>

        public List<string> duCaozuo3(string EPCNumber, string qishidizhi, string changdu, string fangwenmima, string caozuoqu)
        {
            // Same read as duCaozuo2, on the suffix-3 set.
            List<string> rfidCaoZuolist3 = new List<string>();
            String read_backdata = "";
            String dudata = "";
            if (fIsInventoryScan3 == false)
            {
                fIsInventoryScan3 = true;
                Byte Mem = 0;
                Byte data_len = 0;
                Byte WordPtr = 0;
                Byte EPClen = 0;
                Byte[] data = new Byte[320];
                //清空
                MaskFlag3 = 0;
                Maskadr3 = Convert.ToByte("00", 16);
                MaskLen3 = Convert.ToByte("00", 16);

                if (changdu == "")
                {
                    fIsInventoryScan3 = false;
                }
                else
                {


                    if (EPCNumber == "")
                    {
                        fIsInventoryScan3 = false;
                    }
                    else
                    {
                        string FormatString = EPCNumber;
                        Byte wordCntD = Convert.ToByte(FormatString.Length / 4);//增加
                        EPClen = Convert.ToByte(FormatString.Length / 2);
                        Byte[] FormatBytes = new Byte[wordCntD];
                        FormatBytes = HexStringToByteArray(FormatString);

                        if (caozuoqu == "保留")
                        {
                            Mem = 0;
                        }
                        if (caozuoqu == "EPC")
                        {
                            Mem = 1;
                        }
                        if (caozuoqu == "TID")
                        {
                            Mem = 2;
                        }
                        if (caozuoqu == "用户")
                        {
                            Mem = 3;
                        }
                        if (fangwenmima == "")
                        {
                            fIsInventoryScan3 = false;
                        }
                        else if (qishidizhi == "")
                        {
                            fIsInventoryScan3 = false;
                        }
                        else
                        {

                            WordPtr = Convert.ToByte(qishidizhi, 16);

                            data_len = Convert.ToByte(changdu);
                            if (fangwenmima.Length != 8)
                            {
                                fIsInventoryScan3 = false;
                            }


                            else
                            {


                                fPassWord3 = HexStringToByteArray(fangwenmima);
                                // Reads over frmcomportindex3. The status text comes from
                                // AddCmdLog3, which includes the "读: " prefix.
                                fCmdRet3 = StaticClassReaderB.ReadCard_G2(ref fComAdr3, FormatBytes, Mem, WordPtr, data_len, fPassWord3,
                                                 Maskadr3, MaskLen3, MaskFlag3, data, EPClen, ref ferrorcode3, frmcomportindex3);

                                if (fCmdRet3 == 0)
                                {



                                    byte[] daw = new byte[data_len * 2];
                                    Array.Copy(data, daw, data_len * 2);
                                    dudata = Convert.ToString(ByteArrayToHexString(daw));
                                    read_backdata = AddCmdLog3("ReadData", "读", fCmdRet3);

                                }
                                if (ferrorcode3 != -1)
                                {
                                    read_backdata =
                                        DateTime.Now.ToLongTimeString() + " '读' 返回错误=0x" +
                                        Convert.ToString(ferrorcode3, 2) + "(" +
                                        GetErrorCodeDesc(ferrorcode3) + ")";
                                    ferrorcode3 = -1;

                                }

                                fIsInventoryScan3 = false;
                            }
                        }
                    }
                }
            }
            rfidCaoZuolist3.Add(dudata);
            rfidCaoZuolist3.Add(read_backdata);
            return rfidCaoZuolist3;
        }
        /// <summary>
        /// 读取标签数据并转换成16进制字符串输出,天线4.
        /// </summary>
        /// <param name="EPCNumber">标签EPC号.</param>
        /// <param name="qishidizhi">起始地址.</param>
        /// <param name="changdu">读取长度.</param>
        /// <param name="fangwenmima">访问密码.</param>
        /// <param name="caozuoqu">区域选择.</param>
        /// <returns>读取到的数据和操作信息.</returns>

        public List<string> duCaozuo4(string EPCNumber, string qishidizhi, string changdu, string fangwenmima, string caozuoqu)
        {
            // Same read as duCaozuo2, on the suffix-4 set.
            List<string> rfidCaoZuolist4 = new List<string>();
            String read_backdata = "";
            String dudata = "";
            if (fIsInventoryScan4 == false)
            {
                fIsInventoryScan4 = true;
                Byte Mem = 0;
                Byte data_len = 0;
                Byte WordPtr = 0;
                Byte EPClen = 0;
                Byte[] data = new Byte[320];
                //清空
                MaskFlag4 = 0;
                Maskadr4 = Convert.ToByte("00", 16);
                MaskLen4 = Convert.ToByte("00", 16);

                if (changdu == "")
                {
                    fIsInventoryScan4 = false;
                }
                else
                {


                    if (EPCNumber == "")
                    {
                        fIsInventoryScan4 = false;
                    }
                    else
                    {
                        string FormatString = EPCNumber;
                        Byte wordCntD = Convert.ToByte(FormatString.Length / 4);//增加
                        EPClen = Convert.ToByte(FormatString.Length / 2);
                        Byte[] FormatBytes = new Byte[wordCntD];
                        FormatBytes = HexStringToByteArray(FormatString);

                        if (caozuoqu == "保留")
                        {
                            Mem = 0;
                        }
                        if (caozuoqu == "EPC")
                        {
                            Mem = 1;
                        }
                        if (caozuoqu == "TID")
                        {
                            Mem = 2;
                        }
                        if (caozuoqu == "用户")
                        {
                            Mem = 3;
                        }
                        if (fangwenmima == "")
                        {
                            fIsInventoryScan4 = false;
                        }
                        else if (qishidizhi == "")
                        {
                            fIsInventoryScan4 = false;
                        }
                        else
                        {

                            WordPtr = Convert.ToByte(qishidizhi, 16);

                            data_len = Convert.ToByte(changdu);
                            if (fangwenmima.Length != 8)
                            {
                                fIsInventoryScan4 = false;
                            }


                            else
                            {


                                fPassWord4 = HexStringToByteArray(fangwenmima);
                                // Reads over frmcomportindex4. AddCmdLog4 gives the bare
                                // description, with no prefix.
                                fCmdRet4 = StaticClassReaderB.ReadCard_G2(ref fComAdr4, FormatBytes, Mem, WordPtr, data_len, fPassWord4,
                                                 Maskadr4, MaskLen4, MaskFlag4, data, EPClen, ref ferrorcode4, frmcomportindex4);

                                if (fCmdRet4 == 0)
                                {



                                    byte[] daw = new byte[data_len * 2];
                                    Array.Copy(data, daw, data_len * 2);
                                    dudata = Convert.ToString(ByteArrayToHexString(daw));
                                    read_backdata = AddCmdLog4("ReadData", "读", fCmdRet4);

                                }
                                if (ferrorcode4 != -1)
                                {
                                    read_backdata =
                                        DateTime.Now.ToLongTimeString() + " '读' 返回错误=0x" +
                                        Convert.ToString(ferrorcode4, 2) + "(" +
                                        GetErrorCodeDesc(ferrorcode4) + ")";
                                    ferrorcode4 = -1;

                                }

                                fIsInventoryScan4 = false;
                            }
                        }
                    }
                }
            }
            rfidCaoZuolist4.Add(dudata);
            rfidCaoZuolist4.Add(read_backdata);
            return rfidCaoZuolist4;
        }
        /// <summary>
        /// 读取标签数据并转换成16进制字符串输出
        /// </summary>
        /// <param name="EPCNumber">标签EPC号.</param>
        /// <param name="qishidizhi">起始地址.</param>
        /// <param name="changdu">读取长度.</param>
        /// <param name="fangwenmima">访问密码.</param>
        /// <param name="caozuoqu">区域选择.</param>
        /// <returns>读取到的数据和操作信息.</returns>

        public List<string> duCaozuoch(string EPCNumber, string qishidizhi, string changdu, string fangwenmima, string caozuoqu)
        {
            // Same read as duCaozuo2, on the serial (ch) set.
            List<string> rfidCaoZuolistch = new List<string>();
            String read_backdata = "";
            String dudata = "";
            if (fIsInventoryScanch == false)
            {
                fIsInventoryScanch = true;
                Byte Mem = 0;
                Byte data_len = 0;
                Byte WordPtr = 0;
                Byte EPClen = 0;
                Byte[] data = new Byte[320];
                //清空
                MaskFlagch = 0;
                Maskadrch = Convert.ToByte("00", 16);
                MaskLench = Convert.ToByte("00", 16);

                if (changdu == "")
                {
                    fIsInventoryScanch = false;
                }
                else
                {


                    if (EPCNumber == "")
                    {
                        fIsInventoryScanch = false;
                    }
                    else
                    {
                        string FormatString = EPCNumber;
                        Byte wordCntD = Convert.ToByte(FormatString.Length / 4);//增加
                        EPClen = Convert.ToByte(FormatString.Length / 2);
                        Byte[] FormatBytes = new Byte[wordCntD];
                        FormatBytes = HexStringToByteArray(FormatString);

                        if (caozuoqu == "保留")
                        {
                            Mem = 0;
                        }
                        if (caozuoqu == "EPC")
                        {
                            Mem = 1;
                        }
                        if (caozuoqu == "TID")
                        {
                            Mem = 2;
                        }
                        if (caozuoqu == "用户")
                        {
                            Mem = 3;
                        }
                        if (fangwenmima == "")
                        {
                            fIsInventoryScanch = false;
                        }
                        else if (qishidizhi == "")
                        {
                            fIsInventoryScanch = false;
                        }
                        else
                        {

                            WordPtr = Convert.ToByte(qishidizhi, 16);

                            data_len = Convert.ToByte(changdu);
                            if (fangwenmima.Length != 8)
                            {
                                fIsInventoryScanch = false;
                            }


                            else
                            {


                                fPassWordch = HexStringToByteArray(fangwenmima);
                                // Reads over the serial handle. The status text comes from
                                // AddCmdLogch, with no prefix.
                                fCmdRetch = StaticClassReaderB.ReadCard_G2(ref fComAdrch, FormatBytes, Mem, WordPtr, data_len, fPassWordch,
                                        Maskadrch, MaskLench, MaskFlagch, data, EPClen, ref ferrorcodech, frmcomportindexch);

                                if (fCmdRetch == 0)
                                {



                                    byte[] daw = new byte[data_len * 2];
                                    Array.Copy(data, daw, data_len * 2);
                                    dudata = Convert.ToString(ByteArrayToHexString(daw));
                                    read_backdata = AddCmdLogch("ReadData", "读", fCmdRetch);

                                }
                                if (ferrorcodech != -1)
                                {
                                    read_backdata =
                                        DateTime.Now.ToLongTimeString() + " '读' 返回错误=0x" +
                                        Convert.ToString(ferrorcodech, 2) + "(" +
                                        GetErrorCodeDesc(ferrorcodech) + ")";
                                    ferrorcodech = -1;

                                }

                                fIsInventoryScanch = false;
                            }
                        }
                    }
                }
            }
            rfidCaoZuolistch.Add(dudata);
            rfidCaoZuolistch.Add(read_backdata);
            return rfidCaoZuolistch;
        }

        /// <summary>
        /// 设置单张阅读保护.
        /// </summary>
        /// <returns></returns>
        public string ReadProtectBySerial(string EPCNumber, string PassWord)
        {
            // Returns the AddCmdLogch text, a timestamped success line, or a password-length
            // message.
            String read_backdata = "";
            // Only an exact 8-character password is sent. Any other length returns the message
            // text without calling the driver.
            if (PassWord.Length == 8)
            {
                MaskFlagch = 0;
                Maskadrch = Convert.ToByte("00", 16);
                MaskLench = Convert.ToByte("00", 16);
                Byte EPClen;
                string FormatString = EPCNumber;
                // Word count used only to size an array that the parsed bytes replace. The driver
                // receives the byte length on the next line.
                Byte wordCntD = Convert.ToByte(FormatString.Length / 4);//增加
                EPClen = Convert.ToByte(FormatString.Length / 2);
                Byte[] FormatBytes = new Byte[wordCntD];
                FormatBytes = HexStringToByteArray(FormatString);

                fPassWordch = HexStringToByteArray(PassWord);
                // Sends the read-protect command for the tag identified by FormatBytes, on the
                // serial handle, with masking off.
                fCmdRetch = StaticClassReaderB.SetReadProtect_G2(ref fComAdrch, FormatBytes, fPassWordch, Maskadrch,
                                                             MaskLench, MaskFlagch, EPClen, ref ferrorcodech, frmcomportindexch);
                read_backdata = AddCmdLogch("SetReadProtect_G2", "设置单张读保护", fCmdRetch);
                // On code 0 the generic description is replaced with a timestamped success line.
                if (fCmdRetch == 0)
                {
                    read_backdata = DateTime.Now.ToLongTimeString() + " '设置单张读保护'指令返回=0x00设置单张读保护成功";
                }
            }
            else
            {
                read_backdata = "访问密码是8位!";
            }
            return read_backdata;
        }
        /// <summary>
        /// 设置单张阅读保护.
        /// </summary>
        /// <returns></returns>
        public string ReadProtect(string EPCNumber, string PassWord)
        {
            // Same read-protect flow as ReadProtectBySerial, on the unsuffixed network set.
            String read_backdata = "";
            if (PassWord.Length == 8)
            {
                MaskFlag = 0;
                Maskadr = Convert.ToByte("00", 16);
                MaskLen = Convert.ToByte("00", 16);
                Byte EPClen;
                string FormatString = EPCNumber;
                Byte wordCntD = Convert.ToByte(FormatString.Length / 4);//增加
                EPClen = Convert.ToByte(FormatString.Length / 2);
                Byte[] FormatBytes = new Byte[wordCntD];
                FormatBytes = HexStringToByteArray(FormatString);

                fPassWord = HexStringToByteArray(PassWord);
                // Runs on the unsuffixed handle. The EPC and password are parsed just above.
                fCmdRet = StaticClassReaderB.SetReadProtect_G2(ref fComAdr, FormatBytes, fPassWord, Maskadr,
                                                             MaskLen, MaskFlag, EPClen, ref ferrorcode, frmcomportindex);
                read_backdata = AddCmdLog("SetReadProtect_G2", "设置单张读保护", fCmdRet);
                // A non-zero code keeps the prefixed AddCmdLog text, for example "设置单张读保护: 访问密码错误"
                // for 0x05.
                if (fCmdRet == 0)
                {
                    read_backdata = DateTime.Now.ToLongTimeString() + " '设置单张读保护'指令返回=0x00设置单张读保护成功";
                }
            }
            else
            {
                // Returned without contacting the reader.
                read_backdata = "访问密码是8位!";
            }
            return read_backdata;
        }


        /// <summary>
        /// 取消标签保护.
        /// </summary>
        /// <param></param>
        /// <returns></returns>
        public string CancelWriteProtect(string EPCNumber, string mima, string Area)
        {
            // Returns "" when the EPC is empty or the password is not exactly 8 characters, and
            // the AddCmdLog text otherwise.
            String write_backdata = "";
            Byte ReadWriteFlag = 0;
            Byte ProtectFlag = 0;
            //清空
            MaskFlag = 0;
            Maskadr = Convert.ToByte("00", 16);
            MaskLen = Convert.ToByte("00", 16);
            Byte pEpcLen;
            string epcs = EPCNumber;
            // An empty EPC skips everything, including the driver call.
            if (epcs != "")
            {
                Byte wordCntD = Convert.ToByte(epcs.Length / 4);
                pEpcLen = Convert.ToByte(epcs.Length / 2);
                Byte[] EpcByte2 = new Byte[wordCntD];
                EpcByte2 = HexStringToByteArray(epcs);

                // A password of the wrong length silently returns "", with no message.
                if (mima.Length == 8)
                {
                    fPassWord = HexStringToByteArray(mima);
                    // Here user, EPC and reserved map to ReadWriteFlag 4, 2 and 1. This differs
                    // from the 0 to 3 bank numbers used by the read and erase methods. Any other
                    // area leaves the flag at 0.
                    if (Area == "用户")
                    {
                        ReadWriteFlag = 4;
                        ProtectFlag = 0;
                    }
                    else if (Area == "EPC")
                    {
                        ReadWriteFlag = 2;
                        ProtectFlag = 0;
                    }
                    else if (Area == "保留")
                    {
                        ReadWriteFlag = 1;
                        ProtectFlag = 0;
                    }
                    // ProtectFlag 0 is what separates this call from writeProtect, which sends 2
                    // through the same driver function.
                    fCmdRet = StaticClassReaderB.SetCardProtect_G2(ref fComAdr, EpcByte2, ReadWriteFlag, ProtectFlag,
                                               fPassWord, Maskadr, MaskLen, MaskFlag, pEpcLen, ref ferrorcode, frmcomportindex);
                    // The status text comes from the prefixed AddCmdLog.
                    write_backdata = AddCmdLog("SetCardProtect", "设置保护", fCmdRet);
                }
            }
            return write_backdata;
        }
        /// <summary>
        /// 取消标签保护.
        /// </summary>
        /// <param></param>
        /// <returns></returns>
        public string CancelProtectBySerial(string EPCNumber, string mima, string Area)
        {
            // Same cancel flow as CancelWriteProtect, on the serial (ch) set.
            String write_backdata = "";
            Byte ReadWriteFlag = 0;
            Byte ProtectFlag = 0;
            //清空
            MaskFlagch = 0;
            Maskadrch = Convert.ToByte("00", 16);
            MaskLench = Convert.ToByte("00", 16);
            Byte pEpcLen;
            string epcs = EPCNumber;
            if (epcs != "")
            {
                Byte wordCntD = Convert.ToByte(epcs.Length / 4);
                pEpcLen = Convert.ToByte(epcs.Length / 2);
                Byte[] EpcByte2 = new Byte[wordCntD];
                EpcByte2 = HexStringToByteArray(epcs);

                if (mima.Length == 8)
                {
                    fPassWordch = HexStringToByteArray(mima);
                    if (Area == "用户")
                    {
                        ReadWriteFlag = 4;
                        ProtectFlag = 0;
                    }
                    else if (Area == "EPC")
                    {
                        ReadWriteFlag = 2;
                        ProtectFlag = 0;
                    }
                    else if (Area == "保留")
                    {
                        ReadWriteFlag = 1;
                        ProtectFlag = 0;
                    }
                    // Sends ProtectFlag 0 on the serial handle. The result text comes from
                    // AddCmdLogch.
                    fCmdRetch = StaticClassReaderB.SetCardProtect_G2(ref fComAdrch, EpcByte2, ReadWriteFlag, ProtectFlag,
                                               fPassWordch, Maskadrch, MaskLench, MaskFlagch, pEpcLen, ref ferrorcodech, frmcomportindexch);
                    write_backdata = AddCmdLogch("SetCardProtect", "设置保护", fCmdRetch);
                }
            }
            return write_backdata;
        } 
        /// <summary>
        /// 写保护.
        /// </summary>
        /// <param></param>
        /// <returns></returns>
        public string W_ProtectBySerial(string EPCNumber, string mima,string ProtectArea)
        {
            // Same protect flow as writeProtect, on the serial (ch) set.
            String write_backdata = "";
            Byte ReadWriteFlag = 0;
            Byte ProtectFlag = 0;
            //清空
            MaskFlagch = 0;
            Maskadrch = Convert.ToByte("00", 16);
            MaskLench = Convert.ToByte("00", 16);
            Byte pEpcLen;
            string epcs = EPCNumber;
            if (epcs != "")
            {
                Byte wordCntD = Convert.ToByte(epcs.Length / 4);
                pEpcLen = Convert.ToByte(epcs.Length / 2);
                Byte[] EpcByte2 = new Byte[wordCntD];
                EpcByte2 = HexStringToByteArray(epcs);

                if (mima.Length == 8)
                {
                    fPassWordch = HexStringToByteArray(mima);
                    // Same area mapping as the cancel methods (user 4, EPC 2, reserved 1), but
                    // with ProtectFlag 2.
                    if (ProtectArea == "用户")
                    {
                        ReadWriteFlag = 4;
                        ProtectFlag = 2;
                    }
                    else if (ProtectArea == "EPC")
                    {
                        ReadWriteFlag = 2;
                        ProtectFlag = 2;
                    }
                    else if (ProtectArea == "保留")
                    {
                        ReadWriteFlag = 1;
                        ProtectFlag = 2;
                    }
                    // Same driver function as CancelProtectBySerial. Only the ProtectFlag value
                    // differs.
                    fCmdRetch = StaticClassReaderB.SetCardProtect_G2(ref fComAdrch, EpcByte2, ReadWriteFlag, ProtectFlag,
                                               fPassWordch, Maskadrch, MaskLench, MaskFlagch, pEpcLen, ref ferrorcodech, frmcomportindexch);
                    write_backdata = AddCmdLogch("SetCardProtect", "设置保护", fCmdRetch);
                }
            }
            return write_backdata;
        }
        /// <summary>
        /// 写保护.
        /// </summary>
        /// <param></param>
        /// <returns></returns>
        public string writeProtect(string EPCNumber, string mima,string ProtectArea)
        {
            // Returns "" when the EPC is empty or the password is not exactly 8 characters, and
            // the AddCmdLog text otherwise.
            String write_backdata = "";
            Byte ReadWriteFlag = 0;
            Byte ProtectFlag = 0;
            //清空
            MaskFlag = 0;
            Maskadr = Convert.ToByte("00", 16);
            MaskLen = Convert.ToByte("00", 16);
            Byte pEpcLen;
            string epcs = EPCNumber;
            if (epcs != "")
            {
                Byte wordCntD = Convert.ToByte(epcs.Length / 4);
                pEpcLen = Convert.ToByte(epcs.Length / 2);
                Byte[] EpcByte2 = new Byte[wordCntD];
                EpcByte2 = HexStringToByteArray(epcs);

                if (mima.Length == 8)
                {
                    fPassWord = HexStringToByteArray(mima);
                    // An area other than the three listed leaves both flags at 0, so the call then
                    // matches what a cancel with flag 0 would send.
                    if (ProtectArea =="用户")
                    {
                        ReadWriteFlag = 4;
                        ProtectFlag = 2;
                    }
                    else if (ProtectArea =="EPC")
                    {
                        ReadWriteFlag = 2;
                        ProtectFlag = 2;
                    }
                    else if (ProtectArea =="保留")
                    {
                        ReadWriteFlag = 1;
                        ProtectFlag = 2;
                    }
                    // Runs on the unsuffixed handle with ProtectFlag 2 and masking off.
                    fCmdRet = StaticClassReaderB.SetCardProtect_G2(ref fComAdr, EpcByte2, ReadWriteFlag, ProtectFlag,
                                               fPassWord, Maskadr, MaskLen, MaskFlag, pEpcLen, ref ferrorcode, frmcomportindex);
                    write_backdata = AddCmdLog("SetCardProtect", "设置保护", fCmdRet);
                }
            }
            return write_backdata;
        }
        /// <summary>
        /// Maps the tag error code returned in ferrorcode to text. Unknown codes give "".
        /// </summary>
        private string GetErrorCodeDesc(int cmdRet)
        {
            switch (cmdRet)
            {
                case 3:
                    return "存储器超限或不被支持的PC值";
                case 4:
                    return "存储器锁定";
                case 11:
                    return "电源不足";
                case 0:
                    return "其它错误";
                case 15:
                    return "非特定错误";

                // Any unlisted error code yields "", so the read message ends with "()".
                default:
                    return "";

            }
        }
        /// <summary>
        /// 销毁标签.
        /// </summary>
        /// <param name="epcNumber">EPC号码</param>
        /// <param name="destroyPSD">销毁密码</param>
        /// <returns></returns>
        public string DestoryCard(string epcNumber, string destroyPSD)
        {
            // Returns the AddCmdLog text, a timestamped success line, or a password-length
            // message.
            string backData = "";
            // Only a destroy password of exactly 8 characters reaches the driver.
            if (destroyPSD.Length == 8)
            {
                MaskFlag = 0;
                Maskadr = Convert.ToByte("00", 16);
                MaskLen = Convert.ToByte("00", 16);
                byte pEpcLen;
                string epcs;
                byte WordCntD;
                byte[] bytes;
                var showTime = DateTime.Now;
                // This timestamp is overwritten by the AddCmdLog result below, so it never reaches
                // the caller.
                backData = showTime.ToLongTimeString() + "";
                epcs = epcNumber;

                WordCntD = Convert.ToByte(epcs.Length / 4);

                // EPC length in bytes. For example, 24 hex characters give 12.
                pEpcLen = Convert.ToByte(epcs.Length / 2);


                bytes = new Byte[WordCntD];
                bytes = HexStringToByteArray(epcs);

                fPassWord = HexStringToByteArray(destroyPSD);
                // Sends the destroy command for the tag identified by bytes, with the destroy
                // password in fPassWord.
                fCmdRet = StaticClassReaderB.DestroyCard_G2(ref fComAdr, bytes, fPassWord, Maskadr, MaskLen, MaskFlag,
                                                            pEpcLen, ref ferrorcode, frmcomportindex);
                backData = AddCmdLog("DestroyCard", "销毁标签", fCmdRet);
                // On code 0 the prefixed description is replaced with a timestamped success line.
                if (fCmdRet == 0)
                {
                    backData = DateTime.Now.ToLongTimeString() + " “销毁标签”指令返回=0x00(销毁成功)";
                }

            }
            else
            {
                // Returned without contacting the reader.
                backData = "销毁密码是8位!!";
            }
            return backData;
        }


        /// <summary>
        /// //写数据天线2.
        /// </summary>
        /// <param name="EPCNumber">标签EPC号.</param>
        /// <param name="qishidizhi">起始地址.</param>
        /// <param name="changdu">长度.</param>
        /// <param name="fangwenmima">访问密码.</param>
        /// <param name="caozuoquyu">区域选择.</param>
        /// <param name="shurushuju">写入的数据.</param>
        /// <returns></returns>
        public string writeData2(string EPCNumber, string qishidizhi, string changdu, string fangwenmima, string caozuoquyu, string shurushuju)
        {
            // Returns the AddCmdLog1 text after a driver call, or "" on any validation failure or
            // exception. Several of those failures also show a message box.
            String write_back_data = "";
            // Every exception, including parse errors in the hex or numeric inputs, is swallowed
            // and leads to an empty return.
            try
            {
                Byte WordPtr;
                Byte Mem = 0x00;
                Byte wordCnt = 0x00;
                byte WrittenDataLen = 0;
                int WrittenDataNum = 0;
                //清空
                MaskFlag1 = 0;
                Maskadr1 = Convert.ToByte("00", 16);
                MaskLen1 = Convert.ToByte("00", 16);

                // An empty EPC skips everything here and returns "" without a message.
                if (EPCNumber != "")
                {
                    string FormatString;
                    string FormatString2 = EPCNumber;
                    // Word count of the EPC. The byte length on the next line is derived from it.
                    Byte WordCntD = Convert.ToByte(FormatString2.Length / 4);
                    // Derived from whole words, so a length that is not a multiple of 4 is rounded
                    // down. For example, "123456" gives 2, while FormatBytes holds 3 bytes.
                    Byte EPClen = Convert.ToByte(WordCntD * 2);           //EPC长度转换成字节长度
                    Byte[] FormatBytes = new Byte[WordCntD];
                    FormatBytes = HexStringToByteArray(FormatString2);
                    // Same area-to-bank mapping as the read methods. An unrecognised name leaves
                    // Mem at 0.
                    if (caozuoquyu == "保留")
                    {
                        Mem = 0;
                    }
                    if (caozuoquyu == "EPC")
                    {
                        Mem = 1;
                    }
                    if (caozuoquyu == "TID")
                    {
                        Mem = 2;
                    }
                    if (caozuoquyu == "用户")
                    {
                        Mem = 3;
                    }
                    // An empty start address or length only shows a message box, and the method
                    // returns "".
                    if (qishidizhi == "")
                    {
                        MessageBox.Show("起始地址为空", "信息提示");
                    }
                    else
                    {
                        if (changdu == "")
                        {
                            MessageBox.Show("长度不能为空!", "信息提示");

                        }
                        else
                        {

                            // Start (hex) plus length (decimal) must not exceed 120. For example,
                            // "10" and "100" give 116 and pass, while "10" and "110" give 126 and
                            // silently return "".
                            if (Convert.ToInt32(qishidizhi, 16) + Convert.ToInt32(changdu) <= 120 && fangwenmima != "")
                            {

                                WordPtr = Convert.ToByte(qishidizhi, 16);
                                // A length that does not fit a byte, for example "-5", throws here
                                // into the catch, and the method returns "".
                                Convert.ToByte(changdu);
                                // A password of any length other than 8 silently returns "".
                                if (fangwenmima.Length == 8)
                                {

                                    fPassWord1 = HexStringToByteArray(fangwenmima);
                                    if (shurushuju != "")
                                    {
                                        FormatString = shurushuju;
                                        // The data must be whole words (four hex characters each).
                                        // Otherwise a message box appears and nothing is written.
                                        if (FormatString.Length % 4 != 0)
                                        {
                                            MessageBox.Show("以字为单位输入.", "写");
                                        }

                                        else
                                        {
                                            // For example, "11223344" gives 2 words.
                                            wordCnt = Convert.ToByte(FormatString.Length / 4);   //字长度

                                            Byte[] Writebytes = new byte[wordCnt * 2];
                                            Writebytes = HexStringToByteArray(FormatString);
                                            // Byte length sent to the driver: two bytes per word,
                                            // so 4 for the example.
                                            WrittenDataLen = Convert.ToByte(wordCnt * 2);       //字长度转换成字节长度
                                            // For the EPC area the start address entered is
                                            // ignored and the data is prefixed with a fixed word.
                                            if (caozuoquyu == "EPC")
                                            {
                                                // Writing to the EPC area always starts at word 1,
                                                // whatever start address the caller gave.
                                                WordPtr = 1;
                                                // The length grows by the 2 prefix bytes. For
                                                // example, "11223344" gives 8/2 + 2 = 6.
                                                WrittenDataLen = Convert.ToByte((shurushuju.Length / 2) + 2);
                                                // Prepends the hex "2000", so the example becomes
                                                // {0x20, 0x00, 0x11, 0x22, 0x33, 0x44}.
                                                Writebytes = HexStringToByteArray("2000" + shurushuju);

                                            }
                                            // Writes WrittenDataLen bytes into bank Mem at WordPtr
                                            // of the tag whose EPC is FormatBytes, over the
                                            // suffix-1 handle.
                                            fCmdRet1 = StaticClassReaderB.WriteCard_G2(ref fComAdr1, FormatBytes, Mem, WordPtr, WrittenDataLen,
                                                                       Writebytes, fPassWord1, Maskadr1, MaskLen1, MaskFlag1, WrittenDataNum, EPClen, ref ferrorcode1, frmcomportindex1);
                                            write_back_data = AddCmdLog1("Write data", "写", fCmdRet1);
                                            // A message box confirms only code 0. The text
                                            // returned is the same either way.
                                            if (fCmdRet1 == 0)
                                            {
                                                MessageBox.Show("写入成功");
                                            }

                                        }
                                    }
                                }
                            }

                        }
                    }
                }

            }
            catch
            {

            }
            // Empty for every path that did not reach the driver.
            return write_back_data;
        }
        /// <summary>
        /// //写数据天线3.
        /// </summary>
        /// <param name="EPCNumber">标签EPC号.</param>
        /// <param name="qishidizhi">起始地址.</param>
        /// <param name="changdu">长度.</param>
        /// <param name="fangwenmima">访问密码.</param>
        /// <param name="caozuoquyu">区域选择.</param>
        /// <param name="shurushuju">写入的数据.</param>
        /// <returns></returns>
        public string writeData3(string EPCNumber, string qishidizhi, string changdu, string fangwenmima, string caozuoquyu, string shurushuju)
        {
            // Same write flow as writeData2, on the suffix-3 set.
            String write_back_data = "";
            try
            {
                Byte WordPtr;
                Byte Mem = 0x00;
                Byte wordCnt = 0x00;
                byte WrittenDataLen = 0;
                int WrittenDataNum = 0;
                //清空
                MaskFlag3 = 0;
                Maskadr3 = Convert.ToByte("00", 16);
                MaskLen3 = Convert.ToByte("00", 16);

                if (EPCNumber != "")
                {
                    string FormatString;
                    string FormatString2 = EPCNumber;
                    Byte WordCntD = Convert.ToByte(FormatString2.Length / 4);
                    Byte EPClen = Convert.ToByte(WordCntD * 2);           //EPC长度转换成字节长度
                    Byte[] FormatBytes = new Byte[WordCntD];
                    FormatBytes = HexStringToByteArray(FormatString2);
                    if (caozuoquyu == "保留")
                    {
                        Mem = 0;
                    }
                    if (caozuoquyu == "EPC")
                    {
                        Mem = 1;
                    }
                    if (caozuoquyu == "TID")
                    {
                        Mem = 2;
                    }
                    if (caozuoquyu == "用户")
                    {
                        Mem = 3;
                    }
                    if (qishidizhi == "")
                    {
                        MessageBox.Show("起始地址为空", "信息提示");
                    }
                    else
                    {
                        if (changdu == "")
                        {
                            MessageBox.Show("长度不能为空!", "信息提示");

                        }
                        else
                        {

                            if (Convert.ToInt32(qishidizhi, 16) + Convert.ToInt32(changdu) <= 120 && fangwenmima != "")
                            {

                                WordPtr = Convert.ToByte(qishidizhi, 16);
                                Convert.ToByte(changdu);
                                if (fangwenmima.Length == 8)
                                {

                                    fPassWord3 = HexStringToByteArray(fangwenmima);
                                    if (shurushuju != "")
                                    {
                                        FormatString = shurushuju;
                                        if (FormatString.Length % 4 != 0)
                                        {
                                            MessageBox.Show("以字为单位输入.", "写");
                                        }

                                        else
                                        {
                                            wordCnt = Convert.ToByte(FormatString.Length / 4);   //字长度

                                            Byte[] Writebytes = new byte[wordCnt * 2];
                                            Writebytes = HexStringToByteArray(FormatString);
                                            WrittenDataLen = Convert.ToByte(wordCnt * 2);       //字长度转换成字节长度
                                            if (caozuoquyu == "EPC")
                                            {
                                                WordPtr = 1;
                                                WrittenDataLen = Convert.ToByte((shurushuju.Length / 2) + 2);
                                                Writebytes = HexStringToByteArray("2000" + shurushuju);

                                            }
                                            // Writes over frmcomportindex3 with the suffix-3
                                            // password and mask fields.
                                            fCmdRet3 = StaticClassReaderB.WriteCard_G2(ref fComAdr3, FormatBytes, Mem, WordPtr, WrittenDataLen,
                                                                       Writebytes, fPassWord3, Maskadr3, MaskLen3, MaskFlag3, WrittenDataNum, EPClen, ref ferrorcode3, frmcomportindex3);
                                            write_back_data = AddCmdLog3("Write data", "写", fCmdRet3);
                                            if (fCmdRet3 == 0)
                                            {
                                                MessageBox.Show("写入成功");
                                            }

                                        }
                                    }
                                }
                            }

                        }
                    }
                }

            }
            catch
            {

            }
            return write_back_data;
        }
        /// <summary>
        /// //写数据天线4.
        /// </summary>
        /// <param name="EPCNumber">标签EPC号.</param>
        /// <param name="qishidizhi">起始地址.</param>
        /// <param name="changdu">长度.</param>
        /// <param name="fangwenmima">访问密码.</param>
        /// <param name="caozuoquyu">区域选择.</param>
        /// <param name="shurushuju">写入的数据.</param>
        /// <returns></returns>
        public string writeData4(string EPCNumber, string qishidizhi, string changdu, string fangwenmima, string caozuoquyu, string shurushuju)
        {
            // Same write flow as writeData2, on the suffix-4 set.
            String write_back_data = "";
            try
            {
                Byte WordPtr;
                Byte Mem = 0x00;
                Byte wordCnt = 0x00;
                byte WrittenDataLen = 0;
                int WrittenDataNum = 0;
                //清空
                MaskFlag4 = 0;
                Maskadr4 = Convert.ToByte("00", 16);
                MaskLen4 = Convert.ToByte("00", 16);

                if (EPCNumber != "")
                {
                    string FormatString;
                    string FormatString2 = EPCNumber;
                    Byte WordCntD = Convert.ToByte(FormatString2.Length / 4);
                    Byte EPClen = Convert.ToByte(WordCntD * 2);           //EPC长度转换成字节长度
                    Byte[] FormatBytes = new Byte[WordCntD];
                    FormatBytes = HexStringToByteArray(FormatString2);
                    if (caozuoquyu == "保留")
                    {
                        Mem = 0;
                    }
                    if (caozuoquyu == "EPC")
                    {
                        Mem = 1;
                    }
                    if (caozuoquyu == "TID")
                    {
                        Mem = 2;
                    }
                    if (caozuoquyu == "用户")
                    {
                        Mem = 3;
                    }
                    if (qishidizhi == "")
                    {
                        MessageBox.Show("起始地址为空", "信息提示");
                    }
                    else
                    {
                        if (changdu == "")
                        {
                            MessageBox.Show("长度不能为空!", "信息提示");

                        }
                        else
                        {

                            if (Convert.ToInt32(qishidizhi, 16) + Convert.ToInt32(changdu) <= 120 && fangwenmima != "")
                            {

                                WordPtr = Convert.ToByte(qishidizhi, 16);
                                Convert.ToByte(changdu);
                                if (fangwenmima.Length == 8)
                                {

                                    fPassWord4 = HexStringToByteArray(fangwenmima);
                                    if (shurushuju != "")
                                    {
                                        FormatString = shurushuju;
                                        if (FormatString.Length % 4 != 0)
                                        {
                                            MessageBox.Show("以字为单位输入.", "写");
                                        }

                                        else
                                        {
                                            wordCnt = Convert.ToByte(FormatString.Length / 4);   //字长度

                                            Byte[] Writebytes = new byte[wordCnt * 2];
                                            Writebytes = HexStringToByteArray(FormatString);
                                            WrittenDataLen = Convert.ToByte(wordCnt * 2);       //字长度转换成字节长度
                                            if (caozuoquyu == "EPC")
                                            {
                                                WordPtr = 1;
                                                WrittenDataLen = Convert.ToByte((shurushuju.Length / 2) + 2);
                                                Writebytes = HexStringToByteArray("2000" + shurushuju);

                                            }
                                            // Writes over frmcomportindex4. The result text is the
                                            // bare AddCmdLog4 description.
                                            fCmdRet4 = StaticClassReaderB.WriteCard_G2(ref fComAdr4, FormatBytes, Mem, WordPtr, WrittenDataLen,
                                                                       Writebytes, fPassWord4, Maskadr4, MaskLen4, MaskFlag4, WrittenDataNum, EPClen, ref ferrorcode4, frmcomportindex4);
                                            write_back_data = AddCmdLog4("Write data", "写", fCmdRet4);
                                            if (fCmdRet4 == 0)
                                            {
                                                MessageBox.Show("写入成功");
                                            }

                                        }
                                    }
                                }
                            }

                        }
                    }
                }

            }
            catch
            {

            }
            return write_back_data;
        }
        /// <summary>
        /// //写数据.
        /// </summary>
        /// <param name="EPCNumber">标签EPC号.</param>
        /// <param name="qishidizhi">起始地址.</param>
        /// <param name="changdu">长度.</param>
        /// <param name="fangwenmima">访问密码.</param>
        /// <param name="caozuoquyu">区域选择.</param>
        /// <param name="shurushuju">写入的数据.</param>
        /// <returns></returns>
        public string writeDatach(string EPCNumber, string qishidizhi, string changdu, string fangwenmima, string caozuoquyu, string shurushuju)
        {
            // Same write flow as writeData2, on the serial (ch) set. Here an empty EPC returns a
            // message instead of "", and no success box is shown.
            String write_back_data = "";
            try
            {
                Byte WordPtr;
                Byte Mem = 0x00;
                Byte wordCnt = 0x00;
                byte WrittenDataLen = 0;
                int WrittenDataNum = 0;
                //清空
                MaskFlagch = 0;
                Maskadrch = Convert.ToByte("00", 16);
                MaskLench = Convert.ToByte("00", 16);

                if (EPCNumber != "")
                {
                    string FormatString;
                    string FormatString2 = EPCNumber;
                    Byte WordCntD = Convert.ToByte(FormatString2.Length / 4);
                    Byte EPClen = Convert.ToByte(WordCntD * 2);           //EPC长度转换成字节长度
                    Byte[] FormatBytes = new Byte[WordCntD];
                    FormatBytes = HexStringToByteArray(FormatString2);
                    if (caozuoquyu == "保留")
                    {
                        Mem = 0;
                    }
                    if (caozuoquyu == "EPC")
                    {
                        Mem = 1;
                    }
                    if (caozuoquyu == "TID")
                    {
                        Mem = 2;
                    }
                    if (caozuoquyu == "用户")
                    {
                        Mem = 3;
                    }
                    if (qishidizhi == "")
                    {
                        MessageBox.Show("起始地址为空", "信息提示");
                    }
                    else
                    {
                        if (changdu == "")
                        {
                            MessageBox.Show("长度不能为空!", "信息提示");

                        }
                        else
                        {

                            if (Convert.ToInt32(qishidizhi, 16) + Convert.ToInt32(changdu) <= 120 && fangwenmima != "")
                            {

                                WordPtr = Convert.ToByte(qishidizhi, 16);
                                Convert.ToByte(changdu);
                                if (fangwenmima.Length == 8)
                                {

                                    fPassWordch = HexStringToByteArray(fangwenmima);
                                    if (shurushuju != "")
                                    {
                                        FormatString = shurushuju;
                                        if (FormatString.Length % 4 != 0)
                                        {
                                            MessageBox.Show("以字为单位输入.", "写");
                                        }

                                        else
                                        {
                                            wordCnt = Convert.ToByte(FormatString.Length / 4);   //字长度

                                            Byte[] Writebytes = new byte[wordCnt * 2];
                                            Writebytes = HexStringToByteArray(FormatString);
                                            WrittenDataLen = Convert.ToByte(wordCnt * 2);       //字长度转换成字节长度
                                            if (caozuoquyu == "EPC")
                                            {
                                                WordPtr = 1;
                                                WrittenDataLen = Convert.ToByte((shurushuju.Length / 2) + 2);
                                                Writebytes = HexStringToByteArray("2000" + shurushuju);

                                            }
                                            // Writes over the serial handle. The EPC-area prefix
                                            // and WordPtr 1 rule above still apply.
                                            fCmdRetch = StaticClassReaderB.WriteCard_G2(ref fComAdrch, FormatBytes, Mem, WordPtr, WrittenDataLen,
                                                                       Writebytes, fPassWordch, Maskadrch, MaskLench, MaskFlagch, WrittenDataNum, EPClen, ref ferrorcodech, frmcomportindexch);
                                            write_back_data = AddCmdLogch("Write data", "写", fCmdRetch);
                                        }

                                    }
                                }
                            }

                        }
                    }
                }
                else
                {
                    // The only validation failure that this method reports through its return
                    // value rather than a message box or "".
                    write_back_data = "EPC号码不能为空!";
                }

            }
            catch
            {

            }
            return write_back_data;
        }
        /// <summary>
        /// //写数据.
        /// </summary>
        /// <param name="EPCNumber">标签EPC号.</param>
        /// <param name="qishidizhi">起始地址.</param>
        /// <param name="changdu">长度.</param>
        /// <param name="fangwenmima">访问密码.</param>
        /// <param name="caozuoquyu">区域选择.</param>
        /// <param name="shurushuju">写入的数据.</param>
        /// <returns></returns>
        public string writeData(string EPCNumber, string qishidizhi, string changdu, string fangwenmima, string caozuoquyu, string shurushuju)
        {
            // Same write flow as writeDatach, on the unsuffixed network set.
            String write_back_data = "";
            try
            {
                Byte WordPtr;
                Byte Mem = 0x00;
                Byte wordCnt = 0x00;
                byte WrittenDataLen = 0;
                int WrittenDataNum = 0;
                //清空
                MaskFlag = 0;
                Maskadr = Convert.ToByte("00", 16);
                MaskLen = Convert.ToByte("00", 16);

                if (EPCNumber != "")
                {
                    string FormatString;
                    string FormatString2 = EPCNumber;
                    Byte WordCntD = Convert.ToByte(FormatString2.Length / 4);
                    Byte EPClen = Convert.ToByte(WordCntD * 2);           //EPC长度转换成字节长度
                    Byte[] FormatBytes = new Byte[WordCntD];
                    FormatBytes = HexStringToByteArray(FormatString2);
                    if (caozuoquyu == "保留")
                    {
                        Mem = 0;
                    }
                    if (caozuoquyu == "EPC")
                    {
                        Mem = 1;
                    }
                    if (caozuoquyu == "TID")
                    {
                        Mem = 2;
                    }
                    if (caozuoquyu == "用户")
                    {
                        Mem = 3;
                    }
                    if (qishidizhi == "")
                    {
                        MessageBox.Show("起始地址为空", "信息提示");
                    }
                    else
                    {
                        if (changdu == "")
                        {
                            MessageBox.Show("长度不能为空!", "信息提示");

                        }
                        else
                        {

                            if (Convert.ToInt32(qishidizhi, 16) + Convert.ToInt32(changdu) <= 120 && fangwenmima != "")
                            {

                                WordPtr = Convert.ToByte(qishidizhi, 16);
                                Convert.ToByte(changdu);
                                if (fangwenmima.Length == 8)
                                {

                                    fPassWord = HexStringToByteArray(fangwenmima);
                                    if (shurushuju != "")
                                    {
                                        FormatString = shurushuju;
                                        if (FormatString.Length % 4 != 0)
                                        {
                                            MessageBox.Show("以字为单位输入.", "写");
                                        }

                                        else
                                        {
                                            wordCnt = Convert.ToByte(FormatString.Length / 4);   //字长度

                                            Byte[] Writebytes = new byte[wordCnt * 2];
                                            Writebytes = HexStringToByteArray(FormatString);
                                            WrittenDataLen = Convert.ToByte(wordCnt * 2);       //字长度转换成字节长度
                                            if (caozuoquyu == "EPC")
                                            {
                                                WordPtr = 1;
                                                WrittenDataLen = Convert.ToByte((shurushuju.Length / 2) + 2);
                                                Writebytes = HexStringToByteArray("2000" + shurushuju);

                                            }
                                            // Writes over the handle opened by connection.
                                            fCmdRet = StaticClassReaderB.WriteCard_G2(ref fComAdr, FormatBytes, Mem, WordPtr, WrittenDataLen,
                                                                       Writebytes, fPassWord, Maskadr, MaskLen, MaskFlag, WrittenDataNum, EPClen, ref ferrorcode, frmcomportindex);
                                            write_back_data = AddCmdLog("Write data", "写", fCmdRet);

                                        }
                                    }
                                }
                            }

                        }
                    }
                }
                else
                {
                    // Returned for an empty EPC. Other validation failures return "".
                    write_back_data = "EPC号不能为空!";
                }

            }
            catch
            {

            }
            return write_back_data;
        }
        #region//块擦除.
        /// <summary>
        /// 块擦除.
        /// </summary>
        /// <param></param>
        /// <returns></returns>
        public string kuaicachu(string EPCNumber,string caozuoqu,string qishidizhi,string changdu,string fangwenmima)
        {
            // Returns a validation message, or the AddCmdLog text after the erase command.
            String write_backdata = "";
            Byte ReadWriteFlag = 0;
            Byte WordPtr;
            Byte EraseCount;
            //清空
            MaskFlag = 0;
            Maskadr = Convert.ToByte("00", 16);
            MaskLen = Convert.ToByte("00", 16);
            Byte pEpcLen;
            string epcs = EPCNumber;
            // The EPC is parsed before any validation runs, so odd-length or non-hex EPC text
            // throws here with no catch in this method.
            Byte wordCntD = Convert.ToByte(epcs.Length / 4);
            pEpcLen = Convert.ToByte(epcs.Length / 2);
            Byte[] EpcByte2 = new Byte[wordCntD];
            // An empty EPC gives an empty array and a length of 0, and the method still continues.
            EpcByte2 = HexStringToByteArray(epcs);

            // Here ReadWriteFlag uses the 0 to 3 bank numbers, unlike the 4/2/1 values the protect
            // methods send through the flag of the same name.
            if (caozuoqu =="保留")
            {
                ReadWriteFlag = 0;
            }
            if (caozuoqu =="EPC")
            {
                ReadWriteFlag = 1;
            }
            if (caozuoqu =="TID")
            {
                ReadWriteFlag = 2;
            }
            if (caozuoqu =="用户")
            {
                ReadWriteFlag = 3;
            }
            if (qishidizhi == "")
            {
                write_backdata = "起始地址不能为空";
                return write_backdata;
            }
            if (changdu == "")
            {
                write_backdata = "读/块擦除长度不能是空!";
                return write_backdata;
            }
            // Start (hex) plus count (decimal) above 120 is rejected. For example, "10" and "105"
            // give 121.
            if (Convert.ToInt32(qishidizhi, 16) + Convert.ToInt32(changdu) > 120)
            {
                return "长度不能不能超过40字";
            }
            if (fangwenmima == "")
            {
                return "访问密码不能为空!";
            }
            WordPtr = Convert.ToByte(qishidizhi, 16);
            // For the EPC bank (flag 1) a start word below 2 is rejected, so erasing there begins
            // at word 2 or later.
            if (ReadWriteFlag == 1 & WordPtr < 2)
            {
                 write_backdata = "擦除EPC区的起始地址长度必须大于等于0x01！请重新输入！";
                 return write_backdata;
            }
            // Number of words to erase. A value that does not fit a byte throws.
            EraseCount = Convert.ToByte(changdu);
            // Checked after the other inputs, so an earlier failure message takes priority over
            // this one.
            if (fangwenmima.Length != 8)
            {
                return "访问密码必须是8位";
            }


            fPassWord = HexStringToByteArray(fangwenmima);
            // Erases EraseCount words from WordPtr in the selected bank of the tag whose EPC is
            // EpcByte2, over the unsuffixed handle.
            fCmdRet = StaticClassReaderB.EraseCard_G2(ref fComAdr, EpcByte2, ReadWriteFlag, WordPtr, EraseCount, fPassWord,
                                             Maskadr, MaskLen, MaskFlag, pEpcLen, ref ferrorcode, frmcomportindex);
            write_backdata = AddCmdLog("EraseCard", "块擦除", fCmdRet);
            return write_backdata;
        }
        /// <summary>
        /// 块擦除.
        /// </summary>
        /// <param></param>
        /// <returns></returns>
        public string kuaicachuByserial(string EPCNumber, string caozuoqu, string qishidizhi, string changdu, string fangwenmima)
        {
            // Same erase flow as kuaicachu, on the serial (ch) set.
            String write_backdata = "";
            Byte ReadWriteFlag = 0;
            Byte WordPtr;
            Byte EraseCount;
            //清空
            MaskFlagch = 0;
            Maskadrch = Convert.ToByte("00", 16);
            MaskLench = Convert.ToByte("00", 16);
            Byte pEpcLen;
            string epcs = EPCNumber;
            Byte wordCntD = Convert.ToByte(epcs.Length / 4);
            pEpcLen = Convert.ToByte(epcs.Length / 2);
            Byte[] EpcByte2 = new Byte[wordCntD];
            EpcByte2 = HexStringToByteArray(epcs);

            if (caozuoqu == "保留")
            {
                ReadWriteFlag = 0;
            }
            if (caozuoqu == "EPC")
            {
                ReadWriteFlag = 1;
            }
            if (caozuoqu == "TID")
            {
                ReadWriteFlag = 2;
            }
            if (caozuoqu == "用户")
            {
                ReadWriteFlag = 3;
            }
            if (qishidizhi == "")
            {
                write_backdata = "起始地址不能为空";
                return write_backdata;
            }
            if (changdu == "")
            {
                write_backdata = "读/块擦除长度不能是空!";
                return write_backdata;
            }
            if (Convert.ToInt32(qishidizhi, 16) + Convert.ToInt32(changdu) > 120)
            {
                return "长度不能不能超过40字";
            }
            if (fangwenmima == "")
            {
                return "访问密码不能为空!";
            }
            WordPtr = Convert.ToByte(qishidizhi, 16);
            if (ReadWriteFlag == 1 & WordPtr < 2)
            {
                write_backdata = "擦除EPC区的起始地址长度必须大于等于0x01！请重新输入！";
                return write_backdata;
            }
            EraseCount = Convert.ToByte(changdu);
            if (fangwenmima.Length != 8)
            {
                return "访问密码必须是8位";
            }


            fPassWordch = HexStringToByteArray(fangwenmima);
            // Erases over the serial handle. The result text is the bare AddCmdLogch description.
            fCmdRetch = StaticClassReaderB.EraseCard_G2(ref fComAdrch, EpcByte2, ReadWriteFlag, WordPtr, EraseCount, fPassWordch,
                                             Maskadrch, MaskLench, MaskFlagch, pEpcLen, ref ferrorcodech, frmcomportindexch);
            write_backdata = AddCmdLogch("EraseCard", "块擦除", fCmdRetch);
            return write_backdata;
        }


        #endregion

    }
}


#endregion
