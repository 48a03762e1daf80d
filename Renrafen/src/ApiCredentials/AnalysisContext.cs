using System.Windows.Forms;
using Renrafen.ToolBox.Common;

namespace ApiCredentials
{
    /// <summary>
    /// 统计服务(user.Analysis.SDK)的登录信息：登录的助理账号(CurrentLoginUser)
    /// </summary>
    internal static class AnalysisContext
    {
        public static string UserKey { get { return GetUserCode(); } }

        public static string CacheRespondTimestamp { get { return GetSequence(); } }

        public static string SourceCacheKey { get { return GetClientVersion(); } }

        public static string GetUserCode()
        {
            return CurrentLoginUser.UserName;
        }

        public static string GetSequence()
        {
            return CurrentLoginUser.Sequence;
        }

        /// <summary>
        /// 未登录为0
        /// </summary>
        public static int GetUserId()
        {
            return string.IsNullOrEmpty(CurrentLoginUser.Sequence) ? 0 : 1;
        }

        public static string GetAppKey()
        {
            return GetUserCode();
        }

        public static string GetAppSecret()
        {
            return GetSequence();
        }

        public static string GetAccessToken()
        {
            return GetSequence();
        }

        public static string GetClientVersion()
        {
            return Application.ProductVersion;
        }
    }
}
