using Newtonsoft.Json;

namespace TELBEVEL
{
    /// <summary>
    /// 店铺商品收藏数据
    /// </summary>
    public class Result_GetShopGoodsCollect
    {
        /// <summary>指标统计日期</summary>
        /// <returns>指标统计日期</returns>
        [JsonProperty("stat_date")]
        public string stat_date { get; set; }

        /// <summary>商品id</summary>
        /// <returns>商品id</returns>
        [JsonProperty("goods_id")]
        public long goods_id { get; set; }

        /// <summary>商品名称</summary>
        /// <returns>商品名称</returns>
        [JsonProperty("goods_name")]
        public string goods_name { get; set; }

        /// <summary>商家id</summary>
        /// <returns>商家id</returns>
        [JsonProperty("mall_id")]
        public int mall_id { get; set; }

        /// <summary>商品收藏数</summary>
        /// <returns>商品收藏数</returns>
        [JsonProperty("goods_fav_num")]
        public int goods_fav_num { get; set; }

        /// <summary>商品收藏UV</summary>
        /// <returns>商品收藏UV</returns>
        [JsonProperty("goods_fav_uv")]
        public int goods_fav_uv { get; set; }

        /// <summary>商品收藏PV</summary>
        /// <returns>商品收藏PV</returns>
        [JsonProperty("goods_fav_pv")]
        public int goods_fav_pv { get; set; }

        /// <summary>商品收藏订单数</summary>
        /// <returns>商品收藏订单数</returns>
        [JsonProperty("goods_fav_ordr_num")]
        public int goods_fav_ordr_num { get; set; }

        /// <summary>商品收藏订单金额</summary>
        /// <returns>商品收藏订单金额</returns>
        [JsonProperty("goods_fav_gmv")]
        public int goods_fav_gmv { get; set; }

        /// <summary>收藏引导成交金额(收藏成交-不包含直接收藏成交)</summary>
        /// <returns>收藏引导成交金额(收藏成交-不包含直接收藏成交)</returns>
        [JsonProperty("goods_fav_gmv_eff")]
        public decimal goods_fav_gmv_eff { get; set; }

        /// <summary>支付转化率</summary>
        /// <returns>支付转化率</returns>
        [JsonProperty("goods_fav_gmv_rat")]
        public decimal goods_fav_gmv_rat { get; set; }

        /// <summary>白天晚上标识（0表示白天，1表示晚上）</summary>
        /// <returns>白天晚上标识（0表示白天，1表示晚上）</returns>
        [JsonProperty("idx_type")]
        public int idx_type { get; set; }
    }
}
