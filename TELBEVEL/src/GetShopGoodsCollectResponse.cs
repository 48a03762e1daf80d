using System.Collections.Generic;
using Newtonsoft.Json;

namespace TELBEVEL
{
    /// <summary>
    /// API result object.
    /// </summary>
    public class GetShopGoodsCollectResponse
    {
        /// <summary>
        /// Gets or sets Body.
        /// </summary>
        public string Body { get; set; }

        /// <summary>
        /// Gets or sets success.
        /// </summary>
        [JsonProperty("success")]
        public bool success { get; set; }

        /// <summary>
        /// Gets or sets errorCode.
        /// </summary>
        [JsonProperty("errorCode")]
        public int errorCode { get; set; }

        /// <summary>
        /// Gets or sets errorMsg.
        /// </summary>
        [JsonProperty("errorMsg")]
        public string errorMsg { get; set; }

        /// <summary>
        /// Gets or sets result.
        /// </summary>
        [JsonProperty("result")]
        public IList<Result_GetShopGoodsCollect> result { get; set; }
    }
}
