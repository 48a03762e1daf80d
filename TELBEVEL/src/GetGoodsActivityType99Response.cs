using Newtonsoft.Json;
using System.Collections.Generic;


namespace TELBEVEL {
    public class GetGoodsActivityType99Response {
   
        /// <summary>
        /// Without an attribute, Newtonsoft binds this to a JSON key with the same name, ignoring
        /// case.
        /// </summary>
        public string Body { get; set; }
    
   
        [JsonProperty("server_time")]  
        public int server_time { get; set; }
    
   
        /// <summary>
        /// Null when the key is absent.
        /// </summary>
        [JsonProperty("list")]  
        public List<GetGoodsActivityType99_ListItem> list { get; set; }
    
   
        [JsonProperty("name")]  
        public string name { get; set; }
    
   
        [JsonProperty("rec_subject_id")]  
        public int rec_subject_id { get; set; } 
    }
}
