using System;
using System.Collections.Generic;
using Renrafen.ToolBox.Business.Service;
using Renrafen.ToolBox.Common;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Engine;
using App.ErrorReporting;
using ToolDaos;
using CommonUtil = Renrafen.CommonUtil;

namespace App.ErrorReporting
{
    using SystemInfo = Renrafen.CommonUtil.SystemInfo;

    /// <summary>
    /// 异常信息服务
    /// </summary>
    internal class ClientInfoProvider : IErrorReportService, IServiceBase
    {
        /// <summary>
        /// 同步服务
        /// </summary>
        private IToolDao _syncErrorInfo;

        /// <summary>
        /// 构造函数
        /// </summary>
        public ClientInfoProvider(IToolDao syncErrorInfo)
            : base()
        {
            this._syncErrorInfo = null;
            this._syncErrorInfo = syncErrorInfo;
        }

        /// <summary>
        /// 执行错误信息同步
        /// </summary>
        /// <param name="parms">错误与用户描述</param>
        /// <returns>null</returns>
        private object DoSyncErrorInfo(params object[] parms)
        {
            if (parms != null && parms.Length >= 2)
            {
                Exception ex = parms[0] as Exception;
                string userMsg = CommonUtil.DataConvert.ToString(parms[1]);
                this.SyncErrorInfo(ex, userMsg);
            }
            return null;
        }

        /// <summary>
        /// 获取远程工具
        /// </summary>
        /// <returns>远程工具</returns>
        public Dictionary<string, string> GetAllClientTool()
        {
            IList<Tool_productsInfo> dbList = this._syncErrorInfo.GetAllClientTool();
            Dictionary<string, string> retDic = new Dictionary<string, string>();
            if (dbList != null)
            {
                for (int i = 0; i < dbList.Count; i++)
                {
                    retDic[dbList[i].Code] = dbList[i].Name;
                }
            }
            return retDic;
        }


        /// <summary>
        /// 发送错误信息
        /// </summary>
        /// <param name="ex">错误</param>
        /// <param name="userMsg">用户描述</param>
        public void SendErrorInfo(Exception ex, string userMsg)
        {
            if (ex == null && string.IsNullOrEmpty(userMsg)) return;
            if (ToolServer.InvokeLabel.InvokeRequired)
            {
                this.SyncErrorInfo(ex, userMsg);
            }
            else
            {
                ExcuteUseProgessBar.Excute("错误信息上传...", new ExcuteDelegate(this.DoSyncErrorInfo), new object[] { ex, userMsg });
            }
        }

        /// <summary>
        /// 同步错误日志
        /// </summary>
        /// <param name="ex">错误</param>
        /// <param name="userMsg">用户描述</param>
        private void SyncErrorInfo(Exception ex, string userMsg)
        {
            if (ex == null && string.IsNullOrEmpty(userMsg)) return;
            try
            {
                string msg = "[错误]" + Environment.NewLine + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine;
                if (ex == null)
                {
                    msg += "错误信息:" + Environment.NewLine + "无任何错误信息，查看用户描述。".ToString(); ;
                }
                else
                {
                    msg += "错误信息:" + Environment.NewLine + ex.Source + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine;
                }
                msg += this.GetSystemInfo();
                if (!string.IsNullOrEmpty(userMsg))
                {
                    msg += "用户描述:" + Environment.NewLine + userMsg;
                }
                this._syncErrorInfo.UploadErrInfo(msg);
            }
            catch (Exception exx)
            {
                CommonUtil.Log.WriteLog(exx);
            }
        }

        /// <summary>
        /// 获取最新的工具使用记录
        /// </summary>
        /// <returns>工具编号</returns>
        public string GetLatestUseTool()
        {
            string toolCode = Const.ToolCode_ReportFilter;
            Tool_latestUse latestUse = this._syncErrorInfo.GetLatestUseTool();
            if (latestUse == null)
            {
                return toolCode;
            }
            return latestUse.Toolcode;
        }

        /// <summary>
        /// 获取系统信息
        /// </summary>
        /// <returns>系统信息</returns>
        private string GetSystemInfo()
        {
            string systemInfo = string.Empty;
            int version = HtmlUtil.GetIEVersion();
            SystemInfo sysi = new SystemInfo();
            double virtualMemorySize = 0;
            double totalPhysicalMemory = 0;
            double virtualMemorySize2 = 0;
            double physicalMemory2 = 0;
            sysi.GetMemoryInfo(ref virtualMemorySize, ref totalPhysicalMemory, ref virtualMemorySize2, ref physicalMemory2);
            string osname = sysi.GetOpertatingSystemName();
            int countOfCPUs = 0, cpuCurrentClockSpeed = 0, cpuMaxClockSpeed = 0;
            sysi.GetCpuInfo(ref countOfCPUs, ref cpuCurrentClockSpeed,ref cpuMaxClockSpeed);
            systemInfo = "系统信息:" + Environment.NewLine + "操作系统:" + osname + "Ie版本:" + version + "当前可用内存:" + Math.Round(physicalMemory2, 2).ToString() + "总内存:" + Math.Round(virtualMemorySize, 2).ToString() + "物理内存:" + Math.Round(totalPhysicalMemory, 2).ToString() + "cpu速度:" + countOfCPUs.ToString() + "cpu核数:" + cpuCurrentClockSpeed.ToString() + "cpu逻辑核数:" + cpuMaxClockSpeed.ToString() + Environment.NewLine;

            return systemInfo;
        }
    }
}
