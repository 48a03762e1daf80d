using System;
using System.Configuration;

namespace Renrafen.ToolBox.Business.Service.Cache
{
    /// <summary>
    /// 拼多多开放平台应用信息：网关（Oj1E4Def58、MqDEE6u4JV、RequestUrl）、令牌地址、授权页的主机（AuthorizeHost）、代管令牌的助理服务地址（TokenEscrowUrl、ServerUrl、ServiceHost）
    /// 和两套应用密钥（T7VyJlojiD 对应应用一，nIREnZHSXJ 对应应用二），读自 App.config
    /// </summary>
    public static class PddAppInfo
    {
        public static string Oj1E4Def58 { get { return ConfigurationManager.AppSettings["PddGateway"]; } }

        public static string MqDEE6u4JV { get { return ConfigurationManager.AppSettings["PddGateway"]; } }

        public static string RequestUrl { get { return ConfigurationManager.AppSettings["PddGateway"]; } }

        public static string TokenUrl { get { return ConfigurationManager.AppSettings["PddTokenUrl"]; } }

        public static string AuthorizeHost { get { return ConfigurationManager.AppSettings["PddAuthorizeHost"]; } }

        public static string TokenEscrowUrl { get { return Renrafen.CommonUtil.AppConfig.GetConfig("Url", "Host", "/Api"); } }

        public static string ServerUrl { get { return Renrafen.CommonUtil.AppConfig.GetConfig("Url", "Host", "/Api"); } }

        public static string ServiceHost { get { return Renrafen.CommonUtil.AppConfig.GetConfig("Url", "Host", "/Api"); } }

        public static string appSecret { get { return T7VyJlojiD(); } }

        public static string m_SzgAssignedReportWebGuid { get { return ConfigurationManager.AppSettings["PddReportWebGuid"]; } }

        public static string T7VyJlojiD()
        {
            return ConfigurationManager.AppSettings["PddAppSecret"];
        }

        public static string nIREnZHSXJ()
        {
            return ConfigurationManager.AppSettings["PddClientSecret"];
        }

        public static string GetAppSecret()
        {
            return T7VyJlojiD();
        }

        public static string GetClientSecret()
        {
            return nIREnZHSXJ();
        }

        /// <summary>
        /// 助理服务的校验码：前缀加当天零点起的分钟数
        /// </summary>
        public static string GetSszgpassword()
        {
            TimeSpan ts = DateTime.Now.Subtract(DateTime.Today);
            return "YOUR_TOOLSERVER_MAC_KEY" + ts.TotalMinutes;
        }
    }
}
