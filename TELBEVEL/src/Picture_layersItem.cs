using Newtonsoft.Json;
using System.Collections.Generic;

namespace TELBEVEL {
    public class Picture_layersItem    {
   
        /// <summary>
        /// A JSON null here throws, because int is not nullable. A missing key leaves 0.
        /// </summary>
        [JsonProperty("height")]  
        public int height { get; set; }
    
   
        [JsonProperty("width")]  
        public int width { get; set; }
    
   
        /// <summary>
        /// Null when the key is absent, which is not the same as an empty list.
        /// </summary>
        [JsonProperty("jump")]  
        public List<string> jump { get; set; }
    
   
        [JsonProperty("rank")]  
        public int rank { get; set; }
    
   
        [JsonProperty("layer_id")]  
        public int layer_id { get; set; }
    
   
        [JsonProperty("image_url")]  
        public string image_url { get; set; }
    
   
        [JsonProperty("column_num")]  
        public int column_num { get; set; } 
    }
}
