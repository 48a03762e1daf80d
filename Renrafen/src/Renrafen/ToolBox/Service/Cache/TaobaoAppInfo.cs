using TaobaoAppSettings;

namespace Renrafen.ToolBox.Service.Cache
{
    /// <summary>
    /// 淘宝开放平台应用的 AppKey 和 AppSecret（同 TaobaoAppSettings.RuntimeSettings）
    /// </summary>
    public static class TaobaoAppInfo
    {
        public static string TbAppKey { get { return RuntimeSettings.PrimaryValue(); } }

        public static string TbAppSecret { get { return RuntimeSettings.SecondaryValue(); } }
    }
}
