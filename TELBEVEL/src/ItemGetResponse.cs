using System.Collections.Generic;
using Newtonsoft.Json;

namespace TELBEVEL
{
    /// <summary>
    /// 商品详情（商城页面）
    /// </summary>
    public class ItemGetResponse
    {
        public string Body { get; set; }

        [JsonProperty("goodsDetailResult")]
        public GoodInfo goodInfo { get; set; }
    }

    /// <summary>
    /// 商品信息
    /// </summary>
    public class GoodInfo
    {
        [JsonProperty("goods_id")]
        public string goods_id { get; set; }

        [JsonProperty("goods_name")]
        public string goods_name { get; set; }

        [JsonProperty("goods_sn")]
        public string goods_sn { get; set; }

        [JsonProperty("mall_id")]
        public string mall_id { get; set; }

        [JsonProperty("thumb_url")]
        public string thumb_url { get; set; }

        [JsonProperty("image_url")]
        public string image_url { get; set; }

        [JsonProperty("sales")]
        public string sales { get; set; }

        [JsonProperty("min_group_price")]
        public string min_group_price { get; set; }

        [JsonProperty("min_normal_price")]
        public string min_normal_price { get; set; }

        [JsonProperty("market_price")]
        public string market_price { get; set; }

        /// <summary>
        /// 上架日期，由商品编号或图片地址得出
        /// </summary>
        public string pre_sale_time { get; set; }

        [JsonProperty("sku")]
        public IList<Sku> skuList { get; set; }
    }

    /// <summary>
    /// 商品详情（商品接口），商城页面取不到时使用
    /// </summary>
    public class ItemGet3Request
    {
        public string goodsId { get; set; }

        public string cookie { get; set; }

        public string accessToken { get; set; }

        public ItemGetResponse GetGood()
        {
            System.Net.HttpWebRequest request = PostDateFunc.GetWebRequest("http://apiv3.yangkeduo.com/v5/goods/" + goodsId, "GET");
            if (!string.IsNullOrEmpty(cookie))
            {
                request.Headers.Add("Cookie", cookie);
            }
            if (!string.IsNullOrEmpty(accessToken))
            {
                request.Headers.Add("AccessToken", accessToken);
            }
            string text = PostDateFunc.GetDateByUTF8(request);
            if (string.IsNullOrEmpty(text))
            {
                return new ItemGetResponse { Body = text };
            }
            try
            {
                ItemGetResponse response = (ItemGetResponse)JsonClassDic.JsonStringToEntity("{\"goodsDetailResult\":" + text + "}", typeof(ItemGetResponse));
                if (response == null)
                {
                    return null;
                }
                response.Body = text;
                return response;
            }
            catch
            {
                return new ItemGetResponse { Body = text };
            }
        }
    }
}
