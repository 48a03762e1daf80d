using System;
using System.IO;
using System.Net;

using Renrafen.CommonUtil;


namespace UpdateUtil
{
    #region DownloadFile

    /// <summary>
    /// 升级文件下载类
    /// </summary>
    public class DownloadFile : DownloadInfo
    {
        /// <summary>
        /// 指示是否第一次下载
        /// </summary>
        private static bool firstDownload = true;

        private static HttpWebResponse response = null;

        private static HttpWebResponse responseRec = null;

        public static bool FirstDownload
        {
            set { firstDownload = value; }
        }


        #region 方法

        private static StreamReader GetStreamReader(string strStreamURL, out HttpWebResponse httpWebResponse)
        {

            StreamReader strReader = null;
            Stream streamURL = null;

            HttpWebRequest httpWebRequest = null;
            httpWebResponse = null;

            try {

                if (ServicePointManager.DefaultConnectionLimit < 50) {

                    ServicePointManager.DefaultConnectionLimit = 50;
                }

                httpWebRequest = (HttpWebRequest)WebRequest.Create(strStreamURL);

                //内容的下载时间限制为6分钟
                httpWebRequest.Timeout = 6 * 1000 * 60;

                httpWebRequest.KeepAlive = true;

                httpWebRequest.Method = "GET";

                httpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022)";

                httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                streamURL = httpWebResponse.GetResponseStream();
                if (streamURL != null) {

                    strReader = new StreamReader(streamURL);
                }

            }
            catch (System.Exception ex) {

                Log.WriteLog(ex);

                if (httpWebResponse != null) {

                    httpWebResponse.Close();
                    httpWebResponse = null;
                }

                DownloadException newEx = new DownloadException("未能连接到服务器，请确保连接到网络上并且下载数据的服务器地址配置正确");
                throw newEx;
            }

            return strReader;
        }


        /// <summary>
        /// 操作服务器端返回的信息
        /// </summary>
        /// <param name="reader"></param>
        /// <returns>返回服务器上要下载的升级文件的MD5值(用于与本地存储文件的MD5值做对比，进行数据检查)</returns>
        private static string OperateMessage(StreamReader reader, UpdateFile updateFile)
        {
            string line = null;

            int repeatTime = 0;

            //先找到标志
            //$flag#成功?失败
            do {
                repeatTime++;
                line = reader.ReadLine();

                if (line == null) {

                    break;
                }

                line = line.Trim().ToLower();

            } while (line.IndexOf("$flag") < 0 && repeatTime <= 10);

            if (line != null && line.IndexOf("$flag") < 0) {

                throw new DownloadException("从服务器中获取到的数据不符合规定格式");
            }

            string strFlag = reader.ReadLine().Trim().ToLower();
            if (strFlag.StartsWith("fail")) {
                //消息错误
                //$msg
                //获取的文件不存在

                //继续读数据
                repeatTime = 0;
                do {
                    repeatTime++;
                    line = reader.ReadLine();

                    if (line == null) {

                        break;
                    }

                    line = line.Trim().ToLower();

                } while (line.IndexOf("$msg") < 0 && repeatTime <= 10);

                if (line != null && line.IndexOf("$msg") < 0) {

                    throw new DownloadException("从服务器中获取到的数据不符合规定格式");
                }

                string strErrorMsg = reader.ReadLine().Trim();

                DownloadException ex = new DownloadException(strErrorMsg);
                throw ex;
            }

            //$size
            //继续读数据
            repeatTime = 0;
            do {
                repeatTime++;
                line = reader.ReadLine();

                if (line == null) {

                    break;
                }

                line = line.Trim().ToLower();

            } while (line.IndexOf("$size") < 0 && repeatTime <= 10);

            if (line != null && line.IndexOf("$size") < 0) {

                throw new DownloadException("从服务器中获取到的数据不符合规定格式");
            }

            //继续读数据
            repeatTime = 0;
            do {
                repeatTime++;
                line = reader.ReadLine();

                if (line == null) {

                    break;
                }

                line = line.Trim().ToLower();

            } while (line.IndexOf("$data") < 0 && repeatTime <= 10);

            if (line != null && line.IndexOf("$data") < 0) {

                throw new DownloadException("从服务器中获取到的数据不符合规定格式");
            }

            //显示文字信息
            curOperate = "正在下载文件" + updateFile.Name + " (0/" + Util.GetFileSize(updateFile.Size) + ")";

            //读取md5
            line = reader.ReadLine();

            return line.Trim();
        }

        private static void WriteDataToStoredFile(Stream baseStream, UpdateFile updateFile)
        {
            string fullFileName = DownloadInfo.GetStoredFileFullName(updateFile.UuidName);

            int fileSize = 0;
            int readLength = 0;

            byte[] bytes = new byte[updateFile.Size];

            while (fileSize < bytes.Length) {

                if (bytes.Length - fileSize > 1024) {

                    readLength = baseStream.Read(bytes, fileSize, 1024);
                } else {

                    readLength = baseStream.Read(bytes, fileSize, bytes.Length - fileSize);
                }

                if (readLength <= 0) {

                    break;
                }

                fileSize = fileSize + readLength;

                curSize = fileSize;
                totalSize = bytes.Length;
                curOperate = "正在下载文件" + updateFile.Name +" (" + Util.GetFileSize(fileSize) + "/" + Util.GetFileSize(updateFile.Size) +")";
                
                //设置进度
                SetProValue();
            }
            string md5 = Renrafen.CommonUtil.MD5Crypt.Encrypt(bytes);

            if (updateFile.Md5 != md5) {

                DownloadException ex = new DownloadException("下载的升级文件不正确");
                throw ex;
            }

            //写入文件
            FileStream fs = new FileStream(fullFileName, FileMode.Open);
            fs.Write(bytes, 0, bytes.Length);
            fs.Close();
            
        }

        #endregion

    }

    #endregion
}
