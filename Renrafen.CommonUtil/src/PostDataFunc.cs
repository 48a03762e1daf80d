using System.Text;

namespace Renrafen.CommonUtil
{
    public static class PostDataFunc
    {
        /// <summary>
        /// GET 请求，返回 UTF-8 内容
        /// </summary>
        public static string doGet(string url)
        {
            return new CommonApiClient().Invoke(url, Encoding.UTF8, "GET");
        }
    }
}
