using System.Diagnostics;
using System.Text;
using System.Text.RegularExpressions;

namespace Renrafen.CommonUtil
{
    public static class UrlUtil
    {
        private static string _sitesRoot;

        /// <summary>
        /// 外站（采集的网站）的地址：配置（appSettings）CatchSites 设了时，http(s)://主机/路径 改到 CatchSites/主机/路径；
        /// 未设时、或已是本机的地址（如配置指向本机的黑名单服务），原样返回
        /// </summary>
        public static string SiteUrl(string url)
        {
            if (_sitesRoot == null)
            {
                _sitesRoot = (System.Configuration.ConfigurationManager.AppSettings["CatchSites"] ?? "").TrimEnd('/');
            }
            Match match = Regex.Match(url ?? "", "^(https?:)?//(?<rest>.+)$", RegexOptions.IgnoreCase);
            if (_sitesRoot.Length == 0 || !match.Success || Regex.IsMatch(match.Groups["rest"].Value, "^(127\\.|localhost[:/])"))
            {
                return url;
            }
            return _sitesRoot + "/" + match.Groups["rest"].Value;
        }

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

        /// <summary>
        /// 同 Uri.EscapeDataString，值多长都可以：Mono 的 Uri.EscapeDataString 不接受 65520 个字符以上的串（如 base64 的视频），分段转义
        /// </summary>
        public static string EscapeDataString(string value)
        {
            StringBuilder escaped = new StringBuilder();
            for (int start = 0, length; start < value.Length; start += length)
            {
                length = System.Math.Min(32000, value.Length - start);
                if (char.IsHighSurrogate(value[start + length - 1]) && start + length < value.Length)
                {
                    length++;
                }
                escaped.Append(System.Uri.EscapeDataString(value.Substring(start, length)));
            }
            return escaped.ToString();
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
