using System;
using System.Collections.Generic;
using Renrafen.ToolBox.DbEntity;
using Renrafen.ToolBox.Tool;
using Renrafen.ToolBox.Common;
using ToolInfo;
using ToolUsageData;
using System.Threading;
using Renrafen.ApiClient.Service;
using Renrafen.CommonUtil;

namespace App.ToolCatalog
{
    using AppConfig = Renrafen.CommonUtil.AppConfig;

    /// <summary>
    /// 工具业务
    /// </summary>
    class ToolCatalogService : IToolService, IServiceBase
    {
        IToolDao m_uiCoreManager;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="uiCoreManager"></param>
        public ToolCatalogService(IToolDao uiCoreManager)
        {
            m_uiCoreManager = null;
            m_uiCoreManager = uiCoreManager;
        }

        /// <summary>
        /// 获取通讯配置
        /// </summary>
        /// <param name="strMainVer"></param>
        /// <param name="strPageSize"></param>
        /// <returns></returns>
        private string GetHttpConfig(out string strMainVer, out string strPageSize)
        {
            XmlConfigUtil conf = new XmlConfigUtil(GetConfigFileName());
            strMainVer = conf.GetXmlConfig("apiVer");
            strPageSize = conf.GetXmlConfig("pageSize");
            return conf.GetXmlConfig("plt");
        }

        /// <summary>
        /// 获取配置文件
        /// </summary>
        /// <returns></returns>
        private String GetConfigFileName()
        {
            return AppConfig.CurrentDomainDirectory + AppConfig.GetConfig("", "", "HttpSet") + "/plt.xml";
        }

        /// <summary>
        /// 获取未读消息数量
        /// </summary>
        /// <returns></returns>
        public int GetNotReadMsgCount()
        {
            return m_uiCoreManager.GetNotReadMsgCount();
        }

        /// <summary>
        /// 获取主要版本号
        /// </summary>
        /// <param name="strFullVer"></param>
        /// <returns></returns>
        public string GetMainVer(out string strFullVer)
        {
            string strReceiveVersion = "";
            string strPageSize = "";
            GetHttpConfig(out strReceiveVersion, out strPageSize);
            strFullVer = strReceiveVersion;
            if (string.IsNullOrEmpty(strReceiveVersion))
            {
                return "";
            }

            int nLastPos = strReceiveVersion.LastIndexOf('.');
            if (nLastPos <= 0) return strReceiveVersion;
            return strReceiveVersion.Substring(0, nLastPos);
        }

        /// <summary>
        /// 是否使用过工具
        /// </summary>
        /// <returns></returns>
        public bool UseToolEver()
        {
            return m_uiCoreManager.UseToolEver();
        }

        /// <summary>
        /// 获取工具
        /// </summary>
        /// <param name="strCode"></param>
        /// <returns></returns>
        public Tool_productsInfo GetToolByCode(string strCode)
        {
            return m_uiCoreManager.GetToolByCode(strCode);
        }

        /// <summary>
        /// 获取关联工具
        /// </summary>
        /// <param name="strCode"></param>
        /// <returns></returns>
        public IList<Tool_rel> GetRelToolsByCode(string strCode)
        {
            return m_uiCoreManager.GetRelToolsByCode(strCode);
        }

        /// <summary>
        /// 更新使用次数
        /// </summary>
        /// <param name="strCode"></param>
        public void UpdateUseNumer(string strCode)
        {
            Thread updateThread = new Thread(new ParameterizedThreadStart(UpdateUseNumerThread));
            updateThread.IsBackground = true;
            updateThread.Start(strCode);
        }

        /// <summary>
        /// 获取店铺到期时间
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, DateTime> GetShopDeadLines()
        {
            IShopData shopData = ToolServer.ShopData;
            IList<Sys_shop> shopList = shopData.GetShopsBySys(new int[] { 1 });
            Dictionary<string, DateTime> dicDeadLines = new Dictionary<string, DateTime>();
            if (shopList != null)
            {
                bool bhasError = false;
                for (int i = 0; i < shopList.Count; i++)
                {
                    if (shopList[i].OrderDeadLine <= new DateTime(2000, 1, 1))
                    {
                        bhasError = true;
                        break;
                    }
                }
                if (bhasError)
                {
                    return dicDeadLines;
                }
                for (int i = 0; i < shopList.Count; i++)
                {
                    string strAccessToken = shopList[i].Username;
                    DateTime dtDeadTime = shopList[i].OrderDeadLine;
                    if (dtDeadTime < new DateTime(2010, 1, 1))
                    {
                        dtDeadTime = DateTime.Now;
                    }
                    dicDeadLines[strAccessToken] = dtDeadTime;
                }
            }
            return dicDeadLines;
        }

        /// <summary>
        /// 更新使用次数线程
        /// </summary>
        /// <param name="toolCode"></param>
        private void UpdateUseNumerThread(object toolCode)
        {
            try
            {
                string strCode = toolCode as string;
                if (string.IsNullOrEmpty(strCode))
                {
                    return;
                }
                m_uiCoreManager.UpdateUseNumer(strCode);
            }
            catch (Exception ex)
            {
                Log.WriteLog(ex);
            }
            finally
            {
                Thread.CurrentThread.Abort();
            }
        }
    }
}
