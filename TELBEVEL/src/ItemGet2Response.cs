using Newtonsoft.Json;
using System.Collections.Generic;

namespace TELBEVEL
{
    public class ItemGet2Response
    {
        /// <summary>
        /// Body has no JsonProperty, so it binds only to a JSON key named body.
        /// </summary>
        public string Body { get; set; }
        [JsonProperty("server_time")]

        public int server_time { get; set; }
        [JsonProperty("data")]

        public List<ItemGet2DataItem> data { get; set; }
        [JsonProperty("success")]

        public string success { get; set; }
        [JsonProperty("has_more")]

        public string has_more { get; set; }
    }
}
