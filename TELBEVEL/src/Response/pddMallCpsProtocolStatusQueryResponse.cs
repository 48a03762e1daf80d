using Newtonsoft.Json;

namespace TELBEVEL.Response
{
    /// <summary>
    /// 店铺推广协议状态
    /// </summary>
    public class pddMallCpsProtocolStatusQueryResponse : PDDResponse
    {
        [JsonProperty("mall_cps_protocol_status_query_response")]
        public mall_cps_protocol_status_query_response mall_cps_protocol_status_query_response { get; set; }
    }

    public class mall_cps_protocol_status_query_response
    {
        [JsonProperty("status")]
        public string status { get; set; }
    }
}
