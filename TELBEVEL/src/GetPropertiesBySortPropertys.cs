using System.Xml.Serialization;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;

namespace TELBEVEL
{
    /// <summary>
    /// GetPropertiesBySortPropertys Data Structure.
    /// </summary>
    public class GetPropertiesBySortPropertys
    {
        /// <summary>
        /// Every field is a string, so numeric and flag values such as required or choose_max_num
        /// need parsing. Any field whose key is absent stays null.
        /// </summary>
        [JsonProperty("id")]
        public string id { get; set; }
        
        [JsonProperty("name_alias")]
        public string name_alias { get; set; }
        
        [JsonProperty("pid")]
        public string pid { get; set; }
        
        [JsonProperty("input_type")]
        public string input_type { get; set; }
        
        [JsonProperty("value_format")]
        public string value_format { get; set; }
        
        [JsonProperty("value_precision")]
        public string value_precision { get; set; }
        
        /// <summary>
        /// The bounds arrive as strings, so parse them before comparing: string order puts "10"
        /// before "9".
        /// </summary>
        [JsonProperty("max_value")]
        public string max_value { get; set; }
        
        [JsonProperty("min_value")]
        public string min_value { get; set; }
        
        [JsonProperty("top_tip")]
        public string top_tip { get; set; }
        
        [JsonProperty("bottom_tip")]
        public string bottom_tip { get; set; }
        
        [JsonProperty("sort_order")]
        public string sort_order { get; set; }
        
        [JsonProperty("required")]
        public string required { get; set; }
        
        [JsonProperty("status")]
        public string status { get; set; }
        
        [JsonProperty("show_type")]
        public string show_type { get; set; }
        
        [JsonProperty("control_type")]
        public string control_type { get; set; }
        
        [JsonProperty("value_type")]
        public string value_type { get; set; }
        
        [JsonProperty("choose_max_num")]
        public string choose_max_num { get; set; }
        
        [JsonProperty("parent_template_pid")]
        public string parent_template_pid { get; set; }
        
    }
}
