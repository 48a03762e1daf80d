using Newtonsoft.Json;

namespace TELBEVEL.Response
{
    /// <summary>
    /// 商品视频上传
    /// </summary>
    public class pddGoodsVideoUploadResponse : PDDResponse
    {
        [JsonProperty("goods_video_upload_response")]
        public goods_video_upload_response Response { get; set; }
    }

    public class goods_video_upload_response
    {
        [JsonProperty("id")]
        public string id { get; set; }

        [JsonProperty("url")]
        public string url { get; set; }
    }
}
