using System.Configuration;
using Renrafen.ToolBox.DbEntity;

namespace Renrafen.ToolBox.Service.Cache
{
    /// <summary>
    /// 1688 开放平台应用信息：店铺自带 AppKey/密钥时用店铺的，否则用助理的；网关（OrdiRequestUrl）和转发地址（RequestUrl）读自 App.config
    /// </summary>
    public static class AlibabaAppInfo
    {
        public static string OrdiRequestUrl { get { return ConfigurationManager.AppSettings["AliGateway"]; } }

        public static string RequestUrl { get { return ConfigurationManager.AppSettings["AliTransGateway"]; } }

        public static string GetAliAppKey(Sys_shop shop)
        {
            return GetAliAppKey(shop == null ? null : shop.Appkey);
        }

        public static string GetAliAppKey(string appKey)
        {
            return string.IsNullOrEmpty(appKey) ? ConfigurationManager.AppSettings["AliAppKey"] : appKey;
        }

        public static string GetAliSeckey(Sys_shop shop)
        {
            return GetAliSeckey(shop == null ? null : shop.Appsecret);
        }

        public static string GetAliSeckey(string appSecret)
        {
            return string.IsNullOrEmpty(appSecret) ? ConfigurationManager.AppSettings["AliAppSecret"] : appSecret;
        }
    }
}
