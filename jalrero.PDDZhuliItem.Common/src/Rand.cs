using System.Text;
using Renrafen.CommonUtil;

namespace jalrero.PDDZhuliItem.Common
{
    /// <summary>
    /// 以浏览器方式请求网页
    /// </summary>
    public static class Rand
    {
        public static string SendRequest(string url)
        {
            try
            {
                return new CommonApiClient().Invoke(url, Encoding.UTF8, "GET");
            }
            catch (System.Exception ex)
            {
                Log.WriteLog("请求" + url + "失败", ex);
                return string.Empty;
            }
        }
    }
}
