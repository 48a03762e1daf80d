using Newtonsoft.Json;

namespace TELBEVEL.Response
{
    /// <summary>
    /// Response api.pop.auth.token.create response.
    /// </summary>
    public class pddPopAuthTokenCreateResponse : PDDResponse
    {


        /// <summary>
        /// Gets or sets the response.
        /// </summary>
        [JsonProperty("pop_auth_token_create_response")]
        public pop_auth_token_create_response Response { get; set; }
    }
}
