using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace TELBEVEL
{
    public class GetGoodsByAntiContent_Result
    {
        [JsonProperty("goods_list")]
        public IList<GoodInfo> goodsList { get; set; }

        [JsonProperty("total")]
        public string total { get; set; }
    }

    /// <summary>
    /// 店铺商品
    /// </summary>
    public class GetMallItemResponse
    {
        public string Body { get; set; }

        [JsonProperty("goods_list")]
        public IList<GoodInfo> goodsList { get; set; }
    }

    /// <summary>
    /// 子分类
    /// </summary>
    public class GetSortChildResponse
    {
        public string Body { get; set; }

        [JsonProperty("getNextSubdivisionRes")]
        public JToken getNextSubdivisionRes { get; set; }
    }

    /// <summary>
    /// 商品数据已就绪的日期
    /// </summary>
    public class GoodsDataShowReadyDateResponse
    {
        public string Body { get; set; }

        [JsonProperty("success")]
        public string success { get; set; }

        [JsonProperty("errorMsg")]
        public string errorMsg { get; set; }

        [JsonProperty("result")]
        public string result { get; set; }
    }

    /// <summary>
    /// 订单增量中的一条订单
    /// </summary>
    public class OrderIN
    {
        [JsonProperty("order_sn")]
        public string order_sn { get; set; }

        [JsonProperty("order_status")]
        public string order_status { get; set; }

        [JsonProperty("updated_at")]
        public string updated_at { get; set; }
    }

    /// <summary>
    /// 订单服务器返回的订单
    /// </summary>
    public class pddOrderGetResponse
    {
        public string Body { get; set; }
    }
}
