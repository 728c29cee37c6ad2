/*
 * Downloads, uploads and checks files and folders on an FTP server through native Internet and FTP
 * calls wrapped by the APIs class. Each public method opens its own session and connection to port
 * 21, using the server address, user and password read from Form2main's static fields, does one
 * job, and closes both handles in its finally block. A folder download first fills two static
 * lists level by level through GetFolderContent. It then mirrors the folders locally and fetches
 * every file over the same connection. IsUnderFolder keeps each local target inside the
 * destination folder.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace JALBELIO
{
    /// <summary>
    /// All members are static, so callers use the class without an instance and share its two list
    /// fields.
    /// </summary>
    public class FtpOperator
    {
        /// <summary>
        /// 检测Ftp上是否存在文件或者目录
        /// </summary>
        public static bool FtpFileExist(string ftpFile)
        {
            bool operator_status = false;
            // Zero means no handle was opened; the finally block closes only the handles that are
            // nonzero.
            int hIntSession = 0;
            int hftpSession = 0;

            try
            {
                hIntSession = APIs.InternetOpen("FtpOperator", (int)InternetOpenType.INTERNET_OPEN_TYPE_DIRECT, null, null, 0);
                // The connection settings are read on every call, so a change in Form2main takes
                // effect on the next operation.
                hftpSession = APIs.InternetConnect(hIntSession, Form2main.ftpServerIP, 21, Form2main.ftpUser, Form2main.ftpPassword, (int)InternetService.INTERNET_SERVICE_FTP, 0, 0);
                // A zero from either call means there is no usable connection; the early return
                // still runs the finally block, which closes whichever handle did open.
                if (hIntSession == 0 || hftpSession == 0)
                {
                    return false;
                }
                else
                {
                    FileData fileData = new FileData();
                    // Only the returned search handle is tested, so any match for ftpFile counts
                    // as existing, whether it is a file, a directory or a wildcard pattern.
                    int iHandle = APIs.FtpFindFirstFile(hftpSession, ftpFile, fileData, (uint)InternetFlag.INTERNET_FLAG_RELOAD, 0);

                    if (iHandle != 0)
                    {
                        operator_status = true;
                    }
                    else
                    {
                        operator_status = false;
                    }

                }
            }
            catch (Exception ee)
            {
                // The exception is written to the console and reported as "does not exist", not
                // rethrown.
                System.Console.WriteLine("FtpFileExist Error:" + ee.Message);
                operator_status = false;
                return false;
            }
            finally
            {
                if (hIntSession != 0)
                {
                    APIs.InternetCloseHandle(hIntSession);
                }
                if (hftpSession != 0)
                {
                    APIs.InternetCloseHandle(hftpSession);
                }
            }

            // Reached only when both handles were nonzero, carrying the search result.
            return operator_status;
        }

        /// <summary>
        /// 下载文件
        /// </summary>
        public static bool FtpFileDownLoad(string ftpFileFullName,string localFileFullName)
        {
            int hIntSession = 0;
            int hftpSession = 0;
            try
            {
                hIntSession = APIs.InternetOpen("FtpOperator", (int)InternetOpenType.INTERNET_OPEN_TYPE_DIRECT, null, null, 0);
                hftpSession = APIs.InternetConnect(hIntSession, Form2main.ftpServerIP, 21, Form2main.ftpUser, Form2main.ftpPassword, (int)InternetService.INTERNET_SERVICE_FTP, 0, 0);

                long iRet = APIs.FtpGetFile(hftpSession, ftpFileFullName, localFileFullName, 0, (uint)FileAttribute.FILE_ATTRIBUTE_NORMAL, (uint)InternetFlag.INTERNET_FLAG_RELOAD, 0);
                // On a zero result the method returns false; the handles are closed in the
                // finally block.
                if (iRet == 0)
                {
                    return false;
                }
            }
            catch
            {
                // Any exception from the wrapped calls becomes a plain false; the finally block
                // still closes the handles.
                return false;
            }
            finally
            {
                if (hIntSession != 0)
                {
                    APIs.InternetCloseHandle(hIntSession);
                }
                if (hftpSession != 0)
                {
                    APIs.InternetCloseHandle(hftpSession);
                }
            }

            // Reached only after FtpGetFile returned a nonzero result.
            return true;
        }

        /// <summary>
        /// 上传文件
        /// </summary>
        public static bool FtpFileUpLoad(string ftpUpFullName11, string localFileFullName)
        {
            int hIntSession = 0;
            int hftpSession = 0;

            try
            {
                string ftpUpFullName = ftpUpFullName11;

                // The local file is checked before any connection is opened, so a missing file
                // returns false with both handles still zero and nothing to close.
                if (!File.Exists(localFileFullName))
                {
                    return false;
                }
                hIntSession = APIs.InternetOpen("FtpOperator", (int)InternetOpenType.INTERNET_OPEN_TYPE_DIRECT, null, null, 0);
                hftpSession = APIs.InternetConnect(hIntSession, Form2main.ftpServerIP, 21, Form2main.ftpUser, Form2main.ftpPassword, (int)InternetService.INTERNET_SERVICE_FTP, 0, 0);

                // Copies the local file to the remote name; a zero result is reported as failure.
                long iRet = APIs.FtpPutFile(hftpSession, localFileFullName, ftpUpFullName, (uint)InternetFlag.INTERNET_FLAG_RELOAD, 0);
                if (iRet == 0)
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                if (hIntSession != 0)
                {
                    APIs.InternetCloseHandle(hIntSession);
                }
                if (hftpSession != 0)
                {
                    APIs.InternetCloseHandle(hftpSession);
                }
            }

            return true;
        }

        /// <summary>
        /// One remote directory found during a folder download: FolderPath is its absolute remote
        /// path ending in '/', and Level is its depth below the source folder, 0 for its direct
        /// children.
        /// </summary>
        public struct FolderInfo
        {
            public string FolderName;
            public string FolderPath;
            public int Level;
        }
        /// <summary>
        /// Shared by FtpDirDownLoad and GetFolderContent; being static, they hold the listing of
        /// one folder download at a time.
        /// </summary>
        private static List<FolderInfo> ListSubDir;
        /// <summary>
        /// Full remote paths of every file found under the source folder, at any depth.
        /// </summary>
        private static List<string> ListSubFile;

        /// <summary>
        /// ftp文件夹下载到本地
        /// </summary>
        /// <param name="sourceFolder">ftp上的文件夹绝对路径</param>
        /// <param name="destFolder">本地文件夹绝对路径</param>
        public static bool FtpDirDownLoad(string sourceFolder,string destFolder)
        {
            bool bCreate = false;
            int hIntSession = 0;
            int hftpSession = 0;

            // Clearing both lists keeps entries from an earlier download out of this one;
            // GetFolderContent allocates them again.
            ListSubDir = null;
            ListSubFile = null;

            try
            {
                hIntSession = APIs.InternetOpen("FtpOperator", (int)InternetOpenType.INTERNET_OPEN_TYPE_DIRECT, null, null, 0);
                hftpSession = APIs.InternetConnect(hIntSession, Form2main.ftpServerIP, 21, Form2main.ftpUser, Form2main.ftpPassword, (int)InternetService.INTERNET_SERVICE_FTP, 0, 0);
                if (hIntSession == 0 || hftpSession == 0)
                {
                    return false;
                }

                // Lists the direct children of sourceFolder, tagging its subfolders as level 0.
                GetFolderContent(hftpSession,sourceFolder, 0);

                // GetFolderContent always allocates both lists, so this holds once it returns,
                // even for an empty source folder.
                if (ListSubDir != null)
                {
                    int level = 0, dirCount = 0, i, k, j, newDirCount, newFileCount  ;

                    // Breadth-first walk. Example: A/ at level 0 is expanded in the first pass,
                    // adding A/B/ at level 1; the next pass expands A/B/, and if that adds nothing
                    // the loop ends.
                    while (true)
                    {
                        // The counts are taken before the pass, so folders added during it are not
                        // visited now; they carry level + 1 and are expanded in the next pass.
                        dirCount = ListSubDir.Count;
                        k = ListSubDir == null ? 0 : ListSubDir.Count;
                        j = ListSubFile == null ? 0 : ListSubFile.Count;
                        for (i = 0; i < dirCount; i++)
                        {
                            FolderInfo info = ListSubDir[i];
                            if (info.Level == level)
                            {
                                GetFolderContent(hftpSession, info.FolderPath, level + 1);
                            }
                        }
                        newDirCount = ListSubDir == null ? 0 : ListSubDir.Count;
                        newFileCount = ListSubFile == null ? 0 : ListSubFile.Count;

                        // If neither list grew, no folder at this level had any content, so no
                        // deeper level exists.
                        if (k == newDirCount && j == newFileCount)
                        {
                            break;
                        }
                        else
                        {
                            level++;
                        }
                    }

                    // Folders are created first, and files are fetched only if that succeeded;
                    // otherwise bCreate stays false.
                    if ((bCreate = CreateFtpFolder(ListSubDir, destFolder)))
                    {
                        bCreate = CreateFtpFile(hftpSession,ListSubFile, destFolder);
                    }
                }
            }
            catch 
            {
                bCreate = false;
                return false;
            }
            finally
            {
                if (hIntSession != 0)
                {
                    APIs.InternetCloseHandle(hIntSession);
                }
                if (hftpSession != 0)
                {
                    APIs.InternetCloseHandle(hftpSession);
                }
            }
            // True only when both the folder step and the file step succeeded.
            return bCreate;
        }

        /// <summary>
        /// 获取特定文件夹下文件和文件夹
        /// </summary>
        private static void GetFolderContent(int connect,string source, int level)
        {
            // The lists are allocated lazily, so the first call after FtpDirDownLoad clears them
            // starts from empty lists.
            if (ListSubDir == null)
            {
                ListSubDir = new List<FolderInfo>();
            }
            if (ListSubFile == null)
            {
                ListSubFile = new List<string>();
            }

            FileData fileData = new FileData();
            int iHandle = 0;
            // Changing the server's current directory lets the relative "*.*" pattern list source;
            // if the change fails, this folder adds nothing and no error is raised.
            int IRes = APIs.FtpSetCurrentDirectoryA(connect, source);
            if (IRes != 0)
            {
                iHandle = APIs.FtpFindFirstFile(connect, "*.*", fileData, (uint)InternetFlag.INTERNET_FLAG_RELOAD, 0);
                if (iHandle != 0)
                {
                    // The first entry comes from FtpFindFirstFile, and each later one is written
                    // into the same fileData by InternetFindNextFileA until it returns zero.
                    do
                    {
                        // Any entry whose attributes hold the directory flag is recorded as a
                        // folder, whatever other bits are set.
                        if ((fileData.fileAttributes & (int)FileAttribute.FILE_ATTRIBUTE_DIRECTORY) != 0)
                        {
                            FolderInfo info = new FolderInfo();
                            // Trimming and then appending gives exactly one trailing '/', whether
                            // or not the server sent one.
                            info.FolderName = fileData.fileName.TrimEnd('/') + '/';
                            // Example: source "/data" and name "A" give "/data/A/"; the trailing
                            // '/' makes later joins produce a single separator.
                            info.FolderPath = source.TrimEnd('/') + "/" + fileData.fileName.TrimEnd('/') + '/';
                            info.Level = level;
                            ListSubDir.Add(info);
                        }
                        else
                        {
                            // Example: source "/data/A/" and name "x.txt" give "/data/A/x.txt".
                            ListSubFile.Add(source.TrimEnd('/') + "/" + fileData.fileName);
                        }
                    } while (APIs.InternetFindNextFileA(iHandle, fileData) != 0);

                    // The search handle is closed once enumeration ends; the connection handle
                    // belongs to the caller.
                    if (iHandle != 0)
                    {
                        APIs.InternetCloseHandle(iHandle);
                    }
                }
            }
        }

        /// <summary>
        /// 创建文件夹
        /// </summary>
        /// <param name="source">源文件夹目录</param>
        /// <param name="dest">目标文件夹目录</param>
        private static bool CreateFtpFolder(List<FolderInfo> source, string dest)
        {
            // Nothing to create counts as success, so a source folder without subfolders can still
            // download its files.
            if (source == null || source.Count == 0)
            {
                return true;
            }
            string path = null;
            try
            {
                foreach (FolderInfo info in source)
                {
                    path = info.FolderPath;
                    if (path == null || path.Trim() == "")
                    {
                        continue;
                    }
                    // Example: "/data/A/" becomes "data\A", and with dest "D:\out" the target is
                    // "D:\out\data\A"; the whole remote path, source folder included, is kept
                    // under dest.
                    path = path.Trim('/').Replace("/", "\\");
                    path = Path.Combine(dest, path);
                    // A path that resolves outside dest, such as one built from a name containing
                    // "..", is skipped without making the result false.
                    if (!IsUnderFolder(dest, path))
                    {
                        continue;
                    }
                    if (!Directory.Exists(path))
                    {
                        // CreateDirectory also creates any missing parent folders.
                        Directory.CreateDirectory(path);
                    }
                }
            }
            catch
            {
                // The first I/O error ends the loop; folders already created remain.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 创建文件
        /// </summary>
        /// <param name="source">源文件目录</param>
        /// <param name="dest">目标文件目录</param>
        private static bool CreateFtpFile(int connect,List<string> source, string dest)
        {
            if (source == null || source.Count == 0)
            {
                return true;
            }
            string path = null;
            try
            {
                foreach (string file in source)
                {
                    path = file;
                    if (path == null || path.Trim() == "")
                    {
                        continue;
                    }
                    // Same mapping as for folders, e.g. "/data/A/x.txt" becomes dest\data\A\x.txt.
                    path = path.Trim('/').Replace("/", "\\");
                    path = Path.Combine(dest, path);
                    if (!IsUnderFolder(dest, path))
                    {
                        continue;
                    }
                    // Makes sure the file's local folder exists even when CreateFtpFolder did not
                    // create it.
                    if (!Directory.Exists(Path.GetDirectoryName(path)))
                    {
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                    }
                    // A failed transfer makes this method return false, as an exception does.
                    if (APIs.FtpGetFile(connect,file, path, 0,(uint)FileAttribute.FILE_ATTRIBUTE_NORMAL, (uint)InternetFlag.INTERNET_FLAG_RELOAD, 0) == 0)
                    {
                        // Files fetched before the failure stay on disk, and the remaining files
                        // are not attempted.
                        return false;
                    }
                }
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 判断本地路径是否位于目标文件夹内
        /// </summary>
        private static bool IsUnderFolder(string baseFolder, string path)
        {
            // Both separators are trimmed so paths written with '/' or '\' compare the same.
            char[] seps = new char[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar };
            // Example: base "C:\out" becomes "C:\out\"; the appended separator stops "C:\output\x"
            // from matching, because "C:\output\x\" does not start with "C:\out\". An empty base
            // means the current directory.
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder).TrimEnd(seps) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path).TrimEnd(seps) + Path.DirectorySeparatorChar;
            // The comparison ignores case, and a path equal to the base folder itself also passes.
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        #region DEL

        /// <summary>
        /// ftp create directory
        /// </summary>
        public static bool FtpCreateDirectory11(string ftpFile)
        {
            bool operator_status = false;
            int hIntSession = 0;
            int hftpSession = 0;

            try
            {
                hIntSession = APIs.InternetOpen("FtpOperator", (int)InternetOpenType.INTERNET_OPEN_TYPE_DIRECT, null, null, 0);
                hftpSession = APIs.InternetConnect(hIntSession, Form2main.ftpServerIP, 21, Form2main.ftpUser, Form2main.ftpPassword, (int)InternetService.INTERNET_SERVICE_FTP, 0, 0);
                if (hIntSession == 0 || hftpSession == 0)
                {
                    return false;
                }
                else
                {
                    // The result is the boolean returned by the wrapped directory-creation call.
                    if (APIs.FtpCreateDirectory(hftpSession, ftpFile))
                    {
                        operator_status = true;
                    }
                    else
                    {
                        operator_status = false;
                    }

                }
            }
            catch
            {
                // An exception is reported as false; the finally block still closes any open
                // handles.
                operator_status = false;
                return false;
            }
            finally
            {
                if (hIntSession != 0)
                {
                    APIs.InternetCloseHandle(hIntSession);
                }
                if (hftpSession != 0)
                {
                    APIs.InternetCloseHandle(hftpSession);
                }
            }

            return operator_status;
        }

        /// <summary>
        /// FTP remove directory
        /// </summary>
        public static bool FtpRemoveDirectory11(string ftpFile)
        {
            bool operator_status = false;
            int hIntSession = 0;
            int hftpSession = 0;

            try
            {
                hIntSession = APIs.InternetOpen("FtpOperator", (int)InternetOpenType.INTERNET_OPEN_TYPE_DIRECT, null, null, 0);
                hftpSession = APIs.InternetConnect(hIntSession, Form2main.ftpServerIP, 21, Form2main.ftpUser, Form2main.ftpPassword, (int)InternetService.INTERNET_SERVICE_FTP, 0, 0);
                if (hIntSession == 0 || hftpSession == 0)
                {
                    return false;
                }
                else
                {
                    // The result is the boolean returned by the wrapped directory-removal call.
                    if (APIs.FtpRemoveDirectory(hftpSession, ftpFile))
                    {
                        operator_status = true;
                    }
                    else
                    {
                        operator_status = false;
                    }
                }
            }

            catch
            {
                operator_status = false;
                return false;
            }
            finally
            {
                if (hIntSession != 0)
                {
                    APIs.InternetCloseHandle(hIntSession);
                }
                if (hftpSession != 0)
                {
                    APIs.InternetCloseHandle(hftpSession);
                }
            }

            return operator_status;
        }

        #endregion
    }
}
