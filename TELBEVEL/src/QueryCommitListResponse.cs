using Newtonsoft.Json;

namespace TELBEVEL
{
    public class QueryCommitListResponse
    {
        /// <summary>
        /// Body has no JsonProperty, so it is filled only when the payload has a key matching
        /// "Body" by name.
        /// </summary>
        public string Body { get; set; }
        [JsonProperty("error_code")]
        public string error_code { get; set; }

        [JsonProperty("error_msg")]
        public string error_msg { get; set; }

        [JsonProperty("result")]
        public QueryCommitListResult QueryCommitListResult { get; set; }

        [JsonProperty("success")]
        public string success { get; set; }
    }

}
