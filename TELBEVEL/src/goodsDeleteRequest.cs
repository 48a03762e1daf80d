using System.Collections.Generic;
using System.Net;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Converters;
using TELBEVEL.Request;

namespace TELBEVEL
{
    public class goodsDeleteRequest
    {
        public string cookie { get; set; }
        public string goods_id { get; set; }
        public string mall_id { get; set; }
        public string creator { get; set; }
        public string creator_id { get; set; }

        /// <summary>
        /// 删除拼多多商品
        /// </summary>
        /// <returns></returns>
        public goodsDeleteResponse goodsDelete()
        {
            string goodsDelete_url = @"https://mms.pinduoduo.com/plateau/delete";

            // Values may be null when properties are unset; the fixed keys keep Add from throwing
            // on duplicates.
            IDictionary<string, string> param = new Dictionary<string, string>();
            param.Add("goods_id", this.goods_id);
            param.Add("mall_id", this.mall_id);
            param.Add("creator", this.creator);
            param.Add("creator_id", this.creator_id);


            HttpWebRequest request = PostDateFunc.GetWebRequest(goodsDelete_url, "POST");

            // Headers and ProtocolVersion must be set before the body is written, or
            // HttpWebRequest throws.
            request.Headers.Add("Cookie", this.cookie);

            request.ProtocolVersion = HttpVersion.Version11;
            string result = PostDateFunc.PostDateUploadPic(request, param);

            // An empty reply still yields an object, with only Body set and every mapped field
            // null.
            if (string.IsNullOrEmpty(result))
            {
                goodsDeleteResponse msg_test = new goodsDeleteResponse();
                msg_test.Body = result;
                return msg_test;
            }

            try
            {
                goodsDeleteResponse msg = (goodsDeleteResponse)(JsonClassDic.JsonStringToEntity(result, typeof(goodsDeleteResponse)));
                if (msg == null)
                {
                    // Null is returned only when deserialization yields nothing, so callers must
                    // handle both null and empty objects.
                    return null;
                }
                msg.Body = result;
                return msg;
            }
            catch
            {
                goodsDeleteResponse msg_test = new goodsDeleteResponse();
                msg_test.Body = result;
                return msg_test;
            }
        }
    }
}
