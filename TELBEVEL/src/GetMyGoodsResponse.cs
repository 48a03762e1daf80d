using Newtonsoft.Json;

namespace TELBEVEL
{
    /// <summary>
    /// 获取个人商品推广列表
    /// </summary>
    public class GetMyGoodsResponse
    {
        /// <summary>
        /// Without an attribute, Newtonsoft fills this from a JSON key "body", in any letter case.
        /// </summary>
        public string Body { get; set; }

        [JsonProperty("result")]
        public MyGoodsResult MyGoodsResult { get; set; }

        [JsonProperty("error_code")]
        public string error_code { get; set; }

        [JsonProperty("error_msg")]
        public string error_msg { get; set; }
    }
}
