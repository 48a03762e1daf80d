using System;
using System.Net;
using System.Text;

using Renrafen.CommonUtil;
using System.IO;

namespace UpdateUtil
{
    #region DownloadUpdateInfo

    /// <summary>
    /// 从服务器上下载升级信息类
    /// </summary>
    public class DownloadUpdateInfo : DownloadInfo
    {
        #region 方法

        /// <param name="mustUpdate">有一种情况，就是升级文件列表文件存在，但是还没判断是否需要更新，就需要设置必须更新标志</param>
        public static bool DownLoad(out bool mustUpdate)
        {
            mustUpdate = false;

            bool needUpdate = false;
            DownloadInfo.Initial();

            curOperate = "正在连接服务器，请稍候…";

            //先从配置文件下获得对应的升级文件列表文件，因为github可能不准确，先用项目自己的内部可靠的服务器上
            string downloadUpdatefileListUrl = UpdateConfig.DownloadUpdatefileListUrl;
            if (downloadUpdatefileListUrl != null && downloadUpdatefileListUrl != "") {

                downloadUpdatefileListUrl = downloadUpdatefileListUrl + "?productCode=" + UpdateConfig.ProCode + "&curVersion=" + UpdateConfig.CurVersioin + "&seq=" + AppStartupInfo.Sequence;
                //有的时候，复制的地址可能无用的回车等字符，需要滤除
                //注意回车符只有环境为windows时才是"\r\n",测试发现输入框中添加的是"\n"
                downloadUpdatefileListUrl = downloadUpdatefileListUrl.Replace("\r", "").Replace("\n", "").Replace("\t", "").Replace(" ", "");

                HttpWebRequest httpWebRequest = null;
                HttpWebResponse httpWebResponse = null;
                System.IO.Stream baseStream = null;
                try {
                    if (ServicePointManager.DefaultConnectionLimit < 50) {

                        ServicePointManager.DefaultConnectionLimit = 50;
                    }

                    httpWebRequest = (HttpWebRequest)WebRequest.Create(downloadUpdatefileListUrl);

                    //下载时间限制为6分钟
                    httpWebRequest.Timeout = 6 * 1000 * 60;

                    httpWebRequest.KeepAlive = true;

                    httpWebRequest.Method = "GET";
                    httpWebRequest.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 6.1; .NET CLR 2.0.50727; .NET CLR 3.0.04506.648; .NET CLR 3.5.21022)";

                    httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                }
                catch (System.Exception e) {

                    if (httpWebResponse != null) {

                        httpWebResponse.Close();
                    }

                    DownloadException ex = new DownloadException("未能连接到服务器，请确保连接到网络上并且下载数据的服务器地址配置正确");

                    Log.ErrorHandler("未能连接到服务器", e);
                    throw ex;
                }

                try {

                    curOperate = "正在下载升级文件列表信息，请稍候…";

                    baseStream = httpWebResponse.GetResponseStream();
                    if (baseStream != null) {
                        StreamReader reader = new StreamReader(baseStream);

                        try {
                            #region 操作数据
                            //跳过头信息
                            OperateMessage(reader);
                            UpdateFileList updateFileList = new UpdateFileList();

                            //如果没有需要升级的文件条目 并且存在最新升级版本号，则直接把配置文件现有版本号改成升级版本号
                            if ((updateFileList.UpdateFiles == null || updateFileList.UpdateFiles.Count == 0) && !string.IsNullOrEmpty(updateFileList.LatestVersion)) {
                                UpdateConfig.SetConfigValue("curVer", updateFileList.LatestVersion);
                            }

                            //需要更新
                            needUpdate = updateFileList.NeedUpdate;
                            #endregion
                        }
                        catch (System.Exception ex) {

                            throw ex;
                        }
                        finally {
                            //确保关闭连接
                            reader.Close();
                        }
                    }
                }
                catch (System.Exception ex) {

                    throw ex;
                }
                finally {
                    if (baseStream != null) {

                        baseStream.Close();
                    }

                    if (httpWebResponse != null) {

                        httpWebResponse.Close();
                    }
                }
            }
            return needUpdate;
        }

        /// <summary>
        /// Http下载资源，用于更新检查无法明确知道服务器端输出值（是否必须升级、版本号）
        /// </summary>
        public static bool DownLoad()
        {
            bool boolMustUpdate = false;
            return DownLoad(out boolMustUpdate);
        }

        
        /// <summary>
        /// 操作服务器端返回的信息
        /// </summary>
        /// <param name="reader"></param>
        private static void OperateMessage(StreamReader reader)
        {
            string line = null;

            int repeatTime = 0;
            //先找到标志
            //$flag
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

            //面对PHP的输出一行显示的情况，使用StreamReader有问题，进行修改无需获取下一行
            //所以需要加入是否为空的判断
            string strFlag = reader.ReadLine();
            if (string.IsNullOrEmpty(strFlag))
            {
                strFlag = string.Empty;
            }   
            strFlag = strFlag.Trim().ToLower();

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

                string strErrorMsg = reader.ReadLine();
                if (string.IsNullOrEmpty(strErrorMsg)) {
                    strErrorMsg = string.Empty;
                }
                strErrorMsg = strErrorMsg.Trim();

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

            //$data

            curOperate = "正在接收下载数据，所需时间取决于数据量大小和网速，请稍候";


            WriteDataToStoredFile(reader);
        }


        private static void WriteDataToStoredFile(StreamReader reader)
        {
            curSize = 0;

            StreamWriter writer = null;

            try {
                string storedFileFullName = DownloadInfo.GetStoredFileFullName("UpdateFileList.xml");

                writer = new StreamWriter(storedFileFullName);
                string endString = "</updatefilelist>";
                int lineNo = 0;

                string line = null;
                Encoding encoding = Encoding.UTF8;

                do {
                    lineNo++;
                    line = reader.ReadLine();

                    if (line == null) {

                        break;
                    }

                    line = line.Trim();

                    writer.WriteLine(line);
                    curSize = curSize + encoding.GetBytes(line).Length;

                    if (lineNo == 10) {

                        SetProValue();

                        lineNo = 0;
                    }


                } while (line.IndexOf(endString) < 0);
            }
            catch (System.Exception e) {

                throw e;
            }
            finally {

                curSize = 0;

                writer.Flush();
                writer.Close();
            }
        }

        #endregion
    }

    #endregion
}
