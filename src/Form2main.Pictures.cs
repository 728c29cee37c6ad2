using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Text;

namespace JALBELIO
{
    public partial class Form2main
    {
        private static bool yingpanchushihua = false;
        private SerialPort plcduankou;

        /// <summary>
        /// 过磅抓拍：从硬盘录像机各通道抓图到 tupianduanfile\linshi\日期\流水号+mao/pi+路号.JPG
        /// </summary>
        public void zhuatupian(string maopi, string liushuihao, string chehao, string zhongliang, string xuhao)
        {
            if (shipin != "1")
            {
                return;
            }
            try
            {
                string riqi = liushuihao.Substring(0, liushuihao.IndexOf(" "));
                string linshilujing = tupianduanfile + "\\linshi\\" + riqi;
                Directory.CreateDirectory(bendilujing(linshilujing));
                Directory.CreateDirectory(bendilujing(tupianduanfile + "\\zhuapai\\" + riqi));

                int lushuzhi;
                if (!int.TryParse(lushu, out lushuzhi) || lushuzhi <= 0 || lushuzhi > 4)
                {
                    lushuzhi = 4;
                }
                int[] tongdaos = new int[] { tongdao1, tongdao2, tongdao3, tongdao4 };

                if (!yingpanchushihua)
                {
                    yingpanchushihua = CHCNetSDK.NET_DVR_Init();
                }
                CHCNetSDK.NET_DVR_DEVICEINFO_V30 shebeixinxi = new CHCNetSDK.NET_DVR_DEVICEINFO_V30();
                int yonghuID = CHCNetSDK.NET_DVR_Login_V30(yingpanip, 8000, ypadmin, yppass, ref shebeixinxi);
                if (yonghuID < 0)
                {
                    return;
                }
                try
                {
                    CHCNetSDK.NET_DVR_JPEGPARA jpegcanshu = new CHCNetSDK.NET_DVR_JPEGPARA();
                    jpegcanshu.wPicQuality = 0;
                    jpegcanshu.wPicSize = 0xff;
                    string zhongliangname = maopi == "mao" ? maozhongname : pizhongname;
                    string wenzi = chehaoname + ":" + chehao + "  " + zhongliangname + ":" + zhongliang + "  No:" + xuhao + "  " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    for (int i = 0; i < lushuzhi; i++)
                    {
                        if (tongdaos[i] <= 0)
                        {
                            continue;
                        }
                        string wenjian = bendilujing(linshilujing + "\\" + liushuihao + maopi + (i + 1) + ".JPG");
                        try
                        {
                            if (File.Exists(wenjian))
                            {
                                File.Delete(wenjian);
                            }
                            if (CHCNetSDK.NET_DVR_CaptureJPEGPicture(yonghuID, tongdaos[i], ref jpegcanshu, wenjian))
                            {
                                tupianjiazi(wenjian, wenzi);
                            }
                        }
                        catch
                        {
                        }
                    }
                }
                finally
                {
                    CHCNetSDK.NET_DVR_Logout(yonghuID);
                }
            }
            catch
            {
            }
        }

        private void tupianjiazi(string wenjian, string wenzi)
        {
            byte[] yuanshuju = File.ReadAllBytes(wenjian);
            using (MemoryStream ms = new MemoryStream(yuanshuju))
            using (Image yuantu = Image.FromStream(ms))
            using (Bitmap tu = new Bitmap(yuantu))
            {
                using (Graphics g = Graphics.FromImage(tu))
                using (Font ziti = new Font("宋体", Math.Max(12, tu.Height / 30), FontStyle.Bold, GraphicsUnit.Pixel))
                {
                    g.DrawString(wenzi, ziti, Brushes.Black, new RectangleF(11, 11, tu.Width - 20, tu.Height - 20));
                    g.DrawString(wenzi, ziti, Brushes.Yellow, new RectangleF(10, 10, tu.Width - 20, tu.Height - 20));
                }
                using (FileStream fs = new FileStream(wenjian, FileMode.Create))
                {
                    tu.Save(fs, ImageFormat.Jpeg);
                }
            }
        }

