using System.Diagnostics;
using System.Text.RegularExpressions;

namespace Renrafen.CommonUtil
{
    public static class UrlUtil
    {
        /// <summary>
        /// 用默认浏览器打开网址
        /// </summary>
        public static void OpenUrlUseDefaultBrowser(string url)
        {
            if (string.IsNullOrEmpty(url))
            {
                return;
            }
            try
            {
                Process.Start(url);
            }
            catch (System.Exception ex)
            {
                Log.WriteLog("打开网址" + url + "失败", ex);
            }
        }

        /// <summary>
        /// 在网址后加参数，已有同名参数时先去掉
        /// </summary>
        public static string AddParmToUrl(string url, string parmName, string parmValue)
        {
            url = RemoveParmFromUrl(url, parmName);
            return url + (url.IndexOf('?') >= 0 ? "&" : "?") + parmName + "=" + parmValue;
        }

        public static string RemoveParmFromUrl(string url, string parmName)
        {
            if (string.IsNullOrEmpty(url))
            {
                return url ?? "";
            }
            url = Regex.Replace(url, @"([?&])" + Regex.Escape(parmName) + @"=[^&#]*&?", "$1");
            return url.TrimEnd('&', '?');
        }
    }
}
