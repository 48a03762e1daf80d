using System;
using System.Net;

namespace Renrafen.CommonUtil
{
    public static class DataDetect
    {
        /// <summary>
        /// 是否为有效的 http(s) 地址
        /// </summary>
        /// <param name="checkExists">是否还要访问该地址，确认可以访问</param>
        public static bool IsValidUrl(string url, bool checkExists)
        {
            Uri uri;
            if (string.IsNullOrEmpty(url) || !Uri.TryCreate(url.Trim(), UriKind.Absolute, out uri)
                || (uri.Scheme != Uri.UriSchemeHttp && uri.Scheme != Uri.UriSchemeHttps))
            {
                return false;
            }
            if (!checkExists)
            {
                return true;
            }
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
                request.Method = "HEAD";
                request.Timeout = 5000;
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    return (int)response.StatusCode < 400;
                }
            }
            catch (WebException)
            {
                return false;
            }
        }
    }
}
