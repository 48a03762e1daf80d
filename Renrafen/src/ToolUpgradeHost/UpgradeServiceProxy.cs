using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Web;
using Renrafen.ApiClient.Upgrade;
using Tool_productsInfo = Renrafen.ToolBox.DbEntity.Tool_productsInfo;
using Renrafen.ToolBox.Tool;
using FileMode = System.IO.FileMode;
using Renrafen.ToolBox.DbEntity;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Common;
using App.Upgrade.Files;
using UpgradeService;
using UpgradeWorker;
using ToolData;

namespace ToolUpgradeHost
{
    /// <summary>
    /// 小工具更新下载服务实现类
    /// </summary>
    internal class UpgradeServiceProxy : UpgradeFileLocator, IUpgradeService, Renrafen.ToolBox.Common.IServiceBase
    {
        #region 没有进行的任务
        //工具编码与工具名称字典
        static Dictionary<string, string> toolsInQueue;
        static Dictionary<string, IList<FileBean>> filesInQueue;
        #endregion

        #region 正在进行的任务
        //正在进行的下载或者更新任务
        private static Dictionary<string, UpgradeTask> progressing;
        #endregion

        #region 辅助
        static bool downLoadOrUpdateProcessing = false;
        static readonly object queueLock = new object();
        private IUpgradeDao dataOperate;
        #endregion

        #region 构造函数

        static UpgradeServiceProxy()
        {
            toolsInQueue = new Dictionary<string, string>();
            filesInQueue = new Dictionary<string, IList<FileBean>>();
            progressing = new Dictionary<string, UpgradeTask>();
            downLoadOrUpdateProcessing = false;
        }

        public UpgradeServiceProxy(IUpgradeDao dataProc)
        {
            dataOperate = null;
            dataOperate = dataProc;
        }

        #endregion

        #region 得到本地文件版本
        /// <summary>
        /// 获取工具版本
        /// </summary>
        public Tool_version GetToolVer(string toolCode)
        {
            return dataOperate.GetToolVer(toolCode);
        }

        /// <summary>
        /// 获取工具
        /// </summary>
        public Tool_productsInfo GetToolByCode(string toolCode)
        {
            return dataOperate.GetToolByCode(toolCode);
        }

        #endregion

