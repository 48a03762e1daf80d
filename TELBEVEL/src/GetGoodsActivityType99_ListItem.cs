using Newtonsoft.Json;
using System.Collections.Generic;

namespace TELBEVEL {
    public class GetGoodsActivityType99_ListItem    {
   
        [JsonProperty("tab_id")]  
        public int tab_id { get; set; }
    
   
        [JsonProperty("tab")]  
        public string tab { get; set; }
    
   
        [JsonProperty("subject")]  
        public string subject { get; set; }
    
   
        [JsonProperty("column_num")]  
        public int column_num { get; set; }
    
   
        [JsonProperty("share_image")]  
        public string share_image { get; set; }
    
   
        [JsonProperty("desc")]  
        public string desc { get; set; }
    
   
        /// <summary>
        /// Null when the key is missing, so check it before iterating.
        /// </summary>
        [JsonProperty("mix")]  
        public List<MixItem> mix { get; set; }
    
   
        /// <summary>
        /// This is a string, not a bool, so compare it against the exact text the JSON sends.
        /// </summary>
        [JsonProperty("is_main")]  
        public string is_main { get; set; }
    
   
        [JsonProperty("linked_promotion_id")]  
        public int linked_promotion_id { get; set; } 
    }
}
