namespace PDDZhuli.Common
{
    /// <summary>
    /// 全局地址
    /// </summary>
    public static class GlobalConst
    {
        /// <summary>
        /// 业务用户接口地址（以/结尾）
        /// </summary>
        public static string BizUserUrl
        {
            get { return Renrafen.CommonUtil.AppConfig.GetConfig("Url", "Host", "/BizUser"); }
        }
    }
}