        #region 判断工具是否需要下载或者更新
        /// <summary>
        /// 判断工具是否需要下载或者更新
        /// </summary>
        /// <param name="toolCode">工具编码</param>
        /// <param name="fileNeedDown">需要更新的文件列表（只有需要更新的工具才有）</param>
        /// <param name="indexUrl">工具地址</param>
        public bool NeedDownloadOrUpdate(string toolCode, out IList<FileBean> fileNeedDown, out string indexUrl)
        {
            indexUrl = string.Empty;
            fileNeedDown = new List<FileBean>();
            Tool_productsInfo product = dataOperate.GetProduct(toolCode);
            if (product == null)
            {
                return false;
            }
            if (product.Types == 1)//站内地址不需下载更新
            {
                return false;
            }
            if (product.Types == 0)
            {
                Tool_version ver = dataOperate.GetToolVer(toolCode);
                if (ver == null)
                {
                    return true;
                }
                //本地无此工具目录也需要下载
                string toolExePath = BuildAppPath(toolCode);
                if (!Directory.Exists(toolExePath))
                {
                    dataOperate.InsertOrUpdateToolVersion(toolCode, "0.1.0.0");
                    return true;
                }
                bool hasNewVer = false;
                string indexRelUrl = "";
                bool needUpgrade = true;
                try
                {
                    needUpgrade = Renrafen.ApiClient.Upgrade.UpgradeService.NeedUpdate(toolCode, ver.Curver, string.Empty, out hasNewVer, out indexRelUrl, out fileNeedDown);
                }
                catch
                {
                    needUpgrade = true;
                }
                fileNeedDown = IsRelyOnFile(fileNeedDown, toolCode);
                if (fileNeedDown != null && fileNeedDown.Count > 0)
                {
                    needUpgrade = true;
                }
                return needUpgrade;
            }
            else if (product.Types == 2) //站外官方
            {
                string indexFromConfig = Renrafen.ToolBox.Tool.ToolServer.ConfigData.GetUserConfig("IndexPath", "path", product.Code, string.Empty);
                if (!string.IsNullOrEmpty(indexFromConfig) && File.Exists(indexFromConfig))
                {
                    indexUrl = indexFromConfig;
                    return false;
                }
                indexFromConfig = this.GetDomainPath(toolCode) + product.IndexUrl;
                if (File.Exists(indexFromConfig))
                {
                    Renrafen.ToolBox.Tool.ToolServer.ConfigData.SetUserConfig("IndexPath", "path", product.Code, indexFromConfig);
                    indexUrl = indexFromConfig;
                    return false;
                }
                bool hasNewVer = false;
                string indexRelUrl = "";
                Renrafen.ApiClient.Upgrade.UpgradeService.NeedUpdate(toolCode, "0.1.0.0", string.Empty, out hasNewVer, out indexRelUrl, out fileNeedDown);
                if (!string.IsNullOrEmpty(indexRelUrl) && File.Exists(indexRelUrl))
                {
                    Renrafen.ToolBox.Tool.ToolServer.ConfigData.SetUserConfig("IndexPath", "path", product.Code, indexRelUrl);
                    indexUrl = indexRelUrl;
                    return false;
                }
                dataOperate.InsertOrUpdateToolVersion(toolCode, "0.1.0.0");
                indexUrl = string.Empty;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 判断文件是否存在或者需要下载或更新
        /// </summary>
        private IList<FileBean> IsRelyOnFile(IList<FileBean> fileNeedDown, string toolCode)
        {
            IList<FileBean> retValue = new List<FileBean>();
            if (fileNeedDown == null || fileNeedDown.Count <= 0)
            {
                return retValue;
            }

            string filePath = string.Empty;
            bool isUpgrade = false;
            bool IsValidate = Renrafen.CommonUtil.DataConvert.ToBoolean(Renrafen.CommonUtil.AppConfig.GetConfig("DownLoad", "strongValidateFile", "FALSE"));
            for (int i = 0; i < fileNeedDown.Count; i++)
            {
                filePath = GetFilePathByFileBean(fileNeedDown[i], toolCode);
                if (string.IsNullOrEmpty(filePath))
                {
                    continue;
                }

                //文件不存在，加入集合
                if (!File.Exists(filePath))
                {
                    retValue.Add(fileNeedDown[i]);
                }
                else if (IsValidate && filePath.EndsWith(".exe", StringComparison.OrdinalIgnoreCase) && !isUpgrade) //对于exe文件验证，若文件的md5与提供的不同，加入到需更新文件集合中
                {
                    byte[] buf = LoadFile(filePath, ref isUpgrade);
                    if (buf != null)
                    {
                        string md5 = MD5Crypt.Encrypt(buf);
                        if (fileNeedDown[i].Md5 != md5)
                        {
                            retValue.Add(fileNeedDown[i]);
                        }
                    }
                }
            }
            return retValue;
        } 

        /// <summary>
        /// 读取文件
        /// </summary>
        private byte[] LoadFile(string filePath, ref bool isUpgrade)
        {
            FileStream fs = null;
            byte[] buf = null;
            try
            {
                fs = new System.IO.FileStream(filePath, FileMode.Open);
                int max = (int)fs.Length;
                buf = new byte[max];
                fs.Read(buf, 0, max);

            }
            catch
            {
                isUpgrade = true;
            }
            finally
            {
                if (fs != null)
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
            return buf;
        }

        /// <summary>
        /// 由FileBean得到本地文件的绝对位置
        /// </summary>
        private string GetFilePathByFileBean(FileBean file, string toolCode)
        {
            string path = null;
            try
            {
                if (file.Path.ToLower() == "client")
                {
                    path = Environment.SystemDirectory + @"\" + file.Name;
                    if (!IsUnderFolder(path, Environment.SystemDirectory))
                    {
                        return string.Empty;
                    }
                }
                else
                {
                    string domainPath = GetDomainPath(toolCode);
                    if (!string.IsNullOrEmpty(file.Path))
                    {
                        path = domainPath + file.Path;
                        if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()))
                        {
                            path += Path.DirectorySeparatorChar;
                        }

                        if (!IsUnderFolder(path, domainPath))
                        {
                            return string.Empty;
                        }

                        if (!Directory.Exists(path))
                        {
                            Directory.CreateDirectory(path);
                        }
                        path += file.Name;
                    }
                    else
                    {
                        path = domainPath + file.Name;
                    }
                    if (!IsUnderFolder(path, domainPath))
                    {
                        return string.Empty;
                    }
                }
                return path;
            }
            catch (Exception ex)
            {
                Renrafen.CommonUtil.Log.WriteLog(System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// 判断路径是否位于指定目录之内
        /// </summary>
        private static bool IsUnderFolder(string path, string baseFolder)
        {
            string fullBase = Path.GetFullPath(baseFolder);
            if (!fullBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                fullBase += Path.DirectorySeparatorChar;
            }
            return Path.GetFullPath(path).StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 获取工具本地路径
        /// </summary>
        private string GetDomainPath(string toolCode)
        {
            return Path.Combine(Renrafen.CommonUtil.AppConfig.CurrentDomainDirectory, "WKTOOLS", toolCode) + Path.DirectorySeparatorChar;
        }

        #endregion

        #region 开始下载、更新
        /// <summary>
        /// 开始下载或者更新工具
        /// </summary>
        /// <param name="toolCode">工具编码</param>
        /// <param name="toolName">工具名称</param>
        /// <param name="fileNeedDown">需要下载的文件</param>
        public void StartDownOrUpdate(string toolCode, string toolName, IList<FileBean> fileNeedDown)
        {
            if (string.IsNullOrEmpty(toolCode))
            {
                return;
            }
            lock (queueLock)
            {
                //将要下载更新的工具放到队列中
                toolsInQueue[toolCode] = toolName;
                filesInQueue[toolCode] = fileNeedDown;

                if (!downLoadOrUpdateProcessing)
                {
                    downLoadOrUpdateProcessing = true;
                    Thread downOrUpdateThread = new Thread(new ThreadStart(DownLoadOrUpdate));
                    downOrUpdateThread.IsBackground = true;
                    downOrUpdateThread.Start();
                }
            }
        }
        #endregion

        #region 下载或者更新
        /// <summary>
        /// 下载或者更新
        /// </summary>
        private void DownLoadOrUpdate()
        {
            bool drained = false;
            try
            {
                //只要还有正在进行或者等待中的任务就继续循环，每轮之间暂停300毫秒
                while (HasPendingTasks())
                {
                    //如果正在进行的下载更新小于2个，而且有未下载或者更新的任务，则启动一个新的下载或者更新任务
                    if (progressing.Count < 2 && toolsInQueue.Count > 0)
                    {
                        string toolCode;
                        string toolName;
                        UpgradeTask url = new UpgradeTask(dataOperate);
                        IList<FileBean> files = null;
                        lock (queueLock)
                        {
                            string[] arrToolCodes = new string[toolsInQueue.Count];
                            toolsInQueue.Keys.CopyTo(arrToolCodes, 0);
                            toolCode = arrToolCodes[0];
                            toolName = toolsInQueue[toolCode];
                            if (filesInQueue.ContainsKey(toolCode))
                            {
                                files = filesInQueue[toolCode];
                            }
                            toolsInQueue.Remove(toolCode);
                            if (filesInQueue.ContainsKey(toolCode))
                            {
                                filesInQueue.Remove(toolCode);
                            }
                        }
                        progressing[toolCode] = url;
                        url.Start(toolCode, toolName, files);
                    }
                    //所有正在进行的下载任务或者更新任务在异步执行，此处负责上报进度，并收集已经结束的任务。
                    if (progressing.Count > 0)
                    {
                        UpgradeTask urlToDel = null;
                        Dictionary<string, UpgradeTask> toDel = new Dictionary<string, UpgradeTask>();
                        foreach (KeyValuePair<string, UpgradeTask> ent in progressing)
                        {
                            urlToDel = ent.Value;
                            DelUpgradeParam(urlToDel.ProductCode, urlToDel.TotalFileCount, urlToDel.CurrentIndex, urlToDel.LastLogMessage, urlToDel.GetStatusText());
                            if (!urlToDel.IsRunning) //如果某任务已结束，则从正在执行的队列中删除对应的任务
                            {
                                toDel[urlToDel.ProductCode] = urlToDel;
                            }
                        }
                        //暂停200毫秒，防止“正在执行某任务，但进程列表中却没有此任务”的现象
                        if (toDel.Count > 0)
                        {
                            System.Threading.Thread.Sleep(200);
                            foreach (KeyValuePair<string, UpgradeTask> ent in toDel)
                            {
                                urlToDel = ent.Value;
                                if (progressing.ContainsKey(ent.Key))
                                {
                                    progressing.Remove(ent.Key);
                                }
                                //通知下载或更新完成
                                DownOrUpdateFinish(urlToDel.LastSucceeded, urlToDel.ProductCode, urlToDel.Version);
                            }
                        }
                    }
                    //尚未开始的任务显示为等待状态
                    List<KeyValuePair<string, string>> waitingTools;
                    lock (queueLock)
                    {
                        waitingTools = new List<KeyValuePair<string, string>>(toolsInQueue);
                    }
                    foreach (KeyValuePair<string, string> waiting in waitingTools)
                    {
                        DelUpgradeParam(waiting.Key, 100, 0, "工具" + waiting.Value + "正在等待下载或更新", "");
                    }
                    System.Threading.Thread.Sleep(300);
                }
                drained = true;
            }
            catch (Exception ex)
            {
                Renrafen.CommonUtil.Log.WriteLog(System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
            finally
            {
                if (!drained)
                {
                    lock (queueLock)
                    {
                        downLoadOrUpdateProcessing = false;//注意不要忘了修改此变量的值，否则会造成工具无法更新下载的情况
                    }
                }
                Thread.CurrentThread.Abort();
            }
        }

        /// <summary>
        /// 是否还有任务；没有时复位处理标志
        /// </summary>
        private static bool HasPendingTasks()
        {
            lock (queueLock)
            {
                if (toolsInQueue.Count > 0 || progressing.Count > 0)
                {
                    return true;
                }
                downLoadOrUpdateProcessing = false;
                return false;
            }
        }
        #endregion

        #region 事件
        public event Renrafen.ToolBox.IService.DownOrUpgradeFinishEventHandler DownOrUpgradeFinish;
        public event Renrafen.ToolBox.IService.DownOrUpgradeProgressChangedEventHandler DownOrUpgradeProgressChanged;

        /// <summary>
        /// 调用外部的下载更新完成事件
        /// </summary>
        private delegate void FinishNotifier(bool suc, string toolCode, string toolName);
        private void DownOrUpdateFinish(bool suc, string toolCode, string toolName)
        {
            if (ToolServer.InvokeLabel.InvokeRequired)
            {
                FinishNotifier h = new FinishNotifier(DownOrUpgradeFinishHandler);
                ToolServer.InvokeLabel.Invoke(h, suc, toolCode, toolName);
            }
            else
            {
                DownOrUpgradeFinishHandler(suc, toolCode, toolName);
            }
        }
        private void DownOrUpgradeFinishHandler(bool suc, string toolCode, string toolName)
        {
            try
            {
                if (DownOrUpgradeFinish != null)
                {
                    DownOrUpgradeFinish(suc, toolCode, toolName);
                }
            }
            catch (Exception ex)
            {
                Renrafen.CommonUtil.Log.WriteLog("DownOrUpgrade客户端提供的事件" + toolName + "出错：", ex);
            }
        }

        /// <summary>
        /// 调用外部的下载更新进度改变事件
        /// </summary>
        private delegate void ProgressNotifier(string toolCode, int maxValue, int curValue, string curTaskValue, string curProgressInfo);
        private void DelUpgradeParam(string toolCode, int maxValue, int curValue, string curTaskValue, string curProgressInfo)
        {
            if (ToolServer.InvokeLabel.InvokeRequired)
            {
                ProgressNotifier h = new ProgressNotifier(DownOrUpgradeProgressChangedHandler);
                ToolServer.InvokeLabel.Invoke(h, toolCode, maxValue, curValue, curTaskValue, curProgressInfo);
            }
            else
            {
                DownOrUpgradeProgressChangedHandler(toolCode, maxValue, curValue, curTaskValue, curProgressInfo);
            }
        }

        private void DownOrUpgradeProgressChangedHandler(string toolCode, int maxValue, int curValue, string curTaskValue, string curProgressInfo)
        {
            try
            {
                if (DownOrUpgradeProgressChanged != null)
                {
                    DownOrUpgradeProgressChanged(toolCode, maxValue, curValue, curTaskValue, curProgressInfo);
                }
            }
            catch (Exception ex)
            {
                Renrafen.CommonUtil.Log.WriteLog("DownOrUpgrade客户端提供的事件" + toolCode + "进度改变事件出错：", ex);
            }
        }

        #endregion

    }
}
