using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace TELBEVEL
{
    /// <summary>
    /// GetPropertiesBySortModule Data Structure.
    /// </summary>
    public class GetPropertiesBySortModule
    {
        [JsonProperty("id")]
        public string id { get; set; }
        
        [JsonProperty("name")]
        public string name { get; set; }
        
        [JsonProperty("module_id")]
        public string module_id { get; set; }
        
        [JsonProperty("sort_order")]
        public string sort_order { get; set; }
        
        [JsonProperty("status")]
        public string status { get; set; }
        
        /// <summary>
        /// The JSON key is spelled "propertys" and must stay so. The list stays null when that key
        /// is absent, so check before iterating.
        /// </summary>
        [JsonProperty("propertys")]
        public IList<GetPropertiesBySortPropertys> propertys { get; set; }
        
    }
}
