using System.Collections.Generic;
using Newtonsoft.Json;

namespace TELBEVEL.Response.vas
{
    /// <summary>
    /// 服务市场订单
    /// </summary>
    public class PddVasOrderSearchResponse : PDDResponse
    {
        [JsonProperty("vas_order_search_response")]
        public vas_order_search_response Response { get; set; }
    }

    public class vas_order_search_response
    {
        [JsonProperty("total")]
        public string Total { get; set; }

        [JsonProperty("result")]
        public List<VasOrders> Orders { get; set; }
    }

    public class VasOrders
    {
        /// <summary>
        /// 支付状态：1 已支付
        /// </summary>
        [JsonProperty("pay_status")]
        public int PayStatus { get; set; }

        /// <summary>
        /// 支付时间（毫秒时间戳）
        /// </summary>
        [JsonProperty("pay_time")]
        public string Pay_time { get; set; }

        [JsonProperty("time_length")]
        public string TimeLength { get; set; }

        [JsonProperty("sku_id")]
        public string SkuId { get; set; }
    }
}