        public string bendilujing(string lujing)
        {
            return lujing.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// 图片入库：lujing 文件夹里的 流水号+mao/pi+1..4.JPG 存入 tupian 表的 mao1..mao4 / pi1..pi4
        /// </summary>
        public void imgToDB(string liushuihao, string lujing, string maopi, string caozuo)
        {
            if (maopi != "mao" && maopi != "pi")
            {
                return;
            }
            try
            {
                object[] tupians = new object[4];
                for (int i = 0; i < 4; i++)
                {
                    string wenjian = bendilujing(lujing + "\\" + liushuihao + maopi + (i + 1) + ".JPG");
                    if (File.Exists(wenjian))
                    {
                        tupians[i] = File.ReadAllBytes(wenjian);
                    }
                    else
                    {
                        tupians[i] = DBNull.Value;
                    }
                }
                string sql;
                object[] canshu;
                if (caozuo == "update")
                {
                    sql = "UPDATE tupian set " + maopi + "1=?," + maopi + "2=?," + maopi + "3=?," + maopi + "4=? where liushuihao=?";
                    canshu = new object[] { tupians[0], tupians[1], tupians[2], tupians[3], liushuihao };
                }
                else
                {
                    sql = "INSERT INTO tupian(liushuihao," + maopi + "1," + maopi + "2," + maopi + "3," + maopi + "4) values(?,?,?,?,?)";
                    canshu = new object[] { liushuihao, tupians[0], tupians[1], tupians[2], tupians[3] };
                }
                using (DbCommand cmd = canshumingling(SQL, sql, canshu))
                using (cmd.Connection)
                {
                    cmd.Connection.Open();
                    cmd.ExecuteNonQuery();
                }
                shangchuanftp(liushuihao, lujing, maopi);
            }
            catch
            {
            }
        }

        /// <summary>
        /// 上传图片 (shangchuantupian "1")：流水号+mao/pi+1..4.JPG 传到 FTP 服务器 (Form2main.ftp* 设置) 的登录目录，同名覆盖。
        /// </summary>
        private void shangchuanftp(string liushuihao, string lujing, string maopi)
        {
            if (shangchuantupian != "1" || string.IsNullOrEmpty(ftpServerIP) || ftpServerIP.Trim().Length == 0 || ftpServerIP == "未设置")
            {
                return;
            }
            for (int i = 0; i < 4; i++)
            {
                string mingzi = liushuihao + maopi + (i + 1) + ".JPG";
                string wenjian = bendilujing(lujing + "\\" + mingzi);
                if (File.Exists(wenjian))
                {
                    FtpOperator.FtpFileUpLoad(mingzi, wenjian);
                }
            }
        }

        /// <summary>
        /// 调取图片：把 tupian 表里存的 mao/pi 图片写回 tupianduanfile\zhuapai\日期\ 供显示、打印
        /// </summary>
        public void diaoqutupian(string liushuihao, string maopi)
        {
            if (maopi != "mao" && maopi != "pi")
            {
                return;
            }
            try
            {
                string zhuapailujing = tupianduanfile + "\\zhuapai\\" + liushuihao.Substring(0, liushuihao.IndexOf(" "));
                Directory.CreateDirectory(bendilujing(zhuapailujing));
                string sql = "select " + maopi + "1," + maopi + "2," + maopi + "3," + maopi + "4 from tupian where liushuihao=? order by ID";
                using (DbCommand cmd = canshumingling(SQL, sql, new object[] { liushuihao }))
                using (cmd.Connection)
                {
                    cmd.Connection.Open();
                    using (DbDataReader dr = cmd.ExecuteReader())
                    {
                        while (dr.Read())
                        {
                            for (int i = 0; i < 4; i++)
                            {
                                if (!dr.IsDBNull(i))
                                {
                                    File.WriteAllBytes(bendilujing(zhuapailujing + "\\" + liushuihao + maopi + (i + 1) + ".JPG"), (byte[])dr.GetValue(i));
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// PLC指令(欧姆龙 Host Link)：指令+FCS+"*"+回车，发往 kongzhiduankou
        /// </summary>
        public void zhixingPLCzhiling(string zhiling)
        {
            try
            {
                int fcs = 0;
                foreach (char c in zhiling)
                {
                    fcs ^= c;
                }
                string zhen = zhiling + (fcs & 0xFF).ToString("X2") + "*\r";
                if (plcduankou == null || !plcduankou.IsOpen || plcduankou.PortName != kongzhiduankou.Trim())
                {
                    if (plcduankou != null && plcduankou.IsOpen)
                    {
                        plcduankou.Close();
                    }
                    plcduankou = new SerialPort(kongzhiduankou.Trim(), 9600, Parity.Even, 7, StopBits.Two);
                    plcduankou.WriteTimeout = 1000;
                    plcduankou.Open();
                }
                plcduankou.Write(zhen);
            }
            catch
            {
                try
                {
                    if (plcduankou != null && plcduankou.IsOpen)
                    {
                        plcduankou.Close();
                    }
                }
                catch
                {
                }
                plcduankou = null;
            }
        }
    }
}
