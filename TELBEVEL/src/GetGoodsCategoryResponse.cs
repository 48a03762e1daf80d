using System.Collections.Generic;
using Newtonsoft.Json;


namespace TELBEVEL
{
    /*
    * 查询商品类目列表
    */
    public class GetGoodsCategoryResponse
    {
        /// <summary>
        /// 返回内容，直接返回内容可阅读和解析
        /// </summary>
        public string Body { get; set; }
        /// <summary>
        /// 商品列表
        /// </summary>
        [JsonProperty("items")]
        public List<GoodInfo2> ShopItemData { get; set; }
        /// <summary>
        /// 错误代码
        /// </summary>
        [JsonProperty("errorCode")]
        public string error_code { get; set; }
        /// <summary>
        /// 错误消息[success为true时无此字段]
        /// </summary>
        [JsonProperty("errorMsg")]
        public string error_msg { get; set; }
        /// <summary>
        /// 标志
        /// </summary>
        [JsonProperty("result")]
        public string Result { get; set; }
        
        /// <summary>
        /// 是否成功，true表示成功，其他意味失败，则说明result是错误码，message是错误描述
        /// </summary>
        [JsonProperty("success")]
        public string success { get; set; }
        /// <summary>
        /// 数量
        /// </summary>
        [JsonProperty("total")]
        public string total { get; set; }
       
    }
    /// <summary>
    /// 商品数据
    /// </summary>
    public class GoodInfo2
    {
        /// <summary>
        /// 商品id
        /// </summary>
        [JsonProperty("goods_id")]
        public string productId { get; set; }
        /// <summary>
        /// 标题
        /// </summary>
        [JsonProperty("goods_name")]
        public string productName { get; set; }
        /// <summary>
        /// 简称
        /// </summary>
        [JsonProperty("short_name")]
        public string ranking { get; set; }
        /// <summary>
        /// 商品的价格，不带小数点。如：100元，open_api显示10000
        /// </summary>
        [JsonProperty("price")]
        public string price { get; set; }
        /// <summary>
        /// 团购价格，不带小数点。
        /// </summary>
        [JsonProperty("normal_price")]
        public string normal_price { get; set; }
        /// <summary>
        /// 商品在拼多多的最火价格
        /// </summary>
        [JsonProperty("market_price")]
        public string outprice { get; set; }


        /// <summary>
        /// 总销量
        /// </summary>
        [JsonProperty("sales")]
        public string sales { get; set; }

        /// <summary>
        /// 缩略图
        /// </summary>
        [JsonProperty("thumb_url")]
        public string thumb_url { get; set; }




        /// <summary>
        /// 推广信息
        /// </summary>
        [JsonProperty("ad")]
        public List<ad> adList { get; set; }
      
    }
    /// <summary>
    /// One entry of the "ad" array in GoodInfo2.adList. Binding uses the JsonProperty names, so C#
    /// property names can change but the attribute strings must match the JSON keys. For the int
    /// properties, a missing key leaves 0, so 0 cannot be told apart from an absent value. A JSON
    /// null or a fractional number in one of those fields makes Json.NET throw instead of binding.
    /// meli, ori_meli and init_bid are strings and keep the sent text unparsed. max_cost is in fen,
    /// so a value of 150 means 1.50 yuan.
    /// </summary>
    public class ad
    {
        /// <summary>
        /// 相关词
        /// </summary>
        [JsonProperty("keyword")]
        public string keyword { get; set; }
        /// <summary>
        /// 查询词
        /// </summary>
        [JsonProperty("query")]
        public string search_query { get; set; }
        /// <summary>
        /// 商铺ID
        /// </summary>
        [JsonProperty("mall_id")]
        public int mall_id { get; set; }
        /// <summary>
        /// 出价：分
        /// </summary>
        [JsonProperty("max_cost")]
        public int max_cost { get; set; }
        /// <summary>
        /// 计划ID
        /// </summary>
        [JsonProperty("meli")]
        public string meli { get; set; }
        /// <summary>
        /// 出价：分 5.0
        /// </summary>
        [JsonProperty("ori_meli")]
        public string ori_meli { get; set; }
        /// <summary>
        /// 预估出价 --ml= 600
        /// </summary>
        [JsonProperty("init_bid")]
        public string init_bid { get; set; }
        /// <summary>
        /// 单元ID
        /// </summary>
        [JsonProperty("scene_id")]
        public int scene_id { get; set; }
        /// <summary>
        /// 匹配方式
        /// </summary>
        [JsonProperty("match_type")]
        public int match_type { get; set; }
        /// <summary>
        /// 推广类型
        /// </summary>
        [JsonProperty("scenes_type")]
        public int scenes_type { get; set; }
        /// <summary>
        /// 推广计划ID
        /// </summary>
        [JsonProperty("plan_id")]
        public int plan_id { get; set; }

    }
}
