namespace TELBEVEL.Util
{
    /// <summary>
    /// 签名参数名
    /// </summary>
    public static class SignParam
    {
        public const string AppKey = "app_key";
        public const string Sercret = "secret";
        public const string OnlineKey = "online_key";
        public const string TimeStamp = "timestamp";
    }

    /// <summary>
    /// 签名用的服务器配置
    /// </summary>
    public static class CommonConfig
    {
        /// <summary>
        /// 对时服务器，取自配置 NtpServer
        /// </summary>
        public static string NTPServer
        {
            get { return ApiConfig.Setting("NtpServer", "http://127.0.0.1/"); }
        }

        public const string ServerSercret = "YOUR_SERVER_SECRET";
    }
}
