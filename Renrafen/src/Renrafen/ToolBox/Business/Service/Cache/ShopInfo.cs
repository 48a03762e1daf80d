namespace Renrafen.ToolBox.Business.Service.Cache
{
    /// <summary>
    /// 拼多多店铺授权文本的标记与键（同 ShopAuthorization.ShopEditForm2 中的写法），及授权过期时打开的控制面板地址的配置项
    /// </summary>
    public static class ShopInfo
    {
        public const string LoginCodeStartFalg = "userentry:";
        public const string SzgLoginStartFlag = "LINK=";
        public const string AppKey = "AppKey";
        public const string AppSecret = "AppSecret";
        public const string R2_expires_in = "R2_expires_in";
        public const string UserId = "Remark";

        public const string DefaultConfigTimeErrMsg = "授权已过期";
        public const string ConfigFileName = "Url";
        public const string SzgControlPanelTempSection = "Host";
        public const string SzgControlPanelUrlTemp = "/ControlPanel";
    }
}
