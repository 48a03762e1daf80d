using System.Xml.Serialization;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace TELBEVEL
{
    /// <summary>
    /// GetPropertiesBySortResponse Data Structure.
    /// </summary>
    public class GetPropertiesBySortResponse
    {
        /// <summary>
        /// Without a JsonProperty key, Newtonsoft matches this by its own name.
        /// </summary>
        public string Body { get; set; }

        /// <summary>
        /// Read from the "result" key whatever this property is called.
        /// </summary>
        [JsonProperty("result")]
        public GetPropertiesBySortResult MyGoodsResult { get; set; }
        
        [JsonProperty("error_code")]
        public string error_code { get; set; }
        
        [JsonProperty("error_msg")]
        public string error_msg { get; set; }
        
        [JsonProperty("success")]
        public string success { get; set; }
        
    }
}
