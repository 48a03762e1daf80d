using Newtonsoft.Json;

namespace TELBEVEL
{
    /// <summary>
    /// Holds one row of per-goods daily statistics read with Newtonsoft.Json. Each JsonProperty
    /// name equals its property name, so a C# property can be renamed without changing the JSON
    /// key, but only if the attribute is left as it is. Every field is a string, including counts,
    /// amounts and rates. Callers must parse them and must handle null, because a key missing from
    /// the JSON leaves its property null. Newtonsoft ignores unknown keys by default, so extra
    /// fields in the payload do not cause an error. Each *Ppr value is paired with a *PprIsPercent
    /// flag of "0" or "1". That flag tells whether the matching Ppr string is a percentage or not,
    /// so the two must be read together. For example, payOrdrAmtPpr is interpreted through
    /// payOrdrAmtPprIsPercent. Adding a new Ppr field therefore calls for a new flag with the same
    /// naming pattern.
    /// </summary>
    public class goodsSellDetail
    {
        /// <summary>

		/// 数据日
		/// </summary>

		[JsonProperty("statDate")]
        public string statDate { get; set; }
        /// <summary>

		/// 商品ID
		/// </summary>

        [JsonProperty("goodsId")]
        public string goodsId { get; set; }
        /// <summary>

		/// 商品名称
		/// </summary>

        [JsonProperty("goodsName")]
        public string goodsName { get; set; }
        /// <summary>

		/// 商品收藏数
		/// </summary>

        [JsonProperty("goodsFavCnt")]
        public string goodsFavCnt { get; set; }
        /// <summary>

		/// 商品UV
		/// </summary>

        [JsonProperty("goodsUv")]
        public string goodsUv { get; set; }
        /// <summary>

		/// 商品PV
		/// </summary>

        [JsonProperty("goodsPv")]
        public string goodsPv { get; set; }
        /// <summary>

		/// 商品订单数
		/// </summary>

        [JsonProperty("payOrdrCnt")]
        public string payOrdrCnt { get; set; }
        /// <summary>

		/// 商品详情页浏览量 
		/// </summary>

        [JsonProperty("goodsVcr")]
        public string goodsVcr { get; set; }
        /// <summary>

		/// 商品详情页点击率 
		/// </summary>

        [JsonProperty("pctGoodsVcr")]
        public string pctGoodsVcr { get; set; }
        /// <summary>

		/// 支付商品件数
		/// </summary>

        [JsonProperty("payOrdrGoodsQty")]
        public string payOrdrGoodsQty { get; set; }
        /// <summary>

		/// 支付用户数
		/// </summary>

        [JsonProperty("payOrdrUsrCnt")]
        public string payOrdrUsrCnt { get; set; }
        /// <summary>

		/// 支付订单金额
		/// </summary>

        [JsonProperty("payOrdrAmt")]
        public string payOrdrAmt { get; set; }
        /// <summary>

		/// 确认收货订单数
		/// </summary>

        [JsonProperty("cfmOrdrCnt")]
        public string cfmOrdrCnt { get; set; }
        /// <summary>

		/// 确认收货商品件数
		/// </summary>

        [JsonProperty("cfmOrdrGoodsQty")]
        public string cfmOrdrGoodsQty { get; set; }
        /// <summary>

		/// 商品UV百分点变动
		/// </summary>

        [JsonProperty("goodsUvPpr")]
        public string goodsUvPpr { get; set; }
        /// <summary>

		/// 商品PV百分点变动
		/// </summary>

        [JsonProperty("goodsPvPpr")]
        public string goodsPvPpr { get; set; }
        /// <summary>

		/// 商品订单数百分点变动
		/// </summary>

        [JsonProperty("payOrdrCntPpr")]
        public string payOrdrCntPpr { get; set; }
        /// <summary>

		/// 商品详情页浏览量百分点变动
		/// </summary>

        [JsonProperty("goodsVcrPpr")]
        public string goodsVcrPpr { get; set; }
        /// <summary>

		/// 订单退货率百分点变动
		/// </summary>

        [JsonProperty("cfmOrdrRtoPpr")]
        public string cfmOrdrRtoPpr { get; set; }
        /// <summary>

