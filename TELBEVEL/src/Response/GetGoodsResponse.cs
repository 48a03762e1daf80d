using System.Collections.Generic;
using Newtonsoft.Json;
using TELBEVEL.Domain;

namespace TELBEVEL.Response
{
    /// <summary>
    /// 商家商品列表（pdd.goods.list.get）
    /// </summary>
    public class GetGoodsResponse : PDDResponse
    {
        [JsonProperty("goods_list_get_response")]
        public goods_list_get_response Response { get; set; }
    }

    public class GoodItem
    {
        [JsonProperty("goods_id")]
        public string GoodsId { get; set; }

        [JsonProperty("goods_name")]
        public string GoodsName { get; set; }

        [JsonProperty("is_onsale")]
        public string Is_Onsale { get; set; }
    }
}

namespace TELBEVEL.Domain
{
    public class goods_list_get_response
    {
        [JsonProperty("goods_list")]
        public List<TELBEVEL.Response.GoodItem> Goods { get; set; }

        [JsonProperty("total_count")]
        public string TotalCount { get; set; }
    }
}
