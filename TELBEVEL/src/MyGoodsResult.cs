#pragma warning disable 1591
using System.Collections.Generic;
using Newtonsoft.Json;

namespace TELBEVEL
{
    /// <summary>
    /// Newtonsoft.Json maps each property by its JsonProperty name, so renaming a C# property
    /// leaves the wire format unchanged, but editing an attribute string breaks the mapping. Every
    /// scalar, including the 0/1 flags, prices, timestamps and sizes, is kept as a string, so
    /// callers must parse them and handle values that fail to parse. For example, market_price is
    /// in fen, so "1999" means 19.99 yuan, pre_sale_time is Unix seconds, and shipment_limit_second
    /// "172800" is 48 hours. Newtonsoft leaves a property null when its key is absent, so any
    /// field, including the groups, commit_extension, galleries and sku lists, may be null rather
    /// than empty; check it before use. is_bangdan can hold several values separated by half-width
    /// commas, so split it rather than comparing the whole string. Flag fields should be compared
    /// as the exact text "1" or "0", not treated as booleans.
    /// </summary>
    public class MyGoodsResult {
        //商品ID
        [JsonProperty("id")]
        public string id { get; set; }

        //商品外部ID
        [JsonProperty("goods_id")]
        public string goods_id { get; set; }

        //商品上传和审核状态，0：未审核，1：未通过，2:已通过，4:需重新上传
        [JsonProperty("check_status")]
        public string check_status { get; set; }

        //商品拥有方 0：自有 1：第三方
        [JsonProperty("owner")]
        public string owner { get; set; }

        //是否为微商城商品，0为否，1为是
        [JsonProperty("is_shop")]
        public string is_shop { get; set; }

        //SKU货号
        [JsonProperty("goods_sn")]
        public string goods_sn { get; set; }

        //是否为优品精选商品，0为否，1为是
        [JsonProperty("is_folt")]
        public string is_folt { get; set; }

        //温馨提示：最好配有适量文字
        [JsonProperty("warm_tips")]
        public string warm_tips { get; set; }

        //面料
        [JsonProperty("fabric")]
        public string fabric { get; set; }

        //面料成分
        [JsonProperty("fabric_content")]
        public string fabric_content { get; set; }

        //运费模板ID
        [JsonProperty("cost_template_id")]
        public string cost_template_id { get; set; }

        //标准类目ID
        [JsonProperty("cat_id")]
        public string cat_id { get; set; }

        //店铺ID
        [JsonProperty("mall_id")]
        public string mall_id { get; set; }

        //商品标题
        [JsonProperty("goods_name")]
        public string goods_name { get; set; }

        //商品短标题
        [JsonProperty("tiny_name")]
        public string tiny_name { get; set; }

        //商品描述
        [JsonProperty("goods_desc")]
        public string goods_desc { get; set; }

        //分享描述
        [JsonProperty("share_desc")]
        public string share_desc { get; set; }

        //商品参考价格（单位为分）
        [JsonProperty("market_price")]
        public string market_price { get; set; }

        //商品主图缩略图
        [JsonProperty("thumb_url")]
        public string thumb_url { get; set; }

        //商品主图
        [JsonProperty("image_url")]
        public string image_url { get; set; }

        //原图URL
        [JsonProperty("hd_thumb_url")]
        public string hd_thumb_url { get; set; }

        //不支持的购买地区
        [JsonProperty("region_limit")]
        public string region_limit { get; set; }

        //商品类型
        [JsonProperty("goods_type")]
        public string goods_type { get; set; }

        //单品产地国家 跨境商品必填
        [JsonProperty("country")]
        public string country { get; set; }

        //产地国家ID
        [JsonProperty("country_id")]
        public string country_id { get; set; }

        //仓库
        [JsonProperty("warehouse")]
        public string warehouse { get; set; }

        //优惠类型 NONE-无
        [JsonProperty("event_type")]
        public string event_type { get; set; }

        //是否是app端专享价，0为否,1为是
        [JsonProperty("is_app")]
        public string is_app { get; set; }

        //是否是预售商品,0：否 1：是
        [JsonProperty("is_pre_sale")]
        public string is_pre_sale { get; set; }

        //预售时间（Unix时间戳）
        [JsonProperty("pre_sale_time")]
        public string pre_sale_time { get; set; }

        //是否可以支持七天无理退货
        [JsonProperty("is_refundable")]
        public string is_refundable { get; set; }

        //跨境商品必传,是否是报关商品，0：否，1：是
        [JsonProperty("is_customs")]
        public string is_customs { get; set; }

        //是否使用物流WMS服务，1：是
        [JsonProperty("is_wms")]
        public string is_wms { get; set; }

        //保质期
        [JsonProperty("shelf_life")]
        public string shelf_life { get; set; }

        //对应的报关口岸
        [JsonProperty("customs")]
        public string customs { get; set; }

        //单品榜单展示，可多选，以半角逗号分隔
        [JsonProperty("is_bangdan")]
        public string is_bangdan { get; set; }

        //发货时间限制（单位为秒）
        [JsonProperty("shipment_limit_second")]
        public string shipment_limit_second { get; set; }

        //是否支持极速退款 1-支持
        [JsonProperty("quick_refund")]
        public string quick_refund { get; set; }

        //是否是二手商品 1-是 0-否
        [JsonProperty("second_hand")]
        public string second_hand { get; set; }
        
        //拼团信息
        [JsonProperty("groups")]
        public MyGroup groups { get; set; }

        //商品扩展字段
        [JsonProperty("commit_extension")]
        public commit_extension commit_extension { get; set; }
        
        //商品轮播图
        [JsonProperty("galleries")]
        public IList<MyGallery> galleries { get; set; }

        //SKU信息
        [JsonProperty("sku")]
        public IList<MySku> sku { get; set; }

        //纸张长度,单位厘米
        [JsonProperty("paper_length")]
        public string paper_length { get; set; }

        //纸张克重
        [JsonProperty("paper_net_weight")]
        public string paper_net_weight { get; set; }

        //纸张层数
        [JsonProperty("paper_plies_num")]
        public string paper_plies_num { get; set; }

        //纸张宽度，单位厘米
        [JsonProperty("paper_width")]
        public string paper_width { get; set; }
    }
}
