using Newtonsoft.Json;

namespace TELBEVEL.Response
{
    /// <summary>
    /// 开放平台的错误返回
    /// </summary>
    public class errorResponse
    {
        [JsonProperty("error_code")]
        public string error_code { get; set; }

        [JsonProperty("error_msg")]
        public string error_msg { get; set; }

        [JsonProperty("sub_code")]
        public string sub_code { get; set; }

        [JsonProperty("sub_msg")]
        public string sub_msg { get; set; }

        [JsonProperty("request_id")]
        public string request_id { get; set; }
    }
}