		/// 商品收藏数百分点变动
		/// </summary>

        [JsonProperty("goodsFavCntPpr")]
        public string goodsFavCntPpr { get; set; }
        /// <summary>

		/// 支付商品件数百分点变动
		/// </summary>

        [JsonProperty("payOrdrGoodsQtyPpr")]
        public string payOrdrGoodsQtyPpr { get; set; }
        /// <summary>

		/// 支付用户数百分点变动
		/// </summary>

        [JsonProperty("payOrdrUsrCntPpr")]
        public string payOrdrUsrCntPpr { get; set; }
        /// <summary>

		/// 支付订单金额百分点变动
		/// </summary>

        [JsonProperty("payOrdrAmtPpr")]
        public string payOrdrAmtPpr { get; set; }
        /// <summary>

		/// 确认收货订单数百分点变动
		/// </summary>

        [JsonProperty("cfmOrdrCntPpr")]
        public string cfmOrdrCntPpr { get; set; }
        /// <summary>

		/// 确认收货商品件数百分点变动
		/// </summary>

        [JsonProperty("cfmOrdrGoodsQtyPpr")]
        public string cfmOrdrGoodsQtyPpr { get; set; }
        /// <summary>

		/// goodsUvPpr是否使用百分比(0-否,1-是)
		/// </summary>

        [JsonProperty("goodsUvPprIsPercent")]
        public string goodsUvPprIsPercent { get; set; }
        /// <summary>

		/// goodsPvPpr是否使用百分比(0-否,1-是)
		/// </summary>

        [JsonProperty("goodsPvPprIsPercent")]
        public string goodsPvPprIsPercent { get; set; }
        /// <summary>

		/// payOrdrCntPpr是否使用百分比(0-否,1-是)
		/// </summary>

        [JsonProperty("payOrdrCntPprIsPercent")]
        public string payOrdrCntPprIsPercent { get; set; }
        /// <summary>

		/// goodsVcrPpr是否使用百分比(0-否,1-是)
		/// </summary>

        [JsonProperty("goodsVcrPprIsPercent")]
        public string goodsVcrPprIsPercent { get; set; }
        /// <summary>

		/// cfmOrdrRtoPpr是否使用百分比(0-否,1-是)
		/// </summary>

        [JsonProperty("cfmOrdrRtoPprIsPercent")]
        public string cfmOrdrRtoPprIsPercent { get; set; }
        /// <summary>

		/// goodsFavCntPpr是否使用百分比(0-否,1-是)
		/// </summary>

        [JsonProperty("goodsFavCntPprIsPercent")]
        public string goodsFavCntPprIsPercent { get; set; }
        /// <summary>

		/// payOrdrGoodsQtyPpr是否使用百分比(0-否,1-是)
		/// </summary>

        [JsonProperty("payOrdrGoodsQtyPprIsPercent")]
        public string payOrdrGoodsQtyPprIsPercent { get; set; }
        /// <summary>

		/// payOrdrUsrCntPpr是否使用百分比(0-否,1-是)
		/// </summary>

        [JsonProperty("payOrdrUsrCntPprIsPercent")]
        public string payOrdrUsrCntPprIsPercent { get; set; }
        /// <summary>

		/// payOrdrAmtPpr是否使用百分比(0-否,1-是)
		/// </summary>

        [JsonProperty("payOrdrAmtPprIsPercent")]
        public string payOrdrAmtPprIsPercent { get; set; }
        /// <summary>

		/// cfmOrdrCntPpr是否使用百分比(0-否,1-是)
		/// </summary>

        [JsonProperty("cfmOrdrCntPprIsPercent")]
        public string cfmOrdrCntPprIsPercent { get; set; }
        /// <summary>

		/// cfmOrdrGoodsQtyPpr是否使用百分比(0-否,1-是)
		/// </summary>

        [JsonProperty("cfmOrdrGoodsQtyPprIsPercent")]
        public string cfmOrdrGoodsQtyPprIsPercent { get; set; }
        /// <summary>

		/// 商品头图
		/// </summary>

        [JsonProperty("hdThumbUrl")]
        public string hdThumbUrl { get; set; }
    }
}
