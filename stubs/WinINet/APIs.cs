// Stand-in for the WinINet wrapper class APIs (P/Invoke into wininet.dll, Windows only), with its enums and
// FileData (WIN32_FIND_DATA): only what FtpOperator calls. Each call is handed to .NET's FTP client,
// FtpWebRequest (passive mode). Handles are small numbers as in WinINet, 0 meaning failure; the
// server name may carry its port ("127.0.0.1:2121"), which then wins over the port argument.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;

namespace JALBELIO
{
    public enum InternetOpenType
    {
        INTERNET_OPEN_TYPE_DIRECT = 1
    }

    public enum InternetService
    {
        INTERNET_SERVICE_FTP = 1
    }

    public enum InternetFlag : uint
    {
        INTERNET_FLAG_RELOAD = 0x80000000
    }

    public enum FileAttribute
    {
        FILE_ATTRIBUTE_DIRECTORY = 0x10,
        FILE_ATTRIBUTE_NORMAL = 0x80
    }

    /// <summary>WIN32_FIND_DATA as FtpOperator reads it: the attributes and the name of one entry.</summary>
    public class FileData
    {
        public int fileAttributes;
        public string fileName;
    }

    public static class APIs
    {
        class Lianjie
        {
            public string Dizhi;
            public NetworkCredential Zhanghu;
            public string Mulu = "/";
        }

        class Chazhao
        {
            public List<FileData> Xiang;
            public int Weizhi;
        }

        static readonly Dictionary<int, object> jubings = new Dictionary<int, object>();
        static int xiayige = 1;

        static int Dengji(object o)
        {
            lock (jubings)
            {
                jubings[xiayige] = o;
                return xiayige++;
            }
        }

        static T Qu<T>(int h) where T : class
        {
            lock (jubings)
            {
                object o;
                return jubings.TryGetValue(h, out o) ? o as T : null;
            }
        }

        static string Lujing(Lianjie lj, string lujing)
        {
            lujing = lujing.Replace('\\', '/');
            return lujing.StartsWith("/") ? lujing : lj.Mulu.TrimEnd('/') + "/" + lujing;
        }

        static string Bendi(string lujing)
        {
            return lujing.Replace('\\', Path.DirectorySeparatorChar);
        }

        static FtpWebRequest Qingqiu(Lianjie lj, string lujing, string fangfa)
        {
            FtpWebRequest q = (FtpWebRequest)WebRequest.Create(new Uri(lj.Dizhi + lujing));
            q.Method = fangfa;
            q.Credentials = lj.Zhanghu;
            q.UsePassive = true;
            q.UseBinary = true;
            q.KeepAlive = false;
            q.Timeout = 10000;
            return q;
        }

        static string Zhixing(Lianjie lj, string lujing, string fangfa)
        {
            using (FtpWebResponse r = (FtpWebResponse)Qingqiu(lj, lujing, fangfa).GetResponse())
            using (StreamReader du = new StreamReader(r.GetResponseStream()))
            {
                return du.ReadToEnd();
            }
        }

        /// <summary>
        /// Every argument is ignored and the call never fails; it hands back a fresh handle holding
        /// only the agent string. WinINet's InternetOpen uses the access type and proxy arguments
        /// to decide how connections are made.
        /// </summary>
        public static int InternetOpen(string agent, int accessType, string proxy, string bypass, int flags)
        {
            return Dengji(agent ?? "");
        }

        /// <summary>Connects and logs in (checked with PWD); 0 when the server or the account does not answer.</summary>
        public static int InternetConnect(int hInternet, string serverName, int serverPort, string userName, string password, int service, int flags, int context)
        {
            if (Qu<string>(hInternet) == null || string.IsNullOrEmpty(serverName))
            {
                return 0;
            }
            Lianjie lj = new Lianjie
            {
                Dizhi = "ftp://" + (serverName.Contains(":") ? serverName : serverName + ":" + serverPort),
                Zhanghu = new NetworkCredential(userName ?? "anonymous", password ?? "")
            };
            try
            {
                Zhixing(lj, "/", WebRequestMethods.Ftp.PrintWorkingDirectory);
            }
            catch (Exception)
            {
                return 0;
            }
            return Dengji(lj);
        }

