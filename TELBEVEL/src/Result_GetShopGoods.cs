using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace TELBEVEL
{
    public class Result_GetShopGoods
    {
        [JsonProperty("total")]
        public Int32 total { get; set; }
        /// <summary>
        /// Stays null if the key is absent, so check before iterating.
        /// </summary>
        [JsonProperty("result")]
        public List<ResultItem_GetShopGoods> result { get; set; }
    }
}
