// Stand-in for the Hikvision HCNetSDK C# wrapper (class CHCNetSDK, P/Invoke into HCNetSDK.dll), which cannot be had here.
// It answers as a recorder on this machine with 4 analog channels (1-4) and no cameras connected: login is
// accepted for an address of this machine (loopback or one of its interfaces), any other address fails with
// NET_DVR_NETWORK_FAIL_CONNECT; a snapshot of a channel is a plain grey JPEG of fixed size (704x576, D1),
// because there is nothing to see.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;

namespace JALBELIO
{
    public static class CHCNetSDK
    {
        const int KONG_TU_KUAN = 704;
        const int KONG_TU_GAO = 576;

        const int LUXIANGJI_TONGDAO = 4;
        public const int NET_DVR_NETWORK_FAIL_CONNECT = 7;

        static int xiayigeyonghu = 0;
        static uint zuihoucuowu = 0;

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_DEVICEINFO_V30
        {
            public byte byChanNum;
            public byte byStartChan;
        }

        static bool Benji(string dizhi)
        {
            IPAddress ip;
            if (!IPAddress.TryParse(dizhi.Trim(), out ip))
            {
                return false;
            }
            if (IPAddress.IsLoopback(ip))
            {
                return true;
            }
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                foreach (UnicastIPAddressInformation u in ni.GetIPProperties().UnicastAddresses)
                {
                    if (u.Address.Equals(ip))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public static uint NET_DVR_GetLastError()
        {
            return zuihoucuowu;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct NET_DVR_JPEGPARA
        {
            public ushort wPicSize;
            public ushort wPicQuality;
        }

        public static bool NET_DVR_Init()
        {
            return true;
        }

        public static int NET_DVR_Login_V30(string sDVRIP, int wDVRPort, string sUserName, string sPassword, ref NET_DVR_DEVICEINFO_V30 lpDeviceInfo)
        {
            if (string.IsNullOrEmpty(sDVRIP) || !Benji(sDVRIP))
            {
                zuihoucuowu = NET_DVR_NETWORK_FAIL_CONNECT;
                return -1;
            }
            zuihoucuowu = 0;
            lpDeviceInfo = new NET_DVR_DEVICEINFO_V30();
            lpDeviceInfo.byChanNum = LUXIANGJI_TONGDAO;
            lpDeviceInfo.byStartChan = 1;
            return xiayigeyonghu++;
        }

        public static bool NET_DVR_Logout(int iUserID)
        {
            return iUserID >= 0;
        }

        public static bool NET_DVR_CaptureJPEGPicture(int lUserID, int lChannel, ref NET_DVR_JPEGPARA lpJpegPara, string sPicFileName)
        {
            if (lUserID < 0 || lChannel <= 0 || lChannel > LUXIANGJI_TONGDAO || string.IsNullOrEmpty(sPicFileName))
            {
                return false;
            }
            try
            {
                using (Bitmap tu = new Bitmap(KONG_TU_KUAN, KONG_TU_GAO))
                {
                    using (Graphics g = Graphics.FromImage(tu))
                    {
                        g.Clear(Color.Gray);
                    }
                    using (FileStream fs = new FileStream(sPicFileName.Replace('\\', Path.DirectorySeparatorChar), FileMode.Create))
                    {
                        tu.Save(fs, ImageFormat.Jpeg);
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool NET_DVR_StopRealPlay(int iRealHandle)
        {
            return iRealHandle >= 0;
        }
    }
}
