using Newtonsoft.Json;
using System.Collections.Generic;

namespace TELBEVEL
{
    public class PifaQueryGoodsDetailResponse
    {
        /// <summary>
        /// No JsonProperty here, so Json.NET fills Body only from a JSON member named body, matched
        /// without regard to case.
        /// </summary>
        public string Body { get; set; }
        /// <summary>
        /// Kept as text, so callers compare strings rather than test a bool.
        /// </summary>
        [JsonProperty("success")]
        public string Success { get; set; }
        /// <summary>
        /// Bound to int, so a null or non-numeric error_code makes deserialization throw.
        /// </summary>
        [JsonProperty("error_code")]
        public int ErrorCode { get; set; }
        [JsonProperty("error_msg")]
        public string ErrorMsg { get; set; }
        [JsonProperty("result")]
        public PifaQueryGoodsDetailResult Result { get; set; }
    }
    /// <summary>
    /// Prices, amounts and quantities here are strings. Parse them before doing arithmetic or
    /// numeric ordering.
    /// </summary>
    public class PifaQueryGoodsDetailResult
    {
        [JsonProperty("goodsId")]
        public string goodsId { get; set; }
        [JsonProperty("goodsName")]
        public string goodsName { get; set; }
        [JsonProperty("imageUrl")]
        public string imageUrl { get; set; }
        [JsonProperty("salesTipAmount")]
        public string salesTipAmount { get; set; }
        [JsonProperty("minWholesalePrice")]
        public string minWholesalePrice { get; set; }
        [JsonProperty("maxWholesalePrice")]
        public string maxWholesalePrice { get; set; }
        [JsonProperty("mallCard")]
        public mallCard mallCard { get; set; }
        /// <summary>
        /// Any array absent from the JSON leaves its list null rather than empty.
        /// </summary>
        [JsonProperty("goodsCarouselInfos")]
        public IList<goodsCarouselInfo> goodsCarouselInfos { get; set; }
        [JsonProperty("goodsServiceTags")]
        public IList<goodsServiceTag> goodsServiceTags { get; set; }
        [JsonProperty("goodsStageDiscounts")]
        public IList<goodsStageDiscount> goodsStageDiscounts { get; set; }
        [JsonProperty("goodsSkuInfos")]
        public IList<goodsSkuInfo> goodsSkuInfos { get; set; }
    }

    public class mallCard
    {
        [JsonProperty("mallId")]
        public string mallId { get; set; }
        [JsonProperty("mallName")]
        public string mallName { get; set; }
        [JsonProperty("mallLogo")]
        public string mallLogo { get; set; }
    }
    public class goodsCarouselInfo
    {
        [JsonProperty("goodsId")]
        public string goodsId { get; set; }
        [JsonProperty("url")]
        public string url { get; set; }
        [JsonProperty("videoUrl")]
        public string videoUrl { get; set; }
        /// <summary>
        /// Stored as text, so sorting on it orders by characters: "10" comes before "9".
        /// </summary>
        [JsonProperty("priority")]
        public string priority { get; set; }
        [JsonProperty("type")]
        public string type { get; set; }
    }
    public class goodsServiceTag
    {
        [JsonProperty("tagId")]
        public string tagId { get; set; }
        [JsonProperty("tagName")]
        public string tagName { get; set; }
        [JsonProperty("desc")]
        public string desc { get; set; }
    }
    public class goodsStageDiscount
    {
        [JsonProperty("stageStartValue")]
        public string stageStartValue { get; set; }
        [JsonProperty("stageDiscount")]
        public string stageDiscount { get; set; }
    }
    public class goodsSkuInfo
    {
        [JsonProperty("goodsId")]
        public string goodsId { get; set; }
        [JsonProperty("skuId")]
        public string skuId { get; set; }
        [JsonProperty("skuSpecs")]
        public IList<skuSpec> skuSpecs { get; set; }
        [JsonProperty("groupPrice")]
        public string groupPrice { get; set; }
        [JsonProperty("thumbUrl")]
        public string thumbUrl { get; set; }
        /// <summary>
        /// Text as well. Convert it before comparing stock levels.
        /// </summary>
        [JsonProperty("quantity")]
        public string quantity { get; set; }
    }
    public class skuSpec
    {
        [JsonProperty("specKey")]
        public string specKey { get; set; }
        [JsonProperty("specValue")]
        public string specValue { get; set; }
    }
}
