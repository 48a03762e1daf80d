using Newtonsoft.Json;
using System;

namespace TELBEVEL
{
    /// <summary>
    /// One row of shop goods statistics. Fields bind by their JsonProperty keys, so renaming a
    /// property does no harm, but editing a key string stops that field loading. Only goods_id is
    /// Int64; a value above the Int32 range in mall_id, cate1_id or the counts makes
    /// deserialization fail.
    /// </summary>
    public class ResultItem_GetShopGoods
    {
        /// <summary>
        /// 统计日期
        /// </summary>
        [JsonProperty("stat_date")]
        public String stat_date { get; set; }
        /// <summary>
        /// 商品ID
        /// </summary>
        [JsonProperty("goods_id")]
        public Int64 goods_id { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        [JsonProperty("goods_name")]
        public String goods_name { get; set; }
        /// <summary>
        /// 店铺ID
        /// </summary>
        [JsonProperty("mall_id")]
        public Int32 mall_id { get; set; }
        /// <summary>
        /// 店铺名称
        /// </summary>
        [JsonProperty("mall_name")]
        public String mall_name { get; set; }
        /// <summary>
        /// 类目一级ID
        /// </summary>
        [JsonProperty("cate1_id")]
        public Int32 cate1_id { get; set; }
        /// <summary>
        /// 类目一级
        /// </summary>
        [JsonProperty("cate1_name")]
        public String cate1_name { get; set; }
        /// <summary>
        /// 商品UV
        /// </summary>
        [JsonProperty("goods_uv")]
        public Int32 goods_uv { get; set; }
        /// <summary>
        /// 商品PV
        /// </summary>
        [JsonProperty("goods_pv")]
        public Int32 goods_pv { get; set; }
        /// <summary>
        /// 支付件数
        /// </summary>
        [JsonProperty("pay_order_count")]
        public Int32 pay_order_count { get; set; }
        /// <summary>
        /// Decimal keeps these fractional values exactly as sent in the JSON.
        /// </summary>
        [JsonProperty("goods_vcr")]
        public Decimal goods_vcr { get; set; }
        [JsonProperty("pct_goods_vcr")]
        public Decimal pct_goods_vcr { get; set; }
        [JsonProperty("avg_goods_vcr")]
        public Decimal avg_goods_vcr { get; set; }
        [JsonProperty("is_pgv_above")]
        public Int32 is_pgv_above { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        [JsonProperty("goods_status")]
        public Int32 goods_status { get; set; }
        /// <summary>
        /// 商品图片
        /// </summary>
        [JsonProperty("thumb_url")]
        public String thumb_url { get; set; }
        /// <summary>
        /// 商品编号
        /// </summary>
        [JsonProperty("goods_sn")]
        public String goods_sn { get; set; }
    }
}
