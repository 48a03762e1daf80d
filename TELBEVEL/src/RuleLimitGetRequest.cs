using Newtonsoft.Json;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Web.Security;
using System.Collections.Generic;

namespace TELBEVEL
{
    public class RuleLimitGetRequest
    {
        public string username { get; set; }
        public string password { get; set; }
        public string catId { get; set; }
        public string cookie { get; set; }
        public string mall_id { get; set; }

        /// <summary>
        /// Empty or unparsable text never throws; it yields a response holding only Body. A parse
        /// that yields null returns null itself.
        /// </summary>
        public RuleLimitGetResponse RuleLimitGet()
        {
            // mall_id is sent twice, in the path and in the posted form fields.
            string url = @"https://mobile.yangkeduo.com/proxy/api/api/alexa/mall/" + mall_id + "/rule/getPromotionMallLimit";

            //数据转换
            IDictionary<string, string> o = new Dictionary<string, string>();
            o.Add("catId", @catId);
            o.Add("goodsType","normal");
            o.Add("mall_id", @mall_id);

            //HTTP 请求
            HttpWebRequest hWebRequest = PostDateFunc.GetWebRequest(@url, "POST");
            // The cookie is the only credential sent; username and password are not used here.
            hWebRequest.Headers.Add("cookie", cookie);
            //返回值
            string code = PostDateFunc.PostDate(hWebRequest, o);

            if (string.IsNullOrEmpty(code))
            {
                var nc = new RuleLimitGetResponse()
                {
                    Body = code
                };

                return nc;
            }
            try
            {
                var nc = (RuleLimitGetResponse)JsonClassDic.JsonStringToEntity(code, typeof(RuleLimitGetResponse));
                if (nc == null)
                {
                    return null;
                }

                nc.Body = code;
                return nc;
            }
            catch
            {
                var nc = new RuleLimitGetResponse()
                {
                    Body = code
                };

                return nc;
            }
        }
    }
}
