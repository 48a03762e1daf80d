using Newtonsoft.Json;
using System.Collections.Generic;

namespace TELBEVEL
{
    public class GoodsDataShowReadyDateRequest
    {
        public string cookie { set; get; }
        /// <summary>
        /// Never throws on a bad reply: an empty reply or unparsable JSON still yields a response
        /// whose Body holds the raw text; null comes only when the parser returns null.
        /// </summary>
        public GoodsDataShowReadyDateResponse GoodsDataShowReadyDate()
        {
            var url = "<unreadable-url>";
            // The request is posted with no form fields.
            IDictionary<string, string> parameters = new Dictionary<string, string>();
            System.Net.HttpWebRequest req = PostDateFunc.GetWebRequest(url, "<unreadable-method>");
            req.Headers.Add("<unreadable-header>", cookie);
            string html = PostDateFunc.PostGetSellInfo(req, parameters);
            if (string.IsNullOrEmpty(html))
            {
                GoodsDataShowReadyDateResponse gds = new GoodsDataShowReadyDateResponse();
                gds.Body = html;
                return gds;
            }
            GoodsDataShowReadyDateResponse p;
            try
            {
                p = (GoodsDataShowReadyDateResponse)JsonClassDic.JsonStringToEntity(html, typeof(GoodsDataShowReadyDateResponse));
                if (p == null)
                {
                    return null;
                }
                p.Body = html;
                return p;
            }
            catch
            {
                GoodsDataShowReadyDateResponse gds = new GoodsDataShowReadyDateResponse();
                gds.Body = html;
                return gds;
            }

        }

    }
}
