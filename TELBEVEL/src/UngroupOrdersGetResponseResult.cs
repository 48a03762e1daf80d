using System.Collections.Generic;
using Newtonsoft.Json;
using System.Collections;

namespace TELBEVEL
{
    public class UngroupOrdersGetResponseResult
    {
        /// <summary>
        /// Filled from the JSON "orders" array; left null, not empty, when that key is missing.
        /// </summary>
        [JsonProperty("orders")]
        public IList<Order> QueryMallExpiredSoonOrdersResult { get; set; }
        [JsonProperty("pageNo")]
        public string pageNo { get; set; }
        [JsonProperty("pageSize")]
        public string pageSize { get; set; }
        [JsonProperty("total")]
        public string total { get; set; }
    }
}
