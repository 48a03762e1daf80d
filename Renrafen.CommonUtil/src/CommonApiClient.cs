using System.IO;
using System.Net;
using System.Text;

namespace Renrafen.CommonUtil
{
    /// <summary>
    /// 以 http 请求取网页内容
    /// </summary>
    public class CommonApiClient
    {
        private const string PcAgent = "Mozilla/5.0 (Windows NT 10.0; Win64; x64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/90.0 Safari/537.36";
        private const string MobileAgent = "Mozilla/5.0 (iPhone; CPU iPhone OS 13_2 like Mac OS X) AppleWebKit/605.1.15 (KHTML, like Gecko) Mobile/15E148";

        public string Invoke(string url, Encoding encoding, string method)
        {
            return Invoke(url, encoding, method, false, null);
        }

        /// <param name="isMobile">是否以手机浏览器访问</param>
        /// <param name="referer">来源页</param>
        public string Invoke(string url, Encoding encoding, string method, bool isMobile, string referer)
        {
            return Invoke(url, encoding, method, isMobile, referer, null);
        }

        /// <param name="cookies">随请求发送的 cookie</param>
        public string Invoke(string url, Encoding encoding, string method, bool isMobile, string referer, CookieCollection cookies)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(UrlUtil.SiteUrl(url));
            request.Method = method.ToUpper();
            request.UserAgent = isMobile ? MobileAgent : PcAgent;
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            if (cookies != null)
            {
                request.CookieContainer = new CookieContainer();
                request.CookieContainer.Add(cookies);
            }
            if (!string.IsNullOrEmpty(referer))
            {
                request.Referer = referer;
            }
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), encoding))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
