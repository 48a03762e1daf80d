using Newtonsoft.Json;
using TELBEVEL.Util;
using Renrafen.CommonUtil;
using System.Collections.Generic;


namespace TELBEVEL
{
    /// <summary>
    /// 会话响应，包含会话Key的用户信息
    /// </summary>
    public class getLoginVerificationCodeResponse
    {
        public string Body { get; set; }
        [JsonProperty("result")]
        public string result { get; set; }

        [JsonProperty("errorCode")]
        public string error_code { set; get; }

        [JsonProperty("errorMsg")]
        public string error_msg { set; get; }

        [JsonProperty("success")]
        public string success { set; get; }

    }

    /// <summary>
    /// 素材响应
    /// </summary>
    public class GetItemListResponse
    {
        public string Body { get; set; }
        [JsonProperty("result")]
        public ItemListInfo itemListInfo { get; set; }

        [JsonProperty("error_code")]
        public string error_code { set; get; }

        [JsonProperty("error_msg")]
        public string error_msg { set; get; }
    }

    /// <summary>
    /// 素材查询结果
    /// </summary>
    public class ItemListInfo
    {
        /// <summary>
        /// 服务器时间
        /// </summary>
        [JsonProperty("server_time")]
        public string server_time { get; set; }

        [JsonProperty("goods_list")]
        public IList<item> itemListInfo { get; set; }
    }

    public class item
    {
        /// <summary>
        /// 商品拼团价(原始价，未经转链)
        /// </summary>
        [JsonProperty("normal_price")]
        public string itemListInfo { get; set; }

        /// <summary>
        /// 返回数量
        /// </summary>
        [JsonProperty("cnt")]
        public string cnt { get; set; }

        /// <summary>
        /// 压缩图片URL
        /// </summary>
        [JsonProperty("thumb_url")]
        public string thumb_url { get; set; }

        /// <summary>
        /// event_type
        /// </summary>
        [JsonProperty("event_type")]
        public string event_type { get; set; }

        /// <summary>
        /// market_price
        /// </summary>
        [JsonProperty("market_price")]
        public string market_price { get; set; }

        /// <summary>
        /// goods_name
        /// </summary>
        [JsonProperty("goods_name")]
        public string goods_name { get; set; }

        /// <summary>
        /// goods_id
        /// </summary>
        [JsonProperty("goods_id")]
        public string goods_id { get; set; }

        /// <summary>
        /// short_name
        /// </summary>
        [JsonProperty("short_name")]
        public string short_name { get; set; }

        /// <summary>
        /// country
        /// </summary>
        [JsonProperty("country")]
        public string country { get; set; }

        /// <summary>
        /// image_url
        /// </summary>
        [JsonProperty("image_url")]
        public string image_url { get; set; }

        /// <summary>
        /// hd_thumb_url
        /// </summary>
        [JsonProperty("hd_thumb_url")]
        public string hd_thumb_url { get; set; }

        /// <summary>
        /// is_app
        /// </summary>
        [JsonProperty("is_app")]
        public string is_app { get; set; }

        /// <summary>
        /// 商品拼团返回结果
        /// </summary>
        [JsonProperty("group")]
        public Group group { get; set; }
    }

	public class QueryCommitListResult
	{
		[JsonProperty(PropertyName = "list")]
		public List<GoodInfo> goodList { get; set; }

		[JsonProperty(PropertyName = "total")]
		public string total { get; set; }

		public QueryCommitListResult()
		{
		}
	}

	public class isCommitAvailableResponse
	{
		[JsonProperty(PropertyName = "result")]
		public string result { get; set; }

		[JsonProperty(PropertyName = "error_code")]
		public string error_code { get; set; }

		[JsonProperty(PropertyName = "error_msg")]
		public string error_msg { get; set; }

		public string Body { get; set; }

		public isCommitAvailableResponse()
		{
		}
	}
}
