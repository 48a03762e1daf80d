using Newtonsoft.Json;

namespace TELBEVEL.Response
{
    /// <summary>
    /// 授权令牌
    /// </summary>
    public class pop_auth_token_create_response
    {
        [JsonProperty("access_token")]
        public string access_token { get; set; }

        [JsonProperty("expires_in")]
        public string expires_in { get; set; }

        [JsonProperty("refresh_token")]
        public string refresh_token { get; set; }

        [JsonProperty("refresh_token_expires_in")]
        public string refresh_token_expires_in { get; set; }

        [JsonProperty("owner_id")]
        public string owner_id { get; set; }

        [JsonProperty("owner_name")]
        public string owner_name { get; set; }
    }

    /// <summary>
    /// 刷新授权令牌
    /// </summary>
    public class pddPopAuthTokenRefreshResponse : PDDResponse
    {
        [JsonProperty("pop_auth_token_refresh_response")]
        public pop_auth_token_create_response Response { get; set; }
    }
}
