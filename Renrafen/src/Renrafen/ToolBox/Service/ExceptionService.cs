using System;
using System.Collections.Generic;
using System.Web.Services;
using System.Security.Cryptography;
using System.Diagnostics;
using Renrafen.ToolBox.IService;
using Renrafen.ToolBox.IDao;
using Renrafen.CommonUtil;
using Renrafen.ToolBox.Engine;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Common;

namespace Renrafen.ToolBox.Service
{
    class ExceptionService : IExceptionService
    {
        #region field
        private IExceptionDao _exceptionDao = null;
        #endregion

        #region construct
        public ExceptionService(IExceptionDao exceptionDao)
        {
            _exceptionDao = exceptionDao;
        }
        #endregion

        /// <summary>
        /// 获取所有拼多多助理工具
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, string> GetAllClientTool()
        {
            IList<Tool_productsInfo> lstTool = _exceptionDao.GetAllClientTool();
            Dictionary<string, string> dicTool = new Dictionary<string, string>();
            // A null list from the dao gives an empty dictionary, never null.
            if (lstTool != null)
            {
                for (int i = 0; i < lstTool.Count; i++)
                {
                    // The indexer is used instead of Add, so a repeated Code keeps the last Name
                    // rather than throwing. A null Code still throws.
                    dicTool[lstTool[i].Code] = lstTool[i].Name;
                }
            }
            return dicTool;
        }

        /// <summary>
        /// 发送异常信息到服务器
        /// </summary>
        /// <param name="ex">异常对象</param>
        /// <param name="userFeedBack">用户反馈信息</param>
        public void SendErrorInfo(Exception ex, string userFeedBack)
        {
            // With neither an exception nor feedback there is nothing to report.
            if (ex == null && string.IsNullOrEmpty(userFeedBack))
            {
                return;
            }
            // If InvokeRequired is true, the caller is off the label's UI thread, so the upload
            // runs directly. Otherwise it goes through ExcuteUseProgessBar with a prompt.
            if (ToolServer.InvokeLabel.InvokeRequired)
            {
                SendErrorInfoToServer(ex, userFeedBack);
            }
            else
            {
                string prompt = "上传错误报告";
                ExcuteDelegate excuteDelegate = new ExcuteDelegate(SendErrorInfoToServer);
                ExcuteUseProgessBar.Excute(prompt, excuteDelegate, ex, userFeedBack);
            }
        }

        /// <summary>
        /// 获取最近一次使用的工具
        /// </summary>
        /// <returns></returns>
        public string GetLatestUseTool()
        {
            // Fallback tool code used when no latest-use record exists.
            string result = "PDDZHULIITEM";
            Tool_latestUse latestUse = _exceptionDao.GetLatestUseTool();
            if (latestUse == null)
                return result;
            else
                return latestUse.Toolcode;
        }

        #region private mehtod
        /// <summary>
        /// Adapter for ExcuteDelegate. Arguments arrive in the order (ex, userFeedBack). With fewer
        /// than two, nothing is sent. It always returns null.
        /// </summary>
        private object SendErrorInfoToServer(params object[] parms)
        {
            if (parms != null && parms.Length >= 2)
            {
                Exception ex = parms[0] as Exception;
                string userFeedBack = DataConvert.ToString(parms[1]);
                SendErrorInfoToServer(ex, userFeedBack);
            }
            return null;
        }
        private void SendErrorInfoToServer(Exception ex,string userFeedBack)
        {
            // Repeated here because the delegate path reaches this method without passing through
            // SendErrorInfo.
            if (ex == null && string.IsNullOrEmpty(userFeedBack))
                return;
            // Any failure, including while collecting system info, is logged and swallowed, so
            // reporting an error never throws to the caller.
            try
            {
                string sSendRes = "[异常发生时间：]" + Environment.NewLine + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + Environment.NewLine;
                if (ex == null)
                {
                    sSendRes += "[异常信息：]" + Environment.NewLine + "没有异常信息";
                }
                else
                {
                    sSendRes += "[异常信息：]" + Environment.NewLine + ex.Source + Environment.NewLine + ex.Message + Environment.NewLine + ex.StackTrace + Environment.NewLine;
                }
                sSendRes += GetUserSystemInfo();
                if (!string.IsNullOrEmpty(userFeedBack))
                {
                    sSendRes += "[用户反馈信息：]" + Environment.NewLine + userFeedBack;
                }
                _exceptionDao.UploadErrInfo(sSendRes);
            }
            catch (Exception saveErr)
            {
                Renrafen.CommonUtil.Log.WriteLog(saveErr);
            }
        }

        private string GetUserSystemInfo()
        {
            string res = string.Empty;
            int iIEVer = HtmlUtil.GetIEVersion();
            SystemInfo stinfo = new SystemInfo();
            Double VmFree = 0.0;
            Double VmTatal = 0.0;
            Double PmFree = 0.0;
            Double PmTatal = 0.0;
            // The ref arguments go in the order physical free, physical total, virtual free,
            // virtual total; swapping them mislabels the report.
            stinfo.GetMemoryInfo(ref PmFree, ref PmTatal, ref VmFree, ref VmTatal);
            string OsName = stinfo.GetOpertatingSystemName();
            int cpuMhz = 0;
            int procNum = 0;
            int cpuUse = 0;
            stinfo.GetCpuInfo(ref cpuMhz, ref procNum, ref cpuUse);
            // Memory figures are rounded to two decimals, so 3.14159 prints as 3.14G.
            res = "[拼多多上货助理用户系统信息：]" + Environment.NewLine + "操作系统：" + OsName + "，IE版本：" + iIEVer + "，可用虚拟内存：" + Math.Round(VmFree, 2) + "G，可用物理内存：" + Math.Round(PmFree, 2) + "G，物理内存总大小：" + Math.Round(PmTatal, 2) + "G，CPU主频：" + cpuMhz + "，CPU个数：" + procNum + "，CPU占用率：" + cpuUse + "%" + Environment.NewLine;
            return res;
        }
        #endregion
    }
}
