using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace TELBEVEL
{
    /// <summary>
    /// GetPropertiesBySortResult Data Structure.
    /// </summary>
    public class GetPropertiesBySortResult
    {
        [JsonProperty("id")]
        public string id { get; set; }
        
        [JsonProperty("source_template_id")]
        public string source_template_id { get; set; }
        
        [JsonProperty("name")]
        public string name { get; set; }
        
        [JsonProperty("cat_id")]
        public string cat_id { get; set; }
        
        [JsonProperty("dark_launch_type")]
        public string dark_launch_type { get; set; }
        
        [JsonProperty("dark_launch_rule")]
        public string dark_launch_rule { get; set; }
        
        /// <summary>
        /// The rate arrives as a string, so parse it before any arithmetic, and expect null when
        /// the key is missing.
        /// </summary>
        [JsonProperty("dark_launch_rate")]
        public string dark_launch_rate { get; set; }
        
        [JsonProperty("sort_order")]
        public string sort_order { get; set; }
        
        [JsonProperty("status")]
        public string status { get; set; }
        
        /// <summary>
        /// This is null if the payload has no "modules" key. Each module carries its own properties
        /// list.
        /// </summary>
        [JsonProperty("modules")]
        public IList<GetPropertiesBySortModule> modules { get; set; }
        
    }
}
