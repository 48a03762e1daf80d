using System.Collections.Generic;

namespace TELBEVEL
{
    /// <summary>
    /// 搜索商品返回
    /// </summary>
    public class SearchItemResponse
    {
        /// <summary>
        /// 结果集
        /// </summary>
        [Newtonsoft.Json.JsonProperty("result")]
        public SearchResult SearchResult { get; set; }

        /// <summary>
        /// 接口返回原始数据
        /// </summary>
        public string Body { get; set; }
    }

    /// <summary>
    /// 搜索商品返回结果集
    /// </summary>
    public class SearchResult
    {
        /// <summary>
        /// 推广商品详情列表
        /// </summary>
        [Newtonsoft.Json.JsonProperty("items")]
        public IList<SearchItem> itemList { get; set; }
    }

    /// <summary>
    /// 搜索商品详情
    /// </summary>
    public class SearchItem
    {
        /// <summary>
        /// 商品缩略图片地址
        /// </summary>
        [Newtonsoft.Json.JsonProperty("thumb_url")]
        public string thumb_url { get; set; }
        /// <summary>
        ///国家地区
        /// </summary>
        [Newtonsoft.Json.JsonProperty("country")]
        public string country { get; set; }
        /// <summary>
        /// 长图
        /// </summary>
        [Newtonsoft.Json.JsonProperty("long_thumb_url")]
        public string long_thumb_url { get; set; }
        /// <summary>
        /// 高清图
        /// </summary>
        [Newtonsoft.Json.JsonProperty("hd_thumb_url")]
        public string hd_thumb_url { get; set; }
        /// <summary>
        /// 下单人数
        /// </summary>
        [Newtonsoft.Json.JsonProperty("customer_num")]
        public int customer_num { get; set; }
        /// <summary>
        /// 高清图地址
        /// </summary>
        [Newtonsoft.Json.JsonProperty("hd_url")]
        public string hd_url { get; set; }
        /// <summary>
        /// 累计销量
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sales")]
        public int sales { get; set; }
        /// <summary>
        /// 活动类型： 0.普通团，1.抽奖团，2.助力团，5.砍价团，6秒杀团，以上类型均为0元开团。8.
        /// 活动团， 9.电子卡券， 10.新人团
        /// </summary>
        [Newtonsoft.Json.JsonProperty("event_type")]
        public int event_type { get; set; }
        /// <summary>
        /// 拼团价格，单位为分
        /// </summary>
        [Newtonsoft.Json.JsonProperty("price")]
        public int price { get; set; }
        /// <summary>
        ///商品落地页链接
        /// </summary>
        [Newtonsoft.Json.JsonProperty("link_url")]
        public string link_url { get; set; }
        /// <summary>
        ///商品标签，1.HOT，2.NEW，3.往期热推，4.尖货
        /// </summary>
        [Newtonsoft.Json.JsonProperty("tag")]
        public int tag { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("goods_name")]
        public string goods_name { get; set; }
        /// <summary>
        /// 高清带水印图
        /// </summary>
        [Newtonsoft.Json.JsonProperty("hd_thumb_wm")]
        public string hd_thumb_wm { get; set; }
        /// <summary>
        /// 是否APP商品(true,是，false，否）
        /// </summary>
        [Newtonsoft.Json.JsonProperty("is_app")]
        public int is_app { get; set; }
        /// <summary>
        /// 文本提示，如：热销，在新版安卓中使用
        /// </summary>
        [Newtonsoft.Json.JsonProperty("sales_tip")]
        public string sales_tip { get; set; }
        /// <summary>
        ///每满¥100减¥30
        /// </summary>
        [Newtonsoft.Json.JsonProperty("coupon")]
        public int coupon { get; set; }
        /// <summary>
        ///商品主图片地址
        /// </summary>
        [Newtonsoft.Json.JsonProperty("image_url")]
        public string image_url { get; set; }
        /// <summary>
        /// 商品id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("goods_id")]
        public string goods_id { get; set; }
        /// <summary>
        /// 带水印的长图
        /// </summary>
        [Newtonsoft.Json.JsonProperty("long_thumb_wm")]
        public string long_thumb_wm { get; set; }
        /// <summary>
        /// "1", 横向1 个, "2", 横向2 个,
        /// </summary>
        [Newtonsoft.Json.JsonProperty("list_type")]
        public int list_type { get; set; }
        /// <summary>
        /// 拼单价格，单位为分
        /// </summary>
        [Newtonsoft.Json.JsonProperty("normal_price")]
        public int normal_price { get; set; }
        /// <summary>
        ///商品单买价格
        /// </summary>
        [Newtonsoft.Json.JsonProperty("market_price")]
        public int market_price { get; set; }
        /// <summary>
        ///商品主图带水印地址
        /// </summary>
        [Newtonsoft.Json.JsonProperty("image_wm")]
        public string image_wm { get; set; }
        /// <summary>
        ///商品简称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("short_name")]
        public string short_name { get; set; }
        /// <summary>
        ///缩略图带水印
        /// </summary>
        [Newtonsoft.Json.JsonProperty("thumb_wm")]
        public string thumb_wm { get; set; }
    }
}
