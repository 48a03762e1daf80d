using Newtonsoft.Json;

namespace TELBEVEL
{
    /// <summary>
    /// Login fields deserialized with Newtonsoft.Json; every value, including the ids, is kept as a
    /// string.
    /// </summary>
    public class PDDLoginNoCodeResponse
    {
        /// <summary>
        /// Body and cookie have no JsonProperty, so Newtonsoft matches them only by property name.
        /// </summary>
        public string Body { get; set; }

        /// <summary>
        /// 用户ID
        /// </summary>
        [JsonProperty("PASS_ID")]
        public string PASS_ID { get; set; }

        /// <summary>
        /// 授权id
        /// </summary>
        [JsonProperty("auth")]
        public  string auth { get; set; }

        /// <summary>
        /// 用户唯一标识
        /// </summary>
        [JsonProperty("id")]
        public string id { get; set; }

        /// <summary>
        /// 拼多多店铺ID
        /// </summary>
        [JsonProperty("mall_id")]
        public string mall_id { get; set; }

        /// <summary>
        /// 手机号
        /// </summary>
        [JsonProperty("mobile")]
        public string mobile { get; set; }

        /// <summary>
        /// 昵称
        /// </summary>
        [JsonProperty("nickname")]
        public string nickname { get; set; }

        /// <summary>
        /// Stored as text; its values are not interpreted here.
        /// </summary>
        [JsonProperty("password_status")]
        public string password_status { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        [JsonProperty("username")]
        public string username { get; set; }

        /// <summary>
        /// cookies
        /// </summary>
        public string cookie { get; set; }
    }
}