        /// <summary>Lists the folder of searchFile and keeps the entries its name (wildcards * and ?) matches; 0 when none.</summary>
        public static int FtpFindFirstFile(int hConnect, string searchFile, FileData findFileData, uint flags, int context)
        {
            // Several finds may be open at once on one connection here, each with its own list.
            // WinINet allows only one FtpFindFirstFile at a time in an FTP session until that find
            // handle is closed.
            Lianjie lj = Qu<Lianjie>(hConnect);
            // An empty searchFile gives 0 in this stub. WinINet, given an empty search file, lists
            // the current directory instead.
            if (lj == null || string.IsNullOrEmpty(searchFile))
            {
                return 0;
            }
            string quan = Lujing(lj, searchFile).TrimEnd('/');
            int xiegang = quan.LastIndexOf('/');
            string mulu = quan.Substring(0, xiegang + 1);
            string moshi = "^" + Regex.Escape(quan.Substring(xiegang + 1)).Replace("\\*\\.\\*", ".*").Replace("\\*", ".*").Replace("\\?", ".") + "$";
            List<FileData> xiang = new List<FileData>();
            try
            {
                foreach (string hang in Zhixing(lj, mulu, WebRequestMethods.Ftp.ListDirectoryDetails).Split('\n'))
                {
                    string[] duan = hang.TrimEnd('\r').Split(new[] { ' ' }, 9, StringSplitOptions.RemoveEmptyEntries);
                    if (duan.Length < 9 || duan[8] == "." || duan[8] == ".." || !Regex.IsMatch(duan[8], moshi, RegexOptions.IgnoreCase))
                    {
                        continue;
                    }
                    xiang.Add(new FileData
                    {
                        fileAttributes = (int)(duan[0].StartsWith("d") ? FileAttribute.FILE_ATTRIBUTE_DIRECTORY : FileAttribute.FILE_ATTRIBUTE_NORMAL),
                        fileName = duan[8]
                    });
                }
            }
            catch (Exception)
            {
                return 0;
            }
            if (xiang.Count == 0)
            {
                return 0;
            }
            Chazhao cz = new Chazhao { Xiang = xiang };
            findFileData.fileAttributes = xiang[0].fileAttributes;
            findFileData.fileName = xiang[0].fileName;
            return Dengji(cz);
        }

        public static int InternetFindNextFileA(int hFind, FileData findData)
        {
            Chazhao cz = Qu<Chazhao>(hFind);
            if (cz == null || cz.Weizhi + 1 >= cz.Xiang.Count)
            {
                return 0;
            }
            cz.Weizhi++;
            findData.fileAttributes = cz.Xiang[cz.Weizhi].fileAttributes;
            findData.fileName = cz.Xiang[cz.Weizhi].fileName;
            return 1;
        }

        /// <summary>
        /// flagsAndAttributes and flags are ignored: the file is always fetched in binary
        /// (UseBinary in Qingqiu) and written with default attributes. WinINet takes the transfer
        /// type from flags and the new file's attributes from flagsAndAttributes.
        /// </summary>
        public static int FtpGetFile(int hConnect, string remoteFile, string newFile, int failIfExists, uint flagsAndAttributes, uint flags, int context)
        {
            Lianjie lj = Qu<Lianjie>(hConnect);
            if (lj == null || (failIfExists != 0 && File.Exists(Bendi(newFile))))
            {
                return 0;
            }
            try
            {
                using (FtpWebResponse r = (FtpWebResponse)Qingqiu(lj, Lujing(lj, remoteFile), WebRequestMethods.Ftp.DownloadFile).GetResponse())
                using (Stream liu = r.GetResponseStream())
                using (FileStream fs = new FileStream(Bendi(newFile), FileMode.Create))
                {
                    liu.CopyTo(fs);
                }
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// flags is ignored here as well, so uploads are always binary, while WinINet's FtpPutFile
        /// reads ASCII or binary transfer from it.
        /// </summary>
        public static int FtpPutFile(int hConnect, string localFile, string newRemoteFile, uint flags, int context)
        {
            Lianjie lj = Qu<Lianjie>(hConnect);
            if (lj == null)
            {
                return 0;
            }
            try
            {
                FtpWebRequest q = Qingqiu(lj, Lujing(lj, newRemoteFile), WebRequestMethods.Ftp.UploadFile);
                using (FileStream fs = File.OpenRead(Bendi(localFile)))
                using (Stream liu = q.GetRequestStream())
                {
                    fs.CopyTo(liu);
                }
                q.GetResponse().Close();
                return 1;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static int FtpSetCurrentDirectoryA(int hConnect, string directory)
        {
            Lianjie lj = Qu<Lianjie>(hConnect);
            if (lj == null || string.IsNullOrEmpty(directory))
            {
                return 0;
            }
            string mulu = Lujing(lj, directory).TrimEnd('/') + "/";
            try
            {
                Zhixing(lj, mulu, WebRequestMethods.Ftp.ListDirectory);
            }
            catch (Exception)
            {
                return 0;
            }
            lj.Mulu = mulu;
            return 1;
        }

        public static bool FtpCreateDirectory(int hConnect, string directory)
        {
            return Mulucaozuo(hConnect, directory, WebRequestMethods.Ftp.MakeDirectory);
        }

        public static bool FtpRemoveDirectory(int hConnect, string directory)
        {
            return Mulucaozuo(hConnect, directory, WebRequestMethods.Ftp.RemoveDirectory);
        }

        static bool Mulucaozuo(int hConnect, string directory, string fangfa)
        {
            Lianjie lj = Qu<Lianjie>(hConnect);
            if (lj == null || string.IsNullOrEmpty(directory))
            {
                return false;
            }
            try
            {
                Zhixing(lj, Lujing(lj, directory), fangfa);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool InternetCloseHandle(int hInternet)
        {
            lock (jubings)
            {
                return jubings.Remove(hInternet);
            }
        }
    }
}
