using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using System.Web.Security;
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace TELBEVEL
{
    public class GetMyGoodsRequest
    {
        /// <summary>
        /// Cookie
        /// </summary>
        public string cookie { get; set; }
        public string goodsId { get; set; }

        public GetMyGoodsResponse GetGood()
        {
            string url = "https://mobile.yangkeduo.com/proxy/api/api/alexa/appeal/reduce?pdduid=0&pddmmv=7.6.0.4&goodsId=" + goodsId;

            IDictionary<string, string> o = new Dictionary<string, string>();
            o.Add("goodsId", goodsId);

            //HTTP 请求
            HttpWebRequest hWebRequest = (HttpWebRequest)WebRequest.Create(@url);
            hWebRequest.Timeout = 15000;
            hWebRequest.Method = "Get";
            hWebRequest.ProtocolVersion = HttpVersion.Version11;
            hWebRequest.Headers.Add("cookie", cookie);
            //返回值
            string code = PostDateFunc.GetDateByUTF8(hWebRequest);

            if (string.IsNullOrEmpty(code))
            {
                var nc = new GetMyGoodsResponse()
                {
                    Body = code
                };

                return nc;
            }
            try
            {
                var nc = (GetMyGoodsResponse)JsonClassDic.JsonStringToEntity(code, typeof(GetMyGoodsResponse));
                if (nc == null)
                {
                    return null;
                }
                nc.Body = code;
                return nc;
            }
            catch
            {
                var nc = new GetMyGoodsResponse()
                {
                    Body = code
                };
                return nc;
            }
        }
    }
}
