using Newtonsoft.Json;
using System.Collections.Generic;

namespace TELBEVEL.Response
{
    public class OrderNumberListIncrementGet2Response : PDDResponse
    {
        /// <summary>
        /// The payload sits under this wrapper key. IncrementResponse stays null when the key is
        /// absent.
        /// </summary>
        [JsonProperty("order_sn_increment_get_response")]
        public OrderSnIncrementGet2Response IncrementResponse { get; set; }
        public string Body { get; set; }
    }
    public class OrderSnIncrementGet2Response
    {
        [JsonProperty("total_count")]
        public int TotalCount { get; set; }
        [JsonProperty("order_sn_list")]
        public List<OrderIN> OrderList { get; set; }
    }
}
