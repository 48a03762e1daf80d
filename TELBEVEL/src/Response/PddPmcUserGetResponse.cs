using Newtonsoft.Json;

namespace TELBEVEL.Response
{
    /// <summary>
    /// Response api.pmc.user.get response.
    /// </summary>
    public class PddPmcUserGetResponse : PDDResponse
    {
        /// <summary>
        /// Gets or sets the response.
        /// 用户视角的商品信息
        /// </summary>
        [JsonProperty("pmc_user_get_response")]
        public PmcUserGetResponse Response { get; set; }
    }

    /// <summary>
    /// PmcUser stays null when pmc_user is missing. Response is likewise null without the
    /// pmc_user_get_response key, so check both.
    /// </summary>
    public class PmcUserGetResponse
    {
        /// <summary>
        /// 用户视角的商品信息
        /// </summary>
        [JsonProperty("pmc_user")]
        public PmcUser PmcUser { get; set; }
    }

    /// <summary>
    /// Modified and Created stay unparsed strings. IsExpire reads 0 when is_expire is absent, which
    /// is the same as the not-expired value.
    /// </summary>
    public class PmcUser
    {
        /// <summary>
        /// 更新时间
        /// </summary>
        [JsonProperty("modified")]
        public string Modified { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonProperty("created")]
        public string Created { get; set; }
        /// <summary>
        /// 	期满属性 0未满1已满
        /// </summary>
        [JsonProperty("is_expire")]
        public int IsExpire { get; set; }
        /// <summary>
        /// 	商家id
        /// </summary>
        [JsonProperty("owner_id")]
        public string OwnerId { get; set; }

        /// <summary>
        /// 话题集
        /// </summary>
        [JsonProperty("topics")]
        public string[] Topics { get; set; }
    }
}
