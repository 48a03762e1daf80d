using Newtonsoft.Json;

namespace TELBEVEL
{
    public class NewPDDLoginNoCodeResponse
    {
        public string Body { get; set; }

        [JsonProperty("success")]
        public  string success { get; set; } 

        /// <summary>
        /// Filled from the JSON "result" object, not from the property name.
        /// </summary>
        [JsonProperty("result")]
        public PDDLoginNoCodeResponse PDDLoginNoCodeResponse { get; set; }
    }
}
