using Newtonsoft.Json;

namespace TELBEVEL
{
    /// <summary>
    /// 通过反内容获取商品列表返回图篇
    /// </summary>
    public class GetGoodsByAntiContentResponse
    {
        /// <summary>
        /// Has no JsonProperty mapping, unlike the fields below, so Newtonsoft fills it only when
        /// the payload carries a matching Body key.
        /// </summary>
        public string Body { set; get; }
        /// <summary>
        /// success
        /// </summary>
        [JsonProperty("success")]
        public string Success { set; get; }

        /// <summary>
        /// errorCode
        /// </summary>
        [JsonProperty("errorCode")]
        public double ErrorCode { set; get; }

        /// <summary>
        /// errorMsg
        /// </summary>
        [JsonProperty("errorMsg")]
        public string ErrorMsg { set; get; }

        /// <summary>
        /// result
        /// </summary>
        [JsonProperty("result")]
        public GetGoodsByAntiContent_Result Result { set; get; }
    }
}
