using Newtonsoft.Json;

namespace TELBEVEL {
    public class MixItem    {
   
        [JsonProperty("type")]  
        public int type { get; set; }
    
   
        [JsonProperty("position")]  
        public int position { get; set; }
    
   
        /// <summary>
        /// Null when the item has no value object.
        /// </summary>
        [JsonProperty("value")]  
        public Value value { get; set; } 
    }
}
