// Stand-in for the LED controller SDK: the wrapper class Ledsdk (P/Invoke into the controller's DLL) and its
// checkDownload helper, which cannot be had here. The calls keep their signatures. Instead of a board, each address
// the settings name is a file under LED\ beside the program: LED_Connect(1, "192.168.1.229:5005") opens
// LED\192.168.1.229_5005.txt, LED_Connect(0, "3") (serial, port number only) opens LED\COM3.txt. Every text and
// sound sent after that is appended there as one line, so the output can be read. An address without a usable port
// (empty or not a number) fails as an unreachable board does: the connect and the sends that follow return -1.
using System;
using System.IO;
using System.Text;

namespace JALBELIO
{
    public static class Ledsdk
    {
        static string shuchu;

        public static string Mulu
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LED"); }
        }

        public static short LED_Connect(int mode, char[] addr)
        {
            shuchu = null;
            string dizhi = new string(addr);
            string mingzi;
            int duankou;
            if (mode == 1)
            {
                int maohao = dizhi.LastIndexOf(':');
                if (maohao <= 0 || !int.TryParse(dizhi.Substring(maohao + 1), out duankou) || duankou < 1 || duankou > 65535)
                {
                    return -1;
                }
                mingzi = dizhi.Substring(0, maohao) + "_" + duankou;
            }
            else
            {
                if (!int.TryParse(dizhi, out duankou) || duankou < 1)
                {
                    return -1;
                }
                mingzi = "COM" + duankou;
            }
            Directory.CreateDirectory(Mulu);
            shuchu = Path.Combine(Mulu, mingzi + ".txt");
            return 0;
        }

        public static short LED_SendText(char line, byte mode, short size, short width, char[] text)
        {
            return xie("text line=" + line + " mode=" + mode + " size=" + size + " width=" + width + " " + new string(text));
        }

        public static short LED_SendSound(char[] text)
        {
            return xie("sound " + new string(text));
        }

        static short xie(string hang)
        {
            if (shuchu == null)
            {
                return -1;
            }
            File.AppendAllText(shuchu, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + hang + "\n", new UTF8Encoding(false));
            return 0;
        }
    }

    /// <summary>
    /// Run when the LED screen opens to check that the controller's library is in place; here that is the output
    /// folder, which it makes.
    /// </summary>
    public class checkDownload
    {
        public void zhixing()
        {
            Directory.CreateDirectory(Ledsdk.Mulu);
        }
    }
}
