using Newtonsoft.Json;
using System.Collections.Generic;

namespace jalrero.PDDZhuliItem.DbEntity
{
    /// <summary>
    /// The goods data comes from the JSON "result" member. Body has no JsonProperty attribute, so
    /// it binds by its own name.
    /// </summary>
    public class GetPddItemFromUrlResponse
    {
        public string Body { get; set; }

        /// <summary>
        /// Without this attribute the member would bind to a JSON "goodInfo" key instead of
        /// "result".
        /// </summary>
        [JsonProperty("result")]
        public PDDGood goodInfo { get; set; }
    }

    /// <summary>
    /// 拼多多商品实体
    /// </summary>
    public class PDDGood
    {
        /// <summary>
        /// 拼多多分类id
        /// </summary>
        [JsonProperty("catID")]
        public string cat_id { get; set; }
        /// <summary>
        /// Every scalar goods field is a string even where the JSON carries numbers or flags, so
        /// callers must parse them.
        /// </summary>
        [JsonProperty("goodsType")]
        public string goods_type { get; set; }
        [JsonProperty("country")]
        public string country { get; set; }
        [JsonProperty("warehouse")]
        public string warehouse { get; set; }
        [JsonProperty("isPreSale")]
        public string is_pre_sale { get; set; }
        [JsonProperty("isRefundable")]
        public string is_refundable { get; set; }
        [JsonProperty("goodsName")]
        public string goods_name { get; set; }
        [JsonProperty("goodsDesc")]
        public string goods_desc { get; set; }
        [JsonProperty("shareDesc")]
        public string share_Desc { get; set; }
        /// <summary>
        /// The allowed regions arrive as a single string, not a list.
        /// </summary>
        [JsonProperty("allowedRegions")]
        public string allowed_region { get; set; }
        [JsonProperty("isSecondHand")]
        public string second_hand { get; set; }
        /// <summary>
        /// The three category levels come from separate keys next to catID.
        /// </summary>
        [JsonProperty("catID1")]
        public string cat_id_1 { get; set; }
        [JsonProperty("catID2")]
        public string cat_id_2 { get; set; }
        [JsonProperty("catID3")]
        public string cat_id_3 { get; set; }
        [JsonProperty("thumbUrl")]
        public string thumb_url { get; set; }
        [JsonProperty("hdThumbUrl")]
        public string hdThumbUrl { get; set; }
        /// <summary>
        /// Top gallery entries are plain URL strings; detail gallery entries are objects with their
        /// own size fields.
        /// </summary>
        [JsonProperty("topGallery")]
        public IList<string> topGallery { get; set; }
        [JsonProperty("detailGallery")]
        public IList<detailGalleryEntity> detailGallery { get; set; }
        [JsonProperty("skus")]
        public IList<pddSku> skus { get; set; }
        [JsonProperty("marketPrice")]
        public string market_price { get; set; }
    }

    /// <summary>
    /// 拼多多商品Sku实体
    /// </summary>
    public class pddSku
    {
        /// <summary>
        /// 拼多多Sku Id
        /// </summary>
        [JsonProperty("skuID")]
        public string skuID { get; set; }
        /// <summary>
        /// Quantity and price fields are strings; convert them before doing any arithmetic.
        /// </summary>
        [JsonProperty("quantity")]
        public string quantity { get; set; }
        [JsonProperty("initQuantity")]
        public string initQuantity { get; set; }
        [JsonProperty("isOnSale")]
        public string is_onsale { get; set; }
        /// <summary>
        /// 售出数量
        /// </summary>
        [JsonProperty("soldQuantity")]
        public string soldQuantity { get; set; }
        [JsonProperty("thumbUrl")]
        public string thumb_url { get; set; }
        [JsonProperty("limitQuantity")]
        public string limit_quantity { get; set; }
        /// <summary>
        /// Sku价格
        /// </summary>
        [JsonProperty("normalPrice")]
        public string normal_price { get; set; }
        /// <summary>
        /// Normal, group and old group prices are separate keys; no relation between them is
        /// enforced here.
        /// </summary>
        [JsonProperty("groupPrice")]
        public string group_price { get; set; }
        [JsonProperty("oldGroupPrice")]
        public string oldGroupPrice { get; set; }
        /// <summary>
        /// Sku规格
        /// </summary>
        [JsonProperty("specs")]
        public IList<PDDSpec> specList { get; set; }
    }

    /// <summary>
    /// One key/value pair of a SKU's specs. The JSON names are snake_case, unlike the camelCase
    /// goods keys.
    /// </summary>
    public class PDDSpec
    {
        [JsonProperty("spec_key")]
        public string spec_key { get; set; }
        [JsonProperty("spec_value")]
        public string spec_value { get; set; }
    }

    /// <summary>
    /// Width and height are strings; parse them before using them as numbers.
    /// </summary>
    public class detailGalleryEntity
    {
        [JsonProperty("url")]
        public string url { get; set; }
        [JsonProperty("width")]
        public string width { get; set; }
        [JsonProperty("height")]
        public string height { get; set; }

    }
}
