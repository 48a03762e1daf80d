using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Renrafen.CommonUtil;
using System.Security.Cryptography;
using System.Web;
namespace TELBEVEL
{
    public class commit_extension
    {
        [JsonProperty("id")]
        public string id { get; set; }
        [JsonProperty("goods_commit_id")]
        public string goods_commit_id { get; set; }
        [JsonProperty("out_goods_sn")]
        public string out_goods_sn { get; set; }
    }
    public class MySku
    {   
        [JsonProperty("id")]
        public string id { get; set; }

        [JsonProperty("sku_id")]
        public string sku_id { get; set; }
        [JsonProperty("sku_sn")]
        public string sku_sn { get; set; }
        [JsonProperty("carnival_price")]
        public string carnival_price { get; set; }
        [JsonProperty("init_quantity")]
        public string init_quantity { get; set; }
        [JsonProperty("is_onsale")]
        public string is_onsale { get; set; }
        [JsonProperty("limit_quantity")]
        public string limit_quantity { get; set; }
        [JsonProperty("multi_price")]
        public string multi_price { get; set; }
        [JsonProperty("spec")]
        public IList<MySpec> spec { get; set; }
        [JsonProperty("price")]
        public string price { get; set; }
        [JsonProperty("quantity")]
        public string quantity { get; set; }
        [JsonProperty("weight")]
        public string weight { get; set; }
        [JsonProperty("thumb_url")]
        public string thumb_url { get; set; }
        [JsonProperty("quantity_delta")]
        public string quantity_delta { get; set; }
        [JsonProperty("out_sku_sn")]
        public string out_sku_sn { get; set; }



    }
    public class MySpec
    {
        [JsonProperty("parent_id")]
        public string parent_id { get; set; }
        [JsonProperty("parent_name")]
        public string parent_name { get; set; }
        [JsonProperty("spec_id")]
        public string spec_id { get; set; }
        [JsonProperty("spec_name")]
        public string spec_name { get; set; }
    }
    public class MyGallery
    {
        [JsonProperty("id")]
        public string id { get; set; }
        [JsonProperty("goods_id")]
        public string goods_id { get; set; }
        [JsonProperty("url")]
        public string url { get; set; }
        [JsonProperty("width")]
        public string width { get; set; }
        [JsonProperty("height")]
        public string height { get; set; }
        [JsonProperty("priority")]
        public string priority { get; set; }
        [JsonProperty("type")]
        public string type { get; set; }
    }
    public class MyGroup
    {
        [JsonProperty("single_price")]
        public string single_price { get; set; }
        [JsonProperty("group_price")]
        public string group_price { get; set; }
        [JsonProperty("carnival_price")]
        public string carnival_price { get; set; }
        [JsonProperty("customer_num")]
        public string customer_num { get; set; }
        [JsonProperty("buy_limit")]
        public string buy_limit { get; set; }
        [JsonProperty("order_limit")]
        public string order_limit { get; set; }
    }

    public class GetGoodsCategoryRankingResponse
    {
        public string Body { set; get; }
        /// <summary>
        /// 商品列表
        /// </summary>
        [JsonProperty("goods_list")]
        public List<GoodInfo3> ShopItemData { set; get; }
        /// <summary>
        /// 错误
        /// </summary>
        [JsonProperty("errorCode")]
        public String error_code { set; get; }
        [JsonProperty("errorMsg")]
        public String error_msg { set; get; }
        [JsonProperty("result")]
        public String Result { set; get; }
        [JsonProperty("success")]
        public string success { set; get; }
        /// <summary>
        /// 获取商品数量
        /// </summary>
        [JsonProperty("total")]
        public String total { set; get; }
    }
}
