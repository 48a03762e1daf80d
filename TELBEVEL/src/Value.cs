using Newtonsoft.Json;
using System.Collections.Generic;

namespace TELBEVEL {
    public class Value    {
   
        [JsonProperty("id")]  
        public int id { get; set; }
    
   
        [JsonProperty("position")]  
        public int position { get; set; }
    
   
        /// <summary>
        /// Null when the key is absent, so callers must check it before iterating.
        /// </summary>
        [JsonProperty("picture_layers")]  
        public List<Picture_layersItem> picture_layers { get; set; } 
    }
}
