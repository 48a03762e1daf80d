using System.Collections.Generic;
using Newtonsoft.Json;

namespace TELBEVEL.Response
{
    public class pddGoodsCpsUnitCreateResponse : PDDResponse
    {
        /// <summary>
        /// Stays null when the response has no failed_vos key; check before iterating.
        /// </summary>
        [JsonProperty("failed_vos")]
        public IList<failed_vos> failed_vos { get; set; }
    }

    public class failed_vos
    {
        [JsonProperty("goods_id")]
        public string goods_id { get; set; }

        [JsonProperty("reason")]
        public string reason { get; set; }
    }
}
