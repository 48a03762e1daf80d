using System.Collections.Generic;
using Newtonsoft.Json;

namespace TELBEVEL.Response
{
    /// <summary>
    /// 视频文件状态
    /// </summary>
    public class pddGoodsFileInfoGetResponse : PDDResponse
    {
        [JsonProperty("goods_file_info_get_response")]
        public goods_file_info_get_response Response { get; set; }
    }

    public class goods_file_info_get_response
    {
        [JsonProperty("list")]
        public List<file_info> list { get; set; }
    }

    public class file_info
    {
        [JsonProperty("file_id")]
        public string file_id { get; set; }

        [JsonProperty("status")]
        public string status { get; set; }
    }
}
