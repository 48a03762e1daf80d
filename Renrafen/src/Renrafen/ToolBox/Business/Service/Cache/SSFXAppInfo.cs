using System.Configuration;

namespace Renrafen.ToolBox.Business.Service.Cache
{
    /// <summary>
    /// 分销平台（SSFX）应用的 ClientId、ClientSecret 和网关，读自 App.config 的 appSettings
    /// </summary>
    public static class SSFXAppInfo
    {
        public static string ClientId { get { return ConfigurationManager.AppSettings["SsfxClientId"]; } }

        public static string ClientSecret { get { return ConfigurationManager.AppSettings["SsfxClientSecret"]; } }

        public static string FxGatewayUrl { get { return ConfigurationManager.AppSettings["SsfxGateway"]; } }
    }
}
