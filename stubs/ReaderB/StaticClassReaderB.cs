// Stand-in for the UHF (EPC Gen2) card reader SDK's C# wrapper, ReaderB.StaticClassReaderB (P/Invoke into
// the reader's DLL), which cannot be had here. It keeps the SDK's calls and return codes, and talks a
// line protocol to the reader stand-in stubs/ReaderB/dukaqi.py: network readers over TCP (loopback),
// the serial reader over a pty found the way the SDK's auto-open scans ports, at /tmp/ttyDuka*.
// With no reader answering, opening returns 0x30 (通讯错误) and a handle of -1.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;

namespace ReaderB
{
    public static class StaticClassReaderB
    {
        const int TONGXUNCUOWU = 0x30;
        const int WUXIAOJUBING = 0x37;
        const int DENGDAI = 1000;

        class Lianjie
        {
            public TcpClient Tcp;
            public SerialPort Com;
            public StreamReader Du;
            public Stream Liu;

            public void Guanbi()
            {
                if (Tcp != null)
                {
                    Tcp.Close();
                }
                if (Com != null)
                {
                    Com.Close();
                }
            }
        }

        static readonly Dictionary<int, Lianjie> lianjies = new Dictionary<int, Lianjie>();
        static int xiayigejubing = 1;

        static int Dengji(Lianjie lj)
        {
            lock (lianjies)
            {
                lianjies[xiayigejubing] = lj;
                return xiayigejubing++;
            }
        }

        /// <summary>Sends one command; the reply's address goes to ComAdr, its status is returned, its fields to shuju.</summary>
        static int Fasong(int jubing, ref byte ComAdr, string mingling, out string[] shuju)
        {
            shuju = new string[0];
            Lianjie lj;
            lock (lianjies)
            {
                if (!lianjies.TryGetValue(jubing, out lj))
                {
                    return WUXIAOJUBING;
                }
            }
            return Fasong(lj, ref ComAdr, mingling, out shuju);
        }

        static int Fasong(Lianjie lj, ref byte ComAdr, string mingling, out string[] shuju)
        {
            shuju = new string[0];
            try
            {
                byte[] hang = Encoding.ASCII.GetBytes(ComAdr.ToString("X2") + " " + mingling + "\n");
                lj.Liu.Write(hang, 0, hang.Length);
                lj.Liu.Flush();
                string huida = lj.Com != null ? lj.Com.ReadLine() : lj.Du.ReadLine();
                string[] duan = (huida ?? "").Trim().Split(' ');
                if (duan.Length < 2)
                {
                    return TONGXUNCUOWU;
                }
                ComAdr = byte.Parse(duan[0], NumberStyles.HexNumber);
                shuju = new string[duan.Length - 2];
                Array.Copy(duan, 2, shuju, 0, shuju.Length);
                return int.Parse(duan[1], NumberStyles.HexNumber);
            }
            catch (Exception)
            {
                return TONGXUNCUOWU;
            }
        }

