using Newtonsoft.Json;
using System.Collections.Generic;

namespace TELBEVEL
{
    public class PifaSearchQuerySuggestWordsResponse
    {
        public string Body { get; set; }
        /// <summary>
        /// Unlike ErrorCode in PifaQueryGoodsDetailResponse, this is a string, so numeric codes
        /// arrive as text.
        /// </summary>
        [JsonProperty("error_code")]
        public string error_code { get; set; }
        [JsonProperty("error_msg")]
        public string error_msg { get; set; }
        [JsonProperty("result")]
        public PifaSearchQuerySuggestWordsResult Result { get; set; }
        [JsonProperty("success")]
        public string success { get; set; }

    }
    public class PifaSearchQuerySuggestWordsResult
    {
        /// <summary>
        /// Stays null when result has no words array.
        /// </summary>
        [JsonProperty("words")]
        public IList<string> words { get; set; }
    }
}
