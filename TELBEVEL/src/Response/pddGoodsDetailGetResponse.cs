using System.Collections.Generic;
using Newtonsoft.Json;

namespace TELBEVEL.Response
{
    /// <summary>
    /// 商品详情
    /// </summary>
    public class pddGoodsDetailGetResponse : PDDResponse
    {
        [JsonProperty("goods_detail_get_response")]
        public goods_detail_get_response Response { get; set; }
    }

    public class goods_detail_get_response
    {
        [JsonProperty("goods_id")]
        public string goods_id { get; set; }
        [JsonProperty("goods_name")]
        public string goods_name { get; set; }
        [JsonProperty("goods_type")]
        public string goods_type { get; set; }
        [JsonProperty("goods_desc")]
        public string goods_desc { get; set; }
        [JsonProperty("tiny_name")]
        public string tiny_name { get; set; }
        [JsonProperty("cat_id")]
        public string cat_id { get; set; }
        [JsonProperty("country_id")]
        public string country_id { get; set; }
        [JsonProperty("warehouse")]
        public string warehouse { get; set; }
        [JsonProperty("customs")]
        public string customs { get; set; }
        [JsonProperty("is_customs")]
        public string is_customs { get; set; }
        [JsonProperty("is_folt")]
        public string is_folt { get; set; }
        [JsonProperty("is_pre_sale")]
        public string is_pre_sale { get; set; }
        [JsonProperty("pre_sale_time")]
        public string pre_sale_time { get; set; }
        [JsonProperty("is_refundable")]
        public string is_refundable { get; set; }
        [JsonProperty("second_hand")]
        public string second_hand { get; set; }
        [JsonProperty("shipment_limit_second")]
        public string shipment_limit_second { get; set; }
        [JsonProperty("cost_template_id")]
        public string cost_template_id { get; set; }
        [JsonProperty("customer_num")]
        public string customer_num { get; set; }
        [JsonProperty("buy_limit")]
        public string buy_limit { get; set; }
        [JsonProperty("order_limit")]
        public string order_limit { get; set; }
        [JsonProperty("market_price")]
        public string market_price { get; set; }
        [JsonProperty("outer_goods_id")]
        public string outer_goods_id { get; set; }
        [JsonProperty("warm_tips")]
        public string warm_tips { get; set; }
        [JsonProperty("thumb_url")]
        public string thumb_url { get; set; }
        [JsonProperty("hd_thumb_url")]
        public string hd_thumb_url { get; set; }
        [JsonProperty("image_url")]
        public string image_url { get; set; }
        [JsonProperty("carousel_gallery_list")]
        public List<string> carousel_gallery_list { get; set; }
        [JsonProperty("detail_gallery_list")]
        public List<string> detail_gallery_list { get; set; }
        [JsonProperty("carousel_video")]
        public List<carousel_video> carousel_videoList { get; set; }
        [JsonProperty("sku_list")]
        public List<Sku> sku_list { get; set; }
    }

    public class carousel_video
    {
        [JsonProperty("file_id")]
        public string file_id { get; set; }
        [JsonProperty("video_url")]
        public string video_url { get; set; }
    }

    public class Sku
    {
        [JsonProperty("sku_id")]
        public string sku_id { get; set; }
        [JsonProperty("is_onsale")]
        public string is_onsale { get; set; }
        [JsonProperty("limit_quantity")]
        public string limit_quantity { get; set; }
        [JsonProperty("quantity")]
        public string quantity { get; set; }
        [JsonProperty("out_sku_sn")]
        public string out_sku_sn { get; set; }
        [JsonProperty("thumb_url")]
        public string thumb_url { get; set; }
        [JsonProperty("weight")]
        public string weight { get; set; }
        [JsonProperty("multi_price")]
        public string multi_price { get; set; }
        [JsonProperty("price")]
        public string price { get; set; }
        [JsonProperty("spec")]
        public IList<Spec> specList { get; set; }
    }
}
