using Newtonsoft.Json;

namespace TELBEVEL.Response
{
    /// <summary>
    /// 商品信息更新结果
    /// </summary>
    public class goods_update_response
    {
        [JsonProperty("is_success")]
        public string is_success { get; set; }

        [JsonProperty("goods_commit_id")]
        public string goods_commit_id { get; set; }
    }
}
