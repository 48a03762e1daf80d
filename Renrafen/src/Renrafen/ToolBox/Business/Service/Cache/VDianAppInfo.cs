using System.Configuration;

namespace Renrafen.ToolBox.Business.Service.Cache
{
    /// <summary>
    /// 微店开放平台应用的 AppKey 和 AppSecret，读自 App.config 的 appSettings
    /// </summary>
    public static class VDianAppInfo
    {
        public static string VDAppKey { get { return ConfigurationManager.AppSettings["VDAppKey"]; } }

        public static string VDAppSecret { get { return ConfigurationManager.AppSettings["VDAppSecret"]; } }
    }
}
