namespace PDDZhuli.Business.Login
{
    /// <summary>
    /// 账号登录服务器的配置(App.config 的 Url/Host 节)与主程序的工具代码
    /// </summary>
    internal static class LoginConfig
    {
        public const string SectionLoginServer = "Url";

        public const string LoginServer_UrlKey = "Host";

        public const string LoginServer_UrlValue = "/UserService";

        public static string Major_ToolBoxCode
        {
            get { return Renrafen.ToolBox.Tool.ToolServer.MainCode; }
        }
    }
}