        static string Hex(byte[] b, int changdu)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < changdu && i < b.Length; i++)
            {
                sb.Append(b[i].ToString("X2"));
            }
            return sb.Length == 0 ? "00" : sb.ToString();
        }

        static byte[] Bytes(string hex)
        {
            byte[] b = new byte[hex.Length / 2];
            for (int i = 0; i < b.Length; i++)
            {
                b[i] = byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber);
            }
            return b;
        }

        /// <summary>Tag error (0xFC) puts the tag's code in errorcode; any other reply leaves -1 there.</summary>
        static int Biaoqian(int jubing, ref byte ComAdr, string mingling, ref int errorcode, out string[] shuju)
        {
            int jieguo = Fasong(jubing, ref ComAdr, mingling, out shuju);
            errorcode = jieguo == 0xFC && shuju.Length > 0 ? int.Parse(shuju[0], NumberStyles.HexNumber) : -1;
            return jieguo;
        }

        public static int OpenNetPort(int Port, string IPaddr, ref byte ComAddr, ref int PortHandle)
        {
            PortHandle = -1;
            TcpClient tcp = new TcpClient();
            try
            {
                IAsyncResult lian = tcp.BeginConnect(IPaddr, Port, null, null);
                if (!lian.AsyncWaitHandle.WaitOne(DENGDAI) || !tcp.Connected)
                {
                    tcp.Close();
                    return TONGXUNCUOWU;
                }
                tcp.EndConnect(lian);
                NetworkStream liu = tcp.GetStream();
                liu.ReadTimeout = DENGDAI;
                Lianjie lj = new Lianjie { Tcp = tcp, Liu = liu, Du = new StreamReader(liu, Encoding.ASCII) };
                string[] shuju;
                int jieguo = Fasong(lj, ref ComAddr, "INFO", out shuju);
                if (jieguo != 0)
                {
                    tcp.Close();
                    return jieguo;
                }
                PortHandle = Dengji(lj);
                return 0;
            }
            catch (Exception)
            {
                tcp.Close();
                return TONGXUNCUOWU;
            }
        }

        public static int CloseNetPort(int PortHandle)
        {
            return CloseSpecComPort(PortHandle);
        }

        /// <summary>
        /// Scans the serial readers' ports (/tmp/ttyDuka*, in name order) for one that answers at ComAdr
        /// (0xFF: any); Port gets its 1-based number. Baud is the SDK's index (0 9600, 1 19200, 2 38400, 5 57600, 6 115200).
        /// </summary>
        public static int AutoOpenComPort(ref int Port, ref byte ComAdr, byte Baud, ref int PortHandle)
        {
            PortHandle = -1;
            int[] botelv = { 9600, 19200, 38400, 9600, 9600, 57600, 115200 };
            string[] duankou = Directory.GetFiles("/tmp", "ttyDuka*");
            Array.Sort(duankou, StringComparer.Ordinal);
            for (int i = 0; i < duankou.Length; i++)
            {
                SerialPort com = new SerialPort(duankou[i], botelv[Baud < botelv.Length ? Baud : 0]);
                try
                {
                    com.NewLine = "\n";
                    com.ReadTimeout = DENGDAI;
                    com.Open();
                    Lianjie lj = new Lianjie { Com = com, Liu = com.BaseStream };
                    string[] shuju;
                    byte adr = ComAdr;
                    if (Fasong(lj, ref adr, "INFO", out shuju) == 0)
                    {
                        ComAdr = adr;
                        Port = i + 1;
                        PortHandle = Dengji(lj);
                        return 0;
                    }
                    com.Close();
                }
                catch (Exception)
                {
                    com.Close();
                }
            }
            return TONGXUNCUOWU;
        }

        public static int CloseSpecComPort(int FrmHandle)
        {
            Lianjie lj;
            lock (lianjies)
            {
                if (!lianjies.TryGetValue(FrmHandle, out lj))
                {
                    return WUXIAOJUBING;
                }
                lianjies.Remove(FrmHandle);
            }
            lj.Guanbi();
            return 0;
        }

        /// <summary>
        /// Inventory: each tag found goes into EPClenandEPC as a length byte and its EPC (or, with TIDFlag 1,
        /// LenTID words of its TID from word AdrTID). Returns 1 with tags, 0xFB with none.
        /// </summary>
        public static int Inventory_G2(ref byte ConAddr, byte AdrTID, byte LenTID, byte TIDFlag, byte[] EPClenandEPC, ref int Totallen, ref int CardNum, int PortHandle)
        {
            string[] shuju;
            int jieguo = Fasong(PortHandle, ref ConAddr, "INV " + TIDFlag.ToString("X2") + " " + AdrTID.ToString("X2") + " " + LenTID.ToString("X2"), out shuju);
            Totallen = 0;
            CardNum = 0;
            if (jieguo == 1)
            {
                foreach (string epc in shuju)
                {
                    byte[] b = Bytes(epc);
                    EPClenandEPC[Totallen] = (byte)b.Length;
                    Array.Copy(b, 0, EPClenandEPC, Totallen + 1, b.Length);
                    Totallen += b.Length + 1;
                    CardNum++;
                }
            }
            return jieguo;
        }

        public static int ReadCard_G2(ref byte ComAdr, byte[] EPC, byte Mem, byte WordPtr, byte Num, byte[] Password, byte maskadr, byte maskLen, byte maskFlag, byte[] Data, byte EPClength, ref int errorcode, int FrmHandle)
        {
            string[] shuju;
            int jieguo = Biaoqian(FrmHandle, ref ComAdr, "READ " + Hex(EPC, EPClength) + " " + Mem.ToString("X2") + " " + WordPtr.ToString("X2") + " " + Num.ToString("X2") + " " + Hex(Password, 4), ref errorcode, out shuju);
            if (jieguo == 0 && shuju.Length > 0)
            {
                byte[] b = Bytes(shuju[0]);
                Array.Copy(b, Data, Math.Min(b.Length, Data.Length));
            }
            return jieguo;
        }

        public static int WriteCard_G2(ref byte ComAdr, byte[] EPC, byte Mem, byte WordPtr, byte Writedatalen, byte[] Writedata, byte[] Password, byte maskadr, byte maskLen, byte maskFlag, int WrittenDataNum, byte EPClength, ref int errorcode, int FrmHandle)
        {
            string[] shuju;
            return Biaoqian(FrmHandle, ref ComAdr, "WRITE " + Hex(EPC, EPClength) + " " + Mem.ToString("X2") + " " + WordPtr.ToString("X2") + " " + Hex(Writedata, Writedatalen) + " " + Hex(Password, 4), ref errorcode, out shuju);
        }

        public static int WriteEPC_G2(ref byte ComAdr, byte[] Password, byte[] WriteEPC, byte WriteEPClen, ref int errorcode, int FrmHandle)
        {
            string[] shuju;
            return Biaoqian(FrmHandle, ref ComAdr, "WEPC " + Hex(WriteEPC, WriteEPClen) + " " + Hex(Password, 4), ref errorcode, out shuju);
        }

        public static int EraseCard_G2(ref byte ComAdr, byte[] EPC, byte Mem, byte WordPtr, byte Num, byte[] Password, byte maskadr, byte maskLen, byte maskFlag, byte EPClength, ref int errorcode, int FrmHandle)
        {
            string[] shuju;
            return Biaoqian(FrmHandle, ref ComAdr, "ERASE " + Hex(EPC, EPClength) + " " + Mem.ToString("X2") + " " + WordPtr.ToString("X2") + " " + Num.ToString("X2") + " " + Hex(Password, 4), ref errorcode, out shuju);
        }

        public static int SetCardProtect_G2(ref byte ComAdr, byte[] EPC, byte select, byte setprotect, byte[] Password, byte maskadr, byte maskLen, byte maskFlag, byte EPClength, ref int errorcode, int FrmHandle)
        {
            string[] shuju;
            return Biaoqian(FrmHandle, ref ComAdr, "LOCK " + Hex(EPC, EPClength) + " " + select.ToString("X2") + " " + setprotect.ToString("X2") + " " + Hex(Password, 4), ref errorcode, out shuju);
        }

        public static int SetReadProtect_G2(ref byte ComAdr, byte[] EPC, byte[] Password, byte maskadr, byte maskLen, byte maskFlag, byte EPClength, ref int errorcode, int FrmHandle)
        {
            string[] shuju;
            return Biaoqian(FrmHandle, ref ComAdr, "RPROT " + Hex(EPC, EPClength) + " " + Hex(Password, 4), ref errorcode, out shuju);
        }

        public static int DestroyCard_G2(ref byte ComAdr, byte[] EPC, byte[] Password, byte maskadr, byte maskLen, byte maskFlag, byte EPClength, ref int errorcode, int FrmHandle)
        {
            string[] shuju;
            return Biaoqian(FrmHandle, ref ComAdr, "KILL " + Hex(EPC, EPClength) + " " + Hex(Password, 4), ref errorcode, out shuju);
        }
    }
}
