using Newtonsoft.Json;

namespace TELBEVEL
{
    public class UngroupOrdersGetResponse
    {
        public string Body { get; set; }
        /// <summary>
        /// Bound to the JSON key "result"; the property name itself is not matched.
        /// </summary>
        [JsonProperty("result")]
        public UngroupOrdersGetResponseResult responseResult { get; set; }
    }
}
